/*
 * Declares the local-folder side of profile settings: a folder picker abstraction and a control
 * that edits a folder path for the source or the destination. The control loads and returns
 * IClientSettings, validates its input, reports errors, and can raise ChangeCancelButtonRequested
 * to ask for a cancel-button change.
 */
using System;
using System.Windows.Forms;
using FtpTransferCore.ClientSettings;

namespace ConnectionProfileManager.LocalFolderSettings
{
    public interface IFolderBrowserDialog
    {
        string SelectedPath { get; set; }

        string Description { get; set; }

        /// <summary>
        /// Unlike the Windows Forms dialog, ShowDialog here takes an ILocalFolderSettingsControl as
        /// its owner.
        /// </summary>
        DialogResult ShowDialog( ILocalFolderSettingsControl owner );
    }

    public interface ILocalFolderSettingsControl
    {
        string FolderPath { get; set; }

        IntPtr Handle { get; }

        bool Enabled { get; set; }

        void SetErrorProvider( string errorMessage );

        void ClearErrorProvider();

        void Initialize( IClientSettings folderSettings );

        void SetDefaults();

        void BringToFront();

        void SendToBack();

        bool Validate();

        bool IsSource { get; set; }

        IClientSettings FolderSettings { get; }

        string FolderLabelText { get; set; }

        string BrowseButtonText { get; set; }

        Form ParentForm { get; }

        void FocusFolderPath();

        void CloseParentForm();

        event EventHandler<ChangeCancelButtonRequestedEventArgs> ChangeCancelButtonRequested;
        void RaiseCancelButtonChanged( ChangeCancelButtonRequestedEventArgs eventArgs );
    }
}
