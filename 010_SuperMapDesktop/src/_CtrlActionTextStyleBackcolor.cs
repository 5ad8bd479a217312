/*
 * Sets the background color of selected layout text from a color button. ChangeTextStyle ignores
 * changeData and copies the button's Color into the given style. SetUIStyle shows
 * CurrentTextStyle's background color on the button. CheckEnable adds a rule that ties this button
 * to two other Ribbon items.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 布局Ribbon文字背景色按钮
    /// </summary>
    class _CtrlActionTextStyleBackcolor : _CtrlActionTextStyle
    {
        public _CtrlActionTextStyleBackcolor(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            try
            {
                IColorButton modifyBackColorBar = this.Caller as IColorButton;
                style.BackColor = modifyBackColorBar.Color;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
            return style;
        }

        protected override void SetUIStyle()
        {
            IColorButton modifyBackColorBar = this.Caller as IColorButton;
            // This method has no try block. A caller that is not an IColorButton, or a null
            // CurrentTextStyle, throws to whoever called it.
            modifyBackColorBar.Color = this.CurrentTextStyle.BackColor;
        }

        /// <summary>
        /// 设置布局是否可用
        /// </summary>
        /// <returns>是否可用</returns>
        protected override bool CheckEnable()
        {
            bool enabled = base.CheckEnable();
            try
            {
                if (enabled)
                {
                    IFormMain mainForm = Application.ActiveApplication.MainForm;
                    IBaseItem bgOpaqueItem = mainForm.RibbonManager[typeof(_CtrlActionTextStyleBackOpaque)];
                    IBaseItem outlineItem = mainForm.RibbonManager[typeof(_CtrlActionTextStyleOutline)];
                    // Enabled only when the base check passes and either the background is not
                    // opaque or the outline is on. For example, opaque checked with outline
                    // unchecked disables the button. If a Ribbon item is missing, the exception is
                    // caught and the base result stands.
                    if (bgOpaqueItem.CtrlAction.Check() == CheckState.Unchecked || outlineItem.CtrlAction.Check() == CheckState.Checked)
                    {
                        enabled = true;
                    }
                    else
                    {
                        enabled = false;
                    }
                }
            }
            catch
            {
            }
            // The result is stored in IsEnable as well as being returned.
            this.IsEnable = enabled;
            return enabled;
        }
    }
}
