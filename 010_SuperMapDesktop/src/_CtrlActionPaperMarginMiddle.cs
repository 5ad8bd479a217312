/*
 * Sets a fixed paper margin on the layout of the current layout window, provided the paper is at
 * least as wide and tall as the thresholds checked in Run. Otherwise a message box reports the
 * margin as invalid and nothing changes. The action is enabled while a current layout window
 * exists, and Check always reports it unchecked.
 */
using System;
using System.Windows.Forms;
using SuperMap.Layout;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 纸张边距强制居中功能类,用于在满足纸张边距的要求的前提下，自动调整纸张边距
    /// </summary>
    internal class _CtrlActionPaperMarginMiddle : CtrlAction
    {
        public _CtrlActionPaperMarginMiddle()
            : base()
        { }

        public _CtrlActionPaperMarginMiddle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.PaperMarginMiddleID);
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // The thresholds 382 and 508 equal 191 + 191 and 254 + 254, the sums of the first
                // two and last two margin values below. A paper 400 wide and 500 high fails
                // because 500 is below 508.
                if ((382 <= ((SuperMap.UI.MapLayoutControl)formLayout.MapLayoutControl).MapLayout.Paper.Width) && (508 <= ((SuperMap.UI.MapLayoutControl)formLayout.MapLayoutControl).MapLayout.Paper.Height))
                {
                    PaperMargin paperMagin = new PaperMargin(191, 191, 254, 254);
                    ((SuperMap.UI.MapLayoutControl)formLayout.MapLayoutControl).MapLayout.Paper.Margin = paperMagin;
                    ((SuperMap.UI.MapLayoutControl)formLayout.MapLayoutControl).MapLayout.Refresh();
                }
                else
                {
                    // Returns without refreshing, so the paper keeps its previous margin.
                    MessageBox.Show(LayoutViewResources.String_FormPaperSetting_MessageBoxMaginInvalid, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.PaperMarginMiddleID);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Any exception while reading the current window leaves the action disabled.
                FormLayout ds = _PluginLayoutView.CurrentFormLayout;
                if (ds != null)
                    enable = true;
            }
            catch
            {
                //ignore
            }

            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            CheckState isChecked = CheckState.Unchecked;

            return isChecked;
        }
    }
}
