namespace ConnectionProfileManager.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Set once in the static constructor and never reassigned, so every caller of Default
        /// shares one wrapped instance.
        /// </summary>
        private static Settings defaultInstance;
        
        public Settings() {
        }
        

        static Settings() {
            // SettingsBase.Synchronized wraps the instance so property reads and writes are
            // locked; the cast back to Settings is needed because Synchronized returns
            // SettingsBase.
            defaultInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));
        }
        
        /// <summary>
        /// Always returns the same synchronized instance.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
    }
}
