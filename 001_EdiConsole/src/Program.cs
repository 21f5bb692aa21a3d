/*
 * Logs a start message, calls EdiLogic.Initialize before using EdiLogic.Instance to send and
 * receive everything, then logs completion.
 */
using EdiCore.Logic;
using EdiCore.Utils;

namespace EdiConsole
{
    class Program
    {
        static void Main(string[] args)
        {
            EdiLogger.Info("Running EdiConsole...");
            EdiLogic.Initialize();
            EdiLogic.Instance.SendReceiveAll(true, null);
            EdiLogger.Info("Running EdiConsole... done");
        }
    }
}
