/*
 * Manages one network-analysis model tied by name to a scene layer. It resolves that layer through
 * the owning form's scene and fills a NetEnvironment3D with field names read from the layer's
 * network dataset. It also holds the analysis sub-instances and the active one. CreateNetInstance
 * makes a temporary UDB datasource on first use, lets the previously active instance update its
 * temporary datasets, then builds, names and registers the new instance. LoadModel copies
 * environment settings into a lazily created transportation or facility analyst and loads it,
 * writing progress and errors to the application output. Pipe edge and node display layers are
 * custom 3D themes on the network dataset and its child dataset, tracked in PipeLayerInfo and
 * rebuilt after removal.
 */
using System;
using System.IO;
using System.Drawing;
using System.Diagnostics;

using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Mapping;
using System.Windows.Forms;
using SuperMap.Realspace.NetworkAnalyst;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 类NetLayer3D的功能:网络分析模型管理类；包括:建立模型，加载模型，模型分析前设置，新建分析子实例,注销分析子实例。
    /// 及当前有效的分块模型子实例.该类用于管理网络分析中可能会用到的数据，包括网络数据集，网络分析环境（EvnironmentSetting）
    /// </summary>
    internal class NetLayer3D : System.IDisposable
    {
        #region 变量定义
        /// <summary> 
        ///模型图层的名称
        /// </summary>
        private string m_layerName;
        /// <summary> 
        /// 子实例集合
        /// </summary>
        private NetInstance3DCollection m_instances;
        /// <summary> 
        /// 模型环境变量对象
        /// </summary>
        private NetEnvironment3D m_netEnvironment;

        /// <summary> 
        /// 活动的对象
        /// </summary>
        private NetInstance3D m_activeNetInstance;

        /// <summary> 
        /// 网络分析Form
        /// </summary>
        private NetForm m_netForm;
        /// <summary> 
        /// 临时数据源
        /// </summary>
        private SuperMap.Data.Datasource m_tempDatasource;

        /// <summary> 
        /// 风格管理器
        /// </summary>
        private Instance3DStyleManager m_instanceStyleManager;

        /// <summary>
        /// Holds the pipe edge and node display layers. It is null until ReloadPipeLayer first
        /// builds them, and OnLayer3DRemoved sets either slot to null when its scene layer is
        /// removed.
        /// </summary>
        private PipeLayerInfo m_pipeLayerInfo;

        /// <summary>
        /// Created on first read of TransportationAnalyst and then reused. Settings assigned in
        /// LoadModel therefore stay on the same object for later analyses.
        /// </summary>
        private TransportationAnalyst3D m_transportationAnalyst;
        /// <summary>
        /// Created lazily by FacilityAnalyst and reused in the same way as the transportation
        /// analyst.
        /// </summary>
        private FacilityAnalyst3D m_facilityAnalyst;
        #endregion 定义变量结束

        #region 委托 事件
        /// <summary>
        /// Carries the instance that lost active status and the one that gained it. The constructor
        /// takes the deactivated instance first, then the activated one.
        /// </summary>
        internal class ActiveNetInstance3DChangedEventArgs : EventArgs
        {
            private NetInstance3D m_activedNetInstance;

            private NetInstance3D m_deactivedNetInstance;

            public ActiveNetInstance3DChangedEventArgs(NetInstance3D deactived, NetInstance3D actived)
            {
                this.m_activedNetInstance = actived;
                this.m_deactivedNetInstance = deactived;
            }

            public NetInstance3D ActivedNetInstance
            {
                get
                {
                    return this.m_activedNetInstance;
                }
            }

            public NetInstance3D DeactivedNetInstance
            {
                get
                {
                    return this.m_deactivedNetInstance;
                }
            }
        }

        //当前激活的临时图层发生改变事件，当删除或者添加一个分析子实例时也会引发该事件，
        // 此时参数中激活的临时图层为null, 描述当前的分析子实例是哪个。

        internal delegate void ActiveNetInstance3DChangedHandler(object sender, ActiveNetInstance3DChangedEventArgs e);
        //激活的图层, 失活的图层
        internal event ActiveNetInstance3DChangedHandler ActiveNetInstanceChanged;
        #endregion 委托 事件 结束

        #region 属性
        public NetForm NetForm
        {
            get
            {
                return this.m_netForm;
            }
        }

        /// <summary>
        /// 获取和设定模型对象的各种参数。
        /// </summary>
        public NetEnvironment3D NetEnvironment
        {
            get
            {
                return this.m_netEnvironment;
            }
            set
            {
                this.m_netEnvironment = value;
            }
        }

        /// <summary>
        /// 获取或设置当前活动NetInstance。
        /// </summary>
        public NetInstance3D ActiveNetInstance
        {
            get
            {
                return this.m_activeNetInstance;
            }
            set
            {
                // The old value is captured before assignment so handlers receive both. The event
                // is raised on every set, even when the same instance is assigned again.
                NetInstance3D oldNetInstance = this.m_activeNetInstance;
                this.m_activeNetInstance = value;

                if (this.ActiveNetInstanceChanged != null)
                {
                    this.ActiveNetInstanceChanged(this,
                        new NetLayer3D.ActiveNetInstance3DChangedEventArgs(oldNetInstance, this.m_activeNetInstance));
                }
            }
        }

        /// <summary>
        /// 获取集合登记的分析子实例
        /// </summary>
        public NetInstance3DCollection NetInstances
        {
            get
            {
                return this.m_instances;
            }
        }

        /// <summary>
        /// 获取模型对应的存在于SuperMap.Realspace图层。
        /// </summary> 
        public Layer3D Layer
        {
            get
            {
                // The layer is resolved by name on every read, not cached. The result is null when
                // the name is empty, when the form is not a NetFormScene, or when its Form is not
                // an IFormScene.
                Layer3D layer = null;
                if (!String.IsNullOrEmpty(this.m_layerName))
                {
                    if (this.m_netForm is NetFormScene)
                    {
                        NetFormScene netFormScene = this.m_netForm as NetFormScene;
                        IFormScene formScene = netFormScene.Form as IFormScene;
                        if (formScene != null)
                        {
                            layer = formScene.SceneControl.Scene.Layers[m_layerName];
                        }
                    }
                }
                return layer;
            }
        }

        /// <summary> 
        /// 获取模型对应的透明图层的名称。
        /// </summary> 
        public string LayerName
        {
            get
            {
                return this.m_layerName;
            }
        }

        /// <summary> 
        /// 临时数据源
        /// </summary> 
        public Datasource TempDatasource
        {
            get { return m_tempDatasource; }
            set { m_tempDatasource = value; }
        }

        /// <summary>
        /// 获取三维渲染风格管理器
        /// </summary>
        public Instance3DStyleManager InstanceStyleManager
        {
            get
            {
                return m_instanceStyleManager;
            }
        }

        public PipeLayerInfo PipeLayerInfo
        {
            get
            {
                return this.m_pipeLayerInfo;
            }
        }

        /// <summary>
        /// Switches the scene between pipe-analysis display and normal display. For PipeAnalyst,
        /// the pipe edge and node layers and the underground are shown, the global image gets
        /// transparency 50, and the model layer and node attribute layer are hidden. For any other
        /// type, the pipe layers are hidden and the model and node layers are shown, while
        /// underground and global image are left as they are. Each property is written only when it
        /// differs from the wanted value, and nothing happens unless the form is an IFormScene.
        /// </summary>
        internal void SetSceneProperty(Instance3DType instanceType)
        {
            //设置地下几何体的不透明度，普通模型默认为100，管网分析的默认值为50
            IFormScene formScene = this.NetForm.Form as IFormScene;
            //临时添加的分析管线实例采用以下的不透明度
            if(formScene!=null)
            {
                int transparency = 0;
                bool undergroundVisible = false;
                bool netVisible = true;
                bool netNodeVisible = false;

                //设置Scene和基本模型管线实例的渲染属性
                if (instanceType == Instance3DType.PipeAnalyst)
                {
                    transparency = 50;
                    undergroundVisible = true;
                    netVisible = false;
                    netNodeVisible = true;
                }
                
                //设置系统自动加载的被设置了风格的分析模型可见性
                if (this.PipeLayerInfo!=null)
                {
                    if (this.PipeLayerInfo.EdgeLayer != null)
                    {
                        //设置管网三维线图层可见性
                        Layer3D edgeLayer = formScene.SceneControl.Scene.Layers[this.PipeLayerInfo.EdgeLayer.LayerName];
                        // Both pipe layers follow netNodeVisible, not netVisible, so they appear
                        // only while the instance type is PipeAnalyst.
                        if (edgeLayer != null && edgeLayer.IsVisible!=netNodeVisible)
                        {
                            edgeLayer.IsVisible = netNodeVisible;
                        }
                    }
                    //设置管网三维点图层的可见性
                    if (this.PipeLayerInfo.NodeLayer != null)
                    {
                        Layer3D nodeLayer = formScene.SceneControl.Scene.Layers[this.PipeLayerInfo.NodeLayer.LayerName];
                        if (nodeLayer != null && nodeLayer.IsVisible!=netNodeVisible)
                        {
                            nodeLayer.IsVisible = netNodeVisible;
                        }
                    }
                }

                // Underground visibility and global-image transparency change only for
                // PipeAnalyst, and only when the scene has an Underground object.
                if (formScene.SceneControl.Scene.Underground != null)
                {
                    //设置地下是否可见
                    if (instanceType == Instance3DType.PipeAnalyst && undergroundVisible != formScene.SceneControl.Scene.Underground.IsVisible)
                    {
                        formScene.SceneControl.Scene.Underground.IsVisible = undergroundVisible;
                    }

                    //设置底图透明度
                    if (instanceType == Instance3DType.PipeAnalyst && formScene.SceneControl.Scene.GlobalImage.Transparency != transparency)
                    {
                        formScene.SceneControl.Scene.GlobalImage.Transparency = transparency;
                    }
                }

                //设置分析过程中将模型图层设置为可见
                Layer3D modelLayer = this.Layer;
                if (modelLayer != null && modelLayer.IsVisible != netVisible)
                {
                    modelLayer.IsVisible = netVisible;
                }
                
                //设置该模型分析图层的关联结点数据是否可见
                Layer3D nodeAtttLayer = this.NetForm.GetNodeLayer<Layer3D>();
                if (nodeAtttLayer != null && nodeAtttLayer.IsVisible != netVisible)
                {
                    nodeAtttLayer.IsVisible = netVisible;
                }
            }
        }

        /// <summary>
        /// 获取交通模型的分析对象。
        /// </summary>
        public TransportationAnalyst3D TransportationAnalyst
        {
            get
            {
                // The analyst is built on first access, so reading the property is enough to
                // create it.
                if (m_transportationAnalyst == null)
                {
                    m_transportationAnalyst = new TransportationAnalyst3D();
                }
                return m_transportationAnalyst;
            }
        }

        /// <summary>
        /// 获取场地模型的分析对象。
        /// </summary>
        public FacilityAnalyst3D FacilityAnalyst
        {
            get
            {
                if (m_facilityAnalyst == null)
                {
                    m_facilityAnalyst = new FacilityAnalyst3D();
                }
                return m_facilityAnalyst;
            }
        }
        #endregion 属性 结束

        #region 构造 析构
        /// <summary>
        /// 构造函数，主要是初始化数据和变量。
        /// </summary>
        /// <param name="netForm">网络分析窗口</param>
        /// <param name="layer">模型图层</param>
        internal NetLayer3D(NetForm netForm, Layer3D layer)
        {
            // m_netForm and m_layerName must be set before InitializeEnvironment runs, because
            // that method reads this.Layer, which resolves through the form's scene by name. layer
            // must be non-null because its Name is read here.
            this.m_netForm = netForm;
            this.m_netEnvironment = new NetEnvironment3D();
            this.m_layerName = layer.Name;
            // The instance collection and the style manager both receive this object as their
            // owner.
            this.m_instances = new NetInstance3DCollection(this);
            // No instance is active yet, and the field is assigned directly, so no
            // ActiveNetInstanceChanged event is raised during construction.
            this.m_activeNetInstance = null;
            this.m_instanceStyleManager = new Instance3DStyleManager(this);
            //初始化环境变量
            InitializeEnvironment();
        }
        #endregion 构造 析构 结束
        /// <summary>
        /// 创建并登记分析子实例。
        /// 创建并登记分析子实例前，会将当前活动的分析子实例中的临时数据集从临时数据源移动到目标数据源。
        /// </summary>
        /// <param name="instanceType">分析子实例类型</param>
        /// <returns>创建的分析实例</returns>
        public NetInstance3D CreateNetInstance(Instance3DType instanceType)
        {
            // The method returns null with no side effects when the model layer cannot be resolved
            // through the scene.
            NetInstance3D netInstance = null;
            if (this.Layer != null)
            {
                // The temporary datasource must exist before the new instance creates its
                // temporary datasets. It is created once and reused on later calls.
                CreateTempDatasource();
                if (this.ActiveNetInstance != null)
                {
                    // The outgoing active instance gets UpdateTempDatasets(false) before the new
                    // instance replaces it as active.
                    this.ActiveNetInstance.UpdateTempDatasets(false);
                }
                //获取适合创建的分析实例的名称
                netInstance = NetInstanceFactory.CreateNetInstance3D(instanceType, this);
                // The factory's default name is made unique against the registered instances. For
                // example, if an instance named X already exists, the new one becomes X_1.
                netInstance.Name = GetAvailableInstanceName(netInstance.Name);
                // The active datasources are saved before the temporary datasets are created and
                // written back afterwards. The application's datasource selection is therefore the
                // same after the call as before it.
                Datasource[] backupDatasources = Application.ActiveDatasources;
                netInstance.CreateTempDatasets();
                SuperMap.Desktop.UI.WorkspaceControlManager workspaceControlManager = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                // Collapses the parent of the node selected in the workspace tree. A selected node
                // with a parent must exist at this point.
                workspaceControlManager.WorkspaceTree.SelectedNode.Parent.Collapse();
                Application.ActiveDatasources = backupDatasources;
                this.m_instances.Add(netInstance);
                // The field is written directly, so the new instance becomes active without
                // raising ActiveNetInstanceChanged.
                this.m_activeNetInstance = netInstance;
            }
            return netInstance;
        }

        /// <summary>
        /// 创建并登记分析子实例。创建并登记分析子实例前，会将当前活动的分析子实例中的临时数据集从临时数据源移动到目标数据源。
        /// </summary>
        /// <param name="instanceType">分析子实例类型</param>
        /// <param name="name">分析实例的名称</param>
        /// <returns>创建的分析实例</returns>
        public NetInstance3D CreateNetInstance(string name, Instance3DType instanceType)
        {
            NetInstance3D netInstance = null;
            // Same steps as the other overload. The differences are that a null or empty name also
            // yields null, and the caller's name, not the factory default, is the one made unique.
            if (this.Layer != null && !string.IsNullOrEmpty(name))
            {
                CreateTempDatasource();
                if (this.ActiveNetInstance != null)
                {
                    this.ActiveNetInstance.UpdateTempDatasets(false);
                }
                netInstance = NetInstanceFactory.CreateNetInstance3D(instanceType, this);
                netInstance.Name = GetAvailableInstanceName(name);
                Datasource[] backupDatasources = Application.ActiveDatasources;
                netInstance.CreateTempDatasets();
                SuperMap.Desktop.UI.WorkspaceControlManager workspaceControlManager = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                workspaceControlManager.WorkspaceTree.SelectedNode.Parent.Collapse();
                Application.ActiveDatasources = backupDatasources;
                this.m_instances.Add(netInstance);
                this.m_activeNetInstance = netInstance;
                // The datasource already exists by now, so this second call only reads and
                // restores the active datasources.
                CreateTempDatasource();
            }
            return netInstance;
        }

        /// <summary>
        /// Returns false on check or load errors, and on an exception, which is logged.
        /// With isCustomInstance the network is checked but not loaded.
        /// </summary>
        public bool LoadModel(bool istransportation, bool isCustomInstance, FunctionID funID)
        {
            // isSucceed starts true and each failed step clears it. On the transportation path,
            // the load step runs only while it is still true.
            bool isSucceed = true;
            try
            {
                string info = string.Empty;
                if (istransportation)
                {
                    TransportationAnalyst3D transportationAnalyst = this.TransportationAnalyst;
                    transportationAnalyst.AnalystSetting = this.NetEnvironment.TransportationAnalystSetting;
                    // Weight field infos are taken from the environment, overriding whatever the
                    // transportation setting object held.
                    transportationAnalyst.AnalystSetting.WeightFieldInfos = this.NetEnvironment.WeightFieldInfos;

                    Application.ActiveApplication.Output.Output(Properties.NetworkAnalystResources.String_Loading);
                    DateTime dtLoad = DateTime.Now;

                    // Check runs before Load. Arc errors are reported in preference to node
                    // errors, so one failed check outputs a single message. A null check result
                    // counts as passing.
                    TransportationAnalystCheckResult3D checkResult = transportationAnalyst.Check();
                    if (checkResult != null && checkResult.ArcErrorInfos.Count > 0)
                    {
                        info = Properties.NetworkAnalystResources.String_Error_DataCheckFailed_ArcErrors;
                        Application.ActiveApplication.Output.Output(info);
                        isSucceed = false;
                    }
                    else if (checkResult != null && checkResult.NodeErrorInfos.Count > 0)
                    {
                        info = Properties.NetworkAnalystResources.String_Error_DataCheckFailed_NodeErrors;
                        Application.ActiveApplication.Output.Output(info);
                        isSucceed = false;
                    }


                    // Load is attempted only when the check passed and the instance is not custom.
                    // dtLoad was taken before Check, so the reported time covers both check and
                    // load.
                    if (isSucceed && !isCustomInstance)
                    {
                        if (!transportationAnalyst.Load())
                        {
                            info = Properties.NetworkAnalystResources.String_Error_LoadNetworkModelFailed;
                            Application.ActiveApplication.Output.Output(info);
                            isSucceed = false;
                        }
                        else
                        {
                            // Elapsed seconds fill the placeholder of String_Loaded. For example,
                            // a load that ends 2.5 seconds after dtLoad reports 2.5.
                            double dLoad = (DateTime.Now - dtLoad).TotalSeconds;
                            Application.ActiveApplication.Output.Output(string.Format(Properties.NetworkAnalystResources.String_Loaded, dLoad));
                        }
                    }
                }
                else
                {
                    // The facility path has no data check. For a custom instance it only assigns
                    // the settings and returns true.
                    FacilityAnalyst3D facilityAnalyst = this.FacilityAnalyst;
                    facilityAnalyst.AnalystSetting = this.NetEnvironment.FacilityAnalystSetting;
                    facilityAnalyst.AnalystSetting.WeightFieldInfos = this.NetEnvironment.WeightFieldInfos;
                    if (!isCustomInstance)
                    {
                        Application.ActiveApplication.Output.Output(Properties.NetworkAnalystResources.String_Loading);
                        DateTime dtLoad = DateTime.Now;
                        if (!facilityAnalyst.Load())
                        {
                            info = Properties.NetworkAnalystResources.String_Error_LoadNetworkModelFailed;
                            Application.ActiveApplication.Output.Output(info);
                            isSucceed = false;
                        }
                        // The elapsed time is output even after a failed load, right after the
                        // failure message.
                        double dLoad = (DateTime.Now - dtLoad).TotalSeconds;
                        Application.ActiveApplication.Output.Output(string.Format(Properties.NetworkAnalystResources.String_Loaded, dLoad));
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from assigning settings, checking or loading is written as its
                // message, and the method returns false.
                Application.ActiveApplication.Output.Output(e.Message);
                isSucceed = false;
            }
            return isSucceed;
        }

        //获取图层三维设置中设置的该图层的AltitudeMode
        public AltitudeMode GetLayerAltitudeMode()
        {
            // Absolute is returned unless the layer's additional setting is a vector setting with
            // a style. In that case, the style's AltitudeMode is returned.
            AltitudeMode altitudeMode = AltitudeMode.Absolute;
            Layer3DDataset layer3DDataset = this.Layer as Layer3DDataset;
            Layer3DSettingVector layerVectorSetting = layer3DDataset.AdditionalSetting as Layer3DSettingVector;

            if (layerVectorSetting != null && layerVectorSetting.Style != null)
            {
                altitudeMode = layerVectorSetting.Style.AltitudeMode;
            }
            return altitudeMode;
        }

        /// <summary>
        /// 网络环境环境设置，方便分析法设置环境。
        /// </summary>
        private void InitializeEnvironment()
        {
            // Nothing is set when the model layer is not a dataset layer, so the NetEnvironment3D
            // keeps its defaults.
            Layer3DDataset layer3DDataset = this.Layer as  Layer3DDataset;
            if (layer3DDataset != null)
            {
                DatasetVector netDataset = layer3DDataset.Dataset as DatasetVector;
                // Only the first weight-field entry is configured, with both directions using the
                // same Double field and SMLENGTH preferred. This step is skipped when the
                // environment has no weight entries.
                if (m_netEnvironment.WeightFieldInfos.Count > 0)
                {
                    m_netEnvironment.WeightFieldInfos[0].FTWeightField = GetFieldName(netDataset, FieldType.Double, "SMLENGTH");
                    m_netEnvironment.WeightFieldInfos[0].TFWeightField = GetFieldName(netDataset, FieldType.Double, "SMLENGTH");
                }
                // Node ID fields are read from the child dataset. Edge ID and from/to node fields
                // are read from the network dataset itself.
                m_netEnvironment.NodeIDField = GetFieldName(netDataset.ChildDataset, FieldType.Int32, "SMNODEID");
                m_netEnvironment.EdgeIDField = GetFieldName(netDataset, FieldType.Int32, "SMEDGEID");
                m_netEnvironment.FNodeIDField = GetFieldName(netDataset, FieldType.Int32, "SMFNODE");

                m_netEnvironment.TNodeIDField = GetFieldName(netDataset, FieldType.Int32, "SMTNODE");

                m_netEnvironment.Tolerance = 30;
                m_netEnvironment.NetDataset = netDataset;
                m_netEnvironment.TargetDatasource = layer3DDataset.Dataset.Datasource;

                // Name fields default to the ID field names. Otherwise the first Text field in
                // field order is used; for example, fields SMID, NAME (Text) and ROAD (Text) give
                // NAME.
                string nameNodeField = "SMNODEID";
                string nameEdgeField = "SMEDGEID";
                //查找名称字段
                foreach (FieldInfo fieldInfo in netDataset.FieldInfos)
                {
                    if (fieldInfo.Type == FieldType.Text)
                    {
                        nameEdgeField = fieldInfo.Name;
                        break;
                    }
                }
                foreach (FieldInfo fieldInfo in netDataset.ChildDataset.FieldInfos)
                {
                    if (fieldInfo.Type == FieldType.Text)
                    {
                        nameNodeField = fieldInfo.Name;
                        break;
                    }
                }
                m_netEnvironment.EdgeNameField = nameEdgeField;
                m_netEnvironment.NodeNameField = nameNodeField;
                m_netEnvironment.DefaultRuleField = "SMUSERID";
                //查找方向字段
                m_netEnvironment.DirectionField = string.Empty;
                // DirectionField stays empty unless a field named direction exists with type
                // Int32.
                int index = netDataset.FieldInfos.IndexOf("direction");
                if (index >= 0 && FieldType.Int32 == netDataset.FieldInfos[index].Type)
                {
                    m_netEnvironment.DirectionField = netDataset.FieldInfos[index].Name;
                }
            }
        }

        /// <summary>
        /// 获取一定条件下的要素主键（弧段或结点）
        /// </summary>
        /// <param name="geometryID">几何要素</param>
        /// <param name="relatedType">要素类型</param>
        /// <returns>返回一定条件下的要素主键，如果失败，则返回值为 -1</returns>
        internal int GetRelatedID(int geometryID, NeededGeometryType relatedType)
        {
            // Finds the record by SMID in the edge dataset, or in the child node dataset for Node,
            // and reads the matching ID field. -1 is returned when there is no network dataset, no
            // matching record, or a null value. It is also returned when reading or parsing
            // throws, because the empty catch swallows the exception.
            long ID = -1;
            DatasetVector netDataset = this.NetEnvironment.NetDataset;
            if (netDataset != null)
            {
                string FieldID = this.NetEnvironment.EdgeIDField;
                if (relatedType == NeededGeometryType.Node)
                {
                    netDataset = netDataset.ChildDataset;
                    FieldID = this.NetEnvironment.NodeIDField;
                }
                string strFilter = string.Format("SMID = {0}", geometryID);
                Recordset recordset = netDataset.Query(strFilter, CursorType.Dynamic);
                try
                {
                    if (recordset != null && recordset.RecordCount > 0)
                    {
                        object value = recordset.GetFieldValue(FieldID);
                        if (value != null)
                        {
                            // The value is parsed as a long from its string form and cast to int
                            // on return.
                            ID = long.Parse(value.ToString());
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    // The recordset is released in finally, whether the read succeeds or throws.
                    CommonToolkit.ReleaseRecordset(ref recordset);
                }
            }
            return (int)ID;
        }

        //按字段类型查找设定的字段名
        private string GetFieldName(DatasetVector dataset, FieldType fieldType, string checkName)
        {
            // Returns the named field when it exists with the wanted type. Otherwise it returns
            // the first field of that type, or an empty string, including for a null dataset. For
            // example, if SMLENGTH is stored as Int32, a Double lookup returns the first Double
            // field instead.
            string result = "";
            if (dataset != null)
            {
                //先按照设置的字段名查找，如果找到就返回，否则按照类型查找
                if (!String.IsNullOrEmpty(checkName))
                {
                    int index = dataset.FieldInfos.IndexOf(checkName);
                    if (index >= 0 && fieldType == dataset.FieldInfos[index].Type)
                    {
                        result = dataset.FieldInfos[index].Name;
                    }
                }
                if (String.IsNullOrEmpty(result))
                {
                    for (int i = 0; i < dataset.FieldCount; i++)
                    {
                        FieldInfo fieldInfo = dataset.FieldInfos[i];
                        if (fieldInfo.Type == fieldType)
                        {
                            result = fieldInfo.Name;
                            break;
                        }
                    }
                }

            }
            return result;
        }

        /// <summary>
        /// 获取有效的数据子实例的名字,主要用于创建名称时判断是否有冲突，有则重新取名称。
        /// </summary>
        /// <param name="instanceName">当前数据子实例的名字</param>
        /// <returns>有效的名称</returns>
        private string GetAvailableInstanceName(string instanceName)
        {
            // Returns the given name unchanged when no registered instance already uses it. The
            // comparison is exact and case-sensitive.
            string result = instanceName;
            bool hasSameName = false;
            foreach (NetInstance3D instance in m_instances)
            {
                if (instance.Name.Equals(result))
                {
                    hasSameName = true;
                    break;
                }
            }
            if (hasSameName)
            {
                int count = 0;
                while (hasSameName)
                {
                    count++;
                    hasSameName = false;
                    // Each attempt appends the counter to the base name. On a collision the base
                    // is restored, so the next try is base_2, not base_1_2. For example, with A
                    // and A_1 registered, A_1 collides, the name resets, and A_2 is returned.
                    result = result + "_" + count.ToString();
                    foreach (NetInstance3D instance in m_instances)
                    {
                        if (instance.Name.Equals(result))
                        {
                            hasSameName = true;
                            result = instanceName;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 创建临时数据源
        /// </summary>
        private void CreateTempDatasource()
        {
            // The datasource is created only while the field is null. Later calls only read and
            // restore the active datasources.
            try
            {
                Datasource[] backupDatasources = Application.ActiveDatasources;
                if (this.m_tempDatasource == null)
                {
                    //创建临时数据源
                    Workspace workspace = Application.ActiveApplication.Workspace;
                    string server = ":memory:";
                    if (this.m_tempDatasource == null)
                    {
                        DatasourceConnectionInfo datasourceInfo = new DatasourceConnectionInfo();
                        datasourceInfo.EngineType = EngineType.UDB;
                        datasourceInfo.Server = server;
                        datasourceInfo.Alias = _Toolkit.GetAvailableDatasourceAlias(Properties.NetworkAnalystResources.String_TempData, 0);
                        // The new datasource is created in the active workspace's Datasources
                        // collection and kept in the field for reuse.
                        this.m_tempDatasource = workspace.Datasources.Create(datasourceInfo);
                    }
                }
                Application.ActiveDatasources = backupDatasources;
            }
            catch (Exception e)
            {
                // On failure the stack trace is logged as an exception and the field stays null.
                // Callers such as CreateNetInstance carry on regardless.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        //重新加载管线图层，必要时刷新场景
        internal void ReloadPipeLayer()
        {
            // The first call builds both layers through AddThemeLayer and returns without
            // refreshing the scene. If that yields null, the next call tries again.
            if (this.m_pipeLayerInfo == null)
            {
                //重新添加管网三维线和管网三维点图层，并存储
                this.m_pipeLayerInfo = this.AddThemeLayer();
                return;
            }
            //图层选项发生改变，用于判断是否重绘Scene
            bool changed = true;
            if (this.m_pipeLayerInfo.EdgeLayer == null)
            {
                // A slot cleared by OnLayer3DRemoved is rebuilt and loaded, while an existing
                // layer only re-reads its data through Refresh. The edge layer is rebuilt before
                // the node layer, so a surviving node layer can fix the edge layer's insert
                // position.
                this.m_pipeLayerInfo.EdgeLayer = this.ReloadPipeEdgeLayer();
                this.m_pipeLayerInfo.EdgeLayer.Load();
                changed = true;
            }
            else
            {
                this.m_pipeLayerInfo.EdgeLayer.Refresh();
            }
            if (this.m_pipeLayerInfo.NodeLayer == null)
            {
                this.m_pipeLayerInfo.NodeLayer = this.ReloadPipeNodeLayer();
                this.m_pipeLayerInfo.NodeLayer.Load();
                changed = true;
            }
            else
            {
                this.m_pipeLayerInfo.NodeLayer.Refresh();
            }
            if (changed)
            {
                IFormScene formScene = this.m_netForm.Form as IFormScene;
                if (formScene != null)
                {
                    formScene.SceneControl.Scene.Refresh();
                }
            }
        }


        /// <summary>
        /// The edge layer is built before the node layer. m_pipeLayerInfo is still null when
        /// ReloadPipeLayer calls this, so the edge layer is appended, not inserted beside a node
        /// layer. Both layers must be non-null for a PipeLayerInfo to be returned.
        /// </summary>
        internal PipeLayerInfo AddThemeLayer()
        {
            PipeLayerInfo result = null;


            PipeLayer insidePipeLayer = this.ReloadPipeEdgeLayer();
            PipeLayer outsidePipeLayer = this.ReloadPipeNodeLayer();
            if (insidePipeLayer != null && outsidePipeLayer != null)
            {
                result = new PipeLayerInfo(insidePipeLayer, outsidePipeLayer);
            }
            return result;
        }

        /// <summary>
        /// 重新加载点图层
        /// </summary>
        /// <returns>管网分析点图层</returns>
        internal PipeNodeLayer ReloadPipeNodeLayer()
        {
            // Shows the child node dataset with a custom 3D theme. Its marker symbol, altitude
            // mode, rotation and scale expressions come from fields found by
            // NetworkAnalystHelper.GetDefaultField. Selected objects use a semi-transparent red
            // style with alpha 200.
            IFormScene formScene = this.NetForm.Form as IFormScene;
            DatasetVector netDataset = this.NetEnvironment.NetDataset.ChildDataset;
            GeoStyle3D userGeoStyle3D = new GeoStyle3D()
            {
                MarkerColor = Color.FromArgb(200, 0xff, 0, 0),
                LineColor = Color.FromArgb(200, 0xff, 0, 0),
                FillForeColor = Color.FromArgb(200, 0xff, 0, 0)
            };

            Theme3DCustom theme3DCustom = new Theme3DCustom();
            // 模型ID字段获取
            theme3DCustom.MarkerSymbolIDExpression = NetworkAnalystHelper.GetDefaultField(netDataset, "MarkerSymbolID", null);
            theme3DCustom.AltitudeModeExpression = NetworkAnalystHelper.GetDefaultField(netDataset, "AltitudeMode", null);
            theme3DCustom.Marker3DRotateXExpression = NetworkAnalystHelper.GetDefaultField(netDataset, "Marker3DRotateX", null);
            theme3DCustom.Marker3DRotateYExpression = NetworkAnalystHelper.GetDefaultField(netDataset, "Marker3DRotateY", null);
            theme3DCustom.Marker3DRotateZExpression = NetworkAnalystHelper.GetDefaultField(netDataset, "Marker3DRotateZ", null);
            theme3DCustom.Marker3DScaleXExpression = NetworkAnalystHelper.GetDefaultField(netDataset, "Marker3DScaleX", null);
            theme3DCustom.Marker3DScaleYExpression = NetworkAnalystHelper.GetDefaultField(netDataset, "Marker3DScaleY", null);
            theme3DCustom.Marker3DScaleZExpression = NetworkAnalystHelper.GetDefaultField(netDataset, "Marker3DScaleZ", null);

            //创建图层
            Layer3D layer3D = formScene.SceneControl.Scene.Layers.Add(netDataset, theme3DCustom, true);
            layer3D.Selection.Style = userGeoStyle3D;
            //设置图层的风格
            Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
            Layer3DSettingVector vectorSetting = layer3DDataset.AdditionalSetting as Layer3DSettingVector;
            // The existing vector style is copied, or a new one is made, and then given line width
            // 0.3 and RelativeToUnderground, the same rules CreateModelLayerStyle applies.
            GeoStyle3D geoStyle = null;
            if (vectorSetting.Style != null)
            {
                geoStyle = new GeoStyle3D(vectorSetting.Style);
            }
            else
            {
                geoStyle = new GeoStyle3D();
            }
            geoStyle.LineWidth = 0.3;
            geoStyle.AltitudeMode = AltitudeMode.RelativeToUnderground;
            vectorSetting.Style = geoStyle;

            // UpdateData applies the style change before the layer is wrapped and returned.
            layer3D.UpdateData();

            return new PipeNodeLayer(layer3D as Layer3DDataset);
        }

        /// <summary>
        /// 重新加载线图层
        /// </summary>
        /// <returns>管网分析线图层</returns>
        internal PipeEdgeLayer ReloadPipeEdgeLayer()
        {
            IFormScene formScene = this.NetForm.Form as IFormScene;

            DatasetVector netDataset = this.NetEnvironment.NetDataset;
            GeoStyle3D userGeoStyle3D = new GeoStyle3D()
            {
                MarkerColor = Color.FromArgb(200, 0xff, 0, 0),
                LineColor = Color.FromArgb(200, 0xff, 0, 0),
                FillForeColor = Color.FromArgb(200, 0xff, 0, 0)
            };

            Theme3DCustom theme3DCustom = new Theme3DCustom();
            // 模型ID字段获取
            theme3DCustom.LineSymbolIDExpression = NetworkAnalystHelper.GetDefaultField(netDataset, "LineSymbolID", null);

            //创建图层
            Layer3D layer3D = null;

            //加载的线图层需要放到点图层的下方，重画的时候注意保证顺序
            if (m_pipeLayerInfo != null && m_pipeLayerInfo.NodeLayer != null)
            {
                // Position index + 1 is directly after the node layer in the scene's layer
                // collection. For example, a node layer at index 2 puts the edge layer at index 3.
                int index = formScene.SceneControl.Scene.Layers.IndexOf(this.m_pipeLayerInfo.NodeLayer.LayerName);
                if (index >= 0)
                {
                    layer3D = formScene.SceneControl.Scene.Layers.Insert(index + 1, netDataset, theme3DCustom);
                }
            }

            //如果之前没有加载点图层，则加载线图层到上面
            if (layer3D == null)
            {
                layer3D = formScene.SceneControl.Scene.Layers.Add(netDataset, theme3DCustom, true);
            }
            layer3D.Selection.Style = userGeoStyle3D;
            //设置图层的风格
            Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
            Layer3DSettingVector vectorSetting = layer3DDataset.AdditionalSetting as Layer3DSettingVector;
            // The edge layer gets its style through CreateModelLayerStyle, so its line width and
            // altitude mode match the node layer's.
            vectorSetting.Style = CreateModelLayerStyle(vectorSetting.Style);

            layer3D.UpdateData();

            return new PipeEdgeLayer(layer3D as Layer3DDataset);
        }

        //创建模型的图层风格
        internal GeoStyle3D CreateModelLayerStyle(GeoStyle3D geoStyle)
        {
            // The passed style is never modified. A copy, or a new style when null is passed, gets
            // line width 0.3 and RelativeToUnderground.
            GeoStyle3D result = null;
            if (geoStyle != null)
            {
                result = new GeoStyle3D(geoStyle);
            }
            else
            {
                result = new GeoStyle3D();
            }
            result.LineWidth = 0.3;
            result.AltitudeMode = AltitudeMode.RelativeToUnderground;
            return result;
        }

        internal void OnLayer3DRemoved(string layer3DName)
        {
            //判断移除的图层是否为管网分析的三维图层
            if (m_pipeLayerInfo != null)
            {
                // Names are compared ignoring case. Clearing a slot lets the next ReloadPipeLayer
                // rebuild it. A match on the edge layer returns without checking the node layer.
                if (this.m_pipeLayerInfo.EdgeLayer != null && this.m_pipeLayerInfo.EdgeLayer.LayerName.Equals(layer3DName, StringComparison.CurrentCultureIgnoreCase))
                {
                    m_pipeLayerInfo.EdgeLayer = null;
                    return;
                }
                if (this.m_pipeLayerInfo.NodeLayer != null && this.m_pipeLayerInfo.NodeLayer.LayerName.Equals(layer3DName, StringComparison.CurrentCultureIgnoreCase))
                {
                    m_pipeLayerInfo.NodeLayer = null;
                }
            }
        }

        #region 实现IDisposable接口
        public void Dispose()
        {
            // Each registered instance is disposed before the collection is cleared and released.
            // Afterwards NetInstances returns null.
            for (int i = 0; i < this.m_instances.Count; i++)
            {
                m_instances[i].Dispose();
            }
            this.m_instances.Clear();
            this.m_instances = null;
        }
        #endregion 实现IDisposable接口 结束
    }

}
