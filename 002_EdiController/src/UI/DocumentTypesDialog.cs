/*
 * Edits a caller's collection of OutDocumentTypeSettings in a grid, where each row's Tag holds its
 * settings object. Add and Remove change that collection at once. Typed cell values are copied
 * into the settings objects only in the Save click handler, after which Save closes the form with
 * OK through its DialogResult. Cancel closes without copying, so typed edits are dropped, but rows
 * already added or removed stay changed in the caller's collection. The grid's column order (type,
 * path, mask, browse) is relied on by index throughout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EdiCore.Settings;

namespace EdiController.UI
{
    /// <summary>
    /// Dialog for defining the out Document types: which files of which folder are sent as which
    /// document type
    /// </summary>
    public class DocumentTypesDialog : Form
    {
        private Button cancelBtn;
        private Button saveBtn;
        private Button addButton;
        private Button removeButton;
        private DataGridView documentTypesGrid;
        private DataGridViewTextBoxColumn documentType;
        private DataGridViewTextBoxColumn path;
        private DataGridViewTextBoxColumn mask;
        private DataGridViewButtonColumn browse;
        private Label maskRegularExpressionsExamplesLabel;

        /// <summary>
        /// This holds the caller's collection itself rather than a copy, and DocumentTypes hands
        /// back the same object.
        /// </summary>
        private OutDocumentTypeCollection _documentTypes;

        /// <summary>
        /// Delivers the edited document types
        /// </summary>
        public OutDocumentTypeCollection DocumentTypes
        {
            get { return _documentTypes; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="documentTypes">List with preselected document types</param>
        public DocumentTypesDialog(OutDocumentTypeCollection documentTypes)
        {
            InitializeComponent();
            _documentTypes = documentTypes;
            RefreshDocumentTypes();
        }

        private void addRow(OutDocumentTypeSettings documentType)
        {
            // The three values fill columns 0 to 2 in order. The browse column shows its own
            // column text, because UseColumnTextForButtonValue is set.
            int index = documentTypesGrid.Rows.Add(documentType.DocumentType, documentType.Path, documentType.Mask);
            // The Tag ties each row to its settings object.
            documentTypesGrid.Rows[index].Tag = documentType;
        }

        /// <summary>
        /// Refresh the grid
        /// </summary>
        public void RefreshDocumentTypes()
        {
            // All rows are rebuilt from the collection, so any cell values typed but not yet saved
            // are discarded.
            documentTypesGrid.Rows.Clear();
            foreach (OutDocumentTypeSettings documentType in _documentTypes)
            {
                addRow(documentType);
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            // A new entry starts with empty strings and shows as an empty row that the user fills
            // in.
            OutDocumentTypeSettings documentType = new OutDocumentTypeSettings();
            _documentTypes.Add(documentType);
            addRow(documentType);
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            List<int> rows = new List<int>();
            // A row with several selected cells is collected once. For example, cells in rows 1, 3
            // and 1 give the list [1, 3].
            foreach (DataGridViewCell gridCell in documentTypesGrid.SelectedCells)
            {
                if (!rows.Contains(gridCell.RowIndex))
                {
                    rows.Add(gridCell.RowIndex);
                }
            }
            // From the highest index down, so the remaining indexes stay valid.
            rows.Sort();
            // After the sort and reverse, [1, 3] becomes [3, 1], so row 3 is removed before row 1.
            rows.Reverse();
            foreach (int rowIndex in rows)
            {
                // Removal goes through the Tag's object, so two entries with equal texts are still
                // told apart by reference.
                _documentTypes.Remove((OutDocumentTypeSettings)documentTypesGrid.Rows[rowIndex].Tag);
                documentTypesGrid.Rows.RemoveAt(rowIndex);
            }
        }

        /// <summary>
        /// Clicks on the header row arrive with RowIndex -1, which the check below rejects.
        /// </summary>
        private void documentTypesGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 3 is the browse button and column 1 the path.
            if (e.ColumnIndex == 3 && e.RowIndex >= 0)
            {
                using (FolderBrowserDialog folderDlg = new FolderBrowserDialog())
                {
                    if (folderDlg.ShowDialog() == DialogResult.OK)
                    {
                        // Only the path cell changes here; the settings object receives the new
                        // path when Save is clicked.
                        documentTypesGrid[1, e.RowIndex].Value = folderDlg.SelectedPath;
                    }
                }
            }
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            // This commits the cell still being edited, so its typed text is in Value before the
            // loop reads it.
            documentTypesGrid.EndEdit();
            for (int i = 0; i < documentTypesGrid.Rows.Count; i++)
            {
                OutDocumentTypeSettings documentType = (OutDocumentTypeSettings)documentTypesGrid.Rows[i].Tag;
                // A cell never typed into has a null Value, which is stored as an empty string.
                documentType.DocumentType = documentTypesGrid[0, i].Value == null ? "" : documentTypesGrid[0, i].Value.ToString();
                documentType.Path = documentTypesGrid[1, i].Value == null ? "" : documentTypesGrid[1, i].Value.ToString();
                documentType.Mask = documentTypesGrid[2, i].Value == null ? "" : documentTypesGrid[2, i].Value.ToString();
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DocumentTypesDialog));
            this.cancelBtn = new Button();
            this.saveBtn = new Button();
            this.addButton = new Button();
            this.removeButton = new Button();
            this.documentTypesGrid = new DataGridView();
            this.documentType = new DataGridViewTextBoxColumn();
            this.path = new DataGridViewTextBoxColumn();
            this.mask = new DataGridViewTextBoxColumn();
            this.browse = new DataGridViewButtonColumn();
            this.maskRegularExpressionsExamplesLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.documentTypesGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // documentTypesGrid
            // 
            this.documentTypesGrid.AllowUserToAddRows = false;
            this.documentTypesGrid.AllowUserToDeleteRows = false;
            this.documentTypesGrid.AllowUserToResizeRows = false;
            this.documentTypesGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.documentTypesGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.documentTypesGrid.Columns.AddRange(new DataGridViewColumn[] { this.documentType, this.path, this.mask, this.browse });
            this.documentTypesGrid.Location = new Point(12, 12);
            this.documentTypesGrid.Size = new Size(560, 200);
            this.documentTypesGrid.Name = "documentTypesGrid";
            this.documentTypesGrid.RowHeadersVisible = false;
            this.documentTypesGrid.CellContentClick += new DataGridViewCellEventHandler(this.documentTypesGrid_CellContentClick);
            // 
            // columns
            // 
            this.documentType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.documentType, "documentType");
            this.documentType.Name = "documentType";
            this.path.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.path, "path");
            this.path.Name = "path";
            this.mask.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.mask, "mask");
            this.mask.Name = "mask";
            this.browse.HeaderText = "";
            this.browse.Name = "browse";
            resources.ApplyResources(this.browse, "browse");
            this.browse.UseColumnTextForButtonValue = true;
            // 
            // maskRegularExpressionsExamplesLabel
            // 
            this.maskRegularExpressionsExamplesLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.maskRegularExpressionsExamplesLabel.Location = new Point(12, 218);
            this.maskRegularExpressionsExamplesLabel.Size = new Size(560, 20);
            this.maskRegularExpressionsExamplesLabel.Name = "maskRegularExpressionsExamplesLabel";
            resources.ApplyResources(this.maskRegularExpressionsExamplesLabel, "maskRegularExpressionsExamplesLabel");
            // 
            // buttons
            // 
            this.addButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.addButton.Location = new Point(12, 244);
            this.addButton.Size = new Size(75, 25);
            this.addButton.Name = "addButton";
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.Click += new EventHandler(this.addButton_Click);
            this.removeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.removeButton.Location = new Point(93, 244);
            this.removeButton.Size = new Size(75, 25);
            this.removeButton.Name = "removeButton";
            resources.ApplyResources(this.removeButton, "removeButton");
            this.removeButton.Click += new EventHandler(this.removeButton_Click);
            this.saveBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.saveBtn.DialogResult = DialogResult.OK;
            this.saveBtn.Location = new Point(416, 244);
            this.saveBtn.Size = new Size(75, 25);
            this.saveBtn.Name = "saveBtn";
            resources.ApplyResources(this.saveBtn, "saveBtn");
            this.saveBtn.Click += new EventHandler(this.saveBtn_Click);
            this.cancelBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelBtn.DialogResult = DialogResult.Cancel;
            this.cancelBtn.Location = new Point(497, 244);
            this.cancelBtn.Size = new Size(75, 25);
            this.cancelBtn.Name = "cancelBtn";
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            // 
            // DocumentTypesDialog
            // 
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new Size(584, 281);
            this.Controls.AddRange(new Control[] { this.documentTypesGrid, this.maskRegularExpressionsExamplesLabel, this.addButton, this.removeButton, this.saveBtn, this.cancelBtn });
            this.Name = "DocumentTypesDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.documentTypesGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
