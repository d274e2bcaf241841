/*
 * Adapts one WinForms FolderBrowserDialog, created in the constructor, to IFolderBrowserDialog,
 * with each member forwarding to it. Initialize sets the description and the new-folder button
 * before ShowDialog. SelectedPath can preset the starting folder and, once the modal dialog
 * returns OK, holds the chosen folder.
 */
namespace FolderBrowsing
{
    using System.Windows.Forms;
    using ConnectionProfileManager.ImportProfiles.BackupFileRetriever;

    internal sealed class FolderBrowserDialogWrapper : IFolderBrowserDialog
    {
        private readonly FolderBrowserDialog _folderBrowserDialog;

        internal FolderBrowserDialogWrapper()
        {
            _folderBrowserDialog = new FolderBrowserDialog();
        }

        public void Initialize(string description, bool showNewFolderButton)
        {
            _folderBrowserDialog.Description = description;
            _folderBrowserDialog.ShowNewFolderButton = showNewFolderButton;
        }

        public string SelectedPath
        {
            get { return _folderBrowserDialog.SelectedPath; }
            set { _folderBrowserDialog.SelectedPath = value; }
        }

        public DialogResult ShowDialog()
        {
            return _folderBrowserDialog.ShowDialog();
        }
    }
}
