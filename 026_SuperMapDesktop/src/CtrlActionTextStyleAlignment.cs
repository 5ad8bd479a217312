/*
 * Text alignment buttons. The base action holds one TextAlignment, shows itself as checked when
 * the active text style already has that alignment, and writes that alignment into the style when
 * run. Subclasses only fix the alignment in their constructors, which run after the base
 * constructor has set TopLeft. Applying an alignment also copies it to the action registered in
 * the ribbon under the base type, so that shared entry keeps the last alignment applied.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTextAlignment : _CtrlActionTextStyle
    {
        /// <summary>
        /// Updated only by SetUIStyle and returned by Check, so it reflects the style seen at the
        /// last UI refresh.
        /// </summary>
        protected CheckState m_checkState;
        protected TextAlignment m_textAlignment;

        /// <summary>
        /// Button时的Check值
        /// </summary>
        public CheckState CheckState
        {
            get
            {
                return this.m_checkState;
            }
            set
            {
                this.m_checkState = value;
            }
        }

        /// <summary>
        /// Button时的TextAlignment值
        /// </summary>
        public TextAlignment TextAlignment
        {
            get
            {
                return this.m_textAlignment;
            }
            set
            {
                this.m_textAlignment = value;
            }
        }

        public _CtrlActionTextAlignment(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                //对齐方式文字默认左上角
                this.m_textAlignment = TextAlignment.TopLeft;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void SetUIStyle()
        {
            try
            {
                // CurrentTextStyle is non-null here because RefreshUI calls SetUIStyle only after
                // CheckEnable has found a style.
                if (this.TextAlignment == this.CurrentTextStyle.Alignment)
                {
                    m_checkState = CheckState.Checked;
                }
                else
                {
                    m_checkState = CheckState.Unchecked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            // The style passed in is changed in place and returned; changeData is not read.
            style.Alignment = this.m_textAlignment;
            try
            {
                // If this lookup or cast fails, the failure is ignored and the alignment is still
                // applied to the style.
                IBaseItem item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionTextAlignment)];
                _CtrlActionTextAlignment alignment = item.CtrlAction as _CtrlActionTextAlignment;
                alignment.TextAlignment = this.m_textAlignment;
            }
            catch
            {
                ///ignored
            }

            return style;
        }

        public override CheckState Check()
        {
            //由于基类_CtrlActionTextAlignment是几个按钮的基类，所以当做组合按钮使用时若直接使用基类的Run会导致不能设值到真正使用的CtrlAction上
            if (this.Caller is IButtonDropDown)
            {
                return CheckState.Unchecked;
            }
            return this.m_checkState;
        }
    }

    internal class _CtrlActionTextStyleMiddleRight : _CtrlActionTextAlignment
    {
        public _CtrlActionTextStyleMiddleRight(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Set after the base constructor has run, replacing its TopLeft default; the other two
            // subclasses do the same with their own alignment.
            this.TextAlignment = TextAlignment.MiddleRight;
        }
    }

    internal class _CtrlActionTextStyleBaselineRight : _CtrlActionTextAlignment
    {
        public _CtrlActionTextStyleBaselineRight(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.TextAlignment = TextAlignment.BaselineRight;
        }
    }

    internal class _CtrlActionTextStyleBaselineCenter : _CtrlActionTextAlignment
    {
        public _CtrlActionTextStyleBaselineCenter(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.TextAlignment = TextAlignment.BaselineCenter;
        }
    }
}
