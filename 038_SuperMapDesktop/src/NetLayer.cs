/*
 * Tracks the network-analysis state for one map layer: its environment settings, its analysis
 * instances and which of them is active, a shared temporary datasource, and lazily created
 * transportation and facility analysts. The constructor records the form and layer name, then
 * derives default field names and the snap tolerance from the layer's dataset. Creating an
 * instance ensures the temporary datasource exists, gives the instance a unique name and its
 * temporary datasets, adds it to the collection and makes it active. LoadModel and CreateModelFile
 * push the environment settings into the matching analyst, log each check or load failure to the
 * application output, and return a success flag. Dispose releases the instances and any analyst
 * created.
 */
using System;
using System.IO;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Analyst.NetworkAnalyst;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace.Thematic;

namespace SuperMap.Desktop
{
    internal class NetLayer : IDisposable
    {
        #region 变量
        private string m_layerName = null;
        /// <summary>
        /// Owned by this layer: every instance in it is disposed and the collection set to null in
        /// Dispose, so it must not be used afterwards.
        /// </summary>
        private NetInstanceCollection m_instances = null;   //针对每个数据集需要创建N个实例
        private NetEnvironment m_netEnvironment = null;
        /// <summary>
        /// Set directly by CreateNetInstance and through ActiveNetInstance by other callers; only
        /// the property setter raises ActiveNetInstanceChanged.
        /// </summary>
        private NetInstance m_activeNetInstance = null;
        private NetForm m_netForm = null;//当前网络信息来自哪个窗体
        /// <summary>
        /// Created at most once by CreateTempDatasource and then shared by every instance of this
        /// layer for its temporary datasets.
        /// </summary>
        private Datasource m_tempDatasource = null;//储存路径结果的临时数据集
        private InstanceStyleManager m_instanceStyleManager = null;
        /// <summary>
        /// Both analysts start null and are created on first use of their properties, so Dispose
        /// only disposes the ones that were actually created.
        /// </summary>
        private TransportationAnalyst m_transportationAnalyst = null;
        private FacilityAnalyst m_facilityAnalyst = null;

        #endregion

        #region 属性

        public NetForm NetForm
        {
            get { return this.m_netForm; }
        }

        public NetEnvironment NetEnvironment
        {
            get { return m_netEnvironment; }
            set { m_netEnvironment = value; }
        }

        public NetInstance ActiveNetInstance
        {
            get { return m_activeNetInstance; }
            // Keeps the outgoing instance so the event can report both the previous and the new
            // active instance; the event fires even when the same instance is assigned again.
            set
            {
                NetInstance deactivedNetInstance = this.m_activeNetInstance;
                this.m_activeNetInstance = value;
                if (this.ActiveNetInstanceChanged != null)
                {
                    this.ActiveNetInstanceChanged(this, new ActiveNetInstanceChangedEventArgs(deactivedNetInstance, this.m_activeNetInstance));
                }
            }
        }

        public NetInstanceCollection NetInstances
        {
            get { return m_instances; }
        }

        /// <summary>
        /// 当前图层
        /// </summary>
        /// <returns></returns>
        public Layer Layer
        {
            // Looks the layer up by name on every call instead of holding a reference, so it
            // returns null when the form is not a NetFormMap, the form is not an IFormMap, the
            // name is empty, or the layer is no longer in the map.
            get
            {
                Layer layer = null;
                if (!string.IsNullOrEmpty(this.m_layerName) && this.m_netForm is NetFormMap)
                {
                    NetFormMap netFormMap = this.m_netForm as NetFormMap;
                    IFormMap formMap = netFormMap.Form as IFormMap;
                    if (formMap != null)
                    {
                        // 根据大窗体名称和图层名称得到Layer对象
                        layer = CommonToolkit.MapWrap.FindLayer(formMap.MapControl.Map, this.m_layerName);
                    }
                }
                return layer;
            }
        }

        /// <summary>
        /// 当前图层名称
        /// </summary>
        /// <returns></returns>
        public string LayerName
        {
            get { return m_layerName; }
        }

