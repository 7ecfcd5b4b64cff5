namespace HartFrameLib.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("HartFrameLib.Resources.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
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
        ///   Ищет локализованную строку, похожую на AddressMustBe5BytesTable.
        /// </summary>
        internal static string AddressMustBe5BytesTable {
            get {
                return ResourceManager.GetString("AddressMustBe5BytesTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ExpectedByte5TypeReference.
        /// </summary>
        internal static string ExpectedByte5TypeReference {
            get {
                return ResourceManager.GetString("ExpectedByte5TypeReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на InvalidBufferData.
        /// </summary>
        internal static string InvalidBufferData {
            get {
                return ResourceManager.GetString("InvalidBufferData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на NotHartFrame.
        /// </summary>
        internal static string NotHartFrame {
            get {
                return ResourceManager.GetString("NotHartFrame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Only25bytesInDFArePermissible.
        /// </summary>
        internal static string Only25bytesInDFArePermissible {
            get {
                return ResourceManager.GetString("Only25bytesInDFArePermissible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Status16Description.
        /// </summary>
        internal static string Status16Description {
            get {
                return ResourceManager.GetString("Status16Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Status2Description.
        /// </summary>
        internal static string Status2Description {
            get {
                return ResourceManager.GetString("Status2Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Status32Description.
        /// </summary>
        internal static string Status32Description {
            get {
                return ResourceManager.GetString("Status32Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Status3Description.
        /// </summary>
        internal static string Status3Description {
            get {
                return ResourceManager.GetString("Status3Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Status4Description.
        /// </summary>
        internal static string Status4Description {
            get {
                return ResourceManager.GetString("Status4Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Status5Description.
        /// </summary>
        internal static string Status5Description {
            get {
                return ResourceManager.GetString("Status5Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Status64Description.
        /// </summary>
        internal static string Status64Description {
            get {
                return ResourceManager.GetString("Status64Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Status6Description.
        /// </summary>
        internal static string Status6Description {
            get {
                return ResourceManager.GetString("Status6Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Status7Description.
        /// </summary>
        internal static string Status7Description {
            get {
                return ResourceManager.GetString("Status7Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Status8Description.
        /// </summary>
        internal static string Status8Description {
            get {
                return ResourceManager.GetString("Status8Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на UndefinedError.
        /// </summary>
        internal static string UndefinedError {
            get {
                return ResourceManager.GetString("UndefinedError", resourceCulture);
            }
        }
    }
}
