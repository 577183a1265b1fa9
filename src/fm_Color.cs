/*
 * Shows an empty 400 by 300 window titled Color, with no controls.
 */
using System.Windows.Forms;

namespace DP
{
    public class fm_Color : Form
    {
        public fm_Color()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // fm_Color
            // 
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Name = "fm_Color";
            this.Text = "Color";
            this.ResumeLayout(false);
        }
    }
}
