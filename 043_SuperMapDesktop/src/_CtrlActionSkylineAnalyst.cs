/*
 * Menu and toolbar action for skyline analysis. It reports SkyLine as its analysis type, and Run
 * shows the docked spatial-analysis container, binds it to the active scene form and creates a new
 * skyline instance in it.
 */
using System;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 天际线分析的菜单事件实际执行处理类。三维菜单和工具栏中的按钮事件由此类来执行
    /// </summary>
    internal class _CtrlActionSkylineAnalyst : _CtrlActionRealspaceSpatialAnalyst
    {
        /// <summary>
        /// 进行三维空间分析的天际线分析操作的菜单事件实际执行类的构造函数
        /// </summary>
        public _CtrlActionSkylineAnalyst()
        {
        }

        /// <summary>
        /// 进行三维空间分析的天际线分析操作的菜单事件实际执行类的构造函数
        /// </summary>
        /// <param name="caller">调用对象</param>
        /// <param name="formClass">要执行的当前的窗口对象</param>
        public _CtrlActionSkylineAnalyst(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 三维空间分析的类型
        /// </summary>
        public override RealspaceSpatialAnalystType AnalystType
        {
            get
            {
                // Fixed value that identifies this action as skyline analysis.
                return RealspaceSpatialAnalystType.SkyLine;
            }
        }

        /// <summary>
        /// 运行天际线分析操作：显示天际线分析界面
        /// </summary>
        public override void Run()
        {
            try
            {
                // The dock bar is looked up by the container's control type. When it is absent,
                // Run does nothing.
                IDockBar dockBarLayers = Application.ActiveApplication.MainForm.DockBarManager[typeof(RealspaceSpatialAnalystControlsContainer)];

                if (dockBarLayers != null)
                {
                    dockBarLayers.Visible = true;
                    RealspaceSpatialAnalystControlsContainer realspaceSpatialAnalyst = dockBarLayers.Control as RealspaceSpatialAnalystControlsContainer;
                    IFormScene iFormScene = Application.ActiveForm as IFormScene;
                    // Bound before the instance is created. An active form that is not a scene
                    // form gives null here.
                    realspaceSpatialAnalyst.CurrentFormScene = iFormScene;

                    #region 新建分析节点

                    // Creates the skyline analysis instance with an empty name argument.
                    realspaceSpatialAnalyst.CreateAnalystInstance(RealspaceSpatialAnalystType.SkyLine, string.Empty);

                    #endregion

                    dockBarLayers.Active();
                }
            }
            catch (Exception exception)
            {
                // Only the stack trace is written, without an info type.
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }
    }
}
