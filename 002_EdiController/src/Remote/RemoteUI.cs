using EdiCore.Remote;
using EdiController.Manager;

namespace EdiController.Remote
{
    /// <summary>
    /// Shows the progress of a send/receive pass in the main form through UIManager, whose
    /// setters marshal to the UI thread.
    /// </summary>
    public class RemoteUI : IEdiController
    {
        public void SetStatusMessage(string message)
        {
            UIManager.SetStatusMessage(message);
        }

        public bool IsCanceled()
        {
            return UIManager.IsCanceling;
        }

        public void HideProgress()
        {
            UIManager.HideProgressBar();
        }

        public void NewProgress(int count)
        {
            UIManager.NewProgressBar(count);
        }

        public void StepProgress()
        {
            UIManager.StepProgressBar();
        }
    }
}
