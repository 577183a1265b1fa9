/*
 * Checks Form1 just after it opens: the port list, the default selections, the two black lamps and
 * the status-bar clock.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DP.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartListsThePortsAndShowsTheClock()
        {
            using (var form = Ui.Open())
            {
                var ports = Ui.Get<ComboBox>(form, "comboBoxCom");
                // The port type is taken from the form's own serialPort1 field, so the list is
                // compared with that type's GetPortNames, whichever SerialPort class the build
                // uses.
                var serial = Ui.Get<object>(form, "serialPort1").GetType();
                var names = (string[])serial.GetMethod("GetPortNames").Invoke(null, null);
                Assert.Equal(names, ports.Items.Cast<string>());
                Assert.Equal(0, ports.SelectedIndex);
                Assert.Equal(0, Ui.Get<ComboBox>(form, "comboBoxBaud").SelectedIndex);
                Assert.Equal(0, Ui.Get<ComboBox>(form, "comboBoxParity").SelectedIndex);
                Assert.Equal(0, Ui.Get<ComboBox>(form, "comboBoxStopBits").SelectedIndex);
                Assert.Equal(Color.Black, Ui.Get<PictureBox>(form, "pictureboxSerial").BackColor);
                Assert.Equal(Color.Black, Ui.Get<PictureBox>(form, "pictureBox2").BackColor);
                var clock = Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelTime");
                // The clock is pumped for, and its text is reported if it never shows the prefix.
                Assert.True(Ui.Pump(() => clock.Text.StartsWith("系统当前时间：")), clock.Text);
            }
        }
    }
}
