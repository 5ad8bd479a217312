/*
 * Toggles the paper grid of the current layout window and reports that state to the button. Run
 * records the function use, then flips Paper.Grid.IsVisible. Enable is true whenever
 * _PluginLayoutView.CurrentFormLayout is not null, and Check shows Checked while the grid is
 * visible. Run logs exceptions as Debug output, while Enable and Check swallow them and fall back
 * to false and Unchecked.
 */
using System;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionGrids : CtrlAction
    {
        public _CtrlActionGrids()
        { }

        public _CtrlActionGrids(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // Usage is recorded before the layout is looked up, so it is recorded even when
                // the lookup or the toggle then fails.
                Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.LayoutGrids);

                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                // With no current layout, formLayout is null, this line throws, and the catch
                // below logs it.
                if (formLayout.MapLayoutControl.MapLayout.Paper.Grid.IsVisible)
                {
                    formLayout.MapLayoutControl.MapLayout.Paper.Grid.IsVisible = false;
                }
                else
                {
                    formLayout.MapLayoutControl.MapLayout.Paper.Grid.IsVisible = true;
                }

            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, SuperMap.Desktop.InfoType.Debug, SuperMap.Desktop.FunctionID.LayoutGrids);

            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                if (formLayout != null)
                {
                    enable = true;
                }
            }
            catch
            {
            }
            return enable;
        }
        public override CheckState Check()
        {
            CheckState check = CheckState.Unchecked;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                // A null layout throws here, and the empty catch then leaves the result Unchecked.
                if (formLayout.MapLayoutControl.MapLayout.Paper.Grid.IsVisible)
                {
                    check = CheckState.Checked;
                }
            }
            catch
            {
            }
            return check;
        }
    }
}
