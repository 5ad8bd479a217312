/*
 * Sets the current layout's paper size to B5 from the ribbon. Run records the call, assigns
 * PaperSize.B5 to the paper, and refreshes the layout so the new page is drawn. Enable requires a
 * current layout form, and Check never shows a pressed state.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 布局B5打印预览
    /// </summary>
    internal class _CtrlActionPaperSizeB5 : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionPaperSizeB5()
            : base()
        { 
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">按钮调用者</param>
        /// <param name="formClass">按钮所在窗体</param>
        public _CtrlActionPaperSizeB5(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            
        }

        /// <summary>
        /// 运行
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutPaperSizeA4);

                FormLayout layoutWindow = _PluginLayoutView.CurrentFormLayout;
                // With no current layout form this throws; the exception is caught and logged
                // below.
                layoutWindow.MapLayoutControl.MapLayout.Paper.Size = PaperSize.B5;
                // Refresh redraws the layout after the size change.
                layoutWindow.MapLayoutControl.MapLayout.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutPaperSizeA4);        
            }
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        /// <returns>true表示可用，false表示不可用</returns>
        public override bool Enable()
        {
            bool isEnable = false;
            try
            {
                FormLayout layoutWindow = _PluginLayoutView.CurrentFormLayout;
                // A current layout form is the only condition.
                if (layoutWindow != null)
                {
                    isEnable = true;
                }
            }
            catch
            {
            }
            return isEnable;
        }
        
        public override CheckState Check()
        {
            // Always Unchecked, even when the paper is already B5.
            CheckState isChecked = CheckState.Unchecked;

            return isChecked;
        }
    }
}
