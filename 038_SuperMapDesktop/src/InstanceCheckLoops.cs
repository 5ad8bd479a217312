/*
 * Runs a loop check on the facility network and collects the edges that form loops. It can draw
 * those edges as a result layer or copy the matching records into a new line dataset. Run is the
 * interactive path: it loads the model, clears the result tree, calls CheckLoops, and adds the
 * returned edges to the result tree and temporary dataset. DoExcute, GetIDs and SaveResultDataset
 * form a stepped path. They share the m_percent progress counter, and each raises OnStepped and
 * advances it. GetIDs and SaveResultDataset both turn an edge ID array into "in" filters of at
 * most 1000 IDs each, which they run against the network layer's dataset.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.UI;
using SuperMap.Realspace;
using FacilityAnalystNetwork = SuperMap.Analyst.NetworkAnalyst.FacilityAnalystNetwork;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Analyst.NetworkAnalyst;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 检查回路分析类
    /// </summary>
    /// <remarks>
    /// 检查回路分析是对于网络中的上下游关系不明确的网络（包含上下游拓扑），可以通过检查回路分析，<br/>
    /// 来判断网络中是否存在环，如果存在的话，将对网络分析产生很大的问题，如模型计算以及管线爆管分析的混乱。
    /// <br/>
    /// 进行检查回路分析之前需要进行模型计算，并且已经确认在设施网络分析设置对话框中设置了上游节点字段和下游节点字段。<br/>
    /// </remarks>
    internal class InstanceCheckLoops : NetInstance
    {

        /// <summary>
        /// Identifies this instance as a loop check; the constructor uses it to fetch the style
        /// registered for this type.
        /// </summary>
        public override InstanceType InstanceType
        {
            get
            {
                return InstanceType.CheckLoops;
            }
        }

        #region 构造函数

        /// <summary>
        /// Sets the display name, then builds m_style from the trace-element style the layer's
        /// style manager holds for CheckLoops; Run later reads ResultLineStyle from it.
        /// </summary>
        public InstanceCheckLoops(NetLayer netLayer)
            :base(netLayer)
        {
            m_name = NetworkAnalystResources.String_CheckLoops;
            m_style = new InstanceStyleTraceElement((this.NetLayer.InstanceStyleManager.GetStyle(this.InstanceType)) as InstanceStyleTraceElement);
        }

        #endregion

        /// <summary>
        /// 创建临时数据集和临时图层
        /// </summary>
        public override void CreateTempDatasets()
        {
            // Only the result dataset is prepared here; Run passes result edges to
            // AddRecordToTempDataset after a successful check.
            CreateResultDataset();
        }

        /// <summary>
        /// 执行检查回路分析
        /// </summary>
        public override NetAnalystResult Run(bool isTransprotation, bool isCustomInstance)
        {
            // The wait cursor is set inside the try and restored in finally, so it resets even if
            // loading or the check throws; Result is returned in every case.
            try
            {
                ((this.NetLayer.NetForm.Form as IFormMap).MapControl as System.Windows.Forms.Control).Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // If LoadModel returns false, nothing below runs and Result is returned unchanged.
                if (LoadModel(false, false,FunctionID.create201477))
                {
                    foreach (NetElement netElement in NetElements)
                    {
                        // Only the first ResultRoot element has its children cleared, so edges
                        // from a previous run leave the tree before the new check starts.
                        if (netElement.ElementType == ElementType.ResultRoot)
                        {
                            netElement.NetElements.Clear();
                            break;
                        }
                    }

                    // A fresh result object is assigned before CheckLoops, so a throwing check
                    // leaves an empty result rather than the previous run's edges.
                    Result.CustomFacilityAnalystResult = new CustomFacilityAnalystResult();
                    Result.CustomFacilityAnalystResult.Edges = FacilityAnalyst.CheckLoops();
                    // Listeners are notified once Edges is set but before the result node and
                    // temporary records are added below.
                    OnRunFinished(); 
                    
                    // A null array and an empty array are treated alike: no node is added, and the
                    // "result is null" message is written.
                    if (Result.CustomFacilityAnalystResult.Edges != null && Result.CustomFacilityAnalystResult.Edges.Length > 0)
                    {
                        // The result data node is looked up by its resource string name and
                        // emptied, so it holds exactly one ResultLine child after this block.
                        NetElement dataRootItem = NetElements[NetworkAnalystResources.String_ResultData];
                        dataRootItem.NetElements.Clear();
                        NetElement edgesElement = new NetElement(NetworkAnalystResources.String_ResultEdge, this);
                        edgesElement.ElementType = ElementType.ResultLine;
                        edgesElement.Parent = dataRootItem;
                        dataRootItem.NetElements.Add(edgesElement);
                        // The loop edges are written with the trace style's result line style,
                        // which is how they become visible on the map.
                        AddRecordToTempDataset(Result.CustomFacilityAnalystResult.Edges, ElementType.ResultLine, (m_style as InstanceStyleTraceElement).ResultLineStyle);
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_ResultIsNull);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                ((this.NetLayer.NetForm.Form as IFormMap).MapControl as System.Windows.Forms.Control).Cursor = System.Windows.Forms.Cursors.Default;
            }
            return Result;
        }

        /// <summary>
        /// Non-interactive variant of Run: it reports progress at the current m_percent, runs
        /// CheckLoops and returns the edge ID array without touching the result tree. On load
        /// failure or an exception, it returns the Edges of the freshly created result object, not
        /// those from an earlier run.
        /// </summary>
        public int[] DoExcute(bool isSaveResult)
        {
            Result.CustomFacilityAnalystResult = new CustomFacilityAnalystResult();
            try
            {
                if (LoadModel(false, false, FunctionID.create201477))
                { 
                    OnStepped(this, new SteppedEventArgs(m_percent, new TimeSpan(0, 0, 0, 0), NetworkAnalystResources.String_CheckLoops, NetworkAnalystResources.String_AnalystExcuting + NetworkAnalystResources.String_CheckLoops + "...", ""));
                    Result.CustomFacilityAnalystResult.Edges = FacilityAnalyst.CheckLoops();
                    if (isSaveResult)
                    {
                        // Progress shares: 20 here when the result will be saved, 50 otherwise.
                        // From a start of 0, 20 + 20 (GetIDs) + 60 (SaveResultDataset showing the
                        // result), 20 + 80, and 50 + 50 each sum to 100.
                        m_percent += 20;
                    }
                    else
                    {
                       m_percent += 50;
                    }    
                    OnRunFinished(); 
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers in this class, this one passes the whole exception
                // with the function ID.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.create201477);
            }
            return Result.CustomFacilityAnalystResult.Edges;
             
        }

        /// <summary>
        /// Maps edge IDs to the record IDs of matching records in the network layer's dataset and
        /// returns them in query order. An empty relatedIDs makes relatedIDs[countRelated - 1]
        /// throw; the exception is caught, so the method returns an empty list without advancing
        /// m_percent.
        /// </summary>
        internal List<int> GetIDs(int[] relatedIDs, bool isSaveResult)
        {
            List<int> relateds = new List<int>();
            try
            {              
                OnStepped(this, new SteppedEventArgs(m_percent, new TimeSpan(0, 0, 0, 0), NetworkAnalystResources.String_CheckLoops, NetworkAnalystResources.String_GenerateResulting, ""));     
                 #region 获取结果集ID数组
                DatasetVector datasetVector = this.NetLayer.Layer.Dataset as DatasetVector;
                string edgeIDField = this.NetLayer.NetEnvironment.EdgeIDField;
                StringBuilder idStrBuilder = new StringBuilder();               
                int countRelated = relatedIDs.Length;
                // This is simply the last array element; it closes the final "in" list of
                // whichever branch runs.
                int maxRelatedID = relatedIDs[countRelated - 1];
                // Arrays longer than 1000 are split into consecutive 1000-ID slices, each queried
                // separately, and the results are appended to one list.
                if (countRelated > 1000)
                { 
                    // Batch count is rounded up, e.g. 2500 IDs give 2 full batches plus 1 partial
                    // batch, so batchCount is 3.
                    int batchCount = countRelated / 1000;
                    if ((countRelated % 1000) != 0)
                    {
                        batchCount++;
                    }
                    for (int times = 1; times <= batchCount; times++)
                    {
                        idStrBuilder = new StringBuilder();
                        int index = (times - 1) * 1000;
                        // The bound stops one index before each slice's end, and the line after
                        // the loop appends that last ID without a trailing comma. With 2500 IDs,
                        // batch 1 appends indices 0–998 and then relatedIDs[999]. Batch 3 appends
                        // 2000–2498 and then maxRelatedID, i.e. index 2499, so every ID is listed
                        // once.
                        while (index < (times * 1000 - 2 >= countRelated - 1 ? countRelated - 1 : times * 1000 - 1))
                        {
                            if (index > countRelated - 1)
                            {
                                break;
                            }
                            idStrBuilder.Append(relatedIDs[index]);
                            idStrBuilder.Append(",");
                            index++;
                        }
                        idStrBuilder.Append(times * 1000 - 1 >= countRelated ? maxRelatedID : relatedIDs[times * 1000 - 1]);
                        // The filter has the form "<edge ID field> in (a,b,...)"; only the edge
                        // name field is requested, since GetID alone supplies what is kept.
                        string strFilter = String.Format("{0} in ({1})", edgeIDField, idStrBuilder.ToString());
                        QueryParameter queryParameter = new QueryParameter();
                        queryParameter.AttributeFilter = strFilter;
                        queryParameter.ResultFields =  new string[] { this.NetLayer.NetEnvironment.EdgeNameField };
                        Recordset existRecords = datasetVector.Query(queryParameter);
                              
                        if (existRecords != null && existRecords.RecordCount > 0)
                        {
                            existRecords.MoveFirst();
                            while (!existRecords.IsEOF)
                            {
                                // The list holds the record's own ID from GetID, not the edge ID
                                // field value passed in.
                                relateds.Add(existRecords.GetID());
                                existRecords.MoveNext();
                            }
                            CommonToolkit.ReleaseRecordset(ref existRecords);
                        }
                    }
                }
                else
                {
                    // Every ID gets a trailing comma, and the last one is appended again, so
                    // [5,8,9] yields "in (5,8,9,9)"; the repeat does not change which records an
                    // "in" filter matches.
                    for (int i = 0; i < countRelated; i++)
                    {
                        idStrBuilder.Append(relatedIDs[i]);
                        idStrBuilder.Append(",");
                    }
                    idStrBuilder.Append(maxRelatedID);
                        string strFilter = String.Format("{0} in ({1})", edgeIDField, idStrBuilder.ToString());
                        QueryParameter queryParameter = new QueryParameter();
                        queryParameter.AttributeFilter = strFilter;
                        queryParameter.ResultFields = new string[] { this.NetLayer.NetEnvironment.EdgeNameField }; 
                        Recordset existRecords = datasetVector.Query(queryParameter);
                       
                        if (existRecords != null && existRecords.RecordCount > 0)
                        {
                            relateds = new List<int>();
                            existRecords.MoveFirst();
                            while (!existRecords.IsEOF)
                            {
                                relateds.Add(existRecords.GetID());
                                existRecords.MoveNext();
                            }
                            CommonToolkit.ReleaseRecordset(ref existRecords);
                        }
                    
                }
                // Advances progress by the same share DoExcute uses for the same isSaveResult
                // value.
                if (isSaveResult)
                {
                    m_percent += 20;
                }
                else
                {
                    m_percent += 50;
                }            
                #endregion
            }
            catch (Exception ex)
            {               
                // On failure, the IDs gathered from earlier batches are still returned.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return relateds;
        }

        /// <summary>
        /// 将结果保存为数据集
        /// </summary>
        public DatasetVector SaveResultDataset(Datasource datasource, string datasetName, int[] relatedIDs, bool isShowResult)
        {
            // Creates a line dataset under a free name derived from datasetName, with the layer's
            // projection and ID and Name fields. It then copies the geometry of every record
            // matching relatedIDs, using the same 1000-ID batching as GetIDs. Returns the new
            // dataset, or null if progress listeners cancel.
            DatasetVector datasetResult = null;
            Recordset recordsetResult = null;
            bool isCancel = false;
            try
            {
                DatasetVectorInfo datasetInfo = new DatasetVectorInfo();
                datasetInfo.Name = datasource.Datasets.GetAvailableDatasetName(datasetName);
                datasetInfo.Type = DatasetType.Line;
                datasetResult = datasource.Datasets.Create(datasetInfo);
                datasetResult.PrjCoordSys = this.NetLayer.Layer.Dataset.PrjCoordSys;
                datasetResult.FieldInfos.Add(new FieldInfo("ID", FieldType.Int32));
                datasetResult.FieldInfos.Add(new FieldInfo("Name", FieldType.Text));
                recordsetResult = datasetResult.GetRecordset(true, CursorType.Dynamic);


                #region 获取结果集ID数组
                DatasetVector datasetVector = this.NetLayer.Layer.Dataset as DatasetVector;
                string edgeIDField = this.NetLayer.NetEnvironment.EdgeIDField;
                StringBuilder idStrBuilder = new StringBuilder();
                int index = 0;
                int currentPercent = 0;
                // Progress is m_percent plus weight × saved / relatedIDs.Length. For example, with
                // weight 60, m_percent 40 and 250 of 1000 saved, it is 40 + 15 = 55.
                int weight = isShowResult ? 60 : 80;
                int countRelated = relatedIDs.Length;
                int maxRelatedID = relatedIDs[countRelated - 1];
                if (countRelated > 1000)
                {
                    int batchCount = countRelated / 1000;
                    if ((countRelated % 1000) != 0)
                    {
                        batchCount++;
                    }
                    for (int times = 1; times <= batchCount; times++)
                    {
                        idStrBuilder = new StringBuilder();
                        int idIndex = (times - 1) * 1000;
                        while (idIndex < (times * 1000 - 2 >= countRelated-1 ? countRelated-1 : times * 1000 - 1))
                        {
                            if (idIndex > countRelated-1)
                            {
                                break;
                            }
                            idStrBuilder.Append(relatedIDs[idIndex]);
                            idStrBuilder.Append(",");
                            idIndex++;
                        }
                        idStrBuilder.Append(times * 1000 - 1 >= countRelated ? maxRelatedID : relatedIDs[times * 1000 - 1]);
                        string strFilter = String.Format("{0} in ({1})", edgeIDField, idStrBuilder.ToString());
                        QueryParameter queryParameter = new QueryParameter();
                        queryParameter.AttributeFilter = strFilter;
                        queryParameter.ResultFields = new string[] { this.NetLayer.NetEnvironment.EdgeNameField };
                        // Each batch's query recordset is disposed when the batch ends, whether it
                        // completes or is cancelled.
                        using (Recordset existRecords = datasetVector.Query(queryParameter))
                        {
                            if (existRecords != null && existRecords.RecordCount > 0)
                            {
                                // Each batch is written as one batch edit and committed with
                                // Update only if it finished without cancellation.
                                recordsetResult.Batch.Begin();
                                existRecords.MoveFirst();
                                while (!existRecords.IsEOF)
                                {
                                    Dictionary<string, object> values = new Dictionary<string, object>();
                                    values.Add("ID", existRecords.GetID());
                                    // Values are keyed "ID" and by the edge name field, taking the
                                    // record ID and the name read from the query.
                                    values.Add(this.NetLayer.NetEnvironment.EdgeNameField, existRecords.GetString(queryParameter.ResultFields[0]));
                                    Geometry geometry = existRecords.GetGeometry();
                                    recordsetResult.AddNew(geometry, values);
                                    // The geometry from the query is released right after AddNew
                                    // copies it into the result recordset.
                                    CommonToolkit.ReleaseGeometry(ref geometry);
                                    index++;
                                    currentPercent = (int)(weight * (double)index / relatedIDs.Length);
                                    currentPercent = m_percent + currentPercent;
                                    string info = "(" + index + "/" + relatedIDs.Length + ")";
                                    SteppedEventArgs arg = new SteppedEventArgs(currentPercent, new TimeSpan(0, 0, 0, 0), SuperMap.Desktop.Properties.NetworkAnalystResources.String_SaveResultToDataset,
                    NetworkAnalystResources.String_ResultSaving + datasetName + "..." + info, "");
                                    OnStepped(this, arg);
                                    // A listener sets Cancel on the event args. Saving stops at
                                    // once, the pending batch is not committed, and the dataset is
                                    // deleted further down.
                                    if (arg.Cancel)
                                    {
                                        isCancel = true;
                                        break;
                                    }
                                    else
                                    {
                                        // m_percent advances only when the count of saved records
                                        // equals the number of input IDs. If some IDs match no
                                        // record, the shared counter stays where it was.
                                        if (index == relatedIDs.Length)
                                        {
                                            m_percent = currentPercent;
                                        }
                                    }

                                    existRecords.MoveNext();
                                }
                                if (!isCancel)
                                {
                                    recordsetResult.Batch.Update();
                                }
                                else
                                {
                                    // Leaves the batch loop so no later batches are queried after
                                    // a cancel.
                                    break;
                                }
                            }

                        }
                    }
                }
                else
                {
                    for (int i = 0; i < countRelated; i++)
                    {
                        idStrBuilder.Append(relatedIDs[i]);
                        idStrBuilder.Append(",");
                    }
                    idStrBuilder.Append(maxRelatedID);
                    string strFilter = String.Format("{0} in ({1})", edgeIDField, idStrBuilder.ToString());
                    QueryParameter queryParameter = new QueryParameter();
                    queryParameter.AttributeFilter = strFilter;
                    queryParameter.ResultFields = new string[] { this.NetLayer.NetEnvironment.EdgeNameField };
                    using (Recordset existRecords = datasetVector.Query(queryParameter))
                    {
                        if (existRecords != null && existRecords.RecordCount > 0)
                        {
                            recordsetResult.Batch.Begin();
                            existRecords.MoveFirst();
                            while (!existRecords.IsEOF)
                            {
                                Dictionary<string, object> values = new Dictionary<string, object>();
                                values.Add("ID", existRecords.GetID());
                                values.Add(this.NetLayer.NetEnvironment.EdgeNameField, existRecords.GetString(queryParameter.ResultFields[0]));
                                Geometry geometry = existRecords.GetGeometry();
                                recordsetResult.AddNew(geometry, values);
                                CommonToolkit.ReleaseGeometry(ref geometry);
                                index++;
                                currentPercent = (int)(weight * (double)index / relatedIDs.Length);
                                currentPercent = m_percent + currentPercent;
                                string info = "(" + index + "/" + relatedIDs.Length + ")";
                                SteppedEventArgs arg = new SteppedEventArgs(currentPercent, new TimeSpan(0, 0, 0, 0), SuperMap.Desktop.Properties.NetworkAnalystResources.String_SaveResultToDataset,
                NetworkAnalystResources.String_ResultSaving + datasetName + "..." + info, "");
                                OnStepped(this, arg);
                                if (arg.Cancel)
                                {
                                    isCancel = true;
                                    break;
                                }
                                else
                                {
                                    if (index == relatedIDs.Length)
                                    {
                                        m_percent = currentPercent;
                                    }
                                }
                                existRecords.MoveNext();
                            }
                            if (!isCancel)
                            {
                                // In the single-query branch, Update runs only when the result
                                // recordset reports records.
                                if (recordsetResult != null && recordsetResult.RecordCount > 0)
                                {
                                    recordsetResult.Batch.Update();
                                }
                            }
                        }

                    }
                }
                // On cancel, the new dataset is removed by name from its datasource and null is
                // returned, so no partial output remains.
                if (isCancel && datasetResult != null)
                {
                    datasetResult.Datasource.Datasets.Delete(datasetResult.Name);
                    datasetResult = null;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // On an exception, the trace is written and the dataset as created so far is still
                // returned; it is not deleted.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (recordsetResult != null)
                {
                    // The result recordset is released in every case, including cancel and
                    // exception.
                    CommonToolkit.ReleaseRecordset(ref recordsetResult);
                }
            }
            return datasetResult;
        }
       
        /// <summary>
        /// Returns false with a message when the network environment's direction field is blank or
        /// whitespace; no other setting is checked here.
        /// </summary>
        public override bool Check() 
        {
            if (string.IsNullOrWhiteSpace(this.NetLayer.NetEnvironment.DirectionField))
            {
                m_message = NetworkAnalystResources.String_NoDirectionField;
                return false;
            }
            return true;
        }
    }
}
