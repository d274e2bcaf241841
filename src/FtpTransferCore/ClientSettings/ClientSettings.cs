using System;
using FtpTransferCore.FtpComponentContract;

namespace FtpTransferCore.ClientSettings
{
    /// <summary>
    /// One side of a transfer profile: a local folder or a folder on an FTP server.
    /// </summary>
    public interface IClientSettings
    {
        string CurrentWorkingDirectory { get; set; }

        IClientSettings Duplicate();
    }

    public interface IFtpClientSettings : IClientSettings
    {
        IFtpConnectionSettings FtpConnectionSettings { get; set; }
    }

    [Serializable]
    public sealed class LocalClientSettings : IClientSettings
    {
        public string CurrentWorkingDirectory { get; set; }

        public IClientSettings Duplicate()
        {
            // A shallow copy is enough because the only state is an immutable string.
            return (IClientSettings)MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            // Local paths compare without regard to case.
            return obj is LocalClientSettings other
                && string.Equals(CurrentWorkingDirectory, other.CurrentWorkingDirectory, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            // Upper-casing gives the same hash to paths that differ only in case, as Equals
            // requires.
            return (CurrentWorkingDirectory ?? string.Empty).ToUpperInvariant().GetHashCode();
        }
    }

    [Serializable]
    public sealed class FtpClientSettings : IFtpClientSettings
    {
        public string CurrentWorkingDirectory { get; set; }

        public IFtpConnectionSettings FtpConnectionSettings { get; set; }

        public IClientSettings Duplicate()
        {
            var copy = (FtpClientSettings)MemberwiseClone();
            // The copy gets its own connection settings, not the original's.
            copy.FtpConnectionSettings = FtpConnectionSettings?.Clone();
            return copy;
        }

        public override bool Equals(object obj)
        {
            // Unlike local paths, remote paths compare with case.
            return obj is FtpClientSettings other
                && CurrentWorkingDirectory == other.CurrentWorkingDirectory
                && Equals(FtpConnectionSettings, other.FtpConnectionSettings);
        }

        public override int GetHashCode()
        {
            // Only the path is hashed; equal objects always have equal paths.
            return (CurrentWorkingDirectory ?? string.Empty).GetHashCode();
        }
    }
}
