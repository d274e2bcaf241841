/*
 * Mirrors the BackgroundWorker members used for work, progress, completion and cancellation, so
 * importing can be driven through an interface.
 */
using System.ComponentModel;

namespace ConnectionProfileManager.ImportProfiles
{
    public interface IBackgroundWorker
    {
        bool CancellationPending { get; }

        event DoWorkEventHandler DoWork;

        event ProgressChangedEventHandler ProgressChanged;

        event RunWorkerCompletedEventHandler RunWorkerCompleted;

        void ReportProgress( int percentProgress, object userState );

        void RunWorkerAsync();

        void CancelAsync();
    }
}
