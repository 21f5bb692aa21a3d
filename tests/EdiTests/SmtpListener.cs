/*
 * Serves a single SMTP session on a free loopback port, on a background thread started by the
 * constructor. It waits a given delay before its greeting, answers each command with a fixed reply
 * code, and keeps the lines sent after DATA. Received waits for the session to end before
 * returning those lines, and Dispose stops the listener.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace EdiTests
{
    /// <summary>
    /// A local SMTP listener that takes one mail and keeps its text.
    /// </summary>
    public class SmtpListener : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port; Port reads the port it chose once the
        /// listener has started.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Locked because the Serve thread appends to it while Received reads it.
        /// </summary>
        private readonly StringBuilder _received = new StringBuilder();
        private readonly Thread _thread;
        private readonly int _greetingDelay;

        /// <summary>
        /// The greeting comes after greetingDelay milliseconds, as from a slow server.
        /// </summary>
        public SmtpListener(int greetingDelay)
        {
            _greetingDelay = greetingDelay;
            _listener.Start();
            _thread = new Thread(Serve);
            // A background thread does not keep the process alive if no client ever connects.
            _thread.IsBackground = true;
            _thread.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        public string Received
        {
            get
            {
                // Waits at most 5 s; if the session is still open, it returns whatever has arrived
                // so far.
                _thread.Join(5000);
                lock (_received) return _received.ToString();
            }
        }

        private void Serve()
        {
            try
            {
                // Accepts only one client; after that session ends, the thread exits.
                using (TcpClient client = _listener.AcceptTcpClient())
                {
                    StreamReader reader = new StreamReader(client.GetStream());
                    StreamWriter writer = new StreamWriter(client.GetStream());
                    // Flushes each reply at once, so the client never waits on buffered text.
                    writer.AutoFlush = true;
                    Thread.Sleep(_greetingDelay);
                    writer.Write("220 localhost\r\n");
                    bool data = false;
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (data)
                        {
                            // A lone "." ends the message; other lines are stored as they arrive,
                            // without removing dot-stuffing.
                            if (line == ".")
                            {
                                data = false;
                                writer.Write("250 OK\r\n");
                            }
                            else
                            {
                                lock (_received) _received.AppendLine(line);
                            }
                        }
                        else if (line.StartsWith("DATA"))
                        {
                            data = true;
                            writer.Write("354 Go on\r\n");
                        }
                        else if (line.StartsWith("QUIT"))
                        {
                            writer.Write("221 Bye\r\n");
                            return;
                        }
                        else
                        {
                            // Any other command, such as EHLO, MAIL FROM or RCPT TO, gets 250.
                            writer.Write("250 OK\r\n");
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stopping the listener makes a pending AcceptTcpClient throw, and Serve's empty catch
        /// ends the thread quietly.
        /// </summary>
        public void Dispose()
        {
            _listener.Stop();
        }
    }
}
