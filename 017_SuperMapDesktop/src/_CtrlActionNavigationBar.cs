/*
 * Shows or hides the navigation control of the current map window. Run flips its Visible flag.
 * Enable requires a current map window that has a navigation control. Check reports Checked only
 * when Enable holds and the control is visible.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 鹰眼控件的激活与隐藏
    /// </summary>
    internal class _CtrlActionNavigationBar : CtrlAction
    {
        public _CtrlActionNavigationBar()
            : base()
        {
        }

        public _CtrlActionNavigationBar(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.cus131);//2009-12-28 cus131 用户行为量化
                FormMap formMap = _PluginMapView.CurrentFormMap;
                // Each run inverts the current visibility, so two runs return the control to its
                // starting state.
                formMap.NavigationControl.Visible = !formMap.NavigationControl.Visible;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.cus131);//2009-12-28 cus131 用户行为量化
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            // 只有当前活动窗口为地图窗口的时候才能启动
            if (_PluginMapView.CurrentFormMap != null)
            {
                if (_PluginMapView.CurrentFormMap.NavigationControl != null)
                {
                    enable = true;
                }
            }
            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            FormMap formMap = _PluginMapView.CurrentFormMap;

            // Check has no try block. The && evaluates Enable first, so NavigationControl.Visible
            // is read only after the form and its control were found to be non-null.
            if (this.Enable() && formMap.NavigationControl.Visible)
            {
                checkState = CheckState.Checked;
            }
            return checkState;
        }
    }
}
