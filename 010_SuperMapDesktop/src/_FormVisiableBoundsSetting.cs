/*
 * Dialog that sets the visible bounds of the current layout window, either from values in the
 * _SelectBounds control or from a rectangle dragged on the layout. Choosing mouse selection hides
 * the dialog and puts the layout control into track mode with the SetVisibleBounds action. When
 * tracking ends, the tracked rectangle is loaded into the control and the dialog is shown again
 * modally. OK applies the control's rectangle to ViewBounds and refreshes the layout; Cancel only
 * hides the dialog. Closing the dialog releases it from its ribbon action and returns the layout
 * to edit mode with Select2.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Layout 窗口可视区域设置窗口
    /// </summary>
    public partial class _FormVisiableBoundsSetting : SuperMap.Desktop.UI.UIForm
    {

        public _FormVisiableBoundsSetting()
        {
            InitializeComponent();
            this.Load += new EventHandler(_FormVisiableBoundsSetting_Load);
            this.VisibleChanged += new EventHandler(Form_VisibleChanged);
            this.FormClosed += new FormClosedEventHandler(Form_Closed);

            FormLayout layout = _PluginLayoutView.CurrentFormLayout;
            // Subscribes to the control's request to pick the bounds with the mouse.
            this.m_userControlSelectBounds.EventMouseSelectBounds += new EventHandler(Event_MouseSelectBounds);
        }

        void _FormVisiableBoundsSetting_Load(object sender, EventArgs e)
        {
            try
            {
                // 初始化界面的语言显示
                ProcessUIString();

                FormLayout layout = _PluginLayoutView.CurrentFormLayout;
                // Ties the dialog's lifetime to the layout window that is current when the dialog
                // loads.
                layout.FormClosing += new FormClosingEventHandler(formLayout_FormClosing);
            }
            catch
            {
            }
        }

        void formLayout_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only follows through when no other handler has cancelled the layout's closing.
                if (!e.Cancel)
                {
                    this.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 初始化界面语言字符资源。
        /// </summary>
        private void ProcessUIString()
        {
            try
            {
                this.Text = LayoutViewResources.String_FormVisiableBoundsSetting_FormText;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FormLayout layout = _PluginLayoutView.CurrentFormLayout;
                SuperMap.Data.Rectangle2D rect = new SuperMap.Data.Rectangle2D();
                // Calling with true decides whether rect is applied. On false, nothing changes and
                // the dialog stays open.
                if (this.m_userControlSelectBounds.ViewBoundsSetting(ref rect, true))
                {
                    layout.MapLayoutControl.MapLayout.ViewBounds = rect;
                    layout.MapLayoutControl.MapLayout.Refresh();
                    this.Hide();
                }
                // Success is reported whenever nothing threw, even if the bounds were not applied.
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SetVisiableBoundsFuncId);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SetVisiableBoundsFuncId);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Hiding, rather than closing, leaves the form undisposed so it can be shown
                // again.
                this.Hide();
            }
            catch
            {
            }
        }

        private void Event_MouseSelectBounds(object sender, EventArgs e)
        {
            try
            {
                FormLayout layout = _PluginLayoutView.CurrentFormLayout;
                // Removing the handler before adding it keeps exactly one Tracked handler attached
                // when mouse selection is requested repeatedly.
                layout.MapLayoutControl.Tracked -= MouseSelectBounds_Tracked;
                layout.MapLayoutControl.TrackMode = SuperMap.UI.TrackMode.Track;
                layout.MapLayoutControl.LayoutAction = SuperMap.UI.Action.SetVisibleBounds;
                layout.MapLayoutControl.Tracked += MouseSelectBounds_Tracked;
                // The dialog hides so the user can drag on the layout.
                this.Hide();
            }
            catch
            {
            }
        }

        private void Form_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    FormLayout layout = _PluginLayoutView.CurrentFormLayout;
                    SuperMap.Data.Rectangle2D rect;
                    // Refreshes the control with the layout's current view bounds or its full
                    // bounds, depending on the selected radio button. With neither selected, the
                    // control keeps its values.
                    if (this.m_userControlSelectBounds.IsCurrentWindowsRadioChecked())
                    {
                        rect = layout.MapLayoutControl.MapLayout.ViewBounds;
                        this.m_userControlSelectBounds.ViewBoundsSetting(ref rect, false);
                    }
                    else if (this.m_userControlSelectBounds.IsFullMapBoundsRadioChecked())
                    {
                        rect = layout.MapLayoutControl.MapLayout.Bounds;
                        this.m_userControlSelectBounds.ViewBoundsSetting(ref rect, false);
                    }
                    layout.MapLayoutControl.MapLayout.Refresh();
                }
            }
            catch
            {
            }
        }

        private void Form_Closed(object sender, FormClosedEventArgs e)
        {
            try
            {
                IFormMain mainFrm = Application.ActiveApplication.MainForm;
                // Finds the ribbon item registered for _CtrlActionVisiableBounds so its action can
                // drop its reference to this dialog.
                IBaseItem button = mainFrm.RibbonManager[typeof(_CtrlActionVisiableBounds)];
                ((button.CtrlAction as _CtrlActionVisiableBounds)).ReleaseChildForm();
                FormLayout layout = _PluginLayoutView.CurrentFormLayout;
                // The layout may already be closed, in which case the mode reset is skipped.
                if (layout != null)
                {
                    layout.MapLayoutControl.TrackMode = SuperMap.UI.TrackMode.Edit;
                    layout.MapLayoutControl.LayoutAction = SuperMap.UI.Action.Select2;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void MouseSelectBounds_Tracked(object sender, SuperMap.UI.TrackedEventArgs e)
        {
            try
            {
                FormLayout layout = _PluginLayoutView.CurrentFormLayout;
                // The rectangle is taken only while the track mode and SetVisibleBounds action set
                // by this dialog are still active.
                if (layout.MapLayoutControl.TrackMode == SuperMap.UI.TrackMode.Track && layout.MapLayoutControl.LayoutAction == SuperMap.UI.Action.SetVisibleBounds)
                {
                    SuperMap.Data.Rectangle2D rect = e.Geometry.Bounds;
                    this.m_userControlSelectBounds.ViewBoundsSetting(ref rect, false);
                    // Reopens the dialog modally with the tracked rectangle loaded into the
                    // control.
                    this.ShowDialog();
                }
            }
            catch
            {
            }
        }
    }
}
