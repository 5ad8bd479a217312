/*
 * Shows and edits network-analysis settings for whichever network window is active: a combo box
 * lists that window's 2D net layers (map windows) or 3D net layers (scene windows), a property
 * grid edits the selected layer's environment, and a tool strip opens dialogs that act on the
 * active layer. The constructor subscribes to the manager's active-form change and to workspace
 * datasource closing, and Load binds the form of the application's active window. Binding happens
 * through the NetForm property, whose setter hooks the form's map or scene layer events and calls
 * UpdateControl. UpdateControl rebuilds the combo box, and each selection change pushes the chosen
 * layer's environment into the grid and makes that layer active on the form. The combo items and
 * m_netForm are the shared state every handler reads, while UpdateToolStripButtons decides enabled
 * states from the application's active window rather than from m_netForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Desktop.Properties;
using System.Windows;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 网络分析设置控件
    /// </summary>
    public partial class _AnalystSetting : SuperMap.Desktop.UI.UIUserControl
    {

        /// <summary>
        /// Designer container; InitializeComponent always creates it, and Dispose only runs its own
        /// cleanup when it is non-null.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.PropertyGrid m_propertyGrid;
        private UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRule;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonBarriers;
        /// <summary>
        /// Holds ComboBoxItem entries whose Data is a NetLayer or a NetLayer3D and whose Name is
        /// the layer name; at any time it lists only 2D or only 3D layers, by the kind of window
        /// bound.
        /// </summary>
        private UIComboBox m_comboBoxLayer;
        private System.Windows.Forms.ToolStripDropDownButton m_dropDownButtonWeight;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonStyle;
        private System.Windows.Forms.ToolStripMenuItem m_menuItemUpdateEdgeWeight;
        private System.Windows.Forms.ToolStripMenuItem m_menuItemUpdateNodeWeight;
        private System.Windows.Forms.ToolStripDropDownButton m_toolStripDropDownTurnDataset;
        private System.Windows.Forms.ToolStripMenuItem CreateTurnTableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SetTurnTableToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonCheckLoops;
        private System.Windows.Forms.ToolStripDropDownButton m_toolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem m_twoDimensionDirectionField;
        private System.Windows.Forms.ToolStripMenuItem m_threeDimensionDirectionField;
        private System.Windows.Forms.ToolStripDropDownButton m_toolStripDropDownButtonPipe;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripButtonPipeBuild;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripButtonPipeLayerSetting;
        
        /// <summary>
        /// The shared NetworkAnalystManager, taken in the constructor; it raises
        /// ActiveNetFormChanged and maps a window to its NetForm through the NetForms indexer.
        /// </summary>
        private NetworkAnalyst m_networkAnalyst;
        /// <summary>
        /// The network form whose layers are shown; it is meant to be changed only through the
        /// NetForm property so that events get hooked and the panel is rebuilt.
        /// </summary>
        private NetForm m_netForm;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonNetModel;


        protected override void Dispose(bool disposing)
        {
            // Event unhooking runs only on an explicit dispose; the manager and the workspace
            // outlive this control, and their event lists would otherwise keep a reference to it
            // and keep calling its handlers.
            if (disposing && (components != null))
            {
                components.Dispose();
                if (m_networkAnalyst != null)
                {
                    m_networkAnalyst.ActiveNetFormChanged -= networkAnalyst_ActiveNetFormChanged;
                }

                // Both links are checked for null before reaching the datasource collection that
                // the constructor subscribed to.
                if (Application.ActiveApplication != null && Application.ActiveApplication.Workspace != null)
                {
                    Application.ActiveApplication.Workspace.Datasources.Closed -= Datasources_Closed;
                }
            }
            base.Dispose(disposing);
        }
        

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_AnalystSetting));
            this.m_propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.m_toolStrip = new UIToolStrip(this.components);
            this.m_toolStripButtonStyle = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonBarriers = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonRule = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripDropDownTurnDataset = new System.Windows.Forms.ToolStripDropDownButton();
            this.CreateTurnTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetTurnTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_dropDownButtonWeight = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_menuItemUpdateEdgeWeight = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuItemUpdateNodeWeight = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_twoDimensionDirectionField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_threeDimensionDirectionField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripDropDownButtonPipe = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_toolStripButtonPipeLayerSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripButtonPipeBuild = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripButtonCheckLoops = new System.Windows.Forms.ToolStripButton();
            this.m_comboBoxLayer = new UIComboBox();
            this.m_toolStripButtonNetModel = new System.Windows.Forms.ToolStripButton();
            this.m_toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_propertyGrid
            // 
            this.m_propertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_propertyGrid.HelpVisible = false;
            this.m_propertyGrid.Location = new System.Drawing.Point(3, 57);
            this.m_propertyGrid.Name = "m_propertyGrid";
            this.m_propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.m_propertyGrid.Size = new System.Drawing.Size(487, 220);
            this.m_propertyGrid.TabIndex = 2;
            this.m_propertyGrid.ToolbarVisible = false;
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonStyle,
            this.m_toolStripButtonBarriers,
            this.m_toolStripButtonRule,
            this.m_toolStripDropDownTurnDataset,
            this.m_dropDownButtonWeight,
            this.m_toolStripDropDownButton,
            this.m_toolStripDropDownButtonPipe,            
            this.m_toolStripButtonCheckLoops,
            this.m_toolStripButtonNetModel });
            this.m_toolStrip.Location = new System.Drawing.Point(3, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(487, 30);
            this.m_toolStrip.TabIndex = 0;
            // 
            // m_toolStripButtonStyle
            // 
            this.m_toolStripButtonStyle.AutoSize = false;
            this.m_toolStripButtonStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonStyle.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonStyle.Image")));
            this.m_toolStripButtonStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonStyle.Name = "m_toolStripButtonStyle";
            this.m_toolStripButtonStyle.Size = new System.Drawing.Size(28, 28);
            // 
            // m_toolStripButtonBarriers
            // 
            this.m_toolStripButtonBarriers.AutoSize = false;
            this.m_toolStripButtonBarriers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonBarriers.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonBarriers.Image")));
            this.m_toolStripButtonBarriers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonBarriers.Name = "m_toolStripButtonBarriers";
            this.m_toolStripButtonBarriers.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonBarriers.Visible = false;
            // 
            // m_toolStripButtonRule
            // 
            this.m_toolStripButtonRule.AutoSize = false;
            this.m_toolStripButtonRule.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRule.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRule.Image")));
            this.m_toolStripButtonRule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRule.Name = "m_toolStripButtonRule";
            this.m_toolStripButtonRule.Size = new System.Drawing.Size(28, 28);
            // 
            // m_toolStripDropDownTurnDataset
            // 
            this.m_toolStripDropDownTurnDataset.AutoSize = false;
            this.m_toolStripDropDownTurnDataset.AutoToolTip = false;
            this.m_toolStripDropDownTurnDataset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripDropDownTurnDataset.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CreateTurnTableToolStripMenuItem,
            this.SetTurnTableToolStripMenuItem});
            this.m_toolStripDropDownTurnDataset.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripDropDownTurnDataset.Image")));
            this.m_toolStripDropDownTurnDataset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripDropDownTurnDataset.Name = "m_toolStripDropDownTurnDataset";
            this.m_toolStripDropDownTurnDataset.Size = new System.Drawing.Size(37, 28);
            this.m_toolStripDropDownTurnDataset.Text = "toolStripDropDownButton1";
            // 
            // CreateTurnTableToolStripMenuItem
            // 
            this.CreateTurnTableToolStripMenuItem.Name = "CreateTurnTableToolStripMenuItem";
            this.CreateTurnTableToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.CreateTurnTableToolStripMenuItem.Text = "CreateTurnTable";
            this.CreateTurnTableToolStripMenuItem.Click += new System.EventHandler(CreateTurnTableToolStripMenuItem_Click);
            // 
            // SetTurnTableToolStripMenuItem
            // 
            this.SetTurnTableToolStripMenuItem.Enabled = false;
            this.SetTurnTableToolStripMenuItem.Name = "SetTurnTableToolStripMenuItem";
            this.SetTurnTableToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.SetTurnTableToolStripMenuItem.Text = "SetTurnTable";
            this.SetTurnTableToolStripMenuItem.Click += new System.EventHandler(this.SetTurnTableToolStripMenuItem_Click);
            // 
            // m_dropDownButtonWeight
            // 
            this.m_dropDownButtonWeight.AutoSize = false;
            this.m_dropDownButtonWeight.AutoToolTip = false;
            this.m_dropDownButtonWeight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_dropDownButtonWeight.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuItemUpdateEdgeWeight,
            this.m_menuItemUpdateNodeWeight});
            this.m_dropDownButtonWeight.Image = ((System.Drawing.Image)(resources.GetObject("m_dropDownButtonWeight.Image")));
            this.m_dropDownButtonWeight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_dropDownButtonWeight.Name = "m_dropDownButtonWeight";
            this.m_dropDownButtonWeight.Size = new System.Drawing.Size(37, 28);
            // 
            // m_menuItemUpdateEdgeWeight
            // 
            this.m_menuItemUpdateEdgeWeight.Name = "m_menuItemUpdateEdgeWeight";
            this.m_menuItemUpdateEdgeWeight.Size = new System.Drawing.Size(193, 22);
            this.m_menuItemUpdateEdgeWeight.Text = "UpdateEdgeWeight";
            this.m_menuItemUpdateEdgeWeight.Click += new System.EventHandler(this.m_menuItemUpdateEdgeWeight_Click);
            // 
            // m_menuItemUpdateNodeWeight
            // 
            this.m_menuItemUpdateNodeWeight.Name = "m_menuItemUpdateNodeWeight";
            this.m_menuItemUpdateNodeWeight.Size = new System.Drawing.Size(193, 22);
            this.m_menuItemUpdateNodeWeight.Text = "UpdateNodeWeight";
            this.m_menuItemUpdateNodeWeight.Click += new System.EventHandler(this.m_menuItemUpdateNodeWeight_Click);
            // 
            // m_toolStripDropDownButton
            // 
            this.m_toolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_twoDimensionDirectionField,
            this.m_threeDimensionDirectionField});
            this.m_toolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripDropDownButton.Image")));
            this.m_toolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripDropDownButton.Name = "m_toolStripDropDownButton";
            this.m_toolStripDropDownButton.Size = new System.Drawing.Size(37, 27);
            this.m_toolStripDropDownButton.Text = "toolStripDropDownButton";

            // 
            // m_twoDimensionDirectionField
            // 
            this.m_twoDimensionDirectionField.Name = "m_twoDimensionDirectionField";
            this.m_twoDimensionDirectionField.Size = new System.Drawing.Size(246, 22);
            this.m_twoDimensionDirectionField.Text = "twoDimensionDirectionField";
            // 
            // m_threeDimensionDirectionField
            // 
            this.m_threeDimensionDirectionField.Name = "m_threeDimensionDirectionField";
            this.m_threeDimensionDirectionField.Size = new System.Drawing.Size(246, 22);
            this.m_threeDimensionDirectionField.Text = "threeDimensionDirectionField";
            // 
            // m_toolStripDropDownButtonPipe
            // 
            this.m_toolStripDropDownButtonPipe.AutoSize = false;
            this.m_toolStripDropDownButtonPipe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripDropDownButtonPipe.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonPipeLayerSetting,
            this.m_toolStripButtonPipeBuild});
            this.m_toolStripDropDownButtonPipe.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripDropDownButtonPipe.Image")));
            this.m_toolStripDropDownButtonPipe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripDropDownButtonPipe.Name = "m_toolStripDropDownButtonPipe";
            this.m_toolStripDropDownButtonPipe.Size = new System.Drawing.Size(37, 27);
            // 
            // m_toolStripButtonPipeBuild
            // 
            this.m_toolStripButtonPipeBuild.Name = "m_toolStripButtonPipeBuild";
            this.m_toolStripButtonPipeBuild.Size = new System.Drawing.Size(172, 22);
            this.m_toolStripButtonPipeBuild.Text = "PipeBuild";
            // 
            // m_toolStripButtonPipeLayerSetting
            // 
            this.m_toolStripButtonPipeLayerSetting.Name = "m_toolStripButtonPipeLayerSetting";
            this.m_toolStripButtonPipeLayerSetting.Size = new System.Drawing.Size(172, 22);
            this.m_toolStripButtonPipeLayerSetting.Text = "PipeLayerSetting";
            // 
            // m_toolStripButtonCheckLoops
            // 
            this.m_toolStripButtonCheckLoops.AutoSize = false;
            this.m_toolStripButtonCheckLoops.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonCheckLoops.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonCheckLoops.Image")));
            this.m_toolStripButtonCheckLoops.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonCheckLoops.Name = "m_toolStripButtonCheckLoops";
            this.m_toolStripButtonCheckLoops.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonCheckLoops.Text = "CheckLoops";
            this.m_toolStripButtonCheckLoops.Click += new System.EventHandler(this.m_toolStripButtonCheckLoops_Click);
            // 
            // comboBoxLayer
            // 
            this.m_comboBoxLayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLayer.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLayer.FormattingEnabled = true;
            this.m_comboBoxLayer.Location = new System.Drawing.Point(3, 33);
            this.m_comboBoxLayer.Name = "m_comboBoxLayer";
            this.m_comboBoxLayer.Size = new System.Drawing.Size(487, 20);
            this.m_comboBoxLayer.TabIndex = 1;
            // 
            // m_toolStripButtonNetModel
            // 
            this.m_toolStripButtonNetModel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonNetModel.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonNetModel.Image")));
            this.m_toolStripButtonNetModel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonNetModel.Name = "m_toolStripButtonNetModel";
            this.m_toolStripButtonNetModel.Size = new System.Drawing.Size(28, 27);
            this.m_toolStripButtonNetModel.Text = "NetModel";
            this.m_toolStripButtonNetModel.Click += new System.EventHandler(this.m_toolStripButtonNetModel_Click);
            // 
            // _AnalystSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_comboBoxLayer);
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.m_propertyGrid);
            this.Name = "_AnalystSetting";
            this.Size = new System.Drawing.Size(493, 283);
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 网络分析的窗体
        /// </summary>
        internal NetForm NetForm
        {
            get
            {
                return m_netForm;
            }
            set
            {
                // Nothing happens when the same form is assigned again, so repeated activation of
                // one window does not rebuild the combo box.
                if (m_netForm != value)
                {
                    m_netForm = value;
                    // A null form skips all subscriptions but still reaches UpdateControl below,
                    // which then clears the combo box and the grid.
                    if (m_netForm != null)
                    {
                        NetFormMap netFormMap = m_netForm as NetFormMap;
                        if (netFormMap != null)
                        {
                            // Each handler is removed before it is added, so a form that is bound,
                            // left and bound again (A, then B, then A) still holds one
                            // subscription per handler; delegates built from the same target and
                            // method compare equal, so removing a fresh delegate instance works.
                            netFormMap.NetMapOpened -= new NetMapOpenedHandler(netFormMap_NetMapOpened);
                            netFormMap.NetMapOpened += new NetMapOpenedHandler(netFormMap_NetMapOpened);
                            netFormMap.NetMapClosed -= new NetMapClosedHandler(netFormMap_NetMapClosed);
                            netFormMap.NetMapClosed += new NetMapClosedHandler(netFormMap_NetMapClosed);
                            netFormMap.NetLayerAdded -= m_netForm_NetLayerAdded;
                            netFormMap.NetLayerAdded += m_netForm_NetLayerAdded;
                            netFormMap.NetLayerCaptionChanged -= m_netForm_NetLayerCaptionChanged;
                            netFormMap.NetLayerCaptionChanged += m_netForm_NetLayerCaptionChanged;
                            netFormMap.NetLayerRemoved -= m_netForm_NetLayerRemoved;
                            netFormMap.NetLayerRemoved += m_netForm_NetLayerRemoved;
                        }
                        else
                        {
                            // Scene windows get the parallel 3D events; a form that is neither map
                            // nor scene gets no subscriptions here.
                            NetFormScene netFormScene = m_netForm as NetFormScene;
                            if (netFormScene != null)
                            {
                                netFormScene.NetSceneOpened -= new NetSceneOpenedHandler(netFormScene_NetSceneOpened);
                                netFormScene.NetSceneOpened += new NetSceneOpenedHandler(netFormScene_NetSceneOpened);
                                netFormScene.NetSceneClosed -= new NetSceneClosedHandler(netFormScene_NetSceneClosed);
                                netFormScene.NetSceneClosed += new NetSceneClosedHandler(netFormScene_NetSceneClosed);
                                netFormScene.NetLayer3DAdded -= netFormScene_NetLayer3DAdded;
                                netFormScene.NetLayer3DAdded += netFormScene_NetLayer3DAdded;
                                netFormScene.NetLayer3DCaptionChanged -= netFormScene_NetLayer3DCaptionChanged;
                                netFormScene.NetLayer3DCaptionChanged += netFormScene_NetLayer3DCaptionChanged;
                                netFormScene.NetLayer3DRemoved -= netFormScene_NetLayer3DRemoved;
                                netFormScene.NetLayer3DRemoved += netFormScene_NetLayer3DRemoved;
                            }
                        }
                    }

                    // Runs for every real change, including a change to null, so the panel always
                    // matches the newly bound form.
                    UpdateControl(m_netForm);
                }
            }
        }


        /// <summary>
        /// 添加网络图层
        /// </summary>
        void netFormScene_NetLayer3DAdded(object sender, NetForm.NetLayer3DEventArgs e)
        {
            try
            {
                // The layer object is stored as Data and the layer name as Name: removal later
                // finds the item by Data, and caption changes find it by Name.
                m_comboBoxLayer.Items.Add(new SuperMap.Desktop.UI.ComboBoxItem(e.NetLayer, e.NetLayer.Layer.Name));

                // When this is the first item in an empty list it is selected, which raises
                // SelectedIndexChanged and so fills the grid and makes the layer active.
                if (m_comboBoxLayer.SelectedItem == null)
                {
                    m_comboBoxLayer.SelectedIndex = 0;
                }

                UpdateToolStripButtons();
            }
            catch (Exception ex)
            {
                // Exceptions in the event handlers are not rethrown; only their stack trace is
                // written to the application output as an exception entry.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 改变网络图层名称
        /// </summary>
        void netFormScene_NetLayer3DCaptionChanged(object sender, NetForm.NetLayer3DCaptionChangedEventArgs e)
        {
            try
            {
                // Matching is by the old caption text, and the loop stops at the first match, so
                // when two layers share a name only the first listed item is renamed.
                SuperMap.Desktop.UI.ComboBoxItem cmbItem;
                foreach (var tempItem in m_comboBoxLayer.Items)
                {
                    cmbItem = tempItem as SuperMap.Desktop.UI.ComboBoxItem;
                    if (cmbItem != null && cmbItem.Name.Equals(e.OldCaption))
                    {
                        cmbItem.Name = e.NewCaption;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 移除网络图层
        /// </summary>
        void netFormScene_NetLayer3DRemoved(object sender, NetForm.NetLayer3DEventArgs e)
        {
            try
            {
                // Records whether the removed entry was the selected one; after Remove,
                // SelectedItem can no longer report it.
                bool isDeletedSelectedItem = false;
                SuperMap.Desktop.UI.ComboBoxItem cmbItem;
                // Both branches break right after Remove, so the enumeration never resumes over
                // the changed item collection.
                foreach (var tempItem in m_comboBoxLayer.Items)
                {
                    cmbItem = tempItem as SuperMap.Desktop.UI.ComboBoxItem;
                    if (cmbItem != null && (cmbItem.Data as NetLayer3D) == e.NetLayer)
                    {
                        if (tempItem == m_comboBoxLayer.SelectedItem)
                        {
                            isDeletedSelectedItem = true;
                        }
                        m_comboBoxLayer.Items.Remove(tempItem);

                        if (!isDeletedSelectedItem)
                        {
                            break;
                        }
                        else
                        {
                            // Example: items A and B with B selected; removing B leaves one item,
                            // index 0 is selected, and SelectedIndexChanged activates A. Removing
                            // A while B is selected only drops A.
                            if (m_comboBoxLayer.Items.Count > 0)
                            {
                                m_comboBoxLayer.SelectedIndex = 0;
                            }
                            else
                            {
                                // The panel is cleared before the form's active 3D layer is reset,
                                // leaving no stale environment in the grid.
                                this.UpdateControl(null);
                                this.m_netForm.ActiveNetLayer3D = null;
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 网络分析打开事件
        /// </summary>
        void netFormScene_NetSceneOpened(object sender, NetSceneEventArgs e)
        {
            try
            {
                // Rebuilds from the bound form rather than from the event's sender.
                this.UpdateControl(m_netForm);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 网络分析关闭事件
        /// </summary>
        void netFormScene_NetSceneClosed(object sender, NetSceneEventArgs e)
        {
            try
            {
                // Closing also rebuilds from the bound form, so the list reflects whatever layers
                // the form still reports.
                this.UpdateControl(m_netForm);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public _AnalystSetting()
        {

            // Must run first: InitializeResources and the event wiring below use the items it
            // creates.
            InitializeComponent();

            // Replaces the designer's placeholder texts and some resource images with localized
            // strings and images.
            InitializeResources();

            // Same instance that UpdateToolStripButtons reads through
            // NetworkAnalyst.NetworkAnalystManager.
            m_networkAnalyst = NetworkAnalyst.NetworkAnalystManager;


            // These handlers are wired here; the turn-table, weight, check-loops and net-model
            // items are wired inside InitializeComponent.
            m_comboBoxLayer.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLayer_SelectedIndexChanged);
            m_toolStripButtonStyle.Click += new System.EventHandler(this.m_toolStripButtonStyle_Click);
            m_toolStripButtonRule.Click += new System.EventHandler(this.m_toolStripButtonRule_Click);
            m_toolStripButtonPipeBuild.Click += new EventHandler(m_toolStripButtonPipeBuild_Click);
            m_toolStripButtonPipeLayerSetting.Click += new EventHandler(m_toolStripButtonPipeLayerSetting_Click);
            m_toolStripButtonBarriers.Click += new System.EventHandler(this.m_toolStripButtonBarriers_Click);
            m_networkAnalyst.ActiveNetFormChanged += new NetworkAnalyst.ActiveNetFormChangedEventHandler(networkAnalyst_ActiveNetFormChanged);

            // This subscription is the one Dispose removes.
            Application.ActiveApplication.Workspace.Datasources.Closed += new DatasourceClosedEventHandler(Datasources_Closed);
            m_twoDimensionDirectionField.Click += new EventHandler(m_twoDimensionDirectionField_Click);
            m_threeDimensionDirectionField.Click += new EventHandler(m_threeDimensionDirectionField_Click);

            // Sets the initial enabled state before any form is bound; with an empty combo box the
            // 2D buttons start disabled unless the active window already has an active 3D layer.
            this.UpdateToolStripButtons();
            // Binding to a form waits until Load, when the control is placed in its host.
            this.Load += new EventHandler(_AnalystSetting_Load);
        }

        /// <summary>
        /// 三维生成方向场
        /// </summary>
        void m_threeDimensionDirectionField_Click(object sender, EventArgs e)
        {
            // The dialog is shown first; its result is applied only on OK and only if an active 3D
            // layer still exists with an undisposed layer.
            _FormBuildFicilityNetwork3DDirections formBuildFicilityNetwork3DDirections = new _FormBuildFicilityNetwork3DDirections();
            if (formBuildFicilityNetwork3DDirections.ShowDialog() == System.Windows.Forms.DialogResult.OK
                && m_netForm != null
                && m_netForm.ActiveNetLayer3D != null
                && m_netForm.ActiveNetLayer3D.Layer != null
                && !m_netForm.ActiveNetLayer3D.Layer.IsDisposed)
            {

                // Stores the chosen direction field in the active layer's environment; the grid
                // shows a wrapper over that environment, so it is refreshed to display the new
                // value.
                m_netForm.ActiveNetLayer3D.NetEnvironment.DirectionField = formBuildFicilityNetwork3DDirections.DirectionField;
                this.m_propertyGrid.Refresh();
            }

        }

        /// <summary>
        /// 生成设施方向场
        /// </summary>
        void m_twoDimensionDirectionField_Click(object sender, EventArgs e)
        {
            // Besides OK and a live active 2D layer, the dataset chosen in the dialog must be the
            // one behind the active layer; otherwise the result is dropped without a message.
            _FormBuildFacilityNetworkDirections form = new _FormBuildFacilityNetworkDirections();
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK
                && this.m_netForm != null
                && this.m_netForm.ActiveNetLayer != null
                && this.m_netForm.ActiveNetLayer.Layer != null
                && !this.m_netForm.ActiveNetLayer.Layer.IsDisposed
                && this.m_netForm.ActiveNetLayer.Layer.Dataset == form.NetDataset)
            {
                this.m_netForm.ActiveNetLayer.NetEnvironment.DirectionField = form.DirectionField;
                this.m_propertyGrid.Refresh();
            }
        }
        /// <summary>
        /// 窗口加载
        /// </summary>
        void _AnalystSetting_Load(object sender, EventArgs e)
        {
            // Looks up the NetForm registered for the application's active window and binds it
            // through the property, so events are hooked and the panel filled.
            NetForm netForm = m_networkAnalyst.NetForms[Application.ActiveForm];
            this.NetForm = netForm;
        }

        /// <summary>
        /// 检测工作空间中是否存在关闭的数据源，若关闭则更新控件
        /// </summary>
        private void Datasources_Closed(object sender, DatasourceClosedEventArgs args)
        {
            // Any exception in this handler is swallowed without output.
            try
            {
                // Only reacts when the bound form has an active 2D layer with an active net
                // instance; 3D layers are not checked here.
                if (m_netForm != null && m_netForm.ActiveNetLayer != null && m_netForm.ActiveNetLayer.ActiveNetInstance != null)
                {
                    string strAlias = "";
                    try
                    {
                        // Reading the alias walks layer, dataset and datasource; if that throws,
                        // the panel is cleared at once.
                        strAlias = m_netForm.ActiveNetLayer.Layer.Dataset.Datasource.Alias;
                    }
                    catch
                    {
                        UpdateControl(null);
                    }

                    // Clears the panel when the closed datasource's alias matches the active
                    // layer's datasource and the combo box still has items.
                    if (m_comboBoxLayer.Items.Count > 0 && args.Alias.Equals(strAlias))
                    {
                        UpdateControl(null);
                    }                        
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 网络分析的活动状态改变事件
        /// </summary>
        private void networkAnalyst_ActiveNetFormChanged(object sender, NetworkAnalyst.ActiveNetFormChangedEventArgs e)
        {
            try
            {
                // The newly active window is mapped to its NetForm and bound through the property,
                // which rebuilds the panel only if the form differs from the current one.
                NetForm netForm = m_networkAnalyst.NetForms[e.ActivedForm];
                this.NetForm = netForm;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 网络地图打开事件
        /// </summary>
        void netFormMap_NetMapOpened(object sender, NetMapEventArgs e)
        {
            try
            {
                // Rebuilds from the bound form rather than from the map given by the event.
                this.UpdateControl(m_netForm);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 网络地图关闭事件
        /// </summary>
        void netFormMap_NetMapClosed(object sender, NetMapEventArgs e)
        {
            try
            {
                // Closing the map also rebuilds from the bound form, so the list shows the layers
                // it still reports.
                this.UpdateControl(m_netForm);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 添加网络图层
        /// </summary>
        void m_netForm_NetLayerAdded(object sender, NetForm.NetLayerEventArgs e)
        {
            try
            {
                // Uses Layer.Name for the item's name; UpdateComboBoxLayer uses LayerName, and
                // caption changes match on whichever was stored.
                m_comboBoxLayer.Items.Add(new SuperMap.Desktop.UI.ComboBoxItem(e.NetLayer, e.NetLayer.Layer.Name));

                if (m_comboBoxLayer.SelectedItem == null)
                {
                    // The first layer added to an empty list becomes selected, which fills the
                    // grid through SelectedIndexChanged.
                    m_comboBoxLayer.SelectedIndex = 0;
                }

                UpdateToolStripButtons();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 改变网络图层名称
        /// </summary>
        void m_netForm_NetLayerCaptionChanged(object sender, NetForm.NetLayerCaptionChangedEventArgs e)
        {
            try
            {
                SuperMap.Desktop.UI.ComboBoxItem cmbItem;
                foreach (var tempItem in m_comboBoxLayer.Items)
                {
                    cmbItem = tempItem as SuperMap.Desktop.UI.ComboBoxItem;
                    // Same first-match-by-old-caption rule as the 3D handler.
                    if (cmbItem != null && cmbItem.Name.Equals(e.OldCaption))
                    {
                        cmbItem.Name = e.NewCaption;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 移除网络图层
        /// </summary>
        void m_netForm_NetLayerRemoved(object sender, NetForm.NetLayerEventArgs e)
        {
            try
            {
                bool isDeletedSelectedItem = false;
                SuperMap.Desktop.UI.ComboBoxItem cmbItem;
                foreach (var tempItem in m_comboBoxLayer.Items)
                {
                    cmbItem = tempItem as SuperMap.Desktop.UI.ComboBoxItem;
                    // Items are found by reference equality between the stored NetLayer and the
                    // removed one.
                    if (cmbItem != null && (cmbItem.Data as NetLayer) == e.NetLayer)
                    {
                        if (tempItem == m_comboBoxLayer.SelectedItem)
                        {
                            isDeletedSelectedItem = true;
                        }
                        // Every path after this Remove breaks out, so the enumeration never
                        // continues over the changed list.
                        m_comboBoxLayer.Items.Remove(tempItem);

                        if (!isDeletedSelectedItem)
                        {
                            break;
                        }
                        else
                        {
                            if (m_comboBoxLayer.Items.Count > 0)
                            {
                                m_comboBoxLayer.SelectedIndex = 0;
                            }
                            else
                            {
                                // With no items left the panel is cleared and the form's active 2D
                                // layer is reset, in that order.
                                this.UpdateControl(null);
                                this.m_netForm.ActiveNetLayer = null;

                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新网络分析参数面板
        /// </summary>
        void m_comboBoxLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Selection changes while no form is bound do nothing, including the ones caused
                // by clearing the list.
                if (m_comboBoxLayer.SelectedItem != null && this.m_netForm != null)
                {
                    SuperMap.Desktop.UI.ComboBoxItem comItem = m_comboBoxLayer.SelectedItem as SuperMap.Desktop.UI.ComboBoxItem;

                    if (comItem != null)
                    {
                        // The Data type decides the branch: the grid is loaded from the layer's
                        // environment first, then the layer becomes the form's active one.
                        if (comItem.Data is NetLayer)
                        {
                            NetLayer netLayer = comItem.Data as NetLayer;

                            if (netLayer != null)
                            {
                                UpdatePropertyGrid(netLayer.NetEnvironment);
                                m_netForm.ActiveNetLayer = netLayer;
                            }
                        }
                        else if (comItem.Data is NetLayer3D)
                        {
                            NetLayer3D netLayer3D = comItem.Data as NetLayer3D;

                            if (netLayer3D != null)
                            {
                                UpdatePropertyGrid(netLayer3D.NetEnvironment);
                                m_netForm.ActiveNetLayer3D = netLayer3D;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 实例化样式设置
        /// </summary>
        private void m_toolStripButtonStyle_Click(object sender, EventArgs e)
        {
            // The active 2D layer takes precedence; the 3D style dialog opens only when there is
            // no active 2D layer.
            if (this.m_netForm != null)
            {
                if (m_netForm.ActiveNetLayer != null)
                {
                    _FormNetStyleSetting formNetStyleSetting = new _FormNetStyleSetting();

                    formNetStyleSetting.Manager = m_netForm.ActiveNetLayer.InstanceStyleManager;
                    formNetStyleSetting.ShowDialog();
                }
                else if (m_netForm.ActiveNetLayer3D != null)
                {
                    _FormNetStyle3DSetting formNetStyleSetting = new _FormNetStyle3DSetting();

                    formNetStyleSetting.Manager = m_netForm.ActiveNetLayer3D.InstanceStyleManager;
                    formNetStyleSetting.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 点值设置
        /// </summary>
        private void m_toolStripButtonRule_Click(object sender, EventArgs e)
        {
            // The function run is recorded before checking the selection, so it is recorded even
            // when no dialog follows.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.NetworkPointSetting);
            _FormRuleSetting form = new _FormRuleSetting();
            // Uses the combo box selection rather than the form's active layer to pick the
            // environment.
            SuperMap.Desktop.UI.ComboBoxItem comItem = this.m_comboBoxLayer.SelectedItem as SuperMap.Desktop.UI.ComboBoxItem;
            if (comItem != null)
            {
                NetLayer netLayer = comItem.Data as NetLayer;
                if (netLayer != null)
                {
                    form.Netvironment = netLayer.NetEnvironment;
                    form.ShowDialog();
                    // The grid is refreshed whatever the dialog returned, since the dialog edits
                    // the same environment object the grid wraps.
                    this.m_propertyGrid.Refresh();
                }
                else
                {
                    NetLayer3D netLayer3D = comItem.Data as NetLayer3D;
                    if (netLayer3D != null)
                    {
                        form.Netvironment = netLayer3D.NetEnvironment;
                        form.ShowDialog();
                        this.m_propertyGrid.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// 障碍点障碍边设置
        /// </summary>
        private void m_toolStripButtonBarriers_Click(object sender, EventArgs e)
        {
            // Opens the barrier dialog for the form's active 2D layer with every barrier kind
            // enabled; the button itself is hidden by the designer.
            _FormManageBarrier formManageBarrier = new _FormManageBarrier();
            formManageBarrier.NetLayer = m_netForm.ActiveNetLayer;
            formManageBarrier.BarrierSetting = BarrierSetting.All;

            formManageBarrier.ShowDialog();
        }

        /// <summary>
        /// 管线建立
        /// </summary>
        void m_toolStripButtonPipeBuild_Click(object sender, EventArgs e)
        {
            // The pipe dialog opens even without an active 3D layer, then receiving a null
            // environment.
            NetEnvironment3D innetenvironment3D = null;

            if (m_netForm != null && m_netForm.ActiveNetLayer3D != null)
            {
                innetenvironment3D = m_netForm.ActiveNetLayer3D.NetEnvironment;
            }

            _FormPipeBuild form = new _FormPipeBuild(innetenvironment3D);
            form.ShowDialog();
        }

        /// <summary>
        /// 管线参数设置
        /// </summary>
        void m_toolStripButtonPipeLayerSetting_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the bound form has an active 3D layer.
            if (this.m_netForm.ActiveNetLayer3D != null)
            {
                _FormPipeLayerSetting form = null;
                PipeLayerInfo pipeLayerInfo = this.m_netForm.ActiveNetLayer3D.PipeLayerInfo;

                // When pipe layer info or either of its node and edge layers is missing, the user
                // is asked to reload; on Cancel no dialog is shown.
                if (pipeLayerInfo == null || pipeLayerInfo.NodeLayer == null || pipeLayerInfo.EdgeLayer == null)
                {
                    if (System.Windows.Forms.MessageBox.Show(NetworkAnalystResources.String_Message_PipeLayerReload,
                        UI.CommonToolkit.GetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                    {
                        // The reload runs before the dialog is built, so the dialog reads the
                        // reloaded pipe layers from the active layer.
                        this.m_netForm.ActiveNetLayer3D.ReloadPipeLayer();
                        pipeLayerInfo = this.m_netForm.ActiveNetLayer3D.PipeLayerInfo;
                        form = new _FormPipeLayerSetting(this.m_netForm.ActiveNetLayer3D);
                    }
                }
                else
                {
                    form = new _FormPipeLayerSetting(this.m_netForm.ActiveNetLayer3D);
                }


                if (form != null)
                {
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Loop checking needs a direction field on the active 2D layer; an empty or whitespace
        /// field gives a message in the output instead of the dialog, and any exception while
        /// reading it or opening the dialog is logged.
        /// </summary>
        private void m_toolStripButtonCheckLoops_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(this.m_netForm.ActiveNetLayer.NetEnvironment.DirectionField))
                {
                    Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_Message_CheckLoopsError);
                }
                else
                {
                    _FormCheckLoops formCheckLoops = new _FormCheckLoops(this.NetForm.ActiveNetLayer);

                    formCheckLoops.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Opens the net model dialog for the active 2D layer; exceptions go to the output as stack
        /// traces.
        /// </summary>
        private void m_toolStripButtonNetModel_Click(object sender, EventArgs e)
        {
            try
            {
                FormCreateNetModel formCreateNetModel = new FormCreateNetModel(this.NetForm.ActiveNetLayer);
                formCreateNetModel.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// Opens the turn-table setting dialog for the bound form and always refreshes the grid
        /// afterwards.
        /// </summary>
        private void m_toolStripButtonTurnDataset_Click(object sender, EventArgs e)
        {
            if (this.m_netForm != null)
            {
                FormSetTurnTable formSetTurnTable = new FormSetTurnTable(this.m_netForm);
                formSetTurnTable.ShowDialog();
                this.m_propertyGrid.Refresh();
            }
        }

        /// <summary>
        /// Opens a modeless node-weight window owned by the active window; the form's running flag
        /// allows one such window at a time, and while it stays true further clicks do nothing.
        /// </summary>
        private void m_menuItemUpdateNodeWeight_Click(object sender, EventArgs e)
        {
            if (m_netForm != null)
            {
                if (!m_netForm.UpdateNodeWeightRuning)
                {
                    FormUpdateNodeWeight form = new FormUpdateNodeWeight(m_netForm);
                    Form parentForm = Application.ActiveForm as Form;
                    // A minimized owner is restored first so the owned window is visible.
                    if (parentForm.WindowState == FormWindowState.Minimized)
                    {
                        parentForm.WindowState = FormWindowState.Normal;
                    }
                    form.SetParentForm(parentForm);
                    form.Show(parentForm);
                    // The flag is set only after the window is shown; this method never clears it.
                    m_netForm.UpdateNodeWeightRuning = true;
                }
            }
        }

        /// <summary>
        /// Same pattern as the node-weight item, with its own flag, so an edge and a node update
        /// window can be open together.
        /// </summary>
        private void m_menuItemUpdateEdgeWeight_Click(object sedner, EventArgs e)
        {
            if (m_netForm != null)
            {
                if (!m_netForm.UpdateEdgeWeightRuning)
                {
                    FormUpdateEdgeWeight form = new FormUpdateEdgeWeight(m_netForm);
                    Form parentForm = Application.ActiveForm as Form;
                    if (parentForm.WindowState == FormWindowState.Minimized)
                    {
                        parentForm.WindowState = FormWindowState.Normal;
                    }
                    form.SetParentForm(parentForm);
                    form.Show(parentForm);
                    m_netForm.UpdateEdgeWeightRuning = true;
                }
            }
        }

        /// <summary>
        /// Overwrites the designer's placeholder texts such as CreateTurnTable; the pipe build
        /// item's text is assigned twice, and the later assignment is the one that stays.
        /// </summary>
        private void InitializeResources()
        {
            this.m_toolStripButtonStyle.Text = NetworkAnalystResources.String_FormNetStyleSetting_Title;
            this.m_toolStripButtonBarriers.Text = NetworkAnalystResources.String_ToolStripButton_Barriers;
            this.m_toolStripButtonRule.Text = NetworkAnalystResources.String_ToolStripButton_Rule;
            this.m_toolStripButtonPipeBuild.Text = NetworkAnalystResources.String_BuildFacility;
            
            this.m_toolStripDropDownTurnDataset.ToolTipText = NetworkAnalystResources.String_ToolStripButton_TurnDataset;
            this.m_toolStripDropDownTurnDataset.Text = NetworkAnalystResources.String_ToolStripButton_TurnDataset;
            this.m_dropDownButtonWeight.ToolTipText = NetworkAnalystResources.String_ToolStripButton_Weight;
            this.m_dropDownButtonWeight.Text = NetworkAnalystResources.String_ToolStripButton_Weight;
            this.CreateTurnTableToolStripMenuItem.Text = NetworkAnalystResources.String_CreateTurnDataset;
            this.SetTurnTableToolStripMenuItem.Text = NetworkAnalystResources.String_SetTurnDataset;
            this.m_menuItemUpdateEdgeWeight.Text = NetworkAnalystResources.String_UpdateEdgeWeight;
            this.m_menuItemUpdateNodeWeight.Text = NetworkAnalystResources.String_NodeWeightUpdate;
            this.m_toolStripButtonCheckLoops.Text = NetworkAnalystResources.String_CheckLoops;

            m_toolStripButtonStyle.Image = Resources.Image_ToolButton_Setting;
            m_toolStripButtonRule.Image = NetworkAnalystResources.Image_RuleSetting;
            m_toolStripDropDownTurnDataset.Image = NetworkAnalystResources.Image_TurnTableSetting;
            m_dropDownButtonWeight.Image = NetworkAnalystResources.Image_Weight;
            m_toolStripButtonCheckLoops.Image = NetworkAnalystResources.Image_CheckLoops;

            this.m_twoDimensionDirectionField.Text = NetworkAnalystResources.String_BuildFacility;
            this.m_threeDimensionDirectionField.Text = NetworkAnalystResources.String_ThreeDemensionBuildFacility;
            this.m_toolStripDropDownButton.Image = NetworkAnalystResources.Image_DirectionSetting;
            this.m_toolStripDropDownButton.Text = NetworkAnalystResources.String_BuildFacility_BuildDirection;

            this.m_toolStripDropDownButtonPipe.Image = NetworkAnalystResources.Image_PipeSetting;
            this.m_toolStripDropDownButtonPipe.Text = NetworkAnalystResources.String_ToolStripDownButton_PipeSetting;
            this.m_toolStripButtonPipeBuild.Text = NetworkAnalystResources.String_ToolStripButton_PipeBuild;
            this.m_toolStripButtonPipeLayerSetting.Text = NetworkAnalystResources.String_ToolStripButton_PipeLayerSetting;
            this.m_toolStripButtonNetModel.Text = NetworkAnalystResources.String_CreateNetModelFile;
            this.m_toolStripButtonNetModel.Image = NetworkAnalystResources.Image_CreateNetModel;
        }

        /// <summary>
        /// 更新面板
        /// </summary>
        /// <param name="settingForm">当前的文档窗口</param>
        private void UpdateControl(object settingForm)
        {
            // A non-null argument that is not a NetForm becomes null through the cast, and
            // UpdateComboBoxLayer then comes back here with null.
            if (settingForm != null)
            {
                this.UpdateComboBoxLayer(settingForm as NetForm);
            }
            else
            {
                // The null path only clears and never recurses, so the mutual calls with
                // UpdateComboBoxLayer are at most two levels deep.
                m_comboBoxLayer.Items.Clear();
                m_propertyGrid.SelectedObject = null;
            }

            // Runs on every path, after the combo box has reached its final state.
            this.UpdateToolStripButtons();
        }

        /// <summary>
        /// 更新图层下拉框
        /// </summary>
        private void UpdateComboBoxLayer(NetForm netForm)
        {
            if (netForm != null)
            {
                // The window type decides the list: map windows list NetLayers and scene windows
                // list NetLayer3Ds, and any other window clears the panel.
                if (netForm.Form is IFormMap)
                {
                    this.m_comboBoxLayer.Items.Clear();
                    foreach (NetLayer netLayer in netForm.NetLayers)
                    {
                        // Net layers whose Layer is null are left out of the list.
                        if (netLayer.Layer != null)
                        {
                            this.m_comboBoxLayer.Items.Add(new SuperMap.Desktop.UI.ComboBoxItem(netLayer, netLayer.LayerName));
                        }
                    }

                    if (this.m_comboBoxLayer.Items.Count > 0)
                    {
                        // Setting Text on the drop-down list selects the item with that name, so
                        // the form's active layer stays selected; example: layers A and B with B
                        // active selects B, and with no active layer A is selected.
                        if (netForm.ActiveNetLayer != null && netForm.ActiveNetLayer.Layer != null)
                        {
                            this.m_comboBoxLayer.Text = netForm.ActiveNetLayer.Layer.Name;
                        }
                        else
                        {
                            this.m_comboBoxLayer.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        // An empty list clears the panel and disables the buttons.
                        this.UpdateControl(null);
                    }
                }
                else if (netForm.Form is IFormScene)
                {
                    this.m_comboBoxLayer.Items.Clear();
                    foreach (NetLayer3D netlayer3D in netForm.NetLayer3Ds)
                    {
                        if (netlayer3D.Layer != null)
                        {
                            this.m_comboBoxLayer.Items.Add(new SuperMap.Desktop.UI.ComboBoxItem(netlayer3D, netlayer3D.LayerName));
                        }
                    }

                    if (this.m_comboBoxLayer.Items.Count > 0)
                    {
                        // Same selection rule as the map branch, using the active 3D layer.
                        if (netForm.ActiveNetLayer3D != null && netForm.ActiveNetLayer3D.Layer != null)
                        {
                            this.m_comboBoxLayer.Text = netForm.ActiveNetLayer3D.Layer.Name;
                        }
                        else
                        {
                            this.m_comboBoxLayer.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        this.UpdateControl(null);
                    }
                }
                else
                {
                    this.UpdateControl(null);
                }
            }
            else
            {
                this.UpdateControl(null);
            }
        }

        /// <summary>
        /// 更新工具条
        /// </summary>
        private void UpdateToolStripButtons()
        {
            // Reads the active window's NetForm directly instead of m_netForm, so the enabled
            // states follow the window that currently has focus.
            NetForm netForm = null;
            if (Application.ActiveForm != null)
            {
                netForm = NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];
            }

            // Enabled states of the 2D tools depend only on whether the combo box has a selection.
            bool isCmbSelectNonEmpty = (m_comboBoxLayer.SelectedItem == null) ? false : true;

            // With an active 3D layer the set is fixed: rule, style and pipe layer settings
            // enabled; barriers, weights, turn-table setting, loop check and net model disabled.
            // The direction, pipe and turn-table drop-down buttons and the create-turn-table item
            // are never changed here.
            if (netForm != null && netForm.ActiveNetLayer3D != null)
            {
                m_toolStripButtonRule.Enabled = true;
                m_toolStripButtonBarriers.Enabled = false;
                m_toolStripButtonStyle.Enabled = true;
                m_dropDownButtonWeight.Enabled = false;

                SetTurnTableToolStripMenuItem.Enabled = false;
                m_toolStripButtonCheckLoops.Enabled = false;

                m_toolStripButtonPipeLayerSetting.Enabled = true;
                m_toolStripButtonNetModel.Enabled = false;
            }
            else
            {
                m_toolStripButtonRule.Enabled = isCmbSelectNonEmpty;
                m_toolStripButtonBarriers.Enabled = isCmbSelectNonEmpty;
                m_toolStripButtonStyle.Enabled = isCmbSelectNonEmpty;
                m_dropDownButtonWeight.Enabled = isCmbSelectNonEmpty;

                SetTurnTableToolStripMenuItem.Enabled = isCmbSelectNonEmpty;
                m_toolStripButtonCheckLoops.Enabled = isCmbSelectNonEmpty;

                // Pipe layer settings apply only to 3D layers, so they stay disabled on this path.
                m_toolStripButtonPipeLayerSetting.Enabled = false;
                m_toolStripButtonNetModel.Enabled = isCmbSelectNonEmpty;
            }
        }

        /// <summary>
        /// 更新propertygrid
        /// </summary>
        private void UpdatePropertyGrid(INetworkAnalystSetting environment)
        {
            if (environment != null)
            {
                // The grid shows a wrapper rather than the environment itself; an environment of
                // neither known type leaves it null and clears the grid.
                CustomAnalystSetting customAnalystSetting = null;
                if (environment is NetEnvironment)
                {
                    customAnalystSetting = new CustomNetEnvironment(environment as NetEnvironment);
                    // SortNames lists the property names in display order; the 3D wrapper gets the
                    // same list.
                    customAnalystSetting.SortNames = new string[]{"DatasetNetWorkName",
                        "FTWeightField",
                        "TFWeightField",
                        "NodeIDField",
                        "EdgeIDField",
                        "FNodeIDField",
                        "TNodeIDField",
                        "Tolerance",
                        "EdgeFilter",
                        "TargetDatasource"};
                }
                else if (environment is NetEnvironment3D)
                {
                    customAnalystSetting = new CustomNetEnvironment3D(environment as NetEnvironment3D);
                    customAnalystSetting.SortNames = new string[]{"DatasetNetWorkName",
                        "FTWeightField",
                        "TFWeightField",
                        "NodeIDField",
                        "EdgeIDField",
                        "FNodeIDField",
                        "TNodeIDField",
                        "Tolerance",
                        "EdgeFilter",
                        "TargetDatasource"};
                }

                m_propertyGrid.SelectedObject = customAnalystSetting;
            }
            else
            {
                m_propertyGrid.SelectedObject = null;
            }
        }

        /// <summary>
        /// Opens the turn-table creation dialog for the bound form; the grid is not refreshed
        /// afterwards.
        /// </summary>
        private void CreateTurnTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormCreateTurnTable formCreateTurnTable = new FormCreateTurnTable(this.m_netForm);

            formCreateTurnTable.ShowDialog();
        }

        /// <summary>
        /// Unlike the creation item, the grid is refreshed here, and only when the dialog returns
        /// OK.
        /// </summary>
        private void SetTurnTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormSetTurnTable form = new FormSetTurnTable(this.m_netForm);
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.m_propertyGrid.Refresh();
            }
        }

    }
}
