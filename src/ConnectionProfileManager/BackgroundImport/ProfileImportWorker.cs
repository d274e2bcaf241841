/*
 * Adapts the framework BackgroundWorker to IBackgroundWorker by explicitly implementing each
 * interface member and forwarding it to the inherited member of the same name, so code holding
 * only the interface drives a real background worker.
 */
using System.ComponentModel;
using ConnectionProfileManager.ImportProfiles;

namespace ConnectionProfileManager.BackgroundImport
{
    public sealed class ProfileImportWorker : System.ComponentModel.BackgroundWorker, IBackgroundWorker
    {
        bool IBackgroundWorker.CancellationPending
        {
            // Explicit members aren't reachable through this on the class type, so
            // this.CancellationPending binds to the inherited property and doesn't recurse; the
            // event and method forwards below rely on the same rule.
            get { return this.CancellationPending; }
        }

        event DoWorkEventHandler IBackgroundWorker.DoWork
        {
            add { this.DoWork += value; }
            remove { this.DoWork -= value; }
        }

        event ProgressChangedEventHandler IBackgroundWorker.ProgressChanged
        {
            add { this.ProgressChanged += value; }
            remove { this.ProgressChanged -= value; }
        }

        event RunWorkerCompletedEventHandler IBackgroundWorker.RunWorkerCompleted
        {
            add { this.RunWorkerCompleted += value; }
            remove { this.RunWorkerCompleted -= value; }
        }

        void IBackgroundWorker.ReportProgress(int percentProgress, object state) { this.ReportProgress(percentProgress, state); }

        void IBackgroundWorker.RunWorkerAsync() { this.RunWorkerAsync(); }

        void IBackgroundWorker.CancelAsync() { this.CancelAsync(); }
    }
}
