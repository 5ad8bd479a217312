namespace SuperMap.Desktop.Properties
{
    /// <summary>
    /// Strongly typed access to the LayoutEditorResources resources (LayoutEditorResources.resx).
    /// </summary>
    internal class LayoutEditorResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal LayoutEditorResources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("SuperMap.Desktop.Properties.LayoutEditorResources", typeof(LayoutEditorResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// The plugin's default configuration: the text of SuperMap.Desktop.LayoutEditor.config.
        /// </summary>
        internal static string SuperMap_Desktop_LayoutEditor
        {
            get { return ResourceManager.GetString("SuperMap_Desktop_LayoutEditor", resourceCulture); }
        }
    }
}
