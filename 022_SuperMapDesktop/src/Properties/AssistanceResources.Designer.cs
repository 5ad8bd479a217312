namespace SuperMap.Desktop.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class AssistanceResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AssistanceResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SuperMap.Desktop.Properties.AssistanceResources", typeof(AssistanceResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap colorbarIndicators {
            get {
                object obj = ResourceManager.GetObject("colorbarIndicators", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Contain_LL {
            get {
                object obj = ResourceManager.GetObject("Contain_LL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Contain_LP {
            get {
                object obj = ResourceManager.GetObject("Contain_LP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Contain_PP {
            get {
                object obj = ResourceManager.GetObject("Contain_PP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Contain_RL {
            get {
                object obj = ResourceManager.GetObject("Contain_RL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Contain_RP {
            get {
                object obj = ResourceManager.GetObject("Contain_RP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Contain_RR {
            get {
                object obj = ResourceManager.GetObject("Contain_RR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Cross_LL {
            get {
                object obj = ResourceManager.GetObject("Cross_LL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Cross_LR {
            get {
                object obj = ResourceManager.GetObject("Cross_LR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Disjoint_LL {
            get {
                object obj = ResourceManager.GetObject("Disjoint_LL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Disjoint_LP {
            get {
                object obj = ResourceManager.GetObject("Disjoint_LP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Disjoint_LR {
            get {
                object obj = ResourceManager.GetObject("Disjoint_LR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Disjoint_PL {
            get {
                object obj = ResourceManager.GetObject("Disjoint_PL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Disjoint_PP {
            get {
                object obj = ResourceManager.GetObject("Disjoint_PP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Disjoint_PR {
            get {
                object obj = ResourceManager.GetObject("Disjoint_PR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Disjoint_RL {
            get {
                object obj = ResourceManager.GetObject("Disjoint_RL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Disjoint_RP {
            get {
                object obj = ResourceManager.GetObject("Disjoint_RP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Disjoint_RR {
            get {
                object obj = ResourceManager.GetObject("Disjoint_RR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eyedropper {
            get {
                object obj = ResourceManager.GetObject("eyedropper", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap File {
            get {
                object obj = ResourceManager.GetObject("File", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon Ico_Transform {
            get {
                object obj = ResourceManager.GetObject("Ico_Transform", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Identity_LL {
            get {
                object obj = ResourceManager.GetObject("Identity_LL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Identity_PP {
            get {
                object obj = ResourceManager.GetObject("Identity_PP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Identity_RR {
            get {
                object obj = ResourceManager.GetObject("Identity_RR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_DatasetCAD_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_DatasetCAD_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_DatasetGrid {
            get {
                object obj = ResourceManager.GetObject("Image_DatasetGrid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_DatasetImage {
            get {
                object obj = ResourceManager.GetObject("Image_DatasetImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_DatasetLine_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_DatasetLine_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_DatasetLine3D_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_DatasetLine3D_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_DatasetNetwork_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_DatasetNetwork_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_DatasetPoint_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_DatasetPoint_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_DatasetPoint3D_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_DatasetPoint3D_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_DatasetRegion_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_DatasetRegion_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_DatasetRegion3D_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_DatasetRegion3D_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_DatasetText_Normal {
            get {
                object obj = ResourceManager.GetObject("Image_DatasetText_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_Edit {
            get {
                object obj = ResourceManager.GetObject("Image_Edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_Entire {
            get {
                object obj = ResourceManager.GetObject("Image_Entire", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_Pan {
            get {
                object obj = ResourceManager.GetObject("Image_Pan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_Refresh {
            get {
                object obj = ResourceManager.GetObject("Image_Refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_Select {
            get {
                object obj = ResourceManager.GetObject("Image_Select", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_ToolButton_AddItem {
            get {
                object obj = ResourceManager.GetObject("Image_ToolButton_AddItem", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_ToolButton_Delete {
            get {
                object obj = ResourceManager.GetObject("Image_ToolButton_Delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_ToolButton_Export {
            get {
                object obj = ResourceManager.GetObject("Image_ToolButton_Export", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_ToolButton_ExportFile {
            get {
                object obj = ResourceManager.GetObject("Image_ToolButton_ExportFile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_ToolButton_Import {
            get {
                object obj = ResourceManager.GetObject("Image_ToolButton_Import", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_ToolButton_New {
            get {
                object obj = ResourceManager.GetObject("Image_ToolButton_New", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_ToolButton_Refresh {
            get {
                object obj = ResourceManager.GetObject("Image_ToolButton_Refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_ToolButton_SelectAll {
            get {
                object obj = ResourceManager.GetObject("Image_ToolButton_SelectAll", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_ToolButton_SelectInverse {
            get {
                object obj = ResourceManager.GetObject("Image_ToolButton_SelectInverse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_Zoomin {
            get {
                object obj = ResourceManager.GetObject("Image_Zoomin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_Zoomout {
            get {
                object obj = ResourceManager.GetObject("Image_Zoomout", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Intersect_LL {
            get {
                object obj = ResourceManager.GetObject("Intersect_LL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Intersect_LP {
            get {
                object obj = ResourceManager.GetObject("Intersect_LP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Intersect_LR {
            get {
                object obj = ResourceManager.GetObject("Intersect_LR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Intersect_PL {
            get {
                object obj = ResourceManager.GetObject("Intersect_PL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Intersect_PP {
            get {
                object obj = ResourceManager.GetObject("Intersect_PP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Intersect_PR {
            get {
                object obj = ResourceManager.GetObject("Intersect_PR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Intersect_RL {
            get {
                object obj = ResourceManager.GetObject("Intersect_RL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Intersect_RP {
            get {
                object obj = ResourceManager.GetObject("Intersect_RP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Intersect_RR {
            get {
                object obj = ResourceManager.GetObject("Intersect_RR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Open {
            get {
                object obj = ResourceManager.GetObject("Open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Overlap_LL {
            get {
                object obj = ResourceManager.GetObject("Overlap_LL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Overlap_RR {
            get {
                object obj = ResourceManager.GetObject("Overlap_RR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap popupcontainerbuttons {
            get {
                object obj = ResourceManager.GetObject("popupcontainerbuttons", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Save {
            get {
                object obj = ResourceManager.GetObject("Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveAs {
            get {
                object obj = ResourceManager.GetObject("SaveAs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string String__Error_MappableUnit {
            get {
                return ResourceManager.GetString("String__Error_MappableUnit", resourceCulture);
            }
        }
        
        internal static string String__LabelResaveDatasource {
            get {
                return ResourceManager.GetString("String__LabelResaveDatasource", resourceCulture);
            }
        }
        
        internal static string String__LabelSearchingLayer {
            get {
                return ResourceManager.GetString("String__LabelSearchingLayer", resourceCulture);
            }
        }
        
        internal static string String__SearchedLayerName {
            get {
                return ResourceManager.GetString("String__SearchedLayerName", resourceCulture);
            }
        }
        
        internal static string String_BasicScale {
            get {
                return ResourceManager.GetString("String_BasicScale", resourceCulture);
            }
        }
        
        internal static string String_BeginCommit {
            get {
                return ResourceManager.GetString("String_BeginCommit", resourceCulture);
            }
        }
        
        internal static string String_BeginProcessConflict {
            get {
                return ResourceManager.GetString("String_BeginProcessConflict", resourceCulture);
            }
        }
        
        internal static string String_ButtomStartMiles {
            get {
                return ResourceManager.GetString("String_ButtomStartMiles", resourceCulture);
            }
        }
        
        internal static string String_buttonBatchAdd {
            get {
                return ResourceManager.GetString("String_buttonBatchAdd", resourceCulture);
            }
        }
        
        internal static string String_buttonCanel_Text {
            get {
                return ResourceManager.GetString("String_buttonCanel_Text", resourceCulture);
            }
        }
        
        internal static string String_ButtonQuery {
            get {
                return ResourceManager.GetString("String_ButtonQuery", resourceCulture);
            }
        }
        
        internal static string String_buttonSave_SuceesInfo {
            get {
                return ResourceManager.GetString("String_buttonSave_SuceesInfo", resourceCulture);
            }
        }
        
        internal static string String_buttonSave_Text {
            get {
                return ResourceManager.GetString("String_buttonSave_Text", resourceCulture);
            }
        }
        
        internal static string String_buttonSingleAdd {
            get {
                return ResourceManager.GetString("String_buttonSingleAdd", resourceCulture);
            }
        }
        
        internal static string String_ButtonUniteSet {
            get {
                return ResourceManager.GetString("String_ButtonUniteSet", resourceCulture);
            }
        }
        
        internal static string String_CacheBuilder3D_ButtonAdd {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_ButtonAdd", resourceCulture);
            }
        }
        
        internal static string String_CacheBuilder3D_ColumnDatasetType {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_ColumnDatasetType", resourceCulture);
            }
        }
        
        internal static string String_CADToGISProgressMessage {
            get {
                return ResourceManager.GetString("String_CADToGISProgressMessage", resourceCulture);
            }
        }
        
        internal static string String_CADToLineFailed {
            get {
                return ResourceManager.GetString("String_CADToLineFailed", resourceCulture);
            }
        }
        
        internal static string String_CADToLineSuccess {
            get {
                return ResourceManager.GetString("String_CADToLineSuccess", resourceCulture);
            }
        }
        
        internal static string String_CADToPointFailed {
            get {
                return ResourceManager.GetString("String_CADToPointFailed", resourceCulture);
            }
        }
        
        internal static string String_CADToPointSuccess {
            get {
                return ResourceManager.GetString("String_CADToPointSuccess", resourceCulture);
            }
        }
        
        internal static string String_CADToRegionFailed {
            get {
                return ResourceManager.GetString("String_CADToRegionFailed", resourceCulture);
            }
        }
        
        internal static string String_CADToRegionSuccess {
            get {
                return ResourceManager.GetString("String_CADToRegionSuccess", resourceCulture);
            }
        }
        
        internal static string String_CADToTextFailed {
            get {
                return ResourceManager.GetString("String_CADToTextFailed", resourceCulture);
            }
        }
        
        internal static string String_CADToTextSuccess {
            get {
                return ResourceManager.GetString("String_CADToTextSuccess", resourceCulture);
            }
        }
        
        internal static string String_CheckBox_AddLabel {
            get {
                return ResourceManager.GetString("String_CheckBox_AddLabel", resourceCulture);
            }
        }
        
        internal static string String_CheckBox_InputByDMS {
            get {
                return ResourceManager.GetString("String_CheckBox_InputByDMS", resourceCulture);
            }
        }
        
        internal static string String_CheckBox_ShowMajorDivision {
            get {
                return ResourceManager.GetString("String_CheckBox_ShowMajorDivision", resourceCulture);
            }
        }
        
        internal static string String_ColumnConversionField {
            get {
                return ResourceManager.GetString("String_ColumnConversionField", resourceCulture);
            }
        }
        
        internal static string String_ColumnHeader_Path {
            get {
                return ResourceManager.GetString("String_ColumnHeader_Path", resourceCulture);
            }
        }
        
        internal static string String_ColumnHeader_SourceDataset {
            get {
                return ResourceManager.GetString("String_ColumnHeader_SourceDataset", resourceCulture);
            }
        }
        
        internal static string String_ColumnHeader_SourceDatasource {
            get {
                return ResourceManager.GetString("String_ColumnHeader_SourceDatasource", resourceCulture);
            }
        }
        
        internal static string String_CommitVersionFailed {
            get {
                return ResourceManager.GetString("String_CommitVersionFailed", resourceCulture);
            }
        }
        
        internal static string String_CommitVersionSuccess {
            get {
                return ResourceManager.GetString("String_CommitVersionSuccess", resourceCulture);
            }
        }
        
        internal static string String_ConflictProcessFailed {
            get {
                return ResourceManager.GetString("String_ConflictProcessFailed", resourceCulture);
            }
        }
        
        internal static string String_ConflictProcessSuccesss {
            get {
                return ResourceManager.GetString("String_ConflictProcessSuccesss", resourceCulture);
            }
        }
        
        internal static string String_ConnctionField {
            get {
                return ResourceManager.GetString("String_ConnctionField", resourceCulture);
            }
        }
        
        internal static string String_Conversion_CADToGIS {
            get {
                return ResourceManager.GetString("String_Conversion_CADToGIS", resourceCulture);
            }
        }
        
        internal static string String_Conversion_FieldToText {
            get {
                return ResourceManager.GetString("String_Conversion_FieldToText", resourceCulture);
            }
        }
        
        internal static string String_ConversionCreatDatasetMessage {
            get {
                return ResourceManager.GetString("String_ConversionCreatDatasetMessage", resourceCulture);
            }
        }
        
        internal static string String_ConversionCreatFieldsMessage {
            get {
                return ResourceManager.GetString("String_ConversionCreatFieldsMessage", resourceCulture);
            }
        }
        
        internal static string String_ConversionDatasetMessage {
            get {
                return ResourceManager.GetString("String_ConversionDatasetMessage", resourceCulture);
            }
        }
        
        internal static string String_ConversionGISToCAD {
            get {
                return ResourceManager.GetString("String_ConversionGISToCAD", resourceCulture);
            }
        }
        
        internal static string String_ConversionObjectFailedMessage {
            get {
                return ResourceManager.GetString("String_ConversionObjectFailedMessage", resourceCulture);
            }
        }
        
        internal static string String_ConversionRecordsetMessage {
            get {
                return ResourceManager.GetString("String_ConversionRecordsetMessage", resourceCulture);
            }
        }
        
        internal static string String_CornerMapName {
            get {
                return ResourceManager.GetString("String_CornerMapName", resourceCulture);
            }
        }
        
        internal static string String_CornerSheetName {
            get {
                return ResourceManager.GetString("String_CornerSheetName", resourceCulture);
            }
        }
        
        internal static string String_CountofFeaturesSelecte {
            get {
                return ResourceManager.GetString("String_CountofFeaturesSelecte", resourceCulture);
            }
        }
        
        internal static string String_Cross {
            get {
                return ResourceManager.GetString("String_Cross", resourceCulture);
            }
        }
        
        internal static string String_DataCompiler_SelectedMapID {
            get {
                return ResourceManager.GetString("String_DataCompiler_SelectedMapID", resourceCulture);
            }
        }
        
        internal static string String_DataCompiler_UserDefinedMapID {
            get {
                return ResourceManager.GetString("String_DataCompiler_UserDefinedMapID", resourceCulture);
            }
        }
        
        internal static string String_DataConversion_FieldUnLaw {
            get {
                return ResourceManager.GetString("String_DataConversion_FieldUnLaw", resourceCulture);
            }
        }
        
        internal static string String_DataConversion_Text_CreateField_Failed {
            get {
                return ResourceManager.GetString("String_DataConversion_Text_CreateField_Failed", resourceCulture);
            }
        }
        
        internal static string String_DataConversion_Text_UseExistField {
            get {
                return ResourceManager.GetString("String_DataConversion_Text_UseExistField", resourceCulture);
            }
        }
        
        internal static string String_DataConversion_Text_UseNewField {
            get {
                return ResourceManager.GetString("String_DataConversion_Text_UseNewField", resourceCulture);
            }
        }
        
        internal static string String_DataConversion_TextData {
            get {
                return ResourceManager.GetString("String_DataConversion_TextData", resourceCulture);
            }
        }
        
        internal static string String_DataConversion_TextField {
            get {
                return ResourceManager.GetString("String_DataConversion_TextField", resourceCulture);
            }
        }
        
        internal static string String_DataConversion_TextToField {
            get {
                return ResourceManager.GetString("String_DataConversion_TextToField", resourceCulture);
            }
        }
        
        internal static string String_dataGridViewColumnDatasetName_HeaderText {
            get {
                return ResourceManager.GetString("String_dataGridViewColumnDatasetName_HeaderText", resourceCulture);
            }
        }
        
        internal static string String_dataGridViewColumnItemKey_HeaderText {
            get {
                return ResourceManager.GetString("String_dataGridViewColumnItemKey_HeaderText", resourceCulture);
            }
        }
        
        internal static string String_dataGridViewColumnSourceXml_HeaderText {
            get {
                return ResourceManager.GetString("String_dataGridViewColumnSourceXml_HeaderText", resourceCulture);
            }
        }
        
        internal static string String_dataGridViewColumnTime_HeaderText {
            get {
                return ResourceManager.GetString("String_dataGridViewColumnTime_HeaderText", resourceCulture);
            }
        }
        
        internal static string String_DatasetIsOpen {
            get {
                return ResourceManager.GetString("String_DatasetIsOpen", resourceCulture);
            }
        }
        
        internal static string String_DatasetNameIsLawless {
            get {
                return ResourceManager.GetString("String_DatasetNameIsLawless", resourceCulture);
            }
        }
        
        internal static string String_DatasetNameNotNull {
            get {
                return ResourceManager.GetString("String_DatasetNameNotNull", resourceCulture);
            }
        }
        
        internal static string String_DatasetRegistFailed {
            get {
                return ResourceManager.GetString("String_DatasetRegistFailed", resourceCulture);
            }
        }
        
        internal static string String_DatasetRegistSuccess {
            get {
                return ResourceManager.GetString("String_DatasetRegistSuccess", resourceCulture);
            }
        }
        
        internal static string String_DatasetSaveVersionFailed {
            get {
                return ResourceManager.GetString("String_DatasetSaveVersionFailed", resourceCulture);
            }
        }
        
        internal static string String_DatasetSaveVersionSuccess {
            get {
                return ResourceManager.GetString("String_DatasetSaveVersionSuccess", resourceCulture);
            }
        }
        
        internal static string String_DatasetTypeNotMatch {
            get {
                return ResourceManager.GetString("String_DatasetTypeNotMatch", resourceCulture);
            }
        }
        
        internal static string String_DatasetUnregistFailed {
            get {
                return ResourceManager.GetString("String_DatasetUnregistFailed", resourceCulture);
            }
        }
        
        internal static string String_DatasetUnregistSuccess {
            get {
                return ResourceManager.GetString("String_DatasetUnregistSuccess", resourceCulture);
            }
        }
        
        internal static string String_DCT_2DLINE_3DLINE {
            get {
                return ResourceManager.GetString("String_DCT_2DLINE_3DLINE", resourceCulture);
            }
        }
        
        internal static string String_DCT_2DPOINT_3DPOINT {
            get {
                return ResourceManager.GetString("String_DCT_2DPOINT_3DPOINT", resourceCulture);
            }
        }
        
        internal static string String_DCT_2DREGION_3DREGION {
            get {
                return ResourceManager.GetString("String_DCT_2DREGION_3DREGION", resourceCulture);
            }
        }
        
        internal static string String_DCT_3DLINE_2DLINE {
            get {
                return ResourceManager.GetString("String_DCT_3DLINE_2DLINE", resourceCulture);
            }
        }
        
        internal static string String_DCT_3DPOINT_2DPOINT {
            get {
                return ResourceManager.GetString("String_DCT_3DPOINT_2DPOINT", resourceCulture);
            }
        }
        
        internal static string String_DCT_3DREGION_2DREGION {
            get {
                return ResourceManager.GetString("String_DCT_3DREGION_2DREGION", resourceCulture);
            }
        }
        
        internal static string String_DCT_LINE_POINT {
            get {
                return ResourceManager.GetString("String_DCT_LINE_POINT", resourceCulture);
            }
        }
        
        internal static string String_DCT_LINE_REGION {
            get {
                return ResourceManager.GetString("String_DCT_LINE_REGION", resourceCulture);
            }
        }
        
        internal static string String_DCT_LINEM_LINE {
            get {
                return ResourceManager.GetString("String_DCT_LINEM_LINE", resourceCulture);
            }
        }
        
        internal static string String_DCT_NETWORK_LINE {
            get {
                return ResourceManager.GetString("String_DCT_NETWORK_LINE", resourceCulture);
            }
        }
        
        internal static string String_DCT_NETWORK_POINT {
            get {
                return ResourceManager.GetString("String_DCT_NETWORK_POINT", resourceCulture);
            }
        }
        
        internal static string String_DCT_POINT_LINE {
            get {
                return ResourceManager.GetString("String_DCT_POINT_LINE", resourceCulture);
            }
        }
        
        internal static string String_DCT_REGION_LINE {
            get {
                return ResourceManager.GetString("String_DCT_REGION_LINE", resourceCulture);
            }
        }
        
        internal static string String_DCT_REGION_POINT {
            get {
                return ResourceManager.GetString("String_DCT_REGION_POINT", resourceCulture);
            }
        }
        
        internal static string String_DCT_TEXT_POINT {
            get {
                return ResourceManager.GetString("String_DCT_TEXT_POINT", resourceCulture);
            }
        }
        
        internal static string String_Description_SelectOSGBFolder {
            get {
                return ResourceManager.GetString("String_Description_SelectOSGBFolder", resourceCulture);
            }
        }
        
        internal static string String_Description_SelectTarDirectory {
            get {
                return ResourceManager.GetString("String_Description_SelectTarDirectory", resourceCulture);
            }
        }
        
        internal static string String_DesDatasetName {
            get {
                return ResourceManager.GetString("String_DesDatasetName", resourceCulture);
            }
        }
        
        internal static string String_DesDatasourceName {
            get {
                return ResourceManager.GetString("String_DesDatasourceName", resourceCulture);
            }
        }
        
        internal static string String_DesktopDescription {
            get {
                return ResourceManager.GetString("String_DesktopDescription", resourceCulture);
            }
        }
        
        internal static string String_DisplayResult {
            get {
                return ResourceManager.GetString("String_DisplayResult", resourceCulture);
            }
        }
        
        internal static string String_ElementType {
            get {
                return ResourceManager.GetString("String_ElementType", resourceCulture);
            }
        }
        
        internal static string String_EndConversionMessage {
            get {
                return ResourceManager.GetString("String_EndConversionMessage", resourceCulture);
            }
        }
        
        internal static string String_Error_FileIsAlreadyExist {
            get {
                return ResourceManager.GetString("String_Error_FileIsAlreadyExist", resourceCulture);
            }
        }
        
        internal static string String_Error_TargetNameIsNull {
            get {
                return ResourceManager.GetString("String_Error_TargetNameIsNull", resourceCulture);
            }
        }
        
        internal static string String_ExceptionInfo {
            get {
                return ResourceManager.GetString("String_ExceptionInfo", resourceCulture);
            }
        }
        
        internal static string String_Export {
            get {
                return ResourceManager.GetString("String_Export", resourceCulture);
            }
        }
        
        internal static string String_ExportDiffPackage {
            get {
                return ResourceManager.GetString("String_ExportDiffPackage", resourceCulture);
            }
        }
        
        internal static string String_Extension_scv {
            get {
                return ResourceManager.GetString("String_Extension_scv", resourceCulture);
            }
        }
        
        internal static string String_FieldToTextFailed {
            get {
                return ResourceManager.GetString("String_FieldToTextFailed", resourceCulture);
            }
        }
        
        internal static string String_FieldToTextSuccess {
            get {
                return ResourceManager.GetString("String_FieldToTextSuccess", resourceCulture);
            }
        }
        
        internal static string String_filePath_error {
            get {
                return ResourceManager.GetString("String_filePath_error", resourceCulture);
            }
        }
        
        internal static string String_FilePathEmpty {
            get {
                return ResourceManager.GetString("String_FilePathEmpty", resourceCulture);
            }
        }
        
        internal static string String_FilePathNotExits {
            get {
                return ResourceManager.GetString("String_FilePathNotExits", resourceCulture);
            }
        }
        
        internal static string String_FindNeededUpdate {
            get {
                return ResourceManager.GetString("String_FindNeededUpdate", resourceCulture);
            }
        }
        
        internal static string String_FolderNotExit {
            get {
                return ResourceManager.GetString("String_FolderNotExit", resourceCulture);
            }
        }
        
        internal static string String_Form_ImportProgress {
            get {
                return ResourceManager.GetString("String_Form_ImportProgress", resourceCulture);
            }
        }
        
        internal static string String_FormBatchTransformation {
            get {
                return ResourceManager.GetString("String_FormBatchTransformation", resourceCulture);
            }
        }
        
        internal static string String_FormBoundsSelect_ErrorText {
            get {
                return ResourceManager.GetString("String_FormBoundsSelect_ErrorText", resourceCulture);
            }
        }
        
        internal static string String_FormBoundsSelect_GroupText {
            get {
                return ResourceManager.GetString("String_FormBoundsSelect_GroupText", resourceCulture);
            }
        }
        
        internal static string String_FormBoundsSelect_Text {
            get {
                return ResourceManager.GetString("String_FormBoundsSelect_Text", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_ButtonCanel {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_ButtonCanel", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_ButtonOK {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_ButtonOK", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_CompileAllMapID {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_CompileAllMapID", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_CompileBaseRoad {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_CompileBaseRoad", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_CompileBaseRoadSuccess {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_CompileBaseRoadSuccess", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_CompileBounds {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_CompileBounds", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_CompileGuideData {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_CompileGuideData", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_CompileGuideDataFail {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_CompileGuideDataFail", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_CompileGuideDataSuccess {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_CompileGuideDataSuccess", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_CompilerBaseRoadFail {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_CompilerBaseRoadFail", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_CompilerDataFail {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_CompilerDataFail", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_CompilerTopologyDataFail {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_CompilerTopologyDataFail", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_CompilerTopologyDataSuccess {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_CompilerTopologyDataSuccess", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_CompileSelcetBounds {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_CompileSelcetBounds", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_CompileSelcetMapID {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_CompileSelcetMapID", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_CompileTopoData {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_CompileTopoData", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_CompileType {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_CompileType", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_DataPath {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_DataPath", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_DistrictNameError {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_DistrictNameError", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_ExportPathError {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_ExportPathError", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_FormMapIDRead {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_FormMapIDRead", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_FormMapIDSelect {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_FormMapIDSelect", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_GroupBoxDatasetSetting {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_GroupBoxDatasetSetting", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_GroupBoxResultSetting {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_GroupBoxResultSetting", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_LabelAdminCodeDataset {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_LabelAdminCodeDataset", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_LabelCondPointDataset {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_LabelCondPointDataset", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_LabelDatasource {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_LabelDatasource", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_LabelDistrictName {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_LabelDistrictName", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_LabelExportPath {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_LabelExportPath", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_LabelMapID {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_LabelMapID", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_LabelRoadLineDataset {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_LabelRoadLineDataset", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_LabelRoadNameDataset {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_LabelRoadNameDataset", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_LabelRoadNameLinkDataset {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_LabelRoadNameLinkDataset", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_LabelRoadPointDataset {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_LabelRoadPointDataset", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_PackageDataFail {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_PackageDataFail", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_PackageDataSuccess {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_PackageDataSuccess", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_RoadNameLinkTip {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_RoadNameLinkTip", resourceCulture);
            }
        }
        
        internal static string String_FormDataCompiler_Text {
            get {
                return ResourceManager.GetString("String_FormDataCompiler_Text", resourceCulture);
            }
        }
        
        internal static string String_FormModelCacheUpgrade_Title {
            get {
                return ResourceManager.GetString("String_FormModelCacheUpgrade_Title", resourceCulture);
            }
        }
        
        internal static string String_FormModelConvert_3DSFileFilter {
            get {
                return ResourceManager.GetString("String_FormModelConvert_3DSFileFilter", resourceCulture);
            }
        }
        
        internal static string String_FormModelConvert_3DSFilePath {
            get {
                return ResourceManager.GetString("String_FormModelConvert_3DSFilePath", resourceCulture);
            }
        }
        
        internal static string String_FormModelConvert_buttonMConvert {
            get {
                return ResourceManager.GetString("String_FormModelConvert_buttonMConvert", resourceCulture);
            }
        }
        
        internal static string String_FormModelConvert_checkBoxKeepCatalog {
            get {
                return ResourceManager.GetString("String_FormModelConvert_checkBoxKeepCatalog", resourceCulture);
            }
        }
        
        internal static string String_FormModelConvert_ConvertFailed {
            get {
                return ResourceManager.GetString("String_FormModelConvert_ConvertFailed", resourceCulture);
            }
        }
        
        internal static string String_FormModelConvert_ConvertFinished {
            get {
                return ResourceManager.GetString("String_FormModelConvert_ConvertFinished", resourceCulture);
            }
        }
        
        internal static string String_FormModelConvert_ConvertMessage {
            get {
                return ResourceManager.GetString("String_FormModelConvert_ConvertMessage", resourceCulture);
            }
        }
        
        internal static string String_FormModelConvert_ConvertSuccess {
            get {
                return ResourceManager.GetString("String_FormModelConvert_ConvertSuccess", resourceCulture);
            }
        }
        
        internal static string String_FormModelConvert_labelM3DSModelPath {
            get {
                return ResourceManager.GetString("String_FormModelConvert_labelM3DSModelPath", resourceCulture);
            }
        }
        
        internal static string String_FormModelConvert_labelMSGMModelPath {
            get {
                return ResourceManager.GetString("String_FormModelConvert_labelMSGMModelPath", resourceCulture);
            }
        }
        
        internal static string String_FormModelConvert_labelS3DSModelPath {
            get {
                return ResourceManager.GetString("String_FormModelConvert_labelS3DSModelPath", resourceCulture);
            }
        }
        
        internal static string String_FormModelConvert_labelSSGMModelPath {
            get {
                return ResourceManager.GetString("String_FormModelConvert_labelSSGMModelPath", resourceCulture);
            }
        }
        
        internal static string String_FormModelConvert_SGMFileFilter {
            get {
                return ResourceManager.GetString("String_FormModelConvert_SGMFileFilter", resourceCulture);
            }
        }
        
        internal static string String_FormModelConvert_SGMFilePath {
            get {
                return ResourceManager.GetString("String_FormModelConvert_SGMFilePath", resourceCulture);
            }
        }
        
        internal static string String_FormModelConvert_tabPageMultiModelConver {
            get {
                return ResourceManager.GetString("String_FormModelConvert_tabPageMultiModelConver", resourceCulture);
            }
        }
        
        internal static string String_FormModelConvert_tabPageSingleModel {
            get {
                return ResourceManager.GetString("String_FormModelConvert_tabPageSingleModel", resourceCulture);
            }
        }
        
        internal static string String_FormModelConvert_Title {
            get {
                return ResourceManager.GetString("String_FormModelConvert_Title", resourceCulture);
            }
        }
        
        internal static string String_FromZcoordinate {
            get {
                return ResourceManager.GetString("String_FromZcoordinate", resourceCulture);
            }
        }
        
        internal static string String_GDIObjects {
            get {
                return ResourceManager.GetString("String_GDIObjects", resourceCulture);
            }
        }
        
        internal static string String_GIS2CAD_Cost {
            get {
                return ResourceManager.GetString("String_GIS2CAD_Cost", resourceCulture);
            }
        }
        
        internal static string String_GIS2CAD_Failed {
            get {
                return ResourceManager.GetString("String_GIS2CAD_Failed", resourceCulture);
            }
        }
        
        internal static string String_GIS2CAD_Successed {
            get {
                return ResourceManager.GetString("String_GIS2CAD_Successed", resourceCulture);
            }
        }
        
        internal static string String_GroupBox_Advanced {
            get {
                return ResourceManager.GetString("String_GroupBox_Advanced", resourceCulture);
            }
        }
        
        internal static string String_GroupBox_Graticule {
            get {
                return ResourceManager.GetString("String_GroupBox_Graticule", resourceCulture);
            }
        }
        
        internal static string String_GroupBox_GridParam {
            get {
                return ResourceManager.GetString("String_GroupBox_GridParam", resourceCulture);
            }
        }
        
        internal static string String_GroupBox_GridType {
            get {
                return ResourceManager.GetString("String_GroupBox_GridType", resourceCulture);
            }
        }
        
        internal static string String_GroupBox_PrjCoordSysSetting {
            get {
                return ResourceManager.GetString("String_GroupBox_PrjCoordSysSetting", resourceCulture);
            }
        }
        
        internal static string String_GroupBox_ReferencePoint {
            get {
                return ResourceManager.GetString("String_GroupBox_ReferencePoint", resourceCulture);
            }
        }
        
        internal static string String_GroupBox_XDirection {
            get {
                return ResourceManager.GetString("String_GroupBox_XDirection", resourceCulture);
            }
        }
        
        internal static string String_GroupBox_YDirection {
            get {
                return ResourceManager.GetString("String_GroupBox_YDirection", resourceCulture);
            }
        }
        
        internal static string String_groupBoxInfo_Text {
            get {
                return ResourceManager.GetString("String_groupBoxInfo_Text", resourceCulture);
            }
        }
        
        internal static string String_GroupBoxSQModeDescription {
            get {
                return ResourceManager.GetString("String_GroupBoxSQModeDescription", resourceCulture);
            }
        }
        
        internal static string String_GroupResaveDatasource {
            get {
                return ResourceManager.GetString("String_GroupResaveDatasource", resourceCulture);
            }
        }
        
        internal static string String_HandleCount {
            get {
                return ResourceManager.GetString("String_HandleCount", resourceCulture);
            }
        }
        
        internal static string String_HasInList {
            get {
                return ResourceManager.GetString("String_HasInList", resourceCulture);
            }
        }
        
        internal static string String_InvalidDatasetName {
            get {
                return ResourceManager.GetString("String_InvalidDatasetName", resourceCulture);
            }
        }
        
        internal static string String_isClose {
            get {
                return ResourceManager.GetString("String_isClose", resourceCulture);
            }
        }
        
        internal static string String_Label_BoundsType {
            get {
                return ResourceManager.GetString("String_Label_BoundsType", resourceCulture);
            }
        }
        
        internal static string String_Label_CellNodesX {
            get {
                return ResourceManager.GetString("String_Label_CellNodesX", resourceCulture);
            }
        }
        
        internal static string String_Label_CellNodesY {
            get {
                return ResourceManager.GetString("String_Label_CellNodesY", resourceCulture);
            }
        }
        
        internal static string String_Label_DatasetType {
            get {
                return ResourceManager.GetString("String_Label_DatasetType", resourceCulture);
            }
        }
        
        internal static string String_Label_Description {
            get {
                return ResourceManager.GetString("String_Label_Description", resourceCulture);
            }
        }
        
        internal static string String_Label_GridType {
            get {
                return ResourceManager.GetString("String_Label_GridType", resourceCulture);
            }
        }
        
        internal static string String_Label_LatInterval {
            get {
                return ResourceManager.GetString("String_Label_LatInterval", resourceCulture);
            }
        }
        
        internal static string String_Label_LatMaxValue {
            get {
                return ResourceManager.GetString("String_Label_LatMaxValue", resourceCulture);
            }
        }
        
        internal static string String_Label_LatMinValue {
            get {
                return ResourceManager.GetString("String_Label_LatMinValue", resourceCulture);
            }
        }
        
        internal static string String_Label_LonInterval {
            get {
                return ResourceManager.GetString("String_Label_LonInterval", resourceCulture);
            }
        }
        
        internal static string String_Label_LonMaxValue {
            get {
                return ResourceManager.GetString("String_Label_LonMaxValue", resourceCulture);
            }
        }
        
        internal static string String_Label_LonMinValue {
            get {
                return ResourceManager.GetString("String_Label_LonMinValue", resourceCulture);
            }
        }
        
        internal static string String_Label_MaxX {
            get {
                return ResourceManager.GetString("String_Label_MaxX", resourceCulture);
            }
        }
        
        internal static string String_Label_MaxY {
            get {
                return ResourceManager.GetString("String_Label_MaxY", resourceCulture);
            }
        }
        
        internal static string String_Label_MinX {
            get {
                return ResourceManager.GetString("String_Label_MinX", resourceCulture);
            }
        }
        
        internal static string String_Label_MinY {
            get {
                return ResourceManager.GetString("String_Label_MinY", resourceCulture);
            }
        }
        
        internal static string String_Label_Scale {
            get {
                return ResourceManager.GetString("String_Label_Scale", resourceCulture);
            }
        }
        
        internal static string String_Label_Smoothness {
            get {
                return ResourceManager.GetString("String_Label_Smoothness", resourceCulture);
            }
        }
        
        internal static string String_Label_TargetDirectory {
            get {
                return ResourceManager.GetString("String_Label_TargetDirectory", resourceCulture);
            }
        }
        
        internal static string String_Label_TargetFileName {
            get {
                return ResourceManager.GetString("String_Label_TargetFileName", resourceCulture);
            }
        }
        
        internal static string String_Label_XInterval {
            get {
                return ResourceManager.GetString("String_Label_XInterval", resourceCulture);
            }
        }
        
        internal static string String_Label_YInterval {
            get {
                return ResourceManager.GetString("String_Label_YInterval", resourceCulture);
            }
        }
        
        internal static string String_labelCount_Text {
            get {
                return ResourceManager.GetString("String_labelCount_Text", resourceCulture);
            }
        }
        
        internal static string String_labelCountOfSelected {
            get {
                return ResourceManager.GetString("String_labelCountOfSelected", resourceCulture);
            }
        }
        
        internal static string String_labelDiffDatasource {
            get {
                return ResourceManager.GetString("String_labelDiffDatasource", resourceCulture);
            }
        }
        
        internal static string String_labelDiffPackageName {
            get {
                return ResourceManager.GetString("String_labelDiffPackageName", resourceCulture);
            }
        }
        
        internal static string String_labelDuplicates {
            get {
                return ResourceManager.GetString("String_labelDuplicates", resourceCulture);
            }
        }
        
        internal static string String_labelEndTime_Text {
            get {
                return ResourceManager.GetString("String_labelEndTime_Text", resourceCulture);
            }
        }
        
        internal static string String_LabelLineDataset {
            get {
                return ResourceManager.GetString("String_LabelLineDataset", resourceCulture);
            }
        }
        
        internal static string String_labelObectDescription_Text {
            get {
                return ResourceManager.GetString("String_labelObectDescription_Text", resourceCulture);
            }
        }
        
        internal static string String_labelObjectExtendInfo_Text {
            get {
                return ResourceManager.GetString("String_labelObjectExtendInfo_Text", resourceCulture);
            }
        }
        
        internal static string String_labelObjectName_Text {
            get {
                return ResourceManager.GetString("String_labelObjectName_Text", resourceCulture);
            }
        }
        
        internal static string String_LabelPointDataset {
            get {
                return ResourceManager.GetString("String_LabelPointDataset", resourceCulture);
            }
        }
        
        internal static string String_LabelRegionDataset {
            get {
                return ResourceManager.GetString("String_LabelRegionDataset", resourceCulture);
            }
        }
        
        internal static string String_LabelSampleDataset {
            get {
                return ResourceManager.GetString("String_LabelSampleDataset", resourceCulture);
            }
        }
        
        internal static string String_labelStartTime_Text {
            get {
                return ResourceManager.GetString("String_labelStartTime_Text", resourceCulture);
            }
        }
        
        internal static string String_LabelTextDataset {
            get {
                return ResourceManager.GetString("String_LabelTextDataset", resourceCulture);
            }
        }
        
        internal static string String_latitudeStart {
            get {
                return ResourceManager.GetString("String_latitudeStart", resourceCulture);
            }
        }
        
        internal static string String_LawlessDatasetsNameList {
            get {
                return ResourceManager.GetString("String_LawlessDatasetsNameList", resourceCulture);
            }
        }
        
        internal static string String_LeftStartingMiles {
            get {
                return ResourceManager.GetString("String_LeftStartingMiles", resourceCulture);
            }
        }
        
        internal static string String_Line2DTo3DFailed {
            get {
                return ResourceManager.GetString("String_Line2DTo3DFailed", resourceCulture);
            }
        }
        
        internal static string String_Line2DTo3DSuccess {
            get {
                return ResourceManager.GetString("String_Line2DTo3DSuccess", resourceCulture);
            }
        }
        
        internal static string String_Line3DTo2DFailed {
            get {
                return ResourceManager.GetString("String_Line3DTo2DFailed", resourceCulture);
            }
        }
        
        internal static string String_Line3DTo2DSuccess {
            get {
                return ResourceManager.GetString("String_Line3DTo2DSuccess", resourceCulture);
            }
        }
        
        internal static string String_LineMToLineFailed {
            get {
                return ResourceManager.GetString("String_LineMToLineFailed", resourceCulture);
            }
        }
        
        internal static string String_LineMToLineSuccess {
            get {
                return ResourceManager.GetString("String_LineMToLineSuccess", resourceCulture);
            }
        }
        
        internal static string String_LineToPointFailed {
            get {
                return ResourceManager.GetString("String_LineToPointFailed", resourceCulture);
            }
        }
        
        internal static string String_LineToPointSuccess {
            get {
                return ResourceManager.GetString("String_LineToPointSuccess", resourceCulture);
            }
        }
        
        internal static string String_LineToRegionFailed {
            get {
                return ResourceManager.GetString("String_LineToRegionFailed", resourceCulture);
            }
        }
        
        internal static string String_LineToRegionSuccess {
            get {
                return ResourceManager.GetString("String_LineToRegionSuccess", resourceCulture);
            }
        }
        
        internal static string String_LinkButton_AdvancedSetting_Hide {
            get {
                return ResourceManager.GetString("String_LinkButton_AdvancedSetting_Hide", resourceCulture);
            }
        }
        
        internal static string String_LinkButton_AdvancedSetting_Spread {
            get {
                return ResourceManager.GetString("String_LinkButton_AdvancedSetting_Spread", resourceCulture);
            }
        }
        
        internal static string String_LongitudeAndLatitude {
            get {
                return ResourceManager.GetString("String_LongitudeAndLatitude", resourceCulture);
            }
        }
        
        internal static string String_longitudeStart {
            get {
                return ResourceManager.GetString("String_longitudeStart", resourceCulture);
            }
        }
        
        internal static string String_MapInformation {
            get {
                return ResourceManager.GetString("String_MapInformation", resourceCulture);
            }
        }
        
        internal static string String_MAPMARGIN_DESCRIPTION1 {
            get {
                return ResourceManager.GetString("String_MAPMARGIN_DESCRIPTION1", resourceCulture);
            }
        }
        
        internal static string String_MAPMARGIN_DESCRIPTION2 {
            get {
                return ResourceManager.GetString("String_MAPMARGIN_DESCRIPTION2", resourceCulture);
            }
        }
        
        internal static string String_MAPMARGIN_DESCRIPTION3 {
            get {
                return ResourceManager.GetString("String_MAPMARGIN_DESCRIPTION3", resourceCulture);
            }
        }
        
        internal static string String_MAPMARGIN_DESCRIPTION4 {
            get {
                return ResourceManager.GetString("String_MAPMARGIN_DESCRIPTION4", resourceCulture);
            }
        }
        
        internal static string String_MAPMARGIN_DESCRIPTION5 {
            get {
                return ResourceManager.GetString("String_MAPMARGIN_DESCRIPTION5", resourceCulture);
            }
        }
        
        internal static string String_MAPMARGIN_DESCRIPTION6 {
            get {
                return ResourceManager.GetString("String_MAPMARGIN_DESCRIPTION6", resourceCulture);
            }
        }
        
        internal static string String_MAPMARGIN_DESCRIPTION7 {
            get {
                return ResourceManager.GetString("String_MAPMARGIN_DESCRIPTION7", resourceCulture);
            }
        }
        
        internal static string String_MAPMARGIN_DESCRIPTION8 {
            get {
                return ResourceManager.GetString("String_MAPMARGIN_DESCRIPTION8", resourceCulture);
            }
        }
        
        internal static string String_MAPMARGIN_DESCRIPTION9 {
            get {
                return ResourceManager.GetString("String_MAPMARGIN_DESCRIPTION9", resourceCulture);
            }
        }
        
        internal static string String_MapName {
            get {
                return ResourceManager.GetString("String_MapName", resourceCulture);
            }
        }
        
        internal static string String_MapType {
            get {
                return ResourceManager.GetString("String_MapType", resourceCulture);
            }
        }
        
        internal static string String_MarginHeight {
            get {
                return ResourceManager.GetString("String_MarginHeight", resourceCulture);
            }
        }
        
        internal static string String_MarginWidth {
            get {
                return ResourceManager.GetString("String_MarginWidth", resourceCulture);
            }
        }
        
        internal static string String_MemoryInfo {
            get {
                return ResourceManager.GetString("String_MemoryInfo", resourceCulture);
            }
        }
        
        internal static string String_Message_AddOSGBFailed {
            get {
                return ResourceManager.GetString("String_Message_AddOSGBFailed", resourceCulture);
            }
        }
        
        internal static string String_Message_ContConnectServer {
            get {
                return ResourceManager.GetString("String_Message_ContConnectServer", resourceCulture);
            }
        }
        
        internal static string String_Message_CreateDivision {
            get {
                return ResourceManager.GetString("String_Message_CreateDivision", resourceCulture);
            }
        }
        
        internal static string String_Message_CreateGridFailed {
            get {
                return ResourceManager.GetString("String_Message_CreateGridFailed", resourceCulture);
            }
        }
        
        internal static string String_Message_CreateGridSuccess {
            get {
                return ResourceManager.GetString("String_Message_CreateGridSuccess", resourceCulture);
            }
        }
        
        internal static string String_Message_PrjIsNoneEarth {
            get {
                return ResourceManager.GetString("String_Message_PrjIsNoneEarth", resourceCulture);
            }
        }
        
        internal static string String_Message_SCPFileFailed {
            get {
                return ResourceManager.GetString("String_Message_SCPFileFailed", resourceCulture);
            }
        }
        
        internal static string String_Message_SCPFileSuccess {
            get {
                return ResourceManager.GetString("String_Message_SCPFileSuccess", resourceCulture);
            }
        }
        
        internal static string String_MessageCancelConversion {
            get {
                return ResourceManager.GetString("String_MessageCancelConversion", resourceCulture);
            }
        }
        
        internal static string String_ModelCacheCurrentProgress {
            get {
                return ResourceManager.GetString("String_ModelCacheCurrentProgress", resourceCulture);
            }
        }
        
        internal static string String_ModelCacheName {
            get {
                return ResourceManager.GetString("String_ModelCacheName", resourceCulture);
            }
        }
        
        internal static string String_ModelCacheSrcPath {
            get {
                return ResourceManager.GetString("String_ModelCacheSrcPath", resourceCulture);
            }
        }
        
        internal static string String_ModelCacheUpgrade {
            get {
                return ResourceManager.GetString("String_ModelCacheUpgrade", resourceCulture);
            }
        }
        
        internal static string String_ModelCacheUpgradeOutputFail {
            get {
                return ResourceManager.GetString("String_ModelCacheUpgradeOutputFail", resourceCulture);
            }
        }
        
        internal static string String_ModelCacheUpgradeOutputSuccess {
            get {
                return ResourceManager.GetString("String_ModelCacheUpgradeOutputSuccess", resourceCulture);
            }
        }
        
        internal static string String_ModelCacheUpgradeTimeProgress {
            get {
                return ResourceManager.GetString("String_ModelCacheUpgradeTimeProgress", resourceCulture);
            }
        }
        
        internal static string String_NameSplit {
            get {
                return ResourceManager.GetString("String_NameSplit", resourceCulture);
            }
        }
        
        internal static string String_NationalCoordSys {
            get {
                return ResourceManager.GetString("String_NationalCoordSys", resourceCulture);
            }
        }
        
        internal static string String_NeighborMapNames {
            get {
                return ResourceManager.GetString("String_NeighborMapNames", resourceCulture);
            }
        }
        
        internal static string String_NeighborSheetNames {
            get {
                return ResourceManager.GetString("String_NeighborSheetNames", resourceCulture);
            }
        }
        
        internal static string String_NetFormWorkBuilder {
            get {
                return ResourceManager.GetString("String_NetFormWorkBuilder", resourceCulture);
            }
        }
        
        internal static string String_NetFormWorkButtonAdd {
            get {
                return ResourceManager.GetString("String_NetFormWorkButtonAdd", resourceCulture);
            }
        }
        
        internal static string String_NetFormWorkButtonFieldsInfo {
            get {
                return ResourceManager.GetString("String_NetFormWorkButtonFieldsInfo", resourceCulture);
            }
        }
        
        internal static string String_NetFormWorkCheckBoxLinesSplit {
            get {
                return ResourceManager.GetString("String_NetFormWorkCheckBoxLinesSplit", resourceCulture);
            }
        }
        
        internal static string String_NetFormWorkCheckBoxPointLineSplit {
            get {
                return ResourceManager.GetString("String_NetFormWorkCheckBoxPointLineSplit", resourceCulture);
            }
        }
        
        internal static string String_NetFormWorkColumnType {
            get {
                return ResourceManager.GetString("String_NetFormWorkColumnType", resourceCulture);
            }
        }
        
        internal static string String_NetFormWorkFieldColumnField {
            get {
                return ResourceManager.GetString("String_NetFormWorkFieldColumnField", resourceCulture);
            }
        }
        
        internal static string String_NetFormWorkFieldInfos {
            get {
                return ResourceManager.GetString("String_NetFormWorkFieldInfos", resourceCulture);
            }
        }
        
        internal static string String_NetFormWorkGroupBoxNetWorkData {
            get {
                return ResourceManager.GetString("String_NetFormWorkGroupBoxNetWorkData", resourceCulture);
            }
        }
        
        internal static string String_NetFormWorkGroupBoxSetSplitMode {
            get {
                return ResourceManager.GetString("String_NetFormWorkGroupBoxSetSplitMode", resourceCulture);
            }
        }
        
        internal static string String_NetFormWorkIsExistMessage {
            get {
                return ResourceManager.GetString("String_NetFormWorkIsExistMessage", resourceCulture);
            }
        }
        
        internal static string String_NetFormWorkLabelFieldsInfo {
            get {
                return ResourceManager.GetString("String_NetFormWorkLabelFieldsInfo", resourceCulture);
            }
        }
        
        internal static string String_NetFormWorkLabelSplitToleration {
            get {
                return ResourceManager.GetString("String_NetFormWorkLabelSplitToleration", resourceCulture);
            }
        }
        
        internal static string String_NetWorkBuilderFailed {
            get {
                return ResourceManager.GetString("String_NetWorkBuilderFailed", resourceCulture);
            }
        }
        
        internal static string String_NetWorkBuilderFailedError {
            get {
                return ResourceManager.GetString("String_NetWorkBuilderFailedError", resourceCulture);
            }
        }
        
        internal static string String_NetWorkBuilderSuccess {
            get {
                return ResourceManager.GetString("String_NetWorkBuilderSuccess", resourceCulture);
            }
        }
        
        internal static string String_NetworkToLineFailed {
            get {
                return ResourceManager.GetString("String_NetworkToLineFailed", resourceCulture);
            }
        }
        
        internal static string String_NetworkToLineSuccess {
            get {
                return ResourceManager.GetString("String_NetworkToLineSuccess", resourceCulture);
            }
        }
        
        internal static string String_NetworkToPointFailed {
            get {
                return ResourceManager.GetString("String_NetworkToPointFailed", resourceCulture);
            }
        }
        
        internal static string String_NetworkToPointSuccess {
            get {
                return ResourceManager.GetString("String_NetworkToPointSuccess", resourceCulture);
            }
        }
        
        internal static string String_NoVersionConflict {
            get {
                return ResourceManager.GetString("String_NoVersionConflict", resourceCulture);
            }
        }
        
        internal static string String_OnlySaveSpatialInfo {
            get {
                return ResourceManager.GetString("String_OnlySaveSpatialInfo", resourceCulture);
            }
        }
        
        internal static string String_OpenCacheFolder {
            get {
                return ResourceManager.GetString("String_OpenCacheFolder", resourceCulture);
            }
        }
        
        internal static string String_OpenModelCacheDialogTitle {
            get {
                return ResourceManager.GetString("String_OpenModelCacheDialogTitle", resourceCulture);
            }
        }
        
        internal static string String_Point2DTo3DFailed {
            get {
                return ResourceManager.GetString("String_Point2DTo3DFailed", resourceCulture);
            }
        }
        
        internal static string String_Point2DTo3DSuccess {
            get {
                return ResourceManager.GetString("String_Point2DTo3DSuccess", resourceCulture);
            }
        }
        
        internal static string String_Point3DTo2DFailed {
            get {
                return ResourceManager.GetString("String_Point3DTo2DFailed", resourceCulture);
            }
        }
        
        internal static string String_Point3DTo2DSuccess {
            get {
                return ResourceManager.GetString("String_Point3DTo2DSuccess", resourceCulture);
            }
        }
        
        internal static string String_PointToLineFailed {
            get {
                return ResourceManager.GetString("String_PointToLineFailed", resourceCulture);
            }
        }
        
        internal static string String_PointToLineSucceed {
            get {
                return ResourceManager.GetString("String_PointToLineSucceed", resourceCulture);
            }
        }
        
        internal static string String_PrivateMemory {
            get {
                return ResourceManager.GetString("String_PrivateMemory", resourceCulture);
            }
        }
        
        internal static string String_PrjCoordSys_EarthLongitudeLatitude {
            get {
                return ResourceManager.GetString("String_PrjCoordSys_EarthLongitudeLatitude", resourceCulture);
            }
        }
        
        internal static string String_PrjCoordSys_EarthProjection {
            get {
                return ResourceManager.GetString("String_PrjCoordSys_EarthProjection", resourceCulture);
            }
        }
        
        internal static string String_PrjCoordSys_LongitudeLatitude {
            get {
                return ResourceManager.GetString("String_PrjCoordSys_LongitudeLatitude", resourceCulture);
            }
        }
        
        internal static string String_PrjCoordSys_NoneEarth {
            get {
                return ResourceManager.GetString("String_PrjCoordSys_NoneEarth", resourceCulture);
            }
        }
        
        internal static string String_ProcessFields {
            get {
                return ResourceManager.GetString("String_ProcessFields", resourceCulture);
            }
        }
        
        internal static string String_ProgressControl_SubImportProgress {
            get {
                return ResourceManager.GetString("String_ProgressControl_SubImportProgress", resourceCulture);
            }
        }
        
        internal static string String_ProgressControl_TotalImportProgress {
            get {
                return ResourceManager.GetString("String_ProgressControl_TotalImportProgress", resourceCulture);
            }
        }
        
        internal static string String_PublishUnit {
            get {
                return ResourceManager.GetString("String_PublishUnit", resourceCulture);
            }
        }
        
        internal static string String_QueryNUll {
            get {
                return ResourceManager.GetString("String_QueryNUll", resourceCulture);
            }
        }
        
        internal static string String_QueryParameter {
            get {
                return ResourceManager.GetString("String_QueryParameter", resourceCulture);
            }
        }
        
        internal static string String_RadioButton_Graticule {
            get {
                return ResourceManager.GetString("String_RadioButton_Graticule", resourceCulture);
            }
        }
        
        internal static string String_RadioButton_MeasuredGrid {
            get {
                return ResourceManager.GetString("String_RadioButton_MeasuredGrid", resourceCulture);
            }
        }
        
        internal static string String_Region2DTo3DFailed {
            get {
                return ResourceManager.GetString("String_Region2DTo3DFailed", resourceCulture);
            }
        }
        
        internal static string String_Region2DTo3DSuccess {
            get {
                return ResourceManager.GetString("String_Region2DTo3DSuccess", resourceCulture);
            }
        }
        
        internal static string String_Region3DTo2DFailed {
            get {
                return ResourceManager.GetString("String_Region3DTo2DFailed", resourceCulture);
            }
        }
        
        internal static string String_Region3DTo2DSuccess {
            get {
                return ResourceManager.GetString("String_Region3DTo2DSuccess", resourceCulture);
            }
        }
        
        internal static string String_RegionToLineFailed {
            get {
                return ResourceManager.GetString("String_RegionToLineFailed", resourceCulture);
            }
        }
        
        internal static string String_RegionToLineSuccess {
            get {
                return ResourceManager.GetString("String_RegionToLineSuccess", resourceCulture);
            }
        }
        
        internal static string String_RegionToPointFailed {
            get {
                return ResourceManager.GetString("String_RegionToPointFailed", resourceCulture);
            }
        }
        
        internal static string String_RegionToPointSuccess {
            get {
                return ResourceManager.GetString("String_RegionToPointSuccess", resourceCulture);
            }
        }
        
        internal static string String_RightEndingMiles {
            get {
                return ResourceManager.GetString("String_RightEndingMiles", resourceCulture);
            }
        }
        
        internal static string String_SampleToCADFailed {
            get {
                return ResourceManager.GetString("String_SampleToCADFailed", resourceCulture);
            }
        }
        
        internal static string String_SampleToCADSuccess {
            get {
                return ResourceManager.GetString("String_SampleToCADSuccess", resourceCulture);
            }
        }
        
        internal static string String_SaveDatasetFailedMessage {
            get {
                return ResourceManager.GetString("String_SaveDatasetFailedMessage", resourceCulture);
            }
        }
        
        internal static string String_SaveResult {
            get {
                return ResourceManager.GetString("String_SaveResult", resourceCulture);
            }
        }
        
        internal static string String_SaveSpatitalTemporal {
            get {
                return ResourceManager.GetString("String_SaveSpatitalTemporal", resourceCulture);
            }
        }
        
        internal static string String_SaveToXML {
            get {
                return ResourceManager.GetString("String_SaveToXML", resourceCulture);
            }
        }
        
        internal static string String_SceneModelCacheFilter {
            get {
                return ResourceManager.GetString("String_SceneModelCacheFilter", resourceCulture);
            }
        }
        
        internal static string String_SecrecyDegree {
            get {
                return ResourceManager.GetString("String_SecrecyDegree", resourceCulture);
            }
        }
        
        internal static string String_Sheet40x50 {
            get {
                return ResourceManager.GetString("String_Sheet40x50", resourceCulture);
            }
        }
        
        internal static string String_Sheet50x50 {
            get {
                return ResourceManager.GetString("String_Sheet50x50", resourceCulture);
            }
        }
        
        internal static string String_SheetName {
            get {
                return ResourceManager.GetString("String_SheetName", resourceCulture);
            }
        }
        
        internal static string String_SheetUserDefine {
            get {
                return ResourceManager.GetString("String_SheetUserDefine", resourceCulture);
            }
        }
        
        internal static string String_ShowResultInMap {
            get {
                return ResourceManager.GetString("String_ShowResultInMap", resourceCulture);
            }
        }
        
        internal static string String_ShowResultInScene {
            get {
                return ResourceManager.GetString("String_ShowResultInScene", resourceCulture);
            }
        }
        
        internal static string String_ShowResultInTabular {
            get {
                return ResourceManager.GetString("String_ShowResultInTabular", resourceCulture);
            }
        }
        
        internal static string String_SideNote {
            get {
                return ResourceManager.GetString("String_SideNote", resourceCulture);
            }
        }
        
        internal static string String_SmoothLine {
            get {
                return ResourceManager.GetString("String_SmoothLine", resourceCulture);
            }
        }
        
        internal static string String_Smoothness {
            get {
                return ResourceManager.GetString("String_Smoothness", resourceCulture);
            }
        }
        
        internal static string String_SolidLine {
            get {
                return ResourceManager.GetString("String_SolidLine", resourceCulture);
            }
        }
        
        internal static string String_SpatialObjectItem_Filter {
            get {
                return ResourceManager.GetString("String_SpatialObjectItem_Filter", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery {
            get {
                return ResourceManager.GetString("String_SpatialQuery", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_Contain {
            get {
                return ResourceManager.GetString("String_SpatialQuery_Contain", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_ContainCHS {
            get {
                return ResourceManager.GetString("String_SpatialQuery_ContainCHS", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_Cross {
            get {
                return ResourceManager.GetString("String_SpatialQuery_Cross", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_CrossCHS {
            get {
                return ResourceManager.GetString("String_SpatialQuery_CrossCHS", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_Disjoint {
            get {
                return ResourceManager.GetString("String_SpatialQuery_Disjoint", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_DisjointCHS {
            get {
                return ResourceManager.GetString("String_SpatialQuery_DisjointCHS", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_Identity {
            get {
                return ResourceManager.GetString("String_SpatialQuery_Identity", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_IdentityCHS {
            get {
                return ResourceManager.GetString("String_SpatialQuery_IdentityCHS", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_Intersect {
            get {
                return ResourceManager.GetString("String_SpatialQuery_Intersect", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_IntersectCHS {
            get {
                return ResourceManager.GetString("String_SpatialQuery_IntersectCHS", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_Line {
            get {
                return ResourceManager.GetString("String_SpatialQuery_Line", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_None {
            get {
                return ResourceManager.GetString("String_SpatialQuery_None", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_Overlap {
            get {
                return ResourceManager.GetString("String_SpatialQuery_Overlap", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_OverlapCHS {
            get {
                return ResourceManager.GetString("String_SpatialQuery_OverlapCHS", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_Point {
            get {
                return ResourceManager.GetString("String_SpatialQuery_Point", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_Region {
            get {
                return ResourceManager.GetString("String_SpatialQuery_Region", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_SetSearchingDataset {
            get {
                return ResourceManager.GetString("String_SpatialQuery_SetSearchingDataset", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_strExp {
            get {
                return ResourceManager.GetString("String_SpatialQuery_strExp", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_Text {
            get {
                return ResourceManager.GetString("String_SpatialQuery_Text", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_Touch {
            get {
                return ResourceManager.GetString("String_SpatialQuery_Touch", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_TouchCHS {
            get {
                return ResourceManager.GetString("String_SpatialQuery_TouchCHS", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_Within {
            get {
                return ResourceManager.GetString("String_SpatialQuery_Within", resourceCulture);
            }
        }
        
        internal static string String_SpatialQuery_WithinCHS {
            get {
                return ResourceManager.GetString("String_SpatialQuery_WithinCHS", resourceCulture);
            }
        }
        
        internal static string String_SpatialQueryEnd {
            get {
                return ResourceManager.GetString("String_SpatialQueryEnd", resourceCulture);
            }
        }
        
        internal static string String_SpatialQueryEndWithNoresult {
            get {
                return ResourceManager.GetString("String_SpatialQueryEndWithNoresult", resourceCulture);
            }
        }
        
        internal static string String_SpatialQueryMode {
            get {
                return ResourceManager.GetString("String_SpatialQueryMode", resourceCulture);
            }
        }
        
        internal static string String_SpatialQueryStart {
            get {
                return ResourceManager.GetString("String_SpatialQueryStart", resourceCulture);
            }
        }
        
        internal static string String_spatialTemporal_xmlFileFilter {
            get {
                return ResourceManager.GetString("String_spatialTemporal_xmlFileFilter", resourceCulture);
            }
        }
        
        internal static string String_SpatialTemporalForm_CloseAfterEnd {
            get {
                return ResourceManager.GetString("String_SpatialTemporalForm_CloseAfterEnd", resourceCulture);
            }
        }
        
        internal static string String_SpatialTemporalForm_saveFilter {
            get {
                return ResourceManager.GetString("String_SpatialTemporalForm_saveFilter", resourceCulture);
            }
        }
        
        internal static string String_spatialTemporalobject {
            get {
                return ResourceManager.GetString("String_spatialTemporalobject", resourceCulture);
            }
        }
        
        internal static string String_spatialTemporalobject_filePathName {
            get {
                return ResourceManager.GetString("String_spatialTemporalobject_filePathName", resourceCulture);
            }
        }
        
        internal static string String_SpatialTemporalObjectForm_Text {
            get {
                return ResourceManager.GetString("String_SpatialTemporalObjectForm_Text", resourceCulture);
            }
        }
        
        internal static string String_spatialTemporsalForm_pathSetting {
            get {
                return ResourceManager.GetString("String_spatialTemporsalForm_pathSetting", resourceCulture);
            }
        }
        
        internal static string String_spatialTemporsalForm_TargetName {
            get {
                return ResourceManager.GetString("String_spatialTemporsalForm_TargetName", resourceCulture);
            }
        }
        
        internal static string String_SpatitalTemporalObjectItem_Name {
            get {
                return ResourceManager.GetString("String_SpatitalTemporalObjectItem_Name", resourceCulture);
            }
        }
        
        internal static string String_StandardMargin_CreateFailed {
            get {
                return ResourceManager.GetString("String_StandardMargin_CreateFailed", resourceCulture);
            }
        }
        
        internal static string String_StandardMargin_CreateSucced {
            get {
                return ResourceManager.GetString("String_StandardMargin_CreateSucced", resourceCulture);
            }
        }
        
        internal static string String_StartConversionMessage {
            get {
                return ResourceManager.GetString("String_StartConversionMessage", resourceCulture);
            }
        }
        
        internal static string String_TabName {
            get {
                return ResourceManager.GetString("String_TabName", resourceCulture);
            }
        }
        
        internal static string String_TabularQueryCondition {
            get {
                return ResourceManager.GetString("String_TabularQueryCondition", resourceCulture);
            }
        }
        
        internal static string String_TabularToPoint {
            get {
                return ResourceManager.GetString("String_TabularToPoint", resourceCulture);
            }
        }
        
        internal static string String_TabularToPointFailed {
            get {
                return ResourceManager.GetString("String_TabularToPointFailed", resourceCulture);
            }
        }
        
        internal static string String_TabularToPointSuccess {
            get {
                return ResourceManager.GetString("String_TabularToPointSuccess", resourceCulture);
            }
        }
        
        internal static string String_TargetFolder {
            get {
                return ResourceManager.GetString("String_TargetFolder", resourceCulture);
            }
        }
        
        internal static string String_Tenthousand {
            get {
                return ResourceManager.GetString("String_Tenthousand", resourceCulture);
            }
        }
        
        internal static string String_Textbox_IsNull {
            get {
                return ResourceManager.GetString("String_Textbox_IsNull", resourceCulture);
            }
        }
        
        internal static string String_TextScale {
            get {
                return ResourceManager.GetString("String_TextScale", resourceCulture);
            }
        }
        
        internal static string String_TextToPointFailed {
            get {
                return ResourceManager.GetString("String_TextToPointFailed", resourceCulture);
            }
        }
        
        internal static string String_TextToPointSuccess {
            get {
                return ResourceManager.GetString("String_TextToPointSuccess", resourceCulture);
            }
        }
        
        internal static string String_Title_GenerateSCPFile {
            get {
                return ResourceManager.GetString("String_Title_GenerateSCPFile", resourceCulture);
            }
        }
        
        internal static string String_Title_MapGridTool {
            get {
                return ResourceManager.GetString("String_Title_MapGridTool", resourceCulture);
            }
        }
        
        internal static string String_Title_SaveSCPFile {
            get {
                return ResourceManager.GetString("String_Title_SaveSCPFile", resourceCulture);
            }
        }
        
        internal static string String_Title_Subdivision {
            get {
                return ResourceManager.GetString("String_Title_Subdivision", resourceCulture);
            }
        }
        
        internal static string String_ToolstripButton_AddFolder {
            get {
                return ResourceManager.GetString("String_ToolstripButton_AddFolder", resourceCulture);
            }
        }
        
        internal static string String_ToolstripButton_AddFolderBatch {
            get {
                return ResourceManager.GetString("String_ToolstripButton_AddFolderBatch", resourceCulture);
            }
        }
        
        internal static string String_toolStripButtonAddSpatialTemporalItemInfo_ToolTipText {
            get {
                return ResourceManager.GetString("String_toolStripButtonAddSpatialTemporalItemInfo_ToolTipText", resourceCulture);
            }
        }
        
        internal static string String_toolStripButtonOpenObjectFromXml_Error {
            get {
                return ResourceManager.GetString("String_toolStripButtonOpenObjectFromXml_Error", resourceCulture);
            }
        }
        
        internal static string String_toolStripButtonOpenObjectFromXml_ToolTipText {
            get {
                return ResourceManager.GetString("String_toolStripButtonOpenObjectFromXml_ToolTipText", resourceCulture);
            }
        }
        
        internal static string String_toolStripButtonRemoveSpatialTemporalItemInfo_ToolTipText {
            get {
                return ResourceManager.GetString("String_toolStripButtonRemoveSpatialTemporalItemInfo_ToolTipText", resourceCulture);
            }
        }
        
        internal static string String_ToolStripButtonReset {
            get {
                return ResourceManager.GetString("String_ToolStripButtonReset", resourceCulture);
            }
        }
        
        internal static string String_toolStripButtonSelctRev_ToolTipText {
            get {
                return ResourceManager.GetString("String_toolStripButtonSelctRev_ToolTipText", resourceCulture);
            }
        }
        
        internal static string String_toolStripButtonSelectAll_ToolTipText {
            get {
                return ResourceManager.GetString("String_toolStripButtonSelectAll_ToolTipText", resourceCulture);
            }
        }
        
        internal static string String_Tooltip_MoveBottom {
            get {
                return ResourceManager.GetString("String_Tooltip_MoveBottom", resourceCulture);
            }
        }
        
        internal static string String_Tooltip_MoveDown {
            get {
                return ResourceManager.GetString("String_Tooltip_MoveDown", resourceCulture);
            }
        }
        
        internal static string String_Tooltip_MoveTop {
            get {
                return ResourceManager.GetString("String_Tooltip_MoveTop", resourceCulture);
            }
        }
        
        internal static string String_Tooltip_MoveUp {
            get {
                return ResourceManager.GetString("String_Tooltip_MoveUp", resourceCulture);
            }
        }
        
        internal static string String_TopEndingMiles {
            get {
                return ResourceManager.GetString("String_TopEndingMiles", resourceCulture);
            }
        }
        
        internal static string String_ToZcoordinate {
            get {
                return ResourceManager.GetString("String_ToZcoordinate", resourceCulture);
            }
        }
        
        internal static string String_Tranfer_TargetLayer {
            get {
                return ResourceManager.GetString("String_Tranfer_TargetLayer", resourceCulture);
            }
        }
        
        internal static string String_TransactConflictFailed {
            get {
                return ResourceManager.GetString("String_TransactConflictFailed", resourceCulture);
            }
        }
        
        internal static string String_TransactConflictSuccess {
            get {
                return ResourceManager.GetString("String_TransactConflictSuccess", resourceCulture);
            }
        }
        
        internal static string String_Transfernation_ReferLayer {
            get {
                return ResourceManager.GetString("String_Transfernation_ReferLayer", resourceCulture);
            }
        }
        
        internal static string String_Transfernation_Resave {
            get {
                return ResourceManager.GetString("String_Transfernation_Resave", resourceCulture);
            }
        }
        
        internal static string String_Transfernation_TargetLayer {
            get {
                return ResourceManager.GetString("String_Transfernation_TargetLayer", resourceCulture);
            }
        }
        
        internal static string String_TransfernationPreSetTitle {
            get {
                return ResourceManager.GetString("String_TransfernationPreSetTitle", resourceCulture);
            }
        }
        
        internal static string String_Transform_EditPointTitle {
            get {
                return ResourceManager.GetString("String_Transform_EditPointTitle", resourceCulture);
            }
        }
        
        internal static string String_Transform_fliter {
            get {
                return ResourceManager.GetString("String_Transform_fliter", resourceCulture);
            }
        }
        
        internal static string String_Transform_InputFileFail {
            get {
                return ResourceManager.GetString("String_Transform_InputFileFail", resourceCulture);
            }
        }
        
        internal static string String_Transform_InputFileSuccess {
            get {
                return ResourceManager.GetString("String_Transform_InputFileSuccess", resourceCulture);
            }
        }
        
        internal static string String_Transform_OriginalPoint {
            get {
                return ResourceManager.GetString("String_Transform_OriginalPoint", resourceCulture);
            }
        }
        
        internal static string String_Transform_OutOriginalBounds {
            get {
                return ResourceManager.GetString("String_Transform_OutOriginalBounds", resourceCulture);
            }
        }
        
        internal static string String_Transform_ReferPoint {
            get {
                return ResourceManager.GetString("String_Transform_ReferPoint", resourceCulture);
            }
        }
        
        internal static string String_Transform_ResaveDatasetNotNull {
            get {
                return ResourceManager.GetString("String_Transform_ResaveDatasetNotNull", resourceCulture);
            }
        }
        
        internal static string String_Transform_Title {
            get {
                return ResourceManager.GetString("String_Transform_Title", resourceCulture);
            }
        }
        
        internal static string String_Transform_UnableOutput {
            get {
                return ResourceManager.GetString("String_Transform_UnableOutput", resourceCulture);
            }
        }
        
        internal static string String_Transform_X {
            get {
                return ResourceManager.GetString("String_Transform_X", resourceCulture);
            }
        }
        
        internal static string String_Transform_Y {
            get {
                return ResourceManager.GetString("String_Transform_Y", resourceCulture);
            }
        }
        
        internal static string String_Transformation_CADNotSupported {
            get {
                return ResourceManager.GetString("String_Transformation_CADNotSupported", resourceCulture);
            }
        }
        
        internal static string String_Transformation_CheckBoxResaveDataset {
            get {
                return ResourceManager.GetString("String_Transformation_CheckBoxResaveDataset", resourceCulture);
            }
        }
        
        internal static string String_Transformation_ColumnNeedResave {
            get {
                return ResourceManager.GetString("String_Transformation_ColumnNeedResave", resourceCulture);
            }
        }
        
        internal static string String_Transformation_ColumnSaveAsDataset {
            get {
                return ResourceManager.GetString("String_Transformation_ColumnSaveAsDataset", resourceCulture);
            }
        }
        
        internal static string String_Transformation_ColumnSaveAsDatasource {
            get {
                return ResourceManager.GetString("String_Transformation_ColumnSaveAsDatasource", resourceCulture);
            }
        }
        
        internal static string String_Transformation_ColumnType {
            get {
                return ResourceManager.GetString("String_Transformation_ColumnType", resourceCulture);
            }
        }
        
        internal static string String_Transformation_ConfigFileNotImported {
            get {
                return ResourceManager.GetString("String_Transformation_ConfigFileNotImported", resourceCulture);
            }
        }
        
        internal static string String_Transformation_DatasetReadonly {
            get {
                return ResourceManager.GetString("String_Transformation_DatasetReadonly", resourceCulture);
            }
        }
        
        internal static string String_Transformation_DatasetsNeeded {
            get {
                return ResourceManager.GetString("String_Transformation_DatasetsNeeded", resourceCulture);
            }
        }
        
        internal static string String_Transformation_DatasourceReadonly {
            get {
                return ResourceManager.GetString("String_Transformation_DatasourceReadonly", resourceCulture);
            }
        }
        
        internal static string String_Transformation_Failed {
            get {
                return ResourceManager.GetString("String_Transformation_Failed", resourceCulture);
            }
        }
        
        internal static string String_Transformation_FromXMLFailed {
            get {
                return ResourceManager.GetString("String_Transformation_FromXMLFailed", resourceCulture);
            }
        }
        
        internal static string String_Transformation_GroupSetParameter {
            get {
                return ResourceManager.GetString("String_Transformation_GroupSetParameter", resourceCulture);
            }
        }
        
        internal static string String_Transformation_LabelCellSize {
            get {
                return ResourceManager.GetString("String_Transformation_LabelCellSize", resourceCulture);
            }
        }
        
        internal static string String_Transformation_LabelConfigFile {
            get {
                return ResourceManager.GetString("String_Transformation_LabelConfigFile", resourceCulture);
            }
        }
        
        internal static string String_Transformation_LabelTransforMode {
            get {
                return ResourceManager.GetString("String_Transformation_LabelTransforMode", resourceCulture);
            }
        }
        
        internal static string String_Transformation_ResampleModeBilinear {
            get {
                return ResourceManager.GetString("String_Transformation_ResampleModeBilinear", resourceCulture);
            }
        }
        
        internal static string String_Transformation_ResampleModeCubic {
            get {
                return ResourceManager.GetString("String_Transformation_ResampleModeCubic", resourceCulture);
            }
        }
        
        internal static string String_Transformation_ResampleModeNearest {
            get {
                return ResourceManager.GetString("String_Transformation_ResampleModeNearest", resourceCulture);
            }
        }
        
        internal static string String_Transformation_ResaveFailed {
            get {
                return ResourceManager.GetString("String_Transformation_ResaveFailed", resourceCulture);
            }
        }
        
        internal static string String_Transformation_ResaveSuccess {
            get {
                return ResourceManager.GetString("String_Transformation_ResaveSuccess", resourceCulture);
            }
        }
        
        internal static string String_Transformation_SettingFileName {
            get {
                return ResourceManager.GetString("String_Transformation_SettingFileName", resourceCulture);
            }
        }
        
        internal static string String_Transformation_Success {
            get {
                return ResourceManager.GetString("String_Transformation_Success", resourceCulture);
            }
        }
        
        internal static string String_Transformation_Suffix {
            get {
                return ResourceManager.GetString("String_Transformation_Suffix", resourceCulture);
            }
        }
        
        internal static string String_transformationFormTitle {
            get {
                return ResourceManager.GetString("String_transformationFormTitle", resourceCulture);
            }
        }
        
        internal static string String_TransformationMode_Linear {
            get {
                return ResourceManager.GetString("String_TransformationMode_Linear", resourceCulture);
            }
        }
        
        internal static string String_TransformationMode_Offset {
            get {
                return ResourceManager.GetString("String_TransformationMode_Offset", resourceCulture);
            }
        }
        
        internal static string String_TransformationMode_Rect {
            get {
                return ResourceManager.GetString("String_TransformationMode_Rect", resourceCulture);
            }
        }
        
        internal static string String_TransformationMode_ResampleMode {
            get {
                return ResourceManager.GetString("String_TransformationMode_ResampleMode", resourceCulture);
            }
        }
        
        internal static string String_TransformationMode_ResampleYes {
            get {
                return ResourceManager.GetString("String_TransformationMode_ResampleYes", resourceCulture);
            }
        }
        
        internal static string String_TransformationMode_ResampleYesOrNot {
            get {
                return ResourceManager.GetString("String_TransformationMode_ResampleYesOrNot", resourceCulture);
            }
        }
        
        internal static string String_TransformationMode_Square {
            get {
                return ResourceManager.GetString("String_TransformationMode_Square", resourceCulture);
            }
        }
        
        internal static string String_TransformationResampleMode_Bilinear {
            get {
                return ResourceManager.GetString("String_TransformationResampleMode_Bilinear", resourceCulture);
            }
        }
        
        internal static string String_TransformationResampleMode_Cubic {
            get {
                return ResourceManager.GetString("String_TransformationResampleMode_Cubic", resourceCulture);
            }
        }
        
        internal static string String_TransformationResampleMode_Nearest {
            get {
                return ResourceManager.GetString("String_TransformationResampleMode_Nearest", resourceCulture);
            }
        }
        
        internal static string String_TransformItem_Index {
            get {
                return ResourceManager.GetString("String_TransformItem_Index", resourceCulture);
            }
        }
        
        internal static string String_TransformItem_Locked {
            get {
                return ResourceManager.GetString("String_TransformItem_Locked", resourceCulture);
            }
        }
        
        internal static string String_TransformItem_OriginalX {
            get {
                return ResourceManager.GetString("String_TransformItem_OriginalX", resourceCulture);
            }
        }
        
        internal static string String_TransformItem_OriginalY {
            get {
                return ResourceManager.GetString("String_TransformItem_OriginalY", resourceCulture);
            }
        }
        
        internal static string String_TransformItem_ReferX {
            get {
                return ResourceManager.GetString("String_TransformItem_ReferX", resourceCulture);
            }
        }
        
        internal static string String_TransformItem_ReferY {
            get {
                return ResourceManager.GetString("String_TransformItem_ReferY", resourceCulture);
            }
        }
        
        internal static string String_TransformItem_ResidualTotal {
            get {
                return ResourceManager.GetString("String_TransformItem_ResidualTotal", resourceCulture);
            }
        }
        
        internal static string String_TransformItem_ResidualX {
            get {
                return ResourceManager.GetString("String_TransformItem_ResidualX", resourceCulture);
            }
        }
        
        internal static string String_TransformItem_ResidualY {
            get {
                return ResourceManager.GetString("String_TransformItem_ResidualY", resourceCulture);
            }
        }
        
        internal static string String_Update_CheckInterval_4Hours {
            get {
                return ResourceManager.GetString("String_Update_CheckInterval_4Hours", resourceCulture);
            }
        }
        
        internal static string String_Update_CheckInterval_EveryDay {
            get {
                return ResourceManager.GetString("String_Update_CheckInterval_EveryDay", resourceCulture);
            }
        }
        
        internal static string String_Update_CheckInterval_EveryMonth {
            get {
                return ResourceManager.GetString("String_Update_CheckInterval_EveryMonth", resourceCulture);
            }
        }
        
        internal static string String_Update_CheckInterval_EveryWeek {
            get {
                return ResourceManager.GetString("String_Update_CheckInterval_EveryWeek", resourceCulture);
            }
        }
        
        internal static string String_Update_CheckInterval_NoUpdate {
            get {
                return ResourceManager.GetString("String_Update_CheckInterval_NoUpdate", resourceCulture);
            }
        }
        
        internal static string String_Update_IsTheNewestVersion {
            get {
                return ResourceManager.GetString("String_Update_IsTheNewestVersion", resourceCulture);
            }
        }
        
        internal static string String_Update_Label_CurrentVersion {
            get {
                return ResourceManager.GetString("String_Update_Label_CurrentVersion", resourceCulture);
            }
        }
        
        internal static string String_Update_Label_TargetVersion {
            get {
                return ResourceManager.GetString("String_Update_Label_TargetVersion", resourceCulture);
            }
        }
        
        internal static string String_Update_LabelProductForCheckOut {
            get {
                return ResourceManager.GetString("String_Update_LabelProductForCheckOut", resourceCulture);
            }
        }
        
        internal static string String_Update_LinkHelp {
            get {
                return ResourceManager.GetString("String_Update_LinkHelp", resourceCulture);
            }
        }
        
        internal static string String_Update_NoProductToCheck {
            get {
                return ResourceManager.GetString("String_Update_NoProductToCheck", resourceCulture);
            }
        }
        
        internal static string String_Update_OpenContents {
            get {
                return ResourceManager.GetString("String_Update_OpenContents", resourceCulture);
            }
        }
        
        internal static string String_Update_UpdateProduct {
            get {
                return ResourceManager.GetString("String_Update_UpdateProduct", resourceCulture);
            }
        }
        
        internal static string String_UpdaterUrl {
            get {
                return ResourceManager.GetString("String_UpdaterUrl", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_AddDatasource {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_AddDatasource", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_AddWorkspace {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_AddWorkspace", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_ButtonStart {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_ButtonStart", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_CharsetDefault {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_CharsetDefault", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_CheckBoxSaveToWorkspace {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_CheckBoxSaveToWorkspace", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_ColumCharset {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_ColumCharset", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_ColumSDBFile {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_ColumSDBFile", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_ColumSDBPassword {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_ColumSDBPassword", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_ColumState {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_ColumState", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_ColumUDBFile {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_ColumUDBFile", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_ColumWsFile {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_ColumWsFile", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_DialogAddDs {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_DialogAddDs", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_DialogAddWs {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_DialogAddWs", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_DialogDsFilter {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_DialogDsFilter", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_DialogDsUDBFilter {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_DialogDsUDBFilter", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_DialogWsFilter {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_DialogWsFilter", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_DsExcuteFail {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_DsExcuteFail", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_DsExcuteOutput {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_DsExcuteOutput", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_DsExcuteSuccess {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_DsExcuteSuccess", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_DsSDBNotExists {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_DsSDBNotExists", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_FormText {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_FormText", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_MessageDiskNeed {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_MessageDiskNeed", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_MessageTaskNotComplete {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_MessageTaskNotComplete", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_MessageUDB_ButtonYes {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_MessageUDB_ButtonYes", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_MessageUDBExist {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_MessageUDBExist", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_MessageUDBExist_DoAsTheSame {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_MessageUDBExist_DoAsTheSame", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_MessageWsHasNoSDB {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_MessageWsHasNoSDB", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_OpenWsTip {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_OpenWsTip", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_OpenWsTipMember {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_OpenWsTipMember", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_OutputDefaultToUTF8Fail {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_OutputDefaultToUTF8Fail", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_OutputLogFile {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_OutputLogFile", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_OutputSaveDsToWsFail {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_OutputSaveDsToWsFail", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_OutputSaveWsFail {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_OutputSaveWsFail", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_OutputSaveWsSuccess {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_OutputSaveWsSuccess", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_OutputSDBLost {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_OutputSDBLost", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_OutputStartUpGrade {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_OutputStartUpGrade", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_ProgressCanceling {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_ProgressCanceling", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_ProgressSavingWorkspace {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_ProgressSavingWorkspace", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_ProgressStart {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_ProgressStart", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_ProgressTitle {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_ProgressTitle", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_ProgressUpGrading {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_ProgressUpGrading", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_StateType_DefaultToUTF8Fail {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_StateType_DefaultToUTF8Fail", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_StateType_Doing {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_StateType_Doing", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_StateType_Fail {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_StateType_Fail", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_StateType_Success {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_StateType_Success", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_StateType_ToUDBDefaultSuccess {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_StateType_ToUDBDefaultSuccess", resourceCulture);
            }
        }
        
        internal static string String_UpGradeSDB_StateType_Waiting {
            get {
                return ResourceManager.GetString("String_UpGradeSDB_StateType_Waiting", resourceCulture);
            }
        }
        
        internal static string String_UserDefineCoordSys {
            get {
                return ResourceManager.GetString("String_UserDefineCoordSys", resourceCulture);
            }
        }
        
        internal static string String_UserObjects {
            get {
                return ResourceManager.GetString("String_UserObjects", resourceCulture);
            }
        }
        
        internal static string String_VersionConflict {
            get {
                return ResourceManager.GetString("String_VersionConflict", resourceCulture);
            }
        }
        
        internal static string String_VersionReconciledFailed {
            get {
                return ResourceManager.GetString("String_VersionReconciledFailed", resourceCulture);
            }
        }
        
        internal static string String_VersionReconciledSuccess {
            get {
                return ResourceManager.GetString("String_VersionReconciledSuccess", resourceCulture);
            }
        }
        
        internal static string String_VersionReconcileHandleSuccess {
            get {
                return ResourceManager.GetString("String_VersionReconcileHandleSuccess", resourceCulture);
            }
        }
        
        internal static string String_VirtualMemory {
            get {
                return ResourceManager.GetString("String_VirtualMemory", resourceCulture);
            }
        }
        
        internal static string String_WorkingSet {
            get {
                return ResourceManager.GetString("String_WorkingSet", resourceCulture);
            }
        }
        
        internal static string String_Xcoordinate {
            get {
                return ResourceManager.GetString("String_Xcoordinate", resourceCulture);
            }
        }
        
        internal static string String_Ycoordinate {
            get {
                return ResourceManager.GetString("String_Ycoordinate", resourceCulture);
            }
        }
        
        internal static string String_Zcoordinate {
            get {
                return ResourceManager.GetString("String_Zcoordinate", resourceCulture);
            }
        }
        
        internal static string StringButtonAdvancedSet {
            get {
                return ResourceManager.GetString("StringButtonAdvancedSet", resourceCulture);
            }
        }
        
        internal static string SuperMap_Desktop_Assistance {
            get {
                return ResourceManager.GetString("SuperMap_Desktop_Assistance", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Touch_LL {
            get {
                object obj = ResourceManager.GetObject("Touch_LL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Touch_LP {
            get {
                object obj = ResourceManager.GetObject("Touch_LP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Touch_LR {
            get {
                object obj = ResourceManager.GetObject("Touch_LR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Touch_PL {
            get {
                object obj = ResourceManager.GetObject("Touch_PL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Touch_PR {
            get {
                object obj = ResourceManager.GetObject("Touch_PR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Touch_RL {
            get {
                object obj = ResourceManager.GetObject("Touch_RL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Touch_RP {
            get {
                object obj = ResourceManager.GetObject("Touch_RP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Touch_RR {
            get {
                object obj = ResourceManager.GetObject("Touch_RR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Within_LL {
            get {
                object obj = ResourceManager.GetObject("Within_LL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Within_LR {
            get {
                object obj = ResourceManager.GetObject("Within_LR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Within_PL {
            get {
                object obj = ResourceManager.GetObject("Within_PL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Within_PP {
            get {
                object obj = ResourceManager.GetObject("Within_PP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Within_PR {
            get {
                object obj = ResourceManager.GetObject("Within_PR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Within_RR {
            get {
                object obj = ResourceManager.GetObject("Within_RR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
