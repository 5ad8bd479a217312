/*
 * Shows one child panel chosen by the kind of active network analyst window: a map window gets the
 * 2D path guide, a scene window the 3D one, and any other window leaves the container empty. Each
 * child is created on first use and cached, so switching back re-adds the same instance.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class _ControlPathGuideContainer : SuperMap.Desktop.UI.UIUserControl
    {
        public _ControlPathGuideContainer()
        {
            InitializeComponent();
            this.UpdateCurrentControl();
        }

        internal void UpdateCurrentControl()
        {
            try
            {
                // The map check runs first, so a form implementing both interfaces gets the 2D
                // control.
                if (NetworkAnalyst.NetworkAnalystManager.ActiveForm is IFormMap)
                {
                    this.SetCurrentControl(this.ParameterControl);
                }
                else if (NetworkAnalyst.NetworkAnalystManager.ActiveForm is IFormScene)
                {
                    this.SetCurrentControl(this.Parameter3DControl);
                }
                else
                {
                    this.SetCurrentControl(null);
                }
            }
            catch (Exception ex)
            {
                // Failures are written to the output as stack traces rather than passed to the
                // caller.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public _ControlPathGuide ParameterControl
        {
            get
            {
                if (this.m_parameterControl == null)
                {
                    m_parameterControl = new _ControlPathGuide();
                }

                return m_parameterControl;
            }
        }

        public _ControlPathGuide3D Parameter3DControl
        {
            get
            {
                if (this.m_parameter3DControl == null)
                {
                    m_parameter3DControl = new _ControlPathGuide3D();
                }

                return this.m_parameter3DControl;
            }
        }

        internal Control CurrentControl
        {
            get
            {
                Control result = null;
                if (this.Controls.Count > 0)
                {
                    // Index 0 is the current child because SetCurrentControl clears before adding,
                    // leaving at most one.
                    result = this.Controls[0];
                }
                return result;
            }
        }

        internal void SetCurrentControl(Control control)
        {
            // Clear removes but does not dispose the old child, so its cached instance can be
            // added again later.
            this.Controls.Clear();
            if (control != null)
            {
                control.Dock = DockStyle.Fill;
                this.Controls.Add(control);
            }
        }
    }
}
