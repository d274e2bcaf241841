/*
 * Runs the connection-profile wizard's flow on top of a wizard view that owns the page list and
 * the current page. Load registers six pages, shows the connection type page and hooks the
 * cancel-button events, so it must run before any click handler. Next and Back move through the
 * view and then grow or restore the window height depending on the page reached. Create reads the
 * current page's data and the connection type page's data to build either a quick connect profile
 * or an automated profile, whose extra settings come from the automated settings page.
 */
using ConnectionProfileManager.LocalFolderSettings;
using DSUtilities;
using DSUtilities.Templates.Wizard;
using Localization;
using System.Windows.Forms;
using TransferProfiles;

namespace ConnectionProfileManager.CreateConnectionProfile
{
    //Needs to be public as we need to mock wizard logic.
    //Mocking the wizard directly is not possible as it implements a template interface from DSUtilities that is itself locked.
    public sealed class CreateConnectionProfileWizardLogic
    {
        /// <summary>
        /// Only stores the view and the pages. Nothing is added to the view or subscribed until
        /// Load runs.
        /// </summary>
        public CreateConnectionProfileWizardLogic(ICreateConnectionProfileWizard createConnectionProfileWizard,
                                                  ISelectConnectionTypePage selectConnectionTypePage,
                                                  IPcToPcConnectionPage pcToPcConnectionPage,
                                                  IPcToFtpConnectionPage pcToFtpConnectionPage,
                                                  IFtpToFtpConnectionPage ftpToFtpConnectionPage,
                                                  ICreateConnectionProfilePage createConnectionProfilePage,
                                                  IAutomatedProfileSettingsPage automatedProfileSettingsPage)
        {
            _createConnectionProfileWizard = createConnectionProfileWizard;
            _selectConnectionTypePage = selectConnectionTypePage;
            _pcToPcConnectionPage = pcToPcConnectionPage;
            _pcToFtpConnectionPage = pcToFtpConnectionPage;
            _ftpToFtpConnectionPage = ftpToFtpConnectionPage;
            _createConnectionProfilePage = createConnectionProfilePage;
            _automatedProfileSettingsPage = automatedProfileSettingsPage;
        }


        public void Load()
        {
            _createConnectionProfileWizard.IsButtonHelpVisible = true;
            _createConnectionProfileWizard.IsBackButtonVisible = false;
            _createConnectionProfileWizard.MainInstruction = LocalizedStrings.SelectConnectionTypeInstruction();
            // Pages are registered, in the order set by AddPagesToWizard, before the first page is
            // shown.
            AddPagesToWizard();

            //Start at the first page
            _createConnectionProfileWizard.ShowPage(_selectConnectionTypePage);
            // Handlers are attached on every call, so a second Load would attach them twice.
            SubscribeToChangeCancelButtonRequestedEvent();
        }

        #region Fields

        private readonly ICreateConnectionProfileWizard _createConnectionProfileWizard;
        private readonly ISelectConnectionTypePage _selectConnectionTypePage;
        private readonly IPcToPcConnectionPage _pcToPcConnectionPage;
        private readonly IPcToFtpConnectionPage _pcToFtpConnectionPage;
        private readonly IFtpToFtpConnectionPage _ftpToFtpConnectionPage;
        private readonly ICreateConnectionProfilePage _createConnectionProfilePage;
        private readonly IAutomatedProfileSettingsPage _automatedProfileSettingsPage;

        #endregion Fields


        #region Navigation

        public void NextClick()
        {
            // The view decides which page follows and returns the page now shown. This class only
            // reacts to that result.
            var newPage = _createConnectionProfileWizard.MoveNext();
            HandleClickNavigation(newPage);
        }


        private void HandleClickNavigation(IPage newPage)
        {
            // Only the automated settings page enlarges the window. Any other page, or a null
            // result from the cast, restores the default height. ResetHeight returns early when
            // the height is already the original one, so moving between ordinary pages leaves the
            // window alone. Going back from the automated page to the profile page restores the
            // height and the saved Y position.
            var automatedProfileSettingsPage = newPage as AutomatedProfileSettingsPage;
            if(automatedProfileSettingsPage != null)
            {
                _createConnectionProfileWizard.IncreaseHeight(automatedProfileSettingsPage.PageHeight);
                _createConnectionProfileWizard.IsButtonHelpVisible = true;
            }
            else
            {
                _createConnectionProfileWizard.ResetHeight();
            }
        }


        public void BackClick()
        {
            var newPage = _createConnectionProfileWizard.MoveBack();
            HandleClickNavigation(newPage);
        }


        public void CreateClick()
        {
            // A page that fails validation leaves the dialog open with TransferProfile, the action
            // and DialogResult untouched.
            if(_createConnectionProfileWizard.CurrentPage.ValidatePage() == false)
            {
                return;
            }

            // The cast uses "as", so the current page's data must implement
            // ICreateConnectionProfilePageData. Otherwise it is null and the next line throws.
            var profilePageData = GetProfilePageData();
            _createConnectionProfileWizard.CreateConnectionProfileAction = profilePageData.ActionAfterProfileCreation;

            // The profile kind comes from the connection type page's stored data, not from the
            // page being finished.
            _createConnectionProfileWizard.TransferProfile = IsQuickConnectProfile()
                                                                 ? GetQuickConnectProfile(profilePageData)
                                                                 : GetAutomatedTransferProfile(profilePageData);

            // Setting DialogResult on a modal form closes it. Both TransferProfile and the action
            // are assigned first, so the caller can read them after the dialog returns.
            _createConnectionProfileWizard.DialogResult = DialogResult.OK;
        }


