/*
 * Runs a local EdiWebServer on a free loopback port the first time Url is read. The server has two
 * accounts, A and B, that list each other as partners. Connection builds a connection for either
 * account and also points the shared EdiLogic.Instance import, status and backup paths at folders
 * named after the test. Because those paths are global, Connection has to be called immediately
 * before Pass for the same folder. Pass reaches EdiLogic's private getService and sendReceive
 * through reflection.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using EdiCore.Logic;
using EdiCore.Settings;
using EdiWebService;

namespace EdiTests
{
    /// <summary>
    /// Starts the web service stand-in with two accounts that are each other's partners, and runs
    /// EdiLogic's send/receive pass for one connection behind the licence check, as
    /// SendReceiveAll does for a licensed one.
    /// </summary>
    public static class PassHelper
    {
        public const string UserA = "5900000000001";
        public const string UserB = "5900000000002";
        private static string _url;

        public static string Url
        {
            get
            {
                // Only the first read starts the server. Every later read returns the same
                // address.
                if (_url == null)
                {
                    // Binding to port 0 lets the system pick a free port. The probe is stopped
                    // straight away so that the server can bind to that same port.
                    TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                    probe.Start();
                    int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                    probe.Stop();
                    _url = string.Format("http://localhost:{0}/wsedi/services/platform", port);
                    string accounts = TestFolder.Combine("accounts.xml");
                    // A sends ORDERS to B and receives INVOIC from B, and B receives ORDERS from
                    // A. Only A has update='true'. The relation test expects exactly these types.
                    File.WriteAllText(accounts,
                        "<accounts><account user='" + UserA + "' password='pa' update='true'>" +
                        "<relation direction='out' document-type='ORDERS' partner='" + UserB + "'/><relation direction='in' document-type='INVOIC' partner='" + UserB + "'/></account>" +
                        "<account user='" + UserB + "' password='pb'><relation direction='in' document-type='ORDERS' partner='" + UserA + "'/></account></accounts>");
                    new EdiWebServer(_url, accounts).Start();
                }
                return _url;
            }
        }

        /// <summary>
        /// A connection of account A or B whose folders lie under the test folder's name.
        /// </summary>
        public static ConnectionSettings Connection(string user, string folder)
        {
            ConnectionSettings connection = new ConnectionSettings();
            connection.Name = folder;
            connection.Address = Url;
            connection.Credentials.User = user;
            // These passwords match those written into accounts.xml for each account.
            connection.Credentials.Password = user == UserA ? "pa" : "pb";
            connection.ExportPath = TestFolder.Combine(folder, "export");
            // Status fetching is off by default, so a plain pass only sends and receives. Tests
            // that need statuses turn it back on.
            connection.GetStatuses = false;
            EdiSettings settings = EdiLogic.Instance.Settings;
            settings.Paths.ImportPath = TestFolder.Combine(folder, "import");
            settings.Paths.StatusPath = TestFolder.Combine(folder, "status");
            settings.Paths.BackupPath = TestFolder.Combine(folder, "backup");
            return connection;
        }

        /// <summary>
        /// getService builds the service object from the connection's address and the shared proxy
        /// settings. sendReceive then runs with that object, and its last argument is left null.
        /// </summary>
        public static void Pass(ConnectionSettings connection)
        {
            EdiLogic logic = EdiLogic.Instance;
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            object service = typeof(EdiLogic).GetMethod("getService", flags).Invoke(logic, new object[] { connection });
            typeof(EdiLogic).GetMethod("sendReceive", flags).Invoke(logic, new object[] { connection, service, null });
        }

        public static string Order(string number)
        {
            // This builds a minimal order with sender A and receiver B. Tests read the OrderNumber
            // back from the files B imports.
            return "<Document-Order><Order-Header><OrderNumber>" + number + "</OrderNumber></Order-Header>" +
                "<Document-Parties><Sender><ILN>" + UserA + "</ILN></Sender><Receiver><ILN>" + UserB + "</ILN></Receiver></Document-Parties></Document-Order>";
        }
    }
}
