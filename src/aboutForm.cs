/*
 * Shows a fixed-size window whose single label gives the application's product name and, on a
 * second line, its version.
 */
using System.Windows.Forms;

namespace DP
{
    /// <summary>
    /// 关于: the product name and version.
    /// </summary>
    public class aboutForm : Form
    {
        private Label labelProduct;

        public aboutForm()
        {
            InitializeComponent();
            labelProduct.Text = Application.ProductName + "\n版本 " + Application.ProductVersion;
        }

        private void InitializeComponent()
        {
            this.labelProduct = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelProduct
            // 
            this.labelProduct.Location = new System.Drawing.Point(20, 20);
            this.labelProduct.Name = "labelProduct";
            this.labelProduct.Size = new System.Drawing.Size(260, 60);
            // 
            // aboutForm
            // 
            this.ClientSize = new System.Drawing.Size(300, 100);
            this.Controls.Add(this.labelProduct);
            this.Name = "aboutForm";
            this.Text = "关于";
            this.ResumeLayout(false);
        }
    }
}
