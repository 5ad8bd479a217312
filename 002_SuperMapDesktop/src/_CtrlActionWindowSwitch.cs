/*
 * Drop-down button that lets the user pick which open window becomes active. The constructor hooks
 * the caller's DropDown event. Each drop-down builds a fresh popup hosting a window list and
 * stores the popup in the list's Tag. A cell click reads that Tag to close the popup, then
 * activates the form held in the clicked row's Tag. Run does nothing, and the button is enabled
 * only when more than one form is open.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 切换当前活动窗口
    /// </summary>
    internal class _CtrlActionWindowSwitch : CtrlAction
    {
        public _CtrlActionWindowSwitch()
        {
        }

        /// <summary>
        /// Only this constructor hooks the drop-down; an action built with the parameterless
        /// constructor shows no list.
        /// </summary>
        public _CtrlActionWindowSwitch(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                // If the caller is not an IButtonDropDown, ctrl is null, the subscription throws
                // and the catch logs it, so no list is shown.
                IButtonDropDown ctrl = this.Caller as IButtonDropDown;
                ctrl.DropDown += new EventHandler(dropdownButton_DropDown);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 控件的下拉菜单
        /// </summary>
        private void dropdownButton_DropDown(object sender, EventArgs e)
        {
            try
            {
                // A new popup and list are built on every drop-down, so the list reflects the
                // windows open at that moment.
                UI._CustomizeToolStripDropDown toolStripDropDown = new UI._CustomizeToolStripDropDown();

                UI.WindowListCtrl windowListCtrl = new UI.WindowListCtrl();
                windowListCtrl.CellMouseClick += new DataGridViewCellMouseEventHandler(list_CellMouseClick);

                windowListCtrl.Dock = DockStyle.Fill;

                windowListCtrl.Size = new Size(160, 600);

                ToolStripControlHost toolStripControlHost = new ToolStripControlHost(windowListCtrl);
                toolStripControlHost.Size = new Size(160, 600);
                toolStripControlHost.Dock = DockStyle.Fill;
                toolStripDropDown.Items.Add(toolStripControlHost);
                // The Tag links the list back to its popup so list_CellMouseClick can close it.
                windowListCtrl.Tag = toolStripDropDown;
                windowListCtrl.InitializeListView();

                // Opens at the lower-left corner of the caller's screen bounds, directly under the
                // button.
                toolStripDropDown.Show(new Point(this.Caller.DesktopBounds.Left, this.Caller.DesktopBounds.Bottom));

                // Focusing the list lets the keyboard act on it as soon as it opens.
                windowListCtrl.Focus();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }


        private void list_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                UI.WindowListCtrl windowList = sender as UI.WindowListCtrl;
                ToolStripDropDown dropDown = windowList.Tag as ToolStripDropDown;
                // The popup is closed before the chosen form is activated.
                dropDown.Close(ToolStripDropDownCloseReason.CloseCalled);
                IForm form = windowList.Rows[e.RowIndex].Tag as IForm;
                // ActiveForm is assigned only when the chosen form differs from the current one,
                // so clicking the active window changes nothing.
                if (Application.ActiveApplication.MainForm.FormManager.ActiveForm != form)
                {
                    Application.ActiveApplication.MainForm.FormManager.ActiveForm = form;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            // 在dropdown按钮事件中做了具体处理，这里什么都不做
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // With zero or one form there is nothing to switch to, so the button is disabled;
                // an exception also leaves it disabled.
                enable = Application.ActiveApplication.MainForm.FormManager.Count > 1;
            }
            catch
            {
                // ignore
            }

            return enable;
        }

        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
