// The data view's resources (part 006's DataViewResources) that this plugin's datasource and pyramid dialogs read:
// 006 keeps its class internal and is not in the build, so the plugin holds the strings and pictures it reads.
namespace SuperMap.Desktop.Properties
{
    internal class DataViewResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("SuperMap.Desktop.Properties.DataViewResources", typeof(DataViewResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string String_CompactDatasourceTip
        {
            get { return ResourceManager.GetString("String_CompactDatasourceTip", resourceCulture); }
        }

        internal static string String_DB2
        {
            get { return ResourceManager.GetString("String_DB2", resourceCulture); }
        }

        internal static string String_DataGridViewColumn_SerialNumber
        {
            get { return ResourceManager.GetString("String_DataGridViewColumn_SerialNumber", resourceCulture); }
        }

        internal static string String_InfoDatasetOpened
        {
            get { return ResourceManager.GetString("String_InfoDatasetOpened", resourceCulture); }
        }

        internal static string String_KingBase
        {
            get { return ResourceManager.GetString("String_KingBase", resourceCulture); }
        }

        internal static string String_MySQL
        {
            get { return ResourceManager.GetString("String_MySQL", resourceCulture); }
        }

        internal static string String_OpenDataBase
        {
            get { return ResourceManager.GetString("String_OpenDataBase", resourceCulture); }
        }

        internal static string String_Oracle
        {
            get { return ResourceManager.GetString("String_Oracle", resourceCulture); }
        }

        internal static string String_OracleSpatial
        {
            get { return ResourceManager.GetString("String_OracleSpatial", resourceCulture); }
        }

        internal static string String_PostgreSQL
        {
            get { return ResourceManager.GetString("String_PostgreSQL", resourceCulture); }
        }

        internal static string String_SQL
        {
            get { return ResourceManager.GetString("String_SQL", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_DB2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_DB2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_KingBase
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_KingBase", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_MySQL
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_MySQL", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_OraclePlus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_OraclePlus", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_OracleSpatial
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_OracleSpatial", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_PostgreSQL
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_PostgreSQL", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_SQLPlus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_SQLPlus", resourceCulture); }
        }
    }
}
