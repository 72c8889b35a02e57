/*
 * Drives one robot from a Windows form: the form connects to a client chosen in a dialog, jogs the
 * arm, records and replays a list of poses, reads and writes controller variables and stored
 * poses, and can show the arm in a 3D view. Global.RobotClient and Global.CurrentPose are the
 * shared state. GetCurrentPose refreshes the current pose under _lock, and the live-pose
 * publisher, the 3D overlay and the refresh timer all read it. Connecting, by double-clicking the
 * status label, must come first: it sets the client, enables the main panel, starts the command
 * listener thread and the publisher, and loads the arm model when one exists. Motion handlers wrap
 * each awaited move in EnterRunning/ExitRunning, and _poses and lbPoseList are kept in step by
 * index.
 */
using LotusAPI;
using LotusAPI.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LotusAPI.Robotics;
using System.Threading.Tasks;
using LotusAPI.Math;
using LotusAPI.Robotics.Hyundai;
using Abeo.Controls.Roundable;
using LotusAPI.Robotics.Kawasaki;
using LotusAPI.Robotics.Doosan;
using LotusAPI.Robotics.Fanuc;

namespace RobotController
{
    public partial class FormMain : Form
    {
        private LotusAPI.Controls.LogView logView1;
        private Abeo.Controls.FlatPanel panelMain;
        private Abeo.Controls.FlatPanel panelJOG;
        private Abeo.Controls.Roundable.RoundButton roundButton1;
        private Abeo.Controls.Roundable.RoundButton roundButton2;
        private Abeo.Controls.Roundable.RoundButton roundButton24;
        private Abeo.Controls.Roundable.RoundButton roundButton12;
        private Abeo.Controls.Roundable.RoundButton roundButton23;
        private Abeo.Controls.Roundable.RoundButton roundButton8;
        private Abeo.Controls.Roundable.RoundButton roundButton22;
        private Abeo.Controls.Roundable.RoundButton roundButton4;
        private Abeo.Controls.Roundable.RoundButton roundButton21;
        private Abeo.Controls.Roundable.RoundButton roundButton11;
        private Abeo.Controls.Roundable.RoundButton roundButton20;
        private Abeo.Controls.Roundable.RoundButton roundButton7;
        private Abeo.Controls.Roundable.RoundButton roundButton19;
        private Abeo.Controls.Roundable.RoundButton roundButton10;
        private Abeo.Controls.Roundable.RoundButton roundButton18;
        private Abeo.Controls.Roundable.RoundButton roundButton3;
        private Abeo.Controls.Roundable.RoundButton roundButton17;
        private Abeo.Controls.Roundable.RoundButton roundButton9;
        private Abeo.Controls.Roundable.RoundButton roundButton16;
        private Abeo.Controls.Roundable.RoundButton roundButton6;
        private Abeo.Controls.Roundable.RoundButton roundButton15;
        private Abeo.Controls.Roundable.RoundButton roundButton5;
        private Abeo.Controls.Roundable.RoundButton roundButton14;
        private Abeo.Controls.Roundable.RoundButton roundButton13;
        private System.Windows.Forms.ListBox lbPoseList;
        private Abeo.Controls.FlatPanel panelPoseList;
        private System.Windows.Forms.Panel panel1;
        private Abeo.Controls.Roundable.RoundButton btDown;
        private Abeo.Controls.Roundable.RoundButton btUp;
        private Abeo.Controls.Roundable.RoundButton btMove;
        private Abeo.Controls.FlatPanel flatPanel5;
        private Abeo.Controls.Roundable.RoundButton btClear;
        private Abeo.Controls.Roundable.RoundButton btRemove;
        private Abeo.Controls.Roundable.RoundButton btAdd;
        private Abeo.Controls.Roundable.RoundPanel roundPanel1;
        private Abeo.Controls.FlatPanel flatPanel3;
        private Abeo.Controls.Roundable.RoundButton btCrrPose;
        private Abeo.Controls.FlatLabel lblConnect;
        private Abeo.Controls.FlatButton btSave;
        private Abeo.Controls.FlatButton btLoadPoses;
        private Abeo.Controls.Roundable.RoundBlinkLabel lblRunning;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Abeo.Controls.ZeroCode.FlatTitlePanel titlebar;
        private Abeo.Controls.ZeroCode.FlatFormButtonsHorizontal flatFormButtonsHorizontal1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Abeo.Controls.FlatButton btSetting;
        private Abeo.Controls.FlatCheckBox ckbDoubleClickMove;
        private Abeo.Controls.Roundable.RoundButton btVarSet;
        private Abeo.Controls.Roundable.RoundButton btVarGet;
        private Abeo.Controls.Roundable.RoundTextbox tbVarValue;
        private Abeo.Controls.Roundable.RoundTextbox tbVarId;
        private Abeo.Controls.Roundable.RoundButton btGetPose;
        private Abeo.Controls.FlatLabel flatLabel2;
        private Abeo.Controls.Roundable.RoundTextbox tbPoseNumber;
        private Abeo.Controls.Roundable.RoundButton btSetPose;
        private Abeo.Controls.Roundable.RoundTextbox tbRz;
        private Abeo.Controls.Roundable.RoundTextbox tbZ;
        private Abeo.Controls.Roundable.RoundTextbox tbRy;
        private Abeo.Controls.Roundable.RoundTextbox tbY;
        private Abeo.Controls.Roundable.RoundTextbox tbRx;
        private Abeo.Controls.Roundable.RoundTextbox tbX;
        private Abeo.Controls.FlatLabel flatLabel4;
        private Abeo.Controls.FlatLabel flatLabel3;
        private Abeo.Controls.Roundable.RoundButton btResetIndex;
        private Abeo.Controls.FlatComboBox cbbVarType;
        private Abeo.Controls.FlatLabel flatLabel1;
        private Abeo.Controls.Roundable.RoundButton bt_STOP;
        private Abeo.Controls.Roundable.RoundButton bt_Editor;
        private Abeo.Controls.FlatButton bt_JogToggle;
        private Abeo.Controls.FlatPanel flatPanel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private Abeo.Controls.ZeroCode.FlatStatusBar statusbar;
        private Abeo.Controls.FlatCheckBox ckb_ToolNull;
        private FormEditor editor;
        private Abeo.Controls.Roundable.RoundButton bt_CalibTool;
        private Abeo.Controls.Roundable.RoundButton bt_MANUAL;
        private LotusAPI.Controls.OpenGLView glview;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Timer timer1;
        private Abeo.Controls.FlatPanel panel_Sim;
        private Abeo.Controls.Roundable.RoundButton bt_GenProgram;
        private Abeo.Controls.FlatCheckBox ckb_Live;

