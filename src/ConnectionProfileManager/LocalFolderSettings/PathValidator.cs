using System.IO;

namespace ConnectionProfileManager.LocalFolderSettings
{
    /// <summary>
    /// Checks that a typed path names an existing local folder.
    /// </summary>
    public sealed class PathValidator
    {
        /// <summary>
        /// Returns the reason the path is refused, or null when it names an existing folder.
        /// </summary>
        public string Validate(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return "Enter a folder.";
            }

            if (path.IndexOfAny(Path.GetInvalidPathChars()) >= 0 || !Path.IsPathRooted(path))
            {
                return "Enter the full path of a folder.";
            }

            return Directory.Exists(path) ? null : "The folder does not exist.";
        }
    }
}
