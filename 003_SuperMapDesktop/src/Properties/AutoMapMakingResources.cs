namespace SuperMap.Desktop.Properties
{
    /// <summary>
    /// Strongly typed access to the AutoMapMakingResources resources (AutoMapMakingResources.resx).
    /// </summary>
    internal class AutoMapMakingResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal AutoMapMakingResources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("SuperMap.Desktop.Properties.AutoMapMakingResources", typeof(AutoMapMakingResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Image_LabelFieldExist
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_LabelFieldExist", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_LabelFieldUnexist
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_LabelFieldUnexist", resourceCulture); }
        }

        internal static string String_Button_Cancel
        {
            get { return ResourceManager.GetString("String_Button_Cancel", resourceCulture); }
        }

        internal static string String_Button_Edit
        {
            get { return ResourceManager.GetString("String_Button_Edit", resourceCulture); }
        }

        internal static string String_Button_FeatureID
        {
            get { return ResourceManager.GetString("String_Button_FeatureID", resourceCulture); }
        }

        internal static string String_Button_Finish
        {
            get { return ResourceManager.GetString("String_Button_Finish", resourceCulture); }
        }

        internal static string String_Button_Import
        {
            get { return ResourceManager.GetString("String_Button_Import", resourceCulture); }
        }

        internal static string String_Button_Next
        {
            get { return ResourceManager.GetString("String_Button_Next", resourceCulture); }
        }

        internal static string String_Button_Prev
        {
            get { return ResourceManager.GetString("String_Button_Prev", resourceCulture); }
        }

        internal static string String_CheckBox_IgnoreHandledDataset
        {
            get { return ResourceManager.GetString("String_CheckBox_IgnoreHandledDataset", resourceCulture); }
        }

        internal static string String_Column_AddToMap
        {
            get { return ResourceManager.GetString("String_Column_AddToMap", resourceCulture); }
        }

        internal static string String_Column_DataScale
        {
            get { return ResourceManager.GetString("String_Column_DataScale", resourceCulture); }
        }

        internal static string String_Column_Dataset
        {
            get { return ResourceManager.GetString("String_Column_Dataset", resourceCulture); }
        }

        internal static string String_Column_Datasource
        {
            get { return ResourceManager.GetString("String_Column_Datasource", resourceCulture); }
        }

        internal static string String_Column_Feature
        {
            get { return ResourceManager.GetString("String_Column_Feature", resourceCulture); }
        }

        internal static string String_Column_FeatureClass
        {
            get { return ResourceManager.GetString("String_Column_FeatureClass", resourceCulture); }
        }

        internal static string String_Column_FeatureName
        {
            get { return ResourceManager.GetString("String_Column_FeatureName", resourceCulture); }
        }

        internal static string String_Column_FeatureType
        {
            get { return ResourceManager.GetString("String_Column_FeatureType", resourceCulture); }
        }

        internal static string String_Column_GBField
        {
            get { return ResourceManager.GetString("String_Column_GBField", resourceCulture); }
        }

        internal static string String_Column_GBType
        {
            get { return ResourceManager.GetString("String_Column_GBType", resourceCulture); }
        }

        internal static string String_Column_Status
        {
            get { return ResourceManager.GetString("String_Column_Status", resourceCulture); }
        }

        internal static string String_Column_Symbol
        {
            get { return ResourceManager.GetString("String_Column_Symbol", resourceCulture); }
        }

        internal static string String_Custom
        {
            get { return ResourceManager.GetString("String_Custom", resourceCulture); }
        }

        internal static string String_DataScale
        {
            get { return ResourceManager.GetString("String_DataScale", resourceCulture); }
        }

        internal static string String_DisplayScale
        {
            get { return ResourceManager.GetString("String_DisplayScale", resourceCulture); }
        }

        internal static string String_FeatureType_BaseLocation
        {
            get { return ResourceManager.GetString("String_FeatureType_BaseLocation", resourceCulture); }
        }

        internal static string String_FeatureType_BoundaryAndPolitical
        {
            get { return ResourceManager.GetString("String_FeatureType_BoundaryAndPolitical", resourceCulture); }
        }

        internal static string String_FeatureType_Landform
        {
            get { return ResourceManager.GetString("String_FeatureType_Landform", resourceCulture); }
        }

        internal static string String_FeatureType_PipleLine
        {
            get { return ResourceManager.GetString("String_FeatureType_PipleLine", resourceCulture); }
        }

        internal static string String_FeatureType_River
        {
            get { return ResourceManager.GetString("String_FeatureType_River", resourceCulture); }
        }

        internal static string String_FeatureType_SettlementPlaceAndFacilities
        {
            get { return ResourceManager.GetString("String_FeatureType_SettlementPlaceAndFacilities", resourceCulture); }
        }

        internal static string String_FeatureType_Transportation
        {
            get { return ResourceManager.GetString("String_FeatureType_Transportation", resourceCulture); }
        }

        internal static string String_FeatureType_Undefined
        {
            get { return ResourceManager.GetString("String_FeatureType_Undefined", resourceCulture); }
        }

        internal static string String_FeatureType_VegetationAndSoilProperty
        {
            get { return ResourceManager.GetString("String_FeatureType_VegetationAndSoilProperty", resourceCulture); }
        }

        internal static string String_FieldCreateStatus_Created
        {
            get { return ResourceManager.GetString("String_FieldCreateStatus_Created", resourceCulture); }
        }

        internal static string String_FieldCreateStatus_Exception
        {
            get { return ResourceManager.GetString("String_FieldCreateStatus_Exception", resourceCulture); }
        }

        internal static string String_FormTitle_LabelFieldManager
        {
            get { return ResourceManager.GetString("String_FormTitle_LabelFieldManager", resourceCulture); }
        }

        internal static string String_Form_MapMakingWizard
        {
            get { return ResourceManager.GetString("String_Form_MapMakingWizard", resourceCulture); }
        }

        internal static string String_Form_UndefinedGBEdit
        {
            get { return ResourceManager.GetString("String_Form_UndefinedGBEdit", resourceCulture); }
        }

        internal static string String_Group_FeaturesNotMatch
        {
            get { return ResourceManager.GetString("String_Group_FeaturesNotMatch", resourceCulture); }
        }

        internal static string String_Group_SymbolInput
        {
            get { return ResourceManager.GetString("String_Group_SymbolInput", resourceCulture); }
        }

        internal static string String_LabelFieldManager_AllLabelLayerVisible
        {
            get { return ResourceManager.GetString("String_LabelFieldManager_AllLabelLayerVisible", resourceCulture); }
        }

        internal static string String_LabelFieldManager_LabelLayer
        {
            get { return ResourceManager.GetString("String_LabelFieldManager_LabelLayer", resourceCulture); }
        }

        internal static string String_LabelFieldManager_NewLabelExpression
        {
            get { return ResourceManager.GetString("String_LabelFieldManager_NewLabelExpression", resourceCulture); }
        }

        internal static string String_LabelFieldManager_PreLabelExpression
        {
            get { return ResourceManager.GetString("String_LabelFieldManager_PreLabelExpression", resourceCulture); }
        }

        internal static string String_Label_VisibleScale
        {
            get { return ResourceManager.GetString("String_Label_VisibleScale", resourceCulture); }
        }

        internal static string String_Lable_FillLibrary
        {
            get { return ResourceManager.GetString("String_Lable_FillLibrary", resourceCulture); }
        }

        internal static string String_Lable_LineLibrary
        {
            get { return ResourceManager.GetString("String_Lable_LineLibrary", resourceCulture); }
        }

        internal static string String_Lable_MapName
        {
            get { return ResourceManager.GetString("String_Lable_MapName", resourceCulture); }
        }

        internal static string String_Lable_MapStyle
        {
            get { return ResourceManager.GetString("String_Lable_MapStyle", resourceCulture); }
        }

        internal static string String_Lable_MarkLibrary
        {
            get { return ResourceManager.GetString("String_Lable_MarkLibrary", resourceCulture); }
        }

        internal static string String_MSG_CancelAddGBField
        {
            get { return ResourceManager.GetString("String_MSG_CancelAddGBField", resourceCulture); }
        }

        internal static string String_MSG_SkipNoNameRecords
        {
            get { return ResourceManager.GetString("String_MSG_SkipNoNameRecords", resourceCulture); }
        }

        internal static string String_MappingDataScale_S10000
        {
            get { return ResourceManager.GetString("String_MappingDataScale_S10000", resourceCulture); }
        }

        internal static string String_MappingDataScale_S1000000
        {
            get { return ResourceManager.GetString("String_MappingDataScale_S1000000", resourceCulture); }
        }

        internal static string String_MappingDataScale_S2000
        {
            get { return ResourceManager.GetString("String_MappingDataScale_S2000", resourceCulture); }
        }

        internal static string String_MappingDataScale_S250000
        {
            get { return ResourceManager.GetString("String_MappingDataScale_S250000", resourceCulture); }
        }

        internal static string String_MappingDataScale_S500
        {
            get { return ResourceManager.GetString("String_MappingDataScale_S500", resourceCulture); }
        }

        internal static string String_MappingDataScale_S5000
        {
            get { return ResourceManager.GetString("String_MappingDataScale_S5000", resourceCulture); }
        }

        internal static string String_MappingDataScale_S50000
        {
            get { return ResourceManager.GetString("String_MappingDataScale_S50000", resourceCulture); }
        }

        internal static string String_Mapping_Standard1992
        {
            get { return ResourceManager.GetString("String_Mapping_Standard1992", resourceCulture); }
        }

        internal static string String_Mapping_Standard2006
        {
            get { return ResourceManager.GetString("String_Mapping_Standard2006", resourceCulture); }
        }

        internal static string String_MessageBox_MessageProgressClssifyErrGBs
        {
            get { return ResourceManager.GetString("String_MessageBox_MessageProgressClssifyErrGBs", resourceCulture); }
        }

        internal static string String_MessageBox_TitleProgressClassifyErrGBs
        {
            get { return ResourceManager.GetString("String_MessageBox_TitleProgressClassifyErrGBs", resourceCulture); }
        }

        internal static string String_ProgressCheckedClassifyErrGBs
        {
            get { return ResourceManager.GetString("String_ProgressCheckedClassifyErrGBs", resourceCulture); }
        }

        internal static string String_ProgressMessage_GetEmapDisplayStandard
        {
            get { return ResourceManager.GetString("String_ProgressMessage_GetEmapDisplayStandard", resourceCulture); }
        }

        internal static string String_ProgressMessage_OpenFormMap
        {
            get { return ResourceManager.GetString("String_ProgressMessage_OpenFormMap", resourceCulture); }
        }

        internal static string String_ProgressMessage_ProgressDatasource
        {
            get { return ResourceManager.GetString("String_ProgressMessage_ProgressDatasource", resourceCulture); }
        }

        internal static string String_ProgressMessage_ProgressLabel
        {
            get { return ResourceManager.GetString("String_ProgressMessage_ProgressLabel", resourceCulture); }
        }

        internal static string String_ProgressMessage_ProgressLine
        {
            get { return ResourceManager.GetString("String_ProgressMessage_ProgressLine", resourceCulture); }
        }

        internal static string String_ProgressMessage_ProgressPoint
        {
            get { return ResourceManager.GetString("String_ProgressMessage_ProgressPoint", resourceCulture); }
        }

        internal static string String_ProgressMessage_ProgressRegion
        {
            get { return ResourceManager.GetString("String_ProgressMessage_ProgressRegion", resourceCulture); }
        }

        internal static string String_ProgressTitle_AddDisplayScale
        {
            get { return ResourceManager.GetString("String_ProgressTitle_AddDisplayScale", resourceCulture); }
        }

        internal static string String_ProgressTitle_OK
        {
            get { return ResourceManager.GetString("String_ProgressTitle_OK", resourceCulture); }
        }

        internal static string String_RemoveLabelLayer
        {
            get { return ResourceManager.GetString("String_RemoveLabelLayer", resourceCulture); }
        }

        internal static string String_ScaleLevel
        {
            get { return ResourceManager.GetString("String_ScaleLevel", resourceCulture); }
        }

        internal static string String_SymbolType_Fill
        {
            get { return ResourceManager.GetString("String_SymbolType_Fill", resourceCulture); }
        }

        internal static string String_SymbolType_Line
        {
            get { return ResourceManager.GetString("String_SymbolType_Line", resourceCulture); }
        }

        internal static string String_SymbolType_Marker
        {
            get { return ResourceManager.GetString("String_SymbolType_Marker", resourceCulture); }
        }

        internal static string SuperMap_Desktop_AutoMapMaking
        {
            get { return ResourceManager.GetString("SuperMap_Desktop_AutoMapMaking", resourceCulture); }
        }
    }
}