        /// <summary>
        /// Kinematic model of the arm. It is loaded from the robot's model file on connect and used
        /// to pose the 3D scene from joint angles.
        /// </summary>
        RobotArmSim _robotSim = new RobotArmSim();
        /// <summary>
        /// Viewer over glview. Its scene is cleared and refilled on each connect that has a model,
        /// and its GDI draw event adds the text overlay.
        /// </summary>
        SceneViewer _sv = null;
        /// <summary>
        /// Serializes robot pose reads. They run on the UI thread and also on thread-pool threads
        /// started by the timer and the current-pose button.
        /// </summary>
        readonly object _lock = new object();
        /// <summary>
        /// Saved poses. Entry i matches row i of lbPoseList, so every add, remove and reorder
        /// changes both lists at the same index.
        /// </summary>
        List<RobotPoseEx> _poses = new List<RobotPoseEx>();
        /// <summary>
        /// Publishes Global.CurrentPose on the current robot's topic. It is disposed and replaced
        /// on each successful connect, and stopped and disposed on close.
        /// </summary>
        Publisher_<RobotPoseEx> _livePoseServer = null;
        bool m_manualHandlingMode = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Routes the log to the on-form view and initializes the library before anything else
        /// runs. SetupSpecialButtons runs here with whatever client Global already holds, and runs
        /// again after each connect.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();

            Logger.Add(new LogViewLogger(logView1));
            Library.Initialize(InitOptions.MATH_VISION2D);
            lbPoseList.DisplayMember = "SimpleString";
            cbbVarType.SelectedIndex = 0;

            this.FormClosed += FormMain_FormClosed;

            SetupSpecialButtons();

            Registry.SetValue("Password", "");

