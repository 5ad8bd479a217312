namespace SuperMap.Desktop.Properties
{
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LinearReferencingResources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LinearReferencingResources()
        {
        }

        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SuperMap.Desktop.Properties.LinearReferencingResources", typeof(LinearReferencingResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   对于使用此强类型资源类的所有资源查找，
        ///   使用当前线程的 CurrentUICulture 属性重写此属性。
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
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

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap CalibrateRoute
        {
            get
            {
                object obj = ResourceManager.GetObject("CalibrateRoute", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap CalibrateRouteHelp
        {
            get
            {
                object obj = ResourceManager.GetObject("CalibrateRouteHelp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap CreateRoute
        {
            get
            {
                object obj = ResourceManager.GetObject("CreateRoute", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap CreateRouteHelp
        {
            get
            {
                object obj = ResourceManager.GetObject("CreateRouteHelp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap DissolveRouteEvents
        {
            get
            {
                object obj = ResourceManager.GetObject("DissolveRouteEvents", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap DissolveRouteEventsHelp
        {
            get
            {
                object obj = ResourceManager.GetObject("DissolveRouteEventsHelp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap DynamicSegmentManage
        {
            get
            {
                object obj = ResourceManager.GetObject("DynamicSegmentManage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap GenerateEventTable
        {
            get
            {
                object obj = ResourceManager.GetObject("GenerateEventTable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap GenerateEventTableHelp
        {
            get
            {
                object obj = ResourceManager.GetObject("GenerateEventTableHelp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap GenerateSpatialData
        {
            get
            {
                object obj = ResourceManager.GetObject("GenerateSpatialData", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap GenerateSpatialDataHelp
        {
            get
            {
                object obj = ResourceManager.GetObject("GenerateSpatialDataHelp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Icon 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Icon Icon_Dynamic
        {
            get
            {
                object obj = ResourceManager.GetObject("Icon_Dynamic", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap OverlayRouteEvents
        {
            get
            {
                object obj = ResourceManager.GetObject("OverlayRouteEvents", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap OverlayRouteEventsHelp
        {
            get
            {
                object obj = ResourceManager.GetObject("OverlayRouteEventsHelp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 其他设置 的本地化字符串。
        /// </summary>
        internal static string String_AdditionalSetting
        {
            get
            {
                return ResourceManager.GetString("String_AdditionalSetting", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 其他设置(...) 的本地化字符串。
        /// </summary>
        internal static string String_Button_AdditionalSetting
        {
            get
            {
                return ResourceManager.GetString("String_Button_AdditionalSetting", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 标定方式： 的本地化字符串。
        /// </summary>
        internal static string String_CalibrateMode
        {
            get
            {
                return ResourceManager.GetString("String_CalibrateMode", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 按刻度值 的本地化字符串。
        /// </summary>
        internal static string String_CalibrateMode_ByMeasure
        {
            get
            {
                return ResourceManager.GetString("String_CalibrateMode_ByMeasure", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 标定路由 的本地化字符串。
        /// </summary>
        internal static string String_CalibrateRoute
        {
            get
            {
                return ResourceManager.GetString("String_CalibrateRoute", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 路由标定失败。 的本地化字符串。
        /// </summary>
        internal static string String_CalibrateRouteFailed
        {
            get
            {
                return ResourceManager.GetString("String_CalibrateRouteFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 路由标定成功，共标定了 {0} 条路由。 的本地化字符串。
        /// </summary>
        internal static string String_CalibrateRouteSuccess
        {
            get
            {
                return ResourceManager.GetString("String_CalibrateRouteSuccess", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 按路由总长度 的本地化字符串。
        /// </summary>
        internal static string String_CalibtrateMode_ByDistance
        {
            get
            {
                return ResourceManager.GetString("String_CalibtrateMode_ByDistance", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 添加到当前窗口 的本地化字符串。
        /// </summary>
        internal static string String_CheckBox_AddToCurrentMap
        {
            get
            {
                return ResourceManager.GetString("String_CheckBox_AddToCurrentMap", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 保留最终风险值 的本地化字符串。
        /// </summary>
        internal static string String_CheckBox_CreateDistanceField
        {
            get
            {
                return ResourceManager.GetString("String_CheckBox_CreateDistanceField", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 保留一个距离最近的路由 的本地化字符串。
        /// </summary>
        internal static string String_CheckBox_FindClosestRoute
        {
            get
            {
                return ResourceManager.GetString("String_CheckBox_FindClosestRoute", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 保留事件表所有字段 的本地化字符串。
        /// </summary>
        internal static string String_CheckBox_RetainAllFields
        {
            get
            {
                return ResourceManager.GetString("String_CheckBox_RetainAllFields", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 仅删除关系 的本地化字符串。
        /// </summary>
        internal static string String_Control_DeleteRelationship
        {
            get
            {
                return ResourceManager.GetString("String_Control_DeleteRelationship", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 删除关系并删除数据 的本地化字符串。
        /// </summary>
        internal static string String_Control_DeleteRelationshipAndData
        {
            get
            {
                return ResourceManager.GetString("String_Control_DeleteRelationshipAndData", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 删除空间数据 的本地化字符串。
        /// </summary>
        internal static string String_Control_SpatialData
        {
            get
            {
                return ResourceManager.GetString("String_Control_SpatialData", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 删除空间数据 的本地化字符串。
        /// </summary>
        internal static string String_DeleteSpatialData
        {
            get
            {
                return ResourceManager.GetString("String_DeleteSpatialData", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 空间数据删除失败。 的本地化字符串。
        /// </summary>
        internal static string String_DeleteSpatialData_Failed
        {
            get
            {
                return ResourceManager.GetString("String_DeleteSpatialData_Failed", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 空间数据删除成功。 的本地化字符串。
        /// </summary>
        internal static string String_DeleteSpatialData_Success
        {
            get
            {
                return ResourceManager.GetString("String_DeleteSpatialData_Success", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 融合路由 的本地化字符串。
        /// </summary>
        internal static string String_Dissolve
        {
            get
            {
                return ResourceManager.GetString("String_Dissolve", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 融合设置 的本地化字符串。
        /// </summary>
        internal static string String_Dissolve_DissolveSetting
        {
            get
            {
                return ResourceManager.GetString("String_Dissolve_DissolveSetting", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 路由融合失败。 的本地化字符串。
        /// </summary>
        internal static string String_Dissolve_Failed
        {
            get
            {
                return ResourceManager.GetString("String_Dissolve_Failed", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 路由融合成功。 的本地化字符串。
        /// </summary>
        internal static string String_Dissolve_Success
        {
            get
            {
                return ResourceManager.GetString("String_Dissolve_Success", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 动态分段 的本地化字符串。
        /// </summary>
        internal static string String_DynamicSegment
        {
            get
            {
                return ResourceManager.GetString("String_DynamicSegment", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 串接 的本地化字符串。
        /// </summary>
        internal static string String_EventDissolveType_EventConcatenate
        {
            get
            {
                return ResourceManager.GetString("String_EventDissolveType_EventConcatenate", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 叠置合并 的本地化字符串。
        /// </summary>
        internal static string String_EventDissolveType_EventOverlap
        {
            get
            {
                return ResourceManager.GetString("String_EventDissolveType_EventOverlap", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 事件相交 的本地化字符串。
        /// </summary>
        internal static string String_EventIntersect
        {
            get
            {
                return ResourceManager.GetString("String_EventIntersect", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 将事件表关联空间数据 的本地化字符串。
        /// </summary>
        internal static string String_EventTableLinkSpatialData
        {
            get
            {
                return ResourceManager.GetString("String_EventTableLinkSpatialData", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 事件表叠置 的本地化字符串。
        /// </summary>
        internal static string String_EventTableOverlay
        {
            get
            {
                return ResourceManager.GetString("String_EventTableOverlay", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 保留字段(&lt;Ctrl&gt;多选) 的本地化字符串。
        /// </summary>
        internal static string String_EventTableRetainedField
        {
            get
            {
                return ResourceManager.GetString("String_EventTableRetainedField", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 事件表重叠容限： 的本地化字符串。
        /// </summary>
        internal static string String_EventTolerance
        {
            get {
                return ResourceManager.GetString("String_EventTolerance", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 线事件 的本地化字符串。
        /// </summary>
        internal static string String_EventType_LineEvent
        {
            get {
                return ResourceManager.GetString("String_EventType_LineEvent", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 点事件 的本地化字符串。
        /// </summary>
        internal static string String_EventType_PointEvent
        {
            get {
                return ResourceManager.GetString("String_EventType_PointEvent", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 事件联合 的本地化字符串。
        /// </summary>
        internal static string String_EventUnion
        {
            get {
                return ResourceManager.GetString("String_EventUnion", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 字段名不合法 的本地化字符串。
        /// </summary>
        internal static string String_FieldName_Illegal
        {
            get {
                return ResourceManager.GetString("String_FieldName_Illegal", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 事件表中的里程值位移字段与OFFSET: {0}发生冲突！ 的本地化字符串。
        /// </summary>
        internal static string String_FieldNameError_ConflictDistance
        {
            get {
                return ResourceManager.GetString("String_FieldNameError_ConflictDistance", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 字段名：{0} 和 {1}相同 的本地化字符串。
        /// </summary>
        internal static string String_FieldNameError_Sameness
        {
            get {
                return ResourceManager.GetString("String_FieldNameError_Sameness", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 生成事件表 的本地化字符串。
        /// </summary>
        internal static string String_Form_GenerateEventTable
        {
            get {
                return ResourceManager.GetString("String_Form_GenerateEventTable", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 生成空间数据 的本地化字符串。
        /// </summary>
        internal static string String_Form_GenerateSpatialData
        {
            get {
                return ResourceManager.GetString("String_Form_GenerateSpatialData", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 事件表生成失败，请检查相关设置！ 的本地化字符串。
        /// </summary>
        internal static string String_GenerateEventTable_Failed
        {
            get {
                return ResourceManager.GetString("String_GenerateEventTable_Failed", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 事件表生成成功。 的本地化字符串。
        /// </summary>
        internal static string String_GenerateEventTable_Success
        {
            get {
                return ResourceManager.GetString("String_GenerateEventTable_Success", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 生成路由 的本地化字符串。
        /// </summary>
        internal static string String_GenerateRoutes
        {
            get {
                return ResourceManager.GetString("String_GenerateRoutes", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 忽略间隙 的本地化字符串。
        /// </summary>
        internal static string String_GenerateRoutes_IgnoringGaps
        {
            get {
                return ResourceManager.GetString("String_GenerateRoutes_IgnoringGaps", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 线数据集 的本地化字符串。
        /// </summary>
        internal static string String_GenerateRoutes_LineDataset
        {
            get {
                return ResourceManager.GetString("String_GenerateRoutes_LineDataset", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 刻度值 的本地化字符串。
        /// </summary>
        internal static string String_GenerateRoutes_MeasureField
        {
            get {
                return ResourceManager.GetString("String_GenerateRoutes_MeasureField", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 刻度偏移 的本地化字符串。
        /// </summary>
        internal static string String_GenerateRoutes_MeasureOffset
        {
            get {
                return ResourceManager.GetString("String_GenerateRoutes_MeasureOffset", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 其他参数 的本地化字符串。
        /// </summary>
        internal static string String_GenerateRoutes_OtherParameter
        {
            get {
                return ResourceManager.GetString("String_GenerateRoutes_OtherParameter", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 刻度数据集 的本地化字符串。
        /// </summary>
        internal static string String_GenerateRoutes_PointDataset
        {
            get {
                return ResourceManager.GetString("String_GenerateRoutes_PointDataset", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 刻度生成单位 的本地化字符串。
        /// </summary>
        internal static string String_GenerateRoutes_Ratio
        {
            get {
                return ResourceManager.GetString("String_GenerateRoutes_Ratio", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 路由生成失败 的本地化字符串。
        /// </summary>
        internal static string String_GenerateRoutesFailed
        {
            get {
                return ResourceManager.GetString("String_GenerateRoutesFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 路由生成成功。 的本地化字符串。
        /// </summary>
        internal static string String_GenerateRoutesSuccess
        {
            get {
                return ResourceManager.GetString("String_GenerateRoutesSuccess", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 空间数据生成失败。 的本地化字符串。
        /// </summary>
        internal static string String_GenerateSpatialDataFailed
        {
            get {
                return ResourceManager.GetString("String_GenerateSpatialDataFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 空间数据生成成功。 的本地化字符串。
        /// </summary>
        internal static string String_GenerateSpatialDataSuccess
        {
            get {
                return ResourceManager.GetString("String_GenerateSpatialDataSuccess", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 事件表类型： 的本地化字符串。
        /// </summary>
        internal static string String_GenerateType
        {
            get {
                return ResourceManager.GetString("String_GenerateType", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 以双字段方式（起点-&gt;终点） 的本地化字符串。
        /// </summary>
        internal static string String_GenerateType_ByDoubleFields
        {
            get {
                return ResourceManager.GetString("String_GenerateType_ByDoubleFields", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 以线路图层（长度） 的本地化字符串。
        /// </summary>
        internal static string String_GenerateType_ByLength
        {
            get {
                return ResourceManager.GetString("String_GenerateType_ByLength", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 以点图层（刻度） 的本地化字符串。
        /// </summary>
        internal static string String_GenerateType_ByPoint
        {
            get {
                return ResourceManager.GetString("String_GenerateType_ByPoint", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 以单字段方式（范围） 的本地化字符串。
        /// </summary>
        internal static string String_GenerateType_BySingleField
        {
            get {
                return ResourceManager.GetString("String_GenerateType_BySingleField", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 事件数据： 的本地化字符串。
        /// </summary>
        internal static string String_GroupBox_EventData
        {
            get {
                return ResourceManager.GetString("String_GroupBox_EventData", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 事件表数据 的本地化字符串。
        /// </summary>
        internal static string String_GroupBox_EventTableData
        {
            get {
                return ResourceManager.GetString("String_GroupBox_EventTableData", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 路由数据： 的本地化字符串。
        /// </summary>
        internal static string String_GroupBox_RouteData
        {
            get {
                return ResourceManager.GetString("String_GroupBox_RouteData", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 动态分段对象删除失败。 的本地化字符串。
        /// </summary>
        internal static string String_Info_DynamicSegmentDelete_Failed
        {
            get {
                return ResourceManager.GetString("String_Info_DynamicSegmentDelete_Failed", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 动态分段对象删除成功。 的本地化字符串。
        /// </summary>
        internal static string String_Info_DynamicSegmentDelete_Success
        {
            get {
                return ResourceManager.GetString("String_Info_DynamicSegmentDelete_Success", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 输入事件表 的本地化字符串。
        /// </summary>
        internal static string String_InputEventTable
        {
            get {
                return ResourceManager.GetString("String_InputEventTable", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 保留字段 的本地化字符串。
        /// </summary>
        internal static string String_KeepField
        {
            get {
                return ResourceManager.GetString("String_KeepField", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 保留零长度事件 的本地化字符串。
        /// </summary>
        internal static string String_KeepZeroLengthEvents
        {
            get {
                return ResourceManager.GetString("String_KeepZeroLengthEvents", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 融合容限： 的本地化字符串。
        /// </summary>
        internal static string String_Label_DissolveTolerance
        {
            get {
                return ResourceManager.GetString("String_Label_DissolveTolerance", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 融合类型： 的本地化字符串。
        /// </summary>
        internal static string String_Label_DissolveType
        {
            get {
                return ResourceManager.GetString("String_Label_DissolveType", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 终点字段： 的本地化字符串。
        /// </summary>
        internal static string String_Label_EndField
        {
            get {
                return ResourceManager.GetString("String_Label_EndField", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 错误信息字段： 的本地化字符串。
        /// </summary>
        internal static string String_Label_ErrorInfoField
        {
            get {
                return ResourceManager.GetString("String_Label_ErrorInfoField", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 刻度字段： 的本地化字符串。
        /// </summary>
        internal static string String_Label_MeasureField
        {
            get {
                return ResourceManager.GetString("String_Label_MeasureField", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 偏移量字段： 的本地化字符串。
        /// </summary>
        internal static string String_Label_OffsetField
        {
            get {
                return ResourceManager.GetString("String_Label_OffsetField", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 路由ID字段： 的本地化字符串。
        /// </summary>
        internal static string String_Label_RouteIDField
        {
            get {
                return ResourceManager.GetString("String_Label_RouteIDField", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 搜索半径： 的本地化字符串。
        /// </summary>
        internal static string String_Label_SearchRadius
        {
            get {
                return ResourceManager.GetString("String_Label_SearchRadius", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 选择融合字段： 的本地化字符串。
        /// </summary>
        internal static string String_Label_SelectDissolveFields
        {
            get {
                return ResourceManager.GetString("String_Label_SelectDissolveFields", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 起始字段： 的本地化字符串。
        /// </summary>
        internal static string String_Label_StartField
        {
            get {
                return ResourceManager.GetString("String_Label_StartField", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 事件表： 的本地化字符串。
        /// </summary>
        internal static string String_Lable_EventTable
        {
            get {
                return ResourceManager.GetString("String_Lable_EventTable", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 事件类型： 的本地化字符串。
        /// </summary>
        internal static string String_Lable_EventType
        {
            get {
                return ResourceManager.GetString("String_Lable_EventType", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 路由数据集： 的本地化字符串。
        /// </summary>
        internal static string String_Lable_RouteDataset
        {
            get {
                return ResourceManager.GetString("String_Lable_RouteDataset", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 打开数据集信息 的本地化字符串。
        /// </summary>
        internal static string String_OpenedDatasetInfo
        {
            get {
                return ResourceManager.GetString("String_OpenedDatasetInfo", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 事件表叠置 的本地化字符串。
        /// </summary>
        internal static string String_OverlayEventTable
        {
            get {
                return ResourceManager.GetString("String_OverlayEventTable", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 事件表叠置失败。 的本地化字符串。
        /// </summary>
        internal static string String_OverlayEventTable_Failed
        {
            get {
                return ResourceManager.GetString("String_OverlayEventTable_Failed", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 事件表叠置成功。 的本地化字符串。
        /// </summary>
        internal static string String_OverlayEventTable_Success
        {
            get {
                return ResourceManager.GetString("String_OverlayEventTable_Success", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 叠置设置 的本地化字符串。
        /// </summary>
        internal static string String_OverlaySetting
        {
            get {
                return ResourceManager.GetString("String_OverlaySetting", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 叠置类型： 的本地化字符串。
        /// </summary>
        internal static string String_OverlayType
        {
            get {
                return ResourceManager.GetString("String_OverlayType", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 结果数据集名称不合法 的本地化字符串。
        /// </summary>
        internal static string String_ResultDatasetName_Illegal
        {
            get {
                return ResourceManager.GetString("String_ResultDatasetName_Illegal", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 结果事件表： 的本地化字符串。
        /// </summary>
        internal static string String_ResultEventTable
        {
            get {
                return ResourceManager.GetString("String_ResultEventTable", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 保留所有路由 的本地化字符串。
        /// </summary>
        internal static string String_RetainingAllRoutes
        {
            get {
                return ResourceManager.GetString("String_RetainingAllRoutes", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 路由数据集： 的本地化字符串。
        /// </summary>
        internal static string String_RouteDataset
        {
            get {
                return ResourceManager.GetString("String_RouteDataset", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 路由数据源： 的本地化字符串。
        /// </summary>
        internal static string String_RouteDatasource
        {
            get {
                return ResourceManager.GetString("String_RouteDatasource", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 源事件表关联的空间数据已存在，是否覆盖 的本地化字符串。
        /// </summary>
        internal static string String_SpatialDataExsit
        {
            get {
                return ResourceManager.GetString("String_SpatialDataExsit", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 统计字段设置 的本地化字符串。
        /// </summary>
        internal static string String_StatisticsFieldsSetting
        {
            get {
                return ResourceManager.GetString("String_StatisticsFieldsSetting", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 统计类型： 的本地化字符串。
        /// </summary>
        internal static string String_StatisticsType
        {
            get {
                return ResourceManager.GetString("String_StatisticsType", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 取第一条 的本地化字符串。
        /// </summary>
        internal static string String_StatisticsType_First
        {
            get {
                return ResourceManager.GetString("String_StatisticsType_First", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 取最后一条 的本地化字符串。
        /// </summary>
        internal static string String_StatisticsType_Last
        {
            get {
                return ResourceManager.GetString("String_StatisticsType_Last", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 取最大值 的本地化字符串。
        /// </summary>
        internal static string String_StatisticsType_Max
        {
            get {
                return ResourceManager.GetString("String_StatisticsType_Max", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 取平均值 的本地化字符串。
        /// </summary>
        internal static string String_StatisticsType_Mean
        {
            get {
                return ResourceManager.GetString("String_StatisticsType_Mean", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 取最小值 的本地化字符串。
        /// </summary>
        internal static string String_StatisticsType_Min
        {
            get {
                return ResourceManager.GetString("String_StatisticsType_Min", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 求总和 的本地化字符串。
        /// </summary>
        internal static string String_StatisticsType_Sum
        {
            get {
                return ResourceManager.GetString("String_StatisticsType_Sum", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 确定删除此空间数据的关系吗？ 的本地化字符串。
        /// </summary>
        internal static string String_warning_DeleteRelationShip
        {
            get {
                return ResourceManager.GetString("String_warning_DeleteRelationShip", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 确定删除此空间数据的关系，并同时删除数据文件吗？ 的本地化字符串。
        /// </summary>
        internal static string String_warning_DeleteRelationShipAndData
        {
            get {
                return ResourceManager.GetString("String_warning_DeleteRelationShipAndData", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 字段名称重复，请检查字段名称。 的本地化字符串。
        /// </summary>
        internal static string String_Warning_FieldNameRepeated
        {
            get {
                return ResourceManager.GetString("String_Warning_FieldNameRepeated", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 事件表重叠容限:{0}, 超过起点/终点刻度字段叠加最大值:{1}的0.001倍！ 的本地化字符串。
        /// </summary>
        internal static string String_Warning_StartEndMeatureFieldOverlay
        {
            get {
                return ResourceManager.GetString("String_Warning_StartEndMeatureFieldOverlay", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 SuperMap.Desktop.LinearReferencing 的本地化字符串。
        /// </summary>
        internal static string SuperMap_Desktop_LinearReferencing
        {
            get
            {
                return ResourceManager.GetString("SuperMap_Desktop_LinearReferencing", resourceCulture);
            }
        }
    }
}
