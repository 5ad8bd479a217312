/*
 * Base command for adding a 3D network analysis instance. Run resolves the network layer for the
 * active scene window, checks the license, and asks the layer to create an instance of the
 * subclass's InstanceType. It then lets the subclass seed the instance through AddElements and
 * opens the parameter and setting dock bars. Enable turns the command on only while the active
 * window has a NetForm with an active 3D network layer. GetLayer and the NetLayer getter together
 * resolve the layer, and the getter creates a NetForm for the active window if none is registered
 * yet.
 */
using System;
using System.Windows.Forms;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Data;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 添加一个分析实例的基类。
    /// </summary>
    internal abstract class _CtrlActionInstance3D : CtrlAction
    {
        /// <summary>
        /// Filled by InitializeParameter with the parameter control taken from the dock bar.
        /// </summary>
        private _AnalystParameter3D m_analystParameter;
        private NetLayer3D m_netLayer;
        protected NetInstance3D m_netInstance;
        
        public abstract Instance3DType InstanceType
        {
            get;
        }
        /// <summary>
        /// 设置、获取当前的分析图层。
        /// </summary>
        public NetLayer3D NetLayer
        {
            get
            {
                // Each read looks up the active form again, so the result can differ between
                // reads. A value assigned through the setter is overwritten on the next successful
                // lookup.
                NetForm netForm = NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];
                if (netForm!=null)
                {
                    // The index is the Layer3D resolved by GetLayer, which is null unless the
                    // active form is a scene window with an active network layer.
                    m_netLayer = netForm.NetLayer3Ds[GetLayer()];
                }
                else
                {
                    //此处暂时这样写，当地图窗体创建的时候应该创建对应的NetLayers
                    netForm = NetworkAnalyst.NetworkAnalystManager.CreateNetForm(Application.ActiveForm);
                    // If no NetForm can be created, the previously cached layer is returned
                    // unchanged.
                    if (netForm != null)
                    {
                        m_netLayer = netForm.NetLayer3Ds[GetLayer()];
                    }
                }
                return m_netLayer;
            }
            set
            {
                m_netLayer = value;
            }
        }

        /// <summary>
        /// 获取当前的分析实例。
        /// </summary>
        public NetInstance3D NetInstance
        {
            get
            {
                return m_netInstance;
            }
        }

        #region 构造函数
        /// <summary>
        /// 初始化
        /// </summary>
        public _CtrlActionInstance3D()
        {

        }

        /// <summary>
        /// 添加一个分析实例
        /// <param name="caller">触发命令的接口对象</param>
        /// <param name="formClass">命令执行后需要激活的窗口类实例</param>
        /// </summary>
        public _CtrlActionInstance3D(IBaseItem caller, IForm formClass):base(caller, formClass)
        {
            this.m_netInstance = null;
        }

        #endregion 构造函数

        public override void Run()
        {
            try
            {
                if (this.NetLayer != null)
                {
                    // Masking with Professional and comparing for equality passes only when every
                    // Professional bit is set in the desktop type.
                    LicenseType licenseType = CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Professional;
                    if (licenseType != LicenseType.Professional)
                    {
                        MessageBox.Show(SuperMap.Desktop.Properties.CoreResources.String_LicenseError, SuperMap.Desktop.Properties.CoreResources.String_LicenseErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // A null instance silently skips all of the setup below.
                        m_netInstance = this.NetLayer.CreateNetInstance(this.InstanceType);
                        if (m_netInstance != null)
                        {
                            m_netInstance.NetLayer.NetForm.ActiveNetLayer3D = m_netInstance.NetLayer;
                            // Editing is switched off while elements and parameters are set up,
                            // and switched to AddPoint only afterwards, so the new instance starts
                            // in point-adding mode.
                            m_netInstance.NetLayer.NetForm.EditAction = NetworkEditAction.None;
                            this.AddElements(m_netInstance);
                            this.InitializeParameter(m_netInstance);
                            m_netInstance.NetLayer.NetForm.EditAction = NetworkEditAction.AddPoint;
                            m_netInstance.NetLayer.NetForm.ShowUpdateWeightGeo();
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Any exception is reduced to its stack trace in the output window; nothing else
                // is shown to the user.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                if (Application.ActiveForm != null)
                {
                    NetForm netForm = NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];
                    if (netForm != null && netForm.ActiveNetLayer3D != null)
                    {
                        enabled = true;
                    }
                }
            }
            catch
            {
            }
            return enabled;
        }

        protected void InitializeParameter(NetInstance3D networkInstance)
        {
            // Each dock bar is looked up by control type and built before use; a dock bar that is
            // not found is skipped.
            IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_AnalystParameterContainer)];
            if (dockBar != null)
            {
                dockBar.Build();
                m_analystParameter = (dockBar.Control as _AnalystParameterContainer).Parameter3DControl;
                m_analystParameter.NetForm = networkInstance.NetLayer.NetForm;
                m_analystParameter.ActiveNetInstance = networkInstance;

                dockBar.Visible = true;
            }

            dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_AnalystSetting)];
            if (dockBar != null)
            {
                dockBar.Build();
                dockBar.Visible = true;
            }
        }
        
        internal SuperMap.Realspace.Layer3D GetLayer()
        {
            // Returns null when the active form is not an IFormScene, has no NetForm, or has no
            // active network layer. An exception is logged and also yields null.
            SuperMap.Realspace.Layer3D networkLayer = null;
            try
            {
                //目前允许就是在三维窗口进行分析
                if (Application.ActiveForm != null && Application.ActiveForm is IFormScene)
                {
                    NetForm netForm = NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];
                    if (netForm != null && netForm.ActiveNetLayer3D != null)
                    {
                        networkLayer = netForm.ActiveNetLayer3D.Layer;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return networkLayer;
        }

        /// <summary>
        /// The default adds nothing; overrides create their starting elements, which Run calls
        /// before InitializeParameter.
        /// </summary>
        protected virtual void AddElements(NetInstance3D networkInstance)
        {
            
        }
    }
}
