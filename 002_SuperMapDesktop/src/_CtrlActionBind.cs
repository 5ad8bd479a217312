/*
 * A ribbon action that shows a drop-down hosting a ControlBindWindow below its calling item. The
 * drop-down and its control are built once in the constructor and reused on every Run. Each Run
 * refreshes the control's main form and bind group before showing it. Enable turns the action on
 * only when at least two map, scene, tabular or super-tabular windows are open.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using System.Drawing;

namespace SuperMap.Desktop
{
    internal class _CtrlActionBind : CtrlAction 
    {
        private _CustomizeToolStripDropDown m_dropDown = null;
        private ControlBindWindow m_symbolScaleControl;

        public _CtrlActionBind()
        {
            this.InitializeComponent();

        }

        public _CtrlActionBind(IBaseItem caller, IForm formClass)
            :base(caller,formClass)
		{
			this.InitializeComponent();
		}

        /// <summary>
        /// The control is wrapped in a ToolStripControlHost so it can sit inside a
        /// ToolStripDropDown. AutoSize lets the drop-down take the hosted control's size.
        /// </summary>
        private void InitializeComponent()
        {
            try
            {        
                this.m_symbolScaleControl = new ControlBindWindow();
                ToolStripControlHost m_symbolScaleControlHost = new ToolStripControlHost(this.m_symbolScaleControl);
                m_symbolScaleControlHost.Font = CommonToolkit.ThemeStyleWrap.GetRibbonFont();
                this.m_dropDown = new _CustomizeToolStripDropDown();
                this.m_dropDown.Items.Add(m_symbolScaleControlHost);
                this.m_dropDown.AutoSize = true;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.BindWindows);

                this.m_symbolScaleControl.MainForm = Application.ActiveApplication.MainForm as System.Windows.Forms.Form;

                // Only the main form's first bind group is handed to the control. When the main
                // form has none, the control gets null.
                if ((Application.ActiveApplication.MainForm as FormBase).BindGroupManager.Count > 0)
                {
                    this.m_symbolScaleControl.BindGroup = (Application.ActiveApplication.MainForm as FormBase).BindGroupManager[0] as BindGroup;
                }
                else
                {
                    this.m_symbolScaleControl.BindGroup = null;
                }

                // The drop-down opens at the left and bottom edges of the caller's desktop bounds,
                // so it appears directly under the item.
                Rectangle rect = this.Caller.DesktopBounds;
                this.m_dropDown.Show(rect.Left, rect.Bottom);
                this.m_symbolScaleControl.Focus();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.BindWindows);
            }
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                var formManager = (Application.ActiveApplication.MainForm as FormBase);
                int windowCount = 0;
                // Counting stops at the second qualifying window. For example, one map plus one
                // scene gives true, while one map among any number of other window types gives
                // false. An exception leaves result false.
                for (int i = 0; i < formManager.FormManager.Count; i++)
                {
                    IForm form = formManager.FormManager[i];
                    if (form is IFormMap || form is IFormScene || form is IFormTabular || form is IFormSuperTabular)
                    {
                        windowCount++;
                        if (windowCount > 1)
                        {
                            result = true; break;
                        }
                    }
                }
            }
            catch
            {

            }
            return result;
        }
    }
}
