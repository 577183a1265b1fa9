using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DP.Tests
{
    public class SerialTests
    {
        internal static void Connect(Form1 form, string port)
        {
            // A typed path is enough, as the gauge's temporary port is not among the listed ports.
            Ui.Get<ComboBox>(form, "comboBoxCom").Text = port;
            Ui.Get<Button>(form, "btnOpenserialPort").PerformClick();
        }

        /// <summary>Connects and pumps until the first reading has filled the window.</summary>
        internal static void ConnectAndRead(Form1 form, Gauge gauge)
        {
            Connect(form, gauge.Port);
            var model = Ui.Get<Label>(form, "labelProductNum");
            // MFDP---- does not count as a reading, and the label text is reported if the wait
            // fails.
            Assert.True(Ui.Pump(() => model.Text.StartsWith("MFDP") && model.Text != "MFDP----"), model.Text);
        }

        [Fact]
        public void ConnectOpensThePortAndConnectAgainClosesIt()
        {
            using (var gauge = new Gauge())
            using (var boxes = new Boxes())
            using (var form = Ui.Open())
            {
                var status = Ui.Get<StatusStrip>(form, "statusStrip1").Items;
                var lamp = Ui.Get<PictureBox>(form, "pictureboxSerial");
                Connect(form, gauge.Port);
                // If a box did show, the failure message lists its text and the gauge's writes.
                Assert.True(boxes.Texts.Count == 0, string.Join(";", boxes.Texts) + gauge.Log);
                Assert.Equal("端口号：" + gauge.Port + " |", status["toolStripStatusLabel1"].Text);
                Assert.Equal("波特率：9600 |", status["toolStripStatusLabel2"].Text);
                Assert.Equal("数据位：8 |", status["toolStripStatusLabel3"].Text);
                Assert.Equal("停止位：One |", status["toolStripStatusLabel4"].Text);
                Assert.Equal(Color.Green, lamp.BackColor);
                Assert.True(Ui.Pump(() => Ui.Get<Label>(form, "labelProductNum").Text == "MFDP1231"));

                // The same button closes a port that is open.
                Ui.Get<Button>(form, "btnOpenserialPort").PerformClick();
                Assert.Equal("端口号：无", status["toolStripStatusLabel1"].Text);
                Assert.Equal(Color.Black, lamp.BackColor);
                Assert.False(Ui.Get<Timer>(form, "timerSerial").Enabled);

                // A path that does not exist makes the open fail, and every box shown then starts
                // with "Error:".
                Connect(form, gauge.Port + ".missing");
                Assert.True(Ui.Pump(() => boxes.Saw("Error:")));
                Assert.Empty(boxes.Texts.FindAll(t => !t.StartsWith("Error:")));
            }
        }

        [Fact]
        public void LiveReadingFillsTheWindowFromTheRegisters()
        {
            // Model 0x0110: no T/RH input, analog DP input, DP output only, no alarms.
            using (var gauge = new Gauge("0=0x0110", "1=2345", "2=4512", "3=-150", "4=100", "7=2", "10=4800", "11=2", "12=2", "13=7", "28=125", "82=25"))
            using (var boxes = new Boxes())
            using (var form = Ui.Open())
            {
                ConnectAndRead(form, gauge);
                var dp = Ui.Get<Label>(form, "labelDpdata");
                // Register 3 holds -150, shown with two decimals as -1.50 and followed by the
                // third unit in cbUnit3.
                string pressure = (string)Ui.Get<ComboBox>(form, "cbUnit3").Items[2];
                Assert.True(Ui.Pump(() => dp.Text == "-1.50" + pressure), dp.Text);
                Assert.Equal("MFDP0110", Ui.Get<Label>(form, "labelProductNum").Text);
                // Registers 1 and 2 are scaled by 100: 2345 becomes 23.45 and 4512 becomes 45.12.
                Assert.Equal("23.45℃", Ui.Get<Label>(form, "labelTdata").Text);
                Assert.Equal("45.12%RH", Ui.Get<Label>(form, "labelRHdata").Text);
                // Baud 4800, parity index 2 and ID 7 come from registers 10, 11 and 13, while
                // register 12's value 2 selects stop-bits index 1.
                Assert.Equal("4800", Ui.Get<ComboBox>(form, "comboBoxBaud").Text);
                Assert.Equal(2, Ui.Get<ComboBox>(form, "comboBoxParity").SelectedIndex);
                Assert.Equal(1, Ui.Get<ComboBox>(form, "comboBoxStopBits").SelectedIndex);
                Assert.Equal("7", Ui.Get<TextBox>(form, "TbCurr485iD").Text);
                // Registers 28 and 82 are shown with one decimal: 125 as 12.5 and 25 as 2.5.
                Assert.Equal("12.5", Ui.Get<TextBox>(form, "tbBuzzSp1_1").Text);
                Assert.Equal("2.5", Ui.Get<ComboBox>(form, "CbUpYaliTime").Text);
                // The model's nibbles decide which boxes can be edited.
                Assert.False(Ui.Get<ComboBox>(form, "CbInputSt1").Enabled);
                Assert.True(Ui.Get<ComboBox>(form, "CbInputSt3").Enabled);
                Assert.False(Ui.Get<GroupBox>(form, "Dp").Enabled);
                Assert.True(Ui.Get<TextBox>(form, "textboxMaxDPout").Enabled);
                Assert.False(Ui.Get<TextBox>(form, "textboxMaxTOut").Enabled);
                Assert.False(Ui.Get<ComboBox>(form, "cbBuzzStyle1").Enabled);
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void AReplyWithABadCrcChangesNothingAndAGoodOneShowsItsOwnDisplaySwitches()
        {
            using (var form = Ui.Open())
            {
                var model = Ui.Get<Label>(form, "labelProductNum");
                string before = model.Text;
                // A read reply built by hand: address 0xff, function 3 and 242 data bytes (121
                // registers), then two CRC bytes, 3 + 242 + 2 = 247 bytes.
                var reply = new byte[247];
                reply[0] = 0xff; reply[1] = 0x03; reply[2] = 242;
                // Register 0 holds 0x1231, which reads back as model MFDP1231.
                reply[3] = 0x12; reply[4] = 0x31;
                // Byte 70 is the low byte of register 33, set to 0x05.
                reply[3 + 2 * 33 + 1] = 0x05;
                // psys.displaySwitch starts at 0x02, not the reply's 0x05, so the radio buttons
                // checked afterwards show that the reply's value was taken.
                psys.displaySwitch = 0x02;
                ushort crc = Crc(reply, 245);
                // The CRC covers bytes 0 to 244 and is stored low byte first. Adding 1 to the low
                // byte makes it wrong, so the first Jiema must leave the label unchanged.
                reply[245] = (byte)(crc + 1);
                reply[246] = (byte)(crc >> 8);
                reply.CopyTo(psys.rxdBuf, 0);
                Ui.Call(form, "Jiema");
                Assert.Equal(before, model.Text);

                // Only the low byte needs correcting, as the high byte was already right.
                psys.rxdBuf[245] = (byte)crc;
                Ui.Call(form, "Jiema");
                Assert.Equal("MFDP1231", model.Text);
                Assert.True(Ui.Get<RadioButton>(form, "RbshowSwitch1").Checked);
                Assert.True(Ui.Get<RadioButton>(form, "RbshowSwitch_2").Checked);
                Assert.True(Ui.Get<RadioButton>(form, "RbshowSwitch3").Checked);
            }
        }

        [Fact]
        public void FiftyFailedReadsStopPolling()
        {
            using (var gauge = new Gauge())
            using (var boxes = new Boxes())
            using (var form = Ui.Open())
            {
                Connect(form, gauge.Port);
                // Past the 0xff cycles, at an address where nothing answers, two reads short of 50.
                Ui.Get<TextBox>(form, "TbCurr485iD").Text = "9";
                psys.TryCnt = 35;
                psys.errCount = 48;
                // The 20 s limit allows for the two reads that time out before the error box
                // appears.
                Assert.True(Ui.Pump(() => boxes.Saw("Read timeout Error"), 20000));
                Assert.Equal(255, psys.trsindex);
            }
        }

        [Fact]
        public void AutoReadAndWriteEnableExcludeEachOtherAndRestartPollsAgain()
        {
            using (var gauge = new Gauge())
            using (var boxes = new Boxes())
            using (var form = Ui.Open())
            {
                ConnectAndRead(form, gauge);
                var auto = Ui.Get<CheckBox>(form, "RbAutoRead");
                var write = Ui.Get<CheckBox>(form, "CcbEnToWrite");
                Assert.True(auto.Checked);
                // Checking write enable unchecks auto-read at once.
                write.Checked = true;
                Assert.False(auto.Checked);
                // Without auto-read the next reading is the last one.
                Assert.True(Ui.Pump(() => psys.trsindex == 255));
                int sent = psys.TotalCount;
                Ui.Wait(1500);
                // With polling stopped, the frame count stays the same for 1.5 s.
                Assert.Equal(sent, psys.TotalCount);

                // button5 turns auto-read back on and write enable off. More than one new frame
                // shows that polling repeats again.
                Ui.Get<Button>(form, "button5").PerformClick();
                Assert.True(auto.Checked);
                Assert.False(write.Checked);
                Assert.True(Ui.Pump(() => psys.TotalCount > sent + 1));

                write.Checked = true;
                // Auto-read wins when it is checked last.
                auto.Checked = true;
                Assert.False(write.Checked);
            }
        }

        // Modbus CRC-16 (start 0xFFFF, reflected polynomial 0xA001), sent low byte first.
        static ushort Crc(byte[] data, int length)
        {
            // Each byte is XORed into the low byte, then each of eight right shifts XORs in 0xA001
            // when the bit shifted out is 1.
            int crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return (ushort)crc;
        }
    }
}
