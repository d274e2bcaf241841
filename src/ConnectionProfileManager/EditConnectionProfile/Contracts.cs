/*
 * Declares the view contract for editing a connection profile and a message-box abstraction. The
 * form has a source side and a destination side, each with a local-folder control and an FTP
 * control, plus connection-type indices, a dialog result, edit flags and error-provider calls.
 * IMessageBox wraps a show call that takes Windows Forms buttons and an icon, so callers depend on
 * the interface rather than on MessageBox directly.
 */
using System.Windows.Forms;
using ConnectionProfileManager.LocalFolderSettings;
using ConnectionProfileManager.FtpConnection;

namespace ConnectionProfileManager.EditConnectionProfile
{
    public interface IEditConnectionProfileForm
    {
        string ProfileName { get; set; }

	    string MainHeading { get; set; }

        string SourceConnectionTypeText { get; set; }

        string DestinationConnectionTypeText { get; set; }

        ILocalFolderSettingsControl SourceLocalFolderSettingsControl { get; }

        ILocalFolderSettingsControl DestinationLocalFolderSettingsControl { get; }

        IFtpConnectionSettingsControl SourceFtpConnectionSettingsControl { get; }

        IFtpConnectionSettingsControl DestinationFtpConnectionSettingsControl { get; }

        int SourceConnectionTypeIndex { get; set;}

        int DestinationConnectionTypeIndex { get; set;}

        DialogResult DialogResult { get; set; }

        bool IsProfileOnlyRenamed { get; set; }

        bool IsProfileEdited { get; set; }

        /// <summary>
        /// CancelButton accepts any IButtonControl, while FormCancelButton exposes a concrete
        /// Button and is read-only.
        /// </summary>
        IButtonControl CancelButton { get; set; }

        Button FormCancelButton { get; }


        void SelectProfileName();

        void SetErrorProvider( string message );

        void ClearErrorProvider();

        void RaiseConnectionProfileSettingsValidated( ConnectionProfileSettingsValidatedEventArgs eventArgs );
    }

    public interface IMessageBox
    {
        DialogResult Show( string message, string title,
                         MessageBoxButtons messageBoxButtons, MessageBoxIcon messageBoxIcon );
    }
}
