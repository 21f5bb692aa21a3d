/*
 * Runs whole send/receive passes against the local server and checks the files, logs and mail each
 * pass produces. Every test shares the server's mailboxes and EdiLogic.Instance, so assertions
 * allow for documents left by other tests, and settings that a test changes are restored by the
 * constructor or in finally. Each scenario calls PassHelper.Connection first, which both builds
 * the connection and moves the global import, status and backup folders to that test's own folder.
 */
using System.IO;
using System.Linq;
using System.Xml;
using EdiCore.Data;
using EdiCore.Logic;
using EdiCore.Utils;
using EdiCore.WebService;
using EdiCore.Settings;
using Xunit;

namespace EdiTests
{
    public class PassTests
    {
        public PassTests()
        {
            Directory.SetCurrentDirectory(TestFolder.Bin);
            // Error mail is turned off before every test because the wrong password test switches
            // it on in the shared SMTP settings.
            EdiLogic.Instance.Settings.SMTP.SendError = false;
        }

        [Fact]
        public void DocumentsGoFromTheExportOfAToTheImportOfBAndTheirStatusesBack()
        {
            ConnectionSettings a = PassHelper.Connection(PassHelper.UserA, "xmlA");
            Directory.CreateDirectory(a.ExportPath);
            File.WriteAllText(Path.Combine(a.ExportPath, "order1.xml"), PassHelper.Order("1"));
            File.WriteAllText(Path.Combine(a.ExportPath, "order2.xml"), PassHelper.Order("2"));
            PassHelper.Pass(a);
            // Sent files leave the export folder and are kept under backup/export of the same test
            // folder.
            Assert.Empty(Directory.GetFiles(a.ExportPath));
            Assert.Equal(2, Directory.GetFiles(TestFolder.Combine("xmlA", "backup", "export")).Length);

            ConnectionSettings b = PassHelper.Connection(PassHelper.UserB, "xmlB");
            PassHelper.Pass(b);
            // The mailbox of B may hold documents of other tests as well.
            string[] received = Directory.GetFiles(TestFolder.Combine("xmlB", "import"));
            string[] numbers = received.Select(f => { XmlDocument doc = new XmlDocument(); doc.Load(f); return doc.GetElementsByTagName("OrderNumber")[0].InnerText; }).ToArray();
            Assert.Contains("1", numbers);
            Assert.Contains("2", numbers);
            // Every imported file also gets a copy in the backup folder, so the two counts must be
            // equal.
            Assert.Equal(received.Length, Directory.GetFiles(TestFolder.Combine("xmlB", "backup")).Length);

            // A second pass must not fetch the same documents again, so the number of files in
            // import stays unchanged.
            PassHelper.Pass(b);
            Assert.Equal(received.Length, Directory.GetFiles(TestFolder.Combine("xmlB", "import")).Length);

            // A fresh Connection call moves the global paths back to xmlA's folders after B's
            // passes changed them.
            a = PassHelper.Connection(PassHelper.UserA, "xmlA");
            a.SendFiles = a.ReceiveFiles = false;
            a.GetStatuses = true;
            PassHelper.Pass(a);
            // The status folder is found by replacing "export" in the export path. Exactly one
            // ORDER_OUT file is expected, holding at least two R statuses, one for each order
            // sent.
            string status = Assert.Single(Directory.GetFiles(a.ExportPath.Replace("export", "status"), "ORDER_OUT_*.xml"));
            Assert.True(Regex(File.ReadAllText(status), "<status>R</status>") >= 2);
            // The statuses were already collected, so the next pass only logs that nothing is new.
            PassHelper.Pass(a);
            Assert.Contains("There is no new statuses.", TestFolder.EventsLog());
        }

