/*
 * Toggles the active FormMap's DrawState.IsAutoConnectLine flag. Run flips the flag based on what
 * Check reports, Check shows Checked when the flag is set, and Enable defers to
 * DrawState.IsLineOptionEnabled. Each method re-reads DrawState from the active form into
 * m_drawState, so the field refers to the last FormMap seen. All three leave their defaults when
 * the active form is not a FormMap.
 */
namespace SuperMap.Desktop
{
	using SuperMap.Data;
	using System.Windows.Forms;
	using SuperMap.UI;
	using SuperMap.Desktop;
	using SuperMap.Mapping;
	
	internal class _CtrlActionAutoConnectLines : CtrlAction
	{
		private _DrawState m_drawState;

		public _CtrlActionAutoConnectLines(IBaseItem caller, IForm formclass) : base(caller, formclass)
		{
		}

		public override void Run()
		{
			if (Application.ActiveForm is FormMap)
			{
				FormMap formMap = Application.ActiveForm as FormMap;
				this.m_drawState = formMap.DrawState;
				var boolIsChecked = Check() == CheckState.Checked;
				if (boolIsChecked)
				{
					this.m_drawState.IsAutoConnectLine = false;
				}
				else
				{
					this.m_drawState.IsAutoConnectLine = true;
				}
			}

		}

		public override CheckState Check()
		{
			CheckState state = CheckState.Unchecked;
			if (Application.ActiveForm is FormMap)
			{
				FormMap formMap = Application.ActiveForm as FormMap;
				this.m_drawState = formMap.DrawState;
				if (m_drawState.IsAutoConnectLine)
				{
					state = CheckState.Checked;
				}
			}
			return state;
		}

		public override bool Enable()
		{
			bool Enabled = false;
			if (Application.ActiveForm is FormMap)
			{
				FormMap formMap = Application.ActiveForm as FormMap;
				this.m_drawState = formMap.DrawState;
				Enabled = this.m_drawState.IsLineOptionEnabled();
			}
			return Enabled;
		}
	}

}
