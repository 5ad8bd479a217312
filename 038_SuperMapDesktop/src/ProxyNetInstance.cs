/*
 * Wraps a NetInstance and, around each analysis run, writes a readable parameter report to the
 * application output. Run first calls Before, which picks a section layout by InstanceType and
 * appends localized labels, point captions with coordinates, and trace settings; then it delegates
 * Run to the wrapped instance and hands the result to After. For path, TSP, closest-facility and
 * MTSP runs, GetPointsMessage and GetBarrierPointsMessage also clear and refill the transportation
 * parameter's Points and BarrierPoints from temporary datasets, so the report step changes the
 * input of the analysis that follows. m_isEndNodeAssigned carries a flag from GetPointsMessage
 * into Before's TSP branch.
 */
using System;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 网络分析代理实例
    /// </summary>
    internal class ProxyNetInstance : NetInstance
    {
        #region 字段

        /// <summary>
        /// 实际代理的实例
        /// </summary>
        private NetInstance m_netInstance;

        /// <summary>
        /// Set to true by GetPointsMessage when a located stop is a TSP end or begin-and-end point,
        /// and read by Before for FindTSPPath. Nothing in this class sets it back to false, so once
        /// true it stays true for later runs of the same proxy.
        /// </summary>
        private bool m_isEndNodeAssigned;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="netInstance">网络实例</param>
        public ProxyNetInstance(NetInstance netInstance)
            : base(netInstance)
        {
            // The same instance is passed to the base constructor and kept here; every name,
            // parameter and element group read in this class comes through this field.
            m_netInstance = netInstance;
        }
        #endregion

        #region 公共方法

        /// <overloads>执行实例，如果指示执行完成后进行后续操作则执行分析后针对实例的操作</overloads>
        /// <summary>
        /// 执行实例，如果指示执行完成后进行后续操作则执行分析后针对实例的操作
        /// </summary>
        /// <param name="isTransprotation">是否执行分析后的后续操作，如果执行分析后根据进度对实例进行操作则为 true，否则为 false</param>
        /// <param name="isCustomInstance">是否是用户自定义的实例,在此为常规实例。</param>
        /// <returns>网络分析结果对象<see cref="NetAnalystResult"/></returns>
        public override NetAnalystResult Run(bool isTransprotation, bool isCustomInstance)
        {
            // Stays null when there is no wrapped instance, so Run then returns null without
            // building or writing any report.
            NetAnalystResult result = null;
            if (m_netInstance != null)
            {
                // Runs before the delegated analysis because it rebuilds Points and BarrierPoints
                // on the wrapped instance's transportation parameter; the report is written out as
                // soon as it is built, before the analysis starts.
                Before();
                // Both flags are passed through unchanged; the proxy adds nothing to the analysis
                // call itself.
                result = m_netInstance.Run(isTransprotation, isCustomInstance);
                // Receives whatever the wrapped Run returned, including null.
                After(result);
            }
            return result;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 进行网络分析前的处理方法
        /// </summary>
        private void Before()
        {
            //打印本次分析的参数
            string outputInfo = string.Format(NetworkAnalystResources.String_ParamOutput + "\n", m_netInstance.Name);

            // Each case appends its own sections to the header line; an InstanceType with no case
            // leaves only that header, formatted with the instance name as its argument.
            switch (m_netInstance.InstanceType)
            {
                // FindPath and FindTSPPath share the stop and barrier listings and differ only in
                // the final option line.
                case InstanceType.FindPath:
                case InstanceType.FindTSPPath:
                    outputInfo += NetworkAnalystResources.String_ParamStop + "\n";
                    // Besides returning text, this call clears and refills the parameter's Points
                    // list; with fewer than two located stops it returns a single warning message
                    // instead of a listing.
                    outputInfo += GetPointsMessage(m_netInstance.Parameter.TransportationAnalystParameter);
                    outputInfo += NetworkAnalystResources.String_ParamBarrier + "\n";
                    outputInfo += GetBarrierPointsMessage(m_netInstance.Parameter.TransportationAnalystParameter);
                    outputInfo += NetworkAnalystResources.String_OtherParam + "\n";
                    // The least-edge-count option is reported only for plain path finding.
                    if (m_netInstance.InstanceType == InstanceType.FindPath)
                    {
                        if (m_netInstance.Parameter.HasLeastEdgeCount)
                        {
                            outputInfo += NetworkAnalystResources.String_IsHasLeastEdgeCount_True + "\n";
                        }
                        else
                        {
                            outputInfo += NetworkAnalystResources.String_IsHasLeastEdgeCount_False + "\n";
                        }
                    }
                    else if (m_netInstance.InstanceType == InstanceType.FindTSPPath)
                    {
                        // Read after GetPointsMessage has run above, so stops located in this same
                        // run can already have set the flag.
                        if (m_isEndNodeAssigned)
                        {
                            outputInfo += NetworkAnalystResources.String_IsEndNodeAssigned_True + "\n";
                        }
                        else
                        {
                            outputInfo += NetworkAnalystResources.String_IsEndNodeAssigned_False + "\n";
                        }
                    }
                    break;
                // Closest-facility lists facilities through GetPointsMessage, then a single event
                // point taken directly from the element groups.
                case InstanceType.FindClosestFacility:
                    outputInfo += NetworkAnalystResources.String_ParamFacilityNode + "\n";
                    outputInfo += GetPointsMessage(m_netInstance.Parameter.TransportationAnalystParameter);
                    outputInfo += NetworkAnalystResources.String_ParamEventNode + "\n";
                    // Only the first Event group holding exactly one child is reported; the break
                    // ends the search, and groups with zero or several children are skipped.
                    // Example: groups Event(2 children), Event(1 child) report the point of the
                    // second group.
                    foreach (NetElement element in m_netInstance.NetElements)
                    {
                        if (element.ElementType == ElementType.Event && element.NetElements.Count == 1)
                        {
                            // The coordinates here come from the element's own geometry
                            // InnerPoint, not from the temporary dataset that GetPointsMessage
                            // reads.
                            Geometry geo = element.NetElements[0].Geometry;
                            Point2D point = geo.InnerPoint;
                            outputInfo += element.NetElements[0].Caption + NetworkAnalystResources.MiddlePoint +
                                          NetworkAnalystResources.String_ParamLeftX + point.X + "," +
                                          NetworkAnalystResources.String_ParamLeftY + point.Y +
                                          NetworkAnalystResources.String_RightParam + "\n";
                            break;
                        }
                    }
                    outputInfo += NetworkAnalystResources.String_ParamFacilityBarrierNode + "\n";
                    outputInfo += GetBarrierPointsMessage(m_netInstance.Parameter.TransportationAnalystParameter);
                    outputInfo += NetworkAnalystResources.String_ParamFacilityOtherParam + "\n";
                    if (m_netInstance.Parameter.IsFromEvent)
                    {
                        outputInfo += NetworkAnalystResources.String_IsFromEvent_True + "\n";
                    }
                    else
                    {
                        outputInfo += NetworkAnalystResources.String_IsFromEvent_False + "\n";
                    }                   
                    // Max weight and facility count are appended with the default string
                    // conversion of their values.
                    outputInfo += NetworkAnalystResources.String_Param_MaxWeight + m_netInstance.Parameter.MaxWeight + "\n";
                    outputInfo += NetworkAnalystResources.String_Param_FacilityCount + m_netInstance.Parameter.FacilityCount + "\n";
                    break;
                // Multi-traveller TSP reports center points first; GetMTSPCenterPoint only reads
                // them, while the target points go through GetPointsMessage and so do refill
                // Points.
                case InstanceType.FindMTSPPath:
                    //中心点
                    outputInfo += NetworkAnalystResources.String_Param_FindMTsPath + "\n";
                    outputInfo += GetMTSPCenterPoint();
                    outputInfo += NetworkAnalystResources.String_Param_TargetNode + "\n";
                    outputInfo += GetPointsMessage(m_netInstance.Parameter.TransportationAnalystParameter);
                    outputInfo += NetworkAnalystResources.String_ParamFacilityBarrierNode + "\n";
                    outputInfo += GetBarrierPointsMessage(m_netInstance.Parameter.TransportationAnalystParameter);
                    outputInfo += NetworkAnalystResources.String_ParamFacilityOtherParam + "\n";
                    if (m_netInstance.Parameter.HasLeastTotalCost)
                    {
                        outputInfo += NetworkAnalystResources.String_HasLeastTotalCost_True + "\n";
                    }
                    else
                    {
                        outputInfo += NetworkAnalystResources.String_HasLeastTotalCost_False + "\n";
                    }
                    break;
                // Trace cases report network identifiers: an edge shows the edge ID field name
                // with its RelatedID, a node also shows the center of its bounds before the node
                // ID line.
                case InstanceType.TraceFindPath:
                    outputInfo += NetworkAnalystResources.String_Param_FeatureType + "\n";
                    outputInfo += GetFactorType(m_netInstance.Parameter.TraceAnalystParameter.TraceFactorType) + "\n";
                    outputInfo += NetworkAnalystResources.String_Param_StartFeature + "\n";
                    foreach (NetElement element in m_netInstance.NetElements)
                    {
                        // A BeginStop group with exactly one child ends the loop; a BeginEdge
                        // group does not, so an edge line can be followed by a node block when a
                        // BeginStop group comes later in NetElements.
                        if (element.ElementType == ElementType.BeginStop && element.NetElements.Count == 1)
                        {
                            outputInfo += NetworkAnalystResources.String_Param_PointInfo + "\n";
                            // A geometry that is not a GeoCompound yields null here, and the
                            // Bounds access below then throws.
                            GeoCompound point = element.NetElements[0].Geometry as GeoCompound;
                            // The coordinate shown is the center of the compound's bounding box,
                            // not a particular vertex.
                            outputInfo += NetworkAnalystResources.String_ParamLeftX + point.Bounds.Center.X + "," +
                                          NetworkAnalystResources.String_ParamLeftY + point.Bounds.Center.Y +
                                          NetworkAnalystResources.String_RightParam + "\n";
                            outputInfo += "2、" + m_netInstance.NetLayer.NetEnvironment.NodeIDField + ":";
                            outputInfo += element.NetElements[0].RelatedID + "\n";
                            // The geometry is released only after both its center and its related
                            // ID have been appended.
                            CommonToolkit.ReleaseGeometry(ref point);
                            break;
                        }

                        if (element.ElementType == ElementType.BeginEdge && element.NetElements.Count == 1)
                        {
                            outputInfo += "1、" + m_netInstance.NetLayer.NetEnvironment.EdgeIDField + ":";
                            outputInfo += element.NetElements[0].RelatedID + "\n";
                        }
                    }
                    // Only the two-ended TraceFindPath type lists an end feature; the upstream and
                    // downstream variants list the loop setting instead.
                    if (m_netInstance.Parameter.TraceAnalystParameter.TraceFindPathType == TraceFindPathType.TraceFindPath)
                    {
                        outputInfo += NetworkAnalystResources.String_Param_EndFeature + "\n";
                        foreach (NetElement element in m_netInstance.NetElements)
                        {
                            // Same rule as for the start feature: an EndStop group with one child
                            // ends the search, an EndEdge group does not.
                            if (element.ElementType == ElementType.EndStop && element.NetElements.Count == 1)
                            {
                                outputInfo += NetworkAnalystResources.String_Param_PointInfo;
                                GeoCompound point = element.NetElements[0].Geometry as GeoCompound;
                                outputInfo += NetworkAnalystResources.String_ParamLeftX + point.Bounds.Center.X + "," +
                                              NetworkAnalystResources.String_ParamLeftY + point.Bounds.Center.Y +
                                              NetworkAnalystResources.String_RightParam + "\n";
                                outputInfo += "2、" + m_netInstance.NetLayer.NetEnvironment.NodeIDField + ":";
                                outputInfo += element.NetElements[0].RelatedID + "\n";
                                CommonToolkit.ReleaseGeometry(ref point);
                                break;
                            }

                            if (element.ElementType == ElementType.EndEdge && element.NetElements.Count == 1)
                            {
                                outputInfo += "1、" + m_netInstance.NetLayer.NetEnvironment.EdgeIDField + ":";
                                outputInfo += element.NetElements[0].RelatedID + "\n";
                            }
                        }
                        outputInfo += NetworkAnalystResources.String_ParamInfo + "\n";
                        outputInfo += NetworkAnalystResources.String_Param_AnasystType + "\n";
                        outputInfo += GetTraceFindPathType(m_netInstance.Parameter.TraceAnalystParameter.TraceFindPathType) + "\n";
                    }
                    else
                    {
                        // With no end feature to show, the loop-validity line is reported as the
                        // last section.
                        outputInfo += NetworkAnalystResources.String_Param_TraceFindPath_ParamInfo + "\n";
                        outputInfo += NetworkAnalystResources.String_Param_AnasystType + "\n";
                        outputInfo += GetTraceFindPathType(m_netInstance.Parameter.TraceAnalystParameter.TraceFindPathType) + "\n";
                        outputInfo += NetworkAnalystResources.String_Param_IsLoopsAvaliable + "\n";
                        outputInfo += GetIsLoopsVaild(m_netInstance.Parameter.TraceAnalystParameter.IsLoopsValid);
                    }
                    break;
                // Single-source tracing uses the same start-feature scan as TraceFindPath and
                // always finishes with the loop setting.
                case InstanceType.TraceSingle:
                    outputInfo += NetworkAnalystResources.String_Param_FeatureType + "\n";
                    outputInfo += GetFactorType(m_netInstance.Parameter.TraceAnalystParameter.TraceFactorType) + "\n";
                    outputInfo += NetworkAnalystResources.String_Param_StartFeature + "\n";
                    foreach (NetElement element in m_netInstance.NetElements)
                    {
                        if (element.ElementType == ElementType.BeginStop && element.NetElements.Count == 1)
                        {
                            outputInfo += NetworkAnalystResources.String_Param_PointInfo;
                            GeoCompound point = element.NetElements[0].Geometry as GeoCompound;
                            outputInfo += NetworkAnalystResources.String_ParamLeftX + point.Bounds.Center.X + "," +
                                          NetworkAnalystResources.String_ParamLeftY + point.Bounds.Center.Y +
                                          NetworkAnalystResources.String_RightParam + "\n";
                            outputInfo += "2、" + m_netInstance.NetLayer.NetEnvironment.NodeIDField + ":";
                            outputInfo += element.NetElements[0].RelatedID + "\n";
                            CommonToolkit.ReleaseGeometry(ref point);
                            break;
                        }
                        else if (element.ElementType == ElementType.BeginEdge && element.NetElements.Count == 1)
                        {
                            outputInfo += "1、" + m_netInstance.NetLayer.NetEnvironment.EdgeIDField + ":";
                            outputInfo += element.NetElements[0].RelatedID + "\n";
                        }
                    }
                    outputInfo += NetworkAnalystResources.String_Param_TraceFindPath_ParamInfo + "\n";
                    outputInfo += NetworkAnalystResources.String_Param_AnasystType + "\n";
                    outputInfo += GetTraceSingleType(m_netInstance.Parameter.TraceAnalystParameter.TraceSingleType) + "\n";
                    outputInfo += NetworkAnalystResources.String_Param_IsLoopsAvaliable + "\n";
                    outputInfo += GetIsLoopsVaild(m_netInstance.Parameter.TraceAnalystParameter.IsLoopsValid);
                    break;
                // Multi-source tracing lists every child of one group, each preceded by its
                // caption line.
                case InstanceType.TraceMulti:
                    outputInfo += NetworkAnalystResources.String_Param_FeatureType + "\n";
                    outputInfo += GetFactorType(m_netInstance.Parameter.TraceAnalystParameter.TraceFactorType) + "\n";
                    outputInfo += NetworkAnalystResources.String_Param_FeatureInfo + "\n";
                    foreach (NetElement element in m_netInstance.NetElements)
                    {
                        // The first NodeStop or Edge group that has any children is listed in full
                        // and then the loop stops, so groups of the other kind later in the list
                        // are not reported. Example: [Edge(2), NodeStop(3)] yields two edge
                        // entries and no node entries.
                        if (element.ElementType == ElementType.NodeStop && element.NetElements.Count > 0)
                        {
                            for (int i = 0; i < element.NetElements.Count; i++)
                            {
                                GeoCompound point = element.NetElements[i].Geometry as GeoCompound;
                                outputInfo += element.NetElements[i].Caption + "\n";
                                outputInfo += NetworkAnalystResources.String_Param_PointInfo;
                                outputInfo += NetworkAnalystResources.String_ParamLeftX + point.Bounds.Center.X + "," +
                                              NetworkAnalystResources.String_ParamLeftY + point.Bounds.Center.Y +
                                              NetworkAnalystResources.String_RightParam + "\n";
                                outputInfo += "2、" + m_netInstance.NetLayer.NetEnvironment.NodeIDField + ":";
                                outputInfo += element.NetElements[i].RelatedID + "\n";
                                // Each child's compound geometry is released inside the loop,
                                // right after its values are appended.
                                CommonToolkit.ReleaseGeometry(ref point);
                            }
                            break;
                        }

                        if (element.ElementType == ElementType.Edge && element.NetElements.Count > 0)
                        {
                            for (int i = 0; i < element.NetElements.Count; i++)
                            {
                                outputInfo += element.NetElements[i].Caption + "\n";
                                outputInfo += "1、" + m_netInstance.NetLayer.NetEnvironment.EdgeIDField + ":";
                                outputInfo += element.NetElements[i].RelatedID + "\n";
                            }
                            break;
                        }
                    }
                    outputInfo += NetworkAnalystResources.String_Param_TraceFindPath_ParamInfo + "\n";
                    outputInfo += NetworkAnalystResources.String_Param_AnasystType + "\n";
                    outputInfo += GetTraceMultiType(m_netInstance.Parameter.TraceAnalystParameter.TraceMultiType) + "\n";

                    // Loop validity is printed only for the two common-stream types; the
                    // connected, unconnected and loop edge types omit it.
                    if (m_netInstance.Parameter.TraceAnalystParameter.TraceMultiType == TraceMultiType.CommonUpStream
                        || m_netInstance.Parameter.TraceAnalystParameter.TraceMultiType == TraceMultiType.CommonDownStream)
                    {
                        outputInfo += NetworkAnalystResources.String_Param_IsLoopsAvaliable + "\n";
                        outputInfo += GetIsLoopsVaild(m_netInstance.Parameter.TraceAnalystParameter.IsLoopsValid);
                    }
                    break;
            }
            // The whole report goes to the output window in one call.
            Application.ActiveApplication.Output.Output(outputInfo);
        }

        /// <summary>
        /// 进行网络分析后的后续操作
        /// </summary>
        /// <param name="result"></param>
        private void After(NetAnalystResult result)
        {
        }

        /// <summary>
        /// 获取跟踪分析的要素类型
        /// </summary>
        /// <param name="factorType"></param>
        /// <returns></returns>
        private string GetFactorType(TraceAnalystParameter.FactorType factorType)
        {
            // Starts as an empty string, so a factor type with no case returns empty text rather
            // than null.
            string information = string.Empty;
            switch (factorType)
            {
                case TraceAnalystParameter.FactorType.Node:
                    information = NetworkAnalystResources.String_Node;
                    break;
                case TraceAnalystParameter.FactorType.Edge:
                    information = NetworkAnalystResources.String_Edge;
                    break;
            }
            return information;
        }

        /// <summary>
        /// 获取追踪寻径的类型
        /// </summary>
        /// <param name="findPathType"></param>
        /// <returns></returns>
        private string GetTraceFindPathType(TraceFindPathType findPathType)
        {
            // Same pattern as GetFactorType: a TraceFindPathType with no case gives an empty
            // string.
            string information = string.Empty;
            switch (findPathType)
            {
                case TraceFindPathType.TraceFindPath:
                    information = NetworkAnalystResources.String_TraceFindPathType_TraceFindPath;
                    break;
                case TraceFindPathType.TraceFindPathUp:
                    information = NetworkAnalystResources.String_TraceFindPathType_FindPathUp;
                    break;
                case TraceFindPathType.TraceFindPathDown:
                    information = NetworkAnalystResources.String_TraceFindPathType_FindPathDown;
                    break;
            }
            return information;
        }

        /// <summary>
        /// 获取单源追踪的类型
        /// </summary>
        /// <param name="traceSingleType"></param>
        /// <returns></returns>
        private string GetTraceSingleType(TraceSingleType traceSingleType)
        {
            // An unmatched TraceSingleType leaves the empty string, so the report line is blank.
            string information = string.Empty;
            switch (traceSingleType)
            {
                case TraceSingleType.TraceSingleUp:
                    information = NetworkAnalystResources.String_TraceSingleType_TraceSingleUp;
                    break;
                case TraceSingleType.TraceSingleDown:
                    information = NetworkAnalystResources.String_TraceSingleType_TraceSingleDown;
                    break;
                case TraceSingleType.TraceSingleFindSource:
                    information = NetworkAnalystResources.String_TraceSingleType_TraceSingleFindSource;
                    break;
                case TraceSingleType.TraceSingleFindSink:
                    information = NetworkAnalystResources.String_TraceSingleType_TraceSingleFindSink;
                    break;
            }
            return information;
        }

        /// <summary>
        /// 获取多源追踪的类型
        /// </summary>
        /// <param name="traceMultiType"></param>
        /// <returns></returns>
        private string GetTraceMultiType(TraceMultiType traceMultiType)
        {
            // Five multi-trace types are mapped; any other value returns an empty string.
            string information = string.Empty;
            switch (traceMultiType)
            {
                case TraceMultiType.CommonUpStream:
                    information = NetworkAnalystResources.String_TraceMultiType_CommonUpStream;
                    break;
                case TraceMultiType.CommonDownStream:
                    information = NetworkAnalystResources.String_TraceMultiType_CommonDownStrean;
                    break;
                case TraceMultiType.ConnectedEdges:
                    information = NetworkAnalystResources.String_TraceMultiType_ConnectedEdges;
                    break;
                case TraceMultiType.UnconnectedEdges:
                    information = NetworkAnalystResources.String_TraceMultiType_UnconnectedEdges;
                    break;
                case TraceMultiType.MultiConnnectedLoops:
                    information = NetworkAnalystResources.String_TraceMultiType_MultiConnectedLoops;
                    break;
            }
            return information;
        }

        /// <summary>
        /// 判断是否支持回路
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string GetIsLoopsVaild(bool value)
        {
            // The returned text has no trailing newline; every caller appends it as the last piece
            // of the report.
            string information = string.Empty;
            if (value)
            {
                information = NetworkAnalystResources.String_IsLoopsValid;
            }
            else
            {
                information = NetworkAnalystResources.String_LoopUnValid;
            }
            return information;
        }

        /// <summary>
        /// 获取被选中的中心点
        /// </summary>
        /// <returns></returns>
        private string GetMTSPCenterPoint()
        {
            // Builds caption-and-coordinate lines for MTSP center points only; unlike
            // GetPointsMessage it changes no analysis parameter and returns an empty string when
            // no centers are found.
            string value = "";
            System.Collections.Generic.Dictionary<string, Point2D> nameAndGeo = new System.Collections.Generic.Dictionary<string, Point2D>();

            foreach (NetElement element in m_netInstance.NetElements)
            {
                //要素图组 "起始点" 将选中的点从dataset中选出来
                DatasetVector createdGeoDataset = null;
                Recordset recordset = null;
                // Only the first MTSPCenter group is read: the break after its children ends the
                // outer loop.
                if (element.ElementType == ElementType.MTSPCenter)
                {
                    // If the temporary dataset or its recordset is missing, the outer loop ends
                    // and the method returns whatever lines have been gathered so far, which here
                    // is none.
                    createdGeoDataset = this.GetTempDataset(element.ElementType);
                    if (createdGeoDataset == null)
                    {
                        break;
                    }
                    recordset = createdGeoDataset.GetRecordset(false, CursorType.Static);
                    if (recordset == null) break;
                    try
                    {
                        foreach (NetElement childElement in element.NetElements)
                        {
                            // Each child is looked up by its ID; a child with no matching record
                            // is skipped without any message.
                            if (recordset.SeekID(childElement.ID) == true)
                            {
                                Geometry geo = recordset.GetGeometry();
                                // Keyed by caption, so two centers with the same caption make Add
                                // throw an ArgumentException, which leaves this method and Before
                                // after the finally block runs.
                                nameAndGeo.Add(childElement.Caption, geo.InnerPoint);
                                CommonToolkit.ReleaseGeometry(ref geo);
                            }
                        }
                        break;
                    }
                    finally
                    {
                        // Releases the recordset both after the normal break and when a lookup or
                        // Add throws.
                        CommonToolkit.ReleaseRecordset(ref recordset);
                    }
                }
            }

            // The coordinates come from each center's InnerPoint, captured before its geometry was
            // released.
            foreach (string name in nameAndGeo.Keys)
            {
                value += name + NetworkAnalystResources.MiddlePoint + NetworkAnalystResources.String_ParamLeftX + nameAndGeo[name].X + "," +
                         NetworkAnalystResources.String_ParamLeftY + nameAndGeo[name].Y + NetworkAnalystResources.String_RightParam + "\n";
            }

            return value;
        }

        /// <summary>
        /// 获取路径分析中的“结点”过滤之后的所有结点
        /// </summary>
        /// <param name="parameter">路径分析参数实例</param>
        /// <returns></returns>
        private string GetPointsMessage(TransportationAnalystParameter parameter)
        {
            // Reads the first stop-like group found in NetElements and both refills the
            // parameter's Points and returns a caption-and-coordinate listing of them.
            string value = "";
            // Cleared first so repeated runs do not accumulate points; if no matching group or
            // dataset is found the list stays empty and the warning text is returned.
            parameter.Points.Clear();
            System.Collections.Generic.Dictionary<string, Point2D> nameAndGeo = new System.Collections.Generic.Dictionary<string, Point2D>();

            foreach (NetElement element in m_netInstance.NetElements)
            {
                //要素图组 "站点" 将选中的点从dataset中选出来
                DatasetVector createdGeoDataset = null;
                Recordset recordset = null;
                // Whichever of these five group types comes first in NetElements is the only one
                // read, because of the break after its children.
                if (element.ElementType == ElementType.Stop || element.ElementType == ElementType.TSPRoot ||
                    element.ElementType == ElementType.Event || element.ElementType == ElementType.Service ||
                    element.ElementType == ElementType.MTSPGoal)
                {
                    createdGeoDataset = this.GetTempDataset(element.ElementType);
                    if (createdGeoDataset == null)
                    {
                        break;
                    }

                    recordset = createdGeoDataset.GetRecordset(false, CursorType.Static);
                    if (recordset == null) break;
                    try
                    {
                        foreach (NetElement childElement in element.NetElements)
                        {
                            if (recordset.SeekID(childElement.ID) == true)
                            {
                                Geometry geo = recordset.GetGeometry();
                                // A point enters the analysis parameter before the caption map, so
                                // a repeated caption makes the dictionary Add throw after that
                                // point is already in Points.
                                parameter.Points.Add(geo.InnerPoint);
                                nameAndGeo.Add(childElement.Caption, geo.InnerPoint);
                                CommonToolkit.ReleaseGeometry(ref geo);
                                // The flag follows the child's own ElementType, so a TSP end
                                // marker anywhere among the located children sets it.
                                if (childElement.ElementType == ElementType.TSPEnd ||
                                    childElement.ElementType == ElementType.TSPBeginandEnd)
                                {
                                    this.m_isEndNodeAssigned = true;
                                }
                            }
                        }
                        // Ends the outer loop after the first matching group, whether or not any
                        // of its children were found.
                        break;
                    }
                    finally
                    {
                        CommonToolkit.ReleaseRecordset(ref recordset);
                    }
                }
            }
            // Fewer than two located points return only the warning resource, without listing
            // them. Example: three children, only one found by SeekID, gives a count of 1 and the
            // warning alone.
            if (parameter.Points.Count < 2)
            {
                value += NetworkAnalystResources.String_PointCountLessThenTow;
            }
            else
            {
                // Each line is caption, MiddlePoint, the X label and value, a comma, the Y label
                // and value, then the closing resource and a newline.
                foreach (string name in nameAndGeo.Keys)
                {
                    value += name + NetworkAnalystResources.MiddlePoint + NetworkAnalystResources.String_ParamLeftX + nameAndGeo[name].X + "," +
                             NetworkAnalystResources.String_ParamLeftY + nameAndGeo[name].Y + NetworkAnalystResources.String_RightParam + "\n";
                }
            }
            return value;
        }

        /// <summary>
        /// 获取路径分析中的“障碍点”过滤之后的所有结点
        /// </summary>
        /// <param name="parameter">路径分析参数实例</param>
        /// <returns></returns>
        private string GetBarrierPointsMessage(TransportationAnalystParameter parameter)
        {
            // Same lookup as GetPointsMessage, but for the first BarrierStop group, filling
            // BarrierPoints; no minimum count applies here.
            string value = "";
            // Cleared first, so with no BarrierStop group the analysis receives an empty barrier
            // list.
            parameter.BarrierPoints.Clear();
            System.Collections.Generic.Dictionary<string, Point2D> nameAndGeo = new System.Collections.Generic.Dictionary<string, Point2D>();

            foreach (NetElement element in m_netInstance.NetElements)
            {
                //要素图组 "障碍点" 将选中的点从dataset中选出来
                DatasetVector createdGeoDataset = null;
                Recordset recordset = null;
                if (element.ElementType == ElementType.BarrierStop)
                {
                    createdGeoDataset = this.GetTempDataset(element.ElementType);
                    if (createdGeoDataset == null)
                    {
                        break;
                    }

                    recordset = createdGeoDataset.GetRecordset(false, CursorType.Static);
                    if (recordset == null) break;
                    try
                    {
                        foreach (NetElement childElement in element.NetElements)
                        {
                            if (recordset.SeekID(childElement.ID) == true)
                            {
                                Geometry geo = recordset.GetGeometry();
                                // The barrier point goes into the parameter before the caption
                                // map, as in GetPointsMessage.
                                parameter.BarrierPoints.Add(geo.InnerPoint);
                                nameAndGeo.Add(childElement.Caption, geo.InnerPoint);
                                CommonToolkit.ReleaseGeometry(ref geo);
                            }
                        }
                        break;
                    }
                    finally
                    {
                        CommonToolkit.ReleaseRecordset(ref recordset);
                    }
                }
            }
            // With no barriers the method returns an empty string, so the report shows the barrier
            // heading with nothing under it.
            if (parameter.BarrierPoints.Count > 0)
            {
                foreach (string name in nameAndGeo.Keys)
                {
                    value += name + NetworkAnalystResources.MiddlePoint + NetworkAnalystResources.String_ParamLeftX + nameAndGeo[name].X + "," +
                             NetworkAnalystResources.String_ParamLeftY + nameAndGeo[name].Y + NetworkAnalystResources.String_RightParam + "\n";
                }
            }
            return value;
        }

        #endregion
    }
}
