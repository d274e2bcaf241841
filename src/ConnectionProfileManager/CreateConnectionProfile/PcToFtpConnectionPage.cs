/*
 * Wizard page that pairs a local source folder view with an FTP destination settings control and
 * hands all page behaviour to PcToFtpConnectionPageLogic. The constructor builds the controls,
 * then the logic object, which sets both controls to their defaults. Validation, page data and
 * page-shown calls are forwarded to that logic. The logic relays the source control's
 * cancel-button requests back through RaiseChangeCancelButtonRequestedEvent, which fires this
 * page's ChangeCancelButtonRequested event.
 */
using ConnectionProfileManager.FtpConnection;
using ConnectionProfileManager.LocalFolderSettings;
using System;
using System.Security.Permissions;
using System.Windows.Forms;

namespace ConnectionProfileManager.CreateConnectionProfile {
    using DSUtilities.Templates.Wizard;

    [EnvironmentPermission(SecurityAction.InheritanceDemand, Unrestricted = true)]
    [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
    public sealed partial class PcToFtpConnectionPage : Page, IPcToFtpConnectionPage {

        private readonly IPageNavigator _pageNavigator;
        private readonly PcToFtpConnectionPageLogic _pageLogic;
        private event EventHandler<ChangeCancelButtonRequestedEventArgs> changeCancelButtonRequested;
        /// <summary>
        /// Lock object shared by the event's add and remove accessors and the raise method.
        /// </summary>
        private readonly object _syncObject;

        public override IPageNavigator PageNavigator {
            get { return _pageNavigator; }
        }

        public PcToFtpConnectionPage(IPageNavigator pageNavigator) {
            _syncObject = new object();

            _pageNavigator = pageNavigator;
            InitializeComponent();

            // Must come after InitializeComponent, because both settings controls are null until
            // it creates them; the local folder view goes in as source and the FTP control as
            // destination.
            _pageLogic = new PcToFtpConnectionPageLogic(this, localFolderSettingsControl, ftpConnectionSettingsControl);
            _pageLogic.Initialize();
        }

        public override bool ValidatePage() {
            return _pageLogic.ValidatePage();
        }

        /// <summary>
        /// Wired in InitializeComponent to the FTP control's ClearErrorProvidersRequested event.
        /// </summary>
        private void InputControlClearErrorProvidersRequested(object sender, EventArgs e) {
            _pageLogic.ClearErrorProviderRequested();
        }

        protected override void OnPageShown() {
            _pageLogic.PageShown();
        }

        public override IPageData GetPageData() {
            return _pageLogic.GetPageData();
        }

        #region Events

        public event EventHandler<ChangeCancelButtonRequestedEventArgs> ChangeCancelButtonRequested {
            add {
                lock (_syncObject) {
                    changeCancelButtonRequested += value;
                }
            }
            remove {
                lock (_syncObject) {
                    changeCancelButtonRequested -= value;
                }
            }
        }

        public void RaiseChangeCancelButtonRequestedEvent(ChangeCancelButtonRequestedEventArgs args) {
            lock (_syncObject) {
                // The field is null when nothing has subscribed, and raising then does nothing.
                if (changeCancelButtonRequested != null) {
                    changeCancelButtonRequested(this, args);
                }
            }
        }

        #endregion

    }
}
