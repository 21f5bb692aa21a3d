namespace EdiController.UI {
	partial class DocumentTypesInDialog {
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentTypesInDialog));
            this.cancelBtn = new System.Windows.Forms.Button();
            this.saveBtn = new System.Windows.Forms.Button();
            this.documentTypesGrid = new System.Windows.Forms.DataGridView();
            this.documentType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.browse = new System.Windows.Forms.DataGridViewButtonColumn();
            this.gridContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.addButton = new System.Windows.Forms.Button();
            this.maskRegularExpressionsExamplesLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.documentTypesGrid)).BeginInit();
            this.gridContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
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
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // saveBtn
            // 
            this.saveBtn.AccessibleDescription = null;
            this.saveBtn.AccessibleName = null;
            resources.ApplyResources(this.saveBtn, "saveBtn");
            this.saveBtn.BackgroundImage = null;
            this.saveBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.saveBtn.Font = null;
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.UseVisualStyleBackColor = true;
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // documentTypesGrid
            // 
            this.documentTypesGrid.AccessibleDescription = null;
            this.documentTypesGrid.AccessibleName = null;
            this.documentTypesGrid.AllowUserToAddRows = false;
            this.documentTypesGrid.AllowUserToDeleteRows = false;
            this.documentTypesGrid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.documentTypesGrid, "documentTypesGrid");
            this.documentTypesGrid.BackgroundImage = null;
            this.documentTypesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.documentTypesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.documentType,
            this.path,
            this.mask,
            this.browse});
            this.documentTypesGrid.ContextMenuStrip = this.gridContextMenuStrip;
            this.documentTypesGrid.Font = null;
            this.documentTypesGrid.MultiSelect = false;
            this.documentTypesGrid.Name = "documentTypesGrid";
            this.documentTypesGrid.RowHeadersVisible = false;
            this.documentTypesGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.documentTypesGrid_CellContentClick);
            // 
            // documentType
            // 
            this.documentType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.documentType, "documentType");
            this.documentType.Name = "documentType";
            this.documentType.ReadOnly = false;
            this.documentType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // path
            // 
            this.path.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.path, "path");
            this.path.Name = "path";
            // 
            // mask
            // 
            this.mask.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.mask, "mask");
            this.mask.Name = "mask";
            // 
            // browse
            // 
            resources.ApplyResources(this.browse, "browse");
            this.browse.Name = "browse";
            this.browse.ReadOnly = true;
            this.browse.UseColumnTextForButtonValue = true;
            // 
            // gridContextMenuStrip
            // 
            this.gridContextMenuStrip.AccessibleDescription = null;
            this.gridContextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.gridContextMenuStrip, "gridContextMenuStrip");
            this.gridContextMenuStrip.BackgroundImage = null;
            this.gridContextMenuStrip.Font = null;
            this.gridContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addRowToolStripMenuItem,
            this.removeRowToolStripMenuItem});
            this.gridContextMenuStrip.Name = "gridContextMenuStrip";
            // 
            // addRowToolStripMenuItem
            // 
            this.addRowToolStripMenuItem.AccessibleDescription = null;
            this.addRowToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.addRowToolStripMenuItem, "addRowToolStripMenuItem");
            this.addRowToolStripMenuItem.BackgroundImage = null;
            this.addRowToolStripMenuItem.Name = "addRowToolStripMenuItem";
            this.addRowToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.addRowToolStripMenuItem.Click += new System.EventHandler(this.addRowToolStripMenuItem_Click);
            // 
            // removeRowToolStripMenuItem
            // 
            this.removeRowToolStripMenuItem.AccessibleDescription = null;
            this.removeRowToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.removeRowToolStripMenuItem, "removeRowToolStripMenuItem");
            this.removeRowToolStripMenuItem.BackgroundImage = null;
            this.removeRowToolStripMenuItem.Name = "removeRowToolStripMenuItem";
            this.removeRowToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.removeRowToolStripMenuItem.Click += new System.EventHandler(this.removeRowToolStripMenuItem_Click);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // addButton
            // 
            this.addButton.AccessibleDescription = null;
            this.addButton.AccessibleName = null;
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.BackgroundImage = null;
            this.addButton.Font = null;
            this.addButton.Name = "addButton";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // maskRegularExpressionsExamplesLabel
            // 
            this.maskRegularExpressionsExamplesLabel.AccessibleDescription = null;
            this.maskRegularExpressionsExamplesLabel.AccessibleName = null;
            resources.ApplyResources(this.maskRegularExpressionsExamplesLabel, "maskRegularExpressionsExamplesLabel");
            this.maskRegularExpressionsExamplesLabel.Font = null;
            this.maskRegularExpressionsExamplesLabel.Name = "maskRegularExpressionsExamplesLabel";
            // 
            // DocumentTypesInDialog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.maskRegularExpressionsExamplesLabel);
            this.Controls.Add(this.documentTypesGrid);
            this.Controls.Add(this.saveBtn);
            this.Controls.Add(this.cancelBtn);
            this.Font = null;
            this.Icon = null;
            this.Name = "DocumentTypesInDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.documentTypesGrid)).EndInit();
            this.gridContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
    }
}
