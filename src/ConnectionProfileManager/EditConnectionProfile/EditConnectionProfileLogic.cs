/*
 * Backs an edit dialog for a transfer profile whose left (source) and right (destination) sides
 * are each either a local folder or an FTP connection. Initialize loads the profile into the form
 * by matching the pair of setting types. The SourceChanged and DestinationChanged handlers swap
 * which of the two overlapping controls on each side is in front and enabled. OkClicked validates
 * the input, checks disk space and running transfers, then writes the form values back into the
 * same profile object and hands it to the profile manager. The form's connection type indexes (1
 * local, 0 FTP) decide which control is read on each side, while the change handlers test the
 * controls' Enabled flags.
 */
using ConnectionProfileManager.LocalFolderSettings;
using DSUtilities.CustomMessageBox;
using DSUtilities.IO;
using FtpTransferCore.ClientSettings;
using Resources;
using System.IO;
using System;
using System.Windows.Forms;
using TransferProfiles;

namespace ConnectionProfileManager.EditConnectionProfile
{
    /// <summary>
    /// Holds no controls itself; every read and write goes through the form interface, so any
    /// implementation of that interface can drive it.
    /// </summary>
    public sealed class EditConnectionProfileLogic
    {
        /// <summary>
        /// Supplies both the user's current input and the state of which local or FTP control is
        /// active on each side.
        /// </summary>
        private readonly IEditConnectionProfileForm _editConnectionProfileForm;
        private readonly ITransferProfile _transferProfile;
        private readonly IProfileManager _profileManager;
        private readonly IDirectoryValidator _directoryValidator;
        private readonly IMessageBox _messageBox;
        /// <summary>
        /// Captured at construction because UpdateConnectionProfile writes the edited name onto
        /// _transferProfile, so the original is needed to tell a pure rename from no change.
        /// </summary>
        private readonly string _originalProfileName;

        public EditConnectionProfileLogic(IEditConnectionProfileForm editConnectionProfileForm, ITransferProfile transferProfile, IProfileManager profileManager, IDirectoryValidator directoryValidator, IMessageBox messageBox)
        {
            _editConnectionProfileForm = editConnectionProfileForm;
            _transferProfile = transferProfile;
            _profileManager = profileManager;
            _directoryValidator = directoryValidator;
            _messageBox = messageBox;
            _originalProfileName = transferProfile.Name;
        }

        /// <summary>
        /// Both local and both FTP controls get defaults first, so a side type the profile does not
        /// use still shows values if the user switches to it. The matching case then overwrites the
        /// active controls with the profile's own settings. If the pair of setting types matches
        /// none of the four cases, only the defaults and the name are set and no control is brought
        /// to front.
        /// </summary>
        public void Initialize()
        {
            _editConnectionProfileForm.ProfileName = _transferProfile.Name;
            _editConnectionProfileForm.SelectProfileName();

            SetDefaultFolders();
            SetDefaultFtpConnectionSettings();

            if (_transferProfile.LeftFileManagerSettings is LocalClientSettings && _transferProfile.RightFileManagerSettings is LocalClientSettings)
            {
                InitializeCaseLocalToLocal();
            }
            else if (_transferProfile.LeftFileManagerSettings is LocalClientSettings && _transferProfile.RightFileManagerSettings is FtpClientSettings)
            {
                InitializeCaseLocalToFtp();
            }
            else if (_transferProfile.LeftFileManagerSettings is FtpClientSettings && _transferProfile.RightFileManagerSettings is LocalClientSettings)
            {
                InitializeCaseFtpToLocal();
            }
            else if (_transferProfile.LeftFileManagerSettings is FtpClientSettings && _transferProfile.RightFileManagerSettings is FtpClientSettings)
            {
                InitializeCaseFtpToFtp();
            }
        }

