using System.Windows.Forms;

namespace DP
{
    public class aboutForm : Form
    {
        public aboutForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // aboutForm
            // 
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Name = "aboutForm";
            this.Text = "关于";
            this.ResumeLayout(false);
        }
    }
}
