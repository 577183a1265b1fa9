/*
 * Builds outgoing serial frames in psys.TxdBuf from form fields and stored calibration values, and
 * turns button clicks into pending commands. stringToint16 parses text boxes into scaled 16-bit
 * numbers, and TOTxdBuf splits each one high byte first into fixed offsets. The bulk writers fill
 * a header plus buzzer, relay or limit blocks. The two calibration builders produce an 8-byte
 * frame and hand its first six bytes to CrcCheck; the matching readers copy bytes 4 and 5 back
 * into the psys field chosen by psys.OutputCalStep, so each should run after its builder for the
 * same step. Button handlers queue work by setting psys.trsindex with TimeStep and trsindex2 reset
 * to 0, mostly through SentCmd, which refuses unless the port is open and write is enabled, while
 * auto-read and write enable are kept mutually exclusive.
 */
using Microsoft.VisualBasic;
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Diagnostics;

namespace DP
{
    public partial class Form1
    {
        // ==============function==============
        private UInt16 stringToint16(String txt, int mode)
        {
            // Parses txt as a double in the current culture and scales it by mode: 1 keeps tenths
            // ("12.34" → 12.3 → 123), 0 rounds to a whole number ("7.6" → 8), 2 rounds to a whole
            // number then multiplies by 10 ("7.6" → 80), and any other mode returns 0. Math.Round
            // uses round-half-to-even, so "2.5" in mode 0 gives 2. Non-numeric text throws
            // FormatException.
            Double value;
            UInt16 result = 0;
           
            switch (mode)
            {
                case 1:
                    value = Convert.ToDouble(txt);
                    value = Math.Round(value, 1);
                    value *= 10;
                    // Convert.ToInt32 rounds to nearest rather than truncating, which absorbs
                    // floating error such as 12.3 * 10 landing just off 123. The 0xffff mask keeps
                    // the low 16 bits, so "-1.5" gives -15 → 65521 (two's complement) and "7000"
                    // gives 70000 → 4464. Results beyond the Int32 range throw OverflowException.
                    result = Convert.ToUInt16(Convert.ToInt32(value) & 0xffff);
                    break;
                case 0:
                    value = Convert.ToDouble(txt);
                    value = Math.Round(value, 0);
                    result = Convert.ToUInt16(Convert.ToInt32(value) & 0xffff);
                    break;
                case 2:
                    value = Convert.ToDouble(txt);
                    // Unlike mode 1 the fraction is dropped before scaling, so the unmasked result
                    // is always a multiple of 10.
                    value = Math.Round(value, 0);
                    value *= 10;
                    result = Convert.ToUInt16(Convert.ToInt32(value) & 0xffff);
                    break;
            }
            return result;
        }
        /// <param name="h">high</param>
        /// <param name="l">low</param>
        /// <param name="indata">ushort indata</param>
        private void TOTxdBuf(int h, int l, UInt16 indata)
        {
            // 2字节赋值
            psys.TxdBuf[h] = Convert.ToByte(indata >> 8);
            // Stores indata high byte first, so 0x1234 puts 0x12 at index h and 0x34 at index l.
            // Shifting a ushort right by 8 leaves at most 255, so neither Convert.ToByte call can
            // overflow.
            psys.TxdBuf[l] = Convert.ToByte(indata & 0xff);
        }
        /// <summary>
        /// Fills bytes 0–66 of psys.TxdBuf with a bulk settings frame. It holds the address, the
        /// marker pair 0x55 0xcc and the low byte of length, then three 10-byte buzzer blocks at 4,
        /// 14 and 24 and three 11-byte relay blocks at 34, 45 and 56. It sets neither
        /// psys.TxdLength nor a CRC, so those are left to its caller.
        /// </summary>
        private void WriBigData_Buzz(int length)
        {
            // The address text must parse to a whole number in 0–255, otherwise Convert.ToByte
            // throws.
            psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
            psys.TxdBuf[1] = 0x55;
            psys.TxdBuf[2] = 0xcc;
            // Only the low 8 bits of length are sent, so a length of 300 would be written as 44.
            psys.TxdBuf[3] = Convert.ToByte(length & 0xff);
            // A combo box with nothing selected has SelectedIndex -1, which makes Convert.ToByte
            // throw OverflowException.
            psys.TxdBuf[4] = Convert.ToByte(cbBuzzStyle1.SelectedIndex);
            psys.TxdBuf[5] = Convert.ToByte(CbBuzzWorkStyle1.SelectedIndex);
            // Set points go through mode 1 (tenths, 25.5 → 255) while the on and off delays use
            // mode 0 (whole numbers).
            TOTxdBuf(6, 7, stringToint16(tbBuzzSp1_1.Text, 1));
            TOTxdBuf(8, 9, stringToint16(tbBuzzSp2_1.Text, 1));
            TOTxdBuf(10, 11, stringToint16(tbBuzzOndly1.Text, 0));
            TOTxdBuf(12, 13, stringToint16(tbBuzzOffdly1.Text, 0));

            // Block 2 repeats block 1's layout ten bytes later; block 3 follows at 24.
            psys.TxdBuf[14] = Convert.ToByte(cbBuzzStyle2.SelectedIndex);
            psys.TxdBuf[15] = Convert.ToByte(CbBuzzWorkStyle2.SelectedIndex);
            TOTxdBuf(16, 17, stringToint16(tbBuzzSp1_2.Text, 1));
            TOTxdBuf(18, 19, stringToint16(tbBuzzSp2_2.Text, 1));
            TOTxdBuf(20, 21, stringToint16(tbBuzzOndly2.Text, 0));
            TOTxdBuf(22, 23, stringToint16(tbBuzzOffdly2.Text, 0));

            psys.TxdBuf[24] = Convert.ToByte(cbBuzzStyle3.SelectedIndex);
            psys.TxdBuf[25] = Convert.ToByte(CbBuzzWorkStyle3.SelectedIndex);
            TOTxdBuf(26, 27, stringToint16(tbBuzzSp1_3.Text, 1));
            TOTxdBuf(28, 29, stringToint16(tbBuzzSp2_3.Text, 1));
            TOTxdBuf(30, 31, stringToint16(tbBuzzOndly3.Text, 0));
            TOTxdBuf(32, 33, stringToint16(tbBuzzOffdly3.Text, 0));

            //relay write
            psys.TxdBuf[34] = Convert.ToByte(comboxRly1.SelectedIndex);
            // Each relay block is one selection byte followed by five 16-bit words, hence the
            // 11-byte stride. The on-style field is a whole number, and the two set points are
            // tenths.
            TOTxdBuf(35, 36, stringToint16(TbRly1OnStyle.Text, 0));
            TOTxdBuf(37, 38, stringToint16(TbRly1Set1.Text, 1));
            TOTxdBuf(39, 40, stringToint16(TbRly1Set2.Text, 1));
            TOTxdBuf(41, 42, stringToint16(TbRly1DlyOn.Text, 0));
            TOTxdBuf(43, 44, stringToint16(TbRly1DlyOff.Text, 0));
            psys.TxdBuf[45] = Convert.ToByte(comboxRly2.SelectedIndex);
            TOTxdBuf(46, 47, stringToint16(TbRly2OnStyle.Text, 0));
            TOTxdBuf(48, 49, stringToint16(TbRly2Set1.Text, 1));
            TOTxdBuf(50, 51, stringToint16(TbRly2Set2.Text, 1));
            TOTxdBuf(52, 53, stringToint16(TbRly2DlyOn.Text, 0));
            TOTxdBuf(54, 55, stringToint16(TbRly2DlyOff.Text, 0));
            psys.TxdBuf[56] = Convert.ToByte(comboxRly3.SelectedIndex);
            TOTxdBuf(57, 58, stringToint16(TbRly3OnStyle.Text, 0));
            TOTxdBuf(59, 60, stringToint16(TbRly3Set1.Text, 1));
            TOTxdBuf(61, 62, stringToint16(TbRly3Set2.Text, 1));
            TOTxdBuf(63, 64, stringToint16(TbRly3DlyOn.Text, 0));
            TOTxdBuf(65, 66, stringToint16(TbRly3DlyOff.Text, 0));
        }
        /// <summary>
        /// Fills bytes 0–30 with the limit frame. It holds the address, the marker 0x55 0xaa, the
        /// low byte of length and three input-selection bytes at 4–6, then twelve 16-bit min/max
        /// values in tenths at 7–30: six In fields followed by six Out fields. Like the buzzer
        /// frame it leaves length and CRC to the caller.
        /// </summary>
        private void WriteBigData_Lc(int length)
        {
            psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
            psys.TxdBuf[1] = 0x55;
            psys.TxdBuf[2] = 0xaa;
            psys.TxdBuf[3] = Convert.ToByte(length & 0xff);
            psys.TxdBuf[4] = Convert.ToByte(CbInputSt1.SelectedIndex);
            psys.TxdBuf[5] = Convert.ToByte(CbInputSt2.SelectedIndex);
            psys.TxdBuf[6] = Convert.ToByte(CbInputSt3.SelectedIndex);

            // Words start at odd offset 7 because of the three selection bytes. 21.5 is sent as
            // 215, and a negative limit such as -5.0 as 65486.
            TOTxdBuf(7, 8, stringToint16(textboxMinTIn.Text, 1));
            TOTxdBuf(9, 10, stringToint16(textboxMaxTIn.Text, 1));
            TOTxdBuf(11, 12, stringToint16(textboxMinRHIn.Text, 1));
            TOTxdBuf(13, 14, stringToint16(textboxMaxRHIn.Text, 1));
            TOTxdBuf(15, 16, stringToint16(textboxMinDpIn.Text, 1));
            TOTxdBuf(17, 18, stringToint16(textboxMaxDPin.Text, 1));

            TOTxdBuf(19, 20, stringToint16(textboxMinTOut.Text, 1));
            TOTxdBuf(21, 22, stringToint16(textboxMaxTOut.Text, 1));
            TOTxdBuf(23, 24, stringToint16(textboxMinRHout.Text, 1));
            TOTxdBuf(25, 26, stringToint16(textboxMaxRHout.Text, 1));
            TOTxdBuf(27, 28, stringToint16(textboxMinDPout.Text, 1));
            TOTxdBuf(29, 30, stringToint16(textboxMaxDPout.Text, 1));
        }  

