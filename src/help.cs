using System.Windows.Forms;

namespace DP
{
    public class help : Form
    {
        public help()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // help
            // 
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Name = "help";
            this.Text = "帮助";
            this.ResumeLayout(false);
        }
    }
}
