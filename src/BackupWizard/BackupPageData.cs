/*
 * Holds the values the backup wizard's pages share: a file name, a location and the profiles
 * chosen for backup. Each property just reads or writes its field with no checks, so every value
 * stays null until a page sets it.
 */
using System.Collections.Generic;
using DSUtilities.Templates.Wizard;
using TransferProfiles;
using ProfileBackupWizard;

namespace BackupWizard
{
    internal sealed class BackupPageData : IBackupLocationPageData, IPageData
  {
    private string m_backupFileName;
    private string m_backupLocation;
    private List<ITransferProfile> m_selectedProfiles;

    public BackupPageData()
    {
    }

    public string BackupFileName
    {
      get
      {
        return m_backupFileName;
      }
      set
      {
        m_backupFileName = value;
      }
    }

    public string BackupLocation
    {
      get
      {
        return m_backupLocation;
      }
      set
      {
        m_backupLocation = value;
      }
    }

    /// <summary>
    /// The stored list itself is handed out, so a caller that adds or removes items changes the
    /// selection held here.
    /// </summary>
    public List<ITransferProfile> SelectedProfiles
    {
      get
      {
        return m_selectedProfiles;
      }
      set
      {
        m_selectedProfiles = value;
      }
    }
  }
}
