/*
 * Shows the layer property dock bar for the active map window. Run finds the dock bar registered
 * for the property dock bar type, makes it visible and active, makes sure it hosts the shared
 * layer property container, and then initializes that container from the active form. Enable
 * allows this only while the active form is a map window.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class _CtrlActionLayerProperty : CtrlAction
    {
        public _CtrlActionLayerProperty()
            : base()
        {
        }

        public _CtrlActionLayerProperty(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            try
            {
                // 显示图层属性面板
                _ControlLayerPropertyDockBar dockBarLayerProperty;
                // If no dock bar of this type is registered, the lookup gives null and Run does
                // nothing.
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlLayerPropertyDockBar)];
                if (dockBar != null)
                {
                    dockBar.Visible = true;
                    dockBar.Active();
                    dockBarLayerProperty = dockBar.Control as _ControlLayerPropertyDockBar;

                    if (dockBarLayerProperty != null)
                    {
                        // The shared container is assigned only when the dock bar hosts some other
                        // control, so repeated runs keep the same instance.
                        if (dockBarLayerProperty.UserControl != _ControlLayerPropertyContainer.LayerPropertyContainer)
                        {
                            dockBarLayerProperty.UserControl = _ControlLayerPropertyContainer.LayerPropertyContainer;
                        }

                        // 初始化 ControlLayerPropertyContainer 中需初始化的部分
                        _ControlLayerPropertyContainer.LayerPropertyContainer.InitializeByFormMap(Application.ActiveForm);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the application output as stack traces.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool result = false;

            try
            {
                if (Application.ActiveForm != null && Application.ActiveForm is IFormMap)
                {
                    result = true;
                }
            }
            catch
            {
            }

            return result;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            return base.Check();
        }
    }
}
