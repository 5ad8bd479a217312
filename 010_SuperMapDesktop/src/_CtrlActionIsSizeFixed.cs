/*
 * Toggles whether the layout paper grid has a fixed size and shows that flag as the button's check
 * state. Enable always returns false, so the button stays disabled even though Run and Check do
 * work.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 主菜单:“布局”->“布局大小是否固定”菜单按钮。
    /// 布局Ribbon“布局大小是否固定”按钮
    /// </summary>
    class _CtrlActionIsSizeFixed : CtrlAction
    {
        public _CtrlActionIsSizeFixed()
        {
        }

        public _CtrlActionIsSizeFixed(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // Flips IsSizeFixed on the grid of _PluginLayoutView.CurrentFormLayout. With no
                // layout open, the null dereference is caught and logged.
                if (formLayout.MapLayoutControl.MapLayout.Paper.Grid.IsSizeFixed)
                {
                    formLayout.MapLayoutControl.MapLayout.Paper.Grid.IsSizeFixed = false;
                }
                else
                {
                    formLayout.MapLayoutControl.MapLayout.Paper.Grid.IsSizeFixed = true;
                
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        public override bool Enable()
        {
            bool enbale = false;
            
            return enbale;
        }

        public override CheckState Check()
        {
            CheckState ck = CheckState.Unchecked;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // The check state mirrors IsSizeFixed. Any exception, such as no layout being
                // open, leaves the default Unchecked.
                if (formLayout.MapLayoutControl.MapLayout.Paper.Grid.IsSizeFixed)
                {
                    ck = CheckState.Checked;
                }
                else
                    ck = CheckState.Unchecked;

            }
            catch
            {
            }

            return ck;
        }
    }
}
