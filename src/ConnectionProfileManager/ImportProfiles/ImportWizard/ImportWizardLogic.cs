/*
 * Drives the buttons and instruction text of a three-page import wizard: backup file selection,
 * profile selection, then import. Initialize must run once before any navigation; it adds the
 * pages in that order and subscribes to their events. Next, double-click and Back ask the wizard
 * for the target page and then set button visibility and text from that page's type. The import
 * page is kept so that closing the form can cancel it. The casts to IWizard and IPageNavigator
 * require the passed wizard to implement both, or they throw InvalidCastException.
 */
namespace ConnectionProfileManager.ImportProfiles.ImportWizard
{
    using System;
    using BackupFileRetriever;
    using DSUtilities.Templates.Wizard;
    using Localization;
    using ProfileImporter;
    using ProfileRetriever;

    public sealed class ImportWizardLogic
    {
        private readonly IImportWizard _importWizard;
        /// <summary>
        /// Assigned in Initialize and read by OnFormClosing, so OnFormClosing needs Initialize to
        /// have run first.
        /// </summary>
        private IProfilesImporterPage _importPage;

        public ImportWizardLogic(IImportWizard importWizard)
        {
            _importWizard = importWizard;
        }

        public void Initialize(IBackupFilesRetrieverPage backupFilesRetrieverPage,
                               IProfilesRetrieverPage profilesRetrieverPage, IProfilesImporterPage profilesImporterPage)
        {
            // Back stays hidden on the first page because there is nowhere to go back to.
            _importWizard.IsBackButtonVisible = false;
            SetWizardBackupFileSelectionPage(backupFilesRetrieverPage);
            SetWizardProfileSelectionPage(profilesRetrieverPage);
            // This must come before SetWizardProfileImportPage, which reads the field rather than
            // taking a parameter.
            _importPage = profilesImporterPage;
            SetWizardProfileImportPage();
        }

        private void SetWizardBackupFileSelectionPage(IBackupFilesRetrieverPage backupFilesRetrieverPage)
        {
            backupFilesRetrieverPage.PageStatusChanged += Wizard_PageStatusChanged;
            backupFilesRetrieverPage.BackupFileDoubleClicked += page_BackupFileDoubleClicked;
            backupFilesRetrieverPage.BackupLocationEnter += page_BackupLocationEnter;
            backupFilesRetrieverPage.BackupLocationLeave += page_BackupLocationLeave;
            backupFilesRetrieverPage.BackupLocationEscapeKeyDown += page_BackupLocationEscapeKeyDown;
            ((IWizard)_importWizard).AddPage(backupFilesRetrieverPage);
        }

        /// <summary>
        /// Only Incomplete and Complete change Next; any other status leaves its current state.
        /// </summary>
        private void Wizard_PageStatusChanged(object sender, PageStatusChangedEventArgs e)
        {
            if (e.NewStatus == PageStatus.Incomplete)
            {
                _importWizard.IsNextButtonEnabled = false;
            }

            if (e.NewStatus == PageStatus.Complete)
            {
                _importWizard.IsNextButtonEnabled = true;
            }
        }

        private void page_BackupFileDoubleClicked(object sender, EventArgs e)
        {
            MoveToNextPage();
        }

        private void MoveToNextPage()
        {
            // A null page means there is no further page, and then no button or text changes.
            IPage nextPage = ((IPageNavigator)_importWizard).MoveNext();

            if (IsNotNull(nextPage))
            {
                // Example: leaving the backup page for the profile page shows Next and Back;
                // leaving the profile page for the import page hides both.
                _importWizard.IsNextButtonVisible = !(nextPage is IProfilesImporterPage);
                _importWizard.IsBackButtonVisible = nextPage is IProfilesRetrieverPage;

                if (nextPage is IProfilesRetrieverPage)
                {
                    _importWizard.MainInstructionText = LocalizedStrings.SelectProfilesInstruction();
                }

                if (nextPage is IProfilesImporterPage)
                {
                    _importWizard.MainInstructionText = LocalizedStrings.ImportProfilesInstruction();
                    // From here on, Enter on the import page activates the cancel button instead
                    // of Next.
                    _importWizard.SetAcceptButtonAsClose();
                }
            }
        }

        private static bool IsNotNull(IPage nextPage)
        {
            return nextPage != null;
        }

        private void page_BackupLocationEnter(object sender, EventArgs e)
        {
            // The chained assignment clears both, so Enter and Escape in the location field do not
            // trigger the form's accept or cancel buttons; Escape arrives as
            // BackupLocationEscapeKeyDown instead.
            _importWizard.IsAcceptButtonEnabled = _importWizard.IsCancelButtonEnabled = false;
        }

        private void page_BackupLocationLeave(object sender, EventArgs e)
        {
            // Restores both keys once focus leaves the location field.
            _importWizard.IsAcceptButtonEnabled = _importWizard.IsCancelButtonEnabled = true;
        }

        private void page_BackupLocationEscapeKeyDown(object sender, EventArgs e)
        {
            _importWizard.Close();
        }

        /// <summary>
        /// Sets the import page.
        /// </summary>
        private void SetWizardProfileImportPage()
        {
            ((IWizard)_importWizard).AddPage(_importPage);
            _importPage.ImportCompleted += _importPage_ImportCompleted;
        }

        private void _importPage_ImportCompleted(object sender, EventArgs e)
        {
            _importWizard.MainInstructionText = LocalizedStrings.ImportCompletedInstruction();
            // The same cancel button closes the finished wizard; only its text changes.
            _importWizard.CancelButtonText = LocalizedStrings.ImportCloseButtonText();
        }

        private void SetWizardProfileSelectionPage(IProfilesRetrieverPage profilesRetrieverPage)
        {
            ((IWizard)_importWizard).AddPage(profilesRetrieverPage);
            profilesRetrieverPage.PageStatusChanged += ProfilesRetrieverPage_PageStatusChanged;
        }

        private void ProfilesRetrieverPage_PageStatusChanged(object sender, PageStatusChangedEventArgs e)
        {
            // Checking disables both buttons. Incomplete re-enables only Back, so the sequence
            // Checking then Incomplete leaves Next off and Back on. Complete enables both.
            if (e.NewStatus == PageStatus.Checking)
            {
                _importWizard.IsNextButtonEnabled = _importWizard.IsBackButtonEnabled = false;
            }

            if (e.NewStatus == PageStatus.Incomplete)
            {
                _importWizard.IsBackButtonEnabled = true;
            }

            if (e.NewStatus == PageStatus.Complete)
            {
                _importWizard.IsNextButtonEnabled = _importWizard.IsBackButtonEnabled = true;
            }
        }

        public void NextButtonClick()
        {
            MoveToNextPage();
        }

        public void BackButtonClick()
        {
            ((IPageNavigator)_importWizard).MoveBack();
            // Back is visible only if the wizard landed on the profile page; after returning to
            // the backup page it is hidden again.
            _importWizard.IsBackButtonVisible = ((IWizard)_importWizard).CurrentPage is IProfilesRetrieverPage;
            // The text is always reset to the backup-file instruction, because back navigation
            // only leads to the first page.
            _importWizard.MainInstructionText = LocalizedStrings.SelectBackupFileInstruction();
        }

        public void OnFormClosing()
        {
            // Runs on every close, including before an import starts and after one completes.
            _importPage.CancelImport();
        }
    }
}
