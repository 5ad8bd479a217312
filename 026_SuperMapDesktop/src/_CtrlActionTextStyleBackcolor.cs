/*
 * Color button that applies its chosen color as the background color of text styles and copies the
 * current style's background color back into the button. ChangeTextStyle and SetUIStyle both treat
 * the caller as an IColorButton. CheckEnable narrows the base enable check by reading the states
 * of the opaque-background and outline buttons.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Core;
using SuperMap.Desktop.Core.Ribbon;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 文本背景色按钮
    /// </summary>
    internal class _CtrlActionTextStyleBackcolor : _CtrlActionTextStyle
    {
        /// <summary>
        /// 初始化 _CtrlActionTextStyleBackcolor 的新实例。
        /// </summary>
        public _CtrlActionTextStyleBackcolor(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 改变文本风格
        /// </summary>
        /// <param name="style">待改变的文本风格</param>
        /// <returns>已改变的文本风格</returns>
        protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            try
            {
                IColorButton caller = this.Caller as IColorButton;
                // If the caller is not an IColorButton, this throws; the exception is logged and
                // the style is returned unchanged.
                style.BackColor = caller.Color;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        /// <summary>
        /// 设置UI界面
        /// </summary>
        /// <remarks>在文本风格对话框初始化时调用的方法，用于根据文本风格设置UI界面</remarks>
        protected override void SetUIStyle()
        {
            IColorButton caller = this.Caller as IColorButton;
            caller.Color = this.CurrentTextStyle.BackColor;
        }

        /// <summary>
        /// 检查UI界面属性是否可用
        /// </summary>
        protected override bool CheckEnable()
        {
            bool result = base.CheckEnable();
            try
            {
                // 是否允许更改文本风格的文本背景色属性
                if (result)
                {
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    IFormMain formMain = Application.ActiveApplication.MainForm;
                    IBaseItem back = formMain.RibbonManager[typeof(_CtrlActionTextStyleBackOpaque)];
                    IBaseItem outline = formMain.RibbonManager[typeof(_CtrlActionTextStyleOutline)];
                    // The background color is editable when opaque background is unchecked or
                    // outline is checked; for example, opaque checked with outline unchecked gives
                    // false.
                    result = back.CtrlAction.Check() == CheckState.Unchecked || outline.CtrlAction.Check() == CheckState.Checked;
                }
            }
            catch
            {
            }
            // If an exception occurs above, result keeps the base check's value, and that value is
            // still stored in IsEnable.
            this.IsEnable = result;
            return result;
        }
    }
}
