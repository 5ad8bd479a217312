/*
 * Puts the current map window's map control into the GeometrySelect action. Run logs the command
 * under its function ID and then switches the action. Enable offers the command only while a map
 * window is current. Check shows it as checked while that action is active.
 */
using System;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 基于画线的要素选择操作。
    /// </summary>
    internal class _CtrlActionSelectLine : CtrlAction
    {
        #region 构造函数
        public _CtrlActionSelectLine()
        {
        }

        public _CtrlActionSelectLine(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        #endregion

        #region 重载

        public override void Run()
        {
            try
            {
                // Usage is recorded before the action changes, so it is logged even if the switch
                // then throws.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.点选操作_画线命令ID);
                FormMap form = _PluginMapView.CurrentFormMap;
                // With no current map window, form is null, so this line throws and the catch
                // reports the exception under the same function ID instead of letting it escape.
                form.MapControl.Action = SuperMap.UI.Action.GeometrySelect;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.点选操作_画线命令ID);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            if (_PluginMapView.CurrentFormMap != null)
            {
                enable = true;
            }
            return enable;
        }

        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                FormMap form = _PluginMapView.CurrentFormMap;
                // A null current form throws here, and the empty catch leaves the state Unchecked.
                if (form.MapControl.Action == SuperMap.UI.Action.GeometrySelect)
                {
                    state = CheckState.Checked;
                }
            }
            catch
            {
            }
            return state;
        }
        #endregion
    }
}
