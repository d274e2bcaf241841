/*
 * Runs a profile import on a background worker and reports its progress to the page. When the page
 * is shown, handlers for DoWork, ProgressChanged and RunWorkerCompleted are attached and the
 * worker is started. The work optionally removes the existing profiles first and then adds each
 * selected profile. Each removal or addition adds an equal share of 100 to a running total, which
 * is reported together with a status text. The progress and completion handlers write the status,
 * bar value and percentage text to the page. Completion then raises the page's completed event and
 * stores the backup path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DSUtilities;
using Localization;
using TransferProfiles;

namespace ConnectionProfileManager.ImportProfiles.ProfileImporter
{
    /// <summary>
    /// Handles page logic for IProfilesImporterPage.
    /// </summary>
    public sealed class ProfilesImporterPageLogic
    {
        // Fields -----------------------------------------------------

        private readonly IProfilesImporterPage _page;
        private readonly IBackgroundWorker _backgroundWorker;

        private readonly IProfileManager _profileManager;

        // Variable to track the progress bar value.
        private double _totalProgressValue = 0;

        // Constructors -----------------------------------------------

        /// <summary>
        /// Initializes a new instance of the <see cref="ProfilesImporterPageLogic"/>
        /// </summary>
        /// <param name="profilesImporterPage">The related <see cref="IProfilesImporterPage"/> instance.</param>
        /// <param name="backgroundWorker">The related <see cref="IBackgroundWorker"/> instance.</param>
        /// <param name="profileManager">The related <see cref="IProfileManager"/> instance.</param>
        public ProfilesImporterPageLogic(
            IProfilesImporterPage profilesImporterPage,
            IBackgroundWorker backgroundWorker,
            IProfileManager profileManager)
        {
            _page = profilesImporterPage;
            _backgroundWorker = backgroundWorker;
            _profileManager = profileManager;
        }

        // Methods ----------------------------------------------------

        /// <summary>
        /// Performs tasks when page is shown.
        /// </summary>
        public void PageShown()
        {
            // All three handlers must be attached before RunWorkerAsync so that the first progress
            // report and the completion are not missed.
            _backgroundWorker.DoWork += AddBackgroundWorkerBehavior;

            _backgroundWorker.ProgressChanged += BackgroundWorkerProgressChanged;
            _backgroundWorker.RunWorkerCompleted += BackgroundWorkerRunWorkerCompleted;

            _backgroundWorker.RunWorkerAsync();
        }

        private void AddBackgroundWorkerBehavior(object sender, DoWorkEventArgs e)
        {
            // The weight is computed once, before any removal, because the calculation reads the
            // current number of existing profiles, and that number drops as profiles are removed.
            var singleProcessingWeight = CalculateSingleProcessingWeight();

            if (ImportWizardData.ShouldRemovePreviousProfiles)
            {
                RemovePreviousProfiles(singleProcessingWeight);
            }

            ImportSelectedProfiles(singleProcessingWeight);
        }

        private void ImportSelectedProfiles(double singleProcessingWeight)
        {
            // TakeWhile is lazy, so CancellationPending is checked as the foreach pulls each
            // profile. A profile already being added finishes, and the remaining profiles are
            // skipped.
            var profilesProcessed = ImportWizardData.ProfilesToImport.TakeWhile(
                p => !ShouldCancelImport());

            foreach (var profile in profilesProcessed)
            {
                AddProfile(profile, singleProcessingWeight);
            }
        }

        private double CalculateSingleProcessingWeight()
        {
            if (ImportWizardData.ShouldRemovePreviousProfiles)
            {
                // For example, 3 existing and 5 selected profiles give 100/8 = 12.5 per step, and
                // the 8 steps sum to 100. With nothing to count, this double division gives
                // infinity instead of throwing, and no step then uses the value.
                return 100.0d / (_profileManager.TransferProfiles.Count() + ImportWizardData.ProfilesToImport.Count);
            }
            else
            {
                return 100.0d / ImportWizardData.ProfilesToImport.Count;
            }
        }

        private void RemovePreviousProfiles(double singleProcessingWeight)
        {
            // The profiles are copied into a list first so that the removals inside the loop do
            // not change the sequence being enumerated.
            var allProfiles = new List<ITransferProfile>(_profileManager.TransferProfiles);
            var profilesProcessed = allProfiles.TakeWhile(
                p => !ShouldCancelImport());

            foreach (var profile in profilesProcessed)
            {
                RemoveProfile(profile, singleProcessingWeight);
            }
        }

        private bool ShouldCancelImport()
        {
            return _backgroundWorker.CancellationPending;
        }

        private void RemoveProfile(ITransferProfile profile, double singleProcessingWeight)
        {
            // Set processing value
            _totalProgressValue += singleProcessingWeight;
            // The total is raised before the removal runs, so a step shows as done when it starts.
            // The cast truncates, so 12.5 is reported as 12 and 37.5 as 37, while 25 is reported
            // exactly.
            _backgroundWorker.ReportProgress((int)_totalProgressValue, String.Format(LocalizedStrings.RemovingProfileStatus(), profile.Name));

            _profileManager.RemoveProfile(profile.ProfileGuid);
        }

        private void AddProfile(ITransferProfile profile, double singleProcessingWeight)
        {
            // Set processing value
            _totalProgressValue += singleProcessingWeight;
            _backgroundWorker.ReportProgress((int)_totalProgressValue, String.Format(LocalizedStrings.ImportingProfileStatus(), profile.Name));

            // Handle case when we should NOT delete already existing profile, but current exists
            if (!ImportWizardData.ShouldRemovePreviousProfiles)
            {           
                // Renaming only happens when existing profiles are kept. It changes the Name on
                // the instance held in ProfilesToImport itself.
                if (_profileManager.ProfileWithSameNameAlreadyExists(profile.Name))
                {
                    profile.Name = _profileManager.GetProfileNameWithSequence(profile.Name);
                }
            }

            // Add profile with new GUID (since we might want to override the profile or add twice the same profile)
            _profileManager.AddProfile(profile.Duplicate());
        }

        private void BackgroundWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The cast relies on the worker passing the formatted status string as the UserState
            // in ReportProgress.
            var status = (string) e.UserState;
            _page.StatusMessage = status;
            UpdateProgressInformation(e.ProgressPercentage);
        }

        private void UpdateProgressInformation(int progressValue)
        {
            _page.UpdateProgressBarValue(progressValue);
            // The percentage text is built from a resource format string with the truncated
            // integer value.
            _page.ProgressPercentage = String.Format(Properties.Resources.ProgressPercentageFormat, progressValue);
        }

        /// <summary>
        /// The completed event and the backup-path store run in every outcome, whether the import
        /// succeeded, failed or was cancelled.
        /// </summary>
        private void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Forces the bar to 100 even after a cancel. After an error the bar stays where it
            // stopped and the error is shown in place of the count.
            if (e.Error != null)
            {
                _page.StatusMessage = e.Error.Message;
            }
            else
            {
                UpdateProgressInformation(100);
                // The message uses the number of selected profiles, not the number actually
                // processed, so after a cancel it still shows the full count.
                UpdateStatus();
            }
            _page.RaiseImportCompletedEvent();

            _page.StoreBackupPath();            
        }

        private void UpdateStatus()
        {
            _page.StatusMessage = CreateStatusMessage();
        }

        private static string CreateStatusMessage()
        {
            return string.Format(LocalizedStrings.ImportedProfilesCount(), ImportWizardData.ProfilesToImport.Count);
        }

        /// <summary>
        /// Cancels the import.
        /// </summary>
        public void CancelImport()
        {
            // This only sets a request flag. The import stops at the next check in
            // ImportSelectedProfiles or RemovePreviousProfiles, and completion still runs.
            _backgroundWorker.CancelAsync();
        }
    }
}
