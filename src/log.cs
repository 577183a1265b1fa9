/*
 * Copies the owner's message text and the sent-frame count from psys once, on Load, so frames sent
 * later appear only when the window is opened again.
 */
using System;
using System.Windows.Forms;

namespace DP
{
    /// <summary>
    /// 通讯记录: the message log of the main window and the count of frames sent.
    /// </summary>
    public class log : Form
    {
        private TextBox textBoxLog;
        private Label labelTotal;

        public log()
        {
            InitializeComponent();
        }

        private void log_Load(object sender, EventArgs e)
        {
            // Owner must be a Form1 by the time the window loads, or this line throws.
            textBoxLog.Text = ((Form1)Owner).textBoxMessage.Text;
            labelTotal.Text = "发送帧数：" + psys.TotalCount;
        }

        private void InitializeComponent()
        {
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.labelTotal = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBoxLog
            // 
            this.textBoxLog.Location = new System.Drawing.Point(12, 36);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLog.Size = new System.Drawing.Size(560, 400);
            // 
            // labelTotal
            // 
            this.labelTotal.Location = new System.Drawing.Point(12, 9);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(300, 20);
            // 
            // log
            // 
            this.ClientSize = new System.Drawing.Size(584, 448);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.labelTotal);
            this.Name = "log";
            this.Text = "log";
            this.Load += new System.EventHandler(this.log_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
