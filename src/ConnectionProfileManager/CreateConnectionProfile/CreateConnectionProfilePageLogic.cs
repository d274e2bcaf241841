/*
 * Holds the rules behind the create-profile page and works through the
 * ICreateConnectionProfilePage view, so it never touches controls directly. It owns one
 * CreateConnectionProfilePageData instance; GetPageData refreshes that instance with the typed
 * name and chosen action and returns it each time. GetDefaultProfileName reads the same instance
 * back through the view to build a default name from the source and destination settings. A
 * modified flag, set on every text change, keeps PageShown from overwriting a name the user typed.
 * ValidatePage trims the name and makes it unique, then fails when the system drive is nearly
 * full.
 */
using System.IO;
using System.Windows.Forms;
using ConnectionProfileManager.EditConnectionProfile;
using DSUtilities.Templates.Wizard;
using Localization;

namespace ConnectionProfileManager.CreateConnectionProfile
{
	public sealed class CreateConnectionProfilePageLogic
	{
		private readonly ICreateConnectionProfilePage m_Page;
		private readonly IProfileManager m_ProfileManager;
		private readonly IMessageBox m_MessageBox;
		private readonly DSUtilities.IO.IDirectoryValidator m_FolderValidator;
		private readonly IProfileNameCreator m_ProfileNameCreator;
		private readonly CreateConnectionProfilePageData m_CreateConnectionProfilePageData;
		/// <summary>
		/// Set by any text change, including programmatic ones; PageShown resets it after writing
		/// the default name.
		/// </summary>
		private bool m_IsProfileNameModified;

		public CreateConnectionProfilePageLogic(
			ICreateConnectionProfilePage page,
			IProfileManager profileManager,
			IMessageBox messageBox,
			DSUtilities.IO.IDirectoryValidator folderValidator,
			IProfileNameCreator profileNameCreator)
		{
			m_Page = page;
			m_ProfileManager = profileManager;
			m_MessageBox = messageBox;
			m_FolderValidator = folderValidator;
			m_ProfileNameCreator = profileNameCreator;
			m_CreateConnectionProfilePageData = new CreateConnectionProfilePageData();
		}

		public void PageShown()
		{
			m_Page.ClearErrorProvider();

			// A name that was already edited survives a return to the page; only an untouched name
			// is regenerated from the current settings.
			if (m_IsProfileNameModified)
			{
				return;
			}

			string profileName = GetDefaultProfileName();
			m_Page.ProfileName = profileName;
			// Writing the name raises TextChanged, which sets the flag through
			// ProfileNameTextChanged, so it is cleared again here to keep the default name
			// replaceable.
			m_IsProfileNameModified = false;
		}

		private string GetDefaultProfileName()
		{
			// Goes through the view back to GetPageData, which also overwrites ProfileName and the
			// action on the shared data object; only the folder settings feed the name.
			ICreateConnectionProfilePageData pageData = (ICreateConnectionProfilePageData)m_Page.GetPageData();
			return m_ProfileNameCreator.CreateDefaultProfileName(pageData.SourceFolderSettings, pageData.DestinationFolderSettings);
		}

		public IPageData GetPageData()
		{
			m_CreateConnectionProfilePageData.ProfileName = m_Page.ProfileName;
			m_CreateConnectionProfilePageData.ActionAfterProfileCreation = ActionAfterProfileCreation();

			return m_CreateConnectionProfilePageData;
		}

		private CreateConnectionProfileAction ActionAfterProfileCreation()
		{
			if (m_Page.IsOpenConnectionSelected)
			{
				return CreateConnectionProfileAction.OpenConnection;
			}

			if (m_Page.IsCreateAnotherProfileSelected)
			{
				return CreateConnectionProfileAction.CreateAnotherProfile;
			}

			if (m_Page.IsDisplayProfilePropertiesSelected)
			{
				return CreateConnectionProfileAction.DisplayProfileProperties;
			}

			// Checked in order; when none of the three choices is checked, the remaining
			// automated-transfer option is assumed.
			return CreateConnectionProfileAction.RunAutomatedTransferRules;
		}

		public bool ValidatePage()
		{
			m_Page.ClearErrorProvider();

			// The name is fixed up before the disk check, so it is trimmed and made unique even
			// when validation then fails.
			TrimAndAdjustProfileName();

			return RunAutomatedTransferRulesIfNoDiskSpaceIsAvailable();
		}

		private void TrimAndAdjustProfileName()
		{
			m_Page.ProfileName = m_Page.ProfileName.Trim();

			// A name that is blank after trimming falls back to the default, so "   " becomes the
			// generated name, which is then checked for clashes like any other.
			if (string.IsNullOrWhiteSpace(m_Page.ProfileName))
			{
				m_Page.ProfileName = GetDefaultProfileName();
			}

			if (m_ProfileManager.ProfileWithSameNameAlreadyExists(m_Page.ProfileName))
			{
				// The profile manager supplies the sequenced name; the result is not checked again
				// here.
				m_Page.ProfileName = m_ProfileManager.GetProfileNameWithSequence(m_Page.ProfileName);
			}
		}

		private bool RunAutomatedTransferRulesIfNoDiskSpaceIsAvailable()
		{
			// Checks the drive that holds the system directory: appending the separator and taking
			// the root turns, for example, C:\Windows\system32 into C:\.
			ulong freeSpace = m_FolderValidator.GetFreeDiskSpace(Path.GetPathRoot(System.Environment.SystemDirectory + Path.DirectorySeparatorChar));

			const int MEGABYTE = sizeof(byte) * 1024 * 1024;
			// 100 * 1,048,576 = 104,857,600 bytes; anything below that shows an error box naming
			// the drive and makes ValidatePage return false.
			const int HUNDRED_MEGABYTES = 100 * MEGABYTE;

			if (freeSpace < HUNDRED_MEGABYTES)
			{
				m_MessageBox.Show(string.Format(LocalizedStrings.NoDiskSpaceMessage(), Path.GetPathRoot(System.Environment.SystemDirectory + Path.DirectorySeparatorChar)),
												LocalizedStrings.NoDiskSpaceTitle(),
												MessageBoxButtons.OK,
												MessageBoxIcon.Error);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Refills a blank name with the default but leaves other text, including surrounding
		/// spaces, for ValidatePage to trim.
		/// </summary>
		public void ProfileNameLostFocus()
		{
			if (string.IsNullOrWhiteSpace(m_Page.ProfileName))
			{
				m_Page.ProfileName = GetDefaultProfileName();
			}
		}

		public void ProfileNameTextChanged()
		{
			// Any edit also clears a shown error, so a stale message does not stay on the
			// corrected name.
			m_IsProfileNameModified = true;
			m_Page.ClearErrorProvider();
		}
	}
}
