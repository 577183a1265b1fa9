// A plain stand-in for the framework's serial port, compiled off Windows only because Mono's cannot open a pseudo-terminal nor raise DataReceived.
// It opens PortName as a device file; a background thread appends what arrives to an input buffer
// and raises DataReceived after each arrival. It holds just the members that DP calls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort : Component
    {
        private readonly object sync = new object();
        private readonly List<byte> input = new List<byte>();
        private volatile FileStream stream;
        private Thread reader;

        public SerialPort(IContainer container)
        {
            container.Add(this);
        }

        public string PortName { get; set; } = "COM1";
        public int BaudRate { get; set; } = 9600;
        public Parity Parity { get; set; } = Parity.None;
        public StopBits StopBits { get; set; } = StopBits.One;
        public int DataBits { get; set; } = 8;
        public int ReadBufferSize { get; set; } = 4096;
        public int WriteBufferSize { get; set; } = 2048;
        public bool IsOpen { get { return stream != null; } }
        public int BytesToRead { get { lock (sync) return input.Count; } }

        public event SerialDataReceivedEventHandler DataReceived;

        public static string[] GetPortNames()
        {
            List<string> names = new List<string>();
            foreach (string pattern in new[] { "ttyUSB*", "ttyACM*", "ttyS*" })
            {
                string[] found = Directory.GetFiles("/dev", pattern);
                Array.Sort(found, (a, b) => a.Length != b.Length ? a.Length - b.Length : string.CompareOrdinal(a, b));
                names.AddRange(found);
            }
            return names.ToArray();
        }

        public void Open()
        {
            if (IsOpen) throw new InvalidOperationException("The port is already open.");
            // Unbuffered (bufferSize 1), so each Read is one read() of what the device has.
            FileStream opened = new FileStream(PortName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1, FileOptions.None);
            lock (sync) input.Clear();
            stream = opened;
            reader = new Thread(() => ReadLoop(opened)) { IsBackground = true, Name = "SerialPort " + PortName };
            reader.Start();
        }

        public void Close()
        {
            FileStream closing = stream;
            if (closing == null) return;
            // The reader sees that its stream is no longer the port's within one poll timeout and
            // stops; only then is the stream closed, as closing it does not end a blocking read.
            stream = null;
            if (reader != Thread.CurrentThread) reader.Join(1000);
            closing.Dispose();
            lock (sync) input.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            FileStream s = OpenStream();
            s.Write(buffer, offset, count);
            s.Flush();
        }

        // Waits for at least one byte, as the real port does with no read timeout, then takes up
        // to count bytes.
        public int Read(byte[] buffer, int offset, int count)
        {
            lock (sync)
            {
                while (input.Count == 0)
                {
                    OpenStream();
                    Monitor.Wait(sync, 100);
                }
                int n = Math.Min(count, input.Count);
                input.CopyTo(0, buffer, offset, n);
                input.RemoveRange(0, n);
                return n;
            }
        }

        public string ReadExisting()
        {
            OpenStream();
            lock (sync)
            {
                string text = Encoding.ASCII.GetString(input.ToArray());
                input.Clear();
                return text;
            }
        }

        public void DiscardInBuffer()
        {
            OpenStream();
            lock (sync) input.Clear();
        }

        public void DiscardOutBuffer()
        {
            OpenStream();
        }

        private FileStream OpenStream()
        {
            FileStream s = stream;
            if (s == null) throw new InvalidOperationException("The port is closed.");
            return s;
        }

        private void ReadLoop(FileStream s)
        {
            byte[] chunk = new byte[1024];
            int fd = s.SafeFileHandle.DangerousGetHandle().ToInt32();
            while (stream == s)
            {
                int n;
                try
                {
                    PollFd p = new PollFd { Fd = fd, Events = PollIn };
                    if (poll(ref p, new UIntPtr(1), 100) <= 0 || stream != s) continue;
                    n = s.Read(chunk, 0, chunk.Length);
                }
                catch (IOException) { return; }
                catch (ObjectDisposedException) { return; }
                if (n <= 0) return;
                lock (sync)
                {
                    for (int i = 0; i < n; i++) input.Add(chunk[i]);
                    Monitor.PulseAll(sync);
                }
                SerialDataReceivedEventHandler handler = DataReceived;
                if (handler != null) handler(this, null);
            }
        }

        private const short PollIn = 1;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int Fd;
            public short Events;
            public short Revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int poll(ref PollFd fds, UIntPtr nfds, int timeout);
    }
}
