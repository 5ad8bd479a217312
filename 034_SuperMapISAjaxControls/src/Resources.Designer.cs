namespace SuperMap.IS.AjaxControls {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SuperMap.IS.AjaxControls.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   为所有使用此强类型资源类的资源查找重写当前线程的 CurrentUICulture 属性。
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

        internal static string BaseControl_Des_MapControlID {
            get {
                return ResourceManager.GetString("BaseControl_Des_MapControlID", resourceCulture);
            }
        }
        
        internal static string BaseControl_Des_MapIDError {
            get {
                return ResourceManager.GetString("BaseControl_Des_MapIDError", resourceCulture);
            }
        }
        
        internal static string BaseControlDesigner_Des_designerError {
            get {
                return ResourceManager.GetString("BaseControlDesigner_Des_designerError", resourceCulture);
            }
        }
        
        internal static string BaseToolControl_Des_ActiveImageUrl {
            get {
                return ResourceManager.GetString("BaseToolControl_Des_ActiveImageUrl", resourceCulture);
            }
        }
        
        internal static string BaseToolControl_Des_CursorUrl {
            get {
                return ResourceManager.GetString("BaseToolControl_Des_CursorUrl", resourceCulture);
            }
        }
        
        internal static string BaseToolControl_Des_InactiveImageUrl {
            get {
                return ResourceManager.GetString("BaseToolControl_Des_InactiveImageUrl", resourceCulture);
            }
        }
        
        internal static string BaseToolControl_Des_MapControlID {
            get {
                return ResourceManager.GetString("BaseToolControl_Des_MapControlID", resourceCulture);
            }
        }
        
        internal static string BusyFlag_Des_ImageHeight {
            get {
                return ResourceManager.GetString("BusyFlag_Des_ImageHeight", resourceCulture);
            }
        }
        
        internal static string BusyFlag_Des_ImageUrl {
            get {
                return ResourceManager.GetString("BusyFlag_Des_ImageUrl", resourceCulture);
            }
        }
        
        internal static string BusyFlag_Des_ImageWidth {
            get {
                return ResourceManager.GetString("BusyFlag_Des_ImageWidth", resourceCulture);
            }
        }
        
        internal static string Category_Action {
            get {
                return ResourceManager.GetString("Category_Action", resourceCulture);
            }
        }
        
        internal static string CursorUrlEditor_Des_Caption {
            get {
                return ResourceManager.GetString("CursorUrlEditor_Des_Caption", resourceCulture);
            }
        }
        
        internal static string CursorUrlEditor_Des_Filter {
            get {
                return ResourceManager.GetString("CursorUrlEditor_Des_Filter", resourceCulture);
            }
        }
        
        internal static string CustomDivCollection_Des_error {
            get {
                return ResourceManager.GetString("CustomDivCollection_Des_error", resourceCulture);
            }
        }
        
        internal static string DesignerUtility_Des_controlnull {
            get {
                return ResourceManager.GetString("DesignerUtility_Des_controlnull", resourceCulture);
            }
        }
        
        internal static string DesignerUtility_Des_GetPathError {
            get {
                return ResourceManager.GetString("DesignerUtility_Des_GetPathError", resourceCulture);
            }
        }
        
        internal static string DesignerUtility_Des_PathError {
            get {
                return ResourceManager.GetString("DesignerUtility_Des_PathError", resourceCulture);
            }
        }
        
        internal static string DesignerUtility_Des_ScriptFileError {
            get {
                return ResourceManager.GetString("DesignerUtility_Des_ScriptFileError", resourceCulture);
            }
        }
        
        internal static string DesignerUtility_Des_subDirError {
            get {
                return ResourceManager.GetString("DesignerUtility_Des_subDirError", resourceCulture);
            }
        }
        
        internal static string DesignerUtility_Des_webFormsDocSrv {
            get {
                return ResourceManager.GetString("DesignerUtility_Des_webFormsDocSrv", resourceCulture);
            }
        }
        
        internal static string ImageHandler_Enabled {
            get {
                return ResourceManager.GetString("ImageHandler_Enabled", resourceCulture);
            }
        }
        
        internal static string ImageHandler_ImageFormat {
            get {
                return ResourceManager.GetString("ImageHandler_ImageFormat", resourceCulture);
            }
        }
        
        internal static string ImageHandler_Path {
            get {
                return ResourceManager.GetString("ImageHandler_Path", resourceCulture);
            }
        }
        
        internal static string ImageHandler_PhysicalPath {
            get {
                return ResourceManager.GetString("ImageHandler_PhysicalPath", resourceCulture);
            }
        }
        
        internal static string ImageHandler_RemoveCachedData {
            get {
                return ResourceManager.GetString("ImageHandler_RemoveCachedData", resourceCulture);
            }
        }
        
        internal static string ImageHandler_SaveToLocal {
            get {
                return ResourceManager.GetString("ImageHandler_SaveToLocal", resourceCulture);
            }
        }
        
        internal static string ImageHandler_WebPath {
            get {
                return ResourceManager.GetString("ImageHandler_WebPath", resourceCulture);
            }
        }
        
        internal static string LayerControl_Des_ButtonCssClass {
            get {
                return ResourceManager.GetString("LayerControl_Des_ButtonCssClass", resourceCulture);
            }
        }
        
        internal static string LayerControl_Des_CheckBoxCssClass {
            get {
                return ResourceManager.GetString("LayerControl_Des_CheckBoxCssClass", resourceCulture);
            }
        }
        
        internal static string LayerControl_Des_HeaderBackColor {
            get {
                return ResourceManager.GetString("LayerControl_Des_HeaderBackColor", resourceCulture);
            }
        }
        
        internal static string LayerControl_Des_HeaderFont {
            get {
                return ResourceManager.GetString("LayerControl_Des_HeaderFont", resourceCulture);
            }
        }
        
        internal static string LayerControl_Des_HeaderForeColor {
            get {
                return ResourceManager.GetString("LayerControl_Des_HeaderForeColor", resourceCulture);
            }
        }
        
        internal static string LayerControl_Des_ItemBackColor {
            get {
                return ResourceManager.GetString("LayerControl_Des_ItemBackColor", resourceCulture);
            }
        }
        
        internal static string LayerControl_Des_ItemFont {
            get {
                return ResourceManager.GetString("LayerControl_Des_ItemFont", resourceCulture);
            }
        }
        
        internal static string LayerControl_Des_ItemForeColor {
            get {
                return ResourceManager.GetString("LayerControl_Des_ItemForeColor", resourceCulture);
            }
        }
        
        internal static string LayerControl_Des_LayerNameText {
            get {
                return ResourceManager.GetString("LayerControl_Des_LayerNameText", resourceCulture);
            }
        }
        
        internal static string LayerControl_Des_OverFlowEnabled {
            get {
                return ResourceManager.GetString("LayerControl_Des_OverFlowEnabled", resourceCulture);
            }
        }
        
        internal static string LayerControl_Des_QueryableEnabled {
            get {
                return ResourceManager.GetString("LayerControl_Des_QueryableEnabled", resourceCulture);
            }
        }
        
        internal static string LayerControl_Des_QueryableText {
            get {
                return ResourceManager.GetString("LayerControl_Des_QueryableText", resourceCulture);
            }
        }
        
        internal static string LayerControl_Des_QuickSubmitEnabled {
            get {
                return ResourceManager.GetString("LayerControl_Des_QuickSubmitEnabled", resourceCulture);
            }
        }
        
        internal static string LayerControl_Des_ResetButtonText {
            get {
                return ResourceManager.GetString("LayerControl_Des_ResetButtonText", resourceCulture);
            }
        }
        
        internal static string LayerControl_Des_ResourceHeight {
            get {
                return ResourceManager.GetString("LayerControl_Des_ResourceHeight", resourceCulture);
            }
        }
        
        internal static string LayerControl_Des_ResourceWidth {
            get {
                return ResourceManager.GetString("LayerControl_Des_ResourceWidth", resourceCulture);
            }
        }
        
        internal static string LayerControl_Des_Separator {
            get {
                return ResourceManager.GetString("LayerControl_Des_Separator", resourceCulture);
            }
        }
        
        internal static string LayerControl_Des_SubmitButtonText {
            get {
                return ResourceManager.GetString("LayerControl_Des_SubmitButtonText", resourceCulture);
            }
        }
        
        internal static string LayerControl_Des_VisibleEnabled {
            get {
                return ResourceManager.GetString("LayerControl_Des_VisibleEnabled", resourceCulture);
            }
        }
        
        internal static string LayerControl_Des_VisibleText {
            get {
                return ResourceManager.GetString("LayerControl_Des_VisibleText", resourceCulture);
            }
        }
        
        internal static string LayerItemCollection_Add_Execption {
            get {
                return ResourceManager.GetString("LayerItemCollection_Add_Execption", resourceCulture);
            }
        }
        
        internal static string LegendControl_Des_ImageHandlerEnabled {
            get {
                return ResourceManager.GetString("LegendControl_Des_ImageHandlerEnabled", resourceCulture);
            }
        }
        
        internal static string LegendControl_Des_IsNeedTitle {
            get {
                return ResourceManager.GetString("LegendControl_Des_IsNeedTitle", resourceCulture);
            }
        }
        
        internal static string LegendControl_Des_IsShowInCurrentPage {
            get {
                return ResourceManager.GetString("LegendControl_Des_IsShowInCurrentPage", resourceCulture);
            }
        }
        
        internal static string LegendControl_Des_LayerNames {
            get {
                return ResourceManager.GetString("LegendControl_Des_LayerNames", resourceCulture);
            }
        }
        
        internal static string LegendControl_Des_LegendUrl {
            get {
                return ResourceManager.GetString("LegendControl_Des_LegendUrl", resourceCulture);
            }
        }
        
        internal static string LegendControl_Des_MapControlID {
            get {
                return ResourceManager.GetString("LegendControl_Des_MapControlID", resourceCulture);
            }
        }

        internal static string MapControl_Des_ActionParams {
            get {
                return ResourceManager.GetString("MapControl_Des_ActionParams", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_Addr {
            get {
                return ResourceManager.GetString("MapControl_Des_Addr", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_AreaMeasured {
            get {
                return ResourceManager.GetString("MapControl_Des_AreaMeasured", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_AreaMeasuring {
            get {
                return ResourceManager.GetString("MapControl_Des_AreaMeasuring", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_Buffer {
            get {
                return ResourceManager.GetString("MapControl_Des_Buffer", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_BusyFlag {
            get {
                return ResourceManager.GetString("MapControl_Des_BusyFlag", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_CachedMapSetting {
            get {
                return ResourceManager.GetString("MapControl_Des_CachedMapSetting", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_ClosestFacilityFinding {
            get {
                return ResourceManager.GetString("MapControl_Des_ClosestFacilityFinding", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_ClosestFacilityFound {
            get {
                return ResourceManager.GetString("MapControl_Des_ClosestFacilityFound", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_CustomEvent {
            get {
                return ResourceManager.GetString("MapControl_Des_CustomEvent", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_DisableLogo {
            get {
                return ResourceManager.GetString("MapControl_Des_DisableLogo", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_DistanceMeasured {
            get {
                return ResourceManager.GetString("MapControl_Des_DistanceMeasured", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_DistanceMeasuring {
            get {
                return ResourceManager.GetString("MapControl_Des_DistanceMeasuring", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_FixedView {
            get {
                return ResourceManager.GetString("MapControl_Des_FixedView", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_Frequency {
            get {
                return ResourceManager.GetString("MapControl_Des_Frequency", resourceCulture);
            }
        }

        internal static string MapControl_Des_HistoryLength {
            get {
                return ResourceManager.GetString("MapControl_Des_HistoryLength", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_ImageFormat {
            get {
                return ResourceManager.GetString("MapControl_Des_ImageFormat", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_ImageHandler {
            get {
                return ResourceManager.GetString("MapControl_Des_ImageHandler", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_ImageHandlerEnabled {
            get {
                return ResourceManager.GetString("MapControl_Des_ImageHandlerEnabled", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_ImageReturnType {
            get {
                return ResourceManager.GetString("MapControl_Des_ImageReturnType", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_LayerQueryableChanged {
            get {
                return ResourceManager.GetString("MapControl_Des_LayerQueryableChanged", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_LayerVisibleChanged {
            get {
                return ResourceManager.GetString("MapControl_Des_LayerVisibleChanged", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_MapFirstInit {
            get {
                return ResourceManager.GetString("MapControl_Des_MapFirstInit", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_MapHandler {
            get {
                return ResourceManager.GetString("MapControl_Des_MapHandler", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_MapName {
            get {
                return ResourceManager.GetString("MapControl_Des_MapName", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_MapNameError {
            get {
                return ResourceManager.GetString("MapControl_Des_MapNameError", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_MapServer {
            get {
                return ResourceManager.GetString("MapControl_Des_MapServer", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_MapSwitched {
            get {
                return ResourceManager.GetString("MapControl_Des_MapSwitched", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_MapUrl {
            get {
                return ResourceManager.GetString("MapControl_Des_MapUrl", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_MaxScale {
            get {
                return ResourceManager.GetString("MapControl_Des_MaxScale", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_MinScale {
            get {
                return ResourceManager.GetString("MapControl_Des_MinScale", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_PathFinding {
            get {
                return ResourceManager.GetString("MapControl_Des_PathFinding", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_PathFound {
            get {
                return ResourceManager.GetString("MapControl_Des_PathFound", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_PointTolerance {
            get {
                return ResourceManager.GetString("MapControl_Des_PointTolerance", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_Port {
            get {
                return ResourceManager.GetString("MapControl_Des_Port", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_QueryCompleted {
            get {
                return ResourceManager.GetString("MapControl_Des_QueryCompleted", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_Querying {
            get {
                return ResourceManager.GetString("MapControl_Des_Querying", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_QuickPan {
            get {
                return ResourceManager.GetString("MapControl_Des_QuickPan", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_QuickPan_Description {
            get {
                return ResourceManager.GetString("MapControl_Des_QuickPan_Description", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_QuickPan_Enabled {
            get {
                return ResourceManager.GetString("MapControl_Des_QuickPan_Enabled", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_QuickPan_Range {
            get {
                return ResourceManager.GetString("MapControl_Des_QuickPan_Range", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_Redirect {
            get {
                return ResourceManager.GetString("MapControl_Des_Redirect", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_TileCheckTime {
            get {
                return ResourceManager.GetString("MapControl_Des_TileCheckTime", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_TileSize {
            get {
                return ResourceManager.GetString("MapControl_Des_TileSize", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_UseCachedMap {
            get {
                return ResourceManager.GetString("MapControl_Des_UseCachedMap", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_UseImageBuffer {
            get {
                return ResourceManager.GetString("MapControl_Des_UseImageBuffer", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_ViewBoundsChanged {
            get {
                return ResourceManager.GetString("MapControl_Des_ViewBoundsChanged", resourceCulture);
            }
        }
        
        internal static string MapControl_Des_WheelZoomByMouse {
            get {
                return ResourceManager.GetString("MapControl_Des_WheelZoomByMouse", resourceCulture);
            }
        }
        
        internal static string MapControlDesigner_Verbs_ClearMap {
            get {
                return ResourceManager.GetString("MapControlDesigner_Verbs_ClearMap", resourceCulture);
            }
        }
        
        internal static string MapControlDesigner_Verbs_LoadMap {
            get {
                return ResourceManager.GetString("MapControlDesigner_Verbs_LoadMap", resourceCulture);
            }
        }
        
        internal static string MapControlDesigner_Verbs_RefreshMap {
            get {
                return ResourceManager.GetString("MapControlDesigner_Verbs_RefreshMap", resourceCulture);
            }
        }
        
        internal static string MapControlEditor_Des_Argument {
            get {
                return ResourceManager.GetString("MapControlEditor_Des_Argument", resourceCulture);
            }
        }

        internal static string MapControlLicenseProvider_InvalidLicense {
            get {
                return ResourceManager.GetString("MapControlLicenseProvider_InvalidLicense", resourceCulture);
            }
        }
        
        internal static string MapPrintControl_Des_Intro {
            get {
                return ResourceManager.GetString("MapPrintControl_Des_Intro", resourceCulture);
            }
        }
        
        internal static string MapPrintControl_Des_IsShowImageOnly {
            get {
                return ResourceManager.GetString("MapPrintControl_Des_IsShowImageOnly", resourceCulture);
            }
        }
        
        internal static string MapPrintControl_Des_MapControlClientID {
            get {
                return ResourceManager.GetString("MapPrintControl_Des_MapControlClientID", resourceCulture);
            }
        }
        
        internal static string MapPrintControl_Des_MapControlID {
            get {
                return ResourceManager.GetString("MapPrintControl_Des_MapControlID", resourceCulture);
            }
        }
        
        internal static string MapPrintControl_Des_MapControlPage {
            get {
                return ResourceManager.GetString("MapPrintControl_Des_MapControlPage", resourceCulture);
            }
        }
        
        internal static string MapPrintControl_Des_MapctrlID {
            get {
                return ResourceManager.GetString("MapPrintControl_Des_MapctrlID", resourceCulture);
            }
        }
        
        internal static string MapPrintControl_Des_MapCtrlPage {
            get {
                return ResourceManager.GetString("MapPrintControl_Des_MapCtrlPage", resourceCulture);
            }
        }
        
        internal static string MapPrintControl_Des_serconnect {
            get {
                return ResourceManager.GetString("MapPrintControl_Des_serconnect", resourceCulture);
            }
        }
        
        internal static string MapPrintControl_Des_Subtitle {
            get {
                return ResourceManager.GetString("MapPrintControl_Des_Subtitle", resourceCulture);
            }
        }
        
        internal static string MapPrintControl_Des_Title {
            get {
                return ResourceManager.GetString("MapPrintControl_Des_Title", resourceCulture);
            }
        }
        
        internal static string MapPrintControl_Text_Scale {
            get {
                return ResourceManager.GetString("MapPrintControl_Text_Scale", resourceCulture);
            }
        }
        
        internal static string MapPrintControlDesigner_Des_error {
            get {
                return ResourceManager.GetString("MapPrintControlDesigner_Des_error", resourceCulture);
            }
        }
        
        internal static string MapServerConverter_Des_invalidMapServer {
            get {
                return ResourceManager.GetString("MapServerConverter_Des_invalidMapServer", resourceCulture);
            }
        }
        
        internal static string OneClickToolControl_Des_MapControlID {
            get {
                return ResourceManager.GetString("OneClickToolControl_Des_MapControlID", resourceCulture);
            }
        }
        
        internal static string OverviewControl_Des_error {
            get {
                return ResourceManager.GetString("OverviewControl_Des_error", resourceCulture);
            }
        }
        
        internal static string OverviewControl_Des_ImageHandlerEnable {
            get {
                return ResourceManager.GetString("OverviewControl_Des_ImageHandlerEnable", resourceCulture);
            }
        }
        
        internal static string OverviewControl_Des_IndexBoxBorderColor {
            get {
                return ResourceManager.GetString("OverviewControl_Des_IndexBoxBorderColor", resourceCulture);
            }
        }
        
        internal static string OverviewControl_Des_IndexBoxBorderStyle {
            get {
                return ResourceManager.GetString("OverviewControl_Des_IndexBoxBorderStyle", resourceCulture);
            }
        }
        
        internal static string OverviewControl_Des_IndexBoxBorderWidth {
            get {
                return ResourceManager.GetString("OverviewControl_Des_IndexBoxBorderWidth", resourceCulture);
            }
        }
        
        internal static string OverviewControl_Des_IndexChanged {
            get {
                return ResourceManager.GetString("OverviewControl_Des_IndexChanged", resourceCulture);
            }
        }
        
        internal static string OverviewControl_Des_MapName {
            get {
                return ResourceManager.GetString("OverviewControl_Des_MapName", resourceCulture);
            }
        }
        
        internal static string OverviewControl_Des_OutBounds {
            get {
                return ResourceManager.GetString("OverviewControl_Des_OutBounds", resourceCulture);
            }
        }

        internal static string PrintToolControl_Des_invalidMapCtrlID {
            get {
                return ResourceManager.GetString("PrintToolControl_Des_invalidMapCtrlID", resourceCulture);
            }
        }
        
        internal static string PrintToolControl_Des_invalidPrintToPage {
            get {
                return ResourceManager.GetString("PrintToolControl_Des_invalidPrintToPage", resourceCulture);
            }
        }
        
        internal static string PrintToolControl_Des_MapControlID {
            get {
                return ResourceManager.GetString("PrintToolControl_Des_MapControlID", resourceCulture);
            }
        }
        
        internal static string PrintToolControl_Des_PrintToPage {
            get {
                return ResourceManager.GetString("PrintToolControl_Des_PrintToPage", resourceCulture);
            }
        }
        
        internal static string PrintToolControl_Des_setMapCtrlID {
            get {
                return ResourceManager.GetString("PrintToolControl_Des_setMapCtrlID", resourceCulture);
            }
        }

        internal static string QuickPanConverter_Des_Argument {
            get {
                return ResourceManager.GetString("QuickPanConverter_Des_Argument", resourceCulture);
            }
        }
        
        internal static string ToolbarControl_Des_MapControlID {
            get {
                return ResourceManager.GetString("ToolbarControl_Des_MapControlID", resourceCulture);
            }
        }
    }
}
