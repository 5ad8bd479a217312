/*
 * Edits a GeoParticle through a tree of its particle systems and emitters, plus a property panel
 * that shows a settings control for the selected node. Setting ParticleItem stores the particle,
 * makes a working clone and rebuilds the tree from that clone. From then on every node Tag,
 * toolbar button and menu action works on the clone, not on the stored particle. AfterSelect swaps
 * the settings control by node kind, BeforeSelect asks what to do with unsaved edits, and
 * SetToolStripEnable gates the buttons by node kind and IsEditable. SaveProperty writes the clone
 * back through the active scene's first selection, and most editing actions call it and then
 * refresh the scene.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// SuperMap 粒子属性管理器。
    /// 添加简单的粒子及粒子系统。
    /// </summary>
    public partial class ParticlePropertiesManager : UIUserControl         
    {
        public ParticlePropertiesManager()
        {
            InitializeComponent();
            m_treeViewRout.BackColor = SystemColors.Window;
            // Editing starts off. Until IsEditable is set to true, SetToolStripEnable keeps every
            // toolbar button disabled except Export on the root node.
            m_isEditable = false;
            // The three image keys registered below are the strings that UpdateSelectedParticle
            // and AddParticleEmitter put into each node's ImageKey and SelectedImageKey. Renaming
            // a key here without changing those places leaves the nodes without icons.
            m_treeViewRout.ImageList = new ImageList();
            Image img;
            //添加树节点图片
            img = SuperMap.Desktop.Properties.RealspaceViewResources.Image_GeoParticle;
            m_treeViewRout.ImageList.Images.Add("GeoParticle", img);
            img = SuperMap.Desktop.Properties.RealspaceViewResources.Image_ParticleSystem;
            m_treeViewRout.ImageList.Images.Add("ParticleSystem", img);
            img = SuperMap.Desktop.Properties.RealspaceViewResources.Image_Emitter;
            m_treeViewRout.ImageList.Images.Add("ParticleEmitter", img);
            // Captions and icons are applied on Load rather than in the constructor. The
            // designer's values stay in place until the control first loads.
            this.Load += new EventHandler(_ParticlePropertiesManager_Load);
            // The Delete-key handler is attached here rather than in the designer. Pressing Delete
            // follows the same path as the Remove button.
            m_treeViewRout.KeyDown += new KeyEventHandler(m_treeViewRout_KeyDown);
        }

        void _ParticlePropertiesManager_Load(object sender, EventArgs e)
        {
            // Runs once per Load event and only replaces captions, tooltips and icons. It reads no
            // particle state.
            InitializeResources();
        }

        /// <summary>
        /// 刚加载用户控件时为控件添加资源
        /// </summary>
        private void InitializeResources()
        {
            // Overwrites the images the designer loaded from this control's own resource file with
            // images from the shared resource classes. Later assignments in this method set the
            // button texts, and each menu item gets one string as both its text and its tooltip.
            this.m_toolStripButtonAdd.Image = SuperMap.Desktop.Properties.RealspaceViewResources.Image_AddParticleItem;
            this.m_toolStripButtonRemove.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete;
            this.m_toolStripButtonClear.Image = SuperMap.Desktop.Properties.RealspaceViewResources.Image_RemoveParticleItem;
            this.m_toolStripButtonImport.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Import;
            this.m_toolStripButtonExport.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Export;

            this.m_toolStripButtonAdd.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripButton_AddParticle;
            this.m_toolStripButtonRemove.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Remove;
            this.m_toolStripButtonClear.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripButton_ClearParticle;
            this.m_toolStripButtonImport.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripButton_ImportParticle;
            this.m_toolStripButtonExport.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripButton_ExportParticle;

            this.m_toolStripMenuItemGoTo.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripMenuItem_GoTo;
            this.m_toolStripMenuItemGoTo.ToolTipText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripMenuItem_GoTo;
            this.m_toolStripMenuItemAddSystem.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripMenuItem_AddSystem;
            this.m_toolStripMenuItemAddSystem.ToolTipText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripMenuItem_AddSystem;
            this.m_toolStripMenuItemClearSystems.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripMenuItem_ClearSystems;
            this.m_toolStripMenuItemClearSystems.ToolTipText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripMenuItem_ClearSystems;
            this.m_toolStripMenuItemImportParticle.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripMenuItem_ImportParticle;
            this.m_toolStripMenuItemImportParticle.ToolTipText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripMenuItem_ImportParticle;
            this.m_toolStripMenuItemExportParticle.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripMenuItem_ExportParticle;
            this.m_toolStripMenuItemExportParticle.ToolTipText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripMenuItem_ExportParticle;
            this.m_toolStripMenuItemDeleteSystem.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripMenuItem_DeleteSystem;
            this.m_toolStripMenuItemDeleteSystem.ToolTipText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripMenuItem_DeleteSystem;
            this.m_toolStripMenuItemAddEmitter.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripMenuItem_AddEmitter;
            this.m_toolStripMenuItemAddEmitter.ToolTipText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripMenuItem_AddEmitter;
            this.m_toolStripMenuItemClearEmitters.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripMenuItem_ClearEmitters;
            this.m_toolStripMenuItemClearEmitters.ToolTipText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripMenuItem_ClearEmitters;
            this.m_toolStripMenuItemDeleteEmitter.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripMenuItem_DeleteEmitter;
            this.m_toolStripMenuItemDeleteEmitter.ToolTipText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripMenuItem_DeleteEmitter;
        }

        /// <summary>
        /// Runs before the tree selection changes while edits are unsaved. Yes saves the clone and
        /// makes a copy of it the original particle, so the two stay apart. No throws the clone away,
        /// clones ParticleItem again and points every node Tag at the new objects. Cancel keeps the
        /// current selection.
        /// </summary>
        void m_treeViewRout_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // The prompt appears only while edits are pending. With nothing modified, the
                // selection change goes through silently and AfterSelect runs normally.
                if (this.IsModified)
                {
                    DialogResult result = System.Windows.Forms.MessageBox.Show(SuperMap.Desktop.UI.Properties.ControlsResources.String_PropertyInfo_Modifyed_Notify, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel);
                    switch (result)
                    {
                                            case DialogResult.Yes:
                            // SaveProperty writes the clone to the dataset only when the scene has
                            // a matching particle selection, but it clears the modified flag in
                            // either case. The stored particle then receives a fresh copy of the
                            // clone. Later edits on the clone, which the tree nodes still point
                            // to, therefore do not reach the stored particle.
                            this.SaveProperty();
                            //将目前编辑的对象赋值给原粒子
                            this.m_particle = (m_particleClone.Clone()) as GeoParticle;
                            break;
                        case DialogResult.No:
                            //将原属性恢复
                            SuperMap.Desktop.CommonToolkit.ReleaseGeometry(ref m_particleClone);
                            // Discards the edits by cloning the stored particle again, after the
                            // edited clone's geometry has been released.
                            this.m_particleClone = (this.ParticleItem.Clone()) as GeoParticle;
                            // The tree is not rebuilt here. Each node's Tag is rebound by index
                            // instead, so the new clone must have the same systems and emitters in
                            // the same order as the existing nodes. AfterSelect, which runs next
                            // because the selection is not cancelled, hands the newly bound object
                            // to the settings control.
                            m_treeViewRout.Nodes[0].Tag = this.m_particleClone;
                            // 恢复粒子系统及粒子发射器
                            for (int i = 0; i < m_particleClone.ParticleSystems.Count; i++)
                            {
                                // Binds system node i to system i of the new clone. The inner loop
                                // then binds emitter node j to emitter j of that system.
                                ParticleSystem particleSystem = (ParticleSystem)m_particleClone.ParticleSystems[i];
                                m_treeViewRout.Nodes[0].Nodes[i].Tag = particleSystem;
                                for (int j = 0; j < m_particleClone.ParticleSystems[i].EmittersCount; j++)
                                {
                                    m_treeViewRout.Nodes[0].Nodes[i].Nodes[j].Tag = (ParticleEmitter)particleSystem.GetEmitter(j);
                                }
                            }
                            // Setting the flag to false goes through the property but raises no
                            // event and triggers no save.
                            IsModified = false;
                            break;
                        case DialogResult.Cancel:
                            // Cancelling keeps the current node selected. AfterSelect does not
                            // run, so the panel keeps showing the edited object.
                            e.Cancel = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is sent to the application output; the exception message
                // itself is not written.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_treeViewRout_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                ParticleSystem particleSystem = null;
                ParticleEmitter particleEmitter = null;
                // n encodes the selected node's kind with the same codes as m_preSelectedNodeType:
                // 0 for the root or no selection, 1 for a particle system, 2 for an emitter.
                int n = 0;
                if (m_treeViewRout.SelectedNode != null)
                {
                    particleEmitter = m_treeViewRout.SelectedNode.Tag as ParticleEmitter;
                    //被选中的是发射器
                    if (particleEmitter != null)
                    {
                        // Emitter nodes are always placed under a system node by both
                        // tree-building paths, so the parent's Tag gives the owning system.
                        particleSystem = m_treeViewRout.SelectedNode.Parent.Tag as ParticleSystem;
                        n = 2;
                    }
                    else if (m_treeViewRout.SelectedNode.Tag is ParticleSystem)
                    {
                        particleSystem = m_treeViewRout.SelectedNode.Tag as ParticleSystem;
                        n = 1;
                    }
                    else
                    {
                        n = 0;
                    }
                }
                // The panel is cleared only when the kind changes, and selecting another node of
                // the same kind reuses the control already shown with a new object. For example,
                // going from emitter to emitter keeps the emitter control. Going from emitter to
                // system clears the panel and adds the system control.
                if(n != m_preSelectedNodeType)
                {
                    this.m_uiPanelProperty.Controls.Clear();
                    this.m_preSelectedNodeType = n;
                }
                if (particleEmitter != null)
                {
                    // Each settings control is created once, on first need, with this manager and
                    // the editable state at that moment. Later IsEditable changes reach it through
                    // the IsEditable setter.
                    if (this.m_emitterSettingControl == null)
                    {
                        this.m_emitterSettingControl = new _EmitterSettingControl(this, IsEditable);
                        this.m_emitterSettingControl.Dock = DockStyle.Fill;
                    }
                    // Handing over the emitter object is what fills the control. The same control
                    // instance is reused for every emitter node.
                    this.m_emitterSettingControl.Emitter = particleEmitter;
                    this.m_uiPanelProperty.Controls.Add(this.m_emitterSettingControl);
                }
                else if (particleSystem != null)
                {
                    if (this.m_particleSystemSettingControl == null)
                    {
                        this.m_particleSystemSettingControl = new _ParticleSystemSettingControl(this, IsEditable);
                        this.m_particleSystemSettingControl.Dock = DockStyle.Fill;
                    }
                    this.m_particleSystemSettingControl.ParticleSystem = particleSystem;
                    if (this.m_emitterSettingControl != null)
                    {
                        // particleEmitter is null on this path, so a system selection detaches the
                        // emitter control from the emitter it last showed.
                        this.m_emitterSettingControl.Emitter = particleEmitter;
                    }
                    this.m_uiPanelProperty.Controls.Add(this.m_particleSystemSettingControl);
                }
                else if (m_particleClone != null)
                {
                    if (this.m_geoParticleSettingControl == null)
                    {
                        this.m_geoParticleSettingControl = new _GeoParticleSettingControl(this, IsEditable);
                        this.m_geoParticleSettingControl.Dock = DockStyle.Fill;
                    }
                    this.m_geoParticleSettingControl.Particle = m_particleClone;
                    if (this.m_particleSystemSettingControl != null)
                    {
                        // Both values passed here are null on the root path, so the system and
                        // emitter controls let go of their previous objects.
                        this.m_particleSystemSettingControl.ParticleSystem = particleSystem;
                    }
                    if (this.m_emitterSettingControl != null)
                    {
                        this.m_emitterSettingControl.Emitter = particleEmitter;
                    }
                    this.m_uiPanelProperty.Controls.Add(this.m_geoParticleSettingControl);
                }
                // Buttons are re-evaluated after every selection because the enabled set depends
                // on the node kind.
                this.SetToolStripEnable();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #region 属性事件
        public delegate void PropertyModifiedHandler(object sender, PropertyModifiedEventArgs e);
        public event PropertyModifiedHandler PropertyModified;
        /// <summary>
        /// Raises PropertyModified with empty arguments. The IsModified and IsAutoRefresh setters
        /// call it.
        /// </summary>
        internal void OnPropertyModified()
        {
            if (this.PropertyModified != null)
            {
                this.PropertyModified(this, new PropertyModifiedEventArgs());
            }
        }

        /// <summary>
        /// Carries no data; handlers read the manager's state through the sender.
        /// </summary>
        public class PropertyModifiedEventArgs : EventArgs
        {
            public PropertyModifiedEventArgs()
            {
            }
        }
        public delegate void IsEditableChangedHandler(object sender, IsEditableEventArgs e);
        public event IsEditableChangedHandler IsEditableChanged;
        /// <summary>
        /// Raised by the IsEditable setter with the value just stored, even when that value has not
        /// changed.
        /// </summary>
        internal void OnIsEditableChanged(bool isEditable)
        {
            if (this.IsEditableChanged != null)
            {
                this.IsEditableChanged(this, new IsEditableEventArgs(isEditable));
            }
        }

        public class IsEditableEventArgs : EventArgs
        {
            private bool m_isEditable;

            public IsEditableEventArgs(bool isEditable)
            {
                this.m_isEditable = isEditable;
            }
            /// <summary>
            /// The setter lets a handler change the value, but the manager does not read it back
            /// after raising the event.
            /// </summary>
            public bool IsEditable
            {
                get
                {
                    return this.m_isEditable;
                }
                set
                {
                    this.m_isEditable = value;
                }
            }
        }
        #endregion

        #region 成员变量
        /// <summary>
        /// 粒子属性设置控件
        /// </summary>
        private _GeoParticleSettingControl m_geoParticleSettingControl;
        /// <summary>
        /// 发射器属性设置控件
        /// </summary>
        private _EmitterSettingControl m_emitterSettingControl;
        /// <summary>
        /// 粒子系统属性设置控件
        /// </summary>
        private _ParticleSystemSettingControl m_particleSystemSettingControl;
        /// <summary>
        /// 属性改变标志Bool型
        /// </summary>
        private bool m_isModified;
        /// <summary>
        /// 选择的节点的类型：0：GeoParticle，1：ParticleSystem, 2:emitter
        /// </summary>
        private int m_preSelectedNodeType;
        /// <summary>
        /// 右键菜单粒子
        /// </summary>
        private GeoParticle m_particle;
        /// <summary>
        /// 当前的Layer3D
        /// </summary>
        private Layer3D m_currentLayer;
        /// <summary>
        /// 设置中的粒子，克隆的粒子
        /// </summary>
        private GeoParticle m_particleClone;
        /// <summary>
        /// 表示该控件是否为可编辑状态。
        /// </summary>
        private bool m_isEditable;

        /// <summary>
        /// When true, any change that marks the control modified is saved immediately. IsModified
        /// and IsAutoRefresh both check this flag.
        /// </summary>
        private bool m_isAutoRefresh;
        #endregion 成员变量

        #region 成员方法
        /// <summary>
        /// Delete asks for confirmation and removes the selected system or emitter. The save and
        /// scene refresh run only when DeleteItem reports a removal and the active form is a scene
        /// window. The root node returns false, so nothing happens for it.
        /// </summary>
        private void m_treeViewRout_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Delete && m_treeViewRout.SelectedNode != null)
                {
                    // The scene is looked up on each key press from the application's active form,
                    // so pressing Delete with another form active removes the item without saving.
                    FormScene scene = Application.ActiveForm as FormScene;
                    if (DeleteItem(m_treeViewRout.SelectedNode) && scene != null)
                    {
                        SaveProperty();
                        scene.SceneControl.Scene.Refresh();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Right-click selects the clicked node and opens the context menu that matches its Tag
        /// type. Left clicks are left to the TreeView's normal selection.
        /// </summary>
        private void m_treeViewRout_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.Node != null)
                {
                    // The click position is relative to the tree, and ContextMenuStrip.Show needs
                    // screen coordinates.
                    Point point = m_treeViewRout.PointToScreen(e.Location);
                    // Assigning SelectedNode runs BeforeSelect and AfterSelect. If the user
                    // cancels the unsaved-changes prompt, the previous node stays selected, and
                    // the menu below matches that node instead of the clicked one.
                    m_treeViewRout.SelectedNode = e.Node;
                    if (m_treeViewRout.SelectedNode.Tag is GeoParticle)
                    {
                        // GoTo and ExportParticle are not gated by IsEditable, so they stay usable
                        // on a read-only particle.
                        m_toolStripMenuItemAddSystem.Enabled = IsEditable;
                        m_toolStripMenuItemClearSystems.Enabled = IsEditable;
                        m_toolStripMenuItemImportParticle.Enabled = IsEditable;
                        m_contextMenuStripGeoParticle.Show(point);
                    }
                    else if (m_treeViewRout.SelectedNode.Tag is ParticleSystem)
                    {
                        m_toolStripMenuItemDeleteSystem.Enabled = IsEditable;
                        m_toolStripMenuItemAddEmitter.Enabled = IsEditable;
                        m_toolStripMenuItemClearEmitters.Enabled = IsEditable;
                        m_contextMenuStripParticleSystem.Show(point);
                    }
                    else if (m_treeViewRout.SelectedNode.Tag is ParticleEmitter)
                    {
                        m_toolStripMenuItemDeleteEmitter.Enabled = IsEditable;
                        m_contextMenuStripEmitter.Show(point);
                    }
                }
            }
        }

        private void m_checkBoxRefresh_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// SaveProperty already catches its own exceptions, so this outer catch only logs failures
        /// from outside that method.
        /// </summary>
        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveProperty();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region ToolStrip事件代码

        /// <summary>
        /// Add depends on the node kind: on the root it adds a system, on a system it adds an
        /// emitter, and on an emitter it does nothing. With no node selected, the Tag access throws
        /// and the exception is logged.
        /// </summary>
        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_treeViewRout.SelectedNode.Tag is GeoParticle)
                {
                    this.AddParticleSystem();
                }
                else if (m_treeViewRout.SelectedNode.Tag is ParticleSystem)
                {
                    this.AddParticleEmitter();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Remove hands the selected node to DeleteItem, which asks for confirmation. The save and
        /// refresh follow only after a removal while a scene window is active.
        /// </summary>
        private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                FormScene scene = Application.ActiveForm as FormScene;
                if (DeleteItem(m_treeViewRout.SelectedNode) && scene != null)
                {
                    SaveProperty();
                    scene.SceneControl.Scene.Refresh();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Clear empties the root's systems or the selected system's emitters. Either path saves
        /// and refreshes on its own.
        /// </summary>
        private void m_toolStripButtonClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_treeViewRout.SelectedNode.Tag is GeoParticle)
                {
                    this.ClearSystems();
                }
                else if (m_treeViewRout.SelectedNode.Tag is ParticleSystem)
                {
                    this.ClearEmitters();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonImport_Click(object sender, EventArgs e)
        {
            try
            {
                this.ImportParticle();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Non-root nodes give null here, and ExportParticle then does nothing. The root yields the
        /// working clone, so unsaved edits are exported too.
        /// </summary>
        private void m_toolStripButtonExport_Click(object sender, EventArgs e)
        {
            try
            {
                this.ExportParticle(m_treeViewRout.SelectedNode.Tag as GeoParticle);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion 

        #region ContextMenuStrip事件代码

        private void m_toolStripMenuItemGoTo_Click(object sender, EventArgs e)
        {
            try
            {
                // Both the scene window and the root node are required. GoTo on any other node
                // type does nothing.
                FormScene scene = Application.ActiveForm as FormScene;
                GeoParticle geoParticle = m_treeViewRout.SelectedNode.Tag as GeoParticle;
                if (scene != null && geoParticle != null)
                {
                    SuperMap.Desktop.CommonToolkit.SceneWrap.FlyToObject(scene.SceneControl.Scene, geoParticle, 0);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripMenuItemAddSystem_Click(object sender, EventArgs e)
        {
            try
            {
                this.AddParticleSystem();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripMenuItemClearSystems_Click(object sender, EventArgs e)
        {
            try
            {
                this.ClearSystems();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripMenuItemImportParticle_Click(object sender, EventArgs e)
        {
            try
            {
                this.ImportParticle();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripMenuItemExportParticle_Click(object sender, EventArgs e)
        {
            try
            {
                this.ExportParticle(m_treeViewRout.SelectedNode.Tag as GeoParticle);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same path as the toolbar Remove button. DeleteItem decides from the node's Tag whether a
        /// system or an emitter is removed.
        /// </summary>
        private void m_toolStripMenuItemDeleteSystem_Click(object sender, EventArgs e)
        {
            try
            {
                FormScene scene = Application.ActiveForm as FormScene;
                if (DeleteItem(m_treeViewRout.SelectedNode) && scene != null)
                {
                    SaveProperty();
                    scene.SceneControl.Scene.Refresh();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripMenuItemAddEmitter_Click(object sender, EventArgs e)
        {
            try
            {
                this.AddParticleEmitter();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripMenuItemClearEmitters_Click(object sender, EventArgs e)
        {
            try
            {
                this.ClearEmitters();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same path as the toolbar Remove button, reached from the emitter node's context menu.
        /// </summary>
        private void m_toolStripMenuItemDeleteEmitter_Click(object sender, EventArgs e)
        {
            try
            {
                FormScene scene = Application.ActiveForm as FormScene;
                if (DeleteItem(m_treeViewRout.SelectedNode) && scene != null)
                {
                    SaveProperty();
                    scene.SceneControl.Scene.Refresh();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion 

        /// <summary>
        /// 获取和设置选中对象，显示在二级编辑器里。
        /// </summary>
        public GeoParticle ParticleItem
        {
            get
            {
                return this.m_particle;
            }
            set
            {
                // A non-null particle is cloned into m_particleClone, and the tree is rebuilt from
                // the clone, so edits never touch the stored particle directly.
                this.m_particle = value;
                if (this.m_particle != null)
                {
                    this.m_particleClone = (this.m_particle.Clone()) as GeoParticle;
                    //UpdateSelectParticle
                    this.UpdateSelectedParticle(this.m_particleClone);
                }
                else
                {
                    // Null clears the tree and settings controls and hides this control's children
                    // before the clone reference is dropped.
                    this.UpdateSelectedParticle(null);
                    this.m_particleClone = null;
                }
            }
        }

        /// <summary>
        /// 获取和设置当前图层。
        /// </summary>
        public Layer3D CurrentLayer
        {
            get
            {
                return this.m_currentLayer;
            }
            set
            {
                this.m_currentLayer = value;
            }
        }

        internal GeoParticle CurrentParticle
        {
            // Returns the working clone, which is the object the tree and settings controls edit,
            // rather than ParticleItem.
            get
            {
                return this.m_particleClone;
            }
        }

        /// <summary>
        /// 获取和设置是否可编辑，如果不可编辑，则禁用界面上的控件。
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return this.m_isEditable;
            }
            set
            {
                // The new state is pushed to each settings control that already exists. Controls
                // created later receive it through their constructor in AfterSelect.
                this.m_isEditable = value;
                if (this.m_particleSystemSettingControl != null)
                {
                    this.m_particleSystemSettingControl.IsEditable = this.m_isEditable;
                }
                if (this.m_emitterSettingControl != null)
                {
                    this.m_emitterSettingControl.IsEditable = this.m_isEditable;
                }
                if (m_geoParticleSettingControl != null)
                {
                    this.m_geoParticleSettingControl.IsEditable = this.m_isEditable;
                }
                //SetToolStripEnable方法中有ToolStrip的菜单设置内容
                this.SetToolStripEnable();
                //事件，返回是否可编辑的状态来控制该控件中控件的可用性
                this.OnIsEditableChanged(this.m_isEditable);
            }
        }

        public bool IsModified
        {
            get
            {
                return this.m_isModified;
            }
            // Setting true raises PropertyModified every time, even if the flag was already set.
            // With auto refresh on it then saves, and SaveProperty clears m_isModified directly,
            // so the flag reads false afterwards. Setting false only stores the value.
            set
            {
                this.m_isModified = value;
                if (this.m_isModified)
                {
                    this.OnPropertyModified();
                    if (this.m_isAutoRefresh)
                        this.SaveProperty();
                }
            }
        }

        public bool IsAutoRefresh
        {
            get { return this.m_isAutoRefresh; }
            // Turning auto refresh on while changes are pending raises the event and saves at
            // once. Every other combination just stores the flag.
            set
            {
                this.m_isAutoRefresh = value;
                if (this.m_isModified && this.m_isAutoRefresh)
                {
                    this.OnPropertyModified();
                    this.SaveProperty();
                }
            }
        }

        /// <summary>
        /// Writes the working clone back to the particle dataset through the active scene's first
        /// selection. The selection's recordset is moved to the clone's ID, edited, given the clone
        /// as its geometry and updated. The selection then refreshes its data so the scene shows
        /// the change.
        /// </summary>
        public void SaveProperty()
        {
            Recordset recordset = null;
            try
            {
                FormScene scene = Application.ActiveForm as FormScene;
                Selection3D[] selections = null;
                Selection3D selection = null;
                if (scene != null)
                {
                    // Only a scene window can provide a selection. With any other form active,
                    // selection stays null and nothing is written.
                    selections = scene.SceneControl.Scene.FindSelection(true);
                    if (selections.Length > 0 && selections != null)
                    {
                        selection = selections[0];
                    }
                }
                
                // A write needs a clone and a first selection from a dataset layer whose dataset
                // is of particle type, with at least one object selected. Otherwise the method
                // only clears the modified flag.
                if (m_particleClone != null && selection != null &&
                    selection.Layer.Type == Layer3DType.Dataset &&
                    (selection.Layer as Layer3DDataset).Dataset.Type == DatasetType.Particle &&
                    selection.Count >= 1)
                {
                    recordset = selection.ToRecordset();
                    // The record to overwrite is the one whose ID equals the clone's ID.
                    recordset.SeekID(m_particleClone.ID);
                    recordset.Edit();
                    recordset.SetGeometry(m_particleClone);
                    recordset.Update();
                    selection.UpdateData();
                }
                // The flag is cleared whether or not a write happened. It stays set only if an
                // exception escapes the steps above.
                this.m_isModified = false;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The recordset is disposed on every path, including after an exception during
                // editing.
                if (recordset != null)
                {
                    recordset.Dispose();
                }
            }
        }

        /// <summary>
        /// 点击按钮添加粒子系统
        /// </summary>
        private void AddParticleSystem()
        {
            try
            {
                FormScene scene = Application.ActiveForm as FormScene;
                GeoParticle particle = m_treeViewRout.SelectedNode.Tag as GeoParticle;
                if (particle != null)
                {
                    ParticleSystem particleSystem;
                    // When the particle already has systems, the new one is built by passing the
                    // last child node's system to the ParticleSystem constructor. Otherwise it
                    // comes from the parameterless constructor.
                    if (m_treeViewRout.SelectedNode.Nodes != null && m_treeViewRout.SelectedNode.Nodes.Count > 0)
                    {
                        int n = m_treeViewRout.SelectedNode.Nodes.Count;
                        particleSystem = new ParticleSystem(m_treeViewRout.SelectedNode.Nodes[n - 1].Tag as ParticleSystem);
                    }
                    else
                    {
                        particleSystem = new ParticleSystem();
                    }
                    // Gives the new system the lowest free number before it is added, so its own
                    // name is not among the numbers scanned.
                    particleSystem = this.SetParticleSystemName(particle, particleSystem);
                    //粒子系统添加到粒子下面
                    particle.ParticleSystems.Add(particleSystem);
                    //更新界面上的粒子对象
                    this.UpdateSelectedParticle(particle);
                    // At this point the tree has already been rebuilt from the particle. Because
                    // the root was selected, m_preSelectedNodeType is 0, and the rebuild reselects
                    // the root. The save and refresh run only when the active form is a scene
                    // window.
                    if (scene != null)
                    {
                        SaveProperty();
                        scene.SceneControl.Scene.Refresh();
                    }
                }
                this.SetToolStripEnable();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Picks the smallest positive number not used by an existing system and formats it into
        /// the system-name resource. Each existing name must hold an integer from its third
        /// character on, because Substring(2) goes to Convert.ToInt32. A name that does not parse
        /// throws, and the caller's catch then stops the add before the system is inserted.
        /// </summary>
        private ParticleSystem SetParticleSystemName(GeoParticle particle, ParticleSystem particleSystem)
        {
            int n = 0;
            int m = 0;
            List<int> numList = new List<int>();
            if (particle.ParticleSystems.Count > 0)
            {
                for (int i = 0; i < particle.ParticleSystems.Count; i++)
                {
                    int nameNumber = System.Convert.ToInt32(particle.ParticleSystems[i].Name.Substring(2));
                    // m tracks the largest number in use. Duplicates are simply listed twice; for
                    // example, numbers 2 and 2 give m = 2 with 1 free.
                    if (nameNumber > m)
                    {
                        m = nameNumber;
                    }
                    numList.Add(nameNumber);
                }
                // Example: numbers 1, 2 and 4 give m = 4, and the first missing value is 3, so n =
                // 3. Numbers 1, 2 and 3 leave no gap, n stays 0, and the next line makes it m + 1
                // = 4.
                for (int i = 1; i <= m; i++)
                {
                    if (!numList.Contains(i))
                    {
                        n = i;
                        break;
                    }
                }
                if (n == 0)
                {
                    n = m + 1;
                }
                particleSystem.Name = string.Format(SuperMap.Desktop.Properties.RealspaceViewResources.String_TreeItem_ParticleSystem, n);
            }
            else
            {
                // With no systems yet, the first name always uses 1.
                particleSystem.Name = string.Format(SuperMap.Desktop.Properties.RealspaceViewResources.String_TreeItem_ParticleSystem, 1);
            }
            return particleSystem;
        }

        private void ClearSystems()
        {
            try
            {
                GeoParticle geoParticle = m_treeViewRout.SelectedNode.Tag as GeoParticle;
                // Every system is removed, then the work is saved (scene window only) and the tree
                // is rebuilt. The rebuilt tree holds only the root, which the rebuild selects.
                if (geoParticle != null)
                {
                    // 清除所有粒子系统。
                    geoParticle.ParticleSystems.Clear();
                    //在修改时保存属性并刷新
                    FormScene scene = Application.ActiveForm as FormScene;
                    if (scene != null)
                    {
                        SaveProperty();
                        scene.SceneControl.Scene.Refresh();
                    }
                    // 更新界面上的粒子对象，刷新界面。
                    this.UpdateSelectedParticle(geoParticle);
                }
                // Runs even when the selected node was not the root, so the buttons reflect the
                // current node.
                this.SetToolStripEnable();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void AddParticleEmitter()
        {
            try
            {
                FormScene scene = Application.ActiveForm as FormScene;
                ParticleSystem particleSystem = m_treeViewRout.SelectedNode.Tag as ParticleSystem;
                if (particleSystem != null)
                {
                    ParticleEmitter emitter;
                    // As with systems, a new emitter is built from the last emitter node's object
                    // when the system already has emitters, and otherwise from the parameterless
                    // constructor.
                    if (m_treeViewRout.SelectedNode.Nodes != null && m_treeViewRout.SelectedNode.Nodes.Count > 0)
                    {
                        int n = m_treeViewRout.SelectedNode.Nodes.Count;
                        emitter = new ParticleEmitter(m_treeViewRout.SelectedNode.Nodes[n - 1].Tag as ParticleEmitter);
                    }
                    else
                    {
                        emitter = new ParticleEmitter();
                    }
                    // Named before AddEmitter, so the scan in UpdateParticleEmitterName does not
                    // see the new emitter.
                    emitter = this.UpdateParticleEmitterName(particleSystem, emitter);
                    particleSystem.AddEmitter(emitter);
                    // The emitter node is appended to the existing tree rather than rebuilding it.
                    // The system therefore stays selected and its settings control stays in the
                    // panel.
                    TreeNode emitterNode = new TreeNode();
                    emitterNode.SelectedImageKey = "ParticleEmitter";
                    emitterNode.ImageKey = "ParticleEmitter";
                    emitterNode.Text = emitter.Name;
                    emitterNode.Tag = emitter;
                    m_treeViewRout.SelectedNode.Nodes.Add(emitterNode);
                    m_treeViewRout.SelectedNode.ExpandAll();
                    if (scene != null)
                    {
                        SaveProperty();
                        scene.SceneControl.Scene.Refresh();
                    }
                }
                this.SetToolStripEnable();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same lowest-free-number scheme as SetParticleSystemName, but an emitter's number starts
        /// at its fourth character because Substring(3) is parsed. For example, emitters numbered 1
        /// and 3 give m = 3 and n = 2. Emitters 1 and 2 give n = 3. A name that does not parse
        /// throws, and AddParticleEmitter's catch stops the add before AddEmitter runs.
        /// </summary>
        private ParticleEmitter UpdateParticleEmitterName(ParticleSystem particleSystem, ParticleEmitter emitter)
        {
            int n = 0;
            int m = 0;
            List<int> numList = new List<int>();
            if (particleSystem.EmittersCount > 0)
            {
                //遍历粒子系统中的发射器并添加到list中
                for (int i = 0; i < particleSystem.EmittersCount; i++)
                {
                    int nameNumber = System.Convert.ToInt32(particleSystem.GetEmitter(i).Name.Substring(3));
                    if (nameNumber > m)
                    {
                        m = nameNumber;
                    }
                    numList.Add(nameNumber);
                }
                //遍历numlist 如果小于m，有跳号，发射器i放到该号
                for (int i = 1; i <= m; i++)
                {
                    if (!numList.Contains(i))
                    {
                        n = i;
                        break;
                    }
                }
                if (n == 0)
                {
                    n = m + 1;
                }
                emitter.Name = string.Format(SuperMap.Desktop.Properties.RealspaceViewResources.String_TreeItem_ParticleEmitter, n);
            }
            else
            {
                emitter.Name = string.Format(SuperMap.Desktop.Properties.RealspaceViewResources.String_TreeItem_ParticleEmitter, 1);
            }
            return emitter;
        }

        private void ClearEmitters()
        {
            try
            {
                FormScene scene = Application.ActiveForm as FormScene;
                ParticleSystem particleSystem = m_treeViewRout.SelectedNode.Tag as ParticleSystem;
                if (particleSystem != null)
                {
                    // 清除粒子发射器。
                    bool result = particleSystem.RemoveAllEmitter();
                    // Tree nodes are removed only when the system reports success, which keeps the
                    // tree and the system's emitter list in step.
                    if (result)
                    {
                        // Removes from the last index down, because removing a node shifts the
                        // indices of those after it.
                        for (int i = m_treeViewRout.SelectedNode.Nodes.Count - 1; i >= 0; i--)
                        {
                            m_treeViewRout.SelectedNode.Nodes[i].Remove();
                        }
                        //在修改时保存属性并刷新
                        if (scene != null)
                        {
                            // Saves and refreshes only after a successful clear while a scene
                            // window is active.
                            SaveProperty();
                            scene.SceneControl.Scene.Refresh();
                        }
                    }
                }
                this.SetToolStripEnable();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// FromXML loads the chosen file into the GeoParticle on the root node, which is the
        /// working clone. ParticleItem is then set to it, so that clone becomes the stored
        /// particle, and a new clone is made and shown in a rebuilt tree.
        /// </summary>
        private void ImportParticle()
        {
            try
            {
                FormScene scene = Application.ActiveForm as FormScene;
                GeoParticle geoParticle = m_treeViewRout.SelectedNode.Tag as GeoParticle;
                if (geoParticle != null)
                {
                    OpenFileDialog fileDialog = new OpenFileDialog();
                    fileDialog.Filter = SuperMap.Desktop.Properties.RealspaceViewResources.String_ParticleFileFilter;
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // A path that no longer exists writes no message. The save and refresh
                        // further down still run because they sit outside this check.
                        if (System.IO.File.Exists(fileDialog.FileName))
                        {
                            // A failed import reports failure and leaves ParticleItem unchanged,
                            // though FromXML may already have changed the clone.
                            if (geoParticle.FromXML(fileDialog.FileName))
                            {
                                this.ParticleItem = geoParticle;
                                Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.RealspaceViewResources.String_ImportParticle_Succeed);
                            }
                            else
                            {
                                Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.RealspaceViewResources.String_ImportParticle_Failed);
                            }
                        }
                        //在修改时保存属性并刷新
                        if (scene != null)
                        {
                            // Runs after any confirmed dialog, whether or not the import
                            // succeeded, as long as a scene window is active.
                            SaveProperty();
                            scene.SceneControl.Scene.Refresh();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void ExportParticle(GeoParticle particle)
        {
            try
            {
                if (particle != null)
                {
                    SaveFileDialog fileDialog = new SaveFileDialog();
                    fileDialog.Filter = SuperMap.Desktop.Properties.RealspaceViewResources.String_ParticleFileFilter;
                    // Suggested file name shown in the save dialog; the filter supplies the
                    // extension choices.
                    fileDialog.FileName = "CustomParticle";
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Serialises the particle passed in, which from both callers is the
                        // working clone including unsaved edits.
                        string xmlStr = particle.ToXML();
                        // An empty or null XML string writes nothing and reports nothing.
                        if (xmlStr != string.Empty && xmlStr != null)
                        {
                            if (File.Exists(fileDialog.FileName))
                            {
                                // FileMode.OpenOrCreate does not truncate an existing file, so
                                // deleting it first keeps stale bytes from a longer old file from
                                // trailing the new XML.
                                File.Delete(fileDialog.FileName);
                            }
                            try
                            {
                                // The text is written as UTF-8 through a stream writer, which is
                                // flushed and closed before the stream itself.
                                FileStream fileStream = new FileStream(fileDialog.FileName, FileMode.OpenOrCreate);
                                StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.UTF8);
                                streamWriter.Write(xmlStr);
                                streamWriter.Flush();
                                streamWriter.Close();
                                fileStream.Close();
                                Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.RealspaceViewResources.String_ExportParticle_Succeed);
                            }
                            catch
                            {
                                // Write errors produce the export-failed message rather than a
                                // stack trace.
                                Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.RealspaceViewResources.String_ExportParticle_Failed);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置工具条的按钮，依据所选节点的不同，对ToolStrip上按钮状态进行设置。
        /// </summary>
        private void SetToolStripEnable()
        {
            // Button rules: an editable root enables Add, Import and Export, plus Clear when it
            // has systems. A system enables Add and Remove, plus Clear when it has emitters. An
            // emitter enables only Remove. Anything else disables Add, Remove and Clear.
            if (this.m_isEditable && m_treeViewRout.SelectedNode != null && m_treeViewRout.SelectedNode.Tag != null)
            {
                if (m_treeViewRout.SelectedNode.Tag is GeoParticle)
                {
                    this.m_toolStripButtonAdd.Enabled = true;
                    this.m_toolStripButtonRemove.Enabled = false;
                    // Clear is offered only when there is something to clear. A root with zero
                    // systems leaves it disabled.
                    this.m_toolStripButtonClear.Enabled = (m_treeViewRout.SelectedNode.Tag as GeoParticle).ParticleSystems.Count > 0 ? true : false;
                    this.m_toolStripButtonImport.Enabled = true;
                    this.m_toolStripButtonExport.Enabled = true;
                    return;
                }
                else
                {
                    // Import and Export act on a whole particle, so they are off for every
                    // non-root node.
                    this.m_toolStripButtonImport.Enabled = false;
                    this.m_toolStripButtonExport.Enabled = false;
                    if (m_treeViewRout.SelectedNode.Tag is ParticleSystem)
                    {
                        this.m_toolStripButtonAdd.Enabled = true;
                        this.m_toolStripButtonRemove.Enabled = true;
                        this.m_toolStripButtonClear.Enabled = (m_treeViewRout.SelectedNode.Tag as ParticleSystem).EmittersCount > 0 ? true : false;
                        return;
                    }
                    else if (m_treeViewRout.SelectedNode.Tag is ParticleEmitter)
                    {
                        this.m_toolStripButtonAdd.Enabled = false;
                        this.m_toolStripButtonRemove.Enabled = true;
                        this.m_toolStripButtonClear.Enabled = false;
                        return;
                    }
                    else
                    {
                        this.m_toolStripButtonAdd.Enabled = false;
                        this.m_toolStripButtonRemove.Enabled = false;
                        this.m_toolStripButtonClear.Enabled = false;
                    }
                }
            }
            else
            {
                this.m_toolStripButtonAdd.Enabled = false;
                this.m_toolStripButtonRemove.Enabled = false;
                this.m_toolStripButtonClear.Enabled = false;
                this.m_toolStripButtonImport.Enabled = false;
                // When read-only or with nothing selected, every button is off except Export,
                // which stays on for the root so a read-only particle can still be saved to a
                // file.
                this.m_toolStripButtonExport.Enabled = m_treeViewRout.SelectedNode != null && m_treeViewRout.SelectedNode.Tag is GeoParticle;
            }
        }

        /// <summary>
        /// Asks for confirmation, removes the emitter or system from its parent object and its node
        /// from the tree, and returns whether callers should save and refresh. A root node, or a No
        /// answer, returns false.
        /// </summary>
        private bool DeleteItem(TreeNode node)
        {
            bool result = false;
            try
            {
                if (node.Tag is ParticleEmitter)
                {
                    ParticleEmitter emitter = node.Tag as ParticleEmitter;
                    if (emitter != null)
                    {
                        string deletedItem = string.Format(SuperMap.Desktop.Properties.RealspaceViewResources.String_DeleteInfo_ParticleEmitter, node.Text);
                        System.Windows.Forms.DialogResult dialogResult = MessageBox.Show(deletedItem, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                        {
                            // The emitter node's parent is its system node, as both tree-building
                            // paths lay it out.
                            ParticleSystem particleSystem = node.Parent.Tag as ParticleSystem;
                            for (int i = 0; i < particleSystem.EmittersCount; i++)
                            {
                                // Finds the emitter's index by Equals, since RemoveEmitter takes
                                // an index.
                                if (particleSystem.GetEmitter(i).Equals(emitter))
                                {
                                    // If the system refuses the removal, the loop stops with
                                    // result still false and the node stays in the tree.
                                    if (!particleSystem.RemoveEmitter(i))
                                    {
                                        break;
                                    }
                                    result = true;
                                    // Removes the selected node. Every caller shown passes
                                    // SelectedNode, so this is the node that was handed in.
                                    m_treeViewRout.SelectedNode.Remove();
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (node.Tag is ParticleSystem)
                {
                    ParticleSystem particleSystem = node.Tag as ParticleSystem;
                    GeoParticle geoParticle = node.Parent.Tag as GeoParticle;
                    if (particleSystem != null && geoParticle != null)
                    {
                        string deletedItem = string.Format(SuperMap.Desktop.Properties.RealspaceViewResources.String_DeleteInfo_ParticleSystem, node.Text);
                        DialogResult dialogResult = MessageBox.Show(deletedItem, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                        {
                            for (int i = 0; i < geoParticle.ParticleSystems.Count; i++)
                            {
                                ParticleSystem emitter = (ParticleSystem)(geoParticle.ParticleSystems[i]);
                                // Systems are matched by reference against the object stored in
                                // the node's Tag.
                                if (particleSystem == emitter)
                                {
                                    m_treeViewRout.SelectedNode.Remove();
                                    geoParticle.ParticleSystems.Remove(i);
                                    break;
                                }
                            }
                            // Set once the user answers Yes, after the search loop.
                            result = true;
                        }
                    }
                }
                // The buttons are refreshed even after a No answer, since the selection may now be
                // a different node.
                SetToolStripEnable();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the whole tree from the given particle with the selection handlers detached,
        /// then reattaches them and selects a node, which refills the property panel. A null
        /// particle empties the tree and the panel and hides this control's children.
        /// </summary>
        private void UpdateSelectedParticle(GeoParticle particle)
        {
            try
            {
                //.设置控件不可用时会BeforeSelect、AfterSelect，导致出错，删除事件。
                m_treeViewRout.BeforeSelect -= new TreeViewCancelEventHandler(m_treeViewRout_BeforeSelect);
                // Removing a handler with a newly created delegate works because delegate equality
                // compares the target and the method.
                m_treeViewRout.AfterSelect -= new TreeViewEventHandler(m_treeViewRout_AfterSelect);
                //判断粒子是否存在，不存在时控件不可用。
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    // The designer starts the toolbar and the split container hidden. They become
                    // visible only once there is a particle to edit.
                    this.Controls[i].Visible = particle != null;
                }                
                // BeginUpdate suspends redrawing until EndUpdate in the finally block, so the
                // rebuild is drawn once.
                m_treeViewRout.BeginUpdate();
                m_treeViewRout.Nodes.Clear();
                if (particle != null)
                {
                    TreeNode node = new TreeNode();
                    node.SelectedImageKey = "GeoParticle";
                    node.ImageKey = "GeoParticle";
                    node.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_TreeItem_Particle;
                    node.Tag = particle;
                    m_treeViewRout.Nodes.Add(node);
                    for (int i = 0; i < particle.ParticleSystems.Count; i++)
                    {
                        // Only the first level below the root holds systems. Their emitters become
                        // children of each system node.
                        ParticleSystem particleSystem = particle.ParticleSystems[i];
                        node = new TreeNode();
                        node.SelectedImageKey = "ParticleSystem";
                        node.ImageKey = "ParticleSystem";
                        node.Text = particleSystem.Name;
                        node.Tag = particleSystem;
                        for (int j = 0; j < particleSystem.EmittersCount; j++)
                        {
                            ParticleEmitter emitter = particleSystem.GetEmitter(j);
                            TreeNode node1 = new TreeNode();
                            node1.SelectedImageKey = "ParticleEmitter";
                            node1.ImageKey = "ParticleEmitter";
                            node1.Text = particleSystem.GetEmitter(j).Name;
                            node1.Tag = emitter;
                            node.Nodes.Add(node1);
                        }
                        // Each system node is attached under the root after its emitter children
                        // have been added to it.
                        m_treeViewRout.Nodes[0].Nodes.Add(node);
                    }
                    m_treeViewRout.ExpandAll();
                }
                else
                {
                    // With no particle, each existing settings control lets go of its object, and
                    // the panel is emptied.
                    if (this.m_geoParticleSettingControl != null)
                    {
                        this.m_geoParticleSettingControl.Particle = null;
                    }
                    if (this.m_particleSystemSettingControl != null)
                    {
                        this.m_particleSystemSettingControl.ParticleSystem = null;
                    }
                    if (this.m_emitterSettingControl != null)
                    {
                        this.m_emitterSettingControl.Emitter = null;
                    }
                    this.m_uiPanelProperty.Controls.Clear();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The handlers are reattached in finally, so an exception during the rebuild still
                // leaves the tree responding to selection.
                m_treeViewRout.BeforeSelect += new TreeViewCancelEventHandler(m_treeViewRout_BeforeSelect);
                m_treeViewRout.AfterSelect += new TreeViewEventHandler(m_treeViewRout_AfterSelect);
                // Because the handlers are attached again, setting SelectedNode here runs
                // BeforeSelect and AfterSelect, and AfterSelect fills the panel. If the last shown
                // kind was an emitter (2) and the first system has emitters, the first emitter of
                // the first system is selected. Kind 1 selects the first system, and anything else
                // selects the root. The reselection always lands on the first system or emitter,
                // not on the previously selected one.
                if (m_treeViewRout.Nodes.Count > 0)
                {
                    if (m_treeViewRout.Nodes[0].Nodes.Count > 0)
                    {
                        if (m_treeViewRout.Nodes[0].Nodes[0].Nodes.Count > 0 && m_preSelectedNodeType == 2)
                        {
                            m_treeViewRout.SelectedNode = m_treeViewRout.Nodes[0].Nodes[0].Nodes[0];
                        }
                        else if (m_preSelectedNodeType == 1)
                        {
                            m_treeViewRout.SelectedNode = m_treeViewRout.Nodes[0].Nodes[0];
                        }
                        else
                        {
                            m_treeViewRout.SelectedNode = m_treeViewRout.Nodes[0];
                        }
                    }
                    else
                    {
                        m_treeViewRout.SelectedNode = m_treeViewRout.Nodes[0];
                    }
                }
                // Redrawing resumes only after the selection has been made.
                m_treeViewRout.EndUpdate();
            }
        }

        /// <summary>
        /// Converts a direction vector to a pair of angles in radians: angles[0] = atan(Y / X) and
        /// angles[1] = atan(Z / sqrt(X² + Y²)). For example, (1, 1, √2) has horizontal length √2,
        /// so angles[0] = π/4 and angles[1] = atan(1) = π/4.
        /// </summary>
        public static double[] PointToAngles(SuperMap.Data.Point3D point)
        {
            double[] angles = new double[2];
            // myAngles refers to the same array as angles, so filling one fills the other.
            double[] myAngles = angles;
            double length;
            try
            {
                length = System.Math.Sqrt(System.Math.Pow(point.X, 2d) + System.Math.Pow(point.Y, 2d));
                // With no horizontal component, angles[0] stays 0. A nonzero Z then sets angles[1]
                // to π/2, for negative Z as well as positive, and the origin returns [0, 0].
                if (_Toolkit.IsZero(length))
                {
                    //z != 0
                    if (!_Toolkit.IsZero(point.Z))
                    {
                        myAngles[1] = System.Math.PI / 2.0d;
                    }
                }
                else
                {
                    // X = 0 gives angles[0] = π/2 whatever the sign of Y, so (0, 1, 0) and (0, −1,
                    // 0) map alike.
                    if (_Toolkit.IsZero(point.X))
                    {
                        myAngles[0] = System.Math.PI / 2.0d;
                    }
                    else
                    {
                        // Atan returns values in (−π/2, π/2), so (1, 1, 0) and (−1, −1, 0) both
                        // give π/4 here.
                        myAngles[0] = System.Math.Atan(point.Y / point.X);
                    }
                    myAngles[1] = System.Math.Atan(point.Z / length);
                }

            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return myAngles;
        }

        /// <summary>
        /// Turns an angle pair back into a direction, up to scale. Y is fixed at 1 unless
        /// tan(angles[0]) is zero, in which case X is 1. For example, [π/4, π/4] gives Y = 1, X =
        /// 1, horizontal length √2 and Z = √2. The result (1, 1, √2) maps back to [π/4, π/4]
        /// through PointToAngles.
        /// </summary>
        public static SuperMap.Data.Point3D AnglesToPoint(double[] angles)
        {
            SuperMap.Data.Point3D point = new Point3D(0.0d, 0.0d, 0.0d);
            try
            {
                // When both tangents are zero, for example [0, 0], the origin is returned. An
                // array shorter than two elements throws, and the catch then logs it and still
                // returns the origin.
                if (!_Toolkit.IsZero(System.Math.Tan(angles[0])) ||
                    !_Toolkit.IsZero(System.Math.Tan(angles[1])))
                {
                    // A zero horizontal tangent means the X axis: the result is (1, 0, tan
                    // angles[1]), so [0, π/4] gives (1, 0, 1).
                    if (_Toolkit.IsZero(System.Math.Tan(angles[0])))
                    {
                        point.Y = 0.0d;
                        point.X = 1.0d;
                        point.Z = point.X * System.Math.Tan(angles[1]);
                    }
                    else
                    {
                        point.Y = 1.0d;
                        // X = 1 / tan(angles[0]). At angles[0] = π/2, the double tangent is about
                        // 1.6e16, so X comes out about 6e-17 rather than exactly 0.
                        point.X = point.Y / System.Math.Tan(angles[0]);
                        double length = System.Math.Sqrt(System.Math.Pow(point.X, 2d) + System.Math.Pow(point.Y, 2d));
                        point.Z = length * System.Math.Tan(angles[1]);
                    }
                }
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return point;
        }

        /// <summary>
        /// Copies only the position of the given particle into the working clone, as a new Point3D,
        /// and then passes the particle to the particle settings control. Nothing happens until
        /// that control has been created, which is the first time the root node is selected.
        /// </summary>
        public void UpdateParticleData(GeoParticle geoParticle)
        {
            try
            {
                if (m_geoParticleSettingControl != null)
                {
                    if (m_particle != null && geoParticle != null && m_particleClone != null)
                    {
                        // The position is copied only when a stored particle, the argument and the
                        // clone all exist. The settings control is updated even when that copy is
                        // skipped.
                        m_particleClone.Position = new Point3D(geoParticle.Position.X, geoParticle.Position.Y, geoParticle.Position.Z);
                    }
                    m_geoParticleSettingControl.UpdateParticleData(geoParticle);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion 成员方法
    }
}
