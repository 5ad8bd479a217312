namespace SuperMap.Desktop.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The help viewer's pictures and texts, read from HelperFormResources.resx.
    /// </summary>
    internal class HelperFormResources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("SuperMap.Desktop.Properties.HelperFormResources", typeof(HelperFormResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap back
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("back", resourceCulture); }
        }

        internal static System.Drawing.Bitmap forword
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("forword", resourceCulture); }
        }

        internal static System.Drawing.Bitmap refresh
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("refresh", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Content_Display
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Content_Display", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Content_Hide
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Content_Hide", resourceCulture); }
        }

        internal static string String_Back
        {
            get { return ResourceManager.GetString("String_Back", resourceCulture); }
        }

        internal static string String_Content
        {
            get { return ResourceManager.GetString("String_Content", resourceCulture); }
        }

        internal static string String_Forward
        {
            get { return ResourceManager.GetString("String_Forward", resourceCulture); }
        }

        internal static string String_Index
        {
            get { return ResourceManager.GetString("String_Index", resourceCulture); }
        }

        internal static string String_Refresh
        {
            get { return ResourceManager.GetString("String_Refresh", resourceCulture); }
        }

        internal static string String_DisplayContext
        {
            get { return ResourceManager.GetString("String_DisplayContext", resourceCulture); }
        }

        internal static string String_HideContext
        {
            get { return ResourceManager.GetString("String_HideContext", resourceCulture); }
        }

        internal static string String_WelcomeURL
        {
            get { return ResourceManager.GetString("String_WelcomeURL", resourceCulture); }
        }

        internal static string String_WebLoadingURL
        {
            get { return ResourceManager.GetString("String_WebLoadingURL", resourceCulture); }
        }
    }
}