            //Add 3D Sim
            _sv = new SceneViewer(glview);
            _sv.GDIDrawEvent += _sv_GDIDrawEvent;

        }

        /// <summary>
        /// Shows or hides controls by the concrete client type. Move, stop, manual and
        /// double-click-move appear for Doosan, the null-tool box for Kawasaki, and the editor and
        /// program buttons for Kawasaki, both Hyundai clients and Fanuc. The editor overlay is
        /// hidden here each time, and for Kawasaki the box is synced from the client's
        /// ForceNullTool setting.
        /// </summary>
        void SetupSpecialButtons()
        {
            this.btMove.Visible =
                this.lblRunning.Visible =
                this.ckbDoubleClickMove.Visible = this.bt_STOP.Visible = this.bt_MANUAL.Visible = (Global.RobotClient is DoosanRobotClient);
            this.ckb_ToolNull.Visible = (Global.RobotClient is KawasakiRobotClient);

            bt_GenProgram.Visible =
            this.bt_Editor.Visible = (Global.RobotClient is KawasakiRobotClient)
                || (Global.RobotClient is HyundaiRobotRPCClient)
                || (Global.RobotClient is HyundaiHi6RobotClient)
                || (Global.RobotClient is FanucRobotClient)
                ;
            editor.Visible = false;
            editor.SendToBack();

            if (Global.RobotClient is KawasakiRobotClient)
            {
                var cl = Global.RobotClient as KawasakiRobotClient;
                var setting = cl.Setting as KawasakiRobotClient.MySetting;
                ckb_ToolNull.Checked = (bool)setting.ForceNullTool;
            }
        }

