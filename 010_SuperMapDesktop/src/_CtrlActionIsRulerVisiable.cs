/*
 * Shows or hides the rulers of the active layout window. Run records the function use, flips
 * RulerSetting.IsRulerVisible and refreshes the layout. Enable only needs a layout window to
 * exist, and Check shows the ruler flag as a check mark.
 */
using System;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 显示标尺
    /// </summary>
    internal class _CtrlActionIsRulerVisiable : CtrlAction
    {
        #region 构造函数

        public _CtrlActionIsRulerVisiable()
        {
        }

        public _CtrlActionIsRulerVisiable(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        #endregion

        #region 重载函数
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionID_LayoutShowRuler);

                // If no layout window is open, this dereference throws and the catch below logs it
                // against the ruler function ID.
                FormLayout fLayout = _PluginLayoutView.CurrentFormLayout;
                if (fLayout.MapLayoutControl.MapLayout.RulerSetting.IsRulerVisible)
                {
                    fLayout.MapLayoutControl.MapLayout.RulerSetting.IsRulerVisible = false;
                }
                else
                {
                    fLayout.MapLayoutControl.MapLayout.RulerSetting.IsRulerVisible = true;
                }
                // Redraws the layout so the new ruler setting shows right away.
                fLayout.MapLayoutControl.MapLayout.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_LayoutShowRuler);
            }
        }


        /// <summary>
        /// Unlike the grid snapping command, this one depends on no other layout setting, only on
        /// an open window.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormLayout fLayout = _PluginLayoutView.CurrentFormLayout;
                if (fLayout != null)
                {
                    enable = true;
                }
            }
            catch
            {
            }
            return enable;
        }
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState state = System.Windows.Forms.CheckState.Unchecked;
            
            try
            {
                FormLayout fLayout = _PluginLayoutView.CurrentFormLayout;
                // With no layout window, the exception is swallowed and the button stays
                // Unchecked.
                if (fLayout.MapLayoutControl.MapLayout.RulerSetting.IsRulerVisible)
                {
                    state = System.Windows.Forms.CheckState.Checked;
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
