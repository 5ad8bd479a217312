using System;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 文本风格对话框-文本下划线 控件动作类
	/// </summary>
	internal class _CtrlActionTextStyleUnderline : _CtrlActionTextStyle
	{
		/// <summary>
		/// 用户本次操作是否使用下划线。
		/// </summary>
		CheckState m_checkState;

		/// <summary>
		/// 文本下划线 控件动作类 构造函数
		/// </summary>
		/// <param name="caller">ICommand 接口对象，调用者。</param>
		public _CtrlActionTextStyleUnderline(IBaseItem caller, IForm formClass)
            :base(caller,formClass)
		{
			//每次使用菜单时，都重置为不选中状态。避免在公共变量中设置了其他值。
			m_checkState = CheckState.Unchecked;
		}

		/// <summary>
		/// 重写基类抽象方法，改变 TextStyle 的外观，返回改变后的 TextStyle
		/// </summary>
		/// <param name="style">要改变的外观的 TextStyle</param>
		/// <returns></returns>
		protected override SuperMap.Data.TextStyle ChangeTextStyle(SuperMap.Data.TextStyle style, object changeData)
		{
			try
			{
				IButton button = Caller as IButton;
                
                // The new value is the reverse of the button's current state, so clicking a
                // checked button turns underline off.
                bool underLine = button.CheckState == CheckState.Checked ? false : true;

				style.Underline = underLine;
			}
			catch (System.Exception e)
			{
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
			return style;
		}

		/// <summary>
		/// 重写基类的抽象方法，设置 UI 的外观
		/// </summary>
		protected override void SetUIStyle()
		{
            // Reflects the current text's underline state, which the menu check reads through
            // Check().
            if (CurrentTextStyle.Underline)
            {
                this.m_checkState = CheckState.Checked;
            }
            else
            {
			    m_checkState = CheckState.Unchecked;
            }
		}

		/// <summary>
		/// 设置菜单 Check 属性。重载设置 Menu 的 Check 状态
		/// </summary>
		/// <returns>checkState</returns>
		public override CheckState Check()
		{
			CheckState checkState = CheckState.Unchecked;
			try
			{
				checkState = m_checkState;
			}
			catch
			{ }
			return checkState;
		}
	}
}
