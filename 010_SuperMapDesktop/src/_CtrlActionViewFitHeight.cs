using System;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Zooms the active layout so the paper's height fits the view.
    /// </summary>
    internal class _CtrlActionViewFitHeight : CtrlAction
    {
        public _CtrlActionViewFitHeight()
        {
        }

        public _CtrlActionViewFitHeight(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.layout_View_ZoomToPaperHeitht);
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                formLayout.MapLayoutControl.MapLayout.ZoomToPaperHeight();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.layout_View_ZoomToPaperHeitht);
            }
        }

        /// <summary>
        /// “当前布局适合页面高度”按钮可用查询
        /// </summary>
        /// <returns>返回“当前布局适合页面高度”按钮可用状态</returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // Enabled only when no map inside the layout is active, i.e. ActiveGeoMapID is -1.
                if (formLayout != null && formLayout.MapLayoutControl.ActiveGeoMapID == -1)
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
        /// 设置“当前布局适合页面高度”按钮选中状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            // The button never shows a checked state.
            CheckState state = CheckState.Unchecked;
            return state;
        }
    }
}
