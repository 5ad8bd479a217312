/*
 * Steps the current layout back to the previous view bookmark. Enable requires the bookmark
 * manager to allow a step back and ActiveGeoMapID to equal -1. Run moves the manager back, updates
 * the bookmark selector's index, applies that bookmark's bounds to the layout and redraws.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 布局预览书签
    /// </summary>
    internal class _CtrlActionPreViewBookmark : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionPreViewBookmark()
            : base()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">按钮调用者</param>
        /// <param name="formClass">按钮所在窗体</param>
        public _CtrlActionPreViewBookmark(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
 
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        /// <returns>true表示可用,false表示不可用</returns>
        public override bool Enable()
        {
            bool isEnable = false;
            try
            {
                var mainFrame = Application.ActiveApplication.MainForm as IFormMain;
                var childForm = _PluginLayoutView.CurrentFormLayout;
                // Any failure, such as having no current layout form, leaves the action disabled.
                if (childForm.ViewBookmarkManager.CanPreViewBound() && childForm.MapLayoutControl.ActiveGeoMapID==-1)
                {
                    isEnable = true;
                }
            }
            catch
            {
            }

            return isEnable;
        }

        /// <summary>
        /// 运行
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutViewBookmarkPreview);
                var mainFrame = Application.ActiveApplication.MainForm as IFormMain;
                var childForm = _PluginLayoutView.CurrentFormLayout;
                // Must come first, because the index and bookmark read next come from the
                // manager's updated position.
                childForm.ViewBookmarkManager.PreViewBound();
                // Keeps the bookmark selector showing the entry that is now current.
                childForm.ViewBookmark.SelectedItemIndex = childForm.ViewBookmarkManager.CurrentBoundsBookmarkIndex; ;
                // Applies the bounds of that bookmark as the layout's view bounds.
                childForm.MapLayoutControl.MapLayout.ViewBounds = childForm.ViewBookmarkManager.CurrentViewBookmark.Bounds;
                // Redraws so the new view bounds are shown.
                childForm.MapLayoutControl.MapLayout.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutViewBookmarkPreview);                
            }
        }
    }
}
