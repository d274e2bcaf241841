/*
 * Wraps directory listing, existence checks, directory creation and opening a folder in the shell
 * behind IDirectoryUtilities, so each member forwards to System.IO or Process.
 */
namespace ConnectionProfileManager.ImportProfiles.BackupFileRetriever
{
    using System.Diagnostics;
    using System.IO;

    public sealed class DirectoryUtilities : IDirectoryUtilities
    {
        public FileInfo[] GetFiles(string path, string searchPattern)
        {
            var directoryInfo = new DirectoryInfo(path);
            return directoryInfo.GetFiles(searchPattern);
        }

        public bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public void CreateDirectory(string path)
        {
            var directoryInfo = Directory.CreateDirectory(path);
        }

        public void OpenDirectory(string path)
        {
            // The path is quoted so that a folder name with spaces reaches Explorer as one
            // argument; the returned process handle, which can be null, is disposed at once
            // without waiting.
            var process = Process.Start("Explorer", "\"" + path + "\"");
            process?.Dispose();
        }
    }
}
