using System;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionFullPageBounds : CtrlAction
    {
        #region Action

        public _CtrlActionFullPageBounds()
        {
        }

        public _CtrlActionFullPageBounds(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // Sets the view to the layout's whole bounds, then redraws.
                formLayout.MapLayoutControl.MapLayout.ViewBounds = formLayout.MapLayoutControl.MapLayout.Bounds;
                formLayout.MapLayoutControl.MapLayout.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// “整页”按钮可用查询
        /// </summary>
        /// <returns>返回“整页”按钮可用状态</returns>
        public override bool Enable()
        {
            // Always enabled. With no layout open, Run throws and only logs the stack trace.
            return true;
        }
        #endregion
    }
}
