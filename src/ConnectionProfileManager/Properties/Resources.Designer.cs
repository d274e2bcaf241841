namespace ConnectionProfileManager.Properties {
    
    /// <summary>
    ///   A strongly-typed resource class for the import wizard's plain texts.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ConnectionProfileManager.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string LabelRetrievingHostListMessage {
            get {
                return ResourceManager.GetString("LabelRetrievingHostListMessage", resourceCulture);
            }
        }

        internal static string ProfileRetrieverErrorCorruptedBackupFileMessage {
            get {
                return ResourceManager.GetString("ProfileRetrieverErrorCorruptedBackupFileMessage", resourceCulture);
            }
        }

        internal static string ImportWizardProfileToolTip {
            get {
                return ResourceManager.GetString("ImportWizardProfileToolTip", resourceCulture);
            }
        }

        internal static string ImportWizardProfileLocalFolder {
            get {
                return ResourceManager.GetString("ImportWizardProfileLocalFolder", resourceCulture);
            }
        }

        internal static string ImportWizardProfileHost {
            get {
                return ResourceManager.GetString("ImportWizardProfileHost", resourceCulture);
            }
        }

        internal static string ProfileRetrieverErrorNoManualProfileMessage {
            get {
                return ResourceManager.GetString("ProfileRetrieverErrorNoManualProfileMessage", resourceCulture);
            }
        }

        internal static string LabelSelectAtLeastOneProfile {
            get {
                return ResourceManager.GetString("LabelSelectAtLeastOneProfile", resourceCulture);
            }
        }

        internal static string ProgressPercentageFormat {
            get {
                return ResourceManager.GetString("ProgressPercentageFormat", resourceCulture);
            }
        }

        internal static string NoBackupFileLocatedErrorMessage {
            get {
                return ResourceManager.GetString("NoBackupFileLocatedErrorMessage", resourceCulture);
            }
        }

        internal static string FileNotExistsMessageBoxTitle {
            get {
                return ResourceManager.GetString("FileNotExistsMessageBoxTitle", resourceCulture);
            }
        }
    }
}
