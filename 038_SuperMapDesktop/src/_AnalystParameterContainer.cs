/*
 * Shows either the 2D or the 3D analysis parameter panel, depending on whether the active network
 * analysis form is a map or a scene. Each panel is created on first use and kept in a field, so
 * switching back reuses the same instance. Only one panel is a child at a time, and
 * UpdateCurrentControl has to be called again when the active form changes, because the
 * constructor sets the panel only once.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 二三维公共容器
    /// </summary>
    public class _AnalystParameterContainer : UIUserControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 二维参数面板
        /// </summary>
        private _AnalystParameter m_parameterControl = null;
        /// <summary>
        /// 三维参数面板
        /// </summary>
        private _AnalystParameter3D m_parameter3DControl = null;

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        public _AnalystParameterContainer()
        {
            InitializeComponent();
            UpdateCurrentControl();
        }

        /// <summary>
        /// 更新容器界面
        /// </summary>
        internal void UpdateCurrentControl()
        {
            try
            {
                if (NetworkAnalyst.NetworkAnalystManager.ActiveForm is IFormMap)
                {
                    SetCurrentControl(ParameterControl);
                }
                else if (NetworkAnalyst.NetworkAnalystManager.ActiveForm is IFormScene)
                {
                    SetCurrentControl(Parameter3DControl);
                }
                else
                {
                    // With no map or scene form active, the container is left empty.
                    SetCurrentControl(null);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }


        /// <summary>
        /// The 2D panel is created the first time it is read.
        /// </summary>
        public _AnalystParameter ParameterControl
        {
            get
            {
                if (m_parameterControl == null)
                {
                    m_parameterControl = new _AnalystParameter();
                }
                return m_parameterControl;
            }
        }

        public _AnalystParameter3D Parameter3DControl
        {
            get
            {
                if (m_parameter3DControl == null)
                {
                    m_parameter3DControl = new _AnalystParameter3D();
                }
                return m_parameter3DControl;
            }
        }

        internal Control CurrentControl
        {
            get
            {
                Control currentControl = null;
                // The current panel is the only child, or null when the container is empty.
                if (this.Controls.Count > 0)
                {
                    currentControl = this.Controls[0];
                }
                return currentControl;
            }
        }

        internal void SetCurrentControl(Control control)
        {
            // Clearing removes the old panel without disposing it; the panel's field still refers
            // to it for later use.
            this.Controls.Clear();
            if (control != null)
            {
                control.Dock = DockStyle.Fill;
                this.Controls.Add(control);
            }
        }
    }
}
