using System;
using System.IO;
using System.Runtime.Serialization;
using ConnectionProfileManager.WindowHelpers;
using DSUtilities.Serializer;

namespace AfmDatabaseLayer
{
    [Serializable]
    public sealed class ApplicationSettings : IApplicationSettings
    {
        public string BackupFolderLocation { get; set; }

        public bool ShowPassword { get; set; }

        public IProxySettings ProxySettings { get; } = new ProxySettings();

        public GeneralConnectionSettings GeneralConnectionSettings { get; } = new GeneralConnectionSettings();
    }

    /// <summary>
    /// Loads the application settings from the data folder on first use; Save writes them back.
    /// </summary>
    public sealed class ApplicationSettingsManager
    {
        private static readonly Lazy<ApplicationSettingsManager> instance = new Lazy<ApplicationSettingsManager>(() => new ApplicationSettingsManager());

        private readonly string _filePath = Path.Combine(ProgramData.DataFolder, ProgramData.SettingsFileName);

        private ApplicationSettingsManager()
        {
            ApplicationSettings = File.Exists(_filePath)
                ? Serializer.Deserialize(File.ReadAllBytes(_filePath), new ApplicationSettingsBinder())
                : new ApplicationSettings();
        }

        public static ApplicationSettingsManager Instance { get { return instance.Value; } }

        public ApplicationSettings ApplicationSettings { get; }

        private static IBinarySerializer<ApplicationSettings> Serializer
        {
            get { return SerializerFactory<ApplicationSettings>.Instance.CreateBinarySerializer(); }
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_filePath));
            File.WriteAllBytes(_filePath, Serializer.Serialize(ApplicationSettings));
        }
    }

    /// <summary>
    /// Resolves the types named in a stored file against the assemblies loaded now, so a file
    /// written by another build of this program still reads.
    /// </summary>
    public sealed class ApplicationSettingsBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            return Type.GetType($"{typeName}, {assemblyName}") ?? typeof(ApplicationSettingsBinder).Assembly.GetType(typeName, true);
        }
    }
}
