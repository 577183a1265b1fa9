/*
 * Records live readings into an Excel workbook and handles a few device-command buttons and a
 * hover-shown picture. btRecord_Click moves psys.ExcelSaveIndex between idle (0), recording (1)
 * and paused (2), and creates the workbook when a new recording starts. timer1_Tick runs on timer3
 * every 100 ms. On its first recording tick it writes the header and saves the file, then appends
 * one row of the T, RH and DP label texts every tenth tick. Both handlers share wBook, wSheet and
 * psys, so the workbook must exist before recording is set to 1.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DP
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 4.1从PC出去的数据包
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button4_Click(object sender, EventArgs e)
        {
            SentCmd(19);  //coarse
        }

        private void label35_MouseHover_1(object sender, EventArgs e)
        {
            pictureBox3.Visible = true;
        }

        private void label35_MouseLeave_1(object sender, EventArgs e)
        {
            pictureBox3.Visible = false;
        }

        // timer3 的计数：每 10 次 (1 秒) 记录一行
        private int recordTicks;

        /// <summary>
        /// While recording, step 0 writes the header row and saves the workbook as
        /// psys.excelPath. After that, SaveExcelStep is the last row written, and one row of
        /// readings is added and saved every tenth tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (psys.ExcelSaveIndex != 1)
            {
                // In idle or paused state nothing is written and recordTicks keeps its value.
                return;
            }
            if (psys.SaveExcelStep == 0)
            {
                // Row 1 holds the header, because Excel cell indexes start at 1.
                wSheet.Cells[1, 1] = "time";
                wSheet.Cells[1, 2] = "T";
                wSheet.Cells[1, 3] = "RH";
                wSheet.Cells[1, 4] = "DP";
                wBook.SaveAs(psys.excelPath);
                psys.SaveExcelStep = 1;
                recordTicks = 0;
                return;
            }
            // At 100 ms per tick, ticks 1 to 9 return early and the tenth writes a row, so rows
            // are about one second apart.
            if (++recordTicks < 10)
            {
                return;
            }
            recordTicks = 0;
            int row = ++psys.SaveExcelStep;
            wSheet.Cells[row, 1] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            wSheet.Cells[row, 2] = labelTdata.Text;
            wSheet.Cells[row, 3] = labelRHdata.Text;
            wSheet.Cells[row, 4] = labelDpdata.Text;
            // Save writes to the path given by the earlier SaveAs, which is why step 0 must run
            // first.
            wBook.Save();
            // Row 2 shows as count 1, since row 1 is the header.
            tbRecordCt.Text = Convert.ToString(row - 1);
        }

        private void button13_Click(object sender, EventArgs e)
        {
            fm_Color fm = new fm_Color();
            fm.Show(this);
        }

        private void btRecord_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen == false)
            {
                MessageBox.Show("please choose serial port,then open");
                return;
            }
            SaveFileDialog savefiledialog = new SaveFileDialog();
            savefiledialog.Filter = "2003 xls files(*.xls)|*.xls";

            savefiledialog.FileName = "MFDP" + DateTime.Now.ToString("yyyy-MM-dd HH_mm_ss");
            savefiledialog.AddExtension = true;
            savefiledialog.RestoreDirectory = true;

            // Only the idle state falls through to the file dialog; the other two states just
            // toggle recording and pause.
            if (psys.ExcelSaveIndex == 0)//没有在记录，点击记录
            {
                ;
            }
            else
            {
                if (psys.ExcelSaveIndex == 1)// 记录->结束记录
                {
                    btRecord.Text = "Record";
                    // Pausing keeps the workbook and SaveExcelStep, so resuming appends after the
                    // last written row.
                    psys.ExcelSaveIndex = 2;
                    return;
                }
                else                            //暂停->记录
                {
                    btRecord.Text = "Pause Record";
                    psys.ExcelSaveIndex = 1;
                    return;
                }
            }

            // If the dialog is cancelled, ExcelSaveIndex stays 0 and no recording starts.
            DialogResult savefiledialog_re = savefiledialog.ShowDialog();

            if (savefiledialog_re == DialogResult.OK)
            {
                btRecord.Text = "Pause Record";

                psys.excelPath = savefiledialog.FileName;

                // An exception from creating the workbook is caught and ignored, and the state
                // below is still set.
                try
                {
                    wBook = excel.Workbooks.Add(Type.Missing);
                    wSheet = (Microsoft.Office.Interop.Excel.Worksheet)wBook.ActiveSheet;
                }
                catch
                {

                }
                savefiledialog.Dispose();

                // Resetting SaveExcelStep to 0 makes the next tick write the header and save the
                // workbook under the chosen path.
                psys.ExcelSaveIndex = 1;
                psys.SaveExcelStep = 0;
                timer3.Interval = 100;
            }
        }

        private void button10_Click(object sender, EventArgs e)
        {
            SentCmd(20);    //fine
        }
    }
}