        /// <summary>
        /// 临时数据源
        /// </summary>
        public Datasource TempDatasource
        {
            get
            {
                return m_tempDatasource;
            }

            set
            {
                m_tempDatasource = value;
            }
        }

        public InstanceStyleManager InstanceStyleManager
        {
            get { return m_instanceStyleManager; }
        }

        public TransportationAnalyst TransportationAnalyst
        {
            // Created on first access; LoadModel and CreateModelFile reuse the same analyst, so a
            // model loaded once stays with it.
            get
            {
                if (this.m_transportationAnalyst == null)
                {
                    this.m_transportationAnalyst = new TransportationAnalyst();
                }
                return this.m_transportationAnalyst;
            }
        }

        public FacilityAnalyst FacilityAnalyst
        {
            get
            {
                if (this.m_facilityAnalyst == null)
                {
                    this.m_facilityAnalyst = new FacilityAnalyst();
                }
                return this.m_facilityAnalyst;
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="netForm">网络信息所在窗体</param>
        /// <param name="layer">网络图层</param>
        internal NetLayer(NetForm netForm, Layer layer)
        {
            // The form and layer name must be set before InitializeEnvironment runs, because it
            // reaches the dataset through the Layer property, which needs both.
            this.m_netForm = netForm;
            this.m_netEnvironment = new NetEnvironment();
            this.m_layerName = layer.Name;
            this.m_instances = new NetInstanceCollection(this);
            this.m_activeNetInstance = null;
            this.m_instanceStyleManager = new InstanceStyleManager(this);

            // Runs last so the default field names, tolerance and datasets are written into the
            // freshly created environment.
            this.InitializeEnvironment();
        }

        #endregion

        #region public方法
        /// <summary>
        /// Returns null without side effects when the layer can no longer be found in the map;
        /// otherwise the new instance is added and made active.
        /// </summary>
        public NetInstance CreateNetInstance(InstanceType instanceType)
        {
            NetInstance netInstance = null;
            if (this.Layer != null)
            {
                // 创建临时数据集
                CreateTempDatasource();

                if (this.ActiveNetInstance != null)
                {
                    // The currently active instance is told to update its temporary datasets with
                    // false before the new one takes over.
                    this.ActiveNetInstance.UpdateTempDatasets(false);
                }
                netInstance = NetInstanceFactory.CreateNetInstance(instanceType, this);
                // The factory's default name is used as the base; a clash with an existing
                // instance gets a numeric suffix, such as "_1".
                netInstance.Name = this.GetAvailableInstanceName(netInstance.Name);
                // The active datasource selection is captured here and restored after the
                // temporary datasets are created and the tree is collapsed, so the selection is
                // left as it was before.
                Datasource[] activeDatasources = Application.ActiveDatasources;
                netInstance.CreateTempDatasets();
                WorkspaceControlManager workspaceManager = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                // 先收起所有数据集节点
                workspaceManager.WorkspaceTree.SelectedNode.Parent.Collapse();
                Application.ActiveDatasources = activeDatasources;

                this.m_instances.Add(netInstance);
                // Assigns the field rather than the property, so ActiveNetInstanceChanged is not
                // raised for a newly created instance.
                this.m_activeNetInstance = netInstance;
            }
            return netInstance;
        }

        /// <summary>
        /// 创建网络实例
        /// </summary>
        /// <param name="name">网络实例名称</param>
        /// <param name="instanceType">网络实例类型</param>
        /// <returns></returns>
        public NetInstance CreateNetInstance(string name, InstanceType instanceType)
        {
            NetInstance netInstance = null;
            if (this.Layer != null && !string.IsNullOrEmpty(name))
            {
                // 创建临时数据集
                CreateTempDatasource();

                if (this.ActiveNetInstance != null)
                {
                    this.ActiveNetInstance.UpdateTempDatasets(false);
                }
                netInstance = NetInstanceFactory.CreateNetInstance(instanceType, this);
                netInstance.Name = this.GetAvailableInstanceName(name);
                Datasource[] activeDatasources = Application.ActiveDatasources;
                netInstance.CreateTempDatasets();
                WorkspaceControlManager workspaceManager = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                // 先收起所有数据集节点
                workspaceManager.WorkspaceTree.SelectedNode.Parent.Collapse();
                Application.ActiveDatasources = activeDatasources;

                this.m_instances.Add(netInstance);
                this.m_activeNetInstance = netInstance;

                // 创建实例临时数据集完成，结束数据源的创建
                CreateTempDatasource();
            }
            return netInstance;
        }

        /// <summary>
        /// 载入网络模型
        /// </summary>
        /// <param name="isCustomInstance">是否是自定义实例，true为自定义实例，false为其他实例</param>
        /// <returns>载入是否成功</returns>
        public bool LoadModel(bool istransportation, bool isCustomInstance, FunctionID funID)
        {
            bool success = true;

            try
            {
                string errorInfo = string.Empty;
                if (istransportation)
                {
                    TransportationAnalyst analyst = this.TransportationAnalyst;
                    // The analyst receives the environment's setting object and then that setting
                    // is given the environment's weight field list, so both must be filled before
                    // loading.
                    analyst.AnalystSetting = this.NetEnvironment.TransportationAnalystSetting;
                    analyst.AnalystSetting.WeightFieldInfos = this.NetEnvironment.WeightFieldInfos;
                    Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_Loading);
                    System.DateTime startTime = System.DateTime.Now;
                    TransportationAnalystCheckResult result = analyst.Check();
                    // 数据检查有错误
                    if (result != null)
                    {
                        // Every error category found is logged in turn, so several messages can
                        // appear; errorInfo keeps only the last one for the weight-update messages
                        // below.
                        if (result.ArcErrorInfos.Count > 0 || result.NodeErrorInfos.Count > 0 || result.TurnErrorInfos.Count > 0)
                        {
                            if (result.ArcErrorInfos.Count > 0)
                            {
                                errorInfo = NetworkAnalystResources.String_Error_DataCheckFailed_ArcErrors;
                                Application.ActiveApplication.Output.Output(errorInfo);
                            }
                            if (result.NodeErrorInfos.Count > 0)
                            {
                                errorInfo = NetworkAnalystResources.String_Error_DataCheckFailed_NodeErrors;
                                Application.ActiveApplication.Output.Output(errorInfo);
                            }
                            if (result.TurnErrorInfos.Count > 0)
                            {
                                errorInfo = NetworkAnalystResources.String_Error_DataCheckFailed_TurnErrors;
                                Application.ActiveApplication.Output.Output(errorInfo);
                            }
                            success = false;
                        }
                    }

                    // 如果不是自定义网络数据集则加载模型
                    if (success && !isCustomInstance)
                    {
                        if (!analyst.Load())
                        {
                            errorInfo = NetworkAnalystResources.String_Error_LoadNetworkModelFailed;
                            Application.ActiveApplication.Output.Output(errorInfo);
                            success = false;
                        }
                        else
                        {
                            double timeCost = (System.DateTime.Now - startTime).TotalSeconds;
                            Application.ActiveApplication.Output.Output(string.Format(NetworkAnalystResources.String_Loaded, timeCost));
                        }
                    }
                    // Runs only after a successful check and load; the edge weights are applied
                    // only when the node weights succeeded, because each step requires success to
                    // still be true.
                    if (success && !this.UpdateTransportationNodeWeight())
                    {
                        // Any earlier error text is appended after a comma; in practice it is
                        // empty here, since success would already be false otherwise.
                        errorInfo = NetworkAnalystResources.String_Error_UpdateNodeWeightFailed + "," + errorInfo;
                        Application.ActiveApplication.Output.Output(errorInfo);
                        success = false;
                    }

                    if (success && !this.UpdateTransportationEdgeWeight())
                    {
                        errorInfo = NetworkAnalystResources.String_Error_UpdateEdgeWeightFailed + "," + errorInfo;
                        Application.ActiveApplication.Output.Output(errorInfo);
                        success = false;
                    }
                }
                else
                {
                    // No data check and no weight updates are done for facility analysis.
                    FacilityAnalyst analyst = this.FacilityAnalyst;
                    analyst.AnalystSetting = this.NetEnvironment.FacilityAnalystSetting;
                    analyst.AnalystSetting.WeightFieldInfos = this.NetEnvironment.WeightFieldInfos;

                    if (!isCustomInstance)
                    {
                        Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_Loading);

                        System.DateTime startTime = System.DateTime.Now;

                        if (!analyst.Load())
                        {
                            errorInfo = NetworkAnalystResources.String_Error_LoadNetworkModelFailed;
                            Application.ActiveApplication.Output.Output(errorInfo);
                            success = false;
                        }

                        // The elapsed time is measured from just before Load; with a start at
                        // 10:00:00.0 and an end at 10:00:02.5 the message gets 2.5 seconds.
                        double timeCost = (System.DateTime.Now - startTime).TotalSeconds;
                        Application.ActiveApplication.Output.Output(string.Format(NetworkAnalystResources.String_Loaded, timeCost));
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Fail);
                success = false;
            }

            return success;
        }

        /// <summary>
        /// 根据数据集创建最优路径分析模型文件
        /// </summary>
        public bool CreateModelFile(bool istransportation, string filePath)
        {
            bool success = true;
            try
            {
                string errorInfo = string.Empty;
                // 目前只有交通网络分析才有创建网络模型的功能
                if (istransportation)
                {
                    TransportationAnalyst analyst = this.TransportationAnalyst;
                    analyst.AnalystSetting = this.NetEnvironment.TransportationAnalystSetting;
                    analyst.AnalystSetting.WeightFieldInfos = this.NetEnvironment.WeightFieldInfos;

                    System.DateTime startTime = System.DateTime.Now;
                    TransportationAnalystCheckResult result = analyst.Check();
                    // 数据检查有错误
                    if (result != null && result.ArcErrorInfos.Count > 0)
                    {
                        errorInfo = NetworkAnalystResources.String_Error_DataCheckFailed_ArcErrors;
                        Application.ActiveApplication.Output.Output(errorInfo);
                        success = false;
                    }
                    else if (result != null && result.NodeErrorInfos.Count > 0)
                    {
                        errorInfo = NetworkAnalystResources.String_Error_DataCheckFailed_NodeErrors;
                        Application.ActiveApplication.Output.Output(errorInfo);
                        success = false;
                    }
                    else if (result != null && result.TurnErrorInfos.Count > 0)
                    {
                        errorInfo = NetworkAnalystResources.String_Error_DataCheckFailed_TurnErrors;
                        Application.ActiveApplication.Output.Output(errorInfo);
                        success = false;
                    }

                    // 检查完没错误，开始创建模型文件
                    if (success)
                    {
                        // filePath is passed straight to the analyst, which writes the model file;
                        // the elapsed time reported includes the data check.
                        if (!analyst.CreateModel(filePath))
                        {
                            Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_CreateNetModelFile_Failed);
                            success = false;
                        }
                        else
                        {
                            double timeCost = (System.DateTime.Now - startTime).TotalSeconds;
                            Application.ActiveApplication.Output.Output(string.Format(NetworkAnalystResources.String_CreateNetModelFile_Succeed, timeCost));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CreateNetModelFile);
                success = false;
            }

            return success;
        }

        #endregion

        #region private方法
        /// <summary>
        /// Does nothing when the layer cannot be found. The layer's dataset is treated as the edge
        /// dataset and its ChildDataset as the node dataset.
        /// </summary>
        private void InitializeEnvironment()
        {
            Layer layer = this.Layer;
            if (layer != null)
            {
                DatasetVector dv = layer.Dataset as DatasetVector;

                // 默认使用权值字段名
                if (this.m_netEnvironment.WeightFieldInfos.Count > 0)
                {
                    this.m_netEnvironment.WeightFieldInfos[0].FTWeightField = this.GetFieldName(dv, FieldType.Double, "SMLENGTH");
                    this.m_netEnvironment.WeightFieldInfos[0].TFWeightField = this.GetFieldName(dv, FieldType.Double, "SMLENGTH");
                }
                // 节点ID字段名
                this.m_netEnvironment.NodeIDField = this.GetFieldName(dv.ChildDataset, FieldType.Int32, "SMNODEID");
                // 弧段ID字段名
                this.m_netEnvironment.EdgeIDField = this.GetFieldName(dv, FieldType.Int32, "SMEDGEID");
                // 弧段起始节点字段名
                this.m_netEnvironment.FNodeIDField = this.GetFieldName(dv, FieldType.Int32, "SMFNODE");
                // 弧段终止节点字段名
                this.m_netEnvironment.TNodeIDField = this.GetFieldName(dv, FieldType.Int32, "SMTNODE");

                // 容限
                double tolerance = _Toolkit.GetDefaultTolerance(layer.Dataset as DatasetVector).NodeSnap * 10000;
                this.m_netEnvironment.Tolerance = Math.Round(tolerance, 2);
                if (_Toolkit.IsZero(this.m_netEnvironment.Tolerance))
                {
                    this.m_netEnvironment.Tolerance = tolerance;
                }

                // 数据集
                this.m_netEnvironment.NetDataset = dv;
                // 存储目标数据源
                this.m_netEnvironment.TargetDatasource = layer.Dataset.Datasource;

                // Each name field falls back to the ID field name unless its dataset has a Text
                // field, in which case the first Text field found is used.
                string defaultNodeName = "SMNODEID";
                string defaultEdgeName = "SMEDGEID";
                foreach (var fieldInfo in dv.FieldInfos)
                {
                    if (fieldInfo.Type == FieldType.Text)
                    {
                        defaultEdgeName = fieldInfo.Name;
                        break;
                    }
                }

                foreach (var fieldInfo in dv.ChildDataset.FieldInfos)
                {
                    if (fieldInfo.Type == FieldType.Text)
                    {
                        defaultNodeName = fieldInfo.Name;
                        break;
                    }
                }

                this.m_netEnvironment.EdgeNameField = defaultEdgeName;
                this.m_netEnvironment.NodeNameField = defaultNodeName;
                // The rule field is always set to SMUSERID and the direction field starts empty,
                // being set only by the check below.
                this.m_netEnvironment.DefaultRuleField = "SMUSERID";
                this.m_netEnvironment.DirectionField = string.Empty;

                // A field named "direction" is used only when it exists and is Int32; any other
                // type leaves DirectionField empty.
                int i = dv.FieldInfos.IndexOf("direction");
                if (i >= 0 && FieldType.Int32 == dv.FieldInfos[i].Type)
                {
                    this.m_netEnvironment.DirectionField = dv.FieldInfos[i].Name;
                }
            }
        }

        /// <summary>
        /// Looks up the record whose SMID equals geometryID in the edge dataset, or in the node
        /// dataset for Node, and reads the edge or node ID field from it. Returns -1 when there is
        /// no network dataset, no matching record, a null value, or a value that fails to parse.
        /// </summary>
        internal int GetRelatedID(int geometryID, NeededGeometryType relatedType)
        {
            long relatedID = -1;

            DatasetVector currentDataset = this.NetEnvironment.NetDataset;
            if (currentDataset != null)
            {
                string relatedField = this.NetEnvironment.EdgeIDField;
                if (relatedType == NeededGeometryType.Node)
                {
                    currentDataset = currentDataset.ChildDataset;
                    relatedField = this.NetEnvironment.NodeIDField;
                }

                // Builds a filter such as "SMID = 42" from the constant and the ID; geometryID is
                // an int, so only digits and a sign reach the filter.
                string sqlFilterWhere = string.Format("{0} = {1}", NetEnvironment.Const_SMID, geometryID);
                using (Recordset record = currentDataset.Query(sqlFilterWhere, CursorType.Static))
                {
                    try
                    {
                        if (record != null && record.RecordCount > 0)
                        {
                            object value = record.GetFieldValue(relatedField);
                            if (value != null)
                            {
                                relatedID = long.Parse(value.ToString());
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }

            // The value is parsed as a long and narrowed to int on return.
            return (int)relatedID;
        }

        /// <summary>
        /// 从数据集中获取指定类型的字段名称。
        /// </summary>
        /// <param name="dataset">矢量数据集。</param>
        /// <param name="fieldType">指定的字段类型。</param>
        /// <param name="checkName">优先使用的字段名称。</param>
        /// <returns></returns>
        private string GetFieldName(DatasetVector dataset, FieldType fieldType, string checkName)
        {
            string fieldName = string.Empty;
            if (dataset != null)
            {
                if (!string.IsNullOrEmpty(checkName))
                {
                    int i = dataset.FieldInfos.IndexOf(checkName);
                    if (i >= 0 && fieldType == dataset.FieldInfos[i].Type)
                    {
                        fieldName = dataset.FieldInfos[i].Name;
                    }
                }
                if (string.IsNullOrEmpty(fieldName))
                {
                    for (int i = 0; i < dataset.FieldCount; i++)
                    {
                        if (dataset.FieldInfos[i].Type == fieldType)
                        {
                            fieldName = dataset.FieldInfos[i].Name;
                            break;
                        }
                    }
                }

            }

            return fieldName;
        }

        /// <summary>
        /// 处理网络分析模块的服务实例名称不能重复
        /// </summary>
        /// <param name="instanceName"></param>
        /// <returns></returns>
        private string GetAvailableInstanceName(string instanceName)
        {
            string name = instanceName;
            bool isHaving = false;

            // 判断名称是否存在，如果存在，则进行处理
            foreach (var instance in this.m_instances)
            {
                if (instance.Name.Equals(name))
                {
                    isHaving = true;
                    break;
                }
            }

            if (isHaving)
            {
                int index = 0;
                while (isHaving)
                {
                    index++;
                    isHaving = false;
                    // The suffix is appended to the current name, which is either the base or the
                    // last candidate when that candidate turned out free.
                    name = name + "_" + index.ToString();
                    foreach (var instance in this.m_instances)
                    {
                        if (instance.Name.Equals(name))
                        {
                            isHaving = true;
                            // Resetting to the base after each clash keeps the next attempt as
                            // base_N rather than stacking suffixes like base_1_2.
                            name = instanceName;
                            break;
                        }
                    }
                }
            }

            return name;
        }

        /// <summary>
        /// 创建临时数据集
        /// </summary>
        private void CreateTempDatasource()
        {
            try
            {
                // Captured before creation and restored afterwards, so the active datasource
                // selection stays as it was before this call.
                Datasource[] activeDatasources = Application.ActiveDatasources;
                if (m_tempDatasource == null)
                {
                    Workspace workspace = Application.ActiveApplication.Workspace;
                    var serverName = ":memory:";

                    //创建临时数据源
                    if (this.m_tempDatasource == null)
                    {
                        DatasourceConnectionInfo dscInfo = new DatasourceConnectionInfo();

                        dscInfo.EngineType = EngineType.UDB;
                        dscInfo.Server = serverName;
                        dscInfo.Alias = _Toolkit.GetAvailableDatasourceAlias(NetworkAnalystResources.String_TempData, 0);
                        this.m_tempDatasource = workspace.Datasources.Create(dscInfo);
                    }
                }


                Application.ActiveDatasources = activeDatasources;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 权值定义结果文件使用的时候调用

        /// <summary>
        /// 更新交通网络分析节点权重
        /// </summary>
        /// <returns>创建是否成功</returns>
        protected bool UpdateTransportationNodeWeight()
        {
            bool success = true;

            try
            {
                string nodeWeightFieldName = null;
                // All three conditions must hold; with no active instance, no turn table, or an
                // empty field list, no weights are applied.
                if (this.ActiveNetInstance != null && this.ActiveNetInstance.Parameter.UsingTurnTable
                    && this.NetEnvironment.TurnWeightFields != null && this.NetEnvironment.TurnWeightFields.Length > 0)
                {
                    nodeWeightFieldName = this.NetEnvironment.TurnWeightFields[0];
                }

                if (!string.IsNullOrEmpty(nodeWeightFieldName))
                {
                    foreach (var nodeWeight in this.NetEnvironment.NodeOrEdgeWeights)
                    {
                        double weight = nodeWeight.Weight;
                        if (nodeWeight.IsBarrier)
                        {
                            weight = -1; // 障碍阻值都设为-1
                        }

                        this.TransportationAnalyst.UpdateTurnNodeWeight(nodeWeight.ID, nodeWeight.FromID, nodeWeight.ToID, nodeWeightFieldName, weight);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                success = false;
            }

            return success;
        }

        /// <summary>
        /// 更新交通网络分析弧段权重
        /// </summary>
        /// <returns>创建是否成功</returns>
        protected bool UpdateTransportationEdgeWeight()
        {
            bool success = true;

            try
            {
                string edgeWeightFieldName = null;
                if (this.ActiveNetInstance != null && this.NetEnvironment.WeightFieldInfos != null
                    && this.NetEnvironment.WeightFieldInfos.Count > 0)
                {
                    edgeWeightFieldName = this.NetEnvironment.WeightFieldInfos[0].Name;
                }

                if (!string.IsNullOrEmpty(edgeWeightFieldName))
                {
                    // Iterates the same NodeOrEdgeWeights collection as the node update, and
                    // barriers again get -1 instead of their stored weight.
                    foreach (var edgeWeight in this.NetEnvironment.NodeOrEdgeWeights)
                    {
                        double weight = edgeWeight.Weight;
                        if (edgeWeight.IsBarrier)
                        {
                            weight = -1; // 障碍阻值都设为-1
                        }                        

                        this.TransportationAnalyst.UpdateEdgeWeight(edgeWeight.ID, edgeWeight.FromID, edgeWeight.ToID, edgeWeightFieldName, weight);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                success = false;
            }

            return success;
        }

        #endregion

        #endregion

        #region 触发事件

        /// <summary>
        /// Raised only by the ActiveNetInstance setter, with this layer as sender.
        /// </summary>
        internal delegate void ActiveNetInstanceChangedHandler(object sender, ActiveNetInstanceChangedEventArgs e);

        internal event ActiveNetInstanceChangedHandler ActiveNetInstanceChanged;

        /// <summary>
        /// Carries the instance that lost activation and the one that gained it; either may be
        /// null, such as the previous one when nothing was active before.
        /// </summary>
        internal class ActiveNetInstanceChangedEventArgs : EventArgs
        {
            private NetInstance m_activedNetInstance = null;
            private NetInstance m_deactivedNetInstance = null;

            public ActiveNetInstanceChangedEventArgs(NetInstance deactived, NetInstance actived)
            {
                this.m_activedNetInstance = actived;
                this.m_deactivedNetInstance = deactived;
            }

            public NetInstance ActivedNetInstance
            {
                get { return this.m_activedNetInstance; }
            }

            public NetInstance DeactivedNetInstance
            {
                get { return this.m_deactivedNetInstance; }
            }
        }
        #endregion

        #region IDisposable 成员

        /// <summary>
        /// Disposes each instance, then clears the collection and sets it to null, and disposes
        /// only the analysts that were created.
        /// </summary>
        public void Dispose()
        {
            for (int i = 0; i < this.m_instances.Count; i++)
            {
                this.m_instances[i].Dispose();
            }
            this.m_instances.Clear();
            this.m_instances = null;

            if (this.m_transportationAnalyst != null)
            {
                this.m_transportationAnalyst.Dispose();
                this.m_transportationAnalyst = null;
            }
            if (this.m_facilityAnalyst != null)
            {
                this.m_facilityAnalyst.Dispose();
                this.m_facilityAnalyst = null;
            }
        }

        #endregion
    }
}
