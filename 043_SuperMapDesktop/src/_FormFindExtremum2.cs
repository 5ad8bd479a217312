/*
 * Finds the highest and lowest cells of a grid dataset inside each region and saves them as a new
 * 3D point dataset. Load fills the grid, region and result pickers from preset datasets or the
 * active datasources and datasets, and every input change ends in CheckOkButtonEnable. OK hands
 * DoFind to a progress form. DoFind calls CalculationTerrain.FindExtremum for each region, taken
 * either from the caller's selected regions or from every record of the region dataset, and keys
 * each result by region ID. SaveExtremumReslut then writes the points into the dataset made by
 * CreateResultDataset and can show them on a map. The form owns the selected regions it is given
 * and disposes them after a successful run or on Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.UI.Controls;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Modal dialog. Callers may set SelectedRegions, GridDataset and RegionDataset before it
    /// loads, and read the chosen counts and mode back through its properties.
    /// </summary>
    internal class _FormFindExtremum2 : SuperMap.Desktop.UI.UIForm
    {
        #region --参数
        private IContainer components;
        private UILabel m_labelMaxPointCount;
        private UILabel m_labelMinPointCount;
        private TextBoxNumeric m_textBoxMaxPointCount;
        private TextBoxNumeric m_textBoxMinPointCount;
        private UIButton m_buttonOk;
        private UIButton m_buttonCancel;
        private UIGroupBox m_groupBoxParamSetting;
        private UIGroupBox m_groupBoxResultData;
        private TextBoxDatasetName m_textBoxResultDatasetName;
        private UILabel m_labelResultDataset;
        private ComboBoxDatasource m_comboBoxResultDatasource;
        private UILabel m_labelResultDatasoure;
        private UIGroupBox m_groupBoxRegion;
        private UICheckBox m_checkBoxSelectedOnly;
        private UILabel m_labelRegionDataset;
        private ComboBoxDatasource m_comboBoxRegionDatasource;
        private UILabel m_labelRegionDatasource;
        private UIGroupBox m_groupBoxGrid;
        private UILabel m_labelGridDataset;
        private ComboBoxDatasource m_comboBoxGridDatasource;
        private UILabel m_labelGridDatasource;

        /// <summary>
        /// Set by the caller through SelectedRegions. From then on the form owns these geometries
        /// and disposes them after a successful OK or on Cancel.
        /// </summary>
        private SuperMap.Data.GeoRegion[] m_selectedRegions;//需要查询的选中区域，可以为空
        /// <summary>
        /// A preset value only picks the starting datasource and dataset on Load. OK and DoFind
        /// overwrite it with whatever grid is selected in the combo box.
        /// </summary>
        private SuperMap.Data.DatasetGrid m_gridDataset;//指定的查询数据集，可以为空
        /// <summary>
        /// Like the grid field: a preset only steers the first selection, and OK and DoFind replace
        /// it with the combo box selection.
        /// </summary>
        private SuperMap.Data.DatasetVector m_regionDataset; //指定的区域数据集，可以为空
        private ComboBoxDataset m_comboBoxRegionDataset;
        private ComboBoxDataset m_comboBoxGridDataset;
        private UICheckBox m_checkBoxShowInMap;

        /// <summary>
        /// Created on every OK click before the work starts. CalculationTerrain_Stepped reads it,
        /// and while it is null that handler asks the calculation to cancel.
        /// </summary>
        private FormProgressAsyn<Dictionary<int, ExtremumInfo>> m_progressForm;
        #endregion

        #region --释放
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region --初始化窗体
        /// <summary>
        /// Designer layout. The English texts set here are replaced by InitializeResources, and all
        /// control event handlers are wired here except Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelMaxPointCount = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMinPointCount = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMaxPointCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxMinPointCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_buttonOk = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxParamSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_checkBoxShowInMap = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultDatasoure = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxRegion = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxRegionDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_checkBoxSelectedOnly = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelRegionDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxRegionDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelRegionDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxGrid = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxGridDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelGridDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxGridDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelGridDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxParamSetting.SuspendLayout();
            this.m_groupBoxResultData.SuspendLayout();
            this.m_groupBoxRegion.SuspendLayout();
            this.m_groupBoxGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelMaxPointCount
            // 
            this.m_labelMaxPointCount.AutoSize = true;
            this.m_labelMaxPointCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxPointCount.Location = new System.Drawing.Point(6, 23);
            this.m_labelMaxPointCount.Name = "m_labelMaxPointCount";
            this.m_labelMaxPointCount.Size = new System.Drawing.Size(107, 12);
            this.m_labelMaxPointCount.TabIndex = 0;
            this.m_labelMaxPointCount.Text = "FindExtremum_Max:";
            // 
            // m_labelMinPointCount
            // 
            this.m_labelMinPointCount.AutoSize = true;
            this.m_labelMinPointCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMinPointCount.Location = new System.Drawing.Point(6, 50);
            this.m_labelMinPointCount.Name = "m_labelMinPointCount";
            this.m_labelMinPointCount.Size = new System.Drawing.Size(107, 12);
            this.m_labelMinPointCount.TabIndex = 2;
            this.m_labelMinPointCount.Text = "FindExtremum_Min:";
            // 
            // m_textBoxMaxPointCount
            // 
            this.m_textBoxMaxPointCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMaxPointCount.DecimalDigits = 22;
            this.m_textBoxMaxPointCount.Location = new System.Drawing.Point(110, 20);
            this.m_textBoxMaxPointCount.Name = "m_textBoxMaxPointCount";
            this.m_textBoxMaxPointCount.Size = new System.Drawing.Size(143, 21);
            this.m_textBoxMaxPointCount.TabIndex = 1;
            this.m_textBoxMaxPointCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMaxPointCount.Value = 0D;
            this.m_textBoxMaxPointCount.TextChanged += new System.EventHandler(this.m_textBoxMaxPointCount_TextChanged);
            // 
            // m_textBoxMinPointCount
            // 
            this.m_textBoxMinPointCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMinPointCount.DecimalDigits = 22;
            this.m_textBoxMinPointCount.Location = new System.Drawing.Point(110, 47);
            this.m_textBoxMinPointCount.Name = "m_textBoxMinPointCount";
            this.m_textBoxMinPointCount.Size = new System.Drawing.Size(143, 21);
            this.m_textBoxMinPointCount.TabIndex = 3;
            this.m_textBoxMinPointCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMinPointCount.Value = 0D;
            this.m_textBoxMinPointCount.TextChanged += new System.EventHandler(this.m_textBoxMinPointCount_TextChanged);
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOk.Location = new System.Drawing.Point(377, 198);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 4;
            this.m_buttonOk.Text = "OK";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(458, 198);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_groupBoxParamSetting
            // 
            this.m_groupBoxParamSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxMinPointCount);
            this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxMaxPointCount);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelMaxPointCount);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelMinPointCount);
            this.m_groupBoxParamSetting.Location = new System.Drawing.Point(277, 12);
            this.m_groupBoxParamSetting.Name = "m_groupBoxParamSetting";
            this.m_groupBoxParamSetting.Size = new System.Drawing.Size(259, 76);
            this.m_groupBoxParamSetting.TabIndex = 2;
            this.m_groupBoxParamSetting.TabStop = false;
            this.m_groupBoxParamSetting.Text = "Parm Setting";
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultDatasetName);
            this.m_groupBoxResultData.Controls.Add(this.m_checkBoxShowInMap);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasoure);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(277, 94);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(259, 97);
            this.m_groupBoxResultData.TabIndex = 3;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            // 
            // m_textBoxResultDatasetName
            // 
            this.m_textBoxResultDatasetName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultDatasetName.ComboboxDatasource = null;
            this.m_textBoxResultDatasetName.Datasoruce = null;
            this.m_textBoxResultDatasetName.Location = new System.Drawing.Point(110, 48);
            this.m_textBoxResultDatasetName.Name = "m_textBoxResultDatasetName";
            this.m_textBoxResultDatasetName.Size = new System.Drawing.Size(143, 21);
            this.m_textBoxResultDatasetName.TabIndex = 3;
            this.m_textBoxResultDatasetName.TextChanged += new System.EventHandler(this.m_textBoxResultDatasetName_TextChanged);
            // 
            // m_checkBoxShowInMap
            // 
            this.m_checkBoxShowInMap.AutoSize = true;
            this.m_checkBoxShowInMap.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowInMap.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxShowInMap.InformationText = "";
            this.m_checkBoxShowInMap.Location = new System.Drawing.Point(6, 75);
            this.m_checkBoxShowInMap.Name = "m_checkBoxShowInMap";
            this.m_checkBoxShowInMap.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxShowInMap.TabIndex = 4;
            this.m_checkBoxShowInMap.Text = "Show In Map";
            this.m_checkBoxShowInMap.UseVisualStyleBackColor = true;
            this.m_checkBoxShowInMap.CheckedChanged += new System.EventHandler(this.m_checkBoxSelectedOnly_CheckedChanged);
            // 
            // m_labelResultDataset
            // 
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDataset.Location = new System.Drawing.Point(6, 51);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelResultDataset.TabIndex = 2;
            this.m_labelResultDataset.Text = "Dataset:";
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxResultDatasource.AutoDropDownHeight = false;
            this.m_comboBoxResultDatasource.AutoDropDownWidth = false;
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(110, 20);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(143, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_labelResultDatasoure
            // 
            this.m_labelResultDatasoure.AutoSize = true;
            this.m_labelResultDatasoure.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasoure.Location = new System.Drawing.Point(6, 23);
            this.m_labelResultDatasoure.Name = "m_labelResultDatasoure";
            this.m_labelResultDatasoure.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasoure.TabIndex = 0;
            this.m_labelResultDatasoure.Text = "Datasource:";
            // 
            // m_groupBoxRegion
            // 
            this.m_groupBoxRegion.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxRegion.Controls.Add(this.m_comboBoxRegionDataset);
            this.m_groupBoxRegion.Controls.Add(this.m_checkBoxSelectedOnly);
            this.m_groupBoxRegion.Controls.Add(this.m_labelRegionDataset);
            this.m_groupBoxRegion.Controls.Add(this.m_comboBoxRegionDatasource);
            this.m_groupBoxRegion.Controls.Add(this.m_labelRegionDatasource);
            this.m_groupBoxRegion.Location = new System.Drawing.Point(12, 94);
            this.m_groupBoxRegion.Name = "m_groupBoxRegion";
            this.m_groupBoxRegion.Size = new System.Drawing.Size(259, 97);
            this.m_groupBoxRegion.TabIndex = 1;
            this.m_groupBoxRegion.TabStop = false;
            this.m_groupBoxRegion.Text = "RegiontData";
            // 
            // m_comboBoxRegionDataset
            // 
            this.m_comboBoxRegionDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxRegionDataset.AutoDropDownHeight = false;
            this.m_comboBoxRegionDataset.AutoDropDownWidth = false;
            this.m_comboBoxRegionDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxRegionDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxRegionDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRegionDataset.FormattingEnabled = true;
            this.m_comboBoxRegionDataset.IsFirstItemEmpty = false;
            this.m_comboBoxRegionDataset.Location = new System.Drawing.Point(110, 48);
            this.m_comboBoxRegionDataset.Name = "m_comboBoxRegionDataset";
            this.m_comboBoxRegionDataset.Size = new System.Drawing.Size(143, 22);
            this.m_comboBoxRegionDataset.TabIndex = 3;
            this.m_comboBoxRegionDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxRegionDataset_SelectedIndexChanged);
            // 
            // m_checkBoxSelectedOnly
            // 
            this.m_checkBoxSelectedOnly.AutoSize = true;
            this.m_checkBoxSelectedOnly.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSelectedOnly.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxSelectedOnly.InformationText = "";
            this.m_checkBoxSelectedOnly.Location = new System.Drawing.Point(6, 75);
            this.m_checkBoxSelectedOnly.Name = "m_checkBoxSelectedOnly";
            this.m_checkBoxSelectedOnly.Size = new System.Drawing.Size(132, 16);
            this.m_checkBoxSelectedOnly.TabIndex = 4;
            this.m_checkBoxSelectedOnly.Text = "SelectedRegionOnly";
            this.m_checkBoxSelectedOnly.UseVisualStyleBackColor = true;
            this.m_checkBoxSelectedOnly.CheckedChanged += new System.EventHandler(this.m_checkBoxSelectedOnly_CheckedChanged);
            // 
            // m_labelRegionDataset
            // 
            this.m_labelRegionDataset.AutoSize = true;
            this.m_labelRegionDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRegionDataset.Location = new System.Drawing.Point(6, 50);
            this.m_labelRegionDataset.Name = "m_labelRegionDataset";
            this.m_labelRegionDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelRegionDataset.TabIndex = 2;
            this.m_labelRegionDataset.Text = "Dataset:";
            // 
            // m_comboBoxRegionDatasource
            // 
            this.m_comboBoxRegionDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxRegionDatasource.AutoDropDownHeight = false;
            this.m_comboBoxRegionDatasource.AutoDropDownWidth = false;
            this.m_comboBoxRegionDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxRegionDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxRegionDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRegionDatasource.FormattingEnabled = true;
            this.m_comboBoxRegionDatasource.Location = new System.Drawing.Point(110, 20);
            this.m_comboBoxRegionDatasource.Name = "m_comboBoxRegionDatasource";
            this.m_comboBoxRegionDatasource.Size = new System.Drawing.Size(143, 22);
            this.m_comboBoxRegionDatasource.TabIndex = 1;
            this.m_comboBoxRegionDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxRegionDatasource_SelectedIndexChanged);
            // 
            // m_labelRegionDatasource
            // 
            this.m_labelRegionDatasource.AutoSize = true;
            this.m_labelRegionDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRegionDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelRegionDatasource.Name = "m_labelRegionDatasource";
            this.m_labelRegionDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelRegionDatasource.TabIndex = 0;
            this.m_labelRegionDatasource.Text = "Datasource:";
            // 
            // m_groupBoxGrid
            // 
            this.m_groupBoxGrid.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxGrid.Controls.Add(this.m_comboBoxGridDataset);
            this.m_groupBoxGrid.Controls.Add(this.m_labelGridDataset);
            this.m_groupBoxGrid.Controls.Add(this.m_comboBoxGridDatasource);
            this.m_groupBoxGrid.Controls.Add(this.m_labelGridDatasource);
            this.m_groupBoxGrid.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxGrid.Name = "m_groupBoxGrid";
            this.m_groupBoxGrid.Size = new System.Drawing.Size(259, 76);
            this.m_groupBoxGrid.TabIndex = 0;
            this.m_groupBoxGrid.TabStop = false;
            this.m_groupBoxGrid.Text = "GridData";
            // 
            // m_comboBoxGridDataset
            // 
            this.m_comboBoxGridDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxGridDataset.AutoDropDownHeight = false;
            this.m_comboBoxGridDataset.AutoDropDownWidth = false;
            this.m_comboBoxGridDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxGridDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxGridDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxGridDataset.FormattingEnabled = true;
            this.m_comboBoxGridDataset.IsFirstItemEmpty = false;
            this.m_comboBoxGridDataset.Location = new System.Drawing.Point(110, 48);
            this.m_comboBoxGridDataset.Name = "m_comboBoxGridDataset";
            this.m_comboBoxGridDataset.Size = new System.Drawing.Size(143, 22);
            this.m_comboBoxGridDataset.TabIndex = 3;
            this.m_comboBoxGridDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxGridDataset_SelectedIndexChanged);
            // 
            // m_labelGridDataset
            // 
            this.m_labelGridDataset.AutoSize = true;
            this.m_labelGridDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGridDataset.Location = new System.Drawing.Point(6, 51);
            this.m_labelGridDataset.Name = "m_labelGridDataset";
            this.m_labelGridDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelGridDataset.TabIndex = 2;
            this.m_labelGridDataset.Text = "Dataset:";
            // 
            // m_comboBoxGridDatasource
            // 
            this.m_comboBoxGridDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxGridDatasource.AutoDropDownHeight = false;
            this.m_comboBoxGridDatasource.AutoDropDownWidth = false;
            this.m_comboBoxGridDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxGridDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxGridDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxGridDatasource.FormattingEnabled = true;
            this.m_comboBoxGridDatasource.Location = new System.Drawing.Point(110, 20);
            this.m_comboBoxGridDatasource.Name = "m_comboBoxGridDatasource";
            this.m_comboBoxGridDatasource.Size = new System.Drawing.Size(143, 22);
            this.m_comboBoxGridDatasource.TabIndex = 1;
            this.m_comboBoxGridDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxGridDatasource_SelectedIndexChanged);
            // 
            // m_labelGridDatasource
            // 
            this.m_labelGridDatasource.AutoSize = true;
            this.m_labelGridDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGridDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelGridDatasource.Name = "m_labelGridDatasource";
            this.m_labelGridDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelGridDatasource.TabIndex = 0;
            this.m_labelGridDatasource.Text = "Datasource:";
            // 
            // _FormFindExtremum2
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(545, 233);
            this.Controls.Add(this.m_groupBoxGrid);
            this.Controls.Add(this.m_groupBoxRegion);
            this.Controls.Add(this.m_groupBoxResultData);
            this.Controls.Add(this.m_groupBoxParamSetting);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormFindExtremum2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FindExtremum";
            this.m_groupBoxParamSetting.ResumeLayout(false);
            this.m_groupBoxParamSetting.PerformLayout();
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.m_groupBoxRegion.ResumeLayout(false);
            this.m_groupBoxRegion.PerformLayout();
            this.m_groupBoxGrid.ResumeLayout(false);
            this.m_groupBoxGrid.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region --属性
        /// <summary>
        /// Truncates the numeric box value to int. Load sets the box to integer type with a minimum
        /// of 0, so the value is normally non-negative. It is both part of the point count
        /// requested and the cap on min points written for each region.
        /// </summary>
        public int MinValueCount
        {
            get
            {
                return (int)this.m_textBoxMinPointCount.Value;
            }
        }

        /// <summary>
        /// The cap on max points written or drawn for each region. It also feeds Math.Max when the
        /// point count to request from FindExtremum is chosen.
        /// </summary>
        public int MaxValueCount
        {
            get
            {
                return (int)this.m_textBoxMaxPointCount.Value;
            }
        }

        /// <summary>
        /// A non-empty array set before Load checks SelectedRegionOnly; a null or empty array
        /// disables it. The form disposes these geometries itself, so callers must not reuse them
        /// after a successful run or Cancel.
        /// </summary>
        public SuperMap.Data.GeoRegion[] SelectedRegions
        {
            get
            {
                return this.m_selectedRegions;
            }
            set
            {
                this.m_selectedRegions = value;
            }
        }

        /// <summary>
        /// Before Load this picks the starting grid; after OK it holds the grid that was searched,
        /// and OK adds it to a new map.
        /// </summary>
        public SuperMap.Data.DatasetGrid GridDataset
        {
            get
            {
                return this.m_gridDataset;
            }
            set
            {
                this.m_gridDataset = value;
            }
        }

        /// <summary>
        /// Before Load this picks the starting region dataset; after OK it holds the combo box
        /// selection.
        /// </summary>
        public SuperMap.Data.DatasetVector RegionDataset
        {
            get
            {
                return this.m_regionDataset;
            }
            set
            {
                this.m_regionDataset = value;
            }
        }

        /// <summary>
        /// When true, DoFind searches only the caller's selected regions, not every record of the
        /// region dataset.
        /// </summary>
        public bool SelectedRegionOnly
        {
            get
            {
                return this.m_checkBoxSelectedOnly.Checked;
            }
        }
        #endregion

        #region --构造函数
        /// <summary>
        /// 构建_FormFindExtremum2 实例
        /// </summary>
        public _FormFindExtremum2()
        {
            // InitializeResources must run after this, because it sets Text on controls that are
            // only created here.
            InitializeComponent();
            this.InitializeResources();

            this.m_selectedRegions = null;
            this.m_gridDataset = null;
            this.m_regionDataset = null;

            // The defaults are applied in Load, not in the constructor, so presets set between
            // construction and showing are taken into account.
            this.Load += new EventHandler(_FormFindExtremum_Load);
        }
        #endregion

        #region --窗体事件
        private void _FormFindExtremum_Load(object sender, EventArgs e)
        {
            try
            {
                // 最大极值点个数设置
                this.m_textBoxMaxPointCount.ValueType = TextBoxNumeric.NumericType.Int;
                // Both counts start at 256 and cannot go below 0; the minimum box is set the same
                // way below.
                this.m_textBoxMaxPointCount.MinValue = 0;
                this.m_textBoxMaxPointCount.Value = 256;
                // 最小极值点个数设置
                this.m_textBoxMinPointCount.ValueType = TextBoxNumeric.NumericType.Int;
                this.m_textBoxMinPointCount.MinValue = 0;
                this.m_textBoxMinPointCount.Value = 256;

                // 初始化格网数据集
                SuperMap.Data.Datasource gridSource = null;
                // Datasource choice order: the preset dataset's own datasource, else the first
                // active datasource, else null, which falls back to index 0 below.
                if (this.m_gridDataset != (SuperMap.Data.DatasetGrid)null)
                {
                    gridSource = this.m_gridDataset.Datasource;
                }
                else if (Application.ActiveDatasources.Length > 0)
                {
                    gridSource = Application.ActiveDatasources[0];
                }

                // 初始化区域数据集
                SuperMap.Data.Datasource regionSource = null;
                if (this.m_regionDataset != null)
                {
                    regionSource = this.m_regionDataset.Datasource;
                }
                else if (Application.ActiveDatasources.Length > 0)
                {
                    regionSource = Application.ActiveDatasources[0];
                }

                //找出连个数据集
                foreach (var dataset in Application.ActiveDatasets)
                {
                    if (this.m_gridDataset != null && this.m_regionDataset != null)
                        break;

                    if (this.m_gridDataset == null && dataset.Type == DatasetType.Grid)
                        this.m_gridDataset = dataset as DatasetGrid;

                    if (this.m_regionDataset == null && dataset.Type == DatasetType.Region)
                        this.m_regionDataset = dataset as DatasetVector;
                }

                // 格网数据集
                this.m_comboBoxGridDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
                // Input grids and regions may come from read-only datasources. The result picker
                // below excludes read-only ones because it is written to.
                this.m_comboBoxGridDatasource.IncludeReadOnly = true;
                if (gridSource != null)
                {
                    this.m_comboBoxGridDatasource.SelectedDatasource = gridSource;
                }
                else
                {
                    this.m_comboBoxGridDatasource.SelectedIndex = 0;
                }
                // Called directly with null arguments so that the dataset combo is filled from the
                // chosen datasource before a dataset is picked. The handler ignores sender and e.
                m_comboBoxGridDatasource_SelectedIndexChanged(null, null);
                // Only selects when the list has items, so a datasource with no grid leaves the
                // combo empty, and CheckOkButtonEnable then keeps OK disabled.
                if (this.m_comboBoxGridDataset.Items.Count > 0)
                {
                    if (this.m_gridDataset != null)
                    {
                        this.m_comboBoxGridDataset.SelectedDataset = this.m_gridDataset as SuperMap.Data.Dataset;
                    }
                    else
                    {
                        this.m_comboBoxGridDataset.SelectedIndex = 0;
                    }
                }

                // 区域数据集
                this.m_comboBoxRegionDataset.DatasetTypes = new DatasetType[] { DatasetType.Region };
                this.m_comboBoxRegionDatasource.IncludeReadOnly = true;
                if (regionSource != null)
                {
                    this.m_comboBoxRegionDatasource.SelectedDatasource = regionSource;
                }
                else
                {
                    this.m_comboBoxRegionDatasource.SelectedIndex = 0;
                }
                // Same pattern as for the grid: fill the region dataset list first, then select
                // the preset or the first item.
                m_comboBoxRegionDatasource_SelectedIndexChanged(null, null);
                if (this.m_comboBoxRegionDataset.Items.Count > 0)
                {
                    if (this.m_regionDataset != null)
                    {
                        this.m_comboBoxRegionDataset.SelectedDataset = this.m_regionDataset as SuperMap.Data.Dataset;
                    }
                    else
                    {
                        this.m_comboBoxRegionDataset.SelectedIndex = 0;
                    }
                }

                // 初始化结果数据集
                SuperMap.Data.Datasource resultSource = null;
                // The preferred result target is the first active datasource that is writable and
                // not OracleSpatial, the same rule the item filter below applies.
                foreach (Datasource datasource in Application.ActiveDatasources)
                {
                    if (datasource.IsReadOnly == false && datasource.EngineType != SuperMap.Data.EngineType.OracleSpatial)
                    {
                        resultSource = datasource;
                        break;
                    }
                }
                
                // 结果数据集
                this.m_comboBoxResultDatasource.IncludeReadOnly = false;
                if (this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    // Walks backwards so that removing an item does not shift the indexes still to
                    // visit. For example, with items [A, Oracle B, C], i=2 keeps C, i=1 removes B,
                    // and i=0 keeps A.
                    for (int i = this.m_comboBoxResultDatasource.Items.Count - 1; i >= 0; i--)
                    {
                        // Assumes each item's Data holds a Datasource; a different type would make
                        // the EngineType access throw and end Load in the catch.
                        Datasource datasource = (this.m_comboBoxResultDatasource.Items[i] as ComboBoxItem).Data as Datasource;
                        if (datasource.EngineType == SuperMap.Data.EngineType.OracleSpatial)
                        {
                            this.m_comboBoxResultDatasource.Items.Remove(this.m_comboBoxResultDatasource.Items[i]);
                        }
                    }
                    if (this.m_comboBoxResultDatasource.Items.Count > 0)
                    {
                        if (resultSource != null)
                        {
                            this.m_comboBoxResultDatasource.SelectedDatasource = resultSource;
                        }
                        else
                        {
                            this.m_comboBoxResultDatasource.SelectedIndex = 0;
                        }
                    }
                }
                // The default name is set before the handler call below, which binds the name box
                // to the selected datasource and then re-checks the OK button.
                this.m_textBoxResultDatasetName.Text = "Extremum";
                m_comboBoxResultDatasource_SelectedIndexChanged(null, null);
                // 区域
                if (this.m_selectedRegions != null && this.m_selectedRegions.Length > 0)
                {
                    this.m_checkBoxSelectedOnly.Checked = true;
                }
                else
                {
                    // With no supplied regions the selected-only mode cannot be chosen, so the
                    // search always runs over the region dataset.
                    this.m_checkBoxSelectedOnly.Enabled = false;
                }
                this.m_checkBoxShowInMap.Checked = true;

                // Runs after every picker has its final value, since the individual handler calls
                // above ran while other controls were still unset.
                CheckOkButtonEnable();
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so the dialog still opens with whatever was set
                // before the failure.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 用资源文件来初始化语言相关的控件属性。
        /// </summary>
        private void InitializeResources()
        {
            // Replaces the designer's placeholder English with texts from the resource tables,
            // taken partly from the spatial analysis table and partly from the general one.
            this.Text = SpatialAnalystResources.String_FindExtremum;
            this.m_labelMaxPointCount.Text = SpatialAnalystResources.String_Label_FindExtremum_Max;
            this.m_labelMinPointCount.Text = SpatialAnalystResources.String_Label_FindExtremum_Min;
            this.m_groupBoxResultData.Text = Resources.String_GroupBox_ResultData;
            this.m_labelResultDatasoure.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelResultDataset.Text = Resources.String_Label_Dataset;
            this.m_groupBoxParamSetting.Text = Resources.String_GroupBox_ParamSetting;
            this.m_groupBoxGrid.Text = SpatialAnalystResources.String_Label_GridData;
            this.m_labelGridDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelGridDataset.Text = Resources.String_Label_Dataset;
            this.m_groupBoxRegion.Text = SpatialAnalystResources.String_Label_RegionData;
            this.m_labelRegionDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelRegionDataset.Text = Resources.String_Label_Dataset;
            this.m_checkBoxSelectedOnly.Text = SpatialAnalystResources.String_Label_SelectedRegionOnly;
            this.m_checkBoxShowInMap.Text = SpatialAnalystResources.String_DisplayInMap;
            this.m_buttonOk.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
        }

        private void m_buttonOk_Click(object sender, EventArgs e)
        {
            bool isSuccess = false;
            Dictionary<int, ExtremumInfo> result = null;
            try
            {
                // 检查数据集是否正确
                m_gridDataset = this.m_comboBoxGridDataset.SelectedDataset as DatasetGrid;
                m_regionDataset = this.m_comboBoxRegionDataset.SelectedDataset as DatasetVector;
                #region -- 正式的极值查找逻辑

                //检查最大值和最小值个数
                if (Math.Max(this.MaxValueCount, this.MinValueCount) == 0)
                {
                    MessageBox.Show(SpatialAnalystResources.String_FindExtremum_ValueCountError, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle());
                    return;
                }

                //开始进度条显示
                this.Cursor = Cursors.WaitCursor;

                // Assigned before DoWork runs, so CalculationTerrain_Stepped sees a non-null
                // progress form and does not cancel straight away.
                m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<Dictionary<int, ExtremumInfo>>(this.Text, true);
                // DoWork runs DoFind and returns its dictionary of region ID to extremum info.
                result = m_progressForm.DoWork(this.DoFind);//执行后台操作
                // A null or empty result leaves DialogResult unset, so the dialog stays open.
                // isSuccess stays false, so the selected regions are kept and the user can try
                // again.
                if (result != null && result.Count > 0)
                {
                    isSuccess = true;
                    // Setting DialogResult closes the modal dialog once this handler returns.
                    base.DialogResult = DialogResult.OK;

                    //对极值查找计算的结果进行后续处理
                    SaveExtremumReslut(result, this.m_gridDataset.PrjCoordSys);
                    if (this.m_checkBoxShowInMap.Checked)
                    {
                        IFormMap formMap = null;
                        if (!this.m_checkBoxSelectedOnly.Checked)
                        {
                            // A new map window holding the grid and region layers opens only when
                            // the search covered the whole region dataset and the caller gave no
                            // regions; otherwise the currently active form is reused.
                            bool isNewMapWind = this.m_selectedRegions == null || this.m_selectedRegions.Length == 0;
                            if (this.m_checkBoxShowInMap.Checked)
                            {
                                if (isNewMapWind)
                                {
                                    // 创建地图窗口
                                    formMap = Application.ActiveApplication.CreateMapWindow() as IFormMap;
                                    (formMap as System.Windows.Forms.Form).Text = CommonToolkit.MapWrap.GetAvailableMapName(string.Format("{0}@{1}", m_textBoxResultDatasetName.Text.Trim(), m_comboBoxResultDatasource.SelectedDatasource.Alias), true);
                                    CommonToolkit.MapWrap.AddDatasetToMap(formMap.MapControl.Map, this.GridDataset as SuperMap.Data.Dataset, true);
                                    SuperMap.Mapping.Layer layer = CommonToolkit.MapWrap.AddDatasetToMap(formMap.MapControl.Map, this.RegionDataset as SuperMap.Data.Dataset, true);
                                    SuperMap.Mapping.LayerSettingVector setting = layer.AdditionalSetting as SuperMap.Mapping.LayerSettingVector;
                                    // Makes the region layer half transparent so that the grid
                                    // stays visible underneath.
                                    setting.Style.FillOpaqueRate = 50;
                                }
                            }
                        }

                        // 把结果数据集添加到地图中
                        formMap = Application.ActiveForm as IFormMap;
                        // Finds the dataset that SaveExtremumReslut just created, by the name in
                        // the text box, inside the selected result datasource.
                        CommonToolkit.MapWrap.AddDatasetToMap(formMap.MapControl.Map, this.m_comboBoxResultDatasource.SelectedDatasource.Datasets[this.m_textBoxResultDatasetName.Text], true);

                        // Marks the points through the select-region action found in the ribbon:
                        // max points in red and min points in blue, each limited by its count for
                        // every region.
                        IBaseItem item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSelectRegionFindExtremum)];
                        foreach (var info in result)
                        {
                            (item.CtrlAction as _CtrlActionSelectRegionFindExtremum).DrawExtremumPoint(info.Value.MaxPoints, MaxValueCount, Color.Red);

                            (item.CtrlAction as _CtrlActionSelectRegionFindExtremum).DrawExtremumPoint(info.Value.MinPoints, MinValueCount, Color.Blue);
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure in the search, the save or the map display is logged under the
                // FindExtremum function ID.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FindExtremum);
            }
            finally
            {
                this.Cursor = Cursors.Default;

                //释放内存
                if (isSuccess && this.m_selectedRegions != null)
                {
                    for (int i = 0; i < this.m_selectedRegions.Length; ++i)
                    {
                        this.m_selectedRegions[i].Dispose();
                    }
                }
            }
        }


        /// <summary>
        /// Always returns a non-null dictionary. If an exception happens, it is logged and the
        /// entries gathered so far are returned.
        /// </summary>
        private Dictionary<int, ExtremumInfo> DoFind()
        {
            Dictionary<int, ExtremumInfo> dicExtremumInfo = new Dictionary<int, ExtremumInfo>();
            try
            {
                // Paired with FunctionSuccess or FunctionFailed at the end, depending on whether
                // any region produced a result.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.FindExtremum);

                // 检查数据集是否正确
                m_gridDataset = this.m_comboBoxGridDataset.SelectedDataset as DatasetGrid;
                m_regionDataset = this.m_comboBoxRegionDataset.SelectedDataset as DatasetVector;

                #region -- 正式的极值查找逻辑
                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_FindExtremum_Begin);

                // A static event: the handler is removed in finally, so repeated runs do not stack
                // up subscriptions.
                CalculationTerrain.Stepped += CalculationTerrain_Stepped;
                ExtremumInfo extremumInfo;
                if (this.m_checkBoxSelectedOnly.Checked)
                {
                    if (this.m_selectedRegions.Length > 0 && this.m_selectedRegions != null)
                    {
                        //循环查找区域极值
                        for (int i = 0; i < this.m_selectedRegions.Length; ++i)
                        {
                            SuperMap.Data.GeoRegion region = this.m_selectedRegions[i];
                            // Asks for the larger of the two counts so one call covers both caps.
                            // For example, max 10 and min 3 request 10; saving later writes at
                            // most 10 max and 3 min points.
                            extremumInfo = CalculationTerrain.FindExtremum(this.m_gridDataset, region, Math.Max(this.MinValueCount, this.MaxValueCount));
                            if (extremumInfo != null)
                            {
                                // Keeps a region only if at least one side still has points after
                                // capping. For example, MaxValueCount 0 and no min points means
                                // the region is skipped.
                                if (Math.Min(extremumInfo.MaxPoints.Count, this.MaxValueCount) > 0 || Math.Min(extremumInfo.MinPoints.Count, this.MinValueCount) > 0)
                                {
                                    // Keyed by region ID, so a repeated ID makes Dictionary.Add
                                    // throw. The outer catch logs it and the run ends with the
                                    // entries gathered so far.
                                    dicExtremumInfo.Add(region.ID, extremumInfo);
                                }
                            }
                            // The passed-in regions are not released here, but after a successful run or on Cancel.
                        }

                        string message = string.Empty;
                        if (this.m_checkBoxShowInMap.Checked)
                        {
                            // In this branch the message counts all selected regions, not only
                            // those that produced results; the dataset branch reports
                            // dicExtremumInfo.Count.
                            message = string.Format(SpatialAnalystResources.String_FindExtremumByRegion_End, this.m_selectedRegions.Length);
                        }
                        else
                        {
                            message = string.Format(SpatialAnalystResources.String_FindExtremumByRegion_End2, this.m_selectedRegions.Length);
                        }
                        Application.ActiveApplication.Output.Output(message);
                        // The detailed max and min lines are printed only when exactly one region
                        // was searched and it gave a result.
                        if (this.m_selectedRegions.Length == 1 && dicExtremumInfo.Count == 1)
                        {
                            ExtremumInfo info = null;
                            foreach (var item in dicExtremumInfo)
                            {
                                info = item.Value;
                                break;
                            }

                            if (info != null)
                            {
                                int minCount = this.MinValueCount;
                                int maxCount = this.MaxValueCount;
                                // Reports the number of points that will actually be written,
                                // which is the smaller of found and requested.
                                if (Math.Min(info.MaxPoints.Count, maxCount) > 0)
                                {
                                    message = string.Format(SpatialAnalystResources.String_FindExtremum_MaxValueInfo, Math.Min(info.MaxPoints.Count, maxCount), info.MaxValue);
                                    Application.ActiveApplication.Output.Output(message);
                                }

                                if (Math.Min(info.MinPoints.Count, minCount) > 0)
                                {
                                    message = string.Format(SpatialAnalystResources.String_FindExtremum_MinValueInfo, Math.Min(info.MinPoints.Count, minCount), info.MinValue);
                                    Application.ActiveApplication.Output.Output(message);
                                }
                            }
                        }
                    }
                }
                else
                {
                    //循环查找区域极值
                    Recordset recordset = this.m_regionDataset.GetRecordset(false, CursorType.Static);
                    SuperMap.Data.GeoRegion region = null;
                    while (!recordset.IsEOF)
                    {
                        region = recordset.GetGeometry() as SuperMap.Data.GeoRegion;

                        extremumInfo = CalculationTerrain.FindExtremum(this.m_gridDataset, region, Math.Max(this.MinValueCount, this.MaxValueCount));
                        if (extremumInfo != null)
                        {
                            if (Math.Min(extremumInfo.MaxPoints.Count, this.MaxValueCount) > 0 || Math.Min(extremumInfo.MinPoints.Count, this.MinValueCount) > 0)
                            {
                                dicExtremumInfo.Add(region.ID, extremumInfo);
                            }
                        }

                        CommonToolkit.ReleaseGeometry(ref region);
                        recordset.MoveNext();
                    }
                    CommonToolkit.ReleaseRecordset(ref recordset);
                    // The end message appears only when at least one region gave a result;
                    // otherwise the failure message below reports it.
                    if (dicExtremumInfo.Count > 0)
                    {
                        string message = string.Empty;
                        if (this.m_checkBoxShowInMap.Checked)
                        {
                            message = string.Format(SpatialAnalystResources.String_FindExtremumByRegion_End, dicExtremumInfo.Count);
                        }
                        else
                        {
                            message = string.Format(SpatialAnalystResources.String_FindExtremumByRegion_End2, dicExtremumInfo.Count);
                        }
                        Application.ActiveApplication.Output.Output(message);
                    }

                }
                if (dicExtremumInfo.Count > 0)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FindExtremum);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_FindExtremum_Failed);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FindExtremum);
                }
                #endregion
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FindExtremum);
            }
            finally
            {
                // Removes the handler even after an exception, so the static event does not keep
                // this form or a later run's handler alive.
                CalculationTerrain.Stepped -= CalculationTerrain_Stepped;
            }
            return dicExtremumInfo;
        }

        /// <summary>
        /// The button's DialogResult is Cancel and it is the form's CancelButton, so clicking it or
        /// pressing Esc runs this and then closes the dialog.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                //释放内存
                if (this.m_selectedRegions != null)
                {
                    for (int i = 0; i < this.m_selectedRegions.Length; ++i)
                    {
                        this.m_selectedRegions[i].Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// Relays progress from FindExtremum to the progress form. Setting e.Cancel when the form
        /// is missing or the user cancelled tells the calculation to stop.
        /// </summary>
        private void CalculationTerrain_Stepped(object sender, SuperMap.Data.SteppedEventArgs e)
        {
            try
            {
                if (this.m_progressForm != null)//非cancel操作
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

        private void m_textBoxMaxPointCount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Re-checks the button on every edit, because CheckOkButtonEnable reads the box's
                // current error state.
                CheckOkButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxMinPointCount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CheckOkButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Binds the name box to the chosen datasource before the check, so its error state
                // is judged against that datasource.
                this.m_textBoxResultDatasetName.Datasoruce = this.m_comboBoxResultDatasource.SelectedDatasource;
                CheckOkButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxGridDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Refills the grid dataset list from the new datasource, filtered by the Grid type
                // set in Load.
                this.m_comboBoxGridDataset.Datasource = this.m_comboBoxGridDatasource.SelectedDatasource;
                CheckOkButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxGridDataset_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void m_comboBoxRegionDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Refills the region dataset list, filtered by the Region type set in Load.
                this.m_comboBoxRegionDataset.Datasource = this.m_comboBoxRegionDatasource.SelectedDatasource;
                CheckOkButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxRegionDataset_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void m_checkBoxSelectedOnly_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // In selected-only mode the supplied regions are searched, so choosing a region
                // dataset is turned off.
                this.m_comboBoxRegionDatasource.Enabled = !this.m_checkBoxSelectedOnly.Checked;
                this.m_comboBoxRegionDataset.Enabled = !this.m_checkBoxSelectedOnly.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxResultDatasetName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CheckOkButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检查确定按钮是否可用
        /// </summary>
        private void CheckOkButtonEnable()
        {
            // OK needs a grid dataset, a region dataset unless selected-only is on, two error-free
            // count boxes, a result datasource and a valid result name. Two zero counts still pass
            // here; the OK click rejects them.
            try
            {
                bool enable = true;
                if (this.m_comboBoxGridDataset.SelectedDataset == null)
                {
                    enable = false;
                }
                else if (!this.m_checkBoxSelectedOnly.Checked && this.m_comboBoxRegionDataset.SelectedDataset == null)
                {
                    enable = false;
                }
                else if (this.m_textBoxMaxPointCount.CurrentErrorType != TextBoxNumeric.ErrorType.NoError ||
                    this.m_textBoxMinPointCount.CurrentErrorType != TextBoxNumeric.ErrorType.NoError ||
                    this.m_comboBoxResultDatasource.SelectedDatasource == null ||
                    this.m_textBoxResultDatasetName.IsError)
                {
                    enable = false;
                }

                this.m_buttonOk.Enabled = enable;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region --结果显示
        /// <summary>
        /// Creates the result dataset once and writes the points of every region in the dictionary.
        /// Each point's Z is the region's extreme value, and it carries an ExtremumType of "Max" or
        /// "Min" and its RegionID.
        /// </summary>
        public void SaveExtremumReslut(Dictionary<int, ExtremumInfo> dicExtremumInfo, SuperMap.Data.PrjCoordSys resultPrjCoordSys)
        {
            try
            {
                DatasetVector vectory = CreateResultDataset(this.m_comboBoxResultDatasource.SelectedDatasource, resultPrjCoordSys);
                // If creation failed, nothing is written and the map step later looks up a dataset
                // that does not exist.
                if (vectory != null)
                {
                    Recordset recordset = vectory.GetRecordset(false, SuperMap.Data.CursorType.Dynamic);

                    // With a batch, AddNew calls are collected and committed by Batch.Update after
                    // the loop; without one, every record is committed with Update.
                    if (recordset.Batch != null)
                    {
                        recordset.Batch.MaxRecordCount = _Toolkit.MaxRecordCount;
                        recordset.Batch.Begin();
                    }

                    foreach (var item in dicExtremumInfo)
                    {
                        // Skips regions that have no points on either side.
                        if (item.Value == null || Math.Max(item.Value.MaxPoints.Count, item.Value.MinPoints.Count) <= 0)
                        {
                            continue;
                        }

                        // The caps are reset for every region, so they limit points per region,
                        // not in total. For example, a cap of 2 with 5 max points writes the first
                        // 2.
                        int minCount = this.MinValueCount;
                        int maxCount = this.MaxValueCount;

                        Dictionary<string, object> newValues = new Dictionary<string, object>();
                        // 输出点个数限制
                        string message;
                        if (Math.Min(item.Value.MaxPoints.Count, maxCount) > 0)
                        {
                            message = string.Format(SpatialAnalystResources.String_FindExtremum_MaxValueInfo, Math.Min(item.Value.MaxPoints.Count, maxCount), item.Value.MaxValue);
                            Application.ActiveApplication.Output.Output(message);
                        }
                        if (Math.Min(item.Value.MinPoints.Count, minCount) > 0)
                        {
                            message = string.Format(SpatialAnalystResources.String_FindExtremum_MinValueInfo, Math.Min(item.Value.MinPoints.Count, minCount), item.Value.MinValue);
                            Application.ActiveApplication.Output.Output(message);
                        }

                        foreach (Point2D maxPoint in item.Value.MaxPoints)
                        {
                            if (maxCount <= 0)
                            {
                                break;
                            }

                            SuperMap.Data.GeoPoint3D point = new SuperMap.Data.GeoPoint3D(maxPoint.X, maxPoint.Y, item.Value.MaxValue);
                            newValues.Clear();
                            // These keys must match the field names that CreateResultDataset adds.
                            newValues.Add("ExtremumType", "Max");
                            newValues.Add("RegionID", item.Key);
                            recordset.AddNew(point, newValues);
                            if (recordset.Batch == null)
                            {
                                recordset.Update();
                            }
                            // Each point is released after AddNew; AddNew receives the values and
                            // the local geometry is no longer needed.
                            CommonToolkit.ReleaseGeometry(ref point);

                            maxCount--;
                        }

                        foreach (Point2D minPoint in item.Value.MinPoints)
                        {
                            if (minCount <= 0)
                            {
                                break;
                            }

                            SuperMap.Data.GeoPoint3D point = new SuperMap.Data.GeoPoint3D(minPoint.X, minPoint.Y, item.Value.MinValue);
                            newValues.Clear();
                            newValues.Add("ExtremumType", "Min");
                            newValues.Add("RegionID", item.Key);
                            recordset.AddNew(point, newValues);
                            if (recordset.Batch == null)
                            {
                                recordset.Update();
                            }
                            CommonToolkit.ReleaseGeometry(ref point);

                            minCount--;
                        }
                    }

                    if (recordset.Batch != null)
                    {
                        recordset.Batch.Update();
                    }
                    CommonToolkit.ReleaseRecordset(ref recordset);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }


        /// <summary>
        /// Single-region form of the dictionary overload, using the given region ID. It creates the
        /// result dataset only when at least one side has points after capping.
        /// </summary>
        public void SaveExtremumReslut(ExtremumInfo info, int regionID, SuperMap.Data.PrjCoordSys resultPrjCoordSys)
        {
            try
            {
                if (info != null)
                {
                    if (Math.Min(info.MaxPoints.Count, this.MaxValueCount) > 0 || Math.Min(info.MinPoints.Count, this.MinValueCount) > 0)
                    {
                        DatasetVector vectory = CreateResultDataset(this.m_comboBoxResultDatasource.SelectedDatasource, resultPrjCoordSys);
                        Recordset recordset = vectory.GetRecordset(true, SuperMap.Data.CursorType.Dynamic);

                        if (recordset.Batch != null)
                        {
                            recordset.Batch.MaxRecordCount = _Toolkit.MaxRecordCount;
                            recordset.Batch.Begin();
                        }
                        // Repeats the null check; it writes only when at least one side has points
                        // before capping, and then the per-side caps below apply.
                        if (info != null && Math.Max(info.MaxPoints.Count, info.MinPoints.Count) > 0)
                        {
                            int minCount = this.MinValueCount;
                            int maxCount = this.MaxValueCount;

                            Dictionary<string, object> newValues = new Dictionary<string, object>();
                            // 输出点个数限制
                            string message;
                            if (Math.Min(info.MaxPoints.Count, maxCount) > 0)
                            {
                                message = string.Format(SpatialAnalystResources.String_FindExtremum_MaxValueInfo, Math.Min(info.MaxPoints.Count, maxCount), info.MaxValue);
                                Application.ActiveApplication.Output.Output(message);
                            }
                            if (Math.Min(info.MinPoints.Count, minCount) > 0)
                            {
                                message = string.Format(SpatialAnalystResources.String_FindExtremum_MinValueInfo, Math.Min(info.MinPoints.Count, minCount), info.MinValue);
                                Application.ActiveApplication.Output.Output(message);
                            }

                            foreach (Point2D maxPoint in info.MaxPoints)
                            {
                                if (maxCount <= 0)
                                {
                                    break;
                                }

                                SuperMap.Data.GeoPoint3D point = new SuperMap.Data.GeoPoint3D(maxPoint.X, maxPoint.Y, info.MaxValue);
                                newValues.Clear();
                                newValues.Add("ExtremumType", "Max");
                                newValues.Add("RegionID", regionID);
                                recordset.AddNew(point, newValues);
                                if (recordset.Batch == null)
                                {
                                    recordset.Update();
                                }
                                CommonToolkit.ReleaseGeometry(ref point);
                                maxCount--;
                            }

                            foreach (Point2D minPoint in info.MinPoints)
                            {
                                if (minCount <= 0)
                                {
                                    break;
                                }

                                SuperMap.Data.GeoPoint3D point = new SuperMap.Data.GeoPoint3D(minPoint.X, minPoint.Y, info.MinValue);
                                newValues.Clear();
                                newValues.Add("ExtremumType", "Min");
                                newValues.Add("RegionID", regionID);
                                recordset.AddNew(point, newValues);
                                if (recordset.Batch == null)
                                {
                                    recordset.Update();
                                }
                                CommonToolkit.ReleaseGeometry(ref point);

                                minCount--;
                            }
                        }

                        if (recordset.Batch != null)
                        {
                            recordset.Batch.Update();
                        }
                        CommonToolkit.ReleaseRecordset(ref recordset);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Creates a Point3D dataset named from the text box in the given datasource, sets its
        /// projection, and adds the text field ExtremumType and the Int32 field RegionID. Returns
        /// null if creation fails or throws, and logs the exception.
        /// </summary>
        private DatasetVector CreateResultDataset(SuperMap.Data.Datasource datasource, SuperMap.Data.PrjCoordSys resultPrjCoordSys)
        {
            DatasetVector result = null;
            try
            {
                SuperMap.Data.DatasetVectorInfo info = new DatasetVectorInfo(this.m_textBoxResultDatasetName.Text, DatasetType.Point3D);
                result = datasource.Datasets.Create(info);

                if (result != null)
                {
                    result.PrjCoordSys = resultPrjCoordSys;
                    // These field names are the keys that both SaveExtremumReslut overloads pass
                    // to AddNew.
                    result.FieldInfos.Add(new FieldInfo("ExtremumType", SuperMap.Data.FieldType.Text));
                    result.FieldInfos.Add(new FieldInfo("RegionID", SuperMap.Data.FieldType.Int32));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }
        #endregion

    }
}
