/*
 * Binds one connection's settings to a grouped form of text boxes and check boxes. LoadValues
 * copies every field from the settings into the controls, and SaveValues copies them back. Each
 * property setter except Selected calls LoadValues, so any unsaved edits in the controls are
 * overwritten. The two advanced buttons merge the stored outgoing or incoming document types with
 * those the manager reports, then show them in a dialog. The connection takes the dialog's list
 * only when the dialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using EdiCore.Settings;
using EdiController.Manager;

namespace EdiController.UI
{
  public class ConnectionControl : UserControl
  {
    /// <summary>
    /// The settings this control shows and edits. LoadValues and SaveValues both read and write
    /// through this field.
    /// </summary>
    private ConnectionSettings _connection;

    private IContainer components;
    private GroupBox nameBox;
    private Label passwordLbl;
    private Label userLbl;
    private Label exportPathLbl;
    private Label serviceAdrLbl;
    private Button browseBtn;
    private TextBox passwordTbx;
    private TextBox userTbx;
    private TextBox exportPathTbx;
    private TextBox addressTbx;
    private CheckBox useConnectionChbx;
    /// <summary>
    /// Backs the Selected property only; SaveValues and LoadValues never touch it.
    /// </summary>
    private CheckBox selectChbx;
    private FolderBrowserDialog folderBrowserDlg;
    private CheckBox getStatusesChbx;
    private Button advanceExportButton;
    private Button advanceImportButton;
    private TableLayoutPanel tableLayoutPanel1;
    private CheckBox ignoreCertificateChbx;
    private CheckBox receiveInBinaryModeChbx;
    private CheckBox receiveFilesChbx;
    private CheckBox sendFilesChbx;

    /// <summary>
    /// Inicializacio
    /// </summary>
    public ConnectionControl(
      ref ConnectionSettings connection
      )
    {
      // The controls must exist before LoadValues fills them.
      InitializeComponent();
      _connection = connection;
      LoadValues();
    }

    /// <summary>
    /// A kapcsolat neve.
    /// </summary>
    public string ConnectionName
    {
      get
      {
        return _connection.Name;
      }
      set
      {
        _connection.Name = value;
        LoadValues();
      }
    }

    /// <summary>
    /// Ha igaz a kijelölés.
    /// </summary>
    public bool Selected
    {
      get
      {
        return selectChbx.Checked;
      }
      set
      {
        selectChbx.Checked = value;
      }
    }

    /// <summary>
    /// A konfigurációs beállítások.
    /// </summary>
    public ConnectionSettings Connection
    {
      get
      {
        return _connection;
      }
      set
      {
        _connection = value;
        LoadValues();
      }
    }

    /// <summary>
    /// A kapcsolat megjelenítési színe.
    /// </summary>
    public System.Drawing.Color TextColor
    {
      get
      {
        return _connection.ForeColor;
      }
      set
      {
        _connection.ForeColor = value;
        LoadValues();
      }
    }

    /// <summary>
    /// Értékek mentése.
    /// </summary>
    public void SaveValues()
    {
      // The name is kept as the group box caption, so it is read back from nameBox.Text.
      _connection.Name = nameBox.Text;
      _connection.Address = addressTbx.Text;
      _connection.Credentials.Password = passwordTbx.Text;
      _connection.Credentials.User = userTbx.Text;
      _connection.ExportPath = exportPathTbx.Text;
      _connection.SendFiles = sendFilesChbx.Checked;
      _connection.ReceiveFiles = receiveFilesChbx.Checked;
      _connection.UseConnection = useConnectionChbx.Checked;
      _connection.GetStatuses = getStatusesChbx.Checked;
      _connection.ReceiveInBinaryMode = receiveInBinaryModeChbx.Checked;
      // Set to true on every save, whatever the form shows.
      _connection.Credentials.SaveUserPassword = true;
      _connection.IgnoreCertificate = ignoreCertificateChbx.Checked;
    }

    /// <summary>
    /// Értékek betöltése.
    /// </summary>
    private void LoadValues()
    {
      // The whole control is recoloured, so the connection's colour also marks its child controls.
      ForeColor = _connection.ForeColor;
      nameBox.Text = _connection.Name;
      addressTbx.Text = _connection.Address;
      passwordTbx.Text = _connection.Credentials.Password;
      userTbx.Text = _connection.Credentials.User;
      exportPathTbx.Text = _connection.ExportPath;
      sendFilesChbx.Checked = _connection.SendFiles;
      receiveFilesChbx.Checked = _connection.ReceiveFiles;
      useConnectionChbx.Checked = _connection.UseConnection;
      getStatusesChbx.Checked = _connection.GetStatuses;
      receiveInBinaryModeChbx.Checked = _connection.ReceiveInBinaryMode;
      ignoreCertificateChbx.Checked = _connection.IgnoreCertificate;
    }

    /// <summary>
    /// Klikk a tallozasra.
    /// </summary>
    private void browseBtn_Click(object sender, System.EventArgs e)
    {
      if (folderBrowserDlg.ShowDialog() == DialogResult.OK)
      {
        exportPathTbx.Text = folderBrowserDlg.SelectedPath;
        // SaveValues writes every field from the form, not just the new path, so other unsaved
        // edits are committed too.
        SaveValues();
      }
    }

    /// <summary>
    /// Outgoing types reported by the manager are merged into a copy of the current ones before
    /// the dialog opens. The connection changes only when the dialog returns OK, so Cancel leaves
    /// it untouched.
    /// </summary>
    private void advanceExportButton_Click(object sender, EventArgs e)
    {
      OutDocumentTypeCollection documentTypes = UIManager.GetOutRelations(_connection);
      // The copy is assigned to the connection only through the dialog result.
      OutDocumentTypeCollection currentDocTypes = new OutDocumentTypeCollection();
      // A null type list gives an empty copy, so only the manager's types reach the dialog.
      if (_connection.DocumentTypes != null)
        foreach (OutDocumentTypeSettings item in _connection.DocumentTypes)
          currentDocTypes.Add(item);
      // Stored entries win over the manager's. For example, stored A and B with reported B and C
      // give A, B (stored) and C.
      foreach (OutDocumentTypeSettings item in documentTypes)
      {
        if (!currentDocTypes.Contains(item.DocumentType))
          currentDocTypes.Add(item);
      }
      DocumentTypesDialog dlg = new DocumentTypesDialog(currentDocTypes);
      if (dlg.ShowDialog() == DialogResult.OK)
      {
        _connection.DocumentTypes = dlg.DocumentTypes;
      }
    }

    /// <summary>
    /// Existing incoming types and those reported by the manager are merged in a copy, which the
    /// connection gets only when the dialog returns OK. existingDocTypes holds each document type
    /// name once, from both sources, and is passed to the dialog as a separate list.
    /// </summary>
    private void advanceImportButton_Click(object sender, EventArgs e)
    {
      InDocumentTypeCollection documentTypes = UIManager.GetInRelations(_connection);
      InDocumentTypeCollection currentDocTypes = new InDocumentTypeCollection();
      List<string> existingDocTypes = new List<string>();
      // existingDocTypes is filled here and in the loop below, so each name appears once even if
      // several stored entries share it.
      if (_connection.DocumentInTypes != null)
      {
        foreach (InDocumentTypeSettings item in _connection.DocumentInTypes)
        {
          currentDocTypes.Add(item);
          if (!existingDocTypes.Contains(item.DocumentType))
            existingDocTypes.Add(item.DocumentType);
        }
      }
      foreach (InDocumentTypeSettings item in documentTypes)
      {
        if (!existingDocTypes.Contains(item.DocumentType))
          existingDocTypes.Add(item.DocumentType);
        // The name list and the settings copy are checked separately, so a name can be listed
        // without a new settings entry being added.
        if (!currentDocTypes.Contains(item.DocumentType))
          currentDocTypes.Add(item);
      }
      DocumentTypesInDialog dlg = new DocumentTypesInDialog(currentDocTypes, existingDocTypes);
      if (dlg.ShowDialog() == DialogResult.OK)
      {
        _connection.DocumentInTypes = dlg.DocumentTypes;
      }
    }

    /// <summary>
    /// Frees the components container only when called with disposing true, then hands off to the
    /// base control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls and places them in the table grid by column and row. It also sets the
    /// column spans and wires the browse and both advanced buttons to their click handlers. Text,
    /// sizes and positions come from the resource file.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(ConnectionControl));
      nameBox = new GroupBox();
      tableLayoutPanel1 = new TableLayoutPanel();
      serviceAdrLbl = new Label();
      ignoreCertificateChbx = new CheckBox();
      addressTbx = new TextBox();
      exportPathLbl = new Label();
      exportPathTbx = new TextBox();
      userLbl = new Label();
      selectChbx = new CheckBox();
      passwordLbl = new Label();
      useConnectionChbx = new CheckBox();
      passwordTbx = new TextBox();
      userTbx = new TextBox();
      browseBtn = new Button();
      receiveInBinaryModeChbx = new CheckBox();
      receiveFilesChbx = new CheckBox();
      sendFilesChbx = new CheckBox();
      getStatusesChbx = new CheckBox();
      advanceExportButton = new Button();
      advanceImportButton = new Button();
      folderBrowserDlg = new FolderBrowserDialog();
      nameBox.SuspendLayout();
      tableLayoutPanel1.SuspendLayout();
      SuspendLayout();
      //
      // nameBox
      //
      nameBox.Controls.Add(tableLayoutPanel1);
      resources.ApplyResources(nameBox, "nameBox");
      nameBox.Name = "nameBox";
      nameBox.TabStop = false;
      //
      // tableLayoutPanel1
      //
      resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
      tableLayoutPanel1.Controls.Add(serviceAdrLbl, 0, 0);
      tableLayoutPanel1.Controls.Add(ignoreCertificateChbx, 1, 5);
      tableLayoutPanel1.Controls.Add(addressTbx, 1, 0);
      tableLayoutPanel1.Controls.Add(exportPathLbl, 0, 1);
      tableLayoutPanel1.Controls.Add(exportPathTbx, 1, 1);
      tableLayoutPanel1.Controls.Add(userLbl, 0, 2);
      tableLayoutPanel1.Controls.Add(selectChbx, 0, 4);
      tableLayoutPanel1.Controls.Add(passwordLbl, 0, 3);
      tableLayoutPanel1.Controls.Add(useConnectionChbx, 1, 4);
      tableLayoutPanel1.Controls.Add(passwordTbx, 1, 3);
      tableLayoutPanel1.Controls.Add(userTbx, 1, 2);
      tableLayoutPanel1.Controls.Add(browseBtn, 3, 1);
      tableLayoutPanel1.Controls.Add(receiveInBinaryModeChbx, 1, 6);
      tableLayoutPanel1.Controls.Add(receiveFilesChbx, 2, 6);
      tableLayoutPanel1.Controls.Add(sendFilesChbx, 2, 5);
      tableLayoutPanel1.Controls.Add(getStatusesChbx, 2, 4);
      tableLayoutPanel1.Controls.Add(advanceExportButton, 2, 2);
      tableLayoutPanel1.Controls.Add(advanceImportButton, 2, 3);
      tableLayoutPanel1.Name = "tableLayoutPanel1";
      //
      // serviceAdrLbl
      //
      resources.ApplyResources(serviceAdrLbl, "serviceAdrLbl");
      serviceAdrLbl.Name = "serviceAdrLbl";
      //
      // ignoreCertificateChbx
      //
      resources.ApplyResources(ignoreCertificateChbx, "ignoreCertificateChbx");
      ignoreCertificateChbx.Name = "ignoreCertificateChbx";
      ignoreCertificateChbx.UseVisualStyleBackColor = true;
      //
      // addressTbx
      //
      tableLayoutPanel1.SetColumnSpan(addressTbx, 3);
      resources.ApplyResources(addressTbx, "addressTbx");
      addressTbx.Name = "addressTbx";
      //
      // exportPathLbl
      //
      resources.ApplyResources(exportPathLbl, "exportPathLbl");
      exportPathLbl.Name = "exportPathLbl";
      //
      // exportPathTbx
      //
      tableLayoutPanel1.SetColumnSpan(exportPathTbx, 2);
      resources.ApplyResources(exportPathTbx, "exportPathTbx");
      exportPathTbx.Name = "exportPathTbx";
      //
      // userLbl
      //
      resources.ApplyResources(userLbl, "userLbl");
      userLbl.Name = "userLbl";
      //
      // selectChbx
      //
      resources.ApplyResources(selectChbx, "selectChbx");
      selectChbx.Name = "selectChbx";
      selectChbx.UseVisualStyleBackColor = true;
      //
      // passwordLbl
      //
      resources.ApplyResources(passwordLbl, "passwordLbl");
      passwordLbl.Name = "passwordLbl";
      //
      // useConnectionChbx
      //
      resources.ApplyResources(useConnectionChbx, "useConnectionChbx");
      useConnectionChbx.Name = "useConnectionChbx";
      useConnectionChbx.UseVisualStyleBackColor = true;
      //
      // passwordTbx
      //
      resources.ApplyResources(passwordTbx, "passwordTbx");
      passwordTbx.Name = "passwordTbx";
      //
      // userTbx
      //
      resources.ApplyResources(userTbx, "userTbx");
      userTbx.Name = "userTbx";
      //
      // browseBtn
      //
      resources.ApplyResources(browseBtn, "browseBtn");
      browseBtn.Name = "browseBtn";
      browseBtn.UseVisualStyleBackColor = true;
      browseBtn.Click += new EventHandler(browseBtn_Click);
      //
      // receiveInBinaryModeChbx
      //
      resources.ApplyResources(receiveInBinaryModeChbx, "receiveInBinaryModeChbx");
      receiveInBinaryModeChbx.Name = "receiveInBinaryModeChbx";
      receiveInBinaryModeChbx.UseVisualStyleBackColor = true;
      //
      // receiveFilesChbx
      //
      resources.ApplyResources(receiveFilesChbx, "receiveFilesChbx");
      receiveFilesChbx.Name = "receiveFilesChbx";
      receiveFilesChbx.UseVisualStyleBackColor = true;
      //
      // sendFilesChbx
      //
      resources.ApplyResources(sendFilesChbx, "sendFilesChbx");
      sendFilesChbx.Name = "sendFilesChbx";
      sendFilesChbx.UseVisualStyleBackColor = true;
      //
      // getStatusesChbx
      //
      resources.ApplyResources(getStatusesChbx, "getStatusesChbx");
      getStatusesChbx.Name = "getStatusesChbx";
      getStatusesChbx.UseVisualStyleBackColor = true;
      //
      // advanceExportButton
      //
      resources.ApplyResources(advanceExportButton, "advanceExportButton");
      tableLayoutPanel1.SetColumnSpan(advanceExportButton, 2);
      advanceExportButton.Name = "advanceExportButton";
      advanceExportButton.UseVisualStyleBackColor = true;
      advanceExportButton.Click += new EventHandler(advanceExportButton_Click);
      //
      // advanceImportButton
      //
      resources.ApplyResources(advanceImportButton, "advanceImportButton");
      tableLayoutPanel1.SetColumnSpan(advanceImportButton, 2);
      advanceImportButton.Name = "advanceImportButton";
      advanceImportButton.UseVisualStyleBackColor = true;
      advanceImportButton.Click += new EventHandler(advanceImportButton_Click);
      //
      // ConnectionControl
      //
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(nameBox);
      Name = "ConnectionControl";
      nameBox.ResumeLayout(false);
      tableLayoutPanel1.ResumeLayout(false);
      tableLayoutPanel1.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
