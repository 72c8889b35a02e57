/*
 * Exercises the main form's motion and pose tools on connected robots: jogging, the recorded pose
 * list and its JSON file, variables, pose registers, Doosan moves and hand guiding, and tool
 * calibration. Connected opens the form and connects with the type's default info. Press clicks a
 * button and waits until panelMain is enabled again, and only then does a test read state. The
 * robot itself is read through Global.RobotClient. Dialogs take answers queued with Ui.Answer
 * before the click, and Global.Settings is shared, so the jog test puts LinearStep back after
 * changing it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Abeo.Controls.Roundable;
using LotusAPI.Robotics;
using LotusAPI.Robotics.Doosan;
using Xunit;

namespace RobotController.Tests
{
    public class PoseTests
    {
        static FormMain Connected(Global.RobotType type = Global.RobotType.Kawasaki)
        {
            var form = Robots.OpenMain();
            Robots.Connect(form, Robots.Info(type));
            return form;
        }

        /// <summary>Clicks a button of the main window and waits until its motion or read ends.</summary>
        static void Press(FormMain form, string name)
        {
            // panelMain coming back enabled marks the end of the command; the short pump gives
            // pending UI messages a turn before the caller reads the list or log.
            Ui.Click(Ui.Get<Control>(form, name));
            Ui.WaitFor(() => Ui.Get<Control>(form, "panelMain").Enabled);
            Ui.Pump(20);
        }

        static RobotPoseEx Pose() => Global.RobotClient.GetCurrentPose();

        /// <summary>
        /// Rx defaults to 180 and the other angles to 0; Wait blocks until the move ends.
        /// </summary>
        static void MoveTo(double x, double y, double z, double rx = 180, double ry = 0, double rz = 0) =>
            Global.RobotClient.AsyncMoveL(new RobotPoseEx { X = x, Y = y, Z = z, Rx = rx, Ry = ry, Rz = rz }).Wait();

        static ListBox PoseList(FormMain form) => Ui.Get<ListBox>(form, "lbPoseList");
        static List<RobotPoseEx> Poses(FormMain form) => Ui.Get<List<RobotPoseEx>>(form, "_poses");

        [Fact]
        public void EachJogKeyMovesItsAxisBySettingsSteps() => Ui.Run(() =>
        {
            var form = Connected();
            // Only buttons whose text ends in + or - count as jog keys, and there must be 24 of
            // them.
            var keys = Ui.Get<Control>(form, "panelJOG").Controls.OfType<RoundButton>().Where(b => b.Text.EndsWith("+") || b.Text.EndsWith("-"));
            var axes = new[] { "X", "Y", "Z", "RX", "RY", "RZ" };
            Assert.Equal(24, keys.Count());
            foreach (var key in keys)
            {
                var before = Pose();
                Ui.Click(key);
                Ui.WaitFor(() => Ui.Get<Control>(form, "panelMain").Enabled);
                var after = Pose();
                var axis = key.Text.TrimEnd('+', '-');
                // One sign is a step of 1 and two signs a step of 10, in the sign's direction:
                // "X++" gives axis X and +10, while "RZ-" gives RZ and -1.
                var steps = (key.Text.Length - axis.Length == 2 ? 10 : 1) * (key.Text.EndsWith("+") ? 1 : -1);
                var delta = new[] { after.X - before.X, after.Y - before.Y, after.Z - before.Z, after.Rx - before.Rx, after.Ry - before.Ry, after.Rz - before.Rz };
                // Only the key's own axis moves, compared to six decimal places.
                for (int i = 0; i < 6; i++) Assert.Equal(axes[i] == axis ? steps : 0, delta[i], 6);
            }

            // The settings dialog gets an action that sets LinearStep to 2.5, so X++ moves 10 ×
            // 2.5 = 25.
            Ui.Answer((Action<object>)(settings => ((Global.AppSettings)settings).LinearStep = 2.5));
            Ui.Click(Ui.Get<Control>(form, "btSetting"));
            var x = Pose().X;
            Ui.Click(keys.Single(k => k.Text == "X++"));
            Ui.WaitFor(() => Ui.Get<Control>(form, "panelMain").Enabled);
            Assert.Equal(x + 25, Pose().X, 6);
            // Global.Settings outlives the form, so the step is put back for the other tests.
            Global.Settings.LinearStep = 1;
            // "rror" matches both "Error" and "error".
            Assert.DoesNotContain("rror", Robots.Log(form));
        });

        [Fact]
        public void PoseListAddsReordersRemovesAndClears() => Ui.Run(() =>
        {
            var form = Connected();
            // btCrrPose writes the current pose to the log.
            Press(form, "btCrrPose");
            Ui.WaitFor(() => Robots.Log(form).Contains("Current Pose: " + Pose()));
            var list = PoseList(form);
            var recorded = new List<RobotPoseEx>();
            foreach (var x in new[] { 400, 450, 500 })
            {
                MoveTo(x, 0, 400);
                recorded.Add(Pose());
                Press(form, "btAdd");
            }
            // Each item shows the pose's index and its text, starting at "0. ".
            Assert.Equal(recorded.Select((p, i) => $"{i}. {p}"), list.Items.Cast<string>());

            list.SelectedIndex = 2;
            // Selecting a pose writes it to the log.
            Ui.WaitFor(() => Robots.Log(form).Contains("Selected pose: " + recorded[2]));
            // Reordering asks for a confirmation, and true accepts it.
            Ui.Answer(true);
            Press(form, "btUp");
            Assert.Equal(new[] { 400.0, 500, 450 }, Poses(form).Select(p => p.X));
            // After moving up, the item keeps its old index 2 in its label until btResetIndex
            // renumbers the list.
            Assert.StartsWith("2. ", (string)list.Items[1]);
            list.SelectedIndex = 0;
            Ui.Answer(true);
            Press(form, "btDown");
            Assert.Equal(new[] { 500.0, 400, 450 }, Poses(form).Select(p => p.X));

            list.SelectedIndex = 1;
            // Refusing the confirmation leaves all three poses.
            Ui.Answer(false);
            Press(form, "btRemove");
            Assert.Equal(3, Poses(form).Count);
            Ui.Answer(true);
            Press(form, "btRemove");
            // Removing index 1 drops the pose at X = 400.
            Assert.Equal(new[] { 500.0, 450 }, Poses(form).Select(p => p.X));
            Assert.Equal(2, list.Items.Count);

            Press(form, "btResetIndex");
            Assert.Equal(new[] { "0. ", "1. " }, list.Items.Cast<string>().Select(s => s.Substring(0, 3)));

            // With nothing selected, remove only logs an index message and keeps both poses.
            list.SelectedIndex = -1;
            Ui.Answer(true);
            Press(form, "btRemove");
            Ui.WaitFor(() => Robots.Log(form).Contains("ndex"));
            Assert.Equal(2, Poses(form).Count);

            Ui.Answer(true);
            Press(form, "btClear");
            Assert.Empty(Poses(form));
            Assert.Empty(list.Items);
        });

        /// <summary>A Kawasaki arm that moves but whose pose reads fail.</summary>
        class PoseReadFails : LotusAPI.Robotics.Kawasaki.KawasakiRobotClient, IRobotController
        {
            /// <summary>
            /// Declared with new and with IRobotController listed again, so calls through the
            /// interface throw, while a cast to KawasakiRobotClient still reaches the inherited
            /// read, as the assertion below uses.
            /// </summary>
            public new RobotPoseEx GetCurrentPose() => throw new TimeoutException("pose read timed out");
        }

        [Fact]
        public void AFailedPoseReadNeitherJogsFromTheLastPoseNorAddsOne() => Ui.Run(() =>
        {
            var form = Connected();
            Press(form, "btCrrPose");
            var robot = new PoseReadFails();
            robot.Connect();
            // The client is swapped after btCrrPose, so the form already holds a pose it could jog
            // from.
            Global.RobotClient = robot;
            MoveTo(300, 0, 400);
            foreach (var key in new[] { "X+", "RX+" })
            {
                Ui.Click(Ui.Get<Control>(form, "panelJOG").Controls.OfType<RoundButton>().Single(b => b.Text == key));
                Ui.WaitFor(() => Ui.Get<Control>(form, "panelMain").Enabled);
            }
            // Read through the base class, the pose is still where MoveTo left it: neither jog
            // moved the arm.
            Assert.Equal("[World] X=300.000 Y=0.000 Z=400.000 Rx=180.000 Ry=0.000 Rz=0.000", ((LotusAPI.Robotics.Kawasaki.KawasakiRobotClient)robot).GetCurrentPose().ToString());
            Press(form, "btAdd");
            // A failed read adds nothing to the list.
            Assert.Empty(Poses(form));
            Assert.Empty(PoseList(form).Items);
        });

        [Fact]
        public void PoseListIsSavedToJsonAndLoadedBack() => Ui.Run(() =>
        {
            var form = Connected();
            // The poses mix a fractional X, a negative Rz and non-default Rx and Ry, so the JSON
            // round trip covers each.
            foreach (var (x, rz) in new[] { (300.0, 0.0), (350.0, 30.0), (325.5, -45.0) })
            {
                MoveTo(x, 20, 380, 170, 5, rz);
                Press(form, "btAdd");
            }
            var saved = Poses(form).Select(p => p.ToString()).ToList();
            var file = Path.Combine(Path.GetTempPath(), "robotcontroller-poses.json");
            Ui.Answer(file);
            Press(form, "btSave");
            Ui.Answer(true);
            Press(form, "btClear");
            Assert.Empty(Poses(form));

            Ui.Answer(file);
            // Clicked without Press, and the list is read straight after, so loading must finish
            // within the click.
            Ui.Click(Ui.Get<Control>(form, "btLoadPoses"));
            Assert.Equal(saved, Poses(form).Select(p => p.ToString()));
            Assert.Equal(saved.Select((p, i) => $"{i}. {p}"), PoseList(form).Items.Cast<string>());
            // On this connection the third pose's joint angles equal its six Cartesian values, and
            // they survive the round trip.
            Assert.Equal(new[] { 325.5, 20, 380, 170, 5, -45 }, Poses(form)[2].JointAngles);
        });

        [Fact]
        public void VariablesAreSetAndReadByTypeAndIndex() => Ui.Run(() =>
        {
            var form = Connected();
            var type = Ui.Get<ComboBox>(form, "cbbVarType");
            var id = Ui.Get<Control>(form, "tbVarId");
            var value = Ui.Get<Control>(form, "tbVarValue");
            // Sets a variable of the type at typeIndex, clears the box, reads the variable back
            // and returns the text shown.
            string SetThenGet(int typeIndex, string index, string text)
            {
                type.SelectedIndex = typeIndex;
                id.Text = index;
                value.Text = text;
                Ui.Click(Ui.Get<Control>(form, "btVarSet"));
                value.Text = "";
                Ui.Click(Ui.Get<Control>(form, "btVarGet"));
                return value.Text;
            }
            // Type 2 stores 12.9 as 12, dropping the fraction instead of rounding it;
            // GetInt32Value(7) below confirms that register 7 holds 12.
            Assert.Equal("12", SetThenGet(2, "7", "12.9"));
            Assert.Equal("2.5", SetThenGet(3, "3", "2.5"));
            // Type 0 does not keep 300 and reads back 44, while type 1 keeps -1200.
            Assert.Equal("44", SetThenGet(0, "1", "300"));
            Assert.Equal("-1200", SetThenGet(1, "2", "-1200"));
            Assert.Equal(12, Global.RobotClient.GetInt32Value(7));

            // Type 4 is refused with a "not supported" log entry, and a non-numeric index logs a
            // format error.
            SetThenGet(4, "1", "text");
            Ui.WaitFor(() => Robots.Log(form).Contains("not supported"));
            type.SelectedIndex = 2;
            id.Text = "seven";
            Ui.Click(Ui.Get<Control>(form, "btVarGet"));
            Ui.WaitFor(() => Robots.Log(form).Contains("format"));
        });

        [Fact]
        public void PoseRegisterIsSetFromTheBoxesAndReadBack() => Ui.Run(() =>
        {
            var form = Connected();
            // The boxes are in the order X, Y, Z, Rx, Ry, Rz, matching values.
            var boxes = new[] { "tbX", "tbY", "tbZ", "tbRx", "tbRy", "tbRz" }.Select(n => Ui.Get<Control>(form, n)).ToArray();
            var values = new[] { "100.5", "-20", "300.25", "180", "0.5", "-90" };
            Ui.Get<Control>(form, "tbPoseNumber").Text = "5";
            for (int i = 0; i < 6; i++) boxes[i].Text = values[i];
            Ui.Click(Ui.Get<Control>(form, "btSetPose"));
            foreach (var box in boxes) box.Text = "";
            Ui.Click(Ui.Get<Control>(form, "btGetPose"));
            // The read refills each box with three decimals and logs P[5] in world coordinates.
            Assert.Equal(new[] { "100.500", "-20.000", "300.250", "180.000", "0.500", "-90.000" }, boxes.Select(b => b.Text));
            Ui.WaitFor(() => Robots.Log(form).Contains("P[5] = [World] X=100.500"));
        });

        [Fact]
        public void DoosanMovesToSelectedPoseStopsAndHandGuides() => Ui.Run(() =>
        {
            var form = Connected(Global.RobotType.Doosan);
            var list = PoseList(form);
            MoveTo(600, 100, 300, 180, 10, 20);
            Press(form, "btAdd");
            MoveTo(0, 0, 300);
            Press(form, "btAdd");

            list.SelectedIndex = 0;
            Press(form, "btMove");
            Assert.Equal("[World] X=600.000 Y=100.000 Z=300.000 Rx=180.000 Ry=10.000 Rz=20.000", Pose().ToString());

            list.SelectedIndex = 1;
            // With double-click move off, a double-click leaves the arm at X = 600 after the pump.
            Ui.Get<Abeo.Controls.FlatCheckBox>(form, "ckbDoubleClickMove").Checked = false;
            Ui.DoubleClick(list);
            Ui.Pump(400);
            Assert.Equal(600, Pose().X);
            Ui.Get<Abeo.Controls.FlatCheckBox>(form, "ckbDoubleClickMove").Checked = true;
            Ui.DoubleClick(list);
            Ui.WaitFor(() => Ui.Get<Control>(form, "panelMain").Enabled);
            // With it on, the double-click moves the arm to pose 1 at X = 0.
            Assert.Equal(0, Pose().X, 6);

            list.SelectedIndex = 0;
            Ui.Click(Ui.Get<Control>(form, "btMove"));
            Ui.Pump(60);
            // STOP during the move from X = 0 to 600 leaves the arm between the two, checked with
            // a margin of 1 at each end.
            Ui.Click(Ui.Get<Control>(form, "bt_STOP"));
            Ui.WaitFor(() => Ui.Get<Control>(form, "panelMain").Enabled);
            Ui.Pump(100);
            Assert.InRange(Pose().X, 1, 599);

            var doosan = (DoosanRobotClient)Global.RobotClient;
            var jog = Ui.Get<Control>(form, "panelJOG");
            // bt_MANUAL toggles hand guiding and disables jogging while it is on.
            Ui.Click(Ui.Get<Control>(form, "bt_MANUAL"));
            Assert.True(doosan.HandGuiding);
            Assert.False(jog.Enabled);
            Ui.Click(Ui.Get<Control>(form, "bt_MANUAL"));
            Assert.False(doosan.HandGuiding);
            Assert.True(jog.Enabled);
        });

        [Fact]
        public void ToolIsCalibratedFromPosesAboutOnePoint() => Ui.Run(() =>
        {
            var form = Connected();
            MoveTo(500, 0, 400);
            Press(form, "btAdd");
            // Two poses are one short of the three the calibration needs.
            Press(form, "btAdd");
            Ui.Click(Ui.Get<Control>(form, "bt_CalibTool"));
            Ui.WaitFor(() => Robots.Log(form).Contains("Insufficient poses, need at least 3 poses"));
            Ui.Answer(true);
            Press(form, "btClear");

            // Flange poses whose point 100 mm along the tool's Z is (500, 0, 300).
            var tip = new LotusAPI.Math.Vector3d(500, 0, 300);
            foreach (var (rx, ry, rz) in new[] { (180.0, 0.0, 0.0), (160.0, 10.0, 0.0), (190.0, -15.0, 30.0), (170.0, 20.0, -40.0) })
            {
                var r = new RobotPoseEx { Rx = rx, Ry = ry, Rz = rz }.R;
                // t = tip − R·(0, 0, 100): for Rx 180, Ry 0, Rz 0 the tool Z points down, so the
                // flange sits at (500, 0, 400).
                var t = tip - r * new LotusAPI.Math.Vector3d(0, 0, 100);
                MoveTo(t.X, t.Y, t.Z, rx, ry, rz);
                Press(form, "btAdd");
            }
            Ui.Click(Ui.Get<Control>(form, "bt_CalibTool"));
            Ui.WaitFor(() => Robots.Log(form).Contains("TOOL = "));
            var log = Robots.Log(form);
            // All four flange poses share the tip exactly, so the fit gives a tool 100 along Z,
            // the tip as mean and zero spread; "-0.000" is normalised in the first two checks.
            Assert.Contains("TOOL = [0.000, 0.000, 100.000]", log.Replace("-0.000", "0.000"));
            Assert.Contains("p_mean = [500.000, 0.000, 300.000]", log.Replace("-0.000", "0.000"));
            Assert.Contains("p_stdev = [0.000, 0.000, 0.000]", log);
        });
    }
}
