/*
 * Carries what the create-profile page hands on: the profile name, the chosen follow-up action,
 * and the source and destination settings from which a default name is built. The page logic keeps
 * a single instance and rewrites the name and action on every GetPageData call; it reads the two
 * settings but never sets them.
 */
using DSUtilities.Templates.Wizard;
using FtpTransferCore.ClientSettings;

namespace ConnectionProfileManager.CreateConnectionProfile
{
	public sealed class CreateConnectionProfilePageData : ICreateConnectionProfilePageData
	{
		private IClientSettings m_SourceFolderSettings;
		private IClientSettings m_DestinationFolderSettings;
		private string m_ProfileName;
		/// <summary>
		/// Holds the enum's default value until the logic's GetPageData first assigns it.
		/// </summary>
		private CreateConnectionProfileAction m_ActionAfterProfileCreation;

		public IClientSettings SourceFolderSettings
		{
			get { return m_SourceFolderSettings; }
			set { m_SourceFolderSettings = value; }
		}

		public IClientSettings DestinationFolderSettings
		{
			get { return m_DestinationFolderSettings; }
			set { m_DestinationFolderSettings = value; }
		}

		public string ProfileName
		{
			get { return m_ProfileName; }
			set { m_ProfileName = value; }
		}

		public CreateConnectionProfileAction ActionAfterProfileCreation
		{
			get { return m_ActionAfterProfileCreation; }
			set { m_ActionAfterProfileCreation = value; }
		}
	}
}
