using System;
using System.Collections.Generic;
using System.Linq;
using AfmDatabaseLayer;
using TransferProfiles;
using System.Text.RegularExpressions;
using FtpTransferCore.FtpComponentContract.Enums;

namespace ConnectionProfileManager
{
    /// <summary>
    /// Singleton cache of transfer profiles kept in step with the database layer. Initialize must
    /// run before any other member, because the profile list is null until then.
    /// </summary>
    public sealed class ProfileManager : IProfileManager
    {
        /// <summary>
        /// Lazy with its default mode creates the single instance thread-safely on first access of
        /// Instance.
        /// </summary>
        private static readonly Lazy<IProfileManager> instance = new Lazy<IProfileManager>(() => new ProfileManager());

        private IDatabaseLayer profilePersister;
        private List<ITransferProfile> connectionProfiles;

        private readonly object connectionProfilesLocker = new object();
        private string selectedProfileGuid;

        private readonly object profileAddedLocker = new object();
        private EventHandler<ProfileEventArgs> profileAdded;

        private readonly object profileUpdatedLocker = new object();
        private EventHandler<ProfileEventArgs> profileUpdated;

        private readonly object profileDeletedLocker = new object();
        private EventHandler<ProfileEventArgs> profileDeleted;

        /// <summary>
        /// Returns profile manager instance
        /// </summary>
        public static IProfileManager Instance { get { return instance.Value; } }

        /// <summary>
        /// Gets all availble profiles
        /// </summary>
        public IEnumerable<ITransferProfile> TransferProfiles { get { return connectionProfiles; } }

        /// <summary>
        /// Gets and sets selected profile guid
        /// </summary>
        public string SelectedProfileGuid { get { return selectedProfileGuid; } set { selectedProfileGuid = value; } }

        private ProfileManager()
        {
        }

        /// <summary>
        /// Initializes profile manager
        /// </summary>
        /// <param name="profilePersister"></param>
        public void Initialize(IDatabaseLayer profilePersister)
        {
            // Calling Initialize again replaces the list and reloads every profile from the
            // persister, so earlier in-memory additions survive only if they were persisted.
            this.profilePersister = profilePersister;
            this.connectionProfiles = new List<ITransferProfile>();
            foreach (var profile in this.profilePersister.GetAllProfiles())
            {
                var profileCopy = profile;
                lock (connectionProfilesLocker)
                {
                    this.connectionProfiles.Add(profileCopy);
                }
            }
        }

        /// <summary>
        /// Adds new profile
        /// </summary>
        /// <param name="transferProfile"></param>
        public void AddProfile(ITransferProfile transferProfile)
        {
            // The profile is persisted first, then added to memory, then announced. If the
            // persister throws, the profile is not cached and no ProfileAdded event is raised.
            profilePersister.AddProfile(transferProfile);
            lock (connectionProfilesLocker)
            {
                connectionProfiles.Add(transferProfile);
            }
            OnProfileAdded(new ProfileEventArgs(transferProfile.ProfileGuid));
        }

        /// <summary>
        /// Removes profile
        /// </summary>
        /// <param name="profileGuid"></param>
        public void RemoveProfile(string profileGuid)
        {
            lock (connectionProfilesLocker)
            {
                // When no profile has this guid, FirstOrDefault yields null and Remove simply
                // returns false. The database delete and the ProfileDeleted event still follow.
                this.connectionProfiles.Remove(this.connectionProfiles.FirstOrDefault(tp => tp.ProfileGuid == profileGuid));
            }
            profilePersister.DeleteProfile(profileGuid);
            OnProfileDeleted(new ProfileEventArgs(profileGuid));
        }

        /// <summary>
        /// Updates profile
        /// </summary>
        /// <param name="transferProfile"></param>
        public void UpdateProfile(ITransferProfile transferProfile)
        {
            // Only the persister is told, then subscribers. The cached list holds the same
            // instances it was given, so no list change is made here.
            profilePersister.UpdateProfile(transferProfile);
            OnProfileUpdated(new ProfileEventArgs(transferProfile.ProfileGuid));
        }

        /// <summary>
        /// Gets profile by profile guid
        /// </summary>
        /// <param name="profileGuid"></param>
        /// <returns></returns>
        public ITransferProfile GetProfile(string profileGuid)
        {
            ITransferProfile result;
            lock (connectionProfilesLocker)
            {
                result = this.connectionProfiles.FirstOrDefault(tp => tp.ProfileGuid == profileGuid);
            }
            return result;
        }

        /// <summary>
        /// Returns actualy selected profile
        /// </summary>
        /// <returns></returns>
        public ITransferProfile GetSelectedProfile()
        {
            ITransferProfile result;
            lock (connectionProfilesLocker)
            {
                // Returns null when no guid is selected or the selected guid matches no cached
                // profile.
                result = this.connectionProfiles.FirstOrDefault(tp => tp.ProfileGuid == SelectedProfileGuid);
            }
            return result;
        }

        /// <summary>
        /// Evaulates if profile with the same name already exists
        /// </summary>
        /// <param name="profileName"></param>
        /// <returns></returns>
        public bool ProfileWithSameNameAlreadyExists(string profileName)
        {
            // The comparison ignores case, so "Backup" and "BACKUP" count as the same name.
            lock (connectionProfilesLocker)
            {
                return this.TransferProfiles.Any(tp => string.Compare(tp.Name, profileName, StringComparison.OrdinalIgnoreCase) == 0);
            }
        }

