/*
 * A modal form that lets the user pick a key file by typing a path or by browsing for one, then
 * confirm or cancel. The browse button opens the file dialog and copies the chosen path into the
 * text box. The activation and cancel buttons carry DialogResult OK and Cancel, so pressing either
 * one closes the form with that result. The caller then reads FileName.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EdiController.UI
{
    /// <summary>
    /// Dialog for selecting the activation key file
    /// </summary>
    public class ActivationDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox informationGroupBox;
        private System.Windows.Forms.GroupBox selectActivationKeyGroupBox;
        private System.Windows.Forms.Button browseBtn;
        private TextBox keyFileTxbx;
        private Button activationBtn;
        private Button cancelBtn;
        private OpenFileDialog openFileDlg;
        private Label activationInformationLabel;

        /// <summary>
        /// Free the resources
        /// </summary>
        /// <param name="disposing">flag if free</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationDialog));
            this.informationGroupBox = new System.Windows.Forms.GroupBox();
            this.activationInformationLabel = new System.Windows.Forms.Label();
            this.selectActivationKeyGroupBox = new System.Windows.Forms.GroupBox();
            this.browseBtn = new System.Windows.Forms.Button();
            this.keyFileTxbx = new System.Windows.Forms.TextBox();
            this.activationBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.informationGroupBox.SuspendLayout();
            this.selectActivationKeyGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // informationGroupBox
            // 
            this.informationGroupBox.AccessibleDescription = null;
            this.informationGroupBox.AccessibleName = null;
            resources.ApplyResources(this.informationGroupBox, "informationGroupBox");
            this.informationGroupBox.BackgroundImage = null;
            this.informationGroupBox.Controls.Add(this.activationInformationLabel);
            this.informationGroupBox.Font = null;
            this.informationGroupBox.Name = "informationGroupBox";
            this.informationGroupBox.TabStop = false;
            // 
            // activationInformationLabel
            // 
            this.activationInformationLabel.AccessibleDescription = null;
            this.activationInformationLabel.AccessibleName = null;
            resources.ApplyResources(this.activationInformationLabel, "activationInformationLabel");
            this.activationInformationLabel.Font = null;
            this.activationInformationLabel.Name = "activationInformationLabel";
            // 
            // selectActivationKeyGroupBox
            // 
            this.selectActivationKeyGroupBox.AccessibleDescription = null;
            this.selectActivationKeyGroupBox.AccessibleName = null;
            resources.ApplyResources(this.selectActivationKeyGroupBox, "selectActivationKeyGroupBox");
            this.selectActivationKeyGroupBox.BackgroundImage = null;
            this.selectActivationKeyGroupBox.Controls.Add(this.browseBtn);
            this.selectActivationKeyGroupBox.Controls.Add(this.keyFileTxbx);
            this.selectActivationKeyGroupBox.Font = null;
            this.selectActivationKeyGroupBox.Name = "selectActivationKeyGroupBox";
            this.selectActivationKeyGroupBox.TabStop = false;
            // 
            // browseBtn
            // 
            this.browseBtn.AccessibleDescription = null;
            this.browseBtn.AccessibleName = null;
            resources.ApplyResources(this.browseBtn, "browseBtn");
            this.browseBtn.BackgroundImage = null;
            this.browseBtn.Font = null;
            this.browseBtn.Name = "browseBtn";
            this.browseBtn.UseVisualStyleBackColor = true;
            this.browseBtn.Click += new System.EventHandler(this.browseBtn_Click);
            // 
            // keyFileTxbx
            // 
            this.keyFileTxbx.AccessibleDescription = null;
            this.keyFileTxbx.AccessibleName = null;
            resources.ApplyResources(this.keyFileTxbx, "keyFileTxbx");
            this.keyFileTxbx.BackgroundImage = null;
            this.keyFileTxbx.Font = null;
            this.keyFileTxbx.Name = "keyFileTxbx";
            // 
            // activationBtn
            // 
            this.activationBtn.AccessibleDescription = null;
            this.activationBtn.AccessibleName = null;
            resources.ApplyResources(this.activationBtn, "activationBtn");
            this.activationBtn.BackgroundImage = null;
            this.activationBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.activationBtn.Font = null;
            this.activationBtn.Name = "activationBtn";
            this.activationBtn.UseVisualStyleBackColor = true;
            // 
            // cancelBtn
            // 
            this.cancelBtn.AccessibleDescription = null;
            this.cancelBtn.AccessibleName = null;
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.BackgroundImage = null;
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Font = null;
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // openFileDlg
            // 
            resources.ApplyResources(this.openFileDlg, "openFileDlg");
            this.openFileDlg.RestoreDirectory = true;
            // 
            // ActivationDialog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.activationBtn);
            this.Controls.Add(this.selectActivationKeyGroupBox);
            this.Controls.Add(this.informationGroupBox);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivationDialog";
            this.informationGroupBox.ResumeLayout(false);
            this.selectActivationKeyGroupBox.ResumeLayout(false);
            this.selectActivationKeyGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ActivationDialog()
        {
            InitializeComponent();

        }


        /// <summary>
        /// Sets or returns the filename for the license
        /// </summary>
        public string FileName
        {
            get
            {
                // Returns the text box contents exactly as typed or browsed, with no check that
                // the file exists.
                return keyFileTxbx.Text;
            }
            set
            {
                keyFileTxbx.Text = value;
            }
        }


        private void browseBtn_Click(object sender, EventArgs e)
        {
            // If the browse is cancelled, the text box keeps its previous path.
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                keyFileTxbx.Text = openFileDlg.FileName;
            }
        }

    }
}
