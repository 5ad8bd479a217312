/*
 * Switches the current map window's control into the theme-label moving action. Run sets that
 * action. Check reports Checked while the control's action is MoveThemeLabel, so the button
 * follows the mode. Enable only needs a current map window.
 */
using System;

using SuperMap.Desktop.Properties;
using SuperMap.Desktop;
using SuperMap.Mapping;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 专题图标签移动
    /// </summary>
    internal class _CtrlActionMapMoveThemeLabel : CtrlAction
    {
        public _CtrlActionMapMoveThemeLabel(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.cus143);//2009-12-28 cus143 用户行为量化
                FormMap formMap = _PluginMapView.CurrentFormMap;
                // Run has no null check for the current map window. Without one, the exception is
                // caught below and reported under cus143.
                formMap.MapControl.Action = SuperMap.UI.Action.MoveThemeLabel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.cus143);//2009-12-28 cus143 用户行为量化
            }
        }

        /// <summary>
        /// 激活条件：存在活动地图
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enable = false;
            if (_PluginMapView.CurrentFormMap != null)
            {
                enable = true;
            }
            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                FormMap formMap = _PluginMapView.CurrentFormMap;
                // Any exception here, such as there being no current map window, is swallowed and
                // leaves Unchecked.
                if ( formMap.MapControl.Action == SuperMap.UI.Action.MoveThemeLabel)
                {
                    checkState = CheckState.Checked;
                }
            }
            catch { }
            return checkState;

        }
    }
}
