/*
 * Declares the contract of a control that edits FTP connection settings for either the source or
 * the destination side, as chosen by IsSource. It exposes the address, credentials, port,
 * protocol, explicit or implicit option, passive mode and remote folder as text and flags. Most of
 * these have a matching label-text property for their visible caption. Initialize takes an
 * IClientSettings and FolderSettings returns one, while Validate, the per-field error-provider
 * setters and ClearErrorProvider report input problems.
 */
using FtpTransferCore.ClientSettings;
using FtpTransferCore.FtpComponentContract.Enums;

namespace ConnectionProfileManager.FtpConnection
{
	public interface IFtpConnectionSettingsControl
    {
        bool IsSource { get; set; }

        string FtpAddress { get; set; }

        string FtpAddressLabelText { get; set; }
        
        string UserName { get; set; }
        string UserNameLabelText { get; set; }
        
        string Password { get; set; }

        string PasswordLabelText { get; set; }

        bool IsAnonymous { get; set; }

        bool IsUserNameFieldEnabled { get; set; }

        bool IsPasswordFieldEnabled { get; set; }

        FtpTransferCore.FtpComponentContract.Enums.TransferProtocol TransferProtocol { get; set; }

        bool IsExplicitOptionVisible { get; set; }

        bool IsImplicitOptionVisible { get; set; }

        bool IsExplicitOptionChecked { get; set; }

        bool IsImplicitOptionChecked { get; set; }

        /// <summary>
        /// Port is held as a string, not a number, so any code that needs a numeric port has to
        /// parse it and handle non-numeric text.
        /// </summary>
        string Port { get; set; }
        string PortLabelText { get; set; }

        string TestFtpConnectionButtonText { get; set; }

        bool IsPassiveMode { get; set; }

        string UsePassiveModeCheckboxText { get; set; }

        string RemoteFolderPath { get; set; }

        string BrowseButtonText { get; set; }

        bool UseSystemPasswordFormat { get; set; }

        /// <summary>
        /// FtpProtocolSelectedIndex is read-only, unlike TransferProtocol, which can also be set.
        /// </summary>
        int FtpProtocolSelectedIndex { get; }

        bool Enabled { get; set; }

        IClientSettings FolderSettings { get; }

        string PreviousFtpAddress { get; }

        void SetErrorProviderToFtpAddress( string errorMessage );

        void SetErrorProviderToUserName( string errorMessage );

        void SetErrorProviderToPort( string errorMessage );

        void SetErrorProviderToPassword( string errorMessage );

        void ClearErrorProvider();

        bool IsValidIpAddressOrDomainName();

        void Initialize( IClientSettings folderSettings );

        void SendToBack();

        void BringToFront();

        bool Validate();

        void FocusFtpAddress();

        void SetDefaults();

        void RaiseSettingsChangedEvent();

        void StoreFtpAddress();
    }
}
