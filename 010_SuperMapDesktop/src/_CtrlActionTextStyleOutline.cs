/*
 * Toggles a text style's outline flag from a checkable button and tracks the current style's
 * outline as a check state. ChangeTextStyle flips Outline based on the caller button's present
 * check state. SetUIStyle caches CurrentTextStyle.Outline as Checked or Unchecked, and Check
 * returns that cached value.
 */
#region using directives

using System;
using System.Windows.Forms;
using SuperMap.Data;

#endregion

namespace SuperMap.Desktop
{
    internal class _CtrlActionTextStyleOutline : _CtrlActionTextStyle
    {
        /// <summary>
        /// 定义一个成员变量
        /// </summary>
        private CheckState m_checkState;
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionTextStyleOutline(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Check reports Unchecked until SetUIStyle has read a style.
            m_checkState = CheckState.Unchecked;
        }
        /// <summary>
        /// 重写父类方法，修改对应字体的轮廓
        /// </summary>
        /// <param name="style">旧的Style</param>
        /// <param name="changeData">需要的参数</param>
        /// <returns></returns>
        protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            try
            {
                IButton checkBtn = base.Caller as IButton;
                // The flag is set to the opposite of the button's state: a Checked button turns
                // the outline off, and Unchecked turns it on.
                style.Outline = checkBtn.CheckState != CheckState.Checked;
            }
            catch (System.Exception ex)
            {
                // If the caller is not an IButton, the cast gives null and the access throws. The
                // stack trace is logged, and the style is returned with Outline unchanged.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            
            }
            return style;
        }
        /// <summary>
        /// 重写父类方法，设置界面文本样式
        /// </summary>
        protected override void SetUIStyle()
        {
            if (this.CurrentTextStyle.Outline)
            {
                m_checkState = CheckState.Checked;
            }
            else
            {
                m_checkState = CheckState.Unchecked;
            }
        }
        /// <summary>
        /// 获取控件的CheckSate 状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                // Returns the state stored by the last SetUIStyle call.
                checkState = m_checkState;
            }
            catch
            {
                
                
            }
            return checkState;
        }
    }
}
