/*
 * Sub-commands of a map selection drop-down that pass their selection mode to one shared parent
 * action found through the ribbon manager. Run sets the parent's SelectAction and image from the
 * calling button, then runs the parent. Enable mirrors the parent, and Check marks the sub-command
 * whose Action equals the parent's current SelectAction. _CtrlActionMapSelectSubLine supplies
 * SelectByLine.
 */
using System.Windows.Forms;
using SuperMap.UI;
using System;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
	internal abstract class _CtrlActionMapSelectSubBase : CtrlAction
	{
		internal abstract Action Action
		{
			get;
		}

		internal static _CtrlActionSelectTotle ParentAction
		{
			get
			{
				// Looked up again on each access; the as cast gives null if the registered action
				// is not a _CtrlActionSelectTotle.
				return Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSelectTotle)].CtrlAction as _CtrlActionSelectTotle;
			}
		}

		public _CtrlActionMapSelectSubBase()
		{
		}

		public _CtrlActionMapSelectSubBase(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
                ParentAction.SelectAction = Action;
                ParentAction.Image = (Caller as IButton).Image;
                ParentAction.Run();
			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override bool Enable()
		{
            bool enable = false;
            try
            {
                if (ParentAction != null)
                {
                    enable = ParentAction.Enable();
                }
            }
            catch
            {
            }

            return enable;
		}

		public override CheckState Check()
		{
            // A missing parent throws inside the try, and the exception is swallowed, so the
            // sub-command shows unchecked; Enable likewise falls back to disabled.
            CheckState state = CheckState.Unchecked;
            try
            {
                if (ParentAction.SelectAction == Action)
                {
                    state = CheckState.Checked;
                }
            }
            catch
            {
            }

            return state;
		}
	}

	internal class _CtrlActionMapSelectSubLine : _CtrlActionMapSelectSubBase
	{
		public _CtrlActionMapSelectSubLine()
		{
		}

		internal override Action Action
		{
			get
			{
				return Action.SelectByLine;
			}
		}
	}
}
