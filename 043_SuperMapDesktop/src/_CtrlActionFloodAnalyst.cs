/*
 * Command action for flood inundation analysis in a 3D scene. AnalystType reports Flood. Run finds
 * the dock bar registered for RealspaceSpatialAnalystControlsContainer, shows it, selects the
 * Flood node, adds an analysis instance through the container and activates the dock bar. Any
 * exception is written to the application output.
 */
using SuperMap.Desktop.Properties;
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 洪水淹没分析Action
    /// </summary>
    internal class _CtrlActionFloodAnalyst : _CtrlActionRealspaceSpatialAnalyst
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionFloodAnalyst()
        {
        }

        ///<summary>
        ///构造函数
        ///</summary>
        ///<param name="caller">调用者接口</param>
        ///<param name="formClass">所找到的Dock窗口</param>
        public _CtrlActionFloodAnalyst(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 获取球面（三维场景）空间分析的类型
        /// </summary>
        public override RealspaceSpatialAnalystType AnalystType
        {
            // A fixed value that identifies this action's analysis kind to the base class.
            get
            {
                //洪水淹没分析，球面空间分析 Flood
                return RealspaceSpatialAnalystType.Flood;
            }
        }

        /// <summary>
        /// 运行
        /// </summary>
        public override void Run()
        {
            try
            {
                IDockBar dockBarMain = Application.ActiveApplication.MainForm.DockBarManager[typeof(RealspaceSpatialAnalystControlsContainer)];
                // If no dock bar is registered for the container type, Run does nothing.
                if (dockBarMain != null)
                {
                    // Order here is show, select the Flood node, add an instance, then activate.
                    dockBarMain.Visible = true;

                    // An "as" cast. If the dock's control is another type, container is null and
                    // the next call throws into the catch below.
                    RealspaceSpatialAnalystControlsContainer container = dockBarMain.Control as RealspaceSpatialAnalystControlsContainer;

                    container.SelectAnalystTypeNode(RealspaceSpatialAnalystType.Flood);

                    // Called only after the Flood node has been selected on the container.
                    container.AddAnalystInstance();
                    dockBarMain.Active();
                }
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is logged, and the exception does not propagate.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
    }
}
