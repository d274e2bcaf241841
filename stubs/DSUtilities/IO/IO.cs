// Stand-in for the file-system helpers of the maker's utility library (DSUtilities.IO).
using System;
using System.IO;

namespace DSUtilities.IO
{
    public enum DirectoryValidationResultType
    {
        Valid,
        EmptyPath,
        RelativeOrInvalidPath,
        InvalidPathCharacters,
        NotExistLocalDrive,
        NetworkPathNotFound,
        NetworkDriveNotConnected,
        DriveNotReady,
        DeviceNotFound,
        ReadPermissionIsNotAvailable,
        WritePermissionIsNotAvailable
    }

    public sealed class DirectoryValidationResult
    {
        public DirectoryValidationResult(DirectoryValidationResultType directoryValidationResultType, string folderPath, string errorMessage)
        {
            DirectoryValidationResultType = directoryValidationResultType;
            FolderPath = folderPath;
            ErrorMessage = errorMessage;
        }

        public DirectoryValidationResultType DirectoryValidationResultType { get; }

        /// <summary>
        /// The full path of the folder, or empty when the path could not be read as one.
        /// </summary>
        public string FolderPath { get; }

        public string ErrorMessage { get; }
    }

    public interface IDirectoryValidator
    {
        ulong GetFreeDiskSpace(string path);

        /// <summary>
        /// Checks that the path names an existing folder that can be read, and, when asked, written.
        /// </summary>
        DirectoryValidationResult Validate(string path, bool checkReadPermission, bool checkWritePermission = false);

        bool IsNetworkPath(string path);

        bool IsReadPermissionAvailable(string path);

        bool IsWritePermissionAvailable(string path);

        /// <summary>
        /// The path of the first folder on the way to this one that can't be read, or empty.
        /// </summary>
        string GetReadAccessDeniedFolderPath(string path);

        string GetAccessDeniedFolderPath(string path);
    }

    public enum FileValidationResult
    {
        Valid,
        NotFound
    }

    public interface IFileValidator
    {
        /// <summary>
        /// The base name followed by today's date, e.g. "Backup 2026-12-13".
        /// </summary>
        string GetDefaultFileName(string baseName);

        FileValidationResult FileExists(string path);

        bool HasReadAccessToFile(string path);

        bool HasWriteAccessToFile(string path);
    }

    public sealed class IOFactory
    {
        public static IOFactory Instance { get; } = new IOFactory();

        public IDirectoryValidator CreateDirectoryValidator()
        {
            return new DirectoryValidator();
        }

        public IFileValidator CreateFileValidator()
        {
            return new FileValidator();
        }
    }

    internal sealed class DirectoryValidator : IDirectoryValidator
    {
        public ulong GetFreeDiskSpace(string path)
        {
            return (ulong)new DriveInfo(path).AvailableFreeSpace;
        }

        public DirectoryValidationResult Validate(string path, bool checkReadPermission, bool checkWritePermission = false)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return new DirectoryValidationResult(DirectoryValidationResultType.EmptyPath, string.Empty, "Enter a folder.");
            }

            if (path.IndexOfAny(System.IO.Path.GetInvalidPathChars()) >= 0)
            {
                return new DirectoryValidationResult(DirectoryValidationResultType.InvalidPathCharacters, string.Empty, "The folder's path holds characters that are not allowed.");
            }

            if (!System.IO.Path.IsPathRooted(path))
            {
                return new DirectoryValidationResult(DirectoryValidationResultType.RelativeOrInvalidPath, string.Empty, "Enter the full path of a folder.");
            }

            var folderPath = System.IO.Path.GetFullPath(path);
            if (!Directory.Exists(folderPath))
            {
                return new DirectoryValidationResult(DirectoryValidationResultType.NotExistLocalDrive, folderPath, "The folder does not exist.");
            }

            if (checkReadPermission && !IsReadPermissionAvailable(folderPath))
            {
                return new DirectoryValidationResult(DirectoryValidationResultType.ReadPermissionIsNotAvailable, folderPath, "The folder can't be read.");
            }

            if (checkWritePermission && !IsWritePermissionAvailable(folderPath))
            {
                return new DirectoryValidationResult(DirectoryValidationResultType.WritePermissionIsNotAvailable, folderPath, "The folder can't be written to.");
            }

