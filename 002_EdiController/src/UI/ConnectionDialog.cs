/*
 * Lets the user name a connection and pick its text colour, and closes with OK only when the name
 * is non-empty and not already used by a connection known to UIManager. The constructor sets add
 * or edit mode. In edit mode the caller sets ConnectionName first, so keeping the unchanged name
 * is not reported as a duplicate. The chosen colour is kept as the colour button's ForeColor, and
 * the colour picker opens on that colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EdiController.Manager;
using EdiController.Properties;

namespace EdiController.UI
{
    /// <summary>
    /// Dialog for the name and the text colour of a new or an edited connection
    /// </summary>
    public class ConnectionDialog : Form
    {
        private EConnectionDialog _mode;
        /// <summary>
        /// This is the name given through the setter. In edit mode, a typed name equal to it skips
        /// the duplicate check.
        /// </summary>
        private string _originalName = "";

        private Label nameLbl;
        private TextBox nameTxbx;
        private Label colorLbl;
        private Button colorBtn;
        private Button okBtn;
        private Button cancelBtn;
        private ColorDialog colorDlg;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mode">Adds a new connection or edits one</param>
        public ConnectionDialog(EConnectionDialog mode)
        {
            InitializeComponent();
            _mode = mode;
            Text = mode == EConnectionDialog.Add ? Resources.addConnectionTitle : Resources.editConnectionTitle;
        }

        /// <summary>
        /// The name; when editing, the name set before the dialog opens may stay as it is.
        /// </summary>
        public string ConnectionName
        {
            // The value is trimmed, so a name of spaces alone counts as empty, and " A " is
            // checked and returned as "A".
            get { return nameTxbx.Text.Trim(); }
            set
            {
                nameTxbx.Text = value;
                // This is stored untrimmed, so a name set as " A " differs from its trimmed form
                // "A" and is then checked for duplicates even in edit mode.
                _originalName = value;
            }
        }

        public Color TextColor
        {
            get { return colorBtn.ForeColor; }
            set { colorBtn.ForeColor = value; }
        }

        private void colorBtn_Click(object sender, EventArgs e)
        {
            // Starting the picker from the current colour means that cancelling it leaves the
            // colour unchanged.
            colorDlg.Color = colorBtn.ForeColor;
            if (colorDlg.ShowDialog() == DialogResult.OK)
            {
                colorBtn.ForeColor = colorDlg.Color;
            }
        }

        /// <summary>
        /// An empty name, or one that another connection already has, keeps the dialog open.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            string message = null;
            if (ConnectionName.Length == 0)
            {
                message = Resources.connectionNameEmpty;
            }
            else if ((_mode == EConnectionDialog.Add || ConnectionName != _originalName) && UIManager.HasConnection(ConnectionName))
            {
                message = string.Format(Resources.connectionNameUsed, ConnectionName);
            }

            if (message != null)
            {
                MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Returning without setting DialogResult keeps the dialog open so the user can
                // correct the name.
                return;
            }
            // okBtn has no DialogResult of its own, so the form closes with OK only here, after
            // the checks pass.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConnectionDialog));
            this.nameLbl = new Label();
            this.nameTxbx = new TextBox();
            this.colorLbl = new Label();
            this.colorBtn = new Button();
            this.okBtn = new Button();
            this.cancelBtn = new Button();
            this.colorDlg = new ColorDialog();
            this.SuspendLayout();
            // 
            // nameLbl
            // 
            this.nameLbl.Location = new Point(12, 15);
            this.nameLbl.Size = new Size(80, 20);
            this.nameLbl.Name = "nameLbl";
            resources.ApplyResources(this.nameLbl, "nameLbl");
            // 
            // nameTxbx
            // 
            this.nameTxbx.Location = new Point(98, 12);
            this.nameTxbx.Size = new Size(200, 20);
            this.nameTxbx.Name = "nameTxbx";
            // 
            // colorLbl
            // 
            this.colorLbl.Location = new Point(12, 47);
            this.colorLbl.Size = new Size(80, 20);
            this.colorLbl.Name = "colorLbl";
            resources.ApplyResources(this.colorLbl, "colorLbl");
            // 
            // colorBtn
            // 
            this.colorBtn.Location = new Point(98, 42);
            this.colorBtn.Size = new Size(200, 25);
            this.colorBtn.Name = "colorBtn";
            resources.ApplyResources(this.colorBtn, "colorBtn");
            this.colorBtn.ForeColor = Color.Black;
            this.colorBtn.UseVisualStyleBackColor = true;
            this.colorBtn.Click += new EventHandler(this.colorBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.Location = new Point(142, 82);
            this.okBtn.Size = new Size(75, 25);
            this.okBtn.Name = "okBtn";
            resources.ApplyResources(this.okBtn, "okBtn");
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = DialogResult.Cancel;
            this.cancelBtn.Location = new Point(223, 82);
            this.cancelBtn.Size = new Size(75, 25);
            this.cancelBtn.Name = "cancelBtn";
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // ConnectionDialog
            // 
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new Size(312, 120);
            this.Controls.AddRange(new Control[] { this.nameLbl, this.nameTxbx, this.colorLbl, this.colorBtn, this.okBtn, this.cancelBtn });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
