/*
 * Wraps the WinForms FolderBrowserDialog behind IFolderBrowserDialog, so the folder settings logic
 * works only with the interface. The selected path and the description pass straight through to
 * the dialog.
 */
namespace FolderBrowserAdapters
{
    using System.Windows.Forms;
    using ConnectionProfileManager.LocalFolderSettings;

    internal sealed class FolderBrowserDialogAdapter : IFolderBrowserDialog
    {
        private readonly System.Windows.Forms.FolderBrowserDialog dialog;

        public FolderBrowserDialogAdapter()
        {
            this.dialog = new System.Windows.Forms.FolderBrowserDialog();
        }

        public string SelectedPath
        {
            get => this.dialog.SelectedPath;
            set => this.dialog.SelectedPath = value;
        }

        public string Description
        {
            get => this.dialog.Description;
            set => this.dialog.Description = value;
        }

        /// <summary>
        /// The owner is typed as the control interface but must also be an IWin32Window, such as a
        /// Control. Otherwise the cast throws InvalidCastException.
        /// </summary>
        public DialogResult ShowDialog(ILocalFolderSettingsControl owner)
        {
            return this.dialog.ShowDialog((IWin32Window)owner);
        }
    }
}
