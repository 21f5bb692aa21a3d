/*
 * Binds the WinForms main form to the EdiLogic settings singleton and to the Windows service
 * "EdiService service". OnLoad stores the form, initializes EdiLogic and copies every settings
 * section into the form's controls; OnSave copies them back and serializes the settings once at
 * the end. The start/stop and send/receive commands switch the form between an editable stopped
 * look and a locked running look, and two static flags let CancelOperation tell a manual run from
 * the service. Setters that can be called from other threads re-invoke themselves on the form's
 * thread through Invoke. OnLoad must run before the other members, because most of them read the
 * stored form.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.ServiceProcess;
using EdiCore.Logic;
using EdiCore.Remote;
using EdiCore.Settings;
using EdiController.Properties;
using EdiController.Remote;
using EdiController.UI;
using EdiCore.Utils;

#endregion

namespace EdiController.Manager
{
    /// <summary>
    /// Every member is static and the constructor is private, so the class is used only through its
    /// type name.
    /// </summary>
    public class UIManager
    {
        /// <summary>
        /// One row of the licence list: a connection's user, its name, and whether EdiLogic's
        /// licence dictionary holds that user. The list control shows the text that ToString
        /// builds.
        /// </summary>
        public struct Licence
        {
            /// <summary>
            /// The constructor takes the user before the name, and CheckLicence passes its
            /// arguments in that order.
            /// </summary>
            public Licence(string user, string name, bool isValid)
            {
                User = user;
                IsValid = isValid;
                ConnectionName = name;
            }
            public string User;
            public string ConnectionName;
            public bool IsValid;

            public override string ToString()
            {
                // Starts from the not-valid resource text and replaces it only when IsValid is
                // true.
                var licence = Resources.licenceNotValid;
                if (IsValid)
                {
                    licence = Resources.licenceIsValid;
                }

                // The connectionLicence resource format receives the connection name as argument
                // 0, the user as 1 and the validity text as 2.
                return string.Format(Resources.connectionLicence, ConnectionName, User, licence);
            }
        }

        #region Private fields

        /// <summary>
        /// OnLoad sets this form and most other members use it without a null check, so OnLoad must
        /// run before them.
        /// </summary>
        private static MainForm _mainForm;
        /// <summary>
        /// True only while SendReceiveAll is inside its EdiLogic call. CancelOperation reads it to
        /// choose between flagging a cancel and stopping the service.
        /// </summary>
        private static bool _sendingReceiving = false;
        /// <summary>
        /// Set only by CancelOperation during a manual run. StartService and SendReceiveAll reset
        /// it when they begin, and nothing in this class clears it after a run ends.
        /// </summary>
        private static bool _isCanceling = false;

        #endregion

        #region Constructors

        private UIManager()
        {
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gives other code read access to the cancel flag that CancelOperation sets.
        /// </summary>
        public static bool IsCanceling
        {
            get
            {
                return _isCanceling;
            }
        }

        /// <summary>
        /// Gives other code read access to the flag that is true while a manual send/receive call
        /// runs.
        /// </summary>
        public static bool IsSendingAnReceiving
        {
            get
            {
                return _sendingReceiving;
            }
        }

        /// <summary>
        /// Queries the service control manager on every read and caches nothing. Any exception,
        /// such as the one for a service that is not installed, yields false, so a missing service
        /// looks like a stopped one.
        /// </summary>
        public static bool IsServiceRunning
        {
            get
            {
                try
                {
                    // The controller is disposed as soon as the status has been read.
                    using (ServiceController sc = new ServiceController("EdiService service"))
                    {
                        return sc.Status == ServiceControllerStatus.Running;
                    }
                }
                catch
                {
                    return false;
                }
            }
        }

        #endregion

        #region Other Private

        #region Enable/Disable

        /// <summary>
        /// Matches SetControlEnable's signature, so that method can re-invoke itself on the
        /// control's own thread.
        /// </summary>
        private delegate void SetControlEnableDelegate(Control control, bool enabled);

        /// <summary>
        /// Only the direct children of the collection are switched. In WinForms a disabled
        /// container also blocks input to everything nested inside it.
        /// </summary>
        private static void SetEnabledToControls(Control.ControlCollection controls, bool enabled)
        {
            foreach (Control c in controls)
            {
                SetControlEnable(c, enabled);
            }
        }

        private static void SetControlEnable(Control control, bool enable)
        {
            // Off the control's thread, Invoke runs this same method synchronously on the owning
            // thread, and the return keeps the property from also being set from the calling
            // thread.
            if (control.InvokeRequired)
            {
                control.Invoke(new SetControlEnableDelegate(SetControlEnable), control, enable);
                return;
            }

            control.Enabled = enable;
        }

        #endregion

        /// <summary>
        /// Blocks until the service reports Stopped, for at most 30 seconds. If stopping fails, the
        /// UI is put back into the running state so it matches the service.
        /// </summary>
        private static void StopService()
        {
            try
            {
                using (ServiceController sc = new ServiceController("EdiService service"))
                {
                    sc.Stop();
                    // WaitForStatus throws when the 30 seconds pass, so a service that is still
                    // stopping after that also takes the catch path and the UI shows running
                    // again.
                    sc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                }
                // The stopped UI is set only after the service has reported Stopped.
                SetStopedUI();
            }
            catch (Exception ex)
            {
                SetActiveUI();
                EdiLogger.Error("Can't stop EdiService: " + ex.Message);
            }
        }

        private static void SaveConnectionValues()
        {
            // The foreach casts every child of the panel, so the panel must hold only
            // ConnectionControl instances. Each control is asked to save its values.
            foreach (ConnectionControl connection in _mainForm.connectionsPanel.Controls)
            {
                connection.SaveValues();
            }
        }

        #region Loading-Saving settings

        private static void LoadLanguage()
        {
            EdiLogger.Info("Loading language settings...");
            // IndexOf returns -1 when the stored language is not among the items, and a
            // SelectedIndex of -1 leaves the combo with no selection. FillLanguages must have
            // filled the items first.
            var index = _mainForm.languageComboBox.Items.IndexOf(EdiLogic.Instance.Settings.Language);
            _mainForm.languageComboBox.SelectedIndex = index;
            EdiLogger.Info("Loading language settings... done");
        }

        private static void SaveLanguage()
        {
            EdiLogger.Info("Saving language settings...");
            // With no selection the stored language is left unchanged.
            if (_mainForm.languageComboBox.SelectedIndex > -1)
            {
                EdiLogic.Instance.Settings.Language = (Language) _mainForm.languageComboBox.Items[_mainForm.languageComboBox.SelectedIndex];
            }
            EdiLogger.Info("Saving language settings... done");
        }

        private static void LoadTimeout()
        {
            EdiLogger.Info("Loading timeout settings...");
            // NumericUpDown.Value throws outside Minimum..Maximum, so the stored value is checked
            // first. With a hypothetical range of 10 to 300, a stored 5 fails the check and the
            // control shows 10.
            if (EdiLogic.Instance.Settings.Timeout >= _mainForm.timeoutNum.Minimum && EdiLogic.Instance.Settings.Timeout <= _mainForm.timeoutNum.Maximum)
            {
                _mainForm.timeoutNum.Value = EdiLogic.Instance.Settings.Timeout;
            }
            else
            {
                EdiLogger.Warn(string.Format("Timeout value must be more than {0} or equal and less than {1} or equal", _mainForm.timeoutNum.Minimum, _mainForm.timeoutNum.Maximum));
                EdiLogger.Warn(string.Format("Timeout value is setted to {0}", _mainForm.timeoutNum.Minimum));
                // Only the control is reset. The settings keep the out-of-range value until
                // SaveTimeout writes the control's value back.
                _mainForm.timeoutNum.Value = _mainForm.timeoutNum.Minimum;
            }
            EdiLogger.Info("Loading timeout settings... done");
        }

        private static void SaveTimeout()
        {
            EdiLogger.Info("Saving timeout settings...");
            // The decimal control value is cast to int, which drops any fractional part.
            EdiLogic.Instance.Settings.Timeout = (int)_mainForm.timeoutNum.Value;
            EdiLogger.Info("Saving timeout settings... done");
        }

        private static void LoadLoggerMode()
        {
            EdiLogger.Info("Loading logger mode settings...");
            // The debug flag is mirrored one to one between the setting and the check box.
            _mainForm.loggerDebugModeChk.Checked = EdiLogic.Instance.Settings.IsDebug;
            EdiLogger.Info("Loading logger mode settings... done");
        }

        private static void SaveLoggerMode()
        {
            EdiLogger.Info("Saving logger mode settings...");
            EdiLogic.Instance.Settings.IsDebug = _mainForm.loggerDebugModeChk.Checked;
            EdiLogger.Info("Saving logger mode settings... done");
        }

        private static void LoadParser()
        {
            EdiLogger.Info("Loading parser settings...");
            // StartParser and StartParserSettingsApplication read these paths from the settings
            // rather than from the boxes, so an edit here takes effect only after SaveParser runs.
            _mainForm.parserPathTxt.Text = EdiLogic.Instance.Settings.Parser.Path;
            _mainForm.parserSettingsAppTxt.Text = EdiLogic.Instance.Settings.Parser.Settings;
            EdiLogger.Info("Loading parser settings... done");
        }

        private static void SaveParser()
        {
            EdiLogger.Info("Saving parser settings...");
            EdiLogic.Instance.Settings.Parser.Path = _mainForm.parserPathTxt.Text;
            EdiLogic.Instance.Settings.Parser.Settings = _mainForm.parserSettingsAppTxt.Text;
            EdiLogger.Info("Saving parser settings... done");
        }

        private static void LoadPaths()
        {
            EdiLogger.Info("Loading paths settings...");
            // Each folder path is copied as plain text, and SavePaths writes the same boxes back
            // in the same way.
            _mainForm.importPathTxt.Text = EdiLogic.Instance.Settings.Paths.ImportPath;
            _mainForm.errorsPathTxt.Text = EdiLogic.Instance.Settings.Paths.ErrorsPath;
            _mainForm.backupPathTxt.Text = EdiLogic.Instance.Settings.Paths.BackupPath;
            _mainForm.statusPathTxt.Text = EdiLogic.Instance.Settings.Paths.StatusPath;
            _mainForm.logPathTxt.Text = EdiLogic.Instance.Settings.Paths.LogPath;
            _mainForm.seperateFoldersChk.Checked = EdiLogic.Instance.Settings.Paths.UseSeperateFoldersForDocumentType;
            _mainForm.useSepFoldersForAccountChk.Checked = EdiLogic.Instance.Settings.Paths.UseSeperateFoldersForAccount;
            EdiLogger.Info("Loading paths settings... done");
        }

        private static void SavePaths()
        {
            EdiLogger.Info("Saving paths settings...");
            EdiLogic.Instance.Settings.Paths.ImportPath = _mainForm.importPathTxt.Text;
            EdiLogic.Instance.Settings.Paths.ErrorsPath = _mainForm.errorsPathTxt.Text;
            EdiLogic.Instance.Settings.Paths.BackupPath = _mainForm.backupPathTxt.Text;
            EdiLogic.Instance.Settings.Paths.StatusPath = _mainForm.statusPathTxt.Text;
            EdiLogic.Instance.Settings.Paths.LogPath = _mainForm.logPathTxt.Text;
            EdiLogic.Instance.Settings.Paths.UseSeperateFoldersForDocumentType = _mainForm.seperateFoldersChk.Checked;
            EdiLogic.Instance.Settings.Paths.UseSeperateFoldersForAccount = _mainForm.useSepFoldersForAccountChk.Checked;
            EdiLogger.Info("Saving paths settings... done");
        }

        private static void LoadStartup()
        {
            EdiLogger.Info("Saving startup settings...");
            // Loads the service start flag and the controller name into the form. The registry is
            // written only by SaveStartup.
            _mainForm.automaticallyStartChk.Checked = EdiLogic.Instance.Settings.AutomaticallyStartService;
            _mainForm.controllerNameTextBox.Text = EdiLogic.Instance.Settings.ControllerName;
            // The window title comes from EdiLogic.GetControllerName, so it is refreshed after the
            // name has been shown.
            UpdateControllerName();
            EdiLogger.Info("Saving startup settings... done");
        }

        private static void SaveStartup()
        {
            try
            {
                EdiLogger.Info("Saving startup settings...");
                EdiLogic.Instance.Settings.AutomaticallyStartService = _mainForm.automaticallyStartChk.Checked;
                // The name is trimmed before it is stored, so leading and trailing spaces are
                // dropped from the setting. The box keeps them until the next load.
                EdiLogic.Instance.Settings.ControllerName = _mainForm.controllerNameTextBox.Text.Trim();
                // The title is refreshed after the new name is stored, so it shows the saved
                // value.
                UpdateControllerName();
                // Opens the service's registry key under HKEY_LOCAL_MACHINE for writing, which
                // normally needs administrative rights. Any failure goes to the catch, after the
                // two settings above have already been stored.
                Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"System\CurrentControlSet\Services\EdiService service\", true);

                // For Windows services the registry value Start 2 means automatic start and 3
                // means manual (demand) start.
                if (EdiLogic.Instance.Settings.AutomaticallyStartService)
                {
                    regkey.SetValue("Start", 2);
                }
                else
                {
                    regkey.SetValue("Start", 3);
                }
                regkey.Close();
                EdiLogger.Info("Saving startup settings... done");
            }
            catch(Exception ex)
            {
                // The error is logged without email, and the settings values assigned before the
                // failure stay in place.
                EdiLogger.ErrorWithoutEmail(string.Format("Error saving startup settings: {0}", ex.Message));
            }

        }

        private static void LoadSmtp()
        {
            EdiLogger.Info("Loading smtp settings...");
            _mainForm.smtpFromTxt.Text = EdiLogic.Instance.Settings.SMTP.From; 
            _mainForm.smtpErrorEmailTxt.Text = EdiLogic.Instance.Settings.SMTP.ErrorEmail;
            _mainForm.smtpHostTxt.Text = EdiLogic.Instance.Settings.SMTP.Host;
            // The port is shown as text, and SaveSmtp has to parse it back.
            _mainForm.smtpPortTxt.Text = EdiLogic.Instance.Settings.SMTP.Port.ToString();
            _mainForm.smtpUserNameTxt.Text = EdiLogic.Instance.Settings.SMTP.Credentials.User;
            _mainForm.smtpPasswordTxt.Text = EdiLogic.Instance.Settings.SMTP.Credentials.Password;
            _mainForm.smtpSentErrorEmailChk.Checked = EdiLogic.Instance.Settings.SMTP.SendError;
            EdiLogger.Info("Loading smtp settings... done");
        }

        private static void SaveSmtp()
        {
            EdiLogger.Info("Saving smtp settings...");
            EdiLogic.Instance.Settings.SMTP.From = _mainForm.smtpFromTxt.Text;
            EdiLogic.Instance.Settings.SMTP.ErrorEmail = _mainForm.smtpErrorEmailTxt.Text;
            EdiLogic.Instance.Settings.SMTP.Host = _mainForm.smtpHostTxt.Text;
            // A port that fails to parse shows an error box and the box is reset to the last
            // stored port. The SMTP fields saved before and after the port are still saved.
            try
            {
                // For example, "587" stores 587, an empty box throws FormatException and
                // "99999999999" throws OverflowException. In both failure cases the stored port
                // stays as it was.
                EdiLogic.Instance.Settings.SMTP.Port = int.Parse(_mainForm.smtpPortTxt.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Can't save SMTP port setting value \"{0}\": {1}", 
                    _mainForm.smtpPortTxt.Text, ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _mainForm.smtpPortTxt.Text = EdiLogic.Instance.Settings.SMTP.Port.ToString();
            }
            EdiLogic.Instance.Settings.SMTP.SendError = _mainForm.smtpSentErrorEmailChk.Checked;
            EdiLogic.Instance.Settings.SMTP.Credentials.User = _mainForm.smtpUserNameTxt.Text;
            EdiLogic.Instance.Settings.SMTP.Credentials.Password = _mainForm.smtpPasswordTxt.Text;
            EdiLogger.Info("Saving smtp settings... done");
        }

        private static void LoadDocuments()
        {
            EdiLogger.Info("Loading documents settings...");
            // The encoding name travels as free text in both directions, and SaveDocuments stores
            // whatever text the combo holds.
            _mainForm.charSetCmb.Text = EdiLogic.Instance.Settings.Documents.XmlEncoding;
            EdiLogger.Info("Loading documents settings... done");
        }

        private static void SaveDocuments()
        {
            EdiLogger.Info("Saving documents settings...");
            EdiLogic.Instance.Settings.Documents.XmlEncoding = _mainForm.charSetCmb.Text;
            EdiLogger.Info("Saving documents settings... done");
        }

        private static void LoadArchive()
        {
            EdiLogger.Info("Loading archive settings...");
            // The two archive values are copied straight into NumericUpDown controls. SaveArchive
            // casts them back to int.
            _mainForm.archiveKeepFilesUpDown.Value = EdiLogic.Instance.Settings.Archive.KeepBackup;
            _mainForm.archiveMaximumLogSizeUpDown.Value = EdiLogic.Instance.Settings.Archive.MaximumLogSize;
            EdiLogger.Info("Loading archive settings... done");
        }

        private static void SaveArchive()
        {
            EdiLogger.Info("Saving archive settings...");
            EdiLogic.Instance.Settings.Archive.KeepBackup = (int) _mainForm.archiveKeepFilesUpDown.Value;
            EdiLogic.Instance.Settings.Archive.MaximumLogSize = (int)_mainForm.archiveMaximumLogSizeUpDown.Value;
            EdiLogger.Info("Saving archive settings... done");
        }

        private static void SaveOperationMode()
        {
            EdiLogger.Info("Saving operating mode settings...");
            // The numbers for all three modes are saved whichever mode is selected, so a mode that
            // is switched away from keeps its values.
            EdiLogic.Instance.Settings.OperationMode.Mode = _mainForm.OperationMode;
            EdiLogic.Instance.Settings.OperationMode.Duration.EveryHour = (int)_mainForm.durationHoursUpDown.Value;
            EdiLogic.Instance.Settings.OperationMode.Duration.EveryMinute = (int)_mainForm.durationMinutesUpDown.Value;
            EdiLogic.Instance.Settings.OperationMode.EveryDay.AtHours = (int)_mainForm.everyDayHoursUpDown.Value;
            EdiLogic.Instance.Settings.OperationMode.EveryDay.AtMinutes = (int)_mainForm.everyDayMinutesUpDown.Value;
            EdiLogic.Instance.Settings.OperationMode.Period.FromHours = (int)_mainForm.periodFromHoursUpDown.Value;
            EdiLogic.Instance.Settings.OperationMode.Period.FromMinutes = (int)_mainForm.periodFromMinutesUpDown.Value;
            EdiLogic.Instance.Settings.OperationMode.Period.TillHours = (int)_mainForm.periodTillHoursUpDown.Value;
            EdiLogic.Instance.Settings.OperationMode.Period.TillMinutes = (int)_mainForm.periodTillMinutesUpDown.Value;
            EdiLogic.Instance.Settings.OperationMode.Period.EveryHour = (int)_mainForm.periodEveryHoursUpDown.Value;
            EdiLogic.Instance.Settings.OperationMode.Period.EveryMinute = (int)_mainForm.periodEveryMinutesUpDown.Value;
            EdiLogger.Info("Saving operating mode settings... done");
        }

        private static void LoadOperationMode()
        {
            EdiLogger.Info("Loading operating mode settings...");
            // The mode goes first, so the radio button and the enabled panel match it. The numbers
            // for all three modes are then loaded even though only one panel is enabled.
            SetMainFormOperationMode(EdiLogic.Instance.Settings.OperationMode.Mode);
            _mainForm.durationHoursUpDown.Value = EdiLogic.Instance.Settings.OperationMode.Duration.EveryHour; 
            _mainForm.durationMinutesUpDown.Value = EdiLogic.Instance.Settings.OperationMode.Duration.EveryMinute;
            _mainForm.everyDayHoursUpDown.Value = EdiLogic.Instance.Settings.OperationMode.EveryDay.AtHours;
            _mainForm.everyDayMinutesUpDown.Value = EdiLogic.Instance.Settings.OperationMode.EveryDay.AtMinutes;
            _mainForm.periodFromHoursUpDown.Value = EdiLogic.Instance.Settings.OperationMode.Period.FromHours;
            _mainForm.periodFromMinutesUpDown.Value = EdiLogic.Instance.Settings.OperationMode.Period.FromMinutes;
            _mainForm.periodTillHoursUpDown.Value = EdiLogic.Instance.Settings.OperationMode.Period.TillHours;
            _mainForm.periodTillMinutesUpDown.Value = EdiLogic.Instance.Settings.OperationMode.Period.TillMinutes;
            _mainForm.periodEveryHoursUpDown.Value = EdiLogic.Instance.Settings.OperationMode.Period.EveryHour;
            _mainForm.periodEveryMinutesUpDown.Value = EdiLogic.Instance.Settings.OperationMode.Period.EveryMinute;
            EdiLogger.Info("Loading operating mode settings... done");
        }

        private static void SaveProxy()
        {
            EdiLogger.Info("Saving proxy settings...");
            // The address and credentials are saved even when the proxy is off, so turning it back
            // on restores them.
            EdiLogic.Instance.Settings.Proxy.UseProxy = _mainForm.useProxyChck.Checked;
            EdiLogic.Instance.Settings.Proxy.AutomaticallyDetect = _mainForm.automaticProxyChck.Checked;
            EdiLogic.Instance.Settings.Proxy.Address = _mainForm.proxyAddressTxt.Text;
            EdiLogic.Instance.Settings.Proxy.Credentials.Password = _mainForm.proxyPasswordTxt.Text;
            EdiLogic.Instance.Settings.Proxy.Credentials.User = _mainForm.proxyUserTxt.Text;
            EdiLogger.Info("Saving proxy settings... done");
        }

        private static void LoadProxy()
        {
            EdiLogger.Info("Loading proxy settings...");
            _mainForm.useProxyChck.Checked = EdiLogic.Instance.Settings.Proxy.UseProxy;
            _mainForm.automaticProxyChck.Checked = EdiLogic.Instance.Settings.Proxy.AutomaticallyDetect;
            _mainForm.proxyAddressTxt.Text = EdiLogic.Instance.Settings.Proxy.Address;
            _mainForm.proxyPasswordTxt.Text = EdiLogic.Instance.Settings.Proxy.Credentials.Password;
            _mainForm.proxyUserTxt.Text = EdiLogic.Instance.Settings.Proxy.Credentials.User;
            // These calls set the enabled state of the proxy panels to match the loaded values.
            // They run after all the fields are filled.
            SetAutomaticProxy(EdiLogic.Instance.Settings.Proxy.AutomaticallyDetect);
            SetUseProxy(EdiLogic.Instance.Settings.Proxy.UseProxy);
            EdiLogger.Info("Loading proxy settings... done");
        }

        private static void LoadConnections()
        {
            EdiLogger.Info("Loading connections settings...");
            // InsertConnections appends to the panel without clearing it. At load the panel is
            // expected to be empty, and the rebuild paths clear it first.
            InsertConnections();
            EdiLogger.Info("Loading connections settings... done");
        }

        private static void UpdateControllerName()
        {
            // The form's title bar shows the name that EdiLogic returns.
            _mainForm.Text = EdiLogic.Instance.GetControllerName();
        }

        #endregion

        #region Notifications

        /// <summary>
        /// Shows notices that were written while the form was closed, then watches for new ones.
        /// Each file ending in notify.txt in the log folder is read whole, appended to the
        /// notifications box and deleted.
        /// </summary>
        public static void StartMonitorNotifications()
        {
            // Directory.GetFiles throws if the log folder does not exist, and that exception is
            // not caught here, so it leaves OnLoad.
            var files = Directory.GetFiles(EdiLogger.LogPath, "*notify.txt");
            foreach (var file in files)
            {                
                // A file that cannot be read or deleted is skipped without any message. If only
                // the delete fails, its text has already been shown.
                try
                {
                    var notice = File.ReadAllText(file);
                    AddNotification(notice);

                    File.Delete(file);
                }
                catch
                {
                }
            }

            // The watcher uses the same pattern as the scan above and watches only the log folder
            // itself, because FileSystemWatcher does not include subfolders by default.
            FileSystemWatcher watcher = new FileSystemWatcher();
            watcher.Filter = "*notify.txt";
            // The handler is attached to Changed, so it runs when a matching file's content or
            // attributes change.
            watcher.Changed += new FileSystemEventHandler(watcher_Created);
            watcher.Path = EdiLogger.LogPath;
            // Events start only here, after the filter, the handler and the path are all in place.
            watcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// FileSystemWatcher raises this on a thread-pool thread, and AddNotification moves the
        /// text to the form's thread. A file that cannot be read, for example one deleted by an
        /// earlier event or still locked by its writer, is logged without email.
        /// </summary>
        public static void watcher_Created(object sender, FileSystemEventArgs e)
        {
            try
            {
                var errFile = File.ReadAllText(e.FullPath);
                AddNotification(errFile);

                File.Delete(e.FullPath);
            }
            catch (Exception ex)
            { 
                EdiLogger.ErrorWithoutEmail(ex.Message);
            }
        }

        #endregion

        #region Change Language

        /// <summary>
        /// Applies the localized resources to a menu item, keyed by its Name, and then recurses
        /// into its drop-down items. Items that are not ToolStripMenuItem, such as separators, and
        /// calls with a null argument do nothing.
        /// </summary>
        private static void ChangeMenuItemLang(ToolStripItem menuItem, ComponentResourceManager resources, CultureInfo ci)
        {
            if (menuItem != null && resources != null && ci != null && menuItem is ToolStripMenuItem)
            {
                var menu = (ToolStripMenuItem)menuItem;
                resources.ApplyResources(menu, menu.Name, ci);
                if (menu.DropDownItems == null) return;
                foreach (ToolStripItem item in menu.DropDownItems)
                {
                    ChangeMenuItemLang(item, resources, ci);
                }
            }
        }

        /// <summary>
        /// Recursively applies the localized resources, keyed by control Name, to a control and all
        /// its children, while keeping some layout and text that may have been set at runtime.
        /// </summary>
        private static void ChangeControlLang(Control control, ComponentResourceManager resources, CultureInfo ci, bool ignoreConnectionControl)
        {
            if (control != null && resources != null && ci != null)
            {
                // In the main-form pass the flag is true, so connection controls and everything
                // inside them are skipped. ChangeLanguage handles them in a separate pass with
                // their own resources.
                if (control is ConnectionControl)
                {
                    if (ignoreConnectionControl)
                    {
                        return;
                    }
                }

                // In the connection pass a group box's current text is kept, so text set at
                // runtime survives the resource reload.
                string groupBoxText = string.Empty;
                if (!ignoreConnectionControl && control is GroupBox)
                {
                    groupBoxText = control.Text;
                }
                // ApplyResources can also reset position and size from the resource file, so both
                // are saved first.
                var location = control.Location;
                var size = control.Size;
                resources.ApplyResources(control, control.Name, ci);

                // Group boxes and panels keep both position and size. Buttons keep only their
                // position and take their size from the resources. Every other control takes both
                // from the resources.
                if (control is GroupBox || control is Panel)
                { 
                    control.Location = location;
                    control.Size = size;
                }
                else if (control is Button)
                {
                    control.Location = location;
                }

                if (!ignoreConnectionControl && control is GroupBox)
                {
                    control.Text = groupBoxText;
                }

                if (control.Controls == null) return;
                foreach (Control item in control.Controls)
                {
                    ChangeControlLang(item, resources, ci, ignoreConnectionControl);
                }
            }
        }

        /// <summary>
        /// Replaces the combo's items with the available languages. It does nothing before OnLoad
        /// has set the form, and it must run before LoadLanguage looks the stored language up.
        /// </summary>
        private static void FillLanguages()
        {
            if (_mainForm != null)
            {
                _mainForm.languageComboBox.Items.Clear();
                _mainForm.languageComboBox.Items.AddRange(Languages.Avaliable.ToArray());
            }
        }

        /// <summary>
        /// Switches the thread's UI culture and the Resources culture, then reapplies resources in
        /// four passes: main-form controls without the connection controls, the main menu, the tray
        /// context menu, and the connection controls with their own resource manager.
        /// </summary>
        public static void ChangeLanguage(Language lang)
        {
            // lang.Value must be a culture name that CultureInfo accepts. Otherwise CultureInfo
            // throws and the UI is left unchanged.
            CultureInfo newCultureInfo = new CultureInfo(lang.Value);
            Thread.CurrentThread.CurrentUICulture = newCultureInfo;
            // Later lookups such as Resources.startButton and Licence.ToString then return text in
            // the new language.
            Resources.Culture = newCultureInfo;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));

            foreach (Control c in _mainForm.Controls)
            {
                ChangeControlLang(c, resources, newCultureInfo, true);
            }

            foreach (ToolStripItem item in _mainForm.MainMenuStrip.Items)
            {
                ChangeMenuItemLang(item, resources, newCultureInfo);
            }

            foreach (ToolStripItem item in _mainForm.notifyCntxtMen.Items)
            {
                ChangeMenuItemLang(item, resources, newCultureInfo);
            }

            ComponentResourceManager connectionControlResources = new ComponentResourceManager(typeof(ConnectionControl));
            foreach (Control c in _mainForm.connectionsPanel.Controls)
            {
                ChangeControlLang(c, connectionControlResources, newCultureInfo, false);
            }

            // After the reload, the start/stop and status texts are set to their stopped-state
            // wording whatever the service's actual state is.
            _mainForm.startStopBtn.Text = Resources.startButton;
            _mainForm.startStopToolStripMenuItem.Text = Resources.startButton;
            _mainForm.startStopToolStripMenuItem1.Text = Resources.startButton;
            _mainForm.serviceActionLbl.Text = Resources.stopped;
            _mainForm.ediServiceStatus.Text = Resources.stopped;
            _mainForm.showHideToolStripMenuItem.Text = Resources.hide;
        }

        /// <summary>
        /// A failure to start the update service is logged and not rethrown.
        /// </summary>
        public static void StartUpdate()
        {
            try
            {
                EdiLogic.Instance.StartUpdateService();
            }
            catch (Exception ex)
            {
                EdiLogger.Error("Can't start EdiUpdate process: " + ex.Message);
            }
        }
        #endregion

        #endregion

        #region Public

        #region On Form event

        public static void OnLoad(MainForm mainForm)
        {
            // The form is stored first because every Load method reads it, and EdiLogic is
            // initialized before anything reads Instance.Settings.
            _mainForm = mainForm;
            EdiLogic.Initialize();

            EdiLogger.Info("Loading settings...");

            // The language list is filled before LoadLanguage looks up the stored language's
            // index.
            FillLanguages();
            LoadTimeout();
            LoadConnections();
            LoadOperationMode();
            LoadProxy();
            LoadDocuments();
            LoadSmtp();
            LoadArchive();            
            LoadPaths();
            LoadStartup();
            LoadParser();
            LoadLoggerMode();
            LoadLanguage();
            // Builds the licence list from the loaded connections, then shows pending notices and
            // starts watching for new ones.
            CheckLicence();
            StartMonitorNotifications();

            // The UI state follows the service's real status, and a running service locks the
            // settings tabs.
            if (IsServiceRunning)
            {
                SetActiveUI();
            }
            else
            {
                SetStopedUI();
            }

            EdiLogger.Info("Loading settings... done");
            EdiLogger.Info("EdiController is loaded.");
        }

        public static void OnExit()
        {
            // Closing the form saves every setting through OnSave before the exit is logged.
            OnSave();
            EdiLogger.Info("EdiController is closed.");
        }

        /// <summary>
        /// Copies each settings section from the form into EdiLogic's settings, refreshes the
        /// licence list, and writes the settings out once at the end.
        /// </summary>
        public static void OnSave()
        {
            EdiLogger.Info("Saving settings...");

            // SaveSmtp can show a modal error box partway through, and saving carries on after it
            // is closed.
            SaveLanguage();
            // Connection edits are saved before CheckLicence runs, so the licence list uses the
            // current connection users and names.
            SaveConnectionValues();
            SaveOperationMode();
            SaveProxy();
            SaveDocuments();
            SaveArchive();
            SavePaths();
            SaveStartup();
            SaveParser();
            SaveLoggerMode();
            SaveSmtp();
            SaveTimeout();
            CheckLicence();
            
            // The settings are serialized once, after all sections have been copied.
            EdiLogic.Instance.SerializeSetting();

            EdiLogger.Info("Saving settings... done");
        }

        #endregion

        #region Main user intefrace

        public static void SetStopedUI()
        {
            // Called from other threads, this re-invokes itself synchronously on the form's thread
            // and returns.
            if (_mainForm.InvokeRequired)
            {
                _mainForm.Invoke(new MethodInvoker(SetStopedUI));
                return;
            }

            // Stopped look: every control on the six tabs is enabled, start/stop shows the start
            // text, the three send/receive-all entries are enabled, both status labels show the
            // stopped text and the action label is cleared.
            SetEnabledToControls(_mainForm.configurationsTab.Controls, true);
            SetEnabledToControls(_mainForm.connectionsTab.Controls, true);
            SetEnabledToControls(_mainForm.networkTab.Controls, true);
            SetEnabledToControls(_mainForm.operationTab.Controls, true);
            SetEnabledToControls(_mainForm.otherTab.Controls, true);
            SetEnabledToControls(_mainForm.emailTab.Controls, true);
            _mainForm.startStopBtn.Text = Resources.startButton;
            _mainForm.startStopToolStripMenuItem.Text = Resources.startButton;
            _mainForm.startStopToolStripMenuItem1.Text = Resources.startButton;
            _mainForm.sendReceiceAllMainMenuItem.Enabled = true;
            _mainForm.sendReceiveAllToolStripMenuItem.Enabled = true;
            _mainForm.sendReceiveAllBtn.Enabled = true;
            _mainForm.serviceActionLbl.Text = Resources.stopped;
            _mainForm.ediServiceStatus.Text = Resources.stopped;
            _mainForm.ediServiceAction.Text = string.Empty;
        }

        public static void SetActiveUI()
        {
            if (_mainForm.InvokeRequired)
            {
                _mainForm.Invoke(new MethodInvoker(SetActiveUI));
                return;
            }

            // Running look, the reverse of SetStopedUI: the six tabs are disabled, so settings
            // cannot be edited while the service runs, and send/receive-all is disabled.
            SetEnabledToControls(_mainForm.configurationsTab.Controls, false);
            SetEnabledToControls(_mainForm.connectionsTab.Controls, false);
            SetEnabledToControls(_mainForm.networkTab.Controls, false);
            SetEnabledToControls(_mainForm.operationTab.Controls, false);
            SetEnabledToControls(_mainForm.otherTab.Controls, false);
            SetEnabledToControls(_mainForm.emailTab.Controls, false);
            _mainForm.startStopBtn.Text = Resources.stopButton;
            _mainForm.startStopToolStripMenuItem.Text = Resources.stopButton;
            _mainForm.startStopToolStripMenuItem1.Text = Resources.stopButton;
            _mainForm.sendReceiceAllMainMenuItem.Enabled = false;
            _mainForm.sendReceiveAllToolStripMenuItem.Enabled = false;
            _mainForm.sendReceiveAllBtn.Enabled = false;
            _mainForm.serviceActionLbl.Text = Resources.running;
            _mainForm.ediServiceStatus.Text = Resources.running;
            _mainForm.ediServiceAction.Text = string.Empty;
        }

        /// <summary>
        /// Like SetStopedUI, but also makes sure the start/stop commands are enabled.
        /// </summary>
        public static void SetStopedUIOnce()
        {
            if (_mainForm.InvokeRequired)
            {
                _mainForm.Invoke(new MethodInvoker(SetStopedUIOnce));
                return;
            }

            SetEnabledToControls(_mainForm.configurationsTab.Controls, true);
            SetEnabledToControls(_mainForm.connectionsTab.Controls, true);
            SetEnabledToControls(_mainForm.networkTab.Controls, true);
            SetEnabledToControls(_mainForm.operationTab.Controls, true);
            SetEnabledToControls(_mainForm.otherTab.Controls, true);
            SetEnabledToControls(_mainForm.emailTab.Controls, true);
            _mainForm.startStopBtn.Enabled = true;
            _mainForm.startStopToolStripMenuItem.Enabled = true;
            _mainForm.startStopToolStripMenuItem1.Enabled = true;
            _mainForm.startStopBtn.Text = Resources.startButton;
            _mainForm.startStopToolStripMenuItem.Text = Resources.startButton;
            _mainForm.startStopToolStripMenuItem1.Text = Resources.startButton;
            _mainForm.sendReceiceAllMainMenuItem.Enabled = true;
            _mainForm.sendReceiveAllToolStripMenuItem.Enabled = true;
            _mainForm.sendReceiveAllBtn.Enabled = true;
            _mainForm.serviceActionLbl.Text = Resources.stopped;
            _mainForm.ediServiceStatus.Text = Resources.stopped;
            _mainForm.ediServiceAction.Text = string.Empty;
        }

        /// <summary>
        /// Like SetActiveUI: start/stop stays enabled and shows the stop text, so it cancels a
        /// manual run through CancelOperation.
        /// </summary>
        public static void SetActiveUIOnce()
        {
            if (_mainForm.InvokeRequired)
            {
                _mainForm.Invoke(new MethodInvoker(SetActiveUIOnce));
                return;
            }

            SetEnabledToControls(_mainForm.configurationsTab.Controls, false);
            SetEnabledToControls(_mainForm.connectionsTab.Controls, false);
            SetEnabledToControls(_mainForm.networkTab.Controls, false);
            SetEnabledToControls(_mainForm.operationTab.Controls, false);
            SetEnabledToControls(_mainForm.otherTab.Controls, false);
            SetEnabledToControls(_mainForm.emailTab.Controls, false);
            // The rest matches SetActiveUI. The Enabled state of start/stop is not touched, so it
            // stays as it was.
            _mainForm.startStopBtn.Text = Resources.stopButton;
            _mainForm.startStopToolStripMenuItem.Text = Resources.stopButton;
            _mainForm.startStopToolStripMenuItem1.Text = Resources.stopButton;
            _mainForm.sendReceiceAllMainMenuItem.Enabled = false;
            _mainForm.sendReceiveAllToolStripMenuItem.Enabled = false;
            _mainForm.sendReceiveAllBtn.Enabled = false;
            _mainForm.serviceActionLbl.Text = Resources.running;
            _mainForm.ediServiceStatus.Text = Resources.running;
            _mainForm.ediServiceAction.Text = string.Empty;
        }

        /// <summary>
        /// The UI switches to running before the start, and it blocks until the service reports
        /// Running, for at most 30 seconds. On failure the UI is switched back and the error is
        /// logged.
        /// </summary>
        public static void StartService()
        {
            try
            {
                SetActiveUI();
                // Clears a cancel flag that may be left over from an earlier manual run.
                _isCanceling = false;
                using (ServiceController sc = new ServiceController("EdiService service"))
                {
                    sc.Start();
                    // WaitForStatus throws after 30 seconds, so a service still starting at that
                    // point also leads to the stopped UI and a logged error.
                    sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                }
            }
            catch (Exception ex)
            {
                SetStopedUI();
                EdiLogger.Error("Can't start EdiService: " + ex.Message);
            }
        }

        public static void AddLicence()
        {
            // Copies the chosen licence file into the process's current directory, adding a
            // numeric suffix based on how many matching keys are already there, and then rebuilds
            // the licence list.
            ActivationDialog dialog = new ActivationDialog();
            if (dialog.ShowDialog() == DialogResult.OK && File.Exists(dialog.FileName))
            {
                FileInfo file = new FileInfo(dialog.FileName);

                // Uses the process's current directory, which can differ from the executable's
                // folder.
                DirectoryInfo directory = new DirectoryInfo(Directory.GetCurrentDirectory());
                string lic = Path.GetFileNameWithoutExtension(file.Name);
                // Counts the existing files named after the chosen file plus anything, ending in
                // .key. For example, choosing abc.key when abc.key and abc_1.key are present gives
                // 2 matches, so the copy becomes abc_2.key.
                FileInfo[] files = directory.GetFiles(lic + "*.key");
                string number = files.Length > 0 ? "_" + files.Length.ToString() : "";
                // CopyTo does not overwrite, so it throws IOException if the numbered name already
                // exists.
                file.CopyTo(Path.Combine(directory.FullName, lic + number + file.Extension));
                CheckLicence();
            }
        }

        public static void SendReceiveAll()
        {
            // Locks the UI and clears any earlier cancel before the run. The run then executes
            // synchronously on the calling thread.
            SetActiveUIOnce();
            _isCanceling = false;
            _sendingReceiving = true;
            // _sendingReceiving is true for exactly the length of this call, which is when
            // CancelOperation only sets the cancel flag.
            EdiLogic.Instance.SendReceiveAll(true, new RemoteUI());
            _sendingReceiving = false;
            // After the call returns, the stopped look is restored with the start/stop commands
            // enabled.
            SetStopedUIOnce();
        }

        public static void CancelOperation()
        {
            // During a manual run only the flag is set, and the run itself is left to notice it.
            // In every other case the service is stopped, which can block for up to 30 seconds.
            if (_sendingReceiving)
            {
                _isCanceling = true;
                return;
            }
            
            StopService();
        }

        #endregion

        #region Relations

        public static OutDocumentTypeCollection GetOutRelations(ConnectionSettings connection)
        {
            // Both relation lookups pass the connection straight to EdiLogic.
            return EdiLogic.Instance.GetOutRelations(connection);
        }

        public static InDocumentTypeCollection GetInRelations(ConnectionSettings connection)
        {
            return EdiLogic.Instance.GetInRelations(connection);
        }
        #endregion

        #region Dialogs

        public static string AskFolder()
        {
            // Returns null when the dialog is cancelled, so callers must handle null.
            string path = null;
            using (FolderBrowserDialog f = new FolderBrowserDialog())
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    path = f.SelectedPath;
                }
            }
            return path;
        }

        public static string AskFile()
        {
            string path = null;
            using (OpenFileDialog f = new OpenFileDialog())
            {
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes. This matters because AddLicence copies licence keys into the current
                // directory.
                f.RestoreDirectory = true;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    path = f.FileName;
                }
            }
            return path;
        }
            
        #endregion

        #region Start parser

        public static void StartParser()
        {
            // Reads the stored setting, not the text box. A null or empty path does nothing.
            if (!string.IsNullOrEmpty(EdiLogic.Instance.Settings.Parser.Path))
            {
                EdiLogic.Instance.RunApplication(EdiLogic.Instance.Settings.Parser.Path);
            }
        }

        public static void StartParserSettingsApplication()
        {
            // Same as StartParser, but runs the parser settings application path.
            if (!string.IsNullOrEmpty(EdiLogic.Instance.Settings.Parser.Settings))
            {
                EdiLogic.Instance.RunApplication(EdiLogic.Instance.Settings.Parser.Settings);
            }
        }
        #endregion

        #region Open/hide EdiController main form
        
        public static void HideMainForm()
        {
            // Removes the form from the taskbar and hides it, and the tray menu item then offers
            // to show it again.
            _mainForm.ShowInTaskbar = false ;
            _mainForm.Hide();
            _mainForm.showHideToolStripMenuItem.Text = Resources.show;
        }

        public static void ShowMainForm()
        {
            // Shows the form before putting it back in the taskbar, and the tray menu item then
            // offers to hide it.
            _mainForm.Show();
            _mainForm.ShowInTaskbar = true;
            _mainForm.showHideToolStripMenuItem.Text = Resources.hide;
        }

        #endregion


        public static void ShowAboutDialog()
        {
            // Modal, so it blocks until the user closes the dialog.
            AboutDialog dialog = new AboutDialog();
            dialog.ShowDialog();
        }

        #region Setters

        public static void HideProgressBar()
        {
            // Hides both the progress bar and its count label, on the form's thread.
            if (_mainForm.InvokeRequired)
            {
                _mainForm.Invoke(new MethodInvoker(HideProgressBar));
                return;
            }

            _mainForm.prgLbl.Visible = false;
            _mainForm.serviceStatusPrg.Visible = false;
        }

        /// <summary>
        /// Takes object so that it fits the ParamMethodInvoker it uses to re-invoke itself. A null
        /// message throws NullReferenceException at ToString.
        /// </summary>
        public static void SetStatusMessage(object message)
        {
            if (_mainForm.InvokeRequired)
            {
                _mainForm.Invoke(new ParamMethodInvoker(SetStatusMessage), message);
                return;
            }
            
            _mainForm.serviceActionLbl.Text = message.ToString();
            // "Running" or "stopped" in any casing only updates the status label and clears the
            // action label. Any other text, such as "Sending 3 files", goes to both labels.
            if (message.ToString().ToLower().Equals("running")
                || message.ToString().ToLower().Equals("stopped"))
            {
                _mainForm.ediServiceAction.Text = "";
                return;
            }
            _mainForm.ediServiceAction.Text = message.ToString();
        }

        /// <summary>
        /// The count must be a boxed int, because unboxing any other type such as long throws
        /// InvalidCastException. A negative count makes ProgressBar.Maximum throw.
        /// </summary>
        public static void NewProgressBar(object count)
        {
            if (_mainForm.InvokeRequired)
            {
                _mainForm.Invoke(new ParamMethodInvoker(NewProgressBar), count);
                return;
            }

            // The bar restarts at 0 with steps of 1, and the label is filled through numOfnum with
            // 0 and the count.
            _mainForm.serviceStatusPrg.Value = 0;
            _mainForm.serviceStatusPrg.Maximum = (int)count;
            _mainForm.serviceStatusPrg.Step = 1;
            _mainForm.serviceStatusPrg.Visible = true;
            _mainForm.prgLbl.Visible = true;
            _mainForm.prgLbl.Text = string.Format(Resources.numOfnum, _mainForm.serviceStatusPrg.Value, count);
        }

        public static void StepProgressBar()
        {

            if (_mainForm.InvokeRequired)
            {
                _mainForm.Invoke(new MethodInvoker(StepProgressBar));
                return;
            }

            // PerformStep adds 1 and stops at Maximum. With Maximum 3, a fourth step leaves Value
            // at 3, so the label keeps showing 3 against 3.
            _mainForm.serviceStatusPrg.PerformStep();
            _mainForm.prgLbl.Text = string.Format(Resources.numOfnum, _mainForm.serviceStatusPrg.Value, _mainForm.serviceStatusPrg.Maximum);
        }

        #endregion

        #region Licence

        public static void CheckLicence()
        {
            EdiLogger.Debug("Checking licence...");
            // Refreshes EdiLogic's licences before the dictionary is read below.
            EdiLogic.Instance.GetLicences();
            _mainForm.licencesLst.Items.Clear();
            foreach (ConnectionSettings connection in EdiLogic.Instance.Settings.Connections)
            {
                // A connection counts as licensed when its user name is a key in Licences. Two
                // connections with the same user both show as valid.
                _mainForm.licencesLst.Items.Add(new Licence(connection.Credentials.User, connection.Name, EdiLogic.Instance.Licences.ContainsKey(connection.Credentials.User)));
            }
            EdiLogger.Debug("Checking licence... done");
        }

        #endregion

        #region Operating mode

        /// <summary>
        /// Enables only the panel for the given mode and checks its radio button. Any other mode
        /// value leaves the panels and radio buttons unchanged.
        /// </summary>
        public static void SetMainFormOperationMode(EOperatingMode mode)
        {
            if (mode == EOperatingMode.Duration)
            {
                _mainForm.durationPanel.Enabled = true;
                _mainForm.everyDayPanel.Enabled = false;
                _mainForm.periodPanel.Enabled = false;
                _mainForm.durationRadBtn.Checked = true;
            }
            else if (mode == EOperatingMode.EveryDay)
            {
                _mainForm.durationPanel.Enabled = false;
                _mainForm.everyDayPanel.Enabled = true;
                _mainForm.periodPanel.Enabled = false;
                _mainForm.everyDayRadBtn.Checked = true;
            }
            else if (mode == EOperatingMode.Period)
            {
                _mainForm.durationPanel.Enabled = false;
                _mainForm.everyDayPanel.Enabled = false;
                _mainForm.periodPanel.Enabled = true;
                _mainForm.periodRadBtn.Checked = true;
            }
        } 

        #endregion

        #region Log

        public static void AddNotification(object message)
        {
            // A null message is dropped before any thread switch. Each message is appended on its
            // own line.
            if (message != null)
            {
                if (_mainForm.InvokeRequired)
                {
                    _mainForm.Invoke(new ParamMethodInvoker(AddNotification), message);
                    return;
                }

                _mainForm.notificationsTextBox.AppendText(message.ToString() + Environment.NewLine);
            }
        }

        #endregion

        #region Proxy

        public static void SetAutomaticProxy(bool value)
        {
            // When the proxy is detected automatically, the manual proxy group is disabled.
            _mainForm.manualProxyGrp.Enabled = !value;
        }

        public static void SetUseProxy(bool value)
        {
            // The whole proxy panel is enabled only when a proxy is used.
            _mainForm.proxyPanel.Enabled = value;
        }

        #endregion

        #region Connections
        public static bool HasConnection(string name)
        {
            // Looks the name up in the settings' connection collection.
            return EdiLogic.Instance.Settings.Connections.Contains(name);
        }

        public static void InsertConnections()
        { 
            // Stacks one control per connection from top to bottom: 2 pixels from the left, the
            // first at top 2, and each next one 2 pixels below the one before. With controls 100
            // pixels high the tops are 2, 104 and 206.
            int top = 2;
            for (int i = 0; i < EdiLogic.Instance.Settings.Connections.Count; i++)
            {
                ConnectionSettings connection = EdiLogic.Instance.Settings.Connections[i];
                ConnectionControl cntrl = new ConnectionControl(ref connection);
                cntrl.Left = 2;
                cntrl.Top = top;
                top = top + cntrl.Height + 2;
                _mainForm.connectionsPanel.Controls.Add(cntrl);
            }
        }

        public static void AddConnection()
        {
            ConnectionDialog pop = new ConnectionDialog(EConnectionDialog.Add);
            if (pop.ShowDialog() == DialogResult.OK)
            {
                EdiLogger.Info("Adding connection...");
                // A new connection takes only its name and colour from the dialog, and every other
                // value keeps the ConnectionSettings default.
                ConnectionSettings connection = new ConnectionSettings();
                connection.Name = pop.ConnectionName;
                connection.ForeColor = pop.TextColor;
                EdiLogic.Instance.Settings.Connections.Add(connection);
                EdiLogger.Info("Connection name is " + connection.Name);
                // The open controls' edits are saved before the panel is cleared, because the
                // rebuild creates fresh controls from the settings.
                SaveConnectionValues();
                _mainForm.connectionsPanel.Controls.Clear();
                InsertConnections();
                EdiLogger.Info("Adding connection... done");
                // The licence list is rebuilt, so the new connection appears in it.
                CheckLicence();
            }
        }

        /// <summary>
        /// Selected connections are removed from the settings by name. The edits in the other
        /// controls are saved, and then the panel is rebuilt from the settings.
        /// </summary>
        public static void RemoveConnection()
        {
            EdiLogger.Info("Removing connection...");
            for (int i = _mainForm.connectionsPanel.Controls.Count - 1; i >= 0; i--)
	        {
                // The cast assumes that the panel holds only ConnectionControl instances.
                var connection = (ConnectionControl)_mainForm.connectionsPanel.Controls[i];
                if (connection.Selected)
                {
                    EdiLogic.Instance.Settings.Connections.RemoveByName(connection.ConnectionName);
                    EdiLogger.Info(string.Format("Connection \"{0}\" is removed.", connection.ConnectionName)); 
                }
            }
            SaveConnectionValues();
            _mainForm.connectionsPanel.Controls.Clear();
            InsertConnections();
            EdiLogger.Info("Removing connection... done");
            // Rebuilds the licence list, so removed connections no longer appear.
            CheckLicence();
        }

        /// <summary>
        /// Only the first selected connection is edited. The name and colour are written to the
        /// control, which carries them into the settings on the next save. The edits in the
        /// controls are saved first, because those setters reload the control from the settings.
        /// </summary>
        public static void EditConnection()
        {
            EdiLogger.Info("Editing connection...");
            ConnectionControl conn = null;
            // Stops at the first selected control and ignores any others.
            foreach (ConnectionControl connection in _mainForm.connectionsPanel.Controls)
            {
                if (connection.Selected)
                {
                    conn = connection;
                    break;
                }	 
	        }
            if (conn != null)
	        {
                ConnectionDialog pop = new ConnectionDialog(EConnectionDialog.Edit);
                pop.ConnectionName = conn.ConnectionName;
                pop.TextColor = conn.TextColor;
                if (pop.ShowDialog() == DialogResult.OK)
                {
                    SaveConnectionValues();
                    // A rename is logged only when the name actually changed. The colour is
                    // written back every time.
                    if (conn.ConnectionName != pop.ConnectionName)
                    {
                        EdiLogger.Info(string.Format("Connection \"{0}\" is changed to \"{1}\".", conn.ConnectionName, pop.ConnectionName));
                        conn.ConnectionName = pop.ConnectionName;
                    }
                    conn.TextColor = pop.TextColor;
                }
            }
            EdiLogger.Info("Editing connection... done");
        } 
        #endregion

        #endregion
    }
}
