using System;
using System.IO;

namespace ConnectionProfileManager.WindowHelpers
{
    /// <summary>
    /// Where the program keeps its data: a folder of this name under the user's application data.
    /// </summary>
    public static class ProgramData
    {
        public const string CpmDataFolderName = "ConnectionProfileManager";

        public const string ProfilesFileName = "Profiles.dat";

        public const string SettingsFileName = "Settings.dat";

        public static string DataFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), CpmDataFolderName); }
        }
    }

    /// <summary>
    /// Backups: kept in a folder of this name under the program's folder in the user's documents,
    /// as files that end in ".cpmbackup".
    /// </summary>
    public static class Backup
    {
        public const string SubfolderName = "Backups";

        public const string FileNameSearchPattern = "*.cpmbackup";
    }
}
