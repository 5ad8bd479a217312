using System;
using System.Windows.Forms;
using SuperMap.Layout;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Sets the active layout's paper size to A3.
    /// </summary>
    internal class _CtrlActionPaperSizeA3 : CtrlAction
    {
        #region Layout

        public _CtrlActionPaperSizeA3()
        {
        }

        public _CtrlActionPaperSizeA3(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }
        #endregion

        #region 窗口操作
        /// <summary>
        /// A3按钮事件
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.mapLayout_Paper_B5);
                // With no open layout this throws, and the exception is only logged.
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                formLayout.MapLayoutControl.MapLayout.Paper.Size = PaperSize.A3;
                // Redraws so the new paper size shows at once.
                formLayout.MapLayoutControl.MapLayout.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.mapLayout_Paper_B5)
                    ;
            }

        }

        /// <summary>
        /// A3按钮可用性查询
        /// </summary>
        /// <returns>返回是否可用</returns>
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

        /// <summary>
        /// 设置按钮的选中状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            // The button never shows a checked state, whatever the current paper size.
            CheckState state = CheckState.Unchecked;
            return state;
        }
        #endregion
    }
}
