using System;

namespace AfmDatabaseLayer
{
    public enum ProxyConnectionType
    {
        /// <summary>
        /// This is the first member, so a new ProxySettings starts as NoProxy.
        /// </summary>
        NoProxy,
        WindowsLogon
    }

    public interface IProxySettings
    {
        ProxyConnectionType ConnectionType { get; set; }

        IProxySettings Clone();
    }

    [Serializable]
    public sealed class ProxySettings : IProxySettings
    {
        public ProxyConnectionType ConnectionType { get; set; }

        public IProxySettings Clone()
        {
            // The only field is an enum, so this shallow copy shares nothing with the original.
            return (IProxySettings)MemberwiseClone();
        }
    }

    [Serializable]
    public sealed class GeneralConnectionSettings
    {
        /// <summary>
        /// Seconds to wait for a server's answer.
        /// </summary>
        public int ServerResponseTimeout { get; set; } = 30;
    }

    public interface IApplicationSettings
    {
        string BackupFolderLocation { get; set; }

        bool ShowPassword { get; set; }

        IProxySettings ProxySettings { get; }

        GeneralConnectionSettings GeneralConnectionSettings { get; }
    }
}
