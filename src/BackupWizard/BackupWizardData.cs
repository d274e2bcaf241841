/*
 * Plain holder for the archive file name, the target folder and the chosen profiles, exposed
 * through both page-data interfaces.
 */
using System.Collections.Generic;
using BackupSettingsPages;
using DSUtilities.Templates.Wizard;
using TransferProfiles;

namespace BackupWizard
{
    internal sealed class BackupWizardData : IBackupSettingsPageData, IPageData
    {
        public string BackupFileName { get; set; }
        public string BackupLocation { get; set; }
        public List<ITransferProfile> SelectedProfiles { get; set; }
    }
}
