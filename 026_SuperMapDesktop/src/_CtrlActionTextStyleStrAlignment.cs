/*
 * Text alignment buttons for map text styles. Each instance holds the alignment it applies, which
 * is Left unless another value is passed in. SetUIStyle checks the button when the current text
 * style uses that alignment. ChangeTextStyle writes the alignment into a style and copies it onto
 * the ribbon's registered instance of this type. The distributed subclass is the same button
 * preset to Distributed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using StringAlignment = SuperMap.Data.StringAlignment;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTextStyleStrAlignment : _CtrlActionTextStyle
    {
        /// <summary>
        /// Check state returned by Check and updated by SetUIStyle.
        /// </summary>
        protected CheckState m_checkState = CheckState.Unchecked;

        /// <summary>
        /// 变量，记录 TextStyle.AlignmentString 的值
        /// </summary>
        protected StringAlignment m_strAlignment;

        /// <summary>
        /// 设置或获取是否选中
        /// </summary>
        public CheckState CheckState
        {
            get { return this.m_checkState; }
            set { this.m_checkState = value; }
        }

        /// <summary>
        /// 设置或获取文本的字符串对齐方式
        /// </summary>
        public StringAlignment StrAlignment
        {
            get { return this.m_strAlignment; }
            set { this.m_strAlignment = value; }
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
            	Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public _CtrlActionTextStyleStrAlignment(IBaseItem caller, IForm formClass, StringAlignment alignment)
            : base(caller, formClass)
        {
            try
            {
                this.m_strAlignment = alignment;
            }
            catch (Exception exception)
            {
            	 Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置按钮选中状态
        /// </summary>
        /// <param name="strAlignment"></param>
        private void SetCheckState(StringAlignment strAlignment)
        {
            if (this.m_strAlignment == strAlignment)
            {
                this.m_checkState = CheckState.Checked;
            }
            else
            {
                this.m_checkState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// 根据当前文本风格的对齐方式设置选中状态
        /// </summary>
        protected override void SetUIStyle()
        {
            try
            {
                // Example: a Left button shows checked while the current text style is left
                // aligned and unchecked once it becomes right aligned.
                if (this.StrAlignment == CurrentTextStyle.AlignmentString)
                {
                    this.m_checkState = CheckState.Checked;
                }
                else
                {
                    this.m_checkState = CheckState.Unchecked;
                }
            }
            catch (Exception exception)
            {
            	 Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置文本的字符串对齐方式
        /// </summary>
        protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            // The alignment is set before the lookup, so the style comes back changed even if the
            // ribbon update fails, since that failure is ignored.
            style.AlignmentString = this.m_strAlignment;
            try
            {
                // The ribbon is looked up by this type, so whichever alignment button is clicked,
                // the registered instance records the last alignment applied.
                IBaseItem btlTextAlignment = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionTextStyleStrAlignment)];
                _CtrlActionTextStyleStrAlignment btlTextAlignment1 = btlTextAlignment.CtrlAction as _CtrlActionTextStyleStrAlignment;

                btlTextAlignment1.StrAlignment = this.m_strAlignment;
            }
            catch
            { }
            return style;
        }

        public override CheckState Check()
        {
            // A drop-down caller is never shown checked; other callers report the stored state.
            if (base.Caller is SuperMap.Desktop.IButtonDropDown)
            {
                return CheckState.Unchecked;
            }
            return this.m_checkState;
        }
    }

    /// <summary>
    /// Preset to StringAlignment.Distributed through the three-argument base constructor.
    /// </summary>
    internal class _CtrlActionTextStyleStrAlignmetDistributed : _CtrlActionTextStyleStrAlignment
    {
        public _CtrlActionTextStyleStrAlignmetDistributed(IBaseItem caller, IForm formClass)
            : base(caller, formClass, StringAlignment.Distributed)
        { }
    }
}
