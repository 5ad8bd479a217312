/*
 * A dock bar user control that hosts one child control and refreshes it on a timer. When the
 * control loads, it registers its UpdateControl method with the main form's DockBarTimer. On each
 * call, UpdateControl forwards to the hosted control's own UpdateControl. Any exception raised
 * during registration or refresh is written to the application output as a stack trace. The
 * control also reports focus when only its hosted child has it.
 */
using System;
using SuperMap.Desktop.UI;
using System.ComponentModel;
using SuperMap.Layout;
using SuperMap.Data;
using SuperMap.Mapping;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;


namespace SuperMap.Desktop
{
    class _ControlLayerPropertyDockBar : UIUserControl
    {
        #region 组件设计器生成的代码
       
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_checkBoxAutoRefresh = new SuperMap.Desktop.UI.UICheckBox();
            this.m_panelContainer = new SuperMap.Desktop.UI.UIPanel();
            this.m_ButtonApply = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_checkBoxAutoRefresh
            // 
            this.m_checkBoxAutoRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxAutoRefresh.AutoSize = true;
            this.m_checkBoxAutoRefresh.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAutoRefresh.Checked = true;
            this.m_checkBoxAutoRefresh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxAutoRefresh.Location = new System.Drawing.Point(6, 543);
            this.m_checkBoxAutoRefresh.Name = "m_checkBoxAutoRefresh";
            this.m_checkBoxAutoRefresh.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxAutoRefresh.TabIndex = 52;
            this.m_checkBoxAutoRefresh.Text = "AutoRefresh";
            this.m_checkBoxAutoRefresh.UseVisualStyleBackColor = false;
            // 
            // m_panelContainer
            // 
            this.m_panelContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelContainer.AutoScroll = true;
            this.m_panelContainer.BackColor = System.Drawing.Color.Transparent;
            this.m_panelContainer.Location = new System.Drawing.Point(0, 3);
            this.m_panelContainer.Name = "m_panelContainer";
            this.m_panelContainer.Size = new System.Drawing.Size(300, 529);
            this.m_panelContainer.TabIndex = 51;
            // 
            // m_ButtonApply
            // 
            this.m_ButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonApply.Enabled = false;
            this.m_ButtonApply.Location = new System.Drawing.Point(219, 538);
            this.m_ButtonApply.Name = "m_ButtonApply";
            this.m_ButtonApply.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonApply.TabIndex = 53;
            this.m_ButtonApply.Text = "Applay";
            this.m_ButtonApply.UseVisualStyleBackColor = true;
            // 
            // _ControlLayerPropertyContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_checkBoxAutoRefresh);
            this.Controls.Add(this.m_panelContainer);
            this.Controls.Add(this.m_ButtonApply);
            this.Name = "_ControlLayerPropertyContainer";
            this.Size = new System.Drawing.Size(300, 565);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAutoRefresh;
        private SuperMap.Desktop.UI.UIPanel m_panelContainer;
        private SuperMap.Desktop.UI.UIButton m_ButtonApply;
        #endregion

        /// <summary>
        /// The getter treats the first child control as the hosted one. It returns null when there
        /// are no children or when that child does not implement IDockBarTimerUpdatable. The setter
        /// removes every existing child, then docks a non-null control to Fill so that it becomes
        /// the only child. A value that is not a Control leaves the bar empty.
        /// </summary>
        internal new IDockBarTimerUpdatable UserControl
        {
            get
            {
                if (this.Controls.Count > 0)
                {
                    return this.Controls[0] as IDockBarTimerUpdatable;
                }
                return null;
            }
            set
            {
                System.Windows.Forms.Control control = value as System.Windows.Forms.Control;
                this.Controls.Clear();
                if (control != null)
                {
                    control.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.Controls.Add(control);
                }
            }
        }
        
        /// <summary>
        /// 获取控件是否已获取焦点
        /// </summary>
        public override bool Focused
        {
            get 
            {
                // The hosted control is checked only when this control itself is not focused, so
                // focus inside the child still counts as focus.
                bool fucus = base.Focused;
                if (!fucus)
                {
                    Control control =  UserControl as Control;
                    if (control != null)
                    {
                        fucus = fucus || control.Focused;
                    }
                }
                return fucus;
            }
        }

        public _ControlLayerPropertyDockBar()
        {
            this.Load += new System.EventHandler(_ControlLayerPropertyDockBar_Load);
        }
                
        void _ControlLayerPropertyDockBar_Load(object sender, EventArgs e)
        {
            try
            {
                // If the main form is not a FormBase, the cast yields null and reading
                // DockBarTimer throws; the catch below logs that.
                DockBarTimer dockBarTimer = (Application.ActiveApplication.MainForm as FormBase).DockBarTimer;
                if (dockBarTimer != null)
                {
                    dockBarTimer.Register(new MethodInvoker(this.UpdateControl));
                }
            }
            catch (System.Exception e1)
            {
                Application.ActiveApplication.Output.Output(e1.StackTrace, InfoType.Exception);
            }
        }

        public void UpdateControl()
        {
            try
            {
                // Nothing happens when no hosted control is set. Exceptions are logged instead of
                // propagating out of the timer callback.
                if (this.UserControl != null)
                {
                    UserControl.UpdateControl();
                }
            }
            catch (Exception ex)
            {

                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