        private ICreateConnectionProfilePageData GetProfilePageData()
        {
            return _createConnectionProfileWizard.CurrentPage.GetPageData() as ICreateConnectionProfilePageData;
        }


        private bool IsQuickConnectProfile()
        {
            return GetProfileType() == ProfileType.QuickConnectProfile;
        }


        private ProfileType GetProfileType()
        {
            // The page data is looked up by the concrete page type. A page whose data is not
            // ISelectConnectionTypePageData gives null here.
            var selectConnectionProfilePageData = _createConnectionProfileWizard.GetPageData(typeof(SelectConnectionTypePage)) as ISelectConnectionTypePageData;
            return selectConnectionProfilePageData.ProfileType;
        }


        private static QuickConnectProfile GetQuickConnectProfile(ICreateConnectionProfilePageData profilePageData)
        {
            return new QuickConnectProfile(profilePageData.ProfileName,
                                           profilePageData.SourceFolderSettings,
                                           profilePageData.DestinationFolderSettings);
        }


        private ITransferProfile GetAutomatedTransferProfile(ICreateConnectionProfilePageData profilePageData)
        {
            var profile = new AutomatedTransferProfile(profilePageData.ProfileName,
                                                       profilePageData.SourceFolderSettings,
                                                       profilePageData.DestinationFolderSettings);

            // The automated settings are read straight from the concrete page object rather than
            // from page data. That page must therefore be registered, which Load's
            // AddPagesToWizard ensures.
            var automatedProfileSettingsPage = _createConnectionProfileWizard.GetPage(typeof(AutomatedProfileSettingsPage)) as AutomatedProfileSettingsPage;
            profile.AutomatedTransferRule = automatedProfileSettingsPage.GetAutomatedTransferRules();
            profile.IsToSaveTransferReport = automatedProfileSettingsPage.IsToSaveTransferReport;
            profile.IsToTurnOffComputerAfterComplete = automatedProfileSettingsPage.IsToTurnOffComputerAfterComplete;
            profile.TransferReportSettings = automatedProfileSettingsPage.GetTransferReportSettings();
            profile.FileConflictResolution = automatedProfileSettingsPage.GetFileConflictResolution();
            profile.FolderConflictResolution = automatedProfileSettingsPage.GetFolderConflictResolution();

            return profile;
        }


        #endregion Navigation


        #region View logic

        /// <summary>
        /// Finds the button on the wizard to activate, and the button on the wizard to deactivate.
        /// </summary>
        public void ActivateButton(CreateConnectionProfileWizardButton button)
        {
            // Exactly one of Next and Create is visible and enabled at a time, and that button
            // becomes the accept button pressed by Enter. Any value other than Next is treated as
            // Create.
            if(button == CreateConnectionProfileWizardButton.Next)
            {
                _createConnectionProfileWizard.IsNextButtonVisible = _createConnectionProfileWizard.IsNextButtonEnabled = true;
                _createConnectionProfileWizard.IsCreateButtonVisible = _createConnectionProfileWizard.IsCreateButtonEnabled = false;

                _createConnectionProfileWizard.SetNextButtonAsAcceptButton();
            }
            else
            {
                _createConnectionProfileWizard.IsNextButtonVisible = _createConnectionProfileWizard.IsNextButtonEnabled = false;
                _createConnectionProfileWizard.IsCreateButtonVisible = _createConnectionProfileWizard.IsCreateButtonEnabled = true;
                _createConnectionProfileWizard.SetCreateButtonAsAcceptButton();
            }
        }


        private void AddPagesToWizard()
        {
            // The order of these calls is the order in which the pages are handed to the view.
            _createConnectionProfileWizard.AddPage(_selectConnectionTypePage);
            _createConnectionProfileWizard.AddPage(_pcToPcConnectionPage);
            _createConnectionProfileWizard.AddPage(_pcToFtpConnectionPage);
            _createConnectionProfileWizard.AddPage(_ftpToFtpConnectionPage);
            _createConnectionProfileWizard.AddPage(_createConnectionProfilePage);
            _createConnectionProfileWizard.AddPage(_automatedProfileSettingsPage);
        }


        private void SubscribeToChangeCancelButtonRequestedEvent()
        {
            // Only the PC-to-PC and PC-to-FTP pages are subscribed. The other pages cannot change
            // the cancel button.
            _pcToPcConnectionPage.ChangeCancelButtonRequested += PageRequestedCancelButtonChange;
            _pcToFtpConnectionPage.ChangeCancelButtonRequested += PageRequestedCancelButtonChange;
        }


        private void PageRequestedCancelButtonChange(object sender, ChangeCancelButtonRequestedEventArgs e)
        {
            // When false, the form's CancelButton becomes null, so pressing Escape no longer
            // triggers Cancel. When true, Escape maps back to the Cancel button.
            _createConnectionProfileWizard.IsCancelButtonEnabled = e.EnableCancelKey;
        }


        /// <summary>
        /// Displays the correct webpage associated with the current view
        /// </summary>
        public void OnbtnHelpClick(IPage currentPage)
        {
            // Only these two pages have a help topic. On any other page, both the help button and
            // the form's HelpRequested event do nothing.
            if(currentPage is AutomatedProfileSettingsPage)
            {
                ProductServices.Instance.ShowHelpGuide(@"ConnectionProfileManager.EN-US.chm::/html/ConnectionProfileManager/HTML0001.htm");
            }
            else if(currentPage is SelectConnectionTypePage)
            {
                ProductServices.Instance.ShowHelpGuide(@"ConnectionProfileManager.EN-US.chm::/html/ConnectionProfileManager/HTML0032.htm");
            }
        }

        #endregion View logic
    }
}
