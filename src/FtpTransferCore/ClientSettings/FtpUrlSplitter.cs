using System;
using System.Text.RegularExpressions;

namespace FtpTransferCore.ClientSettings
{
    /// <summary>
    /// The parts of a typed FTP URL; a part the URL leaves out is empty.
    /// </summary>
    public sealed class FtpUrlSplitResult
    {
        public string Host { get; set; }

        public string Port { get; set; }

        public string Protocol { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }
    }

    public sealed class InvalidFtpUrlException : Exception
    {
        public InvalidFtpUrlException(string url)
            : base("Not an FTP URL: " + url)
        {
        }
    }

    public interface IFtpUrlSplitter
    {
        FtpUrlSplitResult Split(string url);
    }

    /// <summary>
    /// Splits scheme://[user[:password]@]host[:port][/path] for the schemes ftp, ftps and sftp.
    /// </summary>
    public sealed class FtpUrlSplitter : IFtpUrlSplitter
    {
        private static readonly Regex UrlPattern = new Regex(
            @"^(?<protocol>ftp|ftps|sftp)://(?:(?<user>[^:@/]*)(?::(?<password>[^@/]*))?@)?(?<host>[^:/@]+)(?::(?<port>\d{1,5}))?(?:/.*)?$",
            RegexOptions.IgnoreCase);

        public FtpUrlSplitResult Split(string url)
        {
            var match = UrlPattern.Match((url ?? string.Empty).Trim());
            if (!match.Success)
            {
                throw new InvalidFtpUrlException(url);
            }

            return new FtpUrlSplitResult
            {
                Protocol = match.Groups["protocol"].Value.ToLowerInvariant(),
                Username = Uri.UnescapeDataString(match.Groups["user"].Value),
                Password = Uri.UnescapeDataString(match.Groups["password"].Value),
                Host = match.Groups["host"].Value,
                Port = match.Groups["port"].Value
            };
        }
    }

    public static class FileConstants
    {
        /// <summary>
        /// The remote folder used when none is given: the server's root.
        /// </summary>
        public const string CurrentWorkingDirectory = "/";
    }
}
