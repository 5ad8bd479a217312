/*
 * Switches the layout control's map action to ZoomOut. The command is enabled only while
 * ActiveGeoMapID is not -1, and it shows as checked while ZoomOut remains the current action.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 图片排版 地图缩小
    /// </summary>
    internal class _CtrlActionMapZoomOut : CtrlAction
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionMapZoomOut()
            : base()
        {

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionMapZoomOut(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            try
            {
                
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutViewMapZoomOut);

                FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;
                // Only sets the action mode; the zooming itself happens as the user then interacts
                // with the layout control.
                layoutForm.MapLayoutControl.MapAction = SuperMap.UI.Action.ZoomOut;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutViewMapZoomOut);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;
                // With no current layout form the property access throws, the exception is
                // swallowed, and the command stays disabled.
                if (layoutForm.MapLayoutControl.ActiveGeoMapID != -1)
                {
                    enable = true;
                }

            }
            catch { }
            return enable;
        }

        public override CheckState Check()
        {
            CheckState check = CheckState.Unchecked;
            try
            {
                FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;
                // The button stays checked until some other code replaces MapAction.
                if (layoutForm.MapLayoutControl.MapAction == SuperMap.UI.Action.ZoomOut)
                {
                    check = CheckState.Checked;
                }

            }
            catch { }
            return check;
        }
    }
}
