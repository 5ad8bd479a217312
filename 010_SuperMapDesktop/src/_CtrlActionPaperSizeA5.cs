/*
 * Sets the current layout's paper size to A5 and redraws it. The command is enabled whenever a
 * layout form is current, and Check always reports Unchecked, so the button never shows a pressed
 * state even when the paper is already A5.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 图片排版：纸张大小A5
    /// </summary>
    internal class _CtrlActionPaperSizeA5 : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionPaperSizeA5()
            : base()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionPaperSizeA5(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // Usage is recorded before the paper is changed.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutViewPaperSizeA5);

                FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;
                layoutForm.MapLayoutControl.MapLayout.Paper.Size = SuperMap.Layout.PaperSize.A5;
                // Refresh is called after the size change so the layout is redrawn on the new
                // paper.
                layoutForm.MapLayoutControl.MapLayout.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutViewPaperSizeA5);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;
                if (layoutForm != null)
                {
                    enable = true;
                }

            }
            catch { }
            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState check = System.Windows.Forms.CheckState.Unchecked;
            // Returns Unchecked without reading the paper size.
            return check;
        }
    }
}
