using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Imaging;
using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    partial class _FormRasterMosaic : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UIToolStrip toolStrip1;
        private ToolStripButton m_toolStripButtonAddDatasets;
        private ToolStripLabel m_toolStripLabelDatasetType;
        private ToolStripButton m_toolStripButtonDeleteDatasets;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripComboBox m_toolStripComboBoxDatasetType;
        private ToolStripButton m_toolStripButtonSelectAll;
        private ToolStripButton m_toolStripButtonSelectReverse;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton m_toolStripButtonMoveUp;
        private ToolStripButton m_toolStripButtonMoveDown;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton m_toolStripButtonMoveTop;
        private ToolStripButton m_toolStripButtonMoveBottom;
        private UIGroupBox m_uiGroupBoxResultData;
        private UILabel m_uiLabelDatasource;
        private UITextBox m_uiTextBoxTargetDatasetName;
        private UIComboBox m_uiComboBoxEncodeType;
        private UILabel m_uiLabelEncodeType;
        private UILabel m_uiLabelDataset;
        private UICheckBox m_uiCheckBoxBuildPyramid;
        private UIGroupBox m_uiGroupBoxParameterSetting;
        private TextBoxNumeric m_numericTextBoxNoValue;
        private ColorButton m_colorButtonIgnoreBackColor;
        private UIComboBox m_uiComboBoxRasterJoinPixelFormatType;
        private UIComboBox m_uiComboBoxRasterJoinMethod;
        private UILabel m_uiLabelTolerance;
        private UILabel m_uiLabelNoValue;
        private UILabel m_uiLabelRasterJoinMethod;
        private TextBoxNumeric m_numericTextBoxIgnoreTolerance;
        private UIGroupBox m_uiGroupBoxEnvironmentSetting;
        private UIComboBox m_uiComboBoxValidRect;
        private UILabel m_uiLabelRowCount;
        private UILabel m_uiLabelCellsize;
        private UILabel m_uiLabelTop;
        private UILabel m_uiLabelBottom;
        private UILabel m_uiLabelRight;
        private UILabel m_uiLabelLeft;
        private UILabel m_uiLabelArea;
        private TextBoxNumeric m_numericTextBoxAreaColumnCount;
        private TextBoxNumeric m_numericTextBoxAreaRowCount;
        private TextBoxNumeric m_numericTextBoxAreaCellsize;
        private TextBoxNumeric m_numericTextBoxAreaTop;
        private TextBoxNumeric m_numericTextBoxAreaBottom;
        private TextBoxNumeric m_numericTextBoxAreaRight;
        private TextBoxNumeric m_numericTextBoxAreaLeft;
        private UILabel m_uiLabelColumnCount;
        private UIButton m_uiButtonOK;
        private UIButton m_uiButtonCancel;
        private UILabel m_uiLabelIgnoreBackColor;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private DataGridView m_dataGridView;
        private UITabControl m_uiTabControlMosaicSetting;
        private UITabPage m_tabPageSetting;
        private UITabPage m_tabPageEnvironment;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private DataGridViewTextBoxColumn m_columnIndex;
        private DataGridViewImageAndTextColumn m_columnDataset;
        private DataGridViewImageAndTextColumn m_columnDatasource;
        private UICheckBox m_uiCheckBoxRasterJoinPixelFormatType;
        private UILabel m_uiLabelRasterJoinPixelFormatType;
        private UIComboBox m_uiComboBoxCustomizePixelFormat;
        private UICheckBox m_checkBoxAutoCloseDialog;

        private _RasterMosaicSettingData m_rasterMosaicSetting;
        private FormProgressAsyn<bool> m_progressForm;
        private int m_columnDatasourceIndex;
        private int m_columnDatasetIndex;
        private int m_columnIndexIndex;
        private List<Dataset> m_datasetList;
        private ErrorProvider m_errorProviderArea;
        private ErrorProvider m_errorProviderTargetDatasetName;
        private DatasetType m_selectedDatasetType;
        private DatasetType m_preSelectedDatasetType;
        private ImageList m_datasourceImageList = null;
        private ImageList m_datasetImageList = null;
        private List<RasterJoinType> m_rasterJoinTypeList;
        private List<RasterJoinPixelFormat> m_customizePixelFormatList;
        private string m_currentPreResultName;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormRasterMosaic));
            this.toolStrip1 = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonAddDatasets = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectReverse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonDeleteDatasets = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonMoveUp = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonMoveDown = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonMoveTop = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonMoveBottom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripLabelDatasetType = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripComboBoxDatasetType = new System.Windows.Forms.ToolStripComboBox();
            this.m_uiGroupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_uiCheckBoxBuildPyramid = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiTextBoxTargetDatasetName = new SuperMap.Desktop.UI.UITextBox();
            this.m_uiComboBoxEncodeType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_uiLabelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelEncodeType = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_uiGroupBoxParameterSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_uiComboBoxRasterJoinPixelFormatType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_uiComboBoxCustomizePixelFormat = new SuperMap.Desktop.UI.UIComboBox();
            this.m_uiLabelRasterJoinPixelFormatType = new SuperMap.Desktop.UI.UILabel();
            this.m_uiCheckBoxRasterJoinPixelFormatType = new SuperMap.Desktop.UI.UICheckBox();
            this.m_numericTextBoxIgnoreTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_uiComboBoxRasterJoinMethod = new SuperMap.Desktop.UI.UIComboBox();
            this.m_uiLabelTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelRasterJoinMethod = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelNoValue = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelIgnoreBackColor = new SuperMap.Desktop.UI.UILabel();
            this.m_numericTextBoxNoValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_colorButtonIgnoreBackColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_uiGroupBoxEnvironmentSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_numericTextBoxAreaColumnCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_numericTextBoxAreaTop = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_numericTextBoxAreaBottom = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_numericTextBoxAreaRight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_numericTextBoxAreaLeft = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_numericTextBoxAreaRowCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_numericTextBoxAreaCellsize = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_uiComboBoxValidRect = new SuperMap.Desktop.UI.UIComboBox();
            this.m_uiLabelTop = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelBottom = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelRight = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelRowCount = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelLeft = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelCellsize = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelArea = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelColumnCount = new SuperMap.Desktop.UI.UILabel();
            this.m_uiButtonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_uiButtonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_columnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDataset = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
            this.m_columnDatasource = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
            this.m_uiTabControlMosaicSetting = new SuperMap.Desktop.UI.UITabControl();
            this.m_tabPageSetting = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.m_tabPageEnvironment = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.m_checkBoxAutoCloseDialog = new SuperMap.Desktop.UI.UICheckBox();
            this.toolStrip1.SuspendLayout();
            this.m_uiGroupBoxResultData.SuspendLayout();
            this.m_uiGroupBoxParameterSetting.SuspendLayout();
            this.m_uiGroupBoxEnvironmentSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.m_uiTabControlMosaicSetting.SuspendLayout();
            this.m_tabPageSetting.SuspendLayout();
            this.m_tabPageEnvironment.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAddDatasets,
            this.toolStripSeparator2,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectReverse,
            this.toolStripSeparator3,
            this.m_toolStripButtonDeleteDatasets,
            this.toolStripSeparator4,
            this.m_toolStripButtonMoveUp,
            this.m_toolStripButtonMoveDown,
            this.m_toolStripButtonMoveTop,
            this.m_toolStripButtonMoveBottom,
            this.toolStripSeparator1,
            this.m_toolStripLabelDatasetType,
            this.m_toolStripComboBoxDatasetType});
            this.toolStrip1.Location = new System.Drawing.Point(10, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(527, 31);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_toolStripButtonAddDatasets
            // 
            this.m_toolStripButtonAddDatasets.AutoSize = false;
            this.m_toolStripButtonAddDatasets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAddDatasets.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAddDatasets.Name = "m_toolStripButtonAddDatasets";
            this.m_toolStripButtonAddDatasets.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAddDatasets.Text = "Add";
            this.m_toolStripButtonAddDatasets.Click += new System.EventHandler(this.m_toolStripButtonAddDatasets_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.AutoSize = false;
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Enabled = false;
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectAll.Text = "SelectAll";
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonSelectReverse
            // 
            this.m_toolStripButtonSelectReverse.AutoSize = false;
            this.m_toolStripButtonSelectReverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectReverse.Enabled = false;
            this.m_toolStripButtonSelectReverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectReverse.Name = "m_toolStripButtonSelectReverse";
            this.m_toolStripButtonSelectReverse.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectReverse.Text = "SelectReverse";
            this.m_toolStripButtonSelectReverse.Click += new System.EventHandler(this.m_toolStripButtonSelectReverse_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonDeleteDatasets
            // 
            this.m_toolStripButtonDeleteDatasets.AutoSize = false;
            this.m_toolStripButtonDeleteDatasets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDeleteDatasets.Enabled = false;
            this.m_toolStripButtonDeleteDatasets.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDeleteDatasets.Name = "m_toolStripButtonDeleteDatasets";
            this.m_toolStripButtonDeleteDatasets.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonDeleteDatasets.Text = "Delete";
            this.m_toolStripButtonDeleteDatasets.Click += new System.EventHandler(this.m_toolStripButtonDeleteDatasets_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonMoveUp
            // 
            this.m_toolStripButtonMoveUp.AutoSize = false;
            this.m_toolStripButtonMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMoveUp.Enabled = false;
            this.m_toolStripButtonMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonMoveUp.Name = "m_toolStripButtonMoveUp";
            this.m_toolStripButtonMoveUp.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonMoveUp.Text = "MoveUp";
            this.m_toolStripButtonMoveUp.Click += new System.EventHandler(this.m_toolStripButtonMoveUp_Click);
            // 
            // m_toolStripButtonMoveDown
            // 
            this.m_toolStripButtonMoveDown.AutoSize = false;
            this.m_toolStripButtonMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMoveDown.Enabled = false;
            this.m_toolStripButtonMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonMoveDown.Name = "m_toolStripButtonMoveDown";
            this.m_toolStripButtonMoveDown.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonMoveDown.Text = "MoveDown";
            this.m_toolStripButtonMoveDown.Click += new System.EventHandler(this.m_toolStripButtonMoveDown_Click);
            // 
            // m_toolStripButtonMoveTop
            // 
            this.m_toolStripButtonMoveTop.AutoSize = false;
            this.m_toolStripButtonMoveTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMoveTop.Enabled = false;
            this.m_toolStripButtonMoveTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonMoveTop.Name = "m_toolStripButtonMoveTop";
            this.m_toolStripButtonMoveTop.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonMoveTop.Text = "MoveTop";
            this.m_toolStripButtonMoveTop.Click += new System.EventHandler(this.m_toolStripButtonMoveTop_Click);
            // 
            // m_toolStripButtonMoveBottom
            // 
            this.m_toolStripButtonMoveBottom.AutoSize = false;
            this.m_toolStripButtonMoveBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMoveBottom.Enabled = false;
            this.m_toolStripButtonMoveBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonMoveBottom.Name = "m_toolStripButtonMoveBottom";
            this.m_toolStripButtonMoveBottom.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonMoveBottom.Text = "MoveBottom";
            this.m_toolStripButtonMoveBottom.Click += new System.EventHandler(this.m_toolStripButtonMoveBottom_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripLabelDatasetType
            // 
            this.m_toolStripLabelDatasetType.Name = "m_toolStripLabelDatasetType";
            this.m_toolStripLabelDatasetType.Size = new System.Drawing.Size(83, 28);
            this.m_toolStripLabelDatasetType.Text = "DatasetType:";
            // 
            // m_toolStripComboBoxDatasetType
            // 
            this.m_toolStripComboBoxDatasetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_toolStripComboBoxDatasetType.Name = "m_toolStripComboBoxDatasetType";
            this.m_toolStripComboBoxDatasetType.Size = new System.Drawing.Size(121, 31);
            // 
            // m_uiGroupBoxResultData
            // 
            this.m_uiGroupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_uiGroupBoxResultData.Controls.Add(this.m_comboBoxDatasource);
            this.m_uiGroupBoxResultData.Controls.Add(this.m_uiCheckBoxBuildPyramid);
            this.m_uiGroupBoxResultData.Controls.Add(this.m_uiTextBoxTargetDatasetName);
            this.m_uiGroupBoxResultData.Controls.Add(this.m_uiComboBoxEncodeType);
            this.m_uiGroupBoxResultData.Controls.Add(this.m_uiLabelDataset);
            this.m_uiGroupBoxResultData.Controls.Add(this.m_uiLabelEncodeType);
            this.m_uiGroupBoxResultData.Controls.Add(this.m_uiLabelDatasource);
            this.m_uiGroupBoxResultData.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_uiGroupBoxResultData.Location = new System.Drawing.Point(272, 3);
            this.m_uiGroupBoxResultData.Name = "m_uiGroupBoxResultData";
            this.m_uiGroupBoxResultData.Size = new System.Drawing.Size(251, 155);
            this.m_uiGroupBoxResultData.TabIndex = 1;
            this.m_uiGroupBoxResultData.TabStop = false;
            this.m_uiGroupBoxResultData.Text = "ResultData";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.IncludeReadOnly = false;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(125, 20);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(120, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_uiCheckBoxBuildPyramid
            // 
            this.m_uiCheckBoxBuildPyramid.AutoSize = true;
            this.m_uiCheckBoxBuildPyramid.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxBuildPyramid.Location = new System.Drawing.Point(11, 101);
            this.m_uiCheckBoxBuildPyramid.Name = "m_uiCheckBoxBuildPyramid";
            this.m_uiCheckBoxBuildPyramid.Size = new System.Drawing.Size(96, 16);
            this.m_uiCheckBoxBuildPyramid.TabIndex = 6;
            this.m_uiCheckBoxBuildPyramid.Text = "BuildPyramid";
            this.m_uiCheckBoxBuildPyramid.UseVisualStyleBackColor = true;
            this.m_uiCheckBoxBuildPyramid.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxBuildPyramid_CheckedChanged);
            // 
            // m_uiTextBoxTargetDatasetName
            // 
            this.m_uiTextBoxTargetDatasetName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTextBoxTargetDatasetName.Location = new System.Drawing.Point(125, 48);
            this.m_uiTextBoxTargetDatasetName.Name = "m_uiTextBoxTargetDatasetName";
            this.m_uiTextBoxTargetDatasetName.Size = new System.Drawing.Size(120, 21);
            this.m_uiTextBoxTargetDatasetName.TabIndex = 3;
            this.m_uiTextBoxTargetDatasetName.TextChanged += new System.EventHandler(this.m_uiTextBoxTargetDatasetName_TextChanged);
            // 
            // m_uiComboBoxEncodeType
            // 
            this.m_uiComboBoxEncodeType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiComboBoxEncodeType.BackColor = System.Drawing.SystemColors.Control;
            this.m_uiComboBoxEncodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_uiComboBoxEncodeType.FormattingEnabled = true;
            this.m_uiComboBoxEncodeType.Location = new System.Drawing.Point(125, 75);
            this.m_uiComboBoxEncodeType.Name = "m_uiComboBoxEncodeType";
            this.m_uiComboBoxEncodeType.Size = new System.Drawing.Size(120, 20);
            this.m_uiComboBoxEncodeType.TabIndex = 5;
            // 
            // m_uiLabelDataset
            // 
            this.m_uiLabelDataset.AutoSize = true;
            this.m_uiLabelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelDataset.Location = new System.Drawing.Point(11, 51);
            this.m_uiLabelDataset.Name = "m_uiLabelDataset";
            this.m_uiLabelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_uiLabelDataset.TabIndex = 2;
            this.m_uiLabelDataset.Text = "Dataset:";
            // 
            // m_uiLabelEncodeType
            // 
            this.m_uiLabelEncodeType.AutoSize = true;
            this.m_uiLabelEncodeType.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelEncodeType.Location = new System.Drawing.Point(11, 78);
            this.m_uiLabelEncodeType.Name = "m_uiLabelEncodeType";
            this.m_uiLabelEncodeType.Size = new System.Drawing.Size(71, 12);
            this.m_uiLabelEncodeType.TabIndex = 4;
            this.m_uiLabelEncodeType.Text = "EncodeType:";
            // 
            // m_uiLabelDatasource
            // 
            this.m_uiLabelDatasource.AutoSize = true;
            this.m_uiLabelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelDatasource.Location = new System.Drawing.Point(11, 23);
            this.m_uiLabelDatasource.Name = "m_uiLabelDatasource";
            this.m_uiLabelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_uiLabelDatasource.TabIndex = 0;
            this.m_uiLabelDatasource.Text = "Datasource:";
            // 
            // m_uiGroupBoxParameterSetting
            // 
            this.m_uiGroupBoxParameterSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_uiGroupBoxParameterSetting.Controls.Add(this.m_uiComboBoxRasterJoinPixelFormatType);
            this.m_uiGroupBoxParameterSetting.Controls.Add(this.m_uiComboBoxCustomizePixelFormat);
            this.m_uiGroupBoxParameterSetting.Controls.Add(this.m_uiLabelRasterJoinPixelFormatType);
            this.m_uiGroupBoxParameterSetting.Controls.Add(this.m_uiCheckBoxRasterJoinPixelFormatType);
            this.m_uiGroupBoxParameterSetting.Controls.Add(this.m_numericTextBoxIgnoreTolerance);
            this.m_uiGroupBoxParameterSetting.Controls.Add(this.m_uiComboBoxRasterJoinMethod);
            this.m_uiGroupBoxParameterSetting.Controls.Add(this.m_uiLabelTolerance);
            this.m_uiGroupBoxParameterSetting.Controls.Add(this.m_uiLabelRasterJoinMethod);
            this.m_uiGroupBoxParameterSetting.Controls.Add(this.m_uiLabelNoValue);
            this.m_uiGroupBoxParameterSetting.Controls.Add(this.m_uiLabelIgnoreBackColor);
            this.m_uiGroupBoxParameterSetting.Controls.Add(this.m_numericTextBoxNoValue);
            this.m_uiGroupBoxParameterSetting.Controls.Add(this.m_colorButtonIgnoreBackColor);
            this.m_uiGroupBoxParameterSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_uiGroupBoxParameterSetting.Location = new System.Drawing.Point(3, 3);
            this.m_uiGroupBoxParameterSetting.Name = "m_uiGroupBoxParameterSetting";
            this.m_uiGroupBoxParameterSetting.Size = new System.Drawing.Size(263, 155);
            this.m_uiGroupBoxParameterSetting.TabIndex = 0;
            this.m_uiGroupBoxParameterSetting.TabStop = false;
            this.m_uiGroupBoxParameterSetting.Text = "ParameterSetting";
            // 
            // m_uiComboBoxRasterJoinPixelFormatType
            // 
            this.m_uiComboBoxRasterJoinPixelFormatType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiComboBoxRasterJoinPixelFormatType.BackColor = System.Drawing.SystemColors.Control;
            this.m_uiComboBoxRasterJoinPixelFormatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_uiComboBoxRasterJoinPixelFormatType.FormattingEnabled = true;
            this.m_uiComboBoxRasterJoinPixelFormatType.Location = new System.Drawing.Point(137, 46);
            this.m_uiComboBoxRasterJoinPixelFormatType.Name = "m_uiComboBoxRasterJoinPixelFormatType";
            this.m_uiComboBoxRasterJoinPixelFormatType.Size = new System.Drawing.Size(120, 20);
            this.m_uiComboBoxRasterJoinPixelFormatType.TabIndex = 3;
            // 
            // m_uiComboBoxCustomizePixelFormat
            // 
            this.m_uiComboBoxCustomizePixelFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiComboBoxCustomizePixelFormat.BackColor = System.Drawing.SystemColors.Control;
            this.m_uiComboBoxCustomizePixelFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_uiComboBoxCustomizePixelFormat.Enabled = false;
            this.m_uiComboBoxCustomizePixelFormat.FormattingEnabled = true;
            this.m_uiComboBoxCustomizePixelFormat.Location = new System.Drawing.Point(136, 72);
            this.m_uiComboBoxCustomizePixelFormat.Name = "m_uiComboBoxCustomizePixelFormat";
            this.m_uiComboBoxCustomizePixelFormat.Size = new System.Drawing.Size(121, 20);
            this.m_uiComboBoxCustomizePixelFormat.TabIndex = 5;
            // 
            // m_uiLabelRasterJoinPixelFormatType
            // 
            this.m_uiLabelRasterJoinPixelFormatType.AutoSize = true;
            this.m_uiLabelRasterJoinPixelFormatType.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelRasterJoinPixelFormatType.Location = new System.Drawing.Point(11, 49);
            this.m_uiLabelRasterJoinPixelFormatType.Name = "m_uiLabelRasterJoinPixelFormatType";
            this.m_uiLabelRasterJoinPixelFormatType.Size = new System.Drawing.Size(161, 12);
            this.m_uiLabelRasterJoinPixelFormatType.TabIndex = 2;
            this.m_uiLabelRasterJoinPixelFormatType.Text = "RasterJoinPixelFormatType:";
            // 
            // m_uiCheckBoxRasterJoinPixelFormatType
            // 
            this.m_uiCheckBoxRasterJoinPixelFormatType.AutoSize = true;
            this.m_uiCheckBoxRasterJoinPixelFormatType.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxRasterJoinPixelFormatType.Location = new System.Drawing.Point(13, 74);
            this.m_uiCheckBoxRasterJoinPixelFormatType.Name = "m_uiCheckBoxRasterJoinPixelFormatType";
            this.m_uiCheckBoxRasterJoinPixelFormatType.Size = new System.Drawing.Size(174, 16);
            this.m_uiCheckBoxRasterJoinPixelFormatType.TabIndex = 4;
            this.m_uiCheckBoxRasterJoinPixelFormatType.Text = "RasterJoinPixelFormatType";
            this.m_uiCheckBoxRasterJoinPixelFormatType.UseVisualStyleBackColor = true;
            this.m_uiCheckBoxRasterJoinPixelFormatType.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxRasterJoinPixelFormatType_CheckedChanged);
            // 
            // m_numericTextBoxIgnoreTolerance
            // 
            this.m_numericTextBoxIgnoreTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxIgnoreTolerance.DecimalDigits = 22;
            this.m_numericTextBoxIgnoreTolerance.Location = new System.Drawing.Point(137, 124);
            this.m_numericTextBoxIgnoreTolerance.MinValue = 0;
            this.m_numericTextBoxIgnoreTolerance.Name = "m_numericTextBoxIgnoreTolerance";
            this.m_numericTextBoxIgnoreTolerance.NeedLimitDecimalDigits = false;
            this.m_numericTextBoxIgnoreTolerance.Size = new System.Drawing.Size(120, 21);
            this.m_numericTextBoxIgnoreTolerance.TabIndex = 11;
            this.m_numericTextBoxIgnoreTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxIgnoreTolerance.Value = 0;
            this.m_numericTextBoxIgnoreTolerance.Leave += new System.EventHandler(this.m_numericTextBoxIgnoreTolerance_Leave);
            // 
            // m_uiComboBoxRasterJoinMethod
            // 
            this.m_uiComboBoxRasterJoinMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiComboBoxRasterJoinMethod.BackColor = System.Drawing.SystemColors.Control;
            this.m_uiComboBoxRasterJoinMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_uiComboBoxRasterJoinMethod.FormattingEnabled = true;
            this.m_uiComboBoxRasterJoinMethod.Location = new System.Drawing.Point(137, 20);
            this.m_uiComboBoxRasterJoinMethod.Name = "m_uiComboBoxRasterJoinMethod";
            this.m_uiComboBoxRasterJoinMethod.Size = new System.Drawing.Size(120, 20);
            this.m_uiComboBoxRasterJoinMethod.TabIndex = 1;
            this.m_uiComboBoxRasterJoinMethod.SelectedIndexChanged += new System.EventHandler(this.m_uiComboBoxRasterJoinMethod_SelectedIndexChanged);
            // 
            // m_uiLabelTolerance
            // 
            this.m_uiLabelTolerance.AutoSize = true;
            this.m_uiLabelTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelTolerance.Location = new System.Drawing.Point(11, 127);
            this.m_uiLabelTolerance.Name = "m_uiLabelTolerance";
            this.m_uiLabelTolerance.Size = new System.Drawing.Size(65, 12);
            this.m_uiLabelTolerance.TabIndex = 10;
            this.m_uiLabelTolerance.Text = "Tolerance:";
            // 
            // m_uiLabelRasterJoinMethod
            // 
            this.m_uiLabelRasterJoinMethod.AutoSize = true;
            this.m_uiLabelRasterJoinMethod.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelRasterJoinMethod.Location = new System.Drawing.Point(11, 23);
            this.m_uiLabelRasterJoinMethod.Name = "m_uiLabelRasterJoinMethod";
            this.m_uiLabelRasterJoinMethod.Size = new System.Drawing.Size(107, 12);
            this.m_uiLabelRasterJoinMethod.TabIndex = 0;
            this.m_uiLabelRasterJoinMethod.Text = "RasterJoinMethod:";
            // 
            // m_uiLabelNoValue
            // 
            this.m_uiLabelNoValue.AutoSize = true;
            this.m_uiLabelNoValue.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelNoValue.Location = new System.Drawing.Point(11, 102);
            this.m_uiLabelNoValue.Name = "m_uiLabelNoValue";
            this.m_uiLabelNoValue.Size = new System.Drawing.Size(53, 12);
            this.m_uiLabelNoValue.TabIndex = 6;
            this.m_uiLabelNoValue.Text = "NoValue:";
            // 
            // m_uiLabelIgnoreBackColor
            // 
            this.m_uiLabelIgnoreBackColor.AutoSize = true;
            this.m_uiLabelIgnoreBackColor.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelIgnoreBackColor.Location = new System.Drawing.Point(11, 102);
            this.m_uiLabelIgnoreBackColor.Name = "m_uiLabelIgnoreBackColor";
            this.m_uiLabelIgnoreBackColor.Size = new System.Drawing.Size(101, 12);
            this.m_uiLabelIgnoreBackColor.TabIndex = 8;
            this.m_uiLabelIgnoreBackColor.Text = "IgnoreBackColor:";
            // 
            // m_numericTextBoxNoValue
            // 
            this.m_numericTextBoxNoValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxNoValue.DecimalDigits = 22;
            this.m_numericTextBoxNoValue.DefaultText = "-9999";
            this.m_numericTextBoxNoValue.Location = new System.Drawing.Point(137, 97);
            this.m_numericTextBoxNoValue.MaxValue = 2147483647;
            this.m_numericTextBoxNoValue.MinValue = -2147483648;
            this.m_numericTextBoxNoValue.Name = "m_numericTextBoxNoValue";
            this.m_numericTextBoxNoValue.NeedLimitDecimalDigits = false;
            this.m_numericTextBoxNoValue.Size = new System.Drawing.Size(120, 21);
            this.m_numericTextBoxNoValue.TabIndex = 7;
            this.m_numericTextBoxNoValue.Text = "-9999";
            this.m_numericTextBoxNoValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxNoValue.Value = -9999;
            this.m_numericTextBoxNoValue.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Int;
            this.m_numericTextBoxNoValue.EnabledChanged += new System.EventHandler(this.m_numericTextBoxNoValue_EnabledChanged);
            this.m_numericTextBoxNoValue.Leave += new System.EventHandler(this.m_numericTextBoxNoValue_Leave);
            // 
            // m_colorButtonIgnoreBackColor
            // 
            this.m_colorButtonIgnoreBackColor.AlphaEnabled = false;
            this.m_colorButtonIgnoreBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonIgnoreBackColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonIgnoreBackColor.Enabled = false;
            this.m_colorButtonIgnoreBackColor.Location = new System.Drawing.Point(137, 98);
            this.m_colorButtonIgnoreBackColor.Name = "m_colorButtonIgnoreBackColor";
            this.m_colorButtonIgnoreBackColor.ShowOtherColor = false;
            this.m_colorButtonIgnoreBackColor.Size = new System.Drawing.Size(120, 20);
            this.m_colorButtonIgnoreBackColor.TabIndex = 9;
            this.m_colorButtonIgnoreBackColor.UseVisualStyleBackColor = true;
            this.m_colorButtonIgnoreBackColor.ColorChanged += new System.EventHandler(this.m_colorButtonIgnoreBackColor_ColorChanged);
            this.m_colorButtonIgnoreBackColor.EnabledChanged += new System.EventHandler(this.m_colorButtonIgnoreBackColor_EnabledChanged);
            // 
            // m_uiGroupBoxEnvironmentSetting
            // 
            this.m_uiGroupBoxEnvironmentSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_uiGroupBoxEnvironmentSetting.Controls.Add(this.m_numericTextBoxAreaColumnCount);
            this.m_uiGroupBoxEnvironmentSetting.Controls.Add(this.m_numericTextBoxAreaTop);
            this.m_uiGroupBoxEnvironmentSetting.Controls.Add(this.m_numericTextBoxAreaBottom);
            this.m_uiGroupBoxEnvironmentSetting.Controls.Add(this.m_numericTextBoxAreaRight);
            this.m_uiGroupBoxEnvironmentSetting.Controls.Add(this.m_numericTextBoxAreaLeft);
            this.m_uiGroupBoxEnvironmentSetting.Controls.Add(this.m_numericTextBoxAreaRowCount);
            this.m_uiGroupBoxEnvironmentSetting.Controls.Add(this.m_numericTextBoxAreaCellsize);
            this.m_uiGroupBoxEnvironmentSetting.Controls.Add(this.m_uiComboBoxValidRect);
            this.m_uiGroupBoxEnvironmentSetting.Controls.Add(this.m_uiLabelTop);
            this.m_uiGroupBoxEnvironmentSetting.Controls.Add(this.m_uiLabelBottom);
            this.m_uiGroupBoxEnvironmentSetting.Controls.Add(this.m_uiLabelRight);
            this.m_uiGroupBoxEnvironmentSetting.Controls.Add(this.m_uiLabelRowCount);
            this.m_uiGroupBoxEnvironmentSetting.Controls.Add(this.m_uiLabelLeft);
            this.m_uiGroupBoxEnvironmentSetting.Controls.Add(this.m_uiLabelCellsize);
            this.m_uiGroupBoxEnvironmentSetting.Controls.Add(this.m_uiLabelArea);
            this.m_uiGroupBoxEnvironmentSetting.Controls.Add(this.m_uiLabelColumnCount);
            this.m_uiGroupBoxEnvironmentSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_uiGroupBoxEnvironmentSetting.Location = new System.Drawing.Point(3, 3);
            this.m_uiGroupBoxEnvironmentSetting.Name = "m_uiGroupBoxEnvironmentSetting";
            this.m_uiGroupBoxEnvironmentSetting.Size = new System.Drawing.Size(520, 155);
            this.m_uiGroupBoxEnvironmentSetting.TabIndex = 0;
            this.m_uiGroupBoxEnvironmentSetting.TabStop = false;
            this.m_uiGroupBoxEnvironmentSetting.Text = "EnvironmentSetting";
            // 
            // m_numericTextBoxAreaColumnCount
            // 
            this.m_numericTextBoxAreaColumnCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxAreaColumnCount.DecimalDigits = 22;
            this.m_numericTextBoxAreaColumnCount.Enabled = false;
            this.m_numericTextBoxAreaColumnCount.Location = new System.Drawing.Point(341, 72);
            this.m_numericTextBoxAreaColumnCount.MinValue = 0;
            this.m_numericTextBoxAreaColumnCount.Name = "m_numericTextBoxAreaColumnCount";
            this.m_numericTextBoxAreaColumnCount.Size = new System.Drawing.Size(166, 21);
            this.m_numericTextBoxAreaColumnCount.TabIndex = 15;
            this.m_numericTextBoxAreaColumnCount.TabStop = false;
            this.m_numericTextBoxAreaColumnCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxAreaColumnCount.Value = 0;
            // 
            // m_numericTextBoxAreaTop
            // 
            this.m_numericTextBoxAreaTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxAreaTop.DecimalDigits = 15;
            this.m_numericTextBoxAreaTop.Location = new System.Drawing.Point(89, 72);
            this.m_numericTextBoxAreaTop.Name = "m_numericTextBoxAreaTop";
            this.m_numericTextBoxAreaTop.Size = new System.Drawing.Size(166, 21);
            this.m_numericTextBoxAreaTop.TabIndex = 5;
            this.m_numericTextBoxAreaTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxAreaTop.Value = 0;
            this.m_numericTextBoxAreaTop.TextChanged += new System.EventHandler(this.m_numericTextBoxAreaTop_TextChanged);
            this.m_numericTextBoxAreaTop.Leave += new System.EventHandler(this.m_numericTextBoxAreaTop_Leave);
            // 
            // m_numericTextBoxAreaBottom
            // 
            this.m_numericTextBoxAreaBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxAreaBottom.DecimalDigits = 15;
            this.m_numericTextBoxAreaBottom.Location = new System.Drawing.Point(89, 126);
            this.m_numericTextBoxAreaBottom.Name = "m_numericTextBoxAreaBottom";
            this.m_numericTextBoxAreaBottom.Size = new System.Drawing.Size(166, 21);
            this.m_numericTextBoxAreaBottom.TabIndex = 9;
            this.m_numericTextBoxAreaBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxAreaBottom.Value = 0;
            this.m_numericTextBoxAreaBottom.TextChanged += new System.EventHandler(this.m_numericTextBoxAreaBottom_TextChanged);
            this.m_numericTextBoxAreaBottom.Leave += new System.EventHandler(this.m_numericTextBoxAreaBottom_Leave);
            // 
            // m_numericTextBoxAreaRight
            // 
            this.m_numericTextBoxAreaRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxAreaRight.DecimalDigits = 15;
            this.m_numericTextBoxAreaRight.Location = new System.Drawing.Point(89, 99);
            this.m_numericTextBoxAreaRight.Name = "m_numericTextBoxAreaRight";
            this.m_numericTextBoxAreaRight.Size = new System.Drawing.Size(166, 21);
            this.m_numericTextBoxAreaRight.TabIndex = 7;
            this.m_numericTextBoxAreaRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxAreaRight.Value = 0;
            this.m_numericTextBoxAreaRight.TextChanged += new System.EventHandler(this.m_numericTextBoxAreaRight_TextChanged);
            this.m_numericTextBoxAreaRight.Leave += new System.EventHandler(this.m_numericTextBoxAreaRight_Leave);
            // 
            // m_numericTextBoxAreaLeft
            // 
            this.m_numericTextBoxAreaLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxAreaLeft.DecimalDigits = 15;
            this.m_numericTextBoxAreaLeft.Location = new System.Drawing.Point(89, 46);
            this.m_numericTextBoxAreaLeft.Name = "m_numericTextBoxAreaLeft";
            this.m_numericTextBoxAreaLeft.Size = new System.Drawing.Size(166, 21);
            this.m_numericTextBoxAreaLeft.TabIndex = 3;
            this.m_numericTextBoxAreaLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxAreaLeft.Value = 0;
            this.m_numericTextBoxAreaLeft.TextChanged += new System.EventHandler(this.m_numericTextBoxAreaLeft_TextChanged);
            this.m_numericTextBoxAreaLeft.Leave += new System.EventHandler(this.m_numericTextBoxAreaLeft_Leave);
            // 
            // m_numericTextBoxAreaRowCount
            // 
            this.m_numericTextBoxAreaRowCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxAreaRowCount.DecimalDigits = 22;
            this.m_numericTextBoxAreaRowCount.Enabled = false;
            this.m_numericTextBoxAreaRowCount.Location = new System.Drawing.Point(341, 46);
            this.m_numericTextBoxAreaRowCount.MinValue = 0;
            this.m_numericTextBoxAreaRowCount.Name = "m_numericTextBoxAreaRowCount";
            this.m_numericTextBoxAreaRowCount.Size = new System.Drawing.Size(166, 21);
            this.m_numericTextBoxAreaRowCount.TabIndex = 13;
            this.m_numericTextBoxAreaRowCount.TabStop = false;
            this.m_numericTextBoxAreaRowCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxAreaRowCount.Value = 0;
            // 
            // m_numericTextBoxAreaCellsize
            // 
            this.m_numericTextBoxAreaCellsize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxAreaCellsize.DecimalDigits = 15;
            this.m_numericTextBoxAreaCellsize.Location = new System.Drawing.Point(341, 20);
            this.m_numericTextBoxAreaCellsize.MinValue = 0;
            this.m_numericTextBoxAreaCellsize.Name = "m_numericTextBoxAreaCellsize";
            this.m_numericTextBoxAreaCellsize.Size = new System.Drawing.Size(166, 21);
            this.m_numericTextBoxAreaCellsize.TabIndex = 11;
            this.m_numericTextBoxAreaCellsize.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxAreaCellsize.Value = 0;
            this.m_numericTextBoxAreaCellsize.TextChanged += new System.EventHandler(this.m_numericTextBoxAreaCellsize_TextChanged);
            this.m_numericTextBoxAreaCellsize.Leave += new System.EventHandler(this.m_numericTextBoxAreaCellsize_Leave);
            // 
            // m_uiComboBoxValidRect
            // 
            this.m_uiComboBoxValidRect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiComboBoxValidRect.BackColor = System.Drawing.SystemColors.Control;
            this.m_uiComboBoxValidRect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_uiComboBoxValidRect.FormattingEnabled = true;
            this.m_uiComboBoxValidRect.IntegralHeight = false;
            this.m_uiComboBoxValidRect.Location = new System.Drawing.Point(89, 20);
            this.m_uiComboBoxValidRect.Name = "m_uiComboBoxValidRect";
            this.m_uiComboBoxValidRect.Size = new System.Drawing.Size(166, 20);
            this.m_uiComboBoxValidRect.TabIndex = 1;
            this.m_uiComboBoxValidRect.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.m_uiComboBoxValidRect_DrawItem);
            this.m_uiComboBoxValidRect.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.m_uiComboBoxValidRect_MeasureItem);
            this.m_uiComboBoxValidRect.SelectedIndexChanged += new System.EventHandler(this.m_uiComboBoxValidRect_SelectedIndexChanged);
            this.m_uiComboBoxValidRect.DropDownClosed += new System.EventHandler(this.m_uiComboBoxValidRect_DropDownClosed);
            // 
            // m_uiLabelTop
            // 
            this.m_uiLabelTop.AutoSize = true;
            this.m_uiLabelTop.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelTop.Location = new System.Drawing.Point(11, 75);
            this.m_uiLabelTop.Name = "m_uiLabelTop";
            this.m_uiLabelTop.Size = new System.Drawing.Size(29, 12);
            this.m_uiLabelTop.TabIndex = 4;
            this.m_uiLabelTop.Text = "Top:";
            // 
            // m_uiLabelBottom
            // 
            this.m_uiLabelBottom.AutoSize = true;
            this.m_uiLabelBottom.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelBottom.Location = new System.Drawing.Point(11, 129);
            this.m_uiLabelBottom.Name = "m_uiLabelBottom";
            this.m_uiLabelBottom.Size = new System.Drawing.Size(47, 12);
            this.m_uiLabelBottom.TabIndex = 8;
            this.m_uiLabelBottom.Text = "Bottom:";
            // 
            // m_uiLabelRight
            // 
            this.m_uiLabelRight.AutoSize = true;
            this.m_uiLabelRight.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelRight.Location = new System.Drawing.Point(11, 102);
            this.m_uiLabelRight.Name = "m_uiLabelRight";
            this.m_uiLabelRight.Size = new System.Drawing.Size(41, 12);
            this.m_uiLabelRight.TabIndex = 6;
            this.m_uiLabelRight.Text = "Right:";
            // 
            // m_uiLabelRowCount
            // 
            this.m_uiLabelRowCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiLabelRowCount.AutoSize = true;
            this.m_uiLabelRowCount.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelRowCount.Location = new System.Drawing.Point(284, 49);
            this.m_uiLabelRowCount.Name = "m_uiLabelRowCount";
            this.m_uiLabelRowCount.Size = new System.Drawing.Size(59, 12);
            this.m_uiLabelRowCount.TabIndex = 12;
            this.m_uiLabelRowCount.Text = "RowCount:";
            // 
            // m_uiLabelLeft
            // 
            this.m_uiLabelLeft.AutoSize = true;
            this.m_uiLabelLeft.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelLeft.Location = new System.Drawing.Point(11, 49);
            this.m_uiLabelLeft.Name = "m_uiLabelLeft";
            this.m_uiLabelLeft.Size = new System.Drawing.Size(35, 12);
            this.m_uiLabelLeft.TabIndex = 2;
            this.m_uiLabelLeft.Text = "Left:";
            // 
            // m_uiLabelCellsize
            // 
            this.m_uiLabelCellsize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiLabelCellsize.AutoSize = true;
            this.m_uiLabelCellsize.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelCellsize.Location = new System.Drawing.Point(284, 23);
            this.m_uiLabelCellsize.Name = "m_uiLabelCellsize";
            this.m_uiLabelCellsize.Size = new System.Drawing.Size(59, 12);
            this.m_uiLabelCellsize.TabIndex = 10;
            this.m_uiLabelCellsize.Text = "Cellsize:";
            // 
            // m_uiLabelArea
            // 
            this.m_uiLabelArea.AutoSize = true;
            this.m_uiLabelArea.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelArea.Location = new System.Drawing.Point(11, 23);
            this.m_uiLabelArea.Name = "m_uiLabelArea";
            this.m_uiLabelArea.Size = new System.Drawing.Size(35, 12);
            this.m_uiLabelArea.TabIndex = 0;
            this.m_uiLabelArea.Text = "Area:";
            // 
            // m_uiLabelColumnCount
            // 
            this.m_uiLabelColumnCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiLabelColumnCount.AutoSize = true;
            this.m_uiLabelColumnCount.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelColumnCount.Location = new System.Drawing.Point(284, 75);
            this.m_uiLabelColumnCount.Name = "m_uiLabelColumnCount";
            this.m_uiLabelColumnCount.Size = new System.Drawing.Size(77, 12);
            this.m_uiLabelColumnCount.TabIndex = 14;
            this.m_uiLabelColumnCount.Text = "ColumnCount:";
            // 
            // m_uiButtonOK
            // 
            this.m_uiButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiButtonOK.Enabled = false;
            this.m_uiButtonOK.Location = new System.Drawing.Point(378, 389);
            this.m_uiButtonOK.Name = "m_uiButtonOK";
            this.m_uiButtonOK.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonOK.TabIndex = 4;
            this.m_uiButtonOK.Text = "OK";
            this.m_uiButtonOK.UseVisualStyleBackColor = true;
            this.m_uiButtonOK.Click += new System.EventHandler(this.m_uiButtonOK_Click);
            // 
            // m_uiButtonCancel
            // 
            this.m_uiButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_uiButtonCancel.Location = new System.Drawing.Point(459, 389);
            this.m_uiButtonCancel.Name = "m_uiButtonCancel";
            this.m_uiButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonCancel.TabIndex = 5;
            this.m_uiButtonCancel.Text = "Cancel";
            this.m_uiButtonCancel.UseVisualStyleBackColor = true;
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnIndex,
            this.m_columnDataset,
            this.m_columnDatasource});
            this.m_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dataGridView.Location = new System.Drawing.Point(10, 34);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new System.Drawing.Size(527, 149);
            this.m_dataGridView.TabIndex = 1;
            this.m_dataGridView.TabStop = false;
            this.m_dataGridView.SelectionChanged += new System.EventHandler(this.m_dataGridView_SelectionChanged);
            this.m_dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dataGridView_KeyDown);
            this.m_dataGridView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridView_MouseDoubleClick);
            // 
            // m_columnIndex
            // 
            this.m_columnIndex.HeaderText = "Index";
            this.m_columnIndex.Name = "m_columnIndex";
            this.m_columnIndex.ReadOnly = true;
            this.m_columnIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnIndex.Width = 50;
            // 
            // m_columnDataset
            // 
            this.m_columnDataset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDataset.HeaderText = "Dataset";
            this.m_columnDataset.Name = "m_columnDataset";
            this.m_columnDataset.ReadOnly = true;
            // 
            // m_columnDatasource
            // 
            this.m_columnDatasource.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDatasource.HeaderText = "Datasource";
            this.m_columnDatasource.Name = "m_columnDatasource";
            this.m_columnDatasource.ReadOnly = true;
            // 
            // m_uiTabControlMosaicSetting
            // 
            this.m_uiTabControlMosaicSetting.Controls.Add(this.m_tabPageSetting);
            this.m_uiTabControlMosaicSetting.Controls.Add(this.m_tabPageEnvironment);
            this.m_uiTabControlMosaicSetting.HotTrack = true;
            this.m_uiTabControlMosaicSetting.Location = new System.Drawing.Point(6, 189);
            this.m_uiTabControlMosaicSetting.Name = "m_uiTabControlMosaicSetting";
            this.m_uiTabControlMosaicSetting.SelectedIndex = 0;
            this.m_uiTabControlMosaicSetting.Size = new System.Drawing.Size(534, 192);
            this.m_uiTabControlMosaicSetting.TabIndex = 2;
            // 
            // m_tabPageSetting
            // 
            this.m_tabPageSetting.Controls.Add(this.m_uiGroupBoxResultData);
            this.m_tabPageSetting.Controls.Add(this.m_uiGroupBoxParameterSetting);
            this.m_tabPageSetting.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageSetting.Name = "m_tabPageSetting";
            this.m_tabPageSetting.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageSetting.Size = new System.Drawing.Size(526, 161);
            this.m_tabPageSetting.TabIndex = 0;
            this.m_tabPageSetting.Text = "Setting";
            this.m_tabPageSetting.UseVisualStyleBackColor = true;
            // 
            // m_tabPageEnvironment
            // 
            this.m_tabPageEnvironment.Controls.Add(this.m_uiGroupBoxEnvironmentSetting);
            this.m_tabPageEnvironment.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageEnvironment.Name = "m_tabPageEnvironment";
            this.m_tabPageEnvironment.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageEnvironment.Size = new System.Drawing.Size(526, 161);
            this.m_tabPageEnvironment.TabIndex = 1;
            this.m_tabPageEnvironment.Text = "Environment";
            this.m_tabPageEnvironment.UseVisualStyleBackColor = true;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // m_checkBoxAutoCloseDialog
            // 
            this.m_checkBoxAutoCloseDialog.AutoSize = true;
            this.m_checkBoxAutoCloseDialog.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAutoCloseDialog.Location = new System.Drawing.Point(9, 393);
            this.m_checkBoxAutoCloseDialog.Name = "m_checkBoxAutoCloseDialog";
            this.m_checkBoxAutoCloseDialog.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxAutoCloseDialog.TabIndex = 6;
            this.m_checkBoxAutoCloseDialog.Text = "AutoCloseDialog";
            this.m_checkBoxAutoCloseDialog.UseVisualStyleBackColor = true;
            this.m_checkBoxAutoCloseDialog.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxBuildPyramid_CheckedChanged);
            // 
            // _FormRasterMosaic
            // 
            this.AcceptButton = this.m_uiButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_uiButtonCancel;
            this.ClientSize = new System.Drawing.Size(546, 421);
            this.Controls.Add(this.m_uiButtonCancel);
            this.Controls.Add(this.m_checkBoxAutoCloseDialog);
            this.Controls.Add(this.m_uiButtonOK);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.m_dataGridView);
            this.Controls.Add(this.m_uiTabControlMosaicSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormRasterMosaic";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RasterMosaic";
            this.Load += new System.EventHandler(this._FormRasterMosaic_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.m_uiGroupBoxResultData.ResumeLayout(false);
            this.m_uiGroupBoxResultData.PerformLayout();
            this.m_uiGroupBoxParameterSetting.ResumeLayout(false);
            this.m_uiGroupBoxParameterSetting.PerformLayout();
            this.m_uiGroupBoxEnvironmentSetting.ResumeLayout(false);
            this.m_uiGroupBoxEnvironmentSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.m_uiTabControlMosaicSetting.ResumeLayout(false);
            this.m_tabPageSetting.ResumeLayout(false);
            this.m_tabPageEnvironment.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
