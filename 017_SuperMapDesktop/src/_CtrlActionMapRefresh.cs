/*
 * View-menu action that redraws the map of the current map form. Enable depends only on
 * _PluginMapView.CurrentFormMap being non-null, Run refreshes that form's Map, and Check always
 * reports Unchecked.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 视图 菜单项中的刷新菜单，
    /// </summary>
    internal class _CtrlActionMapRefresh : CtrlAction
    {
        public _CtrlActionMapRefresh()
            : base()
        {
        }

        public _CtrlActionMapRefresh(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                //记录功能使用信息
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ViewRefresh);

                FormMap pFormMap = _PluginMapView.CurrentFormMap;
                // CurrentFormMap is read again at run time; if it has become null, the exception
                // is logged under ViewRefresh.
                pFormMap.MapControl.Map.Refresh();
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error, InfoType.Exception, FunctionID.ViewRefresh);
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
            return CheckState.Unchecked;
        }
    }
}
