/*
 * Tests ProfileManager's shared singleton against a fresh temporary database file per test. The
 * constructor points the singleton at that file and Dispose deletes it. A restart is simulated by
 * calling Initialize again on the same file. Parallel runs are disabled for the assembly because
 * every test drives the same Instance.
 */
using System;
using System.IO;
using System.Linq;
using AfmDatabaseLayer;
using ConnectionProfileManager;
using FtpTransferCore.ClientSettings;
using TransferProfiles;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ConnectionProfileManager.Tests
{
    public sealed class ProfileManagerTests : IDisposable
    {
        /// <summary>
        /// A new GUID name per test class instance keeps each test's stored profiles apart.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat");

        public ProfileManagerTests()
        {
            ProfileManager.Instance.Initialize(new DatabaseLayer(_file));
        }

        public void Dispose()
        {
            File.Delete(_file);
        }

        internal static ITransferProfile LocalProfile(string name)
        {
            return new QuickConnectProfile(name,
                new LocalClientSettings { CurrentWorkingDirectory = "/tmp/a" },
                new LocalClientSettings { CurrentWorkingDirectory = "/tmp/b" });
        }

        [Fact]
        public void AddedProfileSurvivesRestartAndRemoveDeletesItForGood()
        {
            var profile = LocalProfile("Daily");
            ProfileManager.Instance.AddProfile(profile);

            // Re-initializing on the same file must load the profile back from disk, with its
            // name, guid and client settings unchanged.
            ProfileManager.Instance.Initialize(new DatabaseLayer(_file));
            var reloaded = ProfileManager.Instance.TransferProfiles.Single();
            Assert.Equal("Daily", reloaded.Name);
            Assert.Equal(profile.ProfileGuid, reloaded.ProfileGuid);
            Assert.True(profile.AreClientSettingsEqual(reloaded));

            string updated = null;
            ((ProfileManager)ProfileManager.Instance).ProfileUpdated += (sender, e) => updated = e.ProfileGuid;
            ProfileManager.Instance.UpdateProfile(reloaded);
            Assert.Equal(profile.ProfileGuid, updated);

            ProfileManager.Instance.RemoveProfile(profile.ProfileGuid);
            Assert.Empty(ProfileManager.Instance.TransferProfiles);
            // Reloading after removal shows the deletion reached the file, not just memory.
            ProfileManager.Instance.Initialize(new DatabaseLayer(_file));
            Assert.Empty(ProfileManager.Instance.TransferProfiles);
        }

        [Fact]
        public void SameNameIgnoresCaseAndSequenceFollowsTheHighestNumber()
        {
            ProfileManager.Instance.AddProfile(LocalProfile("Backup"));
            Assert.True(ProfileManager.Instance.ProfileWithSameNameAlreadyExists("BACKUP"));
            Assert.False(ProfileManager.Instance.ProfileWithSameNameAlreadyExists("Backup (2)"));
            Assert.Equal("Backup (2)", ProfileManager.Instance.GetProfileNameWithSequence("Backup"));

            ProfileManager.Instance.AddProfile(LocalProfile("Backup (7)"));
            ProfileManager.Instance.AddProfile(LocalProfile("Backup old (9)"));
            // Here "Backup (3)" is treated as base "Backup". Taken names with that base are
            // "Backup" and "Backup (7)", so the next is 8. "Backup old (9)" has another base and
            // is ignored.
            Assert.Equal("Backup (8)", ProfileManager.Instance.GetProfileNameWithSequence("Backup (3)"));
        }
    }
}
