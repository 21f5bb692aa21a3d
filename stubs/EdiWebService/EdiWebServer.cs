// Stand-in for the remote EDI web service, for trying and testing the connector on one machine.
// A SOAP 1.1 server (document/literal, wrapped) that serves the operations the connector calls:
// Send, SendBinary, ListMBAll, Receive, ReceiveBinary, ChangeDocumentStatus, ListPBExAll,
// Relationships and NeedUpdate. Accounts, their relations and pending updates come from a data
// file; mailboxes and statuses are kept in memory while it runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace EdiWebService
{
    public class EdiWebServer
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        private class Account
        {
            public string Password;
            public bool Update;
            public List<string[]> Relations = new List<string[]>(); // direction, type, partner
        }

        private class Document
        {
            public string TrackingId, Sender, Receiver, Type, Version, Standard, Test, ControlNumber, FileName;
            public string Status = "N";
            public bool Acknowledged;
            public DateTime Date = DateTime.Now;
            public byte[] Content;
        }

        private readonly Dictionary<string, Account> _accounts = new Dictionary<string, Account>();
        private readonly List<Document> _documents = new List<Document>();
        private readonly HttpListener _listener = new HttpListener();
        private int _lastTrackingId;

        public EdiWebServer(string url, string dataFile)
        {
            XmlDocument data = new XmlDocument();
            data.Load(dataFile);
            foreach (XmlElement node in data.GetElementsByTagName("account"))
            {
                Account account = new Account();
                account.Password = node.GetAttribute("password");
                account.Update = node.GetAttribute("update") == "true";
                foreach (XmlElement relation in node.GetElementsByTagName("relation"))
                {
                    account.Relations.Add(new string[] { relation.GetAttribute("direction"), relation.GetAttribute("document-type"), relation.GetAttribute("partner") });
                }
                _accounts[node.GetAttribute("user")] = account;
            }
            Uri uri = new Uri(url);
            _listener.Prefixes.Add(string.Format("http://{0}:{1}/", uri.Host, uri.Port));
        }

        public void Start()
        {
            _listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Request failed: " + ex.Message);
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            Stream body = context.Request.InputStream;
            if ((context.Request.Headers["Content-Encoding"] ?? "").Contains("gzip"))
            {
                body = new GZipStream(body, CompressionMode.Decompress);
            }
            XmlDocument request = new XmlDocument();
            request.Load(body);
            XmlElement call = null;
            foreach (XmlNode node in request.GetElementsByTagName("Body", SoapNamespace)[0].ChildNodes)
            {
                if (node is XmlElement)
                {
                    call = (XmlElement)node;
                    break;
                }
            }
            Dictionary<string, string> args = new Dictionary<string, string>();
            foreach (XmlNode node in call.ChildNodes)
            {
                if (node is XmlElement)
                    args[node.LocalName] = node.InnerText;
            }

            string result;
            lock (_documents)
            {
                result = Invoke(call.LocalName, args);
            }
            Console.WriteLine("{0} {1}", call.LocalName, args.ContainsKey("Name") ? args["Name"] : "");

            int status = 200;
            string inner;
            if (result == null)
            {
                status = 500;
                inner = string.Format("<soap:Fault><faultcode>soap:Client</faultcode><faultstring>Unknown operation {0}</faultstring></soap:Fault>", SecurityElement.Escape(call.LocalName));
            }
            else
            {
                inner = string.Format("<{0}Response xmlns=\"{1}\"><{0}Result>{2}</{0}Result></{0}Response>", call.LocalName, call.NamespaceURI, result);
            }
            byte[] answer = Encoding.UTF8.GetBytes(string.Format(
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"{0}\"><soap:Body>{1}</soap:Body></soap:Envelope>", SoapNamespace, inner));
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            if ((context.Request.Headers["Accept-Encoding"] ?? "").Contains("gzip"))
            {
                MemoryStream packed = new MemoryStream();
                using (GZipStream zip = new GZipStream(packed, CompressionMode.Compress, true))
                {
                    zip.Write(answer, 0, answer.Length);
                }
                answer = packed.ToArray();
                context.Response.AddHeader("Content-Encoding", "gzip");
            }
            context.Response.ContentLength64 = answer.Length;
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            context.Response.Close();
        }

        private static string Result(string res, string cnt)
        {
            return string.Format("<res>{0}</res><cnt>{1}</cnt>", res, SecurityElement.Escape(cnt));
        }

        private static string Arg(Dictionary<string, string> args, string name)
        {
            string value;
            return args.TryGetValue(name, out value) ? value : "";
        }

        /// <summary>
        /// The inner XML of the operation's result element, or null for an operation not served.
        /// </summary>
        private string Invoke(string operation, Dictionary<string, string> args)
        {
            string user = Arg(args, "Name");
            Account account;
            bool known = _accounts.TryGetValue(user, out account) && account.Password == Arg(args, "Password");
            string error = known ? null : Result("00000001", "Authentication failed");
            switch (operation)
            {
                case "Send":
                    return error ?? Store(user, Arg(args, "PartnerIln"), Arg(args, "DocumentType"), Arg(args, "DocumentVersion"),
                        Arg(args, "DocumentStandard"), Arg(args, "DocumentTest"), Arg(args, "ControlNumber"), "", Encoding.UTF8.GetBytes(Arg(args, "DocumentContent")));
                case "SendBinary":
                    return error ?? Store(user, Arg(args, "PartnerIln"), Arg(args, "DocumentType"), "", "", "", "", Arg(args, "FileName"), Convert.FromBase64String(Arg(args, "Data")));
                case "ListMBAll":
                    return error ?? ListMailbox(user);
                case "Receive":
                case "ReceiveBinary":
                case "ChangeDocumentStatus":
                    Document document = _documents.Find(d => d.TrackingId == Arg(args, "TrackingId") && d.Receiver == user);
                    if (error != null && operation == "ReceiveBinary")
                        return "<res>00000001</res><fileName>Authentication failed</fileName>";
                    if (error != null)
                        return error;
                    string unknown = string.Format("No document with tracking id \"{0}\"", Arg(args, "TrackingId"));
                    if (operation == "ReceiveBinary")
                        return document == null ? string.Format("<res>00000003</res><fileName>{0}</fileName>", SecurityElement.Escape(unknown))
                            : string.Format("<res>00000000</res><fileName>{0}</fileName><fileData>{1}</fileData>", SecurityElement.Escape(document.FileName), Convert.ToBase64String(document.Content));
                    if (document == null)
                        return Result("00000003", unknown);
                    if (operation == "ChangeDocumentStatus")
                        document.Status = Arg(args, "Status");
                    else if (Arg(args, "ChangeDocumentStatus") != "" && Arg(args, "ChangeDocumentStatus") != "N")
                        document.Status = Arg(args, "ChangeDocumentStatus");
                    return Result("00000000", operation == "ChangeDocumentStatus" ? "" : Encoding.UTF8.GetString(document.Content));
                case "ListPBExAll":
                    return error ?? ListStatuses(user);
                case "Relationships":
                    if (error != null)
                        return error;
                    StringBuilder relations = new StringBuilder("<relations>");
                    foreach (string[] relation in account.Relations)
                    {
                        relations.AppendFormat("<relation><direction>{0}</direction><document-type>{1}</document-type><partner-iln>{2}</partner-iln></relation>", relation[0], relation[1], relation[2]);
                    }
                    return Result("00000000", relations.Append("</relations>").ToString());
                case "NeedUpdate":
                    return error ?? Result("00000000", account.Update ? "true" : "false");
                default:
                    return null;
            }
        }

        /// <summary>
        /// A STATUS document acknowledges the statuses whose tracking ids it lists; any other goes
        /// into the partner's mailbox. Without a partner, the sender's out relation for the type
        /// names it.
        /// </summary>
        private string Store(string user, string partner, string type, string version, string standard, string test, string controlNumber, string fileName, byte[] content)
        {
            if (type == "STATUS")
            {
                XmlDocument response = new XmlDocument();
                response.LoadXml(Encoding.UTF8.GetString(content));
                foreach (XmlNode id in response.GetElementsByTagName("tracking-id"))
                {
                    _documents.FindAll(d => d.Sender == user && d.TrackingId == id.InnerText).ForEach(d => d.Acknowledged = true);
                }
                return Result("00000000", "");
            }
            if (string.IsNullOrEmpty(partner))
            {
                string[] relation = _accounts[user].Relations.Find(r => r[0] == "out" && r[1] == type);
                partner = relation == null ? "" : relation[2];
            }
            if (!_accounts.ContainsKey(partner))
            {
                return Result("00000007", string.Format("No partner \"{0}\" for \"{1}\" document of \"{2}\"", partner, type, user));
            }
            Document document = new Document();
            document.TrackingId = string.Format("{0:D10}", ++_lastTrackingId);
            document.Sender = user;
            document.Receiver = partner;
            document.Type = type;
            document.Version = version;
            document.Standard = standard;
            document.Test = test;
            document.ControlNumber = controlNumber;
            document.FileName = fileName;
            document.Content = content;
            _documents.Add(document);
            return Result("00000000", document.TrackingId);
        }

        private string ListMailbox(string user)
        {
            StringBuilder list = new StringBuilder("<document-list>");
            foreach (Document d in _documents.FindAll(x => x.Receiver == user && x.Status == "N"))
            {
                list.Append("<document-info>");
                Element(list, "partner-iln", d.Sender);
                Element(list, "tracking-id", d.TrackingId);
                Element(list, "document-type", d.Type);
                Element(list, "document-version", d.Version);
                Element(list, "document-standard", d.Standard);
                Element(list, "document-test", d.Test);
                Element(list, "document-status", d.Status);
                Element(list, "document-number", d.TrackingId);
                Element(list, "document-date", d.Date.ToString("yyyy-MM-dd"));
                Element(list, "document-control-number", d.ControlNumber);
                Element(list, "receive-date", d.Date.ToString("yyyy-MM-dd HH:mm:ss"));
                Element(list, "file-name", d.FileName);
                list.Append("</document-info>");
            }
            return Result("00000000", list.Append("</document-list>").ToString());
        }

        private string ListStatuses(string user)
        {
            List<Document> sent = _documents.FindAll(d => d.Sender == user && !d.Acknowledged);
            if (sent.Count == 0)
            {
                return Result("00000008", "No new statuses");
            }
            StringBuilder list = new StringBuilder("<document-status-response>");
            foreach (Document d in sent)
            {
                list.Append("<document-status-item>");
                Element(list, "document-type", d.Type);
                Element(list, "tracking-id", d.TrackingId);
                Element(list, "status", d.Status);
                list.Append("</document-status-item>");
            }
            return Result("00000000", list.Append("</document-status-response>").ToString());
        }

        private static void Element(StringBuilder builder, string name, string value)
        {
            builder.AppendFormat("<{0}>{1}</{0}>", name, SecurityElement.Escape(value ?? ""));
        }
    }
}
