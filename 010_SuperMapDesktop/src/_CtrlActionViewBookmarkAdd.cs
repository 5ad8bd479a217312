/*
 * Adds the layout's current view as a bookmark. Run calls RecordViewBounds, which skips the add
 * when the manager's current bookmark already holds the same bounds. Otherwise it builds a
 * ViewBookmark with the bounds, a bitmap of the layout and the creation time, adds it, and selects
 * it in the bookmark list. Enable requires a current layout form.
 */
using System;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Layout;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using System.Drawing.Design;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 布局Ribbon“布局视图加入书签”按钮
    /// </summary>
    class _CtrlActionViewBookmarkAdd : CtrlAction
    {
        public _CtrlActionViewBookmarkAdd()
        {
        }

        public _CtrlActionViewBookmarkAdd(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 运行
        /// </summary>
        public override void Run()
        {
            try
            {
                RecordViewBounds();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// 使用菜单按钮
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                if (formLayout != null)
                {
                    enabled = true;
                }
            }
            catch
            {
            }
            return enabled;
        }

        private void RecordViewBounds()
        {
            try
            {
                bool allowedAddToBookmark = true;

                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                ViewBookmarkManager viewBookmarkManager = formLayout.ViewBookmarkManager;
                // Count is tested first, and && stops there, so CurrentViewBookmark is never read
                // on an empty manager. Only the current bookmark is compared, so a view equal to
                // another stored bookmark can still be added.
                if (viewBookmarkManager.Count > 0
                    && viewBookmarkManager.CurrentViewBookmark.Bounds == formLayout.MapLayoutControl.MapLayout.ViewBounds)
                {
                    //当前书签显示范围与地图窗口当前范围相同，则不允许加入书签
                    allowedAddToBookmark = false;
                }

                if (allowedAddToBookmark)
                {
                    //记录当前书签范围
                    ViewBookmark viewBookmark = new ViewBookmark();
                    viewBookmark.Bounds = formLayout.MapLayoutControl.MapLayout.ViewBounds;
                    // OutputLayoutToBitmap renders the layout as the bookmark's miniature picture.
                    viewBookmark.Miniature = formLayout.MapLayoutControl.MapLayout.OutputLayoutToBitmap();
                    viewBookmark.BookmarkCreatedDataTime = DateTime.Now;

                    viewBookmarkManager.AddViewBookmark(viewBookmark);
                    // The list selection is read from CurrentBoundsBookmarkIndex after the add, so
                    // it follows wherever the manager placed the new bookmark.
                    formLayout.ViewBookmark.SelectedItemIndex = formLayout.ViewBookmarkManager.CurrentBoundsBookmarkIndex;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }
    }
}
