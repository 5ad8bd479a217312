namespace SuperMap.Desktop.Properties
{
    /// <summary>
    /// Strongly typed access to the Resources resources (Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("SuperMap.Desktop.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Image_Color_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Color_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_FillSymbol_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_FillSymbol_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_LineSymbol_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_LineSymbol_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_MarkerSymbol_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_MarkerSymbol_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_TextStyle_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_TextStyle_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_Active
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_Active", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_Add
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_Add", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_AddItem_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_AddItem_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_Back
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_Back", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_Delete
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_Delete", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_Delete_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_Delete_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_Export
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_Export", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_ExportFile
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_ExportFile", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_Forward
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_Forward", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_Import
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_Import", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_MergeItems_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_MergeItems_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_MoveDown
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_MoveDown", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_MoveFirst
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_MoveFirst", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_MoveLast
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_MoveLast", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_MoveUp
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_MoveUp", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_New
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_New", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_Refresh
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_Refresh", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_Rename
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_Rename", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_SplitRow
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_SplitRow", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_UnionRow
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_UnionRow", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_Reverse
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_Reverse", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_Reverse_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_Reverse_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_SelectAll
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_SelectAll", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_SelectInverse
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_SelectInverse", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_SetBatch
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_SetBatch", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_SortAsc_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_SortAsc_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_SortDesc_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_SortDesc_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_SplitItems_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_SplitItems_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_UndoSysDefault
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_UndoSysDefault", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Visible_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Visible_16", resourceCulture); }
        }

        internal static string String_Operate_Cancel
        {
            get { return ResourceManager.GetString("String_Operate_Cancel", resourceCulture); }
        }

        internal static string String_AngleSign_Degree
        {
            get { return ResourceManager.GetString("String_AngleSign_Degree", resourceCulture); }
        }

        internal static string String_AngleSign_Minute
        {
            get { return ResourceManager.GetString("String_AngleSign_Minute", resourceCulture); }
        }

        internal static string String_AngleSign_Second
        {
            get { return ResourceManager.GetString("String_AngleSign_Second", resourceCulture); }
        }

        internal static string String_AngleUnit_Degree
        {
            get { return ResourceManager.GetString("String_AngleUnit_Degree", resourceCulture); }
        }

        internal static string String_AngleUnit_Radian
        {
            get { return ResourceManager.GetString("String_AngleUnit_Radian", resourceCulture); }
        }

        internal static string String_AngleUnit_Minute
        {
            get { return ResourceManager.GetString("String_AngleUnit_Minute", resourceCulture); }
        }

        internal static string String_AngleUnit_Second
        {
            get { return ResourceManager.GetString("String_AngleUnit_Second", resourceCulture); }
        }

        internal static string String_AreaUnit_Acre
        {
            get { return ResourceManager.GetString("String_AreaUnit_Acre", resourceCulture); }
        }

        internal static string String_AreaUnit_Centimeter
        {
            get { return ResourceManager.GetString("String_AreaUnit_Centimeter", resourceCulture); }
        }

        internal static string String_AreaUnit_Decimeter
        {
            get { return ResourceManager.GetString("String_AreaUnit_Decimeter", resourceCulture); }
        }

        internal static string String_AreaUnit_Foot
        {
            get { return ResourceManager.GetString("String_AreaUnit_Foot", resourceCulture); }
        }

        internal static string String_AreaUnit_Inch
        {
            get { return ResourceManager.GetString("String_AreaUnit_Inch", resourceCulture); }
        }

        internal static string String_AreaUnit_Kilometer
        {
            get { return ResourceManager.GetString("String_AreaUnit_Kilometer", resourceCulture); }
        }

        internal static string String_AreaUnit_Meter
        {
            get { return ResourceManager.GetString("String_AreaUnit_Meter", resourceCulture); }
        }

        internal static string String_AreaUnit_Mile
        {
            get { return ResourceManager.GetString("String_AreaUnit_Mile", resourceCulture); }
        }

        internal static string String_AreaUnit_Millimeter
        {
            get { return ResourceManager.GetString("String_AreaUnit_Millimeter", resourceCulture); }
        }

        internal static string String_AreaUnit_Yard
        {
            get { return ResourceManager.GetString("String_AreaUnit_Yard", resourceCulture); }
        }

        internal static string String_Button_Apply
        {
            get { return ResourceManager.GetString("String_Button_Apply", resourceCulture); }
        }

        internal static string String_Button_Cancel
        {
            get { return ResourceManager.GetString("String_Button_Cancel", resourceCulture); }
        }

        internal static string String_Button_Close
        {
            get { return ResourceManager.GetString("String_Button_Close", resourceCulture); }
        }

        internal static string String_Button_Next
        {
            get { return ResourceManager.GetString("String_Button_Next", resourceCulture); }
        }

        internal static string String_Button_OK
        {
            get { return ResourceManager.GetString("String_Button_OK", resourceCulture); }
        }

        internal static string String_Button_Open
        {
            get { return ResourceManager.GetString("String_Button_Open", resourceCulture); }
        }

        internal static string String_Button_Setting
        {
            get { return ResourceManager.GetString("String_Button_Setting", resourceCulture); }
        }

        internal static string String_ColumnHeader_Dataset
        {
            get { return ResourceManager.GetString("String_ColumnHeader_Dataset", resourceCulture); }
        }

        internal static string String_ColumnHeader_Datasource
        {
            get { return ResourceManager.GetString("String_ColumnHeader_Datasource", resourceCulture); }
        }

        internal static string String_ColumnHeader_FieldName
        {
            get { return ResourceManager.GetString("String_ColumnHeader_FieldName", resourceCulture); }
        }

        internal static string String_ColumnHeader_FieldType
        {
            get { return ResourceManager.GetString("String_ColumnHeader_FieldType", resourceCulture); }
        }

        internal static string String_ColumnHeader_Index
        {
            get { return ResourceManager.GetString("String_ColumnHeader_Index", resourceCulture); }
        }

        internal static string String_Coordinate_X
        {
            get { return ResourceManager.GetString("String_Coordinate_X", resourceCulture); }
        }

        internal static string String_Coordinate_Y
        {
            get { return ResourceManager.GetString("String_Coordinate_Y", resourceCulture); }
        }

        internal static string String_Coordinate_Z
        {
            get { return ResourceManager.GetString("String_Coordinate_Z", resourceCulture); }
        }

        internal static string String_DatasetType_All
        {
            get { return ResourceManager.GetString("String_DatasetType_All", resourceCulture); }
        }

        internal static string String_DatasetType_CAD
        {
            get { return ResourceManager.GetString("String_DatasetType_CAD", resourceCulture); }
        }

        internal static string String_DatasetType_Grid
        {
            get { return ResourceManager.GetString("String_DatasetType_Grid", resourceCulture); }
        }

        internal static string String_DatasetType_GridCollection
        {
            get { return ResourceManager.GetString("String_DatasetType_GridCollection", resourceCulture); }
        }

        internal static string String_DatasetType_Image
        {
            get { return ResourceManager.GetString("String_DatasetType_Image", resourceCulture); }
        }

        internal static string String_DatasetType_ImageCollection
        {
            get { return ResourceManager.GetString("String_DatasetType_ImageCollection", resourceCulture); }
        }

        internal static string String_DatasetType_Line
        {
            get { return ResourceManager.GetString("String_DatasetType_Line", resourceCulture); }
        }

        internal static string String_DatasetType_Line3D
        {
            get { return ResourceManager.GetString("String_DatasetType_Line3D", resourceCulture); }
        }

        internal static string String_DatasetType_LinkTable
        {
            get { return ResourceManager.GetString("String_DatasetType_LinkTable", resourceCulture); }
        }

        internal static string String_DatasetType_Model
        {
            get { return ResourceManager.GetString("String_DatasetType_Model", resourceCulture); }
        }

        internal static string String_DatasetType_Network
        {
            get { return ResourceManager.GetString("String_DatasetType_Network", resourceCulture); }
        }

        internal static string String_DatasetType_Network3D
        {
            get { return ResourceManager.GetString("String_DatasetType_Network3D", resourceCulture); }
        }

        internal static string String_DatasetType_ParametricLine
        {
            get { return ResourceManager.GetString("String_DatasetType_ParametricLine", resourceCulture); }
        }

        internal static string String_DatasetType_ParametricRegion
        {
            get { return ResourceManager.GetString("String_DatasetType_ParametricRegion", resourceCulture); }
        }

        internal static string String_DatasetType_Point
        {
            get { return ResourceManager.GetString("String_DatasetType_Point", resourceCulture); }
        }

        internal static string String_DatasetType_Point3D
        {
            get { return ResourceManager.GetString("String_DatasetType_Point3D", resourceCulture); }
        }

        internal static string String_DatasetType_Region
        {
            get { return ResourceManager.GetString("String_DatasetType_Region", resourceCulture); }
        }

        internal static string String_DatasetType_Region3D
        {
            get { return ResourceManager.GetString("String_DatasetType_Region3D", resourceCulture); }
        }

        internal static string String_DatasetType_Router
        {
            get { return ResourceManager.GetString("String_DatasetType_Router", resourceCulture); }
        }

        internal static string String_DatasetType_Tabular
        {
            get { return ResourceManager.GetString("String_DatasetType_Tabular", resourceCulture); }
        }

        internal static string String_DatasetType_Text
        {
            get { return ResourceManager.GetString("String_DatasetType_Text", resourceCulture); }
        }

        internal static string String_DatasetType_Topology
        {
            get { return ResourceManager.GetString("String_DatasetType_Topology", resourceCulture); }
        }

        internal static string String_DatasetType_Unknown
        {
            get { return ResourceManager.GetString("String_DatasetType_Unknown", resourceCulture); }
        }

        internal static string String_DatasetType_WCS
        {
            get { return ResourceManager.GetString("String_DatasetType_WCS", resourceCulture); }
        }

        internal static string String_DatasetType_WMS
        {
            get { return ResourceManager.GetString("String_DatasetType_WMS", resourceCulture); }
        }

        internal static string String_DistanceUnit_Centimeter
        {
            get { return ResourceManager.GetString("String_DistanceUnit_Centimeter", resourceCulture); }
        }

        internal static string String_DistanceUnit_Decimeter
        {
            get { return ResourceManager.GetString("String_DistanceUnit_Decimeter", resourceCulture); }
        }

        internal static string String_DistanceUnit_Foot
        {
            get { return ResourceManager.GetString("String_DistanceUnit_Foot", resourceCulture); }
        }

        internal static string String_DistanceUnit_Inch
        {
            get { return ResourceManager.GetString("String_DistanceUnit_Inch", resourceCulture); }
        }

        internal static string String_DistanceUnit_Kilometer
        {
            get { return ResourceManager.GetString("String_DistanceUnit_Kilometer", resourceCulture); }
        }

        internal static string String_DistanceUnit_Meter
        {
            get { return ResourceManager.GetString("String_DistanceUnit_Meter", resourceCulture); }
        }

        internal static string String_DistanceUnit_Mile
        {
            get { return ResourceManager.GetString("String_DistanceUnit_Mile", resourceCulture); }
        }

        internal static string String_DistanceUnit_Millimeter
        {
            get { return ResourceManager.GetString("String_DistanceUnit_Millimeter", resourceCulture); }
        }

        internal static string String_DistanceUnit_Yard
        {
            get { return ResourceManager.GetString("String_DistanceUnit_Yard", resourceCulture); }
        }

        internal static string String_EncodeType_Byte
        {
            get { return ResourceManager.GetString("String_EncodeType_Byte", resourceCulture); }
        }

        internal static string String_EncodeType_Compound
        {
            get { return ResourceManager.GetString("String_EncodeType_Compound", resourceCulture); }
        }

        internal static string String_EncodeType_DCT
        {
            get { return ResourceManager.GetString("String_EncodeType_DCT", resourceCulture); }
        }

        internal static string String_EncodeType_Int16
        {
            get { return ResourceManager.GetString("String_EncodeType_Int16", resourceCulture); }
        }

        internal static string String_EncodeType_Int24
        {
            get { return ResourceManager.GetString("String_EncodeType_Int24", resourceCulture); }
        }

        internal static string String_EncodeType_Int32
        {
            get { return ResourceManager.GetString("String_EncodeType_Int32", resourceCulture); }
        }

        internal static string String_EncodeType_LZW
        {
            get { return ResourceManager.GetString("String_EncodeType_LZW", resourceCulture); }
        }

        internal static string String_EncodeType_None
        {
            get { return ResourceManager.GetString("String_EncodeType_None", resourceCulture); }
        }

        internal static string String_EncodeType_PNG
        {
            get { return ResourceManager.GetString("String_EncodeType_PNG", resourceCulture); }
        }

        internal static string String_EncodeType_SGL
        {
            get { return ResourceManager.GetString("String_EncodeType_SGL", resourceCulture); }
        }

        internal static string String_Label_DataSource_Instance
        {
            get { return ResourceManager.GetString("String_Label_DataSource_Instance", resourceCulture); }
        }

        internal static string String_Label_DataSource_Server
        {
            get { return ResourceManager.GetString("String_Label_DataSource_Server", resourceCulture); }
        }

        internal static string String_Label_DatabaseName
        {
            get { return ResourceManager.GetString("String_Label_DatabaseName", resourceCulture); }
        }

        internal static string String_Label_Latitude
        {
            get { return ResourceManager.GetString("String_Label_Latitude", resourceCulture); }
        }

        internal static string String_Label_Longtitude
        {
            get { return ResourceManager.GetString("String_Label_Longtitude", resourceCulture); }
        }

        internal static string String_LayerProperty_ImageStretchType_Gaussian
        {
            get { return ResourceManager.GetString("String_LayerProperty_ImageStretchType_Gaussian", resourceCulture); }
        }

        internal static string String_LayerProperty_ImageStretchType_HistogramEqualization
        {
            get { return ResourceManager.GetString("String_LayerProperty_ImageStretchType_HistogramEqualization", resourceCulture); }
        }

        internal static string String_LayerProperty_ImageStretchType_HistogramSpecification
        {
            get { return ResourceManager.GetString("String_LayerProperty_ImageStretchType_HistogramSpecification", resourceCulture); }
        }

        internal static string String_LayerProperty_ImageStretchType_MinimumMaximum
        {
            get { return ResourceManager.GetString("String_LayerProperty_ImageStretchType_MinimumMaximum", resourceCulture); }
        }

        internal static string String_LayerProperty_ImageStretchType_None
        {
            get { return ResourceManager.GetString("String_LayerProperty_ImageStretchType_None", resourceCulture); }
        }

        internal static string String_LayerProperty_ImageStretchType_StandardDeviation
        {
            get { return ResourceManager.GetString("String_LayerProperty_ImageStretchType_StandardDeviation", resourceCulture); }
        }

        internal static string String_ListView_Detail
        {
            get { return ResourceManager.GetString("String_ListView_Detail", resourceCulture); }
        }

        internal static string String_ListView_LargeIcon
        {
            get { return ResourceManager.GetString("String_ListView_LargeIcon", resourceCulture); }
        }

        internal static string String_ListView_List
        {
            get { return ResourceManager.GetString("String_ListView_List", resourceCulture); }
        }

        internal static string String_ListView_SmallIcon
        {
            get { return ResourceManager.GetString("String_ListView_SmallIcon", resourceCulture); }
        }

        internal static string String_Message_CloseMemoryDatasource
        {
            get { return ResourceManager.GetString("String_Message_CloseMemoryDatasource", resourceCulture); }
        }

        internal static string String_Message_DataSource_Openfail
        {
            get { return ResourceManager.GetString("String_Message_DataSource_Openfail", resourceCulture); }
        }

        internal static string String_PixelFormat_Bit16
        {
            get { return ResourceManager.GetString("String_PixelFormat_Bit16", resourceCulture); }
        }

        internal static string String_PixelFormat_Bit32
        {
            get { return ResourceManager.GetString("String_PixelFormat_Bit32", resourceCulture); }
        }

        internal static string String_PixelFormat_Bit64
        {
            get { return ResourceManager.GetString("String_PixelFormat_Bit64", resourceCulture); }
        }

        internal static string String_PixelFormat_Bit8
        {
            get { return ResourceManager.GetString("String_PixelFormat_Bit8", resourceCulture); }
        }

        internal static string String_PixelFormat_Double
        {
            get { return ResourceManager.GetString("String_PixelFormat_Double", resourceCulture); }
        }

        internal static string String_PixelFormat_RGB
        {
            get { return ResourceManager.GetString("String_PixelFormat_RGB", resourceCulture); }
        }

        internal static string String_PixelFormat_RGBA
        {
            get { return ResourceManager.GetString("String_PixelFormat_RGBA", resourceCulture); }
        }

        internal static string String_PixelFormat_Single
        {
            get { return ResourceManager.GetString("String_PixelFormat_Single", resourceCulture); }
        }

        internal static string String_PixelFormat_UBit1
        {
            get { return ResourceManager.GetString("String_PixelFormat_UBit1", resourceCulture); }
        }

        internal static string String_PixelFormat_UBit16
        {
            get { return ResourceManager.GetString("String_PixelFormat_UBit16", resourceCulture); }
        }

        internal static string String_PixelFormat_UBit32
        {
            get { return ResourceManager.GetString("String_PixelFormat_UBit32", resourceCulture); }
        }

        internal static string String_PixelFormat_UBit4
        {
            get { return ResourceManager.GetString("String_PixelFormat_UBit4", resourceCulture); }
        }

        internal static string String_PixelFormat_UBit8
        {
            get { return ResourceManager.GetString("String_PixelFormat_UBit8", resourceCulture); }
        }

        internal static string String_StringAlignment_Center
        {
            get { return ResourceManager.GetString("String_StringAlignment_Center", resourceCulture); }
        }

        internal static string String_StringAlignment_Distributed
        {
            get { return ResourceManager.GetString("String_StringAlignment_Distributed", resourceCulture); }
        }

        internal static string String_StringAlignment_Left
        {
            get { return ResourceManager.GetString("String_StringAlignment_Left", resourceCulture); }
        }

        internal static string String_StringAlignment_Right
        {
            get { return ResourceManager.GetString("String_StringAlignment_Right", resourceCulture); }
        }

        internal static string String_Title_CloseWorkspace
        {
            get { return ResourceManager.GetString("String_Title_CloseWorkspace", resourceCulture); }
        }

        internal static string String_ToolBar_Add
        {
            get { return ResourceManager.GetString("String_ToolBar_Add", resourceCulture); }
        }

        internal static string String_ToolBar_AddFile
        {
            get { return ResourceManager.GetString("String_ToolBar_AddFile", resourceCulture); }
        }

        internal static string String_ToolBar_Delete
        {
            get { return ResourceManager.GetString("String_ToolBar_Delete", resourceCulture); }
        }

        internal static string String_ToolBar_Merge
        {
            get { return ResourceManager.GetString("String_ToolBar_Merge", resourceCulture); }
        }

        internal static string String_ToolBar_SelectAll
        {
            get { return ResourceManager.GetString("String_ToolBar_SelectAll", resourceCulture); }
        }

        internal static string String_ToolBar_SelectInverse
        {
            get { return ResourceManager.GetString("String_ToolBar_SelectInverse", resourceCulture); }
        }

        internal static string String_ToolBar_Split
        {
            get { return ResourceManager.GetString("String_ToolBar_Split", resourceCulture); }
        }

        internal static string String_buttonNO
        {
            get { return ResourceManager.GetString("String_buttonNO", resourceCulture); }
        }

        internal static string String_buttonOK
        {
            get { return ResourceManager.GetString("String_buttonOK", resourceCulture); }
        }

        internal static string String_checkMessage
        {
            get { return ResourceManager.GetString("String_checkMessage", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_Setting
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_Setting", resourceCulture); }
        }

        internal static string String_CheckBox_CloseDialog
        {
            get { return ResourceManager.GetString("String_CheckBox_CloseDialog", resourceCulture); }
        }

        internal static string String_ColumnHeader_DatasetType
        {
            get { return ResourceManager.GetString("String_ColumnHeader_DatasetType", resourceCulture); }
        }

        internal static string String_ColumnHeader_EncodeType
        {
            get { return ResourceManager.GetString("String_ColumnHeader_EncodeType", resourceCulture); }
        }

        internal static string String_ColumnHeader_SourceDataset
        {
            get { return ResourceManager.GetString("String_ColumnHeader_SourceDataset", resourceCulture); }
        }

        internal static string String_ColumnHeader_SourceData
        {
            get { return ResourceManager.GetString("String_ColumnHeader_SourceData", resourceCulture); }
        }

        internal static string String_ColumnHeader_SourceDatasource
        {
            get { return ResourceManager.GetString("String_ColumnHeader_SourceDatasource", resourceCulture); }
        }

        internal static string String_ColumnHeader_TargetDataset
        {
            get { return ResourceManager.GetString("String_ColumnHeader_TargetDataset", resourceCulture); }
        }

        internal static string String_ColumnHeader_TargetDatasource
        {
            get { return ResourceManager.GetString("String_ColumnHeader_TargetDatasource", resourceCulture); }
        }

        internal static string String_DatasetType_Template
        {
            get { return ResourceManager.GetString("String_DatasetType_Template", resourceCulture); }
        }

        internal static string String_GroupBox_ResultSetting
        {
            get { return ResourceManager.GetString("String_GroupBox_ResultSetting", resourceCulture); }
        }

        internal static string String_GroupBox_SourceData
        {
            get { return ResourceManager.GetString("String_GroupBox_SourceData", resourceCulture); }
        }

        internal static string String_GroupBox_TargetData
        {
            get { return ResourceManager.GetString("String_GroupBox_TargetData", resourceCulture); }
        }

        internal static string String_Label_BandCount
        {
            get { return ResourceManager.GetString("String_Label_BandCount", resourceCulture); }
        }

        internal static string String_Label_Charset
        {
            get { return ResourceManager.GetString("String_Label_Charset", resourceCulture); }
        }

        internal static string String_Label_ColumnNum
        {
            get { return ResourceManager.GetString("String_Label_ColumnNum", resourceCulture); }
        }

        internal static string String_Label_Dataset
        {
            get { return ResourceManager.GetString("String_Label_Dataset", resourceCulture); }
        }

        internal static string String_Label_Datasource
        {
            get { return ResourceManager.GetString("String_Label_Datasource", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_AddDataset
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_AddDataset", resourceCulture); }
        }

        internal static string String_Label_DataSource_ServerType
        {
            get { return ResourceManager.GetString("String_Label_DataSource_ServerType", resourceCulture); }
        }

        internal static string String_Label_DataSource_ServiceAddress
        {
            get { return ResourceManager.GetString("String_Label_DataSource_ServiceAddress", resourceCulture); }
        }

        internal static string String_Label_Datasource_Alias
        {
            get { return ResourceManager.GetString("String_Label_Datasource_Alias", resourceCulture); }
        }

        internal static string String_Label_EncodeType
        {
            get { return ResourceManager.GetString("String_Label_EncodeType", resourceCulture); }
        }

        internal static string String_Label_MaxValue
        {
            get { return ResourceManager.GetString("String_Label_MaxValue", resourceCulture); }
        }

        internal static string String_Label_MinValue
        {
            get { return ResourceManager.GetString("String_Label_MinValue", resourceCulture); }
        }

        internal static string String_Label_PixelFormat
        {
            get { return ResourceManager.GetString("String_Label_PixelFormat", resourceCulture); }
        }

        internal static string String_Label_ResolutionX
        {
            get { return ResourceManager.GetString("String_Label_ResolutionX", resourceCulture); }
        }

        internal static string String_Label_ResolutionY
        {
            get { return ResourceManager.GetString("String_Label_ResolutionY", resourceCulture); }
        }

        internal static string String_Label_RowNum
        {
            get { return ResourceManager.GetString("String_Label_RowNum", resourceCulture); }
        }

        internal static string String_Label_SourceDatasource
        {
            get { return ResourceManager.GetString("String_Label_SourceDatasource", resourceCulture); }
        }

        internal static string String_Label_TargetDatasource
        {
            get { return ResourceManager.GetString("String_Label_TargetDatasource", resourceCulture); }
        }

        internal static string String_ToolBar_Advanced
        {
            get { return ResourceManager.GetString("String_ToolBar_Advanced", resourceCulture); }
        }

        internal static string String_ToolBar_MoveDown
        {
            get { return ResourceManager.GetString("String_ToolBar_MoveDown", resourceCulture); }
        }

        internal static string String_ToolBar_MoveFirst
        {
            get { return ResourceManager.GetString("String_ToolBar_MoveFirst", resourceCulture); }
        }

        internal static string String_ToolBar_MoveLast
        {
            get { return ResourceManager.GetString("String_ToolBar_MoveLast", resourceCulture); }
        }

        internal static string String_ToolBar_MoveUp
        {
            get { return ResourceManager.GetString("String_ToolBar_MoveUp", resourceCulture); }
        }

        internal static string String_Label_Datasource_OpenMode
        {
            get { return ResourceManager.GetString("String_Label_Datasource_OpenMode", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_AddScale
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_AddScale", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_DefaultScale
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_DefaultScale", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_MoveDown_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_MoveDown_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_MoveFirst_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_MoveFirst_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_MoveLast_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_MoveLast_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_MoveUp_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_MoveUp_16", resourceCulture); }
        }






        internal static string String_Label_ResultDataset
        {
            get { return ResourceManager.GetString("String_Label_ResultDataset", resourceCulture); }
        }


        internal static string String_Label_Resolution
        {
            get { return ResourceManager.GetString("String_Label_Resolution", resourceCulture); }
        }

        internal static string String_PrjCoordSys_LongitudeLatitude
        {
            get { return ResourceManager.GetString("String_PrjCoordSys_LongitudeLatitude", resourceCulture); }
        }

        internal static string String_ToolBar_Export
        {
            get { return ResourceManager.GetString("String_ToolBar_Export", resourceCulture); }
        }

        internal static string String_ToolBar_Import
        {
            get { return ResourceManager.GetString("String_ToolBar_Import", resourceCulture); }
        }






        internal static string String_ToolBar_Remove
        {
            get { return ResourceManager.GetString("String_ToolBar_Remove", resourceCulture); }
        }

        internal static string String_ToolBar_RemoveAll
        {
            get { return ResourceManager.GetString("String_ToolBar_RemoveAll", resourceCulture); }
        }


        internal static string String_Button_Import
        {
            get { return ResourceManager.GetString("String_Button_Import", resourceCulture); }
        }

        internal static string String_Button_Export
        {
            get { return ResourceManager.GetString("String_Button_Export", resourceCulture); }
        }




        internal static string String_GroupBox_ParamSetting
        {
            get { return ResourceManager.GetString("String_GroupBox_ParamSetting", resourceCulture); }
        }



        internal static string String_GroupBox_ResultData
        {
            get { return ResourceManager.GetString("String_GroupBox_ResultData", resourceCulture); }
        }




        internal static string String_Label_Altitude
        {
            get { return ResourceManager.GetString("String_Label_Altitude", resourceCulture); }
        }




        internal static string String_Label_NoValue
        {
            get { return ResourceManager.GetString("String_Label_NoValue", resourceCulture); }
        }


        internal static string String_Label_TargetDataset
        {
            get { return ResourceManager.GetString("String_Label_TargetDataset", resourceCulture); }
        }


        internal static string String_TerrainInterpolateType_IDW
        {
            get { return ResourceManager.GetString("String_TerrainInterpolateType_IDW", resourceCulture); }
        }

        internal static string String_TerrainInterpolateType_Kriging
        {
            get { return ResourceManager.GetString("String_TerrainInterpolateType_Kriging", resourceCulture); }
        }

        internal static string String_TerrainInterpolateType_TIN
        {
            get { return ResourceManager.GetString("String_TerrainInterpolateType_TIN", resourceCulture); }
        }




        internal static System.Drawing.Bitmap Image_ToolButton_Export_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_Export_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_SelectAll_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_SelectAll_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_SelectInverse_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_SelectInverse_16", resourceCulture); }
        }

        internal static string String_GroupBox_Setting
        {
            get { return ResourceManager.GetString("String_GroupBox_Setting", resourceCulture); }
        }
    

        internal static string String_Label_Tolerance
        {
            get { return ResourceManager.GetString("String_Label_Tolerance", resourceCulture); }
        }

        internal static string String_Button_Advance
        {
            get { return ResourceManager.GetString("String_Button_Advance", resourceCulture); }
        }

        internal static string String_Message_SubProgress
        {
            get { return ResourceManager.GetString("String_Message_SubProgress", resourceCulture); }
        }

        internal static string String_Message_TotalProgress
        {
            get { return ResourceManager.GetString("String_Message_TotalProgress", resourceCulture); }
        }

        internal static string String_Form_SetBatch
        {
            get { return ResourceManager.GetString("String_Form_SetBatch", resourceCulture); }
        }

        internal static string String_ToolBar_SetBatch
        {
            get { return ResourceManager.GetString("String_ToolBar_SetBatch", resourceCulture); }
        }

        internal static string String_Label_Bottom
        {
            get { return ResourceManager.GetString("String_Label_Bottom", resourceCulture); }
        }

        internal static string String_Label_Right
        {
            get { return ResourceManager.GetString("String_Label_Right", resourceCulture); }
        }

        internal static string String_Label_Left
        {
            get { return ResourceManager.GetString("String_Label_Left", resourceCulture); }
        }

        internal static string String_Label_Top
        {
            get { return ResourceManager.GetString("String_Label_Top", resourceCulture); }
        }

        internal static string String_Label_LongtitudeOrX
        {
            get { return ResourceManager.GetString("String_Label_LongtitudeOrX", resourceCulture); }
        }

        internal static string String_Label_LatitudeOrY
        {
            get { return ResourceManager.GetString("String_Label_LatitudeOrY", resourceCulture); }
        }

        internal static string String_Label_AltitudeOrZ
        {
            get { return ResourceManager.GetString("String_Label_AltitudeOrZ", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_BatchAdd
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_BatchAdd", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ToolButton_Setting_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ToolButton_Setting_16", resourceCulture); }
        }

        internal static string String_ToolBar_Insert
        {
            get { return ResourceManager.GetString("String_ToolBar_Insert", resourceCulture); }
        }
    }
}
