/*
 * Declares the contracts behind the backup-file selection page of profile import. The page lists
 * backup files, with an optional location column whose presence IsLocationColumnAdded reports, and
 * exposes the selection and column widths. It has events for a double-clicked file and for the
 * backup location field gaining focus, losing focus or receiving Escape. IDirectoryUtilities
 * abstracts listing files and checking, creating and opening directories, and IFolderBrowserDialog
 * abstracts folder picking, so the page logic can run without real disks or dialogs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DSUtilities.Templates.Wizard;

namespace ConnectionProfileManager.ImportProfiles.BackupFileRetriever
{
    public interface IBackupFilesRetrieverPage : IPage
    {
        string BackupDirectory { get; set; }

        int BackupFilesCount { get; }

        string BannerMessageLink { get; }

        bool IsLocationColumnAdded { get; }

        int BackupFileListviewWidth { get;}

        int BackupFilesColumnWidth { get; set; }

        int SelectedBackupFilesCount { get; }

        string SelectedBackupFileFullName { get; }

        void SelectFirstBackupFile();

        void ShowBannerMessage( string message, string link, Color color );

        void FocusBackupFilesListView();

        void RaisePageStatusChangedEvent( PageStatus newStatus );

        void AddColumnInBackupFilesListView( string columnHeaderText, int columnWidth );

        void AddBackupFile( string name, string directoryName, string fullName );

        void RemoveAllBackupFiles();

        void ShowErrorProviderForBackupFilesListview( string errorMessage );

        void FocusBackupFolderLocation();

        void ShowMessageBox( string text, string caption,
                             MessageBoxButtons messageBoxButtons, MessageBoxIcon messageBoxIcon );

        string GetSelectedBackupFilePath();

        void ClearErrorProvider();

        /// <summary>
        /// Each event here has a matching Raise method declared below, so callers can fire it
        /// through the interface.
        /// </summary>
        event EventHandler<EventArgs> BackupFileDoubleClicked;

        event EventHandler<EventArgs> BackupLocationEnter;

        event EventHandler<EventArgs> BackupLocationLeave;

        event EventHandler<EventArgs> BackupLocationEscapeKeyDown;

        void RaiseBackupFileDoubleClickedEvent();

        void RaiseBackupLocationEnterEvent();

        void RaiseBackupLocationLeaveEvent();

        void RaiseBackupLocationEscapeKeyDownEvent();

        void RemoveLocationColumn();

        void SelectBackupFile( string backupFileFullNameToSelect );

        string GetBackupFileFullPath();
    }

    public interface IDirectoryUtilities
    {
        FileInfo[] GetFiles( string path, string searchPattern );

        bool DirectoryExists( string path );

        void CreateDirectory( string path );

        void OpenDirectory( string path );
    }

    public interface IFolderBrowserDialog
    {
        /// <summary>
        /// Initialize passes the description and the new-folder-button flag in one call rather than
        /// through separate properties.
        /// </summary>
        void Initialize( string description, bool showNewFolderButton );

        string SelectedPath { get; set; }

        DialogResult ShowDialog();

    }
}
