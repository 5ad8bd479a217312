/*
 * Hosts a ControlProcessBase inside a fixed-size form that has OK and Cancel buttons. Setting
 * ControlProcess does several things: it replaces whatever the panel held, sizes both the control
 * and the panel to the control's OriginalControlSize, makes this form the control's ParentForm and
 * copies the control's Text into the title. OK checks Process.IsReady. If the process is ready, OK
 * marks it Executing and runs the control's Run on a separate thread; otherwise it shows a
 * "parameters not ready" message. ControlProcess must be set before OK is clicked, because the
 * click handler dereferences it.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 对话框不能作为控件载入其他窗体
    /// 所以单独写一种窗体（不带边框）来作为参数设置类的window控件载入的父窗体
    /// </summary>
    internal class FormProcessBase : UI.UIForm
    {
        private System.ComponentModel.IContainer components = null;
        protected SuperMap.Desktop.UI.UIButton m_buttonCancel;
        protected SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIPanel m_PanelProcessControl;

        private ControlProcessBase m_controlProcessBase;

        public FormProcessBase()
        {
            InitializeComponent();
        }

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
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_PanelProcessControl = new SuperMap.Desktop.UI.UIPanel();
            this.SuspendLayout();
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(295, 241);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 7;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(214, 241);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 6;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_PanelProcessControl
            // 
            this.m_PanelProcessControl.AutoSize = true;
            this.m_PanelProcessControl.BackColor = System.Drawing.Color.Transparent;
            this.m_PanelProcessControl.Location = new System.Drawing.Point(0, 0);
            this.m_PanelProcessControl.Name = "m_PanelProcessControl";
            this.m_PanelProcessControl.Size = new System.Drawing.Size(381, 235);
            this.m_PanelProcessControl.TabIndex = 8;
            // 
            // FormProcessBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(379, 275);
            this.Controls.Add(this.m_PanelProcessControl);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProcessBase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormProcessBase";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public virtual ControlProcessBase ControlProcess
        {
            get
            {
                return m_controlProcessBase;
            }

            set
            {
                this.m_controlProcessBase = value;
                // Clearing first keeps exactly one process control in the panel when the property
                // is assigned again.
                this.m_PanelProcessControl.Controls.Clear();

                this.m_controlProcessBase.Location = new System.Drawing.Point(0, 0);
                // Dock is reset to None so that the explicit Size on the next line is not
                // overridden by docking.
                this.m_controlProcessBase.Dock = System.Windows.Forms.DockStyle.None;
                this.m_controlProcessBase.Size = this.m_controlProcessBase.OriginalControlSize;

                // The panel is resized to match the control, and the form, which auto-sizes with
                // GrowAndShrink, follows the panel.
                this.m_PanelProcessControl.Size = this.m_controlProcessBase.OriginalControlSize;

                this.m_controlProcessBase.ParentForm = this;
                this.Text = this.m_controlProcessBase.Text;
                this.m_PanelProcessControl.Controls.Add(this.m_controlProcessBase);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // The state is set to Executing on the UI thread before the worker starts, so the
            // process already reports Executing when Run begins.
            if (m_controlProcessBase.Process.IsReady)
            {
                m_controlProcessBase.Process.State = State.Executing;
                // Run executes on a separate thread so the form stays responsive while the process
                // works.
                Thread thread = CommonToolkit.ThreadWrap.CreateThread(new ThreadStart(this.Execute));
                thread.Start();
            }
            else
            {
                MessageBox.Show(UI.Properties.ControlsResources.String_ParameterNotReady);
            }
        }

        private void Execute()
        {
            this.m_controlProcessBase.Run();
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {

        }
    }
}
