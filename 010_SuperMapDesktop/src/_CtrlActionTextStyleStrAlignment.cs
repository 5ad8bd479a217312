/*
 * Drives one text-alignment button of the text style controls. Each instance holds the alignment
 * it applies: Left by default, or the value passed to the constructor, as the Center subclass
 * does. SetUIStyle compares that alignment with the current text style to set m_checkState, and
 * Check returns that state to the ribbon. ChangeTextStyle writes the alignment into a TextStyle
 * and copies it to the action registered in the ribbon under this base type.
 */
using System;
using SuperMap.Desktop;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 基本文本风格的排列控制操作类
    /// </summary>
    internal class _CtrlActionTextStyleStrAlignment : _CtrlActionTextStyle
    {
        /// <summary>
        /// Set by SetUIStyle and returned by Check for callers that are not drop-downs.
        /// </summary>
        protected System.Windows.Forms.CheckState m_checkState;
        protected StringAlignment m_strAlignment;

        public System.Windows.Forms.CheckState CheckState
        {
            get
            {
                return m_checkState;
            }
            set
            {
                m_checkState = value;
            }
        }

        public StringAlignment StrAlignment
        {
            get
            {
                return m_strAlignment;
            }
            set
            {
                m_strAlignment = value;
            }
        }

        public _CtrlActionTextStyleStrAlignment(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                this.m_strAlignment = StringAlignment.Left;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Used by subclasses such as _CtrlActionTextStyleStrAlignmentCenter to fix the alignment
        /// this button applies.
        /// </summary>
        public _CtrlActionTextStyleStrAlignment(IBaseItem caller, IForm formClass, StringAlignment alignment)
            : base(caller, formClass)
        {
            try
            {
                this.m_strAlignment = alignment;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        private void SetCheckState(StringAlignment strAlignment)
        {
            if (m_strAlignment == strAlignment)
            {
                m_checkState = System.Windows.Forms.CheckState.Checked;
            }
            else
            {
                m_checkState = System.Windows.Forms.CheckState.Unchecked;
            }
        }

        protected override void SetUIStyle()
        {
            try
            {
                // For example, a Center button shows Checked only while the current text style is
                // center-aligned; every other alignment leaves it Unchecked.
                if (StrAlignment == CurrentTextStyle.AlignmentString)
                {
                    m_checkState = System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    m_checkState = System.Windows.Forms.CheckState.Unchecked;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
       }

        protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {           
                // The alignment comes from this instance, so changeData is not read.
                style.AlignmentString = m_strAlignment;
            try
            {
                // Sets StrAlignment on the ribbon item registered for the base type to this
                // button's value, so that action applies the last chosen alignment; a missing item
                // or a CtrlAction of another type throws, and the exception is ignored.
                IBaseItem tmpBaseItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionTextStyleStrAlignment)];
                _CtrlActionTextStyleStrAlignment tmpCtrlAction = tmpBaseItem.CtrlAction
                    as _CtrlActionTextStyleStrAlignment;
                tmpCtrlAction.StrAlignment = this.m_strAlignment;
            }
            catch
            {
            }
           
                return style;
           
        }
        public override System.Windows.Forms.CheckState Check()
        {
            // A drop-down caller never shows a check mark, whatever alignment is current.
            if (this.Caller is IButtonDropDown)
            {
                return System.Windows.Forms.CheckState.Unchecked;
            }
            else
            {
                return m_checkState;
            }
        }
    }

    /// <summary>
    /// 文字中心对齐控制操作类
    /// </summary>
    internal class _CtrlActionTextStyleStrAlignmentCenter : _CtrlActionTextStyleStrAlignment
    {
        public _CtrlActionTextStyleStrAlignmentCenter(IBaseItem caller, IForm formClass)
            : base(caller, formClass, StringAlignment.Center)
        {
        }
    }
}
