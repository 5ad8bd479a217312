namespace SuperMap.Desktop.Properties {
    /// <summary>
    ///   Выполняет привязанный тип со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан пакетом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DataProcessResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DataProcessResources() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, используемого этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SuperMap.Desktop.Properties.DataProcessResources", typeof(DataProcessResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к хранилищу ресурсов с помощью этого класса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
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
        
        internal static System.Drawing.Bitmap Image_QueryValueByMouse {
            get {
                object obj = ResourceManager.GetObject("Image_QueryValueByMouse", resourceCulture);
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
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 目标区域边界内.
        /// </summary>
        internal static string String_BorderlineMode_InsideRegion {
            get {
                return ResourceManager.GetString("String_BorderlineMode_InsideRegion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 目标区域边界外.
        /// </summary>
        internal static string String_BorderlineMode_OutsideRegion {
            get {
                return ResourceManager.GetString("String_BorderlineMode_OutsideRegion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 生成湖泊.
        /// </summary>
        internal static string String_BuildLake {
            get {
                return ResourceManager.GetString("String_BuildLake", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 目标数据集不能为栅格数据集.
        /// </summary>
        internal static string String_BuildLake_DEMData {
            get {
                return ResourceManager.GetString("String_BuildLake_DEMData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 水面高程.
        /// </summary>
        internal static string String_BuildLake_Elevation {
            get {
                return ResourceManager.GetString("String_BuildLake_Elevation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 湖泊创建失败.
        /// </summary>
        internal static string String_BuildLake_Faild {
            get {
                return ResourceManager.GetString("String_BuildLake_Faild", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 目标数据集只能为线或者面数据集.
        /// </summary>
        internal static string String_BuildLake_LakeData {
            get {
                return ResourceManager.GetString("String_BuildLake_LakeData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 湖泊分析字段.
        /// </summary>
        internal static string String_BuildLake_LakeField {
            get {
                return ResourceManager.GetString("String_BuildLake_LakeField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 湖泊创建成功.
        /// </summary>
        internal static string String_BuildLake_Success {
            get {
                return ResourceManager.GetString("String_BuildLake_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 子数据集-{0}的金字塔构建失败.
        /// </summary>
        internal static string String_BuildPyramidResultMessage_Fail {
            get {
                return ResourceManager.GetString("String_BuildPyramidResultMessage_Fail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 金字塔构建成功.
        /// </summary>
        internal static string String_BuildPyramidResultMessage_Success {
            get {
                return ResourceManager.GetString("String_BuildPyramidResultMessage_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 格网字段.
        /// </summary>
        internal static string String_BuildTerrain_LakeData {
            get {
                return ResourceManager.GetString("String_BuildTerrain_LakeData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 格网数据集创建失败.
        /// </summary>
        internal static string String_BuildTerrian_Faild {
            get {
                return ResourceManager.GetString("String_BuildTerrian_Faild", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 失败原因：建立格网的数据集坐标系不支持投影反算
        ///插值范围坐标系统.
        /// </summary>
        internal static string String_BuildTerrian_Faild_Reason {
            get {
                return ResourceManager.GetString("String_BuildTerrian_Faild_Reason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 格网数据集创建完毕.
        /// </summary>
        internal static string String_BuildTerrian_Success {
            get {
                return ResourceManager.GetString("String_BuildTerrian_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 高级 &lt;&lt;.
        /// </summary>
        internal static string String_Button_Advance {
            get {
                return ResourceManager.GetString("String_Button_Advance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 生成金字塔.
        /// </summary>
        internal static string String_CheckBox_BuildPyramid {
            get {
                return ResourceManager.GetString("String_CheckBox_BuildPyramid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 只转换选中的线对象.
        /// </summary>
        internal static string String_CheckBox_ConvertSelectedLines {
            get {
                return ResourceManager.GetString("String_CheckBox_ConvertSelectedLines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 只转换选中的面对象.
        /// </summary>
        internal static string String_CheckBox_ConvertSelectedRegions {
            get {
                return ResourceManager.GetString("String_CheckBox_ConvertSelectedRegions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 边界外.
        /// </summary>
        internal static string String_CheckBox_IsBorderNotContained {
            get {
                return ResourceManager.GetString("String_CheckBox_IsBorderNotContained", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 不包含对象边界上的点.
        /// </summary>
        internal static string String_CheckBox_RasterJoinPixelFormatType {
            get {
                return ResourceManager.GetString("String_CheckBox_RasterJoinPixelFormatType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 保存重采样的结果为新的数据集.
        /// </summary>
        internal static string String_CheckBox_SaveAsDataset {
            get {
                return ResourceManager.GetString("String_CheckBox_SaveAsDataset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 保存统计结果.
        /// </summary>
        internal static string String_CheckBox_SaveStatisticInfo {
            get {
                return ResourceManager.GetString("String_CheckBox_SaveStatisticInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 仅处理选中对象.
        /// </summary>
        internal static string String_CheckBox_SelectedObjectsOnly {
            get {
                return ResourceManager.GetString("String_CheckBox_SelectedObjectsOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 地图上选取.
        /// </summary>
        internal static string String_CheckBox_SelectStartAndEndPoint {
            get {
                return ResourceManager.GetString("String_CheckBox_SelectStartAndEndPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 在地图中显示.
        /// </summary>
        internal static string String_CheckBox_ShowInMap {
            get {
                return ResourceManager.GetString("String_CheckBox_ShowInMap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 组合方式.
        /// </summary>
        internal static string String_ColumnCombineMode {
            get {
                return ResourceManager.GetString("String_ColumnCombineMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 删除单面记录.
        /// </summary>
        internal static string String_ColumnDeleteSingleRegion {
            get {
                return ResourceManager.GetString("String_ColumnDeleteSingleRegion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 湖泊分析字段.
        /// </summary>
        internal static string String_ColumnHeader_AltituteField {
            get {
                return ResourceManager.GetString("String_ColumnHeader_AltituteField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 子数据集序号.
        /// </summary>
        internal static string String_ColumnHeader_FieldIndexes {
            get {
                return ResourceManager.GetString("String_ColumnHeader_FieldIndexes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 统计字段.
        /// </summary>
        internal static string String_ColumnHeader_FieldStaticTypes {
            get {
                return ResourceManager.GetString("String_ColumnHeader_FieldStaticTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 结果.
        /// </summary>
        internal static string String_ColumnHeader_Result {
            get {
                return ResourceManager.GetString("String_ColumnHeader_Result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 数据集.
        /// </summary>
        internal static string String_ColumnHeader_SourceField {
            get {
                return ResourceManager.GetString("String_ColumnHeader_SourceField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 数据集字段.
        /// </summary>
        internal static string String_ColumnHeader_TargetField {
            get {
                return ResourceManager.GetString("String_ColumnHeader_TargetField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 更新方式.
        /// </summary>
        internal static string String_ColumnHeader_UpdateType {
            get {
                return ResourceManager.GetString("String_ColumnHeader_UpdateType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 节点容限值.
        /// </summary>
        internal static string String_ColumnNodeSnapTolerance {
            get {
                return ResourceManager.GetString("String_ColumnNodeSnapTolerance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 面积容限值.
        /// </summary>
        internal static string String_ColumnPolygonAreaTolerance {
            get {
                return ResourceManager.GetString("String_ColumnPolygonAreaTolerance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 包含.
        /// </summary>
        internal static string String_Contain {
            get {
                return ResourceManager.GetString("String_Contain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 如果缺省值为:-999.自定义缺失值.
        /// </summary>
        internal static string String_CustomMissingValue {
            get {
                return ResourceManager.GetString("String_CustomMissingValue", resourceCulture);
            }
        }
        
        internal static string String_CustomNewValue {
            get {
                return ResourceManager.GetString("String_CustomNewValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 如果缺省值为:-9999.自定义无数据.
        /// </summary>
        internal static string String_CustomNoValue {
            get {
                return ResourceManager.GetString("String_CustomNoValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 用户取消操作.
        /// </summary>
        internal static string String_DataProcessCancel {
            get {
                return ResourceManager.GetString("String_DataProcessCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 单线提取中心线异常.
        /// </summary>
        internal static string String_DatasetRegionToCenterLineFailed {
            get {
                return ResourceManager.GetString("String_DatasetRegionToCenterLineFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 单线提取中心线成功.
        /// </summary>
        internal static string String_DatasetRegionToCenterLineSuccess {
            get {
                return ResourceManager.GetString("String_DatasetRegionToCenterLineSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 融合.
        /// </summary>
        internal static string String_Dissolve_Capital {
            get {
                return ResourceManager.GetString("String_Dissolve_Capital", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 融合字段.
        /// </summary>
        internal static string String_Dissolve_DissolveField {
            get {
                return ResourceManager.GetString("String_Dissolve_DissolveField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 融合过滤.
        /// </summary>
        internal static string String_Dissolve_DissolveFilter {
            get {
                return ResourceManager.GetString("String_Dissolve_DissolveFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 融合类型.
        /// </summary>
        internal static string String_Dissolve_DissolveMode {
            get {
                return ResourceManager.GetString("String_Dissolve_DissolveMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 融合空值.
        /// </summary>
        internal static string String_Dissolve_DissolveNullValue {
            get {
                return ResourceManager.GetString("String_Dissolve_DissolveNullValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 融合容限值.
        /// </summary>
        internal static string String_Dissolve_DissolveTolerance {
            get {
                return ResourceManager.GetString("String_Dissolve_DissolveTolerance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 融合过程中出现异常.
        /// </summary>
        internal static string String_Dissolve_Failed {
            get {
                return ResourceManager.GetString("String_Dissolve_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 统计字段.
        /// </summary>
        internal static string String_Dissolve_StaticField {
            get {
                return ResourceManager.GetString("String_Dissolve_StaticField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 融合成功.
        /// </summary>
        internal static string String_Dissolve_Successed {
            get {
                return ResourceManager.GetString("String_Dissolve_Successed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 多空间对象合并.
        /// </summary>
        internal static string String_DissolveType_MultiPart {
            get {
                return ResourceManager.GetString("String_DissolveType_MultiPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 只合并多空间对象.
        /// </summary>
        internal static string String_DissolveType_OnlyMultiPart {
            get {
                return ResourceManager.GetString("String_DissolveType_OnlyMultiPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 不进行多空间对象合并.
        /// </summary>
        internal static string String_DissolveType_Single {
            get {
                return ResourceManager.GetString("String_DissolveType_Single", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 双线提取中心线.
        /// </summary>
        internal static string String_DuaLineToCenterLine {
            get {
                return ResourceManager.GetString("String_DuaLineToCenterLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 双线提取中心线异常.
        /// </summary>
        internal static string String_DuaLineToCenterLineFailed {
            get {
                return ResourceManager.GetString("String_DuaLineToCenterLineFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 双线提取中心线成功.
        /// </summary>
        internal static string String_DuaLineToCenterLineSuccess {
            get {
                return ResourceManager.GetString("String_DuaLineToCenterLineSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 合并过程中出现异常.
        /// </summary>
        internal static string String_Eliminate_Failed {
            get {
                return ResourceManager.GetString("String_Eliminate_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 合并成功.
        /// </summary>
        internal static string String_Eliminate_Succeed {
            get {
                return ResourceManager.GetString("String_Eliminate_Succeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 选中对象相邻的对象中面积最大的对象.
        /// </summary>
        internal static string String_EliminateModeByArea {
            get {
                return ResourceManager.GetString("String_EliminateModeByArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 选中对象相邻的对象中与之边界最长的对象.
        /// </summary>
        internal static string String_EliminateModeByBorder {
            get {
                return ResourceManager.GetString("String_EliminateModeByBorder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Compound.
        /// </summary>
        internal static string String_EncodeType_Compound {
            get {
                return ResourceManager.GetString("String_EncodeType_Compound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DCT.
        /// </summary>
        internal static string String_EncodeType_DCT {
            get {
                return ResourceManager.GetString("String_EncodeType_DCT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на LZW.
        /// </summary>
        internal static string String_EncodeType_LZW {
            get {
                return ResourceManager.GetString("String_EncodeType_LZW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на None.
        /// </summary>
        internal static string String_EncodeType_None {
            get {
                return ResourceManager.GetString("String_EncodeType_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PNG.
        /// </summary>
        internal static string String_EncodeType_PNG {
            get {
                return ResourceManager.GetString("String_EncodeType_PNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на SGL.
        /// </summary>
        internal static string String_EncodeType_SGL {
            get {
                return ResourceManager.GetString("String_EncodeType_SGL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 导出XML.
        /// </summary>
        internal static string String_ExportXML {
            get {
                return ResourceManager.GetString("String_ExportXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 图像数据集|*.sit; *.img; *.tiff; *.sid; *.ecw|所有文件|*.*.
        /// </summary>
        internal static string String_Filter_GridUpdate_FileTypes {
            get {
                return ResourceManager.GetString("String_Filter_GridUpdate_FileTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 生成格网.
        /// </summary>
        internal static string String_Form_BuildTerrain {
            get {
                return ResourceManager.GetString("String_Form_BuildTerrain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 影像拼接.
        /// </summary>
        internal static string String_Form_RasterMosaic {
            get {
                return ResourceManager.GetString("String_Form_RasterMosaic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 合并小面.
        /// </summary>
        internal static string String_FormCombineLittlePolygon_Title {
            get {
                return ResourceManager.GetString("String_FormCombineLittlePolygon_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 如果缺省值“Nodata”.
        /// </summary>
        internal static string String_FormGridResampleText {
            get {
                return ResourceManager.GetString("String_FormGridResampleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 数据入库.
        /// </summary>
        internal static string String_formGridUpdata {
            get {
                return ResourceManager.GetString("String_formGridUpdata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 如果缺省值“NoData”.
        /// </summary>
        internal static string String_FormReclassText {
            get {
                return ResourceManager.GetString("String_FormReclassText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 修改属性.
        /// </summary>
        internal static string String_FormUpdateProperty_Title {
            get {
                return ResourceManager.GetString("String_FormUpdateProperty_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 目标数据源为空.
        /// </summary>
        internal static string String_GridMatchAnalyst_ErrorTargetDatasourceNull {
            get {
                return ResourceManager.GetString("String_GridMatchAnalyst_ErrorTargetDatasourceNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 考虑矢量要素匹配格网.
        /// </summary>
        internal static string String_GridMatchAnalyst_FormGridMatchAnalyst {
            get {
                return ResourceManager.GetString("String_GridMatchAnalyst_FormGridMatchAnalyst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 格网高程字段名称.
        /// </summary>
        internal static string String_GridMatchAnalyst_LabelAltiFieldName {
            get {
                return ResourceManager.GetString("String_GridMatchAnalyst_LabelAltiFieldName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 格网数据集.
        /// </summary>
        internal static string String_GridMatchAnalyst_LabelDEMDataset {
            get {
                return ResourceManager.GetString("String_GridMatchAnalyst_LabelDEMDataset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 避免曲折的指数.
        /// </summary>
        internal static string String_GridMatchAnalyst_LabelEXP {
            get {
                return ResourceManager.GetString("String_GridMatchAnalyst_LabelEXP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 搜索半径.
        /// </summary>
        internal static string String_GridMatchAnalyst_LabelRadius {
            get {
                return ResourceManager.GetString("String_GridMatchAnalyst_LabelRadius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 矢量数据集.
        /// </summary>
        internal static string String_GridMatchAnalyst_LabelVectorDataset {
            get {
                return ResourceManager.GetString("String_GridMatchAnalyst_LabelVectorDataset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 操作被取消:
        ///{0}.
        /// </summary>
        internal static string String_GridMatchAnalyst_OutputCancel {
            get {
                return ResourceManager.GetString("String_GridMatchAnalyst_OutputCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 失败:
        ///{0}.
        /// </summary>
        internal static string String_GridMatchAnalyst_OutputFalse {
            get {
                return ResourceManager.GetString("String_GridMatchAnalyst_OutputFalse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 成功:
        ///{0}.
        /// </summary>
        internal static string String_GridMatchAnalyst_OutputSuccess {
            get {
                return ResourceManager.GetString("String_GridMatchAnalyst_OutputSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 设置.
        /// </summary>
        internal static string String_GridMatchAnalyst_Setting {
            get {
                return ResourceManager.GetString("String_GridMatchAnalyst_Setting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на XML配置文件(*.xml)|*.xml.
        /// </summary>
        internal static string String_GridMathAnalyst_FileFilter {
            get {
                return ResourceManager.GetString("String_GridMathAnalyst_FileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 考虑矢量要素匹配格网配置.
        /// </summary>
        internal static string String_GridMathAnalyst_SettingFileName {
            get {
                return ResourceManager.GetString("String_GridMathAnalyst_SettingFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 边界数据.
        /// </summary>
        internal static string String_GroupBox_EdgeData {
            get {
                return ResourceManager.GetString("String_GroupBox_EdgeData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 环境设置.
        /// </summary>
        internal static string String_GroupBox_EnvironmentSetting {
            get {
                return ResourceManager.GetString("String_GroupBox_EnvironmentSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 基本参数.
        /// </summary>
        internal static string String_GroupBox_ParameterSetting_Base {
            get {
                return ResourceManager.GetString("String_GroupBox_ParameterSetting_Base", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 选择区域裁切.
        /// </summary>
        internal static string String_GroupBox_SelectedRegionSetting {
            get {
                return ResourceManager.GetString("String_GroupBox_SelectedRegionSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 更新字段及方式.
        /// </summary>
        internal static string String_GroupBox_UpdateFieldSetting {
            get {
                return ResourceManager.GetString("String_GroupBox_UpdateFieldSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 导入XML.
        /// </summary>
        internal static string String_ImportXML {
            get {
                return ResourceManager.GetString("String_ImportXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 已经打开 {0}.
        /// </summary>
        internal static string String_InfoDatasetOpened {
            get {
                return ResourceManager.GetString("String_InfoDatasetOpened", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 输入的下边界值有错误,请纠正！.
        /// </summary>
        internal static string String_InputErrer_Bottom {
            get {
                return ResourceManager.GetString("String_InputErrer_Bottom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 输入的左边界值有错误,请纠正！.
        /// </summary>
        internal static string String_InputErrer_Left {
            get {
                return ResourceManager.GetString("String_InputErrer_Left", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 输入的右边界值有错误,请纠正！.
        /// </summary>
        internal static string String_InputErrer_Right {
            get {
                return ResourceManager.GetString("String_InputErrer_Right", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 输入的上边界值有错误,请纠正！.
        /// </summary>
        internal static string String_InputErrer_Top {
            get {
                return ResourceManager.GetString("String_InputErrer_Top", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 相交.
        /// </summary>
        internal static string String_Intersect {
            get {
                return ResourceManager.GetString("String_Intersect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 面积:.
        /// </summary>
        internal static string String_Label_Area {
            get {
                return ResourceManager.GetString("String_Label_Area", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 边界处理方式.
        /// </summary>
        internal static string String_Label_BorderlineMode {
            get {
                return ResourceManager.GetString("String_Label_BorderlineMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 待裁数据集.
        /// </summary>
        internal static string String_Label_ClipDataset {
            get {
                return ResourceManager.GetString("String_Label_ClipDataset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 裁剪数据集.
        /// </summary>
        internal static string String_Label_ClipDatasource {
            get {
                return ResourceManager.GetString("String_Label_ClipDatasource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 目标点:.
        /// </summary>
        internal static string String_Label_EndPoint {
            get {
                return ResourceManager.GetString("String_Label_EndPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на X:.
        /// </summary>
        internal static string String_Label_EndX {
            get {
                return ResourceManager.GetString("String_Label_EndX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Y:.
        /// </summary>
        internal static string String_Label_EndY {
            get {
                return ResourceManager.GetString("String_Label_EndY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 待擦数据集.
        /// </summary>
        internal static string String_Label_EraseDataset {
            get {
                return ResourceManager.GetString("String_Label_EraseDataset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 擦除数据集.
        /// </summary>
        internal static string String_Label_EraseDatasource {
            get {
                return ResourceManager.GetString("String_Label_EraseDatasource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 去除背景颜色.
        /// </summary>
        internal static string String_Label_IgnoreBackColor {
            get {
                return ResourceManager.GetString("String_Label_IgnoreBackColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 插值方式.
        /// </summary>
        internal static string String_Label_InterpolateType {
            get {
                return ResourceManager.GetString("String_Label_InterpolateType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 最大宽度:.
        /// </summary>
        internal static string String_Label_MaxWidth {
            get {
                return ResourceManager.GetString("String_Label_MaxWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 最小宽度:.
        /// </summary>
        internal static string String_Label_MinWidth {
            get {
                return ResourceManager.GetString("String_Label_MinWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 拼接方式.
        /// </summary>
        internal static string String_Label_MosaicType {
            get {
                return ResourceManager.GetString("String_Label_MosaicType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 违例:.
        /// </summary>
        internal static string String_Label_RasterJoinMethod {
            get {
                return ResourceManager.GetString("String_Label_RasterJoinMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 预计剩余时间:.
        /// </summary>
        internal static string String_Label_RemainTime {
            get {
                return ResourceManager.GetString("String_Label_RemainTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 输出数据大小:.
        /// </summary>
        internal static string String_Label_SizeOf {
            get {
                return ResourceManager.GetString("String_Label_SizeOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 空间关系.
        /// </summary>
        internal static string String_Label_SpatialRelation {
            get {
                return ResourceManager.GetString("String_Label_SpatialRelation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 起始点:.
        /// </summary>
        internal static string String_Label_StartPoint {
            get {
                return ResourceManager.GetString("String_Label_StartPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на X:.
        /// </summary>
        internal static string String_Label_StartX {
            get {
                return ResourceManager.GetString("String_Label_StartX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Y:.
        /// </summary>
        internal static string String_Label_StartY {
            get {
                return ResourceManager.GetString("String_Label_StartY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 统计字段:.
        /// </summary>
        internal static string String_Label_StatisticField {
            get {
                return ResourceManager.GetString("String_Label_StatisticField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 计算类型:.
        /// </summary>
        internal static string String_Label_TerrainStatisticType {
            get {
                return ResourceManager.GetString("String_Label_TerrainStatisticType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 更新方式.
        /// </summary>
        internal static string String_Label_UpdateType {
            get {
                return ResourceManager.GetString("String_Label_UpdateType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 初始化顶点间距:.
        /// </summary>
        internal static string String_Label_VertexInterval {
            get {
                return ResourceManager.GetString("String_Label_VertexInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Z夸大系数.
        /// </summary>
        internal static string String_Label_ZFactor {
            get {
                return ResourceManager.GetString("String_Label_ZFactor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 左闭右开.
        /// </summary>
        internal static string String_LeftCloseRightOpen {
            get {
                return ResourceManager.GetString("String_LeftCloseRightOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 左开右闭.
        /// </summary>
        internal static string String_LeftOpenRightClose {
            get {
                return ResourceManager.GetString("String_LeftOpenRightClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 结束值.
        /// </summary>
        internal static string String_m_columnEndedValuesHeaderText {
            get {
                return ResourceManager.GetString("String_m_columnEndedValuesHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 分类值.
        /// </summary>
        internal static string String_m_columnNewValuesHeaderText {
            get {
                return ResourceManager.GetString("String_m_columnNewValuesHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 原始值.
        /// </summary>
        internal static string String_m_columnOrgValuesHeaderText {
            get {
                return ResourceManager.GetString("String_m_columnOrgValuesHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 起始值.
        /// </summary>
        internal static string String_m_columnStartedValuesHeaderText {
            get {
                return ResourceManager.GetString("String_m_columnStartedValuesHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 重分类分段:.
        /// </summary>
        internal static string String_m_labelReclassSegmentText {
            get {
                return ResourceManager.GetString("String_m_labelReclassSegmentText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 采样方式：.
        /// </summary>
        internal static string String_m_labelResampleModeText {
            get {
                return ResourceManager.GetString("String_m_labelResampleModeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 分段数量:.
        /// </summary>
        internal static string String_m_labelSegmentCount {
            get {
                return ResourceManager.GetString("String_m_labelSegmentCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 是否压缩存储 *.
        /// </summary>
        internal static string String_MathAnalyst_Comperssion {
            get {
                return ResourceManager.GetString("String_MathAnalyst_Comperssion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 目标数据集名称输入错误.
        /// </summary>
        internal static string String_MathAnalyst_Error_DatasetName {
            get {
                return ResourceManager.GetString("String_MathAnalyst_Error_DatasetName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 双数据集运算参数为空.
        /// </summary>
        internal static string String_MathAnalyst_ErrorInfo {
            get {
                return ResourceManager.GetString("String_MathAnalyst_ErrorInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 输入的源数据集与目标数据集不能出现重名的情况.
        /// </summary>
        internal static string String_MathAnalyst_ErrorSameName {
            get {
                return ResourceManager.GetString("String_MathAnalyst_ErrorSameName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 导出配置信息.
        /// </summary>
        internal static string String_MathAnalyst_ExportXML_Name {
            get {
                return ResourceManager.GetString("String_MathAnalyst_ExportXML_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 导出XML失败.
        /// </summary>
        internal static string String_MathAnalyst_ExportXmlFailed {
            get {
                return ResourceManager.GetString("String_MathAnalyst_ExportXmlFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 导出XML成功.
        /// </summary>
        internal static string String_MathAnalyst_ExportXmlSucceed {
            get {
                return ResourceManager.GetString("String_MathAnalyst_ExportXmlSucceed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 失败.
        /// </summary>
        internal static string String_MathAnalyst_Failed {
            get {
                return ResourceManager.GetString("String_MathAnalyst_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на XML文件(*.xml)|*.xml.
        /// </summary>
        internal static string String_MathAnalyst_Filter {
            get {
                return ResourceManager.GetString("String_MathAnalyst_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 是否忽略NODATA.
        /// </summary>
        internal static string String_MathAnalyst_IgnoreNodata {
            get {
                return ResourceManager.GetString("String_MathAnalyst_IgnoreNodata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 导入XML失败.
        /// </summary>
        internal static string String_MathAnalyst_ImportXmlFailed {
            get {
                return ResourceManager.GetString("String_MathAnalyst_ImportXmlFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 导入XML成功.
        /// </summary>
        internal static string String_MathAnalyst_ImportXmlSucceed {
            get {
                return ResourceManager.GetString("String_MathAnalyst_ImportXmlSucceed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 成功.
        /// </summary>
        internal static string String_MathAnalyst_Succeed {
            get {
                return ResourceManager.GetString("String_MathAnalyst_Succeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 进度条.
        /// </summary>
        internal static string String_MathAnalyst_Title {
            get {
                return ResourceManager.GetString("String_MathAnalyst_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 双线提取中心线异常.
        /// </summary>
        internal static string String_Message_DualLinesToCenterLineFailed {
            get {
                return ResourceManager.GetString("String_Message_DualLinesToCenterLineFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 双线提取中心线成功.
        /// </summary>
        internal static string String_Message_DualLinesToCenterLineSuccess {
            get {
                return ResourceManager.GetString("String_Message_DualLinesToCenterLineSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 终点不符合要求，请重新选择.
        /// </summary>
        internal static string String_Message_EndPoint {
            get {
                return ResourceManager.GetString("String_Message_EndPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 最大宽度超出两结点最大距离.
        /// </summary>
        internal static string String_Message_MaxWidthInfo {
            get {
                return ResourceManager.GetString("String_Message_MaxWidthInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 最大宽度超出两结点最大距离, 请重新输入.
        /// </summary>
        internal static string String_Message_MaxWidthUnitInfo {
            get {
                return ResourceManager.GetString("String_Message_MaxWidthUnitInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 选择点不在选择的多边形内.
        /// </summary>
        internal static string String_Message_PointNotInRegion {
            get {
                return ResourceManager.GetString("String_Message_PointNotInRegion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 起点不符合要求，请重新选择.
        /// </summary>
        internal static string String_Message_StartPoint {
            get {
                return ResourceManager.GetString("String_Message_StartPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 目标数据集中已经存在名称为 {0} 的数据集.
        /// </summary>
        internal static string String_Message_StepDataset {
            get {
                return ResourceManager.GetString("String_Message_StepDataset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 综合结果.
        /// </summary>
        internal static string String_MosaicResult {
            get {
                return ResourceManager.GetString("String_MosaicResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 数据源相交,不能进行镶嵌分析操作.
        /// </summary>
        internal static string String_MosaicResultMessage_AreaError {
            get {
                return ResourceManager.GetString("String_MosaicResultMessage_AreaError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 重采样完成.
        /// </summary>
        internal static string String_MosaicResultMessage_Success {
            get {
                return ResourceManager.GetString("String_MosaicResultMessage_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 不囊括.
        /// </summary>
        internal static string String_No {
            get {
                return ResourceManager.GetString("String_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 无入湖矢量数据.
        /// </summary>
        internal static string String_NoAdminsion {
            get {
                return ResourceManager.GetString("String_NoAdminsion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 边界处理.
        /// </summary>
        internal static string String_ProcessFlatArea {
            get {
                return ResourceManager.GetString("String_ProcessFlatArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 进度条.
        /// </summary>
        internal static string String_ProgressTitle {
            get {
                return ResourceManager.GetString("String_ProgressTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 转换为一个记录.
        /// </summary>
        internal static string String_RadioButton_ConvertToOneRecord {
            get {
                return ResourceManager.GetString("String_RadioButton_ConvertToOneRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 与源数据集记录数相等.
        /// </summary>
        internal static string String_RadioButton_EqualWithSourceCount {
            get {
                return ResourceManager.GetString("String_RadioButton_EqualWithSourceCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 最优像素.
        /// </summary>
        internal static string String_RasterJoinPixelFormat_RJPFirst {
            get {
                return ResourceManager.GetString("String_RasterJoinPixelFormat_RJPFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 最低像素.
        /// </summary>
        internal static string String_RasterJoinPixelFormat_RJPLast {
            get {
                return ResourceManager.GetString("String_RasterJoinPixelFormat_RJPLast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 最率值像素.
        /// </summary>
        internal static string String_RasterJoinPixelFormat_RJPMajority {
            get {
                return ResourceManager.GetString("String_RasterJoinPixelFormat_RJPMajority", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 最大值像素.
        /// </summary>
        internal static string String_RasterJoinPixelFormat_RJPMax {
            get {
                return ResourceManager.GetString("String_RasterJoinPixelFormat_RJPMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 最小值像素.
        /// </summary>
        internal static string String_RasterJoinPixelFormat_RJPMin {
            get {
                return ResourceManager.GetString("String_RasterJoinPixelFormat_RJPMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 取舍运算.
        /// </summary>
        internal static string String_RasterJoinType_RJMFirst {
            get {
                return ResourceManager.GetString("String_RasterJoinType_RJMFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 覆盖运算.
        /// </summary>
        internal static string String_RasterJoinType_RJMLast {
            get {
                return ResourceManager.GetString("String_RasterJoinType_RJMLast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 最大值运算.
        /// </summary>
        internal static string String_RasterJoinType_RJMMax {
            get {
                return ResourceManager.GetString("String_RasterJoinType_RJMMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 均值运算.
        /// </summary>
        internal static string String_RasterJoinType_RJMMean {
            get {
                return ResourceManager.GetString("String_RasterJoinType_RJMMean", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 最小值运算.
        /// </summary>
        internal static string String_RasterJoinType_RJMMin {
            get {
                return ResourceManager.GetString("String_RasterJoinType_RJMMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 操作完成后是否自动关闭.
        /// </summary>
        internal static string String_RasterMosaic_AutoCloseDialog {
            get {
                return ResourceManager.GetString("String_RasterMosaic_AutoCloseDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 栅格数据集:.
        /// </summary>
        internal static string String_RasterType_Grid {
            get {
                return ResourceManager.GetString("String_RasterType_Grid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 图像数据集:.
        /// </summary>
        internal static string String_RasterType_Image {
            get {
                return ResourceManager.GetString("String_RasterType_Image", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на XML配置文件(*.xml)|*.xml.
        /// </summary>
        internal static string String_Reclass_FileFilter {
            get {
                return ResourceManager.GetString("String_Reclass_FileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 重分类的组距要大于0.
        /// </summary>
        internal static string String_Reclass_InveralError {
            get {
                return ResourceManager.GetString("String_Reclass_InveralError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 重分类配置.
        /// </summary>
        internal static string String_Reclass_SettingFileName {
            get {
                return ResourceManager.GetString("String_Reclass_SettingFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 重分类失败.
        /// </summary>
        internal static string String_ReclassFaild {
            get {
                return ResourceManager.GetString("String_ReclassFaild", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 按数值的个数.
        /// </summary>
        internal static string String_ReclassModeCount {
            get {
                return ResourceManager.GetString("String_ReclassModeCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 按数值的范围.
        /// </summary>
        internal static string String_ReclassModeInterval {
            get {
                return ResourceManager.GetString("String_ReclassModeInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 反向分类.
        /// </summary>
        internal static string String_ReclassReverseNewValues {
            get {
                return ResourceManager.GetString("String_ReclassReverseNewValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 重分类完成.
        /// </summary>
        internal static string String_ReclassSuccess {
            get {
                return ResourceManager.GetString("String_ReclassSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на (^[-,+]?\d+(\.\d*)?|^[-,+]?\.\d+)$.
        /// </summary>
        internal static string String_RegexString {
            get {
                return ResourceManager.GetString("String_RegexString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 区中心线提取异常.
        /// </summary>
        internal static string String_Region_Centerline_Failed {
            get {
                return ResourceManager.GetString("String_Region_Centerline_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 区中心线提取完成.
        /// </summary>
        internal static string String_Region_Centerline_Succeed {
            get {
                return ResourceManager.GetString("String_Region_Centerline_Succeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 区中心线抽取异常.
        /// </summary>
        internal static string String_Region_TrunkLine_Failed {
            get {
                return ResourceManager.GetString("String_Region_TrunkLine_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 区中心线抽取完成.
        /// </summary>
        internal static string String_Region_TrunkLine_Succeed {
            get {
                return ResourceManager.GetString("String_Region_TrunkLine_Succeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 面线转换.
        /// </summary>
        internal static string String_RegionToCenterLine {
            get {
                return ResourceManager.GetString("String_RegionToCenterLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 面转线处理出现异常.
        /// </summary>
        internal static string String_RegionToCenterLineFailed {
            get {
                return ResourceManager.GetString("String_RegionToCenterLineFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 面转线处理成功.
        /// </summary>
        internal static string String_RegionToCenterLineSuccess {
            get {
                return ResourceManager.GetString("String_RegionToCenterLineSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 角度值.
        /// </summary>
        internal static string String_Resample_Angle {
            get {
                return ResourceManager.GetString("String_Resample_Angle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 重采样失败.
        /// </summary>
        internal static string String_Resample_Output_Failed {
            get {
                return ResourceManager.GetString("String_Resample_Output_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 重采样完成.
        /// </summary>
        internal static string String_Resample_Output_Succeed {
            get {
                return ResourceManager.GetString("String_Resample_Output_Succeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 平滑之后重做预处理.
        /// </summary>
        internal static string String_Resample_PreTreatment_Checked {
            get {
                return ResourceManager.GetString("String_Resample_PreTreatment_Checked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 保存小对象.
        /// </summary>
        internal static string String_Resample_SaveSamllGeometry {
            get {
                return ResourceManager.GetString("String_Resample_SaveSamllGeometry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 面中线提取.
        /// </summary>
        internal static string String_Resample_Title {
            get {
                return ResourceManager.GetString("String_Resample_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 提取面中线时的容限值.
        /// </summary>
        internal static string String_Resample_Tolerance {
            get {
                return ResourceManager.GetString("String_Resample_Tolerance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 总进度.
        /// </summary>
        internal static string String_Resample_TotalProgress {
            get {
                return ResourceManager.GetString("String_Resample_TotalProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 采样类型.
        /// </summary>
        internal static string String_Resample_Type {
            get {
                return ResourceManager.GetString("String_Resample_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 角点保持.
        /// </summary>
        internal static string String_Resample_Type_Angle {
            get {
                return ResourceManager.GetString("String_Resample_Type_Angle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 折点抽稀.
        /// </summary>
        internal static string String_Resample_Type_Bend {
            get {
                return ResourceManager.GetString("String_Resample_Type_Bend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 一般抽稀.
        /// </summary>
        internal static string String_Resample_Type_General {
            get {
                return ResourceManager.GetString("String_Resample_Type_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 重采样失败.
        /// </summary>
        internal static string String_ResampleFailed {
            get {
                return ResourceManager.GetString("String_ResampleFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 双线性采样法.
        /// </summary>
        internal static string String_ResampleMode_Bilinear {
            get {
                return ResourceManager.GetString("String_ResampleMode_Bilinear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 三线性采样法.
        /// </summary>
        internal static string String_ResampleMode_Cubic {
            get {
                return ResourceManager.GetString("String_ResampleMode_Cubic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 邻近点采样法.
        /// </summary>
        internal static string String_ResampleMode_Nearest {
            get {
                return ResourceManager.GetString("String_ResampleMode_Nearest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 重采样成功.
        /// </summary>
        internal static string String_ResampleSucccess {
            get {
                return ResourceManager.GetString("String_ResampleSucccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 结果数据集名称不符合命名规则.
        /// </summary>
        internal static string String_ResultDatasetName_Illegal {
            get {
                return ResourceManager.GetString("String_ResultDatasetName_Illegal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 全部选择.
        /// </summary>
        internal static string String_SelectAll {
            get {
                return ResourceManager.GetString("String_SelectAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 范围值格式错误.
        /// </summary>
        internal static string String_Setting_BoundsFormat {
            get {
                return ResourceManager.GetString("String_Setting_BoundsFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 范围值的并集为: {0}.
        /// </summary>
        internal static string String_Setting_BoundsUnion {
            get {
                return ResourceManager.GetString("String_Setting_BoundsUnion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 统一数值.
        /// </summary>
        internal static string String_SetUniteValue {
            get {
                return ResourceManager.GetString("String_SetUniteValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 平滑.
        /// </summary>
        internal static string String_Smooth {
            get {
                return ResourceManager.GetString("String_Smooth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 平滑失败.
        /// </summary>
        internal static string String_SmoothFailed {
            get {
                return ResourceManager.GetString("String_SmoothFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 平滑系数.
        /// </summary>
        internal static string String_SmoothRatio {
            get {
                return ResourceManager.GetString("String_SmoothRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 平滑处理成功.
        /// </summary>
        internal static string String_SmoothSuccess {
            get {
                return ResourceManager.GetString("String_SmoothSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 源数据集.
        /// </summary>
        internal static string String_Source {
            get {
                return ResourceManager.GetString("String_Source", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 拆分.
        /// </summary>
        internal static string String_Split {
            get {
                return ResourceManager.GetString("String_Split", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 取重叠区第一个记录.
        /// </summary>
        internal static string String_StatisticType_First {
            get {
                return ResourceManager.GetString("String_StatisticType_First", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 取重叠区最后一条.
        /// </summary>
        internal static string String_StatisticType_Last {
            get {
                return ResourceManager.GetString("String_StatisticType_Last", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 取重叠区最大值.
        /// </summary>
        internal static string String_StatisticType_Max {
            get {
                return ResourceManager.GetString("String_StatisticType_Max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 取重叠区平均值.
        /// </summary>
        internal static string String_StatisticType_Mean {
            get {
                return ResourceManager.GetString("String_StatisticType_Mean", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 取重叠区最小值.
        /// </summary>
        internal static string String_StatisticType_Min {
            get {
                return ResourceManager.GetString("String_StatisticType_Min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 取重叠区的值的求和.
        /// </summary>
        internal static string String_StatisticType_Sum {
            get {
                return ResourceManager.GetString("String_StatisticType_Sum", resourceCulture);
            }
        }
        
        internal static string String_SurfaceAnalyst_ExtractStart {
            get {
                return ResourceManager.GetString("String_SurfaceAnalyst_ExtractStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 附加数据.
        /// </summary>
        internal static string String_TabPage_AdditionalData {
            get {
                return ResourceManager.GetString("String_TabPage_AdditionalData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 环境设置.
        /// </summary>
        internal static string String_TabPageText_Environment {
            get {
                return ResourceManager.GetString("String_TabPageText_Environment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 参数设置.
        /// </summary>
        internal static string String_TabPageText_Setting {
            get {
                return ResourceManager.GetString("String_TabPageText_Setting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 众数.
        /// </summary>
        internal static string String_TerrainStatisticType_Majority {
            get {
                return ResourceManager.GetString("String_TerrainStatisticType_Majority", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 最大值.
        /// </summary>
        internal static string String_TerrainStatisticType_Max {
            get {
                return ResourceManager.GetString("String_TerrainStatisticType_Max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 中值.
        /// </summary>
        internal static string String_TerrainStatisticType_Median {
            get {
                return ResourceManager.GetString("String_TerrainStatisticType_Median", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 最小值.
        /// </summary>
        internal static string String_TerrainStatisticType_Min {
            get {
                return ResourceManager.GetString("String_TerrainStatisticType_Min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 唯一值.
        /// </summary>
        internal static string String_TerrainStatisticType_Unique {
            get {
                return ResourceManager.GetString("String_TerrainStatisticType_Unique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 请选取目标结点.
        /// </summary>
        internal static string String_ToolTip_SelectEndPoint {
            get {
                return ResourceManager.GetString("String_ToolTip_SelectEndPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 请选择起始结点和目标结点.
        /// </summary>
        internal static string String_ToolTip_SelectStartAndEndPoint {
            get {
                return ResourceManager.GetString("String_ToolTip_SelectStartAndEndPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 请选取起始结点.
        /// </summary>
        internal static string String_ToolTip_SelectStartPoint {
            get {
                return ResourceManager.GetString("String_ToolTip_SelectStartPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 预处理.
        /// </summary>
        internal static string String_Topo_PreTreatment {
            get {
                return ResourceManager.GetString("String_Topo_PreTreatment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 面主线提取.
        /// </summary>
        internal static string String_TrunkCenterLine {
            get {
                return ResourceManager.GetString("String_TrunkCenterLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 联合.
        /// </summary>
        internal static string String_Union {
            get {
                return ResourceManager.GetString("String_Union", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 取源数据集属性值.
        /// </summary>
        internal static string String_Updata_Result_Success_B {
            get {
                return ResourceManager.GetString("String_Updata_Result_Success_B", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 追加方式.
        /// </summary>
        internal static string String_Update_Appending {
            get {
                return ResourceManager.GetString("String_Update_Appending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 转出数据集字段不能为SMID或SMGEOELEMENTINDEX.
        /// </summary>
        internal static string String_Update_Result_Failure_Aa {
            get {
                return ResourceManager.GetString("String_Update_Result_Failure_Aa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 转入数据集字段不能为SMID或存在SMID字段,或SMGEOELEMENTINDEX.
        /// </summary>
        internal static string String_Update_Result_Failure_Ab {
            get {
                return ResourceManager.GetString("String_Update_Result_Failure_Ab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 转出数据集字段不能为SMID、SMUSERID或SMGEOELEMENTID.
        /// </summary>
        internal static string String_Update_Result_Failure_Ba {
            get {
                return ResourceManager.GetString("String_Update_Result_Failure_Ba", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 转入数据集字段不能为SMID、SMUSERID或SMGEOELEMENTID.
        /// </summary>
        internal static string String_Update_Result_Failure_Bb {
            get {
                return ResourceManager.GetString("String_Update_Result_Failure_Bb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 不能用文本或二进制大对象来存储整型.
        /// </summary>
        internal static string String_Update_Result_Failure_C {
            get {
                return ResourceManager.GetString("String_Update_Result_Failure_C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 更新属性结果失败.
        /// </summary>
        internal static string String_Update_Result_Fial {
            get {
                return ResourceManager.GetString("String_Update_Result_Fial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 更新属性数据转入数据集为CAD时失败.
        /// </summary>
        internal static string String_Update_Result_Fial_CA {
            get {
                return ResourceManager.GetString("String_Update_Result_Fial_CA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 更新属性结果成功.
        /// </summary>
        internal static string String_Update_Result_Success_A {
            get {
                return ResourceManager.GetString("String_Update_Result_Success_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 更新属性数据转入数据集为CAD时成功.
        /// </summary>
        internal static string String_Update_Result_SuccessC {
            get {
                return ResourceManager.GetString("String_Update_Result_SuccessC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 更新属性失败.
        /// </summary>
        internal static string String_UpdateDatasetProperty_Failed {
            get {
                return ResourceManager.GetString("String_UpdateDatasetProperty_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 更新属性完成.
        /// </summary>
        internal static string String_UpdateDatasetProperty_Succeed {
            get {
                return ResourceManager.GetString("String_UpdateDatasetProperty_Succeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 数据入库出现异常.
        /// </summary>
        internal static string String_UpdateFalse {
            get {
                return ResourceManager.GetString("String_UpdateFalse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 更新属性值失败.
        /// </summary>
        internal static string String_UpdateObjectProperty_Failed {
            get {
                return ResourceManager.GetString("String_UpdateObjectProperty_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 更新属性值完成.
        /// </summary>
        internal static string String_UpdateObjectProperty_Succeed {
            get {
                return ResourceManager.GetString("String_UpdateObjectProperty_Succeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 取平均值.
        /// </summary>
        internal static string String_UpdateType_Average {
            get {
                return ResourceManager.GetString("String_UpdateType_Average", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 取最大ID.
        /// </summary>
        internal static string String_UpdateType_MaxSmID {
            get {
                return ResourceManager.GetString("String_UpdateType_MaxSmID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 取最大值.
        /// </summary>
        internal static string String_UpdateType_MaxValue {
            get {
                return ResourceManager.GetString("String_UpdateType_MaxValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 取最小ID.
        /// </summary>
        internal static string String_UpdateType_MinSmID {
            get {
                return ResourceManager.GetString("String_UpdateType_MinSmID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 取最小值.
        /// </summary>
        internal static string String_UpdateType_MinValue {
            get {
                return ResourceManager.GetString("String_UpdateType_MinValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 取第一个值.
        /// </summary>
        internal static string String_UpdateType_SeperateValue {
            get {
                return ResourceManager.GetString("String_UpdateType_SeperateValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 取和.
        /// </summary>
        internal static string String_UpdateType_Summation {
            get {
                return ResourceManager.GetString("String_UpdateType_Summation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 包含.
        /// </summary>
        internal static string String_Within {
            get {
                return ResourceManager.GetString("String_Within", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 囊括.
        /// </summary>
        internal static string String_Yes {
            get {
                return ResourceManager.GetString("String_Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на SuperMap: 数据处理.
        /// </summary>
        internal static string SuperMap_Desktop_DataProcess {
            get {
                return ResourceManager.GetString("SuperMap_Desktop_DataProcess", resourceCulture);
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
        
        internal static string String_AggregatePolygon {
            get {
                return ResourceManager.GetString("String_AggregatePolygon", resourceCulture);
            }
        }
        
        internal static string String_AggregatePolygon_Failed {
            get {
                return ResourceManager.GetString("String_AggregatePolygon_Failed", resourceCulture);
            }
        }
        
        internal static string String_AggregatePolygon_Succeed {
            get {
                return ResourceManager.GetString("String_AggregatePolygon_Succeed", resourceCulture);
            }
        }
        
        internal static string String_Label_AggregateDistance {
            get {
                return ResourceManager.GetString("String_Label_AggregateDistance", resourceCulture);
            }
        }
        
        internal static string String_ResampleBuilding {
            get {
                return ResourceManager.GetString("String_ResampleBuilding", resourceCulture);
            }
        }
        
        internal static string String_ResamplePound {
            get {
                return ResourceManager.GetString("String_ResamplePound", resourceCulture);
            }
        }
    }
}
