/*
 * Declares the backup location page data: the file name, the target location and the chosen
 * transfer profiles.
 */
using System.Collections.Generic;

using DSUtilities.Templates.Wizard;

namespace ProfileBackupWizard
{
    internal interface IBackupLocationPageData : IPageData
    {
        string BackupFileName { get; set; }

        string BackupLocation { get; set; }

        List<TransferProfiles.ITransferProfile> SelectedProfiles { get; set;}
    }
}
