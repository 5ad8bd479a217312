namespace SuperMap.Desktop.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ProcessingResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ProcessingResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SuperMap.Desktop.Properties.ProcessingResources", typeof(ProcessingResources).Assembly);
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
        
        internal static System.Drawing.Bitmap Image_ToolButton_ExportScale {
            get {
                object obj = ResourceManager.GetObject("Image_ToolButton_ExportScale", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_ToolButton_ImportScale {
            get {
                object obj = ResourceManager.GetObject("Image_ToolButton_ImportScale", resourceCulture);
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

        internal static string String_AddfileFaild {
            get {
                return ResourceManager.GetString("String_AddfileFaild", resourceCulture);
            }
        }

        internal static string String_AddfileSucceed {
            get {
                return ResourceManager.GetString("String_AddfileSucceed", resourceCulture);
            }
        }

        internal static string String_BasicSetting {
            get {
                return ResourceManager.GetString("String_BasicSetting", resourceCulture);
            }
        }

        internal static string String_BeginBuild2DCache {
            get {
                return ResourceManager.GetString("String_BeginBuild2DCache", resourceCulture);
            }
        }

        internal static string String_BeginBuild3DCache {
            get {
                return ResourceManager.GetString("String_BeginBuild3DCache", resourceCulture);
            }
        }

        internal static string String_BoundsSetting {
            get {
                return ResourceManager.GetString("String_BoundsSetting", resourceCulture);
            }
        }

        internal static string String_BuildCache_TotalMessage {
            get {
                return ResourceManager.GetString("String_BuildCache_TotalMessage", resourceCulture);
            }
        }

        internal static string String_BuildCache3DMessage {
            get {
                return ResourceManager.GetString("String_BuildCache3DMessage", resourceCulture);
            }
        }

        internal static string String_CacheBuilder_ButtonCurrentWindow {
            get {
                return ResourceManager.GetString("String_CacheBuilder_ButtonCurrentWindow", resourceCulture);
            }
        }

        internal static string String_CacheBuilder_ButtonEntireMap {
            get {
                return ResourceManager.GetString("String_CacheBuilder_ButtonEntireMap", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_ButtonAdd {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_ButtonAdd", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_ButtonAddFile {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_ButtonAddFile", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_ButtonAddImage {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_ButtonAddImage", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_ButtonAddScale {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_ButtonAddScale", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_ButtonAddScaleTip {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_ButtonAddScaleTip", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_ButtonBuild {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_ButtonBuild", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_ButtonDefault {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_ButtonDefault", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_ButtonGeometryBounds {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_ButtonGeometryBounds", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_ButtonUpdate {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_ButtonUpdate", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_CacheLevel {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_CacheLevel", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_CheckBoxBuildPreCache {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_CheckBoxBuildPreCache", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_CheckBoxFillMargin {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_CheckBoxFillMargin", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_ColumnCacheType {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_ColumnCacheType", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_ColumnCaption {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_ColumnCaption", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_ColumnDatasetName {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_ColumnDatasetName", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_ColumnDatasetType {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_ColumnDatasetType", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_ColumnLevel {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_ColumnLevel", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_ColumnMapName {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_ColumnMapName", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_ColumnScale {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_ColumnScale", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_Confirm {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_Confirm", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_DefaultScales {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_DefaultScales", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_FieldInfos {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_FieldInfos", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_FilterSelectLayer {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_FilterSelectLayer", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_GroupBoxClipRegion {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_GroupBoxClipRegion", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_GroupBoxIndexBounds {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_GroupBoxIndexBounds", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_GroupBoxOutputInfo {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_GroupBoxOutputInfo", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_GroupProperty {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_GroupProperty", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_ImageCompress {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_ImageCompress", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_ImageType {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_ImageType", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_IsTransparent {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_IsTransparent", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_LabelBottom {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_LabelBottom", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_LabelCacheName {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_LabelCacheName", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_LabelCacheStrategy {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_LabelCacheStrategy", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_LabelLeft {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_LabelLeft", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_LabelOutputFolder {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_LabelOutputFolder", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_LabelRight {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_LabelRight", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_LabelTop {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_LabelTop", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_MessageCacheNameIsEmpty {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_MessageCacheNameIsEmpty", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_MessageCacheNameIsNotLaw {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_MessageCacheNameIsNotLaw", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_MessageFolderIsExist {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_MessageFolderIsExist", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_Password {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_Password", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_PictureProperties {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_PictureProperties", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_Properties {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_Properties", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_SelectBounds {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_SelectBounds", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3D_StorageType {
            get {
                return ResourceManager.GetString("String_CacheBuilder3D_StorageType", resourceCulture);
            }
        }

        internal static string String_CacheBuilder3DSCT_LabelSampleSize {
            get {
                return ResourceManager.GetString("String_CacheBuilder3DSCT_LabelSampleSize", resourceCulture);
            }
        }

        internal static string String_CacheImageType_GIF {
            get {
                return ResourceManager.GetString("String_CacheImageType_GIF", resourceCulture);
            }
        }

        internal static string String_CacheImageType_JPG {
            get {
                return ResourceManager.GetString("String_CacheImageType_JPG", resourceCulture);
            }
        }

        internal static string String_CacheImageType_JPG_PNG {
            get {
                return ResourceManager.GetString("String_CacheImageType_JPG_PNG", resourceCulture);
            }
        }

        internal static string String_CacheImageType_PNG {
            get {
                return ResourceManager.GetString("String_CacheImageType_PNG", resourceCulture);
            }
        }

        internal static string String_CacheImageType_PNG8 {
            get {
                return ResourceManager.GetString("String_CacheImageType_PNG8", resourceCulture);
            }
        }

        internal static string String_CacheSceneName {
            get {
                return ResourceManager.GetString("String_CacheSceneName", resourceCulture);
            }
        }

        internal static string String_CacheType_Image3DCache {
            get {
                return ResourceManager.GetString("String_CacheType_Image3DCache", resourceCulture);
            }
        }

        internal static string String_CacheType_Terrain3DCache {
            get {
                return ResourceManager.GetString("String_CacheType_Terrain3DCache", resourceCulture);
            }
        }

        internal static string String_CacheType_Vector3DCache {
            get {
                return ResourceManager.GetString("String_CacheType_Vector3DCache", resourceCulture);
            }
        }

        internal static string String_CacheType_Vector3DCacheCAD {
            get {
                return ResourceManager.GetString("String_CacheType_Vector3DCacheCAD", resourceCulture);
            }
        }

        internal static string String_checkBoxIsBuildPreCache_Tip {
            get {
                return ResourceManager.GetString("String_checkBoxIsBuildPreCache_Tip", resourceCulture);
            }
        }

        internal static string String_CompressedTextureType_DDS {
            get {
                return ResourceManager.GetString("String_CompressedTextureType_DDS", resourceCulture);
            }
        }

        internal static string String_CompressedTextureType_ETC1 {
            get {
                return ResourceManager.GetString("String_CompressedTextureType_ETC1", resourceCulture);
            }
        }

        internal static string String_CompressedTextureType_PVRTC {
            get {
                return ResourceManager.GetString("String_CompressedTextureType_PVRTC", resourceCulture);
            }
        }

        internal static string String_DisplayProgressForm {
            get {
                return ResourceManager.GetString("String_DisplayProgressForm", resourceCulture);
            }
        }

        internal static string String_Error_CacheName_Empty {
            get {
                return ResourceManager.GetString("String_Error_CacheName_Empty", resourceCulture);
            }
        }

        internal static string String_Error_CacheName_End {
            get {
                return ResourceManager.GetString("String_Error_CacheName_End", resourceCulture);
            }
        }

        internal static string String_Error_Password {
            get {
                return ResourceManager.GetString("String_Error_Password", resourceCulture);
            }
        }

        internal static string String_Error_SceneName {
            get {
                return ResourceManager.GetString("String_Error_SceneName", resourceCulture);
            }
        }

        internal static string String_ExportConfiguration {
            get {
                return ResourceManager.GetString("String_ExportConfiguration", resourceCulture);
            }
        }

        internal static string String_ExportScale {
            get {
                return ResourceManager.GetString("String_ExportScale", resourceCulture);
            }
        }

        internal static string String_FilePassword {
            get {
                return ResourceManager.GetString("String_FilePassword", resourceCulture);
            }
        }

        internal static string String_FilterSit {
            get {
                return ResourceManager.GetString("String_FilterSit", resourceCulture);
            }
        }

        internal static string String_FolderUnCreate {
            get {
                return ResourceManager.GetString("String_FolderUnCreate", resourceCulture);
            }
        }

        internal static string String_Form3DMapCacheBuilder_Title {
            get {
                return ResourceManager.GetString("String_Form3DMapCacheBuilder_Title", resourceCulture);
            }
        }

        internal static string String_FormAllCacheBuilder {
            get {
                return ResourceManager.GetString("String_FormAllCacheBuilder", resourceCulture);
            }
        }

        internal static string String_FormALLSceneCacheBuilder {
            get {
                return ResourceManager.GetString("String_FormALLSceneCacheBuilder", resourceCulture);
            }
        }

        internal static string String_FormMapCacheBuilder {
            get {
                return ResourceManager.GetString("String_FormMapCacheBuilder", resourceCulture);
            }
        }

        internal static string String_Group_CacheVectorParams {
            get {
                return ResourceManager.GetString("String_Group_CacheVectorParams", resourceCulture);
            }
        }

        internal static string String_Group_ImageAndTerrinaScale {
            get {
                return ResourceManager.GetString("String_Group_ImageAndTerrinaScale", resourceCulture);
            }
        }

        internal static string String_Image3DCacheFail {
            get {
                return ResourceManager.GetString("String_Image3DCacheFail", resourceCulture);
            }
        }

        internal static string String_Image3DCacheSuccess {
            get {
                return ResourceManager.GetString("String_Image3DCacheSuccess", resourceCulture);
            }
        }

        internal static string String_ImportConfiguration {
            get {
                return ResourceManager.GetString("String_ImportConfiguration", resourceCulture);
            }
        }

        internal static string String_ImportScale {
            get {
                return ResourceManager.GetString("String_ImportScale", resourceCulture);
            }
        }

        internal static string String_InvalidFileTokens {
            get {
                return ResourceManager.GetString("String_InvalidFileTokens", resourceCulture);
            }
        }

        internal static string String_Label_CompressedTextureType {
            get {
                return ResourceManager.GetString("String_Label_CompressedTextureType", resourceCulture);
            }
        }

        internal static string String_Label_Database {
            get {
                return ResourceManager.GetString("String_Label_Database", resourceCulture);
            }
        }

        internal static string String_Label_Password {
            get {
                return ResourceManager.GetString("String_Label_Password", resourceCulture);
            }
        }

        internal static string String_Label_Server {
            get {
                return ResourceManager.GetString("String_Label_Server", resourceCulture);
            }
        }

        internal static string String_Label_TileWidth {
            get {
                return ResourceManager.GetString("String_Label_TileWidth", resourceCulture);
            }
        }

        internal static string String_Label_User {
            get {
                return ResourceManager.GetString("String_Label_User", resourceCulture);
            }
        }

        internal static string String_Lable_VectorCache_SimplificationPercent {
            get {
                return ResourceManager.GetString("String_Lable_VectorCache_SimplificationPercent", resourceCulture);
            }
        }

        internal static string String_MapCache_Caption_Warnning {
            get {
                return ResourceManager.GetString("String_MapCache_Caption_Warnning", resourceCulture);
            }
        }

        internal static string String_MapCache_CompactPassword {
            get {
                return ResourceManager.GetString("String_MapCache_CompactPassword", resourceCulture);
            }
        }

        internal static string String_MapCache_KeepOn_Info {
            get {
                return ResourceManager.GetString("String_MapCache_KeepOn_Info", resourceCulture);
            }
        }

        internal static string String_MapCache_TileType {
            get {
                return ResourceManager.GetString("String_MapCache_TileType", resourceCulture);
            }
        }

        internal static string String_MapCache_TileTypeGlobal {
            get {
                return ResourceManager.GetString("String_MapCache_TileTypeGlobal", resourceCulture);
            }
        }

        internal static string String_MapCache_TileTypeLocal {
            get {
                return ResourceManager.GetString("String_MapCache_TileTypeLocal", resourceCulture);
            }
        }

        internal static string String_MapCacheBuilderConfigFile {
            get {
                return ResourceManager.GetString("String_MapCacheBuilderConfigFile", resourceCulture);
            }
        }

        internal static string String_MapCacheBuilderError {
            get {
                return ResourceManager.GetString("String_MapCacheBuilderError", resourceCulture);
            }
        }

        internal static string String_MapCacheBuilderFormatSettings {
            get {
                return ResourceManager.GetString("String_MapCacheBuilderFormatSettings", resourceCulture);
            }
        }

        internal static string String_MapCacheBuilderKeepOn {
            get {
                return ResourceManager.GetString("String_MapCacheBuilderKeepOn", resourceCulture);
            }
        }

        internal static string String_MapCacheBuilderPathSettings {
            get {
                return ResourceManager.GetString("String_MapCacheBuilderPathSettings", resourceCulture);
            }
        }

        internal static string String_MapCacheBuilderUpdate {
            get {
                return ResourceManager.GetString("String_MapCacheBuilderUpdate", resourceCulture);
            }
        }

        internal static string String_MapCacheBuildTitle {
            get {
                return ResourceManager.GetString("String_MapCacheBuildTitle", resourceCulture);
            }
        }

        internal static string String_MapCacheFail {
            get {
                return ResourceManager.GetString("String_MapCacheFail", resourceCulture);
            }
        }

        internal static string String_MapCacheGlobalLevel {
            get {
                return ResourceManager.GetString("String_MapCacheGlobalLevel", resourceCulture);
            }
        }

        internal static string String_MapCacheSuccess {
            get {
                return ResourceManager.GetString("String_MapCacheSuccess", resourceCulture);
            }
        }

        internal static string String_MapCacheVersion10 {
            get {
                return ResourceManager.GetString("String_MapCacheVersion10", resourceCulture);
            }
        }

        internal static string String_MapCacheVersion20 {
            get {
                return ResourceManager.GetString("String_MapCacheVersion20", resourceCulture);
            }
        }

        internal static string String_MapCacheVersion20_Explanation {
            get {
                return ResourceManager.GetString("String_MapCacheVersion20_Explanation", resourceCulture);
            }
        }

        internal static string String_MapCacheVersion21 {
            get {
                return ResourceManager.GetString("String_MapCacheVersion21", resourceCulture);
            }
        }

        internal static string String_MapCacheVersion30 {
            get {
                return ResourceManager.GetString("String_MapCacheVersion30", resourceCulture);
            }
        }

        internal static string String_MapCacheVersion30_Explanation {
            get {
                return ResourceManager.GetString("String_MapCacheVersion30_Explanation", resourceCulture);
            }
        }

        internal static string String_MapCacheVersion31 {
            get {
                return ResourceManager.GetString("String_MapCacheVersion31", resourceCulture);
            }
        }

        internal static string String_MapCacheVersion31_Explanation {
            get {
                return ResourceManager.GetString("String_MapCacheVersion31_Explanation", resourceCulture);
            }
        }

        internal static string String_MapCacheVersion40 {
            get {
                return ResourceManager.GetString("String_MapCacheVersion40", resourceCulture);
            }
        }

        internal static string String_MapCacheVersion40_Explanation {
            get {
                return ResourceManager.GetString("String_MapCacheVersion40_Explanation", resourceCulture);
            }
        }

        internal static string String_MapCacheVersion41 {
            get {
                return ResourceManager.GetString("String_MapCacheVersion41", resourceCulture);
            }
        }

        internal static string String_MapCacheVersion41_Explanation {
            get {
                return ResourceManager.GetString("String_MapCacheVersion41_Explanation", resourceCulture);
            }
        }

        internal static string String_MapCacheVersion50 {
            get {
                return ResourceManager.GetString("String_MapCacheVersion50", resourceCulture);
            }
        }

        internal static string String_MapCacheVersion50_Explanation {
            get {
                return ResourceManager.GetString("String_MapCacheVersion50_Explanation", resourceCulture);
            }
        }

        internal static string String_MapSceneCache_fliter {
            get {
                return ResourceManager.GetString("String_MapSceneCache_fliter", resourceCulture);
            }
        }

        internal static string String_MapSceneCache_NewFile {
            get {
                return ResourceManager.GetString("String_MapSceneCache_NewFile", resourceCulture);
            }
        }

        internal static string String_MapSceneCache_SettingFileName {
            get {
                return ResourceManager.GetString("String_MapSceneCache_SettingFileName", resourceCulture);
            }
        }

        internal static string String_Message_ExportConfigInfoError {
            get {
                return ResourceManager.GetString("String_Message_ExportConfigInfoError", resourceCulture);
            }
        }

        internal static string String_Message_Level {
            get {
                return ResourceManager.GetString("String_Message_Level", resourceCulture);
            }
        }

        internal static string String_Message_LevelInfo {
            get {
                return ResourceManager.GetString("String_Message_LevelInfo", resourceCulture);
            }
        }

        internal static string String_Message_MongoVersionError {
            get {
                return ResourceManager.GetString("String_Message_MongoVersionError", resourceCulture);
            }
        }

        internal static string String_Message_Scale {
            get {
                return ResourceManager.GetString("String_Message_Scale", resourceCulture);
            }
        }

        internal static string String_Message_Tile {
            get {
                return ResourceManager.GetString("String_Message_Tile", resourceCulture);
            }
        }

        internal static string String_MSG_AddNoPyramidDatasetFailed {
            get {
                return ResourceManager.GetString("String_MSG_AddNoPyramidDatasetFailed", resourceCulture);
            }
        }

        internal static string String_MSG_AddWebEngineDatasetFailed {
            get {
                return ResourceManager.GetString("String_MSG_AddWebEngineDatasetFailed", resourceCulture);
            }
        }

        internal static string String_MSG_AddWebEngineMapFailed {
            get {
                return ResourceManager.GetString("String_MSG_AddWebEngineMapFailed", resourceCulture);
            }
        }

        internal static string String_NameEmpty {
            get {
                return ResourceManager.GetString("String_NameEmpty", resourceCulture);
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

        internal static string String_NetFormWorkLabelFieldsInfo {
            get {
                return ResourceManager.GetString("String_NetFormWorkLabelFieldsInfo", resourceCulture);
            }
        }

        internal static string String_NoUserDefined {
            get {
                return ResourceManager.GetString("String_NoUserDefined", resourceCulture);
            }
        }

        internal static string String_OtherSetting {
            get {
                return ResourceManager.GetString("String_OtherSetting", resourceCulture);
            }
        }

        internal static string String_OutputFolderDescription {
            get {
                return ResourceManager.GetString("String_OutputFolderDescription", resourceCulture);
            }
        }

        internal static string String_OutputImage_AvoidAndFlowEnabled {
            get {
                return ResourceManager.GetString("String_OutputImage_AvoidAndFlowEnabled", resourceCulture);
            }
        }

        internal static string String_OutputImage_CloseAvoidAndFlowEnabled {
            get {
                return ResourceManager.GetString("String_OutputImage_CloseAvoidAndFlowEnabled", resourceCulture);
            }
        }

        internal static string String_OutputImage_CloseWebData {
            get {
                return ResourceManager.GetString("String_OutputImage_CloseWebData", resourceCulture);
            }
        }

        internal static string String_PasseorfUnconfirm {
            get {
                return ResourceManager.GetString("String_PasseorfUnconfirm", resourceCulture);
            }
        }

        internal static string String_Password_label {
            get {
                return ResourceManager.GetString("String_Password_label", resourceCulture);
            }
        }

        internal static string String_Password_Title {
            get {
                return ResourceManager.GetString("String_Password_Title", resourceCulture);
            }
        }

        internal static string String_Processing {
            get {
                return ResourceManager.GetString("String_Processing", resourceCulture);
            }
        }

        internal static string String_Processing_FlowEnableLayers {
            get {
                return ResourceManager.GetString("String_Processing_FlowEnableLayers", resourceCulture);
            }
        }

        internal static string String_SceneCache_TileType {
            get {
                return ResourceManager.GetString("String_SceneCache_TileType", resourceCulture);
            }
        }

        internal static string String_SceneCacheBuilder_MessageFolderIsExist {
            get {
                return ResourceManager.GetString("String_SceneCacheBuilder_MessageFolderIsExist", resourceCulture);
            }
        }

        internal static string String_SceneCacheBuildTitle {
            get {
                return ResourceManager.GetString("String_SceneCacheBuildTitle", resourceCulture);
            }
        }

        internal static string String_SceneCacheFail {
            get {
                return ResourceManager.GetString("String_SceneCacheFail", resourceCulture);
            }
        }

        internal static string String_SceneCacheSuccess {
            get {
                return ResourceManager.GetString("String_SceneCacheSuccess", resourceCulture);
            }
        }

        internal static string String_sceneName {
            get {
                return ResourceManager.GetString("String_sceneName", resourceCulture);
            }
        }

        internal static string String_SceneType_Flat {
            get {
                return ResourceManager.GetString("String_SceneType_Flat", resourceCulture);
            }
        }

        internal static string String_SceneType_Globe {
            get {
                return ResourceManager.GetString("String_SceneType_Globe", resourceCulture);
            }
        }

        internal static string String_SetGlobalLevel_Error {
            get {
                return ResourceManager.GetString("String_SetGlobalLevel_Error", resourceCulture);
            }
        }

        internal static string String_SpatialIndexDirtyInformation {
            get {
                return ResourceManager.GetString("String_SpatialIndexDirtyInformation", resourceCulture);
            }
        }

        internal static string String_StorageType_MixedFiles {
            get {
                return ResourceManager.GetString("String_StorageType_MixedFiles", resourceCulture);
            }
        }

        internal static string String_StorageType_MongoDB {
            get {
                return ResourceManager.GetString("String_StorageType_MongoDB", resourceCulture);
            }
        }

        internal static string String_StorageType_PureFiles {
            get {
                return ResourceManager.GetString("String_StorageType_PureFiles", resourceCulture);
            }
        }

        internal static string String_StorageType_Single {
            get {
                return ResourceManager.GetString("String_StorageType_Single", resourceCulture);
            }
        }

        internal static string String_TabDefault {
            get {
                return ResourceManager.GetString("String_TabDefault", resourceCulture);
            }
        }

        internal static string String_TabSceneProperties {
            get {
                return ResourceManager.GetString("String_TabSceneProperties", resourceCulture);
            }
        }

        internal static string String_Terrain3DCacheFail {
            get {
                return ResourceManager.GetString("String_Terrain3DCacheFail", resourceCulture);
            }
        }

        internal static string String_Terrain3DCacheSuccess {
            get {
                return ResourceManager.GetString("String_Terrain3DCacheSuccess", resourceCulture);
            }
        }

        internal static string String_Vector3DCacheFail {
            get {
                return ResourceManager.GetString("String_Vector3DCacheFail", resourceCulture);
            }
        }

        internal static string String_Vector3DCacheSuccess {
            get {
                return ResourceManager.GetString("String_Vector3DCacheSuccess", resourceCulture);
            }
        }

        internal static string String_VectorCache_BuildLOD {
            get {
                return ResourceManager.GetString("String_VectorCache_BuildLOD", resourceCulture);
            }
        }

        internal static string String_wrongPassword {
            get {
                return ResourceManager.GetString("String_wrongPassword", resourceCulture);
            }
        }

        internal static string String_XMLMapScaleFilter {
            get {
                return ResourceManager.GetString("String_XMLMapScaleFilter", resourceCulture);
            }
        }

        internal static string SuperMap_Desktop_Processing {
            get {
                return ResourceManager.GetString("SuperMap_Desktop_Processing", resourceCulture);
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
