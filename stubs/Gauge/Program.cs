// A plain stand-in for the MFDP gauge, for trying DP without the device. It reads Modbus RTU
// frames on standard input and answers on standard output; stubs/gauge puts it behind a
// pseudo-terminal with socat. It keeps registers 0-120 and does nothing else with them: it
// answers reads, stores writes and prints each stored register on standard error as
// "write REGISTER=VALUE" (both decimal, the value as unsigned 16-bit).
// Usage: mono Gauge.exe [register=value ...], the register decimal, the value decimal (may be
// negative, stored as 16-bit) or 0x hex, e.g. 3=-150 13=5 0=0x1231.
using System;
using System.Collections.Generic;
using System.IO;

namespace Gauge
{
    public static class Program
    {
        const int Count = 121;
        static readonly ushort[] Reg = new ushort[Count];
        static Stream output;

        public static int Main(string[] args)
        {
            Defaults();
            foreach (string arg in args)
            {
                string[] parts = arg.Split('=');
                Set(int.Parse(parts[0]), parts[1].StartsWith("0x") ? Convert.ToInt32(parts[1], 16) : int.Parse(parts[1]));
            }

            Stream input = Console.OpenStandardInput();
            output = Console.OpenStandardOutput();
            List<byte> buffer = new List<byte>();
            byte[] chunk = new byte[512];
            DateTime last = DateTime.UtcNow;
            int n;
            while ((n = input.Read(chunk, 0, chunk.Length)) > 0)
            {
                // A Modbus RTU frame ends with a pause on the line: bytes still waiting after
                // half a second of silence are a broken frame, not the start of the next one.
                if ((DateTime.UtcNow - last).TotalMilliseconds > 500) buffer.Clear();
                last = DateTime.UtcNow;
                for (int i = 0; i < n; i++) buffer.Add(chunk[i]);
                TakeFrames(buffer);
            }
            return 0;
        }

        static void Defaults()
        {
            Set(0, 0x1231);                  // model code: MFDP1231
            Set(1, 2345); Set(2, 4512);      // T 23.45, RH 45.12
            Set(3, -200); Set(4, 100);       // DP -2.00 (divisor 100)
            Set(5, 0); Set(6, 0); Set(7, 1); // unit indexes
            Set(9, 0);                       // auto-zero range
            Set(10, 9600); Set(11, 0); Set(12, 1); Set(13, 1); // baud, parity, stop bits, address
            Set(17, 0); Set(18, 1000);       // T output min/max, tenths
            Set(19, 10); Set(43, 10); Set(67, 10); // coefficients
            Set(26, 1); Set(27, 1); Set(28, 200); Set(29, 300); Set(30, 5); Set(31, 5);  // alarm 1
            Set(50, 1); Set(51, 1); Set(52, 400); Set(53, 600); Set(54, 5); Set(55, 5);  // alarm 2
            Set(74, 1); Set(75, 1); Set(76, 100); Set(77, 200); Set(78, 5); Set(79, 5);  // alarm 3
            Set(32, 11); Set(56, 11); Set(80, 11); // input types: 4~20mA
            Set(33, 7); Set(34, 0); Set(35, 0); Set(36, 30); // display switches, sound, roll, delay
            Set(37, 0); Set(38, 1000); Set(61, 0); Set(62, 1000); Set(85, 0); Set(86, 1000); // input limits
            Set(39, 0); Set(40, 11);         // output calibration kind, output type
            Set(41, 0); Set(42, 1000); Set(65, 0); Set(66, 1000); // RH, DP output limits
            Set(57, 0);                      // RS485 state
            Set(58, 1000); Set(59, 2000); Set(60, 3000); // ADC readings
            Set(63, 800); Set(81, 0); Set(82, 10); // backlight, DP adjust, refresh time
            for (int i = 98; i <= 119; i++) Set(i, 1000 + i); // calibration values
            Set(120, 0);                     // calibration state
        }

        static void Set(int register, int value)
        {
            Reg[register] = (ushort)value;
        }

        // Takes every whole frame off the front of the buffer. A header it cannot place, or a
        // frame whose CRC fails, loses its first byte and the search starts again one byte on.
        static void TakeFrames(List<byte> buffer)
        {
            while (buffer.Count >= 2)
            {
                int length = FrameLength(buffer);
                if (length < 0) return;                  // needs more bytes
                if (length == 0) { buffer.RemoveAt(0); continue; }
                if (buffer.Count < length) return;
                byte[] frame = buffer.GetRange(0, length).ToArray();
                if (Crc(frame, length - 2) != (frame[length - 2] | frame[length - 1] << 8))
                {
                    buffer.RemoveAt(0);
                    continue;
                }
                buffer.RemoveRange(0, length);
                Answer(frame);
            }
        }

