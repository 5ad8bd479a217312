/*
 * Defines the single trace tool instance: its type, and its name and style copied from the layer's
 * style manager. It turns picked network geometry into begin stop or begin edge elements and keeps
 * temporary begin datasets for the chosen starting type. CreatDatasetByFactorType and
 * DeleteDatasetByFactorType work as a pair: one creates the dataset for a factor type, the other
 * removes the dataset for the other type, both tracked by element type in m_tempDatasetNames and
 * m_inputDatasets. UpdateRouteLayerStyle reapplies the route style to matching map layers when
 * this instance is the active one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.Utilties;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 追踪分析工具实例类。
    /// </summary>
    internal partial class InstanceTraceSingle : NetInstance
    {
        public override InstanceType InstanceType
        {
            get { return SuperMap.Desktop.InstanceType.TraceSingle; }
        }

        /// <summary>
        /// The style is a copy of the one the layer's style manager holds for this instance type,
        /// so later changes here stay on this instance.
        /// </summary>
        public InstanceTraceSingle(NetLayer netLayer)
            : base(netLayer)
        {
            this.m_name = NetworkAnalystResources.String_TraceSingle;
            this.m_style = new InstanceStyleTraceElement(netLayer.InstanceStyleManager.GetStyle(this.InstanceType) as InstanceStyleTraceElement);
        }

        /// <summary>
        /// Returns null when there is no parent or no network geometry. If the parent already has a
        /// child, that first child is reused: its geometry and related ID are replaced and the same
        /// element is returned, so through this path a begin group keeps a single element.
        /// Otherwise a new child named after the parent is added.
        /// </summary>
        public override NetElement CreateNetElement(NetElement parentElement, Geometry geometry, Geometry networkGeometry, int relatedID)
        {
            NetElement netElement = null;
            Geometry geo = null;

            try
            {
                if (parentElement == null || networkGeometry == null)
                {
                    return netElement;
                }
                else
                {
                    // Works on a clone of the network geometry; the local reference is released in
                    // the finally block.
                    geo = networkGeometry.Clone();
                }

                if (parentElement.NetElements.Count > 0)
                {
                    switch (parentElement.ElementType)
                    {
                        case ElementType.BeginStop:
                            // The related type follows the parent: node for begin stops and edge
                            // for begin edges, each drawn with its own style from the trace style.
                            parentElement.NetElements[0].RelatedType = NeededGeometryType.Node;
                            geo.Style = new GeoStyle((this.Style as InstanceStyleTraceElement).StopStyle);
                            break;
                        case ElementType.BeginEdge:
                            parentElement.NetElements[0].RelatedType = NeededGeometryType.Edge;
                            geo.Style = new GeoStyle((this.Style as InstanceStyleTraceElement).StartEdgeStyle);
                            break;
                    }
                    // Wraps the styled geometry with the element caption before it is stored.
                    geo = GetShownGeometry(parentElement.NetElements[0].Caption, geo);
                    parentElement.NetElements[0].Geometry = geo;
                    parentElement.NetElements[0].RelatedID = relatedID;

                    parentElement.NetElements.UpdateElement(parentElement.NetElements[0]);
                    return parentElement.NetElements[0];
                }
                string name = parentElement.Name;
                netElement = new NetElement(name, this);
                netElement.Parent = parentElement;

                // Only point and line geometry takes the element type of the first active element.
                // Other geometry keeps its default type, and then neither style case below
                // applies.
                if (geo.Type == GeometryType.GeoPoint || geo.Type == GeometryType.GeoLine)
                {
                    netElement.ElementType = ActiveElements[0].ElementType;
                }

                switch (netElement.ElementType)
                {
                    case ElementType.BeginStop:
                        netElement.RelatedType = NeededGeometryType.Node;
                        geo.Style = new GeoStyle((this.Style as InstanceStyleTraceElement).StopStyle);
                        break;
                    case ElementType.BeginEdge:
                        netElement.RelatedType = NeededGeometryType.Edge;
                        geo.Style = new GeoStyle((this.Style as InstanceStyleTraceElement).StartEdgeStyle);
                        break;
                }
                geo = GetShownGeometry(netElement.Caption, geo);
                netElement.Geometry = geo;
                CommonToolkit.ReleaseGeometry(ref geo);
                netElement.RelatedID = relatedID;

                parentElement.NetElements.Add(netElement);
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
            finally
            {
                CommonToolkit.ReleaseGeometry(ref geo);
            }
            return netElement;
        }



        /// <summary>
        /// 根据起始点或者起始弧段类型创建数据集备份。
        /// </summary>
        /// <param name="factorType">起始类型</param>
        public void CreatDatasetByFactorType(TraceAnalystParameter.FactorType factorType)
        {
            DatasetVector datasetVector = null;
            try
            {
                // Node gets a "_BeginStop" dataset with a NodeID field, and Edge gets a
                // "_BeginEdge" dataset with an EdgeID field. Both are network point datasets with
                // names made unique, added to the map and recorded under the matching element
                // type.
                if (factorType == TraceAnalystParameter.FactorType.Node)
                {
                    string datasetName = string.Format("{0}{1}", this.Name, "_BeginStop");
                    datasetName = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(datasetName);

                    DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo(datasetName, DatasetType.NetworkPoint);
                    datasetVector = this.NetLayer.TempDatasource.Datasets.Create(datasetVectorInfo);

                    if (datasetVector != null)
                    {
                        datasetVector.FieldInfos.Add(new FieldInfo("NodeID", FieldType.Int32));
                        this.NetLayer.NetForm.AddLayer(datasetVector);
                        this.m_tempDatasetNames.Add(ElementType.BeginStop, datasetVector.Name);
                        this.m_inputDatasets.Add(datasetVector);
                    }
                }
                else if (factorType == TraceAnalystParameter.FactorType.Edge)
                {
                    string datasetName = string.Format("{0}{1}", this.Name, "_BeginEdge");
                    datasetName = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(datasetName);
                    DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo(datasetName, DatasetType.NetworkPoint);
                    datasetVector = this.NetLayer.TempDatasource.Datasets.Create(datasetVectorInfo);
                    if (datasetVector != null)
                    {
                        datasetVector.FieldInfos.Add(new FieldInfo("EdgeID", FieldType.Int32));
                        this.NetLayer.NetForm.AddLayer(datasetVector);
                        this.m_tempDatasetNames.Add(ElementType.BeginEdge, datasetVector.Name);
                        this.m_inputDatasets.Add(datasetVector);
                    }
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据起始类型，删除另一类型的数据集备份
        /// </summary>
        /// <param name="factorType">起始类型</param>
        public void DeleteDatasetByFactorType(TraceAnalystParameter.FactorType factorType)
        {
            // Removes the dataset of the other factor type. Choosing Node deletes the begin edge
            // dataset and choosing Edge deletes the begin stop dataset, both from the datasource
            // and from the two tracking collections.
            try
            {
                if (factorType == TraceAnalystParameter.FactorType.Node)
                {
                    DatasetVector datasetVector = GetTempDataset(ElementType.BeginEdge);
                    this.NetLayer.TempDatasource.Datasets.Delete(datasetVector.Name);
                    this.m_inputDatasets.Remove(datasetVector);
                    this.m_tempDatasetNames.Remove(ElementType.BeginEdge);
                }
                else if (factorType == TraceAnalystParameter.FactorType.Edge)
                {
                    DatasetVector datasetVector = GetTempDataset(ElementType.BeginStop);
                    this.NetLayer.TempDatasource.Datasets.Delete(datasetVector.Name);
                    this.m_inputDatasets.Remove(datasetVector);
                    this.m_tempDatasetNames.Remove(ElementType.BeginStop);
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 修改路由图层显示样式
        /// </summary>
        private void UpdateRouteLayerStyle()
        {
            // Runs only when this instance is the active instance of the active layer of the form
            // that holds this layer.
            NetworkAnalyst manager = NetworkAnalyst.NetworkAnalystManager;
            IForm form = this.NetLayer.NetForm.Form;

            if (manager.NetForms != null && manager.NetForms[form] != null && manager.NetForms[form].ActiveNetLayer != null && manager.NetForms[form].ActiveNetLayer.ActiveNetInstance == this)
            {
                InstanceStyleTraceElement style = m_style as InstanceStyleTraceElement;
                if (style != null)
                {
                    DatasetVector datasetVector = GetTempDataset(ElementType.ResultRoute);

                    if (form is IFormMap)
                    {
                        IFormMap formMap = form as IFormMap;
                        // Every map layer whose dataset is the route dataset and whose setting is
                        // a vector setting gets the route style. The map is then refreshed once.
                        List<Layer> layers = SuperMap.Desktop.CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                        foreach (Layer layer in layers)
                        {
                            if (layer.Dataset == datasetVector && layer.AdditionalSetting is LayerSettingVector)
                            {
                                LayerSettingVector setting = layer.AdditionalSetting as LayerSettingVector;
                                setting.Style = style.RouteStyle;
                            }
                        }
                        formMap.MapControl.Map.Refresh();
                    }
                }
            }
        }
    }
}
