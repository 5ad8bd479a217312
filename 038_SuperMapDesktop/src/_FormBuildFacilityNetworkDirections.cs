/*
 * Collects facility nodes for a network dataset and then writes direction and, optionally,
 * hierarchy values into that network through NetworkBuilder. The user picks a datasource, a
 * network dataset and its ID fields, then imports nodes either by matching points to the node
 * dataset or by matching values of a relate field. The imported nodes land in m_nodeInfos, and
 * each grid row's Tag holds the same FacilityNodeInfo object, so edits in the node-type combo
 * cells change the list directly. On OK, DoBuild runs inside a progress form, splits the nodes
 * into source and sink IDs, and calls the builder. OnLoad first sets parameters and control values
 * and registers the event handlers last, so filling the controls at load time does not run the
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// A modal dialog that closes itself with DialogResult.OK only when the last build step it ran
    /// returns true; when that step fails, the dialog stays open so the settings can be changed.
    /// </summary>
    public class _FormBuildFacilityNetworkDirections : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Tag placed on the marker geometry in the map's tracking layer. RemoveViewPoint deletes
        /// every geometry that carries this tag, so AddViewPoint and RemoveViewPoint must keep
        /// using the same constant.
        /// </summary>
        private const string viewTag = "tag_viewFacilityPoint";
        
        /// <summary>
        /// InitializeComponent must run before InitializeDataGridView, because the columns are
        /// added to the m_dataGridView instance that InitializeComponent creates.
        /// </summary>
        public _FormBuildFacilityNetworkDirections()
        {
            InitializeComponent();
            this.InitializeDataGridView();
            this.m_sourceIDs = new List<int>();
            this.m_sinkIDs = new List<int>();
            // The field-name caches start as empty strings because InitializeParameters compares
            // them with string.Empty to decide when to fall back to the built-in names such as
            // SmNodeID.
            this.m_nodeTypeField = string.Empty;
            this.m_hierarchyField = string.Empty;
            this.m_nodeIDField = string.Empty;
            this.m_edgeIDField = string.Empty;
            this.m_fromNodeField = string.Empty;
            this.m_toNodeField = string.Empty;
            this.m_directionField = string.Empty;
            // Both registration flags start false. RegisterEvents attaches its handlers only once,
            // and the double-click flag tracks whether the grid's DoubleClick handler is currently
            // attached.
            this.m_isRegisterEvents = false;
            this.m_isRegisterDataGridViewDoubleClick = false;
            // Left null so that DoBuild creates a fresh setting when InitializeParameters found no
            // active network layer to copy one from.
            this.m_facilityAnalystSetting = null;
            this.m_nodeInfos = new List<FacilityNodeInfo>();
            // Limits the dataset combo to network datasets, so m_sourceDataset always has a
            // ChildDataset to read node fields and node records from.
            this.m_comboBoxSourceDataset.DatasetTypes = new DatasetType[] { DatasetType.Network };
        }
        
        #region 私有成员变量

        /// <summary>
        /// 数据集所属数据源
        /// </summary>
        private Datasource m_sourceDatasource;

        /// <summary>
        /// 网络分析数据集
        /// </summary>
        private DatasetVector m_sourceDataset;

        /// <summary>
        /// 设施点信息
        /// </summary>
        private List<FacilityNodeInfo> m_nodeInfos;

        /// <summary>
        /// 资源点集合
        /// </summary>
        private List<int> m_sourceIDs;

        /// <summary>
        /// 焦点集合
        /// </summary>
        private List<int> m_sinkIDs;

        /// <summary>
        /// 设施点标识
        /// </summary>
        private string m_nodeIDField;

        /// <summary>
        /// 弧段标识
        /// </summary>
        private string m_edgeIDField;

        /// <summary>
        /// 弧段起始点标识
        /// </summary>
        private string m_fromNodeField;

        /// <summary>
        /// 弧段终止点标识
        /// </summary>
        private string m_toNodeField;

        /// <summary>
        /// 设施点类型
        /// </summary>
        private string m_nodeTypeField;

        /// <summary>
        /// 层次
        /// </summary>
        private string m_hierarchyField;

        /// <summary>
        /// 方向
        /// </summary>
        private string m_directionField;

        /// <summary>
        /// 是否为环路
        /// </summary>
        private bool m_isLoopValid;

        /// <summary>
        /// 关联字段
        /// </summary>
        private string m_relateField;

        /// <summary>
        /// 节点类型字段
        /// </summary>
        private string m_relateNodeTypeField;

        /// <summary>
        ///　关联记录集
        /// </summary>
        private Recordset m_relateRecordset;

        /// <summary>
        /// 是否使用字段构建设施点
        /// </summary>
        private bool m_isSetRelateField;

        /// <summary>
        ///　应用设置
        /// </summary>
        private FacilityAnalystSetting m_facilityAnalystSetting;

        /// <summary>
        /// 是否已注册 DataGridView 双击事件
        /// </summary>
        private bool m_isRegisterDataGridViewDoubleClick;

        /// <summary>
        /// The Name values given to these columns in InitializeDataGridView are later used as
        /// string keys in row.Cells[...] and in CurrentCellChanged. Renaming a column means
        /// updating each of those lookups.
        /// </summary>
        private DataGridViewTextBoxColumn m_serialColumn;
        private DataGridViewTextBoxColumn m_nodeIDColumn;
        private DataGridViewTextBoxColumn m_xColumn;
        private DataGridViewTextBoxColumn m_yColumn;
        private DataGridViewComboBoxColumn m_nodeTypeColumn;

        /// <summary>
        /// Set once RegisterEvents has attached the handlers, so a second call adds no duplicate
        /// subscriptions.
        /// </summary>
        private bool m_isRegisterEvents;

        /// <summary>
        /// 资源点符号
        /// </summary>
        private GeoStyle m_pointStyle;

        /// <summary>
        /// 进度条窗口
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;
        #endregion

        #region 属性

        /// <summary>
        /// 资源点符号
        /// </summary>
        internal GeoStyle PointStyle
        {
            // Created on first use and then reused, so every marker that ViewPointOnMap draws gets
            // the same style instance.
            get
            {
                if (m_pointStyle == null)
                {
                    m_pointStyle = new GeoStyle();
                    // A 6 by 6 marker with a red line colour marks the selected facility node on
                    // the map.
                    m_pointStyle.MarkerSize = new SuperMap.Data.Size2D(6, 6);
                    m_pointStyle.LineColor = System.Drawing.Color.Red;
                }
                return m_pointStyle;
            }            
        }

        /// <summary>
        /// 当前网络图层
        /// </summary>
        internal NetLayer ActiveNetLayer
        {
            // Looked up afresh on each access from the application's active form through the
            // network analyst's form table. It returns null when no form is active or the form has
            // no network form, and callers test for null each time.
            get
            {
                NetLayer netLayer = null;

                IForm iForm = SuperMap.Desktop.Application.ActiveForm;
                if (iForm != null)
                {
                    // Indexing by the active form gives the network analysis wrapper for that map
                    // window, or null when that window is not a network analysis window.
                    NetForm netForm = NetworkAnalyst.NetworkAnalystManager.NetForms[iForm];
                    if (netForm != null)
                    {
                        netLayer = netForm.ActiveNetLayer;
                    }
                }

                return netLayer;
            }
        }

        /// <summary>
        /// 方向字段
        /// </summary>
        internal string DirectionField
        {
            // Holds the last direction field name that the text box accepted without error, not
            // necessarily the text now shown.
            get { return m_directionField; }
        }

        /// <summary>
        /// 网络数据集
        /// </summary>
        internal DatasetVector NetDataset
        {
            // The dataset currently chosen in the dataset combo; null when the combo has no
            // network dataset selected.
            get { return m_sourceDataset; }
        } 
        #endregion

        #region 重写方法
        /// <summary>
        /// Releases the designer container's components before the base form disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer-created controls. Their texts here are placeholders that InitializeResources
        /// replaces with localized strings in OnLoad.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStrip;
        private System.Windows.Forms.DataGridView m_dataGridView;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonImport;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxNetParameter;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonExport;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonReSelect;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRemove;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonUniformSet;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelNodeIDField;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxNodeIDField;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxBuildDirection;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxHierarchyField;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxDirectionField;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxNodeTypeField;
        private SuperMap.Desktop.UI.UILabel m_labelHierarchyField;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxBuildGrade;
        private SuperMap.Desktop.UI.UILabel m_labelDirection;
        private SuperMap.Desktop.UI.UILabel m_labelNodeTypeField;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxBuildGrade;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsLoopValid;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxBuildDirection;
        private SuperMap.Desktop.UI.UILabel m_labelEdgeIDField;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxEdgeIDField;
        private SuperMap.Desktop.UI.UILabel m_labelToNodeField;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxToNodeField;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFromNodeField;
        private SuperMap.Desktop.UI.UILabel m_labelFromNodeField;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxUsingCreatingDirectionField;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxGradeDirectionField;
        private SuperMap.Desktop.UI.UILabel m_labelGradeDirectionField;

        /// <summary>
        /// Only builds and lays out the controls and wires no events; RegisterEvents attaches the
        /// handlers. AcceptButton is the OK button, so pressing Enter raises its Click, and Cancel
        /// sets DialogResult.Cancel itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormBuildFacilityNetworkDirections));
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonImport = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonReSelect = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonUniformSet = new System.Windows.Forms.ToolStripButton();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_groupBoxNetParameter = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelToNodeField = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxToNodeField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxFromNodeField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelFromNodeField = new SuperMap.Desktop.UI.UILabel();
            this.m_labelEdgeIDField = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxEdgeIDField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelNodeIDField = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxNodeIDField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxBuildDirection = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxDirectionField = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_textBoxNodeTypeField = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_labelDirection = new SuperMap.Desktop.UI.UILabel();
            this.m_labelNodeTypeField = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxHierarchyField = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_labelHierarchyField = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxBuildGrade = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxBuildGrade = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxUsingCreatingDirectionField = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxIsLoopValid = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxGradeDirectionField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelGradeDirectionField = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxBuildDirection = new SuperMap.Desktop.UI.UICheckBox();
            this.m_toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.m_groupBoxNetParameter.SuspendLayout();
            this.m_groupBoxBuildDirection.SuspendLayout();
            this.m_groupBoxBuildGrade.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonImport,
            this.m_toolStripButtonExport,
            this.m_toolStripSeparator1,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonReSelect,
            this.m_toolStripSeparator2,
            this.m_toolStripButtonRemove,
            this.m_toolStripSeparator3,
            this.m_toolStripButtonUniformSet});
            this.m_toolStrip.Location = new System.Drawing.Point(265, 9);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(378, 31);
            this.m_toolStrip.TabIndex = 6;
            this.m_toolStrip.Text = "uiToolStrip1";
            // 
            // m_toolStripButtonImport
            // 
            this.m_toolStripButtonImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonImport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonImport.Image")));
            this.m_toolStripButtonImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonImport.Name = "m_toolStripButtonImport";
            this.m_toolStripButtonImport.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonImport.Text = "toolStripButton1";
            // 
            // m_toolStripButtonExport
            // 
            this.m_toolStripButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonExport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonExport.Image")));
            this.m_toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonExport.Name = "m_toolStripButtonExport";
            this.m_toolStripButtonExport.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonExport.Text = "toolStripButton1";
            // 
            // m_toolStripSeparator1
            // 
            this.m_toolStripSeparator1.Name = "m_toolStripSeparator1";
            this.m_toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectAll.Text = "toolStripButton1";
            // 
            // m_toolStripButtonReSelect
            // 
            this.m_toolStripButtonReSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonReSelect.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonReSelect.Image")));
            this.m_toolStripButtonReSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonReSelect.Name = "m_toolStripButtonReSelect";
            this.m_toolStripButtonReSelect.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonReSelect.Text = "toolStripButton1";
            // 
            // m_toolStripSeparator2
            // 
            this.m_toolStripSeparator2.Name = "m_toolStripSeparator2";
            this.m_toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonRemove
            // 
            this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRemove.Image")));
            this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
            this.m_toolStripButtonRemove.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonRemove.Text = "toolStripButton1";
            // 
            // m_toolStripSeparator3
            // 
            this.m_toolStripSeparator3.Name = "m_toolStripSeparator3";
            this.m_toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonUniformSet
            // 
            this.m_toolStripButtonUniformSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonUniformSet.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonUniformSet.Image")));
            this.m_toolStripButtonUniformSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonUniformSet.Name = "m_toolStripButtonUniformSet";
            this.m_toolStripButtonUniformSet.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonUniformSet.Text = "toolStripButton1";
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Location = new System.Drawing.Point(265, 43);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new System.Drawing.Size(378, 362);
            this.m_dataGridView.TabIndex = 7;
            // 
            // m_groupBoxNetParameter
            // 
            this.m_groupBoxNetParameter.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxNetParameter.Controls.Add(this.m_labelToNodeField);
            this.m_groupBoxNetParameter.Controls.Add(this.m_comboBoxToNodeField);
            this.m_groupBoxNetParameter.Controls.Add(this.m_comboBoxFromNodeField);
            this.m_groupBoxNetParameter.Controls.Add(this.m_labelFromNodeField);
            this.m_groupBoxNetParameter.Controls.Add(this.m_labelEdgeIDField);
            this.m_groupBoxNetParameter.Controls.Add(this.m_comboBoxEdgeIDField);
            this.m_groupBoxNetParameter.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxNetParameter.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxNetParameter.Controls.Add(this.m_labelNodeIDField);
            this.m_groupBoxNetParameter.Controls.Add(this.m_comboBoxNodeIDField);
            this.m_groupBoxNetParameter.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxNetParameter.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxNetParameter.Location = new System.Drawing.Point(9, 12);
            this.m_groupBoxNetParameter.Name = "m_groupBoxNetParameter";
            this.m_groupBoxNetParameter.Size = new System.Drawing.Size(250, 185);
            this.m_groupBoxNetParameter.TabIndex = 1;
            this.m_groupBoxNetParameter.TabStop = false;
            this.m_groupBoxNetParameter.Text = "NetParameter";
            // 
            // m_labelToNodeField
            // 
            this.m_labelToNodeField.AutoSize = true;
            this.m_labelToNodeField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelToNodeField.Location = new System.Drawing.Point(6, 159);
            this.m_labelToNodeField.Name = "m_labelToNodeField";
            this.m_labelToNodeField.Size = new System.Drawing.Size(71, 12);
            this.m_labelToNodeField.TabIndex = 13;
            this.m_labelToNodeField.Text = "ToNodeField";
            // 
            // m_comboBoxToNodeField
            // 
            this.m_comboBoxToNodeField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxToNodeField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxToNodeField.FormattingEnabled = true;
            this.m_comboBoxToNodeField.Location = new System.Drawing.Point(119, 156);
            this.m_comboBoxToNodeField.Name = "m_comboBoxToNodeField";
            this.m_comboBoxToNodeField.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxToNodeField.TabIndex = 12;
            // 
            // m_comboBoxFromNodeField
            // 
            this.m_comboBoxFromNodeField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFromNodeField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFromNodeField.FormattingEnabled = true;
            this.m_comboBoxFromNodeField.Location = new System.Drawing.Point(119, 130);
            this.m_comboBoxFromNodeField.Name = "m_comboBoxFromNodeField";
            this.m_comboBoxFromNodeField.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxFromNodeField.TabIndex = 11;
            // 
            // m_labelFromNodeField
            // 
            this.m_labelFromNodeField.AutoSize = true;
            this.m_labelFromNodeField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFromNodeField.Location = new System.Drawing.Point(6, 133);
            this.m_labelFromNodeField.Name = "m_labelFromNodeField";
            this.m_labelFromNodeField.Size = new System.Drawing.Size(89, 12);
            this.m_labelFromNodeField.TabIndex = 10;
            this.m_labelFromNodeField.Text = "FromNodeField:";
            // 
            // m_labelEdgeIDField
            // 
            this.m_labelEdgeIDField.AutoSize = true;
            this.m_labelEdgeIDField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEdgeIDField.Location = new System.Drawing.Point(6, 107);
            this.m_labelEdgeIDField.Name = "m_labelEdgeIDField";
            this.m_labelEdgeIDField.Size = new System.Drawing.Size(77, 12);
            this.m_labelEdgeIDField.TabIndex = 7;
            this.m_labelEdgeIDField.Text = "EdgeIDField:";
            // 
            // m_comboBoxEdgeIDField
            // 
            this.m_comboBoxEdgeIDField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxEdgeIDField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEdgeIDField.FormattingEnabled = true;
            this.m_comboBoxEdgeIDField.Location = new System.Drawing.Point(119, 104);
            this.m_comboBoxEdgeIDField.Name = "m_comboBoxEdgeIDField";
            this.m_comboBoxEdgeIDField.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxEdgeIDField.TabIndex = 6;
            // 
            // m_labelSourceDataset
            // 
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(6, 51);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSourceDataset.TabIndex = 5;
            this.m_labelSourceDataset.Text = "Dataset:";
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(119, 48);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(121, 22);
            this.m_comboBoxSourceDataset.TabIndex = 2;
            // 
            // m_labelNodeIDField
            // 
            this.m_labelNodeIDField.AutoSize = true;
            this.m_labelNodeIDField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNodeIDField.Location = new System.Drawing.Point(6, 79);
            this.m_labelNodeIDField.Name = "m_labelNodeIDField";
            this.m_labelNodeIDField.Size = new System.Drawing.Size(77, 12);
            this.m_labelNodeIDField.TabIndex = 3;
            this.m_labelNodeIDField.Text = "NodeIDField:";
            // 
            // m_comboBoxNodeIDField
            // 
            this.m_comboBoxNodeIDField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxNodeIDField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxNodeIDField.FormattingEnabled = true;
            this.m_comboBoxNodeIDField.Location = new System.Drawing.Point(119, 76);
            this.m_comboBoxNodeIDField.Name = "m_comboBoxNodeIDField";
            this.m_comboBoxNodeIDField.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxNodeIDField.TabIndex = 3;
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.IncludeReadOnly = false;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(119, 20);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(121, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSourceDatasource.TabIndex = 0;
            this.m_labelSourceDatasource.Text = "Datasource:";
            // 
            // m_groupBoxBuildDirection
            // 
            this.m_groupBoxBuildDirection.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBuildDirection.Controls.Add(this.m_textBoxDirectionField);
            this.m_groupBoxBuildDirection.Controls.Add(this.m_textBoxNodeTypeField);
            this.m_groupBoxBuildDirection.Controls.Add(this.m_labelDirection);
            this.m_groupBoxBuildDirection.Controls.Add(this.m_labelNodeTypeField);
            this.m_groupBoxBuildDirection.Location = new System.Drawing.Point(9, 203);
            this.m_groupBoxBuildDirection.Name = "m_groupBoxBuildDirection";
            this.m_groupBoxBuildDirection.Size = new System.Drawing.Size(250, 78);
            this.m_groupBoxBuildDirection.TabIndex = 3;
            this.m_groupBoxBuildDirection.TabStop = false;
            // 
            // m_textBoxDirectionField
            // 
            this.m_textBoxDirectionField.Location = new System.Drawing.Point(119, 47);
            this.m_textBoxDirectionField.Name = "m_textBoxDirectionField";
            this.m_textBoxDirectionField.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxDirectionField.TabIndex = 2;
            // 
            // m_textBoxNodeTypeField
            // 
            this.m_textBoxNodeTypeField.Location = new System.Drawing.Point(119, 20);
            this.m_textBoxNodeTypeField.Name = "m_textBoxNodeTypeField";
            this.m_textBoxNodeTypeField.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxNodeTypeField.TabIndex = 1;
            // 
            // m_labelDirection
            // 
            this.m_labelDirection.AutoSize = true;
            this.m_labelDirection.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDirection.Location = new System.Drawing.Point(6, 50);
            this.m_labelDirection.Name = "m_labelDirection";
            this.m_labelDirection.Size = new System.Drawing.Size(65, 12);
            this.m_labelDirection.TabIndex = 3;
            this.m_labelDirection.Text = "Direction:";
            // 
            // m_labelNodeTypeField
            // 
            this.m_labelNodeTypeField.AutoSize = true;
            this.m_labelNodeTypeField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNodeTypeField.Location = new System.Drawing.Point(6, 23);
            this.m_labelNodeTypeField.Name = "m_labelNodeTypeField";
            this.m_labelNodeTypeField.Size = new System.Drawing.Size(89, 12);
            this.m_labelNodeTypeField.TabIndex = 1;
            this.m_labelNodeTypeField.Text = "NodeTypeField:";
            // 
            // m_textBoxHierarchyField
            // 
            this.m_textBoxHierarchyField.Location = new System.Drawing.Point(119, 20);
            this.m_textBoxHierarchyField.Name = "m_textBoxHierarchyField";
            this.m_textBoxHierarchyField.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxHierarchyField.TabIndex = 2;
            // 
            // m_labelHierarchyField
            // 
            this.m_labelHierarchyField.AutoSize = true;
            this.m_labelHierarchyField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHierarchyField.Location = new System.Drawing.Point(6, 24);
            this.m_labelHierarchyField.Name = "m_labelHierarchyField";
            this.m_labelHierarchyField.Size = new System.Drawing.Size(95, 12);
            this.m_labelHierarchyField.TabIndex = 1;
            this.m_labelHierarchyField.Text = "HierarchyField:";
            // 
            // m_checkBoxBuildGrade
            // 
            this.m_checkBoxBuildGrade.AutoSize = true;
            this.m_checkBoxBuildGrade.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxBuildGrade.Location = new System.Drawing.Point(17, 287);
            this.m_checkBoxBuildGrade.Name = "m_checkBoxBuildGrade";
            this.m_checkBoxBuildGrade.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxBuildGrade.TabIndex = 4;
            this.m_checkBoxBuildGrade.Text = "BuildGrade";
            this.m_checkBoxBuildGrade.UseVisualStyleBackColor = false;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(569, 414);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 9;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(488, 414);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 8;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxBuildGrade
            // 
            this.m_groupBoxBuildGrade.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_groupBoxBuildGrade.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBuildGrade.Controls.Add(this.m_checkBoxUsingCreatingDirectionField);
            this.m_groupBoxBuildGrade.Controls.Add(this.m_checkBoxIsLoopValid);
            this.m_groupBoxBuildGrade.Controls.Add(this.m_labelHierarchyField);
            this.m_groupBoxBuildGrade.Controls.Add(this.m_textBoxHierarchyField);
            this.m_groupBoxBuildGrade.Controls.Add(this.m_comboBoxGradeDirectionField);
            this.m_groupBoxBuildGrade.Controls.Add(this.m_labelGradeDirectionField);
            this.m_groupBoxBuildGrade.Location = new System.Drawing.Point(9, 287);
            this.m_groupBoxBuildGrade.Name = "m_groupBoxBuildGrade";
            this.m_groupBoxBuildGrade.Size = new System.Drawing.Size(250, 118);
            this.m_groupBoxBuildGrade.TabIndex = 5;
            this.m_groupBoxBuildGrade.TabStop = false;
            // 
            // m_checkBoxUsingCreatingDirectionField
            // 
            this.m_checkBoxUsingCreatingDirectionField.AutoSize = true;
            this.m_checkBoxUsingCreatingDirectionField.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxUsingCreatingDirectionField.Checked = true;
            this.m_checkBoxUsingCreatingDirectionField.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxUsingCreatingDirectionField.Location = new System.Drawing.Point(6, 74);
            this.m_checkBoxUsingCreatingDirectionField.Name = "m_checkBoxUsingCreatingDirectionField";
            this.m_checkBoxUsingCreatingDirectionField.Size = new System.Drawing.Size(186, 16);
            this.m_checkBoxUsingCreatingDirectionField.TabIndex = 5;
            this.m_checkBoxUsingCreatingDirectionField.Text = "UsingCreatingDirectionField";
            this.m_checkBoxUsingCreatingDirectionField.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxIsLoopValid
            // 
            this.m_checkBoxIsLoopValid.AutoSize = true;
            this.m_checkBoxIsLoopValid.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsLoopValid.Location = new System.Drawing.Point(6, 96);
            this.m_checkBoxIsLoopValid.Name = "m_checkBoxIsLoopValid";
            this.m_checkBoxIsLoopValid.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxIsLoopValid.TabIndex = 6;
            this.m_checkBoxIsLoopValid.Text = "IsLoopValid";
            this.m_checkBoxIsLoopValid.UseVisualStyleBackColor = false;
            // 
            // m_comboBoxGradeDirectionField
            // 
            this.m_comboBoxGradeDirectionField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxGradeDirectionField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxGradeDirectionField.FormattingEnabled = true;
            this.m_comboBoxGradeDirectionField.Location = new System.Drawing.Point(119, 47);
            this.m_comboBoxGradeDirectionField.Name = "m_comboBoxGradeDirectionField";
            this.m_comboBoxGradeDirectionField.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxGradeDirectionField.TabIndex = 4;
            // 
            // m_labelGradeDirectionField
            // 
            this.m_labelGradeDirectionField.AutoSize = true;
            this.m_labelGradeDirectionField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGradeDirectionField.Location = new System.Drawing.Point(6, 51);
            this.m_labelGradeDirectionField.Name = "m_labelGradeDirectionField";
            this.m_labelGradeDirectionField.Size = new System.Drawing.Size(95, 12);
            this.m_labelGradeDirectionField.TabIndex = 3;
            this.m_labelGradeDirectionField.Text = "DirectionField:";
            this.m_labelGradeDirectionField.UseMnemonic = false;
            // 
            // m_checkBoxBuildDirection
            // 
            this.m_checkBoxBuildDirection.AutoSize = true;
            this.m_checkBoxBuildDirection.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxBuildDirection.Location = new System.Drawing.Point(17, 203);
            this.m_checkBoxBuildDirection.Name = "m_checkBoxBuildDirection";
            this.m_checkBoxBuildDirection.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxBuildDirection.TabIndex = 2;
            this.m_checkBoxBuildDirection.Text = "BuildDirection";
            this.m_checkBoxBuildDirection.UseVisualStyleBackColor = false;
            // 
            // _FormBuildFacilityNetworkDirections
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(653, 447);
            this.Controls.Add(this.m_checkBoxBuildDirection);
            this.Controls.Add(this.m_checkBoxBuildGrade);
            this.Controls.Add(this.m_groupBoxBuildGrade);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_groupBoxBuildDirection);
            this.Controls.Add(this.m_groupBoxNetParameter);
            this.Controls.Add(this.m_dataGridView);
            this.Controls.Add(this.m_toolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormBuildFacilityNetworkDirections";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormBuildFacilityNetworkDirections";
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.m_groupBoxNetParameter.ResumeLayout(false);
            this.m_groupBoxNetParameter.PerformLayout();
            this.m_groupBoxBuildDirection.ResumeLayout(false);
            this.m_groupBoxBuildDirection.PerformLayout();
            this.m_groupBoxBuildGrade.ResumeLayout(false);
            this.m_groupBoxBuildGrade.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 私有成员
        /// <summary>
        /// 在用户删除行后触发
        /// </summary>
        private void m_dataGridView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Runs after the grid has removed a row that the user deleted with the Delete key.
            // Later rows shift up, so the 1-based serial numbers are rewritten. The button states
            // are refreshed because the node list may now be empty.
            try
            {
                this.UpdateSerialColumn();
                this.SetButtonOKEnabled();
                this.SetToolStripButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 在用户删除行前触发
        /// </summary>
        private void m_dataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Runs before the grid removes the row. The matching FacilityNodeInfo is taken out of
            // m_nodeInfos here so that the list and the grid rows keep holding the same set of
            // nodes. A row without such a Tag is skipped.
            try
            {
                FacilityNodeInfo nodeInfo = e.Row.Tag as FacilityNodeInfo;
                if (nodeInfo != null)
                {
                    this.m_nodeInfos.Remove(nodeInfo);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 打开统一设置
        /// </summary>
        private void m_toolStripButtonUniformSet_Click(object sender, EventArgs e)
        {
            // Applies one node type, picked in a separate dialog, to every selected row. Only the
            // combo cell's Value is set here. Setting it raises CellValueChanged, whose handler
            // turns the display string back into the numeric NodeType on the row's
            // FacilityNodeInfo.
            try
            {
                _FormBuildDirectionUniformSet form = new _FormBuildDirectionUniformSet();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    string tempValue = form.NodeTypeString;

                    foreach (DataGridViewRow row in this.m_dataGridView.SelectedRows)
                    {
                        FacilityNodeInfo nodeInfo = row.Tag as FacilityNodeInfo;
                        if (nodeInfo != null)
                        {
                            DataGridViewComboBoxCell comboBoxCell = row.Cells["m_nodeTypeColumn"] as DataGridViewComboBoxCell;
                            // The assigned string must be one of the three items that
                            // FillNodeTypeCell put into the cell, or SetNodeInfoType will not
                            // recognise it and NodeType stays as it was.
                            comboBoxCell.Value = tempValue;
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
        /// 选择所有设施点
        /// </summary>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            // Selecting each row raises SelectionChanged. Because more than one row ends up
            // selected, ViewPointOnMap clears the marker instead of centring on a node.
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                {
                    row.Selected = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 反选设施点
        /// </summary>
        private void m_toolStripButtonReSelect_Click(object sender, EventArgs e)
        {
            // Inverts the selection of each row. For example, with rows 1 and 3 of four selected,
            // rows 2 and 4 end up selected.
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                {
                    row.Selected = !row.Selected;
                }

                // SelectionChanged has just enabled Remove and UniformSet unconditionally, so they
                // are set again here from the real selection count, which may be zero after the
                // inversion.
                if (this.m_dataGridView.SelectedRows.Count == 0)
                {
                    this.m_toolStripButtonRemove.Enabled = false;
                    this.m_toolStripButtonUniformSet.Enabled = false;
                }
                else
                {
                    this.m_toolStripButtonRemove.Enabled = true;
                    this.m_toolStripButtonUniformSet.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除选中的设施点
        /// </summary>
        private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            // The selected rows are copied to a separate list first and removed afterwards,
            // because removing rows changes SelectedRows while it is being enumerated.
            try
            {
                List<DataGridViewRow> rows = new List<DataGridViewRow>();

                // 从信息数组中移除节点信息
                foreach (DataGridViewRow row in this.m_dataGridView.SelectedRows)
                {
                    FacilityNodeInfo info = row.Tag as FacilityNodeInfo;
                    // The Tag objects are the same instances held in m_nodeInfos, so reference
                    // removal finds them. A row without a FacilityNodeInfo Tag makes this a
                    // removal of null, which just finds nothing.
                    this.m_nodeInfos.Remove(info);

                    rows.Add(row);
                }

                // 移除行
                foreach (DataGridViewRow row in rows)
                {
                    this.m_dataGridView.Rows.Remove(row);
                }

                // After the removal, the serial numbers are recomputed from the new row indexes,
                // and OK and the toolbar buttons are re-evaluated against the now smaller node
                // list.
                this.UpdateSerialColumn();
                this.SetButtonOKEnabled();
                this.SetToolStripButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 导入设施点
        /// </summary>
        private void m_toolStripButtonImport_Click(object sender, EventArgs e)
        {
            // Opens the import dialog, then refreshes the OK and toolbar states, since nodes may
            // have been added.
            try
            {
                this.ImportPoints();

                this.SetButtonOKEnabled();
                this.SetToolStripButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 导出设施点
        /// </summary>
        private void m_toolStripButtonExport_Click(object sender, EventArgs e)
        {
            // Passes both the full node list and the selected subset to the export dialog, along
            // with the datasource and the current node ID field name. The subset is null when no
            // row is selected.
            try
            {
                List<FacilityNodeInfo> nodeInfos = null;
                if (this.m_nodeInfos != null)
                {
                    nodeInfos = this.m_nodeInfos;
                }

                List<FacilityNodeInfo> selectedNodeInfos = this.GetSelectedFacilityNodes();

                _FormExportPoints form = new _FormExportPoints(this.m_sourceDatasource, this.m_nodeIDField);
                form.NodeInfos = nodeInfos;
                form.SelectedNodeInfos = selectedNodeInfos;

                form.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当 SelectionChanged 改变时触发
        /// </summary>
        private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Redraws the map marker for the new selection, then enables Remove and UniformSet
            // without checking the selection count. The invert-selection handler corrects this
            // afterwards for its own case.
            try
            {
                this.ViewPointOnMap();

                this.m_toolStripButtonRemove.Enabled = true;
                this.m_toolStripButtonUniformSet.Enabled = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当 CurrentCellChanged 改变时触发
        /// </summary>
        private void m_dataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            // Double-clicking the grid normally opens the import dialog. When the current cell
            // belongs to the node-type column, that handler is detached, so a double click used to
            // open the combo editor does not also start an import. The flag keeps += and -=
            // balanced, so the handler is never attached twice or removed when absent.
            try
            {
                if (this.m_dataGridView.CurrentCell != null && this.m_dataGridView.CurrentCell.OwningColumn != null)
                {
                    // 如果编辑的单元格是节点类型下的 ComboBox，则取消双击事件
                    if (this.m_dataGridView.CurrentCell.OwningColumn.Name == "m_nodeTypeColumn")
                    {
                        if (this.m_isRegisterDataGridViewDoubleClick)
                        {
                            this.m_dataGridView.DoubleClick -= new EventHandler(m_dataGridView_DoubleClick);
                            this.m_isRegisterDataGridViewDoubleClick = false;
                        }
                    }
                    else
                    {
                        if (!this.m_isRegisterDataGridViewDoubleClick)
                        {
                            this.m_dataGridView.DoubleClick += new EventHandler(m_dataGridView_DoubleClick);
                            this.m_isRegisterDataGridViewDoubleClick = true;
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
        /// 编辑完成后，刷新节点信息
        /// </summary>
        private void m_dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report index -1, and those events are ignored.
                if (e.ColumnIndex > -1 && e.RowIndex > -1)
                {
                    // Only the node-type column holds combo cells, so a change in any other column
                    // gives null here and is skipped.
                    DataGridViewComboBoxCell cell = this.m_dataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;

                    if (cell != null)
                    {
                        DataGridViewRow row = this.m_dataGridView.Rows[e.RowIndex];
                        FacilityNodeInfo info = row.Tag as FacilityNodeInfo;
                        // The display string, such as the localized source-node text, is passed on
                        // to be turned back into the numeric type 0, 1 or 2.
                        string nodeTypeString = cell.Value.ToString();

                        this.SetNodeInfoType(info, nodeTypeString);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 双击添加设施点，同工具栏上的导入按钮
        /// </summary>
        private void m_dataGridView_DoubleClick(object sender, EventArgs e)
        {
            // Does the same as the toolbar Import button. It is detached while the node-type
            // column has the current cell.
            try
            {
                this.ImportPoints();
                this.SetButtonOKEnabled();
                this.SetToolStripButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当前单元格编辑状态改变时触发
        /// </summary>
        private void m_dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 取消操作
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it with Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 点击确定
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // The wait cursor is set before the progress form starts. DoBuild resets it in its
            // finally block.
            this.Cursor = Cursors.WaitCursor;
            
            // The progress form is kept in a field because the Stepped handler reports progress to
            // it, and a null field is read there as a request to cancel.
            this.m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
            this.m_progressForm.DoWork(this.DoBuild);
        }
        
        /// <summary>
        /// Runs the build and returns whether the last step it ran succeeded. It checks that the
        /// network is writable, asks the user to close open datasets on non-UDB engines, copies the
        /// current field choices into the analyst setting, splits the nodes into sources and sinks,
        /// and then runs the direction build, the hierarchy build, or both, as the checkboxes ask.
        /// </summary>
        private bool DoBuild()
        {
            this.Cursor = Cursors.WaitCursor;
            bool result = false;
            try
            {
                #region 构建网络方向信息
                // Both the edge dataset and its child node dataset must be writable, because the
                // builder writes into the network. Otherwise the read-only branch below only logs
                // and records a failure.
                if (!this.m_sourceDataset.IsReadOnly && !this.m_sourceDataset.ChildDataset.IsReadOnly)
                {
                    bool canUpdate = true;

                    // For engine types other than UDB, an open dataset has to be closed before the
                    // update. The user is asked first; choosing Cancel leaves canUpdate false, and
                    // nothing is built, so result stays false.
                    if (m_sourceDataset.Datasource.EngineType != EngineType.UDB)
                    {
                        if (m_sourceDataset.IsOpen || m_sourceDataset.ChildDataset.IsOpen)
                        {
                            canUpdate = false;
                            DialogResult promptResult = MessageBox.Show(string.Format(NetworkAnalystResources.String_BuildFacility_MessageDatasetIsOpen, this.m_sourceDataset.Name), UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OKCancel);
                            if (promptResult == DialogResult.OK)
                            {
                                // Only the network dataset itself is closed here, even when only
                                // the child dataset was reported open.
                                this.m_sourceDataset.Close();
                                canUpdate = true;
                            }
                        }
                    }

                    if (canUpdate)
                    {
                        // Records the start of this function with the user-info manager. A success
                        // or failure is recorded later for each build step that runs.
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.BuildFacilityNetworkDirections);

                        // Created only when InitializeParameters found no active network layer
                        // whose setting could be copied.
                        if (this.m_facilityAnalystSetting == null)
                        {
                            this.m_facilityAnalystSetting = new FacilityAnalystSetting();
                        }

                        // The current combo selections are copied in on every run. This also
                        // undoes any DirectionField override that an earlier hierarchy run left in
                        // the setting.
                        this.m_facilityAnalystSetting.NetworkDataset = m_sourceDataset;
                        this.m_facilityAnalystSetting.NodeIDField = m_nodeIDField;
                        this.m_facilityAnalystSetting.EdgeIDField = m_edgeIDField;
                        this.m_facilityAnalystSetting.FNodeIDField = m_fromNodeField;
                        this.m_facilityAnalystSetting.TNodeIDField = m_toNodeField;
                        this.m_facilityAnalystSetting.DirectionField = m_directionField;

                        // Reads the checkbox again so that the logged and built loop setting
                        // matches what is on screen.
                        this.m_isLoopValid = this.m_checkBoxIsLoopValid.Checked;

                        // Must run before OutputMessage and the builder calls, because both read
                        // m_sourceIDs and m_sinkIDs, which are rebuilt here from the current
                        // NodeType values.
                        this.GetSourceAndSinkIDs();

                        this.OutputMessage();

                        // Stepped is reached through the type, so the subscription is shared
                        // beyond this form. It is removed in the finally block so that no handler
                        // stays attached after the build, whether it succeeds, fails or throws.
                        NetworkBuilder.Stepped += this.NetworkBuilder_Stepped;

                        // 生成方向信息
                        if (this.m_checkBoxBuildDirection.Checked)
                        {
                            DateTime start = DateTime.Now;
                            // The source and sink node IDs, the name of the setting's first weight
                            // field, and the node-type field name are passed on. The builder
                            // writes the directions into the network using the DirectionField set
                            // above.
                            result = SuperMap.Analyst.NetworkAnalyst.NetworkBuilder.BuildFacilityNetworkDirections(
                                this.m_facilityAnalystSetting,
                                this.m_sourceIDs.ToArray(),
                                this.m_sinkIDs.ToArray(),
                                this.m_facilityAnalystSetting.WeightFieldInfos[0].Name,
                                this.m_nodeTypeField);
                            // Elapsed wall time in seconds. For example, a start at 10:00:00.0 and
                            // an end at 10:00:02.5 report 2.5 in the success message.
                            double time = (DateTime.Now - start).TotalSeconds;

                            if (result)
                            {
                                Application.ActiveApplication.Output.Output(string.Format(NetworkAnalystResources.String_BuildFacility_DirectionSuccess, this.m_comboBoxSourceDataset.Text, this.m_comboBoxSourceDatasource.Text, time));
                                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.BuildFacilityNetworkDirections);
                            }
                            else
                            {
                                Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_BuildFacility_DirectionFaild);
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.BuildFacilityNetworkDirections);
                            }
                        }

                        // 生成层次信息
                        if (this.m_checkBoxBuildGrade.Checked)
                        {
                            if (!this.m_checkBoxUsingCreatingDirectionField.Checked)
                            {
                                this.m_facilityAnalystSetting.DirectionField = this.m_comboBoxGradeDirectionField.Text;
                            }

                            DateTime start = DateTime.Now;
                            // This result overwrites the one from the direction build. With both
                            // boxes checked, a failed direction build followed by a successful
                            // hierarchy build still returns true and closes the dialog.
                            result = NetworkBuilder.BuildFacilityNetworkHierarchies(
                                this.m_facilityAnalystSetting,
                                this.m_sourceIDs.ToArray(),
                                this.m_sinkIDs.ToArray(),
                                this.m_facilityAnalystSetting.WeightFieldInfos[0].Name,
                                this.m_hierarchyField,
                                this.m_isLoopValid);
                            double time = (DateTime.Now - start).TotalSeconds;

                            if (result)
                            {
                                Application.ActiveApplication.Output.Output(string.Format(NetworkAnalystResources.String_BuildFacility_GradeSuccess, this.m_comboBoxSourceDataset.Text, this.m_comboBoxSourceDatasource.Text, time));
                                // Hierarchy success and failure are recorded under the same
                                // FunctionID as the direction build.
                                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.BuildFacilityNetworkDirections);
                            }
                            else
                            {
                                Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_BuildFacility_GradeFaild);
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.BuildFacilityNetworkDirections);
                            }
                        }
                    }
                }
                else
                {
                    // Reached when either the network or its node dataset is read-only. The user
                    // is told the dataset name and result stays false.
                    Application.ActiveApplication.Output.Output(string.Format(NetworkAnalystResources.String_BuildFacility_NetworkReadOnly, this.m_sourceDataset.Name));
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.BuildFacilityNetworkDirections);
                }
                #endregion 
            }
            catch (Exception ex)
            {
                // The exception is logged with the function ID, and result keeps whatever value it
                // had when the exception was thrown.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.BuildFacilityNetworkDirections);
            }
            finally
            {
                // Detaches the builder's progress handler and restores the cursor whatever path
                // the build took.
                NetworkBuilder.Stepped -= this.NetworkBuilder_Stepped;
                this.Cursor = Cursors.Default;

                // Closes the dialog with OK only on success. On failure the form stays open with
                // its current settings.
                if (result)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }

                // The progress form is closed and the field is cleared. From then on the Stepped
                // handler, if it is still called, sets Cancel.
                if (this.m_progressForm != null)
                {
                    this.m_progressForm.Close();
                    this.m_progressForm = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Forwards the builder's message, percent and remaining time to the progress form. Setting
        /// e.Cancel asks the builder to stop; that happens when the user pressed cancel on the
        /// progress form or the form is already gone.
        /// </summary>
        private void NetworkBuilder_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (this.m_progressForm != null)
                {
                    this.m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }

                if (this.m_progressForm == null || this.m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 输出设置参数信息
        /// </summary>
        private void OutputMessage()
        {
            // Logs the parameters of the coming build to the output window: the network name, the
            // four ID fields, and the source and sink counts, followed by the direction fields and
            // the hierarchy fields for whichever builds are checked.
            try
            {
                Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_NetWork + this.m_sourceDataset.Name.ToString());
                Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_NodeIDField + ":" + this.m_nodeIDField);
                Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_EdgeIDField + ":" + this.m_edgeIDField);
                Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_SmFNode + ":" + this.m_fromNodeField);
                Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_SmTNode + ":" + this.m_toNodeField);
                Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_SourceCount + m_sourceIDs.Count);
                Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_FocalPointCount + m_sinkIDs.Count);

                if (this.m_checkBoxBuildDirection.Checked)
                {
                    Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_DirectionField + ":" + this.m_directionField);
                    Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_BuildFacility_LabelNodeType + this.m_nodeTypeField);
                }

                if (this.m_checkBoxBuildGrade.Checked)
                {
                    Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_LevelFiel + this.m_hierarchyField);
                    Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_ToopEffectively + this.m_isLoopValid.ToString());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 构建层次是否激活控制
        /// </summary>
        private void m_checkBoxBuildGrade_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the hierarchy build on or off changes which inputs are enabled. It also
            // changes whether OK is allowed, because at least one build must be checked.
            try
            {
                this.SetBuildGroupEnabled();
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 构建方向是否激活控制
        /// </summary>
        private void m_checkBoxBuildDirection_CheckedChanged(object sender, EventArgs e)
        {
            // Makes the "use the created direction field" option follow the direction checkbox,
            // because the hierarchy can only reuse the direction field when directions are also
            // being built. The assignment raises that checkbox's own CheckedChanged handler.
            try
            {
                this.m_checkBoxUsingCreatingDirectionField.Checked = this.m_checkBoxBuildDirection.Checked;

                this.SetBuildGroupEnabled();
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否构建环组
        /// </summary>
        private void m_checkBoxIsLoopValid_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the cache in step with the checkbox. DoBuild reads the checkbox again
                // anyway just before building.
                this.m_isLoopValid = this.m_checkBoxIsLoopValid.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否使用方向标记构建层次
        /// </summary>
        private void m_checkBoxUsingCreatingDirectionField_CheckedChanged(object sender, EventArgs e)
        {
            // When the created direction field is not reused, the grade panel's direction combo
            // becomes editable so another Int32 field can be chosen.
            this.SetGradeDirectionFieldEnabled();
        }

        /// <summary>
        /// 方向字段值改变
        /// </summary>
        private void m_textBoxDirectionField_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The cache is updated only while the text box reports a valid field name, so it
                // keeps the last valid name. SetButtonOKEnabled reads IsError directly, so OK
                // stays disabled while the text is invalid.
                if (!this.m_textBoxDirectionField.IsError)
                {
                    this.m_directionField = this.m_textBoxDirectionField.Text;
                }

                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 节点类型字段改变
        /// </summary>
        private void m_textBoxNodeTypeField_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the direction field: an invalid name leaves the cached node-type
                // field unchanged and disables OK.
                if (!this.m_textBoxNodeTypeField.IsError)
                {
                    this.m_nodeTypeField = this.m_textBoxNodeTypeField.Text;
                }

                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 层次表字段值改变
        /// </summary>
        private void m_textBoxHierarchyField_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern for the hierarchy field name that the hierarchy build writes into.
                if (!this.m_textBoxHierarchyField.IsError)
                {
                    this.m_hierarchyField = this.m_textBoxHierarchyField.Text;
                }

                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 节点ID字段选择
        /// </summary>
        private void m_comboBoxNodeIDField_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The grid nodes were found under the previous node ID field, so they have to be
                // brought in line with the new one.
                this.m_nodeIDField = this.m_comboBoxNodeIDField.SelectedItem.ToString();

                //如果使用了设施点信息导入，那么节点ID字段更改后应该将设施点信息重新导入以使其与节点ID字段是匹配的
                if (this.m_isSetRelateField)
                {
                    // For relate-field imports, matching compares the relate values with the node
                    // ID field, so a new node ID field can match different records. The whole list
                    // is rebuilt from the stored relate recordset and the grid is redrawn.
                    this.m_nodeInfos.Clear();
                    this.RefreshDataByImportPoints();
                    this.UpDateDataGridView();

                    this.UpdateSerialColumn();
                    this.ViewPointOnMap();

                    this.SetButtonOKEnabled();
                    this.SetToolStripButtonEnabled();
                }
                else
                {
                    // For point-matched imports the records themselves stay the same, so only each
                    // row's NodeID is read again from the same record, looked up by its stored
                    // SmID.
                    this.RefreshNodeIDs();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        ///　弧段ID字段选择
        /// </summary>
        private void m_comboBoxEdgeIDField_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only caches the name; nothing built from the old edge field needs refreshing.
                this.m_edgeIDField = this.m_comboBoxEdgeIDField.SelectedItem.ToString();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// ToNode字段选择
        /// </summary>
        private void m_comboBoxToNodeField_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            { 
                // When the combo has no selection, the previous from/to field name is kept.
                if (this.m_comboBoxToNodeField.SelectedItem != null)
                {
                    this.m_toNodeField = this.m_comboBoxToNodeField.SelectedItem.ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// FromNode字段选择
        /// </summary>
        private void m_comboBoxFromNodeField_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_comboBoxFromNodeField.SelectedItem != null)
                {
                    this.m_fromNodeField = this.m_comboBoxFromNodeField.SelectedItem.ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据集改变
        /// </summary>
        private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null result, when nothing is selected, still flows through the calls below,
                // which treat null as "no dataset".
                this.m_sourceDataset = this.m_comboBoxSourceDataset.SelectedDataset as DatasetVector;

                // Nodes imported from the previous dataset are discarded first, because their IDs
                // and SmIDs belong to that dataset. The relate recordset is disposed too.
                this.ResetImportData();
                // Only the node ID and grade direction combos are refilled here. The edge,
                // from-node and to-node combos are refilled in RefreshControlsValue, which the
                // datasource handler calls after this one.
                this.UpdateComboBoxNodeIDField(this.m_sourceDataset);
                this.UpdateComboBoxGradeDirectionField(this.m_sourceDataset);

                // With the list just cleared, this leaves the grid empty and removes any map
                // marker, and Import becomes available only if a dataset is selected.
                this.UpDateDataGridView();
                this.UpdateSerialColumn();
                this.ViewPointOnMap();

                this.SetButtonOKEnabled();
                this.SetToolStripButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据源改变
        /// </summary>
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The dataset combo is pointed at the new datasource and the dataset handler is
                // then called directly. The handler ignores its arguments, so passing nulls is
                // enough to reset the nodes and field combos.
                this.m_sourceDatasource = this.m_comboBoxSourceDatasource.SelectedDatasource;
                this.m_comboBoxSourceDataset.Datasource = this.m_sourceDatasource;
                this.m_comboBoxSourceDataset_SelectedIndexChanged(null, null);

                // This also resets the build options to their starting state: directions on,
                // hierarchy off, loops valid, and the text boxes showing the cached field names.
                this.RefreshControlsValue();
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 窗口载入
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The order matters. Localized texts come first, then parameters are taken from the
            // active network layer or the combos, then those values are pushed into the controls,
            // and the enabled states are computed from them.
            try
            {
                base.OnLoad(e);

                //设置资源
                this.InitializeResources();
                //设置参数
                this.InitializeParameters();
                //更新控件的值
                this.RefreshControlsValue();

                this.SetBuildGroupEnabled();
                this.SetButtonOKEnabled();
                this.SetToolStripButtonEnabled();

                // Handlers are attached last, so the many control changes above do not run them
                // during loading.
                this.RegisterEvents();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 窗口关闭
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // Removes the tagged marker from the network map if one is still active. The relate
            // recordset is disposed, because the form took it from the import dialog and is
            // responsible for releasing it.
            base.OnClosed(e);

            // ActiveNetLayer is looked up again on each access, so the layer read in the next line
            // may differ from the one just tested only if the active form changes in between.
            if (this.ActiveNetLayer != null)
            {
                SuperMap.Desktop.IFormMap iForm = this.ActiveNetLayer.NetForm.Form as SuperMap.Desktop.IFormMap;
                this.RemoveViewPoint(iForm);
            }

            if (this.m_relateRecordset != null)
            {
                this.m_relateRecordset.Dispose();
                this.m_relateRecordset = null;
            }
        }

        /// <summary>
        /// 初始化DataGridView
        /// </summary>
        private void InitializeDataGridView()
        {
            // Builds the five grid columns in code: serial number, node ID, X, Y and node type.
            // Only the node-type column is editable, and it uses combo cells that AddRow fills for
            // each row.
            try
            {
                this.m_serialColumn = new DataGridViewTextBoxColumn();
                this.m_serialColumn.ReadOnly = true;
                this.m_serialColumn.Name = "m_serialColumn";
                this.m_serialColumn.HeaderText = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_Index;
                this.m_serialColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.m_serialColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.m_serialColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;

                this.m_nodeIDColumn = new DataGridViewTextBoxColumn();
                this.m_nodeIDColumn.ReadOnly = true;
                this.m_nodeIDColumn.Name = "m_nodeIDColumn";
                this.m_nodeIDColumn.HeaderText = NetworkAnalystResources.String_BuildFacility_NodeID;
                this.m_nodeIDColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                this.m_xColumn = new DataGridViewTextBoxColumn();
                this.m_xColumn.ReadOnly = true;
                this.m_xColumn.Name = "m_xColumn";
                this.m_xColumn.HeaderText = NetworkAnalystResources.String_BuildFacility_X;
                this.m_xColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                this.m_yColumn = new DataGridViewTextBoxColumn();
                this.m_yColumn.ReadOnly = true;
                this.m_yColumn.Name = "m_yColumn";
                this.m_yColumn.HeaderText = NetworkAnalystResources.String_BuildFacility_Y;
                this.m_yColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                this.m_nodeTypeColumn = new DataGridViewComboBoxColumn();
                this.m_nodeTypeColumn.Name = "m_nodeTypeColumn";
                // Automatic sort mode lets the user reorder rows by type. Because row order can
                // then differ from m_nodeInfos, the code reads rows through their Tag instead of
                // relying on list positions.
                this.m_nodeTypeColumn.SortMode = DataGridViewColumnSortMode.Automatic;
                this.m_nodeTypeColumn.HeaderText = NetworkAnalystResources.String_BuildFacility_NodeType;

                // DataGridViewComboBoxDisplayStyle.Nothing，在更改设施点类型时，只有 ComboBox 才具有下拉按钮，可避免出现 ComboBox 样式
                this.m_nodeTypeColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                this.m_nodeTypeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                this.m_dataGridView.Columns.AddRange(new DataGridViewColumn[] {
                m_serialColumn, m_nodeIDColumn, m_xColumn, m_yColumn, m_nodeTypeColumn });
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 资源化
        /// </summary>
        private void InitializeResources()
        {
            // Replaces the designer's placeholder images and texts with the application's
            // localized resources.
            this.m_toolStripButtonImport.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Import;
            this.m_toolStripButtonExport.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Export;
            this.m_toolStripButtonRemove.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete;
            this.m_toolStripButtonReSelect.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectInverse;
            this.m_toolStripButtonSelectAll.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectAll;
            this.m_toolStripButtonUniformSet.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Setting;

            this.m_toolStripButtonImport.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Import;
            this.m_toolStripButtonExport.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Export;
            this.m_toolStripButtonRemove.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Remove;
            this.m_toolStripButtonReSelect.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_Reverse;
            this.m_toolStripButtonSelectAll.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
            this.m_toolStripButtonUniformSet.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Advanced;

            this.Text = NetworkAnalystResources.String_BuildFacility;
            this.m_groupBoxNetParameter.Text = NetworkAnalystResources.String_BuildFacility_NetParameter;
            this.m_labelSourceDatasource.Text = Resources.String_Label_Datasource;
            this.m_labelSourceDataset.Text = Resources.String_Label_Dataset;
            this.m_labelNodeIDField.Text = NetworkAnalystResources.String_Label_NodeIDField;
            this.m_labelEdgeIDField.Text = NetworkAnalystResources.String_BuildFacility_EdgeIDField;
            // The from-node and to-node labels reuse the SmFNode and SmTNode strings and add a
            // colon.
            this.m_labelFromNodeField.Text = NetworkAnalystResources.String_SmFNode + ":";
            this.m_labelToNodeField.Text = NetworkAnalystResources.String_SmTNode + ":";

            this.m_checkBoxBuildDirection.Text = NetworkAnalystResources.String_BuildFacility_BuildDirection;
            this.m_checkBoxBuildGrade.Text = NetworkAnalystResources.String_BuildFacility_BuildGrade;
            this.m_labelNodeTypeField.Text = NetworkAnalystResources.String_BuildFacility_NodeTypeField;
            this.m_labelDirection.Text = NetworkAnalystResources.String_BuildFacility_DirectionField;
            this.m_labelHierarchyField.Text = NetworkAnalystResources.String_BuildFacility_HierarchyField;
            this.m_checkBoxIsLoopValid.Text = NetworkAnalystResources.String_IsLoopValid;
            this.m_labelGradeDirectionField.Text = NetworkAnalystResources.String_BuildFacility_DirectionField;
            this.m_checkBoxUsingCreatingDirectionField.Text = NetworkAnalystResources.String_CheckBox_UsingCreatingDirectionField;
            
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
        }

        /// <summary>
        /// 初始化参数，如果激活了网络分析环境，则以环境为主
        /// </summary>
        private void InitializeParameters()
        {
            // When a network analysis environment is active, its facility setting is copied and
            // becomes the source of the dataset and field names. Otherwise the datasource and
            // dataset come from the combos' current selections.
            try
            {
                if (this.ActiveNetLayer != null)
                {
                    // A new setting is built from the environment's setting, so that changes made
                    // by DoBuild, such as DirectionField, are applied to this object rather than
                    // to the environment's own setting.
                    this.m_facilityAnalystSetting = new FacilityAnalystSetting(this.ActiveNetLayer.NetEnvironment.FacilityAnalystSetting);

                    this.m_directionField = this.m_facilityAnalystSetting.DirectionField;
                    this.m_nodeIDField = this.m_facilityAnalystSetting.NodeIDField;
                    this.m_edgeIDField = this.m_facilityAnalystSetting.EdgeIDField;
                    this.m_fromNodeField = this.m_facilityAnalystSetting.FNodeIDField;
                    this.m_toNodeField = this.m_facilityAnalystSetting.TNodeIDField;
                    this.m_sourceDataset = this.m_facilityAnalystSetting.NetworkDataset;
                    this.m_sourceDatasource = this.m_facilityAnalystSetting.NetworkDataset.Datasource;
                }
                else
                {
                    this.m_sourceDatasource = this.m_comboBoxSourceDatasource.SelectedDatasource;
                    this.m_comboBoxSourceDataset.Datasource = this.m_sourceDatasource;
                    this.m_sourceDataset = this.m_comboBoxSourceDataset.SelectedDataset as DatasetVector;
                }

                // Each ID field left empty falls back to a fixed default. For example, an
                // environment with an empty direction field leads to "Direction", and an empty
                // node ID field leads to "SmNodeID".
                if (this.m_directionField == string.Empty)
                {
                    this.m_directionField = "Direction";
                }

                if (this.m_nodeIDField == string.Empty)
                {
                    this.m_nodeIDField = "SmNodeID";
                }

                if (this.m_edgeIDField == string.Empty)
                {
                    this.m_edgeIDField = "SmEdgeID";
                }

                if (this.m_fromNodeField == string.Empty)
                {
                    this.m_fromNodeField = "SmFNode";
                }

                if (this.m_toNodeField == string.Empty)
                {
                    this.m_toNodeField = "SmTNode";
                }

                // The node-type field, the hierarchy field and the loop option are always reset to
                // these defaults, whatever the environment held.
                this.m_nodeTypeField = "NodeType";
                this.m_hierarchyField = "Grade";
                this.m_isLoopValid = true;

                // Clears any source and sink IDs from an earlier session; GetSourceAndSinkIDs
                // fills them again in DoBuild.
                this.m_sourceIDs.Clear();
                this.m_sinkIDs.Clear();

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新控件值
        /// </summary>
        private void RefreshControlsValue()
        {
            // Pushes the cached datasource, dataset and field names into the controls. Each field
            // combo selects the cached name when the dataset has a matching Int32 field and falls
            // back to the built-in field otherwise. Once events are registered, these assignments
            // can raise the combos' and text boxes' change handlers, which write the selected
            // values back into the caches.
            try
            {
                this.m_comboBoxSourceDatasource.SelectedDatasource = this.m_sourceDatasource;
                this.m_comboBoxSourceDataset.Datasource = this.m_comboBoxSourceDatasource.SelectedDatasource;
                this.m_comboBoxSourceDataset.SelectedDataset = this.m_sourceDataset;
                this.UpdateComboBoxNodeIDField(this.m_sourceDataset);
                this.UpdateComboBoxEdgeIDField(this.m_sourceDataset);
                this.UpdateComboBoxFNodeIDField(this.m_sourceDataset);
                this.UpdateComboBoxTNodeIDField(this.m_sourceDataset);
                this.UpdateComboBoxGradeDirectionField(this.m_sourceDataset);

                // Directions are built by default and hierarchies are not. Setting BuildDirection
                // to true also checks the "use created direction field" box through its handler.
                this.m_checkBoxBuildDirection.Checked = true;
                this.m_textBoxNodeTypeField.Text = this.m_nodeTypeField;
                this.m_textBoxDirectionField.Text = this.m_directionField;

                this.m_checkBoxBuildGrade.Checked = false;
                this.m_textBoxHierarchyField.Text = this.m_hierarchyField;
                this.m_checkBoxIsLoopValid.Checked = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置用来构建层次信息的字段控件状态
        /// </summary>
        private void SetGradeDirectionFieldEnabled()
        {
            // The reuse option is offered only when both builds are checked. The grade direction
            // combo is editable only when hierarchies are built without reuse. For example, with
            // directions off and hierarchies on, the reuse box was cleared when directions were
            // unchecked, so it is disabled and the combo is enabled.
            this.m_checkBoxUsingCreatingDirectionField.Enabled = this.m_checkBoxBuildDirection.Checked && this.m_checkBoxBuildGrade.Checked;
            this.m_comboBoxGradeDirectionField.Enabled = this.m_checkBoxBuildGrade.Checked && !this.m_checkBoxUsingCreatingDirectionField.Checked;
        }

        /// <summary>
        /// 设置控件的可用性
        /// </summary>
        private void SetBuildGroupEnabled()
        {
            // All dependent inputs are disabled first and then enabled per checked build, so no
            // input stays enabled from an earlier state.
            try
            {
                this.m_textBoxNodeTypeField.Enabled = false;
                this.m_textBoxDirectionField.Enabled = false;
                this.m_textBoxHierarchyField.Enabled = false;
                this.m_checkBoxIsLoopValid.Enabled = false;

                if (this.m_checkBoxBuildDirection.Checked)
                {
                    this.m_textBoxNodeTypeField.Enabled = true;
                    this.m_textBoxDirectionField.Enabled = true;
                }

                if (this.m_checkBoxBuildGrade.Checked)
                {
                    this.m_textBoxHierarchyField.Enabled = true;
                    this.m_checkBoxIsLoopValid.Enabled = true;
                }

                this.SetGradeDirectionFieldEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 注册各控件事件
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                // Guarded so that repeated calls never attach a handler twice, which would make
                // each click or edit run twice.
                if (!this.m_isRegisterEvents)
                {
                    // 工具栏
                    this.m_toolStripButtonExport.Click += new EventHandler(m_toolStripButtonExport_Click);
                    this.m_toolStripButtonImport.Click += new EventHandler(m_toolStripButtonImport_Click);
                    this.m_toolStripButtonRemove.Click += new EventHandler(m_toolStripButtonRemove_Click);
                    this.m_toolStripButtonReSelect.Click += new EventHandler(m_toolStripButtonReSelect_Click);
                    this.m_toolStripButtonSelectAll.Click += new EventHandler(m_toolStripButtonSelectAll_Click);
                    this.m_toolStripButtonUniformSet.Click += new EventHandler(m_toolStripButtonUniformSet_Click);

                    // DataGridView
                    this.m_dataGridView.UserDeletingRow += new DataGridViewRowCancelEventHandler(m_dataGridView_UserDeletingRow);
                    this.m_dataGridView.UserDeletedRow += new DataGridViewRowEventHandler(m_dataGridView_UserDeletedRow);
                    this.m_dataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.m_dataGridView_CellValueChanged);
                    this.m_dataGridView.CurrentCellDirtyStateChanged += new EventHandler(m_dataGridView_CurrentCellDirtyStateChanged);
                    this.m_dataGridView.CurrentCellChanged += new EventHandler(m_dataGridView_CurrentCellChanged);
                    this.m_dataGridView.DoubleClick += new EventHandler(m_dataGridView_DoubleClick);
                    this.m_dataGridView.SelectionChanged += new EventHandler(m_dataGridView_SelectionChanged);

                    // 网络参数设置
                    this.m_comboBoxSourceDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxSourceDatasource_SelectedIndexChanged);
                    this.m_comboBoxSourceDataset.SelectedIndexChanged += new EventHandler(m_comboBoxSourceDataset_SelectedIndexChanged);
                    this.m_comboBoxNodeIDField.SelectedIndexChanged += new EventHandler(m_comboBoxNodeIDField_SelectedIndexChanged);
                    this.m_comboBoxEdgeIDField.SelectedIndexChanged += new EventHandler(m_comboBoxEdgeIDField_SelectedIndexChanged);
                    this.m_comboBoxFromNodeField.SelectedIndexChanged += new EventHandler(m_comboBoxFromNodeField_SelectedIndexChanged);
                    this.m_comboBoxToNodeField.SelectedIndexChanged += new EventHandler(m_comboBoxToNodeField_SelectedIndexChanged);

                    // 构建方向设置
                    this.m_textBoxDirectionField.TextChanged += new EventHandler(m_textBoxDirectionField_TextChanged);
                    this.m_textBoxNodeTypeField.TextChanged += new EventHandler(m_textBoxNodeTypeField_TextChanged);

                    // 构建层次设置
                    this.m_textBoxHierarchyField.TextChanged += new EventHandler(m_textBoxHierarchyField_TextChanged);

                    // checkBox
                    this.m_checkBoxBuildDirection.CheckedChanged += new EventHandler(m_checkBoxBuildDirection_CheckedChanged);
                    this.m_checkBoxBuildGrade.CheckedChanged += new EventHandler(m_checkBoxBuildGrade_CheckedChanged);
                    this.m_checkBoxIsLoopValid.CheckedChanged += new EventHandler(m_checkBoxIsLoopValid_CheckedChanged);
                    this.m_checkBoxUsingCreatingDirectionField.CheckedChanged += new EventHandler(m_checkBoxUsingCreatingDirectionField_CheckedChanged);

                    // button
                    this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
                    this.m_buttonCancel.Click += new EventHandler(m_buttonCancel_Click);

                    this.m_isRegisterEvents = true;
                    // DoubleClick is attached in the block above, so the flag that
                    // CurrentCellChanged uses to attach and detach it must start true.
                    this.m_isRegisterDataGridViewDoubleClick = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加视图ViewPoint
        /// </summary>
        private void AddViewPoint(IFormMap formMap, GeoPoint geoPoint)
        {
            // Adds the marker geometry to the map's tracking layer under viewTag. Tracking-layer
            // entries are not saved with the map's data, and RemoveViewPoint finds them by this
            // tag.
            try
            {
                if (formMap != null && geoPoint != null)
                {
                    TrackingLayer trackLayer = formMap.MapControl.Map.TrackingLayer;
                    trackLayer.Add(geoPoint, viewTag);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 清除视图ViewPoint
        /// </summary>
        private void RemoveViewPoint(IFormMap formMap)
        {
            // Removes every tracking-layer entry carrying viewTag and leaves other entries alone.
            // The index is looked up again after each removal because removing an entry shifts the
            // positions of later ones; the loop stops when IndexOf returns a negative value.
            try
            {
                if (formMap != null)
                {
                    TrackingLayer trackingLayer = formMap.MapControl.Map.TrackingLayer;
                    int index = trackingLayer.IndexOf(viewTag);
                    while (index >= 0)
                    {
                        trackingLayer.Remove(index);
                        index = trackingLayer.IndexOf(viewTag);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取源点和焦点
        /// </summary>
        private void GetSourceAndSinkIDs()
        {
            // Rebuilds both ID lists from the current node types. For example, nodes (NodeID 5,
            // type 1), (7, type 2) and (9, type 0) give sources [5] and sinks [7]. Normal nodes,
            // and the value -1 used for a missing type, go into neither list.
            try
            {
                this.m_sourceIDs.Clear();
                this.m_sinkIDs.Clear();

                foreach (FacilityNodeInfo info in this.m_nodeInfos)
                {
                    if (info.NodeType == 1)
                    {
                        this.m_sourceIDs.Add(info.NodeID);
                    }
                    else if (info.NodeType == 2)
                    {
                        this.m_sinkIDs.Add(info.NodeID);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新设施节点ID下拉框中Items和SelectedItem
        /// </summary>
        private void UpdateComboBoxNodeIDField(DatasetVector datasetVector)
        {
            // Fills the node ID combo with the Int32 fields of the child (node) dataset. It
            // selects the field whose name matches the cached one ignoring case, or else the
            // SmNodeID field, or else index 0. For example, Int32 fields [SmID, SmNodeID, MyID]
            // with the cache "MYID" select index 2, and with "Other" they select index 1.
            try
            {
                this.m_comboBoxNodeIDField.Items.Clear();

                int oldIndex = -1;
                int internalNodeIDFieldIndex = 0;
                if (datasetVector != null)
                {
                    // 节点ID字段取自子数据集
                    foreach (FieldInfo fieldInfo in datasetVector.ChildDataset.FieldInfos)
                    {
                        if (fieldInfo.Type == FieldType.Int32)
                        {
                            // Items.Add returns the position of the new item, so tempIndex is the
                            // combo index to select later.
                            int tempIndex = this.m_comboBoxNodeIDField.Items.Add(fieldInfo.Name);

                            if (fieldInfo.Name.ToLower().Equals(this.m_nodeIDField.ToLower()))
                            {
                                oldIndex = tempIndex;
                            }

                            if (fieldInfo.Name.ToLower().Equals("smnodeid"))
                            {
                                internalNodeIDFieldIndex = tempIndex;
                            }
                        }
                    }

                    if (oldIndex > -1)
                    {
                        // Setting SelectedIndex raises SelectedIndexChanged once handlers are
                        // registered. That handler caches the name and re-reads or re-imports the
                        // node IDs.
                        this.m_comboBoxNodeIDField.SelectedIndex = oldIndex;
                    }
                    else
                    {
                        this.m_comboBoxNodeIDField.SelectedIndex = internalNodeIDFieldIndex;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新弧段ID字段下拉框中Items和SelectedItem
        /// </summary>
        private void UpdateComboBoxEdgeIDField(DatasetVector datasetVector)
        {
            try
            {
                this.m_comboBoxEdgeIDField.Items.Clear();

                int oldIndex = -1;
                int internalEdgeIDFieldIndex = 0;
                if (datasetVector != null)
                {
                    // Edge IDs come from the network dataset's own fields, unlike node IDs, which
                    // are read from the child dataset.
                    foreach (FieldInfo fieldInfo in datasetVector.FieldInfos)
                    {
                        if (fieldInfo.Type == FieldType.Int32)
                        {
                            int tempIndex = this.m_comboBoxEdgeIDField.Items.Add(fieldInfo.Name);

                            // Same rule as for node IDs: a case-insensitive match with the cached
                            // name wins, then SmEdgeID, then the first Int32 field.
                            if (fieldInfo.Name.ToLower().Equals(this.m_edgeIDField.ToLower()))
                            {
                                oldIndex = tempIndex;
                            }

                            if (fieldInfo.Name.ToLower().Equals("smedgeid"))
                            {
                                internalEdgeIDFieldIndex = tempIndex;
                            }
                        }
                    }

                    if (oldIndex > -1)
                    {
                        this.m_comboBoxEdgeIDField.SelectedIndex = oldIndex;
                    }
                    else
                    {
                        this.m_comboBoxEdgeIDField.SelectedIndex = internalEdgeIDFieldIndex;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新FromNode字段下拉框中Items和SelectedItem
        /// </summary>
        private void UpdateComboBoxFNodeIDField(DatasetVector datasetVector)
        {
            try
            {
                this.m_comboBoxFromNodeField.Items.Clear();

                int oldIndex = -1;
                // From-node fields live on the edges, so the network dataset's Int32 fields are
                // listed. The cached name wins, then SmFNode, then index 0.
                int internalIndex = 0;
                if (datasetVector != null)
                {
                    foreach (FieldInfo fieldInfo in datasetVector.FieldInfos)
                    {
                        if (fieldInfo.Type == FieldType.Int32)
                        {
                            int tempIndex = this.m_comboBoxFromNodeField.Items.Add(fieldInfo.Name);

                            if (fieldInfo.Name.ToLower().Equals(this.m_fromNodeField.ToLower()))
                            {
                                oldIndex = tempIndex;
                            }

                            if (fieldInfo.Name.ToLower().Equals("smfnode"))
                            {
                                internalIndex = tempIndex;
                            }
                        }
                    }

                    if (oldIndex > -1)
                    {
                        this.m_comboBoxFromNodeField.SelectedIndex = oldIndex;
                    }
                    else
                    {
                        this.m_comboBoxFromNodeField.SelectedIndex = internalIndex;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新ToNode字段下拉框中Items和SelectedItem
        /// </summary>
        private void UpdateComboBoxTNodeIDField(DatasetVector datasetVector)
        {
            try
            {
                this.m_comboBoxToNodeField.Items.Clear();

                int oldIndex = -1;
                // Same as the from-node combo, with SmTNode as the built-in fallback.
                int internalIndex = 0;
                if (datasetVector != null)
                {
                    foreach (FieldInfo fieldInfo in datasetVector.FieldInfos)
                    {
                        if (fieldInfo.Type == FieldType.Int32)
                        {
                            int tempIndex = this.m_comboBoxToNodeField.Items.Add(fieldInfo.Name);

                            if (fieldInfo.Name.ToLower().Equals(this.m_toNodeField.ToLower()))
                            {
                                oldIndex = tempIndex;
                            }

                            if (fieldInfo.Name.ToLower().Equals("smtnode"))
                            {
                                internalIndex = tempIndex;
                            }
                        }
                    }

                    if (oldIndex > -1)
                    {
                        this.m_comboBoxToNodeField.SelectedIndex = oldIndex;
                    }
                    else
                    {
                        this.m_comboBoxToNodeField.SelectedIndex = internalIndex;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 更新层次能力面板构建层次的字段控件
        /// </summary>
        private void UpdateComboBoxGradeDirectionField(DatasetVector datasetVector)
        {
            try
            {
                this.m_comboBoxGradeDirectionField.Items.Clear();

                // Lists the network dataset's Int32 fields and selects the last one whose name
                // contains "direction", ignoring case, or else the first. For example, [SmID,
                // Direction, OldDirection] selects OldDirection at index 2, and [SmID, Grade]
                // selects SmID.
                int defaultIndex = 0;
                if (datasetVector != null)
                {
                    int index = -1;
                    foreach (FieldInfo fieldInfo in datasetVector.FieldInfos)
                    {
                        if (fieldInfo.Type == FieldType.Int32)
                        {
                            index = this.m_comboBoxGradeDirectionField.Items.Add(fieldInfo.Name);
                            if (fieldInfo.Name.IndexOf("direction", StringComparison.CurrentCultureIgnoreCase) >= 0)
                            {
                                defaultIndex = index;
                            }
                        }
                    }

                    // Guarded so an empty combo, for a dataset without Int32 fields, is left with
                    // no selection.
                    if (this.m_comboBoxGradeDirectionField.Items.Count > 0)
                    {
                        this.m_comboBoxGradeDirectionField.SelectedIndex = defaultIndex;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 导入设施点
        /// </summary>
        private void ImportPoints()
        {
            // Opens the import dialog for the current datasource. On OK, its relate settings and
            // recordset replace the stored ones and the nodes found are appended to m_nodeInfos;
            // nodes already present are skipped. The grid, serial numbers and map marker are then
            // refreshed, and the cursor is restored in finally.
            try
            {
                _FormImportPoints form = new _FormImportPoints(this.m_sourceDatasource, false);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;

                    this.m_relateField = form.RelateField;
                    this.m_relateNodeTypeField = form.NodeTypeField;
                    // The recordset from the dialog is kept so that changing the node ID field can
                    // re-run the relate-field import without reopening the dialog. It is disposed
                    // in ResetImportData and OnClosed.
                    this.m_relateRecordset = form.RelateRecordset;
                    this.m_isSetRelateField = form.IsSetRelateField;

                    this.RefreshDataByImportPoints();
                    this.UpDateDataGridView();

                    this.UpdateSerialColumn();
                    this.ViewPointOnMap();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 重新导入设施点
        /// </summary>
        private void RefreshDataByImportPoints()
        {
            // Reads the stored recordset in one of two ways. Without a relate field, each record's
            // inner point is collected and later matched spatially to the node dataset. With a
            // relate field, each distinct relate value is collected and later matched to the node
            // ID field. Either way, node types are read in parallel when a node-type field was
            // chosen, and the merged list is sorted at the end.
            try
            {
                if (!this.m_isSetRelateField)
                {
                    // Both lists stay null when there is no recordset; GetFacilityInfosByPoints
                    // then logs the node-dataset error instead of importing.
                    List<Point2D> points = null;
                    List<int> nodeTypes = null;
                    if (this.m_relateRecordset != null)
                    {
                        points = new List<Point2D>();
                        nodeTypes = new List<int>();

                        this.m_relateRecordset.MoveFirst();
                        while (!this.m_relateRecordset.IsEOF)
                        {
                            Geometry geometry = this.m_relateRecordset.GetGeometry();
                            // The geometry's inner point stands in for the whole geometry, so
                            // non-point features can also be matched to nodes.
                            Point2D point = new Point2D(geometry.InnerPoint.X, geometry.InnerPoint.Y);

                            // Node types are collected only when a node-type field was chosen.
                            // Otherwise nodeTypes stays empty and the imported nodes keep their
                            // default type.
                            if (this.m_relateNodeTypeField != null && this.m_relateNodeTypeField != string.Empty)
                            {
                                object nodeTypeValue = this.m_relateRecordset.GetFieldValue(this.m_relateNodeTypeField);
                                if (nodeTypeValue != null)
                                {
                                    nodeTypes.Add((int)nodeTypeValue);
                                }
                                else
                                {
                                    // A missing value is stored as -1 so the list stays aligned
                                    // with points. SetNodeTypeCellValue shows -1 as a normal node,
                                    // and GetSourceAndSinkIDs ignores it.
                                    nodeTypes.Add(-1);
                                }
                            }

                            points.Add(point);
                            // Each geometry taken from the recordset is disposed after its
                            // coordinates have been copied into the Point2D.
                            geometry.Dispose();

                            this.m_relateRecordset.MoveNext();
                        }
                    }
                    this.GetFacilityInfosByPoints(points, nodeTypes);
                }
                else
                {
                    List<int> tempValues = null;
                    List<int> nodeTypes = null;
                    if (this.m_relateRecordset != null)
                    {
                        tempValues = new List<int>();
                        nodeTypes = new List<int>();

                        this.m_relateRecordset.MoveFirst();
                        while (!this.m_relateRecordset.IsEOF)
                        {
                            object tempValue = this.m_relateRecordset.GetFieldValue(this.m_relateField);
                            // Convert.ToInt32 accepts any numeric field type here, so the relate
                            // field need not be Int32.
                            int value = Convert.ToInt32(tempValue);

                            // Only the first record for each value is kept, and its node type is
                            // stored at the same index. For example, values 4, 4, 9 give
                            // tempValues [4, 9] with the types of the first and third records, so
                            // nodeTypes[i] belongs to tempValues[i].
                            if (!tempValues.Contains(value))
                            {
                                if (this.m_relateNodeTypeField != null && this.m_relateNodeTypeField != string.Empty)
                                {
                                    object nodeTypeValue = this.m_relateRecordset.GetFieldValue(this.m_relateNodeTypeField);
                                    if (nodeTypeValue != null)
                                    {
                                        nodeTypes.Add((int)nodeTypeValue);
                                    }
                                    else
                                    {
                                        nodeTypes.Add(-1);
                                    }
                                }

                                tempValues.Add(value);
                            }

                            this.m_relateRecordset.MoveNext();
                        }
                    }
                    this.GetFacilityInfosByRelateField(tempValues, nodeTypes);
                }

                // FacilityNodeInfo.Compare decides the row order that UpDateDataGridView later
                // shows.
                this.m_nodeInfos.Sort(new Comparison<FacilityNodeInfo>(FacilityNodeInfo.Compare));
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 判断ID是否已经被创建了
        /// </summary>
        private bool IsNodeImported(int nodeID)
        {
            // A linear scan over the imported nodes by NodeID; each import calls it once for every
            // matched node.
            bool result = false;
            try
            {
                foreach (FacilityNodeInfo nodeInfo in this.m_nodeInfos)
                {
                    if (nodeInfo.NodeID == nodeID)
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 根据点次别获取设施点信息
        /// </summary>
        /// <param name="points">设施点集合</param>
        /// <param name="nodeTypes">设施点类型集合</param>
        private void GetFacilityInfosByPoints(List<Point2D> points, List<int> nodeTypes)
        {
            // For each point, searches the node dataset inside a square of half-width NodeSnap
            // around it and takes the first record found. For example, the point (100, 200) with
            // NodeSnap 0.5 searches the rectangle (99.5, 199.5) to (100.5, 200.5). A point whose
            // node is already imported is counted as a re-import instead of being added.
            try
            {
                // 要用子数据集，因为网络分析的点数据集是子数据集
                DatasetVector datasetVetcor = this.m_sourceDataset.ChildDataset;
                if (datasetVetcor != null && points != null)
                {
                    // Resets the node dataset's tolerances to their defaults before NodeSnap is
                    // read, so the search size does not depend on tolerances set elsewhere.
                    datasetVetcor.Tolerance.SetDefault();

                    int importCount = 0;
                    int reImportCount = 0;
                    foreach (Point2D point in points)
                    {
                        Rectangle2D bounds = new Rectangle2D(
                            point.X - datasetVetcor.Tolerance.NodeSnap,
                            point.Y - datasetVetcor.Tolerance.NodeSnap,
                            point.X + datasetVetcor.Tolerance.NodeSnap,
                            point.Y + datasetVetcor.Tolerance.NodeSnap);

                        Recordset tempRecordset = datasetVetcor.Query(bounds, CursorType.Dynamic);
                        if (tempRecordset != null && tempRecordset.FieldCount > 0)
                        {
                            tempRecordset.MoveFirst();
                            GeoPoint tempGeometry = tempRecordset.GetGeometry() as GeoPoint;
                            if (tempGeometry != null)
                            {
                                // importCount counts points that found a node, including nodes
                                // already imported. The failure count below is therefore the
                                // number of points that found nothing.
                                importCount += 1;

                                // The node ID is read from the user-chosen field, while the SmID
                                // is kept so that RefreshNodeIDs can find the same record again
                                // when the node ID field changes.
                                int nodeID = (int)tempRecordset.GetFieldValue(this.m_nodeIDField);
                                int smID = (int)tempRecordset.GetFieldValue("smid");

                                // 如果已存在了，则不重新导入
                                if (!this.IsNodeImported(nodeID))
                                {
                                    FacilityNodeInfo info = new FacilityNodeInfo();
                                    info.NodeID = nodeID;
                                    info.ID = smID;

                                    if (nodeTypes != null && nodeTypes.Count > 0)
                                    {
                                        // IndexOf returns the first point equal to this one, so
                                        // repeated coordinates all take the type of their first
                                        // occurrence.
                                        info.NodeType = nodeTypes[points.IndexOf(point)];
                                    }

                                    info.X = tempGeometry.InnerPoint.X;
                                    info.Y = tempGeometry.InnerPoint.Y;

                                    this.m_nodeInfos.Add(info);
                                }
                                else
                                {
                                    reImportCount += 1;
                                }

                                // Both the matched geometry and the per-point recordset are
                                // released before the next point is searched.
                                CommonToolkit.ReleaseGeometry(ref tempGeometry);
                            }
                        }
                        CommonToolkit.ReleaseRecordset(ref tempRecordset);
                    }
                    // Picks one of four messages. For example, 10 points where 8 found a node and
                    // 2 of those were already present give importCount 8, failedCount 2 and
                    // reImportCount 2. That is the last case, so the message reports 8 imported
                    // and 4 not imported.
                    int failedCount = points.Count - importCount;
                    string message = string.Empty;
                    if (reImportCount == 0 && failedCount == 0)
                    {
                        message = string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_ImportSuccess1,(importCount.ToString()));
                    }
                    else if (reImportCount == 0 && failedCount > 0)
                    {
                        message = string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_ImportSuccess, importCount,failedCount);
                    }
                    else if (reImportCount > 0 && failedCount == 0)
                    {
                        message = string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_ImportSuccess, importCount, reImportCount);
                    }
                    else 
                    {
                        message = string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_ImportSuccess, importCount, reImportCount + failedCount);
                    }
                    Application.ActiveApplication.Output.Output(message);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_NodeDatasetError);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据参照字段获取设置点信息
        /// </summary>
        /// <param name="relateValues">参照字段集合</param>
        /// <param name="nodeTypes">设施点类型集合</param>
        private void GetFacilityInfosByRelateField(List<int> relateValues, List<int> nodeTypes)
        {
            // Scans every record of the node dataset and imports those whose node ID value is
            // among the relate values. An empty or null value list does nothing; as noted above,
            // that points to a mistyped relate field in the import dataset.
            try
            {
                // 若值集合为空，说明导入设施点数据集中参照字段类型有误
                if (relateValues != null && relateValues.Count > 0)
                {
                    // 要用子数据集，因为导入设施点数据集的节点ID是在子数据集中的
                    DatasetVector datasetVector = this.m_sourceDataset.ChildDataset;
                    if (datasetVector != null)
                    {
                        // 以游标方式打开
                        Recordset tempRecordset = datasetVector.GetRecordset(false, CursorType.Dynamic);

                        // The counters feed the same four-way message as the point import. For
                        // example, relate values [3, 5, 8] against node records with IDs 3 and 5,
                        // where 3 was already imported, give 2 matched, 1 re-imported and 1
                        // failed, which is reported as 2 imported and 2 not imported.
                        int relateValueSum = relateValues.Count;
                        int importValueCount = 0;//导入的设施点数
                        int reimportValueCount = 0;//重复导入的设施点数
                        
                        tempRecordset.MoveFirst();
                        while (!tempRecordset.IsEOF)
                        {
                            int nodeID = (int)tempRecordset.GetFieldValue(this.m_nodeIDField);

                            // 要通过相关值来比较
                            if (relateValues.Contains(nodeID))
                            {
                                importValueCount += 1;
                                
                                // 获取参照字段唯一值对应的SmID，相当于ID
                                if (!this.IsNodeImported(nodeID))
                                {
                                    int smID = (int)tempRecordset.GetFieldValue("smid");

                                    FacilityNodeInfo info = new FacilityNodeInfo();
                                    info.NodeID = nodeID;
                                    info.ID = smID;
                                    if (nodeTypes != null && nodeTypes.Count > 0)
                                    {
                                     
                                        // The type is taken at the position of the node ID in
                                        // relateValues. The de-duplication in
                                        // RefreshDataByImportPoints is what keeps this position
                                        // aligned with nodeTypes.
                                        info.NodeType = nodeTypes[relateValues.IndexOf(nodeID)];

                                    }
                                    Geometry geomtery = tempRecordset.GetGeometry();

                                    // The node's own geometry supplies the X and Y shown in the
                                    // grid and used to centre the map.
                                    info.X = geomtery.InnerPoint.X;
                                    info.Y = geomtery.InnerPoint.Y;

                                    this.m_nodeInfos.Add(info);
                                    geomtery.Dispose();
                                }
                                else
                                {
                                    reimportValueCount += 1;//统计导入设施点的重复次数
                                }
                            }
                            tempRecordset.MoveNext();
                        }

                        // 释放记录集
                        tempRecordset.Dispose();

                        int failedCount = relateValueSum - importValueCount;
                        string message = string.Empty;
                        if (reimportValueCount == 0 && failedCount == 0)
                        {
                            message = string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_ImportSuccess1, (importValueCount.ToString()));
                        }
                        else if (reimportValueCount == 0 && failedCount > 0)
                        {
                            message = string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_ImportSuccess, importValueCount, failedCount);
                        }
                        else if (reimportValueCount > 0 && failedCount == 0)
                        {
                            message = string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_ImportSuccess, importValueCount, reimportValueCount);
                        }
                        else
                        {
                            message = string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_ImportSuccess, importValueCount, reimportValueCount + failedCount);
                        }
                        
                        Application.ActiveApplication.Output.Output(message);
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_NodeDatasetError);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新DataGridView
        /// </summary>
        private void UpDateDataGridView()
        {
            // Rebuilds the grid from scratch, with one row for each entry of m_nodeInfos in list
            // order, so it always mirrors the list after imports or resets.
            try
            {
                this.m_dataGridView.Rows.Clear();

                if (this.m_nodeInfos != null && this.m_nodeInfos.Count > 0)
                {
                    for (int i = 0; i < m_nodeInfos.Count; i++)
                    {
                        FacilityNodeInfo info = this.m_nodeInfos[i];
                        this.AddRow(info);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新序号列
        /// </summary>
        private void UpdateSerialColumn()
        {
            // Numbers rows from 1 by their current index. For example, after the second of three
            // rows is deleted, the remaining rows show 1 and 2.
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                {
                    DataGridViewTextBoxCell textBoxCell = row.Cells["m_serialColumn"] as DataGridViewTextBoxCell;
                    textBoxCell.Value = row.Index + 1;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加单行数据到DataGridView中
        /// </summary>
        private void AddRow(FacilityNodeInfo info)
        {
            // Rows.Add() returns the index of the new row, which is then filled through its named
            // cells. The Tag holds the same FacilityNodeInfo object that is in m_nodeInfos, which
            // is how edits and deletions reach the list.
            try
            {
                // 添加行
                int index = this.m_dataGridView.Rows.Add();
                DataGridViewRow newRow = this.m_dataGridView.Rows[index];

                newRow.Tag = info;

                DataGridViewTextBoxCell nodeIDColumnTextBoxCell = newRow.Cells["m_nodeIDColumn"] as DataGridViewTextBoxCell;
                nodeIDColumnTextBoxCell.Value = info.NodeID;

                DataGridViewTextBoxCell xColumnTextBoxCell = newRow.Cells["m_xColumn"] as DataGridViewTextBoxCell;
                xColumnTextBoxCell.Value = info.X;

                DataGridViewTextBoxCell yColumnTextBoxCell = newRow.Cells["m_yColumn"] as DataGridViewTextBoxCell;
                yColumnTextBoxCell.Value = info.Y;

                DataGridViewComboBoxCell nodeTypeColumnTextBoxCell = newRow.Cells["m_nodeTypeColumn"] as DataGridViewComboBoxCell;
                // The items must be filled before Value is set, because a combo cell's value has
                // to be one of its items to be shown without a data error.
                this.FillNodeTypeCell(nodeTypeColumnTextBoxCell);
                this.SetNodeTypeCellValue(nodeTypeColumnTextBoxCell, info.NodeType);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充单元格
        /// </summary>
        private void FillNodeTypeCell(DataGridViewComboBoxCell cell)
        {
            try
            {
                // Each row gets the three type strings in the order source, normal, sink.
                // SetNodeInfoType maps them back by exact string comparison, so these same
                // resource strings must be used in both places.
                cell.Items.Clear();

                cell.Items.Add(NetworkAnalystResources.String_BuildFacility_SourceNode);
                cell.Items.Add(NetworkAnalystResources.String_BuildFacility_NormalNode);
                cell.Items.Add(NetworkAnalystResources.String_BuildFacility_SinkNode);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置单元格的值
        /// </summary>
        private void SetNodeTypeCellValue(DataGridViewComboBoxCell cell, int nodeType)
        {
            try
            {
                if (cell != null)
                {
                    // Any type other than 1 or 2, including 0 and the -1 used for a missing value,
                    // is shown as a normal node.
                    if (nodeType != 1 && nodeType != 2)
                    {
                        cell.Value = NetworkAnalystResources.String_BuildFacility_NormalNode;
                    }
                    else
                    {
                        if (nodeType == 1)
                        {
                            cell.Value = NetworkAnalystResources.String_BuildFacility_SourceNode;
                        }
                        else if (nodeType == 2)
                        {
                            cell.Value = NetworkAnalystResources.String_BuildFacility_SinkNode;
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
        /// 设置节点类型，更新设施点信息
        /// </summary>
        private void SetNodeInfoType(FacilityNodeInfo nodeInfo, string nodeTypeString)
        {
            // Reverses SetNodeTypeCellValue: source becomes 1, sink 2 and normal 0. An
            // unrecognised string leaves NodeType unchanged.
            try
            {
                if (nodeTypeString == NetworkAnalystResources.String_BuildFacility_SourceNode)
                {
                    nodeInfo.NodeType = 1;
                }
                else if (nodeTypeString == NetworkAnalystResources.String_BuildFacility_SinkNode)
                {
                    nodeInfo.NodeType = 2;
                }
                else if (nodeTypeString == NetworkAnalystResources.String_BuildFacility_NormalNode)
                {
                    nodeInfo.NodeType = 0;
                } 
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取选中的设施点
        /// </summary>
        private List<FacilityNodeInfo> GetSelectedFacilityNodes()
        {
            // Returns null, not an empty list, when no row is selected; the export dialog receives
            // that null as SelectedNodeInfos.
            List<FacilityNodeInfo> result = null;
            try
            {
                if (this.m_dataGridView.SelectedRows.Count > 0)
                {
                    result = new List<FacilityNodeInfo>();
                    FacilityNodeInfo tempNodeInfo;
                    foreach (DataGridViewRow row in this.m_dataGridView.SelectedRows)
                    {
                        tempNodeInfo = row.Tag as FacilityNodeInfo;
                        if (tempNodeInfo != null)
                        {
                            result.Add(tempNodeInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 设置确定按钮的可用性
        /// </summary>
        private void SetButtonOKEnabled()
        {
            // Disabled first, so that an exception while checking leaves OK disabled.
            this.m_buttonOK.Enabled = false;
            
            try
            {
                // OK needs at least one node, error-free field-name text boxes, a selected dataset
                // and non-empty node and edge ID fields. It also needs at least one of the two
                // builds to be checked.
                if (this.m_nodeInfos != null &&
                    this.m_nodeInfos.Count > 0 &&
                    !this.m_textBoxDirectionField.IsError &&
                    !this.m_textBoxHierarchyField.IsError &&
                    !this.m_textBoxNodeTypeField.IsError &&
                    this.m_sourceDataset != null &&
                    this.m_nodeIDField != null && this.m_nodeIDField != string.Empty &&
                    this.m_edgeIDField != null && this.m_edgeIDField != string.Empty)
                {
                    if (this.m_checkBoxBuildDirection.Checked || this.m_checkBoxBuildGrade.Checked)
                    {
                        this.m_buttonOK.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置 ToolStrip 按钮的可用性
        /// </summary>
        private void SetToolStripButtonEnabled()
        {
            // Import needs a dataset to match points against. Export, select all, invert and
            // remove need at least one node, and the uniform type setting also needs a selected
            // row.
            try
            {
                if (this.m_comboBoxSourceDataset.SelectedDataset != null)
                {
                    this.m_toolStripButtonImport.Enabled = true;
                }
                else
                {
                    this.m_toolStripButtonImport.Enabled = false;
                }

                // 全部设为 false，然后根据条件重新设置
                this.m_toolStripButtonExport.Enabled = false;
                this.m_toolStripButtonSelectAll.Enabled = false;
                this.m_toolStripButtonReSelect.Enabled = false;
                this.m_toolStripButtonRemove.Enabled = false;
                this.m_toolStripButtonUniformSet.Enabled = false;

                if (this.m_nodeInfos != null && this.m_nodeInfos.Count > 0)
                {
                    this.m_toolStripButtonExport.Enabled = true;
                    this.m_toolStripButtonSelectAll.Enabled = true;
                    this.m_toolStripButtonReSelect.Enabled = true;
                    this.m_toolStripButtonRemove.Enabled = true;

                    if (this.m_dataGridView.SelectedRows.Count > 0)
                    {
                        this.m_toolStripButtonUniformSet.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 在地图上显示点坐标
        /// </summary>
        private void ViewPointOnMap()
        {
            // Always removes the previous marker. A new marker is drawn and the map centred on it
            // only when exactly one row is selected and the active network layer still shows the
            // chosen dataset. The map is refreshed whenever that layer check passes, so a cleared
            // marker disappears too.
            if (this.ActiveNetLayer != null)
            {
                SuperMap.Desktop.IFormMap iForm = this.ActiveNetLayer.NetForm.Form as SuperMap.Desktop.IFormMap;
                this.RemoveViewPoint(iForm);

                if (iForm != null && !this.ActiveNetLayer.Layer.IsDisposed && this.ActiveNetLayer.Layer.Dataset == this.m_sourceDataset)
                {
                    if (this.m_dataGridView.SelectedRows.Count == 1)
                    {
                        FacilityNodeInfo info = this.m_dataGridView.SelectedRows[0].Tag as FacilityNodeInfo;

                        if (info != null)
                        {
                            Point2D point = new Point2D(info.X, info.Y);
                            GeoPoint viewPoint = new GeoPoint(point);
                            // The shared PointStyle is assigned, so each marker looks the same.
                            viewPoint.Style = this.PointStyle;

                            iForm.MapControl.Map.Center = point;
                            this.AddViewPoint(iForm, viewPoint);
                            CommonToolkit.ReleaseGeometry(ref viewPoint);
                        }
                    }

                    iForm.MapControl.Map.Refresh();
                }
            }
        }

        /// <summary>
        /// 数据集改变等情况下，重置导入数据信息
        /// </summary>
        private void ResetImportData()
        {
            // Clears the imported nodes and every relate-import setting, and disposes the stored
            // recordset, so that a later node ID field change cannot re-import from data belonging
            // to another dataset.
            try
            {
                //重置数据信息
                this.m_nodeInfos.Clear();
                this.m_relateField = string.Empty;
                this.m_relateNodeTypeField = string.Empty;
                this.m_isSetRelateField = false;
                if (this.m_relateRecordset != null)
                {
                    this.m_relateRecordset.Dispose();
                    this.m_relateRecordset = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新节点ID字段（若使用设施点导入的选择关联字段导入节点，需先关联再更改节点ID字段）
        /// </summary>
        private void RefreshNodeIDs()
        {
            // For each row, finds the node record again by its stored SmID and reads its node ID
            // from the newly chosen field. Both the row's FacilityNodeInfo and its node ID cell
            // are updated. A new dynamic recordset is opened and disposed for every row.
            try
            {
                FacilityNodeInfo facilityNode;
                DatasetVector datasetVector;
                Recordset recordset;
                DataGridViewTextBoxCell textBoxCell;
                foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                {
                    facilityNode = row.Tag as FacilityNodeInfo;
                    if (facilityNode != null)
                    {
                        datasetVector = this.m_sourceDataset.ChildDataset;
                        if (datasetVector != null)
                        {
                            recordset = datasetVector.GetRecordset(false, CursorType.Dynamic);
                            // SeekID moves to the record whose SmID equals the ID stored at import
                            // time; the node ID is read from that record.
                            recordset.SeekID(facilityNode.ID);
                            facilityNode.NodeID = (int)recordset.GetFieldValue(this.m_nodeIDField);
                            recordset.Dispose();
                            textBoxCell = row.Cells["m_nodeIDColumn"] as DataGridViewTextBoxCell;
                            textBoxCell.Value = facilityNode.NodeID;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
    }
}
