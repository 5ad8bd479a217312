/*
 * A command that shows the layer property dock bar, makes sure it hosts the shared 3D layer
 * property container, and initializes that container from the active form. The command is enabled
 * only while the active form is a scene window.
 */
namespace SuperMap.Desktop
{
    /// <summary>
    /// 显示三维图层属性窗口
    /// </summary>
    internal class _CtrlActionLayer3DProperty : CtrlAction
    {
        /// <summary>
        /// 显示三维图层属性窗口
        /// </summary>
        public _CtrlActionLayer3DProperty()
            : base()
        {
        }

        /// <summary>
        /// 显示三维图层属性窗口
        /// </summary>
        public _CtrlActionLayer3DProperty(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 执行
        /// </summary>
        public override void Run()
        {
            // The dock bar is looked up by its control type. If it is not registered, Run does
            // nothing.
            IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlLayerPropertyDockBar)];
            if (bar != null)
            {
                bar.Visible = true;
                bar.Active();
                _ControlLayerPropertyDockBar dockBar = bar.Control as _ControlLayerPropertyDockBar;
                if (dockBar != null)
                {
                    // 如果tabPage被删除，则重新添加
                    if (dockBar.UserControl != _ControlLayer3DPropertyContainer.Layer3DPropertyContainer)
                    {
                        dockBar.UserControl = _ControlLayer3DPropertyContainer.Layer3DPropertyContainer;
                    }
                    // The container is initialized again from the active form on every run, so it
                    // follows whichever scene window is current.
                    _ControlLayer3DPropertyContainer.Layer3DPropertyContainer.InitializeByFormScene(Application.ActiveForm);
                }
            }
        }

        /// <summary>
        /// 只有当激活的为SceneControl时才能进行操作
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // The as-cast yields null for non-scene forms, which leaves the command disabled.
                // Any exception during the check also leaves it disabled.
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene != null)
                {
                    enable = true;
                }
            }
            catch
            { }
            return enable;
        }
    }
}
