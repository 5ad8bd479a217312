/*
 * A text alignment command whose alignment is fixed when it is built. ChangeTextStyle writes that
 * alignment into each text style the base class changes. It also passes the same alignment on to
 * the action registered in the ribbon for _CtrlActionTextAlignment. SetUIStyle compares the
 * alignment with the current text style to decide the check state that Check returns.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
	/// <summary>
    /// 文本对齐方式采集类.
	/// </summary>
	internal class _CtrlActionTextAlignment : _CtrlActionTextStyle
	{
        /// <summary>
        /// With no alignment given, the action defaults to TopLeft.
        /// </summary>
        public _CtrlActionTextAlignment(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			try
			{
                m_textAlignment = TextAlignment.TopLeft;

			}
			catch (System.Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}
        public _CtrlActionTextAlignment(IBaseItem caller, IForm formClass, TextAlignment alignment)
            : base(caller, formClass)
        {
            try
            {
                m_textAlignment = alignment;

            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        protected CheckState m_checkState;
        public CheckState CheckState
        {
            set
            {
                m_checkState = value;
            }
            get
            {
                return m_checkState;
            }
        }
		protected TextAlignment m_textAlignment;
		public TextAlignment TextAlignment
		{
			set
			{
				m_textAlignment = value;
			}
			get
			{
				return m_textAlignment;
			}
		}
		/// <summary>
		/// Sets the check state by comparing the given alignment with this action's own alignment.
		/// </summary>
		private void SetCheckState(TextAlignment textAlignment)
		{
			if (m_textAlignment == textAlignment)
			{
				m_checkState = CheckState.Checked;
			}
			else
			{
				m_checkState = CheckState.Unchecked;
			}
		}

		/// <summary>
        /// 设置界面信息.
		/// </summary>
		protected override void SetUIStyle()
		{
			try
			{
				if (TextAlignment == CurrentTextStyle.Alignment)
				{
					m_checkState = CheckState.Checked;
				}
				else
				{
					m_checkState = CheckState.Unchecked;
				}
              
			}
			catch (System.Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
        }

		/// <summary>
		/// changeData is ignored, and the alignment always comes from m_textAlignment. The ribbon
		/// item registered for _CtrlActionTextAlignment is then given the same alignment, so it
		/// holds the last alignment chosen. Any error in that lookup is ignored.
		/// </summary>
		protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
		{
            style.Alignment = m_textAlignment;

            try
			{
                //刷新一下界面
                 IBaseItem item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionTextAlignment)];
                _CtrlActionTextAlignment action = item.CtrlAction as _CtrlActionTextAlignment;
                action.TextAlignment = m_textAlignment;
			}
			catch
			{
			}
			return style;
			
		}

		/// <summary>
		/// Drop-down buttons are never shown checked. Other items return the state last set by
		/// SetUIStyle.
		/// </summary>
		public override CheckState Check()
		{
            if (Caller is IButtonDropDown)
            {
                return CheckState.Unchecked;
            }
            return m_checkState;
        }
	}
}
