/*
 * Moves the wizard from the settings page to BackupProgressPage by copying the file name, location
 * and profile list into that page's data, then hides BackupLocationPage; MoveBack returns no page.
 */
using BackupProgress;
using BackupSettingsPages;
using BackupWizardPages;
using DSUtilities.Templates.Wizard;
using ProfileBackupWizard;

namespace BackupWizardFlow
{
    internal sealed class BackupWizardNavigator : PageNavigator
    {
        internal BackupWizardNavigator(Wizard wizard)
        {
            Wizard = wizard;
        }

        public override IPage MoveNext()
        {
            var currentPageData = (IBackupSettingsPageData)Wizard.CurrentPage.GetPageData();
            var nextPage = Wizard.GetPage(typeof(BackupProgressPage));

            var summaryPageData = (IBackupLocationPageData)nextPage.GetPageData();
            summaryPageData.BackupFileName = currentPageData.BackupFileName;
            summaryPageData.BackupLocation = currentPageData.BackupLocation;
            // Only the list reference is assigned, so both pages share one profile list instead of
            // separate copies.
            summaryPageData.SelectedProfiles = currentPageData.SelectedProfiles;
            
            Wizard.GetPage(typeof(BackupLocationPage)).HidePage();

            return nextPage;
        }

        public override IPage MoveBack()
        {
            return null;
        }
    }
}
