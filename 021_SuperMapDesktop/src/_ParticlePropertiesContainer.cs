/*
 * Hosts a ParticlePropertiesManager, exposing its GeoParticle and Layer3D properties, with a
 * Refresh check box and an Apply button beneath it. The manager is created in the constructor and
 * docked into panel1, and the public properties and UpdateParticleData forward to it. With Refresh
 * checked the manager runs in auto-refresh mode; with it unchecked, changes wait behind IsModified
 * until Apply calls SaveProperty. The handlers keep Apply enabled only while auto-refresh is off
 * and changes are pending, and they log exceptions to the application output instead of
 * rethrowing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    public class _ParticlePropertiesContainer : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary>
        /// Owns the context menus created in InitializeComponent so Dispose can release them. The
        /// manager control is not added here; it is disposed as a child of panel1 when base.Dispose
        /// runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxRefresh;
        private SuperMap.Desktop.UI.UIButton m_buttonApply;
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStripGeoParticle;
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStripParticleSystem;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemAddSystem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemGoTo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemImportParticle;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemExportParticle;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemAddEmitter;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemClearEmitters;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemDeleteSystem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemClearSystems;
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStripEmitter;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemDeleteEmitter;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent. It is null until after
        /// InitializeComponent returns, and every forwarding member would throw if used before
        /// then.
        /// </summary>
        private SuperMap.Desktop.UI.ParticlePropertiesManager m_propertyManagerControl;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this.m_checkBoxRefresh = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonApply = new SuperMap.Desktop.UI.UIButton();
            this.m_contextMenuStripGeoParticle = new ContextMenuStrip(this.components);
            this.m_toolStripMenuItemGoTo = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.m_toolStripMenuItemAddSystem = new ToolStripMenuItem();
            this.m_toolStripMenuItemClearSystems = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.m_toolStripMenuItemImportParticle = new ToolStripMenuItem();
            this.m_toolStripMenuItemExportParticle = new ToolStripMenuItem();
            this.m_contextMenuStripParticleSystem = new ContextMenuStrip(this.components);
            this.m_toolStripMenuItemAddEmitter = new ToolStripMenuItem();
            this.m_toolStripMenuItemClearEmitters = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.m_toolStripMenuItemDeleteSystem = new ToolStripMenuItem();
            this.m_contextMenuStripEmitter = new ContextMenuStrip(this.components);
            this.m_toolStripMenuItemDeleteEmitter = new ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_contextMenuStripGeoParticle.SuspendLayout();
            this.m_contextMenuStripParticleSystem.SuspendLayout();
            this.m_contextMenuStripEmitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_checkBoxRefresh
            // 
            this.m_checkBoxRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxRefresh.AutoSize = true;
            this.m_checkBoxRefresh.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxRefresh.Checked = true;
            this.m_checkBoxRefresh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxRefresh.Location = new System.Drawing.Point(3, 493);
            this.m_checkBoxRefresh.Name = "m_checkBoxRefresh";
            this.m_checkBoxRefresh.Size = new System.Drawing.Size(66, 16);
            this.m_checkBoxRefresh.TabIndex = 8;
            this.m_checkBoxRefresh.Text = "Refresh";
            this.m_checkBoxRefresh.UseVisualStyleBackColor = true;
            this.m_checkBoxRefresh.CheckedChanged += new System.EventHandler(this.m_checkBoxRefresh_CheckedChanged);
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApply.Location = new System.Drawing.Point(180, 486);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 9;
            this.m_buttonApply.Text = "Apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_contextMenuStripGeoParticle
            // 
            this.m_contextMenuStripGeoParticle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemGoTo,
            this.toolStripSeparator1,
            this.m_toolStripMenuItemAddSystem,
            this.m_toolStripMenuItemClearSystems,
            this.toolStripSeparator2,
            this.m_toolStripMenuItemImportParticle,
            this.m_toolStripMenuItemExportParticle});
            this.m_contextMenuStripGeoParticle.Name = "m_contextMenuStripGeoParticle";
            this.m_contextMenuStripGeoParticle.Size = new System.Drawing.Size(159, 126);
            // 
            // m_toolStripMenuItemGoTo
            // 
            this.m_toolStripMenuItemGoTo.Name = "m_toolStripMenuItemGoTo";
            this.m_toolStripMenuItemGoTo.Size = new System.Drawing.Size(158, 22);
            this.m_toolStripMenuItemGoTo.Text = "GoTo";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(155, 6);
            // 
            // m_toolStripMenuItemAddSystem
            // 
            this.m_toolStripMenuItemAddSystem.Name = "m_toolStripMenuItemAddSystem";
            this.m_toolStripMenuItemAddSystem.Size = new System.Drawing.Size(158, 22);
            this.m_toolStripMenuItemAddSystem.Text = "AddSystem";
            // 
            // m_toolStripMenuItemClearSystems
            // 
            this.m_toolStripMenuItemClearSystems.Name = "m_toolStripMenuItemClearSystems";
            this.m_toolStripMenuItemClearSystems.Size = new System.Drawing.Size(158, 22);
            this.m_toolStripMenuItemClearSystems.Text = "ClearSystems";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(155, 6);
            // 
            // m_toolStripMenuItemImportParticle
            // 
            this.m_toolStripMenuItemImportParticle.Name = "m_toolStripMenuItemImportParticle";
            this.m_toolStripMenuItemImportParticle.Size = new System.Drawing.Size(158, 22);
            this.m_toolStripMenuItemImportParticle.Text = "ImportParticle";
            // 
            // m_toolStripMenuItemExportParticle
            // 
            this.m_toolStripMenuItemExportParticle.Name = "m_toolStripMenuItemExportParticle";
            this.m_toolStripMenuItemExportParticle.Size = new System.Drawing.Size(158, 22);
            this.m_toolStripMenuItemExportParticle.Text = "ExportParticle";
            // 
            // m_contextMenuStripParticleSystem
            // 
            this.m_contextMenuStripParticleSystem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemAddEmitter,
            this.m_toolStripMenuItemClearEmitters,
            this.toolStripSeparator3,
            this.m_toolStripMenuItemDeleteSystem});
            this.m_contextMenuStripParticleSystem.Name = "m_contextMenuStripParticleSystem";
            this.m_contextMenuStripParticleSystem.Size = new System.Drawing.Size(155, 76);
            // 
            // m_toolStripMenuItemAddEmitter
            // 
            this.m_toolStripMenuItemAddEmitter.Name = "m_toolStripMenuItemAddEmitter";
            this.m_toolStripMenuItemAddEmitter.Size = new System.Drawing.Size(154, 22);
            this.m_toolStripMenuItemAddEmitter.Text = "AddEmitter";
            // 
            // m_toolStripMenuItemClearEmitters
            // 
            this.m_toolStripMenuItemClearEmitters.Name = "m_toolStripMenuItemClearEmitters";
            this.m_toolStripMenuItemClearEmitters.Size = new System.Drawing.Size(154, 22);
            this.m_toolStripMenuItemClearEmitters.Text = "ClearEmitters";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(151, 6);
            // 
            // m_toolStripMenuItemDeleteSystem
            // 
            this.m_toolStripMenuItemDeleteSystem.Name = "m_toolStripMenuItemDeleteSystem";
            this.m_toolStripMenuItemDeleteSystem.Size = new System.Drawing.Size(154, 22);
            this.m_toolStripMenuItemDeleteSystem.Text = "DeleteSystem";
            // 
            // m_contextMenuStripEmitter
            // 
            this.m_contextMenuStripEmitter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemDeleteEmitter});
            this.m_contextMenuStripEmitter.Name = "m_contextMenuStripEmitter";
            this.m_contextMenuStripEmitter.Size = new System.Drawing.Size(155, 26);
            // 
            // m_toolStripMenuItemDeleteEmitter
            // 
            this.m_toolStripMenuItemDeleteEmitter.Name = "m_toolStripMenuItemDeleteEmitter";
            this.m_toolStripMenuItemDeleteEmitter.Size = new System.Drawing.Size(154, 22);
            this.m_toolStripMenuItemDeleteEmitter.Text = "DeleteEmitter";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(258, 480);
            this.panel1.TabIndex = 10;
            // 
            // _ParticlePropertiesContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_buttonApply);
            this.Controls.Add(this.m_checkBoxRefresh);
            this.Name = "_ParticlePropertiesContainer";
            this.Size = new System.Drawing.Size(258, 518);
            this.Load += new System.EventHandler(this._ParticlePropertiesContainer_Load);
            this.m_contextMenuStripGeoParticle.ResumeLayout(false);
            this.m_contextMenuStripParticleSystem.ResumeLayout(false);
            this.m_contextMenuStripEmitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public SuperMap.Data.GeoParticle ParticleItem
        {
            get
            {
                return m_propertyManagerControl.ParticleItem;
            }
            set
            {
                m_propertyManagerControl.ParticleItem = value;
            }
        }

        public SuperMap.Realspace.Layer3D CurrentLayer
        {
            get
            {
                return m_propertyManagerControl.CurrentLayer;
            }
            set
            {
                m_propertyManagerControl.CurrentLayer = value;
            }
        }

        public SuperMap.Data.GeoParticle CurrentParticle
        {
            get
            {
                return m_propertyManagerControl.CurrentParticle;
            }
        }

        public bool IsEditable
        {
            get
            {
                return m_propertyManagerControl.IsEditable;
            }
            set
            {
                m_propertyManagerControl.IsEditable = value;
            }
        }

        public bool IsModified
        {
            get
            {
                return m_propertyManagerControl.IsModified;
            }
            set
            {
                m_propertyManagerControl.IsModified = value;
            }
        }

        /// <summary>
        /// Delegates to the manager and does not itself refresh the Apply button's enabled state.
        /// </summary>
        public void UpdateParticleData(SuperMap.Data.GeoParticle geoParticle)
        {
            m_propertyManagerControl.UpdateParticleData(geoParticle);
        }

        public _ParticlePropertiesContainer()
        {
            // InitializeComponent must run first because it creates panel1. It sets Refresh
            // checked before attaching CheckedChanged, so that handler does not fire while the
            // manager is still null.
            InitializeComponent();
            m_propertyManagerControl = new SuperMap.Desktop.UI.ParticlePropertiesManager();
            // Matches the Refresh box, which InitializeComponent starts checked, so the two begin
            // in agreement.
            m_propertyManagerControl.IsAutoRefresh = true;
            m_propertyManagerControl.PropertyModified += new SuperMap.Desktop.UI.ParticlePropertiesManager.PropertyModifiedHandler(propertyManager_PropertyModified);
            m_propertyManagerControl.IsEditableChanged += new SuperMap.Desktop.UI.ParticlePropertiesManager.IsEditableChangedHandler(m_propertyManagerControl_IsEditableChanged);
            this.panel1.Controls.Add(m_propertyManagerControl);
            m_propertyManagerControl.Dock = DockStyle.Fill;
        }

        private void m_propertyManagerControl_IsEditableChanged(object sender, SuperMap.Desktop.UI.ParticlePropertiesManager.IsEditableEventArgs e)
        {
            try
            {
                // Unlike the other handlers, this one also requires the new editable state. For
                // example, IsEditable true, Refresh unchecked and IsModified true enables Apply;
                // any false input disables it.
                m_buttonApply.Enabled = e.IsEditable && !m_checkBoxRefresh.Checked && m_propertyManagerControl.IsModified;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void propertyManager_PropertyModified(object sender, SuperMap.Desktop.UI.ParticlePropertiesManager.PropertyModifiedEventArgs e)
        {
            try
            {
                // Reacts only when auto-refresh is off; in auto-refresh mode the button is left
                // untouched.
                if (!m_propertyManagerControl.IsAutoRefresh)
                {
                    m_buttonApply.Enabled = true;           
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void _ParticlePropertiesContainer_Load(object sender, EventArgs e)
        {
            // Texts are set from resources before FillControl, so the resource strings replace the
            // captions set in InitializeComponent.
            InitializeResources();
            FillControl();
        }

        private void InitializeResources()
        {
            this.m_checkBoxRefresh.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DPropertyContainer_checkBoxRefresh;
            this.m_buttonApply.Text = SuperMap.Desktop.Properties.Resources.String_Button_Apply;
        }

        private void FillControl()
        {
            try
            {
                // The check box is usable only while the manager is in auto-refresh mode, which
                // the constructor turns on.
                this.m_checkBoxRefresh.Enabled = m_propertyManagerControl.IsAutoRefresh;
                this.m_buttonApply.Enabled = !m_checkBoxRefresh.Checked && m_propertyManagerControl.IsModified;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新显示状态，勾选后修改了属性字段直接更新
        /// </summary>
        private void m_checkBoxRefresh_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The manager's mode follows the box first. Switching Refresh on with IsModified
                // true then saves pending changes at once, and the formula below gives false
                // because the box is checked. Unchecking saves nothing and enables Apply only if
                // changes are already pending.
                m_propertyManagerControl.IsAutoRefresh = m_checkBoxRefresh.Checked;
                if (m_checkBoxRefresh.Checked && m_propertyManagerControl.IsModified)
                {
                    m_propertyManagerControl.SaveProperty();
                }
                m_buttonApply.Enabled = !m_checkBoxRefresh.Checked && m_propertyManagerControl.IsModified;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 应用属性字段的修改
        /// </summary>
        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            try
            {
                // If SaveProperty throws, the button stays enabled so the user can retry, and the
                // exception is only logged.
                m_propertyManagerControl.SaveProperty();
                m_buttonApply.Enabled = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
