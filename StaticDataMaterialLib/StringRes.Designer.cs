namespace StaticDataMaterialLib
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class StringRes
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal StringRes()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("StaticDataMaterialLib.StringRes", typeof(StringRes).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string Command128Description
        {
            get
            {
                return ResourceManager.GetString("Command128Description", resourceCulture);
            }
        }

        public static string Command233Description
        {
            get
            {
                return ResourceManager.GetString("Command233Description", resourceCulture);
            }
        }

        public static string Command235Description
        {
            get
            {
                return ResourceManager.GetString("Command235Description", resourceCulture);
            }
        }
    }
}
