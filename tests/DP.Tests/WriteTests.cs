/*
 * UI tests for the gauge window's write buttons, run against a simulated gauge and a recorder of
 * message boxes. Each test runs Open or Start, then drives controls by name and clicks a write
 * button. Sends then waits until the gauge log shows each expected register write. Reads checks
 * the single "Request Ok" message and that auto-read is back, then clears controls so that only a
 * fresh read can fill them again. The fields and the static psys state let tests look at retry
 * counts, the transmit buffer and the sequence index between steps.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DP.Tests
{
    /// <summary>
    /// Each write button, through SentCmd and timerSerial_Tick,
    /// to the gauge stand-in and back into the window on the next read.
    /// </summary>
    public class WriteTests : IDisposable
    {
        /// <summary>
        /// Created by Open and disposed by Dispose, like the two fields below; each test builds its
        /// own set.
        /// </summary>
        Gauge gauge;
        Boxes boxes;
        Form1 form;

        /// <summary>
        /// The gauge starts with the given "register=value" presets, for example "13=7" or "34=1".
        /// The message-box recorder is created before the window opens, so it catches every message
        /// the window shows.
        /// </summary>
        void Open(params string[] registers)
        {
            gauge = new Gauge(registers);
            boxes = new Boxes();
            form = Ui.Open();
        }

        /// <summary>Connects, waits for the first reading, ticks "enable write" and waits until the reads stop.</summary>
        void Start(params string[] registers)
        {
            Open(registers);
            SerialTests.ConnectAndRead(form, gauge);
            Get<CheckBox>("CcbEnToWrite").Checked = true;
            // The test treats trsindex reaching 255 as the point where the read sequence has
            // finished and writes can start.
            Assert.True(Ui.Pump(() => psys.trsindex == 255));
        }

        public void Dispose()
        {
            // Disposal runs in the reverse order of Open. The null checks cover a test that fails
            // before Open has run.
            form?.Dispose();
            boxes?.Dispose();
            gauge?.Dispose();
        }

        T Get<T>(string name) { return Ui.Get<T>(form, name); }

        void Set(string name, string text) { Get<Control>(name).Text = text; }

        void Pick(string name, int index) { Get<ComboBox>(name).SelectedIndex = index; }

        void Click(string name) { Get<Button>(name).PerformClick(); }

        /// <summary>The gauge applied these writes, "register=value" each.</summary>
        void Sends(params string[] writes)
        {
            // Each write gets up to 15000 ms. On failure, the gauge log and all recorded box texts
            // are attached to help diagnose it.
            foreach (string w in writes) Assert.True(gauge.Got("write " + w, 15000), w + "\n" + gauge.Log + "\n" + string.Join(";", boxes.Texts));
        }

        /// <summary>
        /// "Request Ok" showed and auto-read is back; then the named controls are cleared and the
        /// next read fills them with the given texts ("name=text" each).
        /// </summary>
        void Reads(params string[] shown)
        {
            Assert.True(Ui.Pump(() => boxes.Saw("Request Ok"), 15000), string.Join(";", boxes.Texts));
            // Exactly one box is expected, so any extra error message before the success fails
            // here.
            Assert.Equal(new[] { "Request Ok" }, boxes.Texts);
            Assert.True(Get<CheckBox>("RbAutoRead").Checked);
            var controls = shown.Select(s => Get<Control>(s.Substring(0, s.IndexOf('=')))).ToArray();
            var texts = shown.Select(s => s.Substring(s.IndexOf('=') + 1)).ToArray();
            foreach (Control c in controls)
            {
                // The selection is cleared before the text, so a ComboBox cannot keep showing its
                // old item. Without the clearing, a stale value could pass the check without a new
                // read.
                if (c is ComboBox box) box.SelectedIndex = -1;
                c.Text = "";
            }
            Assert.True(Ui.Pump(() => controls.Select(c => c.Text).SequenceEqual(texts), 15000),
                string.Join(";", controls.Select(c => c.Name + "=" + c.Text)));
        }

        [Fact]
        public void ClearZero()
        {
            Start();
            Click("button2");
            // Clear zero is a single fixed write to register 15. The product number read back
            // shows that auto-read has resumed.
            Sends("15=1234");
            Reads("labelProductNum=MFDP1231");
        }

        [Fact]
        public void FactoryResetThenReadsGoTo0xffAgain()
        {
            Start("13=7");
            // TryCnt starts at 35 so the later check can show that the reset write sets it to 25.
            psys.TryCnt = 35;
            Click("BtWrite999");
            Sends("15=21845");
            Assert.True(Ui.Pump(() => boxes.Saw("Request Ok"), 15000));
            Assert.Equal(25, psys.TryCnt);
            // After the write, the window is expected to send a frame with 0x03 at byte 1 and 0xff
            // at byte 0.
            Assert.True(Ui.Pump(() => psys.TxdBuf[1] == 0x03));
            Assert.Equal(0xff, psys.TxdBuf[0]);
            Reads("labelProductNum=MFDP1231");
        }

        [Fact]
        public void ClearAlarm()
        {
            Start("34=1");
            Click("button1");
            Sends("34=0");
            Reads("labelProductNum=MFDP1231");
            // After the alarm is cleared, cleanSound is expected to be reset to 0.
            Assert.Equal(0, psys.cleanSound);
        }

        [Fact]
        public void DisplaySettings()
        {
            Start();
            Get<RadioButton>("RbshowSwitch_2").Checked = true;
            Get<RadioButton>("rbRoll2").Checked = true;
            Pick("cbDisDly", 5);
            Click("button9");
            Sends("33=5", "35=1", "36=50");
            // rbRoll1 is checked here so that rbRoll2 being checked afterwards can only come from
            // the read-back.
            Get<RadioButton>("rbRoll1").Checked = true;
            Reads("cbDisDly=5");
            Assert.True(Get<RadioButton>("rbRoll2").Checked);
            Assert.False(Get<RadioButton>("RbshowSwitch2").Checked);
        }

        [Fact]
        public void RefreshTime()
        {
            Start();
            Pick("CbUpYaliTime", 4);
            Click("button3");
            // Refresh-time index 4 is written as 300 and read back as "30".
            Sends("82=300");
            Reads("CbUpYaliTime=30");
        }

        [Fact]
        public void Backlight()
        {
            Start();
            Set("tbLedPwm", "60");
            Click("button11");
            // The backlight value 60 goes out as 600, ten times the entered value.
            Sends("63=600");
            Reads("tbLedPwm=60");
        }

        [Fact]
        public void Units()
        {
            Start();
            Pick("cbUnit1", 1);
            Pick("cbUnit3", 3);
            Click("button12");
            // cbUnit2 is left at index 0, so it is written as 6=0 and read back as "%RH".
            Sends("5=1", "6=0", "7=3");
            Reads("cbUnit1=℉", "cbUnit2=%RH", "cbUnit3=inH2O");
        }

        [Fact]
        public void Coefficients()
        {
            Start();
            Set("tbadj1", "1.5");
            Set("tbadj2", "-0.3");
            Set("tbadj3", "2");
            Click("button6");
            // Coefficients are scaled by ten and written as 16-bit values: 1.5 becomes 15, 2
            // becomes 20, and -0.3 becomes -3, which is 65533 as an unsigned value. The text "2"
            // is read back as "2.0".
            Sends("19=15", "43=65533", "67=20");
            Reads("tbadj1=1.5", "tbadj2=-0.3", "tbadj3=2.0");
        }

        [Fact]
        public void Rs485SettingsAndNewAddress()
        {
            Start();
            Set("comboBoxBaud", "38400");
            Pick("comboBoxParity", 2);
            Pick("comboBoxStopBits", 1);
            Set("tbNewId", "9");
            Click("button7");
            Sends("10=38400", "11=2", "12=2", "13=9");
            Assert.True(Ui.Pump(() => boxes.Saw("Request Ok"), 15000));
            // The window's current address follows the new address of 9 as soon as the write
            // succeeds.
            Assert.Equal("9", Get<TextBox>("TbCurr485iD").Text);
            // Past the 0xff cycles: the reads now reach the gauge only at the new address.
            psys.TryCnt = 35;
            Reads("comboBoxBaud=38400", "comboBoxParity=Even", "comboBoxStopBits=2", "labelProductNum=MFDP1231");
            // TryCnt staying at 35 shows that the reads got answers at the new address without
            // counting retries.
            Assert.Equal(35, psys.TryCnt);
            Assert.Equal("9", Get<TextBox>("TbCurr485iD").Text);
        }

        [Fact]
        public void AlarmSettings()
        {
            Start();
            Pick("cbBuzzStyle1", 2);
            Pick("CbBuzzWorkStyle1", 3);
            Set("tbBuzzSp1_1", "10.5");
            Set("tbBuzzSp2_1", "20.5");
            Set("tbBuzzOndly1", "3");
            Set("tbBuzzOffdly1", "4");
            Pick("CbBuzzWorkStyle3", 2);
            Set("tbBuzzSp1_3", "-1.5");
            Set("TbRly1Set2", "7.5");
            Click("button8");
            // Relay 1's second setpoint is built from its own box (the 36-byte frame sends only the buzzer groups).
            Assert.True(Ui.Pump(() => (psys.TxdBuf[39] << 8 | psys.TxdBuf[40]) == 75));
            // Setpoints are scaled by ten, so 10.5 becomes 105 and -1.5 becomes -15, which is
            // 65521 as an unsigned value. Delays are written as entered.
            Sends("27=2", "26=3", "28=105", "29=205", "30=3", "31=4", "51=1", "50=1", "52=400", "53=600", "75=1", "74=2", "76=65521", "77=200");
            Reads("cbBuzzStyle1=auto", "CbBuzzWorkStyle1=in", "tbBuzzSp1_1=10.5", "tbBuzzSp2_1=20.5", "tbBuzzOndly1=3", "tbBuzzOffdly1=4",
                "CbBuzzWorkStyle3=low", "tbBuzzSp1_3=-1.5");
        }

        [Fact]
        public void InputAndOutputRanges()
        {
            Start();
            Pick("CbInputSt1", 2);
            string[] limits = { "textboxMinTIn", "textboxMaxTIn", "textboxMinRHIn", "textboxMaxRHIn", "textboxMinDpIn", "textboxMaxDPin",
                "textboxMinTOut", "textboxMaxTOut", "textboxMinRHout", "textboxMaxRHout", "textboxMinDPout", "textboxMaxDPout" };
            // Register order matches the limits array above, one register per box.
            int[] registers = { 37, 38, 61, 62, 85, 86, 17, 18, 41, 42, 65, 66 };
            // The boxes are filled with -20.5, -10.5, 0.5 and so on, rising by 10 each time.
            for (int i = 0; i < limits.Length; i++) Set(limits[i], (i * 10 - 20.5).ToString("0.0"));
            Click("button4");
            Sends("32=12", "56=11", "80=0");
            // Each value times ten is written as an unsigned 16-bit number. For example, -20.5
            // becomes -205, which is 65331.
            Sends(registers.Select((r, i) => r + "=" + (ushort)(i * 100 - 205)).ToArray());
            Reads(limits.Select((b, i) => b + "=" + (i * 10 - 20.5).ToString("0.0")).Concat(new[] { "CbInputSt1=0~10V" }).ToArray());
        }

        [Fact]
        public void InputTypes()
        {
            Start();
            Pick("CbInputSt1", 2);
            Pick("CbInputSt2", 1);
            Click("button10");
            // Input-type indices 2 and 1 are written as 12 and 11. The untouched third input is
            // written as 0 and read back as "none".
            Sends("32=12", "56=11", "80=0");
            Reads("CbInputSt1=0~10V", "CbInputSt2=4~20mA", "CbInputSt3=none");
        }

        [Fact]
        public void CheckedMistakesSendNothing()
        {
            Open();
            Click("BtWrite999");
            // Without an open port, the first click only shows a message.
            Assert.Equal(new[] { "please choose serial port,then open" }, boxes.Texts);

            SerialTests.ConnectAndRead(form, gauge);
            Click("button2");
            Assert.Equal("please enable write", boxes.Texts.Last());

            Get<CheckBox>("CcbEnToWrite").Checked = true;
            Assert.True(Ui.Pump(() => psys.trsindex == 255));
            // Turning off all three display switches must block the display write.
            foreach (string off in new[] { "RbshowSwitch_1", "RbshowSwitch_2", "RbshowSwitch_3" }) Get<RadioButton>(off).Checked = true;
            Click("button9");
            Assert.Equal("Error，No DisplaySwitch On", boxes.Texts.Last());

            Set("tbLedPwm", "101");
            Click("button11");
            Assert.Equal("pleast input corrent range", boxes.Texts.Last());

            // Work style 4 with two equal setpoints is rejected before anything is sent.
            Pick("CbBuzzWorkStyle2", 4);
            Set("tbBuzzSp1_2", "20");
            Set("tbBuzzSp2_2", "20");
            Click("button8");
            Assert.StartsWith("1, please enter the correct format", boxes.Texts.Last());

            // The wait gives any late send time to appear. Five messages in total means one per
            // mistaken click plus none extra, with no sequence started and no write reaching the
            // gauge.
            Ui.Wait(1000);
            Assert.Equal(5, boxes.Texts.Count);
            Assert.Equal(255, psys.trsindex);
            Assert.DoesNotContain("write", gauge.Log);
        }

        [Fact]
        public void AWriteTheGaugeDoesNotAnswerEndsTheSequence()
        {
            Start();
            // With the window's address set to 9, the unit write gets no answer from the gauge.
            Set("TbCurr485iD", "9");
            int sent = psys.TotalCount;
            Click("button12");
            Assert.True(Ui.Pump(() => boxes.Saw("timeout Error"), 15000));
            Assert.Equal(255, psys.trsindex);
            Ui.Wait(1500);
            // TotalCount rising by exactly one shows that the unanswered write is sent once and
            // not retried, even after waiting 1500 ms.
            Assert.Equal(sent + 1, psys.TotalCount);
            Assert.Equal(new[] { "timeout Error" }, boxes.Texts);
            Assert.DoesNotContain("write", gauge.Log);
        }
    }
}