            return new DirectoryValidationResult(DirectoryValidationResultType.Valid, folderPath, string.Empty);
        }

        /// <summary>
        /// A UNC path (\\server\share or //server/share).
        /// </summary>
        public bool IsNetworkPath(string path)
        {
            return path != null && (path.StartsWith(@"\\") || path.StartsWith("//"));
        }

        public bool IsReadPermissionAvailable(string path)
        {
            try
            {
                Directory.EnumerateFileSystemEntries(path).GetEnumerator().MoveNext();
                return true;
            }
            catch (Exception exception) when (exception is UnauthorizedAccessException || exception is IOException)
            {
                return false;
            }
        }

        public bool IsWritePermissionAvailable(string path)
        {
            var probe = System.IO.Path.Combine(path, Guid.NewGuid().ToString("N"));
            try
            {
                File.WriteAllBytes(probe, new byte[0]);
                File.Delete(probe);
                return true;
            }
            catch (Exception exception) when (exception is UnauthorizedAccessException || exception is IOException)
            {
                return false;
            }
        }

        public string GetReadAccessDeniedFolderPath(string path)
        {
            for (var folder = new DirectoryInfo(path); folder != null; folder = folder.Parent)
            {
                if (folder.Exists && !IsReadPermissionAvailable(folder.FullName))
                {
                    return folder.FullName;
                }
            }

            return string.Empty;
        }

        public string GetAccessDeniedFolderPath(string path)
        {
            return GetReadAccessDeniedFolderPath(path);
        }
    }

    internal sealed class FileValidator : IFileValidator
    {
        public string GetDefaultFileName(string baseName)
        {
            return $"{baseName} {DateTime.Now:yyyy-MM-dd}".Trim();
        }

        public FileValidationResult FileExists(string path)
        {
            return File.Exists(path) ? FileValidationResult.Valid : FileValidationResult.NotFound;
        }

        public bool HasReadAccessToFile(string path)
        {
            return CanOpen(path, FileAccess.Read);
        }

        public bool HasWriteAccessToFile(string path)
        {
            return CanOpen(path, FileAccess.Write);
        }

        private static bool CanOpen(string path, FileAccess access)
        {
            try
            {
                using (new FileStream(path, FileMode.Open, access, FileShare.ReadWrite))
                {
                    return true;
                }
            }
            catch (Exception exception) when (exception is UnauthorizedAccessException || exception is IOException)
            {
                return false;
            }
        }
    }

    public static class FileSystemUtilities
    {
        public static class Path
        {
            /// <summary>
            /// The last segment of a file or folder path, '/' and '\' both counting as separators
            /// and a trailing separator ignored: "C:\data\in\" gives "in".
            /// </summary>
            public static string GetFileName(string path)
            {
                var trimmed = (path ?? string.Empty).TrimEnd('/', '\\');
                return trimmed.Substring(trimmed.LastIndexOfAny(new[] { '/', '\\' }) + 1);
            }
        }
    }

    public enum PathValidationResultType
    {
        Success,
        InvalidPath,
        NonExistentPath
    }

    public sealed class PathValidationResult
    {
        public PathValidationResult(PathValidationResultType result, string errorMessage)
        {
            Result = result;
            ErrorMessage = errorMessage;
        }

        public PathValidationResultType Result { get; }

        public string ErrorMessage { get; }
    }

    public sealed class DirectoryCreationFailedException : Exception
    {
        public DirectoryCreationFailedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public sealed class FileSystemServices
    {
        public PathValidationResult ValidatePath(string path)
        {
            if (string.IsNullOrWhiteSpace(path) || path.IndexOfAny(System.IO.Path.GetInvalidPathChars()) >= 0 || !System.IO.Path.IsPathRooted(path))
            {
                return new PathValidationResult(PathValidationResultType.InvalidPath, "The path is not a valid full path.");
            }

            return Directory.Exists(path)
                ? new PathValidationResult(PathValidationResultType.Success, string.Empty)
                : new PathValidationResult(PathValidationResultType.NonExistentPath, "The folder does not exist.");
        }

        public void CreateDirectory(string path)
        {
            try
            {
                Directory.CreateDirectory(path);
            }
            catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException || exception is NotSupportedException)
            {
                throw new DirectoryCreationFailedException(exception.Message, exception);
            }
        }
    }
}
