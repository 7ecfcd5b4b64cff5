namespace LCDConfiguratorPlugin.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LCDConfiguratorPlugin.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string ConfigFailed {
            get {
                return ResourceManager.GetString("ConfigFailed", resourceCulture);
            }
        }
        
        internal static string ConfigFailedLabel {
            get {
                return ResourceManager.GetString("ConfigFailedLabel", resourceCulture);
            }
        }
        
        internal static string Current {
            get {
                return ResourceManager.GetString("Current", resourceCulture);
            }
        }
        
        internal static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }
        
        internal static string ElectronicTemp {
            get {
                return ResourceManager.GetString("ElectronicTemp", resourceCulture);
            }
        }
        
        internal static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }
        
        internal static string False {
            get {
                return ResourceManager.GetString("False", resourceCulture);
            }
        }
        
        internal static string HeadTemp {
            get {
                return ResourceManager.GetString("HeadTemp", resourceCulture);
            }
        }
        
        internal static string IntegralLCD {
            get {
                return ResourceManager.GetString("IntegralLCD", resourceCulture);
            }
        }
        
        internal static string LabelContrast {
            get {
                return ResourceManager.GetString("LabelContrast", resourceCulture);
            }
        }
        
        internal static string LabelDisplayUnit {
            get {
                return ResourceManager.GetString("LabelDisplayUnit", resourceCulture);
            }
        }
        
        internal static string LabelInversionMode {
            get {
                return ResourceManager.GetString("LabelInversionMode", resourceCulture);
            }
        }
        
        internal static string LabelLCD1DisplayVariable {
            get {
                return ResourceManager.GetString("LabelLCD1DisplayVariable", resourceCulture);
            }
        }
        
        internal static string LabelLCD2DisplayVariable {
            get {
                return ResourceManager.GetString("LabelLCD2DisplayVariable", resourceCulture);
            }
        }
        
        internal static string LabelLCDBiasRatio {
            get {
                return ResourceManager.GetString("LabelLCDBiasRatio", resourceCulture);
            }
        }
        
        internal static string LabelLocalOperation {
            get {
                return ResourceManager.GetString("LabelLocalOperation", resourceCulture);
            }
        }
        
        internal static string LabelMeterDisplayDecimalPoint {
            get {
                return ResourceManager.GetString("LabelMeterDisplayDecimalPoint", resourceCulture);
            }
        }
        
        internal static string LabelMeterInformationConfiguration {
            get {
                return ResourceManager.GetString("LabelMeterInformationConfiguration", resourceCulture);
            }
        }
        
        internal static string LabelRearraneAmpl {
            get {
                return ResourceManager.GetString("LabelRearraneAmpl", resourceCulture);
            }
        }
        
        internal static string LabelRearrangeShift {
            get {
                return ResourceManager.GetString("LabelRearrangeShift", resourceCulture);
            }
        }
        
        internal static string LabelRotationMode {
            get {
                return ResourceManager.GetString("LabelRotationMode", resourceCulture);
            }
        }
        
        internal static string LabelTestLCDMode {
            get {
                return ResourceManager.GetString("LabelTestLCDMode", resourceCulture);
            }
        }
        
        internal static string LabelUserUnit {
            get {
                return ResourceManager.GetString("LabelUserUnit", resourceCulture);
            }
        }
        
        internal static string LcdBiasRatio1_5 {
            get {
                return ResourceManager.GetString("LcdBiasRatio1_5", resourceCulture);
            }
        }
        
        internal static string LcdBiasRatio1_6 {
            get {
                return ResourceManager.GetString("LcdBiasRatio1_6", resourceCulture);
            }
        }
        
        internal static string Normal {
            get {
                return ResourceManager.GetString("Normal", resourceCulture);
            }
        }
        
        internal static string NormalMode {
            get {
                return ResourceManager.GetString("NormalMode", resourceCulture);
            }
        }
        
        internal static string NotInstalled {
            get {
                return ResourceManager.GetString("NotInstalled", resourceCulture);
            }
        }
        
        internal static string PercentOfRange {
            get {
                return ResourceManager.GetString("PercentOfRange", resourceCulture);
            }
        }
        
        internal static string Pressure {
            get {
                return ResourceManager.GetString("Pressure", resourceCulture);
            }
        }
        
        internal static string Reverse {
            get {
                return ResourceManager.GetString("Reverse", resourceCulture);
            }
        }
        
        internal static string Rotation {
            get {
                return ResourceManager.GetString("Rotation", resourceCulture);
            }
        }
        
        internal static string TabLabel {
            get {
                return ResourceManager.GetString("TabLabel", resourceCulture);
            }
        }
        
        internal static string TagContrast {
            get {
                return ResourceManager.GetString("TagContrast", resourceCulture);
            }
        }
        
        internal static string TagDisplayUnit {
            get {
                return ResourceManager.GetString("TagDisplayUnit", resourceCulture);
            }
        }
        
        internal static string TagInversionMode {
            get {
                return ResourceManager.GetString("TagInversionMode", resourceCulture);
            }
        }
        
        internal static string TagLCD1DisplayVariable {
            get {
                return ResourceManager.GetString("TagLCD1DisplayVariable", resourceCulture);
            }
        }
        
        internal static string TagLCD2DisplayVariable {
            get {
                return ResourceManager.GetString("TagLCD2DisplayVariable", resourceCulture);
            }
        }
        
        internal static string TagLCDBiasRatio {
            get {
                return ResourceManager.GetString("TagLCDBiasRatio", resourceCulture);
            }
        }
        
        internal static string TagLocalOperation {
            get {
                return ResourceManager.GetString("TagLocalOperation", resourceCulture);
            }
        }
        
        internal static string TagMeterDisplayDecimalPoint {
            get {
                return ResourceManager.GetString("TagMeterDisplayDecimalPoint", resourceCulture);
            }
        }
        
        internal static string TagMeterInformationConfiguration {
            get {
                return ResourceManager.GetString("TagMeterInformationConfiguration", resourceCulture);
            }
        }
        
        internal static string TagReadParameters {
            get {
                return ResourceManager.GetString("TagReadParameters", resourceCulture);
            }
        }
        
        internal static string TagRearrangeAmpl {
            get {
                return ResourceManager.GetString("TagRearrangeAmpl", resourceCulture);
            }
        }
        
        internal static string TagRearrangeShift {
            get {
                return ResourceManager.GetString("TagRearrangeShift", resourceCulture);
            }
        }
        
        internal static string TagRotationMode {
            get {
                return ResourceManager.GetString("TagRotationMode", resourceCulture);
            }
        }
        
        internal static string TagTestLCDMode {
            get {
                return ResourceManager.GetString("TagTestLCDMode", resourceCulture);
            }
        }
        
        internal static string TagUserUnit {
            get {
                return ResourceManager.GetString("TagUserUnit", resourceCulture);
            }
        }
        
        internal static string TagWriteParameters {
            get {
                return ResourceManager.GetString("TagWriteParameters", resourceCulture);
            }
        }
        
        internal static string TestLCD {
            get {
                return ResourceManager.GetString("TestLCD", resourceCulture);
            }
        }
        
        internal static string True {
            get {
                return ResourceManager.GetString("True", resourceCulture);
            }
        }
        
        internal static string UserRerange {
            get {
                return ResourceManager.GetString("UserRerange", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap lcd_display {
            get {
                object obj = ResourceManager.GetObject("lcd_display", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
