/*
 * Toggles the rulers of the current layout. Run flips RulerSetting.IsRulerVisible and refreshes
 * the layout. Check reports Checked while the rulers are visible, so the button mirrors that
 * state, and Enable requires a current layout form.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 标尺
    /// </summary>
    internal class _CtrlActionRulers : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionRulers()
            : base()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">按钮调用者</param>
        /// <param name="formClass">按钮所在窗体</param>
        public _CtrlActionRulers(IBaseItem caller, IForm formClass)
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
                FormLayout layoutWindow = _PluginLayoutView.CurrentFormLayout;
                // Flips the setting: visible rulers are hidden and hidden rulers are shown.
                if (layoutWindow.MapLayoutControl.MapLayout.RulerSetting.IsRulerVisible)
                {
                    layoutWindow.MapLayoutControl.MapLayout.RulerSetting.IsRulerVisible = false;
                }
                else
                {
                    layoutWindow.MapLayoutControl.MapLayout.RulerSetting.IsRulerVisible = true;
                }

                // Refresh draws the change at once.
                layoutWindow.MapLayoutControl.MapLayout.Refresh();               
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, with no function ID.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);               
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
            CheckState isChecked = CheckState.Unchecked;

            try
            {
                FormLayout layoutWindow = _PluginLayoutView.CurrentFormLayout;
                // With no current layout the exception is swallowed and the button shows
                // Unchecked.
                if (layoutWindow.MapLayoutControl.MapLayout.RulerSetting.IsRulerVisible)
                {
                    isChecked = CheckState.Checked;
                }
            }
            catch 
            {

            }

            return isChecked;
        }
    }
}
