/*
 * Decides where the wizard moves from the create-profile page. Moving forward leads nowhere.
 * Moving back depends on the profile type and connection type stored by the connection-type page,
 * and sets the wizard's main instruction to match the target page.
 */
using DSUtilities.Templates.Wizard;
using Localization;

namespace ConnectionProfileManager.CreateConnectionProfile
{
	public sealed class CreateConnectionProfilePageNavigator : IPageNavigator
	{
		private readonly ICreateConnectionProfileWizard m_Wizard;

		public CreateConnectionProfilePageNavigator(ICreateConnectionProfileWizard wizard)
		{
			m_Wizard = wizard;
		}

		public IPage MoveNext()
		{
			// Returns null, so no page follows this one.
			return null;
		}

		public IPage MoveBack()
		{
			// Re-enables Next before returning to an earlier page.
			m_Wizard.ActivateButton(CreateConnectionProfileWizardButton.Next);

			ISelectConnectionTypePageData pageData = (ISelectConnectionTypePageData)m_Wizard.GetPageData(typeof(SelectConnectionTypePage));
			ProfileType profileType = pageData.ProfileType;
			// Quick-connect profiles go back to the page for their connection type; any other
			// profile type goes to the automated-settings page.
			if (profileType == ProfileType.QuickConnectProfile)
			{
				switch (pageData.ConnectionType)
				{
					case ConnectionType.PcToPc:
						m_Wizard.MainInstruction = LocalizedStrings.PcToPcInstruction();
						return m_Wizard.GetPage(typeof(PcToPcConnectionPage));

					case ConnectionType.PcToFtp:
						m_Wizard.MainInstruction = LocalizedStrings.PcToFtpInstruction();
						return m_Wizard.GetPage(typeof(PcToFtpConnectionPage));

					case ConnectionType.FtpToFtp:
						m_Wizard.MainInstruction = LocalizedStrings.FtpToFtpInstruction();
						return m_Wizard.GetPage(typeof(FtpToFtpConnectionPage));
				}
			}
			else
			{
				m_Wizard.MainInstruction = LocalizedStrings.AutomatedProfileSettingsInstruction();
				return m_Wizard.GetPage(typeof(AutomatedProfileSettingsPage));
			}

			// Reached only for a quick-connect profile whose connection type matches none of the
			// three cases.
			return null;
		}
	}
}
