/*
 * Lets the user browse, open, edit, save and transfer robot programs for whichever controller
 * client SetRobot receives, with each action branching on four type flags set there. Slow work
 * such as listing, downloading and uploading runs inside Task.Run while the handler disables
 * controls. Meanwhile ShowProgress animates the status bar until the handler cancels a
 * CancellationTokenSource, and BInvoke sends every control update back to the UI thread. A
 * double-click in the program list loads that entry into the text editor, the upload button sends
 * the editor text back, and the generator fills the editor with template programs built from
 * dialog inputs. Text can also be saved to or read from local files, and Ctrl+H runs a regex
 * find-and-replace on the editor.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using LotusAPI;
using LotusAPI.Robotics;
using LotusAPI.Robotics.Kawasaki;
using LotusAPI.Robotics.Hyundai;
using LotusAPI.Utils;
using LotusAPI.Robotics.Fanuc;
using LotusAPI.Net;
using System.Diagnostics;
using static System.Net.Mime.MediaTypeNames;
using LotusAPI.Controls;

namespace RobotController
{
    public partial class FormEditor : UserControl
    {

        /// <summary>
        /// Only ASCII digits and Latin letters pass these range checks; other Unicode letters and
        /// digits are rejected.
        /// </summary>
        bool IsNumChar(char c) => (c >= '0' && c <= '9');
        bool IsAlphaChar(char c) => (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');
        bool IsValidNameChar(char c) => (IsNumChar(c) || IsAlphaChar(c) || c == '.' || c == '_');

        /// <summary>
        /// Accepts a name that starts with a letter, continues with letters, digits, '.' or '_',
        /// and may end with one bracketed index of digits. For "P1[12]": s = 2, e = 5 = length - 1,
        /// the characters before s pass, and the index "12" is all digits, so the result is true.
        /// "a[]" fails on the empty index, and "a[1]x" fails because ']' is not last.
        /// </summary>
        bool ValidName(string var_name)
        {
            if (var_name == null || var_name == "")
                return false;

            if (!IsAlphaChar(var_name[0]))
                return false;

            // s can't be 0 here because the first character is already known to be a letter, so s
            // > 0 means a '[' exists.
            var s = var_name.IndexOf('[');
            var e = var_name.IndexOf(']');

            // When a '[' is present, the first ']' must be the last character. A ']' without a '['
            // is caught later, because ']' is not a valid name character.
            if (s > 0 && e != var_name.Length - 1)
                return false;

            // Without an index the whole string is scanned; with one, only the part before '['.
            var len = s > 0 ? s : var_name.Length;

            for (int i = 1; i < len; i++)
            {
                if (!IsValidNameChar(var_name[i]))
                    return false;
            }

            if (s > 0)
            {
                // Takes the text strictly between the brackets; for "P1[12]" this is Substring(3,
                // 2) = "12". A second '[' inside the index fails the digit check.
                string idx = var_name.Substring(s + 1, e - s - 1);
                if (idx.Length == 0)
                    return false;
                for (int i = 0; i < idx.Length; i++)
                {
                    if (!IsNumChar(idx[i]))
                        return false;
                }
            }

            return true;
        }

        bool ValidName(string var_name, char match_first_char)
        {
            if (var_name == null || var_name == "")
                return false;

            if (var_name[0] != match_first_char)
                return false;

            if (var_name.Length == 1) return false;

            for (int i = 1; i < var_name.Length; i++)
            {
                if (!IsValidNameChar(var_name[i]))
                    return false;
            }

            return true;
        }

        bool ValidIntName(string var_name) => ValidName(var_name, '@');
        bool ValidJointPoseName(string var_name) => ValidName(var_name, '#');

        /// <summary>
        /// Runs the action on the UI thread. From a worker thread the action is queued with
        /// BeginInvoke and this method returns without waiting, so queued actions run in the order
        /// they were posted. An exception thrown by a queued action happens later on the UI thread
        /// and is not caught by this try; only a failing call, or an action run inline, is logged
        /// here.
        /// </summary>
        void BInvoke(System.Action action)
        {
            try
            {
                if (InvokeRequired)
                    BeginInvoke(action);
                else
                    action();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Each of these four typed views casts _robot with 'as', so it is null when the robot is
        /// of another type or none is set; callers use it only inside the branch of its matching
        /// flag.
        /// </summary>
        LotusAPI.Robotics.Kawasaki.KawasakiRobotClient KawasakiRobot
        {
            get
            {
                return _robot as KawasakiRobotClient;
            }
        }

        HyundaiRobotRPCClient HyundaiRobot
        {
            get
            {
                return _robot as HyundaiRobotRPCClient;
            }
        }

        LotusAPI.Robotics.Hyundai.HyundaiHi6RobotClient Hi6Robot
        {
            get
            {
                return _robot as LotusAPI.Robotics.Hyundai.HyundaiHi6RobotClient;
            }
        }

        FanucRobotClient FanucRobot
        {
            get
            {
                return _robot as LotusAPI.Robotics.Fanuc.FanucRobotClient;
            }
        }

        /// <summary>
        /// The flags are set together in SetRobot, and the action methods choose their branch by
        /// them rather than by testing _robot. IsKawasaki starts true, so until SetRobot runs, the
        /// IsKawasaki branches are the ones taken.
        /// </summary>
        private IRobotController _robot = null;
        bool IsKawasaki = true;
        bool IsHyundaiRPC = false;
        bool IsHyundaiHi6 = false;
        bool IsFanuc = false;

        public FormEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ctrl+H is caught here at the control level before the focused child sees it. It opens
        /// the find-and-replace dialog, and returning true marks the key as handled; every other
        /// key goes on to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.H | Keys.Control))
            {
                FindReplace();

                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Switching robots first clears the program list and the editor, so nothing from the
        /// previous robot stays on screen. A null robot leaves all four flags false and hides the
        /// backup button: reload and upload then do nothing, and generate and delete end in "Not
        /// supported!".
        /// </summary>
        public void SetRobot(IRobotController robot)
        {
            lb_Progs.Items.Clear();
            editor.Text = "";
            editor.Refresh();

            _robot = robot;

            IsKawasaki = _robot == null ? false : _robot is LotusAPI.Robotics.Kawasaki.KawasakiRobotClient;
            IsHyundaiRPC = _robot == null ? false : _robot is LotusAPI.Robotics.Hyundai.HyundaiRobotRPCClient;
            IsHyundaiHi6 = _robot == null ? false : _robot is LotusAPI.Robotics.Hyundai.HyundaiHi6RobotClient;
            IsFanuc = _robot == null ? false : _robot is LotusAPI.Robotics.Fanuc.FanucRobotClient;


            // Backup is offered only when IsKawasaki is set, matching bt_Backup_Click, which
            // fetches nothing for other robots.
            bt_Backup.Visible = IsKawasaki;
        }

        /// <summary>
        /// Replaces the whole editor text, and Refresh repaints it at once.
        /// </summary>
        public void SetProgram(string content)
        {
            editor.Text = content;
            editor.Refresh();
        }

        /// <summary>
        /// This sends a bare HTTP/1.1 request to port 80 and collects chunks until the connection
        /// closes, a chunk contains "&lt;/HTML&gt;" or no chunk comes within the read timeout. Each
        /// chunk is followed by a newline, so the result can contain extra line breaks. On any
        /// error it logs and returns an empty string.
        /// The timeout parameter is not used, and the read timeout is fixed at one second.
        /// </summary>
        public static async Task<string> Fanuc_GetPage(string ip, string path, int timeout = 5000)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    // Connect is synchronous, so the caller's thread blocks until the connection
                    // succeeds or fails, before the first await.
                    client.Connect(ip, 80);

                    var ns = client.GetStream();

                    // The request line is followed directly by the blank line that ends the
                    // headers, so no header fields are sent.
                    string request = "GET " + path + " HTTP/1.1\r\n\r\n";

                    ns.ReadTimeout = 1000;

                    var bytes = Encoding.UTF8.GetBytes(request);
                    await ns.WriteAsync(bytes, 0, bytes.Length);
                    await ns.FlushAsync();

                    var sb = new StringBuilder();

                    var buf = new byte[65535];

                    while (true)
                    {
                        // ReadAsync does not honour ReadTimeout, so a read that stays silent that
                        // long ends the page.
                        var read = ns.ReadAsync(buf, 0, buf.Length);
                        if (await Task.WhenAny(read, Task.Delay(ns.ReadTimeout)) != read)
                            break;
                        int len = await read;

                        // A zero-byte read means the server closed the connection, which ends the
                        // page.
                        if (len <= 0)
                            break;

                        var str = Encoding.UTF8.GetString(buf, 0, len);

                        
                        sb.AppendLine(str);

                        // The match is case-sensitive and checks one chunk at a time. Only an
                        // upper-case closing tag that arrives whole in a single read ends the loop
                        // early; otherwise the loop waits for the server to close or for one
                        // second of silence.
                        if (str.Contains("</HTML>"))
                            break;
                    }

                    // What was gathered is returned even when the loop ended on a timeout, so the
                    // page can be partial.
                    return sb.ToString();

                }
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to send GET request (" + ip + "). Reason: " + ex.Message);
            }

            return "";
        }

        /// <summary>
        /// Fills lb_Progs from the robot chosen by the flags and returns the worker task, or an
        /// already completed task when no flag is set. Errors are caught inside the task and shown
        /// in a dialog, so awaiting the result never throws. Each branch clears the list first and
        /// then fetches on the worker thread; both updates go through BInvoke, so they reach the UI
        /// thread in that order.
        /// </summary>
        Task Reload_PROGRAMs()
        {
            if (IsKawasaki)
            {
                return Task.Run(() =>
                {
                    try
                    {
                        BInvoke(() =>
                        {
                            lb_Progs.Items.Clear();
                        });

                        var progs = KawasakiRobot.GetProgramList();

                        BInvoke(() =>
                        {
                            lb_Progs.Items.AddRange(progs.ToArray());
                            // These four names are not robot programs. lb_Progs_MouseDoubleClick
                            // maps each of them to its own download call instead of
                            // DownloadProgram.
                            lb_Progs.Items.AddRange(
                                new string[] {"REALS", "STRINGS", "TRANS", "JOINTS" });

                        });

                    }
                    catch (Exception ex)
                    {
                        BInvoke(() =>
                        {
                            DialogUtils.ShowErrMsg(ex.Message);
                        });
                    }
                });
            }
            else if (IsHyundaiRPC)
            {
                return Task.Run(() =>
                {
                    try
                    {
                        BInvoke(() =>
                        {
                            lb_Progs.Items.Clear();
                        });

                        // The list items are the file objects themselves, sorted by Name. The
                        // double-click handler casts the selected item back to
                        // LotusAPI.Robotics.Hyundai.FileInfo to read that name.
                        var progs = HyundaiRobot.GetFiles().OrderBy(p => p.Name);

                        BInvoke(() =>
                        {
                            lb_Progs.Items.AddRange(
                                progs.ToArray());
                        });

                    }
                    catch (Exception ex)
                    {
                        BInvoke(() =>
                        {
                            DialogUtils.ShowErrMsg(ex.Message);
                        });
                    }
                });
            }
            else if (IsHyundaiHi6)
            {
                return Task.Run(() =>
                {
                    try
                    {
                        BInvoke(() =>
                        {
                            lb_Progs.Items.Clear();
                        });

                        var progs = Hi6Robot.GetFiles().OrderBy(p => p.Name);

                        BInvoke(() =>
                        {
                            lb_Progs.Items.AddRange(progs.ToArray());
                            // VARS and CALIB are added after the sorted files. The double-click
                            // handler turns them into node reads instead of file reads.
                            lb_Progs.Items.AddRange(new string[] { "VARS", "CALIB" });
                        });

                    }
                    catch (Exception ex)
                    {
                        BInvoke(() =>
                        {
                            DialogUtils.ShowErrMsg(ex.Message);
                        });
                    }
                });
            }
            else if (IsFanuc)
            {
                return Task.Run(() =>
                {
                    try
                    {
                        BInvoke(() =>
                        {
                            lb_Progs.Items.Clear();
                        });

                        // Program files for this branch are listed over FTP at the robot's IP, not
                        // through the client object.
                        var ftp = new FtpClient("ftp://" + FanucRobot.IP, "fanuc", "");

                        // Only .ls files are listed. A null FTP listing lists nothing.
                        var files = ftp.ListFiles()
                            ?.FindAll(x => x.ToLower().EndsWith(".ls"))
                            .ToArray() ?? new string[0];

                        BInvoke(() =>
                        {
                            lb_Progs.Items.AddRange(files);
                        });

                    }
                    catch (Exception ex)
                    {
                        BInvoke(() =>
                        {
                            DialogUtils.ShowErrMsg(ex.Message);
                        });
                    }
                });
            }

            // Task.FromResult(false) serves as an already completed Task, so callers can await
            // this method even when no robot is set.
            return Task.FromResult(false);
        }

        /// <summary>
        /// Public entry that runs the same path as the reload button, including the disabled
        /// control and the progress animation. It passes a null sender and null args, which that
        /// handler never reads.
        /// </summary>
        public void ReloadPrograms() => loadProgramsToolStripMenuItem_Click(null, null);

        private async void loadProgramsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The whole control is disabled so no other action can start while the list reloads.
            // Reload_PROGRAMs catches its own errors, so the code after the await always runs and
            // re-enables the control.
            Enabled = false;

            var cancel = new System.Threading.CancellationTokenSource();

            ShowProgress(cancel.Token);

            await Reload_PROGRAMs();
            
            // Cancelling stops the ShowProgress loop, which then resets the bar to 0 and the
            // status to "READY".
            cancel.Cancel();
            
            Enabled = true;
        }

        /// <summary>
        /// Writes the editor text to a local file, using a file filter that fits the current robot
        /// flag. An empty path, which is also the value kept when no flag is set, ends the handler
        /// without writing.
        /// </summary>
        private void saveProgramAs_Click(object sender, EventArgs e)
        {
            try
            {
                string file = "";

                if (IsKawasaki)
                    file = DialogUtils.ShowSaveFileDialog("Save program", "KAWASAKI AS|*.as");

                if (IsHyundaiRPC)
                    file = DialogUtils.ShowSaveFileDialog("Save program", "HYUNDAI JOB|*.JOB");

                if (IsHyundaiHi6)
                    file = DialogUtils.ShowSaveFileDialog("Save program", "HYUNDAI JOB|*.JOB");

                if (IsFanuc)
                    file = DialogUtils.ShowSaveFileDialog("Save program", "FANUC LIST|*.LS");

                if (file == "")
                    return;

                // WriteAllText replaces the contents of an existing file.
                File.WriteAllText(file, editor.Text);
            }
            catch (Exception ex)
            {
                DialogUtils.ShowErrMsg(ex.Message);
            }
        }

        /// <summary>
        /// Loads a local file into the editor and throws when a check fails, so the caller's catch
        /// shows the message. For IsKawasaki the text must begin exactly with ".PROGRAM", with
        /// nothing before it, not even whitespace.
        /// </summary>
        void ReadProgramFile(string file)
        {
            var content = File.ReadAllText(file);

            if (IsKawasaki)
            {
                if (!content.StartsWith(".PROGRAM"))
                    throw new Exception("Invalid program file: " + file);
            }

            if (IsHyundaiHi6)
            {
                var robot = Hi6Robot;

                // Every "?MECH_TYPE" in the text becomes the connected robot's RobotID followed by
                // its RobotType in parentheses.
                content = content.Replace("?MECH_TYPE", robot.RobotID + "(" + robot.RobotType + ")");
            }

            editor.Text = content;
            editor.Refresh();
        }

        private void openProgram_Click(object sender, EventArgs e)
        {
            try
            {
                string file = "";

                if (IsKawasaki)
                    file = DialogUtils.ShowOpenFileDialog("Open program", "KAWASAKI AS|*.as");

                if (IsHyundaiRPC)
                    file = DialogUtils.ShowOpenFileDialog("Open program", "HYUNDAI JOB|*.JOB");

                if (IsHyundaiHi6)
                    file = DialogUtils.ShowOpenFileDialog("Open program", "HYUNDAI JOB|*.JOB");

                if (IsFanuc)
                    file = DialogUtils.ShowOpenFileDialog("Open program", "FANUC LIST|*.LS");

                if (file == "")
                    return;

                ReadProgramFile(file);
            }
            catch (Exception ex)
            {
                DialogUtils.ShowErrMsg(ex.Message);
            }
        }

        /// <summary>
        /// Asks for confirmation first because the upload writes to the robot. The name "program"
        /// is passed for every robot, but only the IsKawasaki branch of Upload_Program uses it; the
        /// IsHyundaiRPC and IsFanuc branches take the name from the text, and IsHyundaiHi6 passes
        /// no name.
        /// </summary>
        private async void uploadProgram_Click(object sender, EventArgs e)
        {
            if (!DialogUtils.AskForConfirmation("Do you want to upload current program to robot?"))
                return;

            Enabled = false;

            var cancel = new System.Threading.CancellationTokenSource();

            ShowProgress(cancel.Token);

            // Upload_Program catches and reports its own errors, so the control is always
            // re-enabled after this await.
            await Upload_Program("program", editor.Text);

            cancel.Cancel();

            Enabled = true;
        }

        /// <summary>
        /// The animation worker calls this, so the bar update is posted through BInvoke.
        /// </summary>
        void Progress(int v) => BInvoke(() =>
        {
            progress.Value = v;
        });

        /// <summary>
        /// Starts a background loop without awaiting it. The loop steps the bar every 50 ms until
        /// the token is cancelled, then sets the bar to 0 and the status to "READY". Each caller
        /// creates a fresh CancellationTokenSource and must cancel it when its work ends, or the
        /// loop keeps running.
        /// </summary>
        void ShowProgress(System.Threading.CancellationToken cancel)
        {
            Task.Run(() =>
            {
                BInvoke(() =>
                {
                    status.Text = "Working...";
                });

                var val = 0;

                while (!cancel.IsCancellationRequested)
                {
                    // Starting from 0 the values are 10, 20, ..., 90, then (90 + 10) % 100 = 0, so
                    // the bar cycles within 0 to 90.
                    val = (val + 10) % 100;

                    Progress(val);

                    // Wait blocks only this worker thread, not the UI thread, because the loop
                    // runs inside Task.Run.
                    Task.Delay(50).Wait();
                }

                Progress(0);

                BInvoke(() =>
                {
                    status.Text = "READY";
                });
            });
        }
        /// <summary>
        /// Sends text to the robot chosen by the flags on a worker thread and shows either success
        /// or the error in a dialog; it never throws to the caller. With no flag set it returns a
        /// completed task and does nothing.
        /// </summary>
        Task Upload_Program(string name, string content)
        {
            if (IsKawasaki)
            {
                return Task.Run(() =>
                {
                    try
                    {
                        // Only this branch uses name; the success message shows it with an ".as"
                        // suffix.
                        KawasakiRobot.UploadProgram(name, content);

                        BInvoke(() =>
                        {
                            DialogUtils.ShowInfoMsg("File '" + name + ".as' is loaded successfully!");
                        });

                    }
                    catch (Exception ex)
                    {
                        BInvoke(() =>
                        {
                            DialogUtils.ShowErrMsg(ex.Message);
                        });
                    }
                });
            }
            else if (IsHyundaiRPC)
            {
                return Task.Run(() =>
                {
                    try
                    {
                        var encoding = Encoding.GetEncoding("euc-kr");

                        // The first line of the editor text names the target and is removed; only
                        // the remaining text is sent.
                        var source = new StringReader(content);

                        var progname = source.ReadLine();

                        content = source.ReadToEnd();

                        // The body is made to end with CRLF before it is converted and written.
                        if (!content.EndsWith("\r\n"))
                            content += "\r\n";

                        // An empty editor makes ReadLine return null, so this call throws a
                        // null-reference error, and the catch shows that error instead of the
                        // "#PROG=" prompt.
                        if (!progname.StartsWith("#PROG="))
                        {
                            throw new Exception("Please specify program name with #PROG=<program_name>");
                        }

                        // Takes the text between the first and second '='; for "#PROG=A01.JOB" the
                        // name is "A01.JOB".
                        var prog_name = progname.Split(new char[] { '=' })[1].Trim();

                        // convert from utf8 to euckr
                        var euckrBytes = Encoding.Convert(Encoding.UTF8, encoding, Encoding.UTF8.GetBytes(content));

                        // The "#PROG=" line is not part of the bytes written. This matches the
                        // double-click handler, which adds that line back when it downloads the
                        // file.
                        HyundaiRobot.WriteFileRaw(prog_name, euckrBytes);

                        BInvoke(() =>
                        {
                            DialogUtils.ShowInfoMsg("Program uploaded successfully!");
                        });

                    }
                    catch (Exception ex)
                    {
                        BInvoke(() =>
                        {
                            DialogUtils.ShowErrMsg(ex.Message);
                        });
                    }
                });
            }
            else if (IsHyundaiHi6)
            {
                return Task.Run(() =>
                {
                    try
                    {
                        // The whole editor text is passed on unchanged; this branch takes no name
                        // from it.
                        Hi6Robot.WriteFile(content);

                        BInvoke(() =>
                        {
                            DialogUtils.ShowInfoMsg("Program uploaded successfully!");
                        });

                    }
                    catch (Exception ex)
                    {
                        BInvoke(() =>
                        {
                            DialogUtils.ShowErrMsg(ex.Message);
                        });
                    }
                });
            }
            else if (IsFanuc)
            {
                return Task.Run(() =>
                {
                    try
                    {
                        // The upload goes over FTP to the robot's IP, the same route as listing
                        // and downloading.
                        var ftp = new FtpClient("ftp://" + FanucRobot.IP, "fanuc", "");

                        // RemoveEmptyEntries drops blank lines. An empty editor therefore leaves
                        // no lines, lines[0] throws, and the catch shows that error.
                        var lines = content.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

                        if (!lines[0].StartsWith("/PROG"))
                            throw new Exception("Invalid program!!!");

                        // The program name is the second whitespace-separated word of the first
                        // line, lower-cased, plus ".ls"; "/PROG  MAIN\tMacro" becomes "main.ls". A
                        // first line holding only "/PROG" throws on the index.
                        var progname = lines[0].Replace('\t', ' ').Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries)[1].Trim().ToLower() + ".ls";

                        var log = new StringBuilder();

                        // Before "/MN", only lines that start with one of the listed header
                        // keywords are kept, and all other lines are dropped. From "/MN" on, every
                        // line is kept as it is.
                        var save = false;

                        foreach (var line in lines)
                        {
                            if (!save)
                            {
                                if (line.StartsWith("/PROG") ||
                                    line.StartsWith("/ATTR") ||
                                    line.StartsWith("/APPL") ||
                                    line.StartsWith("OWNER") ||
                                    line.StartsWith("COMMENT") ||
                                    line.StartsWith("DEFAULT_GROUP") ||
                                    line.StartsWith("CONTROL_CODE")
                                    )
                                {
                                    log.AppendLine(line);
                                }
                                else if (line.StartsWith("/MN"))
                                {
                                    log.AppendLine(line);

                                    save = true;
                                }
                            }
                            else
                            {
                                log.AppendLine(line);
                            }
                        }

                        // ASCII encoding turns any non-ASCII character into '?'. A false result
                        // from UploadFile is turned into an exception so the catch shows it.
                        if (ftp.UploadFile(progname, Encoding.ASCII.GetBytes(log.ToString())))
                        {
                            BInvoke(() =>
                            {
                                DialogUtils.ShowInfoMsg("Program uploaded successfully!");
                            });
                        }
                        else
                            throw new Exception("Failed to upload file (" + progname + ")!");
                    }
                    catch (Exception ex)
                    {
                        BInvoke(() =>
                        {
                            DialogUtils.ShowErrMsg(ex.Message);
                        });
                    }
                });
            }

            return Task.FromResult(false);
        }

        /// <summary>
        /// Disables only the program list, not the whole control as reload and upload do. Only
        /// IsKawasaki fetches a backup; for other robots the handler just runs the progress
        /// animation briefly.
        /// </summary>
        private async void bt_Backup_Click(object sender, EventArgs e)
        {
            lb_Progs.Enabled = false;

            var cancel = new System.Threading.CancellationTokenSource();

            ShowProgress(cancel.Token);

            try
            {
                if (IsKawasaki)
                {
                    await Task.Run(() =>
                    {
                        // DownloadBackup runs on a worker thread. An exception from it surfaces at
                        // the await and is shown by the catch below.
                        var content = KawasakiRobot.DownloadBackup();

                        BInvoke(() =>
                        {
                            editor.Text = content;
                            editor.Refresh();

                        });
                    });
                }
                else
                    await Task.FromResult(false);
            }
            catch (Exception ex)
            {
                DialogUtils.ShowErrMsg(ex.Message);
            }

            // Reached after success and after a caught error alike, so the progress stops and the
            // list is enabled again either way.
            cancel.Cancel();

            lb_Progs.Enabled = true;
        }

        /// <summary>
        /// Loads the selected list entry into the editor, choosing the method by the flags. With
        /// nothing selected, SelectedItem is null, so its first use throws and the catch shows the
        /// error. The flag tests are separate ifs; the final else pairs only with the IsHyundaiHi6
        /// test and awaits a completed task.
        /// </summary>
        async void lb_Progs_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            lb_Progs.Enabled = false;

            var cancel = new System.Threading.CancellationTokenSource();

            ShowProgress(cancel.Token);

            try
            {
                if (IsKawasaki)
                {
                    // The name is read on the UI thread before Task.Run, so the worker thread does
                    // not touch the list box.
                    var prog_name = lb_Progs.SelectedItem.ToString();

                    await Task.Run(() =>
                    {
                        string content = "";

                        // The four names appended by Reload_PROGRAMs select a variable download
                        // instead of a program download.
                        if (prog_name == "REALS")
                        {
                            content = KawasakiRobot.DownloadReals();
                        }
                        else if (prog_name == "TRANS")
                        {
                            content = KawasakiRobot.DownloadTrans();
                        }
                        else if (prog_name == "JOINTS")
                        {
                            content = KawasakiRobot.DownloadJoints();
                        }
                        else if (prog_name == "STRINGS")
                        {
                            content = KawasakiRobot.DownloadStrings();
                        }
                        else
                            content = KawasakiRobot.DownloadProgram(prog_name);

                        BInvoke(() =>
                        {
                            editor.Text = content;
                            editor.Refresh();
                        });
                    });
                }

                if (IsHyundaiRPC)
                {
                    // Items in this mode are FileInfo objects, so the name comes from their Name
                    // property. A "#PROG=<name>" line is placed before the decoded text, which
                    // lets Upload_Program read the target back from the first line.
                    var prog_name = (lb_Progs.SelectedItem as LotusAPI.Robotics.Hyundai.FileInfo).Name;

                    await Task.Run(() =>
                    {
                        var encoding = Encoding.GetEncoding("euc-kr");

                        // euckr data
                        var data = HyundaiRobot.ReadFileRaw(prog_name);

                        // add progname and convert it to utf8
                        var content = "#PROG=" + prog_name + "\r\n" + Encoding.UTF8.GetString(Encoding.Convert(encoding, Encoding.UTF8, data));

                        BInvoke(() =>
                        {
                            editor.Text = content;
                            editor.Refresh();
                        });
                    });
                }

                if (IsFanuc)
                {
                    var prog_name = lb_Progs.SelectedItem.ToString();

                    await Task.Run(() =>
                    {
                        var ftp = new FtpClient("ftp://" + FanucRobot.IP, "fanuc", "");

                        // The downloaded bytes are decoded as ASCII.
                        var content = Encoding.ASCII.GetString( ftp.DownloadFile(prog_name) );

                        BInvoke(() =>
                        {
                            editor.Text = content;
                            editor.Refresh();
                        });
                    });
                }

                if (IsHyundaiHi6)
                {
                    if (lb_Progs.SelectedItem.ToString() == "VARS")
                    {
                        await Task.Run(() =>
                        {
                            var content = Hi6Robot.ReadNode("/project/context/vars");

                            BInvoke(() =>
                            {
                                var j = new Json();

                                // Only the scalar entries of the vars node are copied; arrays and
                                // objects are skipped, so the editor shows a flat object under a
                                // "#VARS" line.
                                foreach (var key in content.GetKeys())
                                {
                                    var item = content[key];

                                    if (item.IsArray || item.IsObject)
                                        continue;

                                    j[key] = item;
                                }

                                editor.Text = "#VARS\n" + j.ToString();
                                editor.Refresh();
                            });
                        });
                    }
                    else if (lb_Progs.SelectedItem.ToString() == "CALIB")
                    {
                        await Task.Run(() =>
                        {
                            var content = Hi6Robot.ReadNode("/project/robot/calibs");

                            BInvoke(() =>
                            {
                                // The calibration node is shown whole, after a "#CALIBRATION"
                                // line.
                                editor.Text = "#CALIBRATION\n" + content.ToString();
                                editor.Refresh();
                            });
                        });
                    }
                    else
                    {
                        // Any other entry is a file object from the listing and is read by its
                        // Name.
                        var prog_name = (lb_Progs.SelectedItem as LotusAPI.Robotics.Hyundai.FileInfo).Name;

                        await Task.Run(() =>
                        {
                            var content = Hi6Robot.ReadFile(prog_name);

                            BInvoke(() =>
                            {
                                editor.Text = content;
                                editor.Refresh();
                            });
                        });
                    }
                }

                else
                    await Task.FromResult(false);
            }
            catch (Exception ex)
            {
                DialogUtils.ShowErrMsg(ex.Message);
            }

            cancel.Cancel();

            lb_Progs.Enabled = true;
        }

        /// <summary>
        /// Fills the editor with a template program chosen in a dialog, for the robot chosen by the
        /// flags. Cancelling the dialog leaves the editor unchanged.
        /// </summary>
        private void bt_GenProg_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsKawasaki)
                {
                    Variable type = new Variable("Type", KawasakiRobot_ProgramType.UF_RESET);

                    if (!FormGetUserInput.ShowDialog(type))
                        return;

                    var t = (KawasakiRobot_ProgramType)type.Value;

                    var sb = new StringBuilder();

                    // UF_GAUGE and BASE_GAUGE both write a program named uf that takes .id__. A
                    // type matched by none of these branches leaves only the RETURN and .END lines
                    // below.
                    if (t == KawasakiRobot_ProgramType.UF_GAUGE)
                    {
                        sb.AppendLine(".PROGRAM uf(.id__)");
                        sb.AppendLine("  ;This program is automatically generated");
                        sb.AppendLine("  ;DO NOT MODIFY");
                        sb.AppendLine("  SETGAUGE uf.org[.id__], uf.xx[.id__], uf.xy[.id__], 1");
                        sb.AppendLine("  GETGHTRANS new_uf.org[.id__], new_uf.xx[.id__], new_uf.xy[.id__], 1");
                    }
                    else if (t == KawasakiRobot_ProgramType.UF_RESET)
                    {
                        sb.AppendLine(".PROGRAM uf_reset");
                        sb.AppendLine("  ;This program is automatically generated");
                        sb.AppendLine("  ;DO NOT MODIFY");
                        // The three points sit at the origin, at 1000 along X and at 1000 along Y.
                        sb.AppendLine("  POINT b.org__=TRANS(0,0,0)");
                        sb.AppendLine("  POINT b.xx__=TRANS(1000,0,0)");
                        sb.AppendLine("  POINT b.xy__=TRANS(0,1000,0)");
                        sb.AppendLine("  SETGAUGE b.org__,b.xx__,b.xy__,1");
                        sb.AppendLine("  GETGHTRANS b.org__,b.xx__,b.xy__,1");
                    }
                    else if (t == KawasakiRobot_ProgramType.BASE_GAUGE)
                    {
                        sb.AppendLine(".PROGRAM uf(.id__)");
                        sb.AppendLine("  ;This program is automatically generated");
                        sb.AppendLine("  ;DO NOT MODIFY");
                        sb.AppendLine("  ;uf_reset must be called before this");
                        sb.AppendLine("  GETGHTRANS b.org_[.id__], b.xx_[.id__], b.xy_[.id__], 1");
                    }

                    // Every template of this branch ends with these two lines.
                    sb.AppendLine("  RETURN");
                    sb.AppendLine(".END");

                    editor.Text = sb.ToString();
                    editor.Refresh();
                }
                else if (IsHyundaiRPC)
                {
                    Variable type = new Variable("Type", HyundaiRobot_ProgramType.UF_RESET);

                    // The dialog opens with 0 for REF_UF, 6 for WORK_UF and 11 for VarIdx.
                    Variable ref_uf = new Variable("REF_UF(BASE=0)", 0);
                    Variable work_uf = new Variable("WORK_UF", 6);
                    Variable varidx = new Variable("VarIdx", 11);

                    if (!FormGetUserInput.ShowDialog(type, ref_uf, work_uf, varidx))
                        return;

                    // The dialog is seeded with a HyundaiRobot_ProgramType value, so it offers all
                    // three Hi5 programs, and the branches below compare against its members.
                    var t = (HyundaiRobot_ProgramType)type.Value;
                    var ref_uf_num = (int)ref_uf.Value;
                    var work_uf_num = (int)work_uf.Value;
                    var var_idx = (int)varidx.Value;

                    // REF_UF accepts 0 to 31, WORK_UF 1 to 31 and VarIdx 1 to 999. A value outside
                    // its range throws, and the error is only logged.
                    if (ref_uf_num < 0 || ref_uf_num > 31)
                        throw new Exception("REF_UF number is out of range [1~31]");

                    if (work_uf_num < 1 || work_uf_num > 31)
                        throw new Exception("UF number is out of range [1~31]");

                    if (var_idx < 1 || var_idx > 999)
                        throw new Exception("VarIdx number is out of range [1~999]");

                    var sb = new StringBuilder();

                    // The placeholder "?.JOB" stays as written, so Upload_Program would take
                    // "?.JOB" as the file name unless it is edited. _MECHTYPE, _TOTAL_AX and
                    // _AUX_AX also stay as literal text.
                    sb.AppendLine("#PROG=?.JOB");
                    sb.AppendLine("Program File Format Version : 1.6 MechType: _MECHTYPE TotalAxis: _TOTAL_AX AuxAxis: _AUX_AX");
                    sb.AppendLine("'THIS PROGRAM IS AUTOMATICALLY GENERATED");
                    sb.AppendLine("'!!!DO NOT MODIFY!!!");

                    if (t == HyundaiRobot_ProgramType.UF_RESET)
                    {
                        // With REF_UF 0, both MKUCRD lines use points P{var_idx} to P{var_idx + 2}
                        // as they are, without assigning them. Otherwise the three points are
                        // first set to the origin and to 1000 along X and Y, and only the work
                        // frame is rebuilt.
                        if (ref_uf_num == 0)
                        {
                            sb.AppendLine($" MKUCRD {ref_uf_num},P{var_idx},P{var_idx + 1},P{var_idx + 2}    'RESET REF UF");
                            sb.AppendLine($" MKUCRD {work_uf_num},P{var_idx},P{var_idx + 1},P{var_idx + 2}   'RESET WORK UF");
                        }
                        else
                        {
                            sb.AppendLine($" P{var_idx} = (0,0,0,0,0,0,&H0000)");
                            sb.AppendLine($" P{var_idx + 1} = (1000,0,0,0,0,0,&H0000)");
                            sb.AppendLine($" P{var_idx + 2} = (0,1000,0,0,0,0,&H0000)");
                            sb.AppendLine($" MKUCRD {work_uf_num},P{var_idx},P{var_idx + 1},P{var_idx + 2}   'RESET WORK UF");
                        }
                    }
                    else if (t == HyundaiRobot_ProgramType.UF)
                    {
                        if (ref_uf_num == 0)
                        {
                            sb.AppendLine($"'WORK_UF = UF{work_uf_num}");
                            // Each point takes three consecutive V! values. With VarIdx 11, P11
                            // gets V![11..13], P12 gets V![14..16] and P13 gets V![17..19], so
                            // VarIdx 999 reaches V![1007] and P1001.
                            sb.AppendLine($" P{var_idx} = (V![{var_idx}],V![{var_idx + 1}],V![{var_idx + 2}],0,0,0,&H0000)");
                            sb.AppendLine($" P{var_idx + 1} = (V![{var_idx + 3}],V![{var_idx + 4}],V![{var_idx + 5}],0,0,0,&H0000)");
                            sb.AppendLine($" P{var_idx + 2} = (V![{var_idx + 6}],V![{var_idx + 7}],V![{var_idx + 8}],0,0,0,&H0000)");
                            sb.AppendLine($" MKUCRD {work_uf_num},P{var_idx},P{var_idx + 1},P{var_idx + 2}    'CREATE WORK UF");
                        }
                        else
                        {
                            sb.AppendLine($"'REF_UF = UF{ref_uf_num}");
                            sb.AppendLine($"'WORK_UF = UF{work_uf_num}");
                            sb.AppendLine($" P{var_idx} = (V![{var_idx}],V![{var_idx + 1}],V![{var_idx + 2}],0,0,0,&H0000)U{ref_uf_num}");
                            sb.AppendLine($" P{var_idx + 1} = (V![{var_idx + 3}],V![{var_idx + 4}],V![{var_idx + 5}],0,0,0,&H0000)U{ref_uf_num}");
                            sb.AppendLine($" P{var_idx + 2} = (V![{var_idx + 6}],V![{var_idx + 7}],V![{var_idx + 8}],0,0,0,&H0000)U{ref_uf_num}");
                            sb.AppendLine($" MKUCRD {work_uf_num},P{var_idx},P{var_idx + 1},P{var_idx + 2}    'CREATE WORK UF");
                        }
                    }
                    else if (t == HyundaiRobot_ProgramType.CURRENT_POSE_VAR)
                    {
                        // This template ignores REF_UF, WORK_UF and VarIdx, although they are
                        // still range-checked above; it always stores into P1000 with tool 9.
                        sb.AppendLine("'GET CURRENT POSE");
                        sb.AppendLine("SELTOOL 9 'CALIB TOOL");
                        sb.AppendLine("DELAY 0.1");
                        sb.AppendLine("P1000 = P* 'GET CURRENT POSE");
                        sb.AppendLine("DELAY 0.1");
                    }

                    sb.AppendLine("END");

                    editor.Text = sb.ToString();
                    editor.Refresh();
                }
                else if (IsHyundaiHi6)
                {
                    Variable type = new Variable("Type", Hi6_ProgType.UF_RESET);
                    Variable uf = new Variable("UF", 6);
                    Variable varidx = new Variable("VarIdx", 11);

                    if (!FormGetUserInput.ShowDialog(type, uf, varidx))
                        return;

                    var t = (Hi6_ProgType)type.Value;
                    var uf_num = (int)uf.Value;
                    var var_idx = (int)varidx.Value;

                    if (uf_num < 1 || uf_num > 31)
                        throw new Exception("UF number is out of range [1~31]");

                    if (var_idx < 1 || var_idx > 999)
                        throw new Exception("VarIdx number is out of range [1~999]");

                    var sb = new StringBuilder();

                    sb.AppendLine("#PROG=?.JOB");
                    // The header line comes from the connected client, not from a placeholder as
                    // in the IsHyundaiRPC branch.
                    sb.AppendLine(Hi6Robot.Header);
                    sb.AppendLine("#Copyright (C) 2025 Example Systems");
                    sb.AppendLine("#THIS PROGRAM IS AUTOMATICALLY GENERATED");
                    sb.AppendLine("#!!!DO NOT MODIFY!!!");

                    // Pads each Pose with one zero per auxiliary axis, for one to three axes. With
                    // AuxAxisCount 2 a pose reads Pose(0,0,0,0,0,0,0,0,"base"); any other count
                    // adds nothing.
                    var aux_zero = Hi6Robot.AuxAxisCount == 1 ? "0," : Hi6Robot.AuxAxisCount == 2 ? "0,0," : Hi6Robot.AuxAxisCount == 3 ? "0,0,0," : "";

                    if (t == Hi6_ProgType.UF_RESET)
                    {
                        sb.AppendLine($@"# Reset uc{uf_num}
var u{uf_num}_org = Pose(0,0,0,0,0,0,{aux_zero}""base"")
var u{uf_num}_xx = Pose(1000,0,0,0,0,0,{aux_zero}""base"")
var u{uf_num}_xy = Pose(0,1000,0,0,0,0,{aux_zero}""base"")
var uc{uf_num} = mkucs({uf_num},u{uf_num}_org,u{uf_num}_xx,u{uf_num}_xy)");
                    }
                    else if (t == Hi6_ProgType.UF)
                    {
                        // With UF 6 and VarIdx 11, the new origin reads vf11..vf13, the X point
                        // vf14..vf16 and the XY point vf17..vf19, and uc6 is built from them.
                        sb.AppendLine($@"# Apply uc{uf_num}
# Teaching poses should be converted to uf{uf_num} with config = auto
var u{uf_num}_new_org = Pose(vf{var_idx},vf{var_idx + 1},vf{var_idx + 2},0,0,0,{aux_zero}""base"")
var u{uf_num}_new_xx = Pose(vf{var_idx + 3},vf{var_idx + 4},vf{var_idx + 5},0,0,0,{aux_zero}""base"")
var u{uf_num}_new_xy = Pose(vf{var_idx + 6},vf{var_idx + 7},vf{var_idx + 8},0,0,0,{aux_zero}""base"")
var uc{uf_num} = mkucs({uf_num},u{uf_num}_new_org,u{uf_num}_new_xx,u{uf_num}_new_xy)");
                    }

                    sb.AppendLine("end");

                    editor.Text = sb.ToString();
                    editor.Refresh();
                }
                else
                    throw new Exception("Not supported!");
            }
            catch (Exception ex)
            {
                // Errors here, including the range checks, are logged with their stack trace but
                // not shown in a dialog.
                Logger.Error(ex.Message);
                Logger.Trace(ex.StackTrace);
            }
        }

        /// <summary>
        /// Deletes the selected program on the robot. Only IsKawasaki is handled; every other case
        /// throws "Not supported!", which the catch logs and shows.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsKawasaki)
                {
                    var name = lb_Progs.SelectedItem.ToString();

                    // The name is sent inside a CRLF-terminated command, so a CR or LF in it would
                    // split it into extra command lines.
                    if (name.IndexOf('\r') >= 0 || name.IndexOf('\n') >= 0)
                        throw new Exception("Invalid program name!");

                    if (!DialogUtils.AskForConfirmation(this.FindForm(), "Do you want to delete program:\n " + name + "?"))
                        return;

                    // The "1" is sent on its own line right after the command. ReadUntilPrompt
                    // then reads the controller's response up to its prompt, before the editor is
                    // cleared.
                    KawasakiRobot.SendStr("DEL/P " + name + "\r\n1\r\n");

                    KawasakiRobot.ReadUntilPrompt();

                    editor.Text = "";
                    editor.Refresh();

                    // This call is not awaited. The reload continues in the background after the
                    // handler returns, without the progress animation or a disabled control.
                    Reload_PROGRAMs();
                }
                else
                    throw new Exception("Not supported!");
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
                Logger.Trace(ex.StackTrace);
                DialogUtils.ShowErr(ex, true);
            }
        }

        /// <summary>
        /// Toggles the editor's input method between Hangul and NoControl; any other current mode
        /// switches to Hangul. Invalidate requests a repaint.
        /// </summary>
        private void bt_Language_Click(object sender, EventArgs e)
        {
            if (editor.ImeMode == ImeMode.Hangul)
            {                
                editor.ImeMode = ImeMode.NoControl;
            }
            else
                editor.ImeMode = ImeMode.Hangul;

            editor.Invalidate();
        }

        /// <summary>
        /// Runs on every visibility change, both showing and hiding, and reapplies the font, the
        /// highlighting scheme for the current flags and the background color. IsFanuc reuses the
        /// scheme of IsHyundaiRPC, and with no flag set only the font and color change.
        /// </summary>
        private void FormEditor_VisibleChanged(object sender, EventArgs e)
        {
            editor.Font = new System.Drawing.Font("Cascadia Code", 12);

            if (IsKawasaki)
            {
                editor.SetHighlighting("KAWASAKI_AS");
            }
            else if (IsHyundaiRPC)
            {
                editor.SetHighlighting("HRJOB");
            }
            else if (IsHyundaiHi6)
            {
                editor.SetHighlighting("HRHi6JOB");
            }
            else if (IsFanuc)
            {
                editor.SetHighlighting("HRJOB");
            }

            // This color replaces the one set in InitializeComponent.
            editor.BackColor = System.Drawing.Color.FromArgb(239, 232, 213);
        }

        /// <summary>
        /// Asks for the find text, the replacement and a case option, then replaces every match in
        /// the whole editor text at once; cancelling does nothing. The replacement follows
        /// Regex.Replace rules, so "$1" inserts the first captured group. An empty Find matches at
        /// every position, so "ab" with replacement "-" becomes "-a-b-".
        /// </summary>
        void FindReplace()
        {
            var inputs = new FormGetUserInput.FormLayout();

            inputs.Add("Find", "", false);
            inputs.Add("Replace", "", false);
            inputs.Add("IgnoreCase", false, false);

            if (FormGetUserInput.ShowDialog(inputs, out var results))
            {
                // Missing results fall back to empty strings and false.
                var find = results["Find"].GetString("");
                var repl = results["Replace"].GetString("");
                var ignore = results["IgnoreCase"].GetBool(false);

                // Find is used as a regular expression, so characters such as '.', '(' or '[' are
                // pattern syntax rather than literal text. An unbalanced pattern is shown as an
                // error and leaves the text as it is.
                try
                {
                    editor.Text = Regex.Replace(editor.Text, find, repl, ignore ? RegexOptions.IgnoreCase : RegexOptions.None);
                }
                catch (ArgumentException ex)
                {
                    DialogUtils.ShowErrMsg(ex.Message);
                }
            }
        }
    }
}
