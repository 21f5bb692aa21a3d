/*
 * Tests that drive the settings window of the controller. For every test, xUnit builds a new
 * instance. The constructor fills an EdiSettings object with known values and two connections,
 * installs it on EdiLogic.Instance and shows a MainForm. The tests read and set the window's
 * private controls by reflection through Field, and press buttons and menu items with
 * PerformClick. They then check the settings object, the settings.xml written by UIManager.OnSave,
 * the window's texts or the events log. Modal dialogs are answered by Application.Idle handlers
 * registered before the click that opens them, and WaitFor pumps messages while it polls for
 * results that arrive later.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EdiController.Manager;
using EdiController.UI;
using EdiCore.Logic;
using EdiCore.Settings;
using Xunit;

namespace EdiTests
{
    /// <summary>
    /// The window under Xvfb, loaded from and saved to settings.xml through UIManager.
    /// </summary>
    public class ControllerTests : IDisposable
    {
        private readonly MainForm _form;

        public ControllerTests()
        {
            // Relative paths such as the parser's "parser.exe" resolve against TestFolder.Bin,
            // whichever test runs first.
            Directory.SetCurrentDirectory(TestFolder.Bin);
            EdiSettings settings = new EdiSettings();
            // Starts from whatever Deserialize makes of no_settings.xml, then sets the values that
            // the first test expects to find on the tabs.
            settings.Deserialize(TestFolder.Combine("no_settings.xml"));
            settings.ControllerName = "Office";
            settings.Timeout = 160;
            settings.Proxy.UseProxy = true;
            settings.Proxy.Address = "http://proxy.local:3128";
            settings.Parser.Path = "parser.exe";
            // EveryDay mode is expected to select everyDayRadBtn and disable durationPanel; the
            // first test then switches to Period to check the opposite.
            settings.OperationMode.Mode = EOperatingMode.EveryDay;
            settings.OperationMode.EveryDay.AtHours = 5;
            settings.SMTP.Host = "mail.local";
            settings.SMTP.Port = 2525;
            settings.Archive.KeepBackup = 7;
            settings.Paths.StatusPath = TestFolder.Combine("ui", "status");
            // Notification files and the events log that the tests read are kept under this
            // folder.
            settings.Paths.LogPath = TestFolder.Logs;
            settings.Language = Languages.GetEnglish();
            // User 1111 belongs to Shop A and 2222 to Shop B; these numbers appear in the licence
            // rows and in the skipped-connection warning that the tests compare.
            foreach (string name in new[] { "Shop A", "Shop B" })
            {
                ConnectionSettings connection = new ConnectionSettings();
                connection.Name = name;
                connection.Credentials.User = name == "Shop A" ? "1111" : "2222";
                settings.Connections.Add(connection);
            }
            // The settings are installed before the window is created, because the first test
            // expects the new window's controls to show them without any further step.
            EdiLogic.Instance.Settings = settings;
            _form = new MainForm();
            _form.Show();
        }

        public void Dispose()
        {
            // The language is put back through the static UIManager, so that a test which switches
            // to Hungarian does not leave its texts to the next test's window and dialogs.
            UIManager.ChangeLanguage(Languages.GetEnglish());
            _form.Hide();
            _form.Dispose();
        }

        private static T Field<T>(object owner, string name)
        {
            // This finds public and private instance fields by name, such as designer controls. A
            // wrong name makes GetField return null, and the call then throws a
            // NullReferenceException, so a renamed control fails the test right here.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Answers the next dialog of type T that the window opens, once it waits for the user.
        /// </summary>
        private static void Answer<T>(Action<T> answer) where T : Form
        {
            // The handler is declared before it is assigned so that the delegate can refer to
            // itself and unregister.
            EventHandler handler = null;
            handler = delegate
            {
                // The scan runs on every idle pass of the message loop while the dialog is open,
                // and takes the first open form of type T.
                foreach (Form form in Application.OpenForms)
                {
                    if (form is T)
                    {
                        // The handler is removed before answer runs, because answer may pump
                        // messages (SaveFirstRow does, through WaitFor). That raises Idle again,
                        // and the same dialog would otherwise be answered twice.
                        Application.Idle -= handler;
                        answer((T)form);
                        return;
                    }
                }
            };
            Application.Idle += handler;
        }

        /// <summary>
        /// Whether the window is on the display: under Mono a window can be mapped while its
        /// Visible says false.
        /// </summary>
        private static bool OnScreen(Form form)
        {
            // Here the mapping state is asked of the windowing layer rather than of form.Visible.
            // Reading form.Handle creates the handle if the form has none yet.
            Type windowing = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
            return (bool)windowing.GetMethod("IsVisible", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { form.Handle });
        }

        private static void AnswerConnectionDialog(string name)
        {
            Answer<ConnectionDialog>(dialog =>
            {
                // The name has to be one the dialog accepts, neither empty nor already used (see
                // ConnectionDialogRefusesAnEmptyOrUsedName); otherwise OK leaves the dialog open
                // and nothing is left to answer it.
                dialog.ConnectionName = name;
                Field<Button>(dialog, "okBtn").PerformClick();
            });
        }

        /// <summary>
        /// Sets the path and mask of the first row of a document type dialog, once its rows are
        /// there, and saves.
        /// </summary>
        private static void SaveFirstRow(Form dialog, string path, string mask)
        {
            DataGridView grid = Field<DataGridView>(dialog, "documentTypesGrid");
            // If the rows never come, WaitFor gives up quietly and the indexer on the next line
            // throws.
            WaitFor(() => grid.Rows.Count > 0);
            // Column 0 holds the document type, column 1 the path and column 2 the mask, as the
            // later checks of DocumentType, Path and Mask show.
            grid[1, 0].Value = path;
            grid[2, 0].Value = mask;
            Field<Button>(dialog, "saveBtn").PerformClick();
        }

        /// <summary>
        /// Adds a row to a document type dialog, once its rows are there, and cancels.
        /// </summary>
        private static void AddRowAndCancel(Form dialog)
        {
            WaitFor(() => Field<DataGridView>(dialog, "documentTypesGrid").Rows.Count > 0);
            Field<Button>(dialog, "addButton").PerformClick();
            Field<Button>(dialog, "cancelBtn").PerformClick();
        }

        private static void WaitFor(Func<bool> condition)
        {
            // The loop makes at most 250 rounds of 20 ms, about five seconds plus the time spent
            // in DoEvents. On timeout it returns without failing, so callers assert the condition
            // again afterwards when it matters.
            for (int i = 0; i < 250 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void EveryTabShowsTheSettingsAndSavesTheEditedValues()
        {
            Assert.Equal("Office - EdiController", _form.Text);
            Assert.Equal(160, Field<NumericUpDown>(_form, "timeoutNum").Value);
            Assert.Equal("http://proxy.local:3128", Field<TextBox>(_form, "proxyAddressTxt").Text);
            // UseProxy was set in the constructor, so the proxy panel is expected to be enabled
            // here and disabled once useProxyChck is unticked.
            Assert.True(_form.proxyPanel.Enabled);
            Assert.Equal("parser.exe", Field<TextBox>(_form, "parserPathTxt").Text);
            Assert.True(Field<RadioButton>(_form, "everyDayRadBtn").Checked);
            Assert.False(_form.durationPanel.Enabled);
            Assert.Equal(5, Field<NumericUpDown>(_form, "everyDayHoursUpDown").Value);
            // The port is shown as text, so 2525 is compared as the string "2525".
            Assert.Equal("2525", Field<TextBox>(_form, "smtpPortTxt").Text);
            Assert.Equal(7, Field<NumericUpDown>(_form, "archiveKeepFilesUpDown").Value);
            Assert.Equal(TestFolder.Combine("ui", "status"), Field<TextBox>(_form, "statusPathTxt").Text);
            Assert.Equal(2, _form.connectionsPanel.Controls.Count);

            Field<NumericUpDown>(_form, "timeoutNum").Value = 190;
            Field<TextBox>(_form, "smtpHostTxt").Text = "smtp.local";
            Field<TextBox>(_form, "parserSettingsAppTxt").Text = "settings.exe";
            Field<RadioButton>(_form, "periodRadBtn").Checked = true;
            Field<NumericUpDown>(_form, "periodTillHoursUpDown").Value = 17;
            Field<CheckBox>(_form, "useProxyChck").Checked = false;
            // The spaces around the name are expected to be trimmed on saving, so that "Depot" is
            // what comes back from settings.xml.
            Field<TextBox>(_form, "controllerNameTextBox").Text = " Depot ";
            Field<CheckBox>(_form, "loggerDebugModeChk").Checked = false;
            UIManager.OnSave();

            EdiSettings saved = new EdiSettings();
            // The saved file is read back into a fresh EdiSettings, so the checks cover what was
            // written to disk and not the object held in memory.
            saved.Deserialize(TestFolder.Combine("settings.xml"));
            Assert.Equal(190, saved.Timeout);
            Assert.Equal("smtp.local", saved.SMTP.Host);
            Assert.Equal("settings.exe", saved.Parser.Settings);
            Assert.Equal(EOperatingMode.Period, saved.OperationMode.Mode);
            Assert.Equal(17, saved.OperationMode.Period.TillHours);
            Assert.False(saved.Proxy.UseProxy);
            Assert.False(_form.proxyPanel.Enabled);
            Assert.Equal("Depot", saved.ControllerName);
            Assert.Equal(2, saved.Connections.Count);
        }

        [Fact]
        public void SelectedConnectionsAreRemovedWithTheirLicenceRows()
        {
            Assert.Equal(2, _form.licencesLst.Items.Count);
            Assert.Equal("Shop A (1111): licence not valid", _form.licencesLst.Items[0].ToString());
            // This opens the connections view, so that the controls are laid out before their
            // sizes are taken.
            Field<ToolStripMenuItem>(_form, "connectionsToolStripMenuItem").PerformClick();
            // The size of Shop A's name box is the reference; after the removal the remaining
            // control must keep the same size.
            Size whole = Field<GroupBox>(_form.connectionsPanel.Controls[0], "nameBox").Size;
            ((ConnectionControl)_form.connectionsPanel.Controls[0]).Selected = true;
            // Shop B's export path is typed but never saved; RemoveConnection is expected to carry
            // it into the remaining connection's settings.
            Field<TextBox>(_form.connectionsPanel.Controls[1], "exportPathTbx").Text = TestFolder.Combine("shopB");

            UIManager.RemoveConnection();

            ConnectionSettings left = Assert.Single(EdiLogic.Instance.Settings.Connections);
            Assert.Equal("Shop B", left.Name);
            Assert.Equal(TestFolder.Combine("shopB"), left.ExportPath);
            Assert.Single(_form.connectionsPanel.Controls);
            Assert.Equal(whole, Field<GroupBox>(_form.connectionsPanel.Controls[0], "nameBox").Size);
            // The licence list is expected to be rebuilt with just the remaining connection.
            Assert.Equal("Shop B (2222): licence not valid", Assert.Single(_form.licencesLst.Items).ToString());
        }

        [Fact]
        public void AddedConnectionIsShownWholeAndRenamingKeepsWhatWasTyped()
        {
            Field<ToolStripMenuItem>(_form, "connectionsToolStripMenuItem").PerformClick();
            Size whole = Field<GroupBox>(_form.connectionsPanel.Controls[0], "nameBox").Size;
            // The answer is registered before AddConnection because the dialog opens inside that
            // call.
            AnswerConnectionDialog("Shop C");
            UIManager.AddConnection();
            // Two connections come from the constructor, so the added one is at index 2.
            Assert.Equal("Shop C", EdiLogic.Instance.Settings.Connections[2].Name);
            ConnectionControl added = (ConnectionControl)_form.connectionsPanel.Controls[2];
            Assert.Equal(whole, Field<GroupBox>(added, "nameBox").Size);

            // The address is typed before the rename, to check that the renaming does not
            // overwrite it with the stored, empty address.
            Field<TextBox>(added, "addressTbx").Text = "http://localhost:1/c";
            added.Selected = true;
            AnswerConnectionDialog("Shop D");
            UIManager.EditConnection();
            Assert.Equal("Shop D", EdiLogic.Instance.Settings.Connections[2].Name);
            Assert.Equal("http://localhost:1/c", EdiLogic.Instance.Settings.Connections[2].Address);
        }

        [Fact]
        public void HideTakesTheWindowOffAndTheTrayIconBringsItBackWhole()
        {
            Assert.NotNull(_form.notifyIcn.Icon);
            Size notifications = _form.notificationsTextBox.Size;
            Field<Button>(_form, "hideBtn").PerformClick();
            // DoEvents lets the hide be processed before the windowing layer is asked about it.
            Application.DoEvents();
            Assert.False(OnScreen(_form));

            _form.showHideToolStripMenuItem.PerformClick();
            Application.DoEvents();
            Assert.True(OnScreen(_form));
            // The text box is expected to come back with its size unchanged, not shrunk by the
            // hide and show.
            Assert.Equal(notifications, _form.notificationsTextBox.Size);
        }

        [Fact]
        public void DocumentTypeDialogsSaveThePathAndMaskOfTheServiceRelations()
        {
            ConnectionSettings shop = EdiLogic.Instance.Settings.Connections[0];
            // These lines point Shop A at the service at PassHelper.Url for PassHelper.UserA. The
            // assertions below expect ORDERS as its outgoing type and two incoming rows with
            // INVOIC first.
            shop.Address = PassHelper.Url;
            shop.Credentials.User = PassHelper.UserA;
            shop.Credentials.Password = "pa";
            Field<ToolStripMenuItem>(_form, "connectionsToolStripMenuItem").PerformClick();
            Control panel = _form.connectionsPanel.Controls[0];

            // Cancel leaves the connection's own types as they were.
            OutDocumentTypeSettings desadv = new OutDocumentTypeSettings { DocumentType = "DESADV" };
            shop.DocumentTypes = new OutDocumentTypeCollection { desadv };
            InDocumentTypeSettings recadv = new InDocumentTypeSettings { DocumentType = "RECADV" };
            shop.DocumentInTypes = new InDocumentTypeCollection { recadv };
            // A row is added and the dialog cancelled; Assert.Same then checks that the very
            // objects put in remain, not copies or new lists.
            Answer<DocumentTypesDialog>(AddRowAndCancel);
            Field<Button>(panel, "advanceExportButton").PerformClick();
            Answer<DocumentTypesInDialog>(AddRowAndCancel);
            Field<Button>(panel, "advanceImportButton").PerformClick();
            Assert.Same(desadv, Assert.Single(shop.DocumentTypes));
            Assert.Same(recadv, Assert.Single(shop.DocumentInTypes));
            // With no types set, the dialogs are expected to fill their rows from the service
            // relations.
            shop.DocumentTypes = null;
            shop.DocumentInTypes = null;

            Answer<DocumentTypesDialog>(dialog => SaveFirstRow(dialog, "out", "^O"));
            Field<Button>(panel, "advanceExportButton").PerformClick();
            Answer<DocumentTypesInDialog>(dialog =>
            {
                // The document type of an added row is chosen from the list.
                DataGridView grid = Field<DataGridView>(dialog, "documentTypesGrid");
                WaitFor(() => grid.Rows.Count > 0);
                Field<Button>(dialog, "addButton").PerformClick();
                // Row 1 is the row just added; column 0 is its document type cell.
                grid.CurrentCell = grid[0, 1];
                // Under Mono the first edit of a combo cell only makes the grid's binding context.
                grid.BeginEdit(false);
                Assert.True(grid.BeginEdit(false));
                // The types offered in the combo box include INVOIC from the service.
                Assert.True(((ComboBox)grid.EditingControl).Items.Contains("INVOIC"));
                grid.EndEdit();
                SaveFirstRow(dialog, "in", "^I");
            });
            Field<Button>(panel, "advanceImportButton").PerformClick();

            OutDocumentTypeSettings orders = Assert.Single(shop.DocumentTypes);
            Assert.Equal(new[] { "ORDERS", "out", "^O" }, new[] { orders.DocumentType, orders.Path, orders.Mask });
            // The added row is kept beside the first, so there are two incoming types; index 0 is
            // the one given path and mask.
            Assert.Equal(2, shop.DocumentInTypes.Count);
            InDocumentTypeSettings invoices = shop.DocumentInTypes[0];
            Assert.Equal(new[] { "INVOIC", "in", "^I" }, new[] { invoices.DocumentType, invoices.Path, invoices.Mask });
        }

        [Fact]
        public void AddedLicenceKeysAreCopiedBesideTheProgramAndListed()
        {
            string key = TestFolder.Combine("keys", "shop.key");
            Directory.CreateDirectory(Path.GetDirectoryName(key));
            // The key's content is not a valid licence, so the list still says "licence not valid"
            // afterwards.
            File.WriteAllText(key, "key");
            // The list is cleared so that the row checked at the end can only come from the
            // re-listing done by the add.
            _form.licencesLst.Items.Clear();
            try
            {
                // Adding the same file twice checks the copy's naming: the first copy is shop.key,
                // and the second, which would clash with it, becomes shop_1.key.
                for (int i = 0; i < 2; i++)
                {
                    Answer<ActivationDialog>(dialog =>
                    {
                        dialog.FileName = key;
                        Field<Button>(dialog, "activationBtn").PerformClick();
                    });
                    Field<ToolStripMenuItem>(_form, "addLicenceToolStripMenuItem").PerformClick();
                }
                Assert.Equal("key", File.ReadAllText(TestFolder.Combine("shop.key")));
                Assert.Equal("key", File.ReadAllText(TestFolder.Combine("shop_1.key")));
                Assert.Equal("Shop A (1111): licence not valid", _form.licencesLst.Items[0].ToString());
            }
            finally
            {
                // The copies are removed so that the licence checks of later tests do not find
                // them.
                File.Delete(TestFolder.Combine("shop.key"));
                File.Delete(TestFolder.Combine("shop_1.key"));
            }
        }

        [Fact]
        public void TheParserButtonsStartTheConfiguredPrograms()
        {
            foreach (string name in new[] { "parser.sh", "parsersettings.sh" })
            {
                // Each script creates a marker file named after itself plus ".ran", which shows
                // that it was started.
                File.WriteAllText(TestFolder.Combine(name), "#!/bin/sh\ntouch \"$0.ran\"\n");
                // chmod makes the scripts executable so that they can be started directly.
                System.Diagnostics.Process.Start("chmod", "+x " + TestFolder.Combine(name)).WaitForExit();
            }
            EdiLogic.Instance.Settings.Parser.Path = TestFolder.Combine("parser.sh");
            EdiLogic.Instance.Settings.Parser.Settings = TestFolder.Combine("parsersettings.sh");

            // Between them, these clicks are expected to start both configured programs; which
            // button starts which is left to the checks below.
            Field<Button>(_form, "configButton").PerformClick();
            Field<ToolStripMenuItem>(_form, "otherToolStripMenuItem").PerformClick();
            Field<Button>(_form, "parserRunBtn").PerformClick();

            // WaitFor returns once both markers exist or the time is up; the two asserts then
            // report which program did not run.
            WaitFor(() => File.Exists(TestFolder.Combine("parser.sh.ran")) && File.Exists(TestFolder.Combine("parsersettings.sh.ran")));
            Assert.True(File.Exists(TestFolder.Combine("parser.sh.ran")));
            Assert.True(File.Exists(TestFolder.Combine("parsersettings.sh.ran")));
        }

        [Fact]
        public void StartingTheServiceWithoutAServiceManagerLogsTheErrorAndStaysStopped()
        {
            // No service manager is present where the tests run, so the start is expected to fail,
            // log an error and leave the button saying "Start".
            _form.startStopBtn.PerformClick();
            Assert.Contains("[ERROR] Can't start EdiService:", TestFolder.EventsLog());
            Assert.Equal("Start", _form.startStopBtn.Text);
            // The save button stays enabled because the service is still stopped.
            Assert.True(Field<Button>(_form, "saveConnectionsBtn").Enabled);
        }

        [Fact]
        public void ExitAnsweredNoKeepsTheWindowAndItsTrayIcon()
        {
            // CloseMessageBox closes the exit question without Yes, and the window is expected to
            // treat that as No and stay open with its tray icon.
            Application.Idle += CloseMessageBox;
            Field<Button>(_form, "exitBtn").PerformClick();
            Assert.False(_form.IsDisposed);
            Assert.True(_form.notifyIcn.Visible);
        }

        [Fact]
        public void ConnectionDialogRefusesAnEmptyOrUsedName()
        {
            // The private click handler is called directly, so the dialog is never shown and its
            // check runs without a message loop of its own.
            MethodInfo ok = typeof(ConnectionDialog).GetMethod("okBtn_Click", BindingFlags.Instance | BindingFlags.NonPublic);
            ConnectionDialog add = new ConnectionDialog(EConnectionDialog.Add);
            foreach (string name in new[] { "", "Shop B" })
            {
                // An empty name and "Shop B", which the constructor's settings already hold, are
                // both expected to be refused, leaving DialogResult at None.
                add.ConnectionName = name;
                // The handler is registered anew on each round because it unregisters itself after
                // closing one message box.
                Application.Idle += CloseMessageBox;
                ok.Invoke(add, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.None, add.DialogResult);
            }
            add.ConnectionName = "Shop C";
            ok.Invoke(add, new object[] { null, EventArgs.Empty });
            Assert.Equal(DialogResult.OK, add.DialogResult);

            ConnectionDialog edit = new ConnectionDialog(EConnectionDialog.Edit);
            // When editing, the connection's existing name is accepted.
            edit.ConnectionName = "Shop B";
            ok.Invoke(edit, new object[] { null, EventArgs.Empty });
            Assert.Equal(DialogResult.OK, edit.DialogResult);
        }

        private static void CloseMessageBox(object sender, EventArgs e)
        {
            // The refusal is shown in a message box, the only other open form.
            foreach (Form form in Application.OpenForms)
            {
                // This closes the first open form that is not the main window and unregisters
                // first, so that only one form is closed per registration.
                if (!(form is MainForm))
                {
                    Application.Idle -= CloseMessageBox;
                    form.Close();
                    return;
                }
            }
        }

        [Fact]
        public void NotificationFilesAreShownAndDeleted()
        {
            // The file goes into LogPath, the folder the constructor set, where the window is
            // expected to pick it up, show its text and delete it.
            string file = Path.Combine(TestFolder.Logs, "5notify.txt");
            File.WriteAllText(file, "[1111] Authentication failed");
            // DoEvents inside WaitFor lets the window handle its events while the test waits for
            // the text.
            WaitFor(() => _form.notificationsTextBox.Text.Contains("Authentication failed"));
            Assert.Contains("[1111] Authentication failed", _form.notificationsTextBox.Text);
            Assert.False(File.Exists(file));
        }

        /// <summary>
        /// The titles of the dialogs that the window opens, in the language they open in now.
        /// </summary>
        private static string[] DialogTitles()
        {
            // The dialogs are created fresh so that their titles show the language current at the
            // moment of the call.
            Form[] dialogs = { new ActivationDialog(), new ConnectionDialog(EConnectionDialog.Add), new DocumentTypesDialog(new OutDocumentTypeCollection()),
                new DocumentTypesInDialog(new InDocumentTypeCollection(), new List<string>()), new AboutDialog() };
            return Array.ConvertAll(dialogs, dialog => dialog.Text);
        }

        [Fact]
        public void TheLanguageSwitchesTheTextsAndIsSaved()
        {
            ComboBox languages = Field<ComboBox>(_form, "languageComboBox");
            // Index 1 is expected to be Hungarian, as the texts checked below and the saved hu-HU
            // show.
            languages.SelectedIndex = 1;
            Assert.Equal("Vezérlés", _form.controllsTab.Text);
            Assert.Equal("Indítás", _form.startStopBtn.Text);
            Assert.Equal("Shop A (1111): licenc nem érvényes", _form.licencesLst.Items[0].ToString());
            Assert.Equal(new[] { "Aktiválás", "Kapcsolat hozzáadása", "Kimenő dokumentumtípusok", "Bejövő dokumentumtípusok", "Névjegy" }, DialogTitles());
            Assert.Equal("Név:", Field<Label>(new ConnectionDialog(EConnectionDialog.Edit), "nameLbl").Text);
            Version version = typeof(AboutDialog).Assembly.GetName().Version;
            Assert.NotEqual(new Version(0, 0, 0, 0), version);
            Assert.Equal("Verzió: " + version, Field<Label>(new AboutDialog(), "versionLbl").Text);
            UIManager.OnSave();
            string saved = File.ReadAllText(TestFolder.Combine("settings.xml"));
            Assert.Contains("<Language>hu-HU</Language>", saved);
            // The saved file is copied with an unknown culture, xx-XX. Deserialize is expected to
            // fall back to English, and to the very same object that GetEnglish returns.
            File.WriteAllText(TestFolder.Combine("unknown.xml"), saved.Replace("hu-HU", "xx-XX"));
            EdiSettings unknown = new EdiSettings();
            unknown.Deserialize(TestFolder.Combine("unknown.xml"));
            Assert.Same(Languages.GetEnglish(), unknown.Language);

            // Switching back to English is expected to update the window and the dialogs created
            // after it.
            languages.SelectedIndex = 0;
            Assert.Equal("Controls", _form.controllsTab.Text);
            Assert.Equal(new[] { "Activation", "Add connection", "Outgoing document types", "Incoming document types", "About" }, DialogTitles());
        }

        [Fact]
        public void SendReceiveAllRunsOffTheWindowStopsOnStopAndSkipsConnectionsWithoutLicence()
        {
            // A key file that is a named pipe holds the pass in its licence check until it is written.
            string held = TestFolder.Combine("held.key");
            System.Diagnostics.Process.Start("mkfifo", held).WaitForExit();
            try
            {
                // The log length is remembered so that only the lines written during this run are
                // searched.
                int logged = TestFolder.EventsLog().Length;
                _form.sendReceiveAllBtn.PerformClick();
                // The test waits until the run is under way, and held in the licence check, before
                // pressing Stop.
                WaitFor(() => UIManager.IsSendingAnReceiving);
                _form.startStopBtn.PerformClick();
                // Opening a named pipe for writing blocks until a reader has it open, so the write
                // runs on its own thread. It lets the held licence check go on after Stop.
                new Thread(() => File.WriteAllText(held, "")).Start();
                WaitFor(() => !UIManager.IsSendingAnReceiving && _form.sendReceiveAllBtn.Enabled);
                // The stop is expected to end the run before any connection is reported as having
                // no licence.
                Assert.DoesNotContain("No licence for", TestFolder.EventsLog().Substring(logged));
                Assert.Equal("Start", _form.startStopBtn.Text);
                Assert.Equal("Stopped", _form.serviceActionLbl.Text);
            }
            finally
            {
                // The pipe is removed so that the second run's licence checks do not block on it.
                File.Delete(held);
            }

            // Shop B's user 2222 has no licence key, so the second run is expected to log this
            // warning and go on.
            string skipped = "[WARN] No licence for \"Shop B\" connection, user \"2222\".";
            _form.sendReceiveAllBtn.PerformClick();
            // The run is finished once the warning is in the log and the button is enabled again.
            WaitFor(() => TestFolder.EventsLog().Contains(skipped) && _form.sendReceiveAllBtn.Enabled);
            Assert.Contains(skipped, TestFolder.EventsLog());
            Assert.Equal("Stopped", _form.serviceActionLbl.Text);
            Assert.True(Field<Button>(_form, "saveConnectionsBtn").Enabled);
        }
    }
}
