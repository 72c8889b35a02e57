/*
 * Opens the main form, reads its log and builds robot entries, reaching private fields, properties
 * and methods through the reflection helpers in Ui. Connect writes Global.CrrRobotInfo and
 * Global.RobotClient first, because its later steps read them. It then sets the form's label,
 * status bar, editor, buttons, server and pose publisher, and adds the arm view only when a model
 * file exists. StartFtpServer launches a Python script and blocks until port 21 accepts
 * connections. ClearStore removes the stored RobotList value.
 */
using System.IO;
using LotusAPI;
using LotusAPI.Controls;
using LotusAPI.Robotics;

namespace RobotController.Tests
{
    /// <summary>Opens the main window and connects robots the way its connect handler does.</summary>
    static class Robots
    {
        public static FormMain OpenMain()
        {
            var form = new FormMain();
            form.Show();
            // Pumping for 50 ms lets the form's pending load and paint messages run before a test
            // reads its controls.
            Ui.Pump(50);
            return form;
        }

        public static string Log(FormMain form) => Ui.Get<LogView>(form, "logView1").Text;

        public static Global.RobotInfo Info(Global.RobotType type, string name = "cell", string ip = "127.0.0.1")
        {
            var info = new Global.RobotInfo { Name = name, Type = type, Robot = Global.CreateRobot(type) };
            // The robot's Setting is reached by reflection, and its IP defaults to the loopback
            // address.
            Ui.Get<RobotSetting>(info.Robot, "Setting").IP = ip;
            return info;
        }

        /// <summary>
        /// The steps lblConnect_DoubleClick takes once the licence check and the robot list are
        /// passed (the licence stand-in refuses every machine, so tests begin behind it).
        /// </summary>
        public static bool Connect(FormMain form, Global.RobotInfo info)
        {
            Global.CrrRobotInfo = info;
            Global.RobotClient = info.Robot;
            // A failed connect returns false before any form state changes, so the label keeps its
            // previous text.
            if (!Global.RobotClient.Connect()) return false;
            Ui.Get<Abeo.Controls.FlatLabel>(form, "lblConnect").Text = "ONLINE";
            Ui.Get<Abeo.Controls.ZeroCode.FlatStatusBar>(form, "statusbar").SetStatusText(
                "ROBOT", $"[{info.Name}] {info.Robot.Name} ({info.Robot.GetType().Name})");
            Ui.Get<FormEditor>(form, "editor").SetRobot(Global.RobotClient);
            Ui.Call(form, "SetupSpecialButtons");
            Ui.Call(form, "StartServer", 44009);
            // The publisher sends Global.CurrentPose on info.Topic each time it publishes.
            var publisher = new Publisher_<RobotPoseEx>("RobotController", info.Topic, 10);
            publisher.SetPublishAction(() => Global.CurrentPose);
            publisher.Start();
            // Storing the publisher in _livePoseServer hands it to the form, which keeps the
            // reference.
            Ui.Set(form, "_livePoseServer", publisher);
            // Without a model path, or when the file is missing, the method still returns true,
            // but the simulation panel and live checkbox stay hidden.
            if (info.ArmModelFile != "" && File.Exists(info.ArmModelFile))
            {
                var sim = Ui.Get<RobotArmSim>(form, "_robotSim");
                var sv = Ui.Get<SceneViewer>(form, "_sv");
                sim.Load(info.ArmModelFile);
                // The tool matrix is a pure translation built from the calibrated TCP.
                sim.RobotModel.ToolMatrix = LotusAPI.Math.Utils.Trans4(info.CalibTCP.ToVector3d());
                sv.Scene.Clear();
                sim.AddToScene(info.Name, sv);
                Ui.Get<Abeo.Controls.FlatPanel>(form, "panel_Sim").Visible = true;
                Ui.Get<Abeo.Controls.FlatCheckBox>(form, "ckb_Live").Visible = true;
                Ui.Call(form, "GetCurrentPose");
                // The scene is drawn from Global.CurrentPose after the form's GetCurrentPose call.
                sim.UpdateScene(sv, Global.CurrentPose.JointAngles);
                sv.Render();
                var timer = Ui.Get<System.Windows.Forms.Timer>(form, "timer1");
                // timer1 is set to tick every 200 ms.
                timer.Interval = 200;
                timer.Start();
            }
            return true;
        }

        /// <summary>Starts the Fanuc controller's FTP stand-in on port 21, serving the folder.</summary>
        public static System.IDisposable StartFtpServer(string folder)
        {
            // The script path is resolved five folders up from the test build output.
            var script = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/LotusAPI/Robotics/Fanuc/fanuc_ftp_server.py");
            var server = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("/usr/bin/python3", $"\"{script}\" \"{folder}\"") { UseShellExecute = false });
            Ui.WaitFor(() =>
            {
                // Each failed TCP connect yields false, so WaitFor keeps pumping until the server
                // listens or 5000 ms pass.
                try { new System.Net.Sockets.TcpClient("127.0.0.1", 21).Close(); return true; }
                catch (System.Net.Sockets.SocketException) { return false; }
            });
            return new Stopper(server);
        }

        class Stopper : System.IDisposable
        {
            readonly System.Diagnostics.Process _process;
            public Stopper(System.Diagnostics.Process process) { _process = process; }
            /// <summary>
            /// WaitForExit blocks until the killed process has ended.
            /// </summary>
            public void Dispose() { _process.Kill(); _process.WaitForExit(); }
        }

        /// <summary>Forgets the stored robot list.</summary>
        public static void ClearStore()
        {
            // CreateSubKey opens or creates the key, and passing false stops DeleteValue from
            // throwing when no list is stored.
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(LotusAPI.Registry.KeyPath))
                key.DeleteValue("RobotList", false);
        }
    }
}