        [Fact]
        public void FilesOfAnOutgoingTypeAreSentAsBinariesAndReceivedAsBytesOrText()
        {
            ConnectionSettings a = PassHelper.Connection(PassHelper.UserA, "binA");
            string outgoing = TestFolder.Combine("binA", "orders");
            Directory.CreateDirectory(outgoing);
            a.DocumentTypes = new OutDocumentTypeCollection();
            // The mask is a regular expression matched against file names, so note1.txt is sent
            // and skip.dat is left where it is.
            a.DocumentTypes.Add(new OutDocumentTypeSettings { DocumentType = "ORDERS", Path = outgoing, Mask = "\\.txt$" });
            File.WriteAllBytes(Path.Combine(outgoing, "note1.txt"), new byte[] { 1, 2, 250, 0 });
            File.WriteAllText(Path.Combine(outgoing, "skip.dat"), "not matched");
            PassHelper.Pass(a);
            Assert.Equal(new[] { "skip.dat" }, Directory.GetFiles(outgoing).Select(Path.GetFileName).ToArray());

            ConnectionSettings b = PassHelper.Connection(PassHelper.UserB, "binB");
            // In binary mode the received bytes are written unchanged and compared byte for byte
            // below.
            b.ReceiveInBinaryMode = true;
            PassHelper.Pass(b);
            Assert.Equal(new byte[] { 1, 2, 250, 0 }, File.ReadAllBytes(TestFolder.Combine("binB", "import", "note1.txt")));

            // Connection returns a new connection without document types, so the outgoing type is
            // added again.
            a = PassHelper.Connection(PassHelper.UserA, "binA");
            a.DocumentTypes = new OutDocumentTypeCollection();
            a.DocumentTypes.Add(new OutDocumentTypeSettings { DocumentType = "ORDERS", Path = outgoing, Mask = "\\.txt$" });
            File.WriteAllText(Path.Combine(outgoing, "note2.txt"), "plain text");
            PassHelper.Pass(a);
            b = PassHelper.Connection(PassHelper.UserB, "binB");
            b.DocumentInTypes = new InDocumentTypeCollection();
            // The ^note2 incoming type sends this file to binB/orders instead of the import
            // folder. Binary mode is off for this connection, so the content is written as text.
            b.DocumentInTypes.Add(new InDocumentTypeSettings { DocumentType = "ORDERS", Path = TestFolder.Combine("binB", "orders"), Mask = "^note2" });
            PassHelper.Pass(b);
            Assert.Equal("plain text", File.ReadAllText(TestFolder.Combine("binB", "orders", "note2.txt")));
        }

        [Fact]
        public void CachedStatusChangesAreRetriedAndKeptUntilTheyWork()
        {
            EDIService service = new EDIService();
            service.Url = PassHelper.Url;
            // The document is placed in B's mailbox directly through EDIService. The cnt field
            // holds its tracking id.
            RetRes sent = service.Send(PassHelper.UserA, "pa", PassHelper.UserB, "ORDER", "", "", "", "", PassHelper.Order("9"), 100);
            DocumentInoCache cache = new DocumentInoCache();
            // One entry refers to a real document and the other to an id the server does not know.
            cache.Documents.Add(new DocumentInfo { TrackingId = sent.cnt, Receiver = PassHelper.UserB });
            cache.Documents.Add(new DocumentInfo { TrackingId = "0099999999", Receiver = PassHelper.UserB });
            cache.Serialize(TestFolder.Combine("status_cache.xml"));

            ConnectionSettings b = PassHelper.Connection(PassHelper.UserB, "cacheB");
            b.SendFiles = b.ReceiveFiles = false;
            // Sending, receiving and status fetching are all off, yet the pass still works through
            // the cached status changes in status_cache.xml.
            PassHelper.Pass(b);

            cache.Deserialize(TestFolder.Combine("status_cache.xml"));
            // The change that worked is removed from the cache and the unknown id is kept for the
            // next pass.
            Assert.Equal("0099999999", Assert.Single(cache.Documents).TrackingId);
            // The sent document has left B's mailbox list, which shows the cached change was
            // applied.
            Assert.DoesNotContain(sent.cnt, service.ListMBAll(PassHelper.UserB, "pb").cnt);
            Assert.Contains("No document with tracking id \"0099999999\"", TestFolder.EventsLog());
            // The cache file is deleted so that later passes in the same folder do not retry these
            // entries.
            File.Delete(TestFolder.Combine("status_cache.xml"));
        }

        [Fact]
        public void AWrongPasswordIsLoggedNotifiedAndMailed()
        {
            // Port 0 gives the listener a free port, which is read back from smtp.Port.
            using (SmtpListener smtp = new SmtpListener(0))
            {
                // SendError is left on after this test. The constructor turns it off again before
                // the next one.
                EdiLogic.Instance.Settings.SMTP.SendError = true;
                EdiLogic.Instance.Settings.SMTP.Host = "127.0.0.1";
                EdiLogic.Instance.Settings.SMTP.Port = smtp.Port;
                EdiLogic.Instance.Settings.SMTP.From = "connector@localhost";
                EdiLogic.Instance.Settings.SMTP.ErrorEmail = "admin@localhost";
                ConnectionSettings b = PassHelper.Connection(PassHelper.UserB, "wrongB");
                // Only the password is wrong and sending is off, so the failure comes from the
                // receive step alone.
                b.Credentials.Password = "wrong";
                b.SendFiles = false;
                PassHelper.Pass(b);

                // A single authentication failure must appear in three places: the events log, a
                // notify file in Logs, and an email with the account in the subject.
                Assert.Contains("[ERROR][" + PassHelper.UserB + "] Authentication error", TestFolder.EventsLog());
                string[] notes = Directory.GetFiles(TestFolder.Logs, "*notify.txt");
                Assert.Contains(notes, n => File.ReadAllText(n).Contains("[" + PassHelper.UserB + "] Authentication failed"));
                Assert.Contains("Subject: EdiConnector error [" + PassHelper.UserB + "]", smtp.Received);
                // Notify files are deleted so that later tests do not match old ones.
                foreach (string note in notes)
                    File.Delete(note);
            }
        }

