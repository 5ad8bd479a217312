/*
 * Runs a connected-element search on a network dataset from one event stop and turns the nodes and
 * edges found next to it into result geometry. The user places a point under an Event element
 * through CreateNetElement, and Check requires every top-level Event to hold such a stop.
 * SetDataAndParameter copies the stops' related node IDs into the analysis parameter. Excute scans
 * the edge recordset for nodes and edges touching the first of those IDs, and SaveResult writes
 * the matches into the temporary result dataset. Search output is shared through
 * this.Result.CustomFacilityAnalystResult as parallel arrays read by index, while
 * CreateTempDatasets and OnStyleChanged prepare and restyle the temporary layers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
    #region ------------------------------InstanceFindClosestElement-------------------------------
    /// <summary>
    /// 最近设施对象方式
    /// </summary>
    internal class InstanceFindClosestElement : NetInstance
    {
        /// <summary>
        /// The constructor uses this value to fetch the matching stored style from the layer's
        /// style manager.
        /// </summary>
        public override InstanceType InstanceType
        {
            get
            {
                return InstanceType.FindClosestElement;
            }
        }

        public InstanceFindClosestElement(NetLayer netLayer)
            : base(netLayer)
        {
            // The name comes from resources, and the style is built from the one the layer's style
            // manager keeps for this instance type. Later code in this class casts this.Style to
            // InstanceStyleFindClosestElement to read the event, node, edge and text styles.
            this.m_name = Properties.NetworkAnalystResources.String_FindClosestElement;
            
            this.m_style = new InstanceStyleFindClosestElement(this.NetLayer.InstanceStyleManager.GetStyle(this.InstanceType) as InstanceStyleFindClosestElement);

            // The searches below start from the event node and look only at its direct
            // connections, one hop deep.
            Parameter.ConnectedElementAnalystParameter.RecursionTimes = 1;            
        }

        public override bool Check()
        {
            // The run is rejected when a top-level Event element has no child stop, and the
            // message shown to the user is set. Nested elements and elements of other types are
            // not checked by this rule.
            foreach (NetElement netElement in this.NetElements)
            {
                if (netElement.Parent == null && netElement.ElementType == ElementType.Event && netElement.NetElements.Count <= 0)
                {
                    this.m_message = Properties.NetworkAnalystResources.String_NoEventStop;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Places or moves the event stop. Only point network geometry under an Event parent is
        /// accepted, and any other input returns null. If the parent already has a child, that
        /// first child takes the new geometry and related node, so the event keeps one stop.
        /// Otherwise a new child is created and attached.
        /// </summary>
        public override NetElement CreateNetElement(NetElement parentElement, Geometry geometry, Geometry networkGeometry, int relatedID)
        {
            NetElement netElement = null;
            Geometry geoElement = null;
            try
            {
                if (parentElement != null && networkGeometry != null && networkGeometry.Type == GeometryType.GeoPoint)
                {
                    // The method works on a clone, so the caller's network geometry keeps its own
                    // style while the clone receives the event stop style.
                    geoElement = networkGeometry.Clone();

                    if (parentElement.ElementType == ElementType.Event)
                    {
                        // An existing stop is reused rather than a second one being added, and
                        // moving the stop only replaces its geometry and RelatedID.
                        if (parentElement.NetElements.Count > 0)
                        {
                            geoElement.Style = new GeoStyle((this.Style as InstanceStyleFindClosestElement).EventStopStyle);
                            // GetShownGeometry receives the child's caption together with the
                            // styled point, and its return value replaces geoElement.
                            // UpdateElement then pushes the changed child back into the parent's
                            // collection.
                            geoElement = this.GetShownGeometry(parentElement.NetElements[0].Caption, geoElement);
                            parentElement.NetElements[0].Geometry = geoElement;
                            parentElement.NetElements[0].RelatedID = relatedID;
                            parentElement.NetElements.UpdateElement(parentElement.NetElements[0]);
                            netElement = parentElement.NetElements[0];
                        }
                        else
                        {
                            // The parent is looked up by ID among this instance's own top-level
                            // elements. If it is not found, no child is created and null is
                            // returned.
                            foreach (NetElement element in this.m_netElements)
                            {
                                if (element.ID == parentElement.ID)
                                {
                                    // The new stop takes its caption from the parent's name and is
                                    // linked back to the parent. RelatedType marks it as bound to
                                    // a network node.
                                    string strCapticnName = parentElement.Name;
                                    netElement = new NetElement(strCapticnName, this);
                                    netElement.Parent = parentElement;
                                    geoElement.Style = new GeoStyle((this.Style as InstanceStyleFindClosestElement).EventStopStyle);
                                    geoElement = this.GetShownGeometry(netElement.Caption, geoElement);
                                    netElement.Geometry = geoElement;
                                    CommonToolkit.ReleaseGeometry(ref geoElement);
                                    netElement.RelatedID = relatedID;
                                    netElement.RelatedType = NeededGeometryType.Node;
                                    // The element type is copied from the first active element, so
                                    // ActiveElements needs at least one entry when a new stop is
                                    // created.
                                    netElement.ElementType = this.ActiveElements[0].ElementType;
                                    parentElement.NetElements.Add(netElement);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is written to the application output as a stack trace, and whatever
                // netElement holds at that point is returned.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The working geometry is released on every path, including after an exception.
                CommonToolkit.ReleaseGeometry(ref geoElement);
            }
            return netElement;
        }

        /// <summary>
        /// Accepts the environment only when its network dataset exists and has the from-node and
        /// to-node fields as two distinct columns. For example, field indexes 3 and 4 pass, while a
        /// missing field (index -1) fails, as do two names resolving to the same column.
        /// </summary>
        private bool CheckEnvironment(NetEnvironment environment)
        {
            bool result = false;
            if (environment != null && environment.NetDataset != null)
            {
                int FNodeIDIndex = environment.NetDataset.FieldInfos.IndexOf(environment.FNodeIDField);
                int TNodeIDIndex = environment.NetDataset.FieldInfos.IndexOf(environment.TNodeIDField);
                if (FNodeIDIndex >= 0 && TNodeIDIndex >= 0 && FNodeIDIndex != TNodeIDIndex)
                {
                    result = true;
                }
            }
            return result;
        }

        #region 执行分析
        /// <summary>
        /// 设置分析参数
        /// </summary>
        protected override bool SetDataAndParameter(FunctionID funID)
        {
            try
            {
                // Related IDs are gathered in child order. Each one is the network node a stop was
                // bound to when CreateNetElement placed it.
                List<int> relativeIDs = new List<int>();
                // The event stop parent is fetched by its resource caption, so the caption used
                // when building the element tree must match this resource string.
                NetElement netElement = this.NetElements[Properties.NetworkAnalystResources.String_EventStop];
                foreach (NetElement element in netElement.NetElements)
                {
                    relativeIDs.Add(element.RelatedID);
                }
                // Both searches later read only the first entry of this array.
                Parameter.ConnectedElementAnalystParameter.EventNodeIDs = relativeIDs.ToArray();
            }
            catch (Exception ex)
            {
                // An exception here is logged, but the method still returns true. EventNodeIDs
                // then keeps whatever value it held before this call.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return true;
        }

        /// <summary>
        /// 执行最近设施事件点和边查找
        /// </summary>
        protected override bool Excute(FunctionID funID)
        {
            try
            {
                // LoadModel must succeed before any search runs. When it fails, the run stops with
                // false and the previous result tree is left untouched.
                if (this.LoadModel(false, true, funID))
                {
                    //清空上次结果
                    NetElement root = this.NetElements[Properties.NetworkAnalystResources.String_AnalstResult];
                    // Old result geometry is removed and the result node emptied before a fresh
                    // result object is created, so results of consecutive runs do not mix.
                    this.RemoveGeometry(root);
                    root.NetElements.Clear();
                    this.Result.CustomFacilityAnalystResult = new CustomFacilityAnalystResult();

                    // The node and edge searches run independently according to their two flags.
                    // Each returns its own result object, whose arrays are copied into the shared
                    // one.
                    if (this.Parameter.ConnectedElementAnalystParameter.IsFindConnectedNodes)
                    {
                        CustomFacilityAnalystResult findNodesResult = FindClosestNodes(this.FacilityAnalyst, this.Parameter.ConnectedElementAnalystParameter);
                        this.Result.CustomFacilityAnalystResult.Nodes = findNodesResult.Nodes;
                        this.Result.CustomFacilityAnalystResult.NodeSMIDs = findNodesResult.NodeSMIDs;
                        this.Result.CustomFacilityAnalystResult.NodeNames = findNodesResult.NodeNames;
                    }

                    if (this.Parameter.ConnectedElementAnalystParameter.IsFindConnectedEdges)
                    {
                        // Only the edge search is timed. TotalTime receives the elapsed seconds of
                        // FindClosestEdges and is printed in the success message.
                        DateTime now = DateTime.Now;
                        CustomFacilityAnalystResult findEdgesResult = FindClosestEdges(this.FacilityAnalyst, this.Parameter.ConnectedElementAnalystParameter);
                        this.Result.TotalTime = (DateTime.Now - now).TotalSeconds;
                        this.Result.CustomFacilityAnalystResult.Edges = findEdgesResult.Edges;
                        this.Result.CustomFacilityAnalystResult.EdgeSMIDs = findEdgesResult.EdgeSMIDs;
                        this.Result.CustomFacilityAnalystResult.EdgeNames = findEdgesResult.EdgeNames;
                        this.Result.CustomFacilityAnalystResult.Costs = findEdgesResult.Costs;
                    }

                    // The run fails when both node and edge arrays are null or empty. For example,
                    // an event node with no connected edges, or a failed environment check, yields
                    // zero-length arrays for both.
                    if ((this.Result.CustomFacilityAnalystResult.Nodes == null || this.Result.CustomFacilityAnalystResult.Nodes.Length <= 0) && (this.Result.CustomFacilityAnalystResult.Edges == null || this.Result.CustomFacilityAnalystResult.Edges.Length <= 0))
                    {
                        this.m_message = Properties.NetworkAnalystResources.String_ResultIsNull;
                        return false;
                    }
                    // The success message is formatted from the analysis name and the measured
                    // edge-search time.
                    Application.ActiveApplication.Output.Output(string.Format(Properties.NetworkAnalystResources.String_Run_ExcuteSuccess, Properties.NetworkAnalystResources.String_FindClosestElement, this.Result.TotalTime));
                }
                else
                {
                    return false;
                }
            }
            catch (System.ArgumentException ex)
            {
                // An ArgumentException prints only its message and drops the result object built
                // so far.
                Application.ActiveApplication.Output.Output(ex.Message);
                this.Result.CustomFacilityAnalystResult = null;
                return false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存结果数据集
        /// </summary>
        public override void SaveResultDataset(NetElementCollection elements, Datasource datasource, string datasetName)
        {
            try
            {
                // The first element decides the output format: point results go to a point dataset
                // and line results to a line dataset. A collection whose first element is neither
                // type saves nothing.
                if (elements[0].ElementType == ElementType.ResultPoint)
                {
                    this.SavePointDataset(elements, datasource, datasetName, 100);
                }
                else if (elements[0].ElementType == ElementType.ResultLine)
                {
                    this.SaveLineDataset(elements, datasource, datasetName, 100);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 输出结果数据集
        /// </summary>
        public override void SaveResultDataset(NetElementCollection elements, string datasetName)
        {
            try
            {
                if (elements.Count < 0)
                {
                    return;
                }
                // Result elements are split by type, and elements of any other type are left out
                // of both collections.
                NetElementCollection lineElements = new NetElementCollection();
                NetElementCollection pointElements = new NetElementCollection();
                foreach (var e in elements)
                {
                    if (e.ElementType == ElementType.ResultLine)
                    {
                        lineElements.Add(e);
                    }
                    else if (e.ElementType == ElementType.ResultPoint)
                    {
                        pointElements.Add(e);
                    }
                }
                {
                    // The export dialog receives both groups, with default names built from this
                    // instance's name plus the closest-edge or closest-node caption. It runs
                    // modally.
                    var ff = new FormExportFacilityAnalystResult(lineElements, (this.Name + "_" + Properties.NetworkAnalystResources.String_ClosestEdge) as string, pointElements, (this.Name + '_' + Properties.NetworkAnalystResources.String_ClosestNode) as string, this);
                    ff.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 生成结果
        /// </summary>
        protected override bool SaveResult(FunctionID funID)
        {
            bool result = true;
            try
            {
                // OnRunFinished is raised first. The result parent must be a top-level element,
                // otherwise the run fails with an error message and nothing is written.
                this.OnRunFinished();
                NetElement root = this.NetElements[Properties.NetworkAnalystResources.String_AnalstResult];
                if (root == null || root.Parent != null)
                {
                    this.m_message = Properties.NetworkAnalystResources.String_Error_GetResultParentFailed;
                    return false;
                }
                // All result records go into the temporary ResultRoot dataset. If that dataset is
                // missing, the method returns false without adding result sub-elements.
                DatasetVector resultRootDataset = this.GetTempDataset(ElementType.ResultRoot);
                if (resultRootDataset != null)
                {
                    Recordset recordset = resultRootDataset.GetRecordset(false, CursorType.Dynamic);
                    // One batch covers both the node and the edge sections and is committed only
                    // after both have added their records.
                    recordset.Batch.Begin();

                    #region 填写点结果
                    if (this.Parameter.ConnectedElementAnalystParameter.IsFindConnectedNodes)
                    {
                        // Node results are read from the network's child (node) dataset. Each
                        // NodeSMIDs entry is the node record ID found by the search, so SeekID
                        // finds its geometry, and NodeNames at the same index supplies the name.
                        DatasetVector sourceDataset = this.FacilityAnalyst.AnalystSetting.NetworkDataset.ChildDataset;
                        Recordset sourceDatasetRecordset = sourceDataset.GetRecordset(false, CursorType.Static);

                        if (sourceDatasetRecordset != null)
                        {
                            try
                            {
                                // The loop runs over Nodes.Length but indexes NodeSMIDs and
                                // NodeNames, which relies on the three arrays being built together
                                // with equal length.
                                for (int i = 0; i < this.Result.CustomFacilityAnalystResult.Nodes.Length; i++)
                                {
                                    if (sourceDatasetRecordset.SeekID(this.Result.CustomFacilityAnalystResult.NodeSMIDs[i]))
                                    {
                                        Dictionary<string, object> fieldValues = new Dictionary<string, object>();
                                        fieldValues.Add("Name", this.Result.CustomFacilityAnalystResult.NodeNames[i]);
                                        fieldValues.Add("Type", ElementType.ResultPoint.ToString());
                                        // Nodes carry no cost, so Cost is written as zero. The ID
                                        // field receives the node record's SmID after AddNew.
                                        fieldValues.Add("Cost", 0);
                                        Geometry geometry = sourceDatasetRecordset.GetGeometry();
                                        geometry.Style = new GeoStyle((this.Style as InstanceStyleFindClosestElement).ClosestNodeStyle);
                                        recordset.AddNew(geometry, fieldValues);
                                        recordset.SetFieldValue("ID", this.Result.CustomFacilityAnalystResult.NodeSMIDs[i]);
                                        // The geometry fetched from the source recordset is
                                        // released after AddNew has used it.
                                        CommonToolkit.ReleaseGeometry(ref geometry);
                                    }
                                }
                            }
                            finally
                            {
                                // The source recordset is released even when writing a record
                                // throws.
                                CommonToolkit.ReleaseRecordset(ref sourceDatasetRecordset);
                            }
                        }

                        // A ResultPoint sub-element is added under the result root whenever node
                        // search is on, even if no node record was found.
                        NetElement subRoot = new NetElement(Properties.NetworkAnalystResources.String_ClosestNode, this);
                        subRoot.ElementType = ElementType.ResultPoint;
                        subRoot.Parent = root;
                        root.NetElements.Add(subRoot);
                    }

                    #endregion

                    #region 填写线结果
                    if (this.Parameter.ConnectedElementAnalystParameter.IsFindConnectedEdges)
                    {
                        // Edge results are read from the network (edge) dataset itself. Index i of
                        // EdgeSMIDs, EdgeNames and Costs describes one edge record, with the
                        // weight gathered during the search.
                        DatasetVector sourceDataset = this.FacilityAnalyst.AnalystSetting.NetworkDataset;
                        Recordset sourceDatasetRecordset = sourceDataset.GetRecordset(false, CursorType.Static);

                        if (sourceDatasetRecordset != null)
                        {
                            try
                            {
                                for (int i = 0; i < this.Result.CustomFacilityAnalystResult.Edges.Length; i++)
                                {
                                    if (sourceDatasetRecordset.SeekID(this.Result.CustomFacilityAnalystResult.EdgeSMIDs[i]))
                                    {
                                        Dictionary<string, object> fieldValues = new Dictionary<string, object>();
                                        fieldValues.Add("Name", this.Result.CustomFacilityAnalystResult.EdgeNames[i]);
                                        fieldValues.Add("Type", ElementType.ResultLine.ToString());
                                        fieldValues.Add("Cost", this.Result.CustomFacilityAnalystResult.Costs[i]);
                                        Geometry geometry = sourceDatasetRecordset.GetGeometry();
                                        geometry.Style = new GeoStyle((this.Style as InstanceStyleFindClosestElement).ClosestEdgeStyle);
                                        recordset.AddNew(geometry, fieldValues);
                                        // The ID field stores the edge record's SmID rather than
                                        // the edge ID field value kept in Edges.
                                        recordset.SetFieldValue("ID", this.Result.CustomFacilityAnalystResult.EdgeSMIDs[i]);
                                        CommonToolkit.ReleaseGeometry(ref geometry);
                                    }
                                }
                            }
                            finally
                            {
                                CommonToolkit.ReleaseRecordset(ref sourceDatasetRecordset);
                            }
                        }

                        // A ResultLine sub-element is added under the result root whenever edge
                        // search is on, regardless of how many edge records were written.
                        NetElement subRoot = new NetElement(Properties.NetworkAnalystResources.String_ClosestEdge, this);
                        subRoot.ElementType = ElementType.ResultLine;
                        subRoot.Parent = root;
                        root.NetElements.Add(subRoot);
                    }

                    #endregion

                    // Committing the batch writes all added records at once, and the recordset is
                    // released afterwards.
                    recordset.Batch.Update();
                    CommonToolkit.ReleaseRecordset(ref recordset);
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with the function ID and turns the result to false.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
                result = false;
            }
            return result;
        }

        #region 最近设施节点查找
        /// <summary>
        /// Finds the nodes one hop away from the first event node. Raw neighbours from
        /// FindConnectedNodesFromNodes are filtered to drop the event node itself and node IDs
        /// already kept. They are then flattened into parallel arrays: NodeSMIDs holds node record
        /// IDs, Nodes holds node IDs and NodeNames the names. Without a valid analyst, parameter,
        /// event ID and environment, the arrays are empty.
        /// </summary>
        private CustomFacilityAnalystResult FindClosestNodes(FacilityAnalyst analyst, ConnectedElementAnalystParameter parameter)
        {
            List<int> queryedNodes = new List<int>();
            EdgeNodeList edgeNodeList = new EdgeNodeList();
            CustomFacilityAnalystResult result = new CustomFacilityAnalystResult();
            if (analyst != null && parameter != null && parameter.EventNodeIDs.Length > 0 && CheckEnvironment(this.NetLayer.NetEnvironment))
            {
                TraceDirection direction = parameter.Direction;

                // Only the first event node is traced, so other stops in EventNodeIDs have no
                // effect here.
                int eventNodeID = parameter.EventNodeIDs[0];
                // The edge recordset is the one scanned for neighbours. The node recordset opened
                // next is only released, because names come from per-node queries inside the scan.
                Recordset nedDatasetNodeRecordset = analyst.AnalystSetting.NetworkDataset.GetRecordset(false, CursorType.Static);
                Recordset nodeRecordset = analyst.AnalystSetting.NetworkDataset.ChildDataset.GetRecordset(false, CursorType.Static);
                int nodeIDIndex = nodeRecordset.Dataset.FieldInfos.IndexOf("SmNodeID");

                if (nedDatasetNodeRecordset != null)
                {
                    try
                    {
                        // queryedNodes starts with the event node, which becomes the single start
                        // node passed to the scan. Kept neighbours are appended after it.
                        queryedNodes.Add(eventNodeID);
                        EdgeNodeList currentNodes = this.FindConnectedNodesFromNodes(nedDatasetNodeRecordset, queryedNodes.ToArray(), direction, this.NetLayer.NetEnvironment);
                        // index walks the Names list in step with the Nodes enumeration, relying
                        // on the scan adding one name per node entry.
                        int index = 0;
                        foreach (var node in currentNodes.Nodes)
                        {
                            int nodeSmID = node.Key;
                            int nodeIndex = node.Value;
                            // Keys are node record SmIDs and values are node IDs. A neighbour
                            // equal to the event node, or already present by value, is skipped.
                            // For example, event node 1 with neighbours 2 and 3 yields two
                            // entries.
                            if (!edgeNodeList.Nodes.ContainsValue(nodeIndex) && nodeIndex != eventNodeID)
                            {
                                edgeNodeList.Nodes.Add(nodeSmID, nodeIndex);
                                edgeNodeList.Names.Add(currentNodes.Names[index]);
                                queryedNodes.Add(nodeSmID);
                            }
                            index++;
                        }
                        // The temporary list from the scan is disposed once its entries have been
                        // copied.
                        currentNodes.Dispose();
                    }
                    catch (Exception ex)
                    {
                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                    }
                    finally
                    {
                        // Both recordsets are released whether the scan succeeds or throws.
                        CommonToolkit.ReleaseRecordset(ref nodeRecordset);
                        CommonToolkit.ReleaseRecordset(ref nedDatasetNodeRecordset);
                    }
                }
            }

            // Arrays are sized from the collected nodes, so finding no neighbours gives
            // zero-length arrays rather than null, and Excute treats that as empty.
            result.Nodes = new int[edgeNodeList.Nodes.Count];
            result.NodeSMIDs = new int[edgeNodeList.Nodes.Count];
            edgeNodeList.Nodes.Keys.CopyTo(result.NodeSMIDs, 0);
            edgeNodeList.Nodes.Values.CopyTo(result.Nodes, 0);
            result.NodeNames = edgeNodeList.Names.ToArray();
            edgeNodeList.Dispose();
            return result;
        }

        /// <summary>
        /// Scans every edge record once per start node and gathers the nodes at the far end of
        /// matching edges. FT follows edges whose from-node is the start node, TF those whose
        /// to-node is, and TwoWay accepts either end. Each hit is looked up in the node dataset to
        /// get its record SmID and name. For example, with edges 1→2 and 3→1 and start node 1, FT
        /// returns 2, TF returns 3 and TwoWay returns both. Other direction values return an empty
        /// list.
        /// </summary>
        private EdgeNodeList FindConnectedNodesFromNodes(Recordset recordset, int[] nodeIDs, TraceDirection direction, NetEnvironment environment)
        {
            EdgeNodeList edgeNodeList = new EdgeNodeList();
            // A node child dataset is required, because neighbour names and record IDs are queried
            // from it.
            if (recordset != null && nodeIDs != null && environment != null && recordset.Dataset.ChildDataset != null)
            {
                try
                {
                    int fNodeIDIndex = recordset.Dataset.FieldInfos.IndexOf(environment.FNodeIDField);
                    int tNodeIDIndex = recordset.Dataset.FieldInfos.IndexOf(environment.TNodeIDField);
                    string nodeNameField = environment.NodeNameField;

                    // Start nodes are kept aside so that none of them is reported as a neighbour.
                    List<int> queryedNodes = new List<int>();
                    queryedNodes.AddRange(nodeIDs);

                    if (direction == TraceDirection.FT)
                    {
                        foreach (int nodeID in nodeIDs)
                        {
                            // The recordset is rewound for each start node, so the work grows as
                            // start nodes times edge records.
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                // Node IDs are read by field index and cast to int, so the
                                // from-node and to-node fields must hold integer values.
                                int fNodeIndex = (int)recordset.GetFieldValue(fNodeIDIndex);
                                int tNodeIndex = (int)recordset.GetFieldValue(tNodeIDIndex);
                                if (fNodeIndex == nodeID && !edgeNodeList.Nodes.ContainsValue(tNodeIndex) && !queryedNodes.Contains(tNodeIndex))
                                {
                                    string nodeName = string.Empty;
                                    Recordset nodeRecordset = null;
                                    try
                                    {
                                        // The node lookup is an equality filter on the node ID
                                        // field. When no node record matches, the neighbour is
                                        // left out entirely, so Nodes and Names grow together.
                                        nodeRecordset = recordset.Dataset.ChildDataset.Query(string.Format("{0} = {1}", environment.NodeIDField, tNodeIndex), CursorType.Static);
                                        if (nodeRecordset != null && nodeRecordset.RecordCount > 0)
                                        {
                                            object nodeNameValue = nodeRecordset.GetFieldValue(nodeNameField);
                                            if (nodeNameValue != null)
                                            {
                                                nodeName = nodeNameValue.ToString();
                                            }
                                            // The key is the node record's own ID and the value is
                                            // the node ID read from the edge. Names gets the name
                                            // at the same position, or an empty string when the
                                            // name field is null.
                                            edgeNodeList.Nodes.Add(nodeRecordset.GetID(), tNodeIndex);
                                            edgeNodeList.Names.Add(nodeName);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                                    }
                                    finally
                                    {
                                        if (nodeRecordset != null)
                                        {
                                            // Each per-neighbour query recordset is disposed right
                                            // away, including when reading its fields throws.
                                            nodeRecordset.Dispose();
                                        }
                                        nodeRecordset = null;
                                    }
                                }
                                recordset.MoveNext();
                            }
                        }
                    }
                    else if (direction == TraceDirection.TF)
                    {
                        foreach (int nodeID in nodeIDs)
                        {
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                int fNodeIndex = (int)recordset.GetFieldValue(fNodeIDIndex);
                                int tNodeIndex = (int)recordset.GetFieldValue(tNodeIDIndex);
                                // This mirrors the FT branch: an edge matches when its to-node is
                                // the start node, and its from-node becomes the neighbour.
                                if (tNodeIndex == nodeID && !edgeNodeList.Nodes.ContainsValue(fNodeIndex) && !queryedNodes.Contains(fNodeIndex))
                                {
                                    string nodeName = string.Empty;
                                    Recordset nodeRecordset = null;
                                    try
                                    {
                                        nodeRecordset = recordset.Dataset.ChildDataset.Query(string.Format("{0} = {1}", environment.NodeIDField, fNodeIndex), CursorType.Static);
                                        if (nodeRecordset != null && nodeRecordset.RecordCount > 0)
                                        {
                                            object nodeNameValue = nodeRecordset.GetFieldValue(nodeNameField);
                                            if (nodeNameValue != null)
                                            {
                                                nodeName = nodeNameValue.ToString();
                                            }
                                            edgeNodeList.Nodes.Add(nodeRecordset.GetID(), fNodeIndex);
                                            edgeNodeList.Names.Add(nodeName);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                                    }
                                    finally
                                    {
                                        if (nodeRecordset != null)
                                        {
                                            nodeRecordset.Dispose();
                                        }
                                        nodeRecordset = null;
                                    }
                                }
                                recordset.MoveNext();
                            }
                        }
                    }
                    else if (direction == TraceDirection.TwoWay)
                    {
                        foreach (int nodeID in nodeIDs)
                        {
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                // Here fNodeIndex is read from the to-node field and tNodeIndex
                                // from the from-node field. The first test therefore matches edges
                                // leaving the start node, the second matches edges entering it,
                                // and either way the far end is collected.
                                int fNodeIndex = (int)recordset.GetFieldValue(tNodeIDIndex);
                                int tNodeIndex = (int)recordset.GetFieldValue(fNodeIDIndex);
                                if (tNodeIndex == nodeID && !edgeNodeList.Nodes.ContainsValue(fNodeIndex) && !queryedNodes.Contains(fNodeIndex))
                                {
                                    string nodeName = string.Empty;
                                    Recordset nodeRecordset = null;
                                    try
                                    {
                                        nodeRecordset = recordset.Dataset.ChildDataset.Query(string.Format("{0} = {1}", environment.NodeIDField, fNodeIndex), CursorType.Static);
                                        if (nodeRecordset != null && nodeRecordset.RecordCount > 0)
                                        {
                                            object nodeNameValue = nodeRecordset.GetFieldValue(nodeNameField);
                                            if (nodeNameValue != null)
                                            {
                                                nodeName = nodeNameValue.ToString();
                                            }
                                            edgeNodeList.Nodes.Add(nodeRecordset.GetID(), fNodeIndex);
                                            edgeNodeList.Names.Add(nodeName);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                                    }
                                    finally
                                    {
                                        if (nodeRecordset != null)
                                        {
                                            nodeRecordset.Dispose();
                                        }
                                        nodeRecordset = null;
                                    }
                                }
                                else if (fNodeIndex == nodeID && !edgeNodeList.Nodes.ContainsValue(tNodeIndex) && !queryedNodes.Contains(tNodeIndex))
                                {
                                    string nodeName = string.Empty;
                                    Recordset nodeRecordset = null;
                                    try
                                    {
                                        nodeRecordset = recordset.Dataset.ChildDataset.Query(string.Format("{0} = {1}", environment.NodeIDField, tNodeIndex), CursorType.Static);
                                        if (nodeRecordset != null && nodeRecordset.RecordCount > 0)
                                        {
                                            object nodeNameValue = nodeRecordset.GetFieldValue(nodeNameField);
                                            if (nodeNameValue != null)
                                            {
                                                nodeName = nodeNameValue.ToString();
                                            }
                                            edgeNodeList.Nodes.Add(nodeRecordset.GetID(), tNodeIndex);
                                            edgeNodeList.Names.Add(nodeName);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                                    }
                                    finally
                                    {
                                        if (nodeRecordset != null)
                                        {
                                            nodeRecordset.Dispose();
                                        }
                                        nodeRecordset = null;
                                    }
                                }
                                recordset.MoveNext();
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            return edgeNodeList;
        }
        #endregion

        #region 最近设施弧段查找

        /// <summary>
        /// Finds the edges touching the first event node and flattens them into parallel arrays.
        /// EdgeSMIDs holds edge record IDs, Edges the values of the edge ID field, and EdgeNames
        /// and Costs the name and weight at the same index. When the guard fails or nothing
        /// matches, every array has length zero.
        /// </summary>
        private CustomFacilityAnalystResult FindClosestEdges(FacilityAnalyst analyst, ConnectedElementAnalystParameter parameter)
        {
            EdgeNodeList edgeNodeList = new EdgeNodeList();
            CustomFacilityAnalystResult result = new CustomFacilityAnalystResult();
            if (analyst != null && parameter != null && parameter.EventNodeIDs.Length > 0 && CheckEnvironment(this.NetLayer.NetEnvironment))
            {
                int recursionTimes = parameter.RecursionTimes;
                TraceDirection direction = parameter.Direction;

                // As in the node search, only the first event node is used.
                int eventNodeID = parameter.EventNodeIDs[0];
                Recordset nedDatasetNodeRecordset = analyst.AnalystSetting.NetworkDataset.GetRecordset(false, CursorType.Static);
                int eNodeIDIndex = nedDatasetNodeRecordset.Dataset.FieldInfos.IndexOf("SmEdgeID");

                if (nedDatasetNodeRecordset != null)
                {
                    try
                    {
                        // The event node is passed as the only start node. The edge recordset is
                        // released whether or not the scan throws.
                        edgeNodeList = this.FindConnectedEdgesFromNodes(nedDatasetNodeRecordset, new int[] { eventNodeID }, direction, this.NetLayer.NetEnvironment);
                    }
                    catch (Exception ex)
                    {
                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                    }
                    finally
                    {
                        CommonToolkit.ReleaseRecordset(ref nedDatasetNodeRecordset);
                    }
                }
            }
            // Costs and Names are filled in the same step as each Edges entry, so index i of every
            // array describes one edge.
            result.Costs = edgeNodeList.Costs.ToArray();
            result.Edges = new int[edgeNodeList.Edges.Count];
            result.EdgeSMIDs = new int[edgeNodeList.Edges.Count];
            edgeNodeList.Edges.Keys.CopyTo(result.EdgeSMIDs, 0);
            edgeNodeList.Edges.Values.CopyTo(result.Edges, 0);
            result.EdgeNames = edgeNodeList.Names.ToArray();
            edgeNodeList.Dispose();
            return result;
        }

        /// <summary>
        /// Gathers the edges touching the start nodes in the chosen direction, with name and cost.
        /// Edges are keyed by record SmID, so an edge is listed once even if it matches several
        /// start nodes. Cost uses the first weight-field pair: the FT weight when the edge is
        /// walked from its from-node, the TF weight when walked from its to-node, and zero when no
        /// weight fields are configured. Neighbour node IDs are recorded in Nodes as well.
        /// </summary>
        private EdgeNodeList FindConnectedEdgesFromNodes(Recordset recordset, int[] nodeIDs, TraceDirection direction, NetEnvironment environment)
        {
            EdgeNodeList edgeNodeList = new EdgeNodeList();
            if (recordset != null && nodeIDs != null && environment != null)
            {
                try
                {
                    int edgeIDIndex = recordset.Dataset.FieldInfos.IndexOf(environment.EdgeIDField);
                    int fNodeIDIndex = recordset.Dataset.FieldInfos.IndexOf(environment.FNodeIDField);
                    int tNodeIDIndex = recordset.Dataset.FieldInfos.IndexOf(environment.TNodeIDField);
                    string ftWeightField = string.Empty;
                    string tfWeightField = string.Empty;
                    string edgeNameField = environment.EdgeNameField;
                    // Only the first weight field entry is used. With none configured, both field
                    // names stay empty and every cost is 0.
                    if (environment.WeightFieldInfos.Count > 0)
                    {
                        ftWeightField = environment.WeightFieldInfos[0].FTWeightField;
                        tfWeightField = environment.WeightFieldInfos[0].TFWeightField;
                    }

                    List<int> queryedNodes = new List<int>();
                    queryedNodes.AddRange(nodeIDs);

                    if (direction == TraceDirection.FT)
                    {
                        foreach (int nodeID in nodeIDs)
                        {
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                int fNodeIndex = (int)recordset.GetFieldValue(fNodeIDIndex);
                                int tNodeIndex = (int)recordset.GetFieldValue(tNodeIDIndex);
                                // In FT mode an edge counts when the start node is its from-node.
                                // Its to-node is recorded as a neighbour unless it is a start node
                                // or already present.
                                if (fNodeIndex == nodeID)
                                {
                                    if (!edgeNodeList.Nodes.ContainsKey(tNodeIndex) && !queryedNodes.Contains(tNodeIndex))
                                    {
                                        edgeNodeList.Nodes.Add(tNodeIndex, tNodeIndex);
                                    }
                                    // The edge record ID is the dictionary key and the EdgeIDField
                                    // value is the stored value; for example, record 12 with edge
                                    // ID 7 gives Edges[12] = 7.
                                    int edgeSmID = recordset.GetID();
                                    if (!edgeNodeList.Edges.ContainsKey(edgeSmID))
                                    {
                                        string edgeName = string.Empty;
                                        // A null name becomes an empty string, so Names keeps one
                                        // entry per edge.
                                        object nameValue = recordset.GetFieldValue(edgeNameField);
                                        if (nameValue != null)
                                        {
                                            edgeName = nameValue.ToString();
                                        }

                                        double cost = 0;
                                        // Walking from the from-node uses the FT weight. For
                                        // example, an edge with FT weight 4.5 gets cost 4.5, while
                                        // a blank field name leaves the cost at 0.
                                        if (!string.IsNullOrEmpty(ftWeightField))
                                        {
                                            cost = recordset.GetDouble(ftWeightField);
                                        }
                                        edgeNodeList.Names.Add(edgeName);
                                        edgeNodeList.Edges.Add(edgeSmID, (int)recordset.GetFieldValue(edgeIDIndex));
                                        edgeNodeList.Costs.Add(cost);
                                    }
                                }
                                recordset.MoveNext();
                            }
                        }
                    }
                    else if (direction == TraceDirection.TF)
                    {
                        foreach (int nodeID in nodeIDs)
                        {
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                int fNodeIndex = (int)recordset.GetFieldValue(fNodeIDIndex);
                                int tNodeIndex = (int)recordset.GetFieldValue(tNodeIDIndex);
                                // In TF mode an edge counts when the start node is its to-node.
                                // Its from-node is the neighbour and the TF weight gives the cost.
                                if (tNodeIndex == nodeID)
                                {
                                    if (!edgeNodeList.Nodes.ContainsKey(fNodeIndex) && !queryedNodes.Contains(fNodeIndex))
                                    {
                                        edgeNodeList.Nodes.Add(fNodeIndex, fNodeIndex);
                                    }
                                    int edgeSmID = recordset.GetID();
                                    if (!edgeNodeList.Edges.ContainsKey(edgeSmID))
                                    {
                                        string edgeName = string.Empty;
                                        object nameValue = recordset.GetFieldValue(edgeNameField);
                                        if (nameValue != null)
                                        {
                                            edgeName = nameValue.ToString();
                                        }

                                        double cost = 0;
                                        if (!string.IsNullOrEmpty(tfWeightField))
                                        {
                                            cost = recordset.GetDouble(tfWeightField);
                                        }
                                        edgeNodeList.Edges.Add(edgeSmID, (int)recordset.GetFieldValue(edgeIDIndex));
                                        edgeNodeList.Names.Add(edgeName);
                                        edgeNodeList.Costs.Add(cost);
                                    }
                                }
                                recordset.MoveNext();
                            }
                        }
                    }
                    else if (direction == TraceDirection.TwoWay)
                    {
                        foreach (int nodeID in nodeIDs)
                        {
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                // As in the node scan, the two fields are read swapped here. When
                                // the start node is the stored from-node (first test), the cost
                                // uses the FT weight; when it is the stored to-node, the TF weight
                                // is used. For example, with start node 1, edge 1→2 with FT 4.5
                                // and TF 6 costs 4.5, while edge 3→1 with the same weights costs
                                // 6.
                                int fNodeIndex = (int)recordset.GetFieldValue(tNodeIDIndex);
                                int tNodeIndex = (int)recordset.GetFieldValue(fNodeIDIndex);
                                if (tNodeIndex == nodeID)
                                {
                                    if (!edgeNodeList.Nodes.ContainsKey(fNodeIndex) && !queryedNodes.Contains(fNodeIndex))
                                    {
                                        edgeNodeList.Nodes.Add(fNodeIndex, fNodeIndex);
                                    }
                                    int edgeSmID = recordset.GetID();
                                    if (!edgeNodeList.Edges.ContainsKey(edgeSmID))
                                    {
                                        string edgeName = string.Empty;
                                        object nameValue = recordset.GetFieldValue(edgeNameField);
                                        if (nameValue != null)
                                        {
                                            edgeName = nameValue.ToString();
                                        }
                                        double cost = 0;
                                        if (!string.IsNullOrEmpty(ftWeightField))
                                        {
                                            cost = recordset.GetDouble(ftWeightField);
                                        }
                                        edgeNodeList.Edges.Add(edgeSmID, (int)recordset.GetFieldValue(edgeIDIndex));
                                        edgeNodeList.Names.Add(edgeName);
                                        edgeNodeList.Costs.Add(cost);
                                    }
                                }
                                else if (fNodeIndex == nodeID)
                                {
                                    // This branch covers edges entering the start node; their
                                    // stored from-node is the neighbour.
                                    if (!edgeNodeList.Nodes.ContainsKey(tNodeIndex) && !queryedNodes.Contains(tNodeIndex))
                                    {
                                        edgeNodeList.Nodes.Add(tNodeIndex, tNodeIndex);
                                    }
                                    int edgeSmID = recordset.GetID();
                                    if (!edgeNodeList.Edges.ContainsKey(edgeSmID))
                                    {
                                        string edgeName = string.Empty;
                                        object nameValue = recordset.GetFieldValue(edgeNameField);
                                        if (nameValue != null)
                                        {
                                            edgeName = nameValue.ToString();
                                        }
                                        double cost = 0;
                                        if (!string.IsNullOrEmpty(tfWeightField))
                                        {
                                            cost = recordset.GetDouble(tfWeightField);
                                        }
                                        edgeNodeList.Edges.Add(edgeSmID, (int)recordset.GetFieldValue(edgeIDIndex));
                                        edgeNodeList.Names.Add(edgeName);
                                        edgeNodeList.Costs.Add(cost);
                                    }
                                }
                                recordset.MoveNext();
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            return edgeNodeList;
        }
        #endregion

        #endregion

        #region 临时图层创建
        /// <summary>
        /// Creates the result dataset through the base class, then a CAD dataset for event stops
        /// named after this instance plus _Event. The new dataset gets its event fields, is added
        /// as a map layer, is registered under ElementType.Event for GetTempDataset and is listed
        /// among the input datasets.
        /// </summary>
        public override void CreateTempDatasets()
        {
            DatasetVector eventDataset = null;
            try
            {
                this.CreateResultDataset();

                #region 创建事件数据集
                string datasetName = string.Format("{0}{1}", this.Name, "_Event");
                // The proposed name is replaced by one not yet used in the temporary datasource,
                // so several instances with the same name get separate datasets.
                datasetName = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(datasetName);
                DatasetVectorInfo vectorInfoTemp = new DatasetVectorInfo(datasetName, DatasetType.CAD);
                eventDataset = this.NetLayer.TempDatasource.Datasets.Create(vectorInfoTemp);
                if (eventDataset != null)
                {
                    eventDataset.FieldInfos.Add(new FieldInfo("EventID", FieldType.Int32));
                    eventDataset.FieldInfos.Add(new FieldInfo("EventIndex", FieldType.Int32));
                    eventDataset.FieldInfos.Add(new FieldInfo("EventType", FieldType.Int32));
                    eventDataset.FieldInfos.Add(new FieldInfo("EventName", FieldType.Text));
                    eventDataset.FieldInfos.Add(new FieldInfo("EventAlias", FieldType.Text));
                    // The layer is added only after the fields exist, so it shows the dataset with
                    // its full schema.
                    this.NetLayer.NetForm.AddLayer(eventDataset);
                    this.m_tempDatasetNames.Add(ElementType.Event, eventDataset.Name);
                    this.m_inputDatasets.Add(eventDataset);
                }
                #endregion
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        /// <summary>
        /// Pushes the current style onto the temporary layers. The event dataset gets the stop and
        /// text styles, and the result dataset gets the edge style for ResultLine records and the
        /// node style for ResultPoint records. Nothing changes when the style is of another type.
        /// When the event dataset is missing, the result styling is skipped too.
        /// </summary>
        protected override void OnStyleChanged()
        {
            InstanceStyleFindClosestElement style = this.m_style as InstanceStyleFindClosestElement;
            if (style != null)
            {
                DatasetVector temp = this.GetTempDataset(ElementType.Event);
                if (temp != null)
                {
                    this.SetGeometryStyle(temp, style.EventStopStyle);
                    this.SetTextStyle(temp, style.TextStyle);
                    // The result dataset is styled per element type, so line and point records in
                    // the one dataset keep different looks.
                    temp = this.GetTempDataset(ElementType.ResultRoot);
                    this.SetGeometryStyle(temp, ElementType.ResultLine, style.ClosestEdgeStyle);
                    this.SetGeometryStyle(temp, ElementType.ResultPoint, style.ClosestNodeStyle);
                }
            }
        }
    }
    #endregion
}
