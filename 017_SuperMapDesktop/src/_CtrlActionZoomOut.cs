/*
 * View-menu action that puts the current map form's MapControl into zoom-out mode. Run only sets
 * the control's Action, and Enable requires a non-null _PluginMapView.CurrentFormMap. Check
 * reports Checked while the control's Action is still ZoomOut, so it also reflects mode changes
 * made elsewhere.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 视图 菜单中的缩小菜单项
    /// </summary>
    internal class _CtrlActionZoomOut : CtrlAction
    {
        public _CtrlActionZoomOut()
            : base()
        {
        }

        public _CtrlActionZoomOut(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                //记录功能使用信息
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Zoomout);

                FormMap pFormMap = _PluginMapView.CurrentFormMap;
                // This only sets the control's interactive mode; no zoom is performed in this
                // call.
                pFormMap.MapControl.Action = SuperMap.UI.Action.ZoomOut;
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error, InfoType.Exception, FunctionID.Zoomout);
            }
        }

        public override bool Enable()
        {
            bool bEnable = false;
            if (_PluginMapView.CurrentFormMap != null)
            {
                bEnable = true;
            }
            return bEnable;
        }

        public override CheckState Check()
        {
            CheckState pCheckState = CheckState.Unchecked;
            try
            {
                FormMap pFormMap = _PluginMapView.CurrentFormMap;
                // With no current map form, the exception is swallowed and Unchecked is returned.
                if (pFormMap.MapControl.Action == SuperMap.UI.Action.ZoomOut)
                {
                    pCheckState = CheckState.Checked;
                }
            }
            catch { }
            return pCheckState;
        }
    }
}
