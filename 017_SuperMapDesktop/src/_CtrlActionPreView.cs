/*
 * View-menu action that drives the active map form's view-bookmark manager. Enable returns the
 * manager's CanPreViewBound result. Run calls PreViewBound, sets the bookmark list's selected
 * index to the manager's CurrentBoundsBookmarkIndex, applies CurrentViewBookmark.Bounds as the
 * map's view bounds, and refreshes.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 视图菜单下的预视项
    /// </summary>
    internal class _CtrlActionPreView : CtrlAction
    {
        public _CtrlActionPreView()
            : base()
        {

        }
        public _CtrlActionPreView(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public override bool Enable()
        {

            bool bEnable = false;
            try
            {
                FormMap pFormMap = SuperMap.Desktop.Application.ActiveApplication.MainForm.FormManager.ActiveForm as FormMap;
                // If the active form is not a map, pFormMap is null; the exception is swallowed
                // and the item stays disabled.
                bEnable = pFormMap.ViewBookmarkManager.CanPreViewBound();
            }
            catch
            {
            }
            return bEnable;
        }

        public override void Run()
        {
            try
            {
                //记录功能使用信息
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ViewBookmarkPreview);

                FormMap pFormMap = SuperMap.Desktop.Application.ActiveApplication.MainForm.FormManager.ActiveForm as FormMap;
                pFormMap.ViewBookmarkManager.PreViewBound();
                // PreViewBound runs first, so the index and bookmark read here reflect the step it
                // just made.
                pFormMap.ViewBookmark.SelectedItemIndex = pFormMap.ViewBookmarkManager.CurrentBoundsBookmarkIndex;
                pFormMap.MapControl.Map.ViewBounds = pFormMap.ViewBookmarkManager.CurrentViewBookmark.Bounds;
                pFormMap.MapControl.Map.Refresh();
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error, InfoType.Exception, FunctionID.ViewBookmarkPreview);
            }
        }
    }
}
