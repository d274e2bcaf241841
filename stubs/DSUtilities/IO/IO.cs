// Stand-in for the file-system helpers of the maker's utility library (DSUtilities.IO).
using System;
using System.IO;

namespace DSUtilities.IO
{
    public interface IDirectoryValidator
    {
        ulong GetFreeDiskSpace(string path);
    }

    public sealed class IOFactory
    {
        public static IOFactory Instance { get; } = new IOFactory();

        public IDirectoryValidator CreateDirectoryValidator()
        {
            return new DirectoryValidator();
        }
    }

    internal sealed class DirectoryValidator : IDirectoryValidator
    {
        public ulong GetFreeDiskSpace(string path)
        {
            return (ulong)new DriveInfo(path).AvailableFreeSpace;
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
