/*
 * Declares the data a backup settings wizard page holds: the file name, the target location and
 * the chosen transfer profiles.
 */
using System.Collections.Generic;

using DSUtilities.Templates.Wizard;

namespace BackupSettingsPages
{
    internal interface IBackupSettingsPageData : IPageData
    {
        string BackupFileName { get; set; }

        string BackupLocation { get; set; }

        List<TransferProfiles.ITransferProfile> SelectedProfiles { get; set; }
    }
}
