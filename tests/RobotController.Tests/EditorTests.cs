/*
 * Connects a robot of one brand, opens the program editor from the main form and works it through
 * its tool buttons, program list and input dialogs. The tests check the program text that is
 * opened, uploaded, listed, downloaded, backed up, generated and saved for Kawasaki, Hyundai Hi5
 * and Hi6 and Fanuc robots, along with Ctrl+H regex replace and the Fanuc web page fetch.
 * OpenEditor starts each test. Upload, Download and Tool then wait until the editor or its program
 * list is enabled again before the text is read. Answers to dialogs are queued before the click
 * that opens them, through Ui.Answer or FormGetUserInput.PreparedAnswers.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.TextEditor;
using LotusAPI;
using LotusAPI.Controls;
using LotusAPI.Robotics.Hyundai;
using Xunit;

namespace RobotController.Tests
{
    public class EditorTests
    {
        /// <summary>Connects a robot of the type and opens the editor with its button.</summary>
        static FormEditor OpenEditor(Global.RobotType type, out FormMain form)
        {
            // The editor is a child named "editor" on the main form. Clicking bt_Editor must make
            // it visible, and the test waits until it is enabled before using it.
            form = Robots.OpenMain();
            Robots.Connect(form, Robots.Info(type));
            var editor = Ui.Get<FormEditor>(form, "editor");
            Ui.Click(Ui.Get<Control>(form, "bt_Editor"));
            Assert.True(editor.Visible);
            Ui.WaitFor(() => editor.Enabled);
            Ui.Pump(20);
            return editor;
        }

        internal static TextEditorControl Text(FormEditor editor) => Ui.Get<TextEditorControl>(editor, "editor");
        static ListBox Programs(FormEditor editor) => Ui.Get<ListBox>(editor, "lb_Progs");
        static string[] Listed(FormEditor editor) => Programs(editor).Items.Cast<object>().Select(i => i.ToString()).ToArray();

        /// <summary>Clicks a tool button and waits until the editor is enabled again.</summary>
        internal static void Tool(FormEditor editor, string name) =>
            Ui.Tool(editor, name, () => editor.Enabled && Programs(editor).Enabled);

        internal static void Upload(FormEditor editor, string text, string expectedMessage)
        {
            Text(editor).Text = text;
            // Queues answers for the confirmations that the upload raises. The wait compares the
            // last message exactly, so an expected failure text must match word for word.
            Ui.Answer(true, "OK");
            Tool(editor, "uploadProgram");
            Ui.WaitFor(() => DialogUtils.LastMessage == expectedMessage);
        }

        /// <summary>Double-clicks a listed entry and waits for its download.</summary>
        static string Download(FormEditor editor, string entry)
        {
            var list = Programs(editor);
            // IndexOf gives -1 for an entry that is not listed, which fails the assert below with
            // the entry's name.
            list.SelectedIndex = Listed(editor).ToList().IndexOf(entry);
            Assert.True(list.SelectedIndex >= 0, entry + " is not listed");
            Ui.MouseDoubleClick(list);
            Ui.Pump(20);
            Ui.WaitFor(() => list.Enabled);
            Ui.Pump(20);
            return Text(editor).Text;
        }

        static string Generate(FormEditor editor, params object[] answers)
        {
            // Queues the answers first, the program type and then its numbers, because the click
            // reads them straight away. The text is read right after the click, so generation must
            // be done by then.
            FormGetUserInput.PreparedAnswers.Enqueue(answers);
            Ui.Get<ToolStripButton>(editor, "bt_GenProg").PerformClick();
            return Text(editor).Text;
        }

        static string TempFile(string name, string content)
        {
            // Uses a fixed name in the temp folder and overwrites any earlier file of that name.
            var path = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>
        /// One program block followed by a REALS data block, so the test can check that an upload
        /// splits them into the separate "demo" and "REALS" entries.
        /// </summary>
        const string AsFile = ".PROGRAM demo()\r\n  LMOVE a\r\n  HOME\r\n.END\r\n.REALS\r\nspeed = 12.5\r\n.END\r\n";

        [Fact]
        public void KawasakiProgramsAreOpenedUploadedListedDownloadedBackedUpAndDeleted() => Ui.Run(() =>
        {
            var editor = OpenEditor(Global.RobotType.Kawasaki, out var form);
            // Before any upload only the four data entries are listed.
            Assert.Equal(new[] { "REALS", "STRINGS", "TRANS", "JOINTS" }, Listed(editor));

            // A file with no .PROGRAM block is refused with a message that names its path; the
            // valid file is then loaded into the editor unchanged.
            var bad = TempFile("bad.as", "LMOVE a\r\n");
            Ui.Answer(bad, "OK");
            Ui.Get<ToolStripButton>(editor, "openProgram").PerformClick();
            Assert.Equal("Invalid program file: " + bad, DialogUtils.LastMessage);
            Ui.Answer(TempFile("demo.as", AsFile));
            Ui.Get<ToolStripButton>(editor, "openProgram").PerformClick();
            Assert.Equal(AsFile, Text(editor).Text);

            Upload(editor, AsFile, "File 'program.as' is loaded successfully!");
            Tool(editor, "reloadProgramList");
            // The uploaded program is listed ahead of the data entries, and each download holds
            // only its own block.
            Assert.Equal(new[] { "demo", "REALS", "STRINGS", "TRANS", "JOINTS" }, Listed(editor));
            Assert.Equal(".PROGRAM demo()\r\n  LMOVE a\r\n  HOME\r\n.END\r\n", Download(editor, "demo"));
            Assert.Equal(".REALS\r\nspeed = 12.5\r\n.END\r\n", Download(editor, "REALS"));

            Ui.Get<ToolStripButton>(editor, "bt_Backup").PerformClick();
            // A backup puts the program first and then every data block, including the empty
            // TRANS, JOINTS, INTEGER and STRINGS blocks.
            Ui.WaitFor(() => Text(editor).Text.StartsWith(".PROGRAM demo()") && Programs(editor).Enabled);
            Assert.Contains(".TRANS\r\n.END\r\n.JOINTS\r\n.END\r\n.INTEGER\r\n.END\r\n.REALS\r\nspeed = 12.5\r\n.END\r\n.STRINGS\r\n.END", Text(editor).Text);

            var saved = Path.Combine(Path.GetTempPath(), "saved.as");
            Ui.Answer(saved);
            Ui.Get<ToolStripButton>(editor, "saveProgram").PerformClick();
            // Saving writes the editor text to the chosen file as it is.
            Assert.Equal(Text(editor).Text, File.ReadAllText(saved));

            // Index 0 is "demo". After the confirmation the list must shrink back to four entries
            // and the editor must be cleared.
            Programs(editor).SelectedIndex = 0;
            Ui.Answer(true);
            Ui.Get<ToolStripMenuItem>(editor, "deleteToolStripMenuItem").PerformClick();
            Assert.Equal("Do you want to delete program:\n demo?", DialogUtils.LastMessage);
            Ui.WaitFor(() => Listed(editor).Length == 4);
            Assert.Equal("", Text(editor).Text);

            // Text with no program or data block is refused on upload.
            Upload(editor, "LMOVE a\r\n", "'program.as' holds no program or data block");
        });

        [Fact]
        public void KawasakiUfProgramsAreGenerated() => Ui.Run(() =>
        {
            var editor = OpenEditor(Global.RobotType.Kawasaki, out var form);
            // Each Generate replaces the editor text. UF_RESET must start with its .PROGRAM line
            // and hold the base SETGAUGE line, and BASE_GAUGE must end with RETURN and .END.
            Assert.StartsWith(".PROGRAM uf_reset" + Environment.NewLine, Generate(editor, KawasakiRobot_ProgramType.UF_RESET));
            Assert.Contains("SETGAUGE b.org__,b.xx__,b.xy__,1", Text(editor).Text);
            Assert.Contains("SETGAUGE uf.org[.id__], uf.xx[.id__], uf.xy[.id__], 1", Generate(editor, KawasakiRobot_ProgramType.UF_GAUGE));
            Assert.Contains(";uf_reset must be called before this", Generate(editor, KawasakiRobot_ProgramType.BASE_GAUGE));
            Assert.EndsWith("  RETURN" + Environment.NewLine + ".END" + Environment.NewLine, Text(editor).Text);
        });

        [Fact]
        public void HyundaiHi5OffersItsThreeProgramsAndChecksTheUfRange() => Ui.Run(() =>
        {
            var editor = OpenEditor(Global.RobotType.HyundaiHi5, out var form);
            string[] offered = null;
            // The timer fires while the generate click is still in progress. It reads the type
            // combo box's items, picks CURRENT_POSE_VAR and accepts the dialog, so the offered
            // types can be checked.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<FormGetUserInput>().FirstOrDefault();
                if (dialog == null) return;
                timer.Stop();
                var type = dialog.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<ComboBox>().Single();
                offered = type.Items.Cast<object>().Select(i => i.ToString()).ToArray();
                type.SelectedItem = HyundaiRobot_ProgramType.CURRENT_POSE_VAR;
                dialog.AcceptButton.PerformClick();
            };
            timer.Start();
            Ui.Get<ToolStripButton>(editor, "bt_GenProg").PerformClick();
            // Exactly these three types must be offered, in this order.
            Assert.Equal(new[] { "UF_RESET", "UF", "CURRENT_POSE_VAR" }, offered);
            Assert.Contains("P1000 = P* 'GET CURRENT POSE", Text(editor).Text);

            // With the answers (UF, 0, 6, 11) the program builds UF 6 from P11, P12 and P13.
            // Changing the 6 to 0 below leaves the text empty and logs the [1~31] range error,
            // which shows that the third number is the UF number.
            Assert.Contains(" MKUCRD 6,P11,P12,P13    'CREATE WORK UF", Generate(editor, HyundaiRobot_ProgramType.UF, 0, 6, 11));
            Text(editor).Text = "";
            Generate(editor, HyundaiRobot_ProgramType.UF, 0, 0, 11);
            Assert.Equal("", Text(editor).Text);
            Ui.WaitFor(() => Robots.Log(form).Contains("UF number is out of range [1~31]"));
        });

        [Fact]
        public void HyundaiHi5JobsKeepKoreanTextAsEucKr() => Ui.Run(() =>
        {
            var editor = OpenEditor(Global.RobotType.HyundaiHi5, out var form);
            // The second line is a non-ASCII comment, used to check the encoding on the controller
            // side.
            var body = "     S1   MOVE L,S=100\r\n' 용접 시작\r\nEND\r\n";
            Upload(editor, "#PROG=0001.JOB\r\n" + body, "Program uploaded successfully!");
            var robot = (HyundaiRobotRPCClient)Global.RobotClient;
            // The controller file holds only the body, without the #PROG header, encoded as
            // EUC-KR. The download must add the header back and decode the text.
            Assert.Equal(Encoding.GetEncoding("euc-kr").GetBytes(body), robot.ReadFileRaw("0001.JOB"));

            Tool(editor, "reloadProgramList");
            Assert.Equal(new[] { "0001.JOB" }, Listed(editor));
            Assert.Equal("#PROG=0001.JOB\r\n" + body, Download(editor, "0001.JOB"));

            // With no #PROG line the upload is refused with a prompt to name the program.
            Upload(editor, body, "Please specify program name with #PROG=<program_name>");
        });

        [Fact]
        public void HyundaiHi6JobsVariablesAndCalibration() => Ui.Run(() =>
        {
            var editor = OpenEditor(Global.RobotType.HyundaiHi6, out var form);
            var robot = (HyundaiHi6RobotClient)Global.RobotClient;
            // The opened job's "?MECH_TYPE" must be replaced by the controller's mech type
            // "100(SIM06)".
            Ui.Answer(TempFile("0002.JOB", "#PROG=0002.JOB\r\nHyundai Robot Job File; { mech_type: \"?MECH_TYPE\" }\r\nend\r\n"));
            Ui.Get<ToolStripButton>(editor, "openProgram").PerformClick();
            var job = "#PROG=0002.JOB\r\nHyundai Robot Job File; { mech_type: \"100(SIM06)\" }\r\nend\r\n";
            Assert.Equal(job, Text(editor).Text);

            Upload(editor, job, "Program uploaded successfully!");
            Tool(editor, "reloadProgramList");
            // After the job, the list shows the VARS and CALIB entries.
            Assert.Equal(new[] { "0002.JOB", "VARS", "CALIB" }, Listed(editor));
            Text(editor).Text = "";
            Assert.Equal(job, Download(editor, "0002.JOB"));

            // A real at 3 and an int at 7 must show in VARS as vf3 and vi7, while pose register 5
            // must not show as p5.
            robot.SetRealValue(3, 2.5f);
            robot.SetInt32Value(7, 12);
            robot.SetPoseValue(5, new LotusAPI.Robotics.RobotPoseEx { X = 1 });
            var vars = Download(editor, "VARS");
            Assert.StartsWith("#VARS\n", vars);
            Assert.Contains("\"vf3\": 2.5", vars);
            Assert.Contains("\"vi7\": 12", vars);
            Assert.DoesNotContain("p5", vars);
            Assert.StartsWith("#CALIBRATION\n", Download(editor, "CALIB"));
            Assert.Contains("\"mech_type\": \"100(SIM06)\"", Text(editor).Text);

            // With two auxiliary axes each generated Pose has eight numbers, the six pose values
            // and then the two axes; the answers (6, 11) name the frame u6.
            robot.AuxAxisCount = 2;
            Assert.Contains("var u6_org = Pose(0,0,0,0,0,0,0,0,\"base\")", Generate(editor, Hi6_ProgType.UF_RESET, 6, 11));
            Assert.Contains(robot.Header, Text(editor).Text);
            Assert.Contains("var u6_new_xy = Pose(vf17,vf18,vf19,0,0,0,0,0,\"base\")", Generate(editor, Hi6_ProgType.UF, 6, 11));
        });

        [Fact]
        public void FanucProgramsGoThroughTheControllersFtpServer() => Ui.Run(() =>
        {
            // A fresh folder per run serves as the FTP root. Its notes.txt must not be listed as a
            // program.
            var folder = Path.Combine(Path.GetTempPath(), "fanuc-ftp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "not a program");
            using (Robots.StartFtpServer(folder))
            {
                var editor = OpenEditor(Global.RobotType.Fanuc, out var form);
                Assert.Empty(Listed(editor));
                Upload(editor, "/PROG  MAIN\tMacro\r\n/ATTR\r\nOWNER\t\t= MNEDITOR;\r\nstray line\r\n/MN\r\n   1:L P[1] 100mm/sec FINE ;\r\n/END\r\n",
                    "Program uploaded successfully!");
                // The stored file is named after the /PROG name in lower case with .ls, uses the
                // platform's line endings and drops the stray line after the ATTR entries.
                var stored = "/PROG  MAIN\tMacro\r\n/ATTR\r\nOWNER\t\t= MNEDITOR;\r\n/MN\r\n   1:L P[1] 100mm/sec FINE ;\r\n/END\r\n".Replace("\r\n", Environment.NewLine);
                Assert.Equal(stored, File.ReadAllText(Path.Combine(folder, "main.ls")));

                Tool(editor, "reloadProgramList");
                Assert.Equal(new[] { "main.ls" }, Listed(editor));
                Assert.Equal(stored, Download(editor, "main.ls"));
            }
        });

        [Fact]
        public void CtrlHFindsAndReplacesWithARegularExpression() => Ui.Run(() =>
        {
            var editor = OpenEditor(Global.RobotType.Kawasaki, out var form);
            // CtrlH queues the pattern, the replacement and a flag, then sends Ctrl+H to
            // ProcessCmdKey, which must report the key as handled.
            var msg = new Message();
            bool CtrlH(params object[] answers)
            {
                FormGetUserInput.PreparedAnswers.Enqueue(answers);
                return (bool)Ui.Call(editor, "ProcessCmdKey", msg, Keys.H | Keys.Control);
            }
            Text(editor).Text = "LMOVE p1\r\nlmove p2\r\n";
            // With false only "lmove p2" is replaced, so the match is case-sensitive, and $1
            // brings in the captured "p2". With true, "lmove" also matches "LMOVE".
            Assert.True(CtrlH("lmove (p\\d)", "JMOVE $1", false));
            Assert.Equal("LMOVE p1\r\nJMOVE p2\r\n", Text(editor).Text);
            CtrlH("lmove", "LAPPRO", true);
            Assert.Equal("LAPPRO p1\r\nJMOVE p2\r\n", Text(editor).Text);
            // "(p" is not a valid regular expression. The error message must quote it, and the
            // text must stay unchanged.
            Ui.Answer("OK");
            Assert.True(CtrlH("(p", "x", false));
            Assert.Contains("(p", DialogUtils.LastMessage);
            Assert.Equal("LAPPRO p1\r\nJMOVE p2\r\n", Text(editor).Text);
        });

        [Fact]
        public void FanucPageIsFetchedFromPort80() => Ui.Run(() =>
        {
            // A local HTTP server on loopback port 80 serves each fetch.
            var http = new TcpListener(IPAddress.Loopback, 80);
            http.Start();
            var close = new System.Threading.ManualResetEventSlim();
            // Accepts one client, reads one chunk of the request, answers with a status line and
            // no headers, then keeps the connection open until close is set or ten seconds pass,
            // and returns the request text.
            System.Threading.Tasks.Task<string> Serve(string page) => System.Threading.Tasks.Task.Run(() =>
            {
                using (var client = http.AcceptTcpClient())
                {
                    var ns = client.GetStream();
                    var request = new byte[1024];
                    var read = ns.Read(request, 0, request.Length);
                    var bytes = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\n\r\n" + page);
                    ns.Write(bytes, 0, bytes.Length);
                    close.Wait(10000);
                    return Encoding.ASCII.GetString(request, 0, read);
                }
            });
            try
            {
                var serve = Serve("<HTML><BODY>controller</BODY></HTML>");
                var fetch = FormEditor.Fanuc_GetPage("127.0.0.1", "/");
                Ui.WaitFor(() => fetch.IsCompleted);
                Assert.Contains("<HTML><BODY>controller</BODY></HTML>", fetch.Result);
                close.Set();
                // Setting close lets Serve return, so its result can be read. The request must be
                // exactly a bare GET line followed by a blank line.
                Assert.Equal("GET / HTTP/1.1\r\n\r\n", serve.Result);

                // A page without the upper-case end tag, on a connection the server keeps open.
                close.Reset();
                // The fetch must still finish and return the page, even with a lower-case end tag
                // and a connection the server does not close.
                Serve("<html>kept open</html>");
                fetch = FormEditor.Fanuc_GetPage("127.0.0.1", "/");
                Ui.WaitFor(() => fetch.IsCompleted);
                Assert.Contains("<html>kept open</html>", fetch.Result);
            }
            finally { close.Set(); http.Stop(); }
        });
    }
}
