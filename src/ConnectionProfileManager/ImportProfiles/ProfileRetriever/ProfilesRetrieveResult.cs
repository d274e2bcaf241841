using System.Collections.Generic;
using TransferProfiles;

namespace ConnectionProfileManager.ImportProfiles.ProfileRetriever
{
    /// <summary>
    /// Encapsulates the result of profile searching.
    /// </summary>
    public sealed class ProfilesRetrieveResult
    {
        /// <summary>
        /// Gets a list of found profiles.
        /// </summary>
        public List<ITransferProfile> ImportedProfiles { get; private set; }

        /// <summary>
        /// True, if any automated profile has been found (not overriden automation conditions per profile)
        /// </summary>
        public bool AnyAutomatedProfileFound { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProfilesRetrieveResult"/> class.
        /// </summary>
        /// <param name="importedProfiles">The profiles that were found.</param>
        /// <param name="anyAutomatedProfileFound"><see cref="AnyAutomatedProfileFound"/></param>
        public ProfilesRetrieveResult(List<ITransferProfile> importedProfiles, bool anyAutomatedProfileFound)
        {
            // The list is kept by reference, so later changes made by the caller are seen through
            // ImportedProfiles.
            AnyAutomatedProfileFound = anyAutomatedProfileFound;
            // May be null; the constructor does not check it.
            ImportedProfiles = importedProfiles;
        }
    }
}
