/*
 * Runs location-allocation analysis on a network layer. Candidate supply centers live as children
 * of a top-level Center group and as records in a temporary CAD dataset. SetDataAndParameter loads
 * them into LocationAnalystParameter, and Excute calls TransportationAnalyst.FindLocation.
 * SaveResult groups the returned demand nodes by supply center and copies their geometries into a
 * temporary result dataset, one color per center; it can also write supply and demand tables to
 * ResultDatasource. Temporary datasets are registered by element type in m_tempDatasetNames and
 * fetched back through GetTempDataset. The shared m_percent advances 20 in SetDataAndParameter, 20
 * in Excute and up to 60 during SaveResult.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Mapping;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 选址分区分析实例
    /// </summary>
    class InstanceFindLocation : NetInstance
    {
        // 成员变量
        private Datasource m_resultDatasource;
        /// <summary>
        /// Together with m_resultDatasource, names where SaveResult writes extra output. A null or
        /// empty name skips the point dataset of supply results. The requested name goes through
        /// GetAvailableDatasetName, so the created dataset may get a different name.
        /// </summary>
        private string m_supplyResultName;
        /// <summary>
        /// Requested name for the tabular dataset of all demand results; a null or empty name skips
        /// that output.
        /// </summary>
        private string m_demandResultName;

        /// <summary>
        /// 获取实例类型
        /// </summary>
        public override InstanceType InstanceType
        {
            get
            {
                return InstanceType.FindLocation;
            }
        }

        /// <summary>
        /// 获取或设置选址分区分析的结果数据源
        /// </summary>
        public Datasource ResultDatasource
        {
            get
            {
                return m_resultDatasource;
            }
            set
            {
                // Not checked for null here; SaveResult writes to this datasource only when
                // SupplyReslutName or DemandResultName is non-empty.
                m_resultDatasource = value;
            }
        }

        /// <summary>
        /// 获取或设置选址分区分析的结果服务点数据集名
        /// </summary>
        public string SupplyReslutName
        {
            get
            {
                return m_supplyResultName;
            }
            set
            {
                m_supplyResultName = value;
            }
        }

        /// <summary>
        /// 获取或设置选址分区分析的结果需求点数据集名
        /// </summary>
        public string DemandResultName
        {
            get
            {
                return m_demandResultName;
            }
            set
            {
                m_demandResultName = value;
            }
        }

        /// <summary>
        /// 网络分析 -- 选址分区分析实例构造函数
        /// </summary>
        public InstanceFindLocation(NetLayer netLayer)
            : base(netLayer)
        {
            m_name = NetworkAnalystResources.String_FindLocation;
            // Builds this instance's style from the one the layer's style manager holds for this
            // InstanceType. CreateCenter, SaveResult and OnStyleChanged cast Style or m_style to
            // InstanceStyleFindLocation, so it must stay of that type.
            m_style = new InstanceStyleFindLocation(netLayer.InstanceStyleManager.GetStyle(this.InstanceType) as InstanceStyleFindLocation);
            m_resultDatasource = null;
            // Empty names mean SaveResult writes no supply or demand dataset until the properties
            // are set.
            m_supplyResultName = string.Empty;
            m_demandResultName = string.Empty;
        }
        /// <summary>
        /// 检查分析参数、结果等是否准备好
        /// </summary>
        /// <returns></returns>
        public override bool Check()
        {
            foreach (NetElement element in NetElements)
            {
                // Fails only for a top-level Center group that has no children; result groups and
                // nested elements are ignored. For example, a center group whose NetElements.Count
                // is 0 sets String_NoCenter and returns false at the first such group.
                if (element.Parent == null && element.ElementType == ElementType.Center && element.NetElements.Count <= 0)
                {
                    m_message = NetworkAnalystResources.String_NoCenter;
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 创建要素
        /// </summary>
        /// <param name="parentElement">父元素</param>
        /// <param name="geometry">几何对象</param>
        /// <param name="networkGeometry">网络几何对象</param>
        /// <param name="relatedID">关联ID</param>
        public override NetElement CreateNetElement(NetElement parentElement, SuperMap.Data.Geometry geometry, SuperMap.Data.Geometry networkGeometry, int relatedID)
        {
            NetElement netElement = null;
            Geometry geoPoint = null;
            try
            {
                // Builds the center from the network geometry argument, not from geometry, and
                // works on a clone of it.
                geoPoint = networkGeometry.Clone();
                // The new name is derived from the parent's name and made unique among the
                // parent's children.
                string name = parentElement.NetElements.GetAvailableElementName(parentElement.Name);
                // Every center added here starts as an optional center with a maximum weight of
                // 1000, with relatedID as its node ID. Null comes back if CreateCenter finds no
                // matching parent or throws.
                netElement = CreateCenter(parentElement, geoPoint, relatedID, name, 1000, SupplyCenterType.OptionalCenter);
            }
            catch (System.Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                CommonToolkit.ReleaseGeometry(ref geoPoint);
            }

            return netElement;
        }
        /// <summary>
        /// 移除元素对应的几何对象
        /// </summary>
        /// <param name="element"></param>
        public override void RemoveGeometry(NetElement element)
        {
            Recordset recordset = null;
            try
            {
                // 父元素不存在，则为删除结果元素
                if (element.Parent != null)
                {
                    // 将结果中选中的服务点删除
                    if (element.ElementType == ElementType.Center)
                    {
                        // A center selected under its group is removed through the base class.
                        base.RemoveGeometry(element);
                    }
                    // 将指定服务点的所属需求点删除
                    else if (element.ElementType == ElementType.ResultPoint)
                    {
                        // A ResultPoint's parent is the result root, so this fetches the temporary
                        // result dataset. It deletes every demand copy whose CenterID equals the
                        // point's RelatedID, the supply center ID set in SaveResult.
                        DatasetVector tempDataset = GetTempDataset(element.Parent.ElementType);
                        if (tempDataset != null)
                        {
                            // A dynamic cursor is used because DeleteAll edits the queried
                            // records.
                            recordset = tempDataset.Query(string.Format("CenterID = {0}", element.RelatedID), CursorType.Dynamic);
                            if (recordset != null && recordset.RecordCount > 0)
                            {
                                recordset.DeleteAll();
                            }
                        }
                    }
                }
                else
                {
                    // 将结果中的所有需求点删除
                    DatasetVector tepmDataset = null;
                    // A top-level element, such as the result root passed by ClearOldResult,
                    // clears every record in the temporary dataset registered for its element
                    // type.
                    tepmDataset = GetTempDataset(element.ElementType);
                    if (tepmDataset != null)
                    {
                        // false asks for a recordset over all records, not an empty one.
                        recordset = tepmDataset.GetRecordset(false, CursorType.Dynamic);
                        if (recordset != null && recordset.RecordCount > 0)
                        {
                            recordset.DeleteAll();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Released on every path, including when nothing was queried.
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }
        /// <summary>
        /// 根据结点创建网络实例的网络源对应的中心结点子元素
        /// </summary>
        /// <param name="parentElement">父元素</param>
        /// <param name="geometry">几何对象</param>
        /// <param name="nodeID">属性ID</param>
        /// <returns></returns>
        public NetElement CreateCenter(NetElement parentElement, Geometry geometry, int nodeID, string centerName, double maxWeight, SupplyCenterType centerType)
        {            
            NetElementCenter element = null;
            try
            {
                // 判断父元素是否存在
                if (parentElement != null && geometry != null)
                {
                    // 遍历，找到父元素则建立新元素
                    foreach (NetElement topElement in m_netElements)
                    {
                        // Only top-level elements are searched, so a parent nested below the first
                        // level also yields null. The first element with an equal ID receives the
                        // single new child, then the loop stops.
                        if (topElement.ID == parentElement.ID)
                        {
                            element = new NetElementCenter(centerName, this); 
                            element.ElementType = SuperMap.Desktop.ElementType.Center;
                            // RelatedID holds the network node ID; SetDataAndParameter later sends
                            // it as the SupplyCenter ID.
                            element.RelatedID = nodeID;
                            element.Caption = centerName;
                            element.MaxWeight = maxWeight;
                            element.RelatedType = NeededGeometryType.Node;
                            element.SupplyCenterType = centerType;
                            element.Parent = parentElement;
                            // Fixed and optional centers get different point styles from the
                            // instance style; OnStyleChanged later restyles them by the same
                            // CenterType split.
                            if (centerType == SupplyCenterType.FixedCenter)
                            {
                                geometry.Style = (Style as InstanceStyleFindLocation).FixedCenterStyle;
                            }
                            else
                            {
                                geometry.Style = (Style as InstanceStyleFindLocation).OptionalCenterStyle;
                            }
                            // Point geometries are replaced by what GetShownGeometry returns for
                            // the caption; other geometry types are stored as given.
                            if (geometry.Type == GeometryType.GeoPoint)
                            {
                                geometry = GetShownGeometry(element.Caption, geometry);                                
                            }
                            element.Geometry = geometry;
                            parentElement.NetElements.Add(element);
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Null when no parent matched or an exception was logged.
            return element;
        }
        /// <summary>
        /// 保存选址分区分析结果
        /// </summary>
        /// <param name="centerIDs">服务点ID数组</param>
        public void SaveResult(int[] centerIDs)
        { 
        }
        /// <summary>
        /// 通过选择元素操作在指定图层中选中对应服务点及指定结点所属的需求点
        /// </summary>
        /// <param name="selection"></param>
        /// <param name="element"></param>
        public override void FillSelectionByElement(Selection selection, NetElement element)
        {
            try
            {
                // 选择图层中的服务点
                if (element.ElementType == ElementType.Center)
                {
                    // A center is selected by its own element ID.
                    selection.Add(element.ID);
                }
                // 选择图层中为服务点服务的所有需求点
                else if (element.ElementType == ElementType.ResultPoint)
                {
                    // For a ResultPoint, the parent result root maps to the temporary result
                    // dataset. Every record whose CenterID equals RelatedID, i.e. each demand node
                    // copied for that center, is added to the given selection.
                    DatasetVector TempDataset = GetTempDataset(element.Parent.ElementType);
                    if (TempDataset != null)
                    {
                        Recordset ds = TempDataset.Query(string.Format("CenterID = {0}", element.RelatedID), CursorType.Static);
                        if (ds != null)
                        {
                            try
                            {
                                ds.MoveFirst();
                                while (!ds.IsEOF)
                                {
                                    selection.Add(ds.GetID());
                                    ds.MoveNext();
                                }
                            }
                            finally
                            {
                                // Released even if iteration throws.
                                CommonToolkit.ReleaseRecordset(ref ds);
                            }
                        }
                    }
                    // 获取该分析的sitecenter dataset
                    DatasetVector dsCenter = GetTempDataset(ElementType.Center);
                    // Also highlights the matching center in the center layer; that layer's
                    // selection is cleared first so only the current center shows as selected.
                    SuperMap.Mapping.Layer ly = NetLayer.NetForm.GetLayer(dsCenter) as SuperMap.Mapping.Layer;
                    if (ly != null && ly.Selection != null)
                    {
                        ly.Selection.Clear();
                    }

                    // Only the first top-level Center group is searched. Within it, each child
                    // whose RelatedID equals the result point's RelatedID is selected by its ID.
                    foreach (NetElement groupElement in this.NetElements)
                    {
                        // 列出NetElement中的要素为sitecenter的elements.
                        if (groupElement.ElementType == SuperMap.Desktop.ElementType.Center)
                        {
                            foreach (var item_1 in groupElement.NetElements)
                            {
                                // 只选中关联SiteCenter的需求点，即相关联需求点.
                                if (item_1.RelatedID == element.RelatedID)
                                {
                                    ly.Selection.Add(item_1.ID);
                                }
                            }
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 清除将被替代的老的分析结果
        /// </summary>
        /// <param name="funID">分析类型</param>
        /// <returns>分析结果</returns>
        protected override bool ClearOldResult(FunctionID funID)
        {
            try
            {
                foreach (var element in NetElements)
                {
                    // Only the first ResultRoot is handled. RemoveGeometry on this top-level
                    // element empties the temporary result dataset, then its child ResultPoint
                    // elements are dropped.
                    if (element.ElementType == ElementType.ResultRoot)
                    {
                        RemoveGeometry(element);
                        element.NetElements.Clear();
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            // Always returns true; exceptions are only logged with funID.
            return true;
        }
        /// <summary>
        /// 设置选址分区分析的参数与值
        /// </summary>
        /// <param name="funID"></param>
        /// <returns></returns>
        protected override bool SetDataAndParameter(FunctionID funID)
        {
            try
            {
                LocationAnalystParameter analystParameter = Parameter.LocationAnalystParameter;
                // Cleared first so that repeated runs do not keep centers from an earlier run.
                analystParameter.SupplyCenters.Clear();
                int precent = 0;
                int centerCount = 0;
                foreach (NetElement center in NetElements)
                {
                    if (center.ElementType == ElementType.Center)
                    {
                        foreach (var childElement in center.NetElements)
                        {
                            // centerCount counts every child across all center groups, while the
                            // divisor is the current group's size. With one group of 4 centers,
                            // the reported percent goes 5, 10, 15, 20.
                            centerCount++;
                            SupplyCenter supplyCenter = new SupplyCenter();

                            supplyCenter.ID = childElement.RelatedID;
                            // MaxWeight and SupplyCenterType come from the NetElementCenter set in
                            // CreateCenter, so every child here must be of that type.
                            supplyCenter.MaxWeight = (childElement as NetElementCenter).MaxWeight;
                            supplyCenter.Type = (childElement as NetElementCenter).SupplyCenterType;
                            analystParameter.SupplyCenters.Add(supplyCenter);

                            precent = 20 * centerCount / center.NetElements.Count;
                            SteppedEventArgs args;
                            args = new SteppedEventArgs(precent, new System.TimeSpan(0, 0, 0, 0, 0), NetworkAnalystResources.String_DataReady,
                                NetworkAnalystResources.String_DataAdding + childElement.Caption + "...", "");
                            base.OnStepped(this, args);
                            // A cancel set by a Stepped handler stops the run before m_percent is
                            // advanced.
                            if (args.Cancel)
                            {
                                return false;
                            }
                        }
                    }
                }
                // 期望服务点个数不能超过服务点个数
                if (analystParameter.SupplyCenters.Count < analystParameter.ExpectedSupplyCenterCount)
                {
                    analystParameter.ExpectedSupplyCenterCount = analystParameter.SupplyCenters.Count;
                }
            }
            catch (System.Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
         
            // Adds this step's 20 percent to the shared progress that Excute and SaveResult report
            // from.
            m_percent += 20;
            return true;
        }
        /// <summary>
        /// 执行某一分析模型
        /// </summary>
        /// <param name="funID">分析类型</param>
        /// <returns></returns>
        protected override bool Excute(FunctionID funID)
        {            
            bool result = false;
            try
            {
                // 设置分析状态栏
                base.OnStepped(this, new SteppedEventArgs(m_percent, new System.TimeSpan(0, 0, 0, 0, 0), 
                    NetworkAnalystResources.String_FindLocation, NetworkAnalystResources.String_AnalystExcuting +
                    NetworkAnalystResources.String_FindLocation + "...", ""));

                // 执行运算
                Result.LocationAnalystResult = TransportationAnalyst.FindLocation(Parameter.LocationAnalystParameter);
                // A non-null LocationAnalystResult counts as success. On this path only, m_percent
                // advances another 20 and run-finished listeners are notified.
                result = Result.LocationAnalystResult == null ? false : true;
                m_percent += 20;
                base.OnRunFinished();                
            }
            catch (System.ArgumentException ex)
            {
                // Argument errors log just their message, null TransportationAnalystResult and
                // return false.
                Desktop.Application.ActiveApplication.Output.Output(ex.Message);
                Result.TransportationAnalystResult = null;
                result = false;
            }
            catch (System.Exception ex)
            {
                // Exceptions whose message contains the String_ExecuLoadModel text are not logged
                // and only null TransportationAnalystResult. In both branches result stays false.
                if (ex.Message.Contains(NetworkAnalystResources.String_ExecuLoadModel))
                {
                    Result.TransportationAnalystResult = null;
                }
                else
                {
                    Desktop.Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
                }
            }
            return result;
        }
        /// <summary>
        /// 保存选址分区分析结果
        /// </summary>
        /// <param name="funID"></param>
        /// <returns></returns>
        protected override bool SaveResult(FunctionID funID)
        {
            bool result = true;
            // 输出成功消息使用的结果数
            int servCount = 0;
            // 输出消息使用的需求点数
            int demandCount = 0;

            try
            {
                // Takes the first top-level element as the center group; its children supply the
                // captions for result names.
                NetElement rootElem = NetElements[0];
                // Looks up the result root by its resource name. If it is missing or nested, or
                // the analysis gave no result, nothing is copied, yet the method still returns
                // true with zero counts.
                NetElement analyResultElem = NetElements[NetworkAnalystResources.String_AnalstResult];
                // 确认所有结果元素不为空
                if (analyResultElem != null && analyResultElem.Parent == null && Result.LocationAnalystResult != null)
                {
                    // 以Center为Key，需求点列表为值创建关联字典
                    Dictionary<int, List<int>> centerDemandDic = new Dictionary<int, List<int>>();
                    servCount = Result.LocationAnalystResult.SupplyResults.Length;
                    int curCount = 0;       // 当前已拷贝需求点数
                    int validDemandCount = 0;    // 需求点数，结果中 SupplyCenterID = -1 的为没有服务中心的需求点，不计入
                    int perTotalP = 60;     // 服务站总值比例
                    SupplyResult[] datumSupplyResults;
                    DemandResult[] resultDemandResults;

                    int i;

                    // 初始化结果中服务区需求点列表
                    for (i = 0; i < servCount; i++)
                    {
                        // One list per supply result ID; Dictionary.Add throws on a duplicate ID,
                        // which the outer catch turns into a false return.
                        centerDemandDic.Add(Result.LocationAnalystResult.SupplyResults[i].ID, new List<int>());
                    }

                    // 通过遍历所有的需求点，获取结果中服务区所提供的需求点列表
                    foreach (SuperMap.Analyst.NetworkAnalyst.DemandResult demandResult in Result.LocationAnalystResult.DemandResults)
                    {
                        // Demands with SupplyCenterID -1 have no center and are skipped. Example:
                        // supply IDs 7 and 9 with demands 101→7, 102→-1, 103→9, 104→7 give {7:
                        // [101, 104], 9: [103]} and validDemandCount 3. A center ID absent from
                        // the supply results throws KeyNotFoundException, also ending in false.
                        if (demandResult.SupplyCenterID != -1)
                        {
                            centerDemandDic[demandResult.SupplyCenterID].Add(demandResult.ID);
                            validDemandCount++;
                        }
                    }

                    // -- 以上完成分析中心和服务点的关联操作

                    // 拷贝需求点操作
                    // 新建用于存储结果的数据集结果数据集通过分析前创建，在分析前需要保证结果数据集已正确创建
                    DatasetVector tmpResultDataset = GetTempDataset(SuperMap.Desktop.ElementType.ResultRoot);
                    // Without the temporary result dataset, neither the demand copies nor the
                    // supply and demand outputs are written.
                    if (tmpResultDataset != null)
                    {
                        // true asks for an empty recordset, used only to append. All appends go
                        // into one batch, committed by Batch.Update after the loop.
                        Recordset rcdResult = tmpResultDataset.GetRecordset(true, CursorType.Dynamic);
                        // 将结果数据集的几何对象的绘制风格存储于此变量，用于有风格设置的情况
                        GeoStyle resultStyle;
                        Colors colors;
                        Recordset rcdDemand;
                        Geometry geoDemand;
                        Dictionary<string, object> recordValue;
                        DatasetVectorInfo datasetInfo;
                        DatasetVector resultDataset;
                        Recordset rcdSupply;
                        Dictionary<string, object> recordValue_Supply;
                        int i_Supply;
                        Recordset rcdSupply_1;
                        Geometry geoSupply;
                        int[] iDArr;
                        DatasetVectorInfo datasetInfo_Demand;
                        DatasetVector resultDataset_Demand;
                        Recordset rcdDemand_1;
                        Dictionary<string, object> recordValue_Demand;

                        rcdResult.Batch.Begin();

                        // A new GeoStyle built from LocationStyle is shared by all copied demands;
                        // only its LineColor changes per center.
                        resultStyle = new GeoStyle((Style as InstanceStyleFindLocation).LocationStyle);

                        // One color per supply result, indexed by the same i as SupplyResults.
                        colors = GetColors(servCount);
                        // 几何对象来源数据集
                        DatasetVector datasetWeb = ((DatasetVector)(NetLayer.Layer.Dataset)).ChildDataset;
                        datumSupplyResults = Result.LocationAnalystResult.SupplyResults;

                        // 遍历出所有需求点，根据结果中服务点的顺序提取需求点
                        for (i=0;i<servCount; i++)
                        {
                            // 为每条记录配色
                            resultStyle.LineColor = colors[i];

                            // 以服务点的标题命名结果元素
                            string resultName = "";
                            // The result name is the matching center caption plus the
                            // String_SupplyResults suffix; it stays empty when no child of
                            // rootElem has that RelatedID.
                            foreach (NetElement centerNode in rootElem.NetElements)
                            {
                                if (centerNode.RelatedID == datumSupplyResults[i].ID)
                                {
                                    resultName = centerNode.Caption + NetworkAnalystResources.String_SupplyResults;
                                    break;
                                }
                            }
                            // Both ID and RelatedID are the supply center ID, which RemoveGeometry
                            // and FillSelectionByElement match against CenterID to find this
                            // center's demand records.
                            NetElement supplyElem = new NetElement(resultName, this);
                            supplyElem.ElementType = ElementType.ResultPoint;
                            supplyElem.Parent = analyResultElem;
                            supplyElem.Color = colors[i];
                            supplyElem.RelatedID = datumSupplyResults[i].ID;
                            supplyElem.ID = datumSupplyResults[i].ID;
                            analyResultElem.NetElements.Add(supplyElem);

                            // 查找与结果对应的服务点元素
                            NetElement centerElem = null;
                            // centerElem is looked up only in the first Center group. Its Name is
                            // written into every copied record, so a result center missing from
                            // that group makes the record step throw and the save return false.
                            foreach (NetElement centerRoot in NetElements)
                            {
                                if (centerRoot.ElementType == ElementType.Center)
                                {
                                    foreach (NetElement centerItem in centerRoot.NetElements)
                                    {
                                        if (centerItem.RelatedID == datumSupplyResults[i].ID)
                                        {
                                            centerElem = centerItem;
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }

                            // 拷贝需求点
                            rcdDemand = datasetWeb.Query(centerDemandDic[datumSupplyResults[i].ID].ToArray(), CursorType.Static);
                            demandCount += rcdDemand.RecordCount;
                            while (!rcdDemand.IsEOF)
                            {
                                curCount ++;
                                geoDemand = rcdDemand.GetGeometry();
                                if (servCount > 0 && colors != null)
                                {
                                    resultStyle.LineColor = colors[i];
                                }
                                geoDemand.Style = resultStyle;
                               
                                recordValue = new Dictionary<string,object>();
                                // Field values match the fields made in CreateResultDataset.
                                // CenterType holds a display text for fixed or optional, and Type
                                // holds the result point's element type name.
                                recordValue.Add("CenterID", datumSupplyResults[i].ID);

                                recordValue.Add("CenterName", centerElem.Name);

                                string supplyTypeStr = NetworkAnalystResources.String_SupplyCenterType_OptionalCenter;
                               
                                if (datumSupplyResults[i].Type == SupplyCenterType.FixedCenter)
                                {
                                    supplyTypeStr = NetworkAnalystResources.String_SupplyCenterType_FixedCenter;
                                }

                                recordValue.Add("CenterType", supplyTypeStr);
                                recordValue.Add("Type", supplyElem.ElementType.ToString());

                                rcdResult.AddNew(geoDemand, recordValue);
                                CommonToolkit.ReleaseGeometry(ref geoDemand);

                                rcdDemand.MoveNext();

                                // 更新进度条
                                if (!SetPeogressValue(curCount, perTotalP, validDemandCount))
                                {
                                    return false;
                                }
                            }
                            CommonToolkit.ReleaseRecordset(ref rcdDemand);
                        }
                        rcdResult.Batch.Update();

                        // 拷贝服务点分析结果
                        if (m_supplyResultName != null && !m_supplyResultName.Equals(string.Empty))
                        {
                            string availabelDatasetNameSupply = m_resultDatasource.Datasets.GetAvailableDatasetName(SupplyReslutName);

                            datasetInfo = new DatasetVectorInfo(availabelDatasetNameSupply, DatasetType.Point);
                            resultDataset = m_resultDatasource.Datasets.Create(datasetInfo);
                            resultDataset.FieldInfos.Add(new FieldInfo("CenterID", FieldType.Int32));
                            resultDataset.FieldInfos.Add(new FieldInfo("SupplyCenterType", FieldType.Int32));
                            resultDataset.FieldInfos.Add(new FieldInfo("DemandCount", FieldType.Int32));
                            resultDataset.FieldInfos.Add(new FieldInfo("TotalWeights", FieldType.Double));
                            resultDataset.FieldInfos.Add(new FieldInfo("AverageWeight", FieldType.Double));
                            resultDataset.FieldInfos.Add(new FieldInfo("MaxWeight", FieldType.Double));
                            rcdSupply = resultDataset.GetRecordset(true, CursorType.Dynamic);
                            rcdSupply.Batch.Begin();
                            recordValue_Supply = new Dictionary<string, object>();
                            for (i_Supply = 0; i_Supply < servCount; i_Supply++)
                            {
                                recordValue_Supply.Clear();
                                datumSupplyResults = Result.LocationAnalystResult.SupplyResults;
                                iDArr = new int[] { datumSupplyResults[i_Supply].ID};
                                // One query per supply result; the recordset and its geometry are
                                // released before the next iteration.
                                rcdSupply_1 = datasetWeb.Query(iDArr, CursorType.Static);
                                geoSupply = rcdSupply_1.GetGeometry();
                                recordValue_Supply.Add("CenterID", datumSupplyResults[i_Supply].ID);
                                recordValue_Supply.Add("SupplyCenterType", Convert.ToInt32(datumSupplyResults[i_Supply].Type));
                                recordValue_Supply.Add("DemandCount", datumSupplyResults[i_Supply].DemandCount);
                                recordValue_Supply.Add("TotalWeights", datumSupplyResults[i_Supply].TotalWeights);
                                recordValue_Supply.Add("AverageWeight", datumSupplyResults[i_Supply].AverageWeight);
                                recordValue_Supply.Add("MaxWeight", datumSupplyResults[i_Supply].MaxWeight);
                                rcdSupply.AddNew(geoSupply, recordValue_Supply);
                                CommonToolkit.ReleaseGeometry(ref geoSupply);
                                CommonToolkit.ReleaseRecordset(ref rcdSupply_1);
                            }
                            rcdSupply.Batch.Update();
                            CommonToolkit.ReleaseRecordset(ref rcdSupply);
                        }

                        // 拷贝需求点结果数据集的处理 
                        if (m_demandResultName != null && !m_demandResultName.Equals(string.Empty))
                        {
                            string availabelDatasetNameDemand = m_resultDatasource.Datasets.GetAvailableDatasetName(DemandResultName);

                            datasetInfo_Demand = new DatasetVectorInfo(availabelDatasetNameDemand, DatasetType.Tabular);
                            resultDataset_Demand = m_resultDatasource.Datasets.Create(datasetInfo_Demand);
                            resultDataset_Demand.FieldInfos.Add(new FieldInfo("ID", FieldType.Int32));
                            resultDataset_Demand.FieldInfos.Add(new FieldInfo("CenterID", FieldType.Int32));
                            resultDataset_Demand.FieldInfos.Add(new FieldInfo("Cost", FieldType.Double));
                            rcdDemand_1 = resultDataset_Demand.GetRecordset(true, CursorType.Dynamic);
                            rcdDemand_1.Batch.Begin();
                            recordValue_Demand = new Dictionary<string, object>();
                            resultDemandResults = Result.LocationAnalystResult.DemandResults;
                            foreach (var datarow in resultDemandResults)
                            {
                                recordValue_Demand.Clear();
                                recordValue_Demand.Add("ID", datarow.ID);
                                recordValue_Demand.Add("CenterID", datarow.SupplyCenterID);
                                recordValue_Demand.Add("Cost", datarow.ActualResourceValue);
                                rcdDemand_1.AddNew(null, recordValue_Demand);
                            }
                            rcdDemand_1.Batch.Update();
                            CommonToolkit.ReleaseRecordset(ref rcdDemand_1);
                        }
                    }
                }
                // Refreshes the workspace tree for the result datasource once copying is done.
                Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_resultDatasource);
            }
            catch (System.Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
                // Any exception makes the save return false and skips the success message.
                result = false;
            }
            if (result)
            {
                // The message reports the demand nodes actually copied and the number of supply
                // results.
                this.Message = String.Format(NetworkAnalystResources.String_FindLocation_ExcuteSuccess_Custom, Name, demandCount, servCount, Result.TotalTime);
            }
            return result;
        }
        /// <summary>
        /// 用于中间保存结果过程中统一刷新进度条
        /// 其返回值与全局结果保存 SaveResult 方法的返回值为并列关系
        /// </summary>
        /// <param name="index"> 当前操作进度 </param>
        /// <param name="totalPercent"> 该过程所占百分比 </param>
        /// <param name="totalCount"> 该过程总数 </param>
        /// <returns> 返回值为 False 表示中间进程终止，直接返回 False 退出全局方法，为 True 表示继续 </returns>
        private bool SetPeogressValue(int index, int totalPercent, int totalCount)
        {
            // 当前百分比
            int curPercent = totalPercent * index / totalCount;

            // 总百分比
            curPercent = m_percent + curPercent;

            // 当前操作处于总量的位置
            string count = "(" + index.ToString() + "/" + totalCount.ToString() + ")";

            // 更新进度
            SteppedEventArgs args;
            // The percent is m_percent plus totalPercent scaled by index/totalCount, using integer
            // division. With m_percent 40, totalPercent 60 and index 1 of 7, it reports 40 + 8 =
            // 48 with the suffix "(1/7)". totalCount must be positive.
            args = new SteppedEventArgs(curPercent, new System.TimeSpan(0, 0, 0, 0, 0),
                NetworkAnalystResources.String_SaveResult, NetworkAnalystResources.String_SaveResult_ing + count, "");
            base.OnStepped(this, args);
            // Set by any Stepped handler that asks to stop.
            if (args.Cancel)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 将分析结果保存到指定的数据集名称下
        /// </summary>
        /// <param name="elements">元素集合</param>
        /// <param name="datasource">存储的目标数据源</param>
        /// <param name="datasetName">存储的结果要素集名称</param>
        public override void SaveResultDataset(NetElementCollection elements, Datasource datasource, string datasetName)
        {
            try
            {
                // 根据选中的中心点取出存储的对应需求点集合 CenterID = xx or CenterID = xx
                // 获取需要存储的元素集合
                DatasetVector source = GetTempDataset(ElementType.ResultRoot);
                // The output name is made unique in the target datasource; CreateFromTemplate
                // gives the new dataset the temporary result dataset's structure.
                datasetName = datasource.Datasets.GetAvailableDatasetName(datasetName);

                DatasetVector dataset = datasource.Datasets.CreateFromTemplate(datasetName, source) as DatasetVector;

                int completePer = 0;

                int complatedCnt = 0;
                int totalCnt = elements.Count;

                QueryParameter param = new QueryParameter();

                param.AttributeFilter = "CenterID = ";

                for (int i = 0; i < elements.Count; i++)
                {
                    complatedCnt++;
                    // Builds one OR filter over the given elements' RelatedIDs. RelatedIDs 3 and 8
                    // give "CenterID = 3 or CenterID = 8", which selects every demand copy of
                    // those centers.
                    param.AttributeFilter += elements[i].RelatedID;
                    if (i< elements.Count - 1)
                    {
                        param.AttributeFilter += " or CenterID = ";
                    }

                    // Progress runs up to 100 across the elements: 2 elements report 50, then 100.
                    completePer = 100 * complatedCnt / totalCnt;

                    string message = "(" + complatedCnt.ToString() + "/" + totalCnt.ToString() + ")";

                    SteppedEventArgs args;
                    args = new SteppedEventArgs(completePer, new System.TimeSpan(0, 0, 0, 0, 0),
                        NetworkAnalystResources.String_SaveResultToDataset, NetworkAnalystResources.String_ResultSaving + elements[i].Caption + "..." + message, "");
                    base.OnStepped(this, args);
                    // Cancelling returns before the query, leaving the new dataset created but
                    // empty.
                    if (args.Cancel)
                    {
                        return;
                    }
                }

                // The whole filtered set from the temporary result dataset is appended in one
                // call.
                Recordset recordset = source.Query(param);
                dataset.Append(recordset);
            }
            catch (System.Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 若选址分区分析模型存储模型结果成功，则将返回的结果显示在NetForm窗体上
        /// </summary>
        /// <param name="netForm"></param>
        public override void ShowResult(NetForm netForm)
        {
            // Redraws only when a form is given and TransportationAnalystResult is set.
            if (netForm != null && Result.TransportationAnalystResult != null)
            {
                foreach (var element in NetElements)
                {
                }
                netForm.Refresh();
            }
        }
        /// <summary>
        /// 启动实例时，创建临时数据集
        /// </summary>
        public override void CreateTempDatasets()
        {
            DatasetVector centerDataset = null;

            try
            {
                // 创建分析结果数据集
                CreateResultDataset();

                string name = string.Format("{0}{1}", Name, "_Center");
                // Named from the instance Name plus "_Center" and made unique in the layer's
                // temporary datasource.
                name = NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(name);
                DatasetVectorInfo info = new DatasetVectorInfo(name, DatasetType.CAD);
                centerDataset = NetLayer.TempDatasource.Datasets.Create(info);

                if (centerDataset != null)
                {
                    // 与fielddefinetn一致
                    centerDataset.FieldInfos.Add(new FieldInfo("CenterID", FieldType.Int32));
                    // CenterType is stored as an integer so OnStyleChanged can filter by the
                    // SupplyCenterType value.
                    centerDataset.FieldInfos.Add(new FieldInfo("CenterIndex", FieldType.Int32));
                    centerDataset.FieldInfos.Add(new FieldInfo("CenterType", FieldType.Int32));
                    centerDataset.FieldInfos.Add(new FieldInfo("MaxWeight", FieldType.Double));

                    // Shown as a layer on the network form and registered under ElementType.Center
                    // so GetTempDataset finds it; only this dataset is added to m_inputDatasets.
                    this.NetLayer.NetForm.AddLayer(centerDataset);

                    m_tempDatasetNames.Add(SuperMap.Desktop.ElementType.Center, centerDataset.Name);
                    
                    // 向列表中添加创建完的临时数据集
                    m_inputDatasets.Add(centerDataset);
                }
            }
            catch (System.Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 创建结果数据集
        /// </summary>
        protected override void CreateResultDataset()
        {
            // 创建选址分区分析的结果数据集
            string name = string.Format("{0}{1}", Name, "_Result");
            // Named from Name plus "_Result" and made unique; its fields match the values
            // SaveResult writes per demand copy.
            name = NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(name);
            DatasetVectorInfo info = new DatasetVectorInfo(name, DatasetType.CAD);
            DatasetVector resultDataset = NetLayer.TempDatasource.Datasets.Create(info);

            if (resultDataset != null)
            {
                resultDataset.FieldInfos.Add(new FieldInfo("CenterID", FieldType.Int32));
                resultDataset.FieldInfos.Add(new FieldInfo("CenterName", FieldType.Text));
                resultDataset.FieldInfos.Add(new FieldInfo("CenterType", FieldType.Text));
                resultDataset.FieldInfos.Add(new FieldInfo("Type", FieldType.Text));

                this.NetLayer.NetForm.AddLayer(resultDataset);
                // Registered under ResultRoot, the key that RemoveGeometry, SaveResult,
                // SaveResultDataset and OnStyleChanged use to reach it.
                m_tempDatasetNames.Add(ElementType.ResultRoot, resultDataset.Name);
            }
        }
        /// <summary>
        /// 根据已更改的分析设置重绘分析表现对象
        /// </summary>
        protected override void OnStyleChanged()
        {
            // Nothing is restyled if the style is not an InstanceStyleFindLocation.
            InstanceStyleFindLocation style = m_style as InstanceStyleFindLocation;
            if (style != null)
            {
                // 中心点
                DatasetVector dataset = GetTempDataset(ElementType.Center);
                // Centers are restyled in two passes split by the integer CenterType value,
                // optional first, then fixed. Text in the same dataset then gets the text style.
                string filter = string.Format("CenterType = {0}",
                    Convert.ToInt32(SupplyCenterType.OptionalCenter));
                SetGeometryStyle(dataset, filter, style.OptionalCenterStyle);

                filter = string.Format("CenterType = {0}",
                    Convert.ToInt32(SupplyCenterType.FixedCenter));
                SetGeometryStyle(dataset, filter, style.FixedCenterStyle);
                SetTextStyle(dataset, style.TextStyle);
                
                dataset = GetTempDataset(ElementType.ResultRoot);
                // Result copies get LocationStyle without its line color, so each center's color
                // from SaveResult is kept.
                SetGeometryStyleWithOutColor(dataset, style.LocationStyle, GeoStyleColorType.LineColor);
                SetTextStyle(dataset, style.TextStyle);                
            }
        }
        /// <summary>
        /// 设置数据集中某些对象的对象绘制风格，依照构造的过滤条件进行过滤对需求对象设置绘制风格
        /// </summary>
        /// <param name="dataset"></param>
        /// <param name="filter"></param>
        /// <param name="style"></param>
        private void SetGeometryStyle(DatasetVector dataset, string filter, GeoStyle style)
        {
            Recordset rcd = null;
            try
            {
                // A null dataset, a read-only recordset or no matching records leaves everything
                // unchanged.
                if (dataset != null)
                {
                    rcd = dataset.Query(filter, CursorType.Dynamic);
                    if (rcd != null && !rcd.IsReadOnly && rcd.RecordCount > 0)
                    {
                        // 批量更新
                        if (rcd.Batch != null)
                        {
                            // When the recordset offers a batch, edits go through it, capped at
                            // _Toolkit.MaxRecordCount records.
                            rcd.Batch.MaxRecordCount = _Toolkit.MaxRecordCount;
                            rcd.Batch.Begin();
                        }

                        rcd.MoveFirst();
                        while (!rcd.IsEOF)
                        {
                            Geometry geo = rcd.GetGeometry();

                            // 复合几何对象时，更改第一个子对象风格
                            if (geo.Type == GeometryType.GeoCompound)
                            {
                                GeoCompound compound = geo as GeoCompound;
                                if (compound.PartCount > 0)
                                {
                                    compound[0].Style = style;
                                }
                            }
                            else
                            {
                                // 其它对象类型则简单更改
                                geo.Style = style;
                            }

                            // Edit must come before SetGeometry. An explicit Update is needed only
                            // without a batch; with one, Batch.Update after the loop commits all
                            // edits.
                            rcd.Edit();
                            rcd.SetGeometry(geo);

                            // 在非批量更新情况下可以更新，在批量更新情况下不能更新
                            if (rcd.Batch == null)
                            {
                                rcd.Update();
                            }
                            // Each fetched geometry is disposed before moving on.
                            geo.Dispose();
                            geo = null;
                            rcd.MoveNext();
                        }
                        if (rcd.Batch != null)
                        {
                            rcd.Batch.Update();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref rcd);
            }
        }
    }
}
