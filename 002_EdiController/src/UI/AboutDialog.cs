/*
 * Shows a fixed-size About box whose version label holds a format pattern that is filled with the
 * executing assembly's version.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace EdiController.UI
{
    /// <summary>
    /// Dialog showing the program's name and version
    /// </summary>
    public class AboutDialog : Form
    {
        private Label productLbl;
        private Label versionLbl;
        private Button okBtn;

        public AboutDialog()
        {
            InitializeComponent();
            // The resource text of versionLbl supplies the pattern, and a {0} in it receives the
            // version, such as 1.2.0.0.
            versionLbl.Text = string.Format(versionLbl.Text, Assembly.GetExecutingAssembly().GetName().Version);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutDialog));
            this.productLbl = new Label();
            this.versionLbl = new Label();
            this.okBtn = new Button();
            this.SuspendLayout();
            // 
            // productLbl
            // 
            this.productLbl.Font = new Font(this.Font, FontStyle.Bold);
            this.productLbl.Location = new Point(12, 12);
            this.productLbl.Size = new Size(260, 20);
            this.productLbl.Name = "productLbl";
            resources.ApplyResources(this.productLbl, "productLbl");
            // 
            // versionLbl
            // 
            this.versionLbl.Location = new Point(12, 38);
            this.versionLbl.Size = new Size(260, 20);
            this.versionLbl.Name = "versionLbl";
            resources.ApplyResources(this.versionLbl, "versionLbl");
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = DialogResult.OK;
            this.okBtn.Location = new Point(197, 70);
            this.okBtn.Size = new Size(75, 25);
            this.okBtn.Name = "okBtn";
            resources.ApplyResources(this.okBtn, "okBtn");
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // AboutDialog
            // 
            this.AcceptButton = this.okBtn;
            this.ClientSize = new Size(284, 107);
            this.Controls.AddRange(new Control[] { this.productLbl, this.versionLbl, this.okBtn });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
    }
}
