// Starts the stand-in for the remote EDI web service (see EdiWebServer.cs).
using System;

namespace EdiWebService
{
    static class Program
    {
        /// <summary>
        /// Arguments: the service address (default: the one in the connector's settings) and the
        /// accounts file (default: accounts.xml beside the program).
        /// </summary>
        static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : "http://localhost:8080/wsedi/services/platform";
            string data = args.Length > 1 ? args[1] : System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.xml");
            EdiWebServer server = new EdiWebServer(url, data);
            server.Start();
            Console.WriteLine("EDI web service stand-in at {0}, accounts from {1}. Press Enter to stop.", url, data);
            // Started with no input (in the background), it runs until it is killed.
            if (Console.ReadLine() == null)
            {
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            server.Stop();
        }
    }
}
