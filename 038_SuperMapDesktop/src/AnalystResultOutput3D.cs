/*
 * Copies the output of a 3D network analysis into new datasets in a datasource. SaveResultDataset
 * reads the net instance's temporary result dataset and splits its rows, by their "Type" text,
 * into new point, line, route and region datasets. SaveNodeDataset and SaveEdgeDataset take the
 * node or edge ID arrays of the transportation result. They index the source layer's geometries by
 * ID, then write one record per result ID, with a RouteID when the analysis is not a service area
 * search. Callers first set the names and need-save flags through the properties; progress and
 * cancellation flow through the net instance's OnStepped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Analyst.NetworkAnalyst;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 网络分析三维结果信息输出类，用于保存网络分析的结果
    /// </summary>
    internal class AnalystResultOutput3D
    {
        /// <summary>
        /// Base names for the node, edge and stop datasets; the saving methods pass them through
        /// GetAvailableDatasetName, so an existing name is not overwritten. An empty node or edge
        /// name makes the matching public save method do nothing.
        /// </summary>
        private string m_nodeDtName;
        private string m_edgeDtName;
        private string m_stopInfoDtName;

        //net instance
        private NetInstance3D m_netInstance;

        /// <summary>
        /// Flags that must be true, along with a non-empty name, before SaveNodeDataset or
        /// SaveEdgeDataset writes anything.
        /// </summary>
        private bool m_saveNodeDataset;
        private bool m_saveEdgeDataset;
        private bool m_saveStopInfoDataset;
        /// <summary>
        /// Outcome of the private SaveEdgeDataset. The public overload sets it to true before the
        /// call; the private one clears it on cancel or exception.
        /// </summary>
        private bool m_edgeSaved;


        /// <summary>
        /// NodeDataset name
        /// </summary>
        public string NodeDtName
        {
            get { return m_nodeDtName; }
            set { m_nodeDtName = value; }
        }

        /// <summary>
        /// EdgeDataset name
        /// </summary>
        public string EdgeDtName
        {
            get { return m_edgeDtName; }
            set { m_edgeDtName = value; }
        }

        /// <summary>
        /// StopInfoDataset name
        /// </summary>
        public string StopInfoDtName
        {
            get { return m_stopInfoDtName; }
            set { m_stopInfoDtName = value; }
        }

        /// <summary>
        /// Whether need to save NodeDataset
        /// </summary>
        public bool NeedSaveNodeDataset
        {
            get { return m_saveNodeDataset; }
            set { m_saveNodeDataset = value; }
        }

        /// <summary>
        /// Whether need to save EdgeDataset
        /// </summary>
        public bool NeedSaveEdgeDataset
        {
            get { return m_saveEdgeDataset; }
            set { m_saveEdgeDataset = value; }
        }

        /// <summary>
        /// Whether need to save StopInfoDataset
        /// </summary>
        public bool NeedSaveStopInfoDataset
        {
            get { return m_saveStopInfoDataset; }
            set { m_saveStopInfoDataset = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="netInstance">net3D instance</param>
        public AnalystResultOutput3D(NetInstance3D netInstance)
        {
            // Empty names and false flags mean every save method is a no-op until the caller
            // configures it.
            m_nodeDtName = string.Empty;
            m_edgeDtName = string.Empty;
            m_stopInfoDtName = string.Empty;

            m_saveNodeDataset = false;
            m_saveEdgeDataset = false;
            m_saveStopInfoDataset = false;

            m_netInstance = netInstance;
        }

        /// <summary>
        /// 保存分析结果数据集
        /// </summary>
        /// <param name="elements">结果数据</param>
        /// <param name="datasetName">保存结果数据集</param>
        public bool SaveResultDataset(NetElement3DCollection elements, Datasource datasource, string datasetName)
        {
            // Nothing below assigns false, so this method returns true even when the catch runs.
            bool isSavedSucceeded = true;
            try
            {
                // An empty collection or a null datasource skips all work and still reports
                // success.
                if ((elements.Count > 0) && (datasource != null))
                {
                    // One source recordset feeds up to four output datasets, one per result
                    // geometry type; each output stays null until an element of that type is seen.
                    DatasetVector originDataset = null;
                    Recordset originRecordset = null;
                    DatasetVector resultPointDataset = null;
                    DatasetVector resultRouteDataset = null;
                    DatasetVector resultLineDataset = null;
                    DatasetVector resultRegionDataset = null;

                    Recordset resultPointRecordset = null;
                    Recordset resultRouteRecordset = null;
                    Recordset resultLineRecordset = null;
                    Recordset resultRegionRecordset = null;
                    PrjCoordSys netDataPrjCoordSys;

                    foreach (NetElement3D element in elements)
                    {
                        // The source is the temporary dataset for the parent element type of the
                        // first element that has a parent; later elements never change it.
                        if (originDataset == null && element.Parent != null)
                        {
                            originDataset = m_netInstance.GetTempDataset(element.Parent.ElementType);
                            if (originDataset != null)
                            {
                                originRecordset = (Recordset)originDataset.GetRecordset(false, CursorType.Static);
                            }
                        }

                        // The coordinate system of the network layer's dataset, copied onto every
                        // new output dataset so that results line up with the network.
                        netDataPrjCoordSys = NetworkAnalystHelper.GetDataset(m_netInstance.NetLayer.Layer).PrjCoordSys;

                        // The "== null" test creates each typed dataset at most once, however many
                        // elements share that type. Each dataset gets the same ID, Name and Cost
                        // fields and opens a batch sized to the source row count.
                        if (element.ElementType == Element3DType.ResultPoint && resultPointDataset == null)
                        {
                            DatasetVectorInfo datasetPointVectorInfo = new DatasetVectorInfo();
                            // Datasets are created one after another, so each call returns a name
                            // still free at that moment; a second type gets a different name from
                            // the same base.
                            datasetPointVectorInfo.Name = datasource.Datasets.GetAvailableDatasetName(datasetName);
                            datasetPointVectorInfo.Type = DatasetType.Point;
                            resultPointDataset = datasource.Datasets.Create(datasetPointVectorInfo);
                            resultPointDataset.PrjCoordSys = netDataPrjCoordSys;
                            resultPointDataset.FieldInfos.Add(new FieldInfo("ID", FieldType.Int32));
                            resultPointDataset.FieldInfos.Add(new FieldInfo("Name", FieldType.Text));
                            resultPointDataset.FieldInfos.Add(new FieldInfo("Cost", FieldType.Double));
                            resultPointRecordset = (Recordset)resultPointDataset.GetRecordset(true, CursorType.Dynamic);
                            resultPointRecordset.Batch.MaxRecordCount = originRecordset.RecordCount;
                            resultPointRecordset.Batch.Begin();
                        }
                        else if (element.ElementType == Element3DType.ResultLine && resultLineDataset == null)
                        {
                            DatasetVectorInfo datasetLineVectorInfo = new DatasetVectorInfo();
                            datasetLineVectorInfo.Name = datasource.Datasets.GetAvailableDatasetName(datasetName);
                            datasetLineVectorInfo.Type = DatasetType.Line;
                            resultLineDataset = datasource.Datasets.Create(datasetLineVectorInfo);
                            resultLineDataset.PrjCoordSys = netDataPrjCoordSys;
                            resultLineDataset.FieldInfos.Add(new FieldInfo("ID", FieldType.Int32));
                            resultLineDataset.FieldInfos.Add(new FieldInfo("Name", FieldType.Text));
                            resultLineDataset.FieldInfos.Add(new FieldInfo("Cost", FieldType.Double));
                            resultLineRecordset = (Recordset)resultLineDataset.GetRecordset(true, CursorType.Dynamic);
                            resultLineRecordset.Batch.MaxRecordCount = originRecordset.RecordCount;
                            resultLineRecordset.Batch.Begin();
                        }
                        else if (element.ElementType == Element3DType.ResultRoute && resultRouteDataset == null)
                        {
                            DatasetVectorInfo datasetRouteVectorInfo = new DatasetVectorInfo();
                            datasetRouteVectorInfo.Name = datasource.Datasets.GetAvailableDatasetName(datasetName);
                            // Routes are stored as LineM, a measured line type, unlike plain
                            // result lines.
                            datasetRouteVectorInfo.Type = DatasetType.LineM;
                            resultRouteDataset = datasource.Datasets.Create(datasetRouteVectorInfo);
                            resultRouteDataset.PrjCoordSys = netDataPrjCoordSys;
                            resultRouteDataset.FieldInfos.Add(new FieldInfo("ID", FieldType.Int32));
                            resultRouteDataset.FieldInfos.Add(new FieldInfo("Name", FieldType.Text));
                            resultRouteDataset.FieldInfos.Add(new FieldInfo("Cost", FieldType.Double));
                            resultRouteRecordset = (Recordset)resultRouteDataset.GetRecordset(true, CursorType.Dynamic);
                            resultRouteRecordset.Batch.MaxRecordCount = originRecordset.RecordCount;
                            resultRouteRecordset.Batch.Begin();
                        }
                        else if (element.ElementType == Element3DType.ResultRegion && resultRegionDataset == null)
                        {
                            DatasetVectorInfo datasetRegionVectorInfo = new DatasetVectorInfo();
                            datasetRegionVectorInfo.Name = datasource.Datasets.GetAvailableDatasetName(datasetName);
                            datasetRegionVectorInfo.Type = DatasetType.Region;
                            resultRegionDataset = datasource.Datasets.Create(datasetRegionVectorInfo);
                            resultRegionDataset.PrjCoordSys = netDataPrjCoordSys;
                            resultRegionDataset.FieldInfos.Add(new FieldInfo("ID", FieldType.Int32));
                            resultRegionDataset.FieldInfos.Add(new FieldInfo("Name", FieldType.Text));
                            resultRegionDataset.FieldInfos.Add(new FieldInfo("Cost", FieldType.Double));
                            resultRegionRecordset = (Recordset)resultRegionDataset.GetRecordset(true, CursorType.Dynamic);
                            resultRegionRecordset.Batch.MaxRecordCount = originRecordset.RecordCount;
                            resultRegionRecordset.Batch.Begin();
                        }
                    }

                    // Second pass: for each distinct element type, scan the whole source recordset
                    // once and copy the rows whose Type text matches that element type.
                    Dictionary<string, object> fieldValues;
                    List<Element3DType> savedTypes = new List<Element3DType>();
                    foreach (NetElement3D element in elements)
                    {
                        // savedTypes stops a second scan of the source for a type already copied.
                        // For example, three ResultPoint elements and one ResultLine give two
                        // scans, not four.
                        if (savedTypes.Contains(element.ElementType))
                        {
                            continue;
                        }
                        savedTypes.Add(element.ElementType);
                        originRecordset.MoveFirst();
                        while (!originRecordset.IsEOF)
                        {
                            // A fresh dictionary per row, because AddNew receives it together with
                            // the row's geometry.
                            fieldValues = new Dictionary<string, object>();
                            fieldValues.Add("ID", originRecordset.GetInt32("ID"));
                            fieldValues.Add("Name", originRecordset.GetString("Name"));
                            fieldValues.Add("Cost", originRecordset.GetDouble("Cost"));

                            // A row is copied only when three things match: its stored Type string
                            // is the enum name of this element type, the target recordset exists,
                            // and the current element has that type.
                            if ((originRecordset.GetString("Type") == Element3DType.ResultPoint.ToString()) && resultPointRecordset != null && element.ElementType == Element3DType.ResultPoint)
                            {
                                resultPointRecordset.AddNew(originRecordset.GetGeometry(), fieldValues);
                            }
                            else if ((originRecordset.GetString("Type") == Element3DType.ResultLine.ToString()) && resultLineRecordset != null && element.ElementType == Element3DType.ResultLine)
                            {
                                resultLineRecordset.AddNew(originRecordset.GetGeometry(), fieldValues);
                            }
                            else if ((originRecordset.GetString("Type") == Element3DType.ResultRoute.ToString()) && resultRouteRecordset != null && element.ElementType == Element3DType.ResultRoute)
                            {
                                resultRouteRecordset.AddNew(originRecordset.GetGeometry(), fieldValues);
                            }
                            else if ((originRecordset.GetString("Type") == Element3DType.ResultRegion.ToString()) && resultRegionRecordset != null && element.ElementType == Element3DType.ResultRegion)
                            {
                                resultRegionRecordset.AddNew(originRecordset.GetGeometry(), fieldValues);
                            }
                            originRecordset.MoveNext();
                        }
                    }

                    // Each open batch is committed, then the dataset's bounds are recomputed to
                    // cover the added geometries.
                    if (resultPointRecordset != null)
                    {
                        resultPointRecordset.Batch.Update();
                        resultPointDataset.ComputeBounds();
                    }

                    if (resultLineRecordset != null)
                    {
                        resultLineRecordset.Batch.Update();
                        resultLineDataset.ComputeBounds();
                    }
                    if (resultRouteRecordset != null)
                    {
                        resultRouteRecordset.Batch.Update();
                        resultRouteDataset.ComputeBounds();
                    }

                    if (resultRegionRecordset != null)
                    {
                        resultRegionRecordset.Batch.Update();
                        resultRegionDataset.ComputeBounds();
                    }

                    // All recordsets, including the source, are released once every batch has been
                    // committed.
                    CommonToolkit.ReleaseRecordset(ref resultLineRecordset);
                    CommonToolkit.ReleaseRecordset(ref resultPointRecordset);
                    CommonToolkit.ReleaseRecordset(ref resultRouteRecordset);
                    CommonToolkit.ReleaseRecordset(ref resultRegionRecordset);
                    CommonToolkit.ReleaseRecordset(ref originRecordset);
                }
            }
            catch (Exception exc)
            {
                // Only the stack trace goes to the application output; the caller still receives
                // true.
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
            return isSavedSucceeded;

        }

        /// <summary>
        /// 保存Edge结果数据集
        /// </summary>
        public bool SaveEdgeDataset()
        {
            bool isSavedSucceeded = true;
            try
            {
                // Runs only when an edge dataset name is set and NeedSaveEdgeDataset is true;
                // otherwise the method returns true without writing anything.
                if (!m_edgeDtName.Equals(string.Empty) && m_saveEdgeDataset)
                {
                    int[][] edgeIDs = null;
                    // Edges is jagged. Each inner array holds the edge IDs of one route, and the
                    // outer index is later used to read Routes[i].
                    edgeIDs = m_netInstance.Result.TransportationAnalystResult.Edges;
                    m_edgeSaved = true;
                    SaveEdgeDataset(edgeIDs);
                    // The private overload does not return a value; it reports failure by clearing
                    // m_edgeSaved.
                    isSavedSucceeded = m_edgeSaved;
                }
            }
            catch (Exception exc)
            {
                isSavedSucceeded = false;
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
            return isSavedSucceeded;
        }

        /// <summary>
        /// 保存Node结果数据集
        /// </summary>
        public bool SaveNodeDataset()
        {
            bool isSavedSucceeded = true;
            try
            {
                // Runs only when a node dataset name is set and NeedSaveNodeDataset is true.
                if (!m_nodeDtName.Equals(string.Empty) && m_saveNodeDataset)
                {
                    // The environment's target datasource is preferred; when it is missing, the
                    // output goes to the datasource that holds the network layer's dataset.
                    Datasource datasource = null;
                    if (m_netInstance != null && m_netInstance.NetLayer != null)
                    {
                        if (m_netInstance.NetLayer.NetEnvironment != null)
                        {
                            datasource = m_netInstance.NetLayer.NetEnvironment.TargetDatasource;
                        }
                        if (datasource == null)
                        {
                            datasource = NetworkAnalystHelper.GetDataset(m_netInstance.NetLayer.Layer).Datasource;
                        }
                    }

                    int[][] nodeIDs = null;
                    nodeIDs = m_netInstance.Result.TransportationAnalystResult.Nodes;
                    // PointZ keeps node heights from the 3D source geometries.
                    DatasetVectorInfo datasetNodeVectorInfo = new DatasetVectorInfo(datasource.Datasets.GetAvailableDatasetName(m_nodeDtName), DatasetType.PointZ);
                    DatasetVector datasetNode = datasource.Datasets.Create(datasetNodeVectorInfo);

                    UI.CommonToolkit.InvokeRefreshWorkspaceTree(datasource);

                    if (datasetNode != null && nodeIDs != null)
                    {
                        datasetNode.FieldInfos.Add(new FieldInfo("NodeID", FieldType.Int32));
                        // A RouteID column is added only outside FindServiceArea, because its
                        // values come from the transportation result's Routes, indexed by the
                        // outer node array.
                        if (m_netInstance.InstanceType != Instance3DType.FindServiceArea)
                        {
                            datasetNode.FieldInfos.Add(new FieldInfo("RouteID", FieldType.Int32));
                        }

                        // Node geometries come from the form's node layer, not from the network
                        // layer used for edges.
                        Layer3D nodeLayer = m_netInstance.NetLayer.NetForm.GetNodeLayer<Layer3D>();
                        DatasetVector originalDataset = NetworkAnalystHelper.GetDataset(nodeLayer) as DatasetVector;
                        datasetNode.PrjCoordSys = originalDataset.PrjCoordSys;
                        Recordset recordSet = originalDataset.GetRecordset(false, CursorType.Static);
                        Recordset recordSetInfo = datasetNode.GetRecordset(true, CursorType.Dynamic);

                        if (recordSet != null && recordSetInfo != null)
                        {
                            recordSetInfo.MoveFirst();
                            recordSetInfo.Batch.Begin();

                            // Progress covers two phases, reading every source record and then
                            // writing every result node. tempMaxSteps is the sum of both, and
                            // nodeMaxSteps counts only the writes.
                            int currentPercent = 0;
                            int currentSteps = 0;
                            int tempMaxSteps = 0;
                            for (int i = 0; i < nodeIDs.Length; i++)
                            {
                                tempMaxSteps += nodeIDs[i].Length;
                            }
                            int nodeMaxSteps = tempMaxSteps;
                            tempMaxSteps += recordSet.RecordCount;
                            // The node save moves the shared progress bar by at most 15 percent
                            // above m_netInstance.ProgressPercent.
                            const int PERCENT = 15;
                            string maxSteps;

                            // Geometry and field values are cached by the node ID from
                            // NodeIDField, so each result ID becomes a dictionary lookup. A
                            // repeated ID in the source makes Add throw, which ends in the catch
                            // below.
                            Dictionary<int, Geometry> originalGeometry = new Dictionary<int, Geometry>();
                            Dictionary<int, Dictionary<string, object>> originalDictionary = new Dictionary<int, Dictionary<string, object>>();
                            recordSet.MoveFirst();
                            string nodeIDField = m_netInstance.NetLayer.NetEnvironment.NodeIDField;
                            while (!recordSet.IsEOF)
                            {
                                currentSteps++;
                                Dictionary<string, object> fieldValues = new Dictionary<string, object>();
                                int id = recordSet.GetInt32(nodeIDField);
                                Geometry geometry = recordSet.GetGeometry();
                                originalGeometry.Add(id, geometry);
                                fieldValues.Add("NodeID", id);
                                originalDictionary.Add(id, fieldValues);
                                // Integer arithmetic. For example, result arrays [[3,5],[7]] give
                                // nodeMaxSteps 3; with 100 source records, tempMaxSteps is 103. At
                                // step 50 the added percent is 15*50/103 = 7, and the text shows
                                // (50*3/103 = 1/3).
                                currentPercent = PERCENT * currentSteps / tempMaxSteps;
                                currentPercent = m_netInstance.ProgressPercent + currentPercent;

                                int tempSteps = currentSteps * nodeMaxSteps / tempMaxSteps;
                                maxSteps = "(" + tempSteps + "/" + nodeMaxSteps + ")";
                                SteppedEventArgs eventArg = new SteppedEventArgs(currentPercent, new TimeSpan(), NetworkAnalystResources.String_Control_SaveNodeInfo + m_nodeDtName,
                                    NetworkAnalystResources.String_Control_SaveNodeInfo.Replace(":", "...") + maxSteps, "");
                                m_netInstance.OnStepped(this, eventArg);
                                // Cancelling deletes the partly built dataset, releases both
                                // recordsets and returns false. This is the only path that returns
                                // false.
                                if (eventArg.Cancel)
                                {
                                    datasource.Datasets.Delete(datasetNode.Name);
                                    CommonToolkit.ReleaseRecordset(ref recordSet);
                                    CommonToolkit.ReleaseRecordset(ref recordSetInfo);
                                    return false;
                                }
                                recordSet.MoveNext();
                            }
                            // The source recordset can be released here because all its geometries
                            // are now held in the cache.
                            CommonToolkit.ReleaseRecordset(ref recordSet);
                            for (int i = 0; i < nodeIDs.Length; i++)
                            {
                                for (int j = 0; j < nodeIDs[i].Length; j++)
                                {
                                    currentSteps++;
                                    // The same cached field dictionary is reused whenever a node
                                    // appears in several routes. An ID missing from the source
                                    // throws KeyNotFoundException, and the catch handles it.
                                    recordSetInfo.AddNew(originalGeometry[nodeIDs[i][j]], originalDictionary[nodeIDs[i][j]]);
                                    if (m_netInstance.InstanceType != Instance3DType.FindServiceArea)
                                    {
                                        // The route for the outer index i gives the RouteID. The
                                        // value is set after AddNew, on the record just added
                                        // within the open batch.
                                        int routeID = m_netInstance.Result.TransportationAnalystResult.Routes[i].ID;
                                        recordSetInfo.SetInt32("RouteID", routeID);
                                    }
                                    // Same formula as the read phase, so the percent keeps growing
                                    // across both phases and reaches base+15 at the last step.
                                    currentPercent = PERCENT * currentSteps / tempMaxSteps;
                                    currentPercent = m_netInstance.ProgressPercent + currentPercent;

                                    int tempSteps = currentSteps * nodeMaxSteps / tempMaxSteps;
                                    maxSteps = "(" + tempSteps + "/" + nodeMaxSteps + ")";
                                    SteppedEventArgs eventArg = new SteppedEventArgs(currentPercent, new TimeSpan(), NetworkAnalystResources.String_Control_SaveNodeInfo + m_nodeDtName,
                                        NetworkAnalystResources.String_Control_SaveNodeInfo.Replace(":", "...") + maxSteps, "");
                                    m_netInstance.OnStepped(this, eventArg);
                                    if (eventArg.Cancel)
                                    {
                                        datasource.Datasets.Delete(datasetNode.Name);
                                        CommonToolkit.ReleaseRecordset(ref recordSetInfo);
                                        return false;
                                    }

                                    // The base ProgressPercent is advanced only on the final step,
                                    // so each earlier report adds its fraction to an unchanged
                                    // base. Later stages then start from base+15.
                                    if (currentSteps == tempMaxSteps)
                                    {
                                        m_netInstance.ProgressPercent = currentPercent;
                                    }
                                }
                            }
                            // The batch is committed once, after all nodes are added, and only
                            // then is the recordset released.
                            recordSetInfo.Batch.Update();
                            CommonToolkit.ReleaseRecordset(ref recordSetInfo);
                        }
                        // Bounds are recomputed even when the recordsets could not be opened,
                        // because this call sits outside that check.
                        datasetNode.ComputeBounds();
                    }
                }
            }
            catch (Exception exc)
            {
                // The exception is logged and isSavedSucceeded stays true, so this method returns
                // false only after a cancel.
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
            return isSavedSucceeded;
        }

        /// <summary>
        /// 保存边结果集
        /// </summary>
        /// <param name="edgeIDs">边ID列表</param>
        private void SaveEdgeDataset(int[][] edgeIDs)
        {
            try
            {
                // Same datasource choice as for nodes: the environment's target first, then the
                // network layer's own datasource.
                Datasource datasource = null;
                if (m_netInstance != null && m_netInstance.NetLayer != null)
                {
                    if (m_netInstance.NetLayer.NetEnvironment != null)
                    {
                        datasource = m_netInstance.NetLayer.NetEnvironment.TargetDatasource;
                    }
                    if (datasource == null)
                    {
                        datasource = NetworkAnalystHelper.GetDataset(m_netInstance.NetLayer.Layer).Datasource;
                    }
                }

                // LineZ keeps the 3D shape of the source edges.
                DatasetVectorInfo datasetEdgeVectorInfo = new DatasetVectorInfo(datasource.Datasets.GetAvailableDatasetName(m_edgeDtName), DatasetType.LineZ);
                DatasetVector datasetEdge = datasource.Datasets.Create(datasetEdgeVectorInfo);

                UI.CommonToolkit.InvokeRefreshWorkspaceTree(datasource);

                if (datasetEdge != null && edgeIDs != null)
                {
                    datasetEdge.FieldInfos.Add(new FieldInfo("EdgeID", FieldType.Int32));
                    // As for nodes, RouteID is added only outside FindServiceArea.
                    if (m_netInstance.InstanceType != Instance3DType.FindServiceArea)
                    {
                        datasetEdge.FieldInfos.Add(new FieldInfo("RouteID", FieldType.Int32));
                    }

                    // Edge geometries come from the network layer itself, looked up by the
                    // environment's EdgeIDField.
                    Layer3D netLayer = m_netInstance.NetLayer.Layer;
                    DatasetVector originalDataset = NetworkAnalystHelper.GetDataset(netLayer) as DatasetVector;
                    datasetEdge.PrjCoordSys = originalDataset.PrjCoordSys;
                    Recordset recordSet = originalDataset.GetRecordset(false, CursorType.Static);
                    Recordset recordSetInfo = datasetEdge.GetRecordset(true, CursorType.Dynamic);

                    if (recordSet != null && recordSetInfo != null)
                    {
                        recordSetInfo.MoveFirst();
                        recordSetInfo.Batch.Begin();

                        // Progress is split the same way as in the node save: source records plus
                        // result edge IDs give tempMaxSteps, and routeIDMaxSteps counts only the
                        // result IDs.
                        int currentPercent = 0;
                        int currentSteps = 0;
                        int tempMaxSteps = 0;
                        for (int i = 0; i < edgeIDs.Length; i++)
                        {
                            tempMaxSteps += edgeIDs[i].Length;
                        }
                        int routeIDMaxSteps = tempMaxSteps;
                        tempMaxSteps += recordSet.RecordCount;
                        const int PERCENT = 15;

                        // Cache keyed by edge ID; a duplicate ID in the source throws on Add, and
                        // the catch then clears m_edgeSaved.
                        Dictionary<int, Geometry> originalGeometry = new Dictionary<int, Geometry>();
                        Dictionary<int, Dictionary<string, object>> originalDictionary = new Dictionary<int, Dictionary<string, object>>();
                        recordSet.MoveFirst();
                        string edgeIDField = m_netInstance.NetLayer.NetEnvironment.EdgeIDField;
                        while (!recordSet.IsEOF)
                        {
                            currentSteps++;
                            Dictionary<string, object> fieldValues = new Dictionary<string, object>();
                            int id = recordSet.GetInt32(edgeIDField);
                            Geometry geometry = recordSet.GetGeometry();
                            originalGeometry.Add(id, geometry);
                            fieldValues.Add("EdgeID", id);
                            originalDictionary.Add(id, fieldValues);
                            currentPercent = PERCENT * currentSteps / tempMaxSteps;
                            currentPercent = m_netInstance.ProgressPercent + currentPercent;

                            int tempSteps = currentSteps * routeIDMaxSteps / tempMaxSteps;
                            string maxSteps = "(" + tempSteps + "/" + routeIDMaxSteps + ")";
                            SteppedEventArgs eventArg = new SteppedEventArgs(currentPercent, new TimeSpan(), NetworkAnalystResources.String_Control_SaveEdgeInfo + m_edgeDtName,
                                NetworkAnalystResources.String_Control_SaveEdgeInfo.Replace(":", "...") + maxSteps, "");
                            m_netInstance.OnStepped(this, eventArg);
                            // Cancelling clears m_edgeSaved, deletes the new dataset and releases
                            // both recordsets before leaving.
                            if (eventArg.Cancel)
                            {
                                m_edgeSaved = false;
                                datasource.Datasets.Delete(datasetEdge.Name);
                                CommonToolkit.ReleaseRecordset(ref recordSet);
                                CommonToolkit.ReleaseRecordset(ref recordSetInfo);
                                return;
                            }
                            recordSet.MoveNext();
                        }
                        CommonToolkit.ReleaseRecordset(ref recordSet);

                        for (int i = 0; i < edgeIDs.Length; i++)
                        {
                            for (int j = 0; j < edgeIDs[i].Length; j++)
                            {
                                currentSteps++;
                                // Unlike the node save, a result edge ID absent from the source is
                                // skipped instead of throwing. It still counts as a step, so
                                // progress still reaches tempMaxSteps.
                                if (originalGeometry.ContainsKey(edgeIDs[i][j]))
                                {
                                    recordSetInfo.AddNew(originalGeometry[edgeIDs[i][j]], originalDictionary[edgeIDs[i][j]]);
                                    if (m_netInstance.InstanceType != Instance3DType.FindServiceArea)
                                    {
                                        // Routes[i] pairs with the outer index of the edge array;
                                        // the RouteID goes onto the record just added.
                                        int routeID = m_netInstance.Result.TransportationAnalystResult.Routes[i].ID;
                                        recordSetInfo.SetInt32("RouteID", routeID);
                                    }
                                }

                                currentPercent = PERCENT * currentSteps / tempMaxSteps;
                                currentPercent = m_netInstance.ProgressPercent + currentPercent;

                                int tempSteps = currentSteps * routeIDMaxSteps / tempMaxSteps;
                                string maxSteps = "(" + tempSteps + "/" + routeIDMaxSteps + ")";
                                SteppedEventArgs eventArg = new SteppedEventArgs(currentPercent, new TimeSpan(), NetworkAnalystResources.String_Control_SaveEdgeInfo + m_edgeDtName,
                                    NetworkAnalystResources.String_Control_SaveEdgeInfo.Replace(":", "...") + maxSteps, "");
                                m_netInstance.OnStepped(this, eventArg);
                                if (eventArg.Cancel)
                                {
                                    m_edgeSaved = false;
                                    datasource.Datasets.Delete(datasetEdge.Name);
                                    CommonToolkit.ReleaseRecordset(ref recordSet);
                                    CommonToolkit.ReleaseRecordset(ref recordSetInfo);
                                    return;
                                }

                                // On the final step the percent reached, base+15, becomes the new
                                // base in the net instance.
                                if (currentSteps == tempMaxSteps)
                                {
                                    m_netInstance.ProgressPercent = currentPercent;
                                }
                            }
                        }
                        // One batch commit writes all the added edges, then both recordsets are
                        // released.
                        recordSetInfo.Batch.Update();
                        CommonToolkit.ReleaseRecordset(ref recordSet);
                        CommonToolkit.ReleaseRecordset(ref recordSetInfo);
                    }
                    // Bounds are recomputed so the new dataset's extent covers the copied edges.
                    datasetEdge.ComputeBounds();
                }
            }
            catch (Exception exc)
            {
                // Any exception, including a duplicate source ID or a null datasource, makes the
                // public SaveEdgeDataset return false.
                m_edgeSaved = false;
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
        }
    }
}