        /// <summary>
        /// Builds an 8-byte write frame that moves one stored calibration value by psys.OutputStep.
        /// The frame holds the address, 0x06, register high byte 0x00, a register low byte picked
        /// by psys.OutputCalStep and the adjusted value high byte first, then CrcCheck is called.
        /// Steps 0–17 cover three channels of six registers each: 0x62–0x67, 0x6a–0x6f and
        /// 0x72–0x77. CalOutputJiema should run afterwards with the same step to store the adjusted
        /// value back.
        /// </summary>
        private void CalOutput()
        {
            Int16 step;
            psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
            psys.TxdBuf[1] = 0x06;
            psys.TxdBuf[2] = 0x00;

            UInt16 value1;
            // The step is applied as a signed offset. For example, a stored value1 of "1000" with
            // step 5 becomes 1005 for "+" and 995 for any other sign text.
            if (psys.ADD_SUB == "+")
                step = psys.OutputStep;
            else
                step = Convert.ToInt16(-psys.OutputStep);
            value1 = 0;
            
            // Each case parses the stored decimal string, adds step in int arithmetic and converts
            // back. A result below 0 or above 65535 throws OverflowException, so "0" with a "-"
            // step of 1 fails rather than wrapping to 65535.
            switch (psys.OutputCalStep)
            {
                case 0:
                    psys.TxdBuf[3] = 0x62;
                    value1 = Convert.ToUInt16(Convert.ToUInt16(psys.A1L) + step);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
               case 1:
                    psys.TxdBuf[3] = 0x63;
                    value1 = Convert.ToUInt16(Convert.ToUInt16(psys.A1M) + step);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 2:
                    psys.TxdBuf[3] = 0x64;
                    value1 = Convert.ToUInt16(Convert.ToUInt16(psys.A1H) + step);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 3:
                    psys.TxdBuf[3] = 0x65;
                    value1 = Convert.ToUInt16(Convert.ToUInt16(psys.V1L) + step);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 4:
                    psys.TxdBuf[3] = 0x66;
                    value1 = Convert.ToUInt16(Convert.ToUInt16(psys.V1M) + step);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 5:
                    psys.TxdBuf[3] = 0x67;
                    value1 = Convert.ToUInt16(Convert.ToUInt16(psys.V1H) + step);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                // The register numbers skip 0x68 and 0x69 between channels, so channel 2 starts at
                // 0x6a and channel 3 at 0x72.
                case 6:      
                    psys.TxdBuf[3] = 0x6a;
                    
                    value1 = Convert.ToUInt16(Convert.ToUInt16(psys.A2L) + step);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 7:
                    psys.TxdBuf[3] = 0x6b;
                    value1 = Convert.ToUInt16(Convert.ToUInt16(psys.A2M) + step);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 8:
                    psys.TxdBuf[3] = 0x6c;
                   
                    value1 = Convert.ToUInt16(Convert.ToUInt16(psys.A2H) + step);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 9:
                    psys.TxdBuf[3] = 0x6d;
                    value1 = Convert.ToUInt16(Convert.ToUInt16(psys.V2L) + step);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 10:
                    psys.TxdBuf[3] = 0x6e;
                 
                    value1 = Convert.ToUInt16(Convert.ToUInt16(psys.V2M) + step);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 11:
                    psys.TxdBuf[3] = 0x6f;
                    value1 = Convert.ToUInt16(Convert.ToUInt16(psys.V2H) + step);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 12:
                    psys.TxdBuf[3] = 0x72;
                    value1 = Convert.ToUInt16(Convert.ToUInt16(psys.A3L) + step);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 13:
                    psys.TxdBuf[3] = 0x73;
                    value1 = Convert.ToUInt16(Convert.ToUInt16(psys.A3M) + step);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 14:
                    psys.TxdBuf[3] = 0x74;
                   
                    value1 = Convert.ToUInt16(Convert.ToUInt16(psys.A3H) + step);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 15:
                    psys.TxdBuf[3] = 0x75;
                   
                    value1 = Convert.ToUInt16(Convert.ToUInt16(psys.V3L) + step);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 16:
                    psys.TxdBuf[3] = 0x76;
                    value1 = Convert.ToUInt16(Convert.ToUInt16(psys.V3M) + step);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 17:
                    psys.TxdBuf[3] = 0x77;
                 
                    value1 = Convert.ToUInt16(Convert.ToUInt16(psys.V3H) + step);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                // For a step outside 0–17, bytes 3–5 keep whatever the buffer held before and
                // value1 is logged as 0, yet the length and CRC are still set.
                default:
                    break;
            }
            psys.uartRxdLength = 7;
            // Convert.ToString on a byte gives decimal, so register 0x62 is logged as 98.
            ShowInfo(textBoxMessage, "写输出标定" + Convert.ToString(psys.TxdBuf[3]) + ":" + Convert.ToString(value1),false);
            psys.TxdLength = 8;
            // TxdLength - 2 is 6, the count of bytes before the last two of the 8-byte frame. The
            // call comes only after bytes 0–5 are final.
            CrcCheck(psys.TxdLength - 2);
        }
        /// <summary>
        /// Uses the same frame and register map as CalOutput, but for steps 18–35 and with the
        /// stored value written unchanged. Step n here addresses the same register as step n - 18
        /// there.
        /// </summary>
        private void CalAds1115input()
        {
            psys.TxdBuf[0] = Convert.ToByte(TbCurr485iD.Text);
            psys.TxdBuf[1] = 0x06;
            psys.TxdBuf[2] = 0x00;
            UInt16 value1;
            value1 = 0;
            switch (psys.OutputCalStep)
            {
                //输入,写值为直接写寄存器
                case 18:
                    psys.TxdBuf[3] = 0x62;
                    // Convert.ToUInt16 on the stored string throws unless it is a whole number in
                    // 0–65535.
                    value1 = Convert.ToUInt16(psys.A1L);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 19:
                    psys.TxdBuf[3] = 0x63;
                    value1 = Convert.ToUInt16(psys.A1M);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 20:
                    psys.TxdBuf[3] = 0x64;
                    value1 = Convert.ToUInt16(psys.A1H);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 21:
                    psys.TxdBuf[3] = 0x65;
                    value1 = Convert.ToUInt16(psys.V1L);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 22:
                    psys.TxdBuf[3] = 0x66;
                    value1 = Convert.ToUInt16(psys.V1M);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 23:
                    psys.TxdBuf[3] = 0x67;
                    value1 = Convert.ToUInt16(psys.V1H);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 24:
                    psys.TxdBuf[3] = 0x6a;
                    value1 = Convert.ToUInt16(psys.A2L);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 25:
                    psys.TxdBuf[3] = 0x6b;
                    value1 = Convert.ToUInt16(psys.A2M);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 26:
                    psys.TxdBuf[3] = 0x6c;
                    value1 = Convert.ToUInt16(psys.A2H);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 27:
                    psys.TxdBuf[3] = 0x6d;
                    value1 = Convert.ToUInt16(psys.V2L);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 28:
                    psys.TxdBuf[3] = 0x6e;
                    value1 = Convert.ToUInt16(psys.V2M);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 29:
                    psys.TxdBuf[3] = 0x6f;
                    value1 = Convert.ToUInt16(psys.V2H);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 30:
                    psys.TxdBuf[3] = 0x72;
                    value1 = Convert.ToUInt16(psys.A3L);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 31:
                    psys.TxdBuf[3] = 0x73;
                    value1 = Convert.ToUInt16(psys.A3M);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 32:
                    psys.TxdBuf[3] = 0x74;
                    value1 = Convert.ToUInt16(psys.A3H);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 33:
                    psys.TxdBuf[3] = 0x75;
                    value1 = Convert.ToUInt16(psys.V3L);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 34:
                    psys.TxdBuf[3] = 0x76;
                    value1 = Convert.ToUInt16(psys.V3M);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                case 35:
                    psys.TxdBuf[3] = 0x77;
                    value1 = Convert.ToUInt16(psys.V3H);
                    psys.TxdBuf[4] = Convert.ToByte(value1 >> 8);
                    psys.TxdBuf[5] = Convert.ToByte(value1 & 0xff);
                    break;
                // Steps outside 18–35, including the CalOutput range 0–17, leave bytes 3–5 as they
                // were.
                default:
                    break;
            }
            psys.uartRxdLength = 7;
            ShowInfo(textBoxMessage, "写输入标定" + Convert.ToString(psys.TxdBuf[3]) + ":" + Convert.ToString(value1), false);
            psys.TxdLength = 8;
            CrcCheck(psys.TxdLength - 2);
        }
        /// <summary>
        /// Queues command 0x04 through SentCmd.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            SentCmd(0x04);
        }
        /// <summary>
        /// Reads the value back out of TxdBuf bytes 4 and 5, not from any reply, and stores it as a
        /// decimal string in the field chosen by psys.OutputCalStep. After CalOutput with A1L
        /// "2000" and a "+" step of 10, bytes 0x07 0xDA turn A1L into "2010". Each build-and-store
        /// pair therefore moves the stored value one step further.
        /// </summary>
        private void CalOutputJiema()
        {
            UInt16 value = Convert.ToUInt16(psys.TxdBuf[4] << 8 | psys.TxdBuf[5]);
            switch (psys.OutputCalStep)
            {
                case 0:
                    psys.A1L = Convert.ToString(value);
                    break;
                case 1:
                    psys.A1M = Convert.ToString(value);
                    break;
                case 2:
                    psys.A1H = Convert.ToString(value);
                    break;
                case 3:
                    psys.V1L = Convert.ToString(value);
                    break;
                case 4:
                    psys.V1M = Convert.ToString(value);
                    break;
                case 5:
                    psys.V1H = Convert.ToString(value);
                    break;
                case 6:
                    psys.A2L = Convert.ToString(value);
                    break;
                case 7:
                    psys.A2M = Convert.ToString(value);
                    break;
                case 8:
                    psys.A2H = Convert.ToString(value);
                    break;
                case 9:
                    psys.V2L = Convert.ToString(value);
                    break;
                case 10:
                    psys.V2M = Convert.ToString(value);
                    break;
                case 11:
                    psys.V2H = Convert.ToString(value);
                    break;
                case 12:
                    psys.A3L = Convert.ToString(value);
                    break;
                case 13:
                    psys.A3M = Convert.ToString(value);
                    break;
                case 14:
                    psys.A3H = Convert.ToString(value);
                    break;
                case 15:
                    psys.V3L = Convert.ToString(value);
                    break;
                case 16:
                    psys.V3M = Convert.ToString(value);
                    break;
                case 17:
                    psys.V3H = Convert.ToString(value);
                    break;
                // Steps 18 and above fall here and change nothing.
                default:
                    break;
            }
 
        }
        /// <summary>
        /// Counterpart for steps 18–35. CalAds1115input puts the stored value into bytes 4–5
        /// unchanged, so as long as the buffer is not rewritten in between, this writes the same
        /// number back, normalised to a decimal string ("0100" becomes "100").
        /// </summary>
        private void CalAds1115inputJiema()
        {
            UInt16 value = Convert.ToUInt16(psys.TxdBuf[4] << 8 | psys.TxdBuf[5]);
            switch (psys.OutputCalStep)
            {
                case 18:
                    psys.A1L = Convert.ToString(value);
                    break;
                case 19:
                    psys.A1M = Convert.ToString(value);
                    break;
                case 20:
                    psys.A1H = Convert.ToString(value);
                    break;
                case 21:
                    psys.V1L = Convert.ToString(value);
                    break;
                case 22:
                    psys.V1M = Convert.ToString(value);
                    break;
                case 23:
                    psys.V1H = Convert.ToString(value);
                    break;
                case 24:
                    psys.A2L = Convert.ToString(value);
                    break;
                case 25:
                    psys.A2M = Convert.ToString(value);
                    break;
                case 26:
                    psys.A2H = Convert.ToString(value);
                    break;
                case 27:
                    psys.V2L = Convert.ToString(value);
                    break;
                case 28:
                    psys.V2M = Convert.ToString(value);
                    break;
                case 29:
                    psys.V2H = Convert.ToString(value);
                    break;
                case 30:
                    psys.A3L = Convert.ToString(value);
                    break;
                case 31:
                    psys.A3M = Convert.ToString(value);
                    break;
                case 32:
                    psys.A3H = Convert.ToString(value);
                    break;
                case 33:
                    psys.V3L = Convert.ToString(value);
                    break;
                case 34:
                    psys.V3M = Convert.ToString(value);
                    break;
                case 35:
                    psys.V3H = Convert.ToString(value);
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// Turning write on clears auto-read, and RbAutoRead_CheckedChanged does the reverse, so
        /// the two modes are never on together. Setting the other control to false re-enters its
        /// handler, which does nothing when unchecked, so there is no loop.
        /// </summary>
        private void CcbEnToWrite_CheckedChanged(object sender, EventArgs e)
        {
            if (CcbEnToWrite.Checked)
            {
                RbAutoRead.Checked = false;
            }
        }
        /// <summary>
        /// Opens a non-modal log window owned by this form; each click creates a new one.
        /// </summary>
        private void btlog_Click(object sender, EventArgs e)
        {
            log logForm = new log();
            logForm.Show(this);
        }

        /// <summary>
        /// Zeroes the command index fields and restarts polling in auto-read mode. Checking
        /// RbAutoRead also runs its handler, which clears write enable, so SentCmd refuses writes
        /// until the user enables write again.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            psys.trsindex = 0;
            psys.TimeStep = 0;
            psys.trsindex2 = 0;
            RbAutoRead.Checked = true;
            timerSerial.Enabled = true;
            CcbEnToWrite.Checked = false;//pravice 
        }

        /// <summary>
        /// Entering auto-read drops write enable and sets psys.trsindex, TimeStep and trsindex2 to
        /// 0, overwriting any command index set earlier by SentCmd or the direct setters.
        /// </summary>
        private void RbAutoRead_CheckedChanged(object sender, EventArgs e)
        {
            if (RbAutoRead.Checked)
            {
                CcbEnToWrite.Checked = false;//pravice
                psys.trsindex = 0;
                psys.TimeStep = 0;
                psys.trsindex2 = 0;
            }

        }

        /// <summary>
        /// Queues command 12.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            SentCmd(12);
        }
        /// <summary>
        /// Compares Handle1 with the foreground window and, when they differ, brings Handle1 to the
        /// front and sets TopMost. Nothing in this file clears TopMost again.
        /// </summary>
        private void Form1_MouseClick(object sender, MouseEventArgs e)
        {
            if (Handle1 != GetForegroundWindow())
            {
                SetForegroundWindow(Handle1);
                TopMost = true;
            }
        }

