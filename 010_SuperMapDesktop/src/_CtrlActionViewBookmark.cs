/*
 * Drives the view bookmark drop-down of a layout window by hosting the layout's _ViewBookmark
 * control in a tool strip drop-down under the button and reacting to that control's buttons. The
 * constructor hooks the button's DropDown event, and Run opens the same drop-down. Activated and
 * Deactivate attach and detach Layout_BookmarkButtonClicked on the active layout form's
 * ViewBookmark control. Clicks there add a bookmark of the current view bounds, remove the current
 * one, open the manager dialog or jump to a chosen bookmark. The action is enabled only for a
 * layout whose ActiveGeoMapID is -1.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Layout;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionViewBookmark : CtrlAction
    {
        public _CtrlActionViewBookmark()
        { }

        /// <summary>
        /// Holds the host from the most recent drop-down. Check reads it, and it stays null until
        /// the first drop-down is shown.
        /// </summary>
        private ToolStripControlHost m_host;
        private EventHandler WeakEventDelegate;
        public _CtrlActionViewBookmark(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
            IButtonDropDown dropdownButton = Caller as IButtonDropDown;
            // Callers that are not drop-down buttons skip the subscription, which leaves Run as
            // the only way to open the drop-down.
            if (dropdownButton != null)
            {
                WeakEventDelegate = new EventHandler(dropdownButton_DropDown);
                WeakEventHandler weakEventHandler = new WeakEventHandler(WeakEventDelegate);
                weakEventHandler.RemoveDelegateCode = delegate(EventHandler handler)
                {
                    dropdownButton.DropDown -= handler;
                };
                dropdownButton.DropDown += (EventHandler)weakEventHandler;
            }
        }

        public override void Activated(object sender, EventArgs e)
        {
            // Only the form that is active at this moment is hooked. If that form is not a
            // FormLayout, nothing is attached.
            FormLayout formLayout = Application.ActiveForm as FormLayout;
            if (formLayout != null)
            {
                formLayout.ViewBookmark.BookmarkButtonClicked += new _ViewBookmark.BookmarkButtonClickedEventHandler(Layout_BookmarkButtonClicked);
            }
        }

        public override void Deactivate(object sender, EventArgs e)
        {
            FormLayout formLayout = Application.ActiveForm as FormLayout;
            if (formLayout != null)
            {
                // A fresh delegate removes the earlier one because delegates compare equal when
                // their target and method match.
                formLayout.ViewBookmark.BookmarkButtonClicked -= new _ViewBookmark.BookmarkButtonClickedEventHandler(Layout_BookmarkButtonClicked);
            }
        }

        private void dropdownButton_DropDown(object sender, EventArgs e)
        {
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                // A new drop-down and host are built on each opening, while the ViewBookmark
                // control inside them is the form's own and is reused.
                _CustomizeToolStripDropDown toolStripDropDown = new _CustomizeToolStripDropDown();

                formLayout.ViewBookmark.MaxViewBookmarkCount = 6;
                formLayout.ViewBookmark.InitControls();
                formLayout.ViewBookmark.ViewBookmarkManager = formLayout.ViewBookmarkManager;
                m_host = new ToolStripControlHost(formLayout.ViewBookmark);
                m_host.Dock = DockStyle.Fill;
                toolStripDropDown.Items.Add(m_host);

                IBaseItem dropdownButton = Caller;
                System.Drawing.Rectangle rectangle = dropdownButton.DesktopBounds;
                // This is the bottom-left corner of the button in desktop coordinates, so the
                // drop-down opens under it.
                System.Drawing.Point point = new System.Drawing.Point(rectangle.Left, rectangle.Bottom);
                toolStripDropDown.Show(point);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }
        public override void Run()
        {
            try
            {
                // Run reuses the DropDown handler with this action as sender, and that handler
                // already catches its own exceptions.
                dropdownButton_DropDown(this, new EventArgs());
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // When formLayout is null, && stops before MapLayoutControl is read, so no
                // exception occurs and the action stays disabled.
                if (formLayout != null && formLayout.MapLayoutControl.ActiveGeoMapID == -1)
                {
                    enable = true;
                }
            }
            catch
            {
            }
            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                if (m_host != null)
                {
                    if (m_host.Visible)
                    {
                        checkState = CheckState.Checked;
                    }
                }
            }
            catch
            { }
            return checkState;
        }

        /// <summary>
        /// Adds a bookmark of the layout's current view bounds, with a bitmap of the layout as its
        /// miniature and the current time. It skips the add when the current bookmark already holds
        /// exactly these bounds. With an empty manager a bookmark is always added, and clicking Add
        /// twice without moving the view adds only one.
        /// </summary>
        private void RecordViewBounds()
        {
            try
            {
                bool isAddVisible = true;
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                ViewBookmarkManager viewBoundsManager = formLayout.ViewBookmarkManager;

                if (viewBoundsManager.Count > 0)
                {

                    if (viewBoundsManager.CurrentViewBookmark.Bounds == formLayout.MapLayoutControl.MapLayout.ViewBounds)
                    {
                        isAddVisible = false;
                    }

                }

                if (isAddVisible)
                {
                    ViewBookmark vieBounds = new ViewBookmark();
                    vieBounds.Bounds = formLayout.MapLayoutControl.MapLayout.ViewBounds;
                    vieBounds.Miniature = (System.Drawing.Image)formLayout.MapLayoutControl.MapLayout.OutputLayoutToBitmap();
                    vieBounds.BookmarkCreatedDataTime = DateTime.Now;
                    viewBoundsManager.AddViewBookmark(vieBounds);
                    // After adding, the control's selection follows the manager's current index.
                    formLayout.ViewBookmark.SelectedItemIndex = formLayout.ViewBookmarkManager.CurrentBoundsBookmarkIndex;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        private void Layout_BookmarkButtonClicked(object sender, BookmarkButtonClickedEventArgs e)
        {
            // functionID starts at 0 so the catch has a value to log when the failure comes before
            // a button is recognised.
            FunctionID functionID = (FunctionID)0;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // An empty-button result skips every branch but still reaches the
                // re-initialisation and refresh below.
                if (e.Result != Convert.ToInt32(_ViewBookmark.BUTTON_TYPE.button_empty))
                {
                    if (e.Result == Convert.ToInt32(_ViewBookmark.BUTTON_TYPE.button_add))
                    {
                        functionID = FunctionID.MapViewBookmarkAdd;
                        Application.ActiveApplication.UserInfoManage.FunctionRun(functionID);
                        RecordViewBounds();
                    }
                    else if (e.Result == Convert.ToInt32(_ViewBookmark.BUTTON_TYPE.button_del))
                    {
                        functionID = FunctionID.MapViewBookmarkRemoveCurrent;
                        Application.ActiveApplication.UserInfoManage.FunctionRun(functionID);
                        ViewBookmarkManager viewBoundsManager = formLayout.ViewBookmarkManager;
                        // The current bookmark is removed by its index, and the selection is then
                        // synced to whatever index the manager now reports as current.
                        viewBoundsManager.RemoveViewBookmark(viewBoundsManager.CurrentBoundsBookmarkIndex);
                        formLayout.ViewBookmark.SelectedItemIndex = formLayout.ViewBookmarkManager.CurrentBoundsBookmarkIndex;
                    }
                    else if (e.Result == Convert.ToInt32(_ViewBookmark.BUTTON_TYPE.button_manager))
                    {
                        functionID = FunctionID.MapViewBookmarkManage;
                        Application.ActiveApplication.UserInfoManage.FunctionRun(functionID);
                        _FormViewBookmarkManager boundsManager = new _FormViewBookmarkManager();
                        boundsManager.ViewBookmarkType = _FormViewBookmarkManager.BookmarkType.Type_Layout;
                        boundsManager.ViewBookmark = formLayout.ViewBookmarkManager;
                        boundsManager.ShowDialog(Application.ActiveForm as IWin32Window);
                        // Success is recorded only for the manager path, once the modal dialog has
                        // closed.
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(functionID);
                    }
                    else
                    {
                        // Any other result is taken as a bookmark index. With e.Result 2, item 2
                        // is selected and made current in the manager, and its bounds become the
                        // layout's view bounds before a refresh.
                        formLayout.ViewBookmark.SelectedItemIndex = e.Result;
                        formLayout.ViewBookmarkManager.CurrentBoundsBookmarkIndex = e.Result;
                        formLayout.MapLayoutControl.MapLayout.ViewBounds =
                            formLayout.ViewBookmarkManager.CurrentViewBookmark.Bounds;
                        formLayout.MapLayoutControl.MapLayout.Refresh();
                    }
                }
                // The control is rebuilt and redrawn after every click, whichever branch ran.
                formLayout.ViewBookmark.InitControls();
                formLayout.ViewBookmark.RefershBookmarkControl();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, SuperMap.Desktop.InfoType.Debug, functionID);
            }
        }
    }
}
