#pragma warning disable 1591

namespace SuperMap.Tools.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class VSAddinResources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal VSAddinResources() {
        }
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SuperMap.Tools.Properties.VSAddinResources", typeof(VSAddinResources).Assembly);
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
        internal static string String_Title {
            get {
                return ResourceManager.GetString("String_Title", resourceCulture);
            }
        }
        internal static string String_OK {
            get {
                return ResourceManager.GetString("String_OK", resourceCulture);
            }
        }
        internal static string String_Cancel {
            get {
                return ResourceManager.GetString("String_Cancel", resourceCulture);
            }
        }
        internal static string String_Location {
            get {
                return ResourceManager.GetString("String_Location", resourceCulture);
            }
        }
        internal static string String_Open {
            get {
                return ResourceManager.GetString("String_Open", resourceCulture);
            }
        }
        internal static string String_History {
            get {
                return ResourceManager.GetString("String_History", resourceCulture);
            }
        }
        internal static string String_Browse {
            get {
                return ResourceManager.GetString("String_Browse", resourceCulture);
            }
        }
        internal static string String_Referece {
            get {
                return ResourceManager.GetString("String_Referece", resourceCulture);
            }
        }
        internal static string String_Name {
            get {
                return ResourceManager.GetString("String_Name", resourceCulture);
            }
        }
        internal static string String_Version {
            get {
                return ResourceManager.GetString("String_Version", resourceCulture);
            }
        }
        internal static string String_Descripion {
            get {
                return ResourceManager.GetString("String_Descripion", resourceCulture);
            }
        }
        internal static string String_OutOfPath {
            get {
                return ResourceManager.GetString("String_OutOfPath", resourceCulture);
            }
        }
        internal static string String_Registry_SubKey {
            get {
                return ResourceManager.GetString("String_Registry_SubKey", resourceCulture);
            }
        }
        internal static string String_Registry_CurrentVersionPathKey {
            get {
                return ResourceManager.GetString("String_Registry_CurrentVersionPathKey", resourceCulture);
            }
        }
    }
}
