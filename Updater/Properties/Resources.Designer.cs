namespace Updater.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Updater.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to Backing up the program folder before the update....
        /// </summary>
        internal static string BackingUpBeforeUpdate {
            get {
                return ResourceManager.GetString("BackingUpBeforeUpdate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cannot update the file.
        /// </summary>
        internal static string CannotUpdateFile {
            get {
                return ResourceManager.GetString("CannotUpdateFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Checking for updates....
        /// </summary>
        internal static string CheckingUpdates {
            get {
                return ResourceManager.GetString("CheckingUpdates", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Close it before you continue..
        /// </summary>
        internal static string CloseProcessBeforeContinue {
            get {
                return ResourceManager.GetString("CloseProcessBeforeContinue", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connection error.
        /// </summary>
        internal static string ConnectionError {
            get {
                return ResourceManager.GetString("ConnectionError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Download error.
        /// </summary>
        internal static string DownloadError {
            get {
                return ResourceManager.GetString("DownloadError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Downloading updates....
        /// </summary>
        internal static string DownloadingUpdates {
            get {
                return ResourceManager.GetString("DownloadingUpdates", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An error occurred while downloading the updates..
        /// </summary>
        internal static string ErrorWhileDownloading {
            get {
                return ResourceManager.GetString("ErrorWhileDownloading", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Failed to load the update list.
        /// </summary>
        internal static string FailedToLoadXmlFile {
            get {
                return ResourceManager.GetString("FailedToLoadXmlFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Access to the file is denied. It is used by: {0}.
        /// </summary>
        internal static string FileAccessDenied {
            get {
                return ResourceManager.GetString("FileAccessDenied", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Installing updates....
        /// </summary>
        internal static string InstallingUpdates {
            get {
                return ResourceManager.GetString("InstallingUpdates", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No updates are available..
        /// </summary>
        internal static string NoUpdatesAreAvailable {
            get {
                return ResourceManager.GetString("NoUpdatesAreAvailable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to  It is probably in use..
        /// </summary>
        internal static string ProbablyInUse {
            get {
                return ResourceManager.GetString("ProbablyInUse", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Restoring the program folder from the backup....
        /// </summary>
        internal static string RestoringFromBackup {
            get {
                return ResourceManager.GetString("RestoringFromBackup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The update failed..
        /// </summary>
        internal static string UpdateEndWithFail {
            get {
                return ResourceManager.GetString("UpdateEndWithFail", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The update finished successfully..
        /// </summary>
        internal static string UpdateEndWithSuccess {
            get {
                return ResourceManager.GetString("UpdateEndWithSuccess", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Update error.
        /// </summary>
        internal static string UpdateError {
            get {
                return ResourceManager.GetString("UpdateError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap updater {
            get {
                object obj = ResourceManager.GetObject("updater", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
