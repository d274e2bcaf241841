/*
 * Process-wide static properties hold the chosen backup file, the removal flag and the profiles to
 * import; values last until overwritten.
 */
namespace ConnectionProfileManager.ImportProfiles
{
    using System.Collections.Generic;
    using TransferProfiles;

    public static class ImportWizardData
    {
        public static string BackupFileFullName { get; set; }

        public static bool ShouldRemovePreviousProfiles { get; set; }

        public static List<ITransferProfile> ProfilesToImport { get; set; }
    }
}
