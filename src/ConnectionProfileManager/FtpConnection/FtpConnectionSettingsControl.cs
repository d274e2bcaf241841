using System;
using System.Windows.Forms;
using DSUtilities;
using FtpTransferCore.ClientSettings;
using FtpTransferCore.FtpComponentContract.Enums;

namespace ConnectionProfileManager.FtpConnection
{
    /// <summary>
    /// User control for entering the ftp connection settings
    /// </summary>
    public sealed partial class FtpConnectionSettingsControl : UserControl, IFtpConnectionSettingsControl
    {
        #region Fields
        private readonly FtpConnectionSettingsControlLogic ftpConnectionSettingsControlLogic;

        #endregion

        #region Declarations

        private bool isSource;

        private string previousIpAddressOrDomainName;

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="FtpConnectionSettingsControl"/> class.
        /// </summary>
        public FtpConnectionSettingsControl()
        {
            // Must be non-null before any Leave event can fire, because FtpTextBox_Leave calls
            // Equals on this field.
            this.previousIpAddressOrDomainName = string.Empty;
            InitializeComponent();
            // Handlers wired in InitializeComponent call into this field, and it is null until
            // this line runs. The explicit radio button is checked in the designer before its
            // CheckedChanged handler is attached, so that handler does not fire during
            // InitializeComponent.
            this.ftpConnectionSettingsControlLogic = new FtpConnectionSettingsControlLogic(this, new FtpUrlSplitter());
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets a value indicating whether this instance is source.
        /// </summary>
        /// <value><c>true</c> if this instance is source; otherwise, <c>false</c>.</value>
        public bool IsSource
        {
            get
            {
                return this.isSource;
            }

            set
            {
                this.isSource = value;

                //set individual access keys
                this.ftpConnectionSettingsControlLogic.SetAccessKeys(this.isSource);
            }
        }

        /// <summary>
        /// Gets or sets the ftp address.
        /// </summary>
        /// <value>The ftp address.</value>
        public string FtpAddress
        {
            get
            {
                return this.ftpTextBox.Text;
            }

            set
            {
                this.ftpTextBox.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the ftp address label text.
        /// </summary>
        /// <value>The ftp address label text.</value>
        public string FtpAddressLabelText
        {
            get
            {
                return this.ftpAddressLabel.Text;
            }

            set
            {
                this.ftpAddressLabel.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>The name of the user.</value>
        public string UserName
        {
            get
            {
                return this.userNameTextBox.Text;
            }

            set
            {
                this.userNameTextBox.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the user name label text.
        /// </summary>
        /// <value>The user name label text.</value>
        public string UserNameLabelText
        {
            get
            {
                return this.usernameLabel.Text;
            }

            set
            {
                this.usernameLabel.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        public string Password
        {
            get
            {
                return this.passwordTextBox.Text;
            }

            set
            {
                this.passwordTextBox.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the remote folder label text.
        /// </summary>
        /// <value>The remote folder label text.</value>
        public string RemoteFolderLabelText
        {
            get
            {
                return this.folderOnFtpMachineLabel.Text;
            }

            set
            {
                this.folderOnFtpMachineLabel.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the anonymous login checkbox text.
        /// </summary>
        /// <value>The anonymous login checkbox text.</value>
        public string AnonymousCheckboxText
        {
            get
            {
                return this.anonymousCheckBox.Text;
            }

            set
            {
                this.anonymousCheckBox.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the ftp protocol label text.
        /// </summary>
        /// <value>The ftp protocol label text.</value>
        public string FtpProtocolLabelText
        {
            get
            {
                return this.transferProtocolLabel.Text;
            }

            set
            {
                this.transferProtocolLabel.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the password label text.
        /// </summary>
        /// <value>The password label text.</value>
        public string PasswordLabelText
        {
            get
            {
                return this.passwordLabel.Text;
            }

            set
            {
                this.passwordLabel.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is anonymous.
        /// </summary>
        /// <value><c>true</c> if this instance is anonymous; otherwise, <c>false</c>.</value>
        public bool IsAnonymous
        {
            get
            {
                return this.anonymousCheckBox.Checked;
            }

            set
            {
                this.anonymousCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is user name field enabled.
        /// </summary>
        /// <value><c>true</c> if this instance is user name field enabled; otherwise, <c>false</c>.</value>
        public bool IsUserNameFieldEnabled
        {
            get
            {
                return this.userNameTextBox.Enabled;
            }

            set
            {
                this.userNameTextBox.Enabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is password field enabled.
        /// </summary>
        /// <value><c>true</c> if this instance is password field enabled; otherwise, <c>false</c>.</value>
        public bool IsPasswordFieldEnabled
        {
            get
            {
                return this.passwordTextBox.Enabled;
            }

            set
            {
                this.passwordTextBox.Enabled = value;
            }
        }

        /// <summary>
        /// Gets or sets the Transfer Protocol i.e. FTP, FTPS or SFTP
        /// </summary>
        public TransferProtocol TransferProtocol
        {
            // Delegates to the combo box index mapping in GetProtocol and SetProtocol.
            get { return this.GetProtocol(); }
            set { this.SetProtocol(value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is explicit option visible.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is explicit option visible; otherwise, <c>false</c>.
        /// </value>
        public bool IsExplicitOptionVisible
        {
            get
            {
                return this.explicitRadioButton.Visible;
            }

            set
            {
                this.explicitRadioButton.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is implicit option visible.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is implicit option visible; otherwise, <c>false</c>.
        /// </value>
        public bool IsImplicitOptionVisible
        {
            get
            {
                return this.implicitRadioButton.Visible;
            }

            set
            {
                this.implicitRadioButton.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is explicit option checked.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is explicit option checked; otherwise, <c>false</c>.
        /// </value>
        public bool IsExplicitOptionChecked
        {
            get
            {
                return this.explicitRadioButton.Checked;
            }

            set
            {
                this.explicitRadioButton.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is implicit option checked.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is implicit option checked; otherwise, <c>false</c>.
        /// </value>
        public bool IsImplicitOptionChecked
        {
            get
            {
                return this.implicitRadioButton.Checked;
            }

            set
            {
                this.implicitRadioButton.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets the port entered by the user for ftp connection.
        /// </summary>
        /// <value>The port.</value>
        public string Port
        {
            get
            {
                return this.portTextBox.Text;
            }

            set
            {
                this.portTextBox.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text to be shown in label beside port text box.
        /// </summary>
        /// <value>The port label text.</value>
        public string PortLabelText
        {
            get
            {
                return this.portLabel.Text;
            }

            set
            {
                this.portLabel.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text to be shown on the test FTP connection button.
        /// </summary>
        /// <value>The test FTP connection button text.</value>
        public string TestFtpConnectionButtonText
        {
            get
            {
                return this.testFtpButton.Text;
            }

            set
            {
                this.testFtpButton.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is passive mode.
        /// </summary>
        /// <value><c>true</c> if this instance is passive mode; otherwise, <c>false</c>.</value>
        public bool IsPassiveMode
        {
            get
            {
                return this.passiveModeCheckBox.Checked;
            }

            set
            {
                this.passiveModeCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets the text to be present on the passive mode checkbox.
        /// </summary>
        /// <value>The passive mode checkbox text.</value>
        public string UsePassiveModeCheckboxText
        {
            get
            {
                return this.passiveModeCheckBox.Text;
            }

            set
            {
                this.passiveModeCheckBox.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text to be shown on the browse.
        /// </summary>
        /// <value>The browse button text.</value>
        public string BrowseButtonText
        {
            get
            {
                return this.browseButton.Text;
            }

            set
            {
                this.browseButton.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the remote folder path.
        /// </summary>
        /// <value>The remote folder path.</value>
        public string RemoteFolderPath
        {
            get
            {
                return this.remoteFolderTextBox.Text;
            }

            set
            {
                this.remoteFolderTextBox.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [use System Password Char].
        /// </summary>
        /// <value>
        /// <c>true</c> if [use system password char]; otherwise, <c>false</c>.
        /// </value>
        public bool UseSystemPasswordFormat
        {
            get
            {
                return this.passwordTextBox.UseSystemPasswordChar;
            }

            set
            {
                this.passwordTextBox.UseSystemPasswordChar = value;
            }
        }

        /// <summary>
        /// Gets or sets the selected index of ftp protocol combobox.
        /// </summary>
        /// <value>
        /// The ftp protocol selected index.
        /// </value>
        public int FtpProtocolSelectedIndex 
        {
            get
            {
                return this.transferProtocolComboBox.SelectedIndex;
            }

            set
            {
                // ComboBox accepts only -1 to Items.Count - 1, which is -1 to 2 here. Other values
                // throw ArgumentOutOfRangeException. Changing the index raises
                // SelectedIndexChanged, which calls FtpProtocolSelectionChanged on the logic.
                this.transferProtocolComboBox.SelectedIndex = value;
            }
        }
        #endregion

        /// <summary>
        /// Gets the folder settings.
        /// </summary>
        /// <value>The folder settings.</value>
        /// <returns>
        /// Folder settings.
        /// </returns>
        public IClientSettings FolderSettings
        {
            get
            {
                // Builds a new settings object on every read, so changing the returned object does
                // not change the control. A blank or whitespace-only remote folder falls back to
                // FileConstants.CurrentWorkingDirectory.
                return new FtpClientSettings
                {
                    FtpConnectionSettings = this.ftpConnectionSettingsControlLogic.BuildConnectionSettings(),
                    CurrentWorkingDirectory = (string.IsNullOrWhiteSpace(this.RemoteFolderPath)) ? FileConstants.CurrentWorkingDirectory : this.RemoteFolderPath
                };
            }
        }

        /// <summary>
        /// Gets the previous FTP address.
        /// </summary>
        /// <value>
        /// The previous FTP address.
        /// </value>
        public string PreviousFtpAddress
        {
            get
            {
                return this.previousIpAddressOrDomainName;
            }
        }

        #region Public Methods
        /// <summary>
        /// Initializes the settings for control
        /// </summary>
        /// <param name="folderSettings">The folder settings.</param>
        public void Initialize(IClientSettings folderSettings)
        {
            // The as cast yields null when folderSettings is not an IFtpClientSettings, and that
            // null is passed on to the logic.
            this.ftpConnectionSettingsControlLogic.Initialize(folderSettings as IFtpClientSettings, AfmDatabaseLayer.ApplicationSettingsManager.Instance.ApplicationSettings.ShowPassword);

            //store the ip address or domain name so as to compare it if it changes
            this.previousIpAddressOrDomainName = this.ftpTextBox.Text;
        }

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <returns>
        /// True, if it is valid.False, otherwise.
        /// </returns>
        public bool Validate()
        {
            // Trimming first means validation sees the same text that will be stored. If trimming
            // changes the text, TextChanged fires and AnyTextBox_TextChanged clears the address
            // error.
            this.ftpTextBox.Text = this.ftpTextBox.Text.Trim();
            return this.ftpConnectionSettingsControlLogic.ValidateFtpSettings();
        }

        /// <summary>
        /// Sets the defaults.
        /// </summary>
        public void SetDefaults()
        {
            //clear the text box
            this.FtpAddress = this.UserName = this.Password = string.Empty;
            // The show-password flag is copied to the logic before SetDefaults runs, so the
            // defaults it applies can use the current application setting.
            this.ftpConnectionSettingsControlLogic.IsShowPasswordChecked = AfmDatabaseLayer.ApplicationSettingsManager.Instance.ApplicationSettings.ShowPassword;
            this.ftpConnectionSettingsControlLogic.SetDefaults();
        }

        /// <summary>
        /// Sets the error provider to ftp address.
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        public void SetErrorProviderToFtpAddress(string errorMessage)
        {
            this.SetErrorProviderAndFocusTextbox(this.ftpTextBox, errorMessage);
        }

        /// <summary>
        /// Sets the error provider to user name.
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        public void SetErrorProviderToUserName(string errorMessage)
        {
            this.SetErrorProviderAndFocusTextbox(this.userNameTextBox, errorMessage);
        }

        /// <summary>
        /// Sets the error provider to port.
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        public void SetErrorProviderToPort(string errorMessage)
        {
            this.SetErrorProviderAndFocusTextbox(this.portTextBox, errorMessage);
        }

        /// <summary>
        /// Sets the error provider to password.
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        public void SetErrorProviderToPassword(string errorMessage)
        {
            this.SetErrorProviderAndFocusTextbox(this.passwordTextBox, errorMessage);
        }

        /// <summary>
        /// Determines whether [is valid ip address or domain name].
        /// </summary>
        /// <returns>True if the IP Address or domain name is in the correct format, false otherwise.</returns>
        public bool IsValidIpAddressOrDomainName()
        {
            // Checks the address text exactly as it stands, without trimming.
            return RegularExpressionValidator.IsIPAddressOrDomainNameValid(this.ftpTextBox.Text);
        }

        /// <summary>
        /// Validates the settings.
        /// </summary>
        /// <returns>
        /// True, if it is valid, False otherwise.
        /// </returns>
        public bool ValidateSettings()
        {
            // Unlike Validate, this does not trim the address first.
            return this.ftpConnectionSettingsControlLogic.ValidateFtpSettings();
        }

        /// <summary>
        /// Clears the error provider.
        /// </summary>
        public void ClearErrorProvider()
        {
            this.errorProvider.Clear();
        }

        /// <summary>
        /// Focuses the FTP address.
        /// </summary>
        public void FocusFtpAddress()
        {
            ftpTextBox.Focus();
        }

        /// <summary>
        /// Sets the protocol.
        /// </summary>
        /// <param name="transferProtocol">The transfer protocol.</param>
        private void SetProtocol(TransferProtocol transferProtocol)
        {
            // Any other enum value leaves the current selection unchanged.
            switch (transferProtocol)
            {
                case TransferProtocol.Ftp:
                    // These indices must match the order of the three items loaded from resources
                    // in InitializeComponent: 0 is Ftp, 1 is FtpWithTls, 2 is Sftp. GetProtocol
                    // must stay the exact inverse of this mapping.
                    this.transferProtocolComboBox.SelectedIndex = 0;
                    break;
                case TransferProtocol.Sftp:
                    this.transferProtocolComboBox.SelectedIndex = 2;
                    break;
                case TransferProtocol.FtpWithTls:
                    this.transferProtocolComboBox.SelectedIndex = 1;
                    break;
            }
        }

        /// <summary>
        /// Gets the transfer protocol.
        /// </summary>
        /// <returns>A TransferProtocol instance.</returns>
        private TransferProtocol GetProtocol()
        {
            // The inverse of SetProtocol. With no selection (SelectedIndex is -1), or any index
            // outside 0 to 2, the result falls back to Ftp.
            switch (this.transferProtocolComboBox.SelectedIndex)
            {
                case 0:
                    return TransferProtocol.Ftp;
                case 1:
                    return TransferProtocol.FtpWithTls;
                case 2:
                    return TransferProtocol.Sftp;
                default:
                    return TransferProtocol.Ftp;
            }
        }

        /// <summary>
        /// Sets the error provider.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="errorMessage">The error message.</param>
        private void SetErrorProviderAndFocusTextbox(Control control, string errorMessage)
        {
            // Clearing all icons first keeps at most one control marked with an error at a time.
            this.ClearErrorProvider();
            this.errorProvider.SetError(control, errorMessage);
            // Focus goes to the control that has the error so the user can correct it straight
            // away.
            control.Focus();
        }
        #endregion

        #region Events
        /// <summary>
        /// Occurs when [clear error providers requested].
        /// </summary>
        public event EventHandler<EventArgs> ClearErrorProvidersRequested;

        /// <summary>
        /// Handles the CheckedChanged event of the anonymousCheckBox control.
        /// </summary>
        private void AnonymousCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Only the user name error is cleared, because toggling anonymous login affects that
            // field.
            this.ClearErrorProvider(this.userNameTextBox);

            //handle the anonymous checked changed
            this.ftpConnectionSettingsControlLogic.AnonymousCheckedChanged();
        }

        /// <summary>
        /// Clears the error provider.
        /// </summary>
        /// <param name="control">The control.</param>
        private void ClearErrorProvider(Control control)
        {
            // An empty message removes the icon from this one control. Clear removes the icons
            // from all controls.
            this.errorProvider.SetError(control, string.Empty);
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the transferProtocolComboBox control.
        /// </summary>
        private void TransferProtocolComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ftpConnectionSettingsControlLogic.FtpProtocolSelectionChanged();
        }

        /// <summary>
        /// Handles the Click event of the testFtpButton control.
        /// </summary>
        private void TestFtpButton_Click(object sender, EventArgs e)
        {
            // Parents clear their own error icons before the test runs, so errors from an earlier
            // attempt do not stay visible next to new results.
            this.OnClearErrorProvidersRequested();
            // Moving focus to the button makes a text box that still has focus raise Leave first,
            // for example when the click comes from an access key. FtpTextBox_Leave then trims the
            // address and runs its change check before the test starts.
            this.testFtpButton.Focus();
            this.ftpConnectionSettingsControlLogic.TestFtpConnectionClick();
        }

        /// <summary>
        /// Handles the Click event of the browseButton control.
        /// </summary>
        private void BrowseButton_Click(object sender, EventArgs e)
        {
            // Same order as the test button: clear parent errors, move focus so a pending Leave
            // runs, then let the logic act.
            this.OnClearErrorProvidersRequested();
            this.browseButton.Focus();
            this.ftpConnectionSettingsControlLogic.BrowseClick();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the explicitRadioButton control.
        /// </summary>
        private void TransferProtocolRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.ftpConnectionSettingsControlLogic.SyncPortWithSslOption();
        }

        /// <summary>
        /// Handles the Leave event of the ftpTextBox control.
        /// </summary>
        private void FtpTextBox_Leave(object sender, EventArgs e)
        {
            //trim the text before checking for changes
            this.ftpTextBox.Text = this.ftpTextBox.Text.Trim();

            //check for ip change
            if (this.previousIpAddressOrDomainName.Equals(this.ftpTextBox.Text))
            {
                // The comparison is ordinal and case-sensitive. "Host.example" after
                // "host.example" counts as a change and reaches OnFtpAddressLeave.
                return;
            }

            // The stored address is not updated here. Only Initialize and StoreFtpAddress update
            // it, so until StoreFtpAddress is called, each Leave with an address that differs from
            // the stored one calls the logic again.
            this.ftpConnectionSettingsControlLogic.OnFtpAddressLeave();
        }

        /// <summary>
        /// Stores the FTP address.
        /// </summary>
        public void StoreFtpAddress()
        {
            // Trimmed so that it compares equal to the trimmed text checked in FtpTextBox_Leave.
            this.previousIpAddressOrDomainName = this.ftpTextBox.Text.Trim();
        }

        /// <summary>
        /// Handles the TextChanged event of the AnyTextBox control.
        /// </summary>
        private void AnyTextBox_TextChanged(object sender, EventArgs e)
        {
            // Every sender wired to this handler is a text box, so the cast yields a control.
            // Typing into a field removes only that field's error icon.
            this.ClearErrorProvider(sender as Control);
        }

        /// <summary>
        /// Raises the clear error providers requested event.
        /// </summary>
        private void OnClearErrorProvidersRequested()
        {
            // With no subscribers, nothing is raised.
            if (this.ClearErrorProvidersRequested != null)
            {
                this.ClearErrorProvidersRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Occurs when [settings changed].
        /// </summary>
        public event EventHandler<EventArgs> SettingsChanged;

        /// <summary>
        /// Raises the settings changed event.
        /// </summary>
        public void RaiseSettingsChangedEvent()
        {
            // With no subscribers, nothing is raised. The logic can raise this through the public
            // method.
            if (this.SettingsChanged != null)
            {
                this.SettingsChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components holds the ErrorProvider created in InitializeComponent. Child
                // controls are disposed by the base class through the Controls collection.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
