using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ConnectionProfileManager.WindowHelpers;

namespace FileSearcher.BackupFileSearch
{
    public enum SearchPath
    {
        Network
    }

    public sealed class FileFoundEventArgs : EventArgs
    {
        public FileFoundEventArgs(string fileName)
        {
            FileName = fileName;
        }

        /// <summary>
        /// The found file's full path.
        /// </summary>
        public string FileName { get; }
    }

    public interface IBackupFileSearcher
    {
        event EventHandler<FileFoundEventArgs> FileFound;

        event EventHandler SearchStarted;

        event EventHandler SearchCompleted;

        void Search(SearchPath searchPath);
    }

    /// <summary>
    /// Looks for backup files on the network drives in the background; its events are raised on
    /// the thread that started the search, so their handlers may touch the page.
    /// </summary>
    public sealed class BackupFileSearcher : IBackupFileSearcher
    {
        public event EventHandler<FileFoundEventArgs> FileFound;

        public event EventHandler SearchStarted;

        public event EventHandler SearchCompleted;

        public void Search(SearchPath searchPath)
        {
            var context = SynchronizationContext.Current ?? new SynchronizationContext();
            SearchStarted?.Invoke(this, EventArgs.Empty);
            Task.Run(() =>
            {
                foreach (var file in DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Network && d.IsReady).SelectMany(d => FindBackupFiles(d.RootDirectory)))
                {
                    context.Post(_ => FileFound?.Invoke(this, new FileFoundEventArgs(file)), null);
                }

                context.Post(_ => SearchCompleted?.Invoke(this, EventArgs.Empty), null);
            });
        }

        /// <summary>
        /// Every backup file below the folder; folders that can't be read are passed over.
        /// </summary>
        private static string[] FindBackupFiles(DirectoryInfo folder)
        {
            try
            {
                return folder.GetFiles(Backup.FileNameSearchPattern).Select(f => f.FullName)
                    .Concat(folder.GetDirectories().SelectMany(FindBackupFiles)).ToArray();
            }
            catch (Exception exception) when (exception is UnauthorizedAccessException || exception is IOException)
            {
                return new string[0];
            }
        }
    }
}
