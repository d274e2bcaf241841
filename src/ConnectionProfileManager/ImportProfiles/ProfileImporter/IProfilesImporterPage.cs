/*
 * Declares the page that shows import progress as status text, a percentage string and a progress
 * bar value, together with cancelling, a completion event and storing the backup path.
 */
using System;
using DSUtilities.Templates.Wizard;

namespace ConnectionProfileManager.ImportProfiles.ProfileImporter
{
    public interface IProfilesImporterPage : IPage
    {
        string StatusMessage { get; set; }

        string ProgressPercentage { get; set; }

        void UpdateProgressBarValue( int progressPercent );

        void RaiseImportCompletedEvent();

        void CancelImport();

        event EventHandler<EventArgs> ImportCompleted;

        void StoreBackupPath();
    }
}