        /// <summary>
        /// Opens the about window as a non-modal owned form.
        /// </summary>
        private void 版本ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            aboutForm aboutf = new aboutForm();
            aboutf.Show(this);
        }

        private void openDirToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// BaseDirectory ends with a directory separator, so appending "help" names a help folder
        /// beside the executable, which Explorer is asked to open.
        /// </summary>
        private void 打开文档ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String helpPath = AppDomain.CurrentDomain.BaseDirectory; 
            helpPath = helpPath + "help";
            Process.Start("explorer.exe",helpPath);    //可行
        }

        //显示转换
        private String Int32ToString(int indata)
        {
            // Formats a 16-bit two's-complement value held in tenths. 123 gives "12.3", while
            // 65526 has bit 15 set and gives 65536 - 65526 = 10, shown as "-1.0". Only bit 15 is
            // tested, so inputs are read as 0–65535.
            String str1 = "";
            if ((indata & 0x8000) == 0)
            {
                str1 = Convert.ToString(indata / 10) + "." + Convert.ToString(indata % 10);
            }
            else
            {
                str1 = "-" + Convert.ToString((65536 - indata) / 10) + "." + Convert.ToString((65536 - indata) % 10);
            }
            return str1;
        }

        /// <summary>
        /// Applies the same sign rule in hundredths: 1234 gives "12.34" and 65436 gives 100 →
        /// "-1.00". "f2" always shows two decimals in the current culture's format, whereas
        /// Int32ToString always writes ".".
        /// </summary>
        private String Int32ToString2point(int indata)
        {
            String str = "";
            if ((indata & 0x8000) == 0)
            {
                Double dd = indata;
                dd /= 100;
                str = Math.Round(dd, 2).ToString("f2");
            }
            else
            {
                Double dd = 65536 - indata;
                dd /= 100;
                str = "-" + Math.Round(dd, 2).ToString("f2");
            }
            return str;
        }
        /// <summary>
        /// Packs the three display switches into a bit mask, with switch 1 → 1, 2 → 2 and 3 → 4, so
        /// switches 1 and 3 give 5. A mask of 0 is rejected before anything is queued.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            int value = 0;
            if (RbshowSwitch1.Checked)
            {
                value |= 1;
            }
            if (RbshowSwitch2.Checked)
            {
                value |= 2;
            }
            if (RbshowSwitch3.Checked)
            {
                value |= 4;
            }
            if (value == 0)
            {
                MessageBox.Show("Error，No DisplaySwitch On", "Error");
            }
            else
            {
                // psys.displaySwitch changes only when SentCmd accepted the request (port open and
                // write enabled); it records the request, not a device reply.
                if (SentCmd(11)==1)
                {
                    psys.displaySwitch = value;
                }
            }
        }

        private void button6_Click(object sender, EventArgs e)//led pwm
        {
            if (Convert.ToDouble(tbLedPwm.Text) > 1000)
            {
                MessageBox.Show("range must in 0~1000", "Error");
                return;
            }
            if (!serialPort1.IsOpen)
            {
                MessageBox.Show("please open serialport", "error");
                return;
            }
            psys.trsindex = 14;
            psys.TimeStep = 0;
            psys.trsindex2 = 0;
        }

        /// <summary>
        /// Queues index 15 directly without the write-enable check. cbUnit3 index 0 and no
        /// selection (-1) are both refused.
        /// </summary>
        private void button7_Click_1(object sender, EventArgs e)
        {
            if (!serialPort1.IsOpen)
            {
                MessageBox.Show("please open serialport", "error");
                return;
            }
            if (cbUnit3.SelectedIndex < 1)
            {
                MessageBox.Show("please Choose correct Unit", "error");
                return;
            }
            psys.trsindex = 15;
            psys.TimeStep = 0;
            psys.trsindex2 = 0;
        }
        /// <summary>
        /// Convert.ToInt32 throws on text such as "50.5", so only whole numbers reach the 40–100
        /// check.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(tbLedPwm.Text) >= 40 && Convert.ToInt32(tbLedPwm.Text) <= 100)
            {
                SentCmd(14);
            }
            else
            {
                MessageBox.Show("pleast input corrent range");
            }
        }
        /// <summary>
        /// Queues index 15 through SentCmd, which, unlike button7_Click_1, requires write enable.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            SentCmd(15);
        }

        /// <summary>
        /// Queues command 16.
        /// </summary>
        private void button6_Click_1(object sender, EventArgs e)
        {
            SentCmd(16);
        }
        /// <summary>
        /// Gates user-initiated commands. It returns 0 with a message when the port is closed or
        /// write is disabled, testing the port first. Otherwise it stores cmd in psys.trsindex,
        /// zeroes TimeStep and trsindex2 and returns 1. Each accepted call overwrites the previous
        /// index.
        /// </summary>
        private int SentCmd(int cmd)
        {
            int retValue = 0;
            if (!serialPort1.IsOpen)
            {
                MessageBox.Show("please choose serial port,then open");
                retValue = 0;
            }
            else if (!CcbEnToWrite.Checked)
            {
                MessageBox.Show("please enable write");
                retValue = 0;
            }
            else
            {
                psys.trsindex = cmd;
                psys.TimeStep = 0;
                psys.trsindex2 = 0;
                retValue = 1;
            }
            return retValue;
        }
        /// <summary>
        /// Queues command 10.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SentCmd(10);
        }
        /// <summary>
        /// Checks the three buzzer channels before queuing command 18. Work styles 0–2, and -1 when
        /// nothing is selected, need SP2 &gt; 0; higher styles need SP1 &lt; SP2, so style 3 with
        /// SP1 20 and SP2 10 fails. The loop stops at the first failing channel.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            double[] sp1 = new double[3];
            double[] sp2 = new double[3];
            double[] workStyle = new double[3];

            workStyle[0] = CbBuzzWorkStyle1.SelectedIndex;
            sp1[0] = Convert.ToDouble(tbBuzzSp1_1.Text);
            sp2[0] = Convert.ToDouble(tbBuzzSp2_1.Text);

            workStyle[1] = CbBuzzWorkStyle2.SelectedIndex;
            sp1[1] = Convert.ToDouble(tbBuzzSp1_2.Text);
            sp2[1] = Convert.ToDouble(tbBuzzSp2_2.Text);

            workStyle[2] = CbBuzzWorkStyle3.SelectedIndex;
            sp1[2] = Convert.ToDouble(tbBuzzSp1_3.Text);
            sp2[2] = Convert.ToDouble(tbBuzzSp2_3.Text);

            int failed = 0;
            for (int i = 0; i < 3; i++)
            {
                if (workStyle[i] <= 2)
                {
                    if (sp2[i] <= 0)
                    {
                        failed = 1;
                        break;
                    }
                }
                else
                {
                    if (sp1[i] >= sp2[i])
                    {
                        failed = 1;
                        break;
                    }
                }
            }
            if (failed == 1)
            {
                MessageBox.Show("1, please enter the correct format \n 2, mode = in, or = out, SP2> SP1");
            }
            else
                SentCmd(18);
        }

        /// <summary>
        /// Queues command 17.
        /// </summary>
        private void button7_Click_2(object sender, EventArgs e)
        {
            SentCmd(17);
        }
    }

}
