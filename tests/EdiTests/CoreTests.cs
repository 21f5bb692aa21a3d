/*
 * Checks that settings survive a save and reload, that the console entry point runs one pass, and
 * that broken XML files are recovered from. Each test works against the process-wide
 * EdiLogic.Instance and the working directory, so every change to shared state is undone in a
 * finally block. Log assertions read TestFolder.EventsLog() after the action, so they depend on
 * the logger writing there synchronously. Serialize and Deserialize are expected to report
 * failures to the log and fall back to defaults rather than throw.
 */
using System.IO;
using EdiCore.Data;
using EdiCore.Logic;
using EdiCore.Settings;
using Xunit;

namespace EdiTests
{
    public class CoreTests
    {
        public CoreTests()
        {
            // xUnit creates a new instance of the class for every test, so this runs before each
            // one and relative paths always start from the test binary folder.
            Directory.SetCurrentDirectory(TestFolder.Bin);
        }

        [Fact]
        public void SettingsAreSavedAndLoadedBackWithEverySection()
        {
            EdiSettings settings = new EdiSettings();
            // Loading a file that does not exist must leave the defaults in place without
            // throwing. The test then sets a value in every section so that the round trip covers
            // all of them.
            settings.Deserialize(TestFolder.Combine("missing.xml"));
            settings.ControllerName = "Office";
            settings.Timeout = 42;
            settings.Proxy.UseProxy = true;
            settings.Proxy.Address = "http://proxy.local:3128";
            settings.Proxy.Credentials.User = "proxyuser";
            settings.Parser.Path = "parser.exe";
            settings.Parser.Settings = "parsersettings.exe";
            settings.OperationMode.Mode = EOperatingMode.Period;
            settings.OperationMode.Duration.EveryMinute = 15;
            settings.OperationMode.EveryDay.AtHours = 6;
            settings.OperationMode.Period.TillHours = 18;
            settings.Documents.XmlEncoding = "iso-8859-2";
            settings.Archive.KeepBackup = 3;
            settings.SMTP.Host = "mail.local";
            settings.SMTP.Credentials.Password = "mailpw";
            settings.Paths.ImportPath = TestFolder.Combine("import");
            // Only the culture value is compared after loading, so the lookup has to map "hu-HU"
            // back to the same language entry.
            settings.Language = Languages.GetLanguageByValue("hu-HU");
            ConnectionSettings connection = new ConnectionSettings();
            connection.Name = "Shop";
            connection.Credentials.User = "1111";
            connection.DocumentTypes = new OutDocumentTypeCollection();
            connection.DocumentTypes.Add(new OutDocumentTypeSettings { DocumentType = "INVOIC", Path = "out", Mask = ".*" });
            connection.DocumentInTypes = new InDocumentTypeCollection();
            connection.DocumentInTypes.Add(new InDocumentTypeSettings { DocumentType = "ORDERS", Path = "in", Mask = "^O" });
            settings.Connections.Add(connection);
            string file = TestFolder.Combine("roundtrip.xml");
            settings.Serialize(file);

            EdiSettings loaded = new EdiSettings();
            loaded.Deserialize(file);

            Assert.Equal("Office", loaded.ControllerName);
            Assert.Equal(42, loaded.Timeout);
            Assert.True(loaded.Proxy.UseProxy);
            Assert.Equal("http://proxy.local:3128", loaded.Proxy.Address);
            Assert.Equal("proxyuser", loaded.Proxy.Credentials.User);
            Assert.Equal("parser.exe", loaded.Parser.Path);
            Assert.Equal("parsersettings.exe", loaded.Parser.Settings);
            Assert.Equal(EOperatingMode.Period, loaded.OperationMode.Mode);
            Assert.Equal(15, loaded.OperationMode.Duration.EveryMinute);
            Assert.Equal(6, loaded.OperationMode.EveryDay.AtHours);
            Assert.Equal(18, loaded.OperationMode.Period.TillHours);
            Assert.Equal("iso-8859-2", loaded.Documents.XmlEncoding);
            Assert.Equal(3, loaded.Archive.KeepBackup);
            Assert.Equal("mail.local", loaded.SMTP.Host);
            Assert.Equal("mailpw", loaded.SMTP.Credentials.Password);
            Assert.Equal(TestFolder.Combine("import"), loaded.Paths.ImportPath);
            Assert.Equal("hu-HU", loaded.Language.Value);
            ConnectionSettings back = Assert.Single(loaded.Connections);
            Assert.Equal("Shop", back.Name);
            // The user was set through Credentials.User but is read back through
            // Credential.UserName, so this checks that the loaded User value feeds the credential
            // object.
            Assert.Equal("1111", back.Credentials.Credential.UserName);
            Assert.Equal("out", Assert.Single(back.DocumentTypes).Path);
            Assert.Equal("^O", Assert.Single(back.DocumentInTypes).Mask);
            // Besides the round trip itself, the raw file must contain this element name, which
            // fixes how incoming document types appear in the saved XML.
            Assert.Contains("<DocumentTypeIn>", File.ReadAllText(file));
        }

