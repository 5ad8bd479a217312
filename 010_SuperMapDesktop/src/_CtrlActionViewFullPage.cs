/*
 * Zooms the current layout to fit the whole paper. The command is enabled only when a layout form
 * is current and ActiveGeoMapID is -1, which is the opposite of the map zoom-out command's
 * condition. Check always reports Unchecked.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 图片排版：整页预览
    /// </summary>
    internal class _CtrlActionViewFullPage : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionViewFullPage()
            : base()
        {

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionViewFullPage(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutViewViewFullPage);

                FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;
                // ZoomToPaper changes only the view; the layout's elements and paper are left as
                // they are.
                layoutForm.MapLayoutControl.MapLayout.ZoomToPaper();

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutViewViewFullPage);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;
                // A null layout form short-circuits before MapLayoutControl is read, so no
                // exception is needed for the disabled case.
                if (layoutForm != null && layoutForm.MapLayoutControl.ActiveGeoMapID == -1)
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
            // Returns Unchecked without reading the view state.
            return check;
        }
    }

}
