/*
 * Polls a device and sends configuration commands to it over a serial port, driven by a timer
 * through a step counter held in psys.TimeStep. Step 1 builds an 8-byte (or longer) frame from
 * psys.trsindex, which picks the command, and psys.trsindex2, which picks the sub-step of a
 * command with several writes, and then writes it. Steps 2 to 5 wait for the reply, check it, and
 * either count an error or apply the result. serialPort1_DataReceived fills psys.rxdBuf and raises
 * psys.IsRxdOk, and the tick reads both, so the two handlers share SendCt, IsRxdOk, rxdBuf and
 * uartRxdLength. The connect button sets up the port and starts the timer at step 0 with trsindex
 * 0, the cyclic read.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace DP
{
    public partial class Form1 : Form
    {      
        /// <summary>
        /// Each tick advances one step of the exchange cycle 0 → 1 → 2 → 3 or 4 → 5 or 6 → 0. A
        /// full exchange therefore spans several ticks: at least five in step 1 and one or more in
        /// step 2, plus one each for the check, the result and the reset. trsindex 250 and 255 park
        /// the machine in step 1 without sending anything.
        /// </summary>
        private void timerSerial_Tick(object sender, EventArgs e)
        {
           // roll is used only by trsindex 11 sub-step 1, and index only by trsindex 20.
           Int32 roll, index;
           // This runs before the port check, so tbNewId follows CcbEnToWrite even while the port
           // is closed. A successful trsindex 17, 18 or 19 unchecks CcbEnToWrite, and the next
           // tick then greys tbNewId out again.
           if (CcbEnToWrite.Checked == false)
           {
               tbNewId.Enabled = false;
           }
           else
           {
               tbNewId.Enabled = true;
           }

           // TimeStep is left as it is while the port is closed. Opening the port through the
           // button resets it to 0.
           if (!serialPort1.IsOpen) //关闭时不显示接收
           {
                return;
            }

            // An exception anywhere in the steps lands in the catch at the end, which stops the
            // timer. Examples are Convert.ToByte on address text that is not a number from 0 to
            // 255, or a value whose high byte is above 255.
            try
            {

               // The steps are 0 to prepare, 1 to wait and send, 2 to wait for a reply, 3 to check
               // it, 4 for failure, 5 for success and 6 to restart.
               switch (psys.TimeStep)
                {
                    // Step 0 only resets the send counter and clears stale input. The frame itself
                    // is built in step 1.
                    case 0:                      
                        {
                            psys.SendCt = 0;
                            psys.TimeStep = 1;
                            psys.TxdBuf[0] = 0xff;
                            psys.TxdBuf[1] = 0xff;
                            // DataReceived reads exactly uartRxdLength bytes, so any extra bytes
                            // of a previous reply stay in the driver buffer until they are
                            // discarded here.
                            serialPort1.DiscardInBuffer();
                        }
                        break;
                    case 1:
                        {
                            // The pre-increment means the frame goes out on the fifth tick spent
                            // in step 1. SendCt runs 1, 2, 3, 4, 5 and sends at 5. DataReceived
                            // also zeroes SendCt, so stray incoming bytes push the send back.
                            if ((++psys.SendCt) >= 5)
                            {
                                // The input is cleared again just before sending, so step 2 only
                                // counts bytes that arrive after this frame.
                                serialPort1.DiscardInBuffer();
                                psys.SendCt = 0;
                                // The indicator stays black while a request is outstanding. Step 5
                                // turns it green on a good reply.
                                pictureBox2.BackColor = Color.Black;
                                // trsindex 0 is the repeating read. The other values are one-shot
                                // commands, and step 5 returns them to 0 on success. Step 4 sets
                                // 255 on failure.
                                switch (psys.trsindex)//trsindex 自动读数寄存器
                                {
                                    // Returning here skips the write, the TimeStep change and the
                                    // IsRxdOk reset. The machine stays in step 1 with SendCt at 0
                                    // and re-checks trsindex every fifth tick.
                                    case 250:
                                        { 
                                        }
                                        return;
                                    case 255:
                                        {
                                           
                                        }
                                        return;
                                    case 0:
                                        {
                                            // Until TryCnt reaches 30 the read goes to address
                                            // 0xff instead of the configured id. After the connect
                                            // button sets TryCnt to 0, the first 30 reads use
                                            // 0xff; step 6 then pins TryCnt at 35. Step 3 compares
                                            // the reply's first byte against whatever address was
                                            // sent, 0xff included.
                                            if (psys.TryCnt >= 30)
                                            {
                                                psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                            }
                                            else
                                            {
                                                psys.TxdBuf[0] = 0xff;
                                            };
                                            // In the Modbus RTU layout this frame uses, it is
                                            // function 0x03 reading from register 0x0000 a count
                                            // of 0x0079, that is 121 registers. The reply is
                                            // address, function and byte count (3 bytes), then 121
                                            // × 2 = 242 data bytes, then 2 CRC bytes, which totals
                                            // 247.
                                            psys.TxdBuf[1] = 0x03;
                                            psys.TxdBuf[2] = 0x00;
                                            psys.TxdBuf[3] = 0x00;
                                            psys.TxdBuf[4] = 0x00;
                                            psys.TxdBuf[5] = 0x79;
                                            psys.uartRxdLength = 247;
                                            psys.TxdLength = 8;
                                            // CrcCheck is given 6, the count of bytes ahead of the
                                            // last two of the 8-byte frame.
                                            CrcCheck(psys.TxdLength - 2);
                                            ShowInfo(textBoxMessage, "发送全读命令", false);
                                        }
                                        break;
                                    case 1:
                                        {
                                            // From here on every command goes to the id typed in
                                            // TbCurr485iD, whatever TryCnt holds.
                                            psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                            // Function 0x06 writes one register: bytes 2–3 are the
                                            // register address and bytes 4–5 the value, high byte
                                            // first.
                                            psys.TxdBuf[1] = 0x06;
                                            psys.TxdBuf[2] = 0x00;
                                            psys.TxdBuf[3] = 0x0e;
                                            psys.TxdBuf[4] = 0x4c;
                                            psys.TxdBuf[5] = 0x26;
                                            // Only 7 bytes are awaited. DataReceived flags the
                                            // reply as soon as 7 are buffered, and any further
                                            // byte is discarded at the start of the next cycle.
                                            psys.uartRxdLength = 7;
                                            psys.TxdLength = 8;
                                            CrcCheck(psys.TxdLength - 2);
                                            ShowInfo(textBoxMessage, "进入工厂设置", false);
                                        }
                                        break;
                                    case 2:
                                        {
                                            psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                            psys.TxdBuf[1] = 0x06;
                                            psys.TxdBuf[2] = 0x00;
                                            // This command takes up to four exchanges. Step 5
                                            // advances trsindex2 from 0 to 3 after each good
                                            // reply, and the next cycle sends the next register.
                                            switch (psys.trsindex2)
                                            {
                                                case 0:
                                                    {
                                                        psys.TxdBuf[3] = 0x00;
                                                        // The model number is sent high byte first. For
                                                        // example, 0x0102 gives bytes 0x01 and 0x02. A value
                                                        // above 0xFFFF makes the high byte exceed 255,
                                                        // Convert.ToByte throws, and the timer stops.
                                                        psys.TxdBuf[4] = Convert.ToByte(psys.ProductSetnum >> 8);
                                                        psys.TxdBuf[5] = Convert.ToByte(psys.ProductSetnum & 0xff);
                                                        ShowInfo(textBoxMessage, "发送修改型号命令", false);
                                                    }break;
                                                case 1:
                                                    {
                                                        // Registers 0x20, 0x38 and 0x50 are 0x18 apart, one
                                                        // per channel. trsindex 20 writes the same three
                                                        // registers from the combo boxes instead of from
                                                        // psys.
                                                        psys.TxdBuf[3] = 0x20;
                                                        psys.TxdBuf[4] = 0x00;
                                                        // inputstyle1 to 3 must fit in one byte, because the
                                                        // high byte is always sent as 0.
                                                        psys.TxdBuf[5] = Convert.ToByte(psys.inputstyle1);
                                                        ShowInfo(textBoxMessage, "发送修改型号命令1", false);
                                                    }
                                                        break;
                                                case 2:
                                                    {
                                                        psys.TxdBuf[3] = 0x38;
                                                        psys.TxdBuf[4] = 0x00;
                                                        psys.TxdBuf[5] = Convert.ToByte(psys.inputstyle2);
                                                        ShowInfo(textBoxMessage, "发送修改型号命令2", false);
                                                    }   
                                                        break;
                                                case 3:
                                                    {
                                                        psys.TxdBuf[3] = 0x50;
                                                        psys.TxdBuf[4] = 0x00;
                                                        psys.TxdBuf[5] = Convert.ToByte(psys.inputstyle3);
                                                        ShowInfo(textBoxMessage, "发送修改型号命令3", false);
                                                    }
                                                        break;
                                            }
                                            // These settings are shared by all four sub-steps. A
                                            // trsindex2 outside 0–3 leaves bytes 3–5 as the
                                            // previous frame had them.
                                            psys.uartRxdLength = 7;
                                            psys.TxdLength = 8;
                                            CrcCheck(psys.TxdLength - 2);
                                        }
                                        break;
                                    case 3:
                                        {
                                            psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                            psys.TxdBuf[1] = 0x06;
                                            psys.TxdBuf[2] = 0x00;
                                            psys.TxdBuf[3] = 0x78;
                                            // Caldata goes to register 0x78, which is 120 in
                                            // decimal. On success, step 5 copies the same two
                                            // bytes back into psys.Modbus120.
                                            psys.TxdBuf[4] = Convert.ToByte(psys.Caldata >> 8);
                                            psys.TxdBuf[5] = Convert.ToByte(psys.Caldata & 0xff);
                                            psys.uartRxdLength = 7;
                                            psys.TxdLength = 8;
                                            CrcCheck(psys.TxdLength - 2);
                                            ShowInfo(textBoxMessage, "切换状态", false);
                                        }
                                        break;
                                    case 4:
                                        {
                                            psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                            psys.TxdBuf[1] = 0x06;
                                            psys.TxdBuf[2] = 0x00;
                                            // 0xf is register 0x0F. trsindex 5 writes the same
                                            // register with a different value.
                                            psys.TxdBuf[3] = 0xf;
                                            psys.TxdBuf[4] = 0x04;
                                            psys.TxdBuf[5] = 0xd2;
                                            psys.uartRxdLength = 7;
                                            psys.TxdLength = 8;
                                            CrcCheck(psys.TxdLength - 2);
                                            ShowInfo(textBoxMessage, "清零", false);
                                        }
                                        break;
                                    case 5:
                                        {
                                            psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                            psys.TxdBuf[1] = 0x06;
                                            psys.TxdBuf[2] = 0x00;
                                            psys.TxdBuf[3] = 0xf;
                                            psys.TxdBuf[4] = 0x55;
                                            psys.TxdBuf[5] = 0x55;
                                            psys.uartRxdLength = 7;
                                            psys.TxdLength = 8;
                                            CrcCheck(psys.TxdLength - 2);
                                            ShowInfo(textBoxMessage, "恢复出厂", false);
                                        }
                                        break;
                                    case 6:
                                        {
                                            psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                            psys.TxdBuf[1] = 0x06;
                                            psys.TxdBuf[2] = 0x00;
                                            // 0xe is register 0x0E, the same register trsindex 1
                                            // writes, again with a different value.
                                            psys.TxdBuf[3] = 0xe;
                                            psys.TxdBuf[4] = 0x4d;
                                            psys.TxdBuf[5] = 0x6a;
                                            psys.uartRxdLength = 7;
                                            psys.TxdLength = 8;
                                            CrcCheck(psys.TxdLength - 2);
                                            ShowInfo(textBoxMessage, "清除设置", false);
                                        }
                                        break;
                                    case 7:
                                        {
                                            // CalOutput supplies the frame bytes. This branch does
                                            // not call CrcCheck, so the 8 bytes go out as
                                            // CalOutput leaves them in TxdBuf.
                                            CalOutput();
                                            psys.TxdLength = 8;
                                            // This command expects an 8-byte reply, unlike the 7
                                            // bytes of the single-register writes above.
                                            psys.uartRxdLength = 8;
                                            ShowInfo(textBoxMessage, "输出标定", false);
                                        }
                                        break;
                                    case 8:
                                        {
                                            // As with trsindex 7, CalAds1115input supplies the
                                            // whole frame, and no CrcCheck is called here.
                                            CalAds1115input();
                                            psys.TxdLength = 8;
                                            psys.uartRxdLength = 8;
                                            ShowInfo(textBoxMessage, "输入标定", false);
                                        } break;
                                    case 9:
                                        {
                                            
                                        }
                                        break;
                                    case 10:
                                        {
                                            psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                            psys.TxdBuf[1] = 0x06;
                                            psys.TxdBuf[2] = 0x00;
                                            // Register 0x22 is written with the value 0x0000.
                                            psys.TxdBuf[3] = 0x22;
                                            psys.TxdBuf[4] = 0x00;
                                            psys.TxdBuf[5] = 0x00;
                                            psys.uartRxdLength = 7;
                                            psys.TxdLength = 8;
                                            CrcCheck(psys.TxdLength - 2);
                                            ShowInfo(textBoxMessage, "清除报警", false);
                                        }
                                        break;
                                    case 11:
                                        // This command takes three exchanges: register 0x21 for
                                        // the display switch, 0x23 for the roll choice and 0x24
                                        // for the delay. Step 5 moves trsindex2 from 0 to 2.
                                        switch (psys.trsindex2)
                                        {
                                            case 0:
                                                {
                                                    psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                                    psys.TxdBuf[1] = 0x06;
                                                    psys.TxdBuf[2] = 0x00;
                                                    psys.TxdBuf[3] = 0x21;
                                                    psys.TxdBuf[4] = 0x00;
                                                    // displaySwitch must fit in one byte, because the
                                                    // high byte is always sent as 0.
                                                    psys.TxdBuf[5] = Convert.ToByte(psys.displaySwitch);
                                                    psys.uartRxdLength = 7;
                                                    psys.TxdLength = 8;
                                                    CrcCheck(psys.TxdLength - 2);
                                                    ShowInfo(textBoxMessage, "设置显示", false);

                                                }
                                              break;
                                            case 1:
                                                {                                                                            
                                                    {
                                                        roll = 0;
                                                        // roll stays 0 unless rbRoll2 is checked, so having
                                                        // neither button checked sends 0, the same as
                                                        // rbRoll1.
                                                        if (rbRoll1.Checked == true)
                                                        {
                                                            roll = 0;
                                                        }
                                                        else if (rbRoll2.Checked == true)
                                                        {
                                                            roll = 1;
                                                        }
                                                        psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                                        psys.TxdBuf[1] = 0x06;
                                                        psys.TxdBuf[2] = 0x00;
                                                        psys.TxdBuf[3] = 0x23;
                                                        psys.TxdBuf[4] = 0x00;
                                                        psys.TxdBuf[5] = Convert.ToByte(roll);
                                                        psys.uartRxdLength = 7;
                                                        psys.TxdLength = 8;
                                                        CrcCheck(psys.TxdLength - 2);
                                                        ShowInfo(textBoxMessage, "设置ROll", false);
                                                    }
                                                }break;


                                            case 2:
                                                {
                                                    psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                                    psys.TxdBuf[1] = 0x06;
                                                    psys.TxdBuf[2] = 0x00;
                                                    psys.TxdBuf[3] = 0x24;
                                                    // TOTxdBuf is given positions 4 and 5, the value
                                                    // bytes of the frame. The value comes from the text
                                                    // of cbDisDly. This sub-step logs nothing to
                                                    // textBoxMessage.
                                                    TOTxdBuf(4, 5, stringToint16(cbDisDly.Text, 1));
                                                    psys.uartRxdLength = 7;
                                                    psys.TxdLength = 8;
                                                    CrcCheck(psys.TxdLength - 2);
                                                }
                                                break;
                                            

                                        }
                                        break;

                                    case 12:
                                        {
                                            psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                            psys.TxdBuf[1] = 0x06;
                                            psys.TxdBuf[2] = 0x00;
                                            psys.TxdBuf[3] = 0x52;
                                            // This is a single write to register 0x52, with the
                                            // value parsed from CbUpYaliTime.
                                            TOTxdBuf(4, 5, stringToint16(CbUpYaliTime.Text, 1));
                                            psys.uartRxdLength = 7;
                                            psys.TxdLength = 8;
                                            CrcCheck(psys.TxdLength - 2);
                                            ShowInfo(textBoxMessage, "设置刷新时间", false);
                                        }
                                        break;
                                    case 13: //修改dp和自动清零
                                        // This command takes two exchanges: register 0x51 for the
                                        // dp value, then 0x09 for the auto-zero range.
                                        switch (psys.trsindex2)
                                        {
                                            case 0:
                                                {
                                                    psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                                    psys.TxdBuf[1] = 0x06;
                                                    psys.TxdBuf[2] = 0x00;
                                                    psys.TxdBuf[3] = 0x51;
                                                    // Masking with 0xffff keeps a negative adjdp in
                                                    // range. For example, −5 becomes 0xFFFB, so the
                                                    // bytes sent are 0xFF and 0xFB.
                                                    psys.TxdBuf[4] = Convert.ToByte((psys.adjdp & 0xffff) >> 8);
                                                    psys.TxdBuf[5] = Convert.ToByte((psys.adjdp & 0xffff) & (0xff));
                                                    ShowInfo(textBoxMessage, "修改dp", false);
                                                }
                                                break;
                                            case 1:
                                                {
                                                    psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                                    psys.TxdBuf[1] = 0x06;
                                                    psys.TxdBuf[2] = 0x00;
                                                    psys.TxdBuf[3] = 0x09;
                                                    // dpAutoRange is not masked, so it must lie between
                                                    // 0 and 65535. A negative value gives a negative
                                                    // high byte, Convert.ToByte throws, and the timer
                                                    // stops.
                                                    psys.TxdBuf[4] = Convert.ToByte(psys.dpAutoRange >> 8);
                                                    psys.TxdBuf[5] = Convert.ToByte(psys.dpAutoRange & 0xff);
                                                    ShowInfo(textBoxMessage, "修改自动清零", false);
                                                }
                                                break;
                                        }
                                        // This tail is shared by both sub-steps, so the lengths
                                        // and CRC are set once after the inner switch.
                                        psys.uartRxdLength = 7;
                                        psys.TxdLength = 8;
                                        CrcCheck(psys.TxdLength - 2);
                                        break;
                                    case 14: //背光亮度pwm
                                        {
                                            psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                            psys.TxdBuf[1] = 0x06;
                                            psys.TxdBuf[2] = 0x00;
                                            psys.TxdBuf[3] = 0x3F;
                                            // This is a single write to register 0x3F. Unlike the
                                            // other stringToint16 calls, its second argument here
                                            // is 2.
                                            TOTxdBuf(4, 5, stringToint16(tbLedPwm.Text, 2));
                                            ShowInfo(textBoxMessage, "改背光PWM", false);
                                            psys.uartRxdLength = 7;
                                            psys.TxdLength = 8;
                                            CrcCheck(psys.TxdLength - 2);
                                        }
                                        break;
                                    case 15://设置单位
                                        // This command takes three exchanges, one per channel, to
                                        // registers 0x05, 0x06 and 0x07. None of them logs to
                                        // textBoxMessage.
                                        switch (psys.trsindex2)
                                        {
                                            case 0:
                                                {
                                                    psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                                    psys.TxdBuf[1] = 0x06;
                                                    psys.TxdBuf[2] = 0x00;
                                                    psys.TxdBuf[3] = 0x05;
                                                    // The selected list position is sent as the unit
                                                    // code. With nothing selected, SelectedIndex is −1,
                                                    // −1 >> 8 stays −1, and Convert.ToByte throws, which
                                                    // stops the timer. A unit must therefore be chosen
                                                    // in each box before this runs.
                                                    psys.TxdBuf[4] = Convert.ToByte(cbUnit1.SelectedIndex >> 8);
                                                    psys.TxdBuf[5] = Convert.ToByte(cbUnit1.SelectedIndex & 0xff);
                                                    psys.uartRxdLength = 7;
                                                    psys.TxdLength = 8;
                                                    CrcCheck(psys.TxdLength - 2);
                                                }
                                                break;
                                            case 1:
                                                {
                                                    psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                                    psys.TxdBuf[1] = 0x06;
                                                    psys.TxdBuf[2] = 0x00;
                                                    psys.TxdBuf[3] = 0x06;
                                                    psys.TxdBuf[4] = Convert.ToByte(cbUnit2.SelectedIndex >> 8);
                                                    psys.TxdBuf[5] = Convert.ToByte(cbUnit2.SelectedIndex & 0xff);
                                                    psys.uartRxdLength = 7;
                                                    psys.TxdLength = 8;
                                                    CrcCheck(psys.TxdLength - 2);
                                                }
                                                break;
                                            case 2:
                                                {
                                                    psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                                    psys.TxdBuf[1] = 0x06;
                                                    psys.TxdBuf[2] = 0x00;
                                                    psys.TxdBuf[3] = 0x07;
                                                    psys.TxdBuf[4] = Convert.ToByte(cbUnit3.SelectedIndex >> 8);
                                                    psys.TxdBuf[5] = Convert.ToByte(cbUnit3.SelectedIndex & 0xff);
                                                    psys.uartRxdLength = 7;
                                                    psys.TxdLength = 8;
                                                    CrcCheck(psys.TxdLength - 2);
                                                }
                                                break;
                                        }
                                        break;
                                        case 16://设置系数
                                        {
                                            // The address and function bytes are set once before
                                            // the inner switch. Coefficient registers 0x13, 0x2B
                                            // and 0x43 are 0x18 apart, the same spacing as the
                                            // input-style registers.
                                            psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                            psys.TxdBuf[1] = 0x06;
                                            psys.TxdBuf[2] = 0x00;
                                            switch (psys.trsindex2)
                                            {
                                                case 0:
                                                    {
                                                        psys.TxdBuf[3] = 0x13;
                                                        TOTxdBuf(4, 5, stringToint16(tbadj1.Text, 1));
                                                         ShowInfo(textBoxMessage, "修改1", false);
                                                    }
                                                    break;
                                                case 1:
                                                    {
                                                        psys.TxdBuf[3] = 0x2b;
                                                        TOTxdBuf(4, 5, stringToint16(tbadj2.Text, 1));
                                                         ShowInfo(textBoxMessage, "修改2", false);
                                                    }
                                                    break;
                                                case 2:
                                                    {
                                                        psys.TxdBuf[3] = 0x43;
                                                        TOTxdBuf(4, 5, stringToint16(tbadj3.Text, 1));
                                                         ShowInfo(textBoxMessage, "修改3", false);
                                                    }
                                                        break;
                                            }                                           
                                            psys.uartRxdLength = 7;
                                            psys.TxdLength = 8;
                                            CrcCheck(psys.TxdLength - 2);
                                        }
                                        break;
                                    case 17:
                                        {
                                            // TxdLength is set before WriBigData_485 runs, so the
                                            // helper receives the 13-byte length. CrcCheck then
                                            // gets 11, the count of bytes ahead of the last two.
                                            psys.TxdLength = 13;
                                            WriBigData_485(psys.TxdLength);
                                            // The reply is awaited as 8 bytes, whatever length the
                                            // frame has.
                                            psys.uartRxdLength = 8;
                                            CrcCheck(psys.TxdLength - 2);
                                            ShowInfo(textBoxMessage, "批写485", false);
                                        }
                                        break;
                                    case 18:
                                        {
                                            psys.TxdLength = 36;
                                            // Here the frame is 36 bytes long, and CrcCheck gets
                                            // 34. The reply is still awaited as 8 bytes.
                                            WriBigData_Buzz(psys.TxdLength);
                                            psys.uartRxdLength = 8;
                                            CrcCheck(psys.TxdLength - 2);
                                            ShowInfo(textBoxMessage, "批写buzz", false);
                                        }
                                        break;
                                    case 19:
                                        {
                                            // Here the frame is 33 bytes long, and CrcCheck gets
                                            // 31.
                                            psys.TxdLength = 33;
                                            WriteBigData_Lc(psys.TxdLength);
                                            psys.uartRxdLength = 8;
                                            CrcCheck(psys.TxdLength - 2);
                                            ShowInfo(textBoxMessage, "批写lc", false);
                                        }
                                        break;
                                    case 20:
                                        // This command takes three exchanges, one per input
                                        // channel, to registers 0x20, 0x38 and 0x50. Each sub-step
                                        // reads its own combo box.
                                        switch (psys.trsindex2)
                                        {
                                            case 0:
                                                {
                                                    // The combo box index maps to the input-type code
                                                    // the gauge uses: 0 → 0, 1 → 11, 2 → 12. Any other
                                                    // index, including −1 when nothing is selected,
                                                    // sends 11, that is 4~20mA.
                                                    index = CbInputSt1.SelectedIndex;
                                                    switch (index)
                                                    {
                                                        case 0:
                                                            index = 0;
                                                            break;
                                                        case 1:
                                                            index = 11;
                                                            break;
                                                        case 2:
                                                            index = 12;
                                                            break;
                                                        default:
                                                            index = 11;//4~20mA
                                                            break;
                                                    }
                                                    psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                                    psys.TxdBuf[1] = 0x06;
                                                    psys.TxdBuf[2] = 0x00;
                                                    psys.TxdBuf[3] = 0x20;
                                                    psys.TxdBuf[4] = 0;
                                                    psys.TxdBuf[5] = Convert.ToByte(index);
                                                    psys.uartRxdLength = 7;
                                                    psys.TxdLength = 8;
                                                    CrcCheck(psys.TxdLength - 2);
                                                    ShowInfo(textBoxMessage, "设置V,I INPUT STYLE", false);
                                                }
                                                break;
                                            case 1:
                                                {
                                                    
                                                    // Channel 2 uses the same index-to-code mapping as
                                                    // channel 1, written to register 0x38.
                                                    index = CbInputSt2.SelectedIndex;
                                                    switch (index)
                                                    {
                                                        case 0:
                                                            index = 0;
                                                            break;
                                                        case 1:
                                                            index = 11;
                                                            break;
                                                        case 2:
                                                            index = 12;
                                                            break;
                                                        default:
                                                            index = 11;//4~20mA
                                                            break;
                                                    }
                                                    psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                                    psys.TxdBuf[1] = 0x06;
                                                    psys.TxdBuf[2] = 0x00;
                                                    psys.TxdBuf[3] = 0x38;
                                                    psys.TxdBuf[4] = 0;
                                                    psys.TxdBuf[5] = Convert.ToByte(index);
                                                    psys.uartRxdLength = 7;
                                                    psys.TxdLength = 8;
                                                    CrcCheck(psys.TxdLength - 2);
                                                    ShowInfo(textBoxMessage, "设置V,I INPUT STYLE", false);
                                                }
                                                break;
                                            case 2:
                                                {
                                                    // Channel 3 uses the same mapping again, written to
                                                    // register 0x50.
                                                    index = CbInputSt3.SelectedIndex;
                                                    switch (index)
                                                    {
                                                        case 0:
                                                            index = 0;
                                                            break;
                                                        case 1:
                                                            index = 11;
                                                            break;
                                                        case 2:
                                                            index = 12;
                                                            break;
                                                        default:
                                                            index = 11;//4~20mA
                                                            break;
                                                    }
                                                    psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
                                                    psys.TxdBuf[1] = 0x06;
                                                    psys.TxdBuf[2] = 0x00;
                                                    psys.TxdBuf[3] = 0x50;
                                                    psys.TxdBuf[4] = 0;
                                                    psys.TxdBuf[5] = Convert.ToByte(index);
                                                    psys.uartRxdLength = 7;
                                                    psys.TxdLength = 8;
                                                    CrcCheck(psys.TxdLength - 2);
                                                    ShowInfo(textBoxMessage, "设置V,I INPUT STYLE", false);
                                                }
                                                break;
                                        }
                                        break;
                                }
                                // The count goes up before the write, so frames whose write fails
                                // are counted too.
                                psys.TotalCount += 1;
                                try
                                {
                                    // Exactly TxdLength bytes of TxdBuf are sent. Bytes beyond
                                    // that length from an earlier, longer frame are ignored.
                                    serialPort1.Write(psys.TxdBuf, 0, psys.TxdLength);
                                }
                                catch
                                {
                                    // After a failed write the port is closed and reopened once,
                                    // and an error from that is shown. The state still moves to
                                    // 2, so the missing reply ends in the usual timeout in step 4.
                                    try
                                    {
                                        serialPort1.Close();
                                        serialPort1.Open();
                                    }
                                    catch (Exception msg)
                                    {
                                        MessageBox.Show("Error:" + msg.Message, "Error");
                                    }
                                }

                                psys.TimeStep = 2;
                            }

                            // This runs on every tick spent in step 1, the waiting ticks included.
                            // A reply flag raised before the send therefore never reaches step 2.
                            psys.IsRxdOk = false;
                        }
                        break;
                    case 2:
                        // SendCt counts ticks since the last DataReceived event, because that
                        // handler zeroes it each time bytes arrive. Slowly arriving replies
                        // therefore keep the wait alive.
                        psys.SendCt += 1;
                        // IsRxdOk is only raised once uartRxdLength bytes have been read into
                        // rxdBuf.
                        if (psys.IsRxdOk == true)
                        {                          
                            psys.TimeStep = 3;
                        }
                        // The timeout check comes second, so on a tick where both conditions hold,
                        // step 4 wins.
                        if (psys.SendCt >= 5)
                        {
                            psys.TimeStep = 4;
                        }
                        break;
                    case 3:
                       
                        // Only the address and function bytes are compared, and no CRC is checked
                        // here. A reply carrying another address, or a changed function byte, goes
                        // to step 4. An example is a Modbus exception reply, whose function byte
                        // has its top bit set, such as 0x86.
                        if (psys.rxdBuf[0] != psys.TxdBuf[0]) psys.TimeStep = 4;
                        else if (psys.rxdBuf[1] != psys.TxdBuf[1]) psys.TimeStep = 4;
                        else psys.TimeStep = 5;//继续下一步操作
                        break;
                    case 4:
                        // errCount counts consecutive failures, and step 5 resets it to 0.
                        psys.errCount++;
                        psys.TimeStep = 6;
                        // A failed command stops the machine at once with trsindex 255. The cyclic
                        // read tolerates up to 50 consecutive failures before it also parks at
                        // 255. Either way, the machine then idles in step 1 until trsindex is
                        // changed.
                        if (psys.trsindex != 0)
                        {
                            psys.trsindex = 255;
                            MessageBox.Show("timeout Error", "error");
                        }
                        else if (psys.errCount >= 50)
                        {
                            psys.trsindex = 255;
                            MessageBox.Show("Read timeout Error", "error");
                        }
                        break;
                    case 5:
                        // One good reply clears the run of failures, so the 50-failure limit
                        // applies only to failures in a row.
                        psys.errCount = 0;
                        pictureBox2.BackColor = Color.Green;
                        psys.TimeStep = 6;
                        switch (psys.trsindex)
                        {
                            case 0:
                                {
                                    // Jiema is called only for a read reply that passed the
                                    // address and function check in step 3.
                                    Jiema();
                                    // With RbAutoRead unchecked, one read is done and the machine
                                    // then parks at 255.
                                    if (RbAutoRead.Checked == true)
                                    {
                                        psys.trsindex = 0;
                                    }
                                    else
                                    {
                                        psys.trsindex = 255;
                                    }
                                    // JiemaFlag counts successful decodes while IsUpPro is 1, and
                                    // drops back to 0 whenever it is not. trsindex 6 success sets
                                    // IsUpPro to 1.
                                    if (psys.IsUpPro == 1)
                                    {
                                        psys.JiemaFlag += 1;
                                    }
                                    else
                                    {
                                        psys.JiemaFlag = 0;
                                    }
                                }
                                break;
                            case 1:
                                {
                                    psys.trsindex = 0;
                                    // Checking RbAutoRead here keeps the read running after the
                                    // command. Otherwise the next read would park the machine at
                                    // 255.
                                    RbAutoRead.Checked = true;
                                    MessageBox.Show("Request Ok", "OK");
                                } break;
                            case 2: //修改型号
                                // Each good reply moves to the next register. Only after the
                                // fourth, at sub-step 3, does the command end. trsindex2 is left
                                // at 3, so a later command starts from whatever trsindex2 then
                                // holds.
                                switch (psys.trsindex2)
                                {
                                    case 0:
                                        {
                                            psys.trsindex2 = 1;
                                        }
                                        break;
                                    case 1:
                                        {
                                            psys.trsindex2 = 2;
                                        } break;
                                    case 2:
                                        {
                                            psys.trsindex2 = 3;
                                        }break;
                                    case 3:
                                        {
                                            psys.trsindex = 0;
                                            RbAutoRead.Checked = true;
                                            MessageBox.Show("Request Ok", "OK");

                                        }break;
                                }
                                break;
                            case 3:
                                {
                                    psys.trsindex = 255;
                                    // The value stored is the one just written, taken from bytes
                                    // 4–5 of the sent frame and not from the reply. For example,
                                    // bytes 0x01 and 0x2C give 300. The 255 set just above is
                                    // overwritten by 0 on the next line.
                                    psys.Modbus120 = psys.TxdBuf[4] << 8 | psys.TxdBuf[5];
                                    psys.trsindex = 0;
                                    RbAutoRead.Checked = true;
                                    MessageBox.Show("Request Ok", "OK");
                                    
                                }
                               break;
                            case 4: //清零
                                {
                                    psys.trsindex = 0;
                                    RbAutoRead.Checked = true;
                                    MessageBox.Show("Request Ok", "OK");
                                }
                                break;
                            case 5: //出厂
                                {
                                    psys.trsindex = 0;
                                    RbAutoRead.Checked = true;
                                    // Setting TryCnt to 25 sends the next reads to address 0xff
                                    // again. Step 6 right after raises it to 26, so reads go out
                                    // at 26, 27, 28 and 29. Then 30 is capped to 35, and the
                                    // configured id is used again.
                                    psys.TryCnt = 25;
                                    MessageBox.Show("Request Ok", "OK");
                                }
                                break;
                            case 6://清除设置
                                {
                                    psys.trsindex = 0;
                                    RbAutoRead.Checked = true;
                                    // From now on, each good read adds 1 to JiemaFlag.
                                    psys.IsUpPro = 1;
                                    MessageBox.Show("Request Ok", "OK");
                                }
                                break;
                            case 7://输出标定
                                {
                                    
                                    psys.trsindex = 0;
                                    // Unlike the other commands, this one neither checks
                                    // RbAutoRead nor shows a message.
                                    CalOutputJiema();
                                }
                                break;
                            case 8://输输入标定
                                {
                                   
                                    psys.trsindex = 0;
                                    // CalAds1115inputJiema runs after trsindex is already 0, and
                                    // the read resumes on the next cycle.
                                    CalAds1115inputJiema();
                                    RbAutoRead.Checked = true;
                                    MessageBox.Show("Request Ok", "OK");
                                }
                                break;
                            case 9:
                                break;
                            case 11://设置模式
                                // The last sub-step, 2, ends the command. trsindex2 stays at 2
                                // afterwards.
                                switch (psys.trsindex2)
                                {
                                    case 0://显示

                                        psys.trsindex2 = 1;
                                        break;
                                    case 1://Rool显示设置

                                        psys.trsindex2 = 2;
                                        break;
                                    case 2://显示呼吸灯延时设置

                                        psys.trsindex = 0;
                                        RbAutoRead.Checked = true;
                                        MessageBox.Show("Request Ok", "OK");
                                        break;
                                }
                                break;
                            case 10:
                                psys.trsindex = 0;
                                RbAutoRead.Checked = true;
                                MessageBox.Show("Request Ok", "OK");
                                break;
                            case 12:
                                psys.trsindex = 0;
                                RbAutoRead.Checked = true;
                                MessageBox.Show("Request Ok", "OK");
                                break;
                            case 13: //修改DP和自动清零
                                // After the second write, the auto-zero range, the command ends.
                                // trsindex2 is left at 1.
                                switch (psys.trsindex2)
                                {
                                    case 0:
                                        psys.trsindex2 = 1;
                                        break;
                                    case 1:
                                        psys.trsindex = 0;
                                        RbAutoRead.Checked = true;
                                        MessageBox.Show("Request Ok", "OK");
                                        break;
                                }
                                break;
                            case 14:
                                psys.trsindex = 0;
                                RbAutoRead.Checked = true;
                                MessageBox.Show("Request Ok", "OK");
                                break;
                            case 15:////修改单位
                                // The units for the three channels are written in order 0, 1, 2.
                                // trsindex2 is left at 2.
                                switch (psys.trsindex2)
                                {
                                    case 0:
                                        psys.trsindex2 = 1;
                                        break;
                                    case 1:
                                        psys.trsindex2 = 2;
                                        break;
                                    case 2:
                                        psys.trsindex = 0;
                                        RbAutoRead.Checked = true;
                                        MessageBox.Show("Request Ok", "OK");
                                        break;
                                }
                                break;
                            case 16:///修改系数1 2 3
                                // The three coefficients are written in order 0, 1, 2, and the
                                // command then ends. trsindex2 is left at 2.
                                switch (psys.trsindex2)
                                {
                                    case 0:
                                        psys.trsindex2 = 1;
                                        break;
                                    case 1:
                                        psys.trsindex2 = 2;
                                        break;
                                    case 2:
                                        psys.trsindex = 0;
                                        RbAutoRead.Checked = true;
                                        MessageBox.Show("Request Ok", "OK");
                                        break;
                                }
                                break;
                            case 17:
                                psys.trsindex = 0;
                                CcbEnToWrite.Checked = false;
                                RbAutoRead.Checked = true;
                                // The id field takes the new id, so every later frame, reads
                                // included, is addressed to it. CcbEnToWrite is cleared, so the
                                // tick disables tbNewId again.
                                TbCurr485iD.Text = tbNewId.Text;
                                MessageBox.Show("Request Ok", "OK");
                                break;
                            case 18:
                                psys.trsindex = 0;
                                CcbEnToWrite.Checked = false;
                                RbAutoRead.Checked = true;
                                MessageBox.Show("Request Ok", "OK");
                                break;
                            case 19:
                                psys.trsindex = 0;
                                CcbEnToWrite.Checked = false;
                                RbAutoRead.Checked = true;
                                MessageBox.Show("Request Ok", "OK");
                                break;
                            case 20:
                                switch (psys.trsindex2)
                                {
                                    
                                    case 0:
                                        psys.trsindex2 = 1;
                                        break;
                                    case 1:
                                        psys.trsindex2 = 2;
                                        break;
                                    case 2:
                                        // This is the only branch that returns trsindex2 to 0 when
                                        // its command ends.
                                        psys.trsindex2 = 0;
                                        psys.trsindex = 0;
                                        RbAutoRead.Checked = true;
                                        MessageBox.Show("Request Ok", "OK");
                                        break;
                                }
                                break;
                        }
                        // This runs for every good reply, including the intermediate sub-steps of
                        // multi-register commands.
                        ShowInfo(textBoxMessage, "成功", true);
                        break;
                    // Step 6 ends every exchange, good or failed, and the next tick starts again
                    // at step 0 with the same trsindex.
                    case 6:
                        psys.TimeStep = 0;
                        psys.SendCt = 0;
                        // Once TryCnt reaches 30 it is held at 35, so it stays at or above 30 and
                        // never keeps growing.
                        if ((++psys.TryCnt >= 30)) psys.TryCnt = 35;
                        break;
                }

            }
            catch (Exception msg)
            {
                // Only the timer stops here; the port stays open. Clicking the connect button then
                // closes the port, and a second click reopens it and restarts the timer at step 0.
                timerSerial.Enabled = false;
                // The step number in the title shows which step threw.
                MessageBox.Show("Data format error, pay attention to the format\n" + msg.Message, "error" + psys.TimeStep);
            }
        }
        /// <summary>
        /// SerialPort raises this event on a worker thread, not the UI thread. Its only link to the
        /// tick is through the psys fields it writes.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Any arrival, even a partial one, restarts the wait counters of steps 1 and 2.
            psys.SendCt = 0;
           // When fewer bytes than expected are buffered, they stay in the driver buffer, and the
           // next event checks the growing total again. For a read this waits until 247 bytes have
           // arrived.
           if (serialPort1.BytesToRead < psys.uartRxdLength)
            {
                return;
            }
            // Exactly uartRxdLength bytes are taken, and any surplus stays buffered. rxdBuf must
            // hold at least 247 bytes, the largest length set in the tick.
            serialPort1.Read(psys.rxdBuf, 0, (int)psys.uartRxdLength);
            // Step 2 sees this flag on its next tick and moves to the check in step 3.
            psys.IsRxdOk = true;

        }
        /// <summary>
        /// The same button opens the port when it is closed and closes it when it is open.
        /// </summary>
        private void btnOpenserialPort_Click(object sender, EventArgs e)
        {
            String com;
            com = comboBoxCom.Text.Trim();
            // TryCnt is reset on both open and close, so after connecting, the first 30 reads go
            // to address 0xff.
            psys.TryCnt = 0;
            if (com == null)
            {
                MessageBox.Show("please Check Serial Port！", "Error");
                return;
            }
            // The record button text and ExcelSaveIndex are reset before the branch, so this
            // happens on both connect and disconnect.
            btRecord.Text = "Record";
            psys.ExcelSaveIndex = 0;
            if (!serialPort1.IsOpen)
            {
                try
                {
                    // An empty port name makes the PortName assignment throw. The catch below then
                    // restores the button and indicator.
                    serialPort1.PortName = com;
                    serialPort1.BaudRate = 9600;
                    serialPort1.Parity = Parity.None; // 无奇偶校验 
                    serialPort1.StopBits = StopBits.One;

                    // The button text and indicator change before Open is tried, and the catch
                    // puts them back if opening fails.
                    btnOpenserialPort.Text = "UnConnect";
                    pictureboxSerial.BackColor = Color.Green;
                    ShowInfo(textBoxMessage, "Open Serialport....", true);
                    // The buffer sizes are set before Open, because SerialPort rejects changes to
                    // its read buffer size while the port is open.
                    serialPort1.ReadBufferSize = 1024;
                    serialPort1.WriteBufferSize = 1024;
                    serialPort1.Open();
                    // Whatever was pending when the port opened is read off and discarded, so the
                    // first reply is not mixed with old bytes.
                    serialPort1.ReadExisting();
                    serialPort1.DiscardInBuffer();
                    serialPort1.DiscardOutBuffer();
                    ShowInfo(textBoxMessage, com + "Success！", true);

                    toolStripStatusLabel1.Text = "端口号：" + serialPort1.PortName + " |";
                    toolStripStatusLabel2.Text = "波特率：" + serialPort1.BaudRate + " |";
                    // DataBits is not set in this method, so the status bar shows whatever value
                    // the port object already holds.
                    toolStripStatusLabel3.Text = "数据位：" + serialPort1.DataBits + " |";
                    toolStripStatusLabel4.Text = "停止位：" + serialPort1.StopBits + " |";
                    comboBoxCom.Enabled = false;
                    // Starting at step 0 with trsindex 0 and RbAutoRead checked begins the cyclic
                    // read at once.
                    timerSerial.Enabled = true;
                    psys.TimeStep = 0;
                    psys.trsindex = 0;
                    RbAutoRead.Checked = true;
                }
                catch (Exception msg)
                {
                    btnOpenserialPort.Text = "Connect";
                    pictureboxSerial.BackColor = Color.Black;
                    MessageBox.Show("Error:" + msg.Message, "Error");
                }
            }
            else
            {
                comboBoxCom.Enabled = true;
                // The timer is stopped before the port is closed, so no further ticks run the
                // state machine. The tick would in any case return early once IsOpen is false.
                timerSerial.Enabled = false;

                serialPort1.Close();
                comboBoxStopBits.Enabled = true;
                toolStripStatusLabel1.Text = "端口号：无";
                toolStripStatusLabel2.Text = "波特率：无";
                toolStripStatusLabel3.Text = "数据位：无";
                toolStripStatusLabel4.Text = "停止位：无";
                ShowInfo(textBoxMessage, "serial port Close....", true);
                btnOpenserialPort.Text = "Connect";
                pictureboxSerial.BackColor = Color.Black;
            }
        }
    }
}
