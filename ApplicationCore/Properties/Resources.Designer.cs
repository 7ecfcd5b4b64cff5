namespace ApplicationCore.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ApplicationCore.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DataTransfer.
        /// </summary>
        internal static string DataTransfer {
            get {
                return ResourceManager.GetString("DataTransfer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration.
        /// </summary>
        internal static string Configuration {
            get {
                return ResourceManager.GetString("Configuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirmation.
        /// </summary>
        internal static string Confirmation {
            get {
                return ResourceManager.GetString("Confirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DoYouWantToCloseApplication.
        /// </summary>
        internal static string DoYouWantToCloseApplication {
            get {
                return ResourceManager.GetString("DoYouWantToCloseApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ModifyConfigurationOfTheDevice.
        /// </summary>
        internal static string ModifyConfigurationOfTheDevice {
            get {
                return ResourceManager.GetString("ModifyConfigurationOfTheDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NewUpdatesAreAvailableDownload.
        /// </summary>
        internal static string NewUpdatesAreAvailableDownload {
            get {
                return ResourceManager.GetString("NewUpdatesAreAvailableDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoNetworkAccess.
        /// </summary>
        internal static string NoNetworkAccess {
            get {
                return ResourceManager.GetString("NoNetworkAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoUpdatesToInstall.
        /// </summary>
        internal static string NoUpdatesToInstall {
            get {
                return ResourceManager.GetString("NoUpdatesToInstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ParametersHaveBeenModified.
        /// </summary>
        internal static string ParametersHaveBeenModified {
            get {
                return ResourceManager.GetString("ParametersHaveBeenModified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReadNewConfigurationFromConfigFile.
        /// </summary>
        internal static string ReadNewConfigurationFromConfigFile {
            get {
                return ResourceManager.GetString("ReadNewConfigurationFromConfigFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update.
        /// </summary>
        internal static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeviceNotFound.
        /// </summary>
        internal static string DeviceNotFound {
            get {
                return ResourceManager.GetString("DeviceNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search.
        /// </summary>
        internal static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
    }
}