        /// <summary>
        /// Raises the stop flag and halts the timer so no further refresh starts. It then stops and
        /// disposes the publisher if one exists, and terminates the library last.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            _should_stop = true;
            timer1.Stop();
            _livePoseServer?.Stop();
            _livePoseServer?.Dispose();
            Library.Terminate();
        }

        /// <summary>
        /// Reads the pose from the robot under _lock and stores it in Global.CurrentPose for the
        /// publisher and overlay. It returns a clone, so callers can change it without touching the
        /// shared value. Any failure, including a null client, is logged and gives null.
        /// </summary>
        private RobotPoseEx GetCurrentPose()
        {
            lock (_lock)
            {
                try
                {
                    Global.CurrentPose = Global.RobotClient.GetCurrentPose();
                    return Global.CurrentPose.Clone();
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message);
                }

                return null;
            }
        }

        private void lblCurrentPose_Click(object sender, EventArgs e)
        {
            GetCurrentPose();
        }

        /// <summary>
        /// Runs the action on the UI thread. From another thread it is posted without waiting; on
        /// the UI thread it runs at once.
        /// </summary>
        private void BInvoke(Action action)
        {
            if (this.InvokeRequired) this.BeginInvoke(action);
            else action();
        }

        /// <summary>
        /// Writes a length-prefixed frame: four bytes of length from BitConverter in machine byte
        /// order (little-endian on x86), then the ASCII text. For "1,2,3" len is 5 and 9 bytes go
        /// out. The prefix counts characters, which matches the byte count because ASCII encoding
        /// gives one byte per char and turns non-ASCII chars into '?'.
        /// </summary>
        void SendPoseStr(NetworkStream ns, string pose_str)
        {
            int len = pose_str.Length;
            byte[] data = new byte[len + 4];
            Buffer.BlockCopy(BitConverter.GetBytes(len), 0, data, 0, 4);
            Buffer.BlockCopy(Encoding.ASCII.GetBytes(pose_str), 0, data, 4, len);
            ns.Write(data, 0, data.Length);
        }


        Thread _cmdthread = null;
        /// <summary>
        /// Set true on close and cleared just before a new listener thread starts.
        /// </summary>
        bool _should_stop = false;

        /// <summary>
        /// Starts the command listener on its own thread, unless a previous one is still alive, in
        /// which case it only logs. The thread is marked background so it does not keep the process
        /// alive after the window closes. The stripe animations are switched on to show the server
        /// is up.
        /// </summary>
        void StartServer(int port = 44009)
        {
            CommandListener listener = new CommandListener();
            listener.port = port;
            listener.form = this;

            if (_cmdthread != null && _cmdthread.IsAlive)
            {
                Logger.Info("Command server already running!");
                return;
            }

            _should_stop = false;
            _cmdthread = new Thread(listener.Listen);
            _cmdthread.Start();
            _cmdthread.IsBackground = true;
            this.statusbar.StripeMotionEnable = true;
            this.titlebar.StripeMotionEnable = true;
        }

        /// <summary>
        /// The connect sequence first checks the license dongle and turns any failure there into
        /// one message. It then drops any current connection and marks the UI offline, and it
        /// restores the online state only when the dialog returns OK and Connect succeeds. A false
        /// Connect leaves the label OFFLINE with no error shown. Exceptions are logged and shown in
        /// a dialog.
        /// </summary>
        private void lblConnect_DoubleClick(object sender, EventArgs e)
        {

            try
            {
                try
                {
                    Library.QuerySecureUSBDongles();
                    Library.AssertVision2D();
                }
                catch (Exception)
                {
                    throw new Exception("License dongle not detected!");
                }
                // Disconnects before the dialog opens, so the old session is closed even if the
                // dialog is then cancelled.
                Global.RobotClient?.Disconnect();

                FormConnect dlg = new FormConnect();
                statusbar.StripeMotionEnable = false;
                titlebar.StripeMotionEnable = false;

                lblConnect.Text = "OFFLINE";
                lblConnect.BackColor = Color.FromArgb(229, 59, 39);

                if (dlg.ShowDialog() == DialogResult.OK)
                {

                    var info = dlg.SelectedItem;
                    Global.RobotClient = info.Robot;
                    bool ok = Global.RobotClient.Connect();
                    if (ok)
                    {
                        lblConnect.Text = "ONLINE";
                        lblConnect.BackColor = Color.FromArgb(134, 150, 0);
                        statusbar.SetStatusText(
                            "ROBOT",
                            $"[{info.Name}] {info.Robot.Name} ({info.Robot.GetType().Name})");
                        // The editor gets the new client before it can be opened.
                        editor.SetRobot(Global.RobotClient);

                        this.panelMain.Enabled = true;



                        SetupSpecialButtons();



                        statusbar.StripeMotionEnable = true;
                        this.titlebar.StripeMotionEnable = true;

                        // If the listener thread from an earlier connect is still alive,
                        // StartServer only logs.
                        StartServer(44009);

                        // The sim controls stay hidden unless a model file loads below.
                        splitter1.Visible = false;
                        panel_Sim.Visible = false;
                        ckb_Live.Visible = false;

                        //Prepare 3D Sim (Load robot model)
                        timer1.Stop();
                        // The timer is stopped and the old publisher disposed before a new one is
                        // built for this robot's topic. Its publish action reads
                        // Global.CurrentPose, so it sends whatever GetCurrentPose last stored.
                        _livePoseServer?.Dispose();
                        _livePoseServer = new Publisher_<RobotPoseEx>("RobotController", Global.CrrRobotInfo.Topic, 10);
                        _livePoseServer.SetPublishAction(() => Global.CurrentPose);
                        _livePoseServer.Start();

                        {
                            // The 3D view is set up only when a model file is named and exists,
                            // and the tool matrix is a pure translation to the calibrated TCP. One
                            // pose read draws the arm before the 200 ms refresh timer starts.
                            if (info.ArmModelFile != "" && File.Exists(info.ArmModelFile))
                            {
                                _robotSim.Load(info.ArmModelFile);
                                _robotSim.RobotModel.ToolMatrix = Utils.Trans4(info.CalibTCP.ToVector3d());
                                _sv.Scene.Clear();
                                _robotSim.AddToScene(info.Name, _sv);

                                splitter1.Visible = true;
                                ckb_Live.Visible = true;
                                panel_Sim.Visible = true;
                                GetCurrentPose();
                                _robotSim.UpdateScene(_sv, Global.CurrentPose.JointAngles);
                                _sv.Render();

                                timer1.Interval = 200;
                                timer1.Start();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
                DialogUtils.ShowErrMsg(ex.Message);
            }
        }

        /// <summary>
        /// Draws the overlay. At the top left it writes the current pose's coordinate frame,
        /// translation, rotation in degrees and the three aux axes. Then it places a P[i] label at
        /// each saved pose's position. Any exception, such as no pose read yet, is swallowed, so
        /// the 3D frame is still drawn.
        /// </summary>
        private void _sv_GDIDrawEvent(SceneViewer.GDIDrawEventArgs e)
        {
            try
            {

                var pose = Global.CurrentPose;
                e.DrawText($"Coord: {pose.Coordinate}\r\n" +
                    $"  T: {pose.T.ToPoint3f()}\r\n" +
                    $"  R: {pose.RxRyRzDeg.ToPoint3f()}:\r\n" +
                    $"Aux: [{pose.AuxAxis7.ToString("F3")}," +
                    $"{pose.AuxAxis8.ToString("F3")}," +
                    $"{pose.AuxAxis9.ToString("F3")}]",
                    glview.Font,
                    new Point2f(10, 10),
                    Color.White,
                    false);

                for (int i = 0; i < _poses.Count; i++)
                {
                    e.DrawText($"P[{i}]", _poses[i].T.ToPoint3f(), Color.White, true);
                }
            }
            catch { }
        }

        /// <summary>
        /// Prevents a timer tick from starting a pose read while the previous one is still running.
        /// </summary>
        bool _busy = false;

        /// <summary>
        /// While Live is checked and no read is pending, reads the pose on a thread-pool thread and
        /// redraws the arm from its joint angles. If the robot is missing or disconnected, the
        /// timer stops, and only a new connect starts it again.
        /// </summary>
        private async void timer1_Tick(object sender, EventArgs e)
        {
            if (!ckb_Live.Checked) return;
            if (_busy) return;

            var robot = Global.RobotClient;
            if (robot == null || !robot.IsConnected
                || _robotSim == null)
            {
                timer1.Stop();
                return;
            }

            try
            {
                _busy = true;
                RobotPoseEx pose = await Task.Run(() =>
                {
                    try
                    {
                        return GetCurrentPose();
                    }
                    catch { }
                    finally
                    {
                        // _busy clears as soon as the read ends, before the scene update runs back
                        // on the UI thread.
                        _busy = false;
                    }
                    return null;
                });

                if (pose != null && pose.JointAngles != null)
                {
                    var q = pose.JointAngles;
                    _robotSim.UpdateScene(_sv, q);
                    _sv.Render();
                }
            }
            catch { }
        }

        /// <summary>
        /// Disables the main panel and blinks the status label while a motion is awaited.
        /// ExitRunning undoes both.
        /// </summary>
        void EnterRunning()
        {
            panelMain.Enabled = false;
            lblRunning.BlinkEnable = true;
            lblRunning.Text = "Running";
        }

        void ExitRunning()
        {
            panelMain.Enabled = true;
            lblRunning.BlinkEnable = false;
            lblRunning.Text = "Ready";
        }

        /// <summary>
        /// Same as EnterRunning but labelled Busy. ExitBusy restores the Ready state through
        /// ExitRunning.
        /// </summary>
        void EnterBusy()
        {
            panelMain.Enabled = false;
            lblRunning.BlinkEnable = true;
            lblRunning.Text = "Busy";
        }

        void ExitBusy()
        {
            ExitRunning();
        }

        /// <summary>
        /// Jogs by the step named in the clicked button's text. Global.AdjustPose turns the current
        /// pose and that text into a target, which is sent as a linear move. Errors are logged, and
        /// the panel is re-enabled either way.
        /// </summary>
        private async void btJog_Click(object sender, EventArgs e)
        {
            EnterRunning();

            try
            {
                // Reads the pose so the jog step starts from where the arm is now; a failed read
                // gives null and no move.
                var pose = GetCurrentPose();

                var bt = sender as RoundButton;

                var new_pose = Global.AdjustPose(pose, bt.Text);
                await Global.RobotClient.AsyncMoveL(new_pose);

            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            ExitRunning();
        }

        /// <summary>
        /// Same flow as btJog_Click for the angle buttons: both pass the button text to AdjustPose
        /// and move linearly.
        /// </summary>
        private async void btJogAngle_Click(object sender, EventArgs e)
        {
            EnterRunning();

            try
            {
                var pose = GetCurrentPose();

                var bt = sender as RoundButton;
                var new_pose = Global.AdjustPose(pose, bt.Text);
                await Global.RobotClient.AsyncMoveL(new_pose);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            ExitRunning();
        }

        /// <summary>
        /// Appends the current pose to both lists. The row label is numbered with the count before
        /// the add, so the first row reads "0. ...". A failed read adds nothing.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            try
            {
                var p = GetCurrentPose();
                if (p == null) return;
                _poses.Add(p);
                lbPoseList.Items.Add($"{lbPoseList.Items.Count}. {p}");
                DisplayPoseCoords();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// After confirmation, empties both lists together.
        /// </summary>
        private void btClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (!DialogUtils.AskForConfirmation("Do you want to clear?")) return;
                _poses.Clear();
                lbPoseList.Items.Clear();
                DisplayPoseCoords();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Removes the selected row from both lists. With nothing selected the index is -1, so
        /// RemoveAt throws and the error is only logged.
        /// </summary>
        private void btRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (!DialogUtils.AskForConfirmation("Do you want to remove?")) return;
                _poses.RemoveAt(lbPoseList.SelectedIndex);
                lbPoseList.Items.RemoveAt(lbPoseList.SelectedIndex);
                DisplayPoseCoords();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Moves the selected pose up one place in both lists. The row text keeps its old number
        /// prefix: a row "2. ..." moved to index 1 still reads 2 until btResetIndex_Click renumbers
        /// the list.
        /// </summary>
        private void btUp_Click(object sender, EventArgs e)
        {
            try
            {
                var item = lbPoseList.SelectedItem;
                var index = lbPoseList.SelectedIndex;
                if (index < 0 || index == 0) return;
                if (!DialogUtils.AskForConfirmation("Move up?")) return;
                var p = _poses[index];
                _poses.RemoveAt(index);
                _poses.Insert(index - 1, p);
                lbPoseList.Items.RemoveAt(index);
                lbPoseList.Items.Insert(index - 1, item);
                DisplayPoseCoords();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Mirror of btUp_Click. It does nothing at the last row or with no selection.
        /// </summary>
        private void btDown_Click(object sender, EventArgs e)
        {
            try
            {
                var item = lbPoseList.SelectedItem;
                var index = lbPoseList.SelectedIndex;
                if (index < 0 || index == lbPoseList.Items.Count - 1) return;
                if (!DialogUtils.AskForConfirmation("Move down?")) return;
                var p = _poses[index];
                _poses.RemoveAt(index);
                _poses.Insert(index + 1, p);
                lbPoseList.Items.RemoveAt(index);
                lbPoseList.Items.Insert(index + 1, item);
                DisplayPoseCoords();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Reads the pose off the UI thread and logs it. A failed read returns null, so ToString
        /// throws inside the task, and await rethrows the exception into the catch that logs it.
        /// </summary>
        private async void btCrrPose_Click(object sender, EventArgs e)
        {
            EnterBusy();
            try
            {
                var pose = await Task.Run(() => GetCurrentPose().ToString());
                Logger.Info("Current Pose: " + pose.ToString());
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            ExitBusy();
        }

        /// <summary>
        /// Loads a pose list from JSON, replaces _poses with it and rebuilds the list box.
        /// Double-click move is unchecked first, so after a load a row double-click only selects a
        /// row until the box is checked again.
        /// </summary>
        private void btOpenPoses_Click(object sender, EventArgs e)
        {
            try
            {
                string path = DialogUtils.ShowOpenJsonFileDialog("Open robot poses");
                if (path == "") return;
                ckbDoubleClickMove.Checked = false;
                var j = Json.ReadFromFile(path);
                // If reading the JSON throws, the assignment never runs and the old list stays.
                _poses = JsonUtils.Read<List<RobotPoseEx>>(j, BindingFlags.Instance | BindingFlags.Public);
                DisplayPoseCoords();

                btResetIndex_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Writes the poses as a JSON array, element i from _poses[i], in list order.
        /// </summary>
        private void btSavePose_Click(object sender, EventArgs e)
        {
            try
            {
                string path = DialogUtils.ShowSaveJsonFileDialog("Open robot poses");
                if (path == "") return;

                var j = new Json();
                for (int i = 0; i < _poses.Count; i++)
                {
                    JsonUtils.Write(j[i], _poses[i], BindingFlags.Instance | BindingFlags.Public);
                }
                j.Save(path);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Moves to the selected saved pose, with a joint move for Doosan and a linear move for
        /// other clients. No selection gives index -1 and an exception that is logged. The finally
        /// block re-enables the panel in every case.
        /// </summary>
        private async void btMove_Click(object sender, EventArgs e)
        {
            EnterRunning();

            bool is_doosan = Global.RobotClient is DoosanRobotClient;
            try
            {
                var pose = _poses[lbPoseList.SelectedIndex];

                if (is_doosan)
                {
                    await Global.RobotClient.AsyncMoveJ(pose);
                }
                else
                {
                    await Global.RobotClient.AsyncMoveL(pose);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            finally
            {
                ExitRunning();
            }
        }

        /// <summary>
        /// Runs the move handler only when double-click move is checked. The handler is async void,
        /// so its own try/catch handles move errors, not this one.
        /// </summary>
        private void lbPoseList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!ckbDoubleClickMove.Checked) return;
                btMove_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Logs the selected pose. When the 3D view is shown and Live is off, it also poses the
        /// model at the saved joint angles, so the pose can be previewed without moving the robot.
        /// </summary>
        private void lbPoseList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lbPoseList.SelectedItem == null) return;
                var pose = _poses[lbPoseList.SelectedIndex];
                Logger.Debug("\nSelected pose: " + pose.ToString());

                if (panel_Sim.Visible && !ckb_Live.Checked)
                {
                    _robotSim.UpdateScene(_sv, pose.JointAngles);
                    _sv.Render();
                }

            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }


        private void FormMain_Load(object sender, EventArgs e)
        {

        }

        private void btSetting_Click(object sender, EventArgs e)
        {
            try
            {
                DialogUtils.ShowObjectPropertyDialog(Global.Settings, "Settings");
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Reads a controller variable by number. The combo index picks the type: 0 byte, 1 Int16,
        /// 2 Int32, 3 real. A non-numeric id throws FormatException, which is logged.
        /// </summary>
        private void btVarGet_Click(object sender, EventArgs e)
        {
            try
            {
                switch (cbbVarType.SelectedIndex)
                {
                    case 0:
                        {
                            var v = Global.RobotClient.GetByteValue(int.Parse(tbVarId.Text));
                            tbVarValue.Text = v.ToString();
                            break;
                        }
                    case 1:
                        {
                            var v = Global.RobotClient.GetInt16Value(int.Parse(tbVarId.Text));
                            tbVarValue.Text = v.ToString();
                            break;
                        }
                    case 2:
                        {
                            var v = Global.RobotClient.GetInt32Value(int.Parse(tbVarId.Text));
                            tbVarValue.Text = v.ToString();
                            break;
                        }
                    case 3:
                        {
                            var v = Global.RobotClient.GetRealValue(int.Parse(tbVarId.Text));
                            tbVarValue.Text = v.ToString();
                            break;
                        }
                    default: throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Writes a controller variable, using the same type index as btVarGet_Click. Every parse
        /// runs before the write call, so one bad field sends nothing.
        /// </summary>
        private void btVarSet_Click(object sender, EventArgs e)
        {
            try
            {
                switch (cbbVarType.SelectedIndex)
                {
                    case 0:
                        {
                            // The value is parsed as int and cast to byte, which wraps in the
                            // default unchecked context: 300 becomes 44.
                            Global.RobotClient.SetByteValue(int.Parse(tbVarId.Text), (byte)int.Parse(tbVarValue.Text));
                            break;
                        }
                    case 1:
                        {
                            Global.RobotClient.SetInt16Value(int.Parse(tbVarId.Text), short.Parse(tbVarValue.Text));
                            break;
                        }
                    case 2:
                        {
                            // The value is parsed as a double and truncated toward zero, so "12.9"
                            // is sent as 12.
                            Global.RobotClient.SetInt32Value(int.Parse(tbVarId.Text), (int)double.Parse(tbVarValue.Text));
                            break;
                        }
                    case 3:
                        {
                            Global.RobotClient.SetRealValue(int.Parse(tbVarId.Text), float.Parse(tbVarValue.Text));
                            break;
                        }
                    default: throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Reads stored pose number N from the controller and logs it. It then fills the six boxes
        /// with three decimals, ready for editing and btSetPose_Click.
        /// </summary>
        private void btGetPose_Click(object sender, EventArgs e)
        {
            try
            {
                var pose = Global.RobotClient.GetPoseValue(int.Parse(tbPoseNumber.Text));
                Logger.Info("P[" + tbPoseNumber.Text + "] = " + pose.ToString());


                tbX.Text = pose.X.ToString("F3");
                tbY.Text = pose.Y.ToString("F3");
                tbZ.Text = pose.Z.ToString("F3");
                tbRx.Text = pose.Rx.ToString("F3");
                tbRy.Text = pose.Ry.ToString("F3");
                tbRz.Text = pose.Rz.ToString("F3");

            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Builds a world-frame pose from the six boxes and stores it as pose number N. All boxes
        /// are parsed before the call, so one bad value sends nothing.
        /// </summary>
        private void btSetPose_Click(object sender, EventArgs e)
        {
            try
            {
                RobotPoseEx pose = new RobotPoseEx();

                pose.X = float.Parse(tbX.Text);
                pose.Y = float.Parse(tbY.Text);
                pose.Z = float.Parse(tbZ.Text);
                pose.Rx = float.Parse(tbRx.Text);
                pose.Ry = float.Parse(tbRy.Text);
                pose.Rz = float.Parse(tbRz.Text);
                pose.Coordinate = RobotCoordinate.World;

                Global.RobotClient.SetPoseValue(int.Parse(tbPoseNumber.Text), pose);

            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        private void panelJOG_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the list box labels from _poses, numbered from 0, so the prefixes match list
        /// positions again.
        /// </summary>
        private void btResetIndex_Click(object sender, EventArgs e)
        {
            try
            {
                lbPoseList.Items.Clear();
                foreach (var p in _poses)
                {
                    lbPoseList.Items.Add($"{lbPoseList.Items.Count}. {p}");
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Sends a soft stop only to Doosan clients. Other clients and any error are ignored.
        /// </summary>
        private void bt_STOP_Click(object sender, EventArgs e)
        {
            try
            {
                if (Global.RobotClient is DoosanRobotClient)
                {
                    (Global.RobotClient as DoosanRobotClient).SoftStop();
                }
            }
            catch { }
        }

        /// <summary>
        /// Toggles the editor overlay. The main panel is disabled while the editor shows, and
        /// programs are reloaded each time it opens.
        /// </summary>
        private void bt_Editor_Click(object sender, EventArgs e)
        {
            try
            {
                Logger.Debug("Visible=" + editor.Visible.ToString());
                editor.Visible = !editor.Visible;
                panelMain.Enabled = !editor.Visible;
                editor.BringToFront();
                if (editor.Visible)
                {
                    editor.ReloadPrograms();
                }
            }
            catch (Exception ex)
            {
                DialogUtils.ShowErr(ex, true);
            }
        }

        /// <summary>
        /// Shows or hides the jog button panel.
        /// </summary>
        private void bt_JogToggle_Click(object sender, EventArgs e)
        {
            panelJOG.Visible = !panelJOG.Visible;
        }

        /// <summary>
        /// Copies the check into the Kawasaki client's ForceNullTool setting. It then saves the
        /// whole robot list to the registry as CBOR under RobotList, so the choice persists. Other
        /// clients are ignored and errors are swallowed.
        /// </summary>
        private void ckb_ToolNull_CheckedChangedEvent(Abeo.Controls.FlatCheckBox sender, bool isChecked)
        {
            try
            {
                var cl = Global.RobotClient as KawasakiRobotClient;
                if (cl != null)
                {
                    var setting = cl.Setting as KawasakiRobotClient.MySetting;

                    setting.ForceNullTool.Value = ckb_ToolNull.Checked;
                    Registry.SetValue("RobotList",
                        JsonUtils.ToJson(Global.Robots, BindingFlags.Public | BindingFlags.Instance)
                        .CBOR);
                }

            }
            catch { }
        }
    }
}
