namespace EdiController.UI
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.notificationsGroupBox = new System.Windows.Forms.GroupBox();
            this.notificationsTextBox = new System.Windows.Forms.TextBox();
            this.licenceGrp = new System.Windows.Forms.GroupBox();
            this.licencesLst = new System.Windows.Forms.ListBox();
            this.serviceStatusStp = new System.Windows.Forms.StatusStrip();
            this.ediServiceStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.ediServiceAction = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainMenuStrp = new System.Windows.Forms.MenuStrip();
            this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startStopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendReceiceAllMainMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controllsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.networkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addLicenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcn = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyCntxtMen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showHideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startStopToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sendReceiveAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.otherTab = new System.Windows.Forms.TabPage();
            this.languageGroupBox = new System.Windows.Forms.GroupBox();
            this.languageComboBox = new System.Windows.Forms.ComboBox();
            this.controllerNameGroupBox = new System.Windows.Forms.GroupBox();
            this.controllerNameTextBox = new System.Windows.Forms.TextBox();
            this.otherSaveBtn = new System.Windows.Forms.Button();
            this.loggerModeGroupBox = new System.Windows.Forms.GroupBox();
            this.loggerDebugModeChk = new System.Windows.Forms.CheckBox();
            this.ediParserGrp = new System.Windows.Forms.GroupBox();
            this.parserRunBtn = new System.Windows.Forms.Button();
            this.parserSettingsRunBtn = new System.Windows.Forms.Button();
            this.parserSettingsBrowseBtn = new System.Windows.Forms.Button();
            this.parserBrowseBtn = new System.Windows.Forms.Button();
            this.parserPathTxt = new System.Windows.Forms.TextBox();
            this.parserSettingsApplicationPathLabel = new System.Windows.Forms.Label();
            this.parserSettingsAppTxt = new System.Windows.Forms.TextBox();
            this.parserPathLabel = new System.Windows.Forms.Label();
            this.networkTab = new System.Windows.Forms.TabPage();
            this.networkSaveBtn = new System.Windows.Forms.Button();
            this.proxyGrp = new System.Windows.Forms.GroupBox();
            this.useProxyChck = new System.Windows.Forms.CheckBox();
            this.proxyPanel = new System.Windows.Forms.Panel();
            this.manualProxyGrp = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.proxyPasswordTxt = new System.Windows.Forms.TextBox();
            this.addressLabel = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.proxyUserTxt = new System.Windows.Forms.TextBox();
            this.proxyAddressTxt = new System.Windows.Forms.TextBox();
            this.addressFormatLabel = new System.Windows.Forms.Label();
            this.userLabel = new System.Windows.Forms.Label();
            this.automaticProxyChck = new System.Windows.Forms.CheckBox();
            this.operationTab = new System.Windows.Forms.TabPage();
            this.operationGrpbx = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.everyDayRadBtn = new System.Windows.Forms.RadioButton();
            this.durationRadBtn = new System.Windows.Forms.RadioButton();
            this.periodPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.everyMinutesLabel = new System.Windows.Forms.Label();
            this.runFromLabel = new System.Windows.Forms.Label();
            this.periodEveryMinutesUpDown = new System.Windows.Forms.NumericUpDown();
            this.periodFromHoursUpDown = new System.Windows.Forms.NumericUpDown();
            this.everyHoursLabel = new System.Windows.Forms.Label();
            this.runFromHoursLabel = new System.Windows.Forms.Label();
            this.periodEveryHoursUpDown = new System.Windows.Forms.NumericUpDown();
            this.everyLabel = new System.Windows.Forms.Label();
            this.periodFromMinutesUpDown = new System.Windows.Forms.NumericUpDown();
            this.runFromMinuteslabel = new System.Windows.Forms.Label();
            this.tillMinutesLabel = new System.Windows.Forms.Label();
            this.tillLabel = new System.Windows.Forms.Label();
            this.periodTillMinutesUpDown = new System.Windows.Forms.NumericUpDown();
            this.periodTillHoursUpDown = new System.Windows.Forms.NumericUpDown();
            this.tillHoursLabel = new System.Windows.Forms.Label();
            this.periodRadBtn = new System.Windows.Forms.RadioButton();
            this.durationPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.runEveryMinutesLabel = new System.Windows.Forms.Label();
            this.runEveryLabel = new System.Windows.Forms.Label();
            this.durationMinutesUpDown = new System.Windows.Forms.NumericUpDown();
            this.durationHoursUpDown = new System.Windows.Forms.NumericUpDown();
            this.runEveryHoursLabel = new System.Windows.Forms.Label();
            this.everyDayPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.runAtMinutesLabel = new System.Windows.Forms.Label();
            this.runAtLabel = new System.Windows.Forms.Label();
            this.everyDayMinutesUpDown = new System.Windows.Forms.NumericUpDown();
            this.everyDayHoursUpDown = new System.Windows.Forms.NumericUpDown();
            this.runAtHoursLabel = new System.Windows.Forms.Label();
            this.saveOperationBtn = new System.Windows.Forms.Button();
            this.connectionsTab = new System.Windows.Forms.TabPage();
            this.editConnectionBtn = new System.Windows.Forms.Button();
            this.saveConnectionsBtn = new System.Windows.Forms.Button();
            this.connectionsPanel = new System.Windows.Forms.Panel();
            this.removeConnectionBtn = new System.Windows.Forms.Button();
            this.addConnectionBtn = new System.Windows.Forms.Button();
            this.configurationsTab = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.timeoutLabel = new System.Windows.Forms.Label();
            this.timeoutSecondsLabel = new System.Windows.Forms.Label();
            this.timeoutNum = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.keepFilesInBackupLabel = new System.Windows.Forms.Label();
            this.maxLogSizeKBLabel = new System.Windows.Forms.Label();
            this.archiveKeepFilesUpDown = new System.Windows.Forms.NumericUpDown();
            this.archiveMaximumLogSizeUpDown = new System.Windows.Forms.NumericUpDown();
            this.maximumLogSizeLabel = new System.Windows.Forms.Label();
            this.keepFilesInBackupDaysLabel = new System.Windows.Forms.Label();
            this.encodingGrp = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.characterSetLabel = new System.Windows.Forms.Label();
            this.charSetCmb = new System.Windows.Forms.ComboBox();
            this.configurationsSaveBtn = new System.Windows.Forms.Button();
            this.startupGrp = new System.Windows.Forms.GroupBox();
            this.automaticallyStartChk = new System.Windows.Forms.CheckBox();
            this.pathsGrp = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.logPathLabel = new System.Windows.Forms.Label();
            this.logPathTxt = new System.Windows.Forms.TextBox();
            this.backupPathLabel = new System.Windows.Forms.Label();
            this.useSepFoldersForAccountChk = new System.Windows.Forms.CheckBox();
            this.logBrowseButton = new System.Windows.Forms.Button();
            this.statusPathLabel = new System.Windows.Forms.Label();
            this.seperateFoldersChk = new System.Windows.Forms.CheckBox();
            this.statusBrowseBtn = new System.Windows.Forms.Button();
            this.errorsBrowseBtn = new System.Windows.Forms.Button();
            this.backupBrowseBtn = new System.Windows.Forms.Button();
            this.backupPathTxt = new System.Windows.Forms.TextBox();
            this.importPathTxt = new System.Windows.Forms.TextBox();
            this.statusPathTxt = new System.Windows.Forms.TextBox();
            this.errorsPathTxt = new System.Windows.Forms.TextBox();
            this.importBrowseBtn = new System.Windows.Forms.Button();
            this.errorsPathLabel = new System.Windows.Forms.Label();
            this.importPathLabel = new System.Windows.Forms.Label();
            this.controllsTab = new System.Windows.Forms.TabPage();
            this.controllsGrp = new System.Windows.Forms.GroupBox();
            this.configButton = new System.Windows.Forms.Button();
            this.updateBtn = new System.Windows.Forms.Button();
            this.exitBtn = new System.Windows.Forms.Button();
            this.hideBtn = new System.Windows.Forms.Button();
            this.serviceStatusGrp = new System.Windows.Forms.GroupBox();
            this.serviceActionLbl = new System.Windows.Forms.Label();
            this.prgLbl = new System.Windows.Forms.Label();
            this.serviceStatusPrg = new System.Windows.Forms.ProgressBar();
            this.sendReceiveAllBtn = new System.Windows.Forms.Button();
            this.startStopBtn = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.emailTab = new System.Windows.Forms.TabPage();
            this.emailSaveBtn = new System.Windows.Forms.Button();
            this.emailGrp = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.smtpSentErrorEmailChk = new System.Windows.Forms.CheckBox();
            this.smtpHostLabel = new System.Windows.Forms.Label();
            this.smtpErrorEmailTxt = new System.Windows.Forms.TextBox();
            this.smtpHostTxt = new System.Windows.Forms.TextBox();
            this.smtpErrorMailLabel = new System.Windows.Forms.Label();
            this.smtpPortLabel = new System.Windows.Forms.Label();
            this.smtpPasswordTxt = new System.Windows.Forms.TextBox();
            this.smtpPortTxt = new System.Windows.Forms.TextBox();
            this.smtpPasswordLabel = new System.Windows.Forms.Label();
            this.smtpFromLabel = new System.Windows.Forms.Label();
            this.smtpUserNameTxt = new System.Windows.Forms.TextBox();
            this.smtpFromTxt = new System.Windows.Forms.TextBox();
            this.smtpUserNameLabel = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.notificationsGroupBox.SuspendLayout();
            this.licenceGrp.SuspendLayout();
            this.serviceStatusStp.SuspendLayout();
            this.mainMenuStrp.SuspendLayout();
            this.notifyCntxtMen.SuspendLayout();
            this.otherTab.SuspendLayout();
            this.languageGroupBox.SuspendLayout();
            this.controllerNameGroupBox.SuspendLayout();
            this.loggerModeGroupBox.SuspendLayout();
            this.ediParserGrp.SuspendLayout();
            this.networkTab.SuspendLayout();
            this.proxyGrp.SuspendLayout();
            this.proxyPanel.SuspendLayout();
            this.manualProxyGrp.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.operationTab.SuspendLayout();
            this.operationGrpbx.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.periodPanel.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.periodEveryMinutesUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodFromHoursUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodEveryHoursUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodFromMinutesUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodTillMinutesUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodTillHoursUpDown)).BeginInit();
            this.durationPanel.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.durationMinutesUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationHoursUpDown)).BeginInit();
            this.everyDayPanel.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.everyDayMinutesUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.everyDayHoursUpDown)).BeginInit();
            this.connectionsTab.SuspendLayout();
            this.configurationsTab.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutNum)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.archiveKeepFilesUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.archiveMaximumLogSizeUpDown)).BeginInit();
            this.encodingGrp.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.startupGrp.SuspendLayout();
            this.pathsGrp.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.controllsTab.SuspendLayout();
            this.controllsGrp.SuspendLayout();
            this.serviceStatusGrp.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.emailTab.SuspendLayout();
            this.emailGrp.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.notificationsGroupBox);
            this.splitContainer1.Panel2.Controls.Add(this.licenceGrp);
            // 
            // notificationsGroupBox
            // 
            this.notificationsGroupBox.Controls.Add(this.notificationsTextBox);
            resources.ApplyResources(this.notificationsGroupBox, "notificationsGroupBox");
            this.notificationsGroupBox.Name = "notificationsGroupBox";
            this.notificationsGroupBox.TabStop = false;
            // 
            // notificationsTextBox
            // 
            this.notificationsTextBox.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.notificationsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.notificationsTextBox, "notificationsTextBox");
            this.notificationsTextBox.ForeColor = System.Drawing.Color.Red;
            this.notificationsTextBox.Name = "notificationsTextBox";
            this.notificationsTextBox.ReadOnly = true;
            // 
            // licenceGrp
            // 
            this.licenceGrp.Controls.Add(this.licencesLst);
            resources.ApplyResources(this.licenceGrp, "licenceGrp");
            this.licenceGrp.Name = "licenceGrp";
            this.licenceGrp.TabStop = false;
            // 
            // licencesLst
            // 
            this.licencesLst.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.licencesLst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.licencesLst, "licencesLst");
            this.licencesLst.FormattingEnabled = true;
            this.licencesLst.MultiColumn = true;
            this.licencesLst.Name = "licencesLst";
            this.licencesLst.SelectionMode = System.Windows.Forms.SelectionMode.None;
            // 
            // serviceStatusStp
            // 
            this.serviceStatusStp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ediServiceStatus,
            this.ediServiceAction});
            resources.ApplyResources(this.serviceStatusStp, "serviceStatusStp");
            this.serviceStatusStp.Name = "serviceStatusStp";
            // 
            // ediServiceStatus
            // 
            this.ediServiceStatus.Name = "ediServiceStatus";
            resources.ApplyResources(this.ediServiceStatus, "ediServiceStatus");
            // 
            // ediServiceAction
            // 
            this.ediServiceAction.Name = "ediServiceAction";
            resources.ApplyResources(this.ediServiceAction, "ediServiceAction");
            // 
            // mainMenuStrp
            // 
            this.mainMenuStrp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.mainMenuStrp, "mainMenuStrp");
            this.mainMenuStrp.Name = "mainMenuStrp";
            // 
            // mainToolStripMenuItem
            // 
            this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hideToolStripMenuItem,
            this.startStopToolStripMenuItem,
            this.sendReceiceAllMainMenuItem,
            this.exitToolStripMenuItem});
            this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
            resources.ApplyResources(this.mainToolStripMenuItem, "mainToolStripMenuItem");
            // 
            // hideToolStripMenuItem
            // 
            this.hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            resources.ApplyResources(this.hideToolStripMenuItem, "hideToolStripMenuItem");
            this.hideToolStripMenuItem.Click += new System.EventHandler(this.hideToolStripMenuItem_Click);
            // 
            // startStopToolStripMenuItem
            // 
            this.startStopToolStripMenuItem.Name = "startStopToolStripMenuItem";
            resources.ApplyResources(this.startStopToolStripMenuItem, "startStopToolStripMenuItem");
            this.startStopToolStripMenuItem.Click += new System.EventHandler(this.startStopBtn_Click);
            // 
            // sendReceiceAllMainMenuItem
            // 
            this.sendReceiceAllMainMenuItem.Name = "sendReceiceAllMainMenuItem";
            resources.ApplyResources(this.sendReceiceAllMainMenuItem, "sendReceiceAllMainMenuItem");
            this.sendReceiceAllMainMenuItem.Click += new System.EventHandler(this.sendReceiveAllBtn_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.controllsToolStripMenuItem,
            this.configurationsToolStripMenuItem,
            this.connectionsToolStripMenuItem,
            this.operationToolStripMenuItem,
            this.networkToolStripMenuItem,
            this.emailToolStripMenuItem,
            this.otherToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
            // 
            // controllsToolStripMenuItem
            // 
            this.controllsToolStripMenuItem.Name = "controllsToolStripMenuItem";
            resources.ApplyResources(this.controllsToolStripMenuItem, "controllsToolStripMenuItem");
            this.controllsToolStripMenuItem.Click += new System.EventHandler(this.controllsToolStripMenuItem_Click);
            // 
            // configurationsToolStripMenuItem
            // 
            this.configurationsToolStripMenuItem.Name = "configurationsToolStripMenuItem";
            resources.ApplyResources(this.configurationsToolStripMenuItem, "configurationsToolStripMenuItem");
            this.configurationsToolStripMenuItem.Click += new System.EventHandler(this.configurationsToolStripMenuItem_Click);
            // 
            // connectionsToolStripMenuItem
            // 
            this.connectionsToolStripMenuItem.Name = "connectionsToolStripMenuItem";
            resources.ApplyResources(this.connectionsToolStripMenuItem, "connectionsToolStripMenuItem");
            this.connectionsToolStripMenuItem.Click += new System.EventHandler(this.connectionsToolStripMenuItem_Click);
            // 
            // operationToolStripMenuItem
            // 
            this.operationToolStripMenuItem.Name = "operationToolStripMenuItem";
            resources.ApplyResources(this.operationToolStripMenuItem, "operationToolStripMenuItem");
            this.operationToolStripMenuItem.Click += new System.EventHandler(this.operationToolStripMenuItem_Click);
            // 
            // networkToolStripMenuItem
            // 
            this.networkToolStripMenuItem.Name = "networkToolStripMenuItem";
            resources.ApplyResources(this.networkToolStripMenuItem, "networkToolStripMenuItem");
            this.networkToolStripMenuItem.Click += new System.EventHandler(this.networkToolStripMenuItem_Click);
            // 
            // emailToolStripMenuItem
            // 
            this.emailToolStripMenuItem.Name = "emailToolStripMenuItem";
            resources.ApplyResources(this.emailToolStripMenuItem, "emailToolStripMenuItem");
            this.emailToolStripMenuItem.Click += new System.EventHandler(this.emailToolStripMenuItem_Click);
            // 
            // otherToolStripMenuItem
            // 
            this.otherToolStripMenuItem.Name = "otherToolStripMenuItem";
            resources.ApplyResources(this.otherToolStripMenuItem, "otherToolStripMenuItem");
            this.otherToolStripMenuItem.Click += new System.EventHandler(this.otherToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addLicenceToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // addLicenceToolStripMenuItem
            // 
            this.addLicenceToolStripMenuItem.Name = "addLicenceToolStripMenuItem";
            resources.ApplyResources(this.addLicenceToolStripMenuItem, "addLicenceToolStripMenuItem");
            this.addLicenceToolStripMenuItem.Click += new System.EventHandler(this.addLicenceToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // notifyIcn
            // 
            this.notifyIcn.ContextMenuStrip = this.notifyCntxtMen;
            resources.ApplyResources(this.notifyIcn, "notifyIcn");
            this.notifyIcn.DoubleClick += new System.EventHandler(this.notifyIcn_DoubleClick);
            // 
            // notifyCntxtMen
            // 
            this.notifyCntxtMen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showHideToolStripMenuItem,
            this.startStopToolStripMenuItem1,
            this.sendReceiveAllToolStripMenuItem,
            this.exitToolStripMenuItem1});
            this.notifyCntxtMen.Name = "notifyCntxtMen";
            resources.ApplyResources(this.notifyCntxtMen, "notifyCntxtMen");
            // 
            // showHideToolStripMenuItem
            // 
            this.showHideToolStripMenuItem.Name = "showHideToolStripMenuItem";
            resources.ApplyResources(this.showHideToolStripMenuItem, "showHideToolStripMenuItem");
            this.showHideToolStripMenuItem.Click += new System.EventHandler(this.showHideToolStripMenuItem_Click);
            // 
            // startStopToolStripMenuItem1
            // 
            this.startStopToolStripMenuItem1.Name = "startStopToolStripMenuItem1";
            resources.ApplyResources(this.startStopToolStripMenuItem1, "startStopToolStripMenuItem1");
            this.startStopToolStripMenuItem1.Click += new System.EventHandler(this.startStopBtn_Click);
            // 
            // sendReceiveAllToolStripMenuItem
            // 
            this.sendReceiveAllToolStripMenuItem.Name = "sendReceiveAllToolStripMenuItem";
            resources.ApplyResources(this.sendReceiveAllToolStripMenuItem, "sendReceiveAllToolStripMenuItem");
            this.sendReceiveAllToolStripMenuItem.Click += new System.EventHandler(this.sendReceiveAllBtn_Click);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            resources.ApplyResources(this.exitToolStripMenuItem1, "exitToolStripMenuItem1");
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // otherTab
            // 
            this.otherTab.Controls.Add(this.languageGroupBox);
            this.otherTab.Controls.Add(this.controllerNameGroupBox);
            this.otherTab.Controls.Add(this.otherSaveBtn);
            this.otherTab.Controls.Add(this.loggerModeGroupBox);
            this.otherTab.Controls.Add(this.ediParserGrp);
            resources.ApplyResources(this.otherTab, "otherTab");
            this.otherTab.Name = "otherTab";
            this.otherTab.UseVisualStyleBackColor = true;
            // 
            // languageGroupBox
            // 
            resources.ApplyResources(this.languageGroupBox, "languageGroupBox");
            this.languageGroupBox.Controls.Add(this.languageComboBox);
            this.languageGroupBox.Name = "languageGroupBox";
            this.languageGroupBox.TabStop = false;
            // 
            // languageComboBox
            // 
            this.languageComboBox.FormattingEnabled = true;
            this.languageComboBox.Items.AddRange(new object[] {
            resources.GetString("languageComboBox.Items"),
            resources.GetString("languageComboBox.Items1")});
            resources.ApplyResources(this.languageComboBox, "languageComboBox");
            this.languageComboBox.Name = "languageComboBox";
            this.languageComboBox.SelectedIndexChanged += new System.EventHandler(this.languageComboBox_SelectedIndexChanged);
            // 
            // controllerNameGroupBox
            // 
            resources.ApplyResources(this.controllerNameGroupBox, "controllerNameGroupBox");
            this.controllerNameGroupBox.Controls.Add(this.controllerNameTextBox);
            this.controllerNameGroupBox.Name = "controllerNameGroupBox";
            this.controllerNameGroupBox.TabStop = false;
            // 
            // controllerNameTextBox
            // 
            resources.ApplyResources(this.controllerNameTextBox, "controllerNameTextBox");
            this.controllerNameTextBox.Name = "controllerNameTextBox";
            // 
            // otherSaveBtn
            // 
            resources.ApplyResources(this.otherSaveBtn, "otherSaveBtn");
            this.otherSaveBtn.Name = "otherSaveBtn";
            this.otherSaveBtn.UseVisualStyleBackColor = true;
            this.otherSaveBtn.Click += new System.EventHandler(this.otherSaveBtn_Click);
            // 
            // loggerModeGroupBox
            // 
            resources.ApplyResources(this.loggerModeGroupBox, "loggerModeGroupBox");
            this.loggerModeGroupBox.Controls.Add(this.loggerDebugModeChk);
            this.loggerModeGroupBox.Name = "loggerModeGroupBox";
            this.loggerModeGroupBox.TabStop = false;
            // 
            // loggerDebugModeChk
            // 
            resources.ApplyResources(this.loggerDebugModeChk, "loggerDebugModeChk");
            this.loggerDebugModeChk.Name = "loggerDebugModeChk";
            this.loggerDebugModeChk.UseVisualStyleBackColor = true;
            // 
            // ediParserGrp
            // 
            resources.ApplyResources(this.ediParserGrp, "ediParserGrp");
            this.ediParserGrp.Controls.Add(this.parserRunBtn);
            this.ediParserGrp.Controls.Add(this.parserSettingsRunBtn);
            this.ediParserGrp.Controls.Add(this.parserSettingsBrowseBtn);
            this.ediParserGrp.Controls.Add(this.parserBrowseBtn);
            this.ediParserGrp.Controls.Add(this.parserPathTxt);
            this.ediParserGrp.Controls.Add(this.parserSettingsApplicationPathLabel);
            this.ediParserGrp.Controls.Add(this.parserSettingsAppTxt);
            this.ediParserGrp.Controls.Add(this.parserPathLabel);
            this.ediParserGrp.Name = "ediParserGrp";
            this.ediParserGrp.TabStop = false;
            // 
            // parserRunBtn
            // 
            resources.ApplyResources(this.parserRunBtn, "parserRunBtn");
            this.parserRunBtn.Name = "parserRunBtn";
            this.parserRunBtn.UseVisualStyleBackColor = true;
            this.parserRunBtn.Click += new System.EventHandler(this.parserRunBtn_Click);
            // 
            // parserSettingsRunBtn
            // 
            resources.ApplyResources(this.parserSettingsRunBtn, "parserSettingsRunBtn");
            this.parserSettingsRunBtn.Name = "parserSettingsRunBtn";
            this.parserSettingsRunBtn.UseVisualStyleBackColor = true;
            this.parserSettingsRunBtn.Click += new System.EventHandler(this.parserSettingsRunBtn_Click);
            // 
            // parserSettingsBrowseBtn
            // 
            resources.ApplyResources(this.parserSettingsBrowseBtn, "parserSettingsBrowseBtn");
            this.parserSettingsBrowseBtn.Name = "parserSettingsBrowseBtn";
            this.parserSettingsBrowseBtn.UseVisualStyleBackColor = true;
            this.parserSettingsBrowseBtn.Click += new System.EventHandler(this.parserSettingsBrowseBtn_Click);
            // 
            // parserBrowseBtn
            // 
            resources.ApplyResources(this.parserBrowseBtn, "parserBrowseBtn");
            this.parserBrowseBtn.Name = "parserBrowseBtn";
            this.parserBrowseBtn.UseVisualStyleBackColor = true;
            this.parserBrowseBtn.Click += new System.EventHandler(this.parserBrowseBtn_Click);
            // 
            // parserPathTxt
            // 
            resources.ApplyResources(this.parserPathTxt, "parserPathTxt");
            this.parserPathTxt.Name = "parserPathTxt";
            // 
            // parserSettingsApplicationPathLabel
            // 
            resources.ApplyResources(this.parserSettingsApplicationPathLabel, "parserSettingsApplicationPathLabel");
            this.parserSettingsApplicationPathLabel.Name = "parserSettingsApplicationPathLabel";
            // 
            // parserSettingsAppTxt
            // 
            resources.ApplyResources(this.parserSettingsAppTxt, "parserSettingsAppTxt");
            this.parserSettingsAppTxt.Name = "parserSettingsAppTxt";
            // 
            // parserPathLabel
            // 
            resources.ApplyResources(this.parserPathLabel, "parserPathLabel");
            this.parserPathLabel.Name = "parserPathLabel";
            // 
            // networkTab
            // 
            this.networkTab.Controls.Add(this.networkSaveBtn);
            this.networkTab.Controls.Add(this.proxyGrp);
            resources.ApplyResources(this.networkTab, "networkTab");
            this.networkTab.Name = "networkTab";
            this.networkTab.UseVisualStyleBackColor = true;
            // 
            // networkSaveBtn
            // 
            resources.ApplyResources(this.networkSaveBtn, "networkSaveBtn");
            this.networkSaveBtn.Name = "networkSaveBtn";
            this.networkSaveBtn.UseVisualStyleBackColor = true;
            this.networkSaveBtn.Click += new System.EventHandler(this.networkSaveBtn_Click);
            // 
            // proxyGrp
            // 
            this.proxyGrp.Controls.Add(this.useProxyChck);
            this.proxyGrp.Controls.Add(this.proxyPanel);
            resources.ApplyResources(this.proxyGrp, "proxyGrp");
            this.proxyGrp.Name = "proxyGrp";
            this.proxyGrp.TabStop = false;
            // 
            // useProxyChck
            // 
            resources.ApplyResources(this.useProxyChck, "useProxyChck");
            this.useProxyChck.Name = "useProxyChck";
            this.useProxyChck.UseVisualStyleBackColor = true;
            this.useProxyChck.CheckedChanged += new System.EventHandler(this.useProxyChck_CheckedChanged);
            // 
            // proxyPanel
            // 
            this.proxyPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.proxyPanel.Controls.Add(this.manualProxyGrp);
            this.proxyPanel.Controls.Add(this.automaticProxyChck);
            resources.ApplyResources(this.proxyPanel, "proxyPanel");
            this.proxyPanel.Name = "proxyPanel";
            // 
            // manualProxyGrp
            // 
            this.manualProxyGrp.Controls.Add(this.tableLayoutPanel10);
            resources.ApplyResources(this.manualProxyGrp, "manualProxyGrp");
            this.manualProxyGrp.Name = "manualProxyGrp";
            this.manualProxyGrp.TabStop = false;
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.proxyPasswordTxt, 1, 3);
            this.tableLayoutPanel10.Controls.Add(this.addressLabel, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.passwordLabel, 0, 3);
            this.tableLayoutPanel10.Controls.Add(this.proxyUserTxt, 1, 2);
            this.tableLayoutPanel10.Controls.Add(this.proxyAddressTxt, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.addressFormatLabel, 1, 1);
            this.tableLayoutPanel10.Controls.Add(this.userLabel, 0, 2);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // proxyPasswordTxt
            // 
            resources.ApplyResources(this.proxyPasswordTxt, "proxyPasswordTxt");
            this.proxyPasswordTxt.Name = "proxyPasswordTxt";
            // 
            // addressLabel
            // 
            resources.ApplyResources(this.addressLabel, "addressLabel");
            this.addressLabel.Name = "addressLabel";
            // 
            // passwordLabel
            // 
            resources.ApplyResources(this.passwordLabel, "passwordLabel");
            this.passwordLabel.Name = "passwordLabel";
            // 
            // proxyUserTxt
            // 
            resources.ApplyResources(this.proxyUserTxt, "proxyUserTxt");
            this.proxyUserTxt.Name = "proxyUserTxt";
            // 
            // proxyAddressTxt
            // 
            resources.ApplyResources(this.proxyAddressTxt, "proxyAddressTxt");
            this.proxyAddressTxt.Name = "proxyAddressTxt";
            // 
            // addressFormatLabel
            // 
            resources.ApplyResources(this.addressFormatLabel, "addressFormatLabel");
            this.addressFormatLabel.Name = "addressFormatLabel";
            // 
            // userLabel
            // 
            resources.ApplyResources(this.userLabel, "userLabel");
            this.userLabel.Name = "userLabel";
            // 
            // automaticProxyChck
            // 
            resources.ApplyResources(this.automaticProxyChck, "automaticProxyChck");
            this.automaticProxyChck.Name = "automaticProxyChck";
            this.automaticProxyChck.UseVisualStyleBackColor = true;
            this.automaticProxyChck.CheckedChanged += new System.EventHandler(this.automaticProxyChck_CheckedChanged);
            // 
            // operationTab
            // 
            this.operationTab.Controls.Add(this.operationGrpbx);
            this.operationTab.Controls.Add(this.saveOperationBtn);
            resources.ApplyResources(this.operationTab, "operationTab");
            this.operationTab.Name = "operationTab";
            this.operationTab.UseVisualStyleBackColor = true;
            // 
            // operationGrpbx
            // 
            this.operationGrpbx.Controls.Add(this.tableLayoutPanel9);
            resources.ApplyResources(this.operationGrpbx, "operationGrpbx");
            this.operationGrpbx.Name = "operationGrpbx";
            this.operationGrpbx.TabStop = false;
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.everyDayRadBtn, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.durationRadBtn, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.periodPanel, 1, 2);
            this.tableLayoutPanel9.Controls.Add(this.periodRadBtn, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.durationPanel, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.everyDayPanel, 1, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel9_Paint);
            // 
            // everyDayRadBtn
            // 
            resources.ApplyResources(this.everyDayRadBtn, "everyDayRadBtn");
            this.everyDayRadBtn.Name = "everyDayRadBtn";
            this.everyDayRadBtn.UseVisualStyleBackColor = true;
            this.everyDayRadBtn.CheckedChanged += new System.EventHandler(this.everyDayRadBtn_CheckedChanged);
            // 
            // durationRadBtn
            // 
            resources.ApplyResources(this.durationRadBtn, "durationRadBtn");
            this.durationRadBtn.Checked = true;
            this.durationRadBtn.Name = "durationRadBtn";
            this.durationRadBtn.TabStop = true;
            this.durationRadBtn.UseVisualStyleBackColor = true;
            this.durationRadBtn.CheckedChanged += new System.EventHandler(this.durationRadBtn_CheckedChanged);
            // 
            // periodPanel
            // 
            this.periodPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.periodPanel.Controls.Add(this.tableLayoutPanel8);
            resources.ApplyResources(this.periodPanel, "periodPanel");
            this.periodPanel.Name = "periodPanel";
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.everyMinutesLabel, 4, 2);
            this.tableLayoutPanel8.Controls.Add(this.runFromLabel, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.periodEveryMinutesUpDown, 3, 2);
            this.tableLayoutPanel8.Controls.Add(this.periodFromHoursUpDown, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.everyHoursLabel, 2, 2);
            this.tableLayoutPanel8.Controls.Add(this.runFromHoursLabel, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.periodEveryHoursUpDown, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.everyLabel, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.periodFromMinutesUpDown, 3, 0);
            this.tableLayoutPanel8.Controls.Add(this.runFromMinuteslabel, 4, 0);
            this.tableLayoutPanel8.Controls.Add(this.tillMinutesLabel, 4, 1);
            this.tableLayoutPanel8.Controls.Add(this.tillLabel, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.periodTillMinutesUpDown, 3, 1);
            this.tableLayoutPanel8.Controls.Add(this.periodTillHoursUpDown, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.tillHoursLabel, 2, 1);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // everyMinutesLabel
            // 
            resources.ApplyResources(this.everyMinutesLabel, "everyMinutesLabel");
            this.everyMinutesLabel.Name = "everyMinutesLabel";
            // 
            // runFromLabel
            // 
            resources.ApplyResources(this.runFromLabel, "runFromLabel");
            this.runFromLabel.Name = "runFromLabel";
            // 
            // periodEveryMinutesUpDown
            // 
            resources.ApplyResources(this.periodEveryMinutesUpDown, "periodEveryMinutesUpDown");
            this.periodEveryMinutesUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.periodEveryMinutesUpDown.Name = "periodEveryMinutesUpDown";
            // 
            // periodFromHoursUpDown
            // 
            resources.ApplyResources(this.periodFromHoursUpDown, "periodFromHoursUpDown");
            this.periodFromHoursUpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.periodFromHoursUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.periodFromHoursUpDown.Name = "periodFromHoursUpDown";
            this.periodFromHoursUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // everyHoursLabel
            // 
            resources.ApplyResources(this.everyHoursLabel, "everyHoursLabel");
            this.everyHoursLabel.Name = "everyHoursLabel";
            // 
            // runFromHoursLabel
            // 
            resources.ApplyResources(this.runFromHoursLabel, "runFromHoursLabel");
            this.runFromHoursLabel.Name = "runFromHoursLabel";
            // 
            // periodEveryHoursUpDown
            // 
            resources.ApplyResources(this.periodEveryHoursUpDown, "periodEveryHoursUpDown");
            this.periodEveryHoursUpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.periodEveryHoursUpDown.Name = "periodEveryHoursUpDown";
            this.periodEveryHoursUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // everyLabel
            // 
            resources.ApplyResources(this.everyLabel, "everyLabel");
            this.everyLabel.Name = "everyLabel";
            // 
            // periodFromMinutesUpDown
            // 
            resources.ApplyResources(this.periodFromMinutesUpDown, "periodFromMinutesUpDown");
            this.periodFromMinutesUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.periodFromMinutesUpDown.Name = "periodFromMinutesUpDown";
            // 
            // runFromMinuteslabel
            // 
            resources.ApplyResources(this.runFromMinuteslabel, "runFromMinuteslabel");
            this.runFromMinuteslabel.Name = "runFromMinuteslabel";
            // 
            // tillMinutesLabel
            // 
            resources.ApplyResources(this.tillMinutesLabel, "tillMinutesLabel");
            this.tillMinutesLabel.Name = "tillMinutesLabel";
            // 
            // tillLabel
            // 
            resources.ApplyResources(this.tillLabel, "tillLabel");
            this.tillLabel.Name = "tillLabel";
            // 
            // periodTillMinutesUpDown
            // 
            resources.ApplyResources(this.periodTillMinutesUpDown, "periodTillMinutesUpDown");
            this.periodTillMinutesUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.periodTillMinutesUpDown.Name = "periodTillMinutesUpDown";
            // 
            // periodTillHoursUpDown
            // 
            resources.ApplyResources(this.periodTillHoursUpDown, "periodTillHoursUpDown");
            this.periodTillHoursUpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.periodTillHoursUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.periodTillHoursUpDown.Name = "periodTillHoursUpDown";
            this.periodTillHoursUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tillHoursLabel
            // 
            resources.ApplyResources(this.tillHoursLabel, "tillHoursLabel");
            this.tillHoursLabel.Name = "tillHoursLabel";
            // 
            // periodRadBtn
            // 
            resources.ApplyResources(this.periodRadBtn, "periodRadBtn");
            this.periodRadBtn.Name = "periodRadBtn";
            this.periodRadBtn.TabStop = true;
            this.periodRadBtn.UseVisualStyleBackColor = true;
            this.periodRadBtn.CheckedChanged += new System.EventHandler(this.periodRadBtn_CheckedChanged);
            // 
            // durationPanel
            // 
            this.durationPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.durationPanel.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this.durationPanel, "durationPanel");
            this.durationPanel.Name = "durationPanel";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.runEveryMinutesLabel, 4, 0);
            this.tableLayoutPanel7.Controls.Add(this.runEveryLabel, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.durationMinutesUpDown, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.durationHoursUpDown, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.runEveryHoursLabel, 2, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // runEveryMinutesLabel
            // 
            resources.ApplyResources(this.runEveryMinutesLabel, "runEveryMinutesLabel");
            this.runEveryMinutesLabel.Name = "runEveryMinutesLabel";
            // 
            // runEveryLabel
            // 
            resources.ApplyResources(this.runEveryLabel, "runEveryLabel");
            this.runEveryLabel.Name = "runEveryLabel";
            // 
            // durationMinutesUpDown
            // 
            resources.ApplyResources(this.durationMinutesUpDown, "durationMinutesUpDown");
            this.durationMinutesUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.durationMinutesUpDown.Name = "durationMinutesUpDown";
            // 
            // durationHoursUpDown
            // 
            resources.ApplyResources(this.durationHoursUpDown, "durationHoursUpDown");
            this.durationHoursUpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.durationHoursUpDown.Name = "durationHoursUpDown";
            // 
            // runEveryHoursLabel
            // 
            resources.ApplyResources(this.runEveryHoursLabel, "runEveryHoursLabel");
            this.runEveryHoursLabel.Name = "runEveryHoursLabel";
            // 
            // everyDayPanel
            // 
            this.everyDayPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.everyDayPanel.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.everyDayPanel, "everyDayPanel");
            this.everyDayPanel.Name = "everyDayPanel";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.runAtMinutesLabel, 4, 0);
            this.tableLayoutPanel6.Controls.Add(this.runAtLabel, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.everyDayMinutesUpDown, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.everyDayHoursUpDown, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.runAtHoursLabel, 2, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // runAtMinutesLabel
            // 
            resources.ApplyResources(this.runAtMinutesLabel, "runAtMinutesLabel");
            this.runAtMinutesLabel.Name = "runAtMinutesLabel";
            // 
            // runAtLabel
            // 
            resources.ApplyResources(this.runAtLabel, "runAtLabel");
            this.runAtLabel.Name = "runAtLabel";
            // 
            // everyDayMinutesUpDown
            // 
            resources.ApplyResources(this.everyDayMinutesUpDown, "everyDayMinutesUpDown");
            this.everyDayMinutesUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.everyDayMinutesUpDown.Name = "everyDayMinutesUpDown";
            // 
            // everyDayHoursUpDown
            // 
            resources.ApplyResources(this.everyDayHoursUpDown, "everyDayHoursUpDown");
            this.everyDayHoursUpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.everyDayHoursUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.everyDayHoursUpDown.Name = "everyDayHoursUpDown";
            this.everyDayHoursUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // runAtHoursLabel
            // 
            resources.ApplyResources(this.runAtHoursLabel, "runAtHoursLabel");
            this.runAtHoursLabel.Name = "runAtHoursLabel";
            // 
            // saveOperationBtn
            // 
            resources.ApplyResources(this.saveOperationBtn, "saveOperationBtn");
            this.saveOperationBtn.Name = "saveOperationBtn";
            this.saveOperationBtn.UseVisualStyleBackColor = true;
            this.saveOperationBtn.Click += new System.EventHandler(this.saveOperationBtn_Click);
            // 
            // connectionsTab
            // 
            this.connectionsTab.Controls.Add(this.editConnectionBtn);
            this.connectionsTab.Controls.Add(this.saveConnectionsBtn);
            this.connectionsTab.Controls.Add(this.connectionsPanel);
            this.connectionsTab.Controls.Add(this.removeConnectionBtn);
            this.connectionsTab.Controls.Add(this.addConnectionBtn);
            resources.ApplyResources(this.connectionsTab, "connectionsTab");
            this.connectionsTab.Name = "connectionsTab";
            this.connectionsTab.UseVisualStyleBackColor = true;
            // 
            // editConnectionBtn
            // 
            resources.ApplyResources(this.editConnectionBtn, "editConnectionBtn");
            this.editConnectionBtn.Name = "editConnectionBtn";
            this.editConnectionBtn.UseVisualStyleBackColor = true;
            this.editConnectionBtn.Click += new System.EventHandler(this.editConnectionBtn_Click);
            // 
            // saveConnectionsBtn
            // 
            resources.ApplyResources(this.saveConnectionsBtn, "saveConnectionsBtn");
            this.saveConnectionsBtn.Name = "saveConnectionsBtn";
            this.saveConnectionsBtn.UseVisualStyleBackColor = true;
            this.saveConnectionsBtn.Click += new System.EventHandler(this.saveConnectionsBtn_Click);
            // 
            // connectionsPanel
            // 
            resources.ApplyResources(this.connectionsPanel, "connectionsPanel");
            this.connectionsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.connectionsPanel.Name = "connectionsPanel";
            // 
            // removeConnectionBtn
            // 
            resources.ApplyResources(this.removeConnectionBtn, "removeConnectionBtn");
            this.removeConnectionBtn.Name = "removeConnectionBtn";
            this.removeConnectionBtn.UseVisualStyleBackColor = true;
            this.removeConnectionBtn.Click += new System.EventHandler(this.removeConnectionBtn_Click);
            // 
            // addConnectionBtn
            // 
            resources.ApplyResources(this.addConnectionBtn, "addConnectionBtn");
            this.addConnectionBtn.Name = "addConnectionBtn";
            this.addConnectionBtn.UseVisualStyleBackColor = true;
            this.addConnectionBtn.Click += new System.EventHandler(this.addConnectionBtn_Click);
            // 
            // configurationsTab
            // 
            this.configurationsTab.Controls.Add(this.groupBox3);
            this.configurationsTab.Controls.Add(this.groupBox1);
            this.configurationsTab.Controls.Add(this.encodingGrp);
            this.configurationsTab.Controls.Add(this.configurationsSaveBtn);
            this.configurationsTab.Controls.Add(this.startupGrp);
            this.configurationsTab.Controls.Add(this.pathsGrp);
            resources.ApplyResources(this.configurationsTab, "configurationsTab");
            this.configurationsTab.Name = "configurationsTab";
            this.configurationsTab.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.tableLayoutPanel5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.timeoutLabel, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.timeoutSecondsLabel, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.timeoutNum, 1, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // timeoutLabel
            // 
            resources.ApplyResources(this.timeoutLabel, "timeoutLabel");
            this.timeoutLabel.Name = "timeoutLabel";
            // 
            // timeoutSecondsLabel
            // 
            resources.ApplyResources(this.timeoutSecondsLabel, "timeoutSecondsLabel");
            this.timeoutSecondsLabel.Name = "timeoutSecondsLabel";
            // 
            // timeoutNum
            // 
            resources.ApplyResources(this.timeoutNum, "timeoutNum");
            this.timeoutNum.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.timeoutNum.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.timeoutNum.Name = "timeoutNum";
            this.timeoutNum.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.keepFilesInBackupLabel, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.maxLogSizeKBLabel, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.archiveKeepFilesUpDown, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.archiveMaximumLogSizeUpDown, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.maximumLogSizeLabel, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.keepFilesInBackupDaysLabel, 2, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // keepFilesInBackupLabel
            // 
            resources.ApplyResources(this.keepFilesInBackupLabel, "keepFilesInBackupLabel");
            this.keepFilesInBackupLabel.Name = "keepFilesInBackupLabel";
            // 
            // maxLogSizeKBLabel
            // 
            resources.ApplyResources(this.maxLogSizeKBLabel, "maxLogSizeKBLabel");
            this.maxLogSizeKBLabel.Name = "maxLogSizeKBLabel";
            // 
            // archiveKeepFilesUpDown
            // 
            resources.ApplyResources(this.archiveKeepFilesUpDown, "archiveKeepFilesUpDown");
            this.archiveKeepFilesUpDown.Maximum = new decimal(new int[] {
            366,
            0,
            0,
            0});
            this.archiveKeepFilesUpDown.Name = "archiveKeepFilesUpDown";
            this.archiveKeepFilesUpDown.Value = new decimal(new int[] {
            24,
            0,
            0,
            0});
            // 
            // archiveMaximumLogSizeUpDown
            // 
            resources.ApplyResources(this.archiveMaximumLogSizeUpDown, "archiveMaximumLogSizeUpDown");
            this.archiveMaximumLogSizeUpDown.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.archiveMaximumLogSizeUpDown.Name = "archiveMaximumLogSizeUpDown";
            this.archiveMaximumLogSizeUpDown.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // maximumLogSizeLabel
            // 
            resources.ApplyResources(this.maximumLogSizeLabel, "maximumLogSizeLabel");
            this.maximumLogSizeLabel.Name = "maximumLogSizeLabel";
            // 
            // keepFilesInBackupDaysLabel
            // 
            resources.ApplyResources(this.keepFilesInBackupDaysLabel, "keepFilesInBackupDaysLabel");
            this.keepFilesInBackupDaysLabel.Name = "keepFilesInBackupDaysLabel";
            // 
            // encodingGrp
            // 
            resources.ApplyResources(this.encodingGrp, "encodingGrp");
            this.encodingGrp.Controls.Add(this.tableLayoutPanel3);
            this.encodingGrp.Name = "encodingGrp";
            this.encodingGrp.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.characterSetLabel, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.charSetCmb, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // characterSetLabel
            // 
            resources.ApplyResources(this.characterSetLabel, "characterSetLabel");
            this.characterSetLabel.Name = "characterSetLabel";
            // 
            // charSetCmb
            // 
            this.charSetCmb.FormattingEnabled = true;
            resources.ApplyResources(this.charSetCmb, "charSetCmb");
            this.charSetCmb.Name = "charSetCmb";
            // 
            // configurationsSaveBtn
            // 
            resources.ApplyResources(this.configurationsSaveBtn, "configurationsSaveBtn");
            this.configurationsSaveBtn.Name = "configurationsSaveBtn";
            this.configurationsSaveBtn.UseVisualStyleBackColor = true;
            this.configurationsSaveBtn.Click += new System.EventHandler(this.configurationsSaveBtn_Click);
            // 
            // startupGrp
            // 
            resources.ApplyResources(this.startupGrp, "startupGrp");
            this.startupGrp.Controls.Add(this.automaticallyStartChk);
            this.startupGrp.Name = "startupGrp";
            this.startupGrp.TabStop = false;
            // 
            // automaticallyStartChk
            // 
            resources.ApplyResources(this.automaticallyStartChk, "automaticallyStartChk");
            this.automaticallyStartChk.Name = "automaticallyStartChk";
            this.automaticallyStartChk.UseVisualStyleBackColor = true;
            // 
            // pathsGrp
            // 
            resources.ApplyResources(this.pathsGrp, "pathsGrp");
            this.pathsGrp.Controls.Add(this.tableLayoutPanel1);
            this.pathsGrp.Name = "pathsGrp";
            this.pathsGrp.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.logPathLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.logPathTxt, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.backupPathLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.useSepFoldersForAccountChk, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.logBrowseButton, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.statusPathLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.seperateFoldersChk, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.statusBrowseBtn, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.errorsBrowseBtn, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.backupBrowseBtn, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.backupPathTxt, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.importPathTxt, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.statusPathTxt, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.errorsPathTxt, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.importBrowseBtn, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.errorsPathLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.importPathLabel, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // logPathLabel
            // 
            resources.ApplyResources(this.logPathLabel, "logPathLabel");
            this.logPathLabel.Name = "logPathLabel";
            // 
            // logPathTxt
            // 
            resources.ApplyResources(this.logPathTxt, "logPathTxt");
            this.logPathTxt.Name = "logPathTxt";
            // 
            // backupPathLabel
            // 
            resources.ApplyResources(this.backupPathLabel, "backupPathLabel");
            this.backupPathLabel.Name = "backupPathLabel";
            // 
            // useSepFoldersForAccountChk
            // 
            resources.ApplyResources(this.useSepFoldersForAccountChk, "useSepFoldersForAccountChk");
            this.tableLayoutPanel1.SetColumnSpan(this.useSepFoldersForAccountChk, 2);
            this.useSepFoldersForAccountChk.Name = "useSepFoldersForAccountChk";
            this.useSepFoldersForAccountChk.UseVisualStyleBackColor = true;
            // 
            // logBrowseButton
            // 
            resources.ApplyResources(this.logBrowseButton, "logBrowseButton");
            this.logBrowseButton.Name = "logBrowseButton";
            this.logBrowseButton.UseVisualStyleBackColor = true;
            this.logBrowseButton.Click += new System.EventHandler(this.logBrowseButton_Click);
            // 
            // statusPathLabel
            // 
            resources.ApplyResources(this.statusPathLabel, "statusPathLabel");
            this.statusPathLabel.Name = "statusPathLabel";
            // 
            // seperateFoldersChk
            // 
            resources.ApplyResources(this.seperateFoldersChk, "seperateFoldersChk");
            this.tableLayoutPanel1.SetColumnSpan(this.seperateFoldersChk, 2);
            this.seperateFoldersChk.Name = "seperateFoldersChk";
            this.seperateFoldersChk.UseVisualStyleBackColor = true;
            // 
            // statusBrowseBtn
            // 
            resources.ApplyResources(this.statusBrowseBtn, "statusBrowseBtn");
            this.statusBrowseBtn.Name = "statusBrowseBtn";
            this.statusBrowseBtn.UseVisualStyleBackColor = true;
            this.statusBrowseBtn.Click += new System.EventHandler(this.statusBrowseBtn_Click);
            // 
            // errorsBrowseBtn
            // 
            resources.ApplyResources(this.errorsBrowseBtn, "errorsBrowseBtn");
            this.errorsBrowseBtn.Name = "errorsBrowseBtn";
            this.errorsBrowseBtn.UseVisualStyleBackColor = true;
            this.errorsBrowseBtn.Click += new System.EventHandler(this.errorsBrowseBtn_Click);
            // 
            // backupBrowseBtn
            // 
            resources.ApplyResources(this.backupBrowseBtn, "backupBrowseBtn");
            this.backupBrowseBtn.Name = "backupBrowseBtn";
            this.backupBrowseBtn.UseVisualStyleBackColor = true;
            this.backupBrowseBtn.Click += new System.EventHandler(this.backupBrowseBtn_Click);
            // 
            // backupPathTxt
            // 
            resources.ApplyResources(this.backupPathTxt, "backupPathTxt");
            this.backupPathTxt.Name = "backupPathTxt";
            // 
            // importPathTxt
            // 
            resources.ApplyResources(this.importPathTxt, "importPathTxt");
            this.importPathTxt.Name = "importPathTxt";
            // 
            // statusPathTxt
            // 
            resources.ApplyResources(this.statusPathTxt, "statusPathTxt");
            this.statusPathTxt.Name = "statusPathTxt";
            // 
            // errorsPathTxt
            // 
            resources.ApplyResources(this.errorsPathTxt, "errorsPathTxt");
            this.errorsPathTxt.Name = "errorsPathTxt";
            // 
            // importBrowseBtn
            // 
            resources.ApplyResources(this.importBrowseBtn, "importBrowseBtn");
            this.importBrowseBtn.Name = "importBrowseBtn";
            this.importBrowseBtn.UseVisualStyleBackColor = true;
            this.importBrowseBtn.Click += new System.EventHandler(this.importBrowseBtn_Click);
            // 
            // errorsPathLabel
            // 
            resources.ApplyResources(this.errorsPathLabel, "errorsPathLabel");
            this.errorsPathLabel.Name = "errorsPathLabel";
            // 
            // importPathLabel
            // 
            resources.ApplyResources(this.importPathLabel, "importPathLabel");
            this.importPathLabel.Name = "importPathLabel";
            // 
            // controllsTab
            // 
            this.controllsTab.Controls.Add(this.splitContainer1);
            this.controllsTab.Controls.Add(this.controllsGrp);
            this.controllsTab.Controls.Add(this.serviceStatusGrp);
            resources.ApplyResources(this.controllsTab, "controllsTab");
            this.controllsTab.Name = "controllsTab";
            this.controllsTab.UseVisualStyleBackColor = true;
            // 
            // controllsGrp
            // 
            resources.ApplyResources(this.controllsGrp, "controllsGrp");
            this.controllsGrp.Controls.Add(this.configButton);
            this.controllsGrp.Controls.Add(this.updateBtn);
            this.controllsGrp.Controls.Add(this.exitBtn);
            this.controllsGrp.Controls.Add(this.hideBtn);
            this.controllsGrp.Name = "controllsGrp";
            this.controllsGrp.TabStop = false;
            // 
            // configButton
            // 
            resources.ApplyResources(this.configButton, "configButton");
            this.configButton.Name = "configButton";
            this.configButton.UseVisualStyleBackColor = true;
            this.configButton.Click += new System.EventHandler(this.parserSettingsRunBtn_Click);
            // 
            // updateBtn
            // 
            resources.ApplyResources(this.updateBtn, "updateBtn");
            this.updateBtn.Name = "updateBtn";
            this.updateBtn.UseVisualStyleBackColor = true;
            this.updateBtn.Click += new System.EventHandler(this.updateBtn_Click);
            // 
            // exitBtn
            // 
            resources.ApplyResources(this.exitBtn, "exitBtn");
            this.exitBtn.Name = "exitBtn";
            this.exitBtn.UseVisualStyleBackColor = true;
            this.exitBtn.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // hideBtn
            // 
            resources.ApplyResources(this.hideBtn, "hideBtn");
            this.hideBtn.Name = "hideBtn";
            this.hideBtn.UseVisualStyleBackColor = true;
            this.hideBtn.Click += new System.EventHandler(this.hideToolStripMenuItem_Click);
            // 
            // serviceStatusGrp
            // 
            this.serviceStatusGrp.Controls.Add(this.serviceActionLbl);
            this.serviceStatusGrp.Controls.Add(this.prgLbl);
            this.serviceStatusGrp.Controls.Add(this.serviceStatusPrg);
            this.serviceStatusGrp.Controls.Add(this.sendReceiveAllBtn);
            this.serviceStatusGrp.Controls.Add(this.startStopBtn);
            resources.ApplyResources(this.serviceStatusGrp, "serviceStatusGrp");
            this.serviceStatusGrp.Name = "serviceStatusGrp";
            this.serviceStatusGrp.TabStop = false;
            // 
            // serviceActionLbl
            // 
            resources.ApplyResources(this.serviceActionLbl, "serviceActionLbl");
            this.serviceActionLbl.Name = "serviceActionLbl";
            // 
            // prgLbl
            // 
            resources.ApplyResources(this.prgLbl, "prgLbl");
            this.prgLbl.Name = "prgLbl";
            // 
            // serviceStatusPrg
            // 
            resources.ApplyResources(this.serviceStatusPrg, "serviceStatusPrg");
            this.serviceStatusPrg.Name = "serviceStatusPrg";
            // 
            // sendReceiveAllBtn
            // 
            resources.ApplyResources(this.sendReceiveAllBtn, "sendReceiveAllBtn");
            this.sendReceiveAllBtn.Name = "sendReceiveAllBtn";
            this.sendReceiveAllBtn.UseVisualStyleBackColor = true;
            this.sendReceiveAllBtn.Click += new System.EventHandler(this.sendReceiveAllBtn_Click);
            // 
            // startStopBtn
            // 
            resources.ApplyResources(this.startStopBtn, "startStopBtn");
            this.startStopBtn.Name = "startStopBtn";
            this.startStopBtn.UseVisualStyleBackColor = true;
            this.startStopBtn.Click += new System.EventHandler(this.startStopBtn_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.controllsTab);
            this.tabControl1.Controls.Add(this.configurationsTab);
            this.tabControl1.Controls.Add(this.connectionsTab);
            this.tabControl1.Controls.Add(this.operationTab);
            this.tabControl1.Controls.Add(this.networkTab);
            this.tabControl1.Controls.Add(this.emailTab);
            this.tabControl1.Controls.Add(this.otherTab);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // emailTab
            // 
            this.emailTab.Controls.Add(this.emailSaveBtn);
            this.emailTab.Controls.Add(this.emailGrp);
            resources.ApplyResources(this.emailTab, "emailTab");
            this.emailTab.Name = "emailTab";
            this.emailTab.UseVisualStyleBackColor = true;
            // 
            // emailSaveBtn
            // 
            resources.ApplyResources(this.emailSaveBtn, "emailSaveBtn");
            this.emailSaveBtn.Name = "emailSaveBtn";
            this.emailSaveBtn.UseVisualStyleBackColor = true;
            this.emailSaveBtn.Click += new System.EventHandler(this.emailSaveBtn_Click);
            // 
            // emailGrp
            // 
            resources.ApplyResources(this.emailGrp, "emailGrp");
            this.emailGrp.Controls.Add(this.tableLayoutPanel2);
            this.emailGrp.Name = "emailGrp";
            this.emailGrp.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.smtpSentErrorEmailChk, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.smtpHostLabel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.smtpErrorEmailTxt, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.smtpHostTxt, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.smtpErrorMailLabel, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.smtpPortLabel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.smtpPasswordTxt, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.smtpPortTxt, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.smtpPasswordLabel, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.smtpFromLabel, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.smtpUserNameTxt, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.smtpFromTxt, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.smtpUserNameLabel, 0, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // smtpSentErrorEmailChk
            // 
            resources.ApplyResources(this.smtpSentErrorEmailChk, "smtpSentErrorEmailChk");
            this.smtpSentErrorEmailChk.Name = "smtpSentErrorEmailChk";
            this.smtpSentErrorEmailChk.UseVisualStyleBackColor = true;
            // 
            // smtpHostLabel
            // 
            resources.ApplyResources(this.smtpHostLabel, "smtpHostLabel");
            this.smtpHostLabel.Name = "smtpHostLabel";
            // 
            // smtpErrorEmailTxt
            // 
            resources.ApplyResources(this.smtpErrorEmailTxt, "smtpErrorEmailTxt");
            this.smtpErrorEmailTxt.Name = "smtpErrorEmailTxt";
            // 
            // smtpHostTxt
            // 
            resources.ApplyResources(this.smtpHostTxt, "smtpHostTxt");
            this.smtpHostTxt.Name = "smtpHostTxt";
            // 
            // smtpErrorMailLabel
            // 
            resources.ApplyResources(this.smtpErrorMailLabel, "smtpErrorMailLabel");
            this.smtpErrorMailLabel.Name = "smtpErrorMailLabel";
            // 
            // smtpPortLabel
            // 
            resources.ApplyResources(this.smtpPortLabel, "smtpPortLabel");
            this.smtpPortLabel.Name = "smtpPortLabel";
            // 
            // smtpPasswordTxt
            // 
            resources.ApplyResources(this.smtpPasswordTxt, "smtpPasswordTxt");
            this.smtpPasswordTxt.Name = "smtpPasswordTxt";
            // 
            // smtpPortTxt
            // 
            resources.ApplyResources(this.smtpPortTxt, "smtpPortTxt");
            this.smtpPortTxt.Name = "smtpPortTxt";
            // 
            // smtpPasswordLabel
            // 
            resources.ApplyResources(this.smtpPasswordLabel, "smtpPasswordLabel");
            this.smtpPasswordLabel.Name = "smtpPasswordLabel";
            // 
            // smtpFromLabel
            // 
            resources.ApplyResources(this.smtpFromLabel, "smtpFromLabel");
            this.smtpFromLabel.Name = "smtpFromLabel";
            // 
            // smtpUserNameTxt
            // 
            resources.ApplyResources(this.smtpUserNameTxt, "smtpUserNameTxt");
            this.smtpUserNameTxt.Name = "smtpUserNameTxt";
            // 
            // smtpFromTxt
            // 
            resources.ApplyResources(this.smtpFromTxt, "smtpFromTxt");
            this.smtpFromTxt.Name = "smtpFromTxt";
            // 
            // smtpUserNameLabel
            // 
            resources.ApplyResources(this.smtpUserNameLabel, "smtpUserNameLabel");
            this.smtpUserNameLabel.Name = "smtpUserNameLabel";
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.serviceStatusStp);
            this.Controls.Add(this.mainMenuStrp);
            this.MainMenuStrip = this.mainMenuStrp;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.notificationsGroupBox.ResumeLayout(false);
            this.notificationsGroupBox.PerformLayout();
            this.licenceGrp.ResumeLayout(false);
            this.serviceStatusStp.ResumeLayout(false);
            this.serviceStatusStp.PerformLayout();
            this.mainMenuStrp.ResumeLayout(false);
            this.mainMenuStrp.PerformLayout();
            this.notifyCntxtMen.ResumeLayout(false);
            this.otherTab.ResumeLayout(false);
            this.languageGroupBox.ResumeLayout(false);
            this.controllerNameGroupBox.ResumeLayout(false);
            this.controllerNameGroupBox.PerformLayout();
            this.loggerModeGroupBox.ResumeLayout(false);
            this.loggerModeGroupBox.PerformLayout();
            this.ediParserGrp.ResumeLayout(false);
            this.ediParserGrp.PerformLayout();
            this.networkTab.ResumeLayout(false);
            this.proxyGrp.ResumeLayout(false);
            this.proxyGrp.PerformLayout();
            this.proxyPanel.ResumeLayout(false);
            this.proxyPanel.PerformLayout();
            this.manualProxyGrp.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.operationTab.ResumeLayout(false);
            this.operationGrpbx.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.periodPanel.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.periodEveryMinutesUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodFromHoursUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodEveryHoursUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodFromMinutesUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodTillMinutesUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodTillHoursUpDown)).EndInit();
            this.durationPanel.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.durationMinutesUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationHoursUpDown)).EndInit();
            this.everyDayPanel.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.everyDayMinutesUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.everyDayHoursUpDown)).EndInit();
            this.connectionsTab.ResumeLayout(false);
            this.configurationsTab.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutNum)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.archiveKeepFilesUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.archiveMaximumLogSizeUpDown)).EndInit();
            this.encodingGrp.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.startupGrp.ResumeLayout(false);
            this.startupGrp.PerformLayout();
            this.pathsGrp.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.controllsTab.ResumeLayout(false);
            this.controllsTab.PerformLayout();
            this.controllsGrp.ResumeLayout(false);
            this.serviceStatusGrp.ResumeLayout(false);
            this.serviceStatusGrp.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.emailTab.ResumeLayout(false);
            this.emailGrp.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip mainMenuStrp;
        private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem controllsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem operationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem networkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem otherToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        public System.Windows.Forms.NotifyIcon notifyIcn;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        public System.Windows.Forms.ContextMenuStrip notifyCntxtMen;
        public System.Windows.Forms.ToolStripMenuItem showHideToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem startStopToolStripMenuItem1;
        public System.Windows.Forms.StatusStrip serviceStatusStp;
        public System.Windows.Forms.ToolStripMenuItem startStopToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem sendReceiceAllMainMenuItem;
        public System.Windows.Forms.ToolStripMenuItem sendReceiveAllToolStripMenuItem;
        public System.Windows.Forms.ToolStripStatusLabel ediServiceStatus;
        public System.Windows.Forms.ToolStripStatusLabel ediServiceAction;
        private System.Windows.Forms.ToolStripMenuItem addLicenceToolStripMenuItem;
        public System.Windows.Forms.TabPage otherTab;
        public System.Windows.Forms.Button otherSaveBtn;
        public System.Windows.Forms.GroupBox loggerModeGroupBox;
        public System.Windows.Forms.CheckBox loggerDebugModeChk;
        public System.Windows.Forms.GroupBox ediParserGrp;
        private System.Windows.Forms.Button parserRunBtn;
        private System.Windows.Forms.Button parserSettingsRunBtn;
        private System.Windows.Forms.Button parserSettingsBrowseBtn;
        private System.Windows.Forms.Button parserBrowseBtn;
        public System.Windows.Forms.TextBox parserPathTxt;
        private System.Windows.Forms.Label parserSettingsApplicationPathLabel;
        public System.Windows.Forms.TextBox parserSettingsAppTxt;
        private System.Windows.Forms.Label parserPathLabel;
        public System.Windows.Forms.TabPage networkTab;
        public System.Windows.Forms.GroupBox proxyGrp;
        public System.Windows.Forms.Button networkSaveBtn;
        public System.Windows.Forms.CheckBox useProxyChck;
        public System.Windows.Forms.Panel proxyPanel;
        public System.Windows.Forms.GroupBox manualProxyGrp;
        public System.Windows.Forms.TextBox proxyPasswordTxt;
        public System.Windows.Forms.TextBox proxyUserTxt;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.Label userLabel;
        private System.Windows.Forms.Label addressFormatLabel;
        public System.Windows.Forms.TextBox proxyAddressTxt;
        private System.Windows.Forms.Label addressLabel;
        public System.Windows.Forms.CheckBox automaticProxyChck;
        public System.Windows.Forms.TabPage operationTab;
        public System.Windows.Forms.GroupBox operationGrpbx;
        public System.Windows.Forms.Button saveOperationBtn;
        public System.Windows.Forms.Panel periodPanel;
        private System.Windows.Forms.Label everyMinutesLabel;
        public System.Windows.Forms.NumericUpDown periodEveryMinutesUpDown;
        private System.Windows.Forms.Label everyHoursLabel;
        private System.Windows.Forms.Label everyLabel;
        public System.Windows.Forms.NumericUpDown periodEveryHoursUpDown;
        private System.Windows.Forms.Label tillMinutesLabel;
        public System.Windows.Forms.NumericUpDown periodTillMinutesUpDown;
        private System.Windows.Forms.Label tillHoursLabel;
        private System.Windows.Forms.Label tillLabel;
        public System.Windows.Forms.NumericUpDown periodTillHoursUpDown;
        private System.Windows.Forms.Label runFromMinuteslabel;
        public System.Windows.Forms.NumericUpDown periodFromMinutesUpDown;
        private System.Windows.Forms.Label runFromHoursLabel;
        private System.Windows.Forms.Label runFromLabel;
        public System.Windows.Forms.NumericUpDown periodFromHoursUpDown;
        public System.Windows.Forms.Panel durationPanel;
        private System.Windows.Forms.Label runEveryMinutesLabel;
        public System.Windows.Forms.NumericUpDown durationMinutesUpDown;
        private System.Windows.Forms.Label runEveryHoursLabel;
        private System.Windows.Forms.Label runEveryLabel;
        public System.Windows.Forms.NumericUpDown durationHoursUpDown;
        public System.Windows.Forms.Panel everyDayPanel;
        private System.Windows.Forms.Label runAtMinutesLabel;
        public System.Windows.Forms.NumericUpDown everyDayMinutesUpDown;
        private System.Windows.Forms.Label runAtHoursLabel;
        private System.Windows.Forms.Label runAtLabel;
        public System.Windows.Forms.NumericUpDown everyDayHoursUpDown;
        public System.Windows.Forms.RadioButton everyDayRadBtn;
        public System.Windows.Forms.RadioButton periodRadBtn;
        public System.Windows.Forms.RadioButton durationRadBtn;
        public System.Windows.Forms.TabPage connectionsTab;
        private System.Windows.Forms.Button editConnectionBtn;
        public System.Windows.Forms.Button saveConnectionsBtn;
        public System.Windows.Forms.Panel connectionsPanel;
        private System.Windows.Forms.Button removeConnectionBtn;
        private System.Windows.Forms.Button addConnectionBtn;
        public System.Windows.Forms.TabPage configurationsTab;
        public System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label maxLogSizeKBLabel;
        private System.Windows.Forms.Label maximumLogSizeLabel;
        public System.Windows.Forms.NumericUpDown archiveMaximumLogSizeUpDown;
        private System.Windows.Forms.Label keepFilesInBackupDaysLabel;
        public System.Windows.Forms.NumericUpDown archiveKeepFilesUpDown;
        private System.Windows.Forms.Label keepFilesInBackupLabel;
        public System.Windows.Forms.GroupBox encodingGrp;
        public System.Windows.Forms.ComboBox charSetCmb;
        private System.Windows.Forms.Label characterSetLabel;
        public System.Windows.Forms.Button configurationsSaveBtn;
        public System.Windows.Forms.GroupBox startupGrp;
        public System.Windows.Forms.CheckBox automaticallyStartChk;
        public System.Windows.Forms.GroupBox pathsGrp;
        public System.Windows.Forms.CheckBox seperateFoldersChk;
        private System.Windows.Forms.Button backupBrowseBtn;
        private System.Windows.Forms.Button errorsBrowseBtn;
        private System.Windows.Forms.Button statusBrowseBtn;
        private System.Windows.Forms.Button importBrowseBtn;
        public System.Windows.Forms.TextBox backupPathTxt;
        private System.Windows.Forms.Label backupPathLabel;
        public System.Windows.Forms.TextBox errorsPathTxt;
        private System.Windows.Forms.Label errorsPathLabel;
        public System.Windows.Forms.TextBox statusPathTxt;
        private System.Windows.Forms.Label statusPathLabel;
        public System.Windows.Forms.TextBox importPathTxt;
        private System.Windows.Forms.Label importPathLabel;
        public System.Windows.Forms.TabPage controllsTab;
        private System.Windows.Forms.GroupBox controllsGrp;
        private System.Windows.Forms.Button updateBtn;
        private System.Windows.Forms.Button exitBtn;
        private System.Windows.Forms.Button hideBtn;
        private System.Windows.Forms.GroupBox serviceStatusGrp;
        public System.Windows.Forms.Label serviceActionLbl;
        public System.Windows.Forms.Label prgLbl;
        public System.Windows.Forms.ProgressBar serviceStatusPrg;
        public System.Windows.Forms.Button sendReceiveAllBtn;
        public System.Windows.Forms.Button startStopBtn;
        private System.Windows.Forms.GroupBox licenceGrp;
        public System.Windows.Forms.ListBox licencesLst;
        private System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.Button emailSaveBtn;
        private System.Windows.Forms.GroupBox emailGrp;
        private System.Windows.Forms.Label smtpErrorMailLabel;
        private System.Windows.Forms.Label smtpPasswordLabel;
        private System.Windows.Forms.Label smtpUserNameLabel;
        private System.Windows.Forms.Label smtpFromLabel;
        private System.Windows.Forms.Label smtpPortLabel;
        private System.Windows.Forms.Label smtpHostLabel;
        public System.Windows.Forms.TextBox smtpErrorEmailTxt;
        public System.Windows.Forms.TextBox smtpPasswordTxt;
        public System.Windows.Forms.TextBox smtpUserNameTxt;
        public System.Windows.Forms.TextBox smtpFromTxt;
        public System.Windows.Forms.TextBox smtpPortTxt;
        public System.Windows.Forms.TextBox smtpHostTxt;
        public System.Windows.Forms.TabPage emailTab;
        private System.Windows.Forms.ToolStripMenuItem emailToolStripMenuItem;
        public System.Windows.Forms.CheckBox useSepFoldersForAccountChk;
        public System.Windows.Forms.CheckBox smtpSentErrorEmailChk;
        public System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label timeoutSecondsLabel;
        public System.Windows.Forms.NumericUpDown timeoutNum;
        private System.Windows.Forms.Label timeoutLabel;
        private System.Windows.Forms.Button configButton;
        private System.Windows.Forms.Button logBrowseButton;
        public System.Windows.Forms.TextBox logPathTxt;
        private System.Windows.Forms.Label logPathLabel;
        public System.Windows.Forms.GroupBox controllerNameGroupBox;
        public System.Windows.Forms.TextBox controllerNameTextBox;
        private System.Windows.Forms.GroupBox notificationsGroupBox;
        private System.Windows.Forms.SplitContainer splitContainer1;
        public System.Windows.Forms.TextBox notificationsTextBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        public System.Windows.Forms.GroupBox languageGroupBox;
        public System.Windows.Forms.ComboBox languageComboBox;
    }
}
