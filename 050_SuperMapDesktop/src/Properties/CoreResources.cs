namespace SuperMap.Desktop.Properties
{
    /// <summary>
    /// Strongly typed access to the CoreResources resources (CoreResources.resx).
    /// </summary>
    internal class CoreResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal CoreResources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("SuperMap.Desktop.Properties.CoreResources", typeof(CoreResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string String_RefreshAtOnce
        {
            get { return ResourceManager.GetString("String_RefreshAtOnce", resourceCulture); }
        }

        internal static System.Drawing.Icon Icon_LayoutWindow
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Icon_LayoutWindow", resourceCulture); }
        }

        internal static System.Drawing.Icon Icon_MapWindow
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Icon_MapWindow", resourceCulture); }
        }

        internal static System.Drawing.Icon Icon_ScenetWindow
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Icon_ScenetWindow", resourceCulture); }
        }

        internal static System.Drawing.Icon Icon_TabularWindow
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Icon_TabularWindow", resourceCulture); }
        }

        internal static System.Drawing.Icon Icon_iDesktop
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Icon_iDesktop", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_CloseBlack
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_CloseBlack", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_CloseGray
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_CloseGray", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Drawing_Lock
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Drawing_Lock", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Fail14
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Fail14", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_FileXML24
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_FileXML24", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_FindFiles
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_FindFiles", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Folder24
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Folder24", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_FormDatasetBrowse_DatasetTypeAll
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_FormDatasetBrowse_DatasetTypeAll", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_FormDatasetBrowse_DatasetTypesFilter
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_FormDatasetBrowse_DatasetTypesFilter", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Help
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Help", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Layer_Unvisible
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Layer_Unvisible", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Layer_Unvisible16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Layer_Unvisible16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Layer_Visible
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Layer_Visible", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Layer_Visible16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Layer_Visible16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Layers
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Layers", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Resources_Normal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Resources_Normal", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Map_Normal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Map_Normal", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_ParametersError
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_ParametersError", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Ready14
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Ready14", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Scene
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Scene", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Success14
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Success14", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Tabular
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Tabular", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_TemplateFolderS
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_TemplateFolderS", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Zoomin
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Zoomin", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Zoomout
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Zoomout", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_arrange_Detail
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_arrange_Detail", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_arrange_Large
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_arrange_Large", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_arrange_List
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_arrange_List", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_arrange_Small
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_arrange_Small", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Logo_Desktop
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Logo_Desktop", resourceCulture); }
        }

        internal static string String_AllFiles
        {
            get { return ResourceManager.GetString("String_AllFiles", resourceCulture); }
        }

        internal static string String_AltitudeMode_Absolute
        {
            get { return ResourceManager.GetString("String_AltitudeMode_Absolute", resourceCulture); }
        }

        internal static string String_AltitudeMode_ClampToGround
        {
            get { return ResourceManager.GetString("String_AltitudeMode_ClampToGround", resourceCulture); }
        }

        internal static string String_AltitudeMode_ClampToObject
        {
            get { return ResourceManager.GetString("String_AltitudeMode_ClampToObject", resourceCulture); }
        }

        internal static string String_AltitudeMode_ModifyTerrain
        {
            get { return ResourceManager.GetString("String_AltitudeMode_ModifyTerrain", resourceCulture); }
        }

        internal static string String_AltitudeMode_RelativeToGround
        {
            get { return ResourceManager.GetString("String_AltitudeMode_RelativeToGround", resourceCulture); }
        }

        internal static string String_AppointImage
        {
            get { return ResourceManager.GetString("String_AppointImage", resourceCulture); }
        }

        internal static string String_AutoColor
        {
            get { return ResourceManager.GetString("String_AutoColor", resourceCulture); }
        }

        internal static string String_AutoMapMaking_SymbolDictionaryPathRoot
        {
            get { return ResourceManager.GetString("String_AutoMapMaking_SymbolDictionaryPathRoot", resourceCulture); }
        }

        internal static string String_AutoMapMaking_DictionaryPathRoot
        {
            get { return ResourceManager.GetString("String_AutoMapMaking_DictionaryPathRoot", resourceCulture); }
        }

        internal static string String_BackColor
        {
            get { return ResourceManager.GetString("String_BackColor", resourceCulture); }
        }

        internal static string String_BackOpaque
        {
            get { return ResourceManager.GetString("String_BackOpaque", resourceCulture); }
        }

        internal static string String_Bit0
        {
            get { return ResourceManager.GetString("String_Bit0", resourceCulture); }
        }

        internal static string String_BitAndDot
        {
            get { return ResourceManager.GetString("String_BitAndDot", resourceCulture); }
        }

        internal static string String_Button_SelectCurrentPart_C
        {
            get { return ResourceManager.GetString("String_Button_SelectCurrentPart_C", resourceCulture); }
        }

        internal static string String_Caption
        {
            get { return ResourceManager.GetString("String_Caption", resourceCulture); }
        }

        internal static string String_CenterOfCircleOrElipse
        {
            get { return ResourceManager.GetString("String_CenterOfCircleOrElipse", resourceCulture); }
        }

        internal static string String_Charset_ANSI
        {
            get { return ResourceManager.GetString("String_Charset_ANSI", resourceCulture); }
        }

        internal static string String_Charset_Arabic
        {
            get { return ResourceManager.GetString("String_Charset_Arabic", resourceCulture); }
        }

        internal static string String_Charset_Baltic
        {
            get { return ResourceManager.GetString("String_Charset_Baltic", resourceCulture); }
        }

        internal static string String_Charset_ChineseBIG5
        {
            get { return ResourceManager.GetString("String_Charset_ChineseBIG5", resourceCulture); }
        }

        internal static string String_Charset_Cyrillic
        {
            get { return ResourceManager.GetString("String_Charset_Cyrillic", resourceCulture); }
        }

        internal static string String_Charset_Default
        {
            get { return ResourceManager.GetString("String_Charset_Default", resourceCulture); }
        }

        internal static string String_Charset_EastEurope
        {
            get { return ResourceManager.GetString("String_Charset_EastEurope", resourceCulture); }
        }

        internal static string String_Charset_GB18030
        {
            get { return ResourceManager.GetString("String_Charset_GB18030", resourceCulture); }
        }

        internal static string String_Charset_Greek
        {
            get { return ResourceManager.GetString("String_Charset_Greek", resourceCulture); }
        }

        internal static string String_Charset_Hangeul
        {
            get { return ResourceManager.GetString("String_Charset_Hangeul", resourceCulture); }
        }

        internal static string String_Charset_Hebrew
        {
            get { return ResourceManager.GetString("String_Charset_Hebrew", resourceCulture); }
        }

        internal static string String_Charset_ISO2022JP2
        {
            get { return ResourceManager.GetString("String_Charset_ISO2022JP2", resourceCulture); }
        }

        internal static string String_Charset_Johab
        {
            get { return ResourceManager.GetString("String_Charset_Johab", resourceCulture); }
        }

        internal static string String_Charset_Korean
        {
            get { return ResourceManager.GetString("String_Charset_Korean", resourceCulture); }
        }

        internal static string String_Charset_MAC
        {
            get { return ResourceManager.GetString("String_Charset_MAC", resourceCulture); }
        }

        internal static string String_Charset_OEM
        {
            get { return ResourceManager.GetString("String_Charset_OEM", resourceCulture); }
        }

        internal static string String_Charset_Russian
        {
            get { return ResourceManager.GetString("String_Charset_Russian", resourceCulture); }
        }

        internal static string String_Charset_ShiftJIS
        {
            get { return ResourceManager.GetString("String_Charset_ShiftJIS", resourceCulture); }
        }

        internal static string String_Charset_Symbol
        {
            get { return ResourceManager.GetString("String_Charset_Symbol", resourceCulture); }
        }

        internal static string String_Charset_Thai
        {
            get { return ResourceManager.GetString("String_Charset_Thai", resourceCulture); }
        }

        internal static string String_Charset_Turkish
        {
            get { return ResourceManager.GetString("String_Charset_Turkish", resourceCulture); }
        }

        internal static string String_Charset_UTF7
        {
            get { return ResourceManager.GetString("String_Charset_UTF7", resourceCulture); }
        }

        internal static string String_Charset_UTF8
        {
            get { return ResourceManager.GetString("String_Charset_UTF8", resourceCulture); }
        }

        internal static string String_Charset_Unicode
        {
            get { return ResourceManager.GetString("String_Charset_Unicode", resourceCulture); }
        }

        internal static string String_Charset_Vietnamese
        {
            get { return ResourceManager.GetString("String_Charset_Vietnamese", resourceCulture); }
        }

        internal static string String_Charset_Windows1252
        {
            get { return ResourceManager.GetString("String_Charset_Windows1252", resourceCulture); }
        }

        internal static string String_Charset_XIA5
        {
            get { return ResourceManager.GetString("String_Charset_XIA5", resourceCulture); }
        }

        internal static string String_Charset_XIA5German
        {
            get { return ResourceManager.GetString("String_Charset_XIA5German", resourceCulture); }
        }

        internal static string String_Charset_XIA5Norwegian
        {
            get { return ResourceManager.GetString("String_Charset_XIA5Norwegian", resourceCulture); }
        }

        internal static string String_Charset_XIA5Swedish
        {
            get { return ResourceManager.GetString("String_Charset_XIA5Swedish", resourceCulture); }
        }

        internal static string String_ChildSymbolGroup
        {
            get { return ResourceManager.GetString("String_ChildSymbolGroup", resourceCulture); }
        }

        internal static string String_ClearImage
        {
            get { return ResourceManager.GetString("String_ClearImage", resourceCulture); }
        }

        internal static string String_CloseAllWindows
        {
            get { return ResourceManager.GetString("String_CloseAllWindows", resourceCulture); }
        }

        internal static string String_CloseCurrentWindow
        {
            get { return ResourceManager.GetString("String_CloseCurrentWindow", resourceCulture); }
        }

        internal static string String_CloseOtherWindow
        {
            get { return ResourceManager.GetString("String_CloseOtherWindow", resourceCulture); }
        }

        internal static string String_CommonPrjCoordSys
        {
            get { return ResourceManager.GetString("String_CommonPrjCoordSys", resourceCulture); }
        }

        internal static string String_Control_Edit
        {
            get { return ResourceManager.GetString("String_Control_Edit", resourceCulture); }
        }

        internal static string String_CopySymbolOrGroup
        {
            get { return ResourceManager.GetString("String_CopySymbolOrGroup", resourceCulture); }
        }

        internal static string String_CostTime
        {
            get { return ResourceManager.GetString("String_CostTime", resourceCulture); }
        }

        internal static string String_DataGridViewColumn_M
        {
            get { return ResourceManager.GetString("String_DataGridViewColumn_M", resourceCulture); }
        }

        internal static string String_DataType
        {
            get { return ResourceManager.GetString("String_DataType", resourceCulture); }
        }

        internal static string String_DatasetDelete
        {
            get { return ResourceManager.GetString("String_DatasetDelete", resourceCulture); }
        }

        internal static string String_DatasetDelete_Confirm
        {
            get { return ResourceManager.GetString("String_DatasetDelete_Confirm", resourceCulture); }
        }

        internal static string String_DatasetDelete_Confirm_Multi
        {
            get { return ResourceManager.GetString("String_DatasetDelete_Confirm_Multi", resourceCulture); }
        }

        internal static string String_DatasetDelete_Confirm_One
        {
            get { return ResourceManager.GetString("String_DatasetDelete_Confirm_One", resourceCulture); }
        }

        internal static string String_DatasetDelete_ReadOnly
        {
            get { return ResourceManager.GetString("String_DatasetDelete_ReadOnly", resourceCulture); }
        }

        internal static string String_DatasetMultiLevelGridIndexControl_GridCenter
        {
            get { return ResourceManager.GetString("String_DatasetMultiLevelGridIndexControl_GridCenter", resourceCulture); }
        }

        internal static string String_DatasetMultiLevelGridIndexControl_GridSize0
        {
            get { return ResourceManager.GetString("String_DatasetMultiLevelGridIndexControl_GridSize0", resourceCulture); }
        }

        internal static string String_DatasetMultiLevelGridIndexControl_GridSize1
        {
            get { return ResourceManager.GetString("String_DatasetMultiLevelGridIndexControl_GridSize1", resourceCulture); }
        }

        internal static string String_DatasetMultiLevelGridIndexControl_GridSize2
        {
            get { return ResourceManager.GetString("String_DatasetMultiLevelGridIndexControl_GridSize2", resourceCulture); }
        }

        internal static string String_DatasetOpenFaild
        {
            get { return ResourceManager.GetString("String_DatasetOpenFaild", resourceCulture); }
        }

        internal static string String_DatasetTileIndexControl_Field
        {
            get { return ResourceManager.GetString("String_DatasetTileIndexControl_Field", resourceCulture); }
        }

        internal static string String_DatasetTileIndexControl_Height
        {
            get { return ResourceManager.GetString("String_DatasetTileIndexControl_Height", resourceCulture); }
        }

        internal static string String_DatasetTileIndexControl_Range
        {
            get { return ResourceManager.GetString("String_DatasetTileIndexControl_Range", resourceCulture); }
        }

        internal static string String_DefaultColor
        {
            get { return ResourceManager.GetString("String_DefaultColor", resourceCulture); }
        }

        internal static string String_DefaultStyle
        {
            get { return ResourceManager.GetString("String_DefaultStyle", resourceCulture); }
        }

        internal static string String_Degree_Format_DDMMSS
        {
            get { return ResourceManager.GetString("String_Degree_Format_DDMMSS", resourceCulture); }
        }

        internal static string String_Degree_Format_Degree
        {
            get { return ResourceManager.GetString("String_Degree_Format_Degree", resourceCulture); }
        }

        internal static string String_Degree_Format_Radian
        {
            get { return ResourceManager.GetString("String_Degree_Format_Radian", resourceCulture); }
        }

        internal static string String_Delete_DatasetCollectionItem_Failed
        {
            get { return ResourceManager.GetString("String_Delete_DatasetCollectionItem_Failed", resourceCulture); }
        }

        internal static string String_Delete_DatasetCollectionItem_Successed
        {
            get { return ResourceManager.GetString("String_Delete_DatasetCollectionItem_Successed", resourceCulture); }
        }

        internal static string String_Delete_Dataset_Failed
        {
            get { return ResourceManager.GetString("String_Delete_Dataset_Failed", resourceCulture); }
        }

        internal static string String_Delete_Dataset_Successed
        {
            get { return ResourceManager.GetString("String_Delete_Dataset_Successed", resourceCulture); }
        }

        internal static string String_Dot
        {
            get { return ResourceManager.GetString("String_Dot", resourceCulture); }
        }

        internal static string String_EngineType_BaiduMaps
        {
            get { return ResourceManager.GetString("String_EngineType_BaiduMaps", resourceCulture); }
        }

        internal static string String_EngineType_DB2
        {
            get { return ResourceManager.GetString("String_EngineType_DB2", resourceCulture); }
        }

        internal static string String_EngineType_DMPlus
        {
            get { return ResourceManager.GetString("String_EngineType_DMPlus", resourceCulture); }
        }

        internal static string String_EngineType_GoogleMaps
        {
            get { return ResourceManager.GetString("String_EngineType_GoogleMaps", resourceCulture); }
        }

        internal static string String_EngineType_ImagePlugins
        {
            get { return ResourceManager.GetString("String_EngineType_ImagePlugins", resourceCulture); }
        }

        internal static string String_EngineType_KingBase
        {
            get { return ResourceManager.GetString("String_EngineType_KingBase", resourceCulture); }
        }

        internal static string String_EngineType_MapWorld
        {
            get { return ResourceManager.GetString("String_EngineType_MapWorld", resourceCulture); }
        }

        internal static string String_EngineType_OGC
        {
            get { return ResourceManager.GetString("String_EngineType_OGC", resourceCulture); }
        }

        internal static string String_EngineType_OpenStreetMaps
        {
            get { return ResourceManager.GetString("String_EngineType_OpenStreetMaps", resourceCulture); }
        }

        internal static string String_EngineType_OraclePlus
        {
            get { return ResourceManager.GetString("String_EngineType_OraclePlus", resourceCulture); }
        }

        internal static string String_EngineType_OracleSpatial
        {
            get { return ResourceManager.GetString("String_EngineType_OracleSpatial", resourceCulture); }
        }

        internal static string String_EngineType_PCI
        {
            get { return ResourceManager.GetString("String_EngineType_PCI", resourceCulture); }
        }

        internal static string String_EngineType_PostgreSQL
        {
            get { return ResourceManager.GetString("String_EngineType_PostgreSQL", resourceCulture); }
        }

        internal static string String_EngineType_Rest
        {
            get { return ResourceManager.GetString("String_EngineType_Rest", resourceCulture); }
        }

        internal static string String_EngineType_SQLPlus
        {
            get { return ResourceManager.GetString("String_EngineType_SQLPlus", resourceCulture); }
        }

        internal static string String_EngineType_SuperMapCloud
        {
            get { return ResourceManager.GetString("String_EngineType_SuperMapCloud", resourceCulture); }
        }

        internal static string String_EngineType_UDB
        {
            get { return ResourceManager.GetString("String_EngineType_UDB", resourceCulture); }
        }

        internal static string String_EngineType_VectorFile
        {
            get { return ResourceManager.GetString("String_EngineType_VectorFile", resourceCulture); }
        }

        internal static string String_ErrorProvider_FileName_Empty
        {
            get { return ResourceManager.GetString("String_ErrorProvider_FileName_Empty", resourceCulture); }
        }

        internal static string String_ErrorProvider_FileName_ExtNone
        {
            get { return ResourceManager.GetString("String_ErrorProvider_FileName_ExtNone", resourceCulture); }
        }

        internal static string String_ErrorProvider_FileName_ExtUnknown
        {
            get { return ResourceManager.GetString("String_ErrorProvider_FileName_ExtUnknown", resourceCulture); }
        }

        internal static string String_ErrorProvider_Password_Confirm
        {
            get { return ResourceManager.GetString("String_ErrorProvider_Password_Confirm", resourceCulture); }
        }

        internal static string String_Error_CannotBeNegative
        {
            get { return ResourceManager.GetString("String_Error_CannotBeNegative", resourceCulture); }
        }

        internal static string String_Error_CannotBeZeroOrNegative
        {
            get { return ResourceManager.GetString("String_Error_CannotBeZeroOrNegative", resourceCulture); }
        }

        internal static string String_FieldExist
        {
            get { return ResourceManager.GetString("String_FieldExist", resourceCulture); }
        }

        internal static string String_FieldType_Boolean
        {
            get { return ResourceManager.GetString("String_FieldType_Boolean", resourceCulture); }
        }

        internal static string String_FieldType_Byte
        {
            get { return ResourceManager.GetString("String_FieldType_Byte", resourceCulture); }
        }

        internal static string String_FieldType_Char
        {
            get { return ResourceManager.GetString("String_FieldType_Char", resourceCulture); }
        }

        internal static string String_FieldType_Date
        {
            get { return ResourceManager.GetString("String_FieldType_Date", resourceCulture); }
        }

        internal static string String_FieldType_Double
        {
            get { return ResourceManager.GetString("String_FieldType_Double", resourceCulture); }
        }

        internal static string String_FieldType_Int16
        {
            get { return ResourceManager.GetString("String_FieldType_Int16", resourceCulture); }
        }

        internal static string String_FieldType_Int32
        {
            get { return ResourceManager.GetString("String_FieldType_Int32", resourceCulture); }
        }

        internal static string String_FieldType_Int64
        {
            get { return ResourceManager.GetString("String_FieldType_Int64", resourceCulture); }
        }

        internal static string String_FieldType_LongBinary
        {
            get { return ResourceManager.GetString("String_FieldType_LongBinary", resourceCulture); }
        }

        internal static string String_FieldType_Single
        {
            get { return ResourceManager.GetString("String_FieldType_Single", resourceCulture); }
        }

        internal static string String_FieldType_Text
        {
            get { return ResourceManager.GetString("String_FieldType_Text", resourceCulture); }
        }

        internal static string String_FieldType_Unknown
        {
            get { return ResourceManager.GetString("String_FieldType_Unknown", resourceCulture); }
        }

        internal static string String_FieldType_WText
        {
            get { return ResourceManager.GetString("String_FieldType_WText", resourceCulture); }
        }

        internal static string String_FieldValue
        {
            get { return ResourceManager.GetString("String_FieldValue", resourceCulture); }
        }

        internal static string String_FileIsExist
        {
            get { return ResourceManager.GetString("String_FileIsExist", resourceCulture); }
        }

        internal static string String_FiledValue_Null
        {
            get { return ResourceManager.GetString("String_FiledValue_Null", resourceCulture); }
        }

        internal static string String_FillGradientMode_Conical
        {
            get { return ResourceManager.GetString("String_FillGradientMode_Conical", resourceCulture); }
        }

        internal static string String_FillGradientMode_Linear
        {
            get { return ResourceManager.GetString("String_FillGradientMode_Linear", resourceCulture); }
        }

        internal static string String_FillGradientMode_None
        {
            get { return ResourceManager.GetString("String_FillGradientMode_None", resourceCulture); }
        }

        internal static string String_FillGradientMode_Radial
        {
            get { return ResourceManager.GetString("String_FillGradientMode_Radial", resourceCulture); }
        }

        internal static string String_FillGradientMode_Square
        {
            get { return ResourceManager.GetString("String_FillGradientMode_Square", resourceCulture); }
        }

        internal static string String_FillMode3D_Fill
        {
            get { return ResourceManager.GetString("String_FillMode3D_Fill", resourceCulture); }
        }

        internal static string String_FillMode3D_Line
        {
            get { return ResourceManager.GetString("String_FillMode3D_Line", resourceCulture); }
        }

        internal static string String_FillMode3D_LineAndFill
        {
            get { return ResourceManager.GetString("String_FillMode3D_LineAndFill", resourceCulture); }
        }

        internal static string String_FillStyle
        {
            get { return ResourceManager.GetString("String_FillStyle", resourceCulture); }
        }

        internal static string String_FillType
        {
            get { return ResourceManager.GetString("String_FillType", resourceCulture); }
        }

        internal static string String_FolderExist
        {
            get { return ResourceManager.GetString("String_FolderExist", resourceCulture); }
        }

        internal static string String_Font_MicrosoftYaHei
        {
            get { return ResourceManager.GetString("String_Font_MicrosoftYaHei", resourceCulture); }
        }

        internal static string String_Font_SegoeUI
        {
            get { return ResourceManager.GetString("String_Font_SegoeUI", resourceCulture); }
        }

        internal static string String_Font_SimSun
        {
            get { return ResourceManager.GetString("String_Font_SimSun", resourceCulture); }
        }

        internal static string String_Font_TimesNewRoman
        {
            get { return ResourceManager.GetString("String_Font_TimesNewRoman", resourceCulture); }
        }

        internal static string String_ForColor
        {
            get { return ResourceManager.GetString("String_ForColor", resourceCulture); }
        }

        internal static string String_FormDatasetBrowse_DatasetTypesFilter
        {
            get { return ResourceManager.GetString("String_FormDatasetBrowse_DatasetTypesFilter", resourceCulture); }
        }

        internal static string String_FormDatasetBrowse_FormText
        {
            get { return ResourceManager.GetString("String_FormDatasetBrowse_FormText", resourceCulture); }
        }

        internal static string String_FormDatasetBrowse_ToolStripLabelDisplayMode
        {
            get { return ResourceManager.GetString("String_FormDatasetBrowse_ToolStripLabelDisplayMode", resourceCulture); }
        }

        internal static string String_FormDatasetBrowse_ToolStripLabelDisplayType
        {
            get { return ResourceManager.GetString("String_FormDatasetBrowse_ToolStripLabelDisplayType", resourceCulture); }
        }

        internal static string String_FormDatasetBrowse_ToolStripLabelPath
        {
            get { return ResourceManager.GetString("String_FormDatasetBrowse_ToolStripLabelPath", resourceCulture); }
        }

        internal static string String_FormDatasetBrowse_ToolTipSearch
        {
            get { return ResourceManager.GetString("String_FormDatasetBrowse_ToolTipSearch", resourceCulture); }
        }

        internal static string String_FormJoinItem_JoinItem
        {
            get { return ResourceManager.GetString("String_FormJoinItem_JoinItem", resourceCulture); }
        }

        internal static string String_FormJoinItems_Title
        {
            get { return ResourceManager.GetString("String_FormJoinItems_Title", resourceCulture); }
        }

        internal static string String_FormSaveWindow_ButtonNotSave
        {
            get { return ResourceManager.GetString("String_FormSaveWindow_ButtonNotSave", resourceCulture); }
        }

        internal static string String_FormSaveWindow_SaveSceneLayer3DKML
        {
            get { return ResourceManager.GetString("String_FormSaveWindow_SaveSceneLayer3DKML", resourceCulture); }
        }

        internal static string String_FormSaveWindow_ToolStripButtonActive
        {
            get { return ResourceManager.GetString("String_FormSaveWindow_ToolStripButtonActive", resourceCulture); }
        }

        internal static string String_FormTabularUpdataColumn_DataErrorTitle
        {
            get { return ResourceManager.GetString("String_FormTabularUpdataColumn_DataErrorTitle", resourceCulture); }
        }

        internal static string String_FormTabularUpdataColumn_DataLengthError
        {
            get { return ResourceManager.GetString("String_FormTabularUpdataColumn_DataLengthError", resourceCulture); }
        }

        internal static string String_FormTemplateManager
        {
            get { return ResourceManager.GetString("String_FormTemplateManager", resourceCulture); }
        }

        internal static string String_FormWorkspaceSaveTip_CheckBoxCheck
        {
            get { return ResourceManager.GetString("String_FormWorkspaceSaveTip_CheckBoxCheck", resourceCulture); }
        }

        internal static string String_FormWorkspaceSaveTip_RidioWithCurrentVersion
        {
            get { return ResourceManager.GetString("String_FormWorkspaceSaveTip_RidioWithCurrentVersion", resourceCulture); }
        }

        internal static string String_FormWorkspaceSaveTip_RidioWithNewVersion
        {
            get { return ResourceManager.GetString("String_FormWorkspaceSaveTip_RidioWithNewVersion", resourceCulture); }
        }

        internal static string String_Form_SQLexpression
        {
            get { return ResourceManager.GetString("String_Form_SQLexpression", resourceCulture); }
        }

        internal static string String_GeoCircle_Radius
        {
            get { return ResourceManager.GetString("String_GeoCircle_Radius", resourceCulture); }
        }

        internal static string String_GeoCoordSys_GeodeticCoordinateSystem
        {
            get { return ResourceManager.GetString("String_GeoCoordSys_GeodeticCoordinateSystem", resourceCulture); }
        }

        internal static string String_GeoCoordSys_Name
        {
            get { return ResourceManager.GetString("String_GeoCoordSys_Name", resourceCulture); }
        }

        internal static string String_GeoCoordSys_ReferenceSpheroid
        {
            get { return ResourceManager.GetString("String_GeoCoordSys_ReferenceSpheroid", resourceCulture); }
        }

        internal static string String_GeoCoordination
        {
            get { return ResourceManager.GetString("String_GeoCoordination", resourceCulture); }
        }

        internal static string String_GeoSpheroid_Axis
        {
            get { return ResourceManager.GetString("String_GeoSpheroid_Axis", resourceCulture); }
        }

        internal static string String_GeoSpheroid_Flatten
        {
            get { return ResourceManager.GetString("String_GeoSpheroid_Flatten", resourceCulture); }
        }

        internal static string String_GeometryDrawingParam_Angle
        {
            get { return ResourceManager.GetString("String_GeometryDrawingParam_Angle", resourceCulture); }
        }

        internal static string String_GeometryDrawingParam_Height
        {
            get { return ResourceManager.GetString("String_GeometryDrawingParam_Height", resourceCulture); }
        }

        internal static string String_GeometryDrawingParam_Length
        {
            get { return ResourceManager.GetString("String_GeometryDrawingParam_Length", resourceCulture); }
        }

        internal static string String_GeometryDrawingParam_OffsetX
        {
            get { return ResourceManager.GetString("String_GeometryDrawingParam_OffsetX", resourceCulture); }
        }

        internal static string String_GeometryDrawingParam_OffsetY
        {
            get { return ResourceManager.GetString("String_GeometryDrawingParam_OffsetY", resourceCulture); }
        }

        internal static string String_GeometryDrawing_DefaultTips
        {
            get { return ResourceManager.GetString("String_GeometryDrawing_DefaultTips", resourceCulture); }
        }

        internal static string String_GeometryDrawing_ParamInput
        {
            get { return ResourceManager.GetString("String_GeometryDrawing_ParamInput", resourceCulture); }
        }

        internal static string String_GeometryPropertyPlacemark_Position
        {
            get { return ResourceManager.GetString("String_GeometryPropertyPlacemark_Position", resourceCulture); }
        }

        internal static string String_GeometryType_GeoArc
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoArc", resourceCulture); }
        }

        internal static string String_GeometryType_GeoBSpline
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoBSpline", resourceCulture); }
        }

        internal static string String_GeometryType_GeoBox
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoBox", resourceCulture); }
        }

        internal static string String_GeometryType_GeoCardinal
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoCardinal", resourceCulture); }
        }

        internal static string String_GeometryType_GeoChord
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoChord", resourceCulture); }
        }

        internal static string String_GeometryType_GeoCircle
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoCircle", resourceCulture); }
        }

        internal static string String_GeometryType_GeoCircle3D
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoCircle3D", resourceCulture); }
        }

        internal static string String_GeometryType_GeoCompound
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoCompound", resourceCulture); }
        }

        internal static string String_GeometryType_GeoCone
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoCone", resourceCulture); }
        }

        internal static string String_GeometryType_GeoCurve
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoCurve", resourceCulture); }
        }

        internal static string String_GeometryType_GeoCylinder
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoCylinder", resourceCulture); }
        }

        internal static string String_GeometryType_GeoEllipse
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoEllipse", resourceCulture); }
        }

        internal static string String_GeometryType_GeoEllipsoid
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoEllipsoid", resourceCulture); }
        }

        internal static string String_GeometryType_GeoEllipticArc
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoEllipticArc", resourceCulture); }
        }

        internal static string String_GeometryType_GeoHemiSphere
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoHemiSphere", resourceCulture); }
        }

        internal static string String_GeometryType_GeoLine
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoLine", resourceCulture); }
        }

        internal static string String_GeometryType_GeoLine3D
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoLine3D", resourceCulture); }
        }

        internal static string String_GeometryType_GeoLineM
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoLineM", resourceCulture); }
        }

        internal static string String_GeometryType_GeoMap
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoMap", resourceCulture); }
        }

        internal static string String_GeometryType_GeoMapBorder
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoMapBorder", resourceCulture); }
        }

        internal static string String_GeometryType_GeoMapScale
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoMapScale", resourceCulture); }
        }

        internal static string String_GeometryType_GeoModel
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoModel", resourceCulture); }
        }

        internal static string String_GeometryType_GeoNorthArrow
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoNorthArrow", resourceCulture); }
        }

        internal static string String_GeometryType_GeoParametricLineCompound
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoParametricLineCompound", resourceCulture); }
        }

        internal static string String_GeometryType_GeoParametricRegionCompound
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoParametricRegionCompound", resourceCulture); }
        }

        internal static string String_GeometryType_GeoPicture
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoPicture", resourceCulture); }
        }

        internal static string String_GeometryType_GeoPicture3D
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoPicture3D", resourceCulture); }
        }

        internal static string String_GeometryType_GeoPie
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoPie", resourceCulture); }
        }

        internal static string String_GeometryType_GeoPie3D
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoPie3D", resourceCulture); }
        }

        internal static string String_GeometryType_GeoPieCylinder
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoPieCylinder", resourceCulture); }
        }

        internal static string String_GeometryType_GeoPlacemark
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoPlacemark", resourceCulture); }
        }

        internal static string String_GeometryType_GeoPoint
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoPoint", resourceCulture); }
        }

        internal static string String_GeometryType_GeoPoint3D
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoPoint3D", resourceCulture); }
        }

        internal static string String_GeometryType_GeoPyramid
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoPyramid", resourceCulture); }
        }

        internal static string String_GeometryType_GeoRectangle
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoRectangle", resourceCulture); }
        }

        internal static string String_GeometryType_GeoRegion
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoRegion", resourceCulture); }
        }

        internal static string String_GeometryType_GeoRegion3D
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoRegion3D", resourceCulture); }
        }

        internal static string String_GeometryType_GeoRoundRectangle
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoRoundRectangle", resourceCulture); }
        }

        internal static string String_GeometryType_GeoSphere
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoSphere", resourceCulture); }
        }

        internal static string String_GeometryType_GeoText
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoText", resourceCulture); }
        }

        internal static string String_GeometryType_GeoText3D
        {
            get { return ResourceManager.GetString("String_GeometryType_GeoText3D", resourceCulture); }
        }

        internal static string String_GradientAngle
        {
            get { return ResourceManager.GetString("String_GradientAngle", resourceCulture); }
        }

        internal static string String_GradientOffXCheck
        {
            get { return ResourceManager.GetString("String_GradientOffXCheck", resourceCulture); }
        }

        internal static string String_GradientOffYCheck
        {
            get { return ResourceManager.GetString("String_GradientOffYCheck", resourceCulture); }
        }

        internal static string String_GradientType
        {
            get { return ResourceManager.GetString("String_GradientType", resourceCulture); }
        }

        internal static string String_GroupBoxParameter
        {
            get { return ResourceManager.GetString("String_GroupBoxParameter", resourceCulture); }
        }

        internal static string String_HortGroup
        {
            get { return ResourceManager.GetString("String_HortGroup", resourceCulture); }
        }

        internal static string String_Icon
        {
            get { return ResourceManager.GetString("String_Icon", resourceCulture); }
        }

        internal static string String_ImageExtensionInTemplate
        {
            get { return ResourceManager.GetString("String_ImageExtensionInTemplate", resourceCulture); }
        }

        internal static string String_InstanceName_Empty
        {
            get { return ResourceManager.GetString("String_InstanceName_Empty", resourceCulture); }
        }

        internal static string String_IntervalMark
        {
            get { return ResourceManager.GetString("String_IntervalMark", resourceCulture); }
        }

        internal static string String_IsDeleteDynamicSegmentDatasets
        {
            get { return ResourceManager.GetString("String_IsDeleteDynamicSegmentDatasets", resourceCulture); }
        }

        internal static string String_ItemValue
        {
            get { return ResourceManager.GetString("String_ItemValue", resourceCulture); }
        }

        internal static string String_JoinItem_Field
        {
            get { return ResourceManager.GetString("String_JoinItem_Field", resourceCulture); }
        }

        internal static string String_JoinItem_Filter
        {
            get { return ResourceManager.GetString("String_JoinItem_Filter", resourceCulture); }
        }

        internal static string String_JoinItem_ForeignField
        {
            get { return ResourceManager.GetString("String_JoinItem_ForeignField", resourceCulture); }
        }

        internal static string String_JoinItem_ForeignTable
        {
            get { return ResourceManager.GetString("String_JoinItem_ForeignTable", resourceCulture); }
        }

        internal static string String_JoinItem_Inner
        {
            get { return ResourceManager.GetString("String_JoinItem_Inner", resourceCulture); }
        }

        internal static string String_JoinItem_JoinType
        {
            get { return ResourceManager.GetString("String_JoinItem_JoinType", resourceCulture); }
        }

        internal static string String_JoinItem_Left
        {
            get { return ResourceManager.GetString("String_JoinItem_Left", resourceCulture); }
        }

        internal static string String_LabelWorkspacePassword_Confirm
        {
            get { return ResourceManager.GetString("String_LabelWorkspacePassword_Confirm", resourceCulture); }
        }

        internal static string String_Label_Alignment
        {
            get { return ResourceManager.GetString("String_Label_Alignment", resourceCulture); }
        }

        internal static string String_Label_BackColor
        {
            get { return ResourceManager.GetString("String_Label_BackColor", resourceCulture); }
        }

        internal static string String_Label_ColorSettingTip
        {
            get { return ResourceManager.GetString("String_Label_ColorSettingTip", resourceCulture); }
        }

        internal static string String_Label_DataPassword
        {
            get { return ResourceManager.GetString("String_Label_DataPassword", resourceCulture); }
        }

        internal static string String_Label_DataUser
        {
            get { return ResourceManager.GetString("String_Label_DataUser", resourceCulture); }
        }

        internal static string String_Label_Description
        {
            get { return ResourceManager.GetString("String_Label_Description", resourceCulture); }
        }

        internal static string String_Label_FillGradient
        {
            get { return ResourceManager.GetString("String_Label_FillGradient", resourceCulture); }
        }

        internal static string String_Label_FontName
        {
            get { return ResourceManager.GetString("String_Label_FontName", resourceCulture); }
        }

        internal static string String_Label_ForeColor
        {
            get { return ResourceManager.GetString("String_Label_ForeColor", resourceCulture); }
        }

        internal static string String_Label_ImageHeight
        {
            get { return ResourceManager.GetString("String_Label_ImageHeight", resourceCulture); }
        }

        internal static string String_Label_ImagePath
        {
            get { return ResourceManager.GetString("String_Label_ImagePath", resourceCulture); }
        }

        internal static string String_Label_ImageWidth
        {
            get { return ResourceManager.GetString("String_Label_ImageWidth", resourceCulture); }
        }

        internal static string String_Label_InvalidationSuggestion
        {
            get { return ResourceManager.GetString("String_Label_InvalidationSuggestion", resourceCulture); }
        }

        internal static string String_Label_ItalicAngle
        {
            get { return ResourceManager.GetString("String_Label_ItalicAngle", resourceCulture); }
        }

        internal static string String_Label_LineColor
        {
            get { return ResourceManager.GetString("String_Label_LineColor", resourceCulture); }
        }

        internal static string String_Label_LineTypeSelect
        {
            get { return ResourceManager.GetString("String_Label_LineTypeSelect", resourceCulture); }
        }

        internal static string String_Label_LineWidth
        {
            get { return ResourceManager.GetString("String_Label_LineWidth", resourceCulture); }
        }

        internal static string String_Label_MarkerHeight
        {
            get { return ResourceManager.GetString("String_Label_MarkerHeight", resourceCulture); }
        }

        internal static string String_Label_MarkerWidth
        {
            get { return ResourceManager.GetString("String_Label_MarkerWidth", resourceCulture); }
        }

        internal static string String_Label_MathsOperation
        {
            get { return ResourceManager.GetString("String_Label_MathsOperation", resourceCulture); }
        }

        internal static string String_Label_NoLicenseSuggestion
        {
            get { return ResourceManager.GetString("String_Label_NoLicenseSuggestion", resourceCulture); }
        }

        internal static string String_Label_OpaqueRate
        {
            get { return ResourceManager.GetString("String_Label_OpaqueRate", resourceCulture); }
        }

        internal static string String_Label_RotationAngle
        {
            get { return ResourceManager.GetString("String_Label_RotationAngle", resourceCulture); }
        }

        internal static string String_Label_SizeUnit
        {
            get { return ResourceManager.GetString("String_Label_SizeUnit", resourceCulture); }
        }

        internal static string String_Label_StringDealWith
        {
            get { return ResourceManager.GetString("String_Label_StringDealWith", resourceCulture); }
        }

        internal static string String_Label_SuggestionDay
        {
            get { return ResourceManager.GetString("String_Label_SuggestionDay", resourceCulture); }
        }

        internal static string String_Label_SuggestionHour
        {
            get { return ResourceManager.GetString("String_Label_SuggestionHour", resourceCulture); }
        }

        internal static string String_Label_SymbolColor
        {
            get { return ResourceManager.GetString("String_Label_SymbolColor", resourceCulture); }
        }

        internal static string String_Label_SymbolID
        {
            get { return ResourceManager.GetString("String_Label_SymbolID", resourceCulture); }
        }

        internal static string String_Label_SymbolSize
        {
            get { return ResourceManager.GetString("String_Label_SymbolSize", resourceCulture); }
        }

        internal static string String_Label_TextColor
        {
            get { return ResourceManager.GetString("String_Label_TextColor", resourceCulture); }
        }

        internal static string String_Label_TimeDate
        {
            get { return ResourceManager.GetString("String_Label_TimeDate", resourceCulture); }
        }

        internal static string String_Label_Width
        {
            get { return ResourceManager.GetString("String_Label_Width", resourceCulture); }
        }

        internal static string String_Label_WorkspaceName
        {
            get { return ResourceManager.GetString("String_Label_WorkspaceName", resourceCulture); }
        }

        internal static string String_Label_XOffsetRate
        {
            get { return ResourceManager.GetString("String_Label_XOffsetRate", resourceCulture); }
        }

        internal static string String_Label_YOffsetRate
        {
            get { return ResourceManager.GetString("String_Label_YOffsetRate", resourceCulture); }
        }

        internal static string String_LayoutDelete
        {
            get { return ResourceManager.GetString("String_LayoutDelete", resourceCulture); }
        }

        internal static string String_LayoutDelete_Confirm
        {
            get { return ResourceManager.GetString("String_LayoutDelete_Confirm", resourceCulture); }
        }

        internal static string String_LicenseError
        {
            get { return ResourceManager.GetString("String_LicenseError", resourceCulture); }
        }

        internal static string String_LicenseErrorTitle
        {
            get { return ResourceManager.GetString("String_LicenseErrorTitle", resourceCulture); }
        }

        internal static string String_LineColor
        {
            get { return ResourceManager.GetString("String_LineColor", resourceCulture); }
        }

        internal static string String_LineStyle
        {
            get { return ResourceManager.GetString("String_LineStyle", resourceCulture); }
        }

        internal static string String_LineStyleTemplateTitle
        {
            get { return ResourceManager.GetString("String_LineStyleTemplateTitle", resourceCulture); }
        }

        internal static string String_LineType
        {
            get { return ResourceManager.GetString("String_LineType", resourceCulture); }
        }

        internal static string String_LineWidth
        {
            get { return ResourceManager.GetString("String_LineWidth", resourceCulture); }
        }

        internal static string String_MSG_GRIDCOLLECTION_ITEMS_REMOVE
        {
            get { return ResourceManager.GetString("String_MSG_GRIDCOLLECTION_ITEMS_REMOVE", resourceCulture); }
        }

        internal static string String_MSG_GRIDCOLLECTION_ITEM_REMOVE
        {
            get { return ResourceManager.GetString("String_MSG_GRIDCOLLECTION_ITEM_REMOVE", resourceCulture); }
        }

        internal static string String_MSG_IMAGECOLLECTION_ITEMS_REMOVE
        {
            get { return ResourceManager.GetString("String_MSG_IMAGECOLLECTION_ITEMS_REMOVE", resourceCulture); }
        }

        internal static string String_MSG_IMAGECOLLECTION_ITEM_REMOVE
        {
            get { return ResourceManager.GetString("String_MSG_IMAGECOLLECTION_ITEM_REMOVE", resourceCulture); }
        }

        internal static string String_MapDelete
        {
            get { return ResourceManager.GetString("String_MapDelete", resourceCulture); }
        }

        internal static string String_MapDelete_Confirm
        {
            get { return ResourceManager.GetString("String_MapDelete_Confirm", resourceCulture); }
        }

        internal static string String_MapDelete_Confirm_Multi
        {
            get { return ResourceManager.GetString("String_MapDelete_Confirm_Multi", resourceCulture); }
        }

        internal static string String_MapDelete_Confirm_One
        {
            get { return ResourceManager.GetString("String_MapDelete_Confirm_One", resourceCulture); }
        }

        internal static string String_Map_MeasureAngle
        {
            get { return ResourceManager.GetString("String_Map_MeasureAngle", resourceCulture); }
        }

        internal static string String_Map_MeasureAngle2
        {
            get { return ResourceManager.GetString("String_Map_MeasureAngle2", resourceCulture); }
        }

        internal static string String_Map_MeasureCurrentDistance
        {
            get { return ResourceManager.GetString("String_Map_MeasureCurrentDistance", resourceCulture); }
        }

        internal static string String_Map_MeasureTotalDistance
        {
            get { return ResourceManager.GetString("String_Map_MeasureTotalDistance", resourceCulture); }
        }

        internal static string String_MarkColor
        {
            get { return ResourceManager.GetString("String_MarkColor", resourceCulture); }
        }

        internal static string String_MarkSize
        {
            get { return ResourceManager.GetString("String_MarkSize", resourceCulture); }
        }

        internal static string String_MarkType
        {
            get { return ResourceManager.GetString("String_MarkType", resourceCulture); }
        }

        internal static string String_MarkerStyle
        {
            get { return ResourceManager.GetString("String_MarkerStyle", resourceCulture); }
        }

        internal static string String_MeasureAngle_Result
        {
            get { return ResourceManager.GetString("String_MeasureAngle_Result", resourceCulture); }
        }

        internal static string String_MeasureAngle_Result2
        {
            get { return ResourceManager.GetString("String_MeasureAngle_Result2", resourceCulture); }
        }

        internal static string String_MeasureArea_Result
        {
            get { return ResourceManager.GetString("String_MeasureArea_Result", resourceCulture); }
        }

        internal static string String_MeasureDistance_Result
        {
            get { return ResourceManager.GetString("String_MeasureDistance_Result", resourceCulture); }
        }

        internal static string String_MessageBox_CloseDatasource
        {
            get { return ResourceManager.GetString("String_MessageBox_CloseDatasource", resourceCulture); }
        }

        internal static string String_MessageBox_DatasetOpenMessage
        {
            get { return ResourceManager.GetString("String_MessageBox_DatasetOpenMessage", resourceCulture); }
        }

        internal static string String_Message_InputFormatError
        {
            get { return ResourceManager.GetString("String_Message_InputFormatError", resourceCulture); }
        }

        internal static string String_Minus
        {
            get { return ResourceManager.GetString("String_Minus", resourceCulture); }
        }

        internal static string String_ModifyStyle
        {
            get { return ResourceManager.GetString("String_ModifyStyle", resourceCulture); }
        }

        internal static string String_ModifyThemeItemStyle
        {
            get { return ResourceManager.GetString("String_ModifyThemeItemStyle", resourceCulture); }
        }

        internal static string String_MoreColor
        {
            get { return ResourceManager.GetString("String_MoreColor", resourceCulture); }
        }

        internal static string String_MultiLayoutDelete
        {
            get { return ResourceManager.GetString("String_MultiLayoutDelete", resourceCulture); }
        }

        internal static string String_MultiLevelGridIndxDescription
        {
            get { return ResourceManager.GetString("String_MultiLevelGridIndxDescription", resourceCulture); }
        }

        internal static string String_MutiSeparate
        {
            get { return ResourceManager.GetString("String_MutiSeparate", resourceCulture); }
        }

        internal static string String_Name
        {
            get { return ResourceManager.GetString("String_Name", resourceCulture); }
        }

        internal static string String_NewFolder
        {
            get { return ResourceManager.GetString("String_NewFolder", resourceCulture); }
        }

        internal static string String_NewFolder_Number
        {
            get { return ResourceManager.GetString("String_NewFolder_Number", resourceCulture); }
        }

        internal static string String_NewGroup
        {
            get { return ResourceManager.GetString("String_NewGroup", resourceCulture); }
        }

        internal static string String_NoProjectionParameter
        {
            get { return ResourceManager.GetString("String_NoProjectionParameter", resourceCulture); }
        }

        internal static string String_NodeInfo
        {
            get { return ResourceManager.GetString("String_NodeInfo", resourceCulture); }
        }

        internal static string String_NoneSpatialIndexDescrition
        {
            get { return ResourceManager.GetString("String_NoneSpatialIndexDescrition", resourceCulture); }
        }

        internal static string String_Number
        {
            get { return ResourceManager.GetString("String_Number", resourceCulture); }
        }

        internal static string String_NumericMaxValueErrorInfo
        {
            get { return ResourceManager.GetString("String_NumericMaxValueErrorInfo", resourceCulture); }
        }

        internal static string String_OneLayoutDelete_Confirm
        {
            get { return ResourceManager.GetString("String_OneLayoutDelete_Confirm", resourceCulture); }
        }

        internal static string String_Open
        {
            get { return ResourceManager.GetString("String_Open", resourceCulture); }
        }

        internal static string String_OpenReadOnlyDatasourceWarning
        {
            get { return ResourceManager.GetString("String_OpenReadOnlyDatasourceWarning", resourceCulture); }
        }

        internal static string String_OpenWorkspaceFailed
        {
            get { return ResourceManager.GetString("String_OpenWorkspaceFailed", resourceCulture); }
        }

        internal static string String_Other
        {
            get { return ResourceManager.GetString("String_Other", resourceCulture); }
        }

        internal static string String_Panel_ActiveFilesToolTip
        {
            get { return ResourceManager.GetString("String_Panel_ActiveFilesToolTip", resourceCulture); }
        }

        internal static string String_Panel_AddOrRemoveButtons
        {
            get { return ResourceManager.GetString("String_Panel_AddOrRemoveButtons", resourceCulture); }
        }

        internal static string String_Panel_AutoHidePanelToolTip
        {
            get { return ResourceManager.GetString("String_Panel_AutoHidePanelToolTip", resourceCulture); }
        }

        internal static string String_Panel_ScrollMdiLeftToolTip
        {
            get { return ResourceManager.GetString("String_Panel_ScrollMdiLeftToolTip", resourceCulture); }
        }

        internal static string String_Panel_ScrollMdiRightToolTip
        {
            get { return ResourceManager.GetString("String_Panel_ScrollMdiRightToolTip", resourceCulture); }
        }

        internal static string String_Panel_ShowFewerButtons
        {
            get { return ResourceManager.GetString("String_Panel_ShowFewerButtons", resourceCulture); }
        }

        internal static string String_Panel_ShowMoreButtons
        {
            get { return ResourceManager.GetString("String_Panel_ShowMoreButtons", resourceCulture); }
        }

        internal static string String_Panel_TaskPaneSelectorToolTip
        {
            get { return ResourceManager.GetString("String_Panel_TaskPaneSelectorToolTip", resourceCulture); }
        }

        internal static string String_Password
        {
            get { return ResourceManager.GetString("String_Password", resourceCulture); }
        }

        internal static string String_PasteSymbolOrGroup
        {
            get { return ResourceManager.GetString("String_PasteSymbolOrGroup", resourceCulture); }
        }

        internal static string String_Picture_Type
        {
            get { return ResourceManager.GetString("String_Picture_Type", resourceCulture); }
        }

        internal static string String_PointStyleTemplateTitle
        {
            get { return ResourceManager.GetString("String_PointStyleTemplateTitle", resourceCulture); }
        }

        internal static string String_Printer_GetHdevmodeFalse
        {
            get { return ResourceManager.GetString("String_Printer_GetHdevmodeFalse", resourceCulture); }
        }

        internal static string String_PrjInfo_Filter
        {
            get { return ResourceManager.GetString("String_PrjInfo_Filter", resourceCulture); }
        }

        internal static string String_PrjParameter_Azimuth
        {
            get { return ResourceManager.GetString("String_PrjParameter_Azimuth", resourceCulture); }
        }

        internal static string String_PrjParameter_CenterMeridian
        {
            get { return ResourceManager.GetString("String_PrjParameter_CenterMeridian", resourceCulture); }
        }

        internal static string String_PrjParameter_CentralParallel
        {
            get { return ResourceManager.GetString("String_PrjParameter_CentralParallel", resourceCulture); }
        }

        internal static string String_PrjParameter_FalseEasting
        {
            get { return ResourceManager.GetString("String_PrjParameter_FalseEasting", resourceCulture); }
        }

        internal static string String_PrjParameter_FalseNorthing
        {
            get { return ResourceManager.GetString("String_PrjParameter_FalseNorthing", resourceCulture); }
        }

        internal static string String_PrjParameter_FirstPointLongitude
        {
            get { return ResourceManager.GetString("String_PrjParameter_FirstPointLongitude", resourceCulture); }
        }

        internal static string String_PrjParameter_ScaleFactor
        {
            get { return ResourceManager.GetString("String_PrjParameter_ScaleFactor", resourceCulture); }
        }

        internal static string String_PrjParameter_SecondPointLongitude
        {
            get { return ResourceManager.GetString("String_PrjParameter_SecondPointLongitude", resourceCulture); }
        }

        internal static string String_PrjParameter_StandardParallel1
        {
            get { return ResourceManager.GetString("String_PrjParameter_StandardParallel1", resourceCulture); }
        }

        internal static string String_PrjParameter_StandardParallel2
        {
            get { return ResourceManager.GetString("String_PrjParameter_StandardParallel2", resourceCulture); }
        }

        internal static string String_Process_ErrorText
        {
            get { return ResourceManager.GetString("String_Process_ErrorText", resourceCulture); }
        }

        internal static string String_ProductVersion
        {
            get { return ResourceManager.GetString("String_ProductVersion", resourceCulture); }
        }

        internal static string String_Projection_ProjectionType
        {
            get { return ResourceManager.GetString("String_Projection_ProjectionType", resourceCulture); }
        }

        internal static string String_Prompt
        {
            get { return ResourceManager.GetString("String_Prompt", resourceCulture); }
        }

        internal static string String_QtreeDescription
        {
            get { return ResourceManager.GetString("String_QtreeDescription", resourceCulture); }
        }

        internal static string String_QuotationMarkEnd
        {
            get { return ResourceManager.GetString("String_QuotationMarkEnd", resourceCulture); }
        }

        internal static string String_QuotationMarkHead
        {
            get { return ResourceManager.GetString("String_QuotationMarkHead", resourceCulture); }
        }

        internal static string String_RangTheme_Warning
        {
            get { return ResourceManager.GetString("String_RangTheme_Warning", resourceCulture); }
        }

        internal static string String_Ready
        {
            get { return ResourceManager.GetString("String_Ready", resourceCulture); }
        }

        internal static string String_RecentDatasource
        {
            get { return ResourceManager.GetString("String_RecentDatasource", resourceCulture); }
        }

        internal static string String_RecentUsedTemplate
        {
            get { return ResourceManager.GetString("String_RecentUsedTemplate", resourceCulture); }
        }

        internal static string String_RecentWorkspace
        {
            get { return ResourceManager.GetString("String_RecentWorkspace", resourceCulture); }
        }

        internal static string String_RecentlyUsedSymbol
        {
            get { return ResourceManager.GetString("String_RecentlyUsedSymbol", resourceCulture); }
        }

        internal static string String_RegionStyleTemplateTitle
        {
            get { return ResourceManager.GetString("String_RegionStyleTemplateTitle", resourceCulture); }
        }

        internal static string String_RemoveGroup_Confirm
        {
            get { return ResourceManager.GetString("String_RemoveGroup_Confirm", resourceCulture); }
        }

        internal static string String_RemoveMultiSymbol_Confirm
        {
            get { return ResourceManager.GetString("String_RemoveMultiSymbol_Confirm", resourceCulture); }
        }

        internal static string String_RemoveSymbol_Confirm
        {
            get { return ResourceManager.GetString("String_RemoveSymbol_Confirm", resourceCulture); }
        }

        internal static string String_RenameLayout_Failed
        {
            get { return ResourceManager.GetString("String_RenameLayout_Failed", resourceCulture); }
        }

        internal static string String_RenameMap_Failed
        {
            get { return ResourceManager.GetString("String_RenameMap_Failed", resourceCulture); }
        }

        internal static string String_RenameScen_Failed
        {
            get { return ResourceManager.GetString("String_RenameScen_Failed", resourceCulture); }
        }

        internal static string String_Ribbon_AddToQA
        {
            get { return ResourceManager.GetString("String_Ribbon_AddToQA", resourceCulture); }
        }

        internal static string String_Ribbon_Close
        {
            get { return ResourceManager.GetString("String_Ribbon_Close", resourceCulture); }
        }

        internal static string String_Ribbon_CustomizeMoreCommands
        {
            get { return ResourceManager.GetString("String_Ribbon_CustomizeMoreCommands", resourceCulture); }
        }

        internal static string String_Ribbon_CustomizeQA
        {
            get { return ResourceManager.GetString("String_Ribbon_CustomizeQA", resourceCulture); }
        }

        internal static string String_Ribbon_Maximize
        {
            get { return ResourceManager.GetString("String_Ribbon_Maximize", resourceCulture); }
        }

        internal static string String_Ribbon_Minimize
        {
            get { return ResourceManager.GetString("String_Ribbon_Minimize", resourceCulture); }
        }

        internal static string String_Ribbon_MinimizeRibbon
        {
            get { return ResourceManager.GetString("String_Ribbon_MinimizeRibbon", resourceCulture); }
        }

        internal static string String_Ribbon_RemoveFromQA
        {
            get { return ResourceManager.GetString("String_Ribbon_RemoveFromQA", resourceCulture); }
        }

        internal static string String_Ribbon_Restore
        {
            get { return ResourceManager.GetString("String_Ribbon_Restore", resourceCulture); }
        }

        internal static string String_Ribbon_ShowAboveRibbon
        {
            get { return ResourceManager.GetString("String_Ribbon_ShowAboveRibbon", resourceCulture); }
        }

        internal static string String_Ribbon_ShowBelowRibbon
        {
            get { return ResourceManager.GetString("String_Ribbon_ShowBelowRibbon", resourceCulture); }
        }

        internal static string String_RotationAngle
        {
            get { return ResourceManager.GetString("String_RotationAngle", resourceCulture); }
        }

        internal static string String_RtreeDescription
        {
            get { return ResourceManager.GetString("String_RtreeDescription", resourceCulture); }
        }

        internal static string String_SQLServer
        {
            get { return ResourceManager.GetString("String_SQLServer", resourceCulture); }
        }

        internal static string String_SQL_JoinItems
        {
            get { return ResourceManager.GetString("String_SQL_JoinItems", resourceCulture); }
        }

        internal static string String_Save
        {
            get { return ResourceManager.GetString("String_Save", resourceCulture); }
        }

        internal static string String_SaveAs
        {
            get { return ResourceManager.GetString("String_SaveAs", resourceCulture); }
        }

        internal static string String_SaveWorkspace
        {
            get { return ResourceManager.GetString("String_SaveWorkspace", resourceCulture); }
        }

        internal static string String_SaveWorkspacePrompt
        {
            get { return ResourceManager.GetString("String_SaveWorkspacePrompt", resourceCulture); }
        }

        internal static string String_SceneDelete
        {
            get { return ResourceManager.GetString("String_SceneDelete", resourceCulture); }
        }

        internal static string String_SceneDelete_Confirm
        {
            get { return ResourceManager.GetString("String_SceneDelete_Confirm", resourceCulture); }
        }

        internal static string String_SceneDelete_Confirm_Multi
        {
            get { return ResourceManager.GetString("String_SceneDelete_Confirm_Multi", resourceCulture); }
        }

        internal static string String_SceneDelete_Confirm_One
        {
            get { return ResourceManager.GetString("String_SceneDelete_Confirm_One", resourceCulture); }
        }

        internal static string String_Scene_MeasureAltitude
        {
            get { return ResourceManager.GetString("String_Scene_MeasureAltitude", resourceCulture); }
        }

        internal static string String_Scene_MeasureArea
        {
            get { return ResourceManager.GetString("String_Scene_MeasureArea", resourceCulture); }
        }

        internal static string String_Scene_MeasureDistance
        {
            get { return ResourceManager.GetString("String_Scene_MeasureDistance", resourceCulture); }
        }

        internal static string String_Scene_MeasureDistanceTotal
        {
            get { return ResourceManager.GetString("String_Scene_MeasureDistanceTotal", resourceCulture); }
        }

        internal static string String_Scene_UnKnownMeasureType
        {
            get { return ResourceManager.GetString("String_Scene_UnKnownMeasureType", resourceCulture); }
        }

        internal static string String_Separate
        {
            get { return ResourceManager.GetString("String_Separate", resourceCulture); }
        }

        internal static string String_ServerName_Empty
        {
            get { return ResourceManager.GetString("String_ServerName_Empty", resourceCulture); }
        }

        internal static string String_SetSpatialIndexControl_LabelType
        {
            get { return ResourceManager.GetString("String_SetSpatialIndexControl_LabelType", resourceCulture); }
        }

        internal static string String_SetStyleButton
        {
            get { return ResourceManager.GetString("String_SetStyleButton", resourceCulture); }
        }

        internal static string String_ShortCutEnd
        {
            get { return ResourceManager.GetString("String_ShortCutEnd", resourceCulture); }
        }

        internal static string String_ShortCutKeySplit
        {
            get { return ResourceManager.GetString("String_ShortCutKeySplit", resourceCulture); }
        }

        internal static string String_ShortCutStart
        {
            get { return ResourceManager.GetString("String_ShortCutStart", resourceCulture); }
        }

        internal static string String_ShortCutString_End
        {
            get { return ResourceManager.GetString("String_ShortCutString_End", resourceCulture); }
        }

        internal static string String_ShortCutString_Start
        {
            get { return ResourceManager.GetString("String_ShortCutString_Start", resourceCulture); }
        }

        internal static string String_ShortCut_Ctrl
        {
            get { return ResourceManager.GetString("String_ShortCut_Ctrl", resourceCulture); }
        }

        internal static string String_StringDrawing_ParamInvalid
        {
            get { return ResourceManager.GetString("String_StringDrawing_ParamInvalid", resourceCulture); }
        }

        internal static string String_Style
        {
            get { return ResourceManager.GetString("String_Style", resourceCulture); }
        }

        internal static string String_StyleTemplateRemove
        {
            get { return ResourceManager.GetString("String_StyleTemplateRemove", resourceCulture); }
        }

        internal static string String_SymbolGroup
        {
            get { return ResourceManager.GetString("String_SymbolGroup", resourceCulture); }
        }

        internal static string String_SymbolID_Format
        {
            get { return ResourceManager.GetString("String_SymbolID_Format", resourceCulture); }
        }

        internal static string String_SymbolName_Format
        {
            get { return ResourceManager.GetString("String_SymbolName_Format", resourceCulture); }
        }

        internal static string String_SymbolStyle
        {
            get { return ResourceManager.GetString("String_SymbolStyle", resourceCulture); }
        }

        internal static string String_SymbolStyleFillPicker_LabelBackColor
        {
            get { return ResourceManager.GetString("String_SymbolStyleFillPicker_LabelBackColor", resourceCulture); }
        }

        internal static string String_SymbolStyleFillPicker_LabelForeColor
        {
            get { return ResourceManager.GetString("String_SymbolStyleFillPicker_LabelForeColor", resourceCulture); }
        }

        internal static string String_SymbolStyleFillPicker_LabelGradientAngle
        {
            get { return ResourceManager.GetString("String_SymbolStyleFillPicker_LabelGradientAngle", resourceCulture); }
        }

        internal static string String_SymbolStyleFillPicker_LabelGradientMode
        {
            get { return ResourceManager.GetString("String_SymbolStyleFillPicker_LabelGradientMode", resourceCulture); }
        }

        internal static string String_SymbolStyleFillPicker_LabelGradientOffsetX
        {
            get { return ResourceManager.GetString("String_SymbolStyleFillPicker_LabelGradientOffsetX", resourceCulture); }
        }

        internal static string String_SymbolStyleFillPicker_LabelGradientOffsetY
        {
            get { return ResourceManager.GetString("String_SymbolStyleFillPicker_LabelGradientOffsetY", resourceCulture); }
        }

        internal static string String_SymbolStyleMarkerPicker_LabelMarkerAngle
        {
            get { return ResourceManager.GetString("String_SymbolStyleMarkerPicker_LabelMarkerAngle", resourceCulture); }
        }

        internal static string String_SymbolStyleMarkerPicker_LabelMarkerColer
        {
            get { return ResourceManager.GetString("String_SymbolStyleMarkerPicker_LabelMarkerColer", resourceCulture); }
        }

        internal static string String_SymbolStyleMarkerPicker_LabelMarkerSize
        {
            get { return ResourceManager.GetString("String_SymbolStyleMarkerPicker_LabelMarkerSize", resourceCulture); }
        }

        internal static string String_TabularFilterSelectAll
        {
            get { return ResourceManager.GetString("String_TabularFilterSelectAll", resourceCulture); }
        }

        internal static string String_TabularRemoveRow_Warning
        {
            get { return ResourceManager.GetString("String_TabularRemoveRow_Warning", resourceCulture); }
        }

        internal static string String_TabularRemoveRow_WarningTitle
        {
            get { return ResourceManager.GetString("String_TabularRemoveRow_WarningTitle", resourceCulture); }
        }

        internal static string String_TabularUpdataColumn_Message
        {
            get { return ResourceManager.GetString("String_TabularUpdataColumn_Message", resourceCulture); }
        }

        internal static string String_TemplateManager
        {
            get { return ResourceManager.GetString("String_TemplateManager", resourceCulture); }
        }

        internal static string String_TextStyle
        {
            get { return ResourceManager.GetString("String_TextStyle", resourceCulture); }
        }

        internal static string String_TextStyleTemplateTitle
        {
            get { return ResourceManager.GetString("String_TextStyleTemplateTitle", resourceCulture); }
        }

        internal static string String_ThemeGraphItemExpressionPicker_ButtonExpression
        {
            get { return ResourceManager.GetString("String_ThemeGraphItemExpressionPicker_ButtonExpression", resourceCulture); }
        }

        internal static string String_ThemeLabelMatrixImageItemProperty_CheckBoxOriginalSize
        {
            get { return ResourceManager.GetString("String_ThemeLabelMatrixImageItemProperty_CheckBoxOriginalSize", resourceCulture); }
        }

        internal static string String_ThemeStyle_Name_OfficeBlack
        {
            get { return ResourceManager.GetString("String_ThemeStyle_Name_OfficeBlack", resourceCulture); }
        }

        internal static string String_ThemeStyle_Name_OfficeBlue
        {
            get { return ResourceManager.GetString("String_ThemeStyle_Name_OfficeBlue", resourceCulture); }
        }

        internal static string String_ThemeStyle_Name_OfficeDarkGray
        {
            get { return ResourceManager.GetString("String_ThemeStyle_Name_OfficeDarkGray", resourceCulture); }
        }

        internal static string String_ThemeStyle_Name_OfficeSilver
        {
            get { return ResourceManager.GetString("String_ThemeStyle_Name_OfficeSilver", resourceCulture); }
        }

        internal static string String_ThemeStyle_Name_OfficeWhite
        {
            get { return ResourceManager.GetString("String_ThemeStyle_Name_OfficeWhite", resourceCulture); }
        }

        internal static string String_ThemeStyle_OfficeBlack
        {
            get { return ResourceManager.GetString("String_ThemeStyle_OfficeBlack", resourceCulture); }
        }

        internal static string String_ThemeStyle_OfficeBlue
        {
            get { return ResourceManager.GetString("String_ThemeStyle_OfficeBlue", resourceCulture); }
        }

        internal static string String_ThemeStyle_OfficeDarkGray
        {
            get { return ResourceManager.GetString("String_ThemeStyle_OfficeDarkGray", resourceCulture); }
        }

        internal static string String_ThemeStyle_OfficeSilver
        {
            get { return ResourceManager.GetString("String_ThemeStyle_OfficeSilver", resourceCulture); }
        }

        internal static string String_ThemeStyle_OfficeWhite
        {
            get { return ResourceManager.GetString("String_ThemeStyle_OfficeWhite", resourceCulture); }
        }

        internal static string String_ThemeTemplateFileTypeXML
        {
            get { return ResourceManager.GetString("String_ThemeTemplateFileTypeXML", resourceCulture); }
        }

        internal static string String_ThemeTemplateManager
        {
            get { return ResourceManager.GetString("String_ThemeTemplateManager", resourceCulture); }
        }

        internal static string String_Theme_ChildPart
        {
            get { return ResourceManager.GetString("String_Theme_ChildPart", resourceCulture); }
        }

        internal static string String_TileIndexDescription
        {
            get { return ResourceManager.GetString("String_TileIndexDescription", resourceCulture); }
        }

        internal static string String_TileIndex_ByBound
        {
            get { return ResourceManager.GetString("String_TileIndex_ByBound", resourceCulture); }
        }

        internal static string String_TileIndex_ByField
        {
            get { return ResourceManager.GetString("String_TileIndex_ByField", resourceCulture); }
        }

        internal static string String_Time_Days
        {
            get { return ResourceManager.GetString("String_Time_Days", resourceCulture); }
        }

        internal static string String_Time_Hours
        {
            get { return ResourceManager.GetString("String_Time_Hours", resourceCulture); }
        }

        internal static string String_Time_Minutes
        {
            get { return ResourceManager.GetString("String_Time_Minutes", resourceCulture); }
        }

        internal static string String_Time_Seconds
        {
            get { return ResourceManager.GetString("String_Time_Seconds", resourceCulture); }
        }

        internal static string String_Time_Type
        {
            get { return ResourceManager.GetString("String_Time_Type", resourceCulture); }
        }

        internal static string String_Toolkit_MultiLevelGrid
        {
            get { return ResourceManager.GetString("String_Toolkit_MultiLevelGrid", resourceCulture); }
        }

        internal static string String_Toolkit_NoneIndex
        {
            get { return ResourceManager.GetString("String_Toolkit_NoneIndex", resourceCulture); }
        }

        internal static string String_Toolkit_QTree
        {
            get { return ResourceManager.GetString("String_Toolkit_QTree", resourceCulture); }
        }

        internal static string String_Toolkit_RTree
        {
            get { return ResourceManager.GetString("String_Toolkit_RTree", resourceCulture); }
        }

        internal static string String_Toolkit_Tile
        {
            get { return ResourceManager.GetString("String_Toolkit_Tile", resourceCulture); }
        }

        internal static string String_Transparency
        {
            get { return ResourceManager.GetString("String_Transparency", resourceCulture); }
        }

        internal static string String_TreeNode_PropertyInfo
        {
            get { return ResourceManager.GetString("String_TreeNode_PropertyInfo", resourceCulture); }
        }

        internal static string String_TreeViewTemplate_FormatXML
        {
            get { return ResourceManager.GetString("String_TreeViewTemplate_FormatXML", resourceCulture); }
        }

        internal static string String_TreeViewTemplate_TreeNodeFoler
        {
            get { return ResourceManager.GetString("String_TreeViewTemplate_TreeNodeFoler", resourceCulture); }
        }

        internal static string String_TreeViewTemplate_TreeNodeXML
        {
            get { return ResourceManager.GetString("String_TreeViewTemplate_TreeNodeXML", resourceCulture); }
        }

        internal static string String_UGS_PASSWORD
        {
            get { return ResourceManager.GetString("String_UGS_PASSWORD", resourceCulture); }
        }

        internal static string String_UGS_PASSWORDError
        {
            get { return ResourceManager.GetString("String_UGS_PASSWORDError", resourceCulture); }
        }

        internal static string String_UniqueValue
        {
            get { return ResourceManager.GetString("String_UniqueValue", resourceCulture); }
        }

        internal static string String_Unknown
        {
            get { return ResourceManager.GetString("String_Unknown", resourceCulture); }
        }

        internal static string String_UserLogin_Error2001
        {
            get { return ResourceManager.GetString("String_UserLogin_Error2001", resourceCulture); }
        }

        internal static string String_UserLogin_Error2002
        {
            get { return ResourceManager.GetString("String_UserLogin_Error2002", resourceCulture); }
        }

        internal static string String_UserLogin_Error2028
        {
            get { return ResourceManager.GetString("String_UserLogin_Error2028", resourceCulture); }
        }

        internal static string String_UserLogin_Exception
        {
            get { return ResourceManager.GetString("String_UserLogin_Exception", resourceCulture); }
        }

        internal static string String_UserLogin_Success
        {
            get { return ResourceManager.GetString("String_UserLogin_Success", resourceCulture); }
        }

        internal static string String_UserManage_Visitor
        {
            get { return ResourceManager.GetString("String_UserManage_Visitor", resourceCulture); }
        }

        internal static string String_UserName_Empty
        {
            get { return ResourceManager.GetString("String_UserName_Empty", resourceCulture); }
        }

        internal static string String_VBExtension
        {
            get { return ResourceManager.GetString("String_VBExtension", resourceCulture); }
        }

        internal static string String_VerzGroup
        {
            get { return ResourceManager.GetString("String_VerzGroup", resourceCulture); }
        }

        internal static string String_VolumnUnit_Centimeter
        {
            get { return ResourceManager.GetString("String_VolumnUnit_Centimeter", resourceCulture); }
        }

        internal static string String_VolumnUnit_Decimeter
        {
            get { return ResourceManager.GetString("String_VolumnUnit_Decimeter", resourceCulture); }
        }

        internal static string String_VolumnUnit_Foot
        {
            get { return ResourceManager.GetString("String_VolumnUnit_Foot", resourceCulture); }
        }

        internal static string String_VolumnUnit_Inch
        {
            get { return ResourceManager.GetString("String_VolumnUnit_Inch", resourceCulture); }
        }

        internal static string String_VolumnUnit_Kilometer
        {
            get { return ResourceManager.GetString("String_VolumnUnit_Kilometer", resourceCulture); }
        }

        internal static string String_VolumnUnit_Meter
        {
            get { return ResourceManager.GetString("String_VolumnUnit_Meter", resourceCulture); }
        }

        internal static string String_VolumnUnit_Mile
        {
            get { return ResourceManager.GetString("String_VolumnUnit_Mile", resourceCulture); }
        }

        internal static string String_VolumnUnit_Millimeter
        {
            get { return ResourceManager.GetString("String_VolumnUnit_Millimeter", resourceCulture); }
        }

        internal static string String_VolumnUnit_Yard
        {
            get { return ResourceManager.GetString("String_VolumnUnit_Yard", resourceCulture); }
        }

        internal static string String_Waiting
        {
            get { return ResourceManager.GetString("String_Waiting", resourceCulture); }
        }

        internal static string String_WorkspaceFileName
        {
            get { return ResourceManager.GetString("String_WorkspaceFileName", resourceCulture); }
        }

        internal static string String_WorkspaceName_Empty
        {
            get { return ResourceManager.GetString("String_WorkspaceName_Empty", resourceCulture); }
        }

        internal static string String_WorkspaceNodeCaptionMaps
        {
            get { return ResourceManager.GetString("String_WorkspaceNodeCaptionMaps", resourceCulture); }
        }

        internal static string String_WorkspaceNodeCaptionScenes
        {
            get { return ResourceManager.GetString("String_WorkspaceNodeCaptionScenes", resourceCulture); }
        }

        internal static string String_WorkspaceNodeLayout
        {
            get { return ResourceManager.GetString("String_WorkspaceNodeLayout", resourceCulture); }
        }

        internal static string String_WorkspaceNodeMap
        {
            get { return ResourceManager.GetString("String_WorkspaceNodeMap", resourceCulture); }
        }

        internal static string String_WorkspaceNodeScene
        {
            get { return ResourceManager.GetString("String_WorkspaceNodeScene", resourceCulture); }
        }

        internal static string String_WorkspaceOpenOracle
        {
            get { return ResourceManager.GetString("String_WorkspaceOpenOracle", resourceCulture); }
        }

        internal static string String_WorkspaceOpenSQL
        {
            get { return ResourceManager.GetString("String_WorkspaceOpenSQL", resourceCulture); }
        }

        internal static string String_WorkspacePassword
        {
            get { return ResourceManager.GetString("String_WorkspacePassword", resourceCulture); }
        }

        internal static string String_WorkspacePasswordPrompt
        {
            get { return ResourceManager.GetString("String_WorkspacePasswordPrompt", resourceCulture); }
        }

        internal static string String_WorkspaceSaveAs
        {
            get { return ResourceManager.GetString("String_WorkspaceSaveAs", resourceCulture); }
        }

        internal static string String_WorkspaceSave_Confirm
        {
            get { return ResourceManager.GetString("String_WorkspaceSave_Confirm", resourceCulture); }
        }

        internal static string String_WorkspaceType_Default
        {
            get { return ResourceManager.GetString("String_WorkspaceType_Default", resourceCulture); }
        }

        internal static string String_WorkspaceType_File
        {
            get { return ResourceManager.GetString("String_WorkspaceType_File", resourceCulture); }
        }

        internal static string String_WorkspaceType_Oracle
        {
            get { return ResourceManager.GetString("String_WorkspaceType_Oracle", resourceCulture); }
        }

        internal static string String_WorkspaceType_SMW
        {
            get { return ResourceManager.GetString("String_WorkspaceType_SMW", resourceCulture); }
        }

        internal static string String_WorkspaceType_SMWU
        {
            get { return ResourceManager.GetString("String_WorkspaceType_SMWU", resourceCulture); }
        }

        internal static string String_WorkspaceType_SQL
        {
            get { return ResourceManager.GetString("String_WorkspaceType_SQL", resourceCulture); }
        }

        internal static string String_WorkspaceType_SXW
        {
            get { return ResourceManager.GetString("String_WorkspaceType_SXW", resourceCulture); }
        }

        internal static string String_WorkspaceType_SXWU
        {
            get { return ResourceManager.GetString("String_WorkspaceType_SXWU", resourceCulture); }
        }

        internal static string String_WorkspaceVersion_UGC60
        {
            get { return ResourceManager.GetString("String_WorkspaceVersion_UGC60", resourceCulture); }
        }

        internal static string String_WorkspaceVersion_UGC70
        {
            get { return ResourceManager.GetString("String_WorkspaceVersion_UGC70", resourceCulture); }
        }

        internal static string String_Wronglicensedata
        {
            get { return ResourceManager.GetString("String_Wronglicensedata", resourceCulture); }
        }

        internal static string String_XMLVersion
        {
            get { return ResourceManager.GetString("String_XMLVersion", resourceCulture); }
        }

        internal static string String_sdd
        {
            get { return ResourceManager.GetString("String_sdd", resourceCulture); }
        }

        internal static string String_toolStripButtonColor
        {
            get { return ResourceManager.GetString("String_toolStripButtonColor", resourceCulture); }
        }

        internal static string String_toolStripButtonVisible
        {
            get { return ResourceManager.GetString("String_toolStripButtonVisible", resourceCulture); }
        }

        internal static string String_toolStripButtonZoomIn
        {
            get { return ResourceManager.GetString("String_toolStripButtonZoomIn", resourceCulture); }
        }

        internal static string String_toolStripButtonZoomOut
        {
            get { return ResourceManager.GetString("String_toolStripButtonZoomOut", resourceCulture); }
        }

        internal static string String_udd
        {
            get { return ResourceManager.GetString("String_udd", resourceCulture); }
        }

        internal static string String_workspaceReadonly
        {
            get { return ResourceManager.GetString("String_workspaceReadonly", resourceCulture); }
        }

        internal static string String_workspaceReadonlyTitle
        {
            get { return ResourceManager.GetString("String_workspaceReadonlyTitle", resourceCulture); }
        }

        internal static string SuperMap_Desktop_Startup
        {
            get { return ResourceManager.GetString("SuperMap_Desktop_Startup", resourceCulture); }
        }

        internal static string String_FileSpliter
        {
            get { return ResourceManager.GetString("String_FileSpliter", resourceCulture); }
        }

        internal static string String_CsExtension
        {
            get { return ResourceManager.GetString("String_CsExtension", resourceCulture); }
        }

        internal static string String_DatasetMakeThemeUniqueFailed
        {
            get { return ResourceManager.GetString("String_DatasetMakeThemeUniqueFailed", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_DatasetTemplate
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_DatasetTemplate", resourceCulture); }
        }

        internal static string String_AddToCurrentMap
        {
            get { return ResourceManager.GetString("String_AddToCurrentMap", resourceCulture); }
        }

        internal static string String_AddToNewMap
        {
            get { return ResourceManager.GetString("String_AddToNewMap", resourceCulture); }
        }

        internal static string String_FilterStyleTemplate
        {
            get { return ResourceManager.GetString("String_FilterStyleTemplate", resourceCulture); }
        }

        internal static string String_Font_Song
        {
            get { return ResourceManager.GetString("String_Font_Song", resourceCulture); }
        }

        internal static string String_OpenFileDialogTitle_InputTemplet
        {
            get { return ResourceManager.GetString("String_OpenFileDialogTitle_InputTemplet", resourceCulture); }
        }

        internal static string String_SaveFileDialogTitle_OutputTemplet
        {
            get { return ResourceManager.GetString("String_SaveFileDialogTitle_OutputTemplet", resourceCulture); }
        }

        internal static string String_SelectionCount
        {
            get { return ResourceManager.GetString("String_SelectionCount", resourceCulture); }
        }

        internal static string String_ThemeImageType
        {
            get { return ResourceManager.GetString("String_ThemeImageType", resourceCulture); }
        }

        internal static string String_UserTemplet
        {
            get { return ResourceManager.GetString("String_UserTemplet", resourceCulture); }
        }

        internal static string String_WorkspaceNodeCaptionLayouts
        {
            get { return ResourceManager.GetString("String_WorkspaceNodeCaptionLayouts", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Layer_CAD
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Layer_CAD", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Layer_LineM
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Layer_LineM", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Layer_Net
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Layer_Net", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Layer_TextLayer
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Layer_TextLayer", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Layer_ThemeDotdensity
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Layer_ThemeDotdensity", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Layer_ThemeLabelUniform
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Layer_ThemeLabelUniform", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Layer_ThemeGraduated
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Layer_ThemeGraduated", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Layer_ThemeGraph
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Layer_ThemeGraph", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Layer_ThemeLabel
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Layer_ThemeLabel", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Layer_ThemeRange
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Layer_ThemeRange", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_Layer_ThemeUnique
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Layer_ThemeUnique", resourceCulture); }
        }

        internal static string String_AliasError
        {
            get { return ResourceManager.GetString("String_AliasError", resourceCulture); }
        }

        internal static string String_Control_CreateType
        {
            get { return ResourceManager.GetString("String_Control_CreateType", resourceCulture); }
        }

        internal static string String_Label_TemplateDataset
        {
            get { return ResourceManager.GetString("String_Label_TemplateDataset", resourceCulture); }
        }

        internal static string String_Label_TemplateDatasource
        {
            get { return ResourceManager.GetString("String_Label_TemplateDatasource", resourceCulture); }
        }

        internal static string String_Message_Failed
        {
            get { return ResourceManager.GetString("String_Message_Failed", resourceCulture); }
        }

        internal static string String_Message_Succeed
        {
            get { return ResourceManager.GetString("String_Message_Succeed", resourceCulture); }
        }

        internal static string String_UnAddToMap
        {
            get { return ResourceManager.GetString("String_UnAddToMap", resourceCulture); }
        }

        internal static string String_toolStripButtonAdvanced
        {
            get { return ResourceManager.GetString("String_toolStripButtonAdvanced", resourceCulture); }
        }

        internal static string String_ChangePassword
        {
            get { return ResourceManager.GetString("String_ChangePassword", resourceCulture); }
        }

        internal static string String_CheckBox_AutoConnect
        {
            get { return ResourceManager.GetString("String_CheckBox_AutoConnect", resourceCulture); }
        }

        internal static string String_ConnectFail
        {
            get { return ResourceManager.GetString("String_ConnectFail", resourceCulture); }
        }

        internal static string String_DataSource_ReadOnly
        {
            get { return ResourceManager.GetString("String_DataSource_ReadOnly", resourceCulture); }
        }

        internal static string String_ErrorProvider_DatasourceExisting
        {
            get { return ResourceManager.GetString("String_ErrorProvider_DatasourceExisting", resourceCulture); }
        }

        internal static string String_Label_Key
        {
            get { return ResourceManager.GetString("String_Label_Key", resourceCulture); }
        }

        internal static string String_OpenDatasource
        {
            get { return ResourceManager.GetString("String_OpenDatasource", resourceCulture); }
        }

        internal static string String_MessageBox_Help
        {
            get { return ResourceManager.GetString("String_MessageBox_Help", resourceCulture); }
        }

        internal static string String_themeUniqueMaxCount
        {
            get { return ResourceManager.GetString("String_themeUniqueMaxCount", resourceCulture); }
        }

        internal static string String_Customize_Title
        {
            get { return ResourceManager.GetString("String_Customize_Title", resourceCulture); }
        }


        internal static string String_Success
        {
            get { return ResourceManager.GetString("String_Success", resourceCulture); }
        }

        internal static string String_TechnicSupport_Link
        {
            get { return ResourceManager.GetString("String_TechnicSupport_Link", resourceCulture); }
        }

        internal static string String_LicenseTip
        {
            get { return ResourceManager.GetString("String_LicenseTip", resourceCulture); }
        }

        internal static string String_Label_TrialProductType
        {
            get { return ResourceManager.GetString("String_Label_TrialProductType", resourceCulture); }
        }

        internal static string String_Label_Contact
        {
            get { return ResourceManager.GetString("String_Label_Contact", resourceCulture); }
        }

        internal static string String_Label_Website
        {
            get { return ResourceManager.GetString("String_Label_Website", resourceCulture); }
        }

        internal static string String_AboutProduct
        {
            get { return ResourceManager.GetString("String_AboutProduct", resourceCulture); }
        }

        internal static string String_Copyright
        {
            get { return ResourceManager.GetString("String_Copyright", resourceCulture); }
        }

        internal static string String_Label_TechnicSupport
        {
            get { return ResourceManager.GetString("String_Label_TechnicSupport", resourceCulture); }
        }

        internal static string String_Button_BuyNow
        {
            get { return ResourceManager.GetString("String_Button_BuyNow", resourceCulture); }
        }

        internal static string String_Button_BuyLater
        {
            get { return ResourceManager.GetString("String_Button_BuyLater", resourceCulture); }
        }

        internal static string String_ProductName
        {
            get { return ResourceManager.GetString("String_ProductName", resourceCulture); }
        }

        internal static string String_Label_VersionCheck
        {
            get { return ResourceManager.GetString("String_Label_VersionCheck", resourceCulture); }
        }

        internal static string String_LinkLabel_ProductCenter
        {
            get { return ResourceManager.GetString("String_LinkLabel_ProductCenter", resourceCulture); }
        }
        internal static string String_Control_ResultData
        {
            get { return ResourceManager.GetString("String_Control_ResultData", resourceCulture); }
        }
        internal static string String_SrcData
        {
            get { return ResourceManager.GetString("String_SrcData", resourceCulture); }
        }
        internal static string String_NodeAnimation_Model_Male
        {
            get { return ResourceManager.GetString("String_NodeAnimation_Model_Male", resourceCulture); }
        }
        internal static string String_NodeAnimation_Model_Female
        {
            get { return ResourceManager.GetString("String_NodeAnimation_Model_Female", resourceCulture); }
        }
        internal static string String_NodeAnimation_Model_Car
        {
            get { return ResourceManager.GetString("String_NodeAnimation_Model_Car", resourceCulture); }
        }
            internal static System.Drawing.Icon Icon_FlatSceneWindow
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Icon_FlatSceneWindow", resourceCulture); }
        }
        internal static string String_MarkerScale
        {
            get { return ResourceManager.GetString("String_MarkerScale", resourceCulture); }
        }
        internal static string String_MarkerIcon
        {
            get { return ResourceManager.GetString("String_MarkerIcon", resourceCulture); }
        }
}
}