        [Fact]
        public void RelationsComeFromTheWebServiceByDirection()
        {
            ConnectionSettings a = PassHelper.Connection(PassHelper.UserA, "relA");
            // Both relations come from accounts.xml, one for each direction.
            Assert.Equal("ORDERS", Assert.Single(EdiLogic.Instance.GetOutRelations(a)).DocumentType);
            Assert.Equal("INVOIC", Assert.Single(EdiLogic.Instance.GetInRelations(a)).DocumentType);
        }

        [Fact]
        public void AnAutomaticallyDetectedProxyIsTheSystemProxy()
        {
            ConnectionSettings a = PassHelper.Connection(PassHelper.UserA, "proxyA");
            // This address is never contacted. It is only the target passed to GetProxy.
            a.Address = "http://edi.example/wsedi/services/platform";
            ProxySettings proxy = EdiLogic.Instance.Settings.Proxy;
            proxy.UseProxy = proxy.AutomaticallyDetect = true;
            System.Environment.SetEnvironmentVariable("http_proxy", "http://proxy.example:3128");
            try
            {
                object service = typeof(EdiLogic).GetMethod("getService", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(EdiLogic.Instance, new object[] { a });
                // With automatic detection on, the proxy found for the address must be the one
                // taken from the http_proxy environment variable.
                Assert.Equal(new System.Uri("http://proxy.example:3128"), ((EDIService)service).Proxy.GetProxy(new System.Uri(a.Address)));
            }
            finally
            {
                // The environment variable and the proxy flags are process-wide, so they are reset
                // even if the assertion fails.
                System.Environment.SetEnvironmentVariable("http_proxy", null);
                proxy.UseProxy = proxy.AutomaticallyDetect = false;
            }
        }

        [Fact]
        public void StartingTheUpdateServiceFailsWithoutAServiceManagerAndIsLogged()
        {
            // Starting the service is expected to fail here and to be logged as an error, not
            // thrown.
            EdiLogic.Instance.StartUpdateService();
            Assert.Contains("[ERROR] Can't start EdiUpdate service", TestFolder.EventsLog());
        }

        [Fact]
        public void ImportPathFollowsTheFirstMatchingIncomingType()
        {
            InDocumentTypeCollection types = new InDocumentTypeCollection();
            types.Add(new InDocumentTypeSettings { DocumentType = "ORDERS" });
            types.Add(new InDocumentTypeSettings { DocumentType = "ORDERS", Mask = "^x", Path = "xfolder" });
            types.Add(new InDocumentTypeSettings { DocumentType = "ORDERS", Mask = "^y" });
            types.Add(new InDocumentTypeSettings { DocumentType = "INVOIC", Path = "invoices" });
            bool byType = true, byAccount = true;
            // For y1.xml no entry supplies a path, so the default "import" comes back and both ref
            // flags stay true.
            Assert.Equal("import", EdiFiles.GetImportPath(types, "y1.xml", "ORDERS", "import", ref byType, ref byAccount));
            Assert.True(byType && byAccount);
            // x1.xml takes the path of the ^x entry, and both flags are cleared. The flags are
            // passed by ref and never reset, so the later calls start from false.
            Assert.Equal("xfolder", EdiFiles.GetImportPath(types, "x1.xml", "ORDERS", "import", ref byType, ref byAccount));
            Assert.False(byType || byAccount);
            // The INVOIC entry has no mask, so its path is used whatever the file name is.
            Assert.Equal("invoices", EdiFiles.GetImportPath(types, "any", "INVOIC", "import", ref byType, ref byAccount));
            // z1.xml matches no mask, so the default path is returned.
            Assert.Equal("import", EdiFiles.GetImportPath(types, "z1.xml", "ORDERS", "import", ref byType, ref byAccount));
        }

        /// <summary>
        /// The method's name hides the Regex type inside this class, which is why the type is fully
        /// qualified. It counts the matches of the pattern in the text.
        /// </summary>
        private static int Regex(string text, string pattern)
        {
            return System.Text.RegularExpressions.Regex.Matches(text, pattern).Count;
        }
    }
}
