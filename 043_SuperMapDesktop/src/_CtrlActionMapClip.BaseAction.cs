/*
 * Shared base for the map clip menu commands. Each subclass supplies a clip Action. Run writes
 * that action into the single _CtrlActionMapClip found through the ribbon manager and runs it, so
 * all clip buttons drive one shared clip controller. Enable delegates to that controller.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    internal abstract class _CtrlActionMapClipBase : CtrlAction
    {
        internal abstract SuperMap.UI.Action Action { get; }

        public _CtrlActionMapClipBase()
            :base()
		{
		}
		
		public _CtrlActionMapClipBase(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
		{
		}

		public override void Run()
		{
            try
            {
                ClipCtrlAction.ClipMapAction = Action;
                ClipCtrlAction.Run();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
		}
		
		public override bool Enable()
		{
			bool enabled = false;
			
			try
			{
                if (ClipCtrlAction != null)
                {
                    enabled = ClipCtrlAction.Enable();
                }
			}
			catch
			{
			}

			return enabled;
		}

        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                // A button shows as checked only while the shared controller holds this button's
                // action and reports IsInit; any exception leaves it unchecked.
                if (ClipCtrlAction.ClipMapAction == this.Action && ClipCtrlAction.IsInit)
                {
                    checkState = CheckState.Checked;
                }
            }
            catch
            {
            }

            return checkState;
        }

        static internal _CtrlActionMapClip ClipCtrlAction
		{
			get
			{
                // Looked up through the ribbon on every access rather than cached.
                return Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionMapClip)].CtrlAction as _CtrlActionMapClip;
			}
		}
    }
}
