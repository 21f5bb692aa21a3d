/*
 * Main window of the controller: a tabbed settings and control form whose event handlers mostly
 * forward to the static UIManager, which is handed the form itself on Load. The designer wires
 * menu items, tray context-menu items and buttons so that several share one handler, such as
 * start/stop, send/receive, hide and exit. The form keeps two flags of its own: _hidden drives the
 * tray show/hide toggle, and _canClose is set by the exit commands and then replaced by the answer
 * to the confirmation prompt in FormClosing. Whichever scheduling radio button becomes checked is
 * copied into the public OperationMode field and passed to UIManager.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using EdiController.Properties;
using EdiCore.Settings;
using EdiController.Manager;

namespace EdiController.UI
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Fills the character-set combo with the name of every encoding the runtime reports, then
        /// preselects UTF-8 by its body name. This runs before Load, so the list and the
        /// preselection are already in place when UIManager.OnLoad receives the form.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            foreach (var encoding in System.Text.Encoding.GetEncodings())
            {
                charSetCmb.Items.Add(encoding.Name);
            }
            charSetCmb.SelectedItem = System.Text.Encoding.UTF8.BodyName;
        }

        /// <summary>
        /// The tray icon is hidden before OnExit runs, so it does not stay in the notification area
        /// once the window is gone.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            notifyIcn.Visible = false;
            UIManager.OnExit();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            UIManager.OnLoad(this);
        }

        /// <summary>
        /// The exit commands set this to true, but FormClosing always overwrites it with the user's
        /// answer, so every way of closing still shows the prompt.
        /// </summary>
        private bool _canClose;
        /// <summary>
        /// In this class only the hide command, the tray show/hide item and a tray double-click
        /// change this flag.
        /// </summary>
        private bool _hidden;
        /// <summary>
        /// The designer checks durationRadBtn before it attaches that button's handler, so this
        /// field keeps the enum's default value until a radio button's state changes.
        /// </summary>
        public EOperatingMode OperationMode;

        /// <summary>
        /// Shared by the main-menu exit item, the tray exit item and the exit button.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _canClose = true;
            notifyIcn.Visible = false;
            this.Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close, including the window's own close box, reaches this prompt. Its title is
            // exitDialogTitle formatted with the window text, and any answer other than Yes
            // cancels the close.
            _canClose = MessageBox.Show(this, Resources.exitConfirmMessage, string.Format(Resources.exitDialogTitle, this.Text), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
            e.Cancel = !_canClose;
            // A cancelled exit gives back the tray icon that the exit commands hid.
            if (e.Cancel)
                notifyIcn.Visible = true;
        }

        private void addConnectionBtn_Click(object sender, EventArgs e)
        {
            UIManager.AddConnection();
        }

        private void removeConnectionBtn_Click(object sender, EventArgs e)
        {
            UIManager.RemoveConnection();
        }

        private void editConnectionBtn_Click(object sender, EventArgs e)
        {
            UIManager.EditConnection();
        }

        private void controllsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tabs are looked up by their Name string, so each key here must match the Name the
            // designer gives the page.
            tabControl1.SelectedTab = tabControl1.TabPages["controllsTab"];
        }

        private void configurationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabControl1.TabPages["configurationsTab"];
        }

        private void connectionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabControl1.TabPages["connectionsTab"];
        }

        private void operationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabControl1.TabPages["operationTab"];
        }

        private void networkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabControl1.TabPages["networkTab"];
        }

        private void otherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabControl1.TabPages["otherTab"];
        }

        private void hideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shared by the main-menu hide item and the hide button. Setting _hidden makes the
            // next tray toggle show the window.
            UIManager.HideMainForm();
            _hidden = true;
        }

        private void showHideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_hidden)
            {
                UIManager.ShowMainForm();
            }
            else
            {
                UIManager.HideMainForm();
            }
            // The flag is flipped after acting, so repeated clicks alternate between showing and
            // hiding.
            _hidden = !_hidden;

        }

        private void everyDayRadBtn_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button being cleared and for the one being
            // checked. The Checked test lets only the newly checked button act, so one switch
            // gives one SetMainFormOperationMode call.
            if (everyDayRadBtn.Checked)
            {
                OperationMode = EOperatingMode.EveryDay;
                UIManager.SetMainFormOperationMode(EOperatingMode.EveryDay);
            }
        }

        private void durationRadBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (durationRadBtn.Checked)
            {
                OperationMode = EOperatingMode.Duration;
                UIManager.SetMainFormOperationMode(EOperatingMode.Duration);
            }
        }

        private void periodRadBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (periodRadBtn.Checked)
            {
                OperationMode = EOperatingMode.Period;
                UIManager.SetMainFormOperationMode(EOperatingMode.Period);
            }
        }

        private void useProxyChck_CheckedChanged(object sender, EventArgs e)
        {
            UIManager.SetUseProxy(useProxyChck.Checked);
            // When proxy use is turned on, the current automatic-proxy state is sent again so
            // UIManager gets both settings. When it is turned off, only SetUseProxy is called.
            if (useProxyChck.Checked)
            {
                UIManager.SetAutomaticProxy(automaticProxyChck.Checked);
            }
        }

        private void automaticProxyChck_CheckedChanged(object sender, EventArgs e)
        {
            UIManager.SetAutomaticProxy(automaticProxyChck.Checked);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UIManager.ShowAboutDialog();
        }

        private void notifyIcn_DoubleClick(object sender, EventArgs e)
        {
            // A double-click always shows the form, and clearing _hidden keeps the tray toggle in
            // step.
            UIManager.ShowMainForm();
            _hidden = false;
        }

        private void configurationsSaveBtn_Click(object sender, EventArgs e)
        {
            // Every tab's save button calls the same argument-less OnSave, so nothing here tells
            // it which tab was used.
            UIManager.OnSave();
        }

        private void saveOperationBtn_Click(object sender, EventArgs e)
        {
            UIManager.OnSave();
        }

        private void networkSaveBtn_Click(object sender, EventArgs e)
        {
            UIManager.OnSave();
        }

        private void documentsSaveBtn_Click(object sender, EventArgs e)
        {
            UIManager.OnSave();
        }

        private void saveConnectionsBtn_Click(object sender, EventArgs e)
        {
            UIManager.OnSave();
        }

        private void otherSaveBtn_Click(object sender, EventArgs e)
        {
            UIManager.OnSave();
        }

        private void emailSaveBtn_Click(object sender, EventArgs e)
        {
            UIManager.OnSave();
        }

        private void importBrowseBtn_Click(object sender, EventArgs e)
        {
            string folder = UIManager.AskFolder();
            // AskFolder returning null means no folder was chosen; the text box then keeps its
            // current value. The other folder browse handlers follow the same pattern.
            if (folder != null)
            {
                importPathTxt.Text = folder;
            }
        }

        private void statusBrowseBtn_Click(object sender, EventArgs e)
        {
            string folder = UIManager.AskFolder();
            if (folder != null)
            {
                statusPathTxt.Text = folder;
            }
        }

        private void errorsBrowseBtn_Click(object sender, EventArgs e)
        {
            string folder = UIManager.AskFolder();
            if (folder != null)
            {
                errorsPathTxt.Text = folder;
            }
        }

        private void backupBrowseBtn_Click(object sender, EventArgs e)
        {
            string folder = UIManager.AskFolder();
            if (folder != null)
            {
                backupPathTxt.Text = folder;
            }
        }

        private void parserBrowseBtn_Click(object sender, EventArgs e)
        {
            string file = UIManager.AskFile();
            // AskFile returns null when no file is chosen, and the path box is then left as it
            // was.
            if (file != null)
            {
                parserPathTxt.Text = file;
            }
        }

        private void parserSettingsBrowseBtn_Click(object sender, EventArgs e)
        {
            string file = UIManager.AskFile();
            if (file != null)
            {
                parserSettingsAppTxt.Text = file;
            }
        }

        private void parserRunBtn_Click(object sender, EventArgs e)
        {
            UIManager.StartParser();
        }

        /// <summary>
        /// Also wired to the configuration button on the controls tab.
        /// </summary>
        private void parserSettingsRunBtn_Click(object sender, EventArgs e)
        {
            UIManager.StartParserSettingsApplication();
        }

        private void startStopBtn_Click(object sender, EventArgs e)
        {
            // The button and both start/stop menu items share this handler. What it does depends
            // on the service state, or on a running send/receive pass, at the moment of the click.
            if (UIManager.IsServiceRunning || UIManager.IsSendingAnReceiving)
            {
                UIManager.CancelOperation();
            }
            else
            {
                UIManager.StartService();
            }

        }

        private void sendReceiveAllBtn_Click(object sender, EventArgs e)
        {
            // The button and both send/receive menu items share this handler. The pass runs off
            // the UI thread; UIManager's setters marshal back to it.
            Thread thread = new Thread(UIManager.SendReceiveAll);
            // As a background thread it does not keep the process alive once the form's message
            // loop ends.
            thread.IsBackground = true;
            thread.Start();
        }

        private void addLicenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UIManager.AddLicence();
        }

        private void emailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabControl1.TabPages["emailTab"];
        }

        private void updateBtn_Click(object sender, EventArgs e)
        {
            UIManager.StartUpdate();
        }

        private void logBrowseButton_Click(object sender, EventArgs e)
        {
            var folder = UIManager.AskFolder();
            if (folder != null)
            {
                logPathTxt.Text = folder;
            }
        }

        private void languageComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection raises this event with SelectedIndex -1. The guard skips that
            // case, so ChangeLanguage is only called for an actual choice.
            if (languageComboBox.SelectedIndex > -1)
            {
                UIManager.ChangeLanguage((Language)languageComboBox.Items[languageComboBox.SelectedIndex]);
            }
        }

        private void tableLayoutPanel9_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