        // 0x03 and 0x06 frames are 8 bytes; a block write (0x55 then 0xBB, 0xCC or 0xAA) gives
        // its whole length in byte 3. Returns -1 when more bytes are needed, 0 for no frame.
        static int FrameLength(List<byte> b)
        {
            if (b[1] == 0x03 || b[1] == 0x06) return 8;
            if (b[1] != 0x55) return 0;
            if (b.Count < 4) return -1;
            if (b[2] != 0xBB && b[2] != 0xCC && b[2] != 0xAA) return 0;
            return b[3] >= 8 ? b[3] : 0;
        }

        static void Answer(byte[] f)
        {
            byte address = f[0];
            if (address != 0xff && address != Reg[13]) return;
            if (f[1] == 0x03)
            {
                int start = f[2] << 8 | f[3], count = f[4] << 8 | f[5];
                byte[] reply = new byte[3 + 2 * count];
                reply[0] = address;
                reply[1] = 0x03;
                reply[2] = (byte)(2 * count);
                for (int i = 0; i < count; i++)
                {
                    reply[3 + 2 * i] = (byte)(Reg[start + i] >> 8);
                    reply[4 + 2 * i] = (byte)Reg[start + i];
                }
                Send(reply);
            }
            else if (f[1] == 0x06)
            {
                int register = f[2] << 8 | f[3];
                Write(register, f[4] << 8 | f[5]);
                Send(f[0], f[1], f[2], f[3], f[4], f[5]);
            }
            else if (Block(f))
            {
                Send(address, 0x55, f[2], f[3], 0x00, 0x00);
            }
        }

        // Stores a block write where the read-back (Jiema in DP) finds the same values.
        static bool Block(byte[] f)
        {
            switch (f[2])
            {
                case 0xBB: // bus settings: baud, parity, stop bits, then the new address
                    Write(10, Word(f, 4));
                    Write(11, Word(f, 6));
                    Write(12, Word(f, 8));
                    Write(13, f[10]);
                    return true;
                case 0xCC: // three alarm groups of 10 bytes at 4, 14 and 24
                    int[][] groups = { new[] { 27, 26, 28, 29, 30, 31 }, new[] { 51, 50, 52, 53, 54, 55 }, new[] { 75, 74, 76, 77, 78, 79 } };
                    for (int g = 0; g < 3; g++)
                    {
                        int at = 4 + 10 * g;
                        int[] r = groups[g];
                        Write(r[0], f[at]);     // buzzer style
                        Write(r[1], f[at + 1]); // work style
                        for (int k = 0; k < 4; k++) Write(r[2 + k], Word(f, at + 2 + 2 * k));
                    }
                    return true;
                case 0xAA: // input types (combo indexes), then input and output limits
                    int[] codes = { 0, 11, 12 };
                    Write(32, f[4] < 3 ? codes[f[4]] : f[4]);
                    Write(56, f[5] < 3 ? codes[f[5]] : f[5]);
                    Write(80, f[6] < 3 ? codes[f[6]] : f[6]);
                    int[] limits = { 37, 38, 61, 62, 85, 86, 17, 18, 41, 42, 65, 66 };
                    for (int k = 0; k < limits.Length; k++) Write(limits[k], Word(f, 7 + 2 * k));
                    return true;
            }
            return false;
        }

        static int Word(byte[] f, int at)
        {
            return f[at] << 8 | f[at + 1];
        }

        static void Write(int register, int value)
        {
            Reg[register] = (ushort)value;
            Console.Error.WriteLine("write " + register + "=" + Reg[register]);
            Console.Error.Flush();
        }

        // Sends the bytes with their CRC after them, low byte first.
        static void Send(params byte[] body)
        {
            int crc = Crc(body, body.Length);
            byte[] frame = new byte[body.Length + 2];
            body.CopyTo(frame, 0);
            frame[body.Length] = (byte)crc;
            frame[body.Length + 1] = (byte)(crc >> 8);
            output.Write(frame, 0, frame.Length);
            output.Flush();
        }

        // Modbus CRC-16: start 0xFFFF, reflected polynomial 0xA001.
        static int Crc(byte[] data, int length)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return crc;
        }
    }
}
