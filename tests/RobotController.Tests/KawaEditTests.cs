/*
 * Drives the Kawasaki data editor form against a connected KawasakiRobotClient preloaded with
 * Data, with one test for each group of tabs: program text, transform and joint poses, and
 * integers and reals. Each test loads from the robot with reloadProgramList, opens and saves local
 * files through dialogs answered ahead of time with Ui.Answer, then uploads and reads the robot
 * back to see what arrived. Queued answers are taken in order, so each Ui.Answer call comes just
 * before the click that opens its dialogs.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FastColoredTextBoxNS;
using LotusAPI;
using LotusAPI.Robotics.Kawasaki;
using Xunit;

namespace RobotController.Tests
{
    public class KawaEditTests
    {
        /// <summary>
        /// One program, one transform pose, one joint pose, one integer and one real, each in its
        /// own section; the program body is indented by eight spaces, which the editor shows as
        /// four.
        /// </summary>
        const string Data = ".PROGRAM demo()\r\n        LMOVE p1 ;to the part\r\n        HOME\r\n.END\r\n"
            + ".TRANS\r\np1 100 200 300 0 90 0\r\n.END\r\n.JOINTS\r\n#home 0 10 20 30 40 50\r\n.END\r\n"
            + ".INTEGER\r\n@count = 3\r\n.END\r\n.REALS\r\nspeed = 12.5\r\n.END\r\n";

        /// <summary>Opens the data editor on a connected Kawasaki robot that holds Data.</summary>
        static FormKawaEdit Open(out KawasakiRobotClient robot)
        {
            // Connects, uploads Data under the name "data", and only then shows the form, so its
            // tabs read a robot that already holds these sections.
            robot = new KawasakiRobotClient();
            Assert.True(robot.Connect());
            robot.UploadProgram("data", Data);
            var form = new FormKawaEdit(robot);
            form.Show();
            Ui.Pump(50);
            return form;
        }

        static void Tab(FormKawaEdit form, string tab) => Ui.Get<TabControl>(form, "tabControl").SelectedTab = Ui.Get<TabPage>(form, tab);

        static void Tool(FormKawaEdit form, string name) => Ui.Tool(form, name, () => form.Enabled);

        /// <summary>
        /// Builds a path in the temp folder and writes content only when it is given, so a null
        /// leaves the file for a save dialog to create.
        /// </summary>
        static string File(string name, string content = null)
        {
            var path = Path.Combine(Path.GetTempPath(), name);
            if (content != null) System.IO.File.WriteAllText(path, content);
            return path;
        }

        static DataGridView Grid(FormKawaEdit form, string name) => Ui.Get<DataGridView>(form, name);

        /// <summary>
        /// Joins the cells of each bound DataTable row with spaces, so the row for p1 reads "p1 100
        /// 200 300 0 90 0".
        /// </summary>
        static string[] Rows(DataGridView grid) => ((DataTable)grid.DataSource).Rows.Cast<DataRow>()
            .Select(r => string.Join(" ", r.ItemArray)).ToArray();

        static Color ColorAt(FastColoredTextBox box, string text)
        {
            // Selects the first character of the first match, so the colour checked is the one on
            // the start of that token.
            box.Select(box.Text.IndexOf(text), 1);
            return ((RichTextBox)box).SelectionColor;
        }

        [Fact]
        public void ProgramTabListsOpensSavesUploadsAndColours() => Ui.Run(() =>
        {
            var form = Open(out var robot);
            var ftb = Ui.Get<FastColoredTextBox>(form, "ftb");
            Tool(form, "reloadProgramList");
            var list = Ui.Get<ListBox>(form, "lb_Progs");
            Assert.Equal(new[] { "demo" }, list.Items.Cast<string>());

            list.SelectedIndex = 0;
            Ui.MouseDoubleClick(list);
            // Waits for both the text and list.Enabled, so the load has finished before the
            // assertions.
            Ui.WaitFor(() => ftb.Text.StartsWith(".PROGRAM demo()") && list.Enabled);
            // The eight-space indent from Data comes back as four, with Environment.NewLine after
            // every line.
            Assert.Equal(string.Concat(new[] { ".PROGRAM demo()", "    LMOVE p1 ;to the part", "    HOME", ".END" }.Select(l => l + Environment.NewLine)), ftb.Text);
            Assert.Equal(Color.Purple.ToArgb(), ColorAt(ftb, "LMOVE").ToArgb());
            Assert.Equal(Color.Green.ToArgb(), ColorAt(ftb, "to the part").ToArgb());

            // The file has no .PROGRAM header, so opening it is refused; "OK" closes the error
            // message.
            Ui.Answer(File("notprogram.as", ".TRANS\r\n.END\r\n"), "OK");
            Ui.Get<ToolStripButton>(form, "openProgram").PerformClick();
            Assert.StartsWith("Invalid program file: ", DialogUtils.LastMessage);
            var program = ".PROGRAM pick()\r\n  JMOVE #home\r\n.END\r\n";
            Ui.Answer(File("pick.as", program));
            Ui.Get<ToolStripButton>(form, "openProgram").PerformClick();
            Assert.StartsWith(".PROGRAM pick()", ftb.Text);
            Assert.Equal(Color.Purple.ToArgb(), ColorAt(ftb, "JMOVE").ToArgb());

            Ui.Answer(File("saved.as"));
            Ui.Get<ToolStripButton>(form, "saveProgram").PerformClick();
            // Save writes the editor text unchanged.
            Assert.Equal(ftb.Text, System.IO.File.ReadAllText(File("saved.as")));

            // true confirms the upload and "OK" closes the result, which names program.as even
            // though the program is called pick.
            Ui.Answer(true, "OK");
            Tool(form, "uploadProgram");
            Ui.WaitFor(() => DialogUtils.LastMessage == "File 'program.as' is loaded successfully!");
            Assert.Contains("JMOVE #home", robot.DownloadProgram("pick"));
        });

        [Fact]
        public void PosesTabLoadsSavesChecksAndUploadsTransformAndJointPoses() => Ui.Run(() =>
        {
            var form = Open(out var robot);
            Tab(form, "tabPoses");
            Tool(form, "reloadProgramList");
            var trans = Grid(form, "dgv_TransPoses");
            var joints = Grid(form, "dgv_JointPoses");
            Assert.Equal(new[] { "p1 100 200 300 0 90 0" }, Rows(trans));
            Assert.Equal(new[] { "#home 0 10 20 30 40 50" }, Rows(joints));

            Ui.Answer(File("poses.as", ".TRANS\r\np2 1 2 3 4 5 6\r\np3 7 8 9 10 11 12\r\n.END\r\n.JOINTS\r\n#ready 1 1 1 1 1 1\r\n.END\r\n"));
            Ui.Get<ToolStripButton>(form, "openProgram").PerformClick();
            Ui.Pump(50);
            Assert.Equal(new[] { "p2 1 2 3 4 5 6", "p3 7 8 9 10 11 12" }, Rows(trans));
            // Renaming to "park" without '#' is saved as "#park" below, so save adds the '#' to
            // joint pose names.
            joints.Rows[0].Cells[0].Value = "park";

            Ui.Answer(File("poses-saved.as"));
            Ui.Get<ToolStripButton>(form, "saveProgram").PerformClick();
            // Each value is followed by a space and a blank line separates the sections; line
            // endings are normalised on both sides.
            Assert.Equal(".TRANS\r\np2 1 2 3 4 5 6 \r\np3 7 8 9 10 11 12 \r\n.END\r\n\r\n.JOINTS\r\n#park 1 1 1 1 1 1 \r\n.END\r\n".Replace("\r\n", Environment.NewLine),
                System.IO.File.ReadAllText(File("poses-saved.as")).Replace("\r\n", Environment.NewLine));

            // One confirmation and two OKs for the result messages; the wait is for the message
            // naming joint_poses.as.
            Ui.Answer(true, "OK", "OK");
            Tool(form, "uploadProgram");
            Ui.WaitFor(() => DialogUtils.LastMessage == "File 'joint_poses.as' is loaded successfully!");
            Tool(form, "reloadProgramList");
            // The robot still holds p1 and #home beside the uploaded poses, so an upload adds to
            // its poses instead of replacing them.
            Assert.Equal(new[] { "p1 100 200 300 0 90 0", "p2 1 2 3 4 5 6", "p3 7 8 9 10 11 12" }, Rows(trans));
            Assert.Equal(new[] { "#home 0 10 20 30 40 50", "#park 1 1 1 1 1 1" }, Rows(joints));

            // Rows are numbered from 0, so renaming row 1 to p1 clashes with row 0.
            trans.Rows[1].Cells[0].Value = "p1";
            Ui.Answer(File("dup.as", "kept"), "OK");
            Ui.Get<ToolStripButton>(form, "saveProgram").PerformClick();
            Assert.Equal("Duplicate pose name: 'p1', row=1", DialogUtils.LastMessage);
            // The duplicate stops the save before anything is written over the file.
            Assert.Equal("kept", System.IO.File.ReadAllText(File("dup.as")));
        });

        [Fact]
        public void IntegerAndRealTabsLoadSaveAndUpload() => Ui.Run(() =>
        {
            var form = Open(out var robot);
            Tab(form, "tabInt");
            Tool(form, "reloadProgramList");
            var ints = Grid(form, "dgv_Int");
            Assert.Equal(new[] { "@count 3" }, Rows(ints));
            Ui.Answer(File("ints.as", ".INTEGER\r\n@a = 5\r\n@b = 6\r\n.END\r\n"));
            Ui.Get<ToolStripButton>(form, "openProgram").PerformClick();
            Ui.Pump(50);
            // An empty value is saved as 0, and the renamed row gains its '@', as the expected
            // file shows.
            ints.Rows[0].Cells[1].Value = DBNull.Value;
            ints.Rows[1].Cells[0].Value = "c";
            Ui.Answer(File("ints-saved.as"));
            Ui.Get<ToolStripButton>(form, "saveProgram").PerformClick();
            Assert.Equal(".INTEGER\n@a = 0\n@c = 6\n.END\n", System.IO.File.ReadAllText(File("ints-saved.as")).Replace("\r\n", "\n"));
            Ui.Answer(true, "OK");
            Tool(form, "uploadProgram");
            Ui.WaitFor(() => DialogUtils.LastMessage == "File 'integer.as' is loaded successfully!");
            // @count from Data stays on the robot next to the two uploaded integers.
            Assert.Equal(new[] { "@count=3", "@a=0", "@c=6" }, robot.GetIntList().Select(p => p.Key + "=" + p.Value));

            Tab(form, "tabReal");
            Tool(form, "reloadProgramList");
            var reals = Grid(form, "dgv_Real");
            Assert.Equal(new[] { "speed 12.5" }, Rows(reals));
            // A name starting with a digit fails validation and the upload stops at the message.
            reals.Rows[0].Cells[0].Value = "2fast";
            Ui.Answer(true, "OK");
            Tool(form, "uploadProgram");
            Assert.Equal("Real value name is not valid: '2fast, row=0'", DialogUtils.LastMessage);
            // An indexed name such as r[2] passes the same check and reaches the robot.
            Ui.Answer(File("reals.as", ".REALS\r\nr[2] = 0.25\r\n.END\r\n"));
            Ui.Get<ToolStripButton>(form, "openProgram").PerformClick();
            Ui.Pump(50);
            Ui.Answer(true, "OK");
            Tool(form, "uploadProgram");
            Ui.WaitFor(() => DialogUtils.LastMessage == "File 'real.as' is loaded successfully!");
            Assert.Contains(new System.Collections.Generic.KeyValuePair<string, double>("r[2]", 0.25), robot.GetRealList());
        });
    }
}
