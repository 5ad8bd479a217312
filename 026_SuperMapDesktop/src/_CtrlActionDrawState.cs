/*
 * Backs a drop-down ribbon button that opens a panel of map drawing options bound to the active
 * map window's draw state. The constructor hooks the caller's DropDown event. Each drop-down
 * builds a fresh panel, binds it to the current FormMap.DrawState and shows it under the button.
 * Clicking the button itself does nothing. The button is enabled only while the active map has an
 * editable layer.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawState : CtrlAction
    {
        /// <summary>
        /// Replaced by a new panel every time the drop-down opens.
        /// </summary>
        private _DrawingOperationSettingDropDown m_drawingOperationSettingDropDown;

        public _CtrlActionDrawState(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
            // The caller is expected to be a drop-down button, and the handler is attached once
            // for the lifetime of this action.
            SuperMap.Desktop.IButtonDropDown drop = caller as SuperMap.Desktop.IButtonDropDown;
            drop.DropDown += new EventHandler(buttonDropDown_DropDown);
        }

        private void ShowOperationSettingControl()
        {
            try
            {
                this.m_drawingOperationSettingDropDown = new _DrawingOperationSettingDropDown();
                SuperMap.Desktop.FormMap formMap = Application.ActiveForm as SuperMap.Desktop.FormMap;
                // The draw state is assigned before RefreshOptionsControlState so that the panel's
                // controls show that state's values.
                this.m_drawingOperationSettingDropDown.MapDrawOptionsControl.DrawState = formMap.DrawState;
                this.m_drawingOperationSettingDropDown.MapDrawOptionsControl.RefreshOptionsControlState();
                SuperMap.Desktop.IBaseItem item = this.Caller as SuperMap.Desktop.IBaseItem;
                // Places the panel at the lower-left corner of the button's screen bounds, so it
                // appears directly beneath the button.
                this.m_drawingOperationSettingDropDown.Show(item.DesktopBounds.Left, item.DesktopBounds.Bottom);
                this.m_drawingOperationSettingDropDown.Focus();
            }
            catch
            {
            }
        }

        private void buttonDropDown_DropDown(object sender, EventArgs e)
        {
            Form mainForm = Application.ActiveApplication.MainForm as Form;
            // The wait cursor covers building the panel, and the exception is caught so the cursor
            // is reset even if building fails.
            mainForm.Cursor = Cursors.WaitCursor;
            try
            {
                this.ShowOperationSettingControl();
            }
            catch
            { }
            mainForm.Cursor = Cursors.Default;
        }

        public override void Ribbon_SelectedTabChanged(object sender, SuperMap.Desktop.FormControlEvents.TabEventArgs e)
        {
        }

        public override void Activated(object sender, EventArgs e)
        {
        }

        private void UpdateControl()
        {
            try
            {
                SuperMap.Desktop.FormMap formMap = Application.ActiveForm as SuperMap.Desktop.FormMap;
                this.m_drawingOperationSettingDropDown.MapDrawOptionsControl.DrawState = formMap.DrawState;
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// 响应单击菜单策略
        /// </summary>
        public override void Run()
        {
            return;
        }

        public override bool Enable()
        {
            bool isEnable = false;
            try
            {
                // Any failure, such as no map form being active, leaves the result false.
                SuperMap.Desktop.IFormMap formMap = Application.ActiveForm as SuperMap.Desktop.IFormMap;
                SuperMap.Mapping.Layer layer = formMap.MapControl.ActiveEditableLayer;
                if (layer!=null)
                {
                    isEnable = true;
                }
            }
            catch
            {
            }
            return isEnable;
        }
    }
}
