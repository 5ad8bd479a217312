namespace SuperMap.Desktop.Properties
{
    /// <summary>
    /// Strongly typed access to the Performance3DResources resources (Performance3DResources.resx).
    /// </summary>
    internal class Performance3DResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Performance3DResources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("SuperMap.Desktop.Properties.Performance3DResources", typeof(Performance3DResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string String_Scene1
        {
            get { return ResourceManager.GetString("String_Scene1", resourceCulture); }
        }

        internal static string String_Scene2
        {
            get { return ResourceManager.GetString("String_Scene2", resourceCulture); }
        }

        /// <summary>The plugin's default configuration: the text of SuperMap.Desktop.Performance3D.config.</summary>
        internal static string SuperMap_Desktop_Performance3D
        {
            get { return ResourceManager.GetString("SuperMap_Desktop_Performance3D", resourceCulture); }
        }
    }
}
