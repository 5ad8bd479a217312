namespace SuperMap.Desktop.Properties {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class TopologyResources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TopologyResources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SuperMap.Desktop.Properties.TopologyResources", typeof(TopologyResources).Assembly);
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

        internal static System.Drawing.Bitmap AreaBoundaryCoveredByAreaBoundary_1 {
            get {
                object obj = ResourceManager.GetObject("AreaBoundaryCoveredByAreaBoundary_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AreaBoundaryCoveredByAreaBoundary_2 {
            get {
                object obj = ResourceManager.GetObject("AreaBoundaryCoveredByAreaBoundary_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AreaBoundaryCoveredByLine_1 {
            get {
                object obj = ResourceManager.GetObject("AreaBoundaryCoveredByLine_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AreaBoundaryCoveredByLine_2 {
            get {
                object obj = ResourceManager.GetObject("AreaBoundaryCoveredByLine_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AreaContainPoint_1 {
            get {
                object obj = ResourceManager.GetObject("AreaContainPoint_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AreaContainPoint_2 {
            get {
                object obj = ResourceManager.GetObject("AreaContainPoint_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AreaCoveredByArea_1 {
            get {
                object obj = ResourceManager.GetObject("AreaCoveredByArea_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AreaCoveredByArea_2 {
            get {
                object obj = ResourceManager.GetObject("AreaCoveredByArea_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AreaCoveredByAreaClass_1 {
            get {
                object obj = ResourceManager.GetObject("AreaCoveredByAreaClass_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AreaCoveredByAreaClass_2 {
            get {
                object obj = ResourceManager.GetObject("AreaCoveredByAreaClass_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AreaNoGaps_1 {
            get {
                object obj = ResourceManager.GetObject("AreaNoGaps_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AreaNoGaps_2 {
            get {
                object obj = ResourceManager.GetObject("AreaNoGaps_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AreaNoOverlap_1 {
            get {
                object obj = ResourceManager.GetObject("AreaNoOverlap_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AreaNoOverlap_2 {
            get {
                object obj = ResourceManager.GetObject("AreaNoOverlap_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AreaNoOverlapOnBoundary_1 {
            get {
                object obj = ResourceManager.GetObject("AreaNoOverlapOnBoundary_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AreaNoOverlapOnBoundary_2 {
            get {
                object obj = ResourceManager.GetObject("AreaNoOverlapOnBoundary_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AreaNoOverlapWith_1 {
            get {
                object obj = ResourceManager.GetObject("AreaNoOverlapWith_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AreaNoOverlapWith_2 {
            get {
                object obj = ResourceManager.GetObject("AreaNoOverlapWith_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AreaNoSelfIntersect_1 {
            get {
                object obj = ResourceManager.GetObject("AreaNoSelfIntersect_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AreaNoSelfIntersect_2 {
            get {
                object obj = ResourceManager.GetObject("AreaNoSelfIntersect_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineBeCoveredByLineClass_1 {
            get {
                object obj = ResourceManager.GetObject("LineBeCoveredByLineClass_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineBeCoveredByLineClass_2 {
            get {
                object obj = ResourceManager.GetObject("LineBeCoveredByLineClass_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineCoveredByAreaBoundary_1 {
            get {
                object obj = ResourceManager.GetObject("LineCoveredByAreaBoundary_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineCoveredByAreaBoundary_2 {
            get {
                object obj = ResourceManager.GetObject("LineCoveredByAreaBoundary_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineEndpointCoveredByPoint_1 {
            get {
                object obj = ResourceManager.GetObject("LineEndpointCoveredByPoint_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineEndpointCoveredByPoint_2 {
            get {
                object obj = ResourceManager.GetObject("LineEndpointCoveredByPoint_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineExistIntersectVertex_1 {
            get {
                object obj = ResourceManager.GetObject("LineExistIntersectVertex_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineExistIntersectVertex_2 {
            get {
                object obj = ResourceManager.GetObject("LineExistIntersectVertex_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoBend_1 {
            get {
                object obj = ResourceManager.GetObject("LineNoBend_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoBend_2 {
            get {
                object obj = ResourceManager.GetObject("LineNoBend_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoDangles_1 {
            get {
                object obj = ResourceManager.GetObject("LineNoDangles_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoDangles_2 {
            get {
                object obj = ResourceManager.GetObject("LineNoDangles_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoIntersection_1 {
            get {
                object obj = ResourceManager.GetObject("LineNoIntersection_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoIntersection_2 {
            get {
                object obj = ResourceManager.GetObject("LineNoIntersection_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoIntersectionWith_1 {
            get {
                object obj = ResourceManager.GetObject("LineNoIntersectionWith_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoIntersectionWith_2 {
            get {
                object obj = ResourceManager.GetObject("LineNoIntersectionWith_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoIntersectionWithArea_1 {
            get {
                object obj = ResourceManager.GetObject("LineNoIntersectionWithArea_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoIntersectionWithArea_2 {
            get {
                object obj = ResourceManager.GetObject("LineNoIntersectionWithArea_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoIntersectOrInteriorTouch_1 {
            get {
                object obj = ResourceManager.GetObject("LineNoIntersectOrInteriorTouch_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoIntersectOrInteriorTouch_2 {
            get {
                object obj = ResourceManager.GetObject("LineNoIntersectOrInteriorTouch_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoOverlap_1 {
            get {
                object obj = ResourceManager.GetObject("LineNoOverlap_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoOverlap_2 {
            get {
                object obj = ResourceManager.GetObject("LineNoOverlap_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoOverlapWith_1 {
            get {
                object obj = ResourceManager.GetObject("LineNoOverlapWith_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoOverlapWith_2 {
            get {
                object obj = ResourceManager.GetObject("LineNoOverlapWith_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoPseudonodes_1 {
            get {
                object obj = ResourceManager.GetObject("LineNoPseudonodes_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoPseudonodes_2 {
            get {
                object obj = ResourceManager.GetObject("LineNoPseudonodes_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoSelfIntersect_1 {
            get {
                object obj = ResourceManager.GetObject("LineNoSelfIntersect_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoSelfIntersect_2 {
            get {
                object obj = ResourceManager.GetObject("LineNoSelfIntersect_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoSelfOverlap_1 {
            get {
                object obj = ResourceManager.GetObject("LineNoSelfOverlap_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoSelfOverlap_2 {
            get {
                object obj = ResourceManager.GetObject("LineNoSelfOverlap_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoSharpAngle_1 {
            get {
                object obj = ResourceManager.GetObject("LineNoSharpAngle_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LineNoSharpAngle_2 {
            get {
                object obj = ResourceManager.GetObject("LineNoSharpAngle_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NoMultipart_R_1 {
            get {
                object obj = ResourceManager.GetObject("NoMultipart_R_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NoMultipart_R_2 {
            get {
                object obj = ResourceManager.GetObject("NoMultipart_R_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NoRedundantVertex_1 {
            get {
                object obj = ResourceManager.GetObject("NoRedundantVertex_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NoRedundantVertex_2 {
            get {
                object obj = ResourceManager.GetObject("NoRedundantVertex_2", resourceCulture);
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

        internal static System.Drawing.Bitmap PointBeCoveredByLineEndPoint_1 {
            get {
                object obj = ResourceManager.GetObject("PointBeCoveredByLineEndPoint_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PointBeCoveredByLineEndPoint_2 {
            get {
                object obj = ResourceManager.GetObject("PointBeCoveredByLineEndPoint_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PointContainedByArea_1 {
            get {
                object obj = ResourceManager.GetObject("PointContainedByArea_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PointContainedByArea_2 {
            get {
                object obj = ResourceManager.GetObject("PointContainedByArea_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PointCoveredByAreaBoundary_1 {
            get {
                object obj = ResourceManager.GetObject("PointCoveredByAreaBoundary_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PointCoveredByAreaBoundary_2 {
            get {
                object obj = ResourceManager.GetObject("PointCoveredByAreaBoundary_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PointCoveredByLine_1 {
            get {
                object obj = ResourceManager.GetObject("PointCoveredByLine_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PointCoveredByLine_2 {
            get {
                object obj = ResourceManager.GetObject("PointCoveredByLine_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PointNoIdentical_1 {
            get {
                object obj = ResourceManager.GetObject("PointNoIdentical_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PointNoIdentical_2 {
            get {
                object obj = ResourceManager.GetObject("PointNoIdentical_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PointNotContainedByArea_1 {
            get {
                object obj = ResourceManager.GetObject("PointNotContainedByArea_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PointNotContainedByArea_2 {
            get {
                object obj = ResourceManager.GetObject("PointNotContainedByArea_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string String_CheckBox_ArcsInserted {
            get {
                return ResourceManager.GetString("String_CheckBox_ArcsInserted", resourceCulture);
            }
        }

        internal static string String_CheckBox_IsPrrProgress {
            get {
                return ResourceManager.GetString("String_CheckBox_IsPrrProgress", resourceCulture);
            }
        }

        internal static string String_CheckBox_PolygonsChecked {
            get {
                return ResourceManager.GetString("String_CheckBox_PolygonsChecked", resourceCulture);
            }
        }

        internal static string String_CheckBox_VertexArcInserted {
            get {
                return ResourceManager.GetString("String_CheckBox_VertexArcInserted", resourceCulture);
            }
        }

        internal static string String_CheckBox_VertexesSnapped {
            get {
                return ResourceManager.GetString("String_CheckBox_VertexesSnapped", resourceCulture);
            }
        }

        internal static string String_CleanDuplicatedLines {
            get {
                return ResourceManager.GetString("String_CleanDuplicatedLines", resourceCulture);
            }
        }

        internal static string String_CleanOvershoots {
            get {
                return ResourceManager.GetString("String_CleanOvershoots", resourceCulture);
            }
        }

        internal static string String_CleanPseudoNodes {
            get {
                return ResourceManager.GetString("String_CleanPseudoNodes", resourceCulture);
            }
        }

        internal static string String_CleanUndershoots {
            get {
                return ResourceManager.GetString("String_CleanUndershoots", resourceCulture);
            }
        }

        internal static string String_Column_IsPreProgress {
            get {
                return ResourceManager.GetString("String_Column_IsPreProgress", resourceCulture);
            }
        }

        internal static string String_ColumnHeader_PrecisionOrders {
            get {
                return ResourceManager.GetString("String_ColumnHeader_PrecisionOrders", resourceCulture);
            }
        }

        internal static string String_DatasetOpen {
            get {
                return ResourceManager.GetString("String_DatasetOpen", resourceCulture);
            }
        }

        internal static string String_ErrorName {
            get {
                return ResourceManager.GetString("String_ErrorName", resourceCulture);
            }
        }

        internal static string String_FilterExpression {
            get {
                return ResourceManager.GetString("String_FilterExpression", resourceCulture);
            }
        }

        internal static string String_FixTopoErrorSettings {
            get {
                return ResourceManager.GetString("String_FixTopoErrorSettings", resourceCulture);
            }
        }

        internal static string String_Form_AdvanceSettings {
            get {
                return ResourceManager.GetString("String_Form_AdvanceSettings", resourceCulture);
            }
        }

        internal static string String_GroupBox_ToleranceSetting {
            get {
                return ResourceManager.GetString("String_GroupBox_ToleranceSetting", resourceCulture);
            }
        }

        internal static string String_Label_Angle {
            get {
                return ResourceManager.GetString("String_Label_Angle", resourceCulture);
            }
        }

        internal static string String_Label_ConsultDataset {
            get {
                return ResourceManager.GetString("String_Label_ConsultDataset", resourceCulture);
            }
        }

        internal static string String_Label_OvershootsTolerance {
            get {
                return ResourceManager.GetString("String_Label_OvershootsTolerance", resourceCulture);
            }
        }

        internal static string String_Label_UndershootsTolerance {
            get {
                return ResourceManager.GetString("String_Label_UndershootsTolerance", resourceCulture);
            }
        }

        internal static string String_Label_VertexTolerance {
            get {
                return ResourceManager.GetString("String_Label_VertexTolerance", resourceCulture);
            }
        }

        internal static string String_LinesIntersected {
            get {
                return ResourceManager.GetString("String_LinesIntersected", resourceCulture);
            }
        }

        internal static string String_MergeAdjacentEndpoints {
            get {
                return ResourceManager.GetString("String_MergeAdjacentEndpoints", resourceCulture);
            }
        }

        internal static string String_Message_PreprogressFailed {
            get {
                return ResourceManager.GetString("String_Message_PreprogressFailed", resourceCulture);
            }
        }

        internal static string String_Message_PreprogressSuccess {
            get {
                return ResourceManager.GetString("String_Message_PreprogressSuccess", resourceCulture);
            }
        }

        internal static string String_NotCutting {
            get {
                return ResourceManager.GetString("String_NotCutting", resourceCulture);
            }
        }

        internal static string String_RedundantVertices {
            get {
                return ResourceManager.GetString("String_RedundantVertices", resourceCulture);
            }
        }

        internal static string String_RegexString {
            get {
                return ResourceManager.GetString("String_RegexString", resourceCulture);
            }
        }

        internal static string String_RegionToBorderLine {
            get {
                return ResourceManager.GetString("String_RegionToBorderLine", resourceCulture);
            }
        }

        internal static string String_RegionToBorderLineFailed {
            get {
                return ResourceManager.GetString("String_RegionToBorderLineFailed", resourceCulture);
            }
        }

        internal static string String_RegionToBorderLineSuccess {
            get {
                return ResourceManager.GetString("String_RegionToBorderLineSuccess", resourceCulture);
            }
        }

        internal static string String_Text_Preprogress {
            get {
                return ResourceManager.GetString("String_Text_Preprogress", resourceCulture);
            }
        }

        internal static string String_Topo_AllPreservation_Datasource {
            get {
                return ResourceManager.GetString("String_Topo_AllPreservation_Datasource", resourceCulture);
            }
        }

        internal static string String_Topo_Build {
            get {
                return ResourceManager.GetString("String_Topo_Build", resourceCulture);
            }
        }

        internal static string String_Topo_Check {
            get {
                return ResourceManager.GetString("String_Topo_Check", resourceCulture);
            }
        }

        internal static string String_Topo_FixError {
            get {
                return ResourceManager.GetString("String_Topo_FixError", resourceCulture);
            }
        }

        internal static string String_Topo_FixError_Failed {
            get {
                return ResourceManager.GetString("String_Topo_FixError_Failed", resourceCulture);
            }
        }

        internal static string String_Topo_FixError_Success {
            get {
                return ResourceManager.GetString("String_Topo_FixError_Success", resourceCulture);
            }
        }

        internal static string String_Topo_LineBeCoveredByLineClass {
            get {
                return ResourceManager.GetString("String_Topo_LineBeCoveredByLineClass", resourceCulture);
            }
        }

        internal static string String_Topo_LineCoveredByRegionBoundary {
            get {
                return ResourceManager.GetString("String_Topo_LineCoveredByRegionBoundary", resourceCulture);
            }
        }

        internal static string String_Topo_LineEndpointCoveredByPoint {
            get {
                return ResourceManager.GetString("String_Topo_LineEndpointCoveredByPoint", resourceCulture);
            }
        }

        internal static string String_Topo_LineExistIntersectVertex {
            get {
                return ResourceManager.GetString("String_Topo_LineExistIntersectVertex", resourceCulture);
            }
        }

        internal static string String_Topo_LineNoDangles {
            get {
                return ResourceManager.GetString("String_Topo_LineNoDangles", resourceCulture);
            }
        }

        internal static string String_Topo_LineNoIntersection {
            get {
                return ResourceManager.GetString("String_Topo_LineNoIntersection", resourceCulture);
            }
        }

        internal static string String_Topo_LineNoIntersectionWith {
            get {
                return ResourceManager.GetString("String_Topo_LineNoIntersectionWith", resourceCulture);
            }
        }

        internal static string String_Topo_LineNoIntersectionWithRegion {
            get {
                return ResourceManager.GetString("String_Topo_LineNoIntersectionWithRegion", resourceCulture);
            }
        }

        internal static string String_Topo_LineNoIntersectOrInteriorTouch {
            get {
                return ResourceManager.GetString("String_Topo_LineNoIntersectOrInteriorTouch", resourceCulture);
            }
        }

        internal static string String_Topo_LineNoOverlap {
            get {
                return ResourceManager.GetString("String_Topo_LineNoOverlap", resourceCulture);
            }
        }

        internal static string String_Topo_LineNoOverlapWith {
            get {
                return ResourceManager.GetString("String_Topo_LineNoOverlapWith", resourceCulture);
            }
        }

        internal static string String_Topo_LineNoPseudonodes {
            get {
                return ResourceManager.GetString("String_Topo_LineNoPseudonodes", resourceCulture);
            }
        }

        internal static string String_Topo_LineNoSelfIntersect {
            get {
                return ResourceManager.GetString("String_Topo_LineNoSelfIntersect", resourceCulture);
            }
        }

        internal static string String_Topo_LineNoSelfOverlap {
            get {
                return ResourceManager.GetString("String_Topo_LineNoSelfOverlap", resourceCulture);
            }
        }

        internal static string String_Topo_LineNoSharpAngle {
            get {
                return ResourceManager.GetString("String_Topo_LineNoSharpAngle", resourceCulture);
            }
        }

        internal static string String_Topo_NoMultipart {
            get {
                return ResourceManager.GetString("String_Topo_NoMultipart", resourceCulture);
            }
        }

        internal static string String_Topo_NoRedundantVertex {
            get {
                return ResourceManager.GetString("String_Topo_NoRedundantVertex", resourceCulture);
            }
        }

        internal static string String_Topo_PointBeCoveredByLineEndpoint {
            get {
                return ResourceManager.GetString("String_Topo_PointBeCoveredByLineEndpoint", resourceCulture);
            }
        }

        internal static string String_Topo_PointContainedByRegion {
            get {
                return ResourceManager.GetString("String_Topo_PointContainedByRegion", resourceCulture);
            }
        }

        internal static string String_Topo_PointCoveredByLine {
            get {
                return ResourceManager.GetString("String_Topo_PointCoveredByLine", resourceCulture);
            }
        }

        internal static string String_Topo_PointCoveredByRegionBoundary {
            get {
                return ResourceManager.GetString("String_Topo_PointCoveredByRegionBoundary", resourceCulture);
            }
        }

        internal static string String_Topo_PointNoContainedByRegion {
            get {
                return ResourceManager.GetString("String_Topo_PointNoContainedByRegion", resourceCulture);
            }
        }

        internal static string String_Topo_PointNoIdentical {
            get {
                return ResourceManager.GetString("String_Topo_PointNoIdentical", resourceCulture);
            }
        }

        internal static string String_Topo_PreTreatment {
            get {
                return ResourceManager.GetString("String_Topo_PreTreatment", resourceCulture);
            }
        }

        internal static string String_Topo_PreTreatment_Checked {
            get {
                return ResourceManager.GetString("String_Topo_PreTreatment_Checked", resourceCulture);
            }
        }

        internal static string String_Topo_RefData {
            get {
                return ResourceManager.GetString("String_Topo_RefData", resourceCulture);
            }
        }

        internal static string String_Topo_RegionBoundaryCoveredByLine {
            get {
                return ResourceManager.GetString("String_Topo_RegionBoundaryCoveredByLine", resourceCulture);
            }
        }

        internal static string String_Topo_RegionBoundaryCoveredByRegionBoundary {
            get {
                return ResourceManager.GetString("String_Topo_RegionBoundaryCoveredByRegionBoundary", resourceCulture);
            }
        }

        internal static string String_Topo_RegionContainPoint {
            get {
                return ResourceManager.GetString("String_Topo_RegionContainPoint", resourceCulture);
            }
        }

        internal static string String_Topo_RegionCoveredByRegion {
            get {
                return ResourceManager.GetString("String_Topo_RegionCoveredByRegion", resourceCulture);
            }
        }

        internal static string String_Topo_RegionCoveredByRegionClass {
            get {
                return ResourceManager.GetString("String_Topo_RegionCoveredByRegionClass", resourceCulture);
            }
        }

        internal static string String_Topo_RegionNoGaps {
            get {
                return ResourceManager.GetString("String_Topo_RegionNoGaps", resourceCulture);
            }
        }

        internal static string String_Topo_RegionNoOverlap {
            get {
                return ResourceManager.GetString("String_Topo_RegionNoOverlap", resourceCulture);
            }
        }

        internal static string String_Topo_RegionNoOverlapOnBoundary {
            get {
                return ResourceManager.GetString("String_Topo_RegionNoOverlapOnBoundary", resourceCulture);
            }
        }

        internal static string String_Topo_RegionNoOverlapWith {
            get {
                return ResourceManager.GetString("String_Topo_RegionNoOverlapWith", resourceCulture);
            }
        }

        internal static string String_Topo_RegionNoSelfIntersection {
            get {
                return ResourceManager.GetString("String_Topo_RegionNoSelfIntersection", resourceCulture);
            }
        }

        internal static string String_Topo_ResultDataset_Name {
            get {
                return ResourceManager.GetString("String_Topo_ResultDataset_Name", resourceCulture);
            }
        }

        internal static string String_Topo_Rule {
            get {
                return ResourceManager.GetString("String_Topo_Rule", resourceCulture);
            }
        }

        internal static string String_Topo_RuleInfo {
            get {
                return ResourceManager.GetString("String_Topo_RuleInfo", resourceCulture);
            }
        }

        internal static string String_Topo_Tolerance_Prompt {
            get {
                return ResourceManager.GetString("String_Topo_Tolerance_Prompt", resourceCulture);
            }
        }

        internal static string String_Topo_Validate_Cancel {
            get {
                return ResourceManager.GetString("String_Topo_Validate_Cancel", resourceCulture);
            }
        }

        internal static string String_Topo_Validate_Failed {
            get {
                return ResourceManager.GetString("String_Topo_Validate_Failed", resourceCulture);
            }
        }

        internal static string String_Topo_Validate_Success {
            get {
                return ResourceManager.GetString("String_Topo_Validate_Success", resourceCulture);
            }
        }

        internal static string String_Topo_VertexDistanceGreaterThanTolerance {
            get {
                return ResourceManager.GetString("String_Topo_VertexDistanceGreaterThanTolerance", resourceCulture);
            }
        }

        internal static string String_Topo_VertexMatchWithEachOther {
            get {
                return ResourceManager.GetString("String_Topo_VertexMatchWithEachOther", resourceCulture);
            }
        }

        internal static string String_TopoCheckCurrentDataset {
            get {
                return ResourceManager.GetString("String_TopoCheckCurrentDataset", resourceCulture);
            }
        }

        internal static string String_TopoLineFailed {
            get {
                return ResourceManager.GetString("String_TopoLineFailed", resourceCulture);
            }
        }

        internal static string String_TopoLineSucceed {
            get {
                return ResourceManager.GetString("String_TopoLineSucceed", resourceCulture);
            }
        }

        internal static string String_TopoLineTipsInfo {
            get {
                return ResourceManager.GetString("String_TopoLineTipsInfo", resourceCulture);
            }
        }

        internal static string String_TopoLineTitle {
            get {
                return ResourceManager.GetString("String_TopoLineTitle", resourceCulture);
            }
        }

        internal static string String_TopoParma {
            get {
                return ResourceManager.GetString("String_TopoParma", resourceCulture);
            }
        }

        internal static string String_TopoParmaHide {
            get {
                return ResourceManager.GetString("String_TopoParmaHide", resourceCulture);
            }
        }

        internal static string String_TopoParmaSettings {
            get {
                return ResourceManager.GetString("String_TopoParmaSettings", resourceCulture);
            }
        }

        internal static string String_TopoRegionShowResultInMap {
            get {
                return ResourceManager.GetString("String_TopoRegionShowResultInMap", resourceCulture);
            }
        }

        internal static string String_TopoRegionSucceed {
            get {
                return ResourceManager.GetString("String_TopoRegionSucceed", resourceCulture);
            }
        }

        internal static string String_TopoRegionTitle {
            get {
                return ResourceManager.GetString("String_TopoRegionTitle", resourceCulture);
            }
        }

        internal static string SuperMap_Desktop_Topology {
            get {
                return ResourceManager.GetString("SuperMap_Desktop_Topology", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap TopoRuleArrow {
            get {
                object obj = ResourceManager.GetObject("TopoRuleArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VertexDistanceGreaterThanTolerance_1 {
            get {
                object obj = ResourceManager.GetObject("VertexDistanceGreaterThanTolerance_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VertexDistanceGreaterThanTolerance_2 {
            get {
                object obj = ResourceManager.GetObject("VertexDistanceGreaterThanTolerance_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VertexMatchWithEachOther_1 {
            get {
                object obj = ResourceManager.GetObject("VertexMatchWithEachOther_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VertexMatchWithEachOther_2 {
            get {
                object obj = ResourceManager.GetObject("VertexMatchWithEachOther_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
