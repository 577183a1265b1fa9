/*
 * Checks the record button end to end. It first checks the refusal without an open port, then rows
 * written to a spreadsheet file named by the test, then pause and resume. Boxes answers the save
 * dialog with SaveAs, and the form is disposed in finally before the file is removed.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DP.Tests
{
    public class RecordTests
    {
        [Fact]
        public void RecordAsksForAnOpenPortThenWritesARowASecondUntilPaused()
        {
            string file = Path.Combine(Path.GetTempPath(), "dp-record-" + System.Guid.NewGuid().ToString("N") + ".xls");
            using (var gauge = new Gauge())
            using (var boxes = new Boxes { SaveAs = file })
            {
                // The form is opened outside the using blocks, so finally disposes it before the
                // file is deleted.
                var form = Ui.Open();
                try
                {
                    var record = Ui.Get<Button>(form, "btRecord");
                    var count = Ui.Get<TextBox>(form, "tbRecordCt");
                    record.PerformClick();
                    Assert.Equal(new[] { "please choose serial port,then open" }, boxes.Texts);
                    // After the refusal no recording has started, so ExcelSaveIndex stays at 0.
                    Assert.Equal(0, psys.ExcelSaveIndex);

                    SerialTests.ConnectAndRead(form, gauge);
                    record.PerformClick();
                    Assert.Equal("Pause Record", record.Text);
                    // Recording has to count two rows before the test pauses it.
                    Assert.True(Ui.Pump(() => count.Text == "2"));

                    record.PerformClick();
                    Assert.Equal("Record", record.Text);
                    string[] paused = File.ReadAllLines(file);
                    // While paused, the file must stay the same for 1.5 s, longer than the
                    // interval between rows.
                    Ui.Wait(1500);
                    Assert.Equal(paused, File.ReadAllLines(file));

                    record.PerformClick();
                    Assert.True(Ui.Pump(() => File.ReadAllLines(file).Length > paused.Length));
                    string[] lines = File.ReadAllLines(file);
                    Assert.Equal("time\tT\tRH\tDP", lines[0]);
                    Assert.All(lines.Skip(1), line => Assert.EndsWith("\t23.45℃\t45.12%RH\t-2.00kPa", line));
                    // Only the first refusal box remains, because answering the save dialog adds
                    // no text to Boxes.
                    Assert.Single(boxes.Texts);
                }
                finally
                {
                    form.Dispose();
                    File.Delete(file);
                }
            }
        }
    }
}
