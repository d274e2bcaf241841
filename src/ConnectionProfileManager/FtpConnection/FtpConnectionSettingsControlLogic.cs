/*
 * Drives an FTP connection settings editor through the IFtpConnectionSettingsControl view. It
 * loads saved client settings or defaults into the view, keeps port and SSL options in step as the
 * protocol changes, and parses a typed FTP URL into host, protocol, port and credentials.
 * Validation gates BrowseClick and TestFtpConnectionClick, and both of them build an
 * IFtpConnectionSettings from the view and open a modal dialog. Two values carry over between
 * calls. One is the last protocol index, used to detect changes and to recognise default ports.
 * The other is a flag that records anonymous being chosen before a connection test.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using AfmDatabaseLayer;
using DSUtilities;
using FtpTransferCore.ClientSettings;
using FtpTransferCore.FtpComponentContract;
using FtpTransferCore.FtpComponentContract.Enums;
using FtpTransferCore.FtpConnectionTester;
using FtpTransferCore.FtpFolderBrowser;
using Localization;
using RebexFtpComponent;

namespace ConnectionProfileManager.FtpConnection
{
    /// <summary>
    /// Holds no settings of its own. Every value is read from or written to the view, so the view's
    /// current state is the source of truth at each call.
    /// </summary>
    public sealed class FtpConnectionSettingsControlLogic
    {
        /// <summary>
        /// Set by IsUserNameValid when the user had already ticked anonymous, and cleared by
        /// SetIsAnonymousOnTestResult after each test. It distinguishes a user's choice from an
        /// automatic switch to anonymous.
        /// </summary>
        private bool _isAnonymousClicked;
        private readonly IFtpConnectionSettingsControl _ui;
        private readonly IFtpUrlSplitter _ftpUrlSplitter;
        /// <summary>
        /// Combo index of the last known protocol (0 FTP, 1 FTPS, 2 SFTP).
        /// FtpProtocolSelectionChanged compares it with the new selection to decide whether to
        /// raise a change, and IsPortAtPreviousProtocolDefault reads it to judge whether the port
        /// was still the old default.
        /// </summary>
        private int _protocolSelectedIndex;

        public FtpConnectionSettingsControlLogic(IFtpConnectionSettingsControl ui, IFtpUrlSplitter ftpUrlSplitter)
        {
            _ui = ui;
            _ftpUrlSplitter = ftpUrlSplitter;
        }

        /// <summary>
        /// Read by SetDefaults to choose masked or plain password display. Initialize takes its own
        /// parameter instead and does not update this value.
        /// </summary>
        public bool IsShowPasswordChecked
        {
            get { return _isShowPasswordChecked; }

            set { _isShowPasswordChecked = value; }
        }

        private bool _isShowPasswordChecked;

        /// <summary>
        /// Source and destination editors get different localized label texts, so the access keys
        /// of the two editors shown together are distinct.
        /// </summary>
        public void SetAccessKeys(bool isSourceSetting)
        {
            if (isSourceSetting)
            {
                SetAccessKeysForSourceFtpSettings();
                return;
            }

            SetAccessKeysForDestinationFtpSettings();
        }

        private void SetAccessKeysForSourceFtpSettings()
        {
            _ui.FtpAddressLabelText = LocalizedStrings.SourceFtpAddressLabelText();
            _ui.UserNameLabelText = LocalizedStrings.SourceUserNameLabelText();
            _ui.PasswordLabelText = LocalizedStrings.SourcePasswordLabelText();
            _ui.PortLabelText = LocalizedStrings.SourcePortLabelText();
            _ui.TestFtpConnectionButtonText = LocalizedStrings.SourceTestFtpConnectionButtonText();
            _ui.UsePassiveModeCheckboxText = LocalizedStrings.SourceUsePassiveModeCheckboxText();
            _ui.BrowseButtonText = LocalizedStrings.SourceBrowseButtonText();
        }

        private void SetAccessKeysForDestinationFtpSettings()
        {
            _ui.FtpAddressLabelText = LocalizedStrings.DestinationFtpAddressLabelText();
            _ui.UserNameLabelText = LocalizedStrings.DestinationUserNameLabelText();
            _ui.PasswordLabelText = LocalizedStrings.DestinationPasswordLabelText();
            _ui.PortLabelText = LocalizedStrings.DestinationPortLabelText();
            _ui.TestFtpConnectionButtonText = LocalizedStrings.DestinationTestFtpConnectionButtonText();
            _ui.UsePassiveModeCheckboxText = LocalizedStrings.DestinationUsePassiveModeCheckboxText();
            _ui.BrowseButtonText = LocalizedStrings.DestinationBrowseButtonText();
        }

        public void Initialize(IFtpClientSettings folderSettings, bool isShowPasswordChecked)
        {
            _ui.FtpAddress = folderSettings.FtpConnectionSettings.Host;
            _ui.UserName = folderSettings.FtpConnectionSettings.UserName;
            _ui.Password = folderSettings.FtpConnectionSettings.Password;
            _ui.IsAnonymous = folderSettings.FtpConnectionSettings.UseAnonymousCredential;
            // Anonymous login disables both credential fields, the same rule
            // AnonymousCheckedChanged applies when the checkbox changes.
            _ui.IsUserNameFieldEnabled = _ui.IsPasswordFieldEnabled = !folderSettings.FtpConnectionSettings.UseAnonymousCredential;
            _ui.IsPassiveMode = folderSettings.FtpConnectionSettings.Mode == FtpMode.Passive;
            _ui.RemoteFolderPath = folderSettings.CurrentWorkingDirectory;
            // Explicit is ticked first as the baseline, so protocols other than FTPS still produce
            // SslMode.Explicit from GetSslMode. InitializeFtpProtocol may then switch it to
            // implicit.
            _ui.IsExplicitOptionChecked = true;
            // Records the index before the view's protocol is set, so FtpProtocolSelectionChanged
            // compares against the loaded protocol rather than the one from the previous profile.
            SetFtpProtocolSelectionIndex(folderSettings.FtpConnectionSettings.Protocol);
            InitializeFtpProtocol(folderSettings);
            InitializePortNumber(folderSettings);
            _ui.UseSystemPasswordFormat = !isShowPasswordChecked;
        }

        /// <summary>
        /// Protocols outside the three cases leave the previous index unchanged.
        /// </summary>
        private void SetFtpProtocolSelectionIndex(TransferProtocol protocol)
        {
            switch (protocol)
            {
                case TransferProtocol.Ftp :
                    _protocolSelectedIndex = 0;
                    break;
                case TransferProtocol.FtpWithTls :
                    _protocolSelectedIndex = 1;
                    break;
                case TransferProtocol.Sftp :
                    _protocolSelectedIndex = 2;
                    break;
            }
        }

        private void InitializeFtpProtocol(IFtpClientSettings folderSettings)
        {
            _ui.TransferProtocol = folderSettings.FtpConnectionSettings.Protocol;
            if (folderSettings.FtpConnectionSettings.Protocol == TransferProtocol.FtpWithTls)
            {
                _ui.IsExplicitOptionVisible = _ui.IsImplicitOptionVisible = true;
                if (folderSettings.FtpConnectionSettings.SslMode == SslMode.Explicit)
                {
                    _ui.IsExplicitOptionChecked = true;
                }
                else
                {
                    _ui.IsImplicitOptionChecked = true;
                }
            }
            else
            {
                _ui.IsExplicitOptionVisible = _ui.IsImplicitOptionVisible = false;
            }
        }

        private void InitializePortNumber(IFtpClientSettings folderSettings)
        {
            // Invariant culture keeps the digits free of culture-specific formatting, for example
            // 2121 stays "2121".
            _ui.Port = folderSettings.FtpConnectionSettings.Port.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Fresh profile: plain FTP on port 21, passive mode, root folder, SSL radio buttons hidden
        /// with explicit preselected.
        /// </summary>
        public void SetDefaults()
        {
            _ui.TransferProtocol = TransferProtocol.Ftp;
            _ui.Port = "21";
            _ui.IsPassiveMode = true;
            _ui.RemoteFolderPath = "/";
            _ui.IsExplicitOptionVisible = _ui.IsImplicitOptionVisible = false;
            _ui.IsExplicitOptionChecked = true;
            _ui.UseSystemPasswordFormat = !IsShowPasswordChecked;
        }

        public void AnonymousCheckedChanged()
        {
            _ui.IsUserNameFieldEnabled = _ui.IsPasswordFieldEnabled = !_ui.IsAnonymous;
        }

        /// <summary>
        /// The order matters. The port is compared against the old protocol's default before
        /// _protocolSelectedIndex is updated. For example, going from SFTP (index 2) with port "22"
        /// to FTP gives "21". A custom port such as "2222" is kept.
        /// </summary>
        public void FtpProtocolSelectionChanged()
        {
            _ui.IsImplicitOptionVisible = _ui.IsExplicitOptionVisible = _ui.TransferProtocol == TransferProtocol.FtpWithTls;

            if (IsPortAtPreviousProtocolDefault())
            {
                UpdatePortToProtocolDefaultValue();
            }

            // Reselecting the same protocol changes nothing, so no settings change is raised.
            if (_protocolSelectedIndex.Equals(_ui.FtpProtocolSelectedIndex))
            {
                return;
            }

            _ui.RaiseSettingsChangedEvent();
            _protocolSelectedIndex = _ui.FtpProtocolSelectedIndex;
        }

        /// <summary>
        /// For FTPS the old default depends on the current radio button: "21" when explicit, "990"
        /// when implicit.
        /// </summary>
        private bool IsPortAtPreviousProtocolDefault()
        {
            switch (_protocolSelectedIndex)
            {
                case 0 : // FTP
                    if (_ui.Port.Equals("21")) return true;
                    break;

                case 1 : // FtpsEX or FtpsIMP
                    if (_ui.Port.Equals(_ui.IsExplicitOptionChecked ? "21" : "990")) return true;
                    break;

                case 2 : // SFTP
                    if (_ui.Port.Equals("22")) return true;
                    break;
            }
            return false;
        }

        /// <summary>
        /// Uses the view's new selection, unlike IsPortAtPreviousProtocolDefault, which uses the
        /// stored previous index.
        /// </summary>
        private void UpdatePortToProtocolDefaultValue()
        {
            switch (_ui.FtpProtocolSelectedIndex)
            {
                case 0 :
                    _ui.Port = "21";
                    break;

                case 1 :
                    _ui.Port = _ui.IsExplicitOptionChecked ? "21" : "990";
                    break;

                case 2 :
                    _ui.Port = "22";
                    break;
            }
        }

        internal IFtpConnectionSettings BuildConnectionSettings()
        {
            // Convert.ToInt32 throws FormatException on non-numeric text and OverflowException
            // beyond Int32; an empty or null port gives 0 or throws depending on the value.
            // Callers validate address, port and user name first.
            var port = Convert.ToInt32(_ui.Port);
            // SslMode is taken from the explicit radio button for every protocol. The proxy and
            // the response timeout come from application-wide settings rather than the view.
            var ftpConnectionSettings = new FtpConnectionSettings(_ui.FtpAddress, port, _ui.UserName, _ui.Password)
            {
                UseAnonymousCredential = _ui.IsAnonymous,
                ProxySetting = GetProxySettings(),
                ServerResponseTimeout = GetServerResponseTimeout(),
                Protocol = _ui.TransferProtocol,
                SslMode = GetSslMode(),
                Mode = GetMode()
            };
            return ftpConnectionSettings;
        }

        /// <summary>
        /// Reads the application's proxy settings. When no proxy is configured and the protocol is
        /// anything but plain FTP (FTPS or SFTP), it returns new settings with WindowsLogon
        /// instead.
        /// </summary>
        private IProxySettings GetProxySettings()
        {
            var proxySetting = GetApplicationSettings().ProxySettings.Clone();
            var userDidntUseProxy = proxySetting.ConnectionType == ProxyConnectionType.NoProxy;
            var userWillUseSftp = !(_ui.TransferProtocol == TransferProtocol.Ftp);

            if (userDidntUseProxy && userWillUseSftp)
            {
                return new ProxySettings { ConnectionType = ProxyConnectionType.WindowsLogon };
            }
            return proxySetting;
        }

        private static Int32 GetServerResponseTimeout()
        {
            return GetApplicationSettings().GeneralConnectionSettings.ServerResponseTimeout;
        }

        private SslMode GetSslMode()
        {
            if (_ui.IsExplicitOptionChecked)
            {
                return SslMode.Explicit;
            }
            return SslMode.Implicit;
        }

        private FtpMode GetMode()
        {
            if (_ui.IsPassiveMode)
            {
                return FtpMode.Passive;
            }
            return FtpMode.Active;
        }

        /// <summary>
        /// Nothing opens unless validation passes. The browser connects with settings built from
        /// the current view, starts at the current remote path, and writes the path back only when
        /// closed with OK.
        /// </summary>
        public void BrowseClick()
        {
            if (!ValidateFtpSettings())
            {
                return;
            }

            using (var browser = GetFtpFolderBrowser())
            {
                browser.ShowDialog();
                if (browser.DialogResult == DialogResult.OK)
                {
                    _ui.RemoteFolderPath = browser.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Checks in order address, port, user name, and stops at the first failure, which gets its
        /// error marker. The user name check runs last and may switch the form to anonymous as a
        /// side effect.
        /// </summary>
        public bool ValidateFtpSettings()
        {
            if (IsFtpAddressValid() && IsPortValid())
            {
                return IsUserNameValid();
            }
            return false;
        }

        private bool IsFtpAddressValid()
        {
            if (IsEmpty(_ui.FtpAddress) || !_ui.IsValidIpAddressOrDomainName())
            {
                _ui.SetErrorProviderToFtpAddress(LocalizedStrings.InvalidFtpAddressError());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Success means the text parses as an Int32, which is the condition
        /// BuildConnectionSettings needs for Convert.ToInt32. No port range is checked here.
        /// </summary>
        private bool IsPortValid()
        {
            if (!int.TryParse(_ui.Port, out _))
            {
                _ui.SetErrorProviderToPort("The port must be a whole number.");
                return false;
            }
            return true;
        }

        private bool IsUserNameValid()
        {
            // Remembers that anonymous was the user's choice, so a failed test will not untick it.
            if (_ui.IsAnonymous)
            {
                _isAnonymousClicked = true;
                return true;
            }

            // With both credentials blank, the form is switched to anonymous and treated as valid.
            // Because the flag stays unset, a failed test reverts this switch.
            if (IsFieldEmpty(_ui.UserName) && IsFieldEmpty(_ui.Password))
            {
                _ui.IsAnonymous = true;
                return true;
            }

            if (IsFieldEmpty(_ui.UserName))
            {
                _ui.SetErrorProviderToUserName(LocalizedStrings.EmptyUserNameError());
                return false;
            }
            return true;
        }

        private static bool IsFieldEmpty(string value)
        {
            return IsEmpty(value);
        }

        private FtpFolderBrowserForm GetFtpFolderBrowser()
        {
            var folderBrowser = new FtpFolderBrowserForm(ComponentFactory.Instance, BuildConnectionSettings())
            {
                SelectedPath = _ui.RemoteFolderPath,
                StartPosition = FormStartPosition.CenterParent,
                ShowInTaskbar = false
            };
            return folderBrowser;
        }

        /// <summary>
        /// Runs when the address field loses focus. A blank address is only stored, while any other
        /// text goes through URL splitting.
        /// </summary>
        public void OnFtpAddressLeave()
        {
            if (TryReturnFtpAddressInSplitUrl())
            {
                FillConnectionSettingsFromFtpAddressControl();
            }
        }

        private bool TryReturnFtpAddressInSplitUrl()
        {
            // A cleared address still counts as a settings change and is stored as the new
            // previous address.
            if (String.IsNullOrWhiteSpace(_ui.FtpAddress))
            {
                _ui.StoreFtpAddress();
                _ui.RaiseSettingsChangedEvent();
                return false;
            }
            return true;
        }

        private void FillConnectionSettingsFromFtpAddressControl()
        {
            FtpUrlSplitResult ftp;
            try
            {
                ftp = _ftpUrlSplitter.Split(_ui.FtpAddress);
            }
            catch (InvalidFtpUrlException)
            {
                if (_ui.IsValidIpAddressOrDomainName())
                {
                    if (_ui.FtpAddress != _ui.PreviousFtpAddress)
                    {
                        _ui.RaiseSettingsChangedEvent();
                    }
                    _ui.StoreFtpAddress();
                }
                return;
            }

            // A parsed URL always raises a change, because host, protocol, port or credentials may
            // have been rewritten.
            FillFromFtpUrl(ftp);
            _ui.RaiseSettingsChangedEvent();
            _ui.StoreFtpAddress();
        }

        private void FillFromFtpUrl(FtpUrlSplitResult ftp)
        {
            _ui.FtpAddress = ftp.Host;

            if (HasString(ftp.Protocol))
            {
                _ui.TransferProtocol = GetTransferProtocol(ftp.Protocol);
            }

            if (HasString(ftp.Port))
            {
                _ui.Port = ftp.Port;
            }

            SetUserNameAndPassword(ftp);

            if (IsEmpty(ftp.Port))
            {
                if (HasString(ftp.Protocol))
                {
                    UpdatePortToProtocolDefaultValue();
                }
            }

            if (IsEnteredProtocolImplicitFtps())
            {
                _ui.IsImplicitOptionChecked = true;
            }
        }

        private static bool HasString(string parameter)
        {
            return !IsEmpty(parameter);
        }

        private static Boolean IsEmpty(String parameter)
        {
            return String.IsNullOrEmpty(parameter);
        }

        /// <summary>
        /// Lower-cased before matching, so "SFTP" gives Sftp. Any other scheme, including "ftp" or
        /// an unknown one, falls back to plain FTP.
        /// </summary>
        private static TransferProtocol GetTransferProtocol(String protocol)
        {
            switch (protocol.ToLower())
            {
                case "ftps" :
                    return TransferProtocol.FtpWithTls;

                case "sftp" :
                    return TransferProtocol.Sftp;

                default :
                    return TransferProtocol.Ftp;
            }
        }

        /// <summary>
        /// Credentials are copied only when the URL has a user name. The password is then
        /// overwritten even if the URL gave none.
        /// </summary>
        private void SetUserNameAndPassword(FtpUrlSplitResult ftp)
        {
            if (HasString(ftp.Username))
            {
                _ui.UserName = ftp.Username;
                _ui.Password = ftp.Password;

                // Reads the view after the assignment. When it holds a user name or password,
                // anonymous is unticked so the URL's credentials are used.
                if (!JustAnonymousCredentials())
                {
                    _ui.IsAnonymous = false;
                }
            }
        }

        private bool JustAnonymousCredentials()
        {
            if (IsEmpty(_ui.UserName))
            {
                return IsEmpty(_ui.Password);
            }
            return false;
        }

        private bool IsEnteredProtocolImplicitFtps()
        {
            if (_ui.TransferProtocol == TransferProtocol.FtpWithTls)
            {
                return _ui.Port == "990";
            }
            return false;
        }

        /// <summary>
        /// Moves the port between the FTPS defaults when the SSL radio buttons change. Explicit
        /// turns "990" into "21" and implicit turns "21" into "990". Custom ports are left as they
        /// are.
        /// </summary>
        internal void SyncPortWithSslOption()
        {
            if (_ui.IsExplicitOptionChecked)
            {
                if (_ui.Port.Equals("990"))
                {
                    _ui.Port = "21";
                }
            }

            if (_ui.IsImplicitOptionChecked)
            {
                if (_ui.Port.Equals("21"))
                {
                    _ui.Port = "990";
                }
            }
        }

        public void TestFtpConnectionClick()
        {
            if (!ValidateFtpSettings())
            {
                return;
            }

            // The test runs in a modal dialog with settings built from the view at this moment.
            TestFtpConnectionResult testResult = TestFtpConnectionSettings(BuildConnectionSettings());
            SetIsAnonymousOnTestResult(testResult.IsConnectionSuccessful);

            IFtpConnectionSettings newFtpConnectionSettings = testResult.NewFtpConnectionSettings;
            // Only a successful test that returned settings updates the view. Those settings
            // affect passive mode and protocol only.
            if (testResult.IsConnectionSuccessful && newFtpConnectionSettings != null)
            {
                UpdateUiFromNewConnectionSettings(newFtpConnectionSettings);
            }
        }

        /// <summary>
        /// After a failed test, anonymous is unticked unless the user had chosen it. This undoes
        /// the automatic switch made in IsUserNameValid. The flag is reset after every test, pass
        /// or fail.
        /// </summary>
        private void SetIsAnonymousOnTestResult(bool isConnectionSuccessful)
        {
            if (!_isAnonymousClicked && !isConnectionSuccessful)
            {
                _ui.IsAnonymous = false;
            }

            _isAnonymousClicked = false;
        }

        private static TestFtpConnectionResult TestFtpConnectionSettings(IFtpConnectionSettings connection)
        {
            var result = new TestFtpConnectionResult();
            using (var testFtpConnection = new TestFtpConnectionForm(connection, ComponentFactory.Instance))
            {
                testFtpConnection.ShowDialog();
                result.IsConnectionSuccessful = testFtpConnection.IsConnectionSuccessful;
                result.NewFtpConnectionSettings = testFtpConnection.NewConnectionSettings;
            }

            return result;
        }

        private void UpdateUiFromNewConnectionSettings(IFtpConnectionSettings newFtpConnectionSettings)
        {
            _ui.IsPassiveMode = newFtpConnectionSettings.Mode == FtpMode.Passive;

            UpdateProtocolsFromConnectionSettings(newFtpConnectionSettings);
        }

        private void UpdateProtocolsFromConnectionSettings(IFtpConnectionSettings newFtpConnectionSettings)
        {
            _ui.TransferProtocol = newFtpConnectionSettings.Protocol;

            // SSL radio buttons are changed only for FTPS. For other protocols they keep their
            // state.
            if (newFtpConnectionSettings.Protocol != TransferProtocol.FtpWithTls)
            {
                return;
            }

            _ui.IsExplicitOptionChecked = (newFtpConnectionSettings.SslMode == SslMode.Explicit);
            _ui.IsImplicitOptionChecked = (newFtpConnectionSettings.SslMode == SslMode.Implicit);
        }

        private static IApplicationSettings GetApplicationSettings()
        {
            return ApplicationSettingsManager.Instance.ApplicationSettings;
        }
    }
}
