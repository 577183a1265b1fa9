/*
 * Opens Form1's secondary windows and checks small behaviours: the password that shows the
 * calibration and log buttons, the log window, the about and help boxes, the colour window,
 * opening the help folder, staying on top after a click and the wiring picture on hover. Protected
 * event methods such as OnMouseClick are called through Ui.Call instead of simulated input. One
 * test changes PATH for the whole process and restores it in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DP.Tests
{
    public class WindowTests
    {
        static void Menu(Form1 form, string item)
        {
            Ui.Get<ToolStripMenuItem>(form, item).PerformClick();
        }

        [Fact]
        public void OnlyThePasswordShowsCalibrationAndLog()
        {
            using (var form = Ui.Open())
            {
                var password = Ui.Get<TextBox>(form, "tbPassWord");
                // The two buttons follow the password box as its text changes, with no click
                // needed.
                password.Text = "abc";
                Assert.False(Ui.Get<Button>(form, "BtCalibration").Visible);
                Assert.False(Ui.Get<Button>(form, "btlog").Visible);
                password.Text = ".";
                Assert.True(Ui.Get<Button>(form, "BtCalibration").Visible);
                Assert.True(Ui.Get<Button>(form, "btlog").Visible);
            }
        }

        [Fact]
        public void LogShowsTheMessagesAndTheFramesSent()
        {
            using (var gauge = new Gauge())
            using (var boxes = new Boxes())
            using (var form = Ui.Open())
            {
                SerialTests.ConnectAndRead(form, gauge);
                // The port is closed before the log opens, so the message text and the frame count
                // stay still while they are compared.
                Ui.Get<Button>(form, "btnOpenserialPort").PerformClick();
                Ui.Get<TextBox>(form, "tbPassWord").Text = ".";
                Ui.Get<Button>(form, "btlog").PerformClick();
                // The log window is the only log form owned by this Form1.
                var window = Application.OpenForms.OfType<log>().Single(w => w.Owner == form);
                Assert.Equal(form.textBoxMessage.Text, Ui.Get<TextBox>(window, "textBoxLog").Text);
                Assert.Contains("发送全读命令", form.textBoxMessage.Text);
                Assert.True(psys.TotalCount > 0);
                // The label carries the frame count as it stands when the window opens.
                Assert.Equal("发送帧数：" + psys.TotalCount, Ui.Get<Label>(window, "labelTotal").Text);
            }
        }

        [Fact]
        public void AboutHelpAndColourWindowsOpen()
        {
            using (var boxes = new Boxes())
            using (var form = Ui.Open())
            {
                Menu(form, "关于ToolStripMenuItem");
                // The about window is the only window Boxes has answered so far.
                Assert.Equal("DP\n版本 1.0.0", boxes.Texts.Single());
                Menu(form, "toolStripMenuItem2");
                // The help text is the latest one Boxes has kept.
                Assert.StartsWith("DP user guide", boxes.Texts.Last());
                Ui.Get<Button>(form, "button13").PerformClick();
                Assert.Equal("Color", Application.OpenForms.OfType<fm_Color>().Single(w => w.Owner == form).Text);
            }
        }

        [Fact]
        public void OpenDocumentShowsTheHelpFolderInExplorer()
        {
            // An Explorer of the test's own on PATH notes the folder it was asked to open.
            string folder = Path.Combine(Path.GetTempPath(), "dp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string asked = Path.Combine(folder, "asked");
            // The script writes its first argument into the file named asked.
            File.WriteAllText(Path.Combine(folder, "explorer.exe"), "#!/bin/sh\necho \"$1\" > " + asked + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(folder, "explorer.exe")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // The folder is put first with the ':' separator, so this script is found before any
            // other explorer.exe on PATH.
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
            var form = Ui.Open();
            try
            {
                Menu(form, "打开文档ToolStripMenuItem");
                Assert.True(Ui.Pump(() => File.Exists(asked) && File.ReadAllText(asked).Length > 0));
                // The test host's BaseDirectory, unlike DP.exe's, has no separator at its end.
                Assert.Equal(AppDomain.CurrentDomain.BaseDirectory + "help", File.ReadAllText(asked).Trim());
                // The help file must exist in the folder that was opened.
                Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help", "DP.txt")));
            }
            finally
            {
                // PATH is restored and the folder removed even when an assertion fails.
                form.Dispose();
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AClickBringsTheWindowToTheFrontAndKeepsItOnTop()
        {
            using (var form = Ui.Open())
            {
                Assert.False(form.TopMost);
                // A left click at (5, 5) sets TopMost.
                Ui.Call(form, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.True(form.TopMost);
            }
        }

        [Fact]
        public void HoveringTheWiringLabelShowsThePicture()
        {
            using (var form = Ui.Open())
            {
                var label = Ui.Get<Label>(form, "label35");
                var picture = Ui.Get<PictureBox>(form, "pictureBox3");
                Assert.False(picture.Visible);
                // Hovering over label35 shows pictureBox3, and leaving it hides the picture again.
                Ui.Call(label, "OnMouseHover", EventArgs.Empty);
                Assert.True(picture.Visible);
                Ui.Call(label, "OnMouseLeave", EventArgs.Empty);
                Assert.False(picture.Visible);
            }
        }
    }
}
