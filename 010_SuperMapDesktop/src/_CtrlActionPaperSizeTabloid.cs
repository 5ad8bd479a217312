/*
 * Menu command that sets the paper size of the current layout window to Tabloid and redraws the
 * layout. It is enabled only while a layout window is current, and its check state is always
 * Unchecked.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 纸张尺寸为 Tabloid
    /// </summary>
    internal class _CtrlActionPaperSizeTabloid : CtrlAction
    {
        public _CtrlActionPaperSizeTabloid()
        {
        }

        /// <summary>
        /// 构造函数,同时产生父类及子类
        /// </summary>
        public _CtrlActionPaperSizeTabloid(IBaseItem caller, IForm formClass)
            :
            base(caller, formClass)
        {
        }

        /// <summary>
        /// 重写基类的方法
        /// </summary>
        public override void Run()
        {
            try
            {
                // Usage is reported before the change is attempted. It is therefore recorded even
                // when no layout is open and the next line throws.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SelectPaperSizeTabloidFuncId);
                FormLayout layout = _PluginLayoutView.CurrentFormLayout;
                layout.MapLayoutControl.MapLayout.Paper.Size = SuperMap.Layout.PaperSize.Tabloid;
                // Refresh redraws the layout so that the new paper size appears.
                layout.MapLayoutControl.MapLayout.Refresh();
            }
            catch (Exception ex)
            {
                // Errors, such as a null CurrentFormLayout, go to the output tagged with the
                // Tabloid function ID.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SelectPaperSizeTabloidFuncId);
            }
        }

        /// <summary>
        /// 重写此方法,如果活动窗口是Layout类型的则此菜单可用，否则不可用
        /// </summary>
        public override bool Enable()
        {
            bool bReturn = false;
            try
            {
                FormLayout layout = _PluginLayoutView.CurrentFormLayout;
                if (layout != null)
                {
                    bReturn = true;
                }
            }
            catch
            {
            }

            return bReturn;
        }

        /// <summary>
        /// 重写基类方法
        /// </summary>
        public override System.Windows.Forms.CheckState Check()
        {
            CheckState check = CheckState.Unchecked;

            return check;
        }
    }
}
