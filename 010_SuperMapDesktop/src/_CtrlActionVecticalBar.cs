/*
 * Shows or hides the vertical scroll bar of the active layout window. Run records the function
 * use, inverts IsVerticalScrollBarVisible on the form and then calls ResizeLayoutControl. Enable
 * needs only an open layout window, and Check reports the scroll bar flag.
 */
using System;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    internal class _CtrlActionVecticalBar : CtrlAction
    {
        #region 构造函数
        public _CtrlActionVecticalBar()
        {
        }

        public _CtrlActionVecticalBar(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        #endregion

        #region 重载函数
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionID_LayoutShowVertScrBar);

                // With no layout window, reading the flag throws before anything changes, and the
                // exception is logged.
                _PluginLayoutView.CurrentFormLayout.IsVerticalScrollBarVisible
                    = !_PluginLayoutView.CurrentFormLayout.IsVerticalScrollBarVisible;
                // The resize comes after the flag change, so the layout control is sized for the
                // new scroll bar state.
                _PluginLayoutView.CurrentFormLayout.ResizeLayoutControl();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_LayoutShowVertScrBar);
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
            System.Windows.Forms.CheckState state = System.Windows.Forms.CheckState.Unchecked;
            
            try
            {
                FormLayout fLayout = _PluginLayoutView.CurrentFormLayout;
                // With no layout window, this throws and the empty catch keeps the state
                // Unchecked.
                if (fLayout.IsVerticalScrollBarVisible)
                {
                    state = System.Windows.Forms.CheckState.Checked;
                }
            }
            catch
            {
            }
            return state;
        }
        #endregion
    }
}
