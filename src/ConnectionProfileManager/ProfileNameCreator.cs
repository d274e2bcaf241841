using FtpTransferCore.ClientSettings;
using FtpTransferCore.FtpComponentContract.Enums;
using Localization;
using System;

namespace ConnectionProfileManager
{
    /// <summary>
    /// Builds default names of the form "source -&gt; destination" from the two folder settings.
    /// </summary>
    public sealed class ProfileNameCreator : IProfileNameCreator
    {
        /// <summary>
        /// Creates default profile name according to source and destination folder settings
        /// </summary>
        /// <param name="sourceFolderSettings"></param>
        /// <param name="destinationFolderSettings"></param>
        /// <returns></returns>
        public string CreateDefaultProfileName(IClientSettings sourceFolderSettings, IClientSettings destinationFolderSettings)
        {
            // If either side is missing, the result is an empty string instead of a partial name.
            if (sourceFolderSettings == null || destinationFolderSettings == null)
                return string.Empty;
            
            var source = GetProfileSettingsDefaultName(sourceFolderSettings);
            var destination = GetProfileSettingsDefaultName(destinationFolderSettings);
            return $"{source} -> {destination}";
        }

        /// <summary>
        /// Gets profile default name, uses localized text in case of LocalClientSettings, or protocol with host in case of FtpClientSettings
        /// </summary>
        /// <param name="folderSettings"></param>
        /// <returns></returns>
        public static string GetProfileSettingsDefaultName(IClientSettings folderSettings)
        {
            // Local folders use a localized label and carry no host or protocol.
            if(folderSettings is LocalClientSettings)
                return LocalizedStrings.LocalFolderName();

            // Settings that are not LocalClientSettings must be FtpClientSettings. Any other type
            // makes the cast yield null, and the next line throws.
            var ftpSettings = folderSettings as FtpClientSettings;
            // An empty host gives only the protocol, such as "PROTOCOL". Otherwise the host is
            // appended, as in "PROTOCOL: host".
            if (string.IsNullOrEmpty(ftpSettings.FtpConnectionSettings.Host))
                return GetProtocolText(ftpSettings.FtpConnectionSettings.Protocol);
            else return $"{ GetProtocolText(ftpSettings.FtpConnectionSettings.Protocol)}: {ftpSettings.FtpConnectionSettings.Host}";
        }

        /// <summary>
        /// Gets uppercase text of protocol enum
        /// </summary>
        /// <param name="protocol"></param>
        /// <returns></returns>
        private static string GetProtocolText(TransferProtocol protocol)
        {
            // Invariant uppercasing keeps the enum name identical whatever the current culture is.
            return protocol.ToString().ToUpperInvariant();
        }
    }
}
