namespace SuperMap.Desktop.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class LicenseInstallerResources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal LicenseInstallerResources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("SuperMap.Desktop.Properties.LicenseInstallerResources", typeof(LicenseInstallerResources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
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

        internal static System.Drawing.Bitmap Image_Running
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Image_Running", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static string String_Form_SettingLicense
        {
            get
            {
                return ResourceManager.GetString("String_Form_SettingLicense", resourceCulture);
            }
        }

        internal static string String_Msg_SettingLicense
        {
            get
            {
                return ResourceManager.GetString("String_Msg_SettingLicense", resourceCulture);
            }
        }
    }
}
