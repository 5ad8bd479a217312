/*
 * Applies a fixed set of paper margins to the active layout. Run records the function use, then
 * sets the margin and refreshes the layout only when the paper is large enough. Otherwise it shows
 * an information message and leaves the paper unchanged. Enable needs an open layout window, and
 * Check always returns Unchecked, so the button never shows as pressed.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 打印边距：标准
    /// </summary>
    internal class _CtrlActionPaperMarginNormal : SuperMap.Desktop.CtrlAction
    {
        #region 构造函数

        public _CtrlActionPaperMarginNormal()
        {
        }

        public _CtrlActionPaperMarginNormal(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        #endregion

        #region 重载函数
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionID_LayoutPaperMarginNormal);

                FormLayout fLayout = _PluginLayoutView.CurrentFormLayout;
                // 636 is 318 + 318 and 508 is 254 + 254, the margin values set below; for example,
                // a paper 600 wide fails the first test and gets the message box instead.
                if (636 <= fLayout.MapLayoutControl.MapLayout.Paper.Width && 508 <= fLayout.MapLayoutControl.MapLayout.Paper.Height)
                {
                    SuperMap.Layout.PaperMargin margin = new SuperMap.Layout.PaperMargin(318, 318, 254, 254);
                    fLayout.MapLayoutControl.MapLayout.Paper.Margin = margin;
                    fLayout.MapLayoutControl.MapLayout.Refresh();
                }
                else
                {
                    MessageBox.Show(LayoutViewResources.String_FormPaperSetting_MessageBoxMaginInvalid, 
                        SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // A missing layout window raises an exception that is logged here, so no message
                // box appears in that case.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_LayoutPaperMarginNormal);
            }
        }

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
            System.Windows.Forms.CheckState state = CheckState.Unchecked;
            return state;
        }
        #endregion
    }
}
