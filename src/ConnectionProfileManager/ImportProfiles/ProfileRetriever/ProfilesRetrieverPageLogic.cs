/*
 * Drives the wizard page that imports transfer profiles from a backup file. OnPageShown marks the
 * page as checking, empties its list and starts the background worker. The worker's DoWork handler
 * calls the retriever with the backup path held in the static ImportWizardData. The completion
 * handler then either shows an error banner or fills the page with the retrieved profiles and sets
 * the page status. ValidatePage writes the checked profiles and the remove-previous choice back
 * into ImportWizardData.
 */
namespace ConnectionProfileManager.ImportProfiles.ProfileRetriever
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using ConnectionProfileManager.Properties;
    using DSUtilities.Templates.Wizard;
    using FtpTransferCore.ClientSettings;
    using OldDataImporter.Afm5XAndOlderDataImporter;
    using TransferProfiles;

    public sealed class ProfilesRetrieverPageLogic
    {
        private readonly IProfilesRetrieverPage profilesRetrieverPage;
        private readonly IBackgroundWorker backgroundWorker;
        private readonly IProfilesRetriever profilesRetriever;
        private readonly IProfileManager profileManager;

        public ProfilesRetrieverPageLogic(
            IProfilesRetrieverPage page,
            IBackgroundWorker backgroundWorker,
            IProfilesRetriever profilesRetriever,
            IProfileManager profileManager)
        {
            this.profilesRetrieverPage = page;
            this.backgroundWorker = backgroundWorker;
            this.profilesRetriever = profilesRetriever;
            this.profileManager = profileManager;

            // Handlers are attached once here, so every RunWorkerAsync started by OnPageShown
            // reuses the same DoWork and completion handlers.
            this.SetEvents();
        }

        private void SetEvents()
        {
            this.backgroundWorker.DoWork += this.OnBackgroundWorkerStarted;
            this.backgroundWorker.RunWorkerCompleted += this.OnBackgroundWorkerCompleted;
        }

        public void OnPageShown()
        {
            // Checking is raised before the work starts, and every path of the completion handler
            // replaces it with Complete or Incomplete.
            this.profilesRetrieverPage.RaisePageStatusChangedEvent(PageStatus.Checking);
            // Clearing first means profiles from an earlier showing of the page are not left in
            // the list.
            this.ClearProfiles();
            this.profilesRetrieverPage.ShowBannerMessage(
                Resources.LabelRetrievingHostListMessage);
            this.backgroundWorker.RunWorkerAsync();
        }

        private void ClearProfiles()
        {
            this.profilesRetrieverPage.ClearErrorProvider();
            this.profilesRetrieverPage.ClearAllProfiles();
            this.profilesRetrieverPage.IsRemoveAddedProfilesCheckboxEnabled = false;
        }

        /// <summary>
        /// Runs on the worker thread. The result goes back through e.Result, and an exception
        /// thrown by Retrieve reaches the completion handler as e.Error.
        /// </summary>
        private void OnBackgroundWorkerStarted(object sender, DoWorkEventArgs e)
        {
            e.Result = this.profilesRetriever.Retrieve(
                ImportWizardData.BackupFileFullName);
        }

        private void OnBackgroundWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A corrupted backup gets its own message; any other error, such as a missing or
            // unreadable file, is shown as it is, since reading e.Result would throw it again.
            if (this.FileIsCorrupted(e.Error))
            {
                this.ShowCorruptedFileError();
                return;
            }

            if (e.Error != null)
            {
                this.profilesRetrieverPage.ShowBannerMessage(e.Error.Message, Color.Red);
                this.profilesRetrieverPage.RaisePageStatusChangedEvent(PageStatus.Incomplete);
                return;
            }

            ProfilesRetrieveResult retrieveResult = (ProfilesRetrieveResult)e.Result;
            List<ITransferProfile> importedProfiles = retrieveResult.ImportedProfiles;

            // Profiles must be added before the checks below, because AnyProfileWasImported counts
            // the page's list rather than the retrieved list.
            this.AddProfilesToWizard(importedProfiles);

            // Removing earlier profiles only makes sense when both sides are non-empty. For
            // example, 3 existing and 2 imported enable the checkbox, while 0 existing or 0
            // imported leave it disabled.
            this.profilesRetrieverPage.IsRemoveAddedProfilesCheckboxEnabled =
                this.ThereAreAlreadyProfiles()
                && this.AnyProfileWasImported();

            if (this.AnyProfileWasImported())
            {
                this.SelectProfiles();
            }
            else
            {
                this.profilesRetrieverPage.RaisePageStatusChangedEvent(
                    PageStatus.Incomplete);
            }

            // The warning about automated profiles is decided in
            // ShowIgnoredAutomatedProfilesMessage, which shows it only when the list stayed empty.
            if (retrieveResult.AnyAutomatedProfileFound)
            {
                this.ShowIgnoredAutomatedProfilesMessage();
            }
        }

        /// <summary>
        /// Only this exception type counts as corruption. A null or any other exception returns
        /// false, so a successful run falls through to the plain error check.
        /// </summary>
        private bool FileIsCorrupted(Exception error)
        {
            return error is BackupFileCorruptedException;
        }

        /// <summary>
        /// Marks the page Incomplete and keeps the remove-previous checkbox off, as the plain error
        /// path does.
        /// </summary>
        private void ShowCorruptedFileError()
        {
            this.ShowCorruptedFileErrorOnScreen();
            this.profilesRetrieverPage.IsRemoveAddedProfilesCheckboxEnabled = false;
            this.profilesRetrieverPage.RaisePageStatusChangedEvent(
                PageStatus.Incomplete);
        }

        /// <summary>
        /// The resource text is formatted with Environment.NewLine as its first argument, so a {0}
        /// in it becomes a line break.
        /// </summary>
        private void ShowCorruptedFileErrorOnScreen()
        {
            this.profilesRetrieverPage.ShowBannerMessage(
                string.Format(
                    Resources.ProfileRetrieverErrorCorruptedBackupFileMessage,
                    Environment.NewLine),
                Color.Red);
        }

        private void AddProfilesToWizard(IEnumerable<ITransferProfile> importedProfiles)
        {
            foreach (ITransferProfile transferProfile in importedProfiles)
            {
                this.profilesRetrieverPage.AddProfile(
                    transferProfile.Name,
                    CreateProfileToolTip(transferProfile),
                    transferProfile);
            }
        }

        /// <summary>
        /// The tooltip describes both ends of the transfer, left then right. Each end is shown as
        /// either the local folder label or an FTP host.
        /// </summary>
        private static string CreateProfileToolTip(ITransferProfile profile)
        {
            string leftFileManagerClientSettings =
                GetFileManagerClientSettingsString(profile.LeftFileManagerSettings);

            string rightFileManagerClientSettings =
                GetFileManagerClientSettingsString(profile.RightFileManagerSettings);

            return string.Format(
                Resources.ImportWizardProfileToolTip,
                leftFileManagerClientSettings,
                rightFileManagerClientSettings);
        }

        /// <summary>
        /// Local settings give a fixed label. Any other settings are cast to FtpClientSettings, and
        /// their connection host is put into the host resource text.
        /// </summary>
        private static string GetFileManagerClientSettingsString(IClientSettings clientSettings)
        {
            if (clientSettings is LocalClientSettings)
            {
                return Resources.ImportWizardProfileLocalFolder;
            }

            FtpClientSettings ftpClientSettings = clientSettings as FtpClientSettings;
            return string.Format(
                Resources.ImportWizardProfileHost,
                ftpClientSettings.FtpConnectionSettings.Host);
        }

        /// <summary>
        /// Looks at the profiles already held by the profile manager, not at those in the page
        /// list.
        /// </summary>
        private bool ThereAreAlreadyProfiles()
        {
            return this.profileManager.TransferProfiles.Any();
        }

        private bool AnyProfileWasImported()
        {
            return this.profilesRetrieverPage.ProfilesCount > 0;
        }

        /// <summary>
        /// Every imported profile starts checked and the first one selected, so the page can be
        /// marked Complete at once. ValidatePage then passes unless the user unchecks them all.
        /// </summary>
        private void SelectProfiles()
        {
            this.profilesRetrieverPage.CheckAllProfiles();
            this.profilesRetrieverPage.SelectFirstProfile();
            this.profilesRetrieverPage.RaisePageStatusChangedEvent(PageStatus.Complete);
        }

        /// <summary>
        /// Called after the list is filled, so ProfilesCount reflects this retrieval.
        /// </summary>
        private void ShowIgnoredAutomatedProfilesMessage()
        {
            if (!this.AnyProfileWasImported())
            {
                ////This message should only be shown if there are not profiles to import
                this.ShowAutomatedProfilesError();
            }
        }

        private void ShowAutomatedProfilesError()
        {
            this.profilesRetrieverPage.ShowBannerMessage(
                string.Format(
                    Resources.ProfileRetrieverErrorNoManualProfileMessage,
                    Environment.NewLine),
                Color.Red);
        }

        /// <summary>
        /// On failure it sets the error on the list view and returns false without touching
        /// ImportWizardData. On success it stores the checked profiles and the checkbox state
        /// there.
        /// </summary>
        public bool ValidatePage()
        {
            if (this.NoProfileCheckedForImport())
            {
                this.profilesRetrieverPage.SetErrorProviderToProfilesListView(
                    Resources.LabelSelectAtLeastOneProfile);

                return false;
            }

            ImportWizardData.ProfilesToImport = this.profilesRetrieverPage.GetCheckedProfiles();
            ImportWizardData.ShouldRemovePreviousProfiles =
                this.profilesRetrieverPage.IsRemoveAddedProfilesCheckboxChecked;

            return true;
        }

        private bool NoProfileCheckedForImport()
        {
            return this.profilesRetrieverPage.CheckedProfilesCount == 0;
        }

        /// <summary>
        /// Clears the error left by a failed ValidatePage. If no profile is checked, the next
        /// ValidatePage sets it again.
        /// </summary>
        public void OnProfileChecked()
        {
            this.profilesRetrieverPage.ClearErrorProvider();
        }
    }
}
