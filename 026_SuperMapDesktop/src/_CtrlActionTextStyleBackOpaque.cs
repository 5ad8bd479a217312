/*
 * Drives the background-opaque text-style button. ChangeTextStyle writes the caller button's check
 * state into TextStyle.BackOpaque, SetUIStyle recomputes a cached check state from
 * CurrentTextStyle, and Check reports that cached value to the UI. The cached value starts as
 * Checked.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 设置文本样式--背景显示
    /// </summary>
    internal class _CtrlActionTextStyleBackOpaque : _CtrlActionTextStyle
    {
        /// <summary>
        /// Cached button state; Check returns it, and only the constructor and SetUIStyle assign
        /// it.
        /// </summary>
        private CheckState m_checkState;

        public _CtrlActionTextStyleBackOpaque(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                m_checkState = CheckState.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <param name="style"></param>
        /// <param name="changeData"></param>
        protected override SuperMap.Data.TextStyle ChangeTextStyle(SuperMap.Data.TextStyle style, object changeData)
        {
            try
            {
                // If Caller is not an IButton the cast yields null and the next access throws; the
                // exception is logged and style comes back with BackOpaque unchanged.
                IButton button = this.Caller as IButton;

                Boolean opaque = false;
                // Only Checked gives an opaque background; Unchecked and Indeterminate both give
                // false.
                if (button.CheckState == System.Windows.Forms.CheckState.Checked)
                    opaque = true;

                style.BackOpaque = opaque;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return style;
        }

        protected override void SetUIStyle()
        {
            // Each call replaces the cached state from CurrentTextStyle, so Check reflects the
            // style last read here.
            if (CurrentTextStyle.BackOpaque)
            {
                m_checkState = CheckState.Unchecked;
            }
            else
            {
                m_checkState = CheckState.Checked;
            }
        }

        public override System.Windows.Forms.CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                checkState = m_checkState;
            }
            catch
            {
            }

            return checkState;


        }
    }
}
