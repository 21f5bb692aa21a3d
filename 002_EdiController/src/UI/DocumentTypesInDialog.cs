/*
 * A grid editor for a collection of InDocumentTypeSettings, with one row per entry holding its
 * type, path and mask. Each row's Tag points to its settings object, so the grid and the
 * collection stay linked even after rows are removed. Adding or removing a row changes the passed
 * collection at once. Edited cell values reach the objects only in the save handler. The
 * constructor starts a one-shot timer whose first tick fills the combo choices and builds the
 * rows, so the grid is filled after the form starts processing messages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EdiCore.Settings;

namespace EdiController.UI
{
    /// <summary>
    /// Dialog for defining the in Document types
    /// </summary>
    public partial class DocumentTypesInDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private Button cancelBtn;
        private Button saveBtn;
        private DataGridView documentTypesGrid;
        private Label label2;
        private InDocumentTypeCollection _documentTypes;

        /// <summary>
        /// Cell of the last successful folder pick, which RefreshDocumentTypes selects again. Both
        /// start at 0, so a refresh selects the first cell of row 0 until a folder has been picked.
        /// </summary>
        private int _lastRow;
        private int _lastCol;

        private Button addButton;
        private ContextMenuStrip gridContextMenuStrip;
        private ToolStripMenuItem addRowToolStripMenuItem;
        private ToolStripMenuItem removeRowToolStripMenuItem;

        private List<string> _comboBoxItems;

        /// <summary>
        /// Used once, only to defer the first grid fill until the message loop runs.
        /// </summary>
        private Timer _refreshTimer = new Timer();

        private DataGridViewComboBoxColumn documentType;
        private DataGridViewTextBoxColumn path;
        private DataGridViewTextBoxColumn mask;
        private DataGridViewButtonColumn browse;
        private Label maskRegularExpressionsExamplesLabel;



        /// <summary>
        /// Delivers the selected (or edited) document types as InDocumentTypeClollection object
        /// </summary>
        public InDocumentTypeCollection DocumentTypes
        {
            get { return _documentTypes; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="documentTypes">List with preselected document types</param>
        /// <param name="comboBoxItems">List with possibilities for document type selection</param>
        public DocumentTypesInDialog(InDocumentTypeCollection documentTypes, List<string> comboBoxItems)
        {
            InitializeComponent();

            _documentTypes = documentTypes;
            _comboBoxItems = comboBoxItems;

            _refreshTimer.Tick += new EventHandler(_refreshTimer_Tick);
            _refreshTimer.Interval = 1;
            _refreshTimer.Start();
        }


        private void SetComboBoxItems()
        {
            // The column is looked up by name, so its Items must be set before rows receive
            // DocumentType values. A combo cell whose value is not among the Items raises a
            // DataGridView DataError.
            DataGridViewComboBoxColumn col = (DataGridViewComboBoxColumn)documentTypesGrid.Columns["documentType"];
            col.Items.Clear();
            col.Items.AddRange(_comboBoxItems.ToArray());
        }

        private void addRow()
        {
            // The new entry goes into the collection immediately, with whatever defaults
            // InDocumentTypeSettings gives it.
            InDocumentTypeSettings documentType = new InDocumentTypeSettings();
            _documentTypes.Add(documentType);

            // Rows.Add(1) returns the index of the added row, which the following lines use to
            // fill it.
            int index = documentTypesGrid.Rows.Add(1);
            documentTypesGrid.Rows[index].Cells["documentType"].Value = documentType.DocumentType;
            documentTypesGrid.Rows[index].Cells["path"].Value = documentType.Path;
            documentTypesGrid.Rows[index].Cells["mask"].Value = documentType.Mask;
            documentTypesGrid.Rows[index].Tag = documentType;
        }

        private void removeRow()
        {
            if (documentTypesGrid.SelectedCells != null && documentTypesGrid.SelectedCells.Count > 0)
            {
                // Collects each row index once, even when several cells of the same row are
                // selected.
                List<int> rows = new List<int>();
                foreach (DataGridViewCell gridCell in documentTypesGrid.SelectedCells)
                {
                    if (!rows.Contains(gridCell.RowIndex))
                    {
                        rows.Add(gridCell.RowIndex);
                    }
                }

                // Rows are removed from the highest index down so each removal leaves the lower
                // indexes still valid. For selected rows 1 and 3, row 3 goes first, and row 1 is
                // still at index 1.
                rows.Sort();
                rows.Reverse();

                foreach (int rowIndex in rows)
                {
                    InDocumentTypeSettings documentType = (InDocumentTypeSettings)documentTypesGrid.Rows[rowIndex].Tag;

                    documentTypesGrid.Rows.RemoveAt(rowIndex);

                    _documentTypes.Remove(documentType);
                }
            }
        }

        void _refreshTimer_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes this handler run only once.
            _refreshTimer.Enabled = false;
            SetComboBoxItems();
            RefreshDocumentTypes();
        }

        /// <summary>
        /// Refresh the grid
        /// </summary>
        public void RefreshDocumentTypes()
        {
            // The rows are rebuilt in collection order, with fresh Tag links.
            documentTypesGrid.Rows.Clear();

            foreach (InDocumentTypeSettings documentType in _documentTypes)
            {
                int index = documentTypesGrid.Rows.Add(1);
                documentTypesGrid.Rows[index].Cells["documentType"].Value = documentType.DocumentType;
                documentTypesGrid.Rows[index].Cells["path"].Value = documentType.Path;
                documentTypesGrid.Rows[index].Cells["mask"].Value = documentType.Mask;
                documentTypesGrid.Rows[index].Tag = documentType;

                // The last picked cell is selected again only if its row still exists after the
                // rebuild.
                if (index == _lastRow)
                {
                    documentTypesGrid.Rows[_lastRow].Cells[_lastCol].Selected = true;
                }
            }
        }


        private void documentTypesGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 3 is the browse button column. RowIndex >= 0 skips clicks on the header row.
            if (e.ColumnIndex == 3 && e.RowIndex >= 0)
            {
                using (FolderBrowserDialog openFileDlg = new FolderBrowserDialog())
                {
                    if (openFileDlg.ShowDialog() == DialogResult.OK)
                    {
                        _lastRow = e.RowIndex;
                        _lastCol = e.ColumnIndex;
                        // Writes the chosen folder into the path column (1). The settings object
                        // gets it only when Save runs.
                        documentTypesGrid[1, e.RowIndex].Value = openFileDlg.SelectedPath;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing here; the button's DialogResult of Cancel closes the form. Rows already
        /// added or removed remain in the collection.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {

        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < documentTypesGrid.Rows.Count; i++)
            {
                InDocumentTypeSettings documentType = (InDocumentTypeSettings)documentTypesGrid.Rows[i].Tag;
                // Empty or null cells are stored as empty strings, and each value is written back
                // through the row's Tag.
                documentType.DocumentType = documentTypesGrid[0, i].Value == null ? "" : documentTypesGrid[0, i].Value.ToString();
                documentType.Path = documentTypesGrid[1, i].Value == null ? "" : documentTypesGrid[1, i].Value.ToString();
                documentType.Mask = documentTypesGrid[2, i].Value == null ? "" : documentTypesGrid[2, i].Value.ToString();
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            addRow();
        }

        private void addRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addRow();
        }

        private void removeRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            removeRow();
        }
    }
}
