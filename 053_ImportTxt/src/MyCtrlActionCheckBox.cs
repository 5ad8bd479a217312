/*
 * Command that toggles the dock bar holding MyControl. Check reports Checked while that bar is
 * visible and Unchecked otherwise. Run reads that state and sets visibility to its opposite, so
 * each run hides a shown bar or shows a hidden one.
 */
using System.Windows.Forms;
using SuperMap.Desktop;
using Application = SuperMap.Desktop.Application;

namespace ImportTxt
{
    /// <summary>
    /// MyCtrlActionCheckBox 类
    /// </summary>
    internal class MyCtrlActionCheckBox : SuperMap.Desktop.CtrlAction
    {
        public override void Run()
        {
            IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(MyControl)];
            CheckState state = this.Check();
            dockBar.Visible = state == CheckState.Checked ? false : true;
        }

        public override CheckState Check()
        {
            CheckState state = CheckState.Checked;
            bool visible = Application.ActiveApplication.MainForm.DockBarManager[typeof(MyControl)].Visible;
            if (!visible)
            {
                state = CheckState.Unchecked;
            }
            return state;
        }
    }
}
