using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DP.Tests
{
    public class AdminTests
    {
        /// <summary>
        /// Connects, types the password and opens the factory window through BtCalibration,
        /// which puts the gauge in factory mode.
        /// </summary>
        static admin OpenAdmin(Form1 form, Gauge gauge, Boxes boxes)
        {
            SerialTests.ConnectAndRead(form, gauge);
            Ui.Get<TextBox>(form, "tbPassWord").Text = ".";
            Ui.Get<Button>(form, "BtCalibration").PerformClick();
            Assert.True(gauge.Got("write 14=19494"));
            Assert.True(Ui.Pump(() => boxes.Saw("Request Ok")));
            // The window is found among the open forms as the only admin owned by this Form1, and
            // Single fails if there are none or several.
            return Application.OpenForms.OfType<admin>().Single(window => window.Owner == form);
        }

        static void Click(admin window, string button)
        {
            Ui.Get<Button>(window, button).PerformClick();
            // A non-zero psys.trsindex right after the click shows that the click started a
            // command.
            Assert.NotEqual(0, psys.trsindex);
        }

        /// <summary>Pumps until the command has ended and the reading goes on.</summary>
        static void Done()
        {
            Assert.True(Ui.Pump(() => psys.trsindex == 0 && psys.TimeStep == 0));
        }

        [Fact]
        public void FactoryWindowChangesTheModelAndTheInputTypes()
        {
            using (var gauge = new Gauge())
            using (var boxes = new Boxes())
            using (var form = Ui.Open())
            {
                var window = OpenAdmin(form, gauge, boxes);
                // The model is read as hex. 0x1131 is 4401, the value written to register 0, and
                // it comes back as MFDP1131 on the main form.
                Ui.Get<TextBox>(window, "tbModel").Text = "1131";
                // The three input-type indexes 2, 0 and 1 reach registers 32, 56 and 80 as 12, 0
                // and 11.
                Ui.Get<ComboBox>(window, "cbType1").SelectedIndex = 2;
                Ui.Get<ComboBox>(window, "cbType2").SelectedIndex = 0;
                Ui.Get<ComboBox>(window, "cbType3").SelectedIndex = 1;
                Click(window, "btModel");
                Assert.True(gauge.Got("write 0=4401"));
                Assert.True(gauge.Got("write 32=12"));
                Assert.True(gauge.Got("write 56=0"));
                Assert.True(gauge.Got("write 80=11"));
                // Two boxes in all: the one from OpenAdmin and one for this model write.
                Assert.True(Ui.Pump(() => boxes.Texts.Count(t => t == "Request Ok") == 2));
                Assert.True(Ui.Pump(() => Ui.Get<Label>(form, "labelProductNum").Text == "MFDP1131"));
                Assert.True(Ui.Pump(() => Ui.Get<Label>(window, "labelModel").Text == "型号：1131"));
            }
        }

        [Fact]
        public void OutputCalibrationStepsThePointUpAndDown()
        {
            using (var gauge = new Gauge("98=1000"))
            using (var boxes = new Boxes())
            using (var form = Ui.Open())
            {
                var window = OpenAdmin(form, gauge, boxes);
                // A1L adjusts register 98 by the step from its current value. 1000 + 7 gives 1007,
                // the first subtraction returns it to 1000, and the second goes below the start to
                // 993.
                Ui.Get<ComboBox>(window, "cbPoint").Text = "A1L";
                Ui.Get<TextBox>(window, "tbStep").Text = "7";
                Click(window, "btAdd");
                Assert.True(gauge.Got("write 98=1007"));
                // Each command is allowed to end before the next click.
                Done();
                Click(window, "btSub");
                Assert.True(gauge.Got("write 98=1000"));
                Done();
                Click(window, "btSub");
                Assert.True(gauge.Got("write 98=993"));
            }
        }

        [Fact]
        public void InputCalibrationWritesTheChannelsAdcReading()
        {
            using (var gauge = new Gauge("59=2345"))
            using (var boxes = new Boxes())
            using (var form = Ui.Open())
            {
                var window = OpenAdmin(form, gauge, boxes);
                // Register 59 is preset to 2345, and the input calibration for V2M copies it into
                // register 110.
                Ui.Get<ComboBox>(window, "cbPoint").Text = "V2M";
                Click(window, "btInput");
                Assert.True(gauge.Got("write 110=2345"));
                // This box count also includes the one from OpenAdmin.
                Assert.True(Ui.Pump(() => boxes.Texts.Count(t => t == "Request Ok") == 2));
            }
        }

        [Fact]
        public void CalibrationStateClearSettingsAndDpAdjustReachTheGauge()
        {
            using (var gauge = new Gauge("81=4", "9=2"))
            using (var boxes = new Boxes())
            using (var form = Ui.Open())
            {
                var window = OpenAdmin(form, gauge, boxes);
                // The window fills tbAdjDp and tbAutoRange from the preset registers 81 and 9 as
                // it opens.
                Assert.Equal("4", Ui.Get<TextBox>(window, "tbAdjDp").Text);
                Assert.Equal("2", Ui.Get<TextBox>(window, "tbAutoRange").Text);

                Ui.Get<ComboBox>(window, "cbCalState").SelectedIndex = 2;
                Click(window, "btCalState");
                Assert.True(gauge.Got("write 120=2"));
                Assert.True(Ui.Pump(() => Ui.Get<Label>(window, "labelCalState").Text == "当前为电流输入校准"));

                Click(window, "btClearSet");
                // Clearing the settings writes its own value to register 14, the same register
                // that OpenAdmin writes for factory mode.
                Assert.True(gauge.Got("write 14=19818"));
                Done();

                Ui.Get<TextBox>(window, "tbAdjDp").Text = "-5";
                Ui.Get<TextBox>(window, "tbAutoRange").Text = "3";
                Click(window, "btDp");
                // -5 reaches register 81 in 16-bit two's-complement form, 65536 - 5 = 65531, while
                // the auto range is written as typed.
                Assert.True(gauge.Got("write 81=65531"));
                Assert.True(gauge.Got("write 9=3"));
                // Four boxes in all, counting the one from OpenAdmin.
                Assert.True(Ui.Pump(() => boxes.Texts.Count(t => t == "Request Ok") == 4));
            }
        }
    }
}
