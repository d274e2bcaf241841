using System.IO;
using System.Windows.Forms;
using ConnectionProfileManager.EditConnectionProfile;
using FtpTransferCore.ClientSettings;
using Localization;

namespace ConnectionProfileManager.LocalFolderSettings
{
    /// <summary>
    /// Drives a local folder settings control: defaults, browsing, path validation and the folder
    /// settings it yields.
    /// </summary>
    public sealed class LocalFolderSettingsControlLogic
    {
        private readonly ILocalFolderSettingsControl _control;
        private readonly IFolderBrowserDialog _folderBrowserDialog;
        private readonly PathValidator _pathValidator;

        /// <summary>
        /// Path errors show on the control's error mark, so the message box handed in is not used.
        /// </summary>
        public LocalFolderSettingsControlLogic(ILocalFolderSettingsControl control, IFolderBrowserDialog folderBrowserDialog, PathValidator pathValidator, IMessageBox messageBox)
        {
            _control = control;
            _folderBrowserDialog = folderBrowserDialog;
            _pathValidator = pathValidator;
        }

        /// <summary>
        /// The folder browser's title names the side the control stands for.
        /// </summary>
        public void SetFormTitle(bool isSource)
        {
            _folderBrowserDialog.Description = isSource ? LocalizedStrings.SourceFolderBrowserDescription() : LocalizedStrings.DestinationFolderBrowserDescription();
        }

        public IClientSettings GetFolderSettings()
        {
            return new LocalClientSettings { CurrentWorkingDirectory = _control.FolderPath.Trim() };
        }

        public void Initialize(IClientSettings folderSettings)
        {
            _control.FolderPath = folderSettings.CurrentWorkingDirectory;
            _control.ClearErrorProvider();
        }

        public void SetDefaults()
        {
            _control.FolderPath = string.Empty;
            _control.ClearErrorProvider();
        }

        /// <summary>
        /// Marks the path box with the reason when the path is not an existing folder.
        /// </summary>
        public bool ValidateFolderPath()
        {
            _control.ClearErrorProvider();
            _control.FolderPath = _control.FolderPath.Trim();

            var error = _pathValidator.Validate(_control.FolderPath);
            if (error == null)
            {
                return true;
            }

            _control.SetErrorProvider(error);
            return false;
        }

        /// <summary>
        /// Opens the folder browser at the typed folder; Escape belongs to the browser while it is
        /// open.
        /// </summary>
        public void BrowseClick()
        {
            if (Directory.Exists(_control.FolderPath))
            {
                _folderBrowserDialog.SelectedPath = _control.FolderPath;
            }

            _control.RaiseCancelButtonChanged(new ChangeCancelButtonRequestedEventArgs(false));
            try
            {
                if (_folderBrowserDialog.ShowDialog(_control) == DialogResult.OK)
                {
                    _control.FolderPath = _folderBrowserDialog.SelectedPath;
                    _control.ClearErrorProvider();
                }
            }
            finally
            {
                _control.RaiseCancelButtonChanged(new ChangeCancelButtonRequestedEventArgs(true));
            }

            _control.FocusFolderPath();
        }

        /// <summary>
        /// While the path box has the focus, Escape closes its suggestion list, not the dialog.
        /// </summary>
        public void FolderPathEnter()
        {
            _control.RaiseCancelButtonChanged(new ChangeCancelButtonRequestedEventArgs(false));
        }

        public void FolderPathLeave()
        {
            _control.FolderPath = _control.FolderPath.Trim();
            _control.RaiseCancelButtonChanged(new ChangeCancelButtonRequestedEventArgs(true));
        }

        /// <summary>
        /// Escape in the path box still closes the dialog it stands on.
        /// </summary>
        public void FolderPathKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                _control.CloseParentForm();
            }
        }
    }
}
