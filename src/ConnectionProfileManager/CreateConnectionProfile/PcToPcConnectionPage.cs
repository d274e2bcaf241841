/*
 * Wizard page with two local folder views, one for the source and one for the destination, whose
 * validation, page data and page-shown handling are all delegated to PcToPcConnectionPageLogic.
 * The page also exposes a ChangeCancelButtonRequested event, whose subscribers are added, removed
 * and invoked under one lock.
 */
using ConnectionProfileManager.LocalFolderSettings;
using System;
using System.Security.Permissions;
using System.Windows.Forms;

namespace ConnectionProfileManager.CreateConnectionProfile {
    using DSUtilities.Templates.Wizard;

    [EnvironmentPermission(SecurityAction.InheritanceDemand, Unrestricted = true)]
    [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
    public sealed partial class PcToPcConnectionPage : Page, IPcToPcConnectionPage {
        private readonly IPageNavigator _pageNavigator;
        private readonly PcToPcConnectionPageLogic _pageLogic;
        private event EventHandler<ChangeCancelButtonRequestedEventArgs> changeCancelButtonRequested;
        /// <summary>
        /// Lock object shared by the event accessors and RaiseChangeCancelButtonRequestedEvent.
        /// </summary>
        private readonly object _syncObject;
        public override IPageNavigator PageNavigator {
            get { return _pageNavigator; }
        }

        public PcToPcConnectionPage(IPageNavigator pageNavigator) {
            _syncObject = new object();

            _pageNavigator = pageNavigator;

            InitializeComponent();

            // Must come after InitializeComponent so that both folder views exist. Argument order
            // matters: source comes before destination, matching the IsSource values the designer
            // gives each view.
            _pageLogic = new PcToPcConnectionPageLogic(this, sourceLocalFolderSettingsControl,
                destinationLocalFolderSettingsControl);

            // Initialize is called once here, before the page is first shown.
            _pageLogic.Initialize();
        }

        public override bool ValidatePage() {
            return _pageLogic.ValidatePage();
        }

        public override IPageData GetPageData() {
            return _pageLogic.GetPageData();
        }

        protected override void OnPageShown() {
            _pageLogic.PageShown();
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
                // With no subscribers the field is null, and the call does nothing.
                if (changeCancelButtonRequested != null) {
                    changeCancelButtonRequested(this, args);
                }
            }
        }

        #endregion
    }
}
