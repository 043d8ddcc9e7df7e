#pragma warning disable 1591

namespace BRARAREL.AOPBridge.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BRARAREL.AOPBridge.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string NewModule {
            get {
                return ResourceManager.GetString("NewModule", resourceCulture);
            }
        }
        
        internal static string ProfileTitle {
            get {
                return ResourceManager.GetString("ProfileTitle", resourceCulture);
            }
        }
        
        internal static string DeletedTitle {
            get {
                return ResourceManager.GetString("DeletedTitle", resourceCulture);
            }
        }
        
        internal static string FileCountLimitExceededTitle {
            get {
                return ResourceManager.GetString("FileCountLimitExceededTitle", resourceCulture);
            }
        }
        
        internal static string FileCountLimitExceededMessage {
            get {
                return ResourceManager.GetString("FileCountLimitExceededMessage", resourceCulture);
            }
        }
        
        internal static string FileCountMismatchTitle {
            get {
                return ResourceManager.GetString("FileCountMismatchTitle", resourceCulture);
            }
        }
        
        internal static string FileCountMismatchMessage {
            get {
                return ResourceManager.GetString("FileCountMismatchMessage", resourceCulture);
            }
        }
        
        internal static string FileNotFoundTitle {
            get {
                return ResourceManager.GetString("FileNotFoundTitle", resourceCulture);
            }
        }
        
        internal static string FileNotFoundMessage {
            get {
                return ResourceManager.GetString("FileNotFoundMessage", resourceCulture);
            }
        }
        
        internal static string FileSizeLimitExceededTitle {
            get {
                return ResourceManager.GetString("FileSizeLimitExceededTitle", resourceCulture);
            }
        }
        
        internal static string FileSizeLimitExceededMessage {
            get {
                return ResourceManager.GetString("FileSizeLimitExceededMessage", resourceCulture);
            }
        }
    }
}
