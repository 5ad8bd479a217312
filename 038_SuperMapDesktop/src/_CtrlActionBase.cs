/*
 * Base for ribbon commands that start a network analysis instance on the active window's NetForm,
 * with a 2D path for map layers and a 3D path for scene layers. Run looks up the NetForm, checks
 * the license flags, asks the active layer to create an instance of the type the subclass names,
 * then lets the subclass seed its elements through AddElements. After that InitializeParameter
 * opens the parameter and setting dock bars, and edit mode is switched to adding points. Two
 * subclasses set up a TSP path instance and a find-connected-elements instance.
 */
using System;
using SuperMap.Mapping;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Realspace;
using SuperMap.Desktop.IO;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 创建实例类型的命令父类
    /// </summary>
    internal abstract class _CtrlActionInstance : CtrlAction
    {
        /// <summary>
        /// Parameter control taken from the dock bar by the 2D InitializeParameter and kept
        /// pointing at the current instance.
        /// </summary>
        _AnalystParameter m_analystParameter;
        /// <summary>
        /// 3D counterpart of m_analystParameter, filled by the 3D InitializeParameter.
        /// </summary>
        _AnalystParameter3D m_analystParameter3D;
        /// <summary>
        /// 对应的二维分析图层
        /// </summary>
        NetLayer m_netLayer;
        /// <summary>
        /// 二维实例分析对象
        /// </summary>
        protected NetInstance m_netInstance;

        /// <summary>
        /// 对应的三维分析图层
        /// </summary>
        NetLayer3D m_netLayer3D;
        /// <summary>
        /// 三维实例分析对象
        /// </summary>
        protected NetInstance3D m_netInstance3D;

        /// <summary>
        /// 当前的分析类型
        /// </summary>
        public abstract InstanceType InstanceType { get; }
       
        public NetLayer NetLayer
        {
            get
            {
                // The lookup is redone on every read, so the property follows whichever window is
                // active now rather than the one seen on an earlier call.
                NetForm current = NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];

                if (current != null)
                {
                    // GetLayer gives the active 2D layer of this form, or null when the active
                    // window is not a map.
                    this.m_netLayer = current.NetLayers[GetLayer()];
                }
                else
                {
                    // With no NetForm yet for the active window, one is created and registered, so
                    // reading this property can have that side effect.
                    NetForm newNetForm = NetworkAnalyst.NetworkAnalystManager.CreateNetForm(Application.ActiveForm);
                    if (newNetForm != null)
                    {
                        this.m_netLayer = newNetForm.NetLayers[GetLayer()];
                    }
                }
                // Stays at its previous value when no NetForm exists and none could be created.
                return this.m_netLayer;
            }
            set
            {
                this.m_netLayer = value;
            }
        }

        public NetInstance NetInstance
        {
            get { return this.m_netInstance; }
        }

        public NetLayer3D NetLayer3D
        {
            get
            {
                // Same lookup as NetLayer, but indexed with the active 3D layer from GetLayer3D.
                NetForm current = NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];
                
                if (current != null)
                {
                    this.m_netLayer3D = current.NetLayer3Ds[GetLayer3D()];
                }
                else
                {
                    NetForm newNetForm = NetworkAnalyst.NetworkAnalystManager.CreateNetForm(Application.ActiveForm);
                    if (newNetForm != null)
                    {
                        this.m_netLayer3D = newNetForm.NetLayer3Ds[GetLayer3D()];
                    }
                }
                return this.m_netLayer3D;
            }
            set
            {
                this.m_netLayer3D = value;
            }
        }

        public NetInstance3D NetInstance3D
        {
            get { return this.m_netInstance3D; }
        }

        /// <summary>
        /// Private setter and virtual getter: subclasses can override to supply the 3D type that
        /// Run passes to CreateNetInstance.
        /// </summary>
        public virtual Instance3DType InstanceType3D { get; private set; }

        public _CtrlActionInstance()
        { 
        }

        public _CtrlActionInstance(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            :base(caller, formClass)
        {
            // Both instances start empty; they are set only when Run succeeds in creating one.
            this.m_netInstance = null;
            this.m_netInstance3D = null;
        }

        /// <summary>
        /// 点击命令控件时执行的操作
        /// </summary>
        public override void Run()
        {
            try
            {
                // One NetForm lookup serves both the 2D and 3D branches below.
                NetForm netForm = NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];
                // The 2D branch needs an existing NetForm with an active 2D layer; since netForm
                // is non-null here, the NetLayer getter takes its lookup path and does not create
                // a form.
                if (netForm != null && netForm.ActiveNetLayer != null && this.NetLayer != null)
                {
                    // A flag test (x & F) != F is true when not all bits of F are set. The error
                    // shows only when the desktop type has neither the full DeveloperPackage bits
                    // nor the full RuntimePackage bits; having either one passes.
                    if ((CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.DeveloperPackage) != LicenseType.DeveloperPackage
                        && (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.RuntimePackage) != LicenseType.RuntimePackage)
                    {
                        System.Windows.Forms.MessageBox.Show(SuperMap.Desktop.Properties.CoreResources.String_LicenseError, SuperMap.Desktop.Properties.CoreResources.String_LicenseErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    else
                    {
                        // Reading InstanceType in the subclasses also records a function run for
                        // usage tracking.
                        this.m_netInstance = this.NetLayer.CreateNetInstance(this.InstanceType);
                        if (this.m_netInstance != null)
                        {
                            // Makes the instance's own layer the active one on its form, which can
                            // differ from netForm if the getter returned another form's layer.
                            this.m_netInstance.NetLayer.NetForm.ActiveNetLayer = this.m_netInstance.NetLayer;
                            // Edit mode is held at None while elements and panels are set up, and
                            // only switched to AddPoint once both are done.
                            this.m_netInstance.NetLayer.NetForm.EditAction = NetworkEditAction.None;
                            AddElements(this.m_netInstance);
                            InitializeParameter(this.m_netInstance);
                            this.m_netInstance.NetLayer.NetForm.EditAction = NetworkEditAction.AddPoint;
                            // Refreshes the weight display on the form after the new instance is
                            // ready.
                            this.m_netInstance.NetLayer.NetForm.ShowUpdateWeightGeo();
                        }
                    }
                }
                // Not an else: when a NetForm has both an active 2D and 3D layer, both instances
                // are created in one Run.
                if (netForm != null && netForm.ActiveNetLayer3D != null && this.NetLayer3D != null)
                {
                    // The 3D path needs all bits of DevelopmentAddWeb; the 2D package flags do not
                    // count here.
                    if ((CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.DevelopmentAddWeb) != LicenseType.DevelopmentAddWeb)
                    {
                        System.Windows.Forms.MessageBox.Show(SuperMap.Desktop.Properties.CoreResources.String_LicenseError, SuperMap.Desktop.Properties.CoreResources.String_LicenseErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    else
                    {
                        this.m_netInstance3D = this.NetLayer3D.CreateNetInstance(this.InstanceType3D);
                        if (this.m_netInstance3D != null)
                        {
                            this.m_netInstance3D.NetLayer.NetForm.ActiveNetLayer3D = this.m_netInstance3D.NetLayer;
                            this.m_netInstance3D.NetLayer.NetForm.EditAction = NetworkEditAction.None;
                            AddElements(this.m_netInstance3D);
                            InitializeParameter(this.m_netInstance3D);
                            this.m_netInstance3D.NetLayer.NetForm.EditAction = NetworkEditAction.AddPoint;
                            this.m_netInstance3D.NetLayer.NetForm.ShowUpdateWeightGeo();
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                // Any exception in either branch ends Run and is only logged; an instance created
                // before the failure stays assigned.
                Application.ActiveApplication.Output.Output(exc.StackTrace);
            }
        }

        /// <summary>
        /// 命令控件的状态判断，用来控制命令是否可用
        /// </summary>
        /// <returns>如果当前窗口存在活动的二维网络分析图层，返回true, 否则返回false</returns>
        public override bool Enable()
        {
            // Starts false so any exception in the lookup leaves the command disabled.
            bool bEnable = false;
            try
            {
                if (Application.ActiveForm != null)
                {
                    NetForm form = NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];
                    // Only the 2D active layer is checked, so a window with just an active 3D
                    // layer keeps the command disabled.
                    if (form != null && form.ActiveNetLayer != null)
                    {
                        bEnable = true;
                    }
                }
            }
            catch
            {
            }
            return bEnable;
        }
        /// <summary>
        /// 初始化参数面板
        /// </summary>
        /// <param name="networkInstance"></param>
        protected void InitializeParameter(NetInstance networkInstance)
        {
            //初始化参数面板
            //显示设置
            IDockBar dockBarParamter = Application.ActiveApplication.MainForm.DockBarManager[typeof(_AnalystParameterContainer)];
            // Each dock bar is looked up by its control type; a missing one is skipped without
            // error.
            if (dockBarParamter != null)
            {
                // Build runs before Control is read so the container and its parameter control
                // exist.
                dockBarParamter.Build();
                this.m_analystParameter = (dockBarParamter.Control as _AnalystParameterContainer).ParameterControl;
                this.m_analystParameter.NetForm = networkInstance.NetLayer.NetForm;
                // Binds the panel to this instance so the parameters shown belong to it.
                this.m_analystParameter.ActiveNetInstance = networkInstance;

                dockBarParamter.Visible = true;
            }
            // The setting dock bar is built and shown but gets no reference to the instance.
            IDockBar dockBarSetting = Application.ActiveApplication.MainForm.DockBarManager[typeof(_AnalystSetting)];
            if (dockBarSetting != null)
            {
                dockBarSetting.Build();
                dockBarSetting.Visible = true;
            }
        }

        protected void InitializeParameter(NetInstance3D networkInstance)
        {
            //初始化参数面板
            //显示设置
            IDockBar dockBarParamter = Application.ActiveApplication.MainForm.DockBarManager[typeof(_AnalystParameterContainer)];
            if (dockBarParamter != null)
            {
                dockBarParamter.Build();
                // Same container as the 2D overload, but its 3D parameter control is used.
                this.m_analystParameter3D = (dockBarParamter.Control as _AnalystParameterContainer).Parameter3DControl;
                this.m_analystParameter3D.NetForm = networkInstance.NetLayer.NetForm;
                this.m_analystParameter3D.ActiveNetInstance = networkInstance;

                dockBarParamter.Visible = true;
            }
            IDockBar dockBarSetting = Application.ActiveApplication.MainForm.DockBarManager[typeof(_AnalystSetting)];
            if (dockBarSetting != null)
            {
                dockBarSetting.Build();
                dockBarSetting.Visible = true;
            }
        }

        /// <summary>
        /// 获取构造分析实例类对应的分析图层
        /// </summary>
        /// <returns></returns>
        private SuperMap.Mapping.Layer GetLayer()
        {
            // Returns null for anything other than an IFormMap window with a NetForm that has an
            // active 2D layer.
            SuperMap.Mapping.Layer m_iLayer = null;
            try
            {
                // The type check keeps scene windows out of the 2D path.
                if (Application.ActiveForm != null && Application.ActiveForm is IFormMap)
                {
                    NetForm netForm = NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];
                    if (netForm != null && netForm.ActiveNetLayer != null)
                    {
                        m_iLayer = netForm.ActiveNetLayer.Layer;
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors are logged and null is returned.
                Application.ActiveApplication.Output.Output(exc.StackTrace);
            }
            return m_iLayer;
        }

        private SuperMap.Realspace.Layer3D GetLayer3D()
        {
            SuperMap.Realspace.Layer3D m_iLayer = null;
            try
            {
                // Only IFormScene windows can give a 3D layer.
                if (Application.ActiveForm != null && Application.ActiveForm is IFormScene)
                {
                    NetForm netForm = NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];
                    if (netForm != null && netForm.ActiveNetLayer3D != null)
                    {
                        m_iLayer = netForm.ActiveNetLayer3D.Layer;
                    }
                }
            }
            catch (Exception exc)
            {
                Application.ActiveApplication.Output.Output(exc.StackTrace);
            }
            return m_iLayer;
        }

        /// <summary>
        /// Empty by default: a subclass that does not override it gets an instance with no seeded
        /// elements.
        /// </summary>
        protected virtual void AddElements(NetInstance networkInstance)
        {
        }

        protected virtual void AddElements(NetInstance3D networkInstance)
        {
        }
    }
    /// <summary>
    /// 新建TSP最佳回路的命令控件
    /// </summary>
    internal class _CtrlActionFindTSPPath : _CtrlActionInstance
    {
        public override InstanceType InstanceType
        {
            get
            {
                //用户行为记录
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.TFindTSPPath);
                // The usage record above runs on every read of this property, not only when the
                // command executes.
                return InstanceType.FindTSPPath;
            }
        }
      
        public _CtrlActionFindTSPPath()
        {
        }

        /// <summary>
        /// Seeds the TSP instance with three elements: a stop root, a barrier set and a result
        /// root.
        /// </summary>
        protected override void AddElements(NetInstance networkInstance)
        {
            NetElement stopNode = networkInstance.CreateNetElement(Desktop.Properties.NetworkAnalystResources.String_Stop, ElementType.TSPRoot);
            // Clearing first leaves the stop root as the only active element, so points the user
            // adds go to the stops.
            networkInstance.ActiveElements.Clear();
            networkInstance.ActiveElements.Add(stopNode);
            // Barrier and result elements are created but not made active.
            networkInstance.CreateNetElement(Desktop.Properties.NetworkAnalystResources.String_SetBarrierNode, ElementType.BarrierStop);
            networkInstance.CreateNetElement(Desktop.Properties.NetworkAnalystResources.String_AnalstResult, ElementType.ResultRoot);
        }

        public _CtrlActionFindTSPPath(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            :base(caller, formClass)
        {
        }

    }

    /// <summary>
    /// 新建查找关联弧段的命令控件
    /// </summary>
    internal class _CtrlActionFindConnectedElement : _CtrlActionInstance
    {
        public override InstanceType InstanceType
        {
            get
            {
                //用户行为记录
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.TFindConnected);
                // Reading this property also records a function run, as the TSP command does.
                return InstanceType.FindConnectedElement;
            }
        }

        public _CtrlActionFindConnectedElement()
        { 
        }

        public _CtrlActionFindConnectedElement(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        { 
        }

        /// <summary>
        /// Seeds an event element and a result root; only the event element becomes active.
        /// </summary>
        protected override void AddElements(NetInstance networkInstance)
        {
            NetElement nodeResult = networkInstance.CreateNetElement(Desktop.Properties.NetworkAnalystResources.String_EventStop, ElementType.Event);
            networkInstance.CreateNetElement(Desktop.Properties.NetworkAnalystResources.String_AnalstResult, ElementType.ResultRoot);
            // Activation follows both creations, so the result root never ends up active even if
            // creating an element marks it active.
            networkInstance.ActiveElements.Clear();
            networkInstance.ActiveElements.Add(nodeResult);
        }
    }
}
