/*
 * Runs one trace analysis on a network layer and manages the temporary datasets and styles it
 * uses. Check verifies that a direction field exists and that each top-level begin stop or begin
 * edge group holds at least one child. Run then loads the model, clears the old result and
 * collects the starting IDs from those children. It calls the FacilityAnalyst method chosen by
 * trace type and factor type, and writes the returned edges and nodes into result elements and
 * temporary datasets. CreateTempDatasets and OnStyleChanged prepare and restyle the temporary
 * datasets keyed by element type, and the two SaveResultDataset overloads export result elements.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    partial class InstanceTraceSingle
    {
        /// <summary>
        /// 重写基类方法，执行追踪分析。
        /// </summary>
        /// <returns>追踪分析执行后的结果</returns>
        public override NetAnalystResult Run(bool isTransprotation, bool isCustomInstance)
        {
            // Any exception escaping the inner steps is written to the output window. The finally
            // block restores the map cursor, and the method still returns Result, whose content
            // depends on how far the run got.
            try
            {
                // Start time, used for the elapsed seconds in the success message.
                DateTime startTime = DateTime.Now;

                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.TraceAnalyst);
                ((this.NetLayer.NetForm.Form as IFormMap).MapControl as System.Windows.Forms.Control).Cursor = Cursors.WaitCursor;

                // When the model fails to load, nothing else runs and Result is returned as it
                // stands.
                if (LoadModel(false, false, FunctionID.TraceLoadModel))
                {
                    // Removes the previous run's result geometry and child elements from the first
                    // ResultRoot element, so the new result is not drawn over the old one.
                    foreach (NetElement element in NetElements)
                    {
                        if (element.ElementType == ElementType.ResultRoot)
                        {
                            RemoveGeometry(element);
                            element.NetElements.Clear();
                            break;
                        }
                    }

                    TraceAnalystParameter parameter = this.Parameter.TraceAnalystParameter;
                    // The weight always comes from the first weight field of the network
                    // environment, so at least one must be defined.
                    parameter.Weight = this.NetLayer.NetEnvironment.WeightFieldInfos[0].Name;
                    // FactorIDs is rebuilt on every run and EndID is reset to -1, so values from
                    // an earlier run are not carried over.
                    parameter.FactorIDs = new List<int>();
                    parameter.EndID = -1;

                    // Gathers the related network IDs of the children of every begin stop and
                    // begin edge element, in collection order. Only the first ID is passed to the
                    // analysis below.
                    foreach (NetElement ne in NetElements)
                    {
                        if (ne.ElementType == ElementType.BeginStop || ne.ElementType == ElementType.BeginEdge)
                        {
                            foreach (NetElement childElement in ne.NetElements)
                            {
                                parameter.FactorIDs.Add(childElement.RelatedID);
                            }
                        }
                    }
                    // A fresh result object is created before analysis, so Cost, Edges and Nodes
                    // hold only this run's values.
                    Result.CustomFacilityAnalystResult = new CustomFacilityAnalystResult();

                    FacilityAnalystResult facilityResult = null;
                    
                    // Trace type picks the direction (up, down, find source or find sink), and
                    // factor type picks the node or edge overload. A factor type that is neither
                    // leaves facilityResult null, which is then reported as an empty result.
                    try
                    {
                        switch (parameter.TraceSingleType)
                        {
                            case TraceSingleType.TraceSingleUp:
                                if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Node)
                                {
                                    facilityResult = FacilityAnalyst.TraceUpFromNode(parameter.FactorIDs[0], parameter.Weight, parameter.IsLoopsValid);
                                }
                                else if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                                {
                                    facilityResult = FacilityAnalyst.TraceUpFromEdge(parameter.FactorIDs[0], parameter.Weight, parameter.IsLoopsValid);
                                }
                                break;
                            case TraceSingleType.TraceSingleDown:
                                if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Node)
                                {
                                    facilityResult = FacilityAnalyst.TraceDownFromNode(parameter.FactorIDs[0], parameter.Weight, parameter.IsLoopsValid);
                                }
                                else if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                                {
                                    facilityResult = FacilityAnalyst.TraceDownFromEdge(parameter.FactorIDs[0], parameter.Weight, parameter.IsLoopsValid);
                                }
                                break;
                            case TraceSingleType.TraceSingleFindSource:
                                if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Node)
                                {
                                    facilityResult = FacilityAnalyst.FindSourceFromNode(parameter.FactorIDs[0], parameter.Weight, parameter.IsLoopsValid);
                                }
                                else if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                                {
                                    facilityResult = FacilityAnalyst.FindSourceFromEdge(parameter.FactorIDs[0], parameter.Weight, parameter.IsLoopsValid);
                                }
                                break;
                            case TraceSingleType.TraceSingleFindSink:
                                if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Node)
                                {
                                    facilityResult = FacilityAnalyst.FindSinkFromNode(parameter.FactorIDs[0], parameter.Weight, parameter.IsLoopsValid);
                                }
                                else if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                                {
                                    facilityResult = FacilityAnalyst.FindSinkFromEdge(parameter.FactorIDs[0], parameter.Weight, parameter.IsLoopsValid);
                                }
                                break;
                        }
                    }
                    catch (Exception error)
                    {
                        // An error whose message contains the load-model resource text is treated
                        // as an empty result and not logged. Any other error is logged. In both
                        // cases facilityResult stays null.
                        if (error.Message.Contains(NetworkAnalystResources.String_ExecuLoadModel))
                        {
                            facilityResult = null;
                        }
                        else
                        {
                            Application.ActiveApplication.Output.Output(error, InfoType.Exception, FunctionID.TraceAnalyst);
                        }
                    }

                    // Called whether or not the analysis succeeded, before the result is turned
                    // into elements.
                    OnRunFinished();

                    if (facilityResult != null)
                    {
                        // Result elements are attached under the element found by the result-data
                        // caption.
                        NetElement resultData = NetElements[NetworkAnalystResources.String_ResultData];

                        Result.CustomFacilityAnalystResult.Cost = facilityResult.Cost;
                        // An element and temporary records are created only for a non-empty array.
                        // For example, a trace returning 12 edges and 0 nodes produces a result
                        // edge element only.
                        if (facilityResult.Edges.Length > 0)
                        {
                            NetElement resultNetLine = new NetElement(NetworkAnalystResources.String_ResultEdge, this);
                            Result.CustomFacilityAnalystResult.Edges = facilityResult.Edges;
                            resultNetLine.ElementType = ElementType.ResultLine;
                            resultNetLine.Parent = resultData;
                            resultData.NetElements.Add(resultNetLine);
                            AddRecordToTempDataset(Result.CustomFacilityAnalystResult.Edges, ElementType.ResultLine, (this.Style as InstanceStyleTraceElement).ResultLineStyle);
                        }
                        if (facilityResult.Nodes.Length > 0)
                        {
                            NetElement resultNetNode = new NetElement(NetworkAnalystResources.String_ResultNode, this);
                            Result.CustomFacilityAnalystResult.Nodes = facilityResult.Nodes;
                            resultNetNode.ElementType = ElementType.ResultPoint;
                            resultNetNode.Parent = resultData;
                            resultData.NetElements.Add(resultNetNode);
                            AddRecordToTempDataset(Result.CustomFacilityAnalystResult.Nodes, ElementType.ResultPoint, (this.Style as InstanceStyleTraceElement).ResultPointStyle);
                        }
                        // Elapsed seconds since the start time, formatted with the trace name and
                        // cost into the success message.
                        double seconds = (DateTime.Now - startTime).TotalSeconds;
                        Application.ActiveApplication.Output.Output(string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_TraceExcuteSuccess, NetworkAnalystResources.String_TraceSingle, facilityResult.Cost, seconds));
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.TraceAnalyst);
                    }
                    else
                    {
                        // A null result is reported and recorded as a failed call of this
                        // function.
                        Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_ResultIsNull);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.TraceAnalyst);
                    }
                }

            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.TraceAnalyst);
            }
            finally
            {
                ((this.NetLayer.NetForm.Form as IFormMap).MapControl as System.Windows.Forms.Control).Cursor = Cursors.Default;//还原鼠标图形
            }

            return Result;
        }

        /// <summary>
        /// 重写基类方法，追踪分析的分析条件是否合法。
        /// </summary>
        /// <returns>合法返回true,反之返回false</returns>
        public override bool Check()
        {
            // The trace needs the direction field of the network environment; without it the check
            // fails with that message.
            if (string.IsNullOrWhiteSpace(this.NetLayer.NetEnvironment.DirectionField))
            {
                m_message = SuperMap.Desktop.Properties.NetworkAnalystResources.String_NoDirectionField;
                return false;
            }
            // Only top-level elements, those with no parent, are checked. An empty begin stop or
            // begin edge group fails, with its own message placed in m_message.
            foreach (NetElement element in NetElements)
            {
                if (element.Parent == null && element.ElementType == ElementType.BeginStop)
                {
                    if (element.NetElements.Count <= 0)
                    {
                        m_message = SuperMap.Desktop.Properties.NetworkAnalystResources.String_NoStop;
                        return false;
                    }
                }
                if (element.Parent == null && element.ElementType == ElementType.BeginEdge)
                {
                    if (element.NetElements.Count <= 0)
                    {
                        m_message = SuperMap.Desktop.Properties.NetworkAnalystResources.String_NoEdge;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 重写基类方法，创建追踪分析工具运算时的临时数据集。
        /// </summary>
        public override void CreateTempDatasets()
        {
            DatasetVector datasetVector = null;
            try
            {
                // The result dataset is created first. The begin stop dataset follows, with a name
                // made unique within the temporary datasource.
                CreateResultDataset();

                string datasetName = string.Format("{0}{1}", this.Name, "_BeginStop");
                datasetName = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(datasetName);
                DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo(datasetName, DatasetType.NetworkPoint);
                datasetVector = this.NetLayer.TempDatasource.Datasets.Create(datasetVectorInfo);

                if (datasetVector != null)
                {
                    // The NodeID field stores each stop's related node ID. The dataset is added to
                    // the map and recorded by element type so GetTempDataset can find it later.
                    datasetVector.FieldInfos.Add(new FieldInfo("NodeID", FieldType.Int32));
                    this.NetLayer.NetForm.AddLayer(datasetVector);
                    this.m_tempDatasetNames.Add(ElementType.BeginStop, datasetVector.Name);
                    this.m_inputDatasets.Add(datasetVector);
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 重写基类方法，当追踪分析工具的样式发生改变时修改显示风格。
        /// </summary>
        protected override void OnStyleChanged()
        {
            // Restyles the temporary datasets. The stop and start edge datasets get their own
            // geometry style plus the shared text style. The result dataset gets separate line and
            // point styles, selected by element type.
            InstanceStyleTraceElement style = m_style as InstanceStyleTraceElement;
            if (style != null)
            {
                DatasetVector datasetVector = GetTempDataset(ElementType.BeginStop);
                SetGeometryStyle(datasetVector, style.StopStyle);
                SetTextStyle(datasetVector, style.TextStyle);

                datasetVector = GetTempDataset(ElementType.BeginEdge);
                SetGeometryStyle(datasetVector, style.StartEdgeStyle);
                SetTextStyle(datasetVector, style.TextStyle);

                datasetVector = GetTempDataset(ElementType.ResultRoot);
                SetGeometryStyle(datasetVector, ElementType.ResultLine, style.ResultLineStyle);
                SetGeometryStyle(datasetVector, ElementType.ResultPoint, style.ResultPointStyle);
            }
        }

        /// <summary>
        /// Chooses point or line saving from the type of the first element, so the collection is
        /// expected to be uniform and non-empty.
        /// </summary>
        public override void SaveResultDataset(NetElementCollection elements, Datasource datasource, string datasetName)
        {
            try
            {
                if (elements[0].ElementType == ElementType.ResultPoint)
                {
                    SavePointDataset(elements, datasource, datasetName, 100);
                }
                else if (elements[0].ElementType == ElementType.ResultLine)
                {
                    SaveLineDataset(elements, datasource, datasetName, 100);
                }    
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Splits result elements into edge and node groups by element type, ignoring other types,
        /// and passes both groups to a modal export dialog.
        /// </summary>
        public override void SaveResultDataset(NetElementCollection elements, string datasetName)
        {
            try
            {
                if (elements.Count < 0)
                {
                    return;
                }
                NetElementCollection edgeElements = new NetElementCollection();
                NetElementCollection nodeElements = new NetElementCollection();
                foreach (NetElement element in elements)
                {
                    if (element.ElementType == ElementType.ResultLine)
                    {
                        edgeElements.Add(element);
                    }
                    else if (element.ElementType == ElementType.ResultPoint)
                    {
                        nodeElements.Add(element);
                    }
                }
                FormExportFacilityAnalystResult form = new FormExportFacilityAnalystResult(edgeElements, NetworkAnalystResources.String_ResultEdge, nodeElements, NetworkAnalystResources.String_ResultNode, this);
                form.ShowDialog();
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }
    }
}
