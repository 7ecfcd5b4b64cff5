namespace CommandTransactionLib.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CommandTransactionLib.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture { get; set; }
        
        internal static string BadCRC => ResourceManager.GetString("BadCRC", Culture);
        
        internal static string DataError => ResourceManager.GetString("DataError", Culture);
        
        internal static string Error => ResourceManager.GetString("Error", Culture);
        
        internal static string NoError => ResourceManager.GetString("NoError", Culture);
        
        internal static string NoResponse => ResourceManager.GetString("NoResponse", Culture);
    }
}
