// Stand-in for the folder dialog of the maker's utility library
// (DSUtilities.Controls.SelectFolderDialog); it hands on to the Windows Forms folder browser.
using System.Windows.Forms;

namespace DSUtilities.Controls.SelectFolderDialog
{
    public sealed class SelectFolderDialogParams
    {
        public string Description { get; set; }

        public string PathToSelect { get; set; }

        public bool ShowNewFolderBtn { get; set; }

        public IWin32Window Owner { get; set; }
    }

    public sealed class SelectFolderDialog
    {
        /// <summary>
        /// The chosen folder, or null when the dialog was dismissed.
        /// </summary>
        public string SelectedPath { get; private set; }

        public DialogResult ShowDialog(SelectFolderDialogParams dialogParams)
        {
            using (var dialog = new FolderBrowserDialog
            {
                Description = dialogParams.Description,
                SelectedPath = dialogParams.PathToSelect,
                ShowNewFolderButton = dialogParams.ShowNewFolderBtn
            })
            {
                var result = dialog.ShowDialog(dialogParams.Owner);
                SelectedPath = result == DialogResult.OK ? dialog.SelectedPath : null;
                return result;
            }
        }
    }
}
