/*
 * Writes network analysis results held by a NetInstance into new vector datasets in a datasource.
 * SaveResultDataset copies rows of the instance's temporary dataset into new datasets, one per
 * result element kind found in the given collection: point, line, route (LineM) or region.
 * SaveNodeDataset and SaveEdgeDataset each read every node or edge of the network's source layer
 * into ID-keyed caches. They then write one output record per ID listed in the analysis result,
 * tagged with its route ID except for service-area analysis. Both report progress through the
 * instance's OnStepped event in a 15-point slice above ProgressPercent, and delete their
 * half-built dataset when the handler cancels.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Data;
using SuperMap.Analyst.NetworkAnalyst;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Holds the output names and save flags for one NetInstance, which is fixed at construction
	/// and supplies the analysis result, the network layers, the target datasource and the progress
	/// event.
	/// </summary>
	class AnalystResultOutput
	{
        /// <summary>
        /// 点要素结果输出数据集名称
        /// </summary>
        private string m_nodeDtName;
        /// <summary>
        /// 弧段要素结果输出数据集名称
        /// </summary>
        private string m_edgeDtName;
        /// <summary>
        /// 站点信息结果输出数据集名称
        /// </summary>
        private string m_stopInfoDtName;
        /// <summary>
        /// 网络分析实例对象
        /// </summary>
        private NetInstance m_netInstance;

        /// <summary>
        /// 是否需要输出点要素记录集
        /// </summary>
        private bool m_saveNodeDataset;

        /// <summary>
        /// 是否需要输出弧段要素记录集
        /// </summary>
        private bool m_saveEdgeDataset;

        /// <summary>
        /// 是否需要输出站点信息记录集
        /// </summary>
        private bool m_saveStopInfoDataset;
        /// <summary>
        /// Success flag shared by the two SaveEdgeDataset overloads: the public one sets it to true
        /// before calling the private writer, the writer clears it on cancel or exception, and the
        /// public one then returns it.
        /// </summary>
        private bool m_edgeSaved;

		#region 属性列表
        /// <summary>
        /// 点要素结果的输出数据集名称
        /// </summary>
        public string NodeDtName
        {
            get { return m_nodeDtName; }
            set { m_nodeDtName = value; }
        }

        /// <summary>
        /// 弧段要素结果的输出数据集名称
        /// </summary> 
        public string EdgeDtName
        {
            get { return m_edgeDtName; }
            set { m_edgeDtName = value; }
        }

        /// <summary>
        /// Output name for stop information results; like the other names it starts as an empty
        /// string.
        /// </summary>
        public string StopInfoDtName
        {
            get { return m_stopInfoDtName; }
            set { m_stopInfoDtName = value; }
        }

        /// <summary>
        /// 是否需要输出点要素记录集
        /// </summary>
        public bool NeedSaveNodeDataset
        {
            get { return m_saveNodeDataset; }
            set { m_saveNodeDataset = value; }
        }

        /// <summary>
        /// 是否需要输出弧段要素记录集
        /// </summary> 
        public bool NeedSaveEdgeDataset
        {
            get { return m_saveEdgeDataset; }
            set { m_saveEdgeDataset = value; }
        }

        public bool NeedSaveStopInfoDataset
        {
            get { return m_saveStopInfoDataset; }
            set { m_saveStopInfoDataset = value; }
        }
		#endregion

        /// <summary>
        /// 网络分析结果集输出类构造函数
        /// </summary>
        /// <param name="netInstance"></param>
        public AnalystResultOutput(NetInstance netInstance)
        {
            // Names start empty and flags false, so SaveNodeDataset and SaveEdgeDataset write
            // nothing until the caller sets both the name and the matching flag.
            m_nodeDtName = string.Empty;
            m_edgeDtName = string.Empty;
            m_stopInfoDtName = string.Empty;
            m_saveNodeDataset = false;
            m_saveEdgeDataset = false;
            m_saveStopInfoDataset = false;

            // Every save method dereferences this instance without a null check to reach the
            // result, layers and datasource.
            m_netInstance = netInstance;
        }

        /// <summary>
        /// 保存结果记录集
        /// </summary>
        /// <param name="elements">保存结果的NetElementCollection的集合</param>
        /// <param name="datasource">保存结果的数据源</param>
        /// <param name="datasetName">结果数据集名称</param>
        /// <returns>返回参数，是否成功保存数据集</returns>
        public bool SaveResultDataset(NetElementCollection elements, Datasource datasource, string datasetName)
        {
            // Nothing below assigns bRes again, so the method returns true for an empty
            // collection, for a null datasource and after a caught exception alike.
            bool bRes = true;
            try
            {
                // With no elements or no datasource nothing is created and the method goes
                // straight to its return.
                if (elements.Count > 0 && datasource != null)
                {
                    // Up to four result datasets and recordsets, one per result kind; each stays
                    // null unless an element of that kind appears in the collection.
                    DatasetVector vectorTmp = null;
                    Recordset recordsetTmp = null;
                    DatasetVector resultPointDt = null;
                    DatasetVector resultLineDt = null;
                    DatasetVector resultRouteDt = null;
                    DatasetVector resultRegionDt = null;
                    Recordset resultPointRec = null;
                    Recordset resultLineRec = null;
                    Recordset resultRouteRec = null;
                    Recordset resultRegionRec = null;
                    // First pass creates the output datasets lazily, so a collection with two
                    // ResultLine elements and one ResultPoint element yields exactly one line
                    // dataset and one point dataset.
                    foreach (NetElement element in elements)
                    {
                        // The temporary dataset is looked up only once, from the first element
                        // that has a Parent, using the parent's element type; its recordset is the
                        // source for every copy below.
                        if (vectorTmp == null && element.Parent != null)
                        {
                            vectorTmp = m_netInstance.GetTempDataset(element.Parent.ElementType);
                            if (vectorTmp != null)
                            {
                                recordsetTmp = vectorTmp.GetRecordset(false, CursorType.Dynamic);
                            }
                        }
                        if (element.ElementType == ElementType.ResultPoint && resultPointDt == null)
                        {
                            DatasetVectorInfo vectorInfo = new DatasetVectorInfo();
                            // Each kind asks the datasource for an available name derived from the
                            // same datasetName.
                            vectorInfo.Name = datasource.Datasets.GetAvailableDatasetName(datasetName);
                            vectorInfo.Type = DatasetType.Point;
                            resultPointDt = datasource.Datasets.Create(vectorInfo);
                            // The output takes the projection of the network layer's dataset so
                            // its geometry lines up with the network.
                            resultPointDt.PrjCoordSys = m_netInstance.NetLayer.Layer.Dataset.PrjCoordSys;
                            // ID, Name and Cost match the fields read from the temporary recordset
                            // in the copy loop; the same three fields are added for every kind.
                            resultPointDt.FieldInfos.Add(new FieldInfo("ID", FieldType.Int32));
                            resultPointDt.FieldInfos.Add(new FieldInfo("Name", FieldType.Text));
                            resultPointDt.FieldInfos.Add(new FieldInfo("Cost", FieldType.Double));
                            // GetRecordset(true, ...) opens an empty recordset for appending; the
                            // batch is sized to the temporary recordset's row count, the most rows
                            // any one kind can receive, and stays open until Batch.Update after
                            // the copy.
                            resultPointRec = resultPointDt.GetRecordset(true, CursorType.Static);
                            resultPointRec.Batch.MaxRecordCount = recordsetTmp.RecordCount;
                            resultPointRec.Batch.Begin();
                        }
                        else if (element.ElementType == ElementType.ResultLine && resultLineDt == null)
                        {
                            DatasetVectorInfo vectorInfo = new DatasetVectorInfo();
                            vectorInfo.Name = datasource.Datasets.GetAvailableDatasetName(datasetName);
                            vectorInfo.Type = DatasetType.Line;
                            resultLineDt = datasource.Datasets.Create(vectorInfo);
                            resultLineDt.PrjCoordSys = m_netInstance.NetLayer.Layer.Dataset.PrjCoordSys;
                            resultLineDt.FieldInfos.Add(new FieldInfo("ID", FieldType.Int32));
                            resultLineDt.FieldInfos.Add(new FieldInfo("Name", FieldType.Text));
                            resultLineDt.FieldInfos.Add(new FieldInfo("Cost", FieldType.Double));
                            resultLineRec = resultLineDt.GetRecordset(true, CursorType.Static);
                            resultLineRec.Batch.MaxRecordCount = recordsetTmp.RecordCount;
                            resultLineRec.Batch.Begin();
                        }
                        else if (element.ElementType == ElementType.ResultRoute && resultRouteDt == null)
                        {
                            DatasetVectorInfo vectorInfo = new DatasetVectorInfo();
                            vectorInfo.Name = datasource.Datasets.GetAvailableDatasetName(datasetName);
                            // Routes use LineM, a line type carrying measure values, unlike the
                            // plain Line used for ResultLine.
                            vectorInfo.Type = DatasetType.LineM;
                            resultRouteDt = datasource.Datasets.Create(vectorInfo);
                            resultRouteDt.PrjCoordSys = m_netInstance.NetLayer.Layer.Dataset.PrjCoordSys;
                            resultRouteDt.FieldInfos.Add(new FieldInfo("ID", FieldType.Int32));
                            resultRouteDt.FieldInfos.Add(new FieldInfo("Name", FieldType.Text));
                            resultRouteDt.FieldInfos.Add(new FieldInfo("Cost", FieldType.Double));
                            resultRouteRec = resultRouteDt.GetRecordset(true, CursorType.Static);
                            resultRouteRec.Batch.MaxRecordCount = recordsetTmp.RecordCount;
                            resultRouteRec.Batch.Begin();
                        }
                        else if (element.ElementType == ElementType.ResultRegion && resultRegionDt == null)
                        {
                            DatasetVectorInfo vectorInfo = new DatasetVectorInfo();
                            vectorInfo.Name = datasource.Datasets.GetAvailableDatasetName(datasetName);
                            vectorInfo.Type = DatasetType.Region;
                            resultRegionDt = datasource.Datasets.Create(vectorInfo);
                            resultRegionDt.PrjCoordSys = m_netInstance.NetLayer.Layer.Dataset.PrjCoordSys;
                            resultRegionDt.FieldInfos.Add(new FieldInfo("ID", FieldType.Int32));
                            resultRegionDt.FieldInfos.Add(new FieldInfo("Name", FieldType.Text));
                            resultRegionDt.FieldInfos.Add(new FieldInfo("Cost", FieldType.Double));
                            resultRegionRec = resultRegionDt.GetRecordset(true, CursorType.Static);
                            resultRegionRec.Batch.MaxRecordCount = recordsetTmp.RecordCount;
                            resultRegionRec.Batch.Begin();
                        }
                    }


                    // The temporary recordset is rescanned once per distinct element kind; a row
                    // is copied only when its Type text matches the current element's kind.
                    List<ElementType> handledTypes = new List<ElementType>();
                    foreach (NetElement element in elements)
                    {
                        // Each kind triggers only one scan: for elements of kinds Point, Point,
                        // Line the temporary recordset is scanned twice, not three times.
                        if (handledTypes.Contains(element.ElementType))
                        {
                            continue;
                        }
                        handledTypes.Add(element.ElementType);
                        // Rewinds before each scan, since the previous scan left the cursor at
                        // EOF.
                        recordsetTmp.MoveFirst();
                        while (!recordsetTmp.IsEOF)
                        {
                            // Attributes are read for every row, including rows the current scan
                            // will not copy.
                            Dictionary<string, object> attributes = new Dictionary<string, object>();
                            attributes.Add("ID", recordsetTmp.GetInt32("ID"));
                            attributes.Add("Name", recordsetTmp.GetString("Name"));
                            attributes.Add("Cost", recordsetTmp.GetDouble("Cost"));
                            // A row is copied only if its Type text equals the enum name of its
                            // kind, that kind's output recordset exists, and the scan is for that
                            // kind; a row typed ResultLine is written during the ResultLine scan
                            // only.
                            if (recordsetTmp.GetString("Type") == ElementType.ResultPoint.ToString()
                                && resultPointRec!=null && element.ElementType == ElementType.ResultPoint)
                            {
                                resultPointRec.AddNew(recordsetTmp.GetGeometry(), attributes);
                            }
                            else if (recordsetTmp.GetString("Type") == ElementType.ResultLine.ToString()
                                && resultLineRec != null && element.ElementType == ElementType.ResultLine)
                            {
                                resultLineRec.AddNew(recordsetTmp.GetGeometry(), attributes);
                            }
                            else if (recordsetTmp.GetString("Type") == ElementType.ResultRoute.ToString()
                                && resultRouteRec != null && element.ElementType == ElementType.ResultRoute)
                            {
                                resultRouteRec.AddNew(recordsetTmp.GetGeometry(), attributes);
                            }
                            else if (recordsetTmp.GetString("Type") == ElementType.ResultRegion.ToString()
                                && resultRegionRec != null && element.ElementType == ElementType.ResultRegion)
                            {
                                resultRegionRec.AddNew(recordsetTmp.GetGeometry(), attributes);
                            }
                            recordsetTmp.MoveNext();
                        }
                    }

                    // Commits each open batch and recomputes the dataset's bounds so the new
                    // features report their extent.
                    if (resultPointRec != null)
                    {
                        resultPointRec.Batch.Update();
                        resultPointDt.ComputeBounds();
                    }
                    if (resultLineRec != null)
                    {
                        resultLineRec.Batch.Update();
                        resultLineDt.ComputeBounds();
                    }
                    if (resultRouteRec != null)
                    {
                        resultRouteRec.Batch.Update();
                        resultRouteDt.ComputeBounds();
                    }
                    if (resultRegionRec != null)
                    {
                        resultRegionRec.Batch.Update();
                        resultRegionDt.ComputeBounds();
                    }
                    // Releases the four output recordsets and the temporary one; kinds that never
                    // appeared are still null at this point.
                    CommonToolkit.ReleaseRecordset(ref resultLineRec);
                    CommonToolkit.ReleaseRecordset(ref resultPointRec);
                    CommonToolkit.ReleaseRecordset(ref resultRouteRec);
                    CommonToolkit.ReleaseRecordset(ref resultRegionRec);
                    CommonToolkit.ReleaseRecordset(ref recordsetTmp);

                }
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is written to the application output; datasets already
                // created by this call stay in the datasource.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bRes;
        }

        /// <summary>
        /// 保存弧段要素集
        /// </summary>
        /// <returns></returns>
        public bool SaveEdgeDataset()
        {
            // Also true when the name is empty or the flag is off, in which case nothing is
            // written.
            bool bRes = true;
            try
            {
                if (!m_edgeDtName.Equals(string.Empty) && m_saveEdgeDataset)
                {
                    int[][] edgeIDs = null;
                    // Service-area results are cast to TransportationAnalystResult to read the
                    // same Edges shape: one int array of edge IDs per route or service area.
                    if (m_netInstance.InstanceType == InstanceType.FindServiceArea)
                    {
                        edgeIDs = ((TransportationAnalystResult)m_netInstance.Result.ServiceAreaResult).Edges;
                    }
                    else
                    {
                        edgeIDs = m_netInstance.Result.TransportationAnalystResult.Edges;
                    }
                    // Set before the call because the private overload only ever clears
                    // m_edgeSaved, so its value afterwards reports cancellation or failure.
                    m_edgeSaved = true;
                    SaveEdgeDataset(edgeIDs);
                    bRes = m_edgeSaved;
 
                }
            }
            catch (System.Exception ex)
            {
                // Unlike SaveNodeDataset, an exception here also makes the method return false.
                bRes = false;
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bRes;
        }

        /// <summary>
        /// 保存结点要素集
        /// </summary>
        /// <returns></returns>
        public bool SaveNodeDataset()
        {
            // An empty name or cleared flag returns true without work, a cancel returns false
            // directly, and an exception is logged while bRes stays true.
            bool bRes = true;
            try
            {
                if (!m_nodeDtName.Equals(string.Empty) && m_saveNodeDataset)
                {
                    // Output goes to the network environment's target datasource, which is also
                    // where a cancelled dataset is deleted.
                    Datasource datasource = m_netInstance.NetLayer.NetEnvironment.TargetDatasource;
                    int[][] nodeIDs = null;
                    if (m_netInstance.InstanceType == InstanceType.FindServiceArea)
                    {
                        nodeIDs = ((TransportationAnalystResult)m_netInstance.Result.ServiceAreaResult).Nodes;
                    }
                    else
                    {
                        nodeIDs = m_netInstance.Result.TransportationAnalystResult.Nodes;
                    }
                    // The dataset is created before nodeIDs is checked; when nodeIDs is null it is
                    // left empty.
                    DatasetVectorInfo vectorInfo = new DatasetVectorInfo(datasource.Datasets.GetAvailableDatasetName(m_nodeDtName), DatasetType.Point);
                    DatasetVector vectorDest = datasource.Datasets.Create(vectorInfo);
                    if (vectorDest != null && nodeIDs != null)
                    {
                        UI.CommonToolkit.InvokeRefreshWorkspaceTree(vectorDest.Datasource);
                        vectorDest.FieldInfos.Add(new FieldInfo("NodeID", FieldType.Int32));
                        // RouteID is added only for analyses other than service areas, where each
                        // inner array of nodeIDs belongs to one route.
                        if (m_netInstance.InstanceType != InstanceType.FindServiceArea)
                        {
                            vectorDest.FieldInfos.Add(new FieldInfo("RouteID", FieldType.Int32));
                        }
                        // Node geometries come from the network form's node layer, not the edge
                        // layer used by SaveEdgeDataset.
                        Layer nodeLayer = m_netInstance.NetLayer.NetForm.GetNodeLayer<Layer>();
                        Recordset recordsetSrc = (nodeLayer.Dataset as DatasetVector).GetRecordset(false, CursorType.Dynamic);
                        Recordset recordsetDest = vectorDest.GetRecordset(true, CursorType.Static);
                        if (recordsetSrc != null && recordsetDest != null)
                        {
                            recordsetDest.MoveFirst();
                            recordsetDest.Batch.Begin();

                            int nProgress = 0;
                            int nCurrentCount = 0;

                            // nTotalCount covers both passes, every source node row plus every
                            // result node ID, while nSumCount keeps only the result IDs shown in
                            // the progress text.
                            int nTotalCount = 0;
                            for (int i = 0; i < nodeIDs.Length; i++)
                            {
                                nTotalCount += nodeIDs[i].Length;
                            }

                            int nSumCount = nTotalCount;
                            nTotalCount += recordsetSrc.RecordCount;
                            // This save moves overall progress by at most 15 points above
                            // ProgressPercent. Example: routes with 4, 5 and 6 nodes give
                            // nSumCount 15; with 85 source rows nTotalCount is 100, so after 50
                            // rows nProgress is ProgressPercent + 15*50/100 = ProgressPercent + 7
                            // and the text reads (7/15).
                            int nPercent = 15;
                            // Caches keyed by SMNODEID let the second pass find any node without
                            // querying the layer again.
                            Dictionary<int, Geometry> geometryCache = new Dictionary<int, Geometry>();
                            Dictionary<int, Dictionary<string, object>> attributeCache = new Dictionary<int, Dictionary<string, object>>();
                            recordsetSrc.MoveFirst();
                            while (!recordsetSrc.IsEOF)
                            {
                                nCurrentCount++;
                                Dictionary<string, object> attributes = new Dictionary<string, object>();
                                int nID = recordsetSrc.GetInt32("SMNODEID");
                                Geometry geometry = recordsetSrc.GetGeometry();
                                // If SMNODEID repeats, the first row's geometry and attributes are
                                // kept.
                                if (geometryCache.ContainsKey(nID) == false)
                                {
                                    geometryCache.Add(nID, geometry);
                                }

                                attributes.Add("NodeID", nID);
                                if (attributeCache.ContainsKey(nID) == false)
                                {
                                    attributeCache.Add(nID, attributes);
                                }

                                // Integer arithmetic; inside the loop nTotalCount is at least
                                // nCurrentCount, so the divisor is never zero.
                                nProgress = nPercent * nCurrentCount / nTotalCount;
                                nProgress = m_netInstance.ProgressPercent + nProgress;

                                #region 为处理进度条
                                // Scales the combined count back to the result-ID range, so the
                                // shown counter reaches nSumCount only when both passes finish.
                                int previousProgress = nCurrentCount * nSumCount / nTotalCount;
                                string progressInfo = "(" + previousProgress + "/" + nSumCount + ")";
                                SteppedEventArgs sFindEventArgs = new SteppedEventArgs(nProgress, new TimeSpan(0, 0, 0, 0, 0), Properties.NetworkAnalystResources.String_Control_SaveNodeInfo + m_nodeDtName,
                                    Properties.NetworkAnalystResources.String_Control_SaveNodeInfo.Replace(":", "...") + progressInfo, "");
                                m_netInstance.OnStepped(this, sFindEventArgs);
                                // A cancel from the OnStepped handler deletes the partly filled
                                // dataset, releases both recordsets and returns false.
                                if (sFindEventArgs.Cancel)
                                {
                                    datasource.Datasets.Delete(vectorDest.Name);
                                    CommonToolkit.ReleaseRecordset(ref recordsetSrc);
                                    CommonToolkit.ReleaseRecordset(ref recordsetDest);
                                    return false;
                                }
                                #endregion
                                recordsetSrc.MoveNext();
                            }

                            // Source rows are no longer needed; the geometry and attribute objects
                            // kept in the caches are what the second pass writes.
                            CommonToolkit.ReleaseRecordset(ref recordsetSrc);

                            // Second pass writes one record per listed node ID in route order; an
                            // ID listed under two routes is written twice, once per route.
                            for (int i = 0; i < nodeIDs.Length; i++)
                            {
                                for (int j = 0; j < nodeIDs[i].Length; j++)
                                {
                                    nCurrentCount++;
                                    // Every listed ID must have been read from the node layer; an
                                    // unknown ID throws from the dictionary lookup and lands in
                                    // the catch below.
                                    recordsetDest.AddNew(geometryCache[nodeIDs[i][j]], attributeCache[nodeIDs[i][j]]);
                                    
                                    if (m_netInstance.InstanceType != InstanceType.FindServiceArea)
                                    {
                                        // Route i of the result supplies the RouteID for the nodes
                                        // in nodeIDs[i], so the two arrays are taken to be in the
                                        // same order.
                                        int nID = m_netInstance.Result.TransportationAnalystResult.Routes[i].ID;
                                        recordsetDest.SetInt32("RouteID", nID);
                                    }
                                    nProgress = nPercent * nCurrentCount / nTotalCount;
                                    nProgress = m_netInstance.ProgressPercent + nProgress;
                                    #region 为处理进度条
                                    int previousProgress = nCurrentCount*nSumCount/nTotalCount;
                                    string progressInfo = "(" + previousProgress + "/" + nSumCount + ")";
                                    SteppedEventArgs sFindEventArgs = new SteppedEventArgs(nProgress, new TimeSpan(0, 0, 0, 0, 0), Properties.NetworkAnalystResources.String_Control_SaveNodeInfo + m_nodeDtName,
                                        Properties.NetworkAnalystResources.String_Control_SaveNodeInfo.Replace(":", "...") + progressInfo, "");
                                    m_netInstance.OnStepped(this, sFindEventArgs);
                                    if (sFindEventArgs.Cancel)
                                    {
                                        datasource.Datasets.Delete(vectorDest.Name);
                                        CommonToolkit.ReleaseRecordset(ref recordsetDest);
                                        return false;
                                    }

                                    // ProgressPercent is advanced only after the final item, so
                                    // every step above is measured from the same base and the next
                                    // save continues from where this one ended.
                                    if (nCurrentCount == nTotalCount)
                                    {
                                        m_netInstance.ProgressPercent = nProgress;
                                    }
                                    #endregion
                                }
                            }


                            recordsetDest.Batch.Update();
                            CommonToolkit.ReleaseRecordset(ref recordsetDest);
                        }
                        // Bounds are computed even when a recordset could not be opened.
                        vectorDest.ComputeBounds();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bRes;
        }

        /// <summary>
        /// 保存弧段要素集
        /// </summary>
        /// <param name="edgeIDs">各路由经过的弧段ID</param>
        private void SaveEdgeDataset(int[][] edgeIDs)
        {
            try
            {
                // Uses the same target datasource as SaveNodeDataset.
                Datasource datasource = m_netInstance.NetLayer.NetEnvironment.TargetDatasource;

                DatasetVectorInfo vectorInfo = new DatasetVectorInfo(datasource.Datasets.GetAvailableDatasetName(m_edgeDtName), DatasetType.Line);
                DatasetVector vector = datasource.Datasets.Create(vectorInfo);
                UI.CommonToolkit.InvokeRefreshWorkspaceTree(datasource);
                if (vector != null && edgeIDs != null)
                {
                    vector.FieldInfos.Add(new FieldInfo("EdgeID", FieldType.Int32));
                    if (m_netInstance.InstanceType != InstanceType.FindServiceArea)
                    {
                        vector.FieldInfos.Add(new FieldInfo("RouteID", FieldType.Int32));
                    }
                    // Edge geometries come from the network layer's own dataset and are keyed by
                    // SMEDGEID.
                    Layer layer = m_netInstance.NetLayer.Layer;
                    Recordset srcRecordset = (layer.Dataset as DatasetVector).GetRecordset(false, CursorType.Dynamic);
                    Recordset vecRecordset = vector.GetRecordset(true, CursorType.Static);
                    if (srcRecordset != null && vecRecordset != null)
                    {
                        vecRecordset.MoveFirst();
                        vecRecordset.Batch.Begin();

                        int nProgress = 0;
                        int nCurrentCount = 0;

                        int nTotalCount = 0;
                        for (int i = 0; i < edgeIDs.Length; i++)
                        {
                            nTotalCount += edgeIDs[i].Length;
                        }

                        int nSumCount = nTotalCount;
                        nTotalCount += srcRecordset.RecordCount;
                        int nPercent = 15;
                        Dictionary<int, Geometry> geometryCache = new Dictionary<int, Geometry>();
                        Dictionary<int, Dictionary<string, object>> attributeCache = new Dictionary<int, Dictionary<string, object>>();
                        srcRecordset.MoveFirst();
                        while (!srcRecordset.IsEOF)
                        {
                            nCurrentCount++;
                            Dictionary<string, object> attributes = new Dictionary<string, object>();
                            int nID = srcRecordset.GetInt32("SMEDGEID");
                            Geometry geometry = srcRecordset.GetGeometry();
                            
                                // Unlike the node save, these Add calls take SMEDGEID as unique; a
                                // repeat throws, and the catch clears m_edgeSaved so the public
                                // overload returns false.
                                geometryCache.Add(nID, geometry);
                            
                            attributes.Add("EdgeID", nID);
                                attributeCache.Add(nID, attributes);
                            

                            // Same 15-point progress scheme as SaveNodeDataset, with nTotalCount
                            // covering source rows plus listed edge IDs.
                            nProgress = nPercent * nCurrentCount / nTotalCount;
                            nProgress = m_netInstance.ProgressPercent + nProgress;

                            #region 为处理进度条
                            int previousProgress = nCurrentCount * nSumCount / nTotalCount;
                            string progressInfo = "(" + previousProgress + "/" + nSumCount + ")";
                            SteppedEventArgs sFindEventArgs = new SteppedEventArgs(nProgress, new TimeSpan(0, 0, 0, 0, 0), Properties.NetworkAnalystResources.String_Control_SaveEdgeInfo + m_edgeDtName,
                                Properties.NetworkAnalystResources.String_Control_SaveEdgeInfo.Replace(":", "...") + progressInfo, "");
                            m_netInstance.OnStepped(this, sFindEventArgs);
                            // Cancelling clears the success flag before deleting the partial
                            // dataset, so the public overload reports false.
                            if (sFindEventArgs.Cancel)
                            {
                                m_edgeSaved = false;
                                datasource.Datasets.Delete(vector.Name);
                                CommonToolkit.ReleaseRecordset(ref srcRecordset);
                                CommonToolkit.ReleaseRecordset(ref vecRecordset);
                                  return;
                            }
                            #endregion
                            srcRecordset.MoveNext();
                        }

                        CommonToolkit.ReleaseRecordset(ref srcRecordset);

                        for (int i = 0; i < edgeIDs.Length; i++)
                        {
                            for (int j = 0; j < edgeIDs[i].Length; j++)
                            {
                                nCurrentCount++;
                                // IDs missing from the layer are skipped without a record but
                                // still advance the count, so the final progress step is still
                                // reached.
                                if (geometryCache.ContainsKey(edgeIDs[i][j]))
                                {
                                    vecRecordset.AddNew(geometryCache[edgeIDs[i][j]], attributeCache[edgeIDs[i][j]]);
                                    
                                    if (m_netInstance.InstanceType != InstanceType.FindServiceArea)
                                    {
                                        // RouteID comes from the route at the same outer index i
                                        // as this edge list.
                                        int nID = m_netInstance.Result.TransportationAnalystResult.Routes[i].ID;
                                        vecRecordset.SetInt32("RouteID", nID);
                                    }
                                }
                                nProgress = nPercent * nCurrentCount / nTotalCount;
                                nProgress = m_netInstance.ProgressPercent + nProgress;
                                #region 为处理进度条
                                int previousProgress = nCurrentCount * nSumCount / nTotalCount;
                                string progressInfo = "(" + previousProgress + "/" + nSumCount + ")";
                                SteppedEventArgs sFindEventArgs = new SteppedEventArgs(nProgress, new TimeSpan(0, 0, 0, 0, 0), Properties.NetworkAnalystResources.String_Control_SaveEdgeInfo + m_edgeDtName,
                                    Properties.NetworkAnalystResources.String_Control_SaveEdgeInfo.Replace(":", "...") + progressInfo, "");
                                m_netInstance.OnStepped(this, sFindEventArgs);
                                if (sFindEventArgs.Cancel)
                                {
                                    m_edgeSaved = false;
                                    datasource.Datasets.Delete(vector.Name);
                                    CommonToolkit.ReleaseRecordset(ref srcRecordset);
                                    CommonToolkit.ReleaseRecordset(ref vecRecordset);
                                    return;
                                }
                                // As in the node save, ProgressPercent is carried forward only at
                                // the last item.
                                if (nCurrentCount == nTotalCount)
                                {
                                    m_netInstance.ProgressPercent = nProgress;
                                }
                                #endregion
                            }
                        }
                        


                        vecRecordset.Batch.Update();
                        CommonToolkit.ReleaseRecordset(ref srcRecordset);
                        CommonToolkit.ReleaseRecordset(ref vecRecordset);
                    }
                    vector.ComputeBounds();
                }
            }
            catch (System.Exception ex)
            {
                // Any failure, a duplicate edge ID included, marks the save as unsuccessful for
                // the public overload.
                m_edgeSaved = false;
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
	}
}
