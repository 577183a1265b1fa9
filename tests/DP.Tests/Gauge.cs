using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DP.Tests
{
    /// <summary>
    /// The gauge stand-in, started through stubs/gauge on a pseudo-terminal in a temporary
    /// folder, with the writes it applies (its standard-error lines) kept in order.
    /// </summary>
    sealed class Gauge : IDisposable
    {
        public readonly string Port;
        readonly List<string> writes = new List<string>();
        readonly Process process;

        public Gauge(params string[] registers)
        {
            // A fresh folder for each gauge keeps the ports of separate instances apart.
            string folder = Path.Combine(Path.GetTempPath(), "dp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Port = Path.Combine(folder, "ttyGauge");
            // The register presets, such as "98=1000", follow the port path as extra arguments to
            // the script.
            var start = new ProcessStartInfo("bash", "\"" + Path.Combine(Root, "stubs", "gauge") + "\" " + Port + " " + string.Join(" ", registers))
            {
                UseShellExecute = false,
                RedirectStandardError = true,
            };
            process = Process.Start(start);
            // Lines arrive on another thread, so writes is locked here and in every reader. A null
            // Data marks the end of the stream and is skipped.
            process.ErrorDataReceived += (sender, e) => { if (e.Data != null) lock (writes) writes.Add(e.Data); };
            process.BeginErrorReadLine();
            // The constructor waits up to 20 s for the port file to appear and puts the lines
            // received so far into the exception.
            if (!Ui.Pump(() => File.Exists(Port), 20000)) throw new InvalidOperationException("the gauge did not start: " + string.Join("\n", writes));
        }

        public string Log { get { lock (writes) return string.Join("\n", writes); } }

        public static string Root
        {
            get
            {
                // Walks up from the test output folder to the one holding DP.sln, so stubs/gauge
                // is found from the build folder.
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "DP.sln"))) dir = dir.Parent;
                return dir.FullName;
            }
        }

        /// <summary>Pumps until the gauge has applied this write, e.g. "write 15=1234".</summary>
        public bool Got(string write, int ms = 10000)
        {
            // Needs an exact match of a whole line. Pumping keeps the form's timers and serial
            // events running while it waits.
            return Ui.Pump(() => { lock (writes) return writes.Contains(write); }, ms);
        }

        public void Dispose()
        {
            // The process is killed only while it still runs, and the method waits for its exit
            // before the folder is deleted with everything in it.
            if (!process.HasExited) process.Kill();
            process.WaitForExit();
            Directory.Delete(Path.GetDirectoryName(Port), true);
        }
    }
}
