/*
 * Toggles snapping to the paper grid of the active layout window and shows that state as a check
 * mark. Run records the function use and flips Paper.Grid.IsSnapable. Enable allows the command
 * only while a layout window is open and its grid is visible, and Check mirrors IsSnapable.
 */
using System;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 对齐网格
    /// </summary>
    internal class _CtrlActionIsGridsSnapable : CtrlAction
    {
        #region 构造函数

        public _CtrlActionIsGridsSnapable()
        {
        }

        public _CtrlActionIsGridsSnapable(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        #endregion

        #region 重载函数
        public override void Run()
        {
            try
            {
                // Usage is recorded before the toggle, so it is counted even if the toggle then
                // fails.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionID_LayoutAlignGrid);

                FormLayout fLayout = _PluginLayoutView.CurrentFormLayout;
                // With no layout window open, fLayout is null; the resulting exception is logged
                // with the grid function ID and nothing is toggled.
                if (fLayout.MapLayoutControl.MapLayout.Paper.Grid.IsSnapable)
                {
                    fLayout.MapLayoutControl.MapLayout.Paper.Grid.IsSnapable = false;
                }
                else
                {
                    fLayout.MapLayoutControl.MapLayout.Paper.Grid.IsSnapable = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_LayoutAlignGrid);
            }
        }


        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormLayout fLayout = _PluginLayoutView.CurrentFormLayout;
                if (fLayout != null && fLayout.MapLayoutControl.MapLayout.Paper.Grid.IsVisible)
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
                // A missing layout window throws here, and the empty catch turns that into
                // Unchecked.
                if (fLayout.MapLayoutControl.MapLayout.Paper.Grid.IsSnapable)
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
