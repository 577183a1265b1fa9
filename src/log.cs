using System.Windows.Forms;

namespace DP
{
    public class log : Form
    {
        public log()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // log
            // 
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Name = "log";
            this.Text = "log";
            this.ResumeLayout(false);
        }
    }
}
