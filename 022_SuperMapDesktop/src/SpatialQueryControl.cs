/*
 * Implements the inner panel of a spatial query tool. The user picks a searching layer whose
 * selected features serve as the query geometry, ticks the layers to search in a grid, and sets a
 * spatial relation and an optional attribute condition for each row, plus save and display
 * options. Setting CurrentForm binds the panel to a map or scene window: it collects the layers
 * that have selections into the searching combo, fills one grid row per eligible layer, and
 * subscribes to layer, selection and datasource events so the lists follow the window. Each row
 * keeps its dataset in Row.Tag and a SpatialQueryResultInfo in the tick cell's Tag, and the option
 * checkboxes edit those objects for the selected rows. IsCanQuery reports readiness through
 * ButtonOK and EnableButtonOK. Query runs each ticked row against the searching selection, then
 * saves the results, shows them in tabular, map or scene windows, and links the windows it opened.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Processing;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 空间查询控件。本控件是空间查询停靠窗体的内部实现。本控件片暂不对外提供接口。
    /// </summary>
    internal class SpatialQueryControl : UIUserControl
    {
        /// <summary>
        /// Designer container for components created with it, such as the tool strip. Dispose
        /// releases it when called with disposing set.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView m_dataGridViewObjectSearched;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStrip;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxDescriptionOfQueryMethod;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSaveResult;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxDisplayResult;
        private SuperMap.Desktop.UI.UILabel m_labelDescriptionOfQueryMethod;
        private System.Windows.Forms.PictureBox m_pictureBox;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxOnlySaveSpatialInfo;
        private SuperMap.Desktop.UI.UITextBox m_textBoxSaveAsDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSaveAsDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSaveInDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelSaveInDatasource;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSaveResult;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowResultInScene;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowResultInMap;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowResultInTabular;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectInvert;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonReset;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparator;
        private System.Windows.Forms.ToolStripLabel m_toolStripLabelSearchingLayer;
        private System.Windows.Forms.ToolStripComboBox m_toolStripComboBoxSearchingLayer;
        /// <summary>
        /// The Tag of this label carries the Selection or Selection3D of the chosen searching
        /// layer. SetLabelCountOfSelected sets it and Query reads it as the source of the query
        /// geometry. It is null when no layer with a selection is chosen.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel m_toolStripLabelSearchedCount;
        /// <summary>
        /// Each cell of this column holds the row's tick state. Its Tag holds the row's
        /// SpatialQueryResultInfo, which carries the save datasource, dataset name and display
        /// flags edited by the option controls.
        /// </summary>
        private SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn m_ColumnCheck;
        private System.Windows.Forms.DataGridViewImageColumn m_ColumnType;
        /// <summary>
        /// Cells hold the layer caption, which layer removal and renaming use to find the row.
        /// Their Tag holds a string array; AddDataGridViewRow fills its first two slots with the
        /// datasource alias and the dataset name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnSearchedLayers;
        /// <summary>
        /// Each row's item list is rebuilt for the dataset type of the current searching layer. The
        /// chosen display text is the key into m_dicQueryModeName and m_dicQueryModeImage.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_ColumnSpatialQueryMode;
        /// <summary>
        /// Each vector row starts with an empty entry and an expression-editor entry. Expressions
        /// confirmed in the editor are inserted before that last entry.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_ColumnTabularQueryCondition;
        /// <summary>
        /// Not created by the designer; the constructor assigns it. A non-empty error on the
        /// dataset name box makes IsCanQuery return false.
        /// </summary>
        private System.Windows.Forms.ErrorProvider m_errorProvider;

        #region 定义变量
        /// <summary>
        /// 选中的地理图层集合。
        /// </summary>
        private List<object> m_selectedGeoLayers;
        /// <summary>
        /// 能查询的数据集类型集合。
        /// </summary>
        private List<DatasetType> m_searchingDatasetType;
        /// <summary>
        /// 包含参与查询和被查询的所有数据集类型类型集合。
        /// </summary>
        private List<DatasetType> m_searchedDatasetType;
        /// <summary>
        /// 数据集类型对应图标
        /// </summary>
        private ImageList m_datasetImageList;
        /// <summary>
        /// 保存查询方式对应的图片
        /// </summary>
        private Dictionary<string, System.Drawing.Image> m_dicQueryModeImage;
        /// <summary>
        /// 保存 查询方式对应枚举
        /// </summary>
        private Dictionary<string, SpatialQueryMode> m_dicQueryModeName;
        /// <summary>
        /// 存储显示失败的DataGirdView
        /// </summary>
        private Dictionary<DataGridViewRow, List<int>> m_dicShowSmID;
        /// <summary>
        /// 显示结果SuperTabular
        /// </summary>
        private List<System.Windows.Forms.Form> m_showForms;
        /// <summary>
        /// 存储窗体,为了联动
        /// </summary>
        private Dictionary<int, List<IForm>> m_dicForms;
        /// <summary>
        /// 记录新建数据集的名称尾部数字
        /// </summary>
        private int m_datasetNameIndex;
        /// <summary>
        /// 检索集SQL语句修改前。
        /// </summary>
        private string m_beforeExpression;
        /// <summary>
        /// 临时存储当前的Cell。
        /// </summary>
        private DataGridViewCell m_currentCell;
        /// <summary>
        /// 确定按钮是否可用。只有满足执行查询的条件，确定按钮才可用。
        /// </summary>
        private bool m_bButtonOK;
        /// <summary>
        /// 控件依附的当前窗体。
        /// </summary>
        private IForm m_currentForm;
        #endregion

        /// <summary>
        /// Releases the designer container when disposing. Unhooking events and disposing the tool
        /// strip and error provider are done in SpatialQueryControl_Disposed, which handles the
        /// Disposed event.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The grid's SelectionMode is assigned twice and the later
        /// CellSelect wins, which is why GetSelectedRows derives rows from selected cells. The
        /// placeholder texts set here are replaced by InitializeResource.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpatialQueryControl));
            this.m_dataGridViewObjectSearched = new System.Windows.Forms.DataGridView();
            this.m_ColumnCheck = new SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn();
            this.m_ColumnType = new System.Windows.Forms.DataGridViewImageColumn();
            this.m_ColumnSearchedLayers = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnSpatialQueryMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_ColumnTabularQueryCondition = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectInvert = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonReset = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripLabelSearchingLayer = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripComboBoxSearchingLayer = new System.Windows.Forms.ToolStripComboBox();
            this.m_toolStripLabelSearchedCount = new System.Windows.Forms.ToolStripLabel();
            this.m_groupBoxDescriptionOfQueryMethod = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelDescriptionOfQueryMethod = new SuperMap.Desktop.UI.UILabel();
            this.m_pictureBox = new System.Windows.Forms.PictureBox();
            this.m_groupBoxSaveResult = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxOnlySaveSpatialInfo = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxSaveAsDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelSaveAsDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSaveInDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelSaveInDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxSaveResult = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxDisplayResult = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxShowResultInScene = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxShowResultInMap = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxShowResultInTabular = new SuperMap.Desktop.UI.UICheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewObjectSearched)).BeginInit();
            this.m_toolStrip.SuspendLayout();
            this.m_groupBoxDescriptionOfQueryMethod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).BeginInit();
            this.m_groupBoxSaveResult.SuspendLayout();
            this.m_groupBoxDisplayResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGridViewObjectSearched
            // 
            this.m_dataGridViewObjectSearched.AllowUserToAddRows = false;
            this.m_dataGridViewObjectSearched.AllowUserToDeleteRows = false;
            this.m_dataGridViewObjectSearched.AllowUserToResizeRows = false;
            this.m_dataGridViewObjectSearched.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridViewObjectSearched.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewObjectSearched.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewObjectSearched.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewObjectSearched.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnCheck,
            this.m_ColumnType,
            this.m_ColumnSearchedLayers,
            this.m_ColumnSpatialQueryMode,
            this.m_ColumnTabularQueryCondition});
            this.m_dataGridViewObjectSearched.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dataGridViewObjectSearched.Location = new System.Drawing.Point(3, 34);
            this.m_dataGridViewObjectSearched.Name = "m_dataGridViewObjectSearched";
            this.m_dataGridViewObjectSearched.RowHeadersVisible = false;
            this.m_dataGridViewObjectSearched.RowTemplate.Height = 23;
            this.m_dataGridViewObjectSearched.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewObjectSearched.Size = new System.Drawing.Size(573, 148);
            this.m_dataGridViewObjectSearched.TabIndex = 1;
            this.m_dataGridViewObjectSearched.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;

            this.m_dataGridViewObjectSearched.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewObjectSearched_CellValueChanged);
            this.m_dataGridViewObjectSearched.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridViewObjectSearched_MouseClick);
            this.m_dataGridViewObjectSearched.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewObjectSearched_CellClick);
            this.m_dataGridViewObjectSearched.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridViewObjectSearched_CurrentCellDirtyStateChanged);
            this.m_dataGridViewObjectSearched.SelectionChanged += new System.EventHandler(this.m_dataGridViewObjectSearched_SelectionChanged);
            // 
            // m_ColumnCheck
            // 
            this.m_ColumnCheck.HaveHeaderCheckBox = false;
            this.m_ColumnCheck.HeaderText = "";
            this.m_ColumnCheck.Name = "m_ColumnCheck";
            this.m_ColumnCheck.ReadOnly = true;
            this.m_ColumnCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_ColumnCheck.Width = 40;
            // 
            // m_ColumnType
            // 
            this.m_ColumnType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.m_ColumnType.HeaderText = "Type";
            this.m_ColumnType.Name = "m_ColumnType";
            this.m_ColumnType.ReadOnly = true;
            this.m_ColumnType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_ColumnType.Width = 40;
            // 
            // m_ColumnSearchedLayers
            // 
            this.m_ColumnSearchedLayers.HeaderText = "SearchedLayers";
            this.m_ColumnSearchedLayers.Name = "m_ColumnSearchedLayers";
            this.m_ColumnSearchedLayers.ReadOnly = true;
            this.m_ColumnSearchedLayers.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnSearchedLayers.Width = 180;
            // 
            // m_ColumnSpatialQueryMode
            // 
            this.m_ColumnSpatialQueryMode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_ColumnSpatialQueryMode.HeaderText = "SpatialQueryMode";
            this.m_ColumnSpatialQueryMode.Name = "m_ColumnSpatialQueryMode";
            this.m_ColumnSpatialQueryMode.Width = 140;
            // 
            // m_ColumnTabularQueryCondition
            // 
            this.m_ColumnTabularQueryCondition.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_ColumnTabularQueryCondition.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_ColumnTabularQueryCondition.HeaderText = "TabularQueryCondition";
            this.m_ColumnTabularQueryCondition.MinimumWidth = 140;
            this.m_ColumnTabularQueryCondition.Name = "m_ColumnTabularQueryCondition";
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectInvert,
            this.m_toolStripButtonReset,
            this.m_toolStripSeparator,
            this.m_toolStripLabelSearchingLayer,
            this.m_toolStripComboBoxSearchingLayer,
            this.m_toolStripLabelSearchedCount});
            this.m_toolStrip.Location = new System.Drawing.Point(3, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(573, 31);
            this.m_toolStrip.TabIndex = 0;
            this.m_toolStrip.Text = "toolStrip1";
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectAll.Text = "SelectAll";
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonSelectInvert
            // 
            this.m_toolStripButtonSelectInvert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectInvert.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectInvert.Image")));
            this.m_toolStripButtonSelectInvert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectInvert.Name = "m_toolStripButtonSelectInvert";
            this.m_toolStripButtonSelectInvert.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectInvert.Text = "SelectInvert";
            this.m_toolStripButtonSelectInvert.Click += new System.EventHandler(this.m_toolStripButtonSelectInvert_Click);
            // 
            // m_toolStripButtonReset
            // 
            this.m_toolStripButtonReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonReset.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonReset.Image")));
            this.m_toolStripButtonReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonReset.Name = "m_toolStripButtonReset";
            this.m_toolStripButtonReset.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonReset.Text = "Reset";
            this.m_toolStripButtonReset.Click += new System.EventHandler(this.m_toolStripButtonReset_Click);
            // 
            // m_toolStripSeparator
            // 
            this.m_toolStripSeparator.Name = "m_toolStripSeparator";
            this.m_toolStripSeparator.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripLabelSearchingLayer
            // 
            this.m_toolStripLabelSearchingLayer.Name = "m_toolStripLabelSearchingLayer";
            this.m_toolStripLabelSearchingLayer.Size = new System.Drawing.Size(99, 28);
            this.m_toolStripLabelSearchingLayer.Text = "SearchingLayer:";
            // 
            // m_toolStripComboBoxSearchingLayer
            // 
            this.m_toolStripComboBoxSearchingLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_toolStripComboBoxSearchingLayer.Name = "m_toolStripComboBoxSearchingLayer";
            this.m_toolStripComboBoxSearchingLayer.Size = new System.Drawing.Size(200, 31);
            this.m_toolStripComboBoxSearchingLayer.SelectedIndexChanged += new System.EventHandler(this.m_toolStripComboBoxSearchingLayer_SelectedIndexChanged);
            // 
            // m_toolStripLabelSearchedCount
            // 
            this.m_toolStripLabelSearchedCount.Name = "m_toolStripLabelSearchedCount";
            this.m_toolStripLabelSearchedCount.Size = new System.Drawing.Size(129, 28);
            this.m_toolStripLabelSearchedCount.Text = "(0 Features Selected)";
            // 
            // m_groupBoxDescriptionOfQueryMethod
            // 
            this.m_groupBoxDescriptionOfQueryMethod.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDescriptionOfQueryMethod.Controls.Add(this.m_labelDescriptionOfQueryMethod);
            this.m_groupBoxDescriptionOfQueryMethod.Controls.Add(this.m_pictureBox);
            this.m_groupBoxDescriptionOfQueryMethod.Location = new System.Drawing.Point(3, 188);
            this.m_groupBoxDescriptionOfQueryMethod.Name = "m_groupBoxDescriptionOfQueryMethod";
            this.m_groupBoxDescriptionOfQueryMethod.Size = new System.Drawing.Size(573, 96);
            this.m_groupBoxDescriptionOfQueryMethod.TabIndex = 2;
            this.m_groupBoxDescriptionOfQueryMethod.TabStop = false;
            this.m_groupBoxDescriptionOfQueryMethod.Text = "DescriptionOfQueryMethod";
            // 
            // m_labelDescriptionOfQueryMethod
            // 
            this.m_labelDescriptionOfQueryMethod.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDescriptionOfQueryMethod.Location = new System.Drawing.Point(82, 19);
            this.m_labelDescriptionOfQueryMethod.Name = "m_labelDescriptionOfQueryMethod";
            this.m_labelDescriptionOfQueryMethod.Size = new System.Drawing.Size(485, 70);
            this.m_labelDescriptionOfQueryMethod.TabIndex = 1;
            // 
            // m_pictureBox
            // 
            this.m_pictureBox.Location = new System.Drawing.Point(6, 20);
            this.m_pictureBox.Name = "m_pictureBox";
            this.m_pictureBox.Size = new System.Drawing.Size(70, 70);
            this.m_pictureBox.TabIndex = 0;
            this.m_pictureBox.TabStop = false;
            // 
            // m_groupBoxSaveResult
            // 
            this.m_groupBoxSaveResult.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSaveResult.Controls.Add(this.m_checkBoxOnlySaveSpatialInfo);
            this.m_groupBoxSaveResult.Controls.Add(this.m_textBoxSaveAsDataset);
            this.m_groupBoxSaveResult.Controls.Add(this.m_labelSaveAsDataset);
            this.m_groupBoxSaveResult.Controls.Add(this.m_comboBoxSaveInDatasource);
            this.m_groupBoxSaveResult.Controls.Add(this.m_labelSaveInDatasource);
            this.m_groupBoxSaveResult.Location = new System.Drawing.Point(3, 290);
            this.m_groupBoxSaveResult.Name = "m_groupBoxSaveResult";
            this.m_groupBoxSaveResult.Size = new System.Drawing.Size(290, 94);
            this.m_groupBoxSaveResult.TabIndex = 3;
            this.m_groupBoxSaveResult.TabStop = false;
            // 
            // m_checkBoxOnlySaveSpatialInfo
            // 
            this.m_checkBoxOnlySaveSpatialInfo.AutoSize = true;
            this.m_checkBoxOnlySaveSpatialInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxOnlySaveSpatialInfo.Location = new System.Drawing.Point(17, 74);
            this.m_checkBoxOnlySaveSpatialInfo.Name = "m_checkBoxOnlySaveSpatialInfo";
            this.m_checkBoxOnlySaveSpatialInfo.Size = new System.Drawing.Size(138, 16);
            this.m_checkBoxOnlySaveSpatialInfo.TabIndex = 5;
            this.m_checkBoxOnlySaveSpatialInfo.Text = "OnlySaveSpatialInfo";
            this.m_checkBoxOnlySaveSpatialInfo.UseVisualStyleBackColor = true;
            this.m_checkBoxOnlySaveSpatialInfo.CheckedChanged += new System.EventHandler(this.m_checkBoxOnlySaveSpatialInfo_CheckedChanged);
            // 
            // m_textBoxSaveAsDataset
            // 
            this.m_textBoxSaveAsDataset.Location = new System.Drawing.Point(94, 45);
            this.m_textBoxSaveAsDataset.Name = "m_textBoxSaveAsDataset";
            this.m_textBoxSaveAsDataset.Size = new System.Drawing.Size(190, 21);
            this.m_textBoxSaveAsDataset.TabIndex = 4;
            this.m_textBoxSaveAsDataset.TextChanged += new System.EventHandler(this.m_textBoxSaveAsDataset_TextChanged);
            this.m_textBoxSaveAsDataset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_textBoxSaveAsDataset_KeyDown);
            // 
            // m_labelSaveAsDataset
            // 
            this.m_labelSaveAsDataset.AutoSize = true;
            this.m_labelSaveAsDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSaveAsDataset.Location = new System.Drawing.Point(17, 49);
            this.m_labelSaveAsDataset.Name = "m_labelSaveAsDataset";
            this.m_labelSaveAsDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSaveAsDataset.TabIndex = 3;
            this.m_labelSaveAsDataset.Text = "Dataset:";
            // 
            // m_comboBoxSaveInDatasource
            // 
            this.m_comboBoxSaveInDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSaveInDatasource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxSaveInDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSaveInDatasource.FormattingEnabled = true;
            this.m_comboBoxSaveInDatasource.Location = new System.Drawing.Point(94, 19);
            this.m_comboBoxSaveInDatasource.Name = "m_comboBoxSaveInDatasource";
            this.m_comboBoxSaveInDatasource.SelectedDatasource = null;
            this.m_comboBoxSaveInDatasource.Size = new System.Drawing.Size(190, 22);
            this.m_comboBoxSaveInDatasource.TabIndex = 2;
            this.m_comboBoxSaveInDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSaveInDatasource_SelectedIndexChanged);
            // 
            // m_labelSaveInDatasource
            // 
            this.m_labelSaveInDatasource.AutoSize = true;
            this.m_labelSaveInDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSaveInDatasource.Location = new System.Drawing.Point(17, 24);
            this.m_labelSaveInDatasource.Name = "m_labelSaveInDatasource";
            this.m_labelSaveInDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSaveInDatasource.TabIndex = 1;
            this.m_labelSaveInDatasource.Text = "Datasource:";
            // 
            // m_checkBoxSaveResult
            // 
            this.m_checkBoxSaveResult.AutoSize = true;
            this.m_checkBoxSaveResult.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSaveResult.Location = new System.Drawing.Point(9, 291);
            this.m_checkBoxSaveResult.Name = "m_checkBoxSaveResult";
            this.m_checkBoxSaveResult.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxSaveResult.TabIndex = 0;
            this.m_checkBoxSaveResult.Text = "SaveResult";
            this.m_checkBoxSaveResult.UseVisualStyleBackColor = true;
            this.m_checkBoxSaveResult.CheckedChanged += new System.EventHandler(this.m_checkBoxSaveResult_CheckedChanged);
            // 
            // m_groupBoxDisplayResult
            // 
            this.m_groupBoxDisplayResult.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDisplayResult.Controls.Add(this.m_checkBoxShowResultInScene);
            this.m_groupBoxDisplayResult.Controls.Add(this.m_checkBoxShowResultInMap);
            this.m_groupBoxDisplayResult.Controls.Add(this.m_checkBoxShowResultInTabular);
            this.m_groupBoxDisplayResult.Location = new System.Drawing.Point(299, 290);
            this.m_groupBoxDisplayResult.Name = "m_groupBoxDisplayResult";
            this.m_groupBoxDisplayResult.Size = new System.Drawing.Size(277, 94);
            this.m_groupBoxDisplayResult.TabIndex = 4;
            this.m_groupBoxDisplayResult.TabStop = false;
            this.m_groupBoxDisplayResult.Text = "DisplayResult";
            // 
            // m_checkBoxShowResultInScene
            // 
            this.m_checkBoxShowResultInScene.AutoSize = true;
            this.m_checkBoxShowResultInScene.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowResultInScene.Location = new System.Drawing.Point(19, 74);
            this.m_checkBoxShowResultInScene.Name = "m_checkBoxShowResultInScene";
            this.m_checkBoxShowResultInScene.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxShowResultInScene.TabIndex = 2;
            this.m_checkBoxShowResultInScene.Text = "ShowResultInScene";
            this.m_checkBoxShowResultInScene.UseVisualStyleBackColor = true;
            this.m_checkBoxShowResultInScene.CheckedChanged += new System.EventHandler(this.m_checkBoxShowResultInScene_CheckedChanged);
            // 
            // m_checkBoxShowResultInMap
            // 
            this.m_checkBoxShowResultInMap.AutoSize = true;
            this.m_checkBoxShowResultInMap.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowResultInMap.Location = new System.Drawing.Point(19, 48);
            this.m_checkBoxShowResultInMap.Name = "m_checkBoxShowResultInMap";
            this.m_checkBoxShowResultInMap.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxShowResultInMap.TabIndex = 1;
            this.m_checkBoxShowResultInMap.Text = "ShowResultInMap";
            this.m_checkBoxShowResultInMap.UseVisualStyleBackColor = true;
            this.m_checkBoxShowResultInMap.CheckedChanged += new System.EventHandler(this.m_checkBoxShowResultInMap_CheckedChanged);
            // 
            // m_checkBoxShowResultInTabular
            // 
            this.m_checkBoxShowResultInTabular.AutoSize = true;
            this.m_checkBoxShowResultInTabular.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowResultInTabular.Location = new System.Drawing.Point(19, 22);
            this.m_checkBoxShowResultInTabular.Name = "m_checkBoxShowResultInTabular";
            this.m_checkBoxShowResultInTabular.Size = new System.Drawing.Size(138, 16);
            this.m_checkBoxShowResultInTabular.TabIndex = 0;
            this.m_checkBoxShowResultInTabular.Text = "ShowResultInTabular";
            this.m_checkBoxShowResultInTabular.UseVisualStyleBackColor = true;
            this.m_checkBoxShowResultInTabular.CheckedChanged += new System.EventHandler(this.m_checkBoxShowResultInTabular_CheckedChanged);
            // 
            // SpatialQueryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxDisplayResult);
            this.Controls.Add(this.m_checkBoxSaveResult);
            this.Controls.Add(this.m_groupBoxSaveResult);
            this.Controls.Add(this.m_groupBoxDescriptionOfQueryMethod);
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.m_dataGridViewObjectSearched);
            this.Name = "SpatialQueryControl";
            this.Size = new System.Drawing.Size(579, 387);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewObjectSearched)).EndInit();
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.m_groupBoxDescriptionOfQueryMethod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).EndInit();
            this.m_groupBoxSaveResult.ResumeLayout(false);
            this.m_groupBoxSaveResult.PerformLayout();
            this.m_groupBoxDisplayResult.ResumeLayout(false);
            this.m_groupBoxDisplayResult.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region 对外属性和构造函数

        /// <summary>
        /// 该属性用来判断确定按钮是否可用。
        /// </summary>
        public bool ButtonOK
        {
            // Holds the value last stored by IsCanQuery. A host reacting to EnableButtonOK reads
            // it to enable or disable its OK button.
            get
            {
                return m_bButtonOK;
            }
        }

        /// <summary>
        /// 获取或设置当前活动窗体，地图窗体、场景窗体和数据窗体。窗体的激活、关闭状态影响到空间查询控件的显示。
        /// </summary>
        internal IForm CurrentForm
        {
            // The map or scene form the panel is bound to, or null.
            get
            {
                return m_currentForm;
            }
            // The old form's events are detached first, while m_currentForm still points at it,
            // because UnRegisterEvent reads that field to find the controls to unhook. Assigning
            // null stops after that and leaves the grid and combos as they were.
            set
            {
                try
                {
                    if (m_currentForm != null)
                    {
                        UnRegisterEvent();
                    }
                    m_currentForm = value;
                    if (m_currentForm != null)
                    {                       
                        // Order matters below. The searching combo is filled before the grid
                        // because FillDataGridView and each row's relation list read the chosen
                        // searching layer. That layer decides which relations are offered and
                        // whether the relation cells are read-only.
                        SetSelectedGeoLayers();
                        if (m_selectedGeoLayers != null && m_selectedGeoLayers.Count > 0)
                        {
                            // FillSelectingLayerCmb selects its first item, which raises
                            // SelectedIndexChanged and refreshes the count label, the relation
                            // lists and the read-only state.
                            FillSelectingLayerCmb();
                        }
                        else
                        {
                            // With no selected features, the combo is emptied so no layer of the
                            // previous form remains.
                            m_toolStripComboBoxSearchingLayer.Items.Clear();
                        }
                        // Shows the selected-feature count of whichever searching layer is now
                        // chosen, or 0 when none is, so the label never keeps the previous form's
                        // count.
                        SetLabelCountOfSelected();
                        // Discards the previous form's rows and adds one row per eligible layer of
                        // the new form.
                        FillDataGridView();
                        // With no row selected, SetResultInfoInitialEnable below finds an empty
                        // selection and disables the save and display panes until the user picks a
                        // row.
                        m_dataGridViewObjectSearched.ClearSelection();
                        // The default illustration and description show the intersect relation
                        // until a row's relation is chosen.
                        m_pictureBox.Image = AssistanceResources.Intersect_LL;
                        m_labelDescriptionOfQueryMethod.Text = AssistanceResources.String_SpatialQuery_Intersect;
                        SetResultInfoInitialEnable();
                        // Registration pairs with UnRegisterEvent, which runs at the next form
                        // switch and when the control is disposed.
                        RegisterEvent();
                    }
                }
                catch (Exception ex)
                {
                    // Failures are written to the application's output window and not rethrown,
                    // the same pattern used throughout this control.
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        public SpatialQueryControl()
        {
            // Designer layout comes first, then localized captions and images that overwrite the
            // designer placeholders.
            InitializeComponent();
            InitializeResource();
            m_errorProvider = new ErrorProvider();
            m_toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            // Shared dataset-type image list. AddDataGridViewRow indexes it by dataset type to
            // fill the type column.
            m_datasetImageList = UI.CommonToolkit.ImageWrap.DatasetTypeImageList;
            // Detaches form and workspace events when the control is disposed.
            Disposed += new EventHandler(SpatialQueryControl_Disposed);
            // Leaving the name box, or pressing Enter in it, commits the typed name to the
            // selected rows.
            m_textBoxSaveAsDataset.LostFocus += new EventHandler(m_textBoxSaveAsDataset_LostFocus);
            // The collections are created before InitializeVariable and FillSaveDatasource, which
            // write into them and into the datasource combo.
            m_selectedGeoLayers = new List<object>();
            m_searchingDatasetType = new List<DatasetType>();
            m_searchedDatasetType = new List<DatasetType>();
            m_dicQueryModeImage = new Dictionary<string, System.Drawing.Image>();
            m_dicQueryModeName = new Dictionary<string, SpatialQueryMode>();
            m_dicShowSmID = new Dictionary<DataGridViewRow, List<int>>();
            m_showForms = new List<System.Windows.Forms.Form>();
            m_dicForms = new Dictionary<int, List<IForm>>();
            // OK starts unavailable until IsCanQuery finds a ticked row with a relation.
            m_bButtonOK = false;
            // Suffix counter for default result names. SetSaveResultInitialName advances it for
            // every row it names.
            m_datasetNameIndex = 0;
            m_beforeExpression = string.Empty;
            // Turns on the header check box of the tick column, overriding the designer's false.
            m_ColumnCheck.HaveHeaderCheckBox = true;
            m_ColumnCheck.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            m_ColumnCheck.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Owner draw lets each searching layer show its dataset-type icon beside its name (see
            // ComboBox_DrawItem).
            m_toolStripComboBoxSearchingLayer.ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            m_toolStripComboBoxSearchingLayer.ComboBox.DrawItem += new DrawItemEventHandler(ComboBox_DrawItem);
            // Before the list opens, its height is sized to the number of items.
            m_toolStripComboBoxSearchingLayer.ComboBox.DropDown += new EventHandler(ComboBox_DropDown);

            // Fills the dataset type lists that every later layer filter depends on, so it must
            // precede any grid or combo filling.
            InitializeVariable();
            // Loads writable datasources before any row is created, so SetSaveResultInitialName
            // can give new rows a default datasource and name.
            FillSaveDatasource();
        }      

        /// <summary>
        /// On load, moves the current cell off the relation column and marks its row selected; with
        /// an empty grid, the row buttons are disabled.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);

                // When the current cell is in the relation column, it is moved to the layer-name
                // column of the same row. That row is then marked selected so the option panes
                // load its settings.
                if (m_dataGridViewObjectSearched.CurrentCell != null)
                {
                    if (m_dataGridViewObjectSearched.CurrentCell.ColumnIndex == m_ColumnSpatialQueryMode.Index)
                    {
                        int rowIndex = m_dataGridViewObjectSearched.CurrentCell.RowIndex;
                        m_dataGridViewObjectSearched.CurrentCell = m_dataGridViewObjectSearched[m_ColumnSearchedLayers.Index, rowIndex];
                    }
                    m_dataGridViewObjectSearched.Rows[m_dataGridViewObjectSearched.CurrentCell.RowIndex].Selected = true;
                }

                // With no rows, the select-all, invert and reset buttons have nothing to act on
                // and are disabled.
                if (m_dataGridViewObjectSearched.Rows.Count == 0)
                {
                    m_toolStripButtonReset.Enabled = false;
                    m_toolStripButtonSelectAll.Enabled = false;
                    m_toolStripButtonSelectInvert.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Detaches from form and workspace events so later layer, selection or datasource events
        /// no longer reach this control, then disposes the tool strip and the error provider.
        /// </summary>
        void SpatialQueryControl_Disposed(object sender, EventArgs e)
        {
            try
            {
                UnRegisterEvent();
                m_toolStrip.Dispose();
                m_errorProvider.Dispose();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Sizes the drop-down at 21 pixels per item; for example, 4 items give 4 * 21 = 84 pixels.
        /// An empty list still gets 21 pixels.
        /// </summary>
        void ComboBox_DropDown(object sender, EventArgs e)
        {
            try
            {
                int itemNumber = m_toolStripComboBoxSearchingLayer.Items.Count;
                if (itemNumber > 0)
                {
                    m_toolStripComboBoxSearchingLayer.DropDownHeight = itemNumber * 21;
                }
                else
                {
                    m_toolStripComboBoxSearchingLayer.DropDownHeight = 21;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Draws each searching-combo item. Its Data is a map Layer when the bound form is a map
        /// window, otherwise a scene Layer3DDataset. Icon and caption are read from that layer at
        /// draw time, so a renamed layer shows its new name after the combo is invalidated.
        /// </summary>
        void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // Index -1 is raised when there is no item to draw; nothing is painted then.
                if (e.Index > -1)
                {
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    // Paints the item background with e.BackColor, which is the highlight colour
                    // for the selected item.
                    e.Graphics.FillRectangle(new System.Drawing.SolidBrush(e.BackColor), e.Bounds);

                    // Region is only a starting value; both branches below overwrite it from the
                    // layer's dataset.
                    DatasetType dataset = DatasetType.Region;
                    string datasetCaption = string.Empty;
                    if (m_currentForm is IFormMap)
                    {
                        SuperMap.Mapping.Layer mapLayer = (m_toolStripComboBoxSearchingLayer.Items[e.Index] as ComboBoxItem).Data as SuperMap.Mapping.Layer;
                        dataset = mapLayer.Dataset.Type;
                        datasetCaption = mapLayer.Name;
                    }
                    else
                    {
                        Layer3D scene3DLayer = (m_toolStripComboBoxSearchingLayer.Items[e.Index] as ComboBoxItem).Data as Layer3D;
                        dataset = (scene3DLayer as Layer3DDataset).Dataset.Type;
                        datasetCaption = scene3DLayer.Name;
                    }
                    // The dataset type picks an image key in the controls' resource set, so the
                    // icon matches the workspace manager's dataset icons.
                    string indexKey = WorkspaceManagerImageList.GetImageKeyDataset(dataset);
                    System.Drawing.Image image = UI.Properties.ControlsResources.ResourceManager.GetObject(indexKey) as System.Drawing.Image;
                    // The icon is a square whose side is the item height; an 18-pixel item gets an
                    // 18×18 icon at its left edge.
                    System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle();
                    rectangle.Location = new System.Drawing.Point(e.Bounds.Location.X, e.Bounds.Location.Y);
                    rectangle.Width = e.Bounds.Height;
                    rectangle.Height = e.Bounds.Height;
                    e.Graphics.DrawImage(image, rectangle);
                    // Widens the drop-down to fit the longest caption drawn, at 7 pixels per
                    // character plus 20. A 12-character name needs 12 * 7 + 20 = 104 pixels. The
                    // width only grows and is never reduced here.
                    if (m_toolStripComboBoxSearchingLayer.DropDownWidth < datasetCaption.Length * 7 + 20)
                    {
                        m_toolStripComboBoxSearchingLayer.DropDownWidth = datasetCaption.Length * 7 + 20;
                    }
                    // The caption starts 2 pixels right of the icon and 2 pixels below the item's
                    // top edge.
                    TextRenderer.DrawText(e.Graphics, datasetCaption, e.Font, new System.Drawing.Point(rectangle.Right + 2, e.Bounds.Top + 2), e.ForeColor);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Keeps the save-datasource combo's text in step when a workspace datasource alias
        /// changes.
        /// </summary>
        void Datasources_AliasModified(object sender, DatasourceAliasModifiedEventArgs e)
        {
            try
            {
                m_comboBoxSaveInDatasource.UpdateComboBoxItem(e.Datasource);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 全选菜单事件
        /// </summary>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            // Ticks every row when the grid has rows.
            try
            {
                if (m_dataGridViewObjectSearched.Rows.Count > 0)
                {
                    // If the current cell is in the tick column, it is moved to the layer-name
                    // column of the same row, so no tick cell is the current cell while all ticks
                    // are set from code.
                    if (m_dataGridViewObjectSearched.CurrentCell != null)
                    {
                        if (m_dataGridViewObjectSearched.CurrentCell.ColumnIndex == m_ColumnCheck.Index)
                        {
                            int rowIndex = m_dataGridViewObjectSearched.CurrentCell.RowIndex;
                            m_dataGridViewObjectSearched.CurrentCell = m_dataGridViewObjectSearched[m_ColumnSearchedLayers.Index, rowIndex];
                        }
                    }
                    // Every row's tick cell is set to checked, whatever its previous state.
                    for (int i = 0; i < m_dataGridViewObjectSearched.Rows.Count; i++)
                    {
                        DataGridViewCheckBoxImageAndTextCell cell = m_dataGridViewObjectSearched[m_ColumnCheck.Index, i] as DataGridViewCheckBoxImageAndTextCell;
                        cell.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 反选菜单事件
        /// </summary>
        private void m_toolStripButtonSelectInvert_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dataGridViewObjectSearched.Rows.Count > 0)
                {
                    if (m_dataGridViewObjectSearched.CurrentCell != null)
                    {
                        if (m_dataGridViewObjectSearched.CurrentCell.ColumnIndex == m_ColumnCheck.Index)
                        {
                            int rowIndex = m_dataGridViewObjectSearched.CurrentCell.RowIndex;
                            m_dataGridViewObjectSearched.CurrentCell = m_dataGridViewObjectSearched[m_ColumnSearchedLayers.Index, rowIndex];
                        }
                    }
                    // Each row's tick is flipped: ticked rows become unticked and unticked rows
                    // become ticked.
                    for (int i = 0; i < m_dataGridViewObjectSearched.Rows.Count; i++)
                    {
                        DataGridViewCheckBoxImageAndTextCell cell = m_dataGridViewObjectSearched[m_ColumnCheck.Index, i] as DataGridViewCheckBoxImageAndTextCell;
                        cell.Checked = !cell.Checked;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 复位菜单事件
        /// </summary>
        private void m_toolStripButtonReset_Click(object sender, EventArgs e)
        {
            try
            {
                // Restores every row to its starting options.
                SpatialQueryResultInfo resultInfo = null;
                // Clearing the selection raises SelectionChanged, which disables the save and
                // display panes, so they do not keep showing the options from before the reset.
                m_dataGridViewObjectSearched.ClearSelection();
                DataGridViewCheckBoxImageAndTextCell cell;
                // Each row returns to defaults: not saved, not spatial-only, shown in a tabular
                // window, no map or scene highlight. The save datasource and dataset name are
                // kept. The tick, the relation and the attribute condition are cleared.
                foreach (DataGridViewRow row in m_dataGridViewObjectSearched.Rows)
                {
                    resultInfo = row.Cells[m_ColumnCheck.Index].Tag as SpatialQueryResultInfo;
                    if (resultInfo != null)
                    {
                        resultInfo.IsSaveResult = false;
                        resultInfo.IsOnlySaveSpatialObjects = false;
                        resultInfo.IsShowTabular = true;
                        resultInfo.IsMapHighLight = false;
                        resultInfo.IsSceneHighLight = false;
                    }
                    cell = row.Cells[m_ColumnCheck.Index] as DataGridViewCheckBoxImageAndTextCell;
                    cell.Checked = false;
                    row.Cells[m_ColumnSpatialQueryMode.Index].Value = null;
                    row.Cells[m_ColumnTabularQueryCondition.Index].Value = null;
                    // RefreshEdit reloads any cell in edit mode from its reset value.
                    m_dataGridViewObjectSearched.RefreshEdit();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检索图层选项变更事件
        /// </summary>
        private void m_toolStripComboBoxSearchingLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The relation column stays read-only unless the chosen layer has at least one
                // selected feature. Both 2D and 3D layers are tested.
                bool isReadOnly = true;
                // The count label and its Tag follow the newly chosen layer, because Query takes
                // the searching selection from that Tag.
                SetLabelCountOfSelected();
                // Every row's relation list is rebuilt for the new searching layer's dataset type.
                // A previous choice survives only if the new list still offers a name equal to it.
                SetRowSpatialQueryMode();
                if (m_toolStripComboBoxSearchingLayer.SelectedIndex != -1)
                {
                    ComboBoxItem item = m_toolStripComboBoxSearchingLayer.SelectedItem as ComboBoxItem;
                    if (item != null)
                    {
                        // The item data is either a 2D Layer or a 3D layer, so at most one of
                        // these two casts succeeds.
                        Layer layer = item.Data as Layer;
                        Layer3D layer3D = item.Data as Layer3D;
                        if (layer != null && layer.Selection != null && layer.Selection.Count > 0)
                        {
                            isReadOnly = false;
                        }
                        else if (layer3D != null && layer3D.Selection != null && layer3D.Selection.Count > 0)
                        {
                            isReadOnly = false;
                        }
                    }
                }
                // Applies the read-only state to the relation cell of every row.
                SetDgvCmbIsReadOnly(isReadOnly);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 单元格选择事件
        /// </summary>
        private void m_dataGridViewObjectSearched_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicking a locked relation cell writes a hint to the output window asking for a
                // searching dataset. The cell stays locked until a layer with selected features is
                // chosen.
                if (e.ColumnIndex == m_ColumnSpatialQueryMode.Index && e.RowIndex > -1 && e.RowIndex < m_dataGridViewObjectSearched.Rows.Count
                    && m_dataGridViewObjectSearched[m_ColumnSpatialQueryMode.Index, e.RowIndex].ReadOnly)
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_SpatialQuery_SetSearchingDataset, InfoType.Hint);                    
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewObjectSearched_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A click on empty grid space (hit type None) clears the selection and the current
                // cell. This disables the save and display panes through SelectionChanged.
                DataGridView.HitTestInfo hti = m_dataGridViewObjectSearched.HitTest(e.X, e.Y);
                if (hti.Type == DataGridViewHitTestType.None)
                {
                    m_dataGridViewObjectSearched.ClearSelection();
                    m_dataGridViewObjectSearched.CurrentCell = null;
                }                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 单元格值改变事件
        /// </summary>
        private void m_dataGridViewObjectSearched_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells (row -1) and indices outside the grid are ignored.
                if (e.RowIndex > -1 && e.RowIndex < m_dataGridViewObjectSearched.Rows.Count)
                {
                    // A new relation updates the illustration and description, and may change
                    // whether OK is allowed.
                    if (e.ColumnIndex == m_ColumnSpatialQueryMode.Index)
                    {
                        SpatialQueryColumnChanged(e.RowIndex);
                        IsCanQuery();
                    }
                    else if (e.ColumnIndex == m_ColumnTabularQueryCondition.Index)
                    {
                        // This runs before m_beforeExpression is overwritten below, because
                        // ExpressionColumnChanged seeds the editor dialog with it. At this point
                        // the cell may hold the editor entry, not an expression.
                        ExpressionColumnChanged(e.RowIndex);
                        // Remembers the cell's current expression as the starting text for the
                        // next editor session.
                        if (m_dataGridViewObjectSearched[e.ColumnIndex, e.RowIndex].Value != null)
                        {
                            m_beforeExpression = m_dataGridViewObjectSearched[e.ColumnIndex, e.RowIndex].Value.ToString();
                        }
                        else
                        {
                            m_beforeExpression = string.Empty;
                        }
                    }
                    else if (e.ColumnIndex == m_ColumnCheck.Index)
                    {
                        // Ticking or unticking a row can change whether OK is allowed.
                        IsCanQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Looks up the relation by its displayed text, then shows its image and description. A
        /// null value, such as after a reset, leaves the panel unchanged.
        /// </summary>
        private void SpatialQueryColumnChanged(int rowIndex)
        {
            try
            {
                if (m_dataGridViewObjectSearched.Rows.Count > rowIndex)
                {
                    DataGridViewComboBoxCell cell = m_dataGridViewObjectSearched[m_ColumnSpatialQueryMode.Index, rowIndex] as DataGridViewComboBoxCell;
                    if (cell != null && cell.Value != null)
                    {
                        // Mode cells receive items only through AddDgvCmbItem, which registers
                        // every display name, so any text the cell can hold has an entry here.
                        SpatialQueryMode mode = m_dicQueryModeName[cell.Value.ToString()];
                        m_pictureBox.Image = SetSpatialQueryImage(cell.Value.ToString());
                        m_labelDescriptionOfQueryMethod.Text = SetSpatialQueryDescription(mode);
                    }                    
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Handles a change in the attribute condition cell. Only the expression-editor entry opens
        /// SQLExpressionForm, for the row's dataset, seeded with the previous expression.
        /// </summary>
        private void ExpressionColumnChanged(int rowIndex)
        {
            try
            {
                DataGridViewComboBoxCell cell = m_dataGridViewObjectSearched[m_ColumnTabularQueryCondition.Index, rowIndex] as DataGridViewComboBoxCell;
                if (cell != null && cell.Value != null)
                {
                    string strValue = cell.Value.ToString();
                    if (strValue.Equals(AssistanceResources.String_SpatialQuery_strExp))
                    {
                        Dataset dataset = m_dataGridViewObjectSearched.Rows[rowIndex].Tag as Dataset;
                        string expressionWithoutSpaces = string.Empty;
                        if (dataset != null)
                        {
                            SuperMap.Desktop.UI.SQLExpressionForm sQLExpressionForm = new SuperMap.Desktop.UI.SQLExpressionForm(new Dataset[] { dataset });
                            sQLExpressionForm.SQLSentence = m_beforeExpression;
                            if (sQLExpressionForm.ShowDialog(Parent) == DialogResult.OK)
                            {
                                // Spaces are stripped only to test whether anything was entered
                                // and whether an equal entry exists. The text stored is the
                                // dialog's sentence as typed.
                                expressionWithoutSpaces = sQLExpressionForm.SQLSentence.Replace(" ", "");
                                if (expressionWithoutSpaces.Length > 0)
                                {
                                    if (!cell.Items.Contains(expressionWithoutSpaces))
                                    {
                                        // A new expression goes just before the last item, so the
                                        // editor entry stays last. For example, items ["", editor]
                                        // become ["", "SmID > 10", editor]. The Tag keeps it as
                                        // the last confirmed expression.
                                        cell.Items.Insert(cell.Items.Count - 1, sQLExpressionForm.SQLSentence);
                                        if (sQLExpressionForm.SQLSentence.Length > cell.DropDownWidth)
                                        {
                                            cell.DropDownWidth = sQLExpressionForm.SQLSentence.Length;
                                        }
                                        cell.Value = sQLExpressionForm.SQLSentence;
                                        cell.Tag = sQLExpressionForm.SQLSentence;
                                    }
                                    else
                                    {
                                        // An existing equal entry is reused instead of adding
                                        // another.
                                        int index = cell.Items.IndexOf(expressionWithoutSpaces);
                                        cell.Value = cell.Items[index];
                                    }
                                }
                                else
                                {
                                    // An empty result from the dialog clears both the condition
                                    // and the remembered expression.
                                    cell.Value = string.Empty;
                                    cell.Tag = string.Empty;
                                }
                            }
                            else
                            {
                                // On cancel, the cell returns to the last confirmed expression
                                // kept in Tag if the list still has it, otherwise to null, so the
                                // editor entry does not remain selected.
                                string lastExpression = string.Empty;
                                if (cell.Tag != null)
                                {
                                    lastExpression = cell.Tag as string;
                                }
                                if (cell.Items.Contains(lastExpression))
                                {
                                    cell.Value = lastExpression;
                                }
                                else
                                {
                                    cell.Value = null;
                                }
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

        private void m_dataGridViewObjectSearched_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Commits tick and combo edits as soon as they are made, so CellValueChanged fires
                // at once instead of when the user leaves the cell.
                if (m_dataGridViewObjectSearched.IsCurrentCellDirty)
                {
                    m_dataGridViewObjectSearched.CommitEdit( DataGridViewDataErrorContexts.Commit);     
                    // RefreshEdit reloads the editing control from the committed value.
                    m_dataGridViewObjectSearched.RefreshEdit();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewObjectSearched_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                 // Loads the first selected row's options into the save and display panes. When
                 // several rows are selected, any option that differs between them turns
                 // Indeterminate.
                 List<DataGridViewRow> selectedRows= GetSelectedRows();
                 if (selectedRows!=null && selectedRows.Count > 0)
                 {
                     // The description panel follows the first selected row's relation.
                     SpatialQueryColumnChanged(selectedRows[0].Index);

                     // m_beforeExpression follows the first selected row, so the editor opens with
                     // that row's expression.
                     object objValue = m_dataGridViewObjectSearched[m_ColumnTabularQueryCondition.Index, selectedRows[0].Index].Value;
                     if (objValue != null)
                     {
                         m_beforeExpression = objValue.ToString();
                     }
                     else
                     {
                         m_beforeExpression = string.Empty;
                     }
                    // Cells[0] is the tick column, the first column added by the designer, whose
                    // Tag holds the row's SpatialQueryResultInfo.
                    SpatialQueryResultInfo resultInfo = selectedRows[0].Cells[0].Tag as SpatialQueryResultInfo;
                        if (resultInfo != null)
                        {
                            m_checkBoxSaveResult.Checked = resultInfo.IsSaveResult;
                            // Setting Checked from code raises CheckedChanged. Those handlers
                            // write back to rows only while their checkbox has focus, so loading
                            // values here changes no row.
                            m_checkBoxSaveResult.CheckState = GetCheckState(m_checkBoxSaveResult.Checked);

                            if (resultInfo.Datasource != null)
                            {
                                // Looks up the row's save datasource by alias. When it is not
                                // listed, the combo is left blank (index -1).
                                int index = m_comboBoxSaveInDatasource.FindString(resultInfo.Datasource.Alias);
                                if (index > -1)
                                {
                                    m_comboBoxSaveInDatasource.SelectedIndex = index;
                                }
                                else
                                {
                                    m_comboBoxSaveInDatasource.SelectedIndex = -1;
                                }
                            }
                            else
                            {
                                m_comboBoxSaveInDatasource.SelectedIndex = -1;
                            }                           
                            m_textBoxSaveAsDataset.Text = resultInfo.SaveAsDatasetName;
                            m_checkBoxOnlySaveSpatialInfo.Checked = resultInfo.IsOnlySaveSpatialObjects;
                            m_checkBoxOnlySaveSpatialInfo.CheckState = GetCheckState(m_checkBoxOnlySaveSpatialInfo.Checked);
                            m_checkBoxShowResultInTabular.Checked = resultInfo.IsShowTabular;
                            m_checkBoxShowResultInTabular.CheckState = GetCheckState(m_checkBoxShowResultInTabular.Checked);
                            m_checkBoxShowResultInMap.Checked = resultInfo.IsMapHighLight;
                            m_checkBoxShowResultInMap.CheckState = GetCheckState(m_checkBoxShowResultInMap.Checked);
                            m_checkBoxShowResultInScene.Checked = resultInfo.IsSceneHighLight;
                            m_checkBoxShowResultInScene.CheckState = GetCheckState(m_checkBoxShowResultInScene.Checked);

                            if (selectedRows.Count > 1)
                            {
                                // One typed name cannot serve several rows, so the name box is
                                // emptied; further down it is also disabled.
                                m_textBoxSaveAsDataset.Text = string.Empty;
                                SpatialQueryResultInfo otherResultInfo = null;
                                int otherIndex = 0;
                                // Each selected row, including the first, is compared with the
                                // values loaded from the first row. The first difference found for
                                // an option turns it Indeterminate, and later rows no longer
                                // change that option.
                                foreach (DataGridViewRow row in selectedRows)
                                {
                                    otherResultInfo = row.Cells[m_ColumnCheck.Index].Tag as SpatialQueryResultInfo;
                                    if (otherResultInfo != null)
                                    {
                                        if (m_checkBoxSaveResult.CheckState != CheckState.Indeterminate
                                             && otherResultInfo.IsSaveResult != m_checkBoxSaveResult.Checked)
                                        {
                                            m_checkBoxSaveResult.CheckState = CheckState.Indeterminate;
                                        }
                                        if (m_checkBoxOnlySaveSpatialInfo.CheckState != CheckState.Indeterminate
                                            && otherResultInfo.IsOnlySaveSpatialObjects != m_checkBoxOnlySaveSpatialInfo.Checked)
                                        {
                                            m_checkBoxOnlySaveSpatialInfo.CheckState = CheckState.Indeterminate;
                                        }
                                        if (m_checkBoxShowResultInTabular.CheckState != CheckState.Indeterminate
                                            && otherResultInfo.IsShowTabular != m_checkBoxShowResultInTabular.Checked)
                                        {
                                            m_checkBoxShowResultInTabular.CheckState = CheckState.Indeterminate;
                                        }
                                        if (m_checkBoxShowResultInMap.CheckState != CheckState.Indeterminate
                                            && otherResultInfo.IsMapHighLight != m_checkBoxShowResultInMap.Checked)
                                        {
                                            m_checkBoxShowResultInMap.CheckState = CheckState.Indeterminate;
                                        }
                                        if (m_checkBoxShowResultInScene.CheckState != CheckState.Indeterminate
                                            && otherResultInfo.IsSceneHighLight != m_checkBoxShowResultInScene.Checked)
                                        {
                                            m_checkBoxShowResultInScene.CheckState = CheckState.Indeterminate;
                                        }
                                        // A row whose datasource differs from the combo's choice,
                                        // or is not listed, blanks the combo. A row with no
                                        // datasource leaves the combo as it is.
                                        if (otherResultInfo.Datasource != null)
                                        {
                                            otherIndex = m_comboBoxSaveInDatasource.FindString(otherResultInfo.Datasource.Alias);
                                            if (otherIndex > -1)
                                            {
                                                if (m_comboBoxSaveInDatasource.SelectedIndex != -1
                                            && m_comboBoxSaveInDatasource.SelectedIndex != otherIndex)
                                                {
                                                    m_comboBoxSaveInDatasource.SelectedIndex = -1;
                                                }
                                            }
                                            else
                                            {
                                                m_comboBoxSaveInDatasource.SelectedIndex = -1;
                                            }
                                        }

                                    }
                                }
                            }
                        }
                     // Any selection enables the save checkbox and the display group.
                     m_checkBoxSaveResult.Enabled = true;
                     m_groupBoxDisplayResult.Enabled = true;
                     // The save fields are usable only when saving is fully checked, not
                     // Indeterminate. The name box is usable only when exactly one row is
                     // selected.
                     if (m_checkBoxSaveResult.CheckState == CheckState.Checked)
                     {
                         SetGroupBoxSaveResultEnable(true);
                         if (selectedRows.Count == 1)
                         {
                             m_textBoxSaveAsDataset.Enabled = true;
                         }
                         else
                         {
                             m_textBoxSaveAsDataset.Enabled = false;
                         }
                     }
                     else
                     {
                         SetGroupBoxSaveResultEnable(false);
                         m_checkBoxSaveResult.Enabled = true;
                     }
                 }
                 else
                 {
                     // With no selection there is no row to edit, so both panes are disabled.
                     m_checkBoxSaveResult.Enabled = false;
                     SetGroupBoxSaveResultEnable(false);
                     m_groupBoxDisplayResult.Enabled = false;
                 }
                 // Re-evaluates OK, because the panes or the name error may have changed.
                 IsCanQuery();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void Datasources_Closing(object sender, DatasourceClosingEventArgs e)
        {
            try
            {
                // Ignores the event once the control is disposed.
                if (!IsDisposed)
                {
                    // The closing datasource leaves the save list, and the first remaining one is
                    // chosen. SetDatasource then moves every row that targeted the closing
                    // datasource to that choice, or to null when the list is empty.
                    m_comboBoxSaveInDatasource.Remove(e.Datasource);
                    if (m_comboBoxSaveInDatasource.Items.Count > 0)
                    {
                        m_comboBoxSaveInDatasource.SelectedIndex = 0;
                    }
                    else
                    {
                        m_comboBoxSaveInDatasource.SelectedIndex = -1;
                    }
                    SetDatasource(e.Datasource);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void Datasources_Opened(object sender, DatasourceOpenedEventArgs e)
        {
            try
            {
                if (!IsDisposed)
                {
                    // Adds a newly opened datasource to the save list unless an item with that
                    // alias is already listed.
                    int index = m_comboBoxSaveInDatasource.FindString(e.Datasource.Alias);
                    if (e.Datasource != null && index == -1)
                    {
                        m_comboBoxSaveInDatasource.Add(e.Datasource);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxSaveResult_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                 // Enables or disables the save fields to match the box. The name box is editable
                 // only for a single selected row. Unticking shows a single row's stored name
                 // again.
                 List<DataGridViewRow> selectedRows = GetSelectedRows();
                if (m_checkBoxSaveResult.Checked)
                {
                    SetGroupBoxSaveResultEnable(true);
                    m_checkBoxOnlySaveSpatialInfo.Enabled = true;
                    if (selectedRows != null && selectedRows.Count == 1)
                    {
                        m_textBoxSaveAsDataset.Enabled = true;
                    }
                    else
                    {
                        m_textBoxSaveAsDataset.Enabled = false;
                    }
                }
                else
                {
                    SetGroupBoxSaveResultEnable(false);
                    m_checkBoxSaveResult.Enabled = true;
                    if (selectedRows.Count == 1)
                    {
                        SpatialQueryResultInfo resultInfo = selectedRows[0].Cells[m_ColumnCheck.Index].Tag as SpatialQueryResultInfo;
                        if (resultInfo != null)
                        {
                            m_textBoxSaveAsDataset.Text = resultInfo.SaveAsDatasetName;
                        }
                    }
                }
                // Only a change made by the user, who has given the box focus, is written to the
                // selected rows' IsSaveResult. Changes made from code by SelectionChanged only
                // update the display.
                if (m_checkBoxSaveResult.Focused && selectedRows != null && selectedRows.Count > 0)
                {
                    SpatialQueryResultInfo resultInfo = null;
                    for (int i = 0; i < selectedRows.Count; i++)
                    {
                        resultInfo = selectedRows[i].Cells[m_ColumnCheck.Index].Tag as SpatialQueryResultInfo;
                        if (resultInfo != null)
                        {
                            resultInfo.IsSaveResult = m_checkBoxSaveResult.Checked;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxOnlySaveSpatialInfo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                 // Writes the spatial-only flag into every selected row's result info, only when
                 // the user changed it (the box has focus). The tabular, map and scene handlers
                 // below follow the same focus rule.
                 List<DataGridViewRow> selectedRows = GetSelectedRows();
                if (m_checkBoxOnlySaveSpatialInfo.Focused && selectedRows != null && selectedRows.Count > 0)
                {
                    SpatialQueryResultInfo resultInfo = null;
                    for (int i = 0; i < selectedRows.Count; i++)
                    {
                        resultInfo = selectedRows[i].Cells[m_ColumnCheck.Index].Tag as SpatialQueryResultInfo;
                        if (resultInfo != null)
                        {
                            resultInfo.IsOnlySaveSpatialObjects = m_checkBoxOnlySaveSpatialInfo.Checked;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxShowResultInTabular_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                 List<DataGridViewRow> selectedRows = GetSelectedRows();
                // Sets whether QueryRecordset sends each selected row's result to a tabular
                // window.
                if (m_checkBoxShowResultInTabular.Focused && selectedRows != null && selectedRows.Count > 0)
                {
                    SpatialQueryResultInfo resultInfo = null;
                    for (int i = 0; i < selectedRows.Count; i++)
                    {
                        resultInfo = selectedRows[i].Cells[m_ColumnCheck.Index].Tag as SpatialQueryResultInfo;
                        if (resultInfo != null)
                        {
                            resultInfo.IsShowTabular = m_checkBoxShowResultInTabular.Checked;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxShowResultInMap_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                 List<DataGridViewRow> selectedRows = GetSelectedRows();
                // Sets whether ShowResultInMap selects each selected row's results on its map
                // layer.
                if (m_checkBoxShowResultInMap.Focused && selectedRows != null && selectedRows.Count > 0)
                {
                    SpatialQueryResultInfo resultInfo = null;
                    for (int i = 0; i < selectedRows.Count; i++)
                    {
                        resultInfo = selectedRows[i].Cells[m_ColumnCheck.Index].Tag as SpatialQueryResultInfo;
                        if (resultInfo != null)
                        {
                            resultInfo.IsMapHighLight = m_checkBoxShowResultInMap.Checked;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxShowResultInScene_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                List<DataGridViewRow> selectedRows = GetSelectedRows();
                // Sets whether ShowResultInScene selects each selected row's results on a scene
                // layer.
                if (m_checkBoxShowResultInScene.Focused && selectedRows != null && selectedRows.Count > 0)
                {
                    SpatialQueryResultInfo resultInfo = null;
                    for (int i = 0; i < selectedRows.Count; i++)
                    {
                        resultInfo = selectedRows[i].Cells[m_ColumnCheck.Index].Tag as SpatialQueryResultInfo;
                        if (resultInfo != null)
                        {
                            resultInfo.IsSceneHighLight = m_checkBoxShowResultInScene.Checked;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxSaveInDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A datasource chosen by the user is applied to every selected row. Each row's
                // name is replaced by one that GetAvailableDatasetName reports free in that
                // datasource.
                List<DataGridViewRow> selectedRows = GetSelectedRows();
                if (m_comboBoxSaveInDatasource.Focused && selectedRows != null && selectedRows.Count > 0)
                {
                    SpatialQueryResultInfo resultInfo = null;
                    Datasource datasource = m_comboBoxSaveInDatasource.SelectedDatasource;
                    for (int i = 0; i < selectedRows.Count; i++)
                    {
                        resultInfo = selectedRows[i].Cells[m_ColumnCheck.Index].Tag as SpatialQueryResultInfo;
                        if (resultInfo != null)
                        {
                            resultInfo.Datasource = datasource;
                        }
                        if (datasource != null)
                        {
                            resultInfo.SaveAsDatasetName = datasource.Datasets.GetAvailableDatasetName(resultInfo.SaveAsDatasetName);
                        }
                    }
                    // When the name box is editable, which means a single selected row, it shows
                    // that row's possibly changed name.
                    if (m_textBoxSaveAsDataset.Enabled)
                    {
                        m_textBoxSaveAsDataset.Text = (selectedRows[0].Cells[m_ColumnCheck.Index].Tag as SpatialQueryResultInfo).SaveAsDatasetName;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxSaveAsDataset_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Enter commits the name the same way as leaving the box.
                if (e.KeyCode == Keys.Return)
                {
                    m_textBoxSaveAsDataset_LostFocus(null, null);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        private void m_textBoxSaveAsDataset_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Commits the typed name to every selected row, but only when a save datasource is
                // chosen and the name is available in it. Otherwise the rows keep their names, and
                // any error set by TextChanged stays visible.
                List<DataGridViewRow> selectedRows = GetSelectedRows();
                if (m_comboBoxSaveInDatasource.SelectedIndex > -1)
                {
                    Datasource datasource = m_comboBoxSaveInDatasource.SelectedDatasource;
                    if (datasource != null)
                    {
                        string datasetName = m_textBoxSaveAsDataset.Text;
                        if (datasource.Datasets.IsAvailableDatasetName(datasetName) && selectedRows!=null && selectedRows.Count > 0)
                        {
                            SpatialQueryResultInfo resultInfo = null;
                            for (int i = 0; i < selectedRows.Count; i++)
                            {
                                resultInfo = selectedRows[i].Cells[m_ColumnCheck.Index].Tag as SpatialQueryResultInfo;
                                if (resultInfo != null && resultInfo.SaveAsDatasetName != datasetName)
                                {
                                    resultInfo.SaveAsDatasetName = m_textBoxSaveAsDataset.Text;
                                }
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

        private void m_textBoxSaveAsDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // While the user types, the text is checked against the first selected row's save
                // datasource.
                List<DataGridViewRow> selectedRows = GetSelectedRows();
                // The error is cleared on every change and set again only if the new text is still
                // unavailable. IsCanQuery below refuses OK while an error is shown.
                m_errorProvider.Clear();
                if (m_textBoxSaveAsDataset.Focused && selectedRows != null && selectedRows.Count > 0)
                {
                    SpatialQueryResultInfo resultInfo = selectedRows[0].Cells[m_ColumnCheck.Index].Tag as SpatialQueryResultInfo;
                    if (resultInfo != null)
                    {
                        Datasource datasource = resultInfo.Datasource;
                        if (datasource != null && !datasource.Datasets.IsAvailableDatasetName(m_textBoxSaveAsDataset.Text))
                        {
                            string errorText = AssistanceResources.String_DatasetNameIsLawless;
                            m_errorProvider.SetIconAlignment(m_textBoxSaveAsDataset, ErrorIconAlignment.MiddleLeft);
                            m_errorProvider.SetError(m_textBoxSaveAsDataset, errorText);
                        }
                    }
                }
                IsCanQuery();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        private void MapControl_GeometrySelectChanged(object sender, GeometrySelectChangedEventArgs e)
        {
            try
            {
                // A map layer enters or leaves the searching list by gaining or losing selected
                // features, so the list is rebuilt on every map selection change. With no layer
                // left, all relation cells lock.
                if (m_currentForm != null && m_currentForm is IFormMap)
                {
                    SetSelectedGeoLayers();
                    if (m_selectedGeoLayers == null || m_selectedGeoLayers.Count == 0)
                    {                        
                        m_toolStripComboBoxSearchingLayer.Items.Clear();
                        SetDgvCmbIsReadOnly(true);
                    }
                    else
                    {
                        // Refilling selects the first layer again, which rebuilds every row's
                        // relation list.
                        FillSelectingLayerCmb();
                        SetDgvCmbIsReadOnly(false);
                    }
                    SetLabelCountOfSelected();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Layers_LayerAdded(object sender, LayerAddedEventArgs args)
        {
            try
            {
                // A newly added map layer whose dataset is of a searched type gets a row. Its
                // relation cell is editable only if a searching layer is chosen.
                Dataset searchedDataset = args.Layer.Dataset;
                if (m_searchedDatasetType.Contains(searchedDataset.Type))
                {
                    bool isReadOnly = InitialIsReadOnly();
                    AddDataGridViewRow(searchedDataset, args.Layer.Name, isReadOnly);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Layers_LayerRemoved(object sender, LayerRemovedEventArgs args)
        {
            try
            {
                // If the removed layer was a searching candidate, it leaves both the
                // selected-layer list and the combo; the combo item is found by the layer's name.
                if (m_selectedGeoLayers != null && m_selectedGeoLayers.Count > 0 && m_selectedGeoLayers.Contains(args.Layer))
                {
                    int itemIndex = m_toolStripComboBoxSearchingLayer.FindString(args.Name);
                    if (itemIndex > -1)
                    {
                        m_toolStripComboBoxSearchingLayer.Items.RemoveAt(itemIndex);
                    }
                    m_toolStripComboBoxSearchingLayer.Invalidate();
                    m_selectedGeoLayers.Remove(args.Layer);
                }
                // Only the first row whose caption equals the removed layer's name is removed,
                // because the loop stops there.
                if (m_dataGridViewObjectSearched.Rows.Count > 0)
                {
                    string layerName;
                   
                    foreach (DataGridViewRow row in m_dataGridViewObjectSearched.Rows)
                    {
                        layerName = row.Cells[m_ColumnSearchedLayers.Index].Value.ToString();
                        if (layerName == args.Name)
                        {
                            m_dataGridViewObjectSearched.Rows.Remove(row);
                            break;
                        }
                    }
                }
                // If the combo lost its selection, the first remaining layer is chosen. An empty
                // combo is set to no selection.
                if (m_toolStripComboBoxSearchingLayer.Items.Count > 0)
                {
                    if (m_toolStripComboBoxSearchingLayer.SelectedItem == null)
                    {
                        m_toolStripComboBoxSearchingLayer.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_toolStripComboBoxSearchingLayer.SelectedIndex = -1;
                }
                SetLabelCountOfSelected();
                IsCanQuery();
                // Called directly so the count, the relation lists and the read-only state are
                // refreshed even when the assignment above raised no SelectedIndexChanged, for
                // example when the selected item did not change.
                m_toolStripComboBoxSearchingLayer_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Layers_LayerCaptionChanged(object sender, LayerCaptionChangedEventArgs args)
        {
            try
            {
                // Renames the first row whose caption equals the old caption. Combo items keep the
                // layer object and draw its current name, so a repaint updates the combo.
                if (!args.OldCaption.Equals(args.NewCaption))
                {
                    for (int i = 0; i < m_dataGridViewObjectSearched.Rows.Count; i++)
                    {
                        string layerName = m_dataGridViewObjectSearched.Rows[i].Cells[m_ColumnSearchedLayers.Index].Value.ToString();
                        if (layerName.Equals(args.OldCaption))
                        {
                            m_dataGridViewObjectSearched.Rows[i].Cells[m_ColumnSearchedLayers.Index].Value = args.NewCaption;
                            break;
                        }
                    }
                    if (m_toolStripComboBoxSearchingLayer.Text.Equals(args.OldCaption))
                    {
                        m_toolStripComboBoxSearchingLayer.Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SceneControl_ObjectSelected(object sender, ObjectSelectedEventArgs e)
        {
            try
            {
                // Scene counterpart of MapControl_GeometrySelectChanged: the searching list is
                // rebuilt when an object is selected in the bound scene.
                if (m_currentForm != null && m_currentForm is IFormScene)
                {
                    SetSelectedGeoLayers();
                    if (m_selectedGeoLayers == null || m_selectedGeoLayers.Count == 0)
                    {
                        m_toolStripComboBoxSearchingLayer.Items.Clear();
                        SetDgvCmbIsReadOnly(true);
                    }
                    else
                    {
                        FillSelectingLayerCmb();
                        SetDgvCmbIsReadOnly(false);
                    }
                    SetLabelCountOfSelected();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Layers_Layer3DAdded(object sender, Layer3DAddedEventArgs args)
        {
            try
            {
                // Scene counterpart of Layers_LayerAdded, taking the dataset from the added layer
                // as a Layer3DDataset.
                Dataset searchedDataset = (args.Layer as Layer3DDataset).Dataset;
                if (m_searchedDatasetType.Contains(searchedDataset.Type))
                {
                    bool isReadOnly = InitialIsReadOnly();
                    AddDataGridViewRow(searchedDataset, args.Layer.Name, isReadOnly);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Layers_Layer3DRemoved(object sender, Layer3DRemovedEventArgs args)
        {
            try
            {
                // Scene counterpart of Layers_LayerRemoved, in the same order: searching list and
                // combo, the matching row, the combo selection, then a direct refresh.
                if (m_selectedGeoLayers != null && m_selectedGeoLayers.Count > 0 && m_selectedGeoLayers.Contains(args.Layer))
                {
                    int itemIndex = m_toolStripComboBoxSearchingLayer.FindString(args.Name);
                    if (itemIndex > -1)
                    {
                        m_toolStripComboBoxSearchingLayer.Items.RemoveAt(itemIndex);
                    }
                    m_toolStripComboBoxSearchingLayer.Invalidate();
                    m_selectedGeoLayers.Remove(args.Layer);
                }
                 if (m_dataGridViewObjectSearched.Rows.Count > 0)
                {
                    string layerName;
                   
                    foreach (DataGridViewRow row in m_dataGridViewObjectSearched.Rows)
                    {
                        layerName = row.Cells[m_ColumnSearchedLayers.Index].Value.ToString();
                        if (layerName == args.Name)
                        {
                            m_dataGridViewObjectSearched.Rows.Remove(row);
                            break;
                        }
                    }
                }
                if (m_toolStripComboBoxSearchingLayer.Items.Count > 0)
                {
                    if (m_toolStripComboBoxSearchingLayer.SelectedItem == null)
                    {
                        m_toolStripComboBoxSearchingLayer.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_toolStripComboBoxSearchingLayer.SelectedIndex = -1;
                }
                SetLabelCountOfSelected();
                IsCanQuery();
                m_toolStripComboBoxSearchingLayer_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Layers_Layer3DCaptionChanged(object sender, Layer3DCaptionChangedEventArgs args)
        {
            try
            {
                // Scene counterpart of Layers_LayerCaptionChanged: renames the first matching row
                // and repaints the combo.
                if (!args.OldCaption.Equals(args.NewCaption))
                {
                    for (int i = 0; i < m_dataGridViewObjectSearched.Rows.Count; i++)
                    {
                        string layerName = m_dataGridViewObjectSearched.Rows[i].Cells[m_ColumnSearchedLayers.Index].Value.ToString();
                        if (layerName.Equals(args.OldCaption))
                        {
                            m_dataGridViewObjectSearched.Rows[i].Cells[m_ColumnSearchedLayers.Index].Value = args.NewCaption;
                            break;
                        }
                    }
                    if (m_toolStripComboBoxSearchingLayer.Text.Equals(args.OldCaption))
                    {
                        m_toolStripComboBoxSearchingLayer.Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion  
        #region 私有成员
        /// <summary>
        /// 初始化资源。
        /// </summary>
        private void InitializeResource()
        {
            #region 标题等
            // Replaces the designer's placeholder texts with localized strings from the assistance
            // and desktop resource sets.
            m_toolStripButtonReset.Text = AssistanceResources.String_ToolStripButtonReset;
            m_toolStripButtonSelectAll.Text = Properties.Resources.String_ToolBar_SelectAll;
            m_toolStripButtonSelectInvert.Text = Properties.Resources.String_ToolBar_SelectInverse;
            m_toolStripLabelSearchingLayer.Text = AssistanceResources.String__LabelSearchingLayer;
            m_toolStripLabelSearchedCount.Text = AssistanceResources.String_labelCountOfSelected;
            m_ColumnType.HeaderText = AssistanceResources.String_CacheBuilder3D_ColumnDatasetType;
            m_ColumnSpatialQueryMode.HeaderText = AssistanceResources.String_SpatialQueryMode;
            m_ColumnTabularQueryCondition.HeaderText = AssistanceResources.String_TabularQueryCondition;
            m_ColumnSearchedLayers.HeaderText = AssistanceResources.String__SearchedLayerName;
            m_groupBoxDescriptionOfQueryMethod.Text = AssistanceResources.String_GroupBoxSQModeDescription;
            m_groupBoxDisplayResult.Text = AssistanceResources.String_DisplayResult;
            m_checkBoxSaveResult.Text = AssistanceResources.String_SaveResult;
            m_checkBoxOnlySaveSpatialInfo.Text = AssistanceResources.String_OnlySaveSpatialInfo;
            m_checkBoxShowResultInMap.Text = AssistanceResources.String_ShowResultInMap;
            m_checkBoxShowResultInScene.Text = AssistanceResources.String_ShowResultInScene;
            m_checkBoxShowResultInTabular.Text = AssistanceResources.String_ShowResultInTabular;
            m_labelSaveAsDataset.Text = Properties.Resources.String_Label_Dataset;
            m_labelSaveInDatasource.Text = Properties.Resources.String_Label_Datasource;
            #endregion
            #region 图片
            // The three tool buttons get their images from resources as well.
            m_toolStripButtonSelectAll.Image = Properties.Resources.Image_ToolButton_SelectAll;
            m_toolStripButtonSelectInvert.Image = Properties.Resources.Image_ToolButton_SelectInverse;
            m_toolStripButtonReset.Image = Resources.Image_ToolButton_UndoSysDefault;
            #endregion
        }

        /// <summary>
        /// 初始化变量。
        /// </summary>
        private void InitializeVariable()
        {
            // Searching layers, whose selected features form the query geometry, may be point,
            // line, network or region.
            m_searchingDatasetType.Add(DatasetType.Point);
            m_searchingDatasetType.Add(DatasetType.Line);
            m_searchingDatasetType.Add(DatasetType.Network);
            m_searchingDatasetType.Add(DatasetType.Region);

            // Searched layers may also be text or CAD, so those types can be searched but never
            // serve as the searching layer.
            m_searchedDatasetType.Add(DatasetType.Point);
            m_searchedDatasetType.Add(DatasetType.Line);
            m_searchedDatasetType.Add(DatasetType.Network);
            m_searchedDatasetType.Add(DatasetType.Region);
            m_searchedDatasetType.Add(DatasetType.Text);
            m_searchedDatasetType.Add(DatasetType.CAD);
        }

        /// <summary>
        /// 获取选中的行。
        /// </summary>
        private List<DataGridViewRow> GetSelectedRows()
        {
            // Returns the distinct rows of the selected cells, in the order the cells are
            // enumerated. The list is never null and is empty when nothing is selected. Because
            // the grid uses cell selection, two selected cells in one row give one row.
            List<DataGridViewRow> dataGridViewRows = new List<DataGridViewRow>();
            try
            {
                DataGridViewRow dataGridViewRow = null;
                foreach (DataGridViewCell cell in m_dataGridViewObjectSearched.SelectedCells)
                {
                    dataGridViewRow = m_dataGridViewObjectSearched.Rows[cell.RowIndex];
                    if (!dataGridViewRows.Contains(dataGridViewRow))
                    {
                        dataGridViewRows.Add(dataGridViewRow);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return dataGridViewRows;
        }

        /// <summary>
        /// 注册事件。
        /// </summary>
        private void RegisterEvent()
        {
            try
            {
                // A map form gets handlers for selection changes and for layers added, removed or
                // renamed; a scene form gets the 3D equivalents.
                if ((m_currentForm != null) && (m_currentForm is IFormMap))
                {
                    IFormMap formMap = m_currentForm as IFormMap;
                    formMap.MapControl.GeometrySelectChanged += new GeometrySelectChangedEventHandler(MapControl_GeometrySelectChanged);
                    formMap.MapControl.Map.Layers.LayerAdded += new LayerAddedEventHandler(Layers_LayerAdded);
                    formMap.MapControl.Map.Layers.LayerRemoved += new LayerRemovedEventHandler(Layers_LayerRemoved);
                    formMap.MapControl.Map.Layers.LayerCaptionChanged += new LayerCaptionChangedEventHandler(Layers_LayerCaptionChanged);
                }
                else if ((m_currentForm != null) && (m_currentForm is IFormScene))
                {
                    IFormScene formScene = m_currentForm as IFormScene;
                    formScene.SceneControl.ObjectSelected += new ObjectSelectedEventHandler(SceneControl_ObjectSelected);
                    formScene.SceneControl.Scene.Layers.Layer3DAdded += new Layer3DAddedEventHandler(Layers_Layer3DAdded);
                    formScene.SceneControl.Scene.Layers.Layer3DRemoved += new Layer3DRemovedEventHandler(Layers_Layer3DRemoved);
                    formScene.SceneControl.Scene.Layers.Layer3DCaptionChanged += new Layer3DCaptionChangedEventHandler(Layers_Layer3DCaptionChanged);
                }
                // Workspace datasource events are subscribed only when at least one datasource is
                // open. UnRegisterEvent applies the same test before unsubscribing.
                if (Application.ActiveApplication.Workspace.Datasources.Count > 0)
                {
                    Application.ActiveApplication.Workspace.Datasources.Closing += new DatasourceClosingEventHandler(Datasources_Closing);
                    Application.ActiveApplication.Workspace.Datasources.Opened += new DatasourceOpenedEventHandler(Datasources_Opened);
                    Application.ActiveApplication.Workspace.Datasources.AliasModified += new DatasourceAliasModifiedEventHandler(Datasources_AliasModified);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 注销事件。
        /// </summary>
        private void UnRegisterEvent()
        {
            try
            {
                // Removes the handlers RegisterEvent added, using delegates built from the same
                // methods, which compare equal for removal.
                if (m_currentForm != null && m_currentForm is IFormMap)
                {
                    IFormMap formMap = m_currentForm as IFormMap;
                    formMap.MapControl.GeometrySelectChanged -= new GeometrySelectChangedEventHandler(MapControl_GeometrySelectChanged);
                    formMap.MapControl.Map.Layers.LayerAdded -= new LayerAddedEventHandler(Layers_LayerAdded);
                    formMap.MapControl.Map.Layers.LayerRemoved -= new LayerRemovedEventHandler(Layers_LayerRemoved);
                    formMap.MapControl.Map.Layers.LayerCaptionChanged -= new LayerCaptionChangedEventHandler(Layers_LayerCaptionChanged);
                }
                else if (m_currentForm != null && m_currentForm is IFormScene)
                {
                    IFormScene formScene = m_currentForm as IFormScene;
                    formScene.SceneControl.ObjectSelected -= new ObjectSelectedEventHandler(SceneControl_ObjectSelected);
                    formScene.SceneControl.Scene.Layers.Layer3DAdded -= new Layer3DAddedEventHandler(Layers_Layer3DAdded);
                    formScene.SceneControl.Scene.Layers.Layer3DRemoved -= new Layer3DRemovedEventHandler(Layers_Layer3DRemoved);
                    formScene.SceneControl.Scene.Layers.Layer3DCaptionChanged -= new Layer3DCaptionChangedEventHandler(Layers_Layer3DCaptionChanged);
                }
                if (Application.ActiveApplication.Workspace.Datasources.Count > 0)
                {
                    Application.ActiveApplication.Workspace.Datasources.Closing -= new DatasourceClosingEventHandler(Datasources_Closing);
                    Application.ActiveApplication.Workspace.Datasources.Opened -= new DatasourceOpenedEventHandler(Datasources_Opened);
                    Application.ActiveApplication.Workspace.Datasources.AliasModified -= new DatasourceAliasModifiedEventHandler(Datasources_AliasModified);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置保存窗格和显示窗格中可用设置。
        /// </summary>
        private void SetResultInfoInitialEnable()
        {
            try
            {
                // Enables the save and display panes when any row is selected, with the name box
                // usable only for a single row. With no selection it disables them.
                List<DataGridViewRow> selectedRows = GetSelectedRows();
                if (selectedRows != null && selectedRows.Count > 0)
                {
                    m_checkBoxSaveResult.Enabled = true;
                    SetGroupBoxSaveResultEnable(true);
                    m_checkBoxOnlySaveSpatialInfo.Enabled = true;
                    m_groupBoxDisplayResult.Enabled = true;
                    if (selectedRows.Count >= 1)
                    {
                        if (selectedRows.Count == 1)
                        {
                            m_textBoxSaveAsDataset.Enabled = true;
                        }
                        else
                        {
                            m_textBoxSaveAsDataset.Enabled = false;
                        }
                        m_comboBoxSaveInDatasource.Enabled = true;
                    }
                    else
                    {
                        m_comboBoxSaveInDatasource.Enabled = false;
                        m_textBoxSaveAsDataset.Enabled = false;
                    }
                }
                else
                {
                    m_checkBoxSaveResult.Enabled = false;
                    SetGroupBoxSaveResultEnable(false);
                    m_groupBoxDisplayResult.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置检索数据及查询被检索数据返回的结果标签的名称和数量。
        /// </summary>
        private void SetLabelCountOfSelected()
        {
            try
            {
                // Shows the selected-feature count of the chosen searching layer and stores that
                // layer's selection in the label's Tag for Query. The map or scene branch follows
                // the kind of the bound form.
                bool isCountUpdated = false;
                if (m_toolStripComboBoxSearchingLayer.SelectedItem != null)
                {
                    ComboBoxItem comboBoxItem = m_toolStripComboBoxSearchingLayer.SelectedItem as ComboBoxItem;
                    if (comboBoxItem != null)
                    {
                        if (m_currentForm != null && m_currentForm is IFormMap)
                        {
                            Layer selectedLayer = comboBoxItem.Data as Layer;
                            if (selectedLayer != null && selectedLayer.Selection != null)
                            {
                                int count = selectedLayer.Selection.Count;
                                m_toolStripLabelSearchedCount.Text = string.Format(AssistanceResources.String_CountofFeaturesSelecte, count);
                                m_toolStripLabelSearchedCount.Tag = selectedLayer.Selection;
                                isCountUpdated = true;
                            }
                        }
                        else if (m_currentForm != null && m_currentForm is IFormScene)
                        {
                            Layer3D selected3DLayer = comboBoxItem.Data as Layer3D;
                            if (selected3DLayer != null && selected3DLayer.Selection != null)
                            {
                                int count = selected3DLayer.Selection.Count;
                                m_toolStripLabelSearchedCount.Text = string.Format(AssistanceResources.String_CountofFeaturesSelecte, count);
                                m_toolStripLabelSearchedCount.Tag = selected3DLayer.Selection;
                                isCountUpdated = true;
                            }
                        }
                    }
                }
                // With no usable layer, the label shows 0 and the Tag is cleared, so Query finds
                // no selection to search with.
                if (!isCountUpdated)
                {
                    m_toolStripLabelSearchedCount.Text = string.Format(AssistanceResources.String_CountofFeaturesSelecte, 0);
                    m_toolStripLabelSearchedCount.Tag = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置选中的具有选择集的地图或者场景中的图层。
        /// </summary>
        private void SetSelectedGeoLayers()
        {
            try
            {
                // The list of searching candidates is rebuilt from scratch on each call.
                m_selectedGeoLayers.Clear();
                if (m_currentForm != null && m_currentForm is IFormMap)
                {
                    IFormMap formMap = (IFormMap)m_currentForm;
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        // A map layer qualifies when it has selected features and a searching
                        // dataset type, and is either unthemed or has a label, unique or range
                        // theme.
                        if (layer != null && layer.Selection != null && layer.Selection.Count > 0 && m_searchingDatasetType.Contains(layer.Dataset.Type))
                        {
                            if (layer.Theme == null || layer.Theme.Type == ThemeType.Label || layer.Theme.Type == ThemeType.Unique || layer.Theme.Type == ThemeType.Range)
                            {
                                m_selectedGeoLayers.Add(layer);
                            }
                        }
                    }
                }
                else if (m_currentForm != null && m_currentForm is IFormScene)
                {
                    IFormScene formScene = (IFormScene)m_currentForm;
                    foreach (Layer3D layer3D in formScene.SceneControl.Scene.Layers)
                    {
                        // A scene layer qualifies when it is a dataset layer with selected
                        // features whose dataset has a searching type.
                        if (layer3D != null && layer3D.Selection != null && layer3D.Selection.Count > 0
                            && (layer3D.Type == Layer3DType.Dataset))
                        {
                            Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
                            if (m_searchingDatasetType.Contains(layer3DDataset.Dataset.Type))
                            {
                                m_selectedGeoLayers.Add(layer3D);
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
        /// 填充检索图层组合框。
        /// </summary>
        private void FillSelectingLayerCmb()
        {
            try
            {
                // Each item keeps the layer object as Data and its name as text. DrawItem and the
                // event handlers read the layer back from Data.
                m_toolStripComboBoxSearchingLayer.Items.Clear();
                if (m_selectedGeoLayers != null && m_selectedGeoLayers.Count > 0)
                {
                    ComboBoxItem comboBoxItem = null;
                    foreach (Object layer3D in m_selectedGeoLayers)
                    {
                        if (layer3D is Layer)
                        {
                            comboBoxItem = new ComboBoxItem(layer3D, (layer3D as Layer).Name);
                        }
                        else
                        {
                            comboBoxItem = new ComboBoxItem(layer3D, (layer3D as Layer3D).Name);
                        }
                        m_toolStripComboBoxSearchingLayer.Items.Add(comboBoxItem);
                    }
                    // Choosing the first item raises SelectedIndexChanged, which refreshes the
                    // count, the relation lists and the read-only state. An empty list is left
                    // with nothing selected.
                    m_toolStripComboBoxSearchingLayer.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置初始条件下单元格列是否可用。
        /// </summary>
        private bool InitialIsReadOnly()
        {
            // Relation cells of new rows are editable only while a searching layer is chosen.
            bool isReadOnly = true;
            try
            {
                if (m_toolStripComboBoxSearchingLayer.SelectedItem != null)
                {
                    isReadOnly = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isReadOnly;
        }

        /// <summary>
        /// 填充DataGridView。
        /// </summary>
        private void FillDataGridView()
        {
            try
            {
                // Clears the grid, then adds a row for each eligible layer in the order the layers
                // are listed.
                m_dataGridViewObjectSearched.Rows.Clear();
              
                if (m_currentForm != null && m_currentForm is IFormMap)
                {
                    bool isReadOnly = InitialIsReadOnly();
                    IFormMap formMap = m_currentForm as IFormMap;
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        // A map layer gets a row when it has a dataset of a searched type and is
                        // unthemed or has a label, unique or range theme.
                        if (layer != null && layer.Dataset != null && m_searchedDatasetType.Contains(layer.Dataset.Type))
                        {
                            if (layer.Theme == null || layer.Theme.Type == ThemeType.Label || layer.Theme.Type == ThemeType.Unique || layer.Theme.Type == ThemeType.Range)
                            {
                                AddDataGridViewRow(layer.Dataset, layer.Name, isReadOnly);
                            }
                        }
                    }
                }
                else if (m_currentForm != null && m_currentForm is IFormScene)
                {
                    bool isReadOnly = InitialIsReadOnly();
                    IFormScene formScene = m_currentForm as IFormScene;
                    foreach (Layer3D layer3D in formScene.SceneControl.Scene.Layers)
                    {
                        if (layer3D != null && layer3D.Type == Layer3DType.Dataset)
                        {
                            Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
                            // A scene dataset layer gets a row when its dataset type is in the
                            // searching-type list.
                            if (m_searchingDatasetType.Contains(layer3DDataset.Dataset.Type))
                            {
                                AddDataGridViewRow(layer3DDataset.Dataset, layer3D.Name, isReadOnly);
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
        /// 添加一行数据到DataGirdView中。
        /// </summary>
        /// <param name="dataset">被查询的数据集。</param>
        /// <param name="layerCaption">被查询的图层标题。</param>
        /// <param name="isReadOnly">单元格值是否可以修改。</param>
        private void AddDataGridViewRow(Dataset dataset, string layerCaption, bool isReadOnly)
        {
            try
            {
                // Adds one row bound to a dataset. The row's Tag holds the dataset, which Query,
                // the expression editor and the relation rebuild read back.
                int rowIndex = m_dataGridViewObjectSearched.Rows.Add();
                m_dataGridViewObjectSearched.Rows[rowIndex].Height = 20;
                m_dataGridViewObjectSearched.Rows[rowIndex].Tag = dataset;

                    // Each row gets its own result info with a fresh default name, so every call
                    // advances the shared suffix counter.
                    SpatialQueryResultInfo resultInfo = SetSaveResultInitialName("SpatialQuery");
                    // Rows start unticked.
                    m_dataGridViewObjectSearched[m_ColumnCheck.Index, rowIndex].Value = false;
                    m_dataGridViewObjectSearched[m_ColumnCheck.Index, rowIndex].Tag = resultInfo;
                // The dataset type's image index picks the row's icon from the shared list.
                int index = UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(dataset.Type);
                System.Drawing.Image typeImage = m_datasetImageList.Images[index];
                m_dataGridViewObjectSearched[m_ColumnType.Index, rowIndex].Value = typeImage;
                m_dataGridViewObjectSearched[m_ColumnType.Index, rowIndex].Tag = dataset;

                m_dataGridViewObjectSearched[m_ColumnSearchedLayers.Index, rowIndex].Value = layerCaption;
                // Only the first two slots of this array are filled.
                string[] tagInfo=new string[4];
                tagInfo[0] = dataset.Datasource.Alias;
                tagInfo[1] = dataset.Name;
                m_dataGridViewObjectSearched[m_ColumnSearchedLayers.Index, rowIndex].Tag = tagInfo;

                // The lock state is set before the relation list is built for the current
                // searching layer.
                m_dataGridViewObjectSearched[m_ColumnSpatialQueryMode.Index, rowIndex].ReadOnly = isReadOnly;
                FillSpatialQueryModeColumn(dataset, rowIndex);

                // Vector datasets also get the attribute condition choices.
                FillExpressionColumn(dataset, rowIndex);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置保存结果窗格中默认值。
        /// </summary>
        private SpatialQueryResultInfo SetSaveResultInitialName(string datasetName)
        {
            // Returns a new result info whose datasource is the save combo's choice and whose name
            // is the first free candidate. With no datasource chosen, the info keeps its default
            // values.
            SpatialQueryResultInfo resultInfo = new SpatialQueryResultInfo();
            try
            {
                if (m_comboBoxSaveInDatasource.Items.Count > 0 && m_comboBoxSaveInDatasource.SelectedIndex > -1)
                {
                    ComboBoxItem item = m_comboBoxSaveInDatasource.SelectedItem as ComboBoxItem;
                    if (item != null)
                    {
                        Datasource selectedDatasource = item.Data as Datasource;
                        if (selectedDatasource != null)
                        {
                            string tempName = string.Empty;
                                // The loop tries "SpatialQuery" while the counter is 0, then
                                // "SpatialQuery_" plus the counter, and stops when
                                // GetAvailableDatasetName returns the candidate unchanged. For
                                // example, with "SpatialQuery" and "SpatialQuery_1" taken and the
                                // counter at 0, it tries both, accepts "SpatialQuery_2", and
                                // leaves the counter at 3.
                                do
                                {
                                    if (m_datasetNameIndex > 0)
                                    {
                                        datasetName = "SpatialQuery_" + m_datasetNameIndex.ToString();
                                    }
                                tempName = selectedDatasource.Datasets.GetAvailableDatasetName(datasetName);
                                // The counter is a field set to 0 only in the constructor, so the
                                // next row continues from it and would try "SpatialQuery_3".
                                m_datasetNameIndex++;                                   
                                } while (!tempName.Equals(datasetName));
                                resultInfo.SaveAsDatasetName = selectedDatasource.Datasets.GetAvailableDatasetName(datasetName);               
                                resultInfo.Datasource = selectedDatasource;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return resultInfo;
        }

        /// <summary>
        /// 向空间查询中下拉选择框添加空间查询方式。
        /// </summary>
        private void FillSpatialQueryModeColumn(Dataset dataset, int rowIndex)
        {
            try
            {
                // The current cell is cleared while the item list changes, then restored. Editing
                // resumes through BeginEdit(false), which does not select the cell's text.
                m_currentCell = m_dataGridViewObjectSearched.CurrentCell;
                m_dataGridViewObjectSearched.CurrentCell = null;
                // Without a searching layer, the row's list is left untouched.
                if (m_toolStripComboBoxSearchingLayer.SelectedItem != null)
                {
                    Dataset searchingDataset = null;
                    // The chosen item's data is a map Layer or a scene Layer3DDataset; its dataset
                    // type picks the family of relations.
                    object scene3DLayer = (m_toolStripComboBoxSearchingLayer.SelectedItem as ComboBoxItem).Data;
                    if (scene3DLayer is Layer)
                    {
                        searchingDataset = (scene3DLayer as Layer).Dataset;
                    }
                    else if (scene3DLayer is Layer3DDataset)
                    {
                        searchingDataset = (scene3DLayer as Layer3DDataset).Dataset;
                    }
                    // Network searching layers use the line list. Any other type adds nothing.
                    switch (searchingDataset.Type)
                    {
                        case DatasetType.Point:
                            FillDgvWhenPoint(dataset, rowIndex);
                            break;
                        case DatasetType.Line:
                        case DatasetType.Network:
                            FillDgvWhenLine(dataset, rowIndex);
                            break;
                        case DatasetType.Region:
                            FillDgvWhenRegion(dataset, rowIndex);
                            break;
                        default:
                            break;
                    }
                }
                m_dataGridViewObjectSearched.CurrentCell = m_currentCell;
                m_dataGridViewObjectSearched.BeginEdit(false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充DataGirdView中的空间查询方式选择列，点。
        /// </summary>
        private void FillDgvWhenPoint(Dataset dataset, int rowIndex)
        {
            try
            {
                // Relations offered when the searching layer holds points, chosen by the searched
                // dataset's type. Each display name is the relation text plus "_" plus the
                // searching and searched type texts, so one relation yields a distinct name for
                // each type pair.
                DataGridViewComboBoxCell cell = m_dataGridViewObjectSearched[m_ColumnSpatialQueryMode.Index, rowIndex] as DataGridViewComboBoxCell;
                string modeName = string.Empty;
                if (cell != null)
                {
                    // The old value is saved and cleared before the items are replaced.
                    // SetDgvCmbValue restores it if the new list still offers the same name.
                    object previousValue = null;
                    if (cell.Value != null)
                    {
                        previousValue = cell.Value;
                        cell.Value = null;
                    }
                    cell.Items.Clear();
                    // Point against point offers contain, disjoint, identity, intersect and
                    // within.
                    if (dataset.Type == DatasetType.Point)
                    {
                        string typeSuffix = "_" + AssistanceResources.String_SpatialQuery_Point + AssistanceResources.String_SpatialQuery_Point;
                        modeName = AssistanceResources.String_SpatialQuery_ContainCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Contain, modeName, AssistanceResources.Contain_PP);
                        modeName = AssistanceResources.String_SpatialQuery_DisjointCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Disjoint, modeName, AssistanceResources.Disjoint_PP);
                        modeName = AssistanceResources.String_SpatialQuery_IdentityCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Identity, modeName, AssistanceResources.Identity_PP);
                        modeName = AssistanceResources.String_SpatialQuery_IntersectCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Intersect, modeName, AssistanceResources.Intersect_PP);
                        modeName = AssistanceResources.String_SpatialQuery_WithinCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Within, modeName, AssistanceResources.Within_PP);
                    }
                    else if (dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Network)
                    {
                        // Point against line or network offers disjoint, intersect, touch and
                        // within.
                        string typeSuffix = "_" + AssistanceResources.String_SpatialQuery_Point + AssistanceResources.String_SpatialQuery_Line;
                        modeName = AssistanceResources.String_SpatialQuery_DisjointCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Disjoint, modeName, AssistanceResources.Disjoint_PL);
                        modeName = AssistanceResources.String_SpatialQuery_IntersectCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Intersect, modeName, AssistanceResources.Intersect_PL);
                        modeName = AssistanceResources.String_SpatialQuery_TouchCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Touch, modeName, AssistanceResources.Touch_PL);
                        modeName = AssistanceResources.String_SpatialQuery_WithinCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Within, modeName, AssistanceResources.Within_PL);
                    }
                    else if (dataset.Type == DatasetType.Region)
                    {
                        // Point against region offers disjoint, intersect, touch and within.
                        string typeSuffix = "_" + AssistanceResources.String_SpatialQuery_Point + AssistanceResources.String_SpatialQuery_Region;
                        modeName = AssistanceResources.String_SpatialQuery_DisjointCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Disjoint, modeName, AssistanceResources.Disjoint_PR);
                        modeName = AssistanceResources.String_SpatialQuery_IntersectCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Intersect, modeName, AssistanceResources.Intersect_PR);
                        modeName = AssistanceResources.String_SpatialQuery_TouchCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Touch, modeName, AssistanceResources.Touch_PR);
                        modeName = AssistanceResources.String_SpatialQuery_WithinCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Within, modeName, AssistanceResources.Within_PR);
                    }
                    else if (dataset.Type == DatasetType.Text)
                    {
                        // Text datasets offer contain and intersect, using the point-to-point
                        // images.
                        string typeSuffix = "_" + AssistanceResources.String_SpatialQuery_Point + AssistanceResources.String_SpatialQuery_Text;
                        modeName = AssistanceResources.String_SpatialQuery_ContainCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Contain, modeName, AssistanceResources.Contain_PP);
                        modeName = AssistanceResources.String_SpatialQuery_IntersectCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Intersect, modeName, AssistanceResources.Intersect_PP);
                    }
                    else if (dataset.Type == DatasetType.CAD)
                    {
                        // CAD names carry no type suffix, so each one is the same text in the
                        // point, line and region lists.
                        modeName = AssistanceResources.String_SpatialQuery_ContainCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Contain, modeName, AssistanceResources.Contain_PP);
                        modeName = AssistanceResources.String_SpatialQuery_DisjointCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Disjoint, modeName, AssistanceResources.Disjoint_PR);
                        modeName = AssistanceResources.String_SpatialQuery_IdentityCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Identity, modeName, AssistanceResources.Identity_PP);
                        modeName = AssistanceResources.String_SpatialQuery_IntersectCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Intersect, modeName, AssistanceResources.Intersect_PR);
                        modeName = AssistanceResources.String_SpatialQuery_WithinCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Within, modeName, AssistanceResources.Within_PR);
                        modeName = AssistanceResources.String_SpatialQuery_TouchCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Touch, modeName, AssistanceResources.Touch_PR);
                    }
                    // Restores the earlier choice, or leaves the cell empty.
                    SetDgvCmbValue(previousValue, cell);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充DataGirdView中的空间查询方式选择列，线。
        /// </summary>
        private void FillDgvWhenLine(Dataset dataset, int rowIndex)
        {
            try
            {
                // Same pattern as FillDgvWhenPoint for a line or network searching layer.
                DataGridViewComboBoxCell cell = m_dataGridViewObjectSearched[m_ColumnSpatialQueryMode.Index, rowIndex] as DataGridViewComboBoxCell;
                string modeName = string.Empty;
                if (cell != null)
                {
                    object previousValue = null;
                    if (cell.Value != null)
                    {
                        previousValue = cell.Value;
                        cell.Value = null;
                    }
                    cell.Items.Clear();
                    if (dataset.Type == DatasetType.Point)
                    {
                        // Line against point offers contain, disjoint, intersect and touch.
                        string typeSuffix = "_" + AssistanceResources.String_SpatialQuery_Line + AssistanceResources.String_SpatialQuery_Point;
                        modeName = AssistanceResources.String_SpatialQuery_ContainCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Contain, modeName, AssistanceResources.Contain_LP);
                        modeName = AssistanceResources.String_SpatialQuery_DisjointCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Disjoint, modeName, AssistanceResources.Disjoint_LP);
                        modeName = AssistanceResources.String_SpatialQuery_IntersectCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Intersect, modeName, AssistanceResources.Intersect_LP);
                        modeName = AssistanceResources.String_SpatialQuery_TouchCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Touch, modeName, AssistanceResources.Touch_LP);
                    }
                    else if (dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Network)
                    {
                        // Line against line or network offers eight relations: contain, cross,
                        // disjoint, identity, intersect, overlap, touch and within.
                        string typeSuffix = "_" + AssistanceResources.String_SpatialQuery_Line + AssistanceResources.String_SpatialQuery_Line;
                        modeName = AssistanceResources.String_SpatialQuery_ContainCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Contain, modeName, AssistanceResources.Contain_LL);
                        modeName = AssistanceResources.String_SpatialQuery_CrossCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Cross, modeName, AssistanceResources.Cross_LL);
                        modeName = AssistanceResources.String_SpatialQuery_DisjointCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Disjoint, modeName, AssistanceResources.Disjoint_LL);
                        modeName = AssistanceResources.String_SpatialQuery_IdentityCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Identity, modeName, AssistanceResources.Identity_LL);
                        modeName = AssistanceResources.String_SpatialQuery_IntersectCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Intersect, modeName, AssistanceResources.Intersect_LL);
                        modeName = AssistanceResources.String_SpatialQuery_OverlapCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Overlap, modeName, AssistanceResources.Overlap_LL);
                        modeName = AssistanceResources.String_SpatialQuery_TouchCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Touch, modeName, AssistanceResources.Touch_LL);
                        modeName = AssistanceResources.String_SpatialQuery_WithinCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Within, modeName, AssistanceResources.Within_LL);
                    }
                    else if (dataset.Type == DatasetType.Region)
                    {
                        // Line against region offers cross, disjoint, intersect, touch and within.
                        string typeSuffix = "_" + AssistanceResources.String_SpatialQuery_Line + AssistanceResources.String_SpatialQuery_Region;
                        modeName = AssistanceResources.String_SpatialQuery_CrossCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Cross, modeName, AssistanceResources.Cross_LR);
                        modeName = AssistanceResources.String_SpatialQuery_DisjointCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Disjoint, modeName, AssistanceResources.Disjoint_LR);
                        modeName = AssistanceResources.String_SpatialQuery_IntersectCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Intersect, modeName, AssistanceResources.Intersect_LR);
                        modeName = AssistanceResources.String_SpatialQuery_TouchCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Touch, modeName, AssistanceResources.Touch_LR);
                        modeName = AssistanceResources.String_SpatialQuery_WithinCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Within, modeName, AssistanceResources.Within_LR);
                    }
                    else if (dataset.Type == DatasetType.Text)
                    {
                        // Line against text offers contain and intersect, using the line-to-point
                        // images.
                        string typeSuffix = "_" + AssistanceResources.String_SpatialQuery_Line + AssistanceResources.String_SpatialQuery_Text;
                        modeName = AssistanceResources.String_SpatialQuery_ContainCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Contain, modeName, AssistanceResources.Contain_LP);
                        modeName = AssistanceResources.String_SpatialQuery_IntersectCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Intersect, modeName, AssistanceResources.Intersect_LP);
                    }
                    else if (dataset.Type == DatasetType.CAD)
                    {
                        // Line against CAD offers eight relations with unsuffixed names.
                        modeName = AssistanceResources.String_SpatialQuery_ContainCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Contain, modeName, AssistanceResources.Contain_LL);
                        modeName = AssistanceResources.String_SpatialQuery_DisjointCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Disjoint, modeName, AssistanceResources.Disjoint_LR);
                        modeName = AssistanceResources.String_SpatialQuery_IntersectCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Intersect, modeName, AssistanceResources.Intersect_LR);
                        modeName = AssistanceResources.String_SpatialQuery_TouchCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Touch, modeName, AssistanceResources.Touch_LR);
                        modeName = AssistanceResources.String_SpatialQuery_CrossCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Cross, modeName, AssistanceResources.Cross_LR);
                        modeName = AssistanceResources.String_SpatialQuery_IdentityCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Identity, modeName, AssistanceResources.Identity_LL);
                        modeName = AssistanceResources.String_SpatialQuery_OverlapCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Overlap, modeName, AssistanceResources.Overlap_LL);
                        modeName = AssistanceResources.String_SpatialQuery_WithinCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Within, modeName, AssistanceResources.Within_LR);
                    }
                    SetDgvCmbValue(previousValue, cell);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充DataGirdView中的空间查询方式选择列，面 。
        /// </summary>
        private void FillDgvWhenRegion(Dataset dataset, int rowIndex)
        {
            try
            {
                // Same pattern as FillDgvWhenPoint for a region searching layer.
                DataGridViewComboBoxCell cell = m_dataGridViewObjectSearched[m_ColumnSpatialQueryMode.Index, rowIndex] as DataGridViewComboBoxCell;
                string modeName = string.Empty;
                if (cell != null)
                {
                    object previousValue = null;
                    if (cell.Value != null)
                    {
                        previousValue = cell.Value;
                        cell.Value = null;
                    }
                    cell.Items.Clear();
                    if (dataset.Type == DatasetType.Point)
                    {
                        // Region against point offers contain, disjoint, intersect and touch.
                        string typeSuffix = "_" + AssistanceResources.String_SpatialQuery_Region + AssistanceResources.String_SpatialQuery_Point;
                        modeName = AssistanceResources.String_SpatialQuery_ContainCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Contain, modeName, AssistanceResources.Contain_RP);
                        modeName = AssistanceResources.String_SpatialQuery_DisjointCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Disjoint, modeName, AssistanceResources.Disjoint_RP);
                        modeName = AssistanceResources.String_SpatialQuery_IntersectCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Intersect, modeName, AssistanceResources.Intersect_RP);
                        modeName = AssistanceResources.String_SpatialQuery_TouchCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Touch, modeName, AssistanceResources.Touch_RP);
                    }
                    else if (dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Network)
                    {
                        // Region against line or network offers contain, disjoint, intersect and
                        // touch.
                        string typeSuffix = "_" + AssistanceResources.String_SpatialQuery_Region + AssistanceResources.String_SpatialQuery_Line;
                        modeName = AssistanceResources.String_SpatialQuery_ContainCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Contain, modeName, AssistanceResources.Contain_RL);
                        modeName = AssistanceResources.String_SpatialQuery_DisjointCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Disjoint, modeName, AssistanceResources.Disjoint_RL);
                        modeName = AssistanceResources.String_SpatialQuery_IntersectCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Intersect, modeName, AssistanceResources.Intersect_RL);
                        modeName = AssistanceResources.String_SpatialQuery_TouchCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Touch, modeName, AssistanceResources.Touch_RL);
                    }
                    else if (dataset.Type == DatasetType.Region)
                    {
                        // Region against region offers contain, disjoint, identity, intersect,
                        // overlap, touch and within.
                        string typeSuffix = "_" + AssistanceResources.String_SpatialQuery_Region + AssistanceResources.String_SpatialQuery_Region;
                        modeName = AssistanceResources.String_SpatialQuery_ContainCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Contain, modeName, AssistanceResources.Contain_RR);
                        modeName = AssistanceResources.String_SpatialQuery_DisjointCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Disjoint, modeName, AssistanceResources.Disjoint_RR);
                        modeName = AssistanceResources.String_SpatialQuery_IdentityCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Identity, modeName, AssistanceResources.Identity_RR);
                        modeName = AssistanceResources.String_SpatialQuery_IntersectCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Intersect, modeName, AssistanceResources.Intersect_RR);
                        modeName = AssistanceResources.String_SpatialQuery_OverlapCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Overlap, modeName, AssistanceResources.Overlap_RR);
                        modeName = AssistanceResources.String_SpatialQuery_TouchCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Touch, modeName, AssistanceResources.Touch_RR);
                        modeName = AssistanceResources.String_SpatialQuery_WithinCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Within, modeName, AssistanceResources.Within_RR);
                    }
                    else if (dataset.Type == DatasetType.Text)
                    {
                        // Region against text offers contain and intersect, using the
                        // region-to-point images.
                        string typeSuffix = "_" + AssistanceResources.String_SpatialQuery_Region + AssistanceResources.String_SpatialQuery_Text;
                        modeName = AssistanceResources.String_SpatialQuery_ContainCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Contain, modeName, AssistanceResources.Contain_RP);
                        modeName = AssistanceResources.String_SpatialQuery_IntersectCHS + typeSuffix;
                        AddDgvCmbItem(cell, SpatialQueryMode.Intersect, modeName, AssistanceResources.Intersect_RP);
                    }
                    else if (dataset.Type == DatasetType.CAD)
                    {
                        // Region against CAD offers seven relations with unsuffixed names.
                        modeName = AssistanceResources.String_SpatialQuery_ContainCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Contain, modeName, AssistanceResources.Contain_RR);
                        modeName = AssistanceResources.String_SpatialQuery_DisjointCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Disjoint, modeName, AssistanceResources.Disjoint_RR);
                        modeName = AssistanceResources.String_SpatialQuery_IntersectCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Intersect, modeName, AssistanceResources.Intersect_RR);
                        modeName = AssistanceResources.String_SpatialQuery_TouchCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Touch, modeName, AssistanceResources.Touch_RR);
                        modeName = AssistanceResources.String_SpatialQuery_IdentityCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Identity, modeName, AssistanceResources.Identity_RR);
                        modeName = AssistanceResources.String_SpatialQuery_OverlapCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Overlap, modeName, AssistanceResources.Overlap_RR);
                        modeName = AssistanceResources.String_SpatialQuery_WithinCHS;
                        AddDgvCmbItem(cell, SpatialQueryMode.Within, modeName, AssistanceResources.Within_RR);
                    }
                    SetDgvCmbValue(previousValue, cell);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 为DataGridView中的SpatialQueryMode列添加一项。
        /// </summary>
        private void AddDgvCmbItem(DataGridViewComboBoxCell cell, SpatialQueryMode mode, String modeName, System.Drawing.Bitmap bitmap)
        {
            try
            {
                // Adds the display name to the cell and registers its relation and image under
                // that name. A name already registered keeps its first relation and image.
                cell.Items.Add(modeName);
                if (!m_dicQueryModeName.ContainsKey(modeName))
                {
                    m_dicQueryModeName.Add(modeName, mode);
                }
                if (!m_dicQueryModeImage.ContainsKey(modeName))
                {
                    m_dicQueryModeImage.Add(modeName, bitmap);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将cell的值还原为cellOldValue
        /// </summary>
        /// <param name="cellOldValue">DataGridView的单元格修改前的值</param>
        /// <param name="cell">需要恢复值的cell</param>
        private void SetDgvCmbValue(object cellOldValue, DataGridViewComboBoxCell cell)
        {
            try
            {
                // Keeps the old value only if the new item list contains it. For example, a
                // contain choice made for a point searching layer is dropped when a line layer is
                // chosen, because the type suffix changes the name.
                if (cellOldValue != null && cell.Items.Count > 0 && cell.Items.Contains(cellOldValue))
                {
                    cell.Value = cellOldValue;
                }
                else
                {
                    cell.Value = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 在属性车种查询条件的combobox中添加项。
        /// </summary>
        private void FillExpressionColumn(Dataset dataset, int rowIndex)
        {
            try
            {
                // Non-vector datasets get no choices. The empty entry means no condition; the
                // editor entry, kept last, opens the expression dialog.
                if (dataset != null && dataset is DatasetVector)
                {
                    DataGridViewComboBoxCell cell = m_dataGridViewObjectSearched[m_ColumnTabularQueryCondition.Index, rowIndex] as DataGridViewComboBoxCell;
                    if (cell != null)
                    {
                        cell.Items.Add(string.Empty);
                        string expressionEditorEntry = AssistanceResources.String_SpatialQuery_strExp;
                        cell.Items.Add(expressionEditorEntry);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 统一设置DataGridView的SpatialQueryMode列是否只读。
        /// </summary>
        private void SetDgvCmbIsReadOnly(bool isReadOnly)
        {
            try
            {
                if (m_dataGridViewObjectSearched.Rows.Count > 0)
                {
                    for (int i = 0; i < m_dataGridViewObjectSearched.Rows.Count; i++)
                    {
                        // Only the relation column is locked; the tick and condition columns stay
                        // editable.
                        m_dataGridViewObjectSearched[m_ColumnSpatialQueryMode.Index, i].ReadOnly = isReadOnly;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检索图层变化后，更具检索图层的选择集重新设置单元格的空间查询方式。
        /// </summary>
        private void SetRowSpatialQueryMode()
        {
            try
            {
                if (m_dataGridViewObjectSearched.Rows.Count > 0)
                {
                    Dataset dataset;
                    // Rebuilds each row's relation list from the dataset stored in the row's Tag.
                    foreach (DataGridViewRow row in m_dataGridViewObjectSearched.Rows)
                    {
                        dataset = row.Tag as Dataset;
                        FillSpatialQueryModeColumn(dataset, row.Index);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据是否被选中设置CheckState值。
        /// </summary>
        private CheckState GetCheckState(bool isChecked)
        {
            // true gives Checked and false gives Unchecked. It never returns Indeterminate, which
            // only SelectionChanged assigns.
            CheckState checkState = CheckState.Checked;
            try
            {
                if (!isChecked)
                {
                    checkState = CheckState.Unchecked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return checkState;
        }

        /// <summary>
        /// 根据空间查询方式名称返回其对应的图片。
        /// </summary>
        /// <param name="modeName">空间查询方式</param>
        private System.Drawing.Image SetSpatialQueryImage(string modeName)
        {
            System.Drawing.Image image = null;
            try
            {
                // An empty or unregistered name gives null, which clears the picture box.
                if (modeName != string.Empty)
                {
                    if (m_dicQueryModeImage.ContainsKey(modeName))
                    {
                        image = m_dicQueryModeImage[modeName];
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return image;
        }

        /// <summary>
        /// 根据空间查询方式枚举值返回其对应的描述。
        /// </summary>
        /// <param name="mode">空间查询方式</param>
        /// <returns>描述</returns>
        private string SetSpatialQueryDescription(SpatialQueryMode mode)
        {
            string description = string.Empty;
            try
            {
                // Maps each relation to its description text. None has its own text; any other
                // value yields an empty string.
                if (SpatialQueryMode.Contain == mode)
                {
                    description = AssistanceResources.String_SpatialQuery_Contain;
                }
                else if (SpatialQueryMode.Cross == mode)
                {
                    description = AssistanceResources.String_SpatialQuery_Cross;
                }
                else if (SpatialQueryMode.Disjoint == mode)
                {
                    description = AssistanceResources.String_SpatialQuery_Disjoint;
                }
                else if (SpatialQueryMode.Identity == mode)
                {
                    description = AssistanceResources.String_SpatialQuery_Identity;
                }
                else if (SpatialQueryMode.Intersect == mode)
                {
                    description = AssistanceResources.String_SpatialQuery_Intersect;
                }
                else if (SpatialQueryMode.Overlap == mode)
                {
                    description = AssistanceResources.String_SpatialQuery_Overlap;
                }
                else if (SpatialQueryMode.Touch == mode)
                {
                    description = AssistanceResources.String_SpatialQuery_Touch;
                }
                else if (SpatialQueryMode.Within == mode)
                {
                    description = AssistanceResources.String_SpatialQuery_Within;
                }
                else if (SpatialQueryMode.None == mode)
                {
                    description = AssistanceResources.String_SpatialQuery_None;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return description;
        }

        /// <summary>
        /// 当结果保存数据源发生变化时修改DataGridView中的数据来源
        /// </summary>
        private void SetDatasource(Datasource preDatasource)
        {
            try
            {
                // Rows whose save datasource is the one being closed move to the combo's current
                // choice and get a name free there. With nothing chosen, their datasource becomes
                // null and their name is kept.
                if (m_dataGridViewObjectSearched.Rows.Count > 0)
                {
                    Datasource currentDatasource = m_comboBoxSaveInDatasource.SelectedDatasource;
                    SpatialQueryResultInfo resultInfo = null;
                    for (int i = 0; i < m_dataGridViewObjectSearched.Rows.Count; i++)
                    {
                        resultInfo = m_dataGridViewObjectSearched.Rows[i].Cells[m_ColumnCheck.Index].Tag as SpatialQueryResultInfo;
                        if (resultInfo != null && preDatasource == resultInfo.Datasource)
                        {
                            resultInfo.Datasource = currentDatasource;
                            if (currentDatasource != null)
                            {
                                resultInfo.SaveAsDatasetName = currentDatasource.Datasets.GetAvailableDatasetName(resultInfo.SaveAsDatasetName);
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
        /// 设置groupBoxSaveResult组件中的子组件是否可用
        /// </summary>
        private void SetGroupBoxSaveResultEnable(bool bEnable)
        {
            // Toggles the five save fields. m_checkBoxSaveResult sits outside the group box and is
            // not touched, so callers enable it themselves.
            m_labelSaveInDatasource.Enabled = bEnable;
            m_labelSaveAsDataset.Enabled = bEnable;
            m_comboBoxSaveInDatasource.Enabled = bEnable;
            m_textBoxSaveAsDataset.Enabled = bEnable;
            m_checkBoxOnlySaveSpatialInfo.Enabled = bEnable;
        }

        /// <summary>
        /// 在“结果保存数据源”下拉列表中添加已打开数据源
        /// </summary>
        private void FillSaveDatasource()
        {
            try
            {
                // Only datasources that are both writable and connected are offered for saving.
                m_comboBoxSaveInDatasource.Items.Clear();
                foreach (Datasource workspaceDatasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    if (!workspaceDatasource.IsReadOnly && workspaceDatasource.IsConnected)
                    {
                        m_comboBoxSaveInDatasource.Add(workspaceDatasource);
                    }
                }
                Datasource datasource = null;
                // The first writable active datasource becomes the default. Otherwise the first
                // listed datasource is chosen.
                foreach (var activeDatasource in Application.ActiveDatasources)
                {
                    if (!activeDatasource.IsReadOnly)
                    {
                        datasource = activeDatasource;
                        break;
                    }
                }
                if (m_comboBoxSaveInDatasource.Items.Count > 0)
                {
                    if (datasource != null)
                    {
                        m_comboBoxSaveInDatasource.SelectedDatasource = datasource;
                    }
                    else
                    {
                        m_comboBoxSaveInDatasource.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 必须满足所有的查询条件，“确定”按钮才可用。
        /// </summary>
        /// <returns>所有查询条件满足为true，否则为false。</returns>
        private bool IsCanQuery()
        {
            // OK is allowed when the grid has rows, the name box shows no error, a searching layer
            // is chosen, and at least one ticked row has a non-empty relation. The attribute
            // condition is optional.
            bool bexistRow = false;
            try
            {
                if (m_dataGridViewObjectSearched.Rows.Count > 0 && m_errorProvider.GetError(m_textBoxSaveAsDataset).Length == 0)
                {
                    foreach (DataGridViewRow row in m_dataGridViewObjectSearched.Rows)
                    {
                        if ((row.Cells[m_ColumnCheck.Index] as DataGridViewCheckBoxImageAndTextCell).Checked
                            && row.Cells[m_ColumnSpatialQueryMode.Index].Value != null
                            && Convert.ToString(row.Cells[m_ColumnSpatialQueryMode.Index].Value).Length > 0
                            && m_toolStripComboBoxSearchingLayer.SelectedItem != null)
                        {
                            bexistRow = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Only when a handler is attached is the result stored for ButtonOK and
                // EnableButtonOK raised with null arguments; the host then reads ButtonOK.
                if (EnableButtonOK != null)
                {
                    m_bButtonOK = bexistRow;
                    EnableButtonOK(this, null);
                }
            }
            return bexistRow;
        }

        /// <summary>
        /// 执行查询。
        /// </summary>
        public void Query()
        {
            // Runs the query. The searching selection is read from the count label's Tag, first as
            // a 2D Selection and otherwise as a 3D Selection3D, and turned into a recordset that
            // serves as the spatial query object.
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Spatial_Query);
            Focus();
            Recordset searhingFeaturesRecordset = null;
            DatasetVector searchingDataset = null;
            try
            {
                // Row results and the forms to link are per-run state, rebuilt by each query.
                m_dicShowSmID.Clear();
                m_dicForms.Clear();
                if (m_dataGridViewObjectSearched.Rows.Count > 0)
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_SpatialQueryStart, InfoType.Hint);
                    if (m_toolStripComboBoxSearchingLayer.SelectedIndex != -1)
                    {
                        SuperMap.Mapping.Selection selection = m_toolStripLabelSearchedCount.Tag as SuperMap.Mapping.Selection;
                        if (selection != null && selection.Count>0)
                        {
                            searhingFeaturesRecordset = selection.ToRecordset();
                        }
                        else
                        {
                            SuperMap.Realspace.Selection3D selection3D = m_toolStripLabelSearchedCount.Tag as SuperMap.Realspace.Selection3D;
                            if (selection3D != null && selection3D.Count > 0)
                            {
                                searhingFeaturesRecordset = selection3D.ToRecordset(); 
                            }
                        }                        
                        // Nothing runs when there is no searching selection or it yields no
                        // records.
                        if (searhingFeaturesRecordset != null && !searhingFeaturesRecordset.IsEOF)
                        {
                            for (int i = 0; i < m_dataGridViewObjectSearched.Rows.Count; i++)
                            {
                                // A row is queried only when ticked and given a relation;
                                // non-vector datasets are skipped.
                                if (Convert.ToBoolean(m_dataGridViewObjectSearched[m_ColumnCheck.Index, i].Value)
                                 && m_dataGridViewObjectSearched[m_ColumnSpatialQueryMode.Index, i].Value != null)
                                {
                                    Dataset dataset= m_dataGridViewObjectSearched.Rows[i].Tag as Dataset;

                                    if (dataset != null && dataset is DatasetVector)
                                    {
                                        QueryRecordset(searhingFeaturesRecordset, searchingDataset, dataset, m_dataGridViewObjectSearched.Rows[i]);
                                    }
                                }
                            }
                            // Scene and map display run after all rows because they read
                            // m_dicShowSmID. RelatingBrowse runs last because it links the forms
                            // that the display and tabular steps recorded.
                            ShowResultInScene();
                            ShowResultInMap();
                            RelatingBrowse();
                            // m_dicShowSmID gets an entry only for a row whose query returned
                            // records, so an empty dictionary means no row found anything.
                            if (m_dicShowSmID != null && m_dicShowSmID.Count > 0)
                            {
                                Application.ActiveApplication.Output.Output(AssistanceResources.String_SpatialQueryEnd, InfoType.Hint);
                                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Spatial_Query);
                            }
                            else
                            {
                                Application.ActiveApplication.Output.Output(AssistanceResources.String_SpatialQueryEndWithNoresult, InfoType.Hint); 
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Spatial_Query);
                            }
                            // The name box shows the first selected row's name, which SaveResult
                            // may have moved to a new free name.
                            List<DataGridViewRow> selectedRows = GetSelectedRows();
                            if (selectedRows.Count > 0)
                            {
                                SpatialQueryResultInfo resultInfo = selectedRows[0].Cells[m_ColumnCheck.Index].Tag as SpatialQueryResultInfo;
                                if (resultInfo != null)
                                {
                                    m_textBoxSaveAsDataset.Text = resultInfo.SaveAsDatasetName;
                                }
                            }
                        }                        
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Spatial_Query);
            }
            finally
            {
                if (searhingFeaturesRecordset != null)
                {
                    // The searching recordset is closed and disposed however the query ends.
                    searhingFeaturesRecordset.Close();
                    searhingFeaturesRecordset.Dispose();
                    searhingFeaturesRecordset = null;
                }
               CommonToolkit.ReleaseRecordset(ref searhingFeaturesRecordset);
            }
        }

        /// <summary>
        /// 判断检索集名是合法的。
        /// </summary>
        /// <returns>检索集是否合法。</returns>
        private bool IsAvailableDatasetName()
        {
            bool isLegal = true;
            try
            {
                List<string> illegalNames = new List<string>();
                for (int i = 0; i < m_dataGridViewObjectSearched.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(m_dataGridViewObjectSearched[m_ColumnCheck.Index, i].Value))
                    {
                        SpatialQueryResultInfo resultInfo = m_dataGridViewObjectSearched[m_ColumnCheck.Index, i].Tag as SpatialQueryResultInfo;
                        Datasource datasofsource = resultInfo.Datasource;
                        if (datasofsource != null && !datasofsource.Datasets.IsAvailableDatasetName(resultInfo.SaveAsDatasetName))
                        {
                            illegalNames.Add(resultInfo.SaveAsDatasetName);
                        }
                    }
                }
                if (illegalNames.Count > 0)
                {
                    isLegal = false;
                    string result = string.Empty;
                    foreach (var illegalName in illegalNames)
                    {
                        result += "\"" + illegalName + "\",";
                    }
                    result = string.Format(AssistanceResources.String_LawlessDatasetsNameList, result);
                    System.Windows.Forms.MessageBox.Show(Parent, result, UI.CommonToolkit.GetMessageBoxTitle());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isLegal;
        }

        /// <summary>
        /// Queries one searched dataset using the row's relation and optional attribute filter
        /// against the searching recordset. A non-empty result is saved if requested, sent to a
        /// tabular window if requested, and its IDs recorded for highlighting.
        /// </summary>
        private void QueryRecordset(Recordset searhingFeatures, DatasetVector searchingDataset, Dataset dataset, DataGridViewRow row)
        {
            Recordset resultRecordset = null;
            QueryParameter queryParameter = null;
            SpatialQueryResultInfo resultInfo = null;
            try
            {
                DatasetVector searchedDataset = dataset as DatasetVector;
                queryParameter = new QueryParameter();
                // A null or empty condition means no attribute filter.
                if (row.Cells[m_ColumnTabularQueryCondition.Index].Value != null
                    && row.Cells[m_ColumnTabularQueryCondition.Index].Value.ToString().Length > 0)
                {
                    queryParameter.AttributeFilter = row.Cells[m_ColumnTabularQueryCondition.Index].Value.ToString();
                }

                // The query returns geometry and uses a dynamic cursor.
                queryParameter.HasGeometry = true;
                queryParameter.CursorType = CursorType.Dynamic;
                // The relation comes from the row's displayed name through m_dicQueryModeName.
                queryParameter.SpatialQueryMode = GetCurrentSpatialQueryMode(row);

                if (searhingFeatures != null)
                {
                    queryParameter.SpatialQueryObject = searhingFeatures;
                }
                resultRecordset = searchedDataset.Query(queryParameter);//resultRecordset为查询的结果集。
                if (resultRecordset != null && !resultRecordset.IsEOF)
                {
                    resultInfo = row.Cells[m_ColumnCheck.Index].Tag as SpatialQueryResultInfo;
                    if (resultInfo != null)
                    {
                        if (resultInfo.IsSaveResult)
                        {
                            SaveResult(resultRecordset, resultInfo, searchedDataset);
                        }
                        ShowResultInTabular(resultRecordset, resultInfo, row.Index);
                    }
                    // IDs are collected after saving and tabular display; GetShowSmID moves back
                    // to the first record itself.
                    GetShowSmID(row, resultRecordset);
                    queryParameter.Dispose();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (queryParameter != null)
                {
                    queryParameter.Dispose();
                    queryParameter = null;
                }
                // The result recordset is closed here when it is empty or its row did not ask for
                // tabular display. A non-empty result sent to a tabular window is left open.
                if ((resultRecordset != null && resultInfo != null && resultInfo.IsShowTabular == false)
                    || (resultRecordset != null && resultRecordset.IsEmpty))
                {
                    resultRecordset.Close();
                    resultRecordset.Dispose();
                    resultRecordset = null;
                }
            }
        }

        /// <summary>
        /// 获取DataGridView当前行的空间查询方式。
        /// </summary>
        /// <param name="row">包含查询方式的行</param>
        /// <returns>行中指定的空间查询方式</returns>
        private SpatialQueryMode GetCurrentSpatialQueryMode(DataGridViewRow row)
        {
            // Translates the displayed relation name back to its enum through m_dicQueryModeName.
            // A null cell gives None.
            SpatialQueryMode mode = SpatialQueryMode.None;
            try
            {
                if (row.Cells[m_ColumnSpatialQueryMode.Index].Value != null)
                {
                    string cellValue = row.Cells[m_ColumnSpatialQueryMode.Index].Value.ToString();
                    mode = m_dicQueryModeName[cellValue];
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return mode;
        }

        /// <summary>
        /// 将搜索出结果保存到数据集中
        /// </summary>
        /// <param name="recordset">搜索得到结果的Recordset</param>
        /// <param name="resultInfo">保存值信息</param>
        /// <param name="datasetVector">要被搜索的数据集</param>
        private void SaveResult(Recordset recordset, SpatialQueryResultInfo resultInfo, DatasetVector datasetVector)
        {
            try
            {
                // Writes the result records into the row's save datasource.
                Datasource datasource = resultInfo.Datasource;
                if (datasource != null)
                {
                    string datasetName = resultInfo.SaveAsDatasetName;
                    // An empty name falls back to "SpatialQuery". The name is then passed through
                    // GetAvailableDatasetName, so the dataset is created under a free name.
                    datasetName = datasetName.Length>0?datasetName:"SpatialQuery";
                    datasetName = datasource.Datasets.GetAvailableDatasetName(datasetName);
                    // Spatial-only saving creates a dataset from a DatasetVectorInfo holding only
                    // the result's type and the name. It copies charset and projection from the
                    // searched dataset, then appends the records.
                    if (resultInfo.IsOnlySaveSpatialObjects)
                    {
                        DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo();
                        datasetVectorInfo.Type = recordset.Dataset.Type;
                        datasetVectorInfo.Name = datasetName;
                        DatasetVector resultDataset = datasource.Datasets.Create(datasetVectorInfo);
                        resultDataset.Charset = datasetVector.Charset;
                        resultDataset.PrjCoordSys = datasetVector.PrjCoordSys;
                        bool isSuccessAppend = false;
                        if (resultDataset != null)
                        {
                            isSuccessAppend = resultDataset.Append(recordset);                            
                        }
                        // A failed append is reported as a hint in the output window.
                        if (!isSuccessAppend)
                        {
                            string message = string.Format(AssistanceResources.String_SaveDatasetFailedMessage, datasetName);
                            Application.ActiveApplication.Output.Output(message, InfoType.Hint);
                        }              
                    }
                    else
                    {                        
                        // Otherwise the new dataset is created with the searched dataset as its
                        // template, and the records are appended to it.
                        DatasetVector resultDataset = datasource.Datasets.CreateFromTemplate(datasetName, datasetVector) as DatasetVector;
                        resultDataset.Append(recordset);
                        if (resultDataset == null)
                        {
                            string message = string.Format(AssistanceResources.String_SaveDatasetFailedMessage, datasetName);
                            Application.ActiveApplication.Output.Output(message, InfoType.Hint);
                        }
                    }
                }
                // After saving, the stored name moves to a free one, so the next run does not
                // target the dataset just created.
                resultInfo.SaveAsDatasetName = datasource.Datasets.GetAvailableDatasetName(resultInfo.SaveAsDatasetName);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 保存每行需要做联动的Dictionary。
        /// </summary>
        /// <param name="row">对应的行</param>
        /// <param name="resultRecord">显示结果数据集</param>
        private void GetShowSmID(DataGridViewRow row, Recordset resultRecord)
        {
            try
            {
                // Walks the result from its first record and stores every record's ID under the
                // row. The dictionary is cleared at the start of each query and each row is
                // queried once, so each row is added once.
                List<int> SmIDs = new List<int>();
                resultRecord.MoveFirst();
                while (!resultRecord.IsEOF)
                {
                    SmIDs.Add(resultRecord.GetID());
                    resultRecord.MoveNext();
                }
                m_dicShowSmID.Add(row, SmIDs);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 在属性窗口中显示数据集。
        /// 如果属性窗口不存在，则会新建一个父窗口为主窗口的属性窗口来显示查询到的结果，同时赋予标题。
        /// </summary>
        /// <param name="recordset">存储查询结果的数据集。</param>
        /// <param name="resultInfo">结果的显示和保存信息。</param>
        private void ShowResultInTabular(Recordset recordset, SpatialQueryResultInfo resultInfo, int rowIndex)
        {
            try
            {
                // Opens the result in a tabular window through the shared toolkit event. If the
                // active form is then a super tabular window, it is recorded under the row index
                // for linking.
                if (resultInfo != null && resultInfo.IsShowTabular)
                {
                    UI.CommonToolkit.SendOpenRecordsetToTabularEnvent(recordset, false);
                    if (Application.ActiveForm is IFormSuperTabular)
                    {
                        if (m_dicForms.ContainsKey(rowIndex))
                        {
                            m_dicForms[rowIndex].Add(Application.ActiveForm);
                        }
                        else
                        {
                            m_dicForms.Add(rowIndex, new List<IForm>());
                            m_dicForms[rowIndex].Add(Application.ActiveForm);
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
        /// 使用地图窗体显示检索到的结果。
        /// 如果 地图窗体 不存在，则会新建一个地图窗体来显示，同时赋予标题。
        /// </summary>
        private void ShowResultInMap()
        {
            try
            {
                // Runs only when at least one row with results asked for map highlighting.
                if (m_dicShowSmID != null && m_dicShowSmID.Count > 0)
                {
                    // The bound form is used when it is a map. Otherwise the first map in the form
                    // manager is used, and failing that a new map window is created.
                    IFormMap formMap = m_currentForm as IFormMap;
                    bool isMapHighLightChecked = false;

                    // Snapshot of the rows that have results.
                    DataGridViewRow[] needShowRows=new DataGridViewRow[m_dicShowSmID.Count];
                    m_dicShowSmID.Keys.CopyTo(needShowRows, 0);
                    foreach (DataGridViewRow row in needShowRows)
                    {
                        SpatialQueryResultInfo resultInfo = row.Cells[0].Tag as SpatialQueryResultInfo;
                        if (resultInfo.IsMapHighLight)
                        {
                            isMapHighLightChecked = true;
                            break;
                        }
                    }
                    if (isMapHighLightChecked)
                    {
                        if (formMap == null)
                        {
                            for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                            {
                                if (Application.ActiveApplication.MainForm.FormManager[i] is IFormMap)
                                {
                                    formMap = Application.ActiveApplication.MainForm.FormManager[i] as IFormMap;
                                    break;
                                }
                            }
                        }
                        bool isCreateNewWindow = false;
                        if (formMap != null)
                        {
                            // In an existing map, every layer's selection is cleared first, so
                            // only this query's results end up selected.
                            List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                            foreach (Layer layer in layers)
                            {
                                if (layer.Selection != null)
                                {
                                    layer.Selection.Clear();
                                }
                            }
                        }
                        else
                        {
                            formMap = Application.ActiveApplication.CreateMapWindow() as IFormMap;
                            isCreateNewWindow = true;
                        }
                        if (formMap != null)
                        {
                             
                            string windowName = string.Empty;
                            SuperMap.Mapping.Layer selectedLayer = null;
                            foreach (DataGridViewRow row in needShowRows)
                            {
                                SpatialQueryResultInfo resultInfo = row.Cells[0].Tag as SpatialQueryResultInfo;
                                if (resultInfo.IsMapHighLight)
                                {
                                    Dataset dataset = row.Tag as Dataset;
                                    List<int> SmIds = new List<int>();
                                    if (dataset != null&& m_dicShowSmID.ContainsKey(row))
                                    {
                                        if (string.IsNullOrEmpty(windowName))
                                        {
                                            if (isCreateNewWindow)
                                            {
                                                // A new window is titled after the first highlighted
                                                // dataset as "name@alias", made unique among map
                                                // names.
                                                windowName = CommonToolkit.MapWrap.GetAvailableMapName(string.Format("{0}@{1}", dataset.Name, dataset.Datasource.Alias), true);
                                                ((formMap as System.Windows.Forms.Form)).Text = windowName;
                                            }
                                            
                                        }
                                        SmIds = m_dicShowSmID[row];
                                        // The result layer is found in the map by the row's layer
                                        // caption. A row without a matching layer gets no
                                        // highlight, but its form is still recorded for linking.
                                        selectedLayer = formMap.MapControl.Map.Layers[row.Cells[m_ColumnSearchedLayers.Index].Value.ToString()];
                                        if (selectedLayer != null)
                                        {
                                            HightLightResultsOnMapWnd(selectedLayer, SmIds);
                                        }
                                        if (m_dicForms.ContainsKey(row.Index))
                                        {
                                            m_dicForms[row.Index].Add(formMap);
                                        }
                                        else
                                        {
                                            m_dicForms.Add(row.Index, new List<IForm>());
                                            m_dicForms[row.Index].Add(formMap);
                                        }
                                    }
                                }
                            }
                            // Refreshes the map's tracking layer and keeps the form in
                            // m_showForms.
                            formMap.MapControl.Map.RefreshTrackingLayer();
                            m_showForms.Add(formMap as System.Windows.Forms.Form);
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
        /// 使用场景窗体显示检索到的结果。
        /// 如果 场景窗体 不存在，则会新建一个场景窗体来显示，同时赋予标题。
        /// </summary>
        private void ShowResultInScene()
        {
            try
            {
                // Runs only when at least one row with results asked for scene highlighting.
                if (m_dicShowSmID != null && m_dicShowSmID.Count > 0)
                {
                    bool isSceneHightLightIsChecked = false;
                    DataGridViewRow[] needShowRows = new DataGridViewRow[m_dicShowSmID.Count];
                    m_dicShowSmID.Keys.CopyTo(needShowRows, 0);
                    foreach (DataGridViewRow row in needShowRows)
                    {
                        SpatialQueryResultInfo resultInfo = row.Cells[0].Tag as SpatialQueryResultInfo;
                        if (resultInfo.IsSceneHighLight)
                        {
                            isSceneHightLightIsChecked = true;
                            break;
                        }
                    }                   
                    if (isSceneHightLightIsChecked)
                    {
                        // Unlike the map step, the scene is taken from the application's active
                        // form, then the first scene in the form manager, then a new scene window.
                        IFormScene formScene = Application.ActiveForm as IFormScene;
                        if (formScene == null)
                        {
                            for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                            {
                                if (Application.ActiveApplication.MainForm.FormManager[i] is IFormScene)
                                {
                                    formScene = Application.ActiveApplication.MainForm.FormManager[i] as IFormScene;
                                    break;
                                }
                            }
                        }
                        bool isCreateNewWindow = false;
                        if (formScene != null)
                        {
                            // In an existing scene, every layer's selection is cleared first, so
                            // only this query's results end up selected.
                            foreach (Layer3D layer3D in formScene.SceneControl.Scene.Layers)
                            {
                                if (layer3D.Selection != null)
                                {
                                    layer3D.Selection.Clear();
                                }
                            }
                        }
                        else
                        {
                            formScene = Application.ActiveApplication.CreateSceneWindow() as IFormScene;
                            isCreateNewWindow = true;
                        }
                        if (formScene != null)
                        {
                            string windowName = string.Empty;
                            foreach (DataGridViewRow row in needShowRows)
                            {
                                SpatialQueryResultInfo resultInfo = row.Cells[0].Tag as SpatialQueryResultInfo;
                                if (resultInfo.IsSceneHighLight)
                                {
                                    Dataset dataset = row.Tag as Dataset;
                                    List<int> smIDs = new List<int>();
                                    if (dataset != null && m_dicShowSmID.ContainsKey(row))
                                    {
                                        if (string.IsNullOrEmpty(windowName)) 
                                        {
                                            if (isCreateNewWindow)
                                        {
                                            // A new scene window is titled after the first
                                            // highlighted dataset as "name@alias", made unique
                                            // among scene names.
                                            windowName = CommonToolkit.SceneWrap.GetAvailableSceneName(string.Format("{0}@{1}", dataset.Name, dataset.Datasource.Alias), true);
                                            (formScene as System.Windows.Forms.Form).Text = windowName;
                                        }
                                        }
                                        smIDs = m_dicShowSmID[row];
                                        // The dataset is added as a scene layer when none shows it
                                        // yet, then its result IDs are selected.
                                        AddLayer3DToCurrentScene(formScene, dataset, smIDs);
                                        if (m_dicForms.ContainsKey(row.Index))
                                        {
                                            m_dicForms[row.Index].Add(formScene);
                                        }
                                        else
                                        {
                                            m_dicForms.Add(row.Index, new List<IForm>());
                                            m_dicForms[row.Index].Add(formScene);
                                        }
                                    }
                                }
                            }
                            m_showForms.Add(formScene as System.Windows.Forms.Form);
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
        /// 当地图窗体数量大于等于2，并且查询结果属性窗体被创建后则进行联动。
        /// </summary>
        private void RelatingBrowse()
        {
            try
            {
                // Collects each distinct form recorded in m_dicForms and notes which kinds occur:
                // tabular (either tabular interface), map and scene.
                List<IForm> FormList = new List<IForm>();
                if (m_dicForms != null && m_dicForms.Count > 0)
                {
                    int formCount = 0;
                    bool isHasTabularForm = false;
                    bool isHasMapForm = false;
                    bool isHasSceneForm = false;
                    foreach (KeyValuePair<int, List<IForm>> item in m_dicForms)
                    {
                        List<IForm> tempFormList = item.Value;
                        if (tempFormList.Count >= 1)
                        {
                            for (int i = 0; i < tempFormList.Count; i++)
                            {
                                if (!FormList.Contains(tempFormList[i]))
                                {
                                    FormList.Add(tempFormList[i]);
                                    if (tempFormList[i] is IFormTabular || tempFormList[i] is IFormSuperTabular)//两种属性窗口的检测。            
                                    {
                                        isHasTabularForm = true;
                                    }
                                    else if (tempFormList[i] is IFormMap)
                                    {
                                        isHasMapForm = true;
                                    }
                                    else if (tempFormList[i] is IFormScene)
                                    {
                                        isHasSceneForm = true;
                                    }
                                }
                            }
                        }
                    }
                    // Linking needs at least two different kinds. A tabular window plus a map
                    // gives formCount 2, so they are bound; two maps and nothing else give 0, so
                    // nothing is bound.
                    if (isHasTabularForm && isHasMapForm && isHasSceneForm)
                    {
                        formCount = 3;
                    }
                    else if ((isHasTabularForm && isHasMapForm) || (isHasMapForm && isHasSceneForm) || (isHasTabularForm && isHasSceneForm))
                    {
                        formCount = 2;
                    }
                    if (formCount >= 2)
                    {                        
                        // All collected forms are bound together.
                        _Toolkit.BindForms(FormList.ToArray(), true, true, true);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 向地图中添加图层并高亮显示检索到的结果。
        /// </summary>
        /// <param name="formMap">地图窗体。</param>
        /// <param name="searchedDataset">数据集。</param>
        /// <param name="smIDs">数据集集合中被检索到的要素的SmId值。</param>
        private void AddLayerToCurrentMap(IFormMap formMap, Dataset searchedDataset, List<int> smIDs)
        {
            try
            {
                if (formMap != null)
                {
                    SuperMap.Mapping.Layer tempLayer = null;
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        if (layer.Theme == null && searchedDataset == layer.Dataset)
                        {
                            tempLayer = layer;
                            break;
                        }
                    }
                    if (tempLayer == null)
                    {
                        tempLayer = CommonToolkit.MapWrap.AddDatasetToMap(formMap.MapControl.Map, searchedDataset, true);
                    }
                    if (tempLayer != null)
                    {
                        HightLightResultsOnMapWnd(tempLayer, smIDs);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将地图中的图层设置为检索到的结果。
        /// </summary>
        /// <param name="layer">被检索到要素存在的图层，将其要素设置为检索到的要素。</param>
        /// <param name="smIDs">被检索到要素 SmID的集合。</param>
        private void HightLightResultsOnMapWnd(SuperMap.Mapping.Layer layer, List<int> smIDs)
        {
            try
            {
                // Replaces the layer's selection with the result IDs and turns off the default
                // selection style. The selection style is then set to fill symbol 0, fill RGB
                // (179, 179, 255) and line RGB (0, 0, 255).
                if (layer != null)
                {
                    layer.Selection.Clear();
                    layer.Selection.IsDefaultStyleEnabled = false;
               
                    layer.Selection.AddRange(smIDs.ToArray());
                    GeoStyle geoStyle = layer.Selection.Style;
                    geoStyle.FillSymbolID = 0;
                    geoStyle.FillForeColor = System.Drawing.Color.FromArgb(255, 179, 179, 255);
                    geoStyle.LineColor = System.Drawing.Color.FromArgb(255, 0, 0, 255);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 向场景窗体中添加三维图层。
        /// </summary>
        /// <param name="formScene">需要添加三维图层的场景窗体。</param>
        /// <param name="searchedDataset">数据集。</param>
        /// <param name="smIDs">数据集集合中被检索到的要素的SmId值。</param>
        private void AddLayer3DToCurrentScene(IFormScene formScene, Dataset searchedDataset, List<int> smIDs)
        {
            try
            {
                if (formScene != null)
                {
                    SuperMap.Realspace.Layer3D tempLayer = null;
                    // Reuses a dataset layer that already shows the searched dataset. Otherwise a
                    // new layer is added, styled by NewLayerStyle.
                    foreach (Layer3D layer3D in formScene.SceneControl.Scene.Layers)
                    {
                        if (layer3D.Type == Layer3DType.Dataset && (layer3D as Layer3DDataset).Dataset == searchedDataset)
                        {
                            tempLayer = layer3D;
                            break;
                        }
                    }
                    if (tempLayer == null)
                    {
                       SuperMap.Realspace.Layer3DSettingVector layer3dSetting = new Layer3DSettingVector();
                       layer3dSetting.Style = NewLayerStyle(searchedDataset.Type == DatasetType.Region ? true : false);                       
                       tempLayer = formScene.SceneControl.Scene.Layers.Add(searchedDataset, layer3dSetting, false);
                    }
                    if (tempLayer != null)
                    {
                        HightLightResultsOnSceneWnd(tempLayer, smIDs);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将场景中的图层设置为检索到的结果。
        /// </summary>
        /// <param name="layer3D">被检索到要素存在的三维图层，将其要素设置为检索到的要素。</param>
        /// <param name="smIDs">被检索到要素 SmID的集合。</param>
        private void HightLightResultsOnSceneWnd(Layer3D layer3D, List<int> smIDs)
        {
            try
            {
                if (layer3D != null)
                {
                    // Replaces the layer's selection with the result IDs; UpdateData applies the
                    // new selection.
                    layer3D.Selection.Clear();
                    layer3D.Selection.AddRange(smIDs.ToArray());                    
                    layer3D.Selection.UpdateData();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置新建对象的样式。
        /// </summary>
        /// <param name="isRegion">数据集是否是区数据集。</param>
        /// <returns>设置好的样式。</returns>
        private GeoStyle3D NewLayerStyle(bool isRegion)
        {
            // Style for result layers added to a scene: line and fill mode, fill ARGB (230, 190,
            // 255, 232), markers MediumSeaGreen at size 6. Regions get a width-1 outline in RGB
            // (233, 233, 233); other types get a YellowGreen line of width 3.
            GeoStyle3D geoStyle3D = new GeoStyle3D();
            try
            {
                geoStyle3D.FillMode = FillMode3D.LineAndFill;
                geoStyle3D.FillForeColor = System.Drawing.Color.FromArgb(230, 190, 255, 232);
                if (isRegion)
                {
                    geoStyle3D.LineColor = System.Drawing.Color.FromArgb(233, 233, 233);
                    geoStyle3D.LineWidth = 1;
                }
                else
                {
                    geoStyle3D.LineColor = System.Drawing.Color.YellowGreen;
                    geoStyle3D.LineWidth = 3;
                }
                geoStyle3D.MarkerColor = System.Drawing.Color.MediumSeaGreen;
                geoStyle3D.MarkerSize = 6;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            return geoStyle3D;
        }

        #endregion

        /// <summary>
        /// Raised by IsCanQuery each time it runs, with this control as sender and null arguments,
        /// provided a handler is attached.
        /// </summary>
        public event EventHandler EnableButtonOK;

    }
}