        /// <summary>
        /// Runs when the source type is switched. The caption pair depends on which destination
        /// control is enabled; for example, choosing FTP while the local destination is enabled
        /// gives "Ftp:" and "Local:" under the synchronized heading.
        /// </summary>
        public void SourceChanged(FolderType folderType)
        {
            switch (folderType)
            {
                case FolderType.ProfileTransferLocalFolder:
                    if (_editConnectionProfileForm.DestinationLocalFolderSettingsControl.Enabled)
                    {
                        SetCaptionsLocalToLocal();
                    }
                    else
                    {
                        SetCaptionsLocalToFtp();
                    }

                    // An already enabled control means the same type was chosen again, so the
                    // method stops here and leaves the controls, focus and typed profile name
                    // unchanged.
                    if (_editConnectionProfileForm.SourceLocalFolderSettingsControl.Enabled)
                    {
                        return;
                    }

                    BringLocalFolderToFrontLeft();
                    _editConnectionProfileForm.SourceLocalFolderSettingsControl.FocusFolderPath();
                    break;
                case FolderType.ProfileTransferFtp:
                    if (_editConnectionProfileForm.DestinationLocalFolderSettingsControl.Enabled)
                    {
                        SetCaptionsFtpToLocal();
                    }
                    else
                    {
                        SetCaptionsFtpToFtp();
                    }

                    if (_editConnectionProfileForm.SourceFtpConnectionSettingsControl.Enabled)
                    {
                        return;
                    }

                    BringFtpFolderToFrontLeft();
                    _editConnectionProfileForm.SourceFtpConnectionSettingsControl.FocusFtpAddress();
                    break;
            }
            // Reached when the side really changed, or for a folder type neither case handles. It
            // regenerates the name from the now active settings, replacing whatever the user
            // typed.
            SetDefaultProfileName();
        }

        /// <summary>
        /// Mirrors SourceChanged for the right side. The captions depend on which source control is
        /// enabled, and choosing the current type again returns early without resetting the profile
        /// name.
        /// </summary>
        public void DestinationChanged(FolderType folderType)
        {
            switch (folderType)
            {
                case FolderType.ProfileTransferLocalFolder:
                    if (_editConnectionProfileForm.SourceLocalFolderSettingsControl.Enabled)
                    {
                        SetCaptionsLocalToLocal();
                    }
                    else
                    {
                        SetCaptionsFtpToLocal();
                    }

                    if (_editConnectionProfileForm.DestinationLocalFolderSettingsControl.Enabled)
                    {
                        return;
                    }

                    BringLocalFolderToFrontRight();
                    _editConnectionProfileForm.DestinationLocalFolderSettingsControl.FocusFolderPath();
                    break;
                case FolderType.ProfileTransferFtp:
                    if (_editConnectionProfileForm.SourceLocalFolderSettingsControl.Enabled)
                    {
                        SetCaptionsLocalToFtp();
                    }
                    else
                    {
                        SetCaptionsFtpToFtp();
                    }

                    if (_editConnectionProfileForm.DestinationFtpConnectionSettingsControl.Enabled)
                    {
                        return;
                    }

                    BringFtpFolderToFrontRight();
                    _editConnectionProfileForm.DestinationFtpConnectionSettingsControl.FocusFtpAddress();
                    break;
            }
            SetDefaultProfileName();
        }