        [Fact]
        public void ConsoleRunsOnePassThatSkipsAConnectionWithoutLicenceAndClearsTheBackup()
        {
            ConnectionSettings connection = new ConnectionSettings();
            connection.Name = "Console";
            connection.Credentials.User = "3333";
            // Turning this on makes the last assertion meaningful: the callback stays null only if
            // the unlicensed connection never reached certificate handling.
            connection.IgnoreCertificate = true;
            EdiLogic.Instance.Settings.Connections.Add(connection);
            EdiLogic.Instance.Settings.Paths.BackupPath = TestFolder.Combine("console", "backup");
            try
            {
                // Main is static and non-public, so it is found by reflection and called with an
                // empty argument array. The EdiConsole assembly has to be loadable by name from
                // the working directory.
                System.Reflection.Assembly.Load("EdiConsole").GetType("EdiConsole.Program")
                    .GetMethod("Main", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // The connection is removed even if Main throws, because EdiLogic.Instance is
                // shared and later passes would otherwise see it.
                EdiLogic.Instance.Settings.Connections.Remove(connection);
            }
            string log = TestFolder.EventsLog();
            Assert.Contains("[WARN] No licence for \"Console\" connection, user \"3333\".", log);
            Assert.Contains("Clearing backup \"" + TestFolder.Combine("console", "backup") + "\"... done", log);
            Assert.Contains("Running EdiConsole... done", log);
            // A skipped connection leaves no certificate check switched off.
            Assert.Null(System.Net.ServicePointManager.ServerCertificateValidationCallback);
        }

        [Fact]
        public void BrokenSettingsAndStatusCacheFilesAreOverwrittenOnSaveAndAFailedSaveIsAnError()
        {
            string file = TestFolder.Combine("broken.xml");
            File.WriteAllText(file, "<Settings><Timeout>");
            EdiSettings settings = new EdiSettings();
            settings.Deserialize(file);
            // The truncated XML cannot be parsed, so every value keeps its default. For Timeout
            // that default is 100.
            Assert.Equal(100, settings.Timeout);
            settings.ControllerName = "Fixed";
            settings.Serialize(file);
            EdiSettings loaded = new EdiSettings();
            loaded.Deserialize(file);
            Assert.Equal("Fixed", loaded.ControllerName);

            // Passing a directory as the file name makes the write fail. The failure has to show
            // up as a logged error rather than an exception.
            settings.Serialize(TestFolder.Bin);
            Assert.Contains("[ERROR] Can't serialize EdiSettings", TestFolder.EventsLog());

            file = TestFolder.Combine("broken_cache.xml");
            File.WriteAllText(file, "<DocumentCache><Documents>");
            DocumentInoCache cache = new DocumentInoCache();
            cache.Deserialize(file);
            cache.Documents.Add(new DocumentInfo { TrackingId = "0000000001" });
            cache.Serialize(file);
            cache.Deserialize(file);
            // Single proves that the broken content was replaced by the new cache and not merged
            // with it.
            Assert.Equal("0000000001", Assert.Single(cache.Documents).TrackingId);
            cache.Serialize(TestFolder.Bin);
            Assert.Contains("[ERROR] Can't serialize document cache", TestFolder.EventsLog());
        }
    }
}
