/*
 * Opens the layout settings dialog from the ribbon. Run records the call, shows the dialog
 * modally, and records success only when the dialog closes with OK. Enable requires a current
 * layout form, and Check never shows a pressed state.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Layout;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 偏移设置
    /// </summary>
    internal class _CtrlActionOffsetSetting : CtrlAction
    {
        public _CtrlActionOffsetSetting()
            : base()

        {
        }

        public _CtrlActionOffsetSetting(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutPageEdit);
                _FormLayoutSetting dlgLayoutSetting = new _FormLayoutSetting();
                // Any other result, such as Cancel, leaves only the FunctionRun record.
                if (dlgLayoutSetting.ShowDialog() == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LayoutPageEdit);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutPageEdit);               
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
            // Always Unchecked.
            CheckState isChecked = CheckState.Unchecked;

            return isChecked;
        }
    }
}
