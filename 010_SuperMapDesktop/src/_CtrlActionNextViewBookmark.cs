/*
 * Moves a layout's view to the next bookmarked view bounds. Enable checks that the
 * ViewBookmarkManager can move forward and that ActiveGeoMapID is -1. Run advances the manager,
 * selects the matching entry in the bookmark list, applies that bookmark's bounds to the layout
 * and refreshes it. Check always reports Unchecked.
 */
using System;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Layout;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 布局Ribbon“后一个书签”按钮
    /// </summary>
    class _CtrlActionNextViewBookmark : CtrlAction
    {
        public _CtrlActionNextViewBookmark()
        {
        }

        public _CtrlActionNextViewBookmark(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                IFormMain formMain = Application.ActiveApplication.MainForm;
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                // Any exception, such as no layout being open, keeps the button disabled.
                if (formLayout.ViewBookmarkManager.CanNextViewBound()
                    && formLayout.MapLayoutControl.ActiveGeoMapID == -1)
                {
                    enabled = true;
                }
            }
            catch
            {
            }
            return enabled;
        }

        /// <summary>
        /// 运行
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layout_NextViewIndex);
                IFormMain formMain = Application.ActiveApplication.MainForm;
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                // The manager is advanced first because the list index and the bounds below are
                // both read from its new current position.
                formLayout.ViewBookmarkManager.NextViewBound();
                formLayout.ViewBookmark.SelectedItemIndex = formLayout.ViewBookmarkManager.CurrentBoundsBookmarkIndex;

                formLayout.MapLayoutControl.MapLayout.ViewBounds = formLayout.ViewBookmarkManager.CurrentViewBookmark.Bounds;
                // Redraws the layout at the bounds just applied.
                formLayout.MapLayoutControl.MapLayout.Refresh();
            }
            catch (System.Exception ex)
            {
                // The error is logged together with the function ID, not just as a stack trace.
                Application.ActiveApplication.Output.Output(ex, InfoType.Error, FunctionID.Layout_NextViewIndex);
            }
        }

        public override CheckState Check()
        {
            CheckState ck = CheckState.Unchecked;
            return ck;
        }
    }
}
