/*
 * Checks the 3D live view of the main form and the calibration program it generates.
 * ConnectWithModel connects a robot whose info carries an arm model file, a calibration TCP and an
 * aux axis count. The scene's frames are then read from the SceneViewer by node name to find where
 * the TCP and the recorded poses are drawn. The second test repeats program generation and upload
 * for four robot types against a local FTP server.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LotusAPI.Controls;
using LotusAPI.Math;
using LotusAPI.Robotics;
using Xunit;

namespace RobotController.Tests
{
    public class LiveViewTests
    {
        static string ModelFile()
        {
            var path = Path.Combine(Path.GetTempPath(), "gantry.model");
            File.WriteAllText(path, "gantry");
            return path;
        }

        /// <summary>
        /// CalibTCP (0, 0, 100) puts the TCP 100 along the flange Z axis; the calibration poses are
        /// built around this point.
        /// </summary>
        static FormMain ConnectWithModel(Global.RobotType type, int auxAxis = 0)
        {
            var form = Robots.OpenMain();
            var info = Robots.Info(type);
            info.ArmModelFile = ModelFile();
            info.CalibTCP = new Point3d(0, 0, 100);
            info.AuxAxis = auxAxis;
            Robots.Connect(form, info);
            return form;
        }

        /// <summary>The frames of a scene node, by name.</summary>
        static Dictionary<string, Matrix44d> Frames(FormMain form, string node)
        {
            // Reads the node's Frames list and casts each item to a (Name, Size, Pose) tuple;
            // ToDictionary throws if two frames share a name.
            var frames = Ui.Get<IList>(Ui.Get<SceneViewer>(form, "_sv").Scene.Nodes[node], "Frames");
            return frames.Cast<(string Name, float Size, Matrix44d Pose)>().ToDictionary(f => f.Name, f => f.Pose);
        }

        static Vector3d Tcp(FormMain form) => Frames(form, "cell")["TCP"].Translation;

        /// <summary>Counts the pixels of white text: bright in every channel.</summary>
        static int WhitePixels(Control view)
        {
            // Renders the control into a bitmap of its own size, so the count covers the whole
            // view.
            using (var bitmap = new Bitmap(view.Width, view.Height))
            {
                view.DrawToBitmap(bitmap, new Rectangle(0, 0, view.Width, view.Height));
                int count = 0;
                for (int x = 0; x < bitmap.Width; x++)
                    for (int y = 0; y < bitmap.Height; y++)
                    {
                        var c = bitmap.GetPixel(x, y);
                        // A pixel counts only when all three channels exceed 150, which leaves out
                        // coloured pixels.
                        if (c.R > 150 && c.G > 150 && c.B > 150) count++;
                    }
                return count;
            }
        }

        [Fact]
        public void LiveViewDrawsTheArmFollowsJogsAndPreviewsSelectedPoses() => Ui.Run(() =>
        {
            // Without an arm model file the simulation panel stays hidden.
            var hidden = Robots.OpenMain();
            Robots.Connect(hidden, Robots.Info(Global.RobotType.Kawasaki));
            Assert.False(Ui.Get<Control>(hidden, "panel_Sim").Visible);
            hidden.Close();

            var form = ConnectWithModel(Global.RobotType.Kawasaki);
            var view = Ui.Get<Control>(form, "glview");
            Assert.True(view.Visible);
            Assert.True(Ui.Get<Control>(form, "ckb_Live").Visible);
            // The connected pose puts the TCP of the cell node at (500, 0, 300).
            Assert.Equal(new Vector3d(500, 0, 300).ToString(), Tcp(form).ToString());

            Ui.Get<Abeo.Controls.FlatCheckBox>(form, "ckb_Live").Checked = true;
            Ui.Click(Ui.Get<Abeo.Controls.Roundable.RoundButton>(form, "roundButton4"));
            // With live view on, the jog from roundButton4 moves the drawn TCP 10 along X; waiting
            // for X past 509.9 rather than 510 allows for rounding, within a limit of 1500.
            Ui.WaitFor(() => Tcp(form).X > 509.9, 1500);

            var overlay = WhitePixels(view);
            Ui.Click(Ui.Get<Control>(form, "btAdd"));
            Global.RobotClient.AsyncMoveL(new RobotPoseEx { X = 300, Y = 200, Z = 400, Rx = 180 }).Wait();
            Ui.Click(Ui.Get<Control>(form, "btAdd"));
            Assert.Equal(new[] { "P0", "P1" }, Frames(form, "POSES").Keys);
            // Each added pose becomes a frame of the POSES node, named P0 and P1 in order, and its
            // label adds white pixels to the view.
            Assert.True(WhitePixels(view) > overlay, "P[i] labels drawn");

            Ui.Get<Abeo.Controls.FlatCheckBox>(form, "ckb_Live").Checked = false;
            Ui.Get<ListBox>(form, "lbPoseList").SelectedIndex = 0;
            // With live view off, selecting pose 0, the one taken at X = 510, moves the drawn TCP
            // there as a preview.
            Assert.Equal(new Vector3d(510, 0, 300).ToString(), Tcp(form).ToString());
        });

        [Fact]
        public void CalibrationProgramIsGeneratedAboutTheTcpForEachRobotType() => Ui.Run(() =>
        {
            // A fresh folder is served by the FTP server; after the loop it must hold calib.ls.
            var folder = Path.Combine(Path.GetTempPath(), "fanuc-ftp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            using (Robots.StartFtpServer(folder))
                foreach (var (type, aux, move, success) in new[]
                {
                    (Global.RobotType.Kawasaki, 0, "  LMOVE TRANS(500.000,0.000,300.000,", "File 'program.as' is loaded successfully!"),
                    (Global.RobotType.HyundaiHi5, 0, " MOVE L,P=(500.000,0.000,300.000,", "Program uploaded successfully!"),
                    (Global.RobotType.HyundaiHi6, 1, "move SLIN,to=Pose(500.000,0.000,300.000,", "Program uploaded successfully!"),
                    (Global.RobotType.Fanuc, 0, ":L P[", "Program uploaded successfully!"),
                })
                {
                    var form = ConnectWithModel(type, aux);
                    // Queued answers for the program dialog: a name, then two numbers. With these
                    // answers the form makes 13 poses.
                    LotusAPI.Controls.FormGetUserInput.PreparedAnswers.Enqueue(new object[] { "CALIB", 2, 10.0 });
                    Ui.Click(Ui.Get<Control>(form, "bt_GenProgram"));
                    var poses = Ui.Get<List<RobotPoseEx>>(form, "_poses");
                    Assert.Equal(13, poses.Count);
                    Assert.Equal(13, Ui.Get<ListBox>(form, "lbPoseList").Items.Count);
                    var model = Ui.Get<RobotArmSim>(form, "_robotSim").RobotModel;
                    foreach (var p in poses)
                    {
                        // Every pose keeps the translation (500, 0, 300); "-0.000" is normalised
                        // so a signed zero does not break the match.
                        Assert.Equal("[500.000, 0.000, 300.000]", p.T.ToString().Replace("-0.000", "0.000"));
                        Assert.Equal(p.Matrix.ToString(), model.Forward(p.JointAngles).ToString());
                    }
                    // All 13 poses differ from one another even though they share one translation.
                    Assert.Equal(13, poses.Select(p => p.ToString()).Distinct().Count());

                    var editor = Ui.Get<FormEditor>(form, "editor");
                    Assert.True(editor.Visible);
                    var program = EditorTests.Text(editor).Text;
                    // Each pose gives exactly one move line in the robot's own syntax, matched by
                    // the prefix from the table.
                    Assert.Equal(13, program.Split('\n').Count(l => l.Contains(move)));
                    // With an aux axis, the Hi6 lines carry an extra 0.000 value and the "base"
                    // frame.
                    if (aux > 0) Assert.Contains(",0.000,\"base\")", program);
                    EditorTests.Upload(editor, program, success);
                    form.Close();
                }
            Assert.True(File.Exists(Path.Combine(folder, "calib.ls")));
        });
    }
}
