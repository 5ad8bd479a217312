namespace SuperMap.Desktop.Properties
{
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class DataViewResources
    {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DataViewResources()
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("SuperMap.Desktop.Properties.DataViewResources", typeof(DataViewResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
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
        
        internal static System.Drawing.Bitmap Image_BaiduMap
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_BaiduMap", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_DB2
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_DB2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_DMPlus
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_DMPlus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_GoogleMaps
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_GoogleMaps", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_KingBase
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_KingBase", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_MySQL
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_MySQL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_OGC
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_OGC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_OpenStreetMaps
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_OpenStreetMaps", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_OraclePlus
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_OraclePlus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_OracleSpatial
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_OracleSpatial", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_PostgreSQL
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_PostgreSQL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_Property_ProjectionInfo
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Property_ProjectionInfo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_Property_ProjectionInfo_child
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Property_ProjectionInfo_child", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_Property_PropertyInfo
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Property_PropertyInfo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_Property_PropertyInfo_child
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Property_PropertyInfo_child", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_RemoveRow
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_RemoveRow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_REST
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_REST", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_SDE
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_SDE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_SQLPlus
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_SQLPlus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_Supermapcloud
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Supermapcloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_world
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_world", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string LabelDescription
        {
            get
            {
                return ResourceManager.GetString("LabelDescription", resourceCulture);
            }
        }
        
        internal static string String_Add
        {
            get
            {
                return ResourceManager.GetString("String_Add", resourceCulture);
            }
        }
        
        internal static string String_Add_A
        {
            get
            {
                return ResourceManager.GetString("String_Add_A", resourceCulture);
            }
        }
        
        internal static string String_AddButtonOpen_A
        {
            get
            {
                return ResourceManager.GetString("String_AddButtonOpen_A", resourceCulture);
            }
        }
        
        internal static string String_AddFieldFailed
        {
            get
            {
                return ResourceManager.GetString("String_AddFieldFailed", resourceCulture);
            }
        }
        
        internal static string String_AddOpenFormButton
        {
            get
            {
                return ResourceManager.GetString("String_AddOpenFormButton", resourceCulture);
            }
        }
        
        internal static string String_AddToCurMapWindow
        {
            get
            {
                return ResourceManager.GetString("String_AddToCurMapWindow", resourceCulture);
            }
        }
        
        internal static string String_AddToCurrentWindow_A
        {
            get
            {
                return ResourceManager.GetString("String_AddToCurrentWindow_A", resourceCulture);
            }
        }
        
        internal static string String_AddToLayerColumn
        {
            get
            {
                return ResourceManager.GetString("String_AddToLayerColumn", resourceCulture);
            }
        }
        
        internal static string String_AggregationFunctoin
        {
            get
            {
                return ResourceManager.GetString("String_AggregationFunctoin", resourceCulture);
            }
        }
        
        internal static string String_AllowNullObject
        {
            get
            {
                return ResourceManager.GetString("String_AllowNullObject", resourceCulture);
            }
        }
        
        internal static string String_AllSupportedDatasets
        {
            get
            {
                return ResourceManager.GetString("String_AllSupportedDatasets", resourceCulture);
            }
        }
        
        internal static string String_Apply_A
        {
            get
            {
                return ResourceManager.GetString("String_Apply_A", resourceCulture);
            }
        }
        
        internal static string String_ApplyPrjCoordSys
        {
            get
            {
                return ResourceManager.GetString("String_ApplyPrjCoordSys", resourceCulture);
            }
        }

        internal static string String_AppointDataset
        {
            get
            {
                return ResourceManager.GetString("String_AppointDataset", resourceCulture);
            }
        }

        internal static string String_ArcSDE
        {
            get
            {
                return ResourceManager.GetString("String_ArcSDE", resourceCulture);
            }
        }
        
        internal static string String_ArrangeDatasources_T
        {
            get
            {
                return ResourceManager.GetString("String_ArrangeDatasources_T", resourceCulture);
            }
        }
        
        internal static string String_Ascend_A
        {
            get
            {
                return ResourceManager.GetString("String_Ascend_A", resourceCulture);
            }
        }
        
        internal static string String_Auto
        {
            get
            {
                return ResourceManager.GetString("String_Auto", resourceCulture);
            }
        }
        
        internal static string String_AutoColseWhenCreateEnd
        {
            get
            {
                return ResourceManager.GetString("String_AutoColseWhenCreateEnd", resourceCulture);
            }
        }
        
        internal static string String_BackColor_D
        {
            get
            {
                return ResourceManager.GetString("String_BackColor_D", resourceCulture);
            }
        }
        
        internal static string String_BaiduMap
        {
            get
            {
                return ResourceManager.GetString("String_BaiduMap", resourceCulture);
            }
        }
        
        internal static string String_BaiduMapServer
        {
            get
            {
                return ResourceManager.GetString("String_BaiduMapServer", resourceCulture);
            }
        }
        
        internal static string String_BandIndex
        {
            get
            {
                return ResourceManager.GetString("String_BandIndex", resourceCulture);
            }
        }
        
        internal static string String_BandName
        {
            get
            {
                return ResourceManager.GetString("String_BandName", resourceCulture);
            }
        }
        
        internal static string String_BaseParameter
        {
            get
            {
                return ResourceManager.GetString("String_BaseParameter", resourceCulture);
            }
        }
        
        internal static string String_Brightness_B
        {
            get
            {
                return ResourceManager.GetString("String_Brightness_B", resourceCulture);
            }
        }
        
        internal static string String_BrowseProperty_W
        {
            get
            {
                return ResourceManager.GetString("String_BrowseProperty_W", resourceCulture);
            }
        }
        
        internal static string String_BuildSpatialIndex_Error
        {
            get
            {
                return ResourceManager.GetString("String_BuildSpatialIndex_Error", resourceCulture);
            }
        }
        
        internal static string String_Button_Cancel
        {
            get
            {
                return ResourceManager.GetString("String_Button_Cancel", resourceCulture);
            }
        }
        
        internal static string String_Button_Certain
        {
            get
            {
                return ResourceManager.GetString("String_Button_Certain", resourceCulture);
            }
        }
        
        internal static string String_Button_ClearSet
        {
            get
            {
                return ResourceManager.GetString("String_Button_ClearSet", resourceCulture);
            }
        }
        
        internal static string String_Button_CopyProjectionInfo_C
        {
            get
            {
                return ResourceManager.GetString("String_Button_CopyProjectionInfo_C", resourceCulture);
            }
        }
        
        internal static string String_Button_DefaultSet_Z
        {
            get
            {
                return ResourceManager.GetString("String_Button_DefaultSet_Z", resourceCulture);
            }
        }
        
        internal static string String_Button_DeleteField
        {
            get
            {
                return ResourceManager.GetString("String_Button_DeleteField", resourceCulture);
            }
        }
        
        internal static string String_Button_ModifyField
        {
            get
            {
                return ResourceManager.GetString("String_Button_ModifyField", resourceCulture);
            }
        }
        
        internal static string String_Button_OK
        {
            get
            {
                return ResourceManager.GetString("String_Button_OK", resourceCulture);
            }
        }
        
        internal static string String_Button_OutPutProjectionInfo_E
        {
            get
            {
                return ResourceManager.GetString("String_Button_OutPutProjectionInfo_E", resourceCulture);
            }
        }
        
        internal static string String_Button_ReSet
        {
            get
            {
                return ResourceManager.GetString("String_Button_ReSet", resourceCulture);
            }
        }
        
        internal static string String_Button_ReSetProjection_R
        {
            get
            {
                return ResourceManager.GetString("String_Button_ReSetProjection_R", resourceCulture);
            }
        }
        
        internal static string String_Button_Set
        {
            get
            {
                return ResourceManager.GetString("String_Button_Set", resourceCulture);
            }
        }
        
        internal static string String_ByCondition
        {
            get
            {
                return ResourceManager.GetString("String_ByCondition", resourceCulture);
            }
        }
        
        internal static string String_Cancel
        {
            get
            {
                return ResourceManager.GetString("String_Cancel", resourceCulture);
            }
        }
        
        internal static string String_CarryThrough
        {
            get
            {
                return ResourceManager.GetString("String_CarryThrough", resourceCulture);
            }
        }
        
        internal static string String_Centimeter
        {
            get
            {
                return ResourceManager.GetString("String_Centimeter", resourceCulture);
            }
        }
        
        internal static string String_ChangePassword_Error1
        {
            get
            {
                return ResourceManager.GetString("String_ChangePassword_Error1", resourceCulture);
            }
        }
        
        internal static string String_ChangePassword_Error2
        {
            get
            {
                return ResourceManager.GetString("String_ChangePassword_Error2", resourceCulture);
            }
        }
        
        internal static string String_ChangePassword_Success
        {
            get
            {
                return ResourceManager.GetString("String_ChangePassword_Success", resourceCulture);
            }
        }
        
        internal static string String_Charset_ANSI
        {
            get
            {
                return ResourceManager.GetString("String_Charset_ANSI", resourceCulture);
            }
        }
        
        internal static string String_Charset_Arabic
        {
            get
            {
                return ResourceManager.GetString("String_Charset_Arabic", resourceCulture);
            }
        }
        
        internal static string String_Charset_Baltic
        {
            get
            {
                return ResourceManager.GetString("String_Charset_Baltic", resourceCulture);
            }
        }
        
        internal static string String_Charset_ChineseBIG5
        {
            get
            {
                return ResourceManager.GetString("String_Charset_ChineseBIG5", resourceCulture);
            }
        }
        
        internal static string String_Charset_Cyrillic
        {
            get
            {
                return ResourceManager.GetString("String_Charset_Cyrillic", resourceCulture);
            }
        }
        
        internal static string String_Charset_Default
        {
            get
            {
                return ResourceManager.GetString("String_Charset_Default", resourceCulture);
            }
        }
        
        internal static string String_Charset_EastEurope
        {
            get
            {
                return ResourceManager.GetString("String_Charset_EastEurope", resourceCulture);
            }
        }
        
        internal static string String_Charset_GB18030
        {
            get
            {
                return ResourceManager.GetString("String_Charset_GB18030", resourceCulture);
            }
        }
        
        internal static string String_Charset_Greek
        {
            get
            {
                return ResourceManager.GetString("String_Charset_Greek", resourceCulture);
            }
        }
        
        internal static string String_Charset_Hangeul
        {
            get
            {
                return ResourceManager.GetString("String_Charset_Hangeul", resourceCulture);
            }
        }
        
        internal static string String_Charset_Hebrew
        {
            get
            {
                return ResourceManager.GetString("String_Charset_Hebrew", resourceCulture);
            }
        }
        
        internal static string String_Charset_Johab
        {
            get
            {
                return ResourceManager.GetString("String_Charset_Johab", resourceCulture);
            }
        }
        
        internal static string String_Charset_Korean
        {
            get
            {
                return ResourceManager.GetString("String_Charset_Korean", resourceCulture);
            }
        }
        
        internal static string String_Charset_MAC
        {
            get
            {
                return ResourceManager.GetString("String_Charset_MAC", resourceCulture);
            }
        }
        
        internal static string String_Charset_OEM
        {
            get
            {
                return ResourceManager.GetString("String_Charset_OEM", resourceCulture);
            }
        }
        
        internal static string String_Charset_Russian
        {
            get
            {
                return ResourceManager.GetString("String_Charset_Russian", resourceCulture);
            }
        }
        
        internal static string String_Charset_ShiftJIS
        {
            get
            {
                return ResourceManager.GetString("String_Charset_ShiftJIS", resourceCulture);
            }
        }
        
        internal static string String_Charset_Symbol
        {
            get
            {
                return ResourceManager.GetString("String_Charset_Symbol", resourceCulture);
            }
        }
        
        internal static string String_Charset_Thai
        {
            get
            {
                return ResourceManager.GetString("String_Charset_Thai", resourceCulture);
            }
        }
        
        internal static string String_Charset_Turkish
        {
            get
            {
                return ResourceManager.GetString("String_Charset_Turkish", resourceCulture);
            }
        }
        
        internal static string String_Charset_Unicode
        {
            get
            {
                return ResourceManager.GetString("String_Charset_Unicode", resourceCulture);
            }
        }
        
        internal static string String_Charset_UTF32
        {
            get
            {
                return ResourceManager.GetString("String_Charset_UTF32", resourceCulture);
            }
        }
        
        internal static string String_Charset_UTF7
        {
            get
            {
                return ResourceManager.GetString("String_Charset_UTF7", resourceCulture);
            }
        }
        
        internal static string String_Charset_UTF8
        {
            get
            {
                return ResourceManager.GetString("String_Charset_UTF8", resourceCulture);
            }
        }
        
        internal static string String_Charset_Vietnamese
        {
            get
            {
                return ResourceManager.GetString("String_Charset_Vietnamese", resourceCulture);
            }
        }
        
        internal static string String_Charset_Windows1252
        {
            get
            {
                return ResourceManager.GetString("String_Charset_Windows1252", resourceCulture);
            }
        }
        
        internal static string String_Charset_XIA5
        {
            get
            {
                return ResourceManager.GetString("String_Charset_XIA5", resourceCulture);
            }
        }
        
        internal static string String_Charset_XIA5German
        {
            get
            {
                return ResourceManager.GetString("String_Charset_XIA5German", resourceCulture);
            }
        }
        
        internal static string String_Charset_XIA5Norwegian
        {
            get
            {
                return ResourceManager.GetString("String_Charset_XIA5Norwegian", resourceCulture);
            }
        }
        
        internal static string String_Charset_XIA5Swedish
        {
            get
            {
                return ResourceManager.GetString("String_Charset_XIA5Swedish", resourceCulture);
            }
        }
        
        internal static string String_CheckBox_AutoConnect
        {
            get
            {
                return ResourceManager.GetString("String_CheckBox_AutoConnect", resourceCulture);
            }
        }
        
        internal static string String_CheckBox_DisplayDeleteWarning
        {
            get
            {
                return ResourceManager.GetString("String_CheckBox_DisplayDeleteWarning", resourceCulture);
            }
        }
        
        internal static string String_CheckBox_File_BMP
        {
            get
            {
                return ResourceManager.GetString("String_CheckBox_File_BMP", resourceCulture);
            }
        }
        
        internal static string String_CheckBox_File_GIF
        {
            get
            {
                return ResourceManager.GetString("String_CheckBox_File_GIF", resourceCulture);
            }
        }
        
        internal static string String_CheckBox_File_IMG
        {
            get
            {
                return ResourceManager.GetString("String_CheckBox_File_IMG", resourceCulture);
            }
        }
        
        internal static string String_CheckBox_File_JPEG
        {
            get
            {
                return ResourceManager.GetString("String_CheckBox_File_JPEG", resourceCulture);
            }
        }
        
        internal static string String_CheckBox_File_PNG
        {
            get
            {
                return ResourceManager.GetString("String_CheckBox_File_PNG", resourceCulture);
            }
        }
        
        internal static string String_CheckBox_File_SIT
        {
            get
            {
                return ResourceManager.GetString("String_CheckBox_File_SIT", resourceCulture);
            }
        }
        
        internal static string String_CheckBox_File_TIFF
        {
            get
            {
                return ResourceManager.GetString("String_CheckBox_File_TIFF", resourceCulture);
            }
        }
        
        internal static string String_CheckBox_ReadOnly_J
        {
            get
            {
                return ResourceManager.GetString("String_CheckBox_ReadOnly_J", resourceCulture);
            }
        }
        
        internal static string String_CheckBox_SearchSubDirectories
        {
            get
            {
                return ResourceManager.GetString("String_CheckBox_SearchSubDirectories", resourceCulture);
            }
        }
        
        internal static string String_ChoiceWorkspace
        {
            get
            {
                return ResourceManager.GetString("String_ChoiceWorkspace", resourceCulture);
            }
        }
        
        internal static string String_ChoseLinkTable
        {
            get
            {
                return ResourceManager.GetString("String_ChoseLinkTable", resourceCulture);
            }
        }
        
        internal static string String_Clear
        {
            get
            {
                return ResourceManager.GetString("String_Clear", resourceCulture);
            }
        }
        
        internal static string string_CloseCurrentDatasetMessage
        {
            get
            {
                return ResourceManager.GetString("string_CloseCurrentDatasetMessage", resourceCulture);
            }
        }
        
        internal static string String_CloseDataset_L
        {
            get
            {
                return ResourceManager.GetString("String_CloseDataset_L", resourceCulture);
            }
        }
        
        internal static string String_CloseDatasource_M
        {
            get
            {
                return ResourceManager.GetString("String_CloseDatasource_M", resourceCulture);
            }
        }
        
        internal static string String_CloseWorkspace_C
        {
            get
            {
                return ResourceManager.GetString("String_CloseWorkspace_C", resourceCulture);
            }
        }
        
        internal static string String_Code_C
        {
            get
            {
                return ResourceManager.GetString("String_Code_C", resourceCulture);
            }
        }
        
        internal static string String_CodeColumn
        {
            get
            {
                return ResourceManager.GetString("String_CodeColumn", resourceCulture);
            }
        }
        
        internal static string String_CodingMode_C
        {
            get
            {
                return ResourceManager.GetString("String_CodingMode_C", resourceCulture);
            }
        }
        
        internal static string String_CodingMode_O
        {
            get
            {
                return ResourceManager.GetString("String_CodingMode_O", resourceCulture);
            }
        }
        
        internal static string String_CodingModeColumn
        {
            get
            {
                return ResourceManager.GetString("String_CodingModeColumn", resourceCulture);
            }
        }
        
        internal static string String_Colon
        {
            get
            {
                return ResourceManager.GetString("String_Colon", resourceCulture);
            }
        }
        
        internal static string String_ColorTable_O
        {
            get
            {
                return ResourceManager.GetString("String_ColorTable_O", resourceCulture);
            }
        }
        
        internal static string String_ColorTolerance_R
        {
            get
            {
                return ResourceManager.GetString("String_ColorTolerance_R", resourceCulture);
            }
        }
        
        internal static string String_ColumnCount_L
        {
            get
            {
                return ResourceManager.GetString("String_ColumnCount_L", resourceCulture);
            }
        }
        
        internal static string String_Comma
        {
            get
            {
                return ResourceManager.GetString("String_Comma", resourceCulture);
            }
        }
        
        internal static string String_CommonFunction
        {
            get
            {
                return ResourceManager.GetString("String_CommonFunction", resourceCulture);
            }
        }
        
        internal static string String_CommonOperator
        {
            get
            {
                return ResourceManager.GetString("String_CommonOperator", resourceCulture);
            }
        }
        
        internal static string String_CompactDatasourceTip
        {
            get
            {
                return ResourceManager.GetString("String_CompactDatasourceTip", resourceCulture);
            }
        }
        
        internal static string String_CompositFields_R
        {
            get
            {
                return ResourceManager.GetString("String_CompositFields_R", resourceCulture);
            }
        }
        
        internal static string String_ConnectFail
        {
            get
            {
                return ResourceManager.GetString("String_ConnectFail", resourceCulture);
            }
        }
        
        internal static string String_Contrast_C
        {
            get
            {
                return ResourceManager.GetString("String_Contrast_C", resourceCulture);
            }
        }
        
        internal static string String_CoordinateName_S
        {
            get
            {
                return ResourceManager.GetString("String_CoordinateName_S", resourceCulture);
            }
        }
        
        internal static string String_CoordSysTrans_Failed1
        {
            get
            {
                return ResourceManager.GetString("String_CoordSysTrans_Failed1", resourceCulture);
            }
        }
        
        internal static string String_CoordUnit
        {
            get
            {
                return ResourceManager.GetString("String_CoordUnit", resourceCulture);
            }
        }
        
        internal static string String_CopyPrjInfo_Failed
        {
            get
            {
                return ResourceManager.GetString("String_CopyPrjInfo_Failed", resourceCulture);
            }
        }
        
        internal static string String_CopyTo_T
        {
            get
            {
                return ResourceManager.GetString("String_CopyTo_T", resourceCulture);
            }
        }
        
        internal static string String_CorrelationParameter
        {
            get
            {
                return ResourceManager.GetString("String_CorrelationParameter", resourceCulture);
            }
        }
        
        internal static string String_Count_UnEqual
        {
            get
            {
                return ResourceManager.GetString("String_Count_UnEqual", resourceCulture);
            }
        }
        
        internal static string String_CreateDatasetSpatialIndex
        {
            get
            {
                return ResourceManager.GetString("String_CreateDatasetSpatialIndex", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionCoordSysTranslator_ReadOnlyDatasetError
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionCoordSysTranslator_ReadOnlyDatasetError", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionCoordSysTranslator_ReadOnlyDatasourceError
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionCoordSysTranslator_ReadOnlyDatasourceError", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_CloseDatasources
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_CloseDatasources", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_CloseWorkspace
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_CloseWorkspace", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_DatasetSortCreateIndex
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_DatasetSortCreateIndex", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_DatasourceClose
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_DatasourceClose", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_DatasourceReconnect
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_DatasourceReconnect", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_DatasourceRefresh
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_DatasourceRefresh", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_DatasourceRename
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_DatasourceRename", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_DatasourceSortOpenIndex
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_DatasourceSortOpenIndex", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_DatasourceSortType
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_DatasourceSortType", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_DatasourceSpatialIndex
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_DatasourceSpatialIndex", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_DB2
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_DB2", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_DMplus
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_DMplus", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_OpenDB2
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_OpenDB2", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_OpenDMplus
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_OpenDMplus", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_OpenFileDatasource
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_OpenFileDatasource", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_OpenGMap
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_OpenGMap", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_OpenKingBase
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_OpenKingBase", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_OpenOGC
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_OpenOGC", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_OpenOracle
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_OpenOracle", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_OpenPGSQL
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_OpenPGSQL", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_OpenSQL
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_OpenSQL", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_OpenSuperMapCloud
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_OpenSuperMapCloud", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_Oracle
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_Oracle", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_Property
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_Property", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_Rename
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_Rename", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_SaveAsWorkspace
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_SaveAsWorkspace", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_SaveWorkspace
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_SaveWorkspace", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_SQLServer
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_SQLServer", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_SXWOrSMW
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_SXWOrSMW", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionMenuItem_WorkspaceProperty
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionMenuItem_WorkspaceProperty", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionSetProjection_DatasetOriPrjNull
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionSetProjection_DatasetOriPrjNull", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionSetProjection_DatasourceOriPrjNull
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionSetProjection_DatasourceOriPrjNull", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionSetProjection_ReadOnlyDatasetError
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionSetProjection_ReadOnlyDatasetError", resourceCulture);
            }
        }
        
        internal static string String_CtrlActionSetProjection_ReadOnlyDatasourceError
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionSetProjection_ReadOnlyDatasourceError", resourceCulture);
            }
        }
        
        internal static string String_DatabaseCode_P
        {
            get
            {
                return ResourceManager.GetString("String_DatabaseCode_P", resourceCulture);
            }
        }
        
        internal static string String_DatabaseName_D
        {
            get
            {
                return ResourceManager.GetString("String_DatabaseName_D", resourceCulture);
            }
        }
        
        internal static string String_DataCompress_A
        {
            get
            {
                return ResourceManager.GetString("String_DataCompress_A", resourceCulture);
            }
        }
        
        internal static string String_DataGridViewColumn_Alias
        {
            get
            {
                return ResourceManager.GetString("String_DataGridViewColumn_Alias", resourceCulture);
            }
        }
        
        internal static string String_DataGridViewColumn_DatasetType
        {
            get
            {
                return ResourceManager.GetString("String_DataGridViewColumn_DatasetType", resourceCulture);
            }
        }
        
        internal static string String_DataGridViewColumn_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("String_DataGridViewColumn_DefaultValue", resourceCulture);
            }
        }
        
        internal static string String_DataGridViewColumn_FieldType
        {
            get
            {
                return ResourceManager.GetString("String_DataGridViewColumn_FieldType", resourceCulture);
            }
        }
        
        internal static string String_DataGridViewColumn_Length
        {
            get
            {
                return ResourceManager.GetString("String_DataGridViewColumn_Length", resourceCulture);
            }
        }
        
        internal static string String_DataGridViewColumn_MustWrite
        {
            get
            {
                return ResourceManager.GetString("String_DataGridViewColumn_MustWrite", resourceCulture);
            }
        }
        
        internal static string String_DataGridViewColumn_Name
        {
            get
            {
                return ResourceManager.GetString("String_DataGridViewColumn_Name", resourceCulture);
            }
        }
        
        internal static string String_DataGridViewColumn_SerialNumber
        {
            get
            {
                return ResourceManager.GetString("String_DataGridViewColumn_SerialNumber", resourceCulture);
            }
        }
        
        internal static string String_DataGridViewColumn_Status
        {
            get
            {
                return ResourceManager.GetString("String_DataGridViewColumn_Status", resourceCulture);
            }
        }
        
        internal static string String_Dataset_Column
        {
            get
            {
                return ResourceManager.GetString("String_Dataset_Column", resourceCulture);
            }
        }
        
        internal static string String_Dataset_E
        {
            get
            {
                return ResourceManager.GetString("String_Dataset_E", resourceCulture);
            }
        }
        
        internal static string String_Dataset_Field
        {
            get
            {
                return ResourceManager.GetString("String_Dataset_Field", resourceCulture);
            }
        }
        
        internal static string String_Dataset_HasPyramid
        {
            get
            {
                return ResourceManager.GetString("String_Dataset_HasPyramid", resourceCulture);
            }
        }
        
        internal static string String_Dataset_MaxValue
        {
            get
            {
                return ResourceManager.GetString("String_Dataset_MaxValue", resourceCulture);
            }
        }
        
        internal static string String_Dataset_MinValue
        {
            get
            {
                return ResourceManager.GetString("String_Dataset_MinValue", resourceCulture);
            }
        }
        
        internal static string String_Dataset_NoValue
        {
            get
            {
                return ResourceManager.GetString("String_Dataset_NoValue", resourceCulture);
            }
        }
        
        internal static string String_Dataset_PixFormat
        {
            get
            {
                return ResourceManager.GetString("String_Dataset_PixFormat", resourceCulture);
            }
        }
        
        internal static string String_Dataset_PrjCoordSysSetResult
        {
            get
            {
                return ResourceManager.GetString("String_Dataset_PrjCoordSysSetResult", resourceCulture);
            }
        }
        
        internal static string String_Dataset_Row
        {
            get
            {
                return ResourceManager.GetString("String_Dataset_Row", resourceCulture);
            }
        }
        
        internal static string String_Dataset_T
        {
            get
            {
                return ResourceManager.GetString("String_Dataset_T", resourceCulture);
            }
        }
        
        internal static string String_Dataset_TopologyTolerance
        {
            get
            {
                return ResourceManager.GetString("String_Dataset_TopologyTolerance", resourceCulture);
            }
        }
        
        internal static string String_DatasetField_F
        {
            get
            {
                return ResourceManager.GetString("String_DatasetField_F", resourceCulture);
            }
        }
        
        internal static string String_DatasetGrid
        {
            get
            {
                return ResourceManager.GetString("String_DatasetGrid", resourceCulture);
            }
        }
        
        internal static string String_DatasetGridProperties
        {
            get
            {
                return ResourceManager.GetString("String_DatasetGridProperties", resourceCulture);
            }
        }
        
        internal static string String_DatasetGridPropertyControl_GroupBoxExtremum
        {
            get
            {
                return ResourceManager.GetString("String_DatasetGridPropertyControl_GroupBoxExtremum", resourceCulture);
            }
        }
        
        internal static string String_DatasetGridPropertyControl_GroupBoxImageProperty
        {
            get
            {
                return ResourceManager.GetString("String_DatasetGridPropertyControl_GroupBoxImageProperty", resourceCulture);
            }
        }
        
        internal static string String_DatasetGridPropertyControl_GroupBoxOther
        {
            get
            {
                return ResourceManager.GetString("String_DatasetGridPropertyControl_GroupBoxOther", resourceCulture);
            }
        }
        
        internal static string String_DatasetGridPropertyControl_LabelClipRegion
        {
            get
            {
                return ResourceManager.GetString("String_DatasetGridPropertyControl_LabelClipRegion", resourceCulture);
            }
        }
        
        internal static string String_DatasetGridPropertyControl_LabelHasPyramid
        {
            get
            {
                return ResourceManager.GetString("String_DatasetGridPropertyControl_LabelHasPyramid", resourceCulture);
            }
        }
        
        internal static string String_DatasetGridPropertyControl_LabelHeight
        {
            get
            {
                return ResourceManager.GetString("String_DatasetGridPropertyControl_LabelHeight", resourceCulture);
            }
        }
        
        internal static string String_DatasetGridPropertyControl_LabelMaxValue
        {
            get
            {
                return ResourceManager.GetString("String_DatasetGridPropertyControl_LabelMaxValue", resourceCulture);
            }
        }
        
        internal static string String_DatasetGridPropertyControl_LabelMinValue
        {
            get
            {
                return ResourceManager.GetString("String_DatasetGridPropertyControl_LabelMinValue", resourceCulture);
            }
        }
        
        internal static string String_DatasetGridPropertyControl_LabelNoValue
        {
            get
            {
                return ResourceManager.GetString("String_DatasetGridPropertyControl_LabelNoValue", resourceCulture);
            }
        }
        
        internal static string String_DatasetGridPropertyControl_LabelPixelFormat
        {
            get
            {
                return ResourceManager.GetString("String_DatasetGridPropertyControl_LabelPixelFormat", resourceCulture);
            }
        }
        
        internal static string String_DatasetGridPropertyControl_LabelWidth
        {
            get
            {
                return ResourceManager.GetString("String_DatasetGridPropertyControl_LabelWidth", resourceCulture);
            }
        }
        
        internal static string String_DatasetGridPropertyControl_LabelXPixelFormat
        {
            get
            {
                return ResourceManager.GetString("String_DatasetGridPropertyControl_LabelXPixelFormat", resourceCulture);
            }
        }
        
        internal static string String_DatasetGridPropertyControl_LabelYPixelFormat
        {
            get
            {
                return ResourceManager.GetString("String_DatasetGridPropertyControl_LabelYPixelFormat", resourceCulture);
            }
        }
        
        internal static string String_DatasetImage
        {
            get
            {
                return ResourceManager.GetString("String_DatasetImage", resourceCulture);
            }
        }
        
        internal static string String_DatasetImagePropertyControl_ButtonBandInfo
        {
            get
            {
                return ResourceManager.GetString("String_DatasetImagePropertyControl_ButtonBandInfo", resourceCulture);
            }
        }
        
        internal static string String_DatasetImagePropertyControl_GroupBoxBand
        {
            get
            {
                return ResourceManager.GetString("String_DatasetImagePropertyControl_GroupBoxBand", resourceCulture);
            }
        }
        
        internal static string String_DatasetImagePropertyControl_GroupBoxImageProperty
        {
            get
            {
                return ResourceManager.GetString("String_DatasetImagePropertyControl_GroupBoxImageProperty", resourceCulture);
            }
        }
        
        internal static string String_DatasetImagePropertyControl_LabelBandCount
        {
            get
            {
                return ResourceManager.GetString("String_DatasetImagePropertyControl_LabelBandCount", resourceCulture);
            }
        }
        
        internal static string String_DatasetImagePropertyControl_LabelBandCurrent
        {
            get
            {
                return ResourceManager.GetString("String_DatasetImagePropertyControl_LabelBandCurrent", resourceCulture);
            }
        }
        
        internal static string String_DatasetImagePropertyControl_LabelBandInfo
        {
            get
            {
                return ResourceManager.GetString("String_DatasetImagePropertyControl_LabelBandInfo", resourceCulture);
            }
        }
        
        internal static string String_DatasetImagePropertyControl_LabelClipRegion
        {
            get
            {
                return ResourceManager.GetString("String_DatasetImagePropertyControl_LabelClipRegion", resourceCulture);
            }
        }
        
        internal static string String_DatasetImagePropertyControl_LabelHasPyramid
        {
            get
            {
                return ResourceManager.GetString("String_DatasetImagePropertyControl_LabelHasPyramid", resourceCulture);
            }
        }
        
        internal static string String_DatasetImagePropertyControl_LabelHeight
        {
            get
            {
                return ResourceManager.GetString("String_DatasetImagePropertyControl_LabelHeight", resourceCulture);
            }
        }
        
        internal static string String_DatasetImagePropertyControl_LabelMultiBand
        {
            get
            {
                return ResourceManager.GetString("String_DatasetImagePropertyControl_LabelMultiBand", resourceCulture);
            }
        }
        
        internal static string String_DatasetImagePropertyControl_LabelPixelFormat
        {
            get
            {
                return ResourceManager.GetString("String_DatasetImagePropertyControl_LabelPixelFormat", resourceCulture);
            }
        }
        
        internal static string String_DatasetImagePropertyControl_LabelWidth
        {
            get
            {
                return ResourceManager.GetString("String_DatasetImagePropertyControl_LabelWidth", resourceCulture);
            }
        }
        
        internal static string String_DatasetImagePropertyControl_LabelXPixelFormat
        {
            get
            {
                return ResourceManager.GetString("String_DatasetImagePropertyControl_LabelXPixelFormat", resourceCulture);
            }
        }
        
        internal static string String_DatasetImagePropertyControl_LabelYPixelFormat
        {
            get
            {
                return ResourceManager.GetString("String_DatasetImagePropertyControl_LabelYPixelFormat", resourceCulture);
            }
        }
        
        internal static string String_DatasetImagePropertyMultiBandInfo_BandIndex
        {
            get
            {
                return ResourceManager.GetString("String_DatasetImagePropertyMultiBandInfo_BandIndex", resourceCulture);
            }
        }
        
        internal static string String_DatasetImagePropertyMultiBandInfo_BandName
        {
            get
            {
                return ResourceManager.GetString("String_DatasetImagePropertyMultiBandInfo_BandName", resourceCulture);
            }
        }
        
        internal static string String_DatasetImagePropertyMultiBandInfo_PixelFormat
        {
            get
            {
                return ResourceManager.GetString("String_DatasetImagePropertyMultiBandInfo_PixelFormat", resourceCulture);
            }
        }
        
        internal static string String_DatasetLink
        {
            get
            {
                return ResourceManager.GetString("String_DatasetLink", resourceCulture);
            }
        }
        
        internal static string String_DatasetNameColumn
        {
            get
            {
                return ResourceManager.GetString("String_DatasetNameColumn", resourceCulture);
            }
        }
        
        internal static string String_DatasetPropertyControl_GroupBoxDatasetBounds
        {
            get
            {
                return ResourceManager.GetString("String_DatasetPropertyControl_GroupBoxDatasetBounds", resourceCulture);
            }
        }
        
        internal static string String_DatasetPropertyControl_GroupBoxDatasetInfo
        {
            get
            {
                return ResourceManager.GetString("String_DatasetPropertyControl_GroupBoxDatasetInfo", resourceCulture);
            }
        }
        
        internal static string String_DatasetPropertyControl_GroupBoxDescription
        {
            get
            {
                return ResourceManager.GetString("String_DatasetPropertyControl_GroupBoxDescription", resourceCulture);
            }
        }
        
        internal static string String_DatasetPropertyControl_LabelBottom
        {
            get
            {
                return ResourceManager.GetString("String_DatasetPropertyControl_LabelBottom", resourceCulture);
            }
        }
        
        internal static string String_DatasetPropertyControl_LabelDatasetName
        {
            get
            {
                return ResourceManager.GetString("String_DatasetPropertyControl_LabelDatasetName", resourceCulture);
            }
        }
        
        internal static string String_DatasetPropertyControl_LabelDatasetType
        {
            get
            {
                return ResourceManager.GetString("String_DatasetPropertyControl_LabelDatasetType", resourceCulture);
            }
        }
        
        internal static string String_DatasetPropertyControl_LabelDescription
        {
            get
            {
                return ResourceManager.GetString("String_DatasetPropertyControl_LabelDescription", resourceCulture);
            }
        }
        
        internal static string String_DatasetPropertyControl_LabelEncodeType
        {
            get
            {
                return ResourceManager.GetString("String_DatasetPropertyControl_LabelEncodeType", resourceCulture);
            }
        }
        
        internal static string String_DatasetPropertyControl_LabelLeft
        {
            get
            {
                return ResourceManager.GetString("String_DatasetPropertyControl_LabelLeft", resourceCulture);
            }
        }
        
        internal static string String_DatasetPropertyControl_LabelRight
        {
            get
            {
                return ResourceManager.GetString("String_DatasetPropertyControl_LabelRight", resourceCulture);
            }
        }
        
        internal static string String_DatasetPropertyControl_LabelTableName
        {
            get
            {
                return ResourceManager.GetString("String_DatasetPropertyControl_LabelTableName", resourceCulture);
            }
        }
        
        internal static string String_DatasetPropertyControl_LabelTop
        {
            get
            {
                return ResourceManager.GetString("String_DatasetPropertyControl_LabelTop", resourceCulture);
            }
        }
        
        internal static string String_DatasetRename_DatasourceReadOnly
        {
            get
            {
                return ResourceManager.GetString("String_DatasetRename_DatasourceReadOnly", resourceCulture);
            }
        }
        
        internal static string String_DatasetRename_ReadOnly
        {
            get
            {
                return ResourceManager.GetString("String_DatasetRename_ReadOnly", resourceCulture);
            }
        }
        
        internal static string String_DatasetRename_Succeed
        {
            get
            {
                return ResourceManager.GetString("String_DatasetRename_Succeed", resourceCulture);
            }
        }
        
        internal static string String_DatasetTopology
        {
            get
            {
                return ResourceManager.GetString("String_DatasetTopology", resourceCulture);
            }
        }
        
        internal static string String_DatasetType_Cad
        {
            get
            {
                return ResourceManager.GetString("String_DatasetType_Cad", resourceCulture);
            }
        }
        
        internal static string String_DatasetType_Chart
        {
            get
            {
                return ResourceManager.GetString("String_DatasetType_Chart", resourceCulture);
            }
        }
        
        internal static string String_DatasetType_Grid
        {
            get
            {
                return ResourceManager.GetString("String_DatasetType_Grid", resourceCulture);
            }
        }
        
        internal static string String_DatasetType_Image
        {
            get
            {
                return ResourceManager.GetString("String_DatasetType_Image", resourceCulture);
            }
        }

        internal static string String_DatasetType_Line
        {
            get
            {
                return ResourceManager.GetString("String_DatasetType_Line", resourceCulture);
            }
        }
        
        internal static string String_DatasetType_Line3D
        {
            get
            {
                return ResourceManager.GetString("String_DatasetType_Line3D", resourceCulture);
            }
        }
        
        internal static string String_DatasetType_LinkTable
        {
            get
            {
                return ResourceManager.GetString("String_DatasetType_LinkTable", resourceCulture);
            }
        }
        
        internal static string String_DatasetType_Network
        {
            get
            {
                return ResourceManager.GetString("String_DatasetType_Network", resourceCulture);
            }
        }
        
        internal static string String_DatasetType_Point
        {
            get
            {
                return ResourceManager.GetString("String_DatasetType_Point", resourceCulture);
            }
        }
        
        internal static string String_DatasetType_Point3D
        {
            get
            {
                return ResourceManager.GetString("String_DatasetType_Point3D", resourceCulture);
            }
        }
        
        internal static string String_DatasetType_Region
        {
            get
            {
                return ResourceManager.GetString("String_DatasetType_Region", resourceCulture);
            }
        }
        
        internal static string String_DatasetType_Region3D
        {
            get
            {
                return ResourceManager.GetString("String_DatasetType_Region3D", resourceCulture);
            }
        }
        
        internal static string String_DatasetType_RelationShip
        {
            get
            {
                return ResourceManager.GetString("String_DatasetType_RelationShip", resourceCulture);
            }
        }
        
        internal static string String_DatasetType_Router
        {
            get
            {
                return ResourceManager.GetString("String_DatasetType_Router", resourceCulture);
            }
        }
        
        internal static string String_DatasetType_Tabular
        {
            get
            {
                return ResourceManager.GetString("String_DatasetType_Tabular", resourceCulture);
            }
        }
        
        internal static string String_DatasetType_Text
        {
            get
            {
                return ResourceManager.GetString("String_DatasetType_Text", resourceCulture);
            }
        }
        
        internal static string String_DatasetType_Topology
        {
            get
            {
                return ResourceManager.GetString("String_DatasetType_Topology", resourceCulture);
            }
        }
        
        internal static string String_DatasetType_WCS
        {
            get
            {
                return ResourceManager.GetString("String_DatasetType_WCS", resourceCulture);
            }
        }
        
        internal static string String_DatasetType_WMS
        {
            get
            {
                return ResourceManager.GetString("String_DatasetType_WMS", resourceCulture);
            }
        }
        
        internal static string String_DatasetVector
        {
            get
            {
                return ResourceManager.GetString("String_DatasetVector", resourceCulture);
            }
        }
        
        internal static string String_DatasetVectorPropertyControl_CacheNotExist
        {
            get
            {
                return ResourceManager.GetString("String_DatasetVectorPropertyControl_CacheNotExist", resourceCulture);
            }
        }
        
        internal static string String_DatasetVectorPropertyControl_CheckBoxFileCache
        {
            get
            {
                return ResourceManager.GetString("String_DatasetVectorPropertyControl_CheckBoxFileCache", resourceCulture);
            }
        }
        
        internal static string String_DatasetVectorPropertyControl_CheckBoxReadOnly
        {
            get
            {
                return ResourceManager.GetString("String_DatasetVectorPropertyControl_CheckBoxReadOnly", resourceCulture);
            }
        }
        
        internal static string String_DatasetVectorPropertyControl_ClearCache_Failed
        {
            get
            {
                return ResourceManager.GetString("String_DatasetVectorPropertyControl_ClearCache_Failed", resourceCulture);
            }
        }
        
        internal static string String_DatasetVectorPropertyControl_ClearCache_Success
        {
            get
            {
                return ResourceManager.GetString("String_DatasetVectorPropertyControl_ClearCache_Success", resourceCulture);
            }
        }
        
        internal static string String_DatasetVectorPropertyControl_CustomizeButtonClearCache
        {
            get
            {
                return ResourceManager.GetString("String_DatasetVectorPropertyControl_CustomizeButtonClearCache", resourceCulture);
            }
        }
        
        internal static string String_DatasetVectorPropertyControl_GroupBoxDatasetVector
        {
            get
            {
                return ResourceManager.GetString("String_DatasetVectorPropertyControl_GroupBoxDatasetVector", resourceCulture);
            }
        }
        
        internal static string String_DatasetVectorPropertyControl_LabelCharset
        {
            get
            {
                return ResourceManager.GetString("String_DatasetVectorPropertyControl_LabelCharset", resourceCulture);
            }
        }
        
        internal static string String_DatasetVectorPropertyControl_LabelMaxHeight
        {
            get
            {
                return ResourceManager.GetString("String_DatasetVectorPropertyControl_LabelMaxHeight", resourceCulture);
            }
        }
        
        internal static string String_DatasetVectorPropertyControl_LabelMinHeight
        {
            get
            {
                return ResourceManager.GetString("String_DatasetVectorPropertyControl_LabelMinHeight", resourceCulture);
            }
        }
        
        internal static string String_DatasetVectorPropertyControl_LabelRecordsetCount
        {
            get
            {
                return ResourceManager.GetString("String_DatasetVectorPropertyControl_LabelRecordsetCount", resourceCulture);
            }
        }
        
        internal static string String_DatasetVectorPropertyControl_LabelSpatialIndexType
        {
            get
            {
                return ResourceManager.GetString("String_DatasetVectorPropertyControl_LabelSpatialIndexType", resourceCulture);
            }
        }
        
        internal static string String_DatasetVectorPropertyControl_LabelToleranceDangle
        {
            get
            {
                return ResourceManager.GetString("String_DatasetVectorPropertyControl_LabelToleranceDangle", resourceCulture);
            }
        }
        
        internal static string String_DatasetVectorPropertyControl_LabelToleranceFuzzy
        {
            get
            {
                return ResourceManager.GetString("String_DatasetVectorPropertyControl_LabelToleranceFuzzy", resourceCulture);
            }
        }
        
        internal static string String_DatasetVectorPropertyControl_LabelToleranceGrain
        {
            get
            {
                return ResourceManager.GetString("String_DatasetVectorPropertyControl_LabelToleranceGrain", resourceCulture);
            }
        }
        
        internal static string String_DatasetVectorPropertyControl_LabelToleranceSmallPolygon
        {
            get
            {
                return ResourceManager.GetString("String_DatasetVectorPropertyControl_LabelToleranceSmallPolygon", resourceCulture);
            }
        }
        
        internal static string String_DatasetVectorPropertyControl_TextBoxUnknownSpatialIndex
        {
            get
            {
                return ResourceManager.GetString("String_DatasetVectorPropertyControl_TextBoxUnknownSpatialIndex", resourceCulture);
            }
        }
        
        internal static string String_DatasetVectorPropertyStructsControl_AddFieldSucceed
        {
            get
            {
                return ResourceManager.GetString("String_DatasetVectorPropertyStructsControl_AddFieldSucceed", resourceCulture);
            }
        }
        
        internal static string String_DatasetVectorPropertyStructsControl_DeleteFieldSucceed
        {
            get
            {
                return ResourceManager.GetString("String_DatasetVectorPropertyStructsControl_DeleteFieldSucceed", resourceCulture);
            }
        }
        
        internal static string String_Datasource
        {
            get
            {
                return ResourceManager.GetString("String_Datasource", resourceCulture);
            }
        }
        
        internal static string String_DataSource_Alias
        {
            get
            {
                return ResourceManager.GetString("String_DataSource_Alias", resourceCulture);
            }
        }
        
        internal static string String_DataSource_Exclusive
        {
            get
            {
                return ResourceManager.GetString("String_DataSource_Exclusive", resourceCulture);
            }
        }
        
        internal static string String_Datasource_InvalidKey
        {
            get
            {
                return ResourceManager.GetString("String_Datasource_InvalidKey", resourceCulture);
            }
        }
        
        internal static string String_Datasource_InvalidURL
        {
            get
            {
                return ResourceManager.GetString("String_Datasource_InvalidURL", resourceCulture);
            }
        }
        
        internal static string String_DataSource_Openfail
        {
            get
            {
                return ResourceManager.GetString("String_DataSource_Openfail", resourceCulture);
            }
        }
        
        internal static string String_DataSource_Password
        {
            get
            {
                return ResourceManager.GetString("String_DataSource_Password", resourceCulture);
            }
        }
        
        internal static string String_Datasource_PrjCoordSysSetResult
        {
            get
            {
                return ResourceManager.GetString("String_Datasource_PrjCoordSysSetResult", resourceCulture);
            }
        }
        
        internal static string String_DataSource_ReadOnly
        {
            get
            {
                return ResourceManager.GetString("String_DataSource_ReadOnly", resourceCulture);
            }
        }
        
        internal static string String_Datasource_S
        {
            get
            {
                return ResourceManager.GetString("String_Datasource_S", resourceCulture);
            }
        }
        
        internal static string String_DataSource_ServerType
        {
            get
            {
                return ResourceManager.GetString("String_DataSource_ServerType", resourceCulture);
            }
        }
        
        internal static string String_DataSource_ServiceAddress
        {
            get
            {
                return ResourceManager.GetString("String_DataSource_ServiceAddress", resourceCulture);
            }
        }
        
        internal static string String_DataSource_ShowLinkTable
        {
            get
            {
                return ResourceManager.GetString("String_DataSource_ShowLinkTable", resourceCulture);
            }
        }
        
        internal static string String_DataSource_User
        {
            get
            {
                return ResourceManager.GetString("String_DataSource_User", resourceCulture);
            }
        }
        
        internal static string String_DatasourceAlia_A
        {
            get
            {
                return ResourceManager.GetString("String_DatasourceAlia_A", resourceCulture);
            }
        }
        
        internal static string String_DatasourceAlias_Existed
        {
            get
            {
                return ResourceManager.GetString("String_DatasourceAlias_Existed", resourceCulture);
            }
        }
        
        internal static string String_DatasourceDisconnected
        {
            get
            {
                return ResourceManager.GetString("String_DatasourceDisconnected", resourceCulture);
            }
        }
        
        internal static string String_DatasourceFileFilter_UDB
        {
            get
            {
                return ResourceManager.GetString("String_DatasourceFileFilter_UDB", resourceCulture);
            }
        }
        
        internal static string String_DatasourceOpenMode
        {
            get
            {
                return ResourceManager.GetString("String_DatasourceOpenMode", resourceCulture);
            }
        }
        
        internal static string String_DatasourcePropertyControl_ClmDatasetType
        {
            get
            {
                return ResourceManager.GetString("String_DatasourcePropertyControl_ClmDatasetType", resourceCulture);
            }
        }
        
        internal static string String_DatasourcePropertyControl_ClmStatisticResult
        {
            get
            {
                return ResourceManager.GetString("String_DatasourcePropertyControl_ClmStatisticResult", resourceCulture);
            }
        }
        
        internal static string String_DatasourcePropertyControl_GroupBoxDatasetStatisticInfo
        {
            get
            {
                return ResourceManager.GetString("String_DatasourcePropertyControl_GroupBoxDatasetStatisticInfo", resourceCulture);
            }
        }
        
        internal static string String_DatasourcePropertyControl_GroupBoxDatasourceInfo
        {
            get
            {
                return ResourceManager.GetString("String_DatasourcePropertyControl_GroupBoxDatasourceInfo", resourceCulture);
            }
        }
        
        internal static string String_DatasourcePropertyControl_LabelDescription
        {
            get
            {
                return ResourceManager.GetString("String_DatasourcePropertyControl_LabelDescription", resourceCulture);
            }
        }
        
        internal static string String_DatasourcePropertyControl_LabelEngineType
        {
            get
            {
                return ResourceManager.GetString("String_DatasourcePropertyControl_LabelEngineType", resourceCulture);
            }
        }
        
        internal static string String_DatasourcePropertyControl_LabelServer
        {
            get
            {
                return ResourceManager.GetString("String_DatasourcePropertyControl_LabelServer", resourceCulture);
            }
        }
        
        internal static string String_DatasourceRename_Succeed
        {
            get
            {
                return ResourceManager.GetString("String_DatasourceRename_Succeed", resourceCulture);
            }
        }
        
        internal static string String_DatasourceServer_Memory
        {
            get
            {
                return ResourceManager.GetString("String_DatasourceServer_Memory", resourceCulture);
            }
        }
        
        internal static string String_DB2
        {
            get
            {
                return ResourceManager.GetString("String_DB2", resourceCulture);
            }
        }
        
        internal static string String_DB2Datasource
        {
            get
            {
                return ResourceManager.GetString("String_DB2Datasource", resourceCulture);
            }
        }
        
        internal static string String_Decimeter
        {
            get
            {
                return ResourceManager.GetString("String_Decimeter", resourceCulture);
            }
        }
        
        internal static string String_Degree
        {
            get
            {
                return ResourceManager.GetString("String_Degree", resourceCulture);
            }
        }
        
        internal static string String_Delete
        {
            get
            {
                return ResourceManager.GetString("String_Delete", resourceCulture);
            }
        }
        
        internal static string String_DeleteButtonText
        {
            get
            {
                return ResourceManager.GetString("String_DeleteButtonText", resourceCulture);
            }
        }
        
        internal static string String_DeleteDataset_D
        {
            get
            {
                return ResourceManager.GetString("String_DeleteDataset_D", resourceCulture);
            }
        }
        
        internal static string String_DeleteDatasets_D
        {
            get
            {
                return ResourceManager.GetString("String_DeleteDatasets_D", resourceCulture);
            }
        }
        
        internal static string String_DeleteMap_D
        {
            get
            {
                return ResourceManager.GetString("String_DeleteMap_D", resourceCulture);
            }
        }
        
        internal static string String_DeleteMaps_D
        {
            get
            {
                return ResourceManager.GetString("String_DeleteMaps_D", resourceCulture);
            }
        }
        
        internal static string String_DeletePyramid_G
        {
            get
            {
                return ResourceManager.GetString("String_DeletePyramid_G", resourceCulture);
            }
        }
        
        internal static string String_DemDataset
        {
            get
            {
                return ResourceManager.GetString("String_DemDataset", resourceCulture);
            }
        }
        
        internal static string String_Descend_D
        {
            get
            {
                return ResourceManager.GetString("String_Descend_D", resourceCulture);
            }
        }
        
        internal static string String_DescriptionLabel
        {
            get
            {
                return ResourceManager.GetString("String_DescriptionLabel", resourceCulture);
            }
        }
        
        internal static string String_Display_V
        {
            get
            {
                return ResourceManager.GetString("String_Display_V", resourceCulture);
            }
        }
        
        internal static string String_DisplayResult
        {
            get
            {
                return ResourceManager.GetString("String_DisplayResult", resourceCulture);
            }
        }
        
        internal static string String_DistanceUnit
        {
            get
            {
                return ResourceManager.GetString("String_DistanceUnit", resourceCulture);
            }
        }
        
        internal static string String_DM
        {
            get
            {
                return ResourceManager.GetString("String_DM", resourceCulture);
            }
        }
        
        internal static string String_DmDatasource
        {
            get
            {
                return ResourceManager.GetString("String_DmDatasource", resourceCulture);
            }
        }
        
        internal static string String_DoubleFormat
        {
            get
            {
                return ResourceManager.GetString("String_DoubleFormat", resourceCulture);
            }
        }
        
        internal static string String_Down
        {
            get
            {
                return ResourceManager.GetString("String_Down", resourceCulture);
            }
        }
        
        internal static string String_Driver
        {
            get
            {
                return ResourceManager.GetString("String_Driver", resourceCulture);
            }
        }
        
        internal static string String_DriverName_V
        {
            get
            {
                return ResourceManager.GetString("String_DriverName_V", resourceCulture);
            }
        }
        
        internal static string String_EcwDatasetListViewItem
        {
            get
            {
                return ResourceManager.GetString("String_EcwDatasetListViewItem", resourceCulture);
            }
        }
        
        internal static string String_EmsDatasource
        {
            get
            {
                return ResourceManager.GetString("String_EmsDatasource", resourceCulture);
            }
        }
        
        internal static string String_ErrorProvider_DatasourceExisting
        {
            get
            {
                return ResourceManager.GetString("String_ErrorProvider_DatasourceExisting", resourceCulture);
            }
        }
        
        internal static string String_ErrorProvider_ExeastLawlessLetter
        {
            get
            {
                return ResourceManager.GetString("String_ErrorProvider_ExeastLawlessLetter", resourceCulture);
            }
        }
        
        internal static string String_ErrorProvider_ExeastMultiDot
        {
            get
            {
                return ResourceManager.GetString("String_ErrorProvider_ExeastMultiDot", resourceCulture);
            }
        }
        
        internal static string String_ErrorProvider_FileName_Empty
        {
            get
            {
                return ResourceManager.GetString("String_ErrorProvider_FileName_Empty", resourceCulture);
            }
        }
        
        internal static string String_ErrorProvider_FileName_ExtNone
        {
            get
            {
                return ResourceManager.GetString("String_ErrorProvider_FileName_ExtNone", resourceCulture);
            }
        }
        
        internal static string String_ErrorProvider_OverRange
        {
            get
            {
                return ResourceManager.GetString("String_ErrorProvider_OverRange", resourceCulture);
            }
        }
        
        internal static string String_ErrorProvider_Password_Confirm
        {
            get
            {
                return ResourceManager.GetString("String_ErrorProvider_Password_Confirm", resourceCulture);
            }
        }

        internal static string String_exploerFormat
        {
            get
            {
                return ResourceManager.GetString("String_exploerFormat", resourceCulture);
            }
        }
        
        internal static string String_Explorer
        {
            get
            {
                return ResourceManager.GetString("String_Explorer", resourceCulture);
            }
        }
        
        internal static string String_Extremum
        {
            get
            {
                return ResourceManager.GetString("String_Extremum", resourceCulture);
            }
        }
        
        internal static string String_FieldInfo_I
        {
            get
            {
                return ResourceManager.GetString("String_FieldInfo_I", resourceCulture);
            }
        }
        
        internal static string String_FieldName
        {
            get
            {
                return ResourceManager.GetString("String_FieldName", resourceCulture);
            }
        }
        
        internal static string String_fileName
        {
            get
            {
                return ResourceManager.GetString("String_fileName", resourceCulture);
            }
        }
        
        internal static string String_Files_ReadOnly
        {
            get
            {
                return ResourceManager.GetString("String_Files_ReadOnly", resourceCulture);
            }
        }
        
        internal static string String_Files_UnExisted
        {
            get
            {
                return ResourceManager.GetString("String_Files_UnExisted", resourceCulture);
            }
        }
        
        internal static string String_FiltCondition_Q
        {
            get
            {
                return ResourceManager.GetString("String_FiltCondition_Q", resourceCulture);
            }
        }
        
        internal static string String_FiltDatasets_A
        {
            get
            {
                return ResourceManager.GetString("String_FiltDatasets_A", resourceCulture);
            }
        }
        
        internal static string String_FiltDatasets_S
        {
            get
            {
                return ResourceManager.GetString("String_FiltDatasets_S", resourceCulture);
            }
        }
        
        internal static string String_Filter_ImageCollection_FileTypes
        {
            get
            {
                return ResourceManager.GetString("String_Filter_ImageCollection_FileTypes", resourceCulture);
            }
        }
        
        internal static string String_FindDatasets_F
        {
            get
            {
                return ResourceManager.GetString("String_FindDatasets_F", resourceCulture);
            }
        }
        
        internal static string String_FindDatasets_Q
        {
            get
            {
                return ResourceManager.GetString("String_FindDatasets_Q", resourceCulture);
            }
        }
        
        internal static string String_FindRegion
        {
            get
            {
                return ResourceManager.GetString("String_FindRegion", resourceCulture);
            }
        }
        
        internal static string String_Foot
        {
            get
            {
                return ResourceManager.GetString("String_Foot", resourceCulture);
            }
        }
        
        internal static string String_ForeignKey
        {
            get
            {
                return ResourceManager.GetString("String_ForeignKey", resourceCulture);
            }
        }
        
        internal static string String_Form_DatasetImageCollectionSynchronize
        {
            get
            {
                return ResourceManager.GetString("String_Form_DatasetImageCollectionSynchronize", resourceCulture);
            }
        }
        
        internal static string String_Form_ImageCollection_Setting
        {
            get
            {
                return ResourceManager.GetString("String_Form_ImageCollection_Setting", resourceCulture);
            }
        }
        
        internal static string String_Form_ModifyPassWord
        {
            get
            {
                return ResourceManager.GetString("String_Form_ModifyPassWord", resourceCulture);
            }
        }
        
        internal static string String_Form_OpenWebMapCacheDatasource
        {
            get
            {
                return ResourceManager.GetString("String_Form_OpenWebMapCacheDatasource", resourceCulture);
            }
        }
        
        internal static string String_FormNameFindDataset
        {
            get
            {
                return ResourceManager.GetString("String_FormNameFindDataset", resourceCulture);
            }
        }
        
        internal static string String_FormNameNewDataset
        {
            get
            {
                return ResourceManager.GetString("String_FormNameNewDataset", resourceCulture);
            }
        }
        
        internal static string String_FormnameRelateDataset
        {
            get
            {
                return ResourceManager.GetString("String_FormnameRelateDataset", resourceCulture);
            }
        }
        
        internal static string String_FormNameSaveAsDataset
        {
            get
            {
                return ResourceManager.GetString("String_FormNameSaveAsDataset", resourceCulture);
            }
        }

        internal static string String_FormNameSQLexpression
        {
            get
            {
                return ResourceManager.GetString("String_FormNameSQLexpression", resourceCulture);
            }
        }

        internal static string String_FormNameSQLquery
        {
            get
            {
                return ResourceManager.GetString("String_FormNameSQLquery", resourceCulture);
            }
        }

        internal static string String_FormSetRasterClipRegion_Title
        {
            get
            {
                return ResourceManager.GetString("String_FormSetRasterClipRegion_Title", resourceCulture);
            }
        }
        
        internal static string String_FormWorkspaceSaveAs_FormText
        {
            get
            {
                return ResourceManager.GetString("String_FormWorkspaceSaveAs_FormText", resourceCulture);
            }
        }
        
        internal static string String_FormWorkspaceSaveTip_CheckBoxCheck
        {
            get
            {
                return ResourceManager.GetString("String_FormWorkspaceSaveTip_CheckBoxCheck", resourceCulture);
            }
        }
        
        internal static string String_FormWorkspaceSaveTip_RidioWithCurrentVersion
        {
            get
            {
                return ResourceManager.GetString("String_FormWorkspaceSaveTip_RidioWithCurrentVersion", resourceCulture);
            }
        }
        
        internal static string String_FormWorkspaceSaveTip_RidioWithNewVersion
        {
            get
            {
                return ResourceManager.GetString("String_FormWorkspaceSaveTip_RidioWithNewVersion", resourceCulture);
            }
        }

        internal static string String_FullStopMark
        {
            get
            {
                return ResourceManager.GetString("String_FullStopMark", resourceCulture);
            }
        }
                
        internal static string String_Function_U
        {
            get
            {
                return ResourceManager.GetString("String_Function_U", resourceCulture);
            }
        }
        
        internal static string String_getallvalue
        {
            get
            {
                return ResourceManager.GetString("String_getallvalue", resourceCulture);
            }
        }
        
        internal static string String_GoogleMaps
        {
            get
            {
                return ResourceManager.GetString("String_GoogleMaps", resourceCulture);
            }
        }
        
        internal static string String_GoogleMapsServer
        {
            get
            {
                return ResourceManager.GetString("String_GoogleMapsServer", resourceCulture);
            }
        }
        
        internal static string String_Grid_Property_PropertyInfo
        {
            get
            {
                return ResourceManager.GetString("String_Grid_Property_PropertyInfo", resourceCulture);
            }
        }
        
        internal static string String_GridCenter
        {
            get
            {
                return ResourceManager.GetString("String_GridCenter", resourceCulture);
            }
        }
        
        internal static string String_GridCenterX
        {
            get
            {
                return ResourceManager.GetString("String_GridCenterX", resourceCulture);
            }
        }
        
        internal static string String_GridCenterY
        {
            get
            {
                return ResourceManager.GetString("String_GridCenterY", resourceCulture);
            }
        }
        
        internal static string String_GridCollection_Property_PropertyInfo
        {
            get
            {
                return ResourceManager.GetString("String_GridCollection_Property_PropertyInfo", resourceCulture);
            }
        }
        
        internal static string String_GridDemLayerParameter
        {
            get
            {
                return ResourceManager.GetString("String_GridDemLayerParameter", resourceCulture);
            }
        }
        
        internal static string String_GridSize0
        {
            get
            {
                return ResourceManager.GetString("String_GridSize0", resourceCulture);
            }
        }
        
        internal static string String_GridSize1
        {
            get
            {
                return ResourceManager.GetString("String_GridSize1", resourceCulture);
            }
        }
        
        internal static string String_GridSize2
        {
            get
            {
                return ResourceManager.GetString("String_GridSize2", resourceCulture);
            }
        }
        
        internal static string String_GroupBox_ColorTable
        {
            get
            {
                return ResourceManager.GetString("String_GroupBox_ColorTable", resourceCulture);
            }
        }
        
        internal static string String_GroupFields_G
        {
            get
            {
                return ResourceManager.GetString("String_GroupFields_G", resourceCulture);
            }
        }

        internal static string String_hasOpenRepaceDatasource
        {
            get
            {
                return ResourceManager.GetString("String_hasOpenRepaceDatasource", resourceCulture);
            }
        }

        internal static string String_ImportTemplate
        {
            get
            {
                return ResourceManager.GetString("String_ImportTemplate", resourceCulture);
            }
        }
        
        internal static string String_ImageCollection_Property_PropertyInfo
        {
            get
            {
                return ResourceManager.GetString("String_ImageCollection_Property_PropertyInfo", resourceCulture);
            }
        }
        
        internal static string String_ImageFormat_F
        {
            get
            {
                return ResourceManager.GetString("String_ImageFormat_F", resourceCulture);
            }
        }
        
        internal static string String_ImageLayerParameter
        {
            get
            {
                return ResourceManager.GetString("String_ImageLayerParameter", resourceCulture);
            }
        }
        
        internal static string String_Inch
        {
            get
            {
                return ResourceManager.GetString("String_Inch", resourceCulture);
            }
        }
        
        internal static string String_IndexType_M
        {
            get
            {
                return ResourceManager.GetString("String_IndexType_M", resourceCulture);
            }
        }
        
        internal static string String_InfoAnd
        {
            get
            {
                return ResourceManager.GetString("String_InfoAnd", resourceCulture);
            }
        }
        
        internal static string String_InfoDatasetOpened
        {
            get
            {
                return ResourceManager.GetString("String_InfoDatasetOpened", resourceCulture);
            }
        }
        
        internal static string String_InfoDatasetOpenLeft
        {
            get
            {
                return ResourceManager.GetString("String_InfoDatasetOpenLeft", resourceCulture);
            }
        }
        
        internal static string String_InfoForeignRepeat
        {
            get
            {
                return ResourceManager.GetString("String_InfoForeignRepeat", resourceCulture);
            }
        }
        
        internal static string String_InfoLinkError
        {
            get
            {
                return ResourceManager.GetString("String_InfoLinkError", resourceCulture);
            }
        }
        
        internal static string String_InfoLinkFieldRepeat
        {
            get
            {
                return ResourceManager.GetString("String_InfoLinkFieldRepeat", resourceCulture);
            }
        }
        
        internal static string String_InfoNumber
        {
            get
            {
                return ResourceManager.GetString("String_InfoNumber", resourceCulture);
            }
        }
        
        internal static string String_InfoPrimaryRepeat
        {
            get
            {
                return ResourceManager.GetString("String_InfoPrimaryRepeat", resourceCulture);
            }
        }
        
        internal static string String_InfoRepeat
        {
            get
            {
                return ResourceManager.GetString("String_InfoRepeat", resourceCulture);
            }
        }
        
        internal static string String_InfoRow
        {
            get
            {
                return ResourceManager.GetString("String_InfoRow", resourceCulture);
            }
        }
        
        internal static string String_InfoTypeError
        {
            get
            {
                return ResourceManager.GetString("String_InfoTypeError", resourceCulture);
            }
        }
        
        internal static string String_InnerJoin
        {
            get
            {
                return ResourceManager.GetString("String_InnerJoin", resourceCulture);
            }
        }
        
        internal static string String_InstanceName_Empty
        {
            get
            {
                return ResourceManager.GetString("String_InstanceName_Empty", resourceCulture);
            }
        }
        
        internal static string String_InstanceName_N
        {
            get
            {
                return ResourceManager.GetString("String_InstanceName_N", resourceCulture);
            }
        }
        
        internal static string String_IsEditable_E
        {
            get
            {
                return ResourceManager.GetString("String_IsEditable_E", resourceCulture);
            }
        }
        
        internal static string String_iServerRest
        {
            get
            {
                return ResourceManager.GetString("String_iServerRest", resourceCulture);
            }
        }
        
        internal static string String_IsMustWrite
        {
            get
            {
                return ResourceManager.GetString("String_IsMustWrite", resourceCulture);
            }
        }
        
        internal static string String_IsSelectable_S
        {
            get
            {
                return ResourceManager.GetString("String_IsSelectable_S", resourceCulture);
            }
        }
        
        internal static string String_IsSnapable_P
        {
            get
            {
                return ResourceManager.GetString("String_IsSnapable_P", resourceCulture);
            }
        }
        
        internal static string String_IsSymbolScalable_M
        {
            get
            {
                return ResourceManager.GetString("String_IsSymbolScalable_M", resourceCulture);
            }
        }
        
        internal static string String_IsTransparent_P
        {
            get
            {
                return ResourceManager.GetString("String_IsTransparent_P", resourceCulture);
            }
        }
        
        internal static string String_Join
        {
            get
            {
                return ResourceManager.GetString("String_Join", resourceCulture);
            }
        }
        
        internal static string String_JoinDatasetMessgeBox
        {
            get
            {
                return ResourceManager.GetString("String_JoinDatasetMessgeBox", resourceCulture);
            }
        }
        
        internal static string String_JoinedDatasets
        {
            get
            {
                return ResourceManager.GetString("String_JoinedDatasets", resourceCulture);
            }
        }
        
        internal static string String_JoinTable
        {
            get
            {
                return ResourceManager.GetString("String_JoinTable", resourceCulture);
            }
        }
        
        internal static string String_JoinType_M
        {
            get
            {
                return ResourceManager.GetString("String_JoinType_M", resourceCulture);
            }
        }
        
        internal static string String_KeySet
        {
            get
            {
                return ResourceManager.GetString("String_KeySet", resourceCulture);
            }
        }
        
        internal static string String_Kilometer
        {
            get
            {
                return ResourceManager.GetString("String_Kilometer", resourceCulture);
            }
        }
        
        internal static string String_KingBase
        {
            get
            {
                return ResourceManager.GetString("String_KingBase", resourceCulture);
            }
        }
        
        internal static string String_KingDatasource
        {
            get
            {
                return ResourceManager.GetString("String_KingDatasource", resourceCulture);
            }
        }
        
        internal static string String_Label_AutoConnect_N
        {
            get
            {
                return ResourceManager.GetString("String_Label_AutoConnect_N", resourceCulture);
            }
        }
        
        internal static string String_Label_BandCount
        {
            get
            {
                return ResourceManager.GetString("String_Label_BandCount", resourceCulture);
            }
        }
        
        internal static string String_Label_BasicProperty
        {
            get
            {
                return ResourceManager.GetString("String_Label_BasicProperty", resourceCulture);
            }
        }
        
        internal static string String_Label_CertainedCode_V
        {
            get
            {
                return ResourceManager.GetString("String_Label_CertainedCode_V", resourceCulture);
            }
        }
        
        internal static string String_Label_CharSet_V
        {
            get
            {
                return ResourceManager.GetString("String_Label_CharSet_V", resourceCulture);
            }
        }
        
        internal static string String_Label_ColorScheme
        {
            get
            {
                return ResourceManager.GetString("String_Label_ColorScheme", resourceCulture);
            }
        }
        
        internal static string String_Label_Compress
        {
            get
            {
                return ResourceManager.GetString("String_Label_Compress", resourceCulture);
            }
        }
        
        internal static string String_Label_Dataset
        {
            get
            {
                return ResourceManager.GetString("String_Label_Dataset", resourceCulture);
            }
        }
        
        internal static string String_Label_DatasetClipRegion
        {
            get
            {
                return ResourceManager.GetString("String_Label_DatasetClipRegion", resourceCulture);
            }
        }
        
        internal static string String_Label_DatasetCount
        {
            get
            {
                return ResourceManager.GetString("String_Label_DatasetCount", resourceCulture);
            }
        }
        
        internal static string String_Label_DatasetName_S
        {
            get
            {
                return ResourceManager.GetString("String_Label_DatasetName_S", resourceCulture);
            }
        }
        
        internal static string String_Label_DatasetProperty
        {
            get
            {
                return ResourceManager.GetString("String_Label_DatasetProperty", resourceCulture);
            }
        }
        
        internal static string String_Label_DatasetTolerance
        {
            get
            {
                return ResourceManager.GetString("String_Label_DatasetTolerance", resourceCulture);
            }
        }
        
        internal static string String_Label_Datasource
        {
            get
            {
                return ResourceManager.GetString("String_Label_Datasource", resourceCulture);
            }
        }
        
        internal static string String_Label_DatasourceAlias
        {
            get
            {
                return ResourceManager.GetString("String_Label_DatasourceAlias", resourceCulture);
            }
        }
        
        internal static string String_Label_DatasourceClipRegion
        {
            get
            {
                return ResourceManager.GetString("String_Label_DatasourceClipRegion", resourceCulture);
            }
        }
        
        internal static string String_Label_DescriptionInfo
        {
            get
            {
                return ResourceManager.GetString("String_Label_DescriptionInfo", resourceCulture);
            }
        }
        
        internal static string String_Label_DocumentName_F
        {
            get
            {
                return ResourceManager.GetString("String_Label_DocumentName_F", resourceCulture);
            }
        }
        
        internal static string String_Label_Down_O
        {
            get
            {
                return ResourceManager.GetString("String_Label_Down_O", resourceCulture);
            }
        }
        
        internal static string String_Label_Filter
        {
            get
            {
                return ResourceManager.GetString("String_Label_Filter", resourceCulture);
            }
        }
        
        internal static string String_Label_GrainAdmit
        {
            get
            {
                return ResourceManager.GetString("String_Label_GrainAdmit", resourceCulture);
            }
        }
        
        internal static string String_Label_ImageFileDirectory
        {
            get
            {
                return ResourceManager.GetString("String_Label_ImageFileDirectory", resourceCulture);
            }
        }
        
        internal static string String_Label_ImageFilesDirectory
        {
            get
            {
                return ResourceManager.GetString("String_Label_ImageFilesDirectory", resourceCulture);
            }
        }
        
        internal static string String_Label_IndexMode_K
        {
            get
            {
                return ResourceManager.GetString("String_Label_IndexMode_K", resourceCulture);
            }
        }
        
        internal static string String_Label_Information_I
        {
            get
            {
                return ResourceManager.GetString("String_Label_Information_I", resourceCulture);
            }
        }
        
        internal static string String_Label_Left_L
        {
            get
            {
                return ResourceManager.GetString("String_Label_Left_L", resourceCulture);
            }
        }
        
        internal static string String_Label_MinPolygonAdmit
        {
            get
            {
                return ResourceManager.GetString("String_Label_MinPolygonAdmit", resourceCulture);
            }
        }
        
        internal static string String_Label_ModifyCode_C
        {
            get
            {
                return ResourceManager.GetString("String_Label_ModifyCode_C", resourceCulture);
            }
        }
        
        internal static string String_Label_Monopolize_M
        {
            get
            {
                return ResourceManager.GetString("String_Label_Monopolize_M", resourceCulture);
            }
        }
        
        internal static string String_Label_NoData
        {
            get
            {
                return ResourceManager.GetString("String_Label_NoData", resourceCulture);
            }
        }
        
        internal static string String_Label_NodeAdmitDistance
        {
            get
            {
                return ResourceManager.GetString("String_Label_NodeAdmitDistance", resourceCulture);
            }
        }
        
        internal static string String_Label_NodeSnap_F
        {
            get
            {
                return ResourceManager.GetString("String_Label_NodeSnap_F", resourceCulture);
            }
        }
        
        internal static string String_Label_ObjectCount_B
        {
            get
            {
                return ResourceManager.GetString("String_Label_ObjectCount_B", resourceCulture);
            }
        }
        
        internal static string String_Label_OldCode_O
        {
            get
            {
                return ResourceManager.GetString("String_Label_OldCode_O", resourceCulture);
            }
        }
        
        internal static string String_Label_ReadOnly_R
        {
            get
            {
                return ResourceManager.GetString("String_Label_ReadOnly_R", resourceCulture);
            }
        }
        
        internal static string String_Label_Right_R
        {
            get
            {
                return ResourceManager.GetString("String_Label_Right_R", resourceCulture);
            }
        }
        
        internal static string String_Label_SupportedFileTypes
        {
            get
            {
                return ResourceManager.GetString("String_Label_SupportedFileTypes", resourceCulture);
            }
        }
        
        internal static string String_Label_SuspendLineAdmit
        {
            get
            {
                return ResourceManager.GetString("String_Label_SuspendLineAdmit", resourceCulture);
            }
        }
        
        internal static string String_Label_Up_U
        {
            get
            {
                return ResourceManager.GetString("String_Label_Up_U", resourceCulture);
            }
        }
        
        internal static string String_Label_UserCache_H
        {
            get
            {
                return ResourceManager.GetString("String_Label_UserCache_H", resourceCulture);
            }
        }
        
        internal static string String_LayerCaptain_C
        {
            get
            {
                return ResourceManager.GetString("String_LayerCaptain_C", resourceCulture);
            }
        }
        
        internal static string String_LayerName_N
        {
            get
            {
                return ResourceManager.GetString("String_LayerName_N", resourceCulture);
            }
        }
        
        internal static string String_LayerStyle_T
        {
            get
            {
                return ResourceManager.GetString("String_LayerStyle_T", resourceCulture);
            }
        }
        
        internal static string String_LayerVisible_B
        {
            get
            {
                return ResourceManager.GetString("String_LayerVisible_B", resourceCulture);
            }
        }
        
        internal static string String_LayoutText
        {
            get
            {
                return ResourceManager.GetString("String_LayoutText", resourceCulture);
            }
        }
        
        internal static string String_LeafCount
        {
            get
            {
                return ResourceManager.GetString("String_LeafCount", resourceCulture);
            }
        }
        
        internal static string String_Left
        {
            get
            {
                return ResourceManager.GetString("String_Left", resourceCulture);
            }
        }
        
        internal static string String_LeftBraket
        {
            get
            {
                return ResourceManager.GetString("String_LeftBraket", resourceCulture);
            }
        }
        
        internal static string String_LeftJoin
        {
            get
            {
                return ResourceManager.GetString("String_LeftJoin", resourceCulture);
            }
        }
        
        internal static string String_LeftQuotationMark
        {
            get
            {
                return ResourceManager.GetString("String_LeftQuotationMark", resourceCulture);
            }
        }
        
        internal static string String_Link
        {
            get
            {
                return ResourceManager.GetString("String_Link", resourceCulture);
            }
        }
        
        internal static string String_LinkDatabaseInfo
        {
            get
            {
                return ResourceManager.GetString("String_LinkDatabaseInfo", resourceCulture);
            }
        }
        
        internal static string String_LinkDatabaseType
        {
            get
            {
                return ResourceManager.GetString("String_LinkDatabaseType", resourceCulture);
            }
        }
        
        internal static string String_LinkField
        {
            get
            {
                return ResourceManager.GetString("String_LinkField", resourceCulture);
            }
        }
        
        internal static string String_LinkFieldsSet
        {
            get
            {
                return ResourceManager.GetString("String_LinkFieldsSet", resourceCulture);
            }
        }
        
        internal static string String_LinkItemName
        {
            get
            {
                return ResourceManager.GetString("String_LinkItemName", resourceCulture);
            }
        }
        
        internal static string String_LinkSetFormaName
        {
            get
            {
                return ResourceManager.GetString("String_LinkSetFormaName", resourceCulture);
            }
        }
        
        internal static string String_List_L
        {
            get
            {
                return ResourceManager.GetString("String_List_L", resourceCulture);
            }
        }
        
        internal static string String_LoadLongAffair_T
        {
            get
            {
                return ResourceManager.GetString("String_LoadLongAffair_T", resourceCulture);
            }
        }
        
        internal static string String_LongTransaction
        {
            get
            {
                return ResourceManager.GetString("String_LongTransaction", resourceCulture);
            }
        }
        
        internal static string String_MapLighting_H
        {
            get
            {
                return ResourceManager.GetString("String_MapLighting_H", resourceCulture);
            }
        }
        
        internal static string String_MapWorld
        {
            get
            {
                return ResourceManager.GetString("String_MapWorld", resourceCulture);
            }
        }
        
        internal static string String_MapWorldServer
        {
            get
            {
                return ResourceManager.GetString("String_MapWorldServer", resourceCulture);
            }
        }
        
        internal static string String_MassageBox_HintDeleteField
        {
            get
            {
                return ResourceManager.GetString("String_MassageBox_HintDeleteField", resourceCulture);
            }
        }
        
        internal static string String_MathsFunction
        {
            get
            {
                return ResourceManager.GetString("String_MathsFunction", resourceCulture);
            }
        }
        
        internal static string String_MathsOperation
        {
            get
            {
                return ResourceManager.GetString("String_MathsOperation", resourceCulture);
            }
        }
        
        internal static string String_MaxAltitude_M
        {
            get
            {
                return ResourceManager.GetString("String_MaxAltitude_M", resourceCulture);
            }
        }
        
        internal static string String_MaxScale_M
        {
            get
            {
                return ResourceManager.GetString("String_MaxScale_M", resourceCulture);
            }
        }
        
        internal static string String_MaxValue_M
        {
            get
            {
                return ResourceManager.GetString("String_MaxValue_M", resourceCulture);
            }
        }
        
        internal static string String_Message_RemoveClipRegionFailed
        {
            get
            {
                return ResourceManager.GetString("String_Message_RemoveClipRegionFailed", resourceCulture);
            }
        }
        
        internal static string String_Message_RemoveClipRegionSuccess
        {
            get
            {
                return ResourceManager.GetString("String_Message_RemoveClipRegionSuccess", resourceCulture);
            }
        }
        
        internal static string String_Message_SetClipRegionFailed
        {
            get
            {
                return ResourceManager.GetString("String_Message_SetClipRegionFailed", resourceCulture);
            }
        }
        
        internal static string String_Message_SetClipRegionSuccess
        {
            get
            {
                return ResourceManager.GetString("String_Message_SetClipRegionSuccess", resourceCulture);
            }
        }
        
        internal static string String_MessageBox_DatasetClose
        {
            get
            {
                return ResourceManager.GetString("String_MessageBox_DatasetClose", resourceCulture);
            }
        }
        
        internal static string String_MessageBox_HintDeleteAll
        {
            get
            {
                return ResourceManager.GetString("String_MessageBox_HintDeleteAll", resourceCulture);
            }
        }
        
        internal static string String_MessageBox_PassWordNotSame
        {
            get
            {
                return ResourceManager.GetString("String_MessageBox_PassWordNotSame", resourceCulture);
            }
        }
        
        internal static string String_MessageBox_PassWordRrror
        {
            get
            {
                return ResourceManager.GetString("String_MessageBox_PassWordRrror", resourceCulture);
            }
        }
        
        internal static string String_Meter
        {
            get
            {
                return ResourceManager.GetString("String_Meter", resourceCulture);
            }
        }
        
        internal static string String_Mile
        {
            get
            {
                return ResourceManager.GetString("String_Mile", resourceCulture);
            }
        }
        
        internal static string String_Millimeter
        {
            get
            {
                return ResourceManager.GetString("String_Millimeter", resourceCulture);
            }
        }
        
        internal static string String_MinAltitude_N
        {
            get
            {
                return ResourceManager.GetString("String_MinAltitude_N", resourceCulture);
            }
        }
        
        internal static string String_MinScale_I
        {
            get
            {
                return ResourceManager.GetString("String_MinScale_I", resourceCulture);
            }
        }
        
        internal static string String_Minute
        {
            get
            {
                return ResourceManager.GetString("String_Minute", resourceCulture);
            }
        }
        
        internal static string String_MinValue_U
        {
            get
            {
                return ResourceManager.GetString("String_MinValue_U", resourceCulture);
            }
        }
        
        internal static string String_MixBatchDatasetListViewItem
        {
            get
            {
                return ResourceManager.GetString("String_MixBatchDatasetListViewItem", resourceCulture);
            }
        }
        
        internal static string String_More
        {
            get
            {
                return ResourceManager.GetString("String_More", resourceCulture);
            }
        }
        
        internal static string String_MrsidDatasetListViewItem
        {
            get
            {
                return ResourceManager.GetString("String_MrsidDatasetListViewItem", resourceCulture);
            }
        }
        
        internal static string String_MSG_AddingImageDatasets
        {
            get
            {
                return ResourceManager.GetString("String_MSG_AddingImageDatasets", resourceCulture);
            }
        }
        
        internal static string String_MSG_AddingImageFiles
        {
            get
            {
                return ResourceManager.GetString("String_MSG_AddingImageFiles", resourceCulture);
            }
        }
        
        internal static string String_MSG_DatasetAlreadyExist
        {
            get
            {
                return ResourceManager.GetString("String_MSG_DatasetAlreadyExist", resourceCulture);
            }
        }
        
        internal static string String_MSG_DatasetImageCollectionSynchronizeFailed
        {
            get
            {
                return ResourceManager.GetString("String_MSG_DatasetImageCollectionSynchronizeFailed", resourceCulture);
            }
        }
        
        internal static string String_MSG_DatasetImageCollectionSynchronizeSuccess
        {
            get
            {
                return ResourceManager.GetString("String_MSG_DatasetImageCollectionSynchronizeSuccess", resourceCulture);
            }
        }
        
        internal static string String_MSG_DirectoryNotExist
        {
            get
            {
                return ResourceManager.GetString("String_MSG_DirectoryNotExist", resourceCulture);
            }
        }
        
        internal static string String_MSG_FileAlreadyExist
        {
            get
            {
                return ResourceManager.GetString("String_MSG_FileAlreadyExist", resourceCulture);
            }
        }
        
        internal static string String_MSG_FileType_None
        {
            get
            {
                return ResourceManager.GetString("String_MSG_FileType_None", resourceCulture);
            }
        }
        
        internal static string String_MSG_ImageCollectionDatasetItemPrjError
        {
            get
            {
                return ResourceManager.GetString("String_MSG_ImageCollectionDatasetItemPrjError", resourceCulture);
            }
        }
        
        internal static string String_MSG_ImageCollectionFileExistPrjError
        {
            get
            {
                return ResourceManager.GetString("String_MSG_ImageCollectionFileExistPrjError", resourceCulture);
            }
        }
        
        internal static string String_MSG_ImageCollectionFileItemPrjError
        {
            get
            {
                return ResourceManager.GetString("String_MSG_ImageCollectionFileItemPrjError", resourceCulture);
            }
        }
        
        internal static string String_MSG_ImageCollectionFileNotExist
        {
            get
            {
                return ResourceManager.GetString("String_MSG_ImageCollectionFileNotExist", resourceCulture);
            }
        }
        
        internal static string String_MSG_SearchingImageFiles
        {
            get
            {
                return ResourceManager.GetString("String_MSG_SearchingImageFiles", resourceCulture);
            }
        }
        
        internal static string String_MultiBand
        {
            get
            {
                return ResourceManager.GetString("String_MultiBand", resourceCulture);
            }
        }
        
        internal static string String_MySQL
        {
            get
            {
                return ResourceManager.GetString("String_MySQL", resourceCulture);
            }
        }
        
        internal static string String_Name_N
        {
            get
            {
                return ResourceManager.GetString("String_Name_N", resourceCulture);
            }
        }
        
        internal static string String_NewDataset_N
        {
            get
            {
                return ResourceManager.GetString("String_NewDataset_N", resourceCulture);
            }
        }
        
        internal static string String_NewDatasource_N
        {
            get
            {
                return ResourceManager.GetString("String_NewDatasource_N", resourceCulture);
            }
        }
        
        internal static string String_NewField
        {
            get
            {
                return ResourceManager.GetString("String_NewField", resourceCulture);
            }
        }
        
        internal static string String_NewMapWindow
        {
            get
            {
                return ResourceManager.GetString("String_NewMapWindow", resourceCulture);
            }
        }
        
        internal static string String_NewMapWindow_M
        {
            get
            {
                return ResourceManager.GetString("String_NewMapWindow_M", resourceCulture);
            }
        }
        
        internal static string String_NewPassword
        {
            get
            {
                return ResourceManager.GetString("String_NewPassword", resourceCulture);
            }
        }
        
        internal static string String_Node_Layers
        {
            get
            {
                return ResourceManager.GetString("String_Node_Layers", resourceCulture);
            }
        }
        
        internal static string String_Node_Selections
        {
            get
            {
                return ResourceManager.GetString("String_Node_Selections", resourceCulture);
            }
        }
        
        internal static string String_NoJoinItem
        {
            get
            {
                return ResourceManager.GetString("String_NoJoinItem", resourceCulture);
            }
        }
        
        internal static string String_None
        {
            get
            {
                return ResourceManager.GetString("String_None", resourceCulture);
            }
        }
        
        internal static string String_NoneSpatialIndexDescrition
        {
            get
            {
                return ResourceManager.GetString("String_NoneSpatialIndexDescrition", resourceCulture);
            }
        }
        
        internal static string String_Not
        {
            get
            {
                return ResourceManager.GetString("String_Not", resourceCulture);
            }
        }
        
        internal static string String_NotAddToMapWindow
        {
            get
            {
                return ResourceManager.GetString("String_NotAddToMapWindow", resourceCulture);
            }
        }
        
        internal static string String_Nothing
        {
            get
            {
                return ResourceManager.GetString("String_Nothing", resourceCulture);
            }
        }
        
        internal static string String_NotMonopolize
        {
            get
            {
                return ResourceManager.GetString("String_NotMonopolize", resourceCulture);
            }
        }
        
        internal static string String_NoValue_Y
        {
            get
            {
                return ResourceManager.GetString("String_NoValue_Y", resourceCulture);
            }
        }
        
        internal static string String_Null_N
        {
            get
            {
                return ResourceManager.GetString("String_Null_N", resourceCulture);
            }
        }
        
        internal static string String_OGC
        {
            get
            {
                return ResourceManager.GetString("String_OGC", resourceCulture);
            }
        }
        
        internal static string String_OGCWCS
        {
            get
            {
                return ResourceManager.GetString("String_OGCWCS", resourceCulture);
            }
        }
        
        internal static string String_OGCWFS
        {
            get
            {
                return ResourceManager.GetString("String_OGCWFS", resourceCulture);
            }
        }
        
        internal static string String_OGCWMS
        {
            get
            {
                return ResourceManager.GetString("String_OGCWMS", resourceCulture);
            }
        }
        
        internal static string String_OGCWMTS
        {
            get
            {
                return ResourceManager.GetString("String_OGCWMTS", resourceCulture);
            }
        }
        
        internal static string String_OldPassword
        {
            get
            {
                return ResourceManager.GetString("String_OldPassword", resourceCulture);
            }
        }
        
        internal static string String_Open_O
        {
            get
            {
                return ResourceManager.GetString("String_Open_O", resourceCulture);
            }
        }
        
        internal static string String_OpenDataBase
        {
            get
            {
                return ResourceManager.GetString("String_OpenDataBase", resourceCulture);
            }
        }
        
        internal static string String_OpenDatasource
        {
            get
            {
                return ResourceManager.GetString("String_OpenDatasource", resourceCulture);
            }
        }
        
        internal static string String_OpenDatasource_O
        {
            get
            {
                return ResourceManager.GetString("String_OpenDatasource_O", resourceCulture);
            }
        }
        
        internal static string String_OpenDatasourceDataBase
        {
            get
            {
                return ResourceManager.GetString("String_OpenDatasourceDataBase", resourceCulture);
            }
        }
        
        internal static string String_OpenDatasourceWeb
        {
            get
            {
                return ResourceManager.GetString("String_OpenDatasourceWeb", resourceCulture);
            }
        }
        
        internal static string String_OpenDataWeb
        {
            get
            {
                return ResourceManager.GetString("String_OpenDataWeb", resourceCulture);
            }
        }
        
        internal static string String_openDialogTitle
        {
            get
            {
                return ResourceManager.GetString("String_openDialogTitle", resourceCulture);
            }
        }
        
        internal static string String_OpenFileWorkspaceFaild
        {
            get
            {
                return ResourceManager.GetString("String_OpenFileWorkspaceFaild", resourceCulture);
            }
        }
        
        internal static string String_OpenMap_O
        {
            get
            {
                return ResourceManager.GetString("String_OpenMap_O", resourceCulture);
            }
        }
        
        internal static string String_OpenStreetMaps
        {
            get
            {
                return ResourceManager.GetString("String_OpenStreetMaps", resourceCulture);
            }
        }
        
        internal static string String_OpenStreetMapsServer
        {
            get
            {
                return ResourceManager.GetString("String_OpenStreetMapsServer", resourceCulture);
            }
        }
        
        internal static string String_OpenWorkspace
        {
            get
            {
                return ResourceManager.GetString("String_OpenWorkspace", resourceCulture);
            }
        }
        
        internal static string String_OpenWorkspace_W
        {
            get
            {
                return ResourceManager.GetString("String_OpenWorkspace_W", resourceCulture);
            }
        }
        
        internal static string String_OpenWorkspaceDialogTitle
        {
            get
            {
                return ResourceManager.GetString("String_OpenWorkspaceDialogTitle", resourceCulture);
            }
        }
        
        internal static string String_OperatorSymbol_O
        {
            get
            {
                return ResourceManager.GetString("String_OperatorSymbol_O", resourceCulture);
            }
        }
        
        internal static string String_Oracle
        {
            get
            {
                return ResourceManager.GetString("String_Oracle", resourceCulture);
            }
        }
        
        internal static string String_OracleDatasource
        {
            get
            {
                return ResourceManager.GetString("String_OracleDatasource", resourceCulture);
            }
        }
        
        internal static string String_OracleSpatial
        {
            get
            {
                return ResourceManager.GetString("String_OracleSpatial", resourceCulture);
            }
        }
        
        internal static string String_OracleSpDatasource
        {
            get
            {
                return ResourceManager.GetString("String_OracleSpDatasource", resourceCulture);
            }
        }
        
        internal static string String_OrderDataset_T
        {
            get
            {
                return ResourceManager.GetString("String_OrderDataset_T", resourceCulture);
            }
        }
        
        internal static string String_OrderMapsByName_N
        {
            get
            {
                return ResourceManager.GetString("String_OrderMapsByName_N", resourceCulture);
            }
        }
        
        internal static string String_Other
        {
            get
            {
                return ResourceManager.GetString("String_Other", resourceCulture);
            }
        }
        
        internal static string String_Pallette_G
        {
            get
            {
                return ResourceManager.GetString("String_Pallette_G", resourceCulture);
            }
        }
        
        internal static string String_Password
        {
            get
            {
                return ResourceManager.GetString("String_Password", resourceCulture);
            }
        }
        
        internal static string String_PasswordConfirm
        {
            get
            {
                return ResourceManager.GetString("String_PasswordConfirm", resourceCulture);
            }
        }
        
        internal static string String_Path_UnExisted
        {
            get
            {
                return ResourceManager.GetString("String_Path_UnExisted", resourceCulture);
            }
        }
        
        internal static string String_PostgreSQL
        {
            get
            {
                return ResourceManager.GetString("String_PostgreSQL", resourceCulture);
            }
        }
        
        internal static string String_PrimaryKey
        {
            get
            {
                return ResourceManager.GetString("String_PrimaryKey", resourceCulture);
            }
        }
        
        internal static string String_Projection
        {
            get
            {
                return ResourceManager.GetString("String_Projection", resourceCulture);
            }
        }
        
        internal static string String_Property
        {
            get
            {
                return ResourceManager.GetString("String_Property", resourceCulture);
            }
        }
        
        internal static string String_Property_BandCount
        {
            get
            {
                return ResourceManager.GetString("String_Property_BandCount", resourceCulture);
            }
        }
        
        internal static string String_Property_BoundsInfo
        {
            get
            {
                return ResourceManager.GetString("String_Property_BoundsInfo", resourceCulture);
            }
        }
        
        internal static string String_Property_Charset
        {
            get
            {
                return ResourceManager.GetString("String_Property_Charset", resourceCulture);
            }
        }
        
        internal static string String_Property_CurrentBandIndex
        {
            get
            {
                return ResourceManager.GetString("String_Property_CurrentBandIndex", resourceCulture);
            }
        }
        
        internal static string String_Property_DatasetName
        {
            get
            {
                return ResourceManager.GetString("String_Property_DatasetName", resourceCulture);
            }
        }
        
        internal static string String_Property_DatasetType
        {
            get
            {
                return ResourceManager.GetString("String_Property_DatasetType", resourceCulture);
            }
        }
        
        internal static string String_Property_DatasetVectorStructsInfo
        {
            get
            {
                return ResourceManager.GetString("String_Property_DatasetVectorStructsInfo", resourceCulture);
            }
        }
        
        internal static string String_Property_EncodeType
        {
            get
            {
                return ResourceManager.GetString("String_Property_EncodeType", resourceCulture);
            }
        }
        
        internal static string String_Property_FieldInfoCaption
        {
            get
            {
                return ResourceManager.GetString("String_Property_FieldInfoCaption", resourceCulture);
            }
        }
        
        internal static string String_Property_FieldInfoDefaultValue
        {
            get
            {
                return ResourceManager.GetString("String_Property_FieldInfoDefaultValue", resourceCulture);
            }
        }
        
        internal static string String_Property_FieldInfoDefaultValueIsOverlong
        {
            get
            {
                return ResourceManager.GetString("String_Property_FieldInfoDefaultValueIsOverlong", resourceCulture);
            }
        }
        
        internal static string String_Property_FieldInfoDelete
        {
            get
            {
                return ResourceManager.GetString("String_Property_FieldInfoDelete", resourceCulture);
            }
        }
        
        internal static string String_Property_FieldInfoDeleteWarning
        {
            get
            {
                return ResourceManager.GetString("String_Property_FieldInfoDeleteWarning", resourceCulture);
            }
        }
        
        internal static string String_Property_FieldInfoIndex
        {
            get
            {
                return ResourceManager.GetString("String_Property_FieldInfoIndex", resourceCulture);
            }
        }
        
        internal static string String_Property_FieldInfoIsRequired
        {
            get
            {
                return ResourceManager.GetString("String_Property_FieldInfoIsRequired", resourceCulture);
            }
        }
        
        internal static string String_Property_FieldInfoMaxLength
        {
            get
            {
                return ResourceManager.GetString("String_Property_FieldInfoMaxLength", resourceCulture);
            }
        }
        
        internal static string String_Property_FieldInfoModify
        {
            get
            {
                return ResourceManager.GetString("String_Property_FieldInfoModify", resourceCulture);
            }
        }
        
        internal static string String_Property_FieldInfoName
        {
            get
            {
                return ResourceManager.GetString("String_Property_FieldInfoName", resourceCulture);
            }
        }
        
        internal static string String_Property_FieldInfoNew
        {
            get
            {
                return ResourceManager.GetString("String_Property_FieldInfoNew", resourceCulture);
            }
        }
        
        internal static string String_Property_FieldInfoType
        {
            get
            {
                return ResourceManager.GetString("String_Property_FieldInfoType", resourceCulture);
            }
        }

        internal static string String_Property_HasPyramid
        {
            get
            {
                return ResourceManager.GetString("String_Property_HasPyramid", resourceCulture);
            }
        }

        internal static string String_Property_Height
        {
            get
            {
                return ResourceManager.GetString("String_Property_Height", resourceCulture);
            }
        }
        
        internal static string String_Property_IsCompressed
        {
            get
            {
                return ResourceManager.GetString("String_Property_IsCompressed", resourceCulture);
            }
        }
        
        internal static string String_Property_IsFileCache
        {
            get
            {
                return ResourceManager.GetString("String_Property_IsFileCache", resourceCulture);
            }
        }
        
        internal static string String_Property_IsMultiBand
        {
            get
            {
                return ResourceManager.GetString("String_Property_IsMultiBand", resourceCulture);
            }
        }
        
        internal static string String_Property_IsReadOnly
        {
            get
            {
                return ResourceManager.GetString("String_Property_IsReadOnly", resourceCulture);
            }
        }

        internal static string String_Property_MaxValue
        {
            get
            {
                return ResourceManager.GetString("String_Property_MaxValue", resourceCulture);
            }
        }

        internal static string String_Property_MinValue
        {
            get
            {
                return ResourceManager.GetString("String_Property_MinValue", resourceCulture);
            }
        }

        internal static string String_Property_NoValue
        {
            get
            {
                return ResourceManager.GetString("String_Property_NoValue", resourceCulture);
            }
        }
        
        internal static string String_Property_ProjectionInfo
        {
            get
            {
                return ResourceManager.GetString("String_Property_ProjectionInfo", resourceCulture);
            }
        }
        
        internal static string String_Property_PropertyInfo
        {
            get
            {
                return ResourceManager.GetString("String_Property_PropertyInfo", resourceCulture);
            }
        }
        
        internal static string String_Property_R
        {
            get
            {
                return ResourceManager.GetString("String_Property_R", resourceCulture);
            }
        }
        
        internal static string String_Property_RecordCount
        {
            get
            {
                return ResourceManager.GetString("String_Property_RecordCount", resourceCulture);
            }
        }
        
        internal static string String_Property_SpatialIndexType
        {
            get
            {
                return ResourceManager.GetString("String_Property_SpatialIndexType", resourceCulture);
            }
        }
        
        internal static string String_Property_TableName
        {
            get
            {
                return ResourceManager.GetString("String_Property_TableName", resourceCulture);
            }
        }
        
        internal static string String_Property_Tolerance
        {
            get
            {
                return ResourceManager.GetString("String_Property_Tolerance", resourceCulture);
            }
        }
        
        internal static string String_Property_ToleranceClear
        {
            get
            {
                return ResourceManager.GetString("String_Property_ToleranceClear", resourceCulture);
            }
        }
        
        internal static string String_Property_ToleranceDangle
        {
            get
            {
                return ResourceManager.GetString("String_Property_ToleranceDangle", resourceCulture);
            }
        }
        
        internal static string String_Property_ToleranceDefault
        {
            get
            {
                return ResourceManager.GetString("String_Property_ToleranceDefault", resourceCulture);
            }
        }
        
        internal static string String_Property_ToleranceFuzzy
        {
            get
            {
                return ResourceManager.GetString("String_Property_ToleranceFuzzy", resourceCulture);
            }
        }
        
        internal static string String_Property_ToleranceGrain
        {
            get
            {
                return ResourceManager.GetString("String_Property_ToleranceGrain", resourceCulture);
            }
        }
        
        internal static string String_Property_ToleranceNodeSnap
        {
            get
            {
                return ResourceManager.GetString("String_Property_ToleranceNodeSnap", resourceCulture);
            }
        }
        
        internal static string String_Property_ToleranceSmallPolygon
        {
            get
            {
                return ResourceManager.GetString("String_Property_ToleranceSmallPolygon", resourceCulture);
            }
        }

        internal static string String_Property_Width
        {
            get
            {
                return ResourceManager.GetString("String_Property_Width", resourceCulture);
            }
        }

        internal static string String_Pyramid_P
        {
            get
            {
                return ResourceManager.GetString("String_Pyramid_P", resourceCulture);
            }
        }

        internal static string String_QtreeDescription
        {
            get
            {
                return ResourceManager.GetString("String_QtreeDescription", resourceCulture);
            }
        }
        
        internal static string String_Query
        {
            get
            {
                return ResourceManager.GetString("String_Query", resourceCulture);
            }
        }
        
        internal static string String_QueryFields_F
        {
            get
            {
                return ResourceManager.GetString("String_QueryFields_F", resourceCulture);
            }
        }
        
        internal static string String_QueryMode_M
        {
            get
            {
                return ResourceManager.GetString("String_QueryMode_M", resourceCulture);
            }
        }
        
        internal static string String_QueryProperty
        {
            get
            {
                return ResourceManager.GetString("String_QueryProperty", resourceCulture);
            }
        }
        
        internal static string String_QuerySentence_N
        {
            get
            {
                return ResourceManager.GetString("String_QuerySentence_N", resourceCulture);
            }
        }
        
        internal static string String_QuerySpaceAndProperty
        {
            get
            {
                return ResourceManager.GetString("String_QuerySpaceAndProperty", resourceCulture);
            }
        }
        
        internal static string String_QueryWhere
        {
            get
            {
                return ResourceManager.GetString("String_QueryWhere", resourceCulture);
            }
        }
        
        internal static string String_Radian
        {
            get
            {
                return ResourceManager.GetString("String_Radian", resourceCulture);
            }
        }
        
        internal static string String_RasterDataset
        {
            get
            {
                return ResourceManager.GetString("String_RasterDataset", resourceCulture);
            }
        }
        
        internal static string String_RasterLayerParameter
        {
            get
            {
                return ResourceManager.GetString("String_RasterLayerParameter", resourceCulture);
            }
        }
        
        internal static string String_ReadOnly
        {
            get
            {
                return ResourceManager.GetString("String_ReadOnly", resourceCulture);
            }
        }
        
        internal static string String_RebuildDatasetVectorIndex_S
        {
            get
            {
                return ResourceManager.GetString("String_RebuildDatasetVectorIndex_S", resourceCulture);
            }
        }
        
        internal static string String_RebuildExtre_P
        {
            get
            {
                return ResourceManager.GetString("String_RebuildExtre_P", resourceCulture);
            }
        }
        
        internal static string String_RebuildIndex_S
        {
            get
            {
                return ResourceManager.GetString("String_RebuildIndex_S", resourceCulture);
            }
        }
        
        internal static string String_ReComputeBounds_U
        {
            get
            {
                return ResourceManager.GetString("String_ReComputeBounds_U", resourceCulture);
            }
        }
        
        internal static string String_ReComputeRange_U
        {
            get
            {
                return ResourceManager.GetString("String_ReComputeRange_U", resourceCulture);
            }
        }

        internal static string String_Refresh_F
        {
            get
            {
                return ResourceManager.GetString("String_Refresh_F", resourceCulture);
            }
        }
        
        internal static string String_RelatedDataset_D
        {
            get
            {
                return ResourceManager.GetString("String_RelatedDataset_D", resourceCulture);
            }
        }
        
        internal static string String_RelatedField_R
        {
            get
            {
                return ResourceManager.GetString("String_RelatedField_R", resourceCulture);
            }
        }
        
        internal static string String_RelatedFileButtonText
        {
            get
            {
                return ResourceManager.GetString("String_RelatedFileButtonText", resourceCulture);
            }
        }
        
        internal static string String_RelatedFileColumn
        {
            get
            {
                return ResourceManager.GetString("String_RelatedFileColumn", resourceCulture);
            }
        }
        
        internal static string String_Remark
        {
            get
            {
                return ResourceManager.GetString("String_Remark", resourceCulture);
            }
        }
        
        internal static string String_Remove_R
        {
            get
            {
                return ResourceManager.GetString("String_Remove_R", resourceCulture);
            }
        }
        
        internal static string String_Rename_M
        {
            get
            {
                return ResourceManager.GetString("String_Rename_M", resourceCulture);
            }
        }
        
        internal static string String_renameContinueWarning
        {
            get
            {
                return ResourceManager.GetString("String_renameContinueWarning", resourceCulture);
            }
        }
        
        internal static string String_RenameWorkspace
        {
            get
            {
                return ResourceManager.GetString("String_RenameWorkspace", resourceCulture);
            }
        }
        
        internal static string String_Reset
        {
            get
            {
                return ResourceManager.GetString("String_Reset", resourceCulture);
            }
        }
        
        internal static string String_ResetDatasource
        {
            get
            {
                return ResourceManager.GetString("String_ResetDatasource", resourceCulture);
            }
        }
        
        internal static string String_ResultDatasetName_Illegal
        {
            get
            {
                return ResourceManager.GetString("String_ResultDatasetName_Illegal", resourceCulture);
            }
        }
        
        internal static string String_ReverseSelect_I
        {
            get
            {
                return ResourceManager.GetString("String_ReverseSelect_I", resourceCulture);
            }
        }
        
        internal static string String_Right
        {
            get
            {
                return ResourceManager.GetString("String_Right", resourceCulture);
            }
        }
        
        internal static string String_RightBraket
        {
            get
            {
                return ResourceManager.GetString("String_RightBraket", resourceCulture);
            }
        }
        
        internal static string String_RightQuotationMark
        {
            get
            {
                return ResourceManager.GetString("String_RightQuotationMark", resourceCulture);
            }
        }
        
        internal static string String_RowCount_R
        {
            get
            {
                return ResourceManager.GetString("String_RowCount_R", resourceCulture);
            }
        }
        
        internal static string String_RtreeDescription
        {
            get
            {
                return ResourceManager.GetString("String_RtreeDescription", resourceCulture);
            }
        }
        
        internal static string String_Save
        {
            get
            {
                return ResourceManager.GetString("String_Save", resourceCulture);
            }
        }
        
        internal static string String_Save_Workspace
        {
            get
            {
                return ResourceManager.GetString("String_Save_Workspace", resourceCulture);
            }
        }
        
        internal static string String_SaveAsDatasetMessageBox
        {
            get
            {
                return ResourceManager.GetString("String_SaveAsDatasetMessageBox", resourceCulture);
            }
        }
        
        internal static string String_SaveAsMapXML_T
        {
            get
            {
                return ResourceManager.GetString("String_SaveAsMapXML_T", resourceCulture);
            }
        }
        
        internal static string String_SaveAsWorkspace_E
        {
            get
            {
                return ResourceManager.GetString("String_SaveAsWorkspace_E", resourceCulture);
            }
        }
        
        internal static string String_SaveAsWorkspaceDlgTitle
        {
            get
            {
                return ResourceManager.GetString("String_SaveAsWorkspaceDlgTitle", resourceCulture);
            }
        }
        
        internal static string String_saveDialogTitle
        {
            get
            {
                return ResourceManager.GetString("String_saveDialogTitle", resourceCulture);
            }
        }
        
        internal static string String_SaveResult
        {
            get
            {
                return ResourceManager.GetString("String_SaveResult", resourceCulture);
            }
        }
        
        internal static string String_SaveTemplate
        {
            get
            {
                return ResourceManager.GetString("String_SaveTemplate", resourceCulture);
            }
        }
        
        internal static string String_SaveWorkspace
        {
            get
            {
                return ResourceManager.GetString("String_SaveWorkspace", resourceCulture);
            }
        }
        
        internal static string String_SaveWorkspace_S
        {
            get
            {
                return ResourceManager.GetString("String_SaveWorkspace_S", resourceCulture);
            }
        }
        
        internal static string String_SaveWorkspacePrompt
        {
            get
            {
                return ResourceManager.GetString("String_SaveWorkspacePrompt", resourceCulture);
            }
        }
        
        internal static string String_SavingDataset
        {
            get
            {
                return ResourceManager.GetString("String_SavingDataset", resourceCulture);
            }
        }
        
        internal static string String_Scheduling
        {
            get
            {
                return ResourceManager.GetString("String_Scheduling", resourceCulture);
            }
        }
        
        internal static string String_Second
        {
            get
            {
                return ResourceManager.GetString("String_Second", resourceCulture);
            }
        }
        
        internal static string String_SelectAll
        {
            get
            {
                return ResourceManager.GetString("String_SelectAll", resourceCulture);
            }
        }
        
        internal static string String_SelectAll_L
        {
            get
            {
                return ResourceManager.GetString("String_SelectAll_L", resourceCulture);
            }
        }
        
        internal static string String_SelsectAll_S
        {
            get
            {
                return ResourceManager.GetString("String_SelsectAll_S", resourceCulture);
            }
        }
        
        internal static string String_ServerName_Empty
        {
            get
            {
                return ResourceManager.GetString("String_ServerName_Empty", resourceCulture);
            }
        }
        
        internal static string String_ServerName_N
        {
            get
            {
                return ResourceManager.GetString("String_ServerName_N", resourceCulture);
            }
        }
        
        internal static string String_ServerName_S
        {
            get
            {
                return ResourceManager.GetString("String_ServerName_S", resourceCulture);
            }
        }
        
        internal static string String_SetCode
        {
            get
            {
                return ResourceManager.GetString("String_SetCode", resourceCulture);
            }
        }
        
        internal static string String_SetFilter
        {
            get
            {
                return ResourceManager.GetString("String_SetFilter", resourceCulture);
            }
        }
        
        internal static string String_ShortSuspendLineAdmit
        {
            get
            {
                return ResourceManager.GetString("String_ShortSuspendLineAdmit", resourceCulture);
            }
        }
        
        internal static string String_SpatialIndexType_MultiLevelGridIndx
        {
            get
            {
                return ResourceManager.GetString("String_SpatialIndexType_MultiLevelGridIndx", resourceCulture);
            }
        }
        
        internal static string String_SpatialIndexType_NoneSpatialIndex
        {
            get
            {
                return ResourceManager.GetString("String_SpatialIndexType_NoneSpatialIndex", resourceCulture);
            }
        }
        
        internal static string String_SpatialIndexType_Qtree
        {
            get
            {
                return ResourceManager.GetString("String_SpatialIndexType_Qtree", resourceCulture);
            }
        }
        
        internal static string String_SpatialIndexType_Rtree
        {
            get
            {
                return ResourceManager.GetString("String_SpatialIndexType_Rtree", resourceCulture);
            }
        }

        internal static string String_SpatialIndexType_TileIndex
        {
            get
            {
                return ResourceManager.GetString("String_SpatialIndexType_TileIndex", resourceCulture);
            }
        }

        internal static string String_SQL
        {
            get
            {
                return ResourceManager.GetString("String_SQL", resourceCulture);
            }
        }
        
        internal static string String_SqlAddDatasource
        {
            get
            {
                return ResourceManager.GetString("String_SqlAddDatasource", resourceCulture);
            }
        }
        
        internal static string String_SQLButtonClean
        {
            get
            {
                return ResourceManager.GetString("String_SQLButtonClean", resourceCulture);
            }
        }
        
        internal static string String_SQLButtonClose
        {
            get
            {
                return ResourceManager.GetString("String_SQLButtonClose", resourceCulture);
            }
        }
        
        internal static string String_SQLButtonQuery
        {
            get
            {
                return ResourceManager.GetString("String_SQLButtonQuery", resourceCulture);
            }
        }
        
        internal static string String_SqlDatasource
        {
            get
            {
                return ResourceManager.GetString("String_SqlDatasource", resourceCulture);
            }
        }
        
        internal static string String_SQLFilter
        {
            get
            {
                return ResourceManager.GetString("String_SQLFilter", resourceCulture);
            }
        }
        
        internal static string String_SQLFormSQLQuery
        {
            get
            {
                return ResourceManager.GetString("String_SQLFormSQLQuery", resourceCulture);
            }
        }
        
        internal static string String_SQLquery_Q
        {
            get
            {
                return ResourceManager.GetString("String_SQLquery_Q", resourceCulture);
            }
        }
        
        internal static string String_SQLQuery_SettingFileName
        {
            get
            {
                return ResourceManager.GetString("String_SQLQuery_SettingFileName", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryASC
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryASC", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryButtonAllValue
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryButtonAllValue", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryColumnFieldName
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryColumnFieldName", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryColumnFieldType
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryColumnFieldType", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryCommonFuncAggregation
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryCommonFuncAggregation", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryCommonFuncMath
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryCommonFuncMath", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryCommonFuncString
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryCommonFuncString", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryCommonFuncTime
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryCommonFuncTime", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryDatasetISExist
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryDatasetISExist", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryDataSources
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryDataSources", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryExpressionFormat
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryExpressionFormat", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryFailed
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryFailed", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryFieldInfo
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryFieldInfo", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryFieldType
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryFieldType", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryGoTo
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryGoTo", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryHighLightMapWnd
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryHighLightMapWnd", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryHighLightSceneWnd
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryHighLightSceneWnd", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryLabelCommonFunction
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryLabelCommonFunction", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryLabelCondition
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryLabelCondition", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryLabelDataset
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryLabelDataset", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryLabelDatasource
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryLabelDatasource", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryLabelFieldValue
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryLabelFieldValue", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryLabelGroupField
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryLabelGroupField", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryLabelOperator
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryLabelOperator", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryLabelOrderBy
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryLabelOrderBy", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryLabelQuery
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryLabelQuery", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryLabelQueryField
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryLabelQueryField", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryLabelQueryMode
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryLabelQueryMode", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryLabelSaveResult
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryLabelSaveResult", resourceCulture);
            }
        }
        
        internal static string string_SQLQueryMessage
        {
            get
            {
                return ResourceManager.GetString("string_SQLQueryMessage", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryRadioQueryAttributeInfo
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryRadioQueryAttributeInfo", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryRadioQuerySpatialandAttributeInfo
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryRadioQuerySpatialandAttributeInfo", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryRelated
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryRelated", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryResultVisible
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryResultVisible", resourceCulture);
            }
        }
        
        internal static string String_SQLQuerySaveResultFailed
        {
            get
            {
                return ResourceManager.GetString("String_SQLQuerySaveResultFailed", resourceCulture);
            }
        }
        
        internal static string String_SQLQueryShowTabular
        {
            get
            {
                return ResourceManager.GetString("String_SQLQueryShowTabular", resourceCulture);
            }
        }
        
        internal static string String_SqlResetQueryData
        {
            get
            {
                return ResourceManager.GetString("String_SqlResetQueryData", resourceCulture);
            }
        }
        
        internal static string String_SqlResetQueryDataMessage
        {
            get
            {
                return ResourceManager.GetString("String_SqlResetQueryDataMessage", resourceCulture);
            }
        }
        
        internal static string String_SqlSetQueryData
        {
            get
            {
                return ResourceManager.GetString("String_SqlSetQueryData", resourceCulture);
            }
        }
        
        internal static string String_SqlSetQueryDataMessage
        {
            get
            {
                return ResourceManager.GetString("String_SqlSetQueryDataMessage", resourceCulture);
            }
        }
        
        internal static string String_SqlSetQueryField
        {
            get
            {
                return ResourceManager.GetString("String_SqlSetQueryField", resourceCulture);
            }
        }
        
        internal static string String_SqlSetQueryFieldMessage
        {
            get
            {
                return ResourceManager.GetString("String_SqlSetQueryFieldMessage", resourceCulture);
            }
        }
        
        internal static string String_SQLText
        {
            get
            {
                return ResourceManager.GetString("String_SQLText", resourceCulture);
            }
        }
        
        internal static string String_SQLxmversion
        {
            get
            {
                return ResourceManager.GetString("String_SQLxmversion", resourceCulture);
            }
        }
        
        internal static string String_Status_Exist
        {
            get
            {
                return ResourceManager.GetString("String_Status_Exist", resourceCulture);
            }
        }
        
        internal static string String_Status_NotExist
        {
            get
            {
                return ResourceManager.GetString("String_Status_NotExist", resourceCulture);
            }
        }
        
        internal static string String_StringDealWith
        {
            get
            {
                return ResourceManager.GetString("String_StringDealWith", resourceCulture);
            }
        }
        
        internal static string String_StringFunction
        {
            get
            {
                return ResourceManager.GetString("String_StringFunction", resourceCulture);
            }
        }
        
        internal static string String_Style
        {
            get
            {
                return ResourceManager.GetString("String_Style", resourceCulture);
            }
        }
        
        internal static string String_SumTotal
        {
            get
            {
                return ResourceManager.GetString("String_SumTotal", resourceCulture);
            }
        }
        
        internal static string String_SuperMapCloud
        {
            get
            {
                return ResourceManager.GetString("String_SuperMapCloud", resourceCulture);
            }
        }
        
        internal static string String_SuperMapCloudServer
        {
            get
            {
                return ResourceManager.GetString("String_SuperMapCloudServer", resourceCulture);
            }
        }
        
        internal static string String_SybaseDatasource
        {
            get
            {
                return ResourceManager.GetString("String_SybaseDatasource", resourceCulture);
            }
        }
        
        internal static string String_SymbolForm_Title
        {
            get
            {
                return ResourceManager.GetString("String_SymbolForm_Title", resourceCulture);
            }
        }
        
        internal static string String_SymbolText
        {
            get
            {
                return ResourceManager.GetString("String_SymbolText", resourceCulture);
            }
        }
        
        internal static string String_TabPage_DatasetGrid
        {
            get
            {
                return ResourceManager.GetString("String_TabPage_DatasetGrid", resourceCulture);
            }
        }
        
        internal static string String_TabPage_DatasetImage
        {
            get
            {
                return ResourceManager.GetString("String_TabPage_DatasetImage", resourceCulture);
            }
        }
        
        internal static string String_TabPage_DatasetTopology
        {
            get
            {
                return ResourceManager.GetString("String_TabPage_DatasetTopology", resourceCulture);
            }
        }
        
        internal static string String_TabPage_DatasetVector
        {
            get
            {
                return ResourceManager.GetString("String_TabPage_DatasetVector", resourceCulture);
            }
        }
        
        internal static string String_TabPage_Projection
        {
            get
            {
                return ResourceManager.GetString("String_TabPage_Projection", resourceCulture);
            }
        }
        
        internal static string String_TabPage_PropertyTabularStruct
        {
            get
            {
                return ResourceManager.GetString("String_TabPage_PropertyTabularStruct", resourceCulture);
            }
        }
        
        internal static string String_TabPage_Workspace
        {
            get
            {
                return ResourceManager.GetString("String_TabPage_Workspace", resourceCulture);
            }
        }
        
        internal static string String_TargetDatasourceColumn
        {
            get
            {
                return ResourceManager.GetString("String_TargetDatasourceColumn", resourceCulture);
            }
        }
        
        internal static string String_TemplateCreateDatasetListViewItem
        {
            get
            {
                return ResourceManager.GetString("String_TemplateCreateDatasetListViewItem", resourceCulture);
            }
        }
        
        internal static string String_TemplateDatasetColumn
        {
            get
            {
                return ResourceManager.GetString("String_TemplateDatasetColumn", resourceCulture);
            }
        }
        
        internal static string String_TemplateDatasourceColumn
        {
            get
            {
                return ResourceManager.GetString("String_TemplateDatasourceColumn", resourceCulture);
            }
        }
        
        internal static string String_TextBox_DefaultWorkspaceCaption
        {
            get
            {
                return ResourceManager.GetString("String_TextBox_DefaultWorkspaceCaption", resourceCulture);
            }
        }
        
        internal static string String_ThirdLeverIndex
        {
            get
            {
                return ResourceManager.GetString("String_ThirdLeverIndex", resourceCulture);
            }
        }
        
        internal static string String_ThreeDimensional
        {
            get
            {
                return ResourceManager.GetString("String_ThreeDimensional", resourceCulture);
            }
        }
        
        internal static string String_ThreeDLighting_B
        {
            get
            {
                return ResourceManager.GetString("String_ThreeDLighting_B", resourceCulture);
            }
        }
        
        internal static string String_ThreeDlineDataset
        {
            get
            {
                return ResourceManager.GetString("String_ThreeDlineDataset", resourceCulture);
            }
        }
        
        internal static string String_ThreeDpointDataset
        {
            get
            {
                return ResourceManager.GetString("String_ThreeDpointDataset", resourceCulture);
            }
        }
        
        internal static string String_ThreeDregionDataset
        {
            get
            {
                return ResourceManager.GetString("String_ThreeDregionDataset", resourceCulture);
            }
        }
        
        internal static string String_ThreeDtextDataset
        {
            get
            {
                return ResourceManager.GetString("String_ThreeDtextDataset", resourceCulture);
            }
        }
        
        internal static string String_TileField
        {
            get
            {
                return ResourceManager.GetString("String_TileField", resourceCulture);
            }
        }
        
        internal static string String_TileHight
        {
            get
            {
                return ResourceManager.GetString("String_TileHight", resourceCulture);
            }
        }
        
        internal static string String_TileWidth
        {
            get
            {
                return ResourceManager.GetString("String_TileWidth", resourceCulture);
            }
        }
        
        internal static string String_TimeFunction
        {
            get
            {
                return ResourceManager.GetString("String_TimeFunction", resourceCulture);
            }
        }
        
        internal static string String_TinDataset
        {
            get
            {
                return ResourceManager.GetString("String_TinDataset", resourceCulture);
            }
        }
        
        internal static string String_ToolStripMenuItem_NewDatasource
        {
            get
            {
                return ResourceManager.GetString("String_ToolStripMenuItem_NewDatasource", resourceCulture);
            }
        }
        
        internal static string String_ToolStripMenuItem_OpenDatasource
        {
            get
            {
                return ResourceManager.GetString("String_ToolStripMenuItem_OpenDatasource", resourceCulture);
            }
        }
        
        internal static string String_ToolStripMenuItem_OpenWorkspace
        {
            get
            {
                return ResourceManager.GetString("String_ToolStripMenuItem_OpenWorkspace", resourceCulture);
            }
        }
        
        internal static string String_ToolStripMenuItem_SortDataset
        {
            get
            {
                return ResourceManager.GetString("String_ToolStripMenuItem_SortDataset", resourceCulture);
            }
        }
        
        internal static string String_ToolStripMenuItem_SortDatasource
        {
            get
            {
                return ResourceManager.GetString("String_ToolStripMenuItem_SortDatasource", resourceCulture);
            }
        }
        
        internal static string String_Tooltip_AddDataset
        {
            get
            {
                return ResourceManager.GetString("String_Tooltip_AddDataset", resourceCulture);
            }
        }
        
        internal static string String_Tooltip_AddFiles
        {
            get
            {
                return ResourceManager.GetString("String_Tooltip_AddFiles", resourceCulture);
            }
        }
        
        internal static string String_Tooltip_AddFolder
        {
            get
            {
                return ResourceManager.GetString("String_Tooltip_AddFolder", resourceCulture);
            }
        }
        
        internal static string String_ToolTip_EditHint
        {
            get
            {
                return ResourceManager.GetString("String_ToolTip_EditHint", resourceCulture);
            }
        }
        
        internal static string String_ToolTip_EditInfo
        {
            get
            {
                return ResourceManager.GetString("String_ToolTip_EditInfo", resourceCulture);
            }
        }
        
        internal static string String_ToolTip_ExeastLawlessLetter
        {
            get
            {
                return ResourceManager.GetString("String_ToolTip_ExeastLawlessLetter", resourceCulture);
            }
        }
        
        internal static string String_ToolTip_ExeastMultiDot
        {
            get
            {
                return ResourceManager.GetString("String_ToolTip_ExeastMultiDot", resourceCulture);
            }
        }
        
        internal static string String_ToolTip_Hint
        {
            get
            {
                return ResourceManager.GetString("String_ToolTip_Hint", resourceCulture);
            }
        }
        
        internal static string String_Tooltip_MoveBottom
        {
            get
            {
                return ResourceManager.GetString("String_Tooltip_MoveBottom", resourceCulture);
            }
        }
        
        internal static string String_Tooltip_MoveDown
        {
            get
            {
                return ResourceManager.GetString("String_Tooltip_MoveDown", resourceCulture);
            }
        }
        
        internal static string String_Tooltip_MoveTop
        {
            get
            {
                return ResourceManager.GetString("String_Tooltip_MoveTop", resourceCulture);
            }
        }
        
        internal static string String_Tooltip_MoveUp
        {
            get
            {
                return ResourceManager.GetString("String_Tooltip_MoveUp", resourceCulture);
            }
        }
        
        internal static string String_ToolTip_OverRange
        {
            get
            {
                return ResourceManager.GetString("String_ToolTip_OverRange", resourceCulture);
            }
        }
        
        internal static string String_Tooltip_RefreshStatus
        {
            get
            {
                return ResourceManager.GetString("String_Tooltip_RefreshStatus", resourceCulture);
            }
        }
        
        internal static string String_Tooltip_Setting
        {
            get
            {
                return ResourceManager.GetString("String_Tooltip_Setting", resourceCulture);
            }
        }
        
        internal static string String_TransparentRate_I
        {
            get
            {
                return ResourceManager.GetString("String_TransparentRate_I", resourceCulture);
            }
        }
        
        internal static string String_TreeNode_Property
        {
            get
            {
                return ResourceManager.GetString("String_TreeNode_Property", resourceCulture);
            }
        }
        
        internal static string String_TreeNode_Statistics
        {
            get
            {
                return ResourceManager.GetString("String_TreeNode_Statistics", resourceCulture);
            }
        }
        
        internal static string String_Type
        {
            get
            {
                return ResourceManager.GetString("String_Type", resourceCulture);
            }
        }
        
        internal static string String_Underline
        {
            get
            {
                return ResourceManager.GetString("String_Underline", resourceCulture);
            }
        }
        
        internal static string String_UnloadLongAffair_O
        {
            get
            {
                return ResourceManager.GetString("String_UnloadLongAffair_O", resourceCulture);
            }
        }
        
        internal static string String_Up
        {
            get
            {
                return ResourceManager.GetString("String_Up", resourceCulture);
            }
        }
        
        internal static string String_UseDisplayArea_U
        {
            get
            {
                return ResourceManager.GetString("String_UseDisplayArea_U", resourceCulture);
            }
        }
        
        internal static string String_UserLocking
        {
            get
            {
                return ResourceManager.GetString("String_UserLocking", resourceCulture);
            }
        }
        
        internal static string String_UserName_Empty
        {
            get
            {
                return ResourceManager.GetString("String_UserName_Empty", resourceCulture);
            }
        }
        
        internal static string String_UserName_U
        {
            get
            {
                return ResourceManager.GetString("String_UserName_U", resourceCulture);
            }
        }
        
        internal static string String_UserTipButtonQueryText
        {
            get
            {
                return ResourceManager.GetString("String_UserTipButtonQueryText", resourceCulture);
            }
        }
        
        internal static string String_UserTipButtonValueText
        {
            get
            {
                return ResourceManager.GetString("String_UserTipButtonValueText", resourceCulture);
            }
        }
        
        internal static string String_Vector_Property_PropertyInfo
        {
            get
            {
                return ResourceManager.GetString("String_Vector_Property_PropertyInfo", resourceCulture);
            }
        }
        
        internal static string String_VectorLayerParameter
        {
            get
            {
                return ResourceManager.GetString("String_VectorLayerParameter", resourceCulture);
            }
        }
        
        internal static string String_VisibleType
        {
            get
            {
                return ResourceManager.GetString("String_VisibleType", resourceCulture);
            }
        }
        
        internal static string String_With
        {
            get
            {
                return ResourceManager.GetString("String_With", resourceCulture);
            }
        }

        internal static string String_Workspace_N
        {
            get
            {
                return ResourceManager.GetString("String_Workspace_N", resourceCulture);
            }
        }

        internal static string String_WorkspaceCaption
        {
            get
            {
                return ResourceManager.GetString("String_WorkspaceCaption", resourceCulture);
            }
        }

        internal static string String_WorkspaceChangePassword_Success
        {
            get
            {
                return ResourceManager.GetString("String_WorkspaceChangePassword_Success", resourceCulture);
            }
        }
        
        internal static string String_WorkspaceClose
        {
            get
            {
                return ResourceManager.GetString("String_WorkspaceClose", resourceCulture);
            }
        }
        
        internal static string String_WorkspaceCloseAffirm
        {
            get
            {
                return ResourceManager.GetString("String_WorkspaceCloseAffirm", resourceCulture);
            }
        }
        
        internal static string String_WorkspaceDelete
        {
            get
            {
                return ResourceManager.GetString("String_WorkspaceDelete", resourceCulture);
            }
        }
        
        internal static string String_WorkspaceDelete_Confirm
        {
            get
            {
                return ResourceManager.GetString("String_WorkspaceDelete_Confirm", resourceCulture);
            }
        }
        
        internal static string String_WorkspaceFileFilter
        {
            get
            {
                return ResourceManager.GetString("String_WorkspaceFileFilter", resourceCulture);
            }
        }
        
        internal static string String_WorkspaceFileName
        {
            get
            {
                return ResourceManager.GetString("String_WorkspaceFileName", resourceCulture);
            }
        }
        
        internal static string String_WorkspaceName_A
        {
            get
            {
                return ResourceManager.GetString("String_WorkspaceName_A", resourceCulture);
            }
        }
        
        internal static string String_WorkspaceOpenOracle
        {
            get
            {
                return ResourceManager.GetString("String_WorkspaceOpenOracle", resourceCulture);
            }
        }
        
        internal static string String_WorkspaceOpenSQL
        {
            get
            {
                return ResourceManager.GetString("String_WorkspaceOpenSQL", resourceCulture);
            }
        }
        
        internal static string String_WorkspacePassword
        {
            get
            {
                return ResourceManager.GetString("String_WorkspacePassword", resourceCulture);
            }
        }
        
        internal static string String_WorkspaceProperty
        {
            get
            {
                return ResourceManager.GetString("String_WorkspaceProperty", resourceCulture);
            }
        }
        
        internal static string String_WorkspacePropertyControl_LabelFileName
        {
            get
            {
                return ResourceManager.GetString("String_WorkspacePropertyControl_LabelFileName", resourceCulture);
            }
        }
        
        internal static string String_WorkspacePropertyControl_LabelType
        {
            get
            {
                return ResourceManager.GetString("String_WorkspacePropertyControl_LabelType", resourceCulture);
            }
        }
        
        internal static string String_WorkspacePropertyControl_LabelVersion
        {
            get
            {
                return ResourceManager.GetString("String_WorkspacePropertyControl_LabelVersion", resourceCulture);
            }
        }
        
        internal static string String_WorkspaceString
        {
            get
            {
                return ResourceManager.GetString("String_WorkspaceString", resourceCulture);
            }
        }
        
        internal static string String_xmldataset
        {
            get
            {
                return ResourceManager.GetString("String_xmldataset", resourceCulture);
            }
        }
        
        internal static string String_xmldatasource
        {
            get
            {
                return ResourceManager.GetString("String_xmldatasource", resourceCulture);
            }
        }
        
        internal static string String_xmlfield
        {
            get
            {
                return ResourceManager.GetString("String_xmlfield", resourceCulture);
            }
        }
        
        internal static string String_xmlForeignTable
        {
            get
            {
                return ResourceManager.GetString("String_xmlForeignTable", resourceCulture);
            }
        }
        
        internal static string String_xmlInnerJoin
        {
            get
            {
                return ResourceManager.GetString("String_xmlInnerJoin", resourceCulture);
            }
        }
        
        internal static string String_xmlJoinFilter
        {
            get
            {
                return ResourceManager.GetString("String_xmlJoinFilter", resourceCulture);
            }
        }
        
        internal static string String_xmlJoinType
        {
            get
            {
                return ResourceManager.GetString("String_xmlJoinType", resourceCulture);
            }
        }
        
        internal static string String_xmlLeftJoin
        {
            get
            {
                return ResourceManager.GetString("String_xmlLeftJoin", resourceCulture);
            }
        }
        
        internal static string String_xmlOpenAlready
        {
            get
            {
                return ResourceManager.GetString("String_xmlOpenAlready", resourceCulture);
            }
        }
        
        internal static string String_xmlorder
        {
            get
            {
                return ResourceManager.GetString("String_xmlorder", resourceCulture);
            }
        }
        
        internal static string String_xmlqueryMode
        {
            get
            {
                return ResourceManager.GetString("String_xmlqueryMode", resourceCulture);
            }
        }
        
        internal static string String_xmlSaveAlready
        {
            get
            {
                return ResourceManager.GetString("String_xmlSaveAlready", resourceCulture);
            }
        }
        
        internal static string String_xmlsaveResult
        {
            get
            {
                return ResourceManager.GetString("String_xmlsaveResult", resourceCulture);
            }
        }
        
        internal static string String_xmlshoweTabular
        {
            get
            {
                return ResourceManager.GetString("String_xmlshoweTabular", resourceCulture);
            }
        }
        
        internal static string String_xmlshowOnMap
        {
            get
            {
                return ResourceManager.GetString("String_xmlshowOnMap", resourceCulture);
            }
        }
        
        internal static string String_xmlshowOnScene
        {
            get
            {
                return ResourceManager.GetString("String_xmlshowOnScene", resourceCulture);
            }
        }
        
        internal static string String_xmlsqlCondition
        {
            get
            {
                return ResourceManager.GetString("String_xmlsqlCondition", resourceCulture);
            }
        }
        
        internal static string String_xmlsqldataset
        {
            get
            {
                return ResourceManager.GetString("String_xmlsqldataset", resourceCulture);
            }
        }
        
        internal static string String_xmlsqlField
        {
            get
            {
                return ResourceManager.GetString("String_xmlsqlField", resourceCulture);
            }
        }
        
        internal static string String_xmlsqlGroupField
        {
            get
            {
                return ResourceManager.GetString("String_xmlsqlGroupField", resourceCulture);
            }
        }
        
        internal static string String_xmlSqlLoadFailed
        {
            get
            {
                return ResourceManager.GetString("String_xmlSqlLoadFailed", resourceCulture);
            }
        }
        
        internal static string String_xmlsqlOrderby
        {
            get
            {
                return ResourceManager.GetString("String_xmlsqlOrderby", resourceCulture);
            }
        }
        
        internal static string String_xmlsqlQuery
        {
            get
            {
                return ResourceManager.GetString("String_xmlsqlQuery", resourceCulture);
            }
        }
        
        internal static string String_xmlsqlQueryAttribute
        {
            get
            {
                return ResourceManager.GetString("String_xmlsqlQueryAttribute", resourceCulture);
            }
        }
        
        internal static string String_xmlsqlQueryAttributeValue
        {
            get
            {
                return ResourceManager.GetString("String_xmlsqlQueryAttributeValue", resourceCulture);
            }
        }
        
        internal static string String_xmlsqlRelated
        {
            get
            {
                return ResourceManager.GetString("String_xmlsqlRelated", resourceCulture);
            }
        }
        
        internal static string String_xmlSqlSaveFailed
        {
            get
            {
                return ResourceManager.GetString("String_xmlSqlSaveFailed", resourceCulture);
            }
        }
        
        internal static string String_xmlstandardsql
        {
            get
            {
                return ResourceManager.GetString("String_xmlstandardsql", resourceCulture);
            }
        }
        
        internal static string String_xmlValue
        {
            get
            {
                return ResourceManager.GetString("String_xmlValue", resourceCulture);
            }
        }
        
        internal static string String_Xresolution_X
        {
            get
            {
                return ResourceManager.GetString("String_Xresolution_X", resourceCulture);
            }
        }
        
        internal static string String_Yard
        {
            get
            {
                return ResourceManager.GetString("String_Yard", resourceCulture);
            }
        }
        
        internal static string String_Yes
        {
            get
            {
                return ResourceManager.GetString("String_Yes", resourceCulture);
            }
        }
        
        internal static string String_Yrerolution_Y
        {
            get
            {
                return ResourceManager.GetString("String_Yrerolution_Y", resourceCulture);
            }
        }
        
        internal static string StringxmlJoinName
        {
            get
            {
                return ResourceManager.GetString("StringxmlJoinName", resourceCulture);
            }
        }
        
        internal static string SuperMap_Desktop_DataView
        {
            get
            {
                return ResourceManager.GetString("SuperMap_Desktop_DataView", resourceCulture);
            }
        }
    }
}
