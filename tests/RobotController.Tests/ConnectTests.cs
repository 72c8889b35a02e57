/*
 * Drives the robot connect dialog and the main form through their controls, then checks the saved
 * robot list, the connection status, the buttons shown for each robot type, the stored
 * ForceNullTool setting, the command server on port 44009 and the live-pose publisher. Each test
 * body runs inside Ui.Run. Helpers find controls by predicate, click buttons by their text and
 * fake a property grid edit so the dialog reacts as it would to a user. Some checks depend on
 * state that outlives a form: a list saved by one FormConnect must come back in a new one, and
 * Global.CrrRobotInfo and Global.RobotClient are read after the forms have set them.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Abeo.Controls.Common;
using LotusAPI.Robotics;
using LotusAPI.Robotics.Fanuc;
using LotusAPI.Robotics.Kawasaki;
using Xunit;

namespace RobotController.Tests
{
    public class ConnectTests
    {
        /// <summary>The property grid row that a user changed.</summary>
        class ChangedRow : GridItem
        {
            readonly string _label;
            public ChangedRow(string label) { _label = label; }
            /// <summary>
            /// Only Label carries data. EditProperty passes this row in the change event args, so
            /// the edit is reported under the property's name; the other members give null or fixed
            /// values.
            /// </summary>
            public override GridItemCollection GridItems => null;
            public override GridItemType GridItemType => GridItemType.Property;
            public override string Label => _label;
            public override GridItem Parent => null;
            public override PropertyDescriptor PropertyDescriptor => null;
            public override object Value => null;
            public override bool Select() => true;
        }

        /// <summary>
        /// The dialog's "lb_Robots" control; the other helpers search inside it for its inner
        /// ListBox and PropertyGrid.
        /// </summary>
        static ObjectListControl List(FormConnect dialog) => Ui.Get<ObjectListControl>(dialog, "lb_Robots");

        /// <summary>
        /// Depth-first search: the root is tested before its children, and children are searched in
        /// Controls order, so the first match in that order wins; null when nothing matches.
        /// </summary>
        static Control Find(Control root, Func<Control, bool> match) =>
            match(root) ? root : root.Controls.Cast<Control>().Select(c => Find(c, match)).FirstOrDefault(c => c != null);

        /// <summary>
        /// Matches the exact button text, such as "Add" or "OK". With no such button the cast gives
        /// null and PerformClick throws NullReferenceException.
        /// </summary>
        static void ClickButton(Control root, string text) => ((Button)Find(root, c => c is Button && c.Text == text)).PerformClick();

        /// <summary>Edits a property of the selected entry in the dialog's property grid.</summary>
        static void EditProperty(FormConnect dialog, object entry, string name, object value)
        {
            var grid = (PropertyGrid)Find(List(dialog), c => c is PropertyGrid);
            var property = TypeDescriptor.GetProperties(entry)[name];
            var old = property.GetValue(entry);
            // Setting the value through the descriptor raises no grid event. Invoking the grid's
            // non-public OnPropertyValueChanged by reflection, with the old value, raises
            // PropertyValueChanged as a user edit would, so the dialog can react, for example by
            // replacing the client when Type changes.
            property.SetValue(entry, value);
            typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new PropertyValueChangedEventArgs(new ChangedRow(name), old) });
        }

        [Fact]
        public void RobotListIsEditedStoredAndSelected() => Ui.Run(() =>
        {
            // Starts from an empty stored list so the first dialog shows no entries.
            Robots.ClearStore();
            var dialog = new FormConnect();
            dialog.Show();
            Assert.Empty(List(dialog).GetObjectList<Global.RobotInfo>());

            // Each Add creates an entry with a Kawasaki client. Only the Type edit through the
            // grid must turn the second entry's client into a Fanuc one.
            ClickButton(dialog, "Add");
            ClickButton(dialog, "Add");
            var entries = List(dialog).GetObjectList<Global.RobotInfo>();
            Assert.All(entries, e => Assert.IsType<KawasakiRobotClient>(e.Robot));
            var second = entries[1];
            second.Name = "line2";
            EditProperty(dialog, second, "Type", Global.RobotType.Fanuc);
            Assert.IsType<FanucRobotClient>(second.Robot);
            ((FanucRobotClient)second.Robot).Setting.IP = "10.0.0.7";
            ClickButton(dialog, "OK");
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            // OK must accept the dialog and make the edited second entry the current robot info.
            Assert.Same(second, Global.CrrRobotInfo);

            // A second dialog must read back both entries with their names, types and the IP set
            // on the Fanuc client before OK; the first entry keeps the default name "Robot".
            var again = new FormConnect();
            again.Show();
            var stored = List(again).GetObjectList<Global.RobotInfo>();
            Assert.Equal(new[] { "Robot", "line2" }, stored.Select(e => e.Name));
            Assert.IsType<KawasakiRobotClient>(stored[0].Robot);
            Assert.IsType<FanucRobotClient>(stored[1].Robot);
            Assert.Equal(Global.RobotType.Fanuc, stored[1].Type);
            Assert.Equal("10.0.0.7", ((FanucRobotClient)stored[1].Robot).IP);

            var list = (ListBox)Find(List(again), c => c is ListBox);
            // Double-clicking a row must accept the dialog as OK does, with that row as
            // SelectedItem and as the current robot info.
            list.SelectedIndex = 0;
            Ui.DoubleClick(list);
            Assert.Equal(DialogResult.OK, again.DialogResult);
            Assert.Equal("Robot", again.SelectedItem.Name);
            Assert.Same(again.SelectedItem, Global.CrrRobotInfo);
        });

        [Fact]
        public void ConnectShowsOnlineStatusAndTheButtonsOfTheType() => Ui.Run(() =>
        {
            var form = Robots.OpenMain();
            // An empty IP must fail to connect and leave the status label at OFFLINE.
            Assert.False(Robots.Connect(form, Robots.Info(Global.RobotType.Kawasaki, ip: "")));
            Assert.Equal("OFFLINE", Ui.Get<Control>(form, "lblConnect").Text);

            Assert.True(Robots.Connect(form, Robots.Info(Global.RobotType.Kawasaki, "cell1")));
            Assert.Equal("ONLINE", Ui.Get<Control>(form, "lblConnect").Text);
            // Some status bar control must show the name, the type and the client class together,
            // here "[cell1] Kawasaki (KawasakiRobotClient)".
            Assert.NotNull(Find(Ui.Get<Control>(form, "statusbar"), c => c.Text == "[cell1] Kawasaki (KawasakiRobotClient)"));
            bool Shown(string name) => Ui.Get<Control>(form, name).Visible;
            // Kawasaki shows the tool-null box and the editor and generate buttons and hides stop,
            // manual and move; reconnecting as Doosan must swap both sets.
            Assert.True(Shown("ckb_ToolNull") && Shown("bt_Editor") && Shown("bt_GenProgram"));
            Assert.False(Shown("bt_STOP") || Shown("bt_MANUAL") || Shown("btMove"));

            Robots.Connect(form, Robots.Info(Global.RobotType.Doosan));
            Assert.True(Shown("bt_STOP") && Shown("bt_MANUAL") && Shown("btMove") && Shown("ckbDoubleClickMove"));
            Assert.False(Shown("ckb_ToolNull") || Shown("bt_Editor") || Shown("bt_GenProgram"));
            form.Close();
        });

        [Fact]
        public void ForceToolNullIsStoredWithTheRobotList() => Ui.Run(() =>
        {
            var info = Robots.Info(Global.RobotType.Kawasaki);
            // A one-entry list makes Single() below valid and gives the checkbox a stored entry to
            // update.
            Global.Robots = new System.Collections.Generic.List<Global.RobotInfo> { info };
            var form = Robots.OpenMain();
            Robots.Connect(form, info);
            // The click must set ForceNullTool on the connected client's setting, and a new
            // FormConnect must read it back, which shows the change was saved with the list.
            Ui.Click(Ui.Get<Control>(form, "ckb_ToolNull"));
            Assert.True((bool)((KawasakiRobotClient.MySetting)((KawasakiRobotClient)info.Robot).Setting).ForceNullTool);

            var stored = List(new FormConnect()).GetObjectList<Global.RobotInfo>().Single();
            Assert.True((bool)((KawasakiRobotClient.MySetting)((KawasakiRobotClient)stored.Robot).Setting).ForceNullTool);
            form.Close();
        });

        static string Request(NetworkStream ns, string line)
        {
            // Sends one newline-terminated ASCII command, then reads the reply as a four-byte
            // little-endian length followed by that many ASCII bytes. The BinaryReader is left
            // undisposed, because disposing it would close the NetworkStream that the next request
            // still needs.
            var bytes = Encoding.ASCII.GetBytes(line + "\n");
            ns.Write(bytes, 0, bytes.Length);
            var reader = new BinaryReader(ns);
            var length = reader.ReadInt32();
            return Encoding.ASCII.GetString(reader.ReadBytes(length));
        }

        [Fact]
        public void CommandServerAnswersPoseRequestsUntilTheFormCloses() => Ui.Run(() =>
        {
            var form = Robots.OpenMain();
            Robots.Connect(form, Robots.Info(Global.RobotType.Kawasaki));
            using (var client = new TcpClient("127.0.0.1", 44009))
            {
                var ns = client.GetStream();
                // GET_POSE is answered with the ToString text of the current pose. An unknown
                // command gets an error reply and must still appear in the form's log.
                Assert.Equal(Global.RobotClient.GetCurrentPose().ToString(), Request(ns, "GET_POSE"));
                Assert.Equal("ERROR unknown command", Request(ns, "MOVE_HOME"));
            }
            Ui.WaitFor(() => Robots.Log(form).Contains("MOVE_HOME"));

            // After the form closes, the pump gives it time to release the port; if the command
            // server still held 44009, listener.Start would throw SocketException.
            form.Close();
            Ui.Pump(500);
            var listener = new TcpListener(IPAddress.Any, 44009);
            listener.Start();
            listener.Stop();
        });

        [Fact]
        public void PublisherSendsTheLivePoseTenTimesASecond() => Ui.Run(() =>
        {
            var form = Robots.OpenMain();
            var info = Robots.Info(Global.RobotType.Kawasaki);
            info.Topic = "cell/pose";
            Robots.Connect(form, info);
            // Calls the form's GetCurrentPose before the port is read from its _livePoseServer
            // field; the log must then name the topic and that port.
            Ui.Call(form, "GetCurrentPose");
            var port = Ui.Get<LotusAPI.Publisher_<RobotPoseEx>>(form, "_livePoseServer").Port;
            Assert.Contains($"RobotController/cell/pose started on port {port}", Robots.Log(form));

            using (var client = new TcpClient("127.0.0.1", port))
            {
                var reader = new StreamReader(client.GetStream());
                var first = reader.ReadLine();
                // Each line is the topic, a space and the pose as JSON; X of 500.0 is the
                // simulated arm's starting flange X.
                Assert.StartsWith("cell/pose {", first);
                Assert.Contains("\"X\":500.0", first);
                var watch = System.Diagnostics.Stopwatch.StartNew();
                int lines = 0;
                // Counts the lines read in the second after the first line; the range 6 to 14
                // leaves slack around ten lines a second.
                while (watch.ElapsedMilliseconds < 1000) { reader.ReadLine(); lines++; }
                Assert.InRange(lines, 6, 14);
            }
            form.Close();
            // Once the form is closed nothing listens on the port, so the connection is refused.
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
        });
    }
}
