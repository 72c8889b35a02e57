/*
 * Two UI tests run through Ui.Run on the shared UI thread. The first checks the startup log line,
 * the OFFLINE label and the jog keys that appear after the toggle. The second answers the licence
 * message, double-clicks the connect label and expects the form to stay OFFLINE.
 */
using System.Linq;
using System.Windows.Forms;
using Abeo.Controls.Roundable;
using LotusAPI;
using Xunit;

namespace RobotController.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsWithLogAndTwentyFourJogKeys() => Ui.Run(() =>
        {
            var form = Robots.OpenMain();
            Assert.Contains("LotusAPI initialized", Robots.Log(form));
            Assert.Equal("OFFLINE", Ui.Get<Control>(form, "lblConnect").Text);

            var jog = Ui.Get<Control>(form, "panelJOG");
            Assert.False(jog.Visible);
            Ui.Click(Ui.Get<Control>(form, "bt_JogToggle"));
            Assert.True(jog.Visible);
            // A key's text has at most four characters and contains a sign; for example, "RX++"
            // has four.
            var keys = jog.Controls.OfType<RoundButton>().Select(b => b.Text).Where(t => t.Length <= 4 && t.Any(c => c == '+' || c == '-'));
            // Six axes with four keys each make 24 names, such as "X--", "X-", "X+" and "X++".
            var expected = new[] { "X", "Y", "Z", "RX", "RY", "RZ" }.SelectMany(a => new[] { a + "--", a + "-", a + "+", a + "++" });
            // Both sequences are sorted, so the order of controls in the panel does not matter.
            Assert.Equal(expected.OrderBy(k => k), keys.OrderBy(k => k));
        });

        [Fact]
        public void ConnectWithoutDongleIsRefusedAndStaysOffline() => Ui.Run(() =>
        {
            var form = Robots.OpenMain();
            // The answer is queued before the double-click so the licence message box takes it
            // instead of waiting for input.
            Ui.Answer("OK");
            Ui.DoubleClick(Ui.Get<Control>(form, "lblConnect"));
            Assert.Equal("License dongle not detected!", DialogUtils.LastMessage);
            Assert.Contains("License dongle not detected!", Robots.Log(form));
            Assert.Equal("OFFLINE", Ui.Get<Control>(form, "lblConnect").Text);
        });
    }
}
