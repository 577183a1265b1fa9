/*
 * Reads help/DP.txt under the application's base directory into a read-only, scrolling box that
 * fills the window; a missing file makes the constructor throw.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DP
{
    /// <summary>
    /// 帮助: the user guide that ships in the help folder beside DP.exe.
    /// </summary>
    public class help : Form
    {
        private TextBox textBoxGuide;

        public help()
        {
            InitializeComponent();
            textBoxGuide.Text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help", "DP.txt"));
        }

        private void InitializeComponent()
        {
            this.textBoxGuide = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxGuide
            // 
            this.textBoxGuide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxGuide.Multiline = true;
            this.textBoxGuide.Name = "textBoxGuide";
            this.textBoxGuide.ReadOnly = true;
            this.textBoxGuide.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // help
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.textBoxGuide);
            this.Name = "help";
            this.Text = "帮助";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
