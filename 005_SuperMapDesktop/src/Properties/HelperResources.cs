namespace SuperMap.Desktop.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using SuperMap.Desktop.Properties;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class HelperResources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal HelperResources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("SuperMap.Desktop.Properties.HelperResources", typeof(HelperResources).Assembly);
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

        internal static System.Drawing.Bitmap back
        {
            get
            {
                object obj = ResourceManager.GetObject("back", resourceCulture);
                return (System.Drawing.Bitmap) obj;
            }
        }

        internal static System.Drawing.Bitmap content
        {
            get
            {
                object obj = ResourceManager.GetObject("content", resourceCulture);
                return (System.Drawing.Bitmap) obj;
            }
        }

        internal static byte[] CtrlAction
        {
            get
            {
                object obj = ResourceManager.GetObject("CtrlAction", resourceCulture);
                return (byte[]) obj;
            }
        }

        internal static System.Drawing.Bitmap file
        {
            get
            {
                object obj = ResourceManager.GetObject("file", resourceCulture);
                return (System.Drawing.Bitmap) obj;
            }
        }

        internal static System.Drawing.Bitmap fileSelect
        {
            get
            {
                object obj = ResourceManager.GetObject("fileSelect", resourceCulture);
                return (System.Drawing.Bitmap) obj;
            }
        }

        internal static System.Drawing.Bitmap folder
        {
            get
            {
                object obj = ResourceManager.GetObject("folder", resourceCulture);
                return (System.Drawing.Bitmap) obj;
            }
        }

        internal static System.Drawing.Bitmap folderSelect
        {
            get
            {
                object obj = ResourceManager.GetObject("folderSelect", resourceCulture);
                return (System.Drawing.Bitmap) obj;
            }
        }

        internal static System.Drawing.Bitmap forword
        {
            get
            {
                object obj = ResourceManager.GetObject("forword", resourceCulture);
                return (System.Drawing.Bitmap) obj;
            }
        }

        internal static System.Drawing.Bitmap index
        {
            get
            {
                object obj = ResourceManager.GetObject("index", resourceCulture);
                return (System.Drawing.Bitmap) obj;
            }
        }

        internal static System.Drawing.Bitmap refresh
        {
            get
            {
                object obj = ResourceManager.GetObject("refresh", resourceCulture);
                return (System.Drawing.Bitmap) obj;
            }
        }

        internal static System.Drawing.Bitmap search
        {
            get
            {
                object obj = ResourceManager.GetObject("search", resourceCulture);
                return (System.Drawing.Bitmap) obj;
            }
        }

        internal static string String_Back
        {
            get
            {
                return ResourceManager.GetString("String_Back", resourceCulture);
            }
        }

        internal static string String_Content
        {
            get
            {
                return ResourceManager.GetString("String_Content", resourceCulture);
            }
        }

        internal static string String_Forward
        {
            get
            {
                return ResourceManager.GetString("String_Forward", resourceCulture);
            }
        }

        internal static string String_HelpGroup
        {
            get
            {
                return ResourceManager.GetString("String_HelpGroup", resourceCulture);
            }
        }

        internal static string String_HelpLocationFirst
        {
            get
            {
                return ResourceManager.GetString("String_HelpLocationFirst", resourceCulture);
            }
        }

        internal static string String_HelpOnlineFirst
        {
            get
            {
                return ResourceManager.GetString("String_HelpOnlineFirst", resourceCulture);
            }
        }

        internal static string String_HelpOnlyLocation
        {
            get
            {
                return ResourceManager.GetString("String_HelpOnlyLocation", resourceCulture);
            }
        }

        internal static string String_HelpServer
        {
            get
            {
                return ResourceManager.GetString("String_HelpServer", resourceCulture);
            }
        }

        internal static string String_Index
        {
            get
            {
                return ResourceManager.GetString("String_Index", resourceCulture);
            }
        }

        internal static string String_Options
        {
            get
            {
                return ResourceManager.GetString("String_Options", resourceCulture);
            }
        }

        internal static string String_OptionsTitle
        {
            get
            {
                return ResourceManager.GetString("String_OptionsTitle", resourceCulture);
            }
        }

        internal static string String_Refresh
        {
            get
            {
                return ResourceManager.GetString("String_Refresh", resourceCulture);
            }
        }

        internal static string String_Search
        {
            get
            {
                return ResourceManager.GetString("String_Search", resourceCulture);
            }
        }

        internal static string String_Warning_Message
        {
            get
            {
                return ResourceManager.GetString("String_Warning_Message", resourceCulture);
            }
        }

        internal static string String_WelcomeURL
        {
            get
            {
                return ResourceManager.GetString("String_WelcomeURL", resourceCulture);
            }
        }

        internal static string SuperMap_Desktop_Helper
        {
            get
            {
                return ResourceManager.GetString("SuperMap_Desktop_Helper", resourceCulture);
            }
        }

        internal static byte[] SuperMapDesktopPlugin
        {
            get
            {
                object obj = ResourceManager.GetObject("SuperMapDesktopPlugin", resourceCulture);
                return (byte[]) obj;
            }
        }
    }
}
