/*
 * Serves a serial-port device tool. Two static routines append lines to a log TextBox, one with a
 * timestamp and one without. CrcCheck and RXDCrcCheck compute the Modbus RTU CRC-16 (start 0xFFFF,
 * reflected polynomial 0xA001) over psys.TxdBuf and psys.rxdBuf. Jiema checks a received reply,
 * unpacks its big-endian 16-bit registers into psys.jiemaBuf, and then drives labels, selections
 * and enable states from that array, using the four model nibbles of register 0 as gates.
 * WriBigData_485 fills the start of psys.TxdBuf from the RS-485 settings controls, which Jiema
 * filled earlier. Menu and button handlers open dialogs, the data folder or the admin window.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Permissions;

namespace DP
{
    public partial class Form1
    {
        #region 函数部分

        #region 显示
        //     显示信息  
        public static void ShowInfo(TextBox txtInfo, string Info, bool IsNewLine)
        {
            // Each entry is the 24-hour time, a comma and the text, e.g. "14:05:09,ID:1", followed
            // by "\r"; IsNewLine adds Environment.NewLine after that.
            txtInfo.AppendText(System.DateTime.Now.ToString("HH:mm:ss") + "," + Info + "\r");

            if (IsNewLine)
            {
                txtInfo.AppendText(Environment.NewLine);    //插入换行符     
            }

            txtInfo.ScrollToCaret();  //设置当前滚动到文本的插入符号
        }

        //     显示信息  
        public static void ShowInfoNoTime(TextBox txtInfo, string Info, bool IsNewLine)
        {
            // Same as ShowInfo but without the time prefix, so the text is appended exactly as
            // given plus "\r".
            txtInfo.AppendText(Info + "\r");
            if (IsNewLine)
            {
                txtInfo.AppendText(Environment.NewLine);    //插入换行符     
            }

            txtInfo.ScrollToCaret();  //设置当前滚动到文本的插入符号
        }
        #endregion

        #region 操作串口函数
        /// <summary>
        /// Refreshes the status-bar clock on each timer tick.
        /// </summary>
        private void timerStatueShowTime_Tick(object sender, EventArgs e)
        {
            // "HH" is the 24-hour clock, so morning and evening times differ.
            toolStripStatusLabelTime.Text = "系统当前时间：" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Setting the interval on every tick fixes the period at one second after the first
            // tick, whatever interval the timer started with.
            timerStatueShowTime.Interval = 1000;
        }

        /// <summary>
        /// Computes the CRC over the first length bytes of psys.TxdBuf and stores it in
        /// TxdBuf[length] and TxdBuf[length + 1], so the buffer needs room for length + 2 bytes and
        /// the payload must be complete before the call.
        /// </summary>
        private void CrcCheck(int length)
        {
            ushort crc;
            int i = 0;
            int j = 0;

            // The register starts at 0xFFFF, and each data byte is XORed into its low byte before
            // eight shift steps.
            crc = 0XFFFF;
            for (i = 0; i < length; ++i)
            {
                crc ^= psys.TxdBuf[i];
                for (j = 0; j < 8; j++)
                {
                    // Reflected form: shift right one bit and XOR 0xA001 whenever the bit shifted
                    // out was 1.
                    if ((crc & 1) == 1)
                    {
                        crc = (ushort)((crc >> 1) ^ 0xa001);
                    }
                    else
                    {
                        crc = (ushort)(crc >> 1);
                    }
                }
            }
            // Swaps the two CRC bytes. For crc 0x1234, (0x12) + (0x123400) = 0x123412, and masking
            // gives 0x3412.
            i = (crc >> 8) + (crc << 8);
            i = i & 0xffff;
            crc = System.Convert.ToUInt16(i);
            // Writing the high byte of the swapped value first puts the original low byte first.
            // For 0x1234 this stores 0x34 and then 0x12, the low-byte-first order of Modbus RTU.
            psys.TxdBuf[length] = System.Convert.ToByte((crc >> 8) & 0xff);
            psys.TxdBuf[length + 1] = System.Convert.ToByte(crc & 0xff);
        }

        /// <summary>
        /// Recomputes the CRC over the first length bytes of psys.rxdBuf and compares it with the
        /// two bytes that follow. Returns 1 on a match and 0 otherwise; the buffer is not changed.
        /// </summary>
        private int RXDCrcCheck(uint length)
        {
            ushort crc;
            int i = 0;
            int j = 0;
            int received = 0;

            crc = 0XFFFF;
            for (i = 0; i < length; ++i)
            {
                crc ^= psys.rxdBuf[i];
                for (j = 0; j < 8; j++)
                {
                    if ((crc & 1) == 1)
                    {
                        crc = (ushort)((crc >> 1) ^ 0xa001);
                    }
                    else
                    {
                        crc = (ushort)(crc >> 1);
                    }
                }
            }
            // Same byte swap as in CrcCheck, so i holds the CRC with its low byte in the upper
            // position.
            i = (crc >> 8) + (crc << 8);
            i = i & 0xffff;
            crc = System.Convert.ToUInt16(i);
            // rxdBuf[length] is read as the high byte. For a CRC of 0x1234 the frame must carry
            // 0x34 and then 0x12 to give 0x3412 and match i.
            received = psys.rxdBuf[length] << 8;
            received = received | psys.rxdBuf[length + 1];
            if (received == i)//checkout
            {

                return 1;
            }
            return 0;
        }
        #endregion

        #endregion

        private void 数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            // Cuts the assembly path at its last backslash and appends data, so "dir\DP.exe"
            // becomes "dir\data\", which Explorer then opens.
            string ContentPath = asm.Location.Remove(asm.Location.LastIndexOf(@"\")) + @"\data\";
            Process.Start("explorer.exe", ContentPath);
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks this form until the about window closes.
            aboutForm about = new aboutForm();
            about.ShowDialog();
        }
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            help hlp = new help();
            hlp.ShowDialog();
        }


        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Calls the closing handler directly, passing an empty string as sender and null as
            // the event arguments.
            Form1_FormClosing("", null);
        }

        /// <summary>
        /// 一键写入按键
        /// </summary>
        private void BtWrite999_Click(object sender, EventArgs e)
        {
            SentCmd(5);
        }
        //管理员登录

        private void button7_Click(object sender, EventArgs e)
        {
            // Show(this) is modeless and makes this form the owner, so the three psys fields below
            // are reset while the admin window is already open.
            admin ad = new admin();
            ad.Show(this);
            psys.trsindex = 1;
            psys.TimeStep = 0;
            psys.trsindex2 = 0;
        }
        /// <summary>
        /// 解码
        /// </summary>
        private void Jiema()
        {
            int i, value;
            string sproductNum;
            int p1, p2, p3, p4;
            float disDp;


            // 245 covers the bytes before the CRC: a 3-byte header plus 121 registers × 2 bytes,
            // which gives 3 + 242 = 245. The call checks that many bytes against the CRC at
            // 245/246. A reply that fails the check leaves every control unchanged.
            if (RXDCrcCheck(245) == 0)
            {
                return;
            }

            // Register i is big-endian at rxdBuf[3 + 2i] and rxdBuf[4 + 2i]. For register 1, bytes
            // 5 and 6 of 0x01, 0x2C give 300. Every later step reads from jiemaBuf, not rxdBuf,
            // and each value falls in 0 to 65535.
            for (i = 0; i < psys.jiemaBuf.Length; i++)
            {
                value = psys.rxdBuf[3 + 2 * i] << 8;
                value += psys.rxdBuf[3 + 2 * i + 1];
                psys.jiemaBuf[i] = value;
            }

            #region  显示开关序号处理
            // psys.displaySwitch comes from register 33 of this frame before the radio buttons
            // are set from it.
            psys.displaySwitch = psys.jiemaBuf[33];
            // Each of bits 0 to 2 chooses one radio pair. A value of 5 (binary 101) turns on
            // RbshowSwitch1 and RbshowSwitch3, while pair 2 falls to RbshowSwitch_2.
            if ((psys.displaySwitch & 0x01) == 0)
            {
                RbshowSwitch1.Checked = false; RbshowSwitch_1.Checked = true;
            }
            else
            {
                RbshowSwitch1.Checked = true; RbshowSwitch_1.Checked = false;
            }

            if ((psys.displaySwitch & 0x02) == 0)
            {
                RbshowSwitch2.Checked = false; RbshowSwitch_2.Checked = true;
            }
            else
            {
                RbshowSwitch2.Checked = true; RbshowSwitch_2.Checked = false;
            }

            if ((psys.displaySwitch & 0x04) == 0)
            {
                RbshowSwitch3.Checked = false; RbshowSwitch_3.Checked = true;
            }
            else
            {
                RbshowSwitch3.Checked = true; RbshowSwitch_3.Checked = false;
            }

            // Register 35 selects rbRoll1 for 0 and rbRoll2 for 1; any other value leaves both
            // buttons as they were.
            switch (psys.jiemaBuf[35])
            {
                case 0:
                    rbRoll1.Checked = true;
                    break;
                case 1:
                    rbRoll2.Checked = true;
                    break;
                default: break;
            }

            // Register 36 is a fixed value mapped to a list position, e.g. 25 gives index 2.
            // Unlisted values select index 3, the entry used for 30.
            switch (psys.jiemaBuf[36])
            {
                case 10: cbDisDly.SelectedIndex = 0;
                    break;
                case 20: cbDisDly.SelectedIndex = 1;
                    break;
                case 25: cbDisDly.SelectedIndex = 2;
                    break;
                case 30: cbDisDly.SelectedIndex = 3;
                    break;
                case 40: cbDisDly.SelectedIndex = 4;
                    break;
                case 50: cbDisDly.SelectedIndex = 5;
                    break;
                case 100: cbDisDly.SelectedIndex = 6;
                    break;
                default:  cbDisDly.SelectedIndex = 3;
                    break;
            }
         #endregion
            #region  产品型号序号
            // Keeps the raw model register on psys before it is split into nibbles.
            psys.ReadProductno = System.Convert.ToUInt16(psys.jiemaBuf[0]);

            // Register 0 packs four nibbles, p1 to p4, which drive the enable rules for input, DP,
            // output and alarm below. For example, 0x1234 gives p1=1, p2=2, p3=3, p4=4. In
            // the shown model text a nibble value of 4 is printed as 8 for the first three
            // positions, but p1 to p3 keep the raw value.
            value = psys.jiemaBuf[0] >> 12;
            p1 = value;
            if (value == 4) value = 8;
            sproductNum = System.Convert.ToString(value);

            value = psys.jiemaBuf[0] >> 8 & 0x0f;
            p2 = value;
            if (value == 4) value = 8;
            sproductNum += System.Convert.ToString(value);

            value = psys.jiemaBuf[0] >> 4 & 0x0f;
            p3 = value;
            if (value == 4) value = 8;
            sproductNum += System.Convert.ToString(value);

            value = psys.jiemaBuf[0] & 0x0f;
            p4 = value;
            sproductNum += System.Convert.ToString(value);
            // The label gets "MFDP" and the four digits. For 0x1434 the text is "MFDP1834": p2 of
            // 4 is printed as 8, but p4 of 4 is not. A nibble above 9 prints two digits, e.g. 0xA
            // gives "10".
            labelProductNum.Text = "MFDP" + sproductNum;
            #endregion

            #region 显示的单位
            // Register 5 is used directly as an index only when it is 0 or 1; any other value
            // selects entry 0.
            if (psys.jiemaBuf[5] <= 1)
            {
                cbUnit1.SelectedIndex = psys.jiemaBuf[5];
            }
            else
            {
                cbUnit1.SelectedIndex = 0;
            }
            if (psys.jiemaBuf[6] <= 0)
            {
                cbUnit2.SelectedIndex = psys.jiemaBuf[6];
            }
            else
            {
                cbUnit2.SelectedIndex = 0;
            }

            // Register 7 is used directly for values 1 to 5; 0 and out-of-range values both select
            // entry 0.
            if ((psys.jiemaBuf[7] <= 5) && (psys.jiemaBuf[7] >= 1))
            {
                cbUnit3.SelectedIndex = psys.jiemaBuf[7];
            }
            else
            {
                cbUnit3.SelectedIndex = 0;
            }
            #endregion
            #region 当前数据
            // These labels are built with the unit text that this frame has just selected above.
            labelTdata.Text = Int32ToString2point(psys.jiemaBuf[1]) + cbUnit1.Text;
            labelRHdata.Text = Int32ToString2point(psys.jiemaBuf[2]) + cbUnit2.Text;

            // The register holds a signed DP scaled by register 4. The (short) cast
            // restores negatives: 0xFF38 with a divisor of 100 gives -200/100 = -2.00. A divisor
            // of 0 produces infinity or NaN instead of throwing. Divisors outside 1/100/1000/10000
            // leave the label unchanged.
            disDp = (float)Math.Round(((short)psys.jiemaBuf[3] * 1.0) / psys.jiemaBuf[4], 4);

            switch (psys.jiemaBuf[4])
            {
                // Divisors 1 and 100 both print two decimals, so a reading of 25 with divisor 1
                // shows "25.00".
                case 1:
                    labelDpdata.Text = Math.Round(disDp, 2).ToString("f2") + cbUnit3.Text;
                    break;
                case 100:
                    labelDpdata.Text = Math.Round(disDp, 2).ToString("f2") + cbUnit3.Text;
                    break;
                case 1000:
                    labelDpdata.Text = Math.Round(disDp, 3).ToString("f3") + cbUnit3.Text;
                    break;
                case 10000:
                    labelDpdata.Text = Math.Round(disDp, 4).ToString("f4") + cbUnit3.Text;
                    break;
            }
            #endregion
            #region 输入生效规则
            // Jiema never enables these three input combos; it only sets their selection from p1
            // and p2.
            comboBoxInput_Dp.Enabled = false;
            comboBoxInputT_RH.Enabled = false;
            comboBoxInputRH.Enabled = false;

            // p1 of 0 to 2 selects the T/RH input type, and a larger p1 selects entry 0. The RH
            // combo then mirrors whatever T/RH ended up with.
            if (p1 <= 2)
            {
                comboBoxInputT_RH.SelectedIndex = p1;
            }
            else
            {
                comboBoxInputT_RH.SelectedIndex = 0;
            }

            comboBoxInputRH.SelectedIndex = comboBoxInputT_RH.SelectedIndex;

            // Only p1 of 1 unlocks the T and RH input range boxes. Registers 32 and 56 then choose
            // index 1 when they equal 11 and index 2 for any other value. Every other p1 locks the
            // boxes and selects index 0.
            if (p1 == 1)
            {
                CbInputSt1.Enabled = true;
                CbInputSt2.Enabled = true;
                textboxMinTIn.Enabled = true;
                textboxMinRHIn.Enabled = true;
                textboxMaxTIn.Enabled = true;
                textboxMaxRHIn.Enabled = true;
                if (psys.jiemaBuf[32] == 11)
                {
                    CbInputSt1.SelectedIndex = 1;
                }
                else
                {
                    CbInputSt1.SelectedIndex = 2;
                }
                if (psys.jiemaBuf[56] == 11)
                {
                    CbInputSt2.SelectedIndex = 1;
                }
                else
                {
                    CbInputSt2.SelectedIndex = 2;
                }
            }
            else
            {
                CbInputSt1.Enabled = false;
                CbInputSt2.Enabled = false;
                textboxMinTIn.Enabled = false;
                textboxMinRHIn.Enabled = false;
                textboxMaxTIn.Enabled = false;
                textboxMaxRHIn.Enabled = false;
                CbInputSt1.SelectedIndex = 0;
                CbInputSt2.SelectedIndex = 0;

            }

            // p2 selects the DP input mode. Mode 1 unlocks the DP input range and reads register
            // 80 the same way as 32 and 56. Modes 2 and 3 enable the Dp control. Modes 0 and 4
            // leave everything locked. The default branch does not touch Dp.Enabled, so it keeps
            // its earlier state.
            comboBoxInput_Dp.SelectedIndex = p2;
            switch (p2)
            {
                case 0:
                    {
                        textboxMinDpIn.Enabled = false;
                        textboxMaxDPin.Enabled = false;
                        CbInputSt3.Enabled = false;
                        CbInputSt3.SelectedIndex = 0;
                        CbInputSt3.SelectedIndex = 0;
                        Dp.Enabled = false;
                        break;
                    }
                case 1:
                    {
                        CbInputSt3.Enabled = true;
                        textboxMaxDPin.Enabled = true;
                        textboxMinDpIn.Enabled = true;

                        if (psys.jiemaBuf[80] == 11)
                        {
                            CbInputSt3.SelectedIndex = 1;
                        }
                        else
                        {
                            CbInputSt3.SelectedIndex = 2;
                        }
                        Dp.Enabled = false;
                        break;
                    }
                case 2:
                    {
                        textboxMinDpIn.Enabled = false;
                        textboxMaxDPin.Enabled = false;
                        CbInputSt3.Enabled = false;
                        CbInputSt3.SelectedIndex = 0;
                        CbInputSt3.SelectedIndex = 0;
                        Dp.Enabled = true;
                        break;
                    }
                case 3:
                    {
                        textboxMinDpIn.Enabled = false;
                        textboxMaxDPin.Enabled = false;
                        CbInputSt3.Enabled = false;
                        CbInputSt3.SelectedIndex = 0;
                        CbInputSt3.SelectedIndex = 0;
                        Dp.Enabled = true;
                        break;
                    }
                case 4:
                    {
                        textboxMinDpIn.Enabled = false;
                        textboxMaxDPin.Enabled = false;
                        CbInputSt3.Enabled = false;
                        CbInputSt3.SelectedIndex = 0;
                        CbInputSt3.SelectedIndex = 0;
                        Dp.Enabled = false;
                        break;
                    }
                default:
                    {
                        textboxMinDpIn.Enabled = false;
                        textboxMaxDPin.Enabled = false;
                        CbInputSt3.Enabled = false;
                        CbInputSt3.SelectedIndex = 0;
                        CbInputSt3.SelectedIndex = 0;

                        break;
                    }
            }
            #endregion
            #region 输出生效规则
            // These three output combos stay disabled; the p3 switch below only picks their shown
            // entry.
            comboBoxOutput_T.Enabled = false;
            comboBoxOutput_Dp.Enabled = false;
            comboBoxOutput_Rh.Enabled = false;


            // p3 selects which analog output ranges can be edited: 1 enables DP only, 2
            // enables T/RH, 3 enables all, 4 uses entry 2, and any other value uses entry 3 with
            // everything disabled.
            switch (p3)
            {
                // p3 of 0 selects entry 0 in all three output combos and locks every output range
                // box.
                case 0:
                    {
                        textboxMinTOut.Enabled = false;
                        textboxMaxTOut.Enabled = false;
                        textboxMaxRHout.Enabled = false;
                        textboxMinRHout.Enabled = false;
                        textboxMaxDPout.Enabled = false;
                        textboxMinDPout.Enabled = false;
                        comboBoxOutput_Dp.SelectedIndex = 0;
                        comboBoxOutput_T.SelectedIndex = 0;
                        comboBoxOutput_Rh.SelectedIndex = 0;
                        break;
                    }
                case 1:
                    {
                        comboBoxOutput_Dp.SelectedIndex = 1;
                        comboBoxOutput_T.SelectedIndex = 0;
                        comboBoxOutput_Rh.SelectedIndex = 0;

                        textboxMinTOut.Enabled = false;
                        textboxMaxTOut.Enabled = false;
                        textboxMaxRHout.Enabled = false;
                        textboxMinRHout.Enabled = false;
                        textboxMaxDPout.Enabled = true;
                        textboxMinDPout.Enabled = true;

                        break;
                    }
                case 2:
                    {
                        comboBoxOutput_Dp.SelectedIndex = 0;
                        comboBoxOutput_T.SelectedIndex = 1;
                        comboBoxOutput_Rh.SelectedIndex = 1;

                        textboxMinTOut.Enabled = true;
                        textboxMaxTOut.Enabled = true;
                        textboxMaxRHout.Enabled = true;
                        textboxMinRHout.Enabled = true;
                        textboxMaxDPout.Enabled = false;
                        textboxMinDPout.Enabled = false;
                        break;
                    }
                case 3:
                    {
                        comboBoxOutput_Dp.SelectedIndex = 1;
                        comboBoxOutput_T.SelectedIndex = 1;
                        comboBoxOutput_Rh.SelectedIndex = 1;

                        textboxMinTOut.Enabled = true;
                        textboxMaxTOut.Enabled = true;
                        textboxMaxRHout.Enabled = true;
                        textboxMinRHout.Enabled = true;
                        textboxMaxDPout.Enabled = true;
                        textboxMinDPout.Enabled = true;
                        break;
                    }

                case 4:
                    {
                        comboBoxOutput_Dp.SelectedIndex = 2;
                        comboBoxOutput_T.SelectedIndex = 2;
                        comboBoxOutput_Rh.SelectedIndex = 2;
                        textboxMinTOut.Enabled = false;
                        textboxMaxTOut.Enabled = false;
                        textboxMaxRHout.Enabled = false;
                        textboxMinRHout.Enabled = false;
                        textboxMaxDPout.Enabled = false;
                        textboxMinDPout.Enabled = false;
                        break;
                    }
                default:
                    {
                        comboBoxOutput_Dp.SelectedIndex = 3;
                        comboBoxOutput_T.SelectedIndex = 3;
                        comboBoxOutput_Rh.SelectedIndex = 3;

                        textboxMinTOut.Enabled = false;
                        textboxMaxTOut.Enabled = false;
                        textboxMaxRHout.Enabled = false;
                        textboxMinRHout.Enabled = false;
                        textboxMaxDPout.Enabled = false;
                        textboxMinDPout.Enabled = false;
                        break;
                    }
            }
            #endregion
            #region 输出状态及警告方式
            // The three output-state combos and the three relay combos are locked here, and
            // nothing later in Jiema enables them.
            CbOutPut1.Enabled = false;
            CbOutPut2.Enabled = false;
            CbOutPut3.Enabled = false;
            comboxRly1.Enabled = false;
            comboxRly2.Enabled = false;
            comboxRly3.Enabled = false;


            // Alarm styles can only be edited when p4 is 1. Even then, the T/RH styles stay locked
            // when p1 is 0, and the DP style stays locked when p2 is 0.
            switch (p4)
            {
                case 0:
                    {
                        cbBuzzStyle1.Enabled = false;
                        cbBuzzStyle2.Enabled = false;
                        cbBuzzStyle3.Enabled = false;
                        cbBuzzStyle1.SelectedIndex = 0;
                        cbBuzzStyle2.SelectedIndex = 0;
                        cbBuzzStyle3.SelectedIndex = 0;

                        break;
                    }
                case 1:
                    {
                        if (p1 == 0)
                        {
                            cbBuzzStyle1.Enabled = false;
                            cbBuzzStyle2.Enabled = false;
                            cbBuzzStyle1.SelectedIndex = 0;
                            cbBuzzStyle2.SelectedIndex = 0;
                        }
                        else
                        {
                            // Registers 27 and 51 are used directly as list indexes for the T and
                            // RH alarm styles, and register 75 for DP below.
                            cbBuzzStyle1.SelectedIndex = psys.jiemaBuf[27];
                            cbBuzzStyle2.SelectedIndex = psys.jiemaBuf[51];
                            cbBuzzStyle1.Enabled = true;
                            cbBuzzStyle2.Enabled = true;
                        }


                        if (p2 == 0)
                        {
                            cbBuzzStyle3.SelectedIndex = 0;
                            cbBuzzStyle3.Enabled = false;
                        }
                        else
                        {
                            cbBuzzStyle3.SelectedIndex = psys.jiemaBuf[75];
                            cbBuzzStyle3.Enabled = true;
                        }

                        break;
                    }
                default:
                    {
                        cbBuzzStyle1.Enabled = false;
                        cbBuzzStyle2.Enabled = false;
                        cbBuzzStyle3.Enabled = false;
                        cbBuzzStyle1.SelectedIndex = 0;
                        cbBuzzStyle2.SelectedIndex = 0;
                        cbBuzzStyle3.SelectedIndex = 0;

                        break;
                    }
            }

            // Register 40 sets one shared state for all three output combos: 0 gives index 0, 11
            // gives 1, 12 gives 2 and any other value gives 3.
            if (psys.jiemaBuf[40] == 0)
            {
                CbOutPut1.SelectedIndex = 0;
                CbOutPut2.SelectedIndex = 0;
                CbOutPut3.SelectedIndex = 0;
            }
            else
            {
                if (psys.jiemaBuf[40] == 11)
                {
                    CbOutPut1.SelectedIndex = 1;
                    CbOutPut2.SelectedIndex = 1;
                    CbOutPut3.SelectedIndex = 1;

                }
                else
                {
                    if (psys.jiemaBuf[40] == 12)
                    {
                        CbOutPut1.SelectedIndex = 2;
                        CbOutPut2.SelectedIndex = 2;
                        CbOutPut3.SelectedIndex = 2;

                    }
                    else
                    {
                        CbOutPut1.SelectedIndex = 3;
                        CbOutPut2.SelectedIndex = 3;
                        CbOutPut3.SelectedIndex = 3;
                    }
                }
            }
            #endregion

            // The ADC readings go into psys only and are not shown on this form.
            psys.ADC1 = psys.jiemaBuf[58];
            psys.ADC2 = psys.jiemaBuf[59];
            psys.ADC3 = psys.jiemaBuf[60];

            // The baud rate is shown as the raw register number, e.g. 9600, and WriBigData_485
            // parses this same text back when it builds a frame.
            comboBoxBaud.Text = System.Convert.ToString(psys.jiemaBuf[10]);
            // Parity codes 0 to 2 map to the same index, and anything else falls back to 0.
            switch (psys.jiemaBuf[11])
            {
                case 0: comboBoxParity.SelectedIndex = 0;
                    break;
                case 1: comboBoxParity.SelectedIndex = 1;
                    break;
                case 2: comboBoxParity.SelectedIndex = 2;
                    break;
                default: comboBoxParity.SelectedIndex = 0;
                    break;
            }
            // Register 12 holds the stop-bit count: 1 selects index 0, 2 selects index 1, and
            // other values select 0.
            switch (psys.jiemaBuf[12])
            {
                case 1: comboBoxStopBits.SelectedIndex = 0;
                    break;
                case 2: comboBoxStopBits.SelectedIndex = 1;
                    break;

                default: comboBoxStopBits.SelectedIndex = 0;
                    break;
            }

            // Register 13 is logged and copied into both the current and the new ID boxes.
            // WriBigData_485 later converts both with Convert.ToByte, which accepts only 0 to 255.
            ShowInfo(textBoxMessage, "ID:" + System.Convert.ToString(psys.jiemaBuf[13]), true);
            TbCurr485iD.Text = System.Convert.ToString(psys.jiemaBuf[13]);
            tbNewId.Text = TbCurr485iD.Text;
            TbCurr485iD.Enabled = true;
            // The serial settings and the RS-485 status label are available only when p1, p2 or p3
            // equals 4, the nibble that the model text prints as 8.
            if (p1 == 4 || p2 == 4 || (p3 == 4))
            {
                comboBoxStopBits.Enabled = true;
                comboBoxParity.Enabled = true;
                comboBoxBaud.Enabled = true;
                lbRs485Stu.Visible = true;
            }
            else
            {
                comboBoxStopBits.Enabled = false;
                comboBoxParity.Enabled = false;
                comboBoxBaud.Enabled = false;
                lbRs485Stu.Visible = false;
            }

            ShowInfo(textBoxMessage, "V_I:" + System.Convert.ToString(psys.jiemaBuf[14]), true);
            // Register 57 sets the status text, which is visible only when the condition above
            // held. Values above 6 show the generic error text.
            switch (psys.jiemaBuf[57])
            {
                case 0: lbRs485Stu.Text = "";
                    break;
                case 1: lbRs485Stu.Text = "receiveing";
                    break;
                case 2: lbRs485Stu.Text = "CRC checked";
                    break;
                case 3: lbRs485Stu.Text = "Send";
                    break;
                case 4: lbRs485Stu.Text = "ok";
                    break;
                case 5: lbRs485Stu.Text = "error";
                    break;
                case 6: lbRs485Stu.Text = "end";
                    break;
                default: lbRs485Stu.Text = "unknow Error"; break;

            }


            // Values passed through Int32ToString go into range, set-point and alarm boxes, while
            // on-style and delay registers are shown as plain decimal numbers.
            textboxMinTOut.Text = Int32ToString(psys.jiemaBuf[17]);
            textboxMaxTOut.Text = Int32ToString(psys.jiemaBuf[18]);
            TbRly1OnStyle.Text = System.Convert.ToString(psys.jiemaBuf[20]);
            TbRly1Set1.Text = Int32ToString(psys.jiemaBuf[22]);
            TbRly1Set2.Text = Int32ToString(psys.jiemaBuf[23]);
            TbRly1DlyOn.Text = System.Convert.ToString(psys.jiemaBuf[24]);
            TbRly1DlyOff.Text = System.Convert.ToString(psys.jiemaBuf[25]);
            // Registers 26, 50 and 74 are used directly as list indexes for the three work-style
            // combos.
            CbBuzzWorkStyle1.SelectedIndex = psys.jiemaBuf[26];
            tbBuzzSp1_1.Text = Int32ToString(psys.jiemaBuf[28]);
            tbBuzzSp2_1.Text = Int32ToString(psys.jiemaBuf[29]);
            tbBuzzOndly1.Text = System.Convert.ToString(psys.jiemaBuf[30]);
            tbBuzzOffdly1.Text = System.Convert.ToString(psys.jiemaBuf[31]);
            textboxMinTIn.Text = Int32ToString(psys.jiemaBuf[37]);
            textboxMaxTIn.Text = Int32ToString(psys.jiemaBuf[38]);
            textboxMinRHout.Text = Int32ToString(psys.jiemaBuf[41]);
            textboxMaxRHout.Text = Int32ToString(psys.jiemaBuf[42]);
            TbRly2OnStyle.Text = System.Convert.ToString(psys.jiemaBuf[44]);
            TbRly2Set1.Text = Int32ToString(psys.jiemaBuf[46]);
            TbRly2Set2.Text = Int32ToString(psys.jiemaBuf[47]);
            TbRly2DlyOn.Text = System.Convert.ToString(psys.jiemaBuf[48]);
            TbRly2DlyOff.Text = System.Convert.ToString(psys.jiemaBuf[49]);
            CbBuzzWorkStyle2.SelectedIndex = psys.jiemaBuf[50];
            tbBuzzSp1_2.Text = Int32ToString(psys.jiemaBuf[52]);
            tbBuzzSp2_2.Text = Int32ToString(psys.jiemaBuf[53]);
            tbBuzzOndly2.Text = System.Convert.ToString(psys.jiemaBuf[54]);
            tbBuzzOffdly2.Text = System.Convert.ToString(psys.jiemaBuf[55]);
            textboxMinRHIn.Text = Int32ToString(psys.jiemaBuf[61]);
            textboxMaxRHIn.Text = Int32ToString(psys.jiemaBuf[62]);
            // Integer division drops the remainder, so a register value of 95 shows as "9".
            tbLedPwm.Text = System.Convert.ToString(psys.jiemaBuf[63] / 10);
            textboxMinDPout.Text = Int32ToString(psys.jiemaBuf[65]);
            textboxMaxDPout.Text = Int32ToString(psys.jiemaBuf[66]);
            TbRly3OnStyle.Text = System.Convert.ToString(psys.jiemaBuf[68]);
            TbRly3Set1.Text = Int32ToString(psys.jiemaBuf[70]);
            TbRly3Set2.Text = Int32ToString(psys.jiemaBuf[71]);
            TbRly3DlyOn.Text = System.Convert.ToString(psys.jiemaBuf[72]);
            TbRly3DlyOff.Text = System.Convert.ToString(psys.jiemaBuf[73]);
            CbBuzzWorkStyle3.SelectedIndex = psys.jiemaBuf[74];
            tbBuzzSp1_3.Text = Int32ToString(psys.jiemaBuf[76]);
            tbBuzzSp2_3.Text = Int32ToString(psys.jiemaBuf[77]);
            tbBuzzOndly3.Text = System.Convert.ToString(psys.jiemaBuf[78]);
            tbBuzzOffdly3.Text = System.Convert.ToString(psys.jiemaBuf[79]);
            textboxMinDpIn.Text = Int32ToString(psys.jiemaBuf[85]);
            textboxMaxDPin.Text = Int32ToString(psys.jiemaBuf[86]);
            // The calibration registers are kept as decimal strings on psys for later use;
            // registers 104 and 105 are only logged.
            psys.A1L = System.Convert.ToString(psys.jiemaBuf[98]);
            psys.A1M = System.Convert.ToString(psys.jiemaBuf[99]);
            psys.A1H = System.Convert.ToString(psys.jiemaBuf[100]);
            psys.V1L = System.Convert.ToString(psys.jiemaBuf[101]);
            psys.V1M = System.Convert.ToString(psys.jiemaBuf[102]);
            psys.V1H = System.Convert.ToString(psys.jiemaBuf[103]);
            ShowInfo(textBoxMessage, "显示开关:" + System.Convert.ToString(psys.jiemaBuf[104]), true);
            ShowInfo(textBoxMessage, ":"+System.Convert.ToString(psys.jiemaBuf[105]), true);
            psys.A2L = System.Convert.ToString(psys.jiemaBuf[106]);
            psys.A2M = System.Convert.ToString(psys.jiemaBuf[107]);
            psys.A2H = System.Convert.ToString(psys.jiemaBuf[108]);
            psys.V2L = System.Convert.ToString(psys.jiemaBuf[109]);
            psys.V2M = System.Convert.ToString(psys.jiemaBuf[110]);
            psys.V2H = System.Convert.ToString(psys.jiemaBuf[111]);
            psys.A3L = System.Convert.ToString(psys.jiemaBuf[114]);
            psys.A3M = System.Convert.ToString(psys.jiemaBuf[115]);
            psys.A3H = System.Convert.ToString(psys.jiemaBuf[116]);
            psys.V3L = System.Convert.ToString(psys.jiemaBuf[117]);
            psys.V3M = System.Convert.ToString(psys.jiemaBuf[118]);
            psys.V3H = System.Convert.ToString(psys.jiemaBuf[119]);
            // Register 120 is the calibration state. For state 0, register 39 refines the text: 0
            // means voltage, 1 means current, and other values keep the generic output text.
            // Values above 4 leave psys.TrsCalstu unchanged.
            switch (psys.jiemaBuf[120])
            {
                case 0:
                    ShowInfo(textBoxMessage, "当前为输出校准状态", true);
                    psys.TrsCalstu = "当前为输出校准";
                    if (psys.jiemaBuf[39] == 0)
                    {
                        psys.TrsCalstu = "当前为电压输出校准";
                    }
                    else
                    {
                        if (psys.jiemaBuf[39] == 1)
                        {
                            psys.TrsCalstu = "当前为电流输出校准";
                        }
                    }
                    break;
                case 1:
                    ShowInfo(textBoxMessage, "当前为输入校准状态", true);
                    psys.TrsCalstu = "当前为电压输入校准";
                    break;
                case 2:
                    ShowInfo(textBoxMessage, "当前为输入校准状态", true);
                    psys.TrsCalstu = "当前为电流输入校准";
                    break;
                case 3:
                    psys.TrsCalstu = "错误";
                    break;
                case 4:
                    psys.TrsCalstu = "当前不允许标定";
                    break;
            }
            // Stores the raw calibration state on psys alongside the text.
            psys.Modbus120 = psys.jiemaBuf[120];
            tbadj1.Text = Int32ToString(psys.jiemaBuf[19]);
            tbadj2.Text = Int32ToString(psys.jiemaBuf[43]);
            tbadj3.Text = Int32ToString(psys.jiemaBuf[67]);

            psys.adjdp = psys.jiemaBuf[81];
            psys.dpAutoRange = psys.jiemaBuf[9];


            psys.cleanSound = psys.jiemaBuf[34];

            // Listed register values select a fixed entry, e.g. 50 selects index 2. Any other
            // value is written as tenths, so 25 becomes "2.5" and 7 becomes "0.7".
            switch (psys.jiemaBuf[82])
            {
                case 5: CbUpYaliTime.SelectedIndex = 0;
                    break;
                case 10: CbUpYaliTime.SelectedIndex = 1;
                    break;
                case 50: CbUpYaliTime.SelectedIndex = 2;
                    break;
                case 100: CbUpYaliTime.SelectedIndex = 3;
                    break;
                case 300: CbUpYaliTime.SelectedIndex = 4;
                    break;
                default: CbUpYaliTime.Text = System.Convert.ToString(psys.jiemaBuf[82] / 10) + "."
                        + System.Convert.ToString(psys.jiemaBuf[82] % 10);
                    break;
            }

        }

        private void textBox37_TextChanged(object sender, EventArgs e)
        {
            // Shows the calibration and log buttons once the text is exactly "."; this handler
            // never hides them again.
            if (tbPassWord.Text == ".")
            {
                BtCalibration.Visible = true;
                btlog.Visible = true;
            }
        }


        /// <summary>
        /// Fills bytes 0 to 10 of psys.TxdBuf from the form. Nothing here appends a CRC or sends
        /// the frame, so CrcCheck and the send step must follow.
        /// </summary>
        private void WriBigData_485(int length)
        {
            // Byte 0 addresses the device by its current ID, and byte 10 carries the new ID.
            // Convert.ToByte throws on text outside 0 to 255, before anything is sent.
            psys.TxdBuf[0] = System.Convert.ToByte(TbCurr485iD.Text);
            psys.TxdBuf[1] = 0x55;
            psys.TxdBuf[2] = 0xBB;
            // Only the low byte of length is kept, so 300 (0x12C) is sent as 44 (0x2C).
            psys.TxdBuf[3] = System.Convert.ToByte(length & 0xFF);
            // ToUInt16 takes baud rates up to 65535, such as 38400 and 57600; a larger text throws
            // before anything is sent.
            psys.TxdBuf[4] = System.Convert.ToByte((System.Convert.ToUInt16(comboBoxBaud.Text)) >> 8);
            // The baud rate goes out big-endian: 9600 (0x2580) becomes 0x25 and then 0x80.
            psys.TxdBuf[5] = System.Convert.ToByte((System.Convert.ToUInt16(comboBoxBaud.Text)) & 0xff);

            // Parity is sent as its list index in two bytes, so index 2 gives 0x00, 0x02.
            psys.TxdBuf[6] = System.Convert.ToByte(comboBoxParity.SelectedIndex >> 8);
            psys.TxdBuf[7] = System.Convert.ToByte(comboBoxParity.SelectedIndex);
            // The stop-bit text is parsed as a number, so "2" gives 0x00, 0x02.
            psys.TxdBuf[8] = System.Convert.ToByte((System.Convert.ToInt16(comboBoxStopBits.Text)) >> 8);
            psys.TxdBuf[9] = System.Convert.ToByte((System.Convert.ToInt16(comboBoxStopBits.Text)) & 0xff);
            psys.TxdBuf[10] = System.Convert.ToByte(tbNewId.Text);
        }
    }
}
