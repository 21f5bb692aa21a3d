namespace EdiCore.Remote
{
    /// <summary>
    /// What the send/receive pass reports to a window while it runs, and asks it about cancelling.
    /// </summary>
    public interface IEdiController
    {
        void SetStatusMessage(string message);
        bool IsCanceled();
        void HideProgress();
        void NewProgress(int count);
        void StepProgress();
    }
}