        /// <summary>
        /// The order of steps matters. Errors are cleared so only this attempt's messages show, and
        /// the name is trimmed and de-duplicated before it is compared or saved. Both sides are
        /// validated before anything is written. Any early return leaves DialogResult unset, so the
        /// form is not given an OK result.
        /// </summary>
        public void OkClicked()
        {
            ClearErrorProviders();
            TrimProfileName();

            // Because of short-circuiting, destination validation runs only when the source is
            // valid, so only one side's errors are reported per attempt.
            if (!AreSourceSettingsValid() || !AreDestinationSettingsValid())
            {
                return;
            }

            // Only changed connection settings trigger the disk space and running-transfer checks;
            // a name-only change skips them.
            if (IsClientSettingsChanged())
            {
                // Measured on the root of the drive that holds the system directory, the same root
                // the message names.
                if (!IsDiskSpaceAvailable())
                {
                    _messageBox.Show(
                        $"No disk space available.\n\nAllocate 100 MB or more on {Path.GetPathRoot(Environment.SystemDirectory + Path.DirectorySeparatorChar)} and try again."
                        , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // If a transfer for this profile is running the user is asked first; only an
                // explicit No cancels the save, and any other dialog result goes on to save.
                if (IsConnectionProfileLocked(_transferProfile.ProfileGuid))
                {
                    if (AskToCancelTransfer() == CustomDialogResult.No)
                    {
                        return;
                    }
                }

                UpdateConnectionProfile();
            }
            else if (!_originalProfileName.Equals(_editConnectionProfileForm.ProfileName))
            {
                UpdateConnectionProfile();
                // Set only on this path, so the caller can tell a rename without settings changes
                // from a full edit, which sets only IsProfileEdited.
                _editConnectionProfileForm.IsProfileOnlyRenamed = true;
            }

            // Also reached when neither settings nor name changed; the dialog then gets OK
            // although the profile was not updated.
            _editConnectionProfileForm.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Builds the prompt from pooled strings, with the profile-specific text first and a
        /// newline between it and the trailing text.
        /// </summary>
        private string CreateCancelTransferMessage()
        {
            string profileMessage = string.Format(StringPool.ReadString(13086), _transferProfile.Name);
            return string.Format(StringPool.ReadString(13187), profileMessage, Environment.NewLine, StringPool.ReadString(13206));
        }

        private CustomDialogResult AskToCancelTransfer()
        {
            return new YesNoMsgBox(CreateCancelTransferMessage(), "Question", MessageBoxIcon.Question).ShowDialog();
        }

        public void ClearErrorProvidersRequested()
        {
            ClearErrorProviders();
        }

        /// <summary>
        /// Called from the form to clean the name field outside the OK path; unlike TrimProfileName
        /// it does not check for duplicates.
        /// </summary>
        internal void NormalizeProfileNameRequested()
        {
            TrimProfileNameIfNecessary();
        }

        private void ClearErrorProviders()
        {
            _editConnectionProfileForm.ClearErrorProvider();
            _editConnectionProfileForm.SourceLocalFolderSettingsControl.ClearErrorProvider();
            _editConnectionProfileForm.DestinationLocalFolderSettingsControl.ClearErrorProvider();
            _editConnectionProfileForm.SourceFtpConnectionSettingsControl.ClearErrorProvider();
            _editConnectionProfileForm.DestinationFtpConnectionSettingsControl.ClearErrorProvider();
        }

        /// <summary>
        /// Prefills the local controls with the user's Personal folder on the left and the user
        /// profile folder on the right.
        /// </summary>
        private void SetDefaultFolders()
        {
            _editConnectionProfileForm.SourceLocalFolderSettingsControl.Initialize(
                new LocalClientSettings { CurrentWorkingDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) });

            _editConnectionProfileForm.DestinationLocalFolderSettingsControl.Initialize(
                new LocalClientSettings { CurrentWorkingDirectory = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) });
        }

        private void SetDefaultFtpConnectionSettings()
        {
            _editConnectionProfileForm.SourceFtpConnectionSettingsControl.SetDefaults();
            _editConnectionProfileForm.DestinationFtpConnectionSettingsControl.SetDefaults();
        }

        private void InitializeCaseLocalToLocal()
        {
            _editConnectionProfileForm.MainHeading = "Local Transfer Settings";

            // Index 1 selects local on both sides; IsSourceLocal and IsDestinationLocal read these
            // indexes back when saving.
            _editConnectionProfileForm.SourceConnectionTypeIndex = _editConnectionProfileForm.DestinationConnectionTypeIndex = 1;
            _editConnectionProfileForm.SourceConnectionTypeText = "Local:";

            _editConnectionProfileForm.SourceLocalFolderSettingsControl.Initialize(_transferProfile.LeftFileManagerSettings);

            BringLocalFolderToFrontLeft();

            _editConnectionProfileForm.DestinationConnectionTypeText = "Local:";

            _editConnectionProfileForm.DestinationLocalFolderSettingsControl.Initialize(_transferProfile.RightFileManagerSettings);

            BringLocalFolderToFrontRight();
        }

        private void InitializeCaseLocalToFtp()
        {
            _editConnectionProfileForm.MainHeading = "Synchronized Transfer Settings";

            _editConnectionProfileForm.SourceConnectionTypeIndex = 1;
            _editConnectionProfileForm.SourceConnectionTypeText = "Local:";

            _editConnectionProfileForm.SourceLocalFolderSettingsControl.Initialize(_transferProfile.LeftFileManagerSettings);

            BringLocalFolderToFrontLeft();

            _editConnectionProfileForm.DestinationConnectionTypeIndex = 0;
            _editConnectionProfileForm.DestinationConnectionTypeText = "Ftp:";

            _editConnectionProfileForm.DestinationFtpConnectionSettingsControl.Initialize(_transferProfile.RightFileManagerSettings);

            BringFtpFolderToFrontRight();
        }

        private void InitializeCaseFtpToLocal()
        {
            _editConnectionProfileForm.MainHeading = "Synchronized Transfer Settings";

            _editConnectionProfileForm.SourceConnectionTypeIndex = 0;
            _editConnectionProfileForm.SourceConnectionTypeText = "Ftp:";

            _editConnectionProfileForm.SourceFtpConnectionSettingsControl.Initialize(_transferProfile.LeftFileManagerSettings);

            BringFtpFolderToFrontLeft();

            _editConnectionProfileForm.DestinationConnectionTypeIndex = 1;
            _editConnectionProfileForm.DestinationConnectionTypeText = "Local:";

            _editConnectionProfileForm.DestinationLocalFolderSettingsControl.Initialize(_transferProfile.RightFileManagerSettings);

            BringLocalFolderToFrontRight();
        }

        private void InitializeCaseFtpToFtp()
        {
            _editConnectionProfileForm.MainHeading = "Ftp Transfer Settings";

            _editConnectionProfileForm.SourceConnectionTypeIndex = _editConnectionProfileForm.DestinationConnectionTypeIndex = 0;
            _editConnectionProfileForm.SourceConnectionTypeText = "Ftp:";

            _editConnectionProfileForm.SourceFtpConnectionSettingsControl.Initialize(_transferProfile.LeftFileManagerSettings);

            BringFtpFolderToFrontLeft();

            _editConnectionProfileForm.DestinationConnectionTypeText = "Ftp:";

            _editConnectionProfileForm.DestinationFtpConnectionSettingsControl.Initialize(_transferProfile.RightFileManagerSettings);

            BringFtpFolderToFrontRight();
        }

        /// <summary>
        /// On each side the local and FTP controls overlap. The one in front is enabled and the
        /// other is sent back and disabled, and the change handlers later test that Enabled flag to
        /// know the current type. The other three Bring methods follow the same pattern.
        /// </summary>
        private void BringLocalFolderToFrontLeft()
        {
            _editConnectionProfileForm.SourceLocalFolderSettingsControl.BringToFront();
            _editConnectionProfileForm.SourceLocalFolderSettingsControl.Enabled = true;

            _editConnectionProfileForm.SourceFtpConnectionSettingsControl.SendToBack();
            _editConnectionProfileForm.SourceFtpConnectionSettingsControl.Enabled = false;
        }

        private void BringLocalFolderToFrontRight()
        {
            _editConnectionProfileForm.DestinationLocalFolderSettingsControl.BringToFront();
            _editConnectionProfileForm.DestinationLocalFolderSettingsControl.Enabled = true;

            _editConnectionProfileForm.DestinationFtpConnectionSettingsControl.SendToBack();
            _editConnectionProfileForm.DestinationFtpConnectionSettingsControl.Enabled = false;
        }

        private void BringFtpFolderToFrontLeft()
        {
            _editConnectionProfileForm.SourceFtpConnectionSettingsControl.BringToFront();
            _editConnectionProfileForm.SourceFtpConnectionSettingsControl.Enabled = true;

            _editConnectionProfileForm.SourceLocalFolderSettingsControl.SendToBack();
            _editConnectionProfileForm.SourceLocalFolderSettingsControl.Enabled = false;
        }

        private void BringFtpFolderToFrontRight()
        {
            _editConnectionProfileForm.DestinationFtpConnectionSettingsControl.BringToFront();
            _editConnectionProfileForm.DestinationFtpConnectionSettingsControl.Enabled = true;

            _editConnectionProfileForm.DestinationLocalFolderSettingsControl.SendToBack();
            _editConnectionProfileForm.DestinationLocalFolderSettingsControl.Enabled = false;
        }

        /// <summary>
        /// Sets captions only; the caption methods change neither the connection type indexes nor
        /// which control is enabled.
        /// </summary>
        private void SetCaptionsLocalToLocal()
        {
            _editConnectionProfileForm.SourceConnectionTypeText = "Local:";
            _editConnectionProfileForm.DestinationConnectionTypeText = "Local:";
            _editConnectionProfileForm.MainHeading = "Local Transfer Settings";
        }

        private void SetCaptionsFtpToLocal()
        {
            _editConnectionProfileForm.SourceConnectionTypeText = "Ftp:";
            _editConnectionProfileForm.DestinationConnectionTypeText = "Local:";
            _editConnectionProfileForm.MainHeading = "Synchronized Transfer Settings";
        }

        private void SetCaptionsLocalToFtp()
        {
            _editConnectionProfileForm.SourceConnectionTypeText = "Local:";
            _editConnectionProfileForm.DestinationConnectionTypeText = "Ftp:";
            _editConnectionProfileForm.MainHeading = "Synchronized Transfer Settings";
        }

        private void SetCaptionsFtpToFtp()
        {
            _editConnectionProfileForm.SourceConnectionTypeText = "Ftp:";
            _editConnectionProfileForm.DestinationConnectionTypeText = "Ftp:";
            _editConnectionProfileForm.MainHeading = "Ftp Transfer Settings";
        }

        /// <summary>
        /// Ensures the saved name is not empty and does not collide with another profile's name.
        /// </summary>
        private void TrimProfileName()
        {
            TrimProfileNameIfNecessary();

            // True when the entered name equals this profile's stored name, ignoring case. Keeping
            // or recasing its own name is then not treated as a duplicate, even though the scanned
            // list includes this profile.
            bool isProfileNameSame = String.Compare(_transferProfile.Name,
                _editConnectionProfileForm.ProfileName,
                StringComparison.InvariantCultureIgnoreCase) == 0;

            foreach (ITransferProfile profile in _profileManager.TransferProfiles)
            {
                bool isProfileNamePresent =
                    profile.Name.Equals(_editConnectionProfileForm.ProfileName, StringComparison.OrdinalIgnoreCase);

                // On the first clash with another profile's name (ordinal, ignoring case), the
                // manager supplies a sequenced variant and scanning stops; the variant is not
                // checked again here.
                if (isProfileNamePresent && !isProfileNameSame)
                {
                    _editConnectionProfileForm.ProfileName =
                        _profileManager.GetProfileNameWithSequence(_editConnectionProfileForm.ProfileName);
                    break;
                }
            }
        }

        /// <summary>
        /// Applies the form values to a duplicate and compares its client settings with the real
        /// profile, which stays untouched until a save is confirmed.
        /// </summary>
        private bool IsClientSettingsChanged()
        {
            ITransferProfile tempTransferProfile = _transferProfile.Duplicate();
            DuplicateAndUpdateProfileSettings(tempTransferProfile);

            return !_transferProfile.AreClientSettingsEqual(tempTransferProfile);
        }

        /// <summary>
        /// Only the control matching the selected type is validated, so content in the hidden
        /// control cannot block saving.
        /// </summary>
        private bool AreSourceSettingsValid()
        {
            return IsSourceLocal()
                ? _editConnectionProfileForm.SourceLocalFolderSettingsControl.Validate()
                : _editConnectionProfileForm.SourceFtpConnectionSettingsControl.Validate();
        }

        private bool AreDestinationSettingsValid()
        {
            return IsDestinationLocal()
                ? _editConnectionProfileForm.DestinationLocalFolderSettingsControl.Validate()
                : _editConnectionProfileForm.DestinationFtpConnectionSettingsControl.Validate();
        }

        /// <summary>
        /// Trims surrounding whitespace; a name that is empty after trimming falls back to the
        /// stored name, so "   " becomes the profile's current name.
        /// </summary>
        private void TrimProfileNameIfNecessary()
        {
            _editConnectionProfileForm.ProfileName = _editConnectionProfileForm.ProfileName.Trim();

            if (string.IsNullOrWhiteSpace(_editConnectionProfileForm.ProfileName))
            {
                _editConnectionProfileForm.ProfileName = _transferProfile.Name;
            }
        }

        /// <summary>
        /// Index 1 means local; any other index is treated as FTP.
        /// </summary>
        private bool IsSourceLocal()
        {
            return _editConnectionProfileForm.SourceConnectionTypeIndex == 1;
        }

        private bool IsDestinationLocal()
        {
            return _editConnectionProfileForm.DestinationConnectionTypeIndex == 1;
        }

        /// <summary>
        /// Indicates whether disk has atleast 100 MB or not.
        /// </summary>
        /// <returns>True, if disk has enough space; otherwise, false.</returns>
        private bool IsDiskSpaceAvailable()
        {
            // 100 * 1024 * 1024 = 104857600 bytes.
            const UInt64 sizeInBytes = 104857600;
            // Appending the separator gives GetPathRoot a path it can root; a system directory on
            // drive C yields "C:\".
            UInt64 freeDiskSpace = _directoryValidator.GetFreeDiskSpace(Path.GetPathRoot(Environment.SystemDirectory + Path.DirectorySeparatorChar));
            // Strictly greater, so exactly 104857600 free bytes still counts as not enough.
            return freeDiskSpace > sizeInBytes;

        }

        /// <summary>
        /// Asks listeners through an event instead of querying directly. The form raises it,
        /// handlers set IsTransferInProgress on the shared args object, and the flag is read after
        /// the raise returns.
        /// </summary>
        private bool IsConnectionProfileLocked(string profileGuid)
        {
            ConnectionProfileSettingsValidatedEventArgs connectionProfileSettingsValidatedEventArgs = new ConnectionProfileSettingsValidatedEventArgs(profileGuid);

            _editConnectionProfileForm.RaiseConnectionProfileSettingsValidated(connectionProfileSettingsValidatedEventArgs);

            return connectionProfileSettingsValidatedEventArgs.IsTransferInProgress;
        }

        /// <summary>
        /// Writes the form values onto _transferProfile itself, not a copy, then passes that
        /// instance to the manager; IsProfileEdited tells the caller a save happened.
        /// </summary>
        private void UpdateConnectionProfile()
        {
            _profileManager.UpdateProfile(DuplicateAndUpdateProfileSettings(_transferProfile));
            _editConnectionProfileForm.IsProfileEdited = true;
        }

        /// <summary>
        /// Writes name and both sides' settings into the profile passed in and returns that same
        /// instance. IsClientSettingsChanged passes a duplicate, while UpdateConnectionProfile
        /// passes the live profile.
        /// </summary>
        private ITransferProfile DuplicateAndUpdateProfileSettings(ITransferProfile destinationTransferProfile)
        {
            destinationTransferProfile.Name = _editConnectionProfileForm.ProfileName;
            SetSourceClientSettings(destinationTransferProfile);
            SetDestinationClientSettings(destinationTransferProfile);
            return destinationTransferProfile;
        }

        /// <summary>
        /// Takes FolderSettings from the destination control matching the selected type and assigns
        /// it as the right-hand settings; SetSourceClientSettings does the same for the left.
        /// </summary>
        private void SetDestinationClientSettings(ITransferProfile destinationTransferProfile)
        {
            IClientSettings destinationFolderSettings = IsDestinationLocal()
                ? _editConnectionProfileForm.DestinationLocalFolderSettingsControl.FolderSettings
                : _editConnectionProfileForm.DestinationFtpConnectionSettingsControl.FolderSettings;

            destinationTransferProfile.RightFileManagerSettings = destinationFolderSettings;
        }

        private void SetSourceClientSettings(ITransferProfile destinationTransferProfile)
        {
            // Set the source folder settings
            IClientSettings sourceFolderSettings = IsSourceLocal()
                ? _editConnectionProfileForm.SourceLocalFolderSettingsControl.FolderSettings
                : _editConnectionProfileForm.SourceFtpConnectionSettingsControl.FolderSettings;

            destinationTransferProfile.LeftFileManagerSettings = sourceFolderSettings;
        }

        /// <summary>
        /// Assigning null removes the form's cancel button, so Escape no longer triggers it;
        /// enabling puts FormCancelButton back.
        /// </summary>
        public void CancelButtonChanged(ChangeCancelButtonRequestedEventArgs cancelButtonChangedEventArgs)
        {
            _editConnectionProfileForm.CancelButton = cancelButtonChangedEventArgs.EnableCancelKey ? _editConnectionProfileForm.FormCancelButton : null;
        }

        /// <summary>
        /// Public so the form can also call it. It builds the name from the active source and
        /// destination settings and overwrites the current text.
        /// </summary>
        public void SetDefaultProfileName()
        {
            _editConnectionProfileForm.ProfileName = new ProfileNameCreator().CreateDefaultProfileName(GetSourceFolderSettings(), GetDestinationFolderSettings());
        }

        private IClientSettings GetSourceFolderSettings()
        {
            return IsSourceLocal()
                ? _editConnectionProfileForm.SourceLocalFolderSettingsControl.FolderSettings
                : _editConnectionProfileForm.SourceFtpConnectionSettingsControl.FolderSettings;
        }

        private IClientSettings GetDestinationFolderSettings()
        {
            return IsDestinationLocal()
                ? _editConnectionProfileForm.DestinationLocalFolderSettingsControl.FolderSettings
                : _editConnectionProfileForm.DestinationFtpConnectionSettingsControl.FolderSettings;
        }
    }
}
