using System.Drawing;
using System.Windows.Forms;
using DSUtilities.Templates.Wizard;
using Localization;

namespace ConnectionProfileManager.CreateConnectionProfile
{
    public sealed class SelectConnectionTypePageData : ISelectConnectionTypePageData
    {
        public ConnectionType ConnectionType { get; set; }

        public ProfileType ProfileType { get; set; }
    }

    /// <summary>
    /// First wizard page: which folders the profile joins, and whether it is opened by hand or
    /// runs automated transfer rules.
    /// </summary>
    public sealed class SelectConnectionTypePage : Page, ISelectConnectionTypePage
    {
        private readonly IPageNavigator _pageNavigator;
        private readonly RadioButton rbtnPcToPc = new RadioButton { Text = "PC to PC", Checked = true };
        private readonly RadioButton rbtnPcToFtp = new RadioButton { Text = "PC to FTP server" };
        private readonly RadioButton rbtnFtpToFtp = new RadioButton { Text = "FTP server to FTP server" };
        private readonly RadioButton rbtnQuickConnectProfile = new RadioButton { Text = "Quick connect profile", Checked = true };
        private readonly RadioButton rbtnAutomatedTransferProfile = new RadioButton { Text = "Automated transfer profile" };

        public SelectConnectionTypePage(IPageNavigator pageNavigator)
        {
            _pageNavigator = pageNavigator;
            BackColor = Color.Transparent;
            Controls.Add(Group(new Point(12, 8), rbtnPcToPc, rbtnPcToFtp, rbtnFtpToFtp));
            Controls.Add(Group(new Point(12, 120), rbtnQuickConnectProfile, rbtnAutomatedTransferProfile));
        }

        private static Panel Group(Point location, params RadioButton[] buttons)
        {
            var panel = new Panel { Location = location, Size = new Size(400, buttons.Length * 28 + 8) };
            for (var i = 0; i < buttons.Length; i++)
            {
                buttons[i].Location = new Point(4, 4 + i * 28);
                buttons[i].AutoSize = true;
                panel.Controls.Add(buttons[i]);
            }

            return panel;
        }

        public override IPageNavigator PageNavigator => _pageNavigator;

        public bool IsPcToPcChecked { get => rbtnPcToPc.Checked; set => rbtnPcToPc.Checked = value; }

        public bool IsPcToFtpChecked { get => rbtnPcToFtp.Checked; set => rbtnPcToFtp.Checked = value; }

        public bool IsFtpToFtpChecked { get => rbtnFtpToFtp.Checked; set => rbtnFtpToFtp.Checked = value; }

        public bool IsQuickConnectProfileChecked { get => rbtnQuickConnectProfile.Checked; set => rbtnQuickConnectProfile.Checked = value; }

        public bool IsAutomatedTransferProfileChecked { get => rbtnAutomatedTransferProfile.Checked; set => rbtnAutomatedTransferProfile.Checked = value; }

        public override IPageData GetPageData()
        {
            return new SelectConnectionTypePageData
            {
                ConnectionType = IsFtpToFtpChecked ? ConnectionType.FtpToFtp : IsPcToFtpChecked ? ConnectionType.PcToFtp : ConnectionType.PcToPc,
                ProfileType = IsAutomatedTransferProfileChecked ? ProfileType.AutomatedTransferProfile : ProfileType.QuickConnectProfile
            };
        }
    }

    /// <summary>
    /// Leads from the first page to the connection page of the chosen type.
    /// </summary>
    public sealed class SelectConnectionTypePageNavigator : IPageNavigator
    {
        private readonly ICreateConnectionProfileWizard _wizard;

        public SelectConnectionTypePageNavigator(ICreateConnectionProfileWizard wizard)
        {
            _wizard = wizard;
        }

        public IPage MoveNext()
        {
            _wizard.IsBackButtonVisible = true;
            _wizard.IsButtonHelpVisible = false;

            var pageData = (ISelectConnectionTypePageData)_wizard.GetPageData(typeof(SelectConnectionTypePage));
            switch (pageData.ConnectionType)
            {
                case ConnectionType.PcToFtp:
                    _wizard.MainInstruction = LocalizedStrings.PcToFtpInstruction();
                    return _wizard.GetPage(typeof(PcToFtpConnectionPage));

                case ConnectionType.FtpToFtp:
                    _wizard.MainInstruction = LocalizedStrings.FtpToFtpInstruction();
                    return _wizard.GetPage(typeof(FtpToFtpConnectionPage));

                default:
                    _wizard.MainInstruction = LocalizedStrings.PcToPcInstruction();
                    return _wizard.GetPage(typeof(PcToPcConnectionPage));
            }
        }

        /// <summary>
        /// The first page has nothing before it.
        /// </summary>
        public IPage MoveBack()
        {
            return null;
        }
    }

    /// <summary>
    /// Leads from the automated settings to the name page, and back to the connection page.
    /// </summary>
    public sealed class AutomatedProfileSettingsPageNavigator : IPageNavigator
    {
        private readonly ICreateConnectionProfileWizard _wizard;

        public AutomatedProfileSettingsPageNavigator(ICreateConnectionProfileWizard wizard)
        {
            _wizard = wizard;
        }

        public IPage MoveNext()
        {
            _wizard.MainInstruction = LocalizedStrings.CreateProfileInstruction();
            _wizard.ActivateButton(CreateConnectionProfileWizardButton.Create);
            return _wizard.GetPage(typeof(CreateConnectionProfilePage));
        }

        /// <summary>
        /// Back leads to the connection page, as Next does from the first page.
        /// </summary>
        public IPage MoveBack()
        {
            return new SelectConnectionTypePageNavigator(_wizard).MoveNext();
        }
    }
}
