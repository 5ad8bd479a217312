using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 版面设置为 窄
    /// </summary>
    internal class _CtrlActionPaperMarginNarrow : CtrlAction
    {
        public _CtrlActionPaperMarginNarrow()
        {
        }

        /// <summary>
        /// 构造函数,同时产生父类及子类
        /// </summary>
        public _CtrlActionPaperMarginNarrow(IBaseItem caller, IForm formClass)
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
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SetMarginNarrowFuncId);
                FormLayout layout = _PluginLayoutView.CurrentFormLayout;
                // Narrow margins are 127 on every side, so the paper must be at least 127 + 127 =
                // 254 in both width and height. Smaller paper gets a message and keeps its
                // margins.
                if (layout.MapLayoutControl.MapLayout.Paper.Width >= 254 && layout.MapLayoutControl.MapLayout.Paper.Height >= 254)
                {
                    SuperMap.Layout.PaperMargin margin = new SuperMap.Layout.PaperMargin(127, 127, 127, 127);
                    // Refresh follows the assignment so the new margins are drawn at once.
                    layout.MapLayoutControl.MapLayout.Paper.Margin = margin;
                    layout.MapLayoutControl.MapLayout.Refresh();
                }
                else
                {
                    // Shown instead of changing anything when the margins would not fit on the
                    // paper.
                    MessageBox.Show(SuperMap.Desktop.Properties.LayoutViewResources.String_FormPaperSetting_MessageBoxMaginInvalid, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written here, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SetMarginNarrowFuncId);
            }
        }

        /// <summary>
        /// 重写此方法,如果活动窗口是Layout类型的则此菜单可用，否则不可用
        /// </summary>
        public override bool Enable()
        {
            // Enabled only while a layout window is current; an exception during the lookup leaves
            // it disabled.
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
            // Never shown as checked; the current margins are not reflected in the button.
            CheckState check = CheckState.Unchecked;

            return check;
        }
    }

    /// <summary>
    /// 版面设置为 宽
    /// </summary>
    internal class _CtrlActionPaperMarginBroad : CtrlAction
    {
        public _CtrlActionPaperMarginBroad()
        {
        }

        /// <summary>
        /// 构造函数,同时产生父类及子类
        /// </summary>
        public _CtrlActionPaperMarginBroad(IBaseItem caller, IForm formClass)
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
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SetMarginNarrowFuncId);
                FormLayout layout = _PluginLayoutView.CurrentFormLayout;
                // The check pairs the first two margin values with the width and the last two with
                // the height: 508 + 508 = 1016 and 254 + 254 = 508. Paper below either limit keeps
                // its margins and gets a message.
                if (layout.MapLayoutControl.MapLayout.Paper.Width >= 1016 && layout.MapLayoutControl.MapLayout.Paper.Height >= 508)
                {
                    SuperMap.Layout.PaperMargin margin = new SuperMap.Layout.PaperMargin(508, 508, 254, 254);
                    layout.MapLayoutControl.MapLayout.Paper.Margin = margin;
                    layout.MapLayoutControl.MapLayout.Refresh();
                }
                else
                {
                    MessageBox.Show(SuperMap.Desktop.Properties.LayoutViewResources.String_FormPaperSetting_MessageBoxMaginInvalid, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Unlike the narrow action, this passes the whole exception and the function ID to
                // the output.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SetMarginNarrowFuncId);
            }
        }

        /// <summary>
        /// 重写此方法,如果活动窗口是Layout类型的则此菜单可用，否则不可用
        /// </summary>
        public override bool Enable()
        {
            // Same rule as the other margin actions: enabled only while a layout window is
            // current.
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
