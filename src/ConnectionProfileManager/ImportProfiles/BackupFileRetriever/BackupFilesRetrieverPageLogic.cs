/*
 * Drives a wizard page on which the user picks a backup file to import. Load chooses the folder:
 * the previous one if it exists and allows reading and writing, or else a default under the user's
 * documents folder, which is created if it is missing. It then lists the files in that folder that
 * match the backup pattern. The handlers for the browse button, the Enter key, the banner links
 * and the search button validate the folder again and refill the list, and a search object reports
 * files it finds through events. mPreviousBackupDirectory holds the last accepted folder, so that
 * unconfirmed text in the location box can be reverted. ValidatePage checks the selection, the
 * file, the folder and the file's access before it stores the chosen file in ImportWizardData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ConnectionProfileManager.WindowHelpers;
using DSUtilities.Controls.SelectFolderDialog;
using DSUtilities.IO;
using DSUtilities.Net;
using DSUtilities.Templates.Wizard;
using FileSearcher.BackupFileSearch;
using Localization;


namespace ConnectionProfileManager.ImportProfiles.BackupFileRetriever
{
	/// <summary>
	/// Defines <see cref="IBackupFilesRetrieverPage"/> page's logic.
	/// </summary>
	public sealed class BackupFilesRetrieverPageLogic
	{
		/// <summary>
		/// Page that receives every result: the folder text, list rows, banners, message boxes and
		/// status events.
		/// </summary>
		private readonly IBackupFilesRetrieverPage mPage;
		private readonly IDirectoryValidator mFolderValidator;
		private readonly IDirectoryUtilities mDirectoryUtilities;
		private readonly IFileValidator mFileValidator;
		private readonly INetworkUtilities mNetworkUtilities;
		private readonly IFolderBrowserDialog mFolderBrowserDialog;
		/// <summary>
		/// Set only by the constructor that takes it; the other constructor leaves it null, so no
		/// file is preselected after Load.
		/// </summary>
		private readonly string mBackupFileToSelect;

		/// <summary>
		/// Stored and subscribed by SetBackupFileSearcher and unsubscribed by the finalizer.
		/// </summary>
		private IBackupFileSearcher mBackupFileSearcher;
		/// <summary>
		/// Last accepted folder path. BackupLocationLeave and ValidatePage compare the page text
		/// with it and put it back when they differ.
		/// </summary>
		private string mPreviousBackupDirectory;

		/// <summary>
		/// Initializes a new instance of the <see cref="BackupFilesRetrieverPageLogic"/> class.
		/// </summary>
		/// <param name="page">Page that uses logic.</param>
		/// <param name="previousBackupDirectory">Previous backup directory.</param>
		/// <param name="folderValidator">
		/// <see cref="IDirectoryValidator"/> service which is responsible for validating paths.
		/// </param>
		/// <param name="directoryUtilities">
		/// <see cref="IDirectoryUtilities"/> service which is responsible for manipulation with <see
		/// cref="Directory"/> class.
		/// </param>
		/// <param name="backupFileSearcher"><see cref="IBackupFileSearcher"/>.</param>
		/// <param name="fileValidator">
		/// <see cref="IFileValidator"/> service which is responsible for checking file access.
		/// </param>
		/// <param name="networkUtilities">
		/// <see cref="INetworkUtilities"/> service which is responsible for manipulation with network
		/// settings.
		/// </param>
		/// <param name="folderBrowserDialog">
		/// <see cref="IFolderBrowserDialog"/> service which is responsible for selecting folder.
		/// </param>
		public BackupFilesRetrieverPageLogic(IBackupFilesRetrieverPage page, string previousBackupDirectory, IDirectoryValidator folderValidator, IDirectoryUtilities directoryUtilities, IBackupFileSearcher backupFileSearcher, IFileValidator fileValidator, INetworkUtilities networkUtilities, IFolderBrowserDialog folderBrowserDialog)
		{
			mPage = page;
			mPreviousBackupDirectory = previousBackupDirectory;
			mFolderValidator = folderValidator;
			mDirectoryUtilities = directoryUtilities;
			mFileValidator = fileValidator;
			mNetworkUtilities = networkUtilities;
			mFolderBrowserDialog = folderBrowserDialog;

			// Subscribes to the searcher's events, so results of any later network search reach
			// OnFileFound, SearchStarted and SearchCompleted.
			SetBackupFileSearcher(backupFileSearcher);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BackupFilesRetrieverPageLogic"/> class.
		/// </summary>
		/// <param name="page">Page that uses logic.</param>
		/// <param name="previousBackupDirectory">Previous backup directory.</param>
		/// <param name="folderValidator">
		/// <see cref="IDirectoryValidator"/> service which is responsible for validating paths.
		/// </param>
		/// <param name="directoryUtilities">
		/// <see cref="IDirectoryUtilities"/> service which is responsible for manipulation with <see
		/// cref="Directory"/> class.
		/// </param>
		/// <param name="backupFileSearcher"><see cref="IBackupFileSearcher"/>.</param>
		/// <param name="fileValidator">
		/// <see cref="IFileValidator"/> service which is responsible for checking file access.
		/// </param>
		/// <param name="networkUtilities">
		/// <see cref="INetworkUtilities"/> service which is responsible for manipulation with network
		/// settings.
		/// </param>
		/// <param name="folderBrowserDialog">
		/// <see cref="IFolderBrowserDialog"/> service which is responsible for selecting folder.
		/// </param>
		/// <param name="backupFileToSelect">Backup file to select.</param>
		public BackupFilesRetrieverPageLogic(IBackupFilesRetrieverPage page, string previousBackupDirectory, IDirectoryValidator folderValidator, IDirectoryUtilities directoryUtilities, IBackupFileSearcher backupFileSearcher, IFileValidator fileValidator, INetworkUtilities networkUtilities, IFolderBrowserDialog folderBrowserDialog, string backupFileToSelect)
		{
			mPage = page;
			mPreviousBackupDirectory = previousBackupDirectory;
			mFolderValidator = folderValidator;
			mDirectoryUtilities = directoryUtilities;
			mFileValidator = fileValidator;
			mNetworkUtilities = networkUtilities;
			mFolderBrowserDialog = folderBrowserDialog;

			// The only assignment of this field; the file is selected at the end of Load if it is
			// non-empty.
			mBackupFileToSelect = backupFileToSelect;

			SetBackupFileSearcher(backupFileSearcher);
		}

		/// <summary>
		/// Loads the page.
		/// </summary>
		public void Load()
		{
			// The folder must be assigned before it is recorded as previous, so that a later Leave
			// event compares the box against the folder actually shown.
			InitializeFolderBrowserDialog();
			AssignBackupDirectoryToPageProperty();
			UpdatePreviousBackupDirectory();

			// A non-default path here already passed the existence and access checks in
			// AssignBackupDirectoryToPageProperty, so it is searched directly. Only the default
			// path needs checking and, if missing, creating.
			if (IsPathDefaultForExportBackupWizard(mPage.BackupDirectory))
			{
				if (IsBackupDirectoryExists(mPage.BackupDirectory))
				{
					if (IsBackupDirectoryHasReadWriteAccess(mPage.BackupDirectory))
					{
						SearchBackupFiles();
					}
					else
					{
						// The default folder exists but lacks read or write access. A red banner
						// with the check-permissions link is shown and Load returns before any
						// preselection.
						SetPageInaccessibleForImportExport();

						mPage.RaisePageStatusChangedEvent(PageStatus.Incomplete);
						return;
					}
				}
				else
				{
					// A newly created folder holds no backups, so the search is skipped and the
					// page stays incomplete.
					CreateBackupDirectory();
					mPage.RaisePageStatusChangedEvent(PageStatus.Incomplete);
					return;
				}
			}
			else
			{
				SearchBackupFiles();
			}

			// Reached only after a search. The requested file is selected after SearchBackupFiles
			// has already selected the first row.
			if (IsBackupFileToSelectSpecified())
			{
				mPage.SelectBackupFile(mBackupFileToSelect);
			}
		}

		private void InitializeFolderBrowserDialog()
		{
			mFolderBrowserDialog.Initialize(LocalizedStrings.BackupFolderBrowserDescription(), false);
		}

		private void AssignBackupDirectoryToPageProperty()
		{
			// Both permissions are required. For example, a previous folder that is readable but
			// not writable falls back to the default path.
			if (IsBackupDirectoryExists(mPreviousBackupDirectory) && IsBackupDirectoryHasReadWriteAccess(mPreviousBackupDirectory))
			{
				mPage.BackupDirectory = mPreviousBackupDirectory;
			}
			else
			{
				mPage.BackupDirectory = GetDefaultPath();
			}
		}

		private bool IsBackupDirectoryExists(string directoryPath)
		{
			return mDirectoryUtilities.DirectoryExists(directoryPath);
		}

		private bool IsBackupDirectoryHasReadWriteAccess(string directoryPath)
		{
			// Write permission is not queried when read permission is missing.
			if (!mFolderValidator.IsReadPermissionAvailable(directoryPath))
			{
				return false;
			}

			return mFolderValidator.IsWritePermissionAvailable(directoryPath);
		}

		private static string GetDefaultPath()
		{
			// Personal is the user's documents folder, so the result is that folder, then
			// CpmDataFolderName, then SubfolderName.
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ProgramData.CpmDataFolderName, Backup.SubfolderName);
		}

		private void UpdatePreviousBackupDirectory()
		{
			mPreviousBackupDirectory = mPage.BackupDirectory;
		}

		private static bool IsPathDefaultForExportBackupWizard(string path)
		{
			// Ordinal comparison that ignores case, so paths differing only in letter case count
			// as the default.
			return (string.Compare(path, GetDefaultPath(), StringComparison.OrdinalIgnoreCase) == 0);
		}

		private void CreateBackupDirectory()
		{
			// Any exception from creating the folder is caught, and the red inaccessible banner is
			// shown instead of the success banner.
			try
			{
				string directoryPath = GetDefaultPath();

				mDirectoryUtilities.CreateDirectory(directoryPath);

				ShowBackupDirectoryCreatedBanner();
			}
			catch (Exception)
			{
				SetPageInaccessibleForImportExport();
			}
		}

		private void ShowBackupDirectoryCreatedBanner()
		{
			// The localized template receives Environment.NewLine as argument {0} to place its
			// line break. The banner's link, when clicked, starts a network search.
			string bannerMessage = String.Format(LocalizedStrings.BackupDirectoryCreatedBanner(), Environment.NewLine);
			string link = LocalizedStrings.SearchForBackupFilesLink();

			mPage.ShowBannerMessage(bannerMessage, link, SystemColors.GrayText);
		}

		private void SetPageInaccessibleForImportExport()
		{
			string bannerMessage = String.Format(LocalizedStrings.InaccessibleBackupFolderBanner(), Environment.NewLine);

			mPage.ShowBannerMessage(bannerMessage, LocalizedStrings.CheckPermissionsLink(), Color.Red);
		}

		/// <summary>
		/// Lists the page's folder into the grid. If the page then has at least one row, the first
		/// is selected and the page is marked complete; otherwise a banner is shown and it is
		/// marked incomplete.
		/// </summary>
		private void SearchBackupFiles()
		{
			IEnumerable<FileInfo> backupFiles = GetBackupFilesInSelectedFolder();

			AddBackupFilesToGrid(backupFiles);

			if (HasBackupFiles())
			{
				SelectFirstBackupFileInGrid();
			}
			else
			{
				NoBackupFilesFound();
			}
		}

		private IEnumerable<FileInfo> GetBackupFilesInSelectedFolder()
		{
			return mDirectoryUtilities.GetFiles(mPage.BackupDirectory, Backup.FileNameSearchPattern);
		}

		private void AddBackupFilesToGrid(IEnumerable<FileInfo> backupFiles)
		{
			// A file whose path throws PathTooLongException is skipped silently, so the page can
			// hold fewer rows than files found. Other exceptions are not caught here.
			foreach (FileInfo backupFile in backupFiles)
			{
				try
				{
					mPage.AddBackupFile(Path.GetFileNameWithoutExtension(backupFile.Name), backupFile.DirectoryName, backupFile.FullName);
				}
				catch (PathTooLongException)
				{
				}
			}
		}

		private bool HasBackupFiles()
		{
			// Counts the rows on the page, not the files just listed, so callers clear the list
			// before searching a new folder.
			return mPage.BackupFilesCount > 0;
		}

		private void SelectFirstBackupFileInGrid()
		{
			mPage.SelectFirstBackupFile();
			mPage.FocusBackupFilesListView();

			mPage.RaisePageStatusChangedEvent(PageStatus.Complete);
		}

		private void NoBackupFilesFound()
		{
			// Reuses the gray folder-created banner, whose link offers a search for backup files.
			ShowBackupDirectoryCreatedBanner();

			mPage.RaisePageStatusChangedEvent(PageStatus.Incomplete);
		}

		private bool IsBackupFileToSelectSpecified()
		{
			return !String.IsNullOrEmpty(mBackupFileToSelect);
		}

		/// <summary>
		/// Handles Click event of banner message <see cref="LinkLabel"/> control.
		/// </summary>
		public void BannerMessageLinkClicked()
		{
			// The link text of the shown banner is compared ordinally against each localized link
			// text. Each check runs independently and runs its own action on a match.
			mPage.ClearErrorProvider();

			if (IsLinkCheckPermissionsAccessibility())
			{
				OpenAccessDeniedFolderInWindowsExplorer();
			}

			if (IsLinkSearchForBackupFiles())
			{
				SearchBackupFilesOnSelectedNetwork();
			}

			if (IsLinkOpenNetworkConnectionsWindow())
			{
				OpenNetworkConnectionsWindow();
			}
		}

		private bool IsLinkCheckPermissionsAccessibility()
		{
			return (string.Compare(mPage.BannerMessageLink, LocalizedStrings.CheckPermissionsLink(), StringComparison.Ordinal) == 0);
		}

		private void OpenAccessDeniedFolderInWindowsExplorer()
		{
			// The validator supplies the folder along the path where access is denied. An empty or
			// null result opens nothing.
			string path = mFolderValidator.GetAccessDeniedFolderPath(mPage.BackupDirectory);

			if (!string.IsNullOrEmpty(path))
			{
				mDirectoryUtilities.OpenDirectory(path);
			}
		}

		private bool IsLinkSearchForBackupFiles()
		{
			return (string.Compare(mPage.BannerMessageLink, LocalizedStrings.SearchForBackupFilesLink(), StringComparison.Ordinal) == 0);
		}

		private void SearchBackupFilesOnSelectedNetwork()
		{
			// Results arrive through the subscribed events: SearchStarted clears the rows,
			// OnFileFound adds rows, and SearchCompleted sets the page status.
			mBackupFileSearcher.Search(SearchPath.Network);
		}

		private bool IsLinkOpenNetworkConnectionsWindow()
		{
			return (string.Compare(mPage.BannerMessageLink, LocalizedStrings.OpenNetworkConnectionsLink(), StringComparison.Ordinal) == 0);
		}

		private void OpenNetworkConnectionsWindow()
		{
			mNetworkUtilities.OpenNetworkConnectionsWindow();
		}

		/// <summary>
		/// Handles <see cref="Button.Click"/> event of branse button.
		/// </summary>
		public void ChangeFolderClicked()
		{
			mPage.ClearErrorProvider();

			string selectedPath = GetSelectedPath();
			// An empty path, which the dialog leaves when nothing is chosen, changes nothing.
			if (string.IsNullOrEmpty(selectedPath))
			{
				return;
			}

			// Sets the dialog path to the chosen folder; IsPathTooLong then reads the length
			// from this dialog.
			mFolderBrowserDialog.SelectedPath = selectedPath;

			// A path that is too long shows an information box and leaves the current folder and
			// list untouched.
			if (IsPathTooLong())
			{
				ShowTooLongPathMessage();
				return;
			}

			// The order matters. The folder is set and recorded as accepted, any location column
			// from a network search is dropped, the rows are cleared, and then validation runs; it
			// may rewrite the folder before the search.
			mPage.BackupDirectory = selectedPath;

			UpdatePreviousBackupDirectory();

			ResetBackupFilesListview();

			mPage.RemoveAllBackupFiles();

			if (IsSelectedDirectoryValid())
			{
				SearchBackupFiles();
			}
		}

		private void ShowTooLongPathMessage()
		{
			string message = String.Format(LocalizedStrings.ImportPathTooLongMessage(), Environment.NewLine);

			mPage.ShowMessageBox(message, LocalizedStrings.PathTooLongTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private string GetSelectedPath()
		{
			var selectFolderDialog = new SelectFolderDialog();
			SelectFolderDialogParams dialogParams = GetSelectFolderDialogParams();

			selectFolderDialog.ShowDialog(dialogParams);

			return selectFolderDialog.SelectedPath;
		}

		private SelectFolderDialogParams GetSelectFolderDialogParams()
		{
			return new SelectFolderDialogParams
			{
				Owner = (IWin32Window)mPage,
				PathToSelect = mPage.BackupDirectory
			};
		}

		/// <summary>
		/// True when reading the path throws PathTooLongException or when the path is longer than
		/// 247 characters. For example, 248 characters is too long and 247 is accepted.
		/// </summary>
		private bool IsPathTooLong()
		{
			string folderPath;

			try
			{
				folderPath = mFolderBrowserDialog.SelectedPath;
			}
			catch (PathTooLongException)
			{
				return true;
			}

			return folderPath.Length > 247;
		}

		private void ResetBackupFilesListview()
		{
			// The location column exists only after a network search has reported a file. Removing
			// it restores the single file-name column to a width of 518.
			if (!mPage.IsLocationColumnAdded)
			{
				return;
			}

			const int BACKUP_FILES_COLUMN_WIDTH = 518;

			mPage.RemoveLocationColumn();
			mPage.BackupFilesColumnWidth = BACKUP_FILES_COLUMN_WIDTH;
		}

		private bool IsSelectedDirectoryValid()
		{
			DirectoryValidationResultType result = ValidateDirectory(mPage.BackupDirectory);

			if (result == DirectoryValidationResultType.Valid)
			{
				return true;
			}

			// Any result other than Valid marks the page incomplete.
			mPage.RaisePageStatusChangedEvent(PageStatus.Incomplete);

			// Invalid-path and unavailable-location results get no banner here; for example,
			// NetworkPathNotFound skips this block. Other failures show the no-network banner when
			// the path is on the network and the network is down, and otherwise the
			// no-search-paths banner.
			if (!IsSelectedDirectoryValidationResultForOptionsSearchPathsOnly(result))
			{
				if (IsNetworkPath() && !IsNetworkAvailable())
				{
					ShowNoNetworkConnectionError();
				}
				else
				{
					ShowNoSearchPathsErrorBanner();
				}
			}

			// ReadPermissionIsNotAvailable belongs to neither group, so it gets the banner above
			// and then this inaccessible-folder banner after it.
			if (result == DirectoryValidationResultType.ReadPermissionIsNotAvailable)
			{
				ShowInvalidDirectoryInformationBanner();
			}

			return false;
		}

		private DirectoryValidationResultType ValidateDirectory(string path)
		{
			DirectoryValidationResult directoryValidationResult = mFolderValidator.Validate(path, true);

			string folderPath = directoryValidationResult.FolderPath;

			// The validator may return a folder path that replaces the page's text. An empty path
			// leaves the text unchanged.
			AssignFolderPathIfIsNotEmpty(folderPath);

			return directoryValidationResult.DirectoryValidationResultType;
		}

		private void AssignFolderPathIfIsNotEmpty(string folderPath)
		{
			if (!string.IsNullOrEmpty(folderPath))
			{
				mPage.BackupDirectory = folderPath;
			}
		}

		private static bool IsSelectedDirectoryValidationResultForOptionsSearchPathsOnly(DirectoryValidationResultType result)
		{
			bool isInvalidPath = (result == DirectoryValidationResultType.RelativeOrInvalidPath ||
					result == DirectoryValidationResultType.InvalidPathCharacters ||
					result == DirectoryValidationResultType.EmptyPath);

			bool isLocationUnavailable = (result == DirectoryValidationResultType.NotExistLocalDrive ||
					result == DirectoryValidationResultType.NetworkPathNotFound ||
					result == DirectoryValidationResultType.NetworkDriveNotConnected ||
					result == DirectoryValidationResultType.DriveNotReady ||
					result == DirectoryValidationResultType.DeviceNotFound);

			// Returns true for any result outside the two groups, including Valid and
			// ReadPermissionIsNotAvailable.
			return !isInvalidPath && !isLocationUnavailable;
		}

		private bool IsNetworkPath()
		{
			return mFolderValidator.IsNetworkPath(mPage.BackupDirectory);
		}

		private bool IsNetworkAvailable()
		{
			return mNetworkUtilities.IsNetworkAvailable;
		}

		private void ShowNoNetworkConnectionError()
		{
			string bannerMessage = String.Format(LocalizedStrings.NoNetworkConnectionBanner(), Environment.NewLine);

			mPage.ShowBannerMessage(bannerMessage, LocalizedStrings.OpenNetworkConnectionsLink(), Color.Red);
		}

		private void ShowNoSearchPathsErrorBanner()
		{
			mPage.ShowBannerMessage(string.Format(LocalizedStrings.NoSearchPathsBanner(), Environment.NewLine), string.Empty, Color.Red);
		}

		private void ShowInvalidDirectoryInformationBanner()
		{
			// Local paths get the check-permissions link, which opens the denied folder through
			// BannerMessageLinkClicked. Network paths get no link.
			string link = IsNetworkPath() ? string.Empty : LocalizedStrings.CheckPermissionsLink();

			string message = string.Format(LocalizedStrings.InaccessibleBackupFolderBanner(), Environment.NewLine);

			mPage.ShowBannerMessage(message, link, Color.Red);
		}

		/// <summary>
		/// Handles <see cref="Control.Leave"/> event of Backup location <see cref="TextBox"/> control.
		/// </summary>
		public void BackupLocationLeave()
		{
			mPage.RaiseBackupLocationLeaveEvent();

			// Text that was typed but not confirmed with Enter is discarded when focus leaves. For
			// example, with C:\A accepted, typing C:\B and tabbing away puts C:\A back. The
			// comparison is ordinal, so a change only in case also counts.
			if (IsBackupLocationTextChanged())
			{
				RestorePreviousLocation();
			}
		}

		private bool IsBackupLocationTextChanged()
		{
			return !(string.CompareOrdinal(mPreviousBackupDirectory, mPage.BackupDirectory) == 0);
		}

		private void RestorePreviousLocation()
		{
			mPage.BackupDirectory = mPreviousBackupDirectory;
		}

		/// <summary>
		/// Handles Click event of search button <see cref="Button"/> control.
		/// </summary>
		public void SearchClicked()
		{
			mPage.ClearErrorProvider();

			// Searches the network, not the folder shown on the page.
			SearchBackupFilesOnSelectedNetwork();
		}

		/// <summary>
		/// Validates the page.
		/// </summary>
		/// <returns><c>true</c> if page validated successfully, <c>false</c> otherwise.</returns>
		public bool ValidatePage()
		{
			mPage.ClearErrorProvider();

			// Steps run in order, and the first failure shows its message and returns false. The
			// steps are: revert unconfirmed text, require a selection, require the file to exist,
			// require a valid folder, and require read and write access to the file.
			if (IsBackupLocationTextChanged())
			{
				RestorePreviousLocation();
			}

			if (!IsBackupFileSelected())
			{
				ShowBackupFileNotSelectedError();
				return false;
			}

			string fileName = mPage.GetBackupFileFullPath();

			// The file has vanished since it was listed, so the user is told and the list is
			// rebuilt.
			if (!File.Exists(fileName))
			{
				ShowNoBackupFileLocatedMessageBox();

				ResetBackupFilesListviewAndSearchBackupFiles();

				return false;
			}

			// ValidateDirectory may also overwrite the page's folder with the path the validator
			// returns.
			if (!IsBackupDirectoryValid())
			{
				ShowNoBackupFileLocatedMessageBoxForChangedFolder();
				return false;
			}

			if (!HasBackupFileReadWriteAccess())
			{
				ShowNoPermissionsToBackupFileMessage();
				return false;
			}

			ImportWizardData.BackupFileFullName = mPage.SelectedBackupFileFullName;

			return true;
		}

		private void ShowNoBackupFileLocatedMessageBox()
		{
			string messageTemplate = Properties.Resources.NoBackupFileLocatedErrorMessage;
			// Four arguments go into the template: the quoted file, a line break, the quoted
			// folder, and 0.
			string message = String.Format(messageTemplate, "\"" + mPage.SelectedBackupFileFullName + "\"", Environment.NewLine, "\"" + mPage.BackupDirectory + "\"", 0);

			mPage.ShowMessageBox(message, Properties.Resources.FileNotExistsMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		private void ResetBackupFilesListviewAndSearchBackupFiles()
		{
			mPage.RemoveAllBackupFiles();

			// Rebuilds from the current folder when it is valid. Otherwise it falls back to the
			// default folder: it creates the folder if missing and skips the search, since a new
			// folder is empty, or else switches the page to the default folder and searches it.
			if (IsSelectedDirectoryValid())
			{
				SearchBackupFiles();
			}
			else
			{
				string defaultPath = GetDefaultPath();
				if (!Directory.Exists(defaultPath))
				{
					CreateBackupDirectory();
					return;
				}

				AssignFolderPathIfIsNotEmpty(defaultPath);
				SearchBackupFiles();
			}
		}

		private bool IsBackupFileSelected()
		{
			return mPage.SelectedBackupFilesCount > 0;
		}

		private void ShowBackupFileNotSelectedError()
		{
			mPage.ShowErrorProviderForBackupFilesListview(LocalizedStrings.NoBackupFileSelectedError());
		}

		private bool IsBackupDirectoryValid()
		{
			DirectoryValidationResultType result = ValidateDirectory(mPage.BackupDirectory);

			return result == DirectoryValidationResultType.Valid;
		}

		private void ShowNoBackupFileLocatedMessageBoxForChangedFolder()
		{
			// The rows are cleared and a gray banner offers a network search, then focus moves to
			// the folder box.
			mPage.RaisePageStatusChangedEvent(PageStatus.Incomplete);

			mPage.RemoveAllBackupFiles();

			mPage.ShowBannerMessage(string.Format(LocalizedStrings.NoBackupFileLocatedBanner(), Environment.NewLine), LocalizedStrings.SearchForBackupFilesLink(), SystemColors.GrayText);

			mPage.FocusBackupFolderLocation();
		}

		private bool HasBackupFileReadWriteAccess()
		{
			if (!mFileValidator.HasReadAccessToFile(mPage.SelectedBackupFileFullName))
			{
				return false;
			}

			return mFileValidator.HasWriteAccessToFile(mPage.SelectedBackupFileFullName);
		}

		private void ShowNoPermissionsToBackupFileMessage()
		{
			string message = String.Format(LocalizedStrings.NoPermissionsToBackupFileMessage(), Environment.NewLine);

			mPage.ShowMessageBox(message, LocalizedStrings.NoPermissionsToBackupFileTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Handles <see cref="ListView.SelectedIndexChanged"/> event of backup files <see cref="ListView"/> control.
		/// </summary>
		public void BackupFileSelectionChanged()
		{
			if (mPage.SelectedBackupFilesCount > 0)
			{
				// Chained assignment: the selected row's folder becomes both the page text and the
				// accepted folder, so a later Leave event does not revert it.
				mPreviousBackupDirectory = mPage.BackupDirectory = mPage.GetSelectedBackupFilePath();
			}
		}

		/// <summary>
		/// Handles <see cref="ListView.DoubleClick"/> event of backup files <see cref="ListView"/> control.
		/// </summary>
		public void BackupFileDoubleClicked()
		{
			mPage.RaiseBackupFileDoubleClickedEvent();
		}

		/// <summary>
		/// Handles <see cref="TextBox.TextChanged"/> event of backup folder path <see cref="TextBox"/> control.
		/// </summary>
		public void BackupLocationTextChanged()
		{
			mPage.ClearErrorProvider();
		}

		/// <summary>
		/// Handles <see cref="Control.Enter"/> event of Backup location <see cref="TextBox"/> control.
		/// </summary>
		public void BackupLocationEnter()
		{
			mPage.RaiseBackupLocationEnterEvent();
		}

		/// <summary>
		/// Handles <see cref="Control.KeyDown"/> event of Backup location <see cref="TextBox"/> control.
		/// </summary>
		/// <param name="key"><see cref="Keys"/>.</param>
		public void BackupLocationKeyDown(Keys key)
		{
			if (key == Keys.Escape)
			{
				mPage.RaiseBackupLocationEscapeKeyDownEvent();
			}

			// Escape and Enter are checked separately; Escape only raises the page event.
			if (key == Keys.Enter)
			{
				// Enter confirms the typed text after trimming spaces and then trailing dots, for
				// example " D:\Backups.. " becomes "D:\Backups". An empty result returns before
				// the accepted folder is updated.
				UpdateBackupDirectory();

				if (string.IsNullOrEmpty(mPage.BackupDirectory))
				{
					return;
				}

				ResetBackupFilesListview();
				UpdatePreviousBackupDirectory();
				mPage.RemoveAllBackupFiles();

				if (IsSelectedDirectoryValid())
				{
					SearchBackupFiles();
				}
			}
		}

		private void UpdateBackupDirectory()
		{
			mPage.BackupDirectory = mPage.BackupDirectory.Trim().TrimEnd('.');
		}

		/// <summary>
		/// Handles <see cref="WinFormPageControlBase.Shown"/> event of Backup files retriever page <see cref="WinFormPageControlBase"/> control.
		/// </summary>
		public void PageShown()
		{
			mPage.FocusBackupFilesListView();
			// The status follows the rows currently on the page: any row means complete.
			mPage.RaisePageStatusChangedEvent(mPage.BackupFilesCount > 0 ? PageStatus.Complete : PageStatus.Incomplete);
		}

		private void SetBackupFileSearcher(IBackupFileSearcher backupFileSearcher)
		{
			// Attaches this instance's handlers; the finalizer detaches the same three.
			mBackupFileSearcher = backupFileSearcher;
			mBackupFileSearcher.FileFound += OnFileFound;
			mBackupFileSearcher.SearchStarted += SearchStarted;
			mBackupFileSearcher.SearchCompleted += SearchCompleted;
		}

		private void OnFileFound(object sender, FileFoundEventArgs e)
		{
			// The first result switches the list to two columns. For example, with a list width of
			// 1025, 1000 remains after subtracting 25, giving a file-name column of 400 and a
			// location column of 600.
			if (!mPage.IsLocationColumnAdded)
			{
				const int LOCATION_COLUMN_WIDTH = 25;

				int fileNameColumnWidth = (int)((mPage.BackupFileListviewWidth - LOCATION_COLUMN_WIDTH) * 0.4);
				int locationColumnWidth = (int)((mPage.BackupFileListviewWidth - LOCATION_COLUMN_WIDTH) * 0.6);

				mPage.BackupFilesColumnWidth = fileNameColumnWidth;
				mPage.AddColumnInBackupFilesListView(LocalizedStrings.Location, locationColumnWidth);
			}

			// Each found file is appended, and the first row is selected again.
			mPage.AddBackupFile(Path.GetFileNameWithoutExtension(e.FileName), Path.GetDirectoryName(e.FileName), e.FileName);
			mPage.SelectFirstBackupFile();
		}

		private void SearchStarted(object sender, EventArgs e)
		{
			// Removes all rows, including any from a folder listing. A location column added
			// earlier stays in place.
			mPage.RemoveAllBackupFiles();
		}

		private void SearchCompleted(object sender, EventArgs e)
		{
			// An empty result shows a gray information banner without a link and marks the page
			// incomplete.
			if (!HasBackupFiles())
			{
				ShowNoInformationBanner();
				mPage.RaisePageStatusChangedEvent(PageStatus.Incomplete);
			}
			else
			{
				mPage.RaisePageStatusChangedEvent(PageStatus.Complete);
			}
		}

		private void ShowNoInformationBanner()
		{
			mPage.ShowBannerMessage(LocalizedStrings.NoBackupInformationBanner(), string.Empty, SystemColors.GrayText);
		}

		/// <summary>
		/// Detaches the handlers attached in SetBackupFileSearcher. This runs when the garbage
		/// collector finalizes the object, not at a fixed point in the page's lifetime.
		/// </summary>
		~BackupFilesRetrieverPageLogic()
		{
			mBackupFileSearcher.FileFound -= OnFileFound;
			mBackupFileSearcher.SearchStarted -= SearchStarted;
			mBackupFileSearcher.SearchCompleted -= SearchCompleted;
		}
	}
}
