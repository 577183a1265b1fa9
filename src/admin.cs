using System.Windows.Forms;

namespace DP
{
    public class admin : Form
    {
        public admin()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // admin
            // 
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Name = "admin";
            this.Text = "管理员";
            this.ResumeLayout(false);
        }
    }
}