        /// <summary>
        /// Adds correct profile name to profile name (receives base name) e.g. (1) to some profile name in parentheses
        /// </summary>
        /// <param name="profileName"></param>
        /// <returns></returns>
        public string GetProfileNameWithSequence(string profileName)
        {
            // Every "(digits)" group is removed before trimming. For example, "Backup (3)" becomes
            // "Backup", so renumbering starts from the bare name instead of stacking sequences
            // like "Backup (3) (4)".
            var baseProfileName = Regex.Replace(profileName, @"\(\d+\)", string.Empty).Trim();
            var sequenceValue = this.GetProfileSequenceValue(baseProfileName);
            return $"{baseProfileName} ({sequenceValue})";
        }

        /// <summary>
        /// Gets profiles count - includes profile name in regex, which will filter profile names of profiles, profile names, which does not start with profile name (not including sequence) will not be counted
        /// </summary>
        /// <param name="baseProfileName"></param>
        /// <returns></returns>
        private int GetProfileSequenceValue(string baseProfileName)
        {
            // Starting at 1 means the first generated suffix is always at least 2. With no
            // numbered siblings, "Backup" yields "Backup (2)".
            var result = 1;
            lock (connectionProfilesLocker)
            {
                foreach (var profile in this.TransferProfiles)
                {
                    // This is a prefix test, so "Backup old (5)" also passes here. It only counts if
                    // the regex below finds the base name directly followed by a sequence.
                    if (!profile.Name.StartsWith(baseProfileName, StringComparison.OrdinalIgnoreCase)) continue;

                    // Names without a sequence give -1 and never raise the maximum. With "Backup (3)"
                    // and "Backup (7)" existing, the result becomes 8.
                    var value = GetSequenceValue(profile.Name, baseProfileName);
                    if (value > result)
                        result = value;
                }
            }

            // Because, we want to increase sequence value from the maximum already existing value by one
            return ++result;
        }

        /// <summary>
        /// Evaluates, which sequence value was already used in profile name
        /// </summary>
        /// <param name="profileName"></param>
        /// <param name="baseProfileName"></param>
        /// <returns></returns>
        private static int GetSequenceValue(string profileName, string baseProfileName)
        {
            // The base name is escaped so characters like "." or "(" in it match literally. At
            // most one whitespace character may sit between the name and the parenthesised number.
            var match = Regex.Match(profileName, $@"{Regex.Escape(baseProfileName)}\s?\(\d+\)", RegexOptions.IgnoreCase);
            if (!match.Success)
                return -1;

            // For example, "Backup (3)" is lowercased to "backup (3)", the base is removed to
            // leave " (3)", and the parentheses become spaces, so trimming leaves "3".
            var result = match.Value.ToLower().Replace(baseProfileName.ToLower(), string.Empty).Replace('(', ' ').Replace(')', ' ').Trim();
            int sequence;
            var parsed = int.TryParse(result, out sequence);
            // When the text does not parse, for example a number too large for int, TryParse
            // leaves sequence at 0. That is below the starting value of 1, so it does not affect
            // the result.
            return sequence;
        }

        #region EVENTS

        /// <summary>
        /// On profile added event
        /// </summary>
        public event EventHandler<ProfileEventArgs> ProfileAdded
        {
            add
            {
                // Each event has its own lock, so subscribing to one event never waits on another
                // event's handlers.
                lock (profileAddedLocker)
                {
                    profileAdded += value;
                }
            }
            remove
            {
                lock (profileAddedLocker)
                {
                    profileAdded -= value;
                }
            }
        }
        private void OnProfileAdded(ProfileEventArgs e)
        {
            // Handlers run while the lock is held, so another thread adding or removing a handler
            // for this event waits until every handler has returned. Monitor locks are reentrant,
            // so a handler may unsubscribe itself on the same thread.
            lock (profileAddedLocker)
            {
                if (profileAdded != null)
                {
                    profileAdded(this, e);
                }
            }
        }

        /// <summary>
        /// On profile updated event
        /// </summary>
        public event EventHandler<ProfileEventArgs> ProfileUpdated
        {
            add
            {
                lock (profileUpdatedLocker)
                {
                    profileUpdated += value;
                }
            }
            remove
            {
                lock (profileUpdatedLocker)
                {
                    profileUpdated -= value;
                }
            }
        }
        private void OnProfileUpdated(ProfileEventArgs e)
        {
            lock (profileUpdatedLocker)
            {
                if (profileUpdated != null)
                {
                    profileUpdated(this, e);
                }
            }
        }

        /// <summary>
        /// On profile deleted event
        /// </summary>
        public event
            EventHandler<ProfileEventArgs> ProfileDeleted
        {
            add
            {
                lock (profileDeletedLocker)
                {
                    profileDeleted += value;
                }
            }
            remove
            {
                lock (profileDeletedLocker)
                {
                    profileDeleted -= value;
                }
            }
        }
        private void OnProfileDeleted(ProfileEventArgs e)
        {
            lock (profileDeletedLocker)
            {
                if (profileDeleted != null)
                {
                    profileDeleted(this, e);
                }
            }
        }
        #endregion
    }
}
