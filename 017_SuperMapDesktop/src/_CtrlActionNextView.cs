/*
 * Steps the active map window forward through its history of view bounds. Enable allows this only
 * when the form's bookmark manager reports a next bound. Run advances the manager, then syncs the
 * bookmark selection and the map's extent to the new current bookmark and redraws.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionNextView : CtrlAction
    {
        public _CtrlActionNextView()
		{
		}

		public _CtrlActionNextView(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override bool Enable()
		{
			bool result = false;
			try
			{
				IForm form = Application.ActiveApplication.MainForm.FormManager.ActiveForm;
				FormMap formMap = form as FormMap;
				// If the active form is not a FormMap, the cast yields null and the resulting
				// exception is caught, so the action stays disabled.
				if (formMap.ViewBookmarkManager.CanNextViewBound() == true)
				{
					result = true;
				}
			}
			catch
			{
			}
			return result;
		}

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)332293);
                IForm form = Application.ActiveApplication.MainForm.FormManager.ActiveForm;
                FormMap formMap = form as FormMap;

                // The manager must advance first, because the next two lines read its new current
                // index and bookmark.
                formMap.ViewBookmarkManager.NextViewBound();
                
                formMap.ViewBookmark.SelectedItemIndex = formMap.ViewBookmarkManager.CurrentBoundsBookmarkIndex;
                formMap.MapControl.Map.ViewBounds = formMap.ViewBookmarkManager.CurrentViewBookmark.Bounds;
                formMap.MapControl.Map.Refresh();
            }
            catch (Exception ex)
            {
                // Unlike Enable, failures here are logged together with the function id.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)332293);
            }
        }

        public override CheckState Check()
        {
            // Always unchecked, because stepping forward has no toggled state.
            return CheckState.Unchecked;
        }
    }
}
