/*
 * Runs a connected-element search on a facility network. Starting from an event stop the user
 * places, it walks edges hop by hop in a chosen trace direction and collects the nodes, the edges,
 * or both that it reaches within a set number of rounds. CreateNetElement keeps the stop under the
 * event group, SetDataAndParameter copies the stop's network node ID into Parameter, Excute runs
 * the searches and fills Result, and SaveResult writes Result into the temporary result dataset
 * and the element tree. Each of these steps reads what the previous one stored, so they must run
 * in that order. The searches scan the network's edge recordset directly, using the from-node,
 * to-node, name and weight fields named by the layer's NetEnvironment. CreateTempDatasets and
 * OnStyleChanged set up and restyle the event and result datasets that the other methods look up
 * by element type.
 */
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Analyst.NetworkAnalyst;
using System;
using System.Windows.Forms;
using System.Diagnostics;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 查找连通元素分析的实例
    /// </summary>
    class InstanceFindConnectedElement : NetInstance
    {
        /// <summary>
        /// Reported as FindConnectedElement; the constructor uses this value to fetch the stored
        /// style for this kind of instance from the layer's style manager.
        /// </summary>
        public override InstanceType InstanceType
        {
            get
            {
                return InstanceType.FindConnectedElement;
            }
        }

        /// <summary>
        /// 实例化类对象
        /// </summary>
        public InstanceFindConnectedElement(NetLayer netLayer)
            : base(netLayer)
        {
            m_name = Properties.NetworkAnalystResources.String_FindConnectedElement;
            // The style comes from the layer's style manager entry for InstanceType, cast to
            // InstanceStyleFindConnectedElement; later methods cast Style back to this type to
            // read the event stop, connected node, connected edge and text styles.
            m_style = new InstanceStyleFindConnectedElement(netLayer.InstanceStyleManager.GetStyle(InstanceType) as InstanceStyleFindConnectedElement);
            // Default search depth: each round expands one hop from the previous frontier, so with
            // 2 the searches reach the event node's neighbours and their neighbours, e.g. along
            // 1→2→3→4 from node 1 in the FT direction they stop at node 3.
            Parameter.ConnectedElementAnalystParameter.RecursionTimes = 2;
        }

        /// <summary>
        /// 准备工作
        /// </summary>
        /// <returns></returns>
        public override bool Check()
        {
            // The check fails when any top-level event group still has no child, meaning no event
            // stop has been placed yet, and the reason is left in m_message for the caller. With
            // no elements at all, or when every event group has a stop, it passes.
            foreach (NetElement element in NetElements)
            {
                // 事件停止点，还没有样式
                if (element.Parent == null && element.ElementType == ElementType.Event && element.NetElements.Count <= 0)
                {
                    m_message = Properties.NetworkAnalystResources.String_NoEventStop;                    
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// 创建网络元素
        /// </summary>
        /// <returns></returns>
        public override NetElement CreateNetElement(NetElement parentElement, Geometry geometry,Geometry networkGeometry, int relatedID)
        {
            // Returns the child element that now holds the stop, or null when nothing was placed
            // or an exception occurred before one was assigned.
            NetElement netElement = null;
            Geometry stopGeometry = null;
            try
            {
                // Only a point snapped onto the network with a parent element is handled; a null
                // parent or a non-point network geometry falls through and returns null. The
                // clone, not networkGeometry itself, receives the style set below.
                if (parentElement != null && networkGeometry != null && networkGeometry.Type == GeometryType.GeoPoint)
                {
                    stopGeometry =networkGeometry.Clone();
                    // Only the event group accepts children here; for a parent of any other
                    // element type nothing is created and null is returned.
                    if (parentElement.ElementType == ElementType.Event)
                    {
                        // At most one stop is kept per event group: when a child already exists,
                        // placing a new point moves that child by replacing its geometry and
                        // related node ID instead of adding a second child.
                        if (parentElement.NetElements.Count > 0)
                        {
                            // 加载样式并更新几何
                            stopGeometry.Style = new GeoStyle((Style as InstanceStyleFindConnectedElement).EventStopStyle);
                            // 确定显示几何、保存几何
                            stopGeometry = GetShownGeometry(parentElement.NetElements[0].Caption, stopGeometry);

                            // The child takes over stopGeometry here, so the ReleaseGeometry in finally
                            // must only act on the reference that is still local. GetShownGeometry
                            // returns the geometry that is actually stored.
                            parentElement.NetElements[0].Geometry = stopGeometry;
                            // relatedID is the network node the stop snapped to;
                            // SetDataAndParameter later reads it back as the event node ID the
                            // searches start from.
                            parentElement.NetElements[0].RelatedID = relatedID;
                            parentElement.NetElements.UpdateElement(parentElement.NetElements[0]);
                            netElement = parentElement.NetElements[0];
                        }
                        else
                        {
                          
                            // For the first stop, the parent must also be found by ID among this
                            // instance's own top-level elements; if no element matches, no child
                            // is made and null is returned.
                            foreach (NetElement element in m_netElements)
                            {
                                if (element.ID == parentElement.ID)
                                {
                                    string name = parentElement.Name;
                                    // The child takes the parent's name, is linked back to it as
                                    // Parent, and is tied to a network node through RelatedType
                                    // Node.
                                    netElement = new NetElement(name, this);
                                    netElement.Parent = parentElement;

                                    // 加载样式并更新几何
                                    stopGeometry.Style = new GeoStyle((Style as InstanceStyleFindConnectedElement).EventStopStyle);
                                    if (stopGeometry.Type == GeometryType.GeoText)
                                    {
                                        stopGeometry = GetShownGeometry(netElement.Caption, stopGeometry);
                                    }
                                    netElement.Geometry = stopGeometry;
                                    netElement.RelatedID = relatedID;
                                    netElement.RelatedType = NeededGeometryType.Node;
                                    // The element type is taken from the first active element, so
                                    // ActiveElements must hold at least one entry when a first
                                    // stop is placed.
                                    netElement.ElementType = ActiveElements[0].ElementType;

                                    // Adding the child is what later lets Check pass and lets
                                    // SetDataAndParameter find a related node ID under the event
                                    // group.
                                    parentElement.NetElements.Add(netElement);
                                    break;
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception e)
            {
                // Any exception is written to the output window as a stack trace, and the method
                // returns whatever netElement held at that point, which can be null.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            finally
            {
                CommonToolkit.ReleaseGeometry(ref stopGeometry);
            }
            return netElement;
        }


        /// <summary>
        /// 检查网络环境数据集是否符合规范
        /// </summary>
        private bool CheckEnvironment(NetEnvironment environment)
        {
            // Accepts an environment only when both the from-node and to-node field names resolve
            // to columns of the network dataset and to different columns; for example indexes 2
            // and 3 pass, while -1 (name not found) or 3 and 3 fail. A null environment or network
            // dataset also fails, and the searches then return empty results.
            bool result = false;
            if (environment != null && environment.NetDataset != null)
            {
                int fIndex = environment.NetDataset.FieldInfos.IndexOf(environment.FNodeIDField);
                int tIndex = environment.NetDataset.FieldInfos.IndexOf(environment.TNodeIDField);
                if (fIndex >= 0 && tIndex >= 0 && fIndex != tIndex)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="funID"></param>
        /// <returns></returns>
        protected override bool SetDataAndParameter(FunctionID funID)
        {
            try
            {
                // Gathers the related network node ID of every stop under the event group, which
                // is found by its resource name; the searches later use only the first of these
                // IDs.
                List<int> eventIDs = new List<int>();
                NetElement eventNetElement = NetElements[Properties.NetworkAnalystResources.String_EventStop];
                foreach (NetElement element in eventNetElement.NetElements)
                {
                    eventIDs.Add(element.RelatedID);
                }
                // Replaces any earlier EventNodeIDs; with no stops this becomes an empty array,
                // and both searches then skip their work and return empty results.
                this.Parameter.ConnectedElementAnalystParameter.EventNodeIDs = eventIDs.ToArray();

            }
            catch (System.Exception ex)
            {
                // A failure is logged with funID but the method still returns true, and
                // EventNodeIDs then keeps whatever value it had before this call.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return true;
        }

        /// <summary>
        /// 执行分析
        /// </summary>
        /// <param name="funID"></param>
        /// <returns></returns>
        protected override bool Excute(FunctionID funID)
        {
            try
            {
                // When the model fails to load, the run is reported as failed. Any message comes
                // from LoadModel itself.
                if (LoadModel(false, true, funID) == false)
                {
                    return false;
                }

                // 获取分析结果节点               
                NetElement resultRoot = NetElements[Properties.NetworkAnalystResources.String_AnalstResult];
                // 先清除几何
                RemoveGeometry(resultRoot);
                // Both the geometry and the child elements of the result node are cleared before
                // the run, so a failed or empty run leaves no children from a previous run in the
                // tree.
                resultRoot.NetElements.Clear();
                // A fresh result object means a kind that is not requested this time stays null
                // instead of carrying arrays left from an earlier run.
                Result.CustomFacilityAnalystResult = new CustomFacilityAnalystResult();
                // The timer covers only the two searches, not LoadModel or the clearing of earlier
                // results.
                DateTime now = DateTime.Now;
                if (Parameter.ConnectedElementAnalystParameter.IsFindConnectedNodes == true)
                {
                    // The node search yields network node IDs, their SmIDs in the node dataset and
                    // their names; the three arrays share one index and are copied across as they
                    // are.
                    CustomFacilityAnalystResult tempResult = FindConnectedNodes(this.FacilityAnalyst, this.Parameter.ConnectedElementAnalystParameter);
                    Result.CustomFacilityAnalystResult.Nodes = tempResult.Nodes;
                    Result.CustomFacilityAnalystResult.NodeSMIDs = tempResult.NodeSMIDs;
                    Result.CustomFacilityAnalystResult.NodeNames = tempResult.NodeNames;
                }
                if (Parameter.ConnectedElementAnalystParameter.IsFindConnectedEdges == true)
                {
                    // The edge search adds Costs, which is parallel to Edges, EdgeSMIDs and
                    // EdgeNames by index.
                    CustomFacilityAnalystResult tempResult = FindConnectedEdges(this.FacilityAnalyst, this.Parameter.ConnectedElementAnalystParameter); ;
                    Result.CustomFacilityAnalystResult.Edges = tempResult.Edges;
                    Result.CustomFacilityAnalystResult.EdgeSMIDs = tempResult.EdgeSMIDs;
                    Result.CustomFacilityAnalystResult.EdgeNames = tempResult.EdgeNames;
                    Result.CustomFacilityAnalystResult.Costs = tempResult.Costs;
                }
                // Elapsed wall-clock time in seconds, shown in the success message below.
                Result.TotalTime = (DateTime.Now - now).TotalSeconds;

                // The run fails only when both kinds come back null or empty; for example, with
                // both searches enabled, 0 nodes and 3 edges still count as a success.
                if ((Result.CustomFacilityAnalystResult.Nodes == null || Result.CustomFacilityAnalystResult.Nodes.Length <= 0)
                    && (Result.CustomFacilityAnalystResult.Edges == null || Result.CustomFacilityAnalystResult.Edges.Length <= 0))
                {
                    m_message = Properties.NetworkAnalystResources.String_ResultIsNull;
                    return false;
                }
                Application.ActiveApplication.Output.Output(string.Format(Properties.NetworkAnalystResources.String_Run_ExcuteSuccess, Properties.NetworkAnalystResources.String_FindConnectedElement, Result.TotalTime));

            }
            catch (System.ArgumentException ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message);
                // Clearing the result on an ArgumentException stops SaveResult from writing stale
                // or partial data. Any other exception is logged, and the method returns false.
                Result.CustomFacilityAnalystResult = null;
                return false;
            }
            catch (System.Exception ex)
            {
                // Other exceptions are logged with funID, and Result keeps whatever the searches
                // had already assigned before the failure.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存结果
        /// </summary>
        /// <param name="funID"></param>
        /// <returns></returns>
        protected override bool SaveResult(FunctionID funID)
        {
            // succeed turns false only when the result dataset is unavailable or an exception is
            // caught; the early return for a bad result parent returns false directly.
            bool succeed = true;
            try
            {
                // OnRunFinished runs before any of the checks below, so it is called even when
                // saving then fails.
                OnRunFinished();
                NetElement parent = NetElements[Properties.NetworkAnalystResources.String_AnalstResult];
                // The result group must exist and be a top-level element; an element of that name
                // nested under another parent is treated as an error.
                if (parent == null || parent.Parent != null)
                {
                    m_message = Properties.NetworkAnalystResources.String_Error_GetResultParentFailed;
                    return false;
                }

                // Rows go into the temporary dataset registered for ElementType.ResultRoot, the
                // same dataset OnStyleChanged restyles by element type.
                DatasetVector resultDataset = GetTempDataset(ElementType.ResultRoot);
                if (resultDataset != null)
                {
                    // A dynamic cursor is opened for appending, and the AddNew calls for both
                    // result kinds are grouped in one batch that Batch.Update commits after nodes
                    // and edges are written.
                    Recordset recordset = resultDataset.GetRecordset(false, CursorType.Dynamic);
                    recordset.Batch.Begin();

                    if (Parameter.ConnectedElementAnalystParameter.IsFindConnectedNodes == true)
                    {
                        // Node geometries come from the node child dataset of the network dataset;
                        // NodeSMIDs holds record IDs in that dataset, so SeekID can position on
                        // each node directly.
                        DatasetVector childDataset = FacilityAnalyst.AnalystSetting.NetworkDataset.ChildDataset;
                        Recordset nodeRecordset = childDataset.GetRecordset(false, CursorType.Static);
                        childDataset.FieldInfos.IndexOf(this.NetLayer.NetEnvironment.NodeNameField);//节点名字ID的Index                  

                        if (nodeRecordset != null)
                        {
                            try
                            {
                                // Nodes.Length bounds the loop, and NodeSMIDs and NodeNames are
                                // read at the same index; a node whose SmID is not found by SeekID
                                // is skipped and gets no row.
                                for (int i = 0; i < Result.CustomFacilityAnalystResult.Nodes.Length; i++)
                                {
                                    if (nodeRecordset.SeekID(Result.CustomFacilityAnalystResult.NodeSMIDs[i]) == true)
                                    {
                                        Dictionary<string, object> values = new Dictionary<string, object>();
                                        // Each node row carries its name, the ResultPoint type
                                        // string and a cost of 0, because the node search reads no
                                        // weight.
                                        values.Add("Name", Result.CustomFacilityAnalystResult.NodeNames[i]);
                                        values.Add("Type", ElementType.ResultPoint.ToString());
                                        values.Add("Cost", 0);
                                        Geometry node = nodeRecordset.GetGeometry();
                                        node.Style = new GeoStyle((Style as InstanceStyleFindConnectedElement).ConnectedNodeStyle);
                                        recordset.AddNew(node, values);
                                        // The node's SmID is written into the ID field of the
                                        // record just added.
                                        recordset.SetFieldValue("ID", Result.CustomFacilityAnalystResult.NodeSMIDs[i]);
                                        // The geometry read from the node recordset is released
                                        // once it has been passed to AddNew.
                                        CommonToolkit.ReleaseGeometry(ref node);
                                    }
                                }//end of for
                            }
                            finally
                            {
                                // The static node recordset is released even when writing a row
                                // throws.
                                CommonToolkit.ReleaseRecordset(ref nodeRecordset);
                            }

                        }
                        // 生成子节点
                        NetElement resultNodes = new NetElement(Properties.NetworkAnalystResources.String_ConnectedNode, this);
                        resultNodes.ElementType = ElementType.ResultPoint;
                        resultNodes.Parent = parent;
                        parent.NetElements.Add(resultNodes);
                    }

                    if (Parameter.ConnectedElementAnalystParameter.IsFindConnectedEdges == true)
                    {
                        // Edges are read from the network dataset itself, and EdgeSMIDs are record
                        // IDs in that dataset.
                        DatasetVector childDataset = FacilityAnalyst.AnalystSetting.NetworkDataset;
                        Recordset edgeRecordset = childDataset.GetRecordset(false, CursorType.Static);
                        childDataset.FieldInfos.IndexOf(this.NetLayer.NetEnvironment.EdgeNameField);//边名字ID的Index
                        if (this.NetLayer.NetEnvironment.WeightFieldInfos.Count > 0)
                        {
                            childDataset.FieldInfos.IndexOf(this.NetLayer.NetEnvironment.WeightFieldInfos[0].FTWeightField);
                        }

                        if (edgeRecordset != null)
                        {
                            try
                            {
                                // count fixes the loop bound; EdgeSMIDs, EdgeNames and Costs are
                                // read at the same index as Edges.
                                int count = Result.CustomFacilityAnalystResult.Edges.Length;
                                for (int i = 0; i < count; i++)
                                {
                                    if (edgeRecordset.SeekID(Result.CustomFacilityAnalystResult.EdgeSMIDs[i]) == true)
                                    {
                                        Dictionary<string, object> values = new Dictionary<string, object>();
                                        values.Add("Name", Result.CustomFacilityAnalystResult.EdgeNames[i]);
                                        values.Add("Type", ElementType.ResultLine.ToString());
                                        // Cost is the weight read for that edge during the search:
                                        // the FT weight when it was matched from its from-node,
                                        // the TF weight when matched from its to-node, or 0 when
                                        // no weight field is configured.
                                        values.Add("Cost", Result.CustomFacilityAnalystResult.Costs[i]);
                                        Geometry edge = edgeRecordset.GetGeometry();
                                        edge.Style = new GeoStyle((Style as InstanceStyleFindConnectedElement).ConnectedEdgeStyle);
                                        recordset.AddNew(edge, values);
                                        recordset.SetFieldValue("ID", Result.CustomFacilityAnalystResult.EdgeSMIDs[i]);
                                        CommonToolkit.ReleaseGeometry(ref edge);
                                    }
                                }//end of for
                            }
                            finally
                            {
                                CommonToolkit.ReleaseRecordset(ref edgeRecordset);
                            }
                        }
                        // 生成子节点
                        NetElement resultEdges = new NetElement(Properties.NetworkAnalystResources.String_ConnectedEdge, this);
                        resultEdges.ElementType = ElementType.ResultLine;
                        resultEdges.Parent = parent;
                        parent.NetElements.Add(resultEdges);
                    }
                    // Commits the batch opened above, covering every node and edge row added in
                    // this call.
                    recordset.Batch.Update();

                    CommonToolkit.ReleaseRecordset(ref recordset);
                }
                else
                {
                    succeed = false;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception is logged with funID and the method returns false; a batch opened
                // before the failure is not committed in this path.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
                succeed = false;
            }
            return succeed;
        }

        /// <summary>
        /// 分析结果导出成数据集
        /// </summary>
        /// <param name="elements"></param>
        /// <param name="datasource"></param>
        /// <param name="datasetName"></param>
        public override void SaveResultDataset(NetElementCollection elements, Datasource datasource, string datasetName)
        {
            try
            {
                // The type of the first element decides the output: a ResultPoint element leads to
                // a point dataset, a ResultLine element to a line dataset, and any other type
                // writes nothing. A mixed collection is written according to that first element
                // alone.
                if (elements[0].ElementType == ElementType.ResultPoint)
                {
                    SavePointDataset(elements, datasource, datasetName, 100);
                }
                else if (elements[0].ElementType == ElementType.ResultLine)
                {
                    SaveLineDataset(elements, datasource, datasetName, 100);
                }
            }
            catch (System.Exception ex)
            {
                // Errors are logged as a stack trace only; nothing is reported back to the caller.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Splits the chosen result elements into connected edges and connected nodes and hands
        /// both sets to the export dialog; elements of any other type are left out.
        /// </summary>
        public override void SaveResultDataset(NetElementCollection elements, string datasetName)
        {
            try
            {
                if (elements.Count < 0)
                {
                    return;
                }
                NetElementCollection lines = new NetElementCollection();
                NetElementCollection nodes = new NetElementCollection();
                foreach (NetElement element in elements)
                {
                    if (element.ElementType == ElementType.ResultLine)
                    {
                        lines.Add(element);
                    }
                    else if (element.ElementType == ElementType.ResultPoint)
                    {
                        nodes.Add(element);
                    }
                }
                FormExportFacilityAnalystResult form = new FormExportFacilityAnalystResult(lines, Properties.NetworkAnalystResources.String_ConnectedEdge, nodes, Properties.NetworkAnalystResources.String_ConnectedNode, this);
                // The dialog is shown modally, so the call returns only after the user closes it.
                form.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 查询可交连的设施弧段
        /// </summary>
        /// <param name="analyst"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        private CustomFacilityAnalystResult FindConnectedNodes(FacilityAnalyst analyst, ConnectedElementAnalystParameter parameter)
        {
            // Breadth-first walk from the first event node: lastNodes is the current frontier of
            // network node IDs, and reachedList.Nodes maps each reached node's SmID in the node
            // dataset to its network node ID, with names appended as nodes are added.
            List<int> lastNodes = new List<int>();
            EdgeNodeList reachedList = new EdgeNodeList();
            CustomFacilityAnalystResult result = new CustomFacilityAnalystResult();
            // If any guard fails, no search runs and the result still gets empty, non-null arrays,
            // which Excute treats as nothing found.
            if (analyst != null && parameter != null && parameter.EventNodeIDs.Length > 0 && CheckEnvironment(this.NetLayer.NetEnvironment))
            {
                int recurtionTimes = parameter.RecursionTimes;
                TraceDirection direction = parameter.Direction;
                int recurtion = 0;

                // Only the first event node ID seeds the search, even when EventNodeIDs holds
                // several.
                int eventNodeID = parameter.EventNodeIDs[0];
                // The edge recordset is opened once and rescanned from the start for every
                // frontier node in every round; the node recordset is opened here and released in
                // finally.
                Recordset edgeRecordset = analyst.AnalystSetting.NetworkDataset.GetRecordset(false, CursorType.Static);
                Recordset nodeRecordset = analyst.AnalystSetting.NetworkDataset.ChildDataset.GetRecordset(false, CursorType.Static);
                nodeRecordset.Dataset.FieldInfos.IndexOf("SmNodeID");
                if (edgeRecordset != null)
                {
                    try
                    {
                        lastNodes.Add(eventNodeID);
                        // Each round expands the whole frontier by one hop, and the loop ends
                        // after RecursionTimes rounds or as soon as a round adds no new node.
                        // Example with RecursionTimes 2, direction FT and edges 1→2, 2→3, 3→4 from
                        // event node 1: round one yields node 2, round two yields node 3, and node
                        // 4 is not reached.
                        for (; recurtion < recurtionTimes; recurtion++)
                        {
                            if (lastNodes.Count <= 0)
                            {
                                break;
                            }
                            // The helper excludes only nodes in the current frontier and
                            // duplicates within its own scan, so the check below is what keeps
                            // nodes found in earlier rounds from being added again.
                            EdgeNodeList tempList = FindConnectedNodesFromNodes(edgeRecordset, lastNodes.ToArray(), direction, this.NetLayer.NetEnvironment);
                            lastNodes.Clear();
                            // i counts entries so that the name at the same position in
                            // tempList.Names, which the helper appends each time it adds a node,
                            // is taken along with the node.
                            int i = 0;
                            foreach (KeyValuePair<int, int> item in tempList.Nodes)
                            {
                                int key = item.Key;
                                int value = item.Value;
                                // A node is skipped when its network node ID was already reached
                                // or when it is the event node itself, so the walk never returns
                                // to its start.
                                if (!reachedList.Nodes.ContainsValue(value) && value != eventNodeID)
                                {
                                    // The next frontier holds network node IDs, because
                                    // FindConnectedNodesFromNodes compares the frontier against
                                    // the from-node and to-node fields, which hold network node
                                    // IDs.
                                    reachedList.Nodes.Add(key, value);
                                    reachedList.Names.Add(tempList.Names[i]);
                                    lastNodes.Add(value);
                                }
                                i++;
                            }
                            tempList.Dispose();
                            if (lastNodes.Count <= 0)
                            {
                                break;
                            }
                        }//end of for
                    }
                    catch (System.Exception ex)
                    {
                        // An exception ends the walk but keeps the nodes reached so far; it is
                        // logged as a stack trace.
                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                    }
                    finally
                    {
                        CommonToolkit.ReleaseRecordset(ref nodeRecordset);
                        CommonToolkit.ReleaseRecordset(ref edgeRecordset);
                    }

                }
            }
            // Keys and Values of the same dictionary enumerate in matching order, so NodeSMIDs[i]
            // and Nodes[i] belong to the same node.
            result.Nodes = new int[reachedList.Nodes.Count];
            result.NodeSMIDs = new int[reachedList.Nodes.Count];
            reachedList.Nodes.Keys.CopyTo(result.NodeSMIDs, 0);
            reachedList.Nodes.Values.CopyTo(result.Nodes, 0);
            result.NodeNames = reachedList.Names.ToArray();
            reachedList.Dispose();
            return result;
        }

        /// <summary>
        /// 从设施网弧段在给定节点集合时对应的对节点
        /// </summary>
        /// <param name="recordset"></param>
        /// <param name="nodeIDs"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        private EdgeNodeList FindConnectedNodesFromNodes(Recordset recordset, int[] nodeIDs, TraceDirection direction, NetEnvironment environment)
        {
            // Finds one hop of neighbours for a frontier: each returned entry maps a node's SmID
            // in the node dataset to its network node ID, with its name appended to Names. Returns
            // an empty list when any input is null or the network dataset has no node child
            // dataset.
            EdgeNodeList result = new EdgeNodeList();
            if (recordset != null && nodeIDs != null && environment != null && recordset.Dataset.ChildDataset != null)
            {
                try
                {
                    int fNodeID = recordset.Dataset.FieldInfos.IndexOf(environment.FNodeIDField);
                    int tNodeID = recordset.Dataset.FieldInfos.IndexOf(environment.TNodeIDField);
                    string nodeName = environment.NodeNameField;

                    List<int> nodeList = new List<int>();
                    // nodeList is the frontier itself; neighbours that are also frontier nodes are
                    // not returned, so two adjacent frontier nodes do not report each other.
                    nodeList.AddRange(nodeIDs);

                    // FT follows edges from their from-node to their to-node; for frontier [1] and
                    // edges 1→2 and 3→1, only node 2 is returned.
                    if (direction == TraceDirection.FT)//正方向
                    {
                        foreach (int nodeID in nodeIDs)
                        {
                            // Each frontier node rescans the whole edge recordset from the first
                            // record, so the work grows with frontier size times edge count.
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                int fNode = (int)recordset.GetFieldValue(fNodeID);
                                int tNode = (int)recordset.GetFieldValue(tNodeID);
                                // A to-node already found in this call is skipped, so a node
                                // reached over two edges is looked up only once.
                                if (fNode == nodeID && !result.Nodes.ContainsValue(tNode) && !nodeList.Contains(tNode))
                                {
                                    string name = string.Empty;
                                    Recordset rec = null;
                                    try
                                    {
                                        // The neighbour's node record is found by a query on
                                        // NodeIDField; its SmID becomes the key and its name field
                                        // the name, or an empty string when that field is null.
                                        rec = recordset.Dataset.ChildDataset.Query(string.Format("{0} = {1}", environment.NodeIDField, tNode), CursorType.Static);
                                        // A neighbour with no matching node record is left out of
                                        // the result entirely.
                                        if (rec != null && rec.RecordCount > 0)
                                        {
                                            object nameValue = rec.GetFieldValue(nodeName);
                                            if (nameValue != null)
                                            {
                                                name = nameValue.ToString();
                                            }
                                            result.Nodes.Add(rec.GetID(), tNode);
                                            result.Names.Add(name);
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                        // A failed lookup is logged and the scan moves on to the
                                        // next edge.
                                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                                    }
                                    finally
                                    {
                                        if (rec != null)
                                        {
                                            rec.Dispose();// 应该做到释放这个，不然查询会出问题
                                        }
                                        rec = null;
                                    }
                                }
                                recordset.MoveNext();
                            }
                        }

                    }
                    else if (direction == TraceDirection.TF)//负方向
                    {
                        // TF walks edges backwards, from to-node to from-node; for frontier [1]
                        // and edges 1→2 and 3→1, only node 3 is returned.
                        foreach (int nodeID in nodeIDs)
                        {
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                int fNode = (int)recordset.GetFieldValue(fNodeID);
                                int tNode = (int)recordset.GetFieldValue(tNodeID);
                                if (tNode == nodeID && !result.Nodes.ContainsValue(fNode) && !nodeList.Contains(fNode))
                                {
                                    string name = string.Empty;
                                    Recordset rec = null;
                                    try
                                    {
                                        rec = recordset.Dataset.ChildDataset.Query(string.Format("{0} = {1}", environment.NodeIDField, fNode), CursorType.Static);
                                        if (rec != null && rec.RecordCount > 0)
                                        {
                                            object nameValue = rec.GetFieldValue(nodeName);
                                            if (nameValue != null)
                                            {
                                                name = nameValue.ToString();
                                            }
                                            result.Nodes.Add(rec.GetID(), fNode);
                                            result.Names.Add(name);
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                                    }
                                    finally
                                    {
                                        if (rec != null)
                                        {
                                            rec.Dispose();// 应该做到释放这个，不然查询会出问题
                                        }
                                        rec = null;
                                    }
                                }
                                recordset.MoveNext();
                            }
                        }
                    }
                    else if (direction == TraceDirection.TwoWay)
                    {
                        // TwoWay takes the opposite end of any edge touching a frontier node. An
                        // edge whose from-node matches is handled by the first branch only; the
                        // to-node branch runs when the from-node does not match.
                        foreach (int nodeID in nodeIDs)
                        {
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                int tNode = (int)recordset.GetFieldValue(tNodeID);
                                int fNode = (int)recordset.GetFieldValue(fNodeID);
                                if (fNode == nodeID && !result.Nodes.ContainsValue(tNode) && !nodeList.Contains(tNode))
                                {
                                    string name = string.Empty;
                                    Recordset rec = null;
                                    try
                                    {
                                        rec = recordset.Dataset.ChildDataset.Query(string.Format("{0} = {1}", environment.NodeIDField, tNode), CursorType.Static);
                                        if (rec != null && rec.RecordCount > 0)
                                        {
                                            object nameValue = rec.GetFieldValue(nodeName);
                                            if (nameValue != null)
                                            {
                                                name = nameValue.ToString();
                                            }
                                            result.Nodes.Add(rec.GetID(), tNode);
                                            result.Names.Add(name);
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                                    }
                                    finally
                                    {
                                        if (rec != null)
                                        {
                                            rec.Dispose();// 应该做到释放这个，不然查询会出问题
                                        }
                                        rec = null;
                                    }
                                }
                                else if (tNode == nodeID && !result.Nodes.ContainsValue(fNode) && !nodeList.Contains(fNode))
                                {
                                    string name = string.Empty;
                                    Recordset rec = null;
                                    try
                                    {
                                        rec = recordset.Dataset.ChildDataset.Query(string.Format("{0} = {1}", environment.NodeIDField, fNode), CursorType.Static);
                                        if (rec != null && rec.RecordCount > 0)
                                        {
                                            object nameValue = rec.GetFieldValue(nodeName);
                                            if (nameValue != null)
                                            {
                                                name = nameValue.ToString();
                                            }
                                            result.Nodes.Add(rec.GetID(), fNode);
                                            result.Names.Add(name);
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                                    }
                                    finally
                                    {
                                        if (rec != null)
                                        {
                                            rec.Dispose();// 应该做到释放这个，不然查询会出问题
                                        }
                                        rec = null;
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
            // An error outside the per-node lookups, such as a from-node or to-node value that is
            // not an int, ends the scan and returns the neighbours gathered so far.
            return result;
        }

        /// <summary>
        /// 查询在给定的设施弧段集合中有端点且此端点不是给定的设施点集合中的设施点，返回设施弧段以及对节点
        /// </summary>
        /// <param name="analyst"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        private CustomFacilityAnalystResult FindConnectedEdges(FacilityAnalyst analyst, ConnectedElementAnalystParameter parameter)
        {
            // Same round-by-round walk as FindConnectedNodes, but it collects edges:
            // reachedList.Edges maps each edge's SmID to its edge ID field value, with Names and
            // Costs appended in step, and the frontier holds network node IDs.
            List<int> lastNodes = new List<int>();
            List<int> analystNodes = new List<int>();// 分析过的节点列表
            EdgeNodeList reachedList = new EdgeNodeList();
            CustomFacilityAnalystResult result = new CustomFacilityAnalystResult();
            if (analyst != null && parameter != null && parameter.EventNodeIDs.Length > 0 && CheckEnvironment(this.NetLayer.NetEnvironment))
            {
                int recurtionTimes = parameter.RecursionTimes;
                TraceDirection direction = parameter.Direction;
                int recurtion = 0;

                // Only the first event node ID seeds the search, even when EventNodeIDs holds
                // several.
                int eventNodeID = parameter.EventNodeIDs[0];
                Recordset edgeRecordset = analyst.AnalystSetting.NetworkDataset.GetRecordset(false, CursorType.Static);
                Recordset nodeRecordset = analyst.AnalystSetting.NetworkDataset.ChildDataset.GetRecordset(false, CursorType.Static);
                nodeRecordset.Dataset.FieldInfos.IndexOf("SmEdgeID");
                if (edgeRecordset != null)
                {
                    try
                    {
                        lastNodes.Add(eventNodeID);
                        // analystNodes starts with the event node; candidate nodes found in it are
                        // not put into the next frontier.
                        analystNodes.Add(eventNodeID);
                        // Example with RecursionTimes 2, direction FT and edges e10: 1→2, e11:
                        // 2→3, e12: 3→4 from event node 1: round one adds e10 and moves on to node
                        // 2, round two adds e11, and e12 is not reached.
                        for (; recurtion < recurtionTimes; recurtion++)
                        {
                            if (lastNodes.Count <= 0)
                            {
                                break;
                            }
                            EdgeNodeList tempList = FindConnectedEdgesFromNodes(edgeRecordset, lastNodes.ToArray(), direction, this.NetLayer.NetEnvironment);
                            int i = 0;

                            foreach (KeyValuePair<int, int> item in tempList.Edges)
                            {
                                int key = item.Key;
                                int value = item.Value;
                                // An edge already collected in an earlier round is not added
                                // again, and its name and cost are dropped with it; i still
                                // advances past it.
                                if (!reachedList.Edges.ContainsKey(key))
                                {
                                    reachedList.Edges.Add(key, value);
                                    reachedList.Names.Add(tempList.Names[i]);
                                    reachedList.Costs.Add(tempList.Costs[i]);
                                }
                                i++;
                            }
                            // The next frontier is built from the end nodes the helper found; the
                            // helper stores each of them with the same network node ID as key and
                            // value, so adding the key adds the node ID.
                            lastNodes.Clear();
                            foreach (KeyValuePair<int, int> item in tempList.Nodes)
                            {
                                int key = item.Key;
                                int value = item.Value;
                                if (!analystNodes.Contains(value) && value != eventNodeID)
                                {
                                    lastNodes.Add(key);
                                }
                            }
                            tempList.Dispose();
                            if (lastNodes.Count <= 0)
                            {
                                break;
                            }
                        }//end of for
                    }
                    catch (System.Exception ex)
                    {
                        // An exception ends the walk, keeps the edges collected so far and is
                        // logged as a stack trace.
                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                    }
                    finally
                    {
                        CommonToolkit.ReleaseRecordset(ref nodeRecordset);
                        CommonToolkit.ReleaseRecordset(ref edgeRecordset);
                    }

                }
            }
            // Costs and EdgeNames follow the order edges were added; EdgeSMIDs and Edges come from
            // the dictionary's keys and values, which enumerate in matching order.
            result.Costs = reachedList.Costs.ToArray();
            result.Edges = new int[reachedList.Edges.Count];
            result.EdgeSMIDs = new int[reachedList.Edges.Count];
            reachedList.Edges.Keys.CopyTo(result.EdgeSMIDs, 0);
            reachedList.Edges.Values.CopyTo(result.Edges, 0);
            result.EdgeNames = reachedList.Names.ToArray();
            reachedList.Dispose();
            return result;
        }

        /// <summary>
        /// 从设施网当给定节点存在时的端点
        /// </summary>
        /// <param name="recordset"></param>
        /// <param name="nodeIDs"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        private EdgeNodeList FindConnectedEdgesFromNodes(Recordset recordset, int[] nodeIDs, TraceDirection direction, NetEnvironment environment)
        {
            // Collects, for one frontier, every edge that touches a frontier node in the trace
            // direction, together with the node at its other end. Edges maps the edge's SmID to
            // its edge ID field value, with name and cost appended at the same time; Nodes maps
            // each new end node's network ID to itself. An end node that is itself in the frontier
            // is not added to Nodes, but its edge is still returned.
            EdgeNodeList result = new EdgeNodeList();
            if (recordset != null && nodeIDs != null && environment != null)
            {
                try
                {
                    int edgeID = recordset.Dataset.FieldInfos.IndexOf(environment.EdgeIDField);
                    int fNodeID = recordset.Dataset.FieldInfos.IndexOf(environment.FNodeIDField);
                    int tNodeID = recordset.Dataset.FieldInfos.IndexOf(environment.TNodeIDField);

                    string weightField = string.Empty;
                    string weightRField = string.Empty;
                    string edgeName = environment.EdgeNameField;
                    // Weights come from the first configured weight entry only: FTWeightField for
                    // travel from from-node to to-node, TFWeightField for the reverse. With no
                    // entry both names stay empty and every cost is 0.
                    if (environment.WeightFieldInfos.Count > 0)
                    {
                        weightField = environment.WeightFieldInfos[0].FTWeightField;
                        weightRField = environment.WeightFieldInfos[0].TFWeightField;
                    }
                    List<int> nodeList = new List<int>();
                    nodeList.AddRange(nodeIDs);
                    if (direction == TraceDirection.FT)//正方向
                    {
                        foreach (int nodeID in nodeIDs)
                        {
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                int fNode = (int)recordset.GetFieldValue(fNodeID);
                                int tNode = (int)recordset.GetFieldValue(tNodeID);
                                // In FT, an edge counts when its from-node is the frontier node,
                                // and its to-node becomes a candidate for the next frontier.
                                if (fNode == nodeID)
                                {
                                    if (!result.Nodes.ContainsKey(tNode) && !nodeList.Contains(tNode))
                                    {
                                        result.Nodes.Add(tNode, tNode);
                                    }
                                    int id = recordset.GetID();
                                    // An edge matched from two frontier nodes is recorded once,
                                    // with the name and cost from its first match.
                                    if (!result.Edges.ContainsKey(id))
                                    {
                                        string name = string.Empty;
                                        // A null name field gives an empty name.
                                        object nameValue = recordset.GetFieldValue(edgeName);
                                        if (nameValue != null)
                                        {
                                            name = nameValue.ToString();
                                        }
                                        double cost = 0;
                                        if (!string.IsNullOrEmpty(weightField))
                                        {
                                            cost = recordset.GetDouble(weightField);
                                        }
                                        result.Names.Add(name);
                                        result.Edges.Add(id, (int)recordset.GetFieldValue(edgeID));
                                        result.Costs.Add(cost);
                                    }
                                }
                                recordset.MoveNext();
                            }
                        }

                    }
                    else if (direction == TraceDirection.TF)//负方向
                    {
                        foreach (int nodeID in nodeIDs)
                        {
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                int fNode = (int)recordset.GetFieldValue(fNodeID);
                                int tNode = (int)recordset.GetFieldValue(tNodeID);
                                // In TF, an edge counts when its to-node is the frontier node, its
                                // from-node becomes the candidate, and its cost is read from the
                                // TF weight field.
                                if (tNode == nodeID)
                                {
                                    if (!result.Nodes.ContainsKey(fNode) && !nodeList.Contains(fNode))
                                    {
                                        result.Nodes.Add(fNode, fNode);
                                    }
                                    int id = recordset.GetID();
                                    if (!result.Edges.ContainsKey(id))
                                    {
                                        string name = string.Empty;
                                        object nameValue = recordset.GetFieldValue(edgeName);
                                        if (nameValue != null)
                                        {
                                            name = nameValue.ToString();
                                        }
                                        double cost = 0;
                                        if (!string.IsNullOrEmpty(weightRField))
                                        {
                                            cost = recordset.GetDouble(weightRField);
                                        }
                                        result.Edges.Add(id, (int)recordset.GetFieldValue(edgeID));
                                        result.Names.Add(name);
                                        result.Costs.Add(cost);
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
                                int fNode = (int)recordset.GetFieldValue(fNodeID);
                                int tNode = (int)recordset.GetFieldValue(tNodeID);
                                // In TwoWay, an edge matched from its from-node takes the FT
                                // weight and one matched from its to-node takes the TF weight;
                                // when both ends are the frontier node, only this first branch
                                // runs.
                                if (fNode == nodeID)
                                {
                                    if (!result.Nodes.ContainsKey(tNode) && !nodeList.Contains(tNode))
                                    {
                                        result.Nodes.Add(tNode, tNode);
                                    }
                                    int id = recordset.GetID();
                                    if (!result.Edges.ContainsKey(id))
                                    {
                                        string name = string.Empty;
                                        object nameValue = recordset.GetFieldValue(edgeName);
                                        if (nameValue != null)
                                        {
                                            name = nameValue.ToString();
                                        }
                                        double cost = 0;
                                        if (!string.IsNullOrEmpty(weightField))
                                        {
                                            cost = recordset.GetDouble(weightField);
                                        }
                                        result.Edges.Add(id, (int)recordset.GetFieldValue(edgeID));
                                        result.Names.Add(name);
                                        result.Costs.Add(cost);
                                    }
                                }
                                else if (tNode == nodeID)
                                {
                                    if (!result.Nodes.ContainsKey(fNode) && !nodeList.Contains(fNode))
                                    {
                                        result.Nodes.Add(fNode, fNode);
                                    }
                                    int id = recordset.GetID();
                                    if (!result.Edges.ContainsKey(id))
                                    {
                                        string name = string.Empty;
                                        object nameValue = recordset.GetFieldValue(edgeName);
                                        if (nameValue != null)
                                        {
                                            name = nameValue.ToString();
                                        }
                                        double cost = 0;
                                        if (!string.IsNullOrEmpty(weightRField))
                                        {
                                            cost = recordset.GetDouble(weightRField);
                                        }
                                        result.Edges.Add(id, (int)recordset.GetFieldValue(edgeID));
                                        result.Names.Add(name);
                                        result.Costs.Add(cost);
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
            // An exception stops the scan, and the edges and nodes gathered so far are returned.
            return result;
        }

        /// <summary>
        /// 创建一些临时数据集
        /// </summary>
        public override void CreateTempDatasets()
        {
            DatasetVector tempDataset = null;
            try
            {
                // The result dataset is created first and the event dataset afterwards; an
                // exception in either stops the rest and is logged as a stack trace.
                CreateResultDataset();

                // The event dataset is named after this instance plus _Event, and
                // GetAvailableDatasetName adjusts the name when the temporary datasource cannot
                // take it as it is.
                string name = string.Format("{0}{1}", Name, "_Event");
                name = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(name);
                DatasetVectorInfo info = new DatasetVectorInfo(name, DatasetType.CAD);
                tempDataset = this.NetLayer.TempDatasource.Datasets.Create(info);
                if (tempDataset != null)
                {
                    tempDataset.FieldInfos.Add(new FieldInfo("EventID", FieldType.Int32));
                    tempDataset.FieldInfos.Add(new FieldInfo("EventIndex", FieldType.Int32));
                    tempDataset.FieldInfos.Add(new FieldInfo("EventType", FieldType.Int32));
                    tempDataset.FieldInfos.Add(new FieldInfo("EventName", FieldType.Text));
                    tempDataset.FieldInfos.Add(new FieldInfo("EventAlias", FieldType.Text));
                    // The dataset is shown as a layer and registered under ElementType.Event,
                    // which is how GetTempDataset(ElementType.Event) in OnStyleChanged finds it;
                    // it is also kept in m_inputDatasets.
                    this.NetLayer.NetForm.AddLayer(tempDataset);
                    m_tempDatasetNames.Add(ElementType.Event, tempDataset.Name);
                    m_inputDatasets.Add(tempDataset);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置样式
        /// </summary>
        protected override void OnStyleChanged()
        {
            // Nothing is restyled unless the current style is an
            // InstanceStyleFindConnectedElement.
            InstanceStyleFindConnectedElement style = m_style as InstanceStyleFindConnectedElement;
            if (style != null)
            {
                // 事件停止点
                DatasetVector eventDataset = GetTempDataset(ElementType.Event);
                // The result styles are applied only inside this branch, so they are not updated
                // while the event dataset is unavailable.
                if (eventDataset != null)
                {
                    SetGeometryStyle(eventDataset, style.EventStopStyle);
                    SetTextStyle(eventDataset, style.TextStyle);

                    // 结果存放
                    eventDataset = GetTempDataset(ElementType.ResultRoot);
                    // The same variable now holds the result dataset; connected-node rows get
                    // ConnectedNodeStyle and connected-edge rows ConnectedEdgeStyle, selected by
                    // ResultPoint and ResultLine, the element types SaveResult gives those rows.
                    SetGeometryStyle(eventDataset, ElementType.ResultPoint, style.ConnectedNodeStyle);
                    SetGeometryStyle(eventDataset, ElementType.ResultLine, style.ConnectedEdgeStyle);
                }
            }
        }


    }
}
