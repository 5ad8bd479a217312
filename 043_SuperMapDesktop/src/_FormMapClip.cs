/*
 * Shows a dialog that cuts chosen map layers by a clip area and writes each result to a new
 * dataset; it can also save a copy of the current map that points at the results. The caller sets
 * ClipLayers and either ClipRegions or ClipCircle before showing the dialog. On load, each
 * eligible layer gets a MapClipLayerData linked to one MapClipSettingData per distinct dataset,
 * and each grid row's Tag holds its layer data. Edits in the grid and in the side controls write
 * into those shared settings, and the m_bSetValue flag stops programmatic cell writes from
 * re-entering the handlers. OK runs Clip under a progress form; if the user stops it, datasets
 * already produced are deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Analyst.SpatialAnalyst;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The caller should also set FunID before OK is pressed, because Clip and the OK handler
    /// report start, success and failure of that function identifier.
    /// </summary>
    public class _FormMapClip : UIForm
    {
        #region 成员变量

        private IContainer components;
        private UITabControl m_tabControl;
        private UITabPage m_tabPageClipLayerSetting;
        private UITabPage m_tabPageClipRegionSetting;
        private UICheckBox m_checkBoxSaveMap;
        private UITextBox m_textBoxMapName;
        private UIButton m_buttonGiveSameValue;
        private UIGroupBox m_groupBoxClipMode;
        private UIRadioButton m_radioButtonOutsideRegion;
        private UICheckBox m_checkBoxErase;
        private UIRadioButton m_radioButtonInsideRegion;
        private UICheckBox m_checkBoxExactClip;
        private UIButton m_buttonSelectReverse;
        private UIButton m_buttonSelectAll;
        private DataGridView m_dataGridViewSetting;
        private UILabel m_labelTargetDataset;
        private UILabel m_labelTargetDatasource;
        private ComboBoxDatasource m_comboBoxTargetDatasource;
        private UITextBox m_textBoxTargetDataset;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private UICheckBox m_checkBoxIsClip;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn3;
        private DataGridViewTextBoxColumn m_clmLayerName;//图层名称列
        private DataGridViewComboBoxColumn m_clmTargetDatasource;//目标数据源列
        private DataGridViewTextBoxColumn m_clmTargetDataset;//目标数据集列
        private DataGridViewComboBoxColumn m_clmClipType;//裁剪类型列
        private DataGridViewComboBoxColumn m_clmErase;//是否抹去被裁剪面
        private DataGridViewCheckBoxColumn m_clmIsClip;//是否裁剪

        /// <summary>
        /// Filled by the caller; when more than one region is given, Clip merges them all into a
        /// single clip region before any layer is processed.
        /// </summary>
        private GeoRegion[] m_clipRegions;//裁剪区域
        /// <summary>
        /// Used only when m_clipRegions is null; Clip converts it to a region before clipping.
        /// </summary>
        private GeoCircle m_clipCircle;//裁剪圆

        /// <summary>
        /// Every layer the caller offered, before filtering; InitClipDatas keeps only the eligible
        /// ones.
        /// </summary>
        private List<SuperMap.Mapping.Layer> m_clipLayers;//需要裁剪的LayerList
        /// <summary>
        /// One entry per eligible layer, in the order of m_clipLayers, and one grid row per entry,
        /// built by FillDataGridView.
        /// </summary>
        private List<MapClipLayerData> m_clipLayerDatas;//裁剪的LayerData数据类列表
        /// <summary>
        /// One entry per distinct source dataset; layers that show the same dataset share an entry,
        /// so target name, datasource, clip mode and erase flag are per dataset, while IsClip stays
        /// per layer.
        /// </summary>
        private List<MapClipSettingData> m_clipSettingDatas;//裁剪的设置数据类列表

        /// <summary>
        /// Built lazily in Clip from the XML of the current map, the first time a layer is
        /// processed with save-as-map on; clipped layers are swapped into it in place of their
        /// originals.
        /// </summary>
        private SuperMap.Mapping.Map m_saveMap;
        /// <summary>
        /// Mirrors m_checkBoxSaveMap; Clip reads this field rather than the check box.
        /// </summary>
        private bool m_bSaveAsMap;
        /// <summary>
        /// The last map name that passed the availability check; m_textBoxMapName_LostFocus
        /// restores it when the box is left empty.
        /// </summary>
        private string m_strSaveMapName;

        /// <summary>
        /// Set once on load from the workspace; only datasources that are connected and not
        /// read-only are offered as targets.
        /// </summary>
        private Datasources m_datasources;//裁剪结果存储的数据源集合
        /// <summary>
        /// Source of the current map's projection and XML in Clip; taken from the active form at
        /// construction, so it is null if that form is not a map form.
        /// </summary>
        private IFormMap m_formMap;

        /// <summary>
        /// Set while code, not the user, writes grid cells or control values; the change handlers
        /// check it so a programmatic write is not treated as a user edit and written back again.
        /// </summary>
        private bool m_bSetValue;

        /// <summary>
        /// Exists only while OK is running; it is created by NewMapClipProgressForm and closed and
        /// cleared in the OK handler.
        /// </summary>
        private _FormProgressBar m_progressForm;

        /// <summary>
        /// Shared by the dataset-name box and the map-name box; handlers test GetError on each
        /// control to decide whether a correction is needed when focus leaves.
        /// </summary>
        private ErrorProvider m_errorProvider;

        /// <summary>
        /// Created on first use by ControlPolygonModify with the clip regions; shown only when
        /// regions were supplied.
        /// </summary>
        private _ControlPolygonRegionModify m_controlPolygonModify;
        private _ControlCircleRegionModify m_controlCircleModify;

        /// <summary>
        /// Passed to UserInfoManage to record start, success and failure of the clip.
        /// </summary>
        private FunctionID m_funID;
        /// <summary>
        /// Number of layers finished so far in the current Clip run; together with m_layerPercent
        /// it sets the progress bar, and Clip resets it to 0 when it ends.
        /// </summary>
        private int m_finishCount;
        /// <summary>
        /// Share of the bar given to each clipped layer, 100 divided by the number of layers to
        /// clip; with 4 layers it is 25. It is reset to 100 after each run.
        /// </summary>
        private double m_layerPercent = 100.0;
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Standard designer disposal; only the components container is disposed here, and the base
        /// class disposes the child controls.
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
        /// Designer layout and event wiring. The order of columns passed to AddRange fixes each
        /// column's Index, which the rest of the form uses to address cells. The English texts set
        /// here are placeholders that InitializeResources replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_tabControl = new UITabControl();
            this.m_tabPageClipLayerSetting = new UITabPage(this.components);
            this.m_comboBoxTargetDatasource = new ComboBoxDatasource();
            this.m_labelTargetDataset = new UILabel();
            this.m_labelTargetDatasource = new UILabel();
            this.m_textBoxTargetDataset = new UITextBox();
            this.m_textBoxMapName = new UITextBox();
            this.m_checkBoxSaveMap = new UICheckBox();
            this.m_checkBoxErase = new UICheckBox();
            this.m_buttonGiveSameValue = new UIButton();
            this.m_groupBoxClipMode = new UIGroupBox();
            this.m_radioButtonOutsideRegion = new UIRadioButton();
            this.m_radioButtonInsideRegion = new UIRadioButton();
            this.m_checkBoxIsClip = new UICheckBox();
            this.m_checkBoxExactClip = new UICheckBox();
            this.m_buttonSelectReverse = new UIButton();
            this.m_buttonSelectAll = new UIButton();
            this.m_dataGridViewSetting = new DataGridView();
            this.m_tabPageClipRegionSetting = new UITabPage(this.components);
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn1 = new DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn2 = new DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn3 = new DataGridViewComboBoxColumn();
            this.m_clmLayerName = new DataGridViewTextBoxColumn();
            this.m_clmTargetDatasource = new DataGridViewComboBoxColumn();
            this.m_clmTargetDataset = new DataGridViewTextBoxColumn();
            this.m_clmClipType = new DataGridViewComboBoxColumn();
            this.m_clmErase = new DataGridViewComboBoxColumn();
            this.m_clmIsClip = new DataGridViewCheckBoxColumn();
            this.m_tabControl.SuspendLayout();
            this.m_tabPageClipLayerSetting.SuspendLayout();
            this.m_groupBoxClipMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // m_tabControl
            // 
            this.m_tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_tabControl.Controls.Add(this.m_tabPageClipLayerSetting);
            this.m_tabControl.Controls.Add(this.m_tabPageClipRegionSetting);
            this.m_tabControl.HotTrack = true;
            this.m_tabControl.Location = new Point(7, 5);
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.SelectedIndex = 0;
            this.m_tabControl.Size = new Size(579, 365);
            this.m_tabControl.TabIndex = 0;
            // 
            // m_tabPageClipLayerSetting
            // 
            this.m_tabPageClipLayerSetting.Controls.Add(this.m_comboBoxTargetDatasource);
            this.m_tabPageClipLayerSetting.Controls.Add(this.m_labelTargetDataset);
            this.m_tabPageClipLayerSetting.Controls.Add(this.m_labelTargetDatasource);
            this.m_tabPageClipLayerSetting.Controls.Add(this.m_textBoxTargetDataset);
            this.m_tabPageClipLayerSetting.Controls.Add(this.m_textBoxMapName);
            this.m_tabPageClipLayerSetting.Controls.Add(this.m_checkBoxSaveMap);
            this.m_tabPageClipLayerSetting.Controls.Add(this.m_checkBoxErase);
            this.m_tabPageClipLayerSetting.Controls.Add(this.m_buttonGiveSameValue);
            this.m_tabPageClipLayerSetting.Controls.Add(this.m_groupBoxClipMode);
            this.m_tabPageClipLayerSetting.Controls.Add(this.m_checkBoxIsClip);
            this.m_tabPageClipLayerSetting.Controls.Add(this.m_checkBoxExactClip);
            this.m_tabPageClipLayerSetting.Controls.Add(this.m_buttonSelectReverse);
            this.m_tabPageClipLayerSetting.Controls.Add(this.m_buttonSelectAll);
            this.m_tabPageClipLayerSetting.Controls.Add(this.m_dataGridViewSetting);
            this.m_tabPageClipLayerSetting.Location = new Point(4, 27);
            this.m_tabPageClipLayerSetting.Name = "m_tabPageClipLayerSetting";
            this.m_tabPageClipLayerSetting.Padding = new Padding(3);
            this.m_tabPageClipLayerSetting.Size = new Size(571, 334);
            this.m_tabPageClipLayerSetting.TabIndex = 0;
            this.m_tabPageClipLayerSetting.Text = "ClipLayerSetting";
            this.m_tabPageClipLayerSetting.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxTargetDatasource
            // 
            this.m_comboBoxTargetDatasource.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_comboBoxTargetDatasource.BackColor = SystemColors.Control;
            this.m_comboBoxTargetDatasource.DrawMode = DrawMode.Normal;
            this.m_comboBoxTargetDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetDatasource.FormattingEnabled = true;
            this.m_comboBoxTargetDatasource.Location = new Point(117, 250);
            this.m_comboBoxTargetDatasource.Name = "m_comboBoxTargetDatasource";
            this.m_comboBoxTargetDatasource.SelectedDatasource = null;
            this.m_comboBoxTargetDatasource.Size = new Size(167, 22);
            this.m_comboBoxTargetDatasource.TabIndex = 5;
            this.m_comboBoxTargetDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxTargetDatasource_SelectedIndexChanged);
            // 
            // m_labelTargetDataset
            // 
            this.m_labelTargetDataset.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_labelTargetDataset.AutoSize = true;
            this.m_labelTargetDataset.BackColor = Color.Transparent;
            this.m_labelTargetDataset.Location = new Point(4, 282);
            this.m_labelTargetDataset.Name = "m_labelTargetDataset";
            this.m_labelTargetDataset.Size = new Size(89, 12);
            this.m_labelTargetDataset.TabIndex = 6;
            this.m_labelTargetDataset.Text = "TargetDataset:";
            // 
            // m_labelTargetDatasource
            // 
            this.m_labelTargetDatasource.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_labelTargetDatasource.AutoSize = true;
            this.m_labelTargetDatasource.BackColor = Color.Transparent;
            this.m_labelTargetDatasource.Location = new Point(4, 254);
            this.m_labelTargetDatasource.Name = "m_labelTargetDatasource";
            this.m_labelTargetDatasource.Size = new Size(107, 12);
            this.m_labelTargetDatasource.TabIndex = 4;
            this.m_labelTargetDatasource.Text = "TargetDatasource:";
            // 
            // m_textBoxTargetDataset
            // 
            this.m_textBoxTargetDataset.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_textBoxTargetDataset.Location = new Point(117, 279);
            this.m_textBoxTargetDataset.Name = "m_textBoxTargetDataset";
            this.m_textBoxTargetDataset.Size = new Size(167, 21);
            this.m_textBoxTargetDataset.TabIndex = 7;
            this.m_textBoxTargetDataset.TextChanged += new EventHandler(this.m_textBoxTargetDataset_TextChanged);
            // 
            // m_textBoxMapName
            // 
            this.m_textBoxMapName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_textBoxMapName.Enabled = false;
            this.m_textBoxMapName.Location = new Point(117, 306);
            this.m_textBoxMapName.Name = "m_textBoxMapName";
            this.m_textBoxMapName.Size = new Size(167, 21);
            this.m_textBoxMapName.TabIndex = 9;
            this.m_textBoxMapName.TextChanged += new EventHandler(this.m_textBoxMapName_TextChanged);
            // 
            // m_checkBoxSaveMap
            // 
            this.m_checkBoxSaveMap.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_checkBoxSaveMap.AutoSize = true;
            this.m_checkBoxSaveMap.BackColor = Color.Transparent;
            this.m_checkBoxSaveMap.Location = new Point(6, 308);
            this.m_checkBoxSaveMap.Name = "m_checkBoxSaveMap";
            this.m_checkBoxSaveMap.Size = new Size(84, 16);
            this.m_checkBoxSaveMap.TabIndex = 8;
            this.m_checkBoxSaveMap.Text = "SaveAsMap:";
            this.m_checkBoxSaveMap.UseVisualStyleBackColor = true;
            this.m_checkBoxSaveMap.CheckedChanged += new EventHandler(this.m_checkBoxSaveMap_CheckedChanged);
            // 
            // m_checkBoxErase
            // 
            this.m_checkBoxErase.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_checkBoxErase.AutoSize = true;
            this.m_checkBoxErase.BackColor = Color.Transparent;
            this.m_checkBoxErase.Location = new Point(296, 257);
            this.m_checkBoxErase.Name = "m_checkBoxErase";
            this.m_checkBoxErase.Size = new Size(108, 16);
            this.m_checkBoxErase.TabIndex = 12;
            this.m_checkBoxErase.Text = "EraseClipRegon";
            this.m_checkBoxErase.UseVisualStyleBackColor = true;
            this.m_checkBoxErase.CheckedChanged += new EventHandler(this.m_checkBoxErase_CheckedChanged);
            // 
            // m_buttonGiveSameValue
            // 
            this.m_buttonGiveSameValue.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_buttonGiveSameValue.Location = new Point(168, 215);
            this.m_buttonGiveSameValue.Name = "m_buttonGiveSameValue";
            this.m_buttonGiveSameValue.Size = new Size(87, 23);
            this.m_buttonGiveSameValue.TabIndex = 3;
            this.m_buttonGiveSameValue.Text = "SetValue...";
            this.m_buttonGiveSameValue.UseVisualStyleBackColor = true;
            this.m_buttonGiveSameValue.Visible = false;
            this.m_buttonGiveSameValue.Click += new EventHandler(this.m_buttonGiveSameValue_Click);
            // 
            // m_groupBoxClipMode
            // 
            this.m_groupBoxClipMode.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_groupBoxClipMode.BackColor = Color.Transparent;
            this.m_groupBoxClipMode.Controls.Add(this.m_radioButtonOutsideRegion);
            this.m_groupBoxClipMode.Controls.Add(this.m_radioButtonInsideRegion);
            this.m_groupBoxClipMode.Location = new Point(296, 279);
            this.m_groupBoxClipMode.Name = "m_groupBoxClipMode";
            this.m_groupBoxClipMode.Size = new Size(269, 48);
            this.m_groupBoxClipMode.TabIndex = 13;
            this.m_groupBoxClipMode.TabStop = false;
            this.m_groupBoxClipMode.Text = "ClipMode";
            // 
            // m_radioButtonOutsideRegion
            // 
            this.m_radioButtonOutsideRegion.AutoSize = true;
            this.m_radioButtonOutsideRegion.BackColor = Color.Transparent;
            this.m_radioButtonOutsideRegion.Location = new Point(138, 20);
            this.m_radioButtonOutsideRegion.Name = "m_radioButtonOutsideRegion";
            this.m_radioButtonOutsideRegion.Size = new Size(65, 16);
            this.m_radioButtonOutsideRegion.TabIndex = 1;
            this.m_radioButtonOutsideRegion.TabStop = true;
            this.m_radioButtonOutsideRegion.Text = "Outside";
            this.m_radioButtonOutsideRegion.UseVisualStyleBackColor = true;
            this.m_radioButtonOutsideRegion.CheckedChanged += new EventHandler(this.m_radioButtonOutsideRegion_CheckedChanged);
            // 
            // m_radioButtonInsideRegion
            // 
            this.m_radioButtonInsideRegion.AutoSize = true;
            this.m_radioButtonInsideRegion.BackColor = Color.Transparent;
            this.m_radioButtonInsideRegion.Location = new Point(16, 20);
            this.m_radioButtonInsideRegion.Name = "m_radioButtonInsideRegion";
            this.m_radioButtonInsideRegion.Size = new Size(59, 16);
            this.m_radioButtonInsideRegion.TabIndex = 0;
            this.m_radioButtonInsideRegion.TabStop = true;
            this.m_radioButtonInsideRegion.Text = "Inside";
            this.m_radioButtonInsideRegion.UseVisualStyleBackColor = true;
            this.m_radioButtonInsideRegion.CheckedChanged += new EventHandler(this.m_radioButtonInsideRegion_CheckedChanged);
            // 
            // m_checkBoxIsClip
            // 
            this.m_checkBoxIsClip.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_checkBoxIsClip.AutoSize = true;
            this.m_checkBoxIsClip.BackColor = Color.Transparent;
            this.m_checkBoxIsClip.Location = new Point(296, 235);
            this.m_checkBoxIsClip.Name = "m_checkBoxIsClip";
            this.m_checkBoxIsClip.Size = new Size(48, 16);
            this.m_checkBoxIsClip.TabIndex = 10;
            this.m_checkBoxIsClip.Text = "Clip";
            this.m_checkBoxIsClip.UseVisualStyleBackColor = true;
            this.m_checkBoxIsClip.CheckedChanged += new EventHandler(this.m_checkBoxIsClip_CheckedChanged);
            // 
            // m_checkBoxExactClip
            // 
            this.m_checkBoxExactClip.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_checkBoxExactClip.AutoSize = true;
            this.m_checkBoxExactClip.BackColor = Color.Transparent;
            this.m_checkBoxExactClip.Location = new Point(434, 235);
            this.m_checkBoxExactClip.Name = "m_checkBoxExactClip";
            this.m_checkBoxExactClip.Size = new Size(78, 16);
            this.m_checkBoxExactClip.TabIndex = 11;
            this.m_checkBoxExactClip.Text = "ExactClip";
            this.m_checkBoxExactClip.UseVisualStyleBackColor = true;
            this.m_checkBoxExactClip.CheckedChanged += new EventHandler(this.m_checkBoxExactClip_CheckedChanged);
            // 
            // m_buttonSelectReverse
            // 
            this.m_buttonSelectReverse.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_buttonSelectReverse.Location = new Point(87, 215);
            this.m_buttonSelectReverse.Name = "m_buttonSelectReverse";
            this.m_buttonSelectReverse.Size = new Size(75, 23);
            this.m_buttonSelectReverse.TabIndex = 2;
            this.m_buttonSelectReverse.Text = "SelectReverse";
            this.m_buttonSelectReverse.UseVisualStyleBackColor = true;
            this.m_buttonSelectReverse.Click += new EventHandler(this.m_buttonSelectReverse_Click);
            // 
            // m_buttonSelectAll
            // 
            this.m_buttonSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_buttonSelectAll.Location = new Point(6, 215);
            this.m_buttonSelectAll.Name = "m_buttonSelectAll";
            this.m_buttonSelectAll.Size = new Size(75, 23);
            this.m_buttonSelectAll.TabIndex = 1;
            this.m_buttonSelectAll.Text = "SelectAll";
            this.m_buttonSelectAll.UseVisualStyleBackColor = true;
            this.m_buttonSelectAll.Click += new EventHandler(this.m_buttonSelectAll_Click);
            // 
            // m_dataGridViewSetting
            // 
            this.m_dataGridViewSetting.AllowUserToAddRows = false;
            this.m_dataGridViewSetting.AllowUserToDeleteRows = false;
            this.m_dataGridViewSetting.AllowUserToResizeRows = false;
            this.m_dataGridViewSetting.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_dataGridViewSetting.BackgroundColor = SystemColors.Window;
            this.m_dataGridViewSetting.BorderStyle = BorderStyle.Fixed3D;
            this.m_dataGridViewSetting.CausesValidation = false;
            this.m_dataGridViewSetting.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewSetting.Columns.AddRange(new DataGridViewColumn[] {
            this.m_clmLayerName,
            this.m_clmTargetDatasource,
            this.m_clmTargetDataset,
            this.m_clmClipType,
            this.m_clmErase,
            this.m_clmIsClip});
            this.m_dataGridViewSetting.Location = new Point(3, 3);
            this.m_dataGridViewSetting.Name = "m_dataGridViewSetting";
            this.m_dataGridViewSetting.RowHeadersVisible = false;
            this.m_dataGridViewSetting.RowTemplate.Height = 23;
            this.m_dataGridViewSetting.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewSetting.Size = new Size(565, 206);
            this.m_dataGridViewSetting.TabIndex = 0;
            this.m_dataGridViewSetting.CellValueChanged += new DataGridViewCellEventHandler(this.m_dataGridViewSetting_CellValueChanged);
            this.m_dataGridViewSetting.CellEndEdit += new DataGridViewCellEventHandler(this.m_dataGridViewSetting_CellEndEdit);
            this.m_dataGridViewSetting.CurrentCellDirtyStateChanged += new EventHandler(this.m_dataGridViewSetting_CurrentCellDirtyStateChanged);
            this.m_dataGridViewSetting.SelectionChanged += new EventHandler(this.m_dataGridViewSetting_SelectionChanged);
            this.m_dataGridViewSetting.KeyUp += new KeyEventHandler(this.m_dataGridViewSetting_KeyUp);
            // 
            // m_tabPageClipRegionSetting
            // 
            this.m_tabPageClipRegionSetting.Location = new Point(4, 27);
            this.m_tabPageClipRegionSetting.Name = "m_tabPageClipRegionSetting";
            this.m_tabPageClipRegionSetting.Padding = new Padding(3);
            this.m_tabPageClipRegionSetting.Size = new Size(571, 334);
            this.m_tabPageClipRegionSetting.TabIndex = 1;
            this.m_tabPageClipRegionSetting.Text = "ClipRegionSetting";
            this.m_tabPageClipRegionSetting.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonOK.Location = new Point(426, 376);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new Size(75, 23);
            this.m_buttonOK.TabIndex = 9;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(507, 376);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new Size(75, 23);
            this.m_buttonCancel.TabIndex = 10;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new EventHandler(this.m_buttonCancel_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.HeaderText = "LayerName";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "TargetDataset";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.dataGridViewComboBoxColumn1.HeaderText = "TargetDatasource";
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            // 
            // dataGridViewComboBoxColumn2
            // 
            this.dataGridViewComboBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dataGridViewComboBoxColumn2.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.dataGridViewComboBoxColumn2.HeaderText = "Region";
            this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
            this.dataGridViewComboBoxColumn2.Resizable = DataGridViewTriState.True;
            // 
            // dataGridViewComboBoxColumn3
            // 
            this.dataGridViewComboBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewComboBoxColumn3.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.dataGridViewComboBoxColumn3.HeaderText = "Erase";
            this.dataGridViewComboBoxColumn3.Name = "dataGridViewComboBoxColumn3";
            this.dataGridViewComboBoxColumn3.Resizable = DataGridViewTriState.True;
            // 
            // m_clmLayerName
            // 
            this.m_clmLayerName.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.m_clmLayerName.HeaderText = "LayerCaption";
            this.m_clmLayerName.Name = "m_clmLayerName";
            this.m_clmLayerName.ReadOnly = true;
            this.m_clmLayerName.Resizable = DataGridViewTriState.True;
            this.m_clmLayerName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_clmLayerName.Width = 108;
            // 
            // m_clmTargetDatasource
            // 
            this.m_clmTargetDatasource.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.m_clmTargetDatasource.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_clmTargetDatasource.HeaderText = "TargetDatasource";
            this.m_clmTargetDatasource.Name = "m_clmTargetDatasource";
            this.m_clmTargetDatasource.Width = 120;
            // 
            // m_clmTargetDataset
            // 
            this.m_clmTargetDataset.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_clmTargetDataset.HeaderText = "TargetDataset";
            this.m_clmTargetDataset.MinimumWidth = 30;
            this.m_clmTargetDataset.Name = "m_clmTargetDataset";
            this.m_clmTargetDataset.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_clmClipType
            // 
            this.m_clmClipType.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.m_clmClipType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_clmClipType.HeaderText = "Region";
            this.m_clmClipType.Name = "m_clmClipType";
            this.m_clmClipType.Resizable = DataGridViewTriState.False;
            this.m_clmClipType.Width = 65;
            // 
            // m_clmErase
            // 
            this.m_clmErase.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.m_clmErase.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_clmErase.HeaderText = "Erase";
            this.m_clmErase.Name = "m_clmErase";
            this.m_clmErase.Resizable = DataGridViewTriState.False;
            this.m_clmErase.Width = 65;
            // 
            // m_clmIsClip
            // 
            this.m_clmIsClip.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.m_clmIsClip.HeaderText = "Clip";
            this.m_clmIsClip.MinimumWidth = 35;
            this.m_clmIsClip.Name = "m_clmIsClip";
            this.m_clmIsClip.Width = 80;
            // 
            // _FormMapClip
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(590, 406);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_tabControl);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(520, 382);
            this.Name = "_FormMapClip";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MapClip";
            this.Load += new EventHandler(this._FormMapClip_Load);
            this.m_tabControl.ResumeLayout(false);
            this.m_tabPageClipLayerSetting.ResumeLayout(false);
            this.m_tabPageClipLayerSetting.PerformLayout();
            this.m_groupBoxClipMode.ResumeLayout(false);
            this.m_groupBoxClipMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewSetting)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormMapClip()
        {
            // Controls must exist before InitializeResources writes their localized texts, so
            // these two calls cannot be swapped.
            InitializeComponent();
            InitializeResources();
            this.m_groupBoxClipMode.BackColor = Color.Transparent;

            m_clipRegions = null;
            m_clipLayers = null;
            m_clipCircle = null;
            // Both lists start empty rather than null, so the count and lookup helpers can run
            // even when no layer qualifies.
            m_clipSettingDatas = new List<MapClipSettingData>();
            m_clipLayerDatas = new List<MapClipLayerData>();

            m_bSaveAsMap = false;
            m_strSaveMapName = string.Empty;

            this.m_errorProvider = new ErrorProvider();
            this.m_bSetValue = false;
            // Captured here, not on load, so the form that is active when the dialog is
            // constructed is the map the clip is computed against.
            this.m_formMap = Application.ActiveForm as IFormMap;
            // LostFocus is wired in code rather than by the designer; these handlers repair an
            // invalid name when the user leaves the box.
            this.m_textBoxTargetDataset.LostFocus += new EventHandler(m_textBoxTargetDataset_LostFocus);
            this.m_textBoxMapName.LostFocus += new EventHandler(m_textBoxMapName_LostFocus);
            // Keeps the grid font in step when the application theme changes while the dialog is
            // open.
            CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(CommonToolkit_ThemeStyleChangedEvent);
            // Applies the current theme once at startup, so the grid font matches before any
            // change event arrives.
            this.ChangeThemeStyle(Application.ActiveApplication.MainForm.ThemeStyle);
        }        

        /// <summary>
        /// Forwards the theme carried by the event to ChangeThemeStyle.
        /// </summary>
        void CommonToolkit_ThemeStyleChangedEvent(object sender, ThemeStyleChangedEventArgs args)
        {
            this.ChangeThemeStyle(args.ThemeStyle);
        }

        /// <summary>
        /// Sets only the grid font: the theme's inner-area font when the theme applies to forms,
        /// otherwise the form's own font. A null theme leaves the font unchanged.
        /// </summary>
        private void ChangeThemeStyle(ThemeStyle theme)
        {
            if (theme == null)
            {
                return;
            }

            if (this.m_dataGridViewSetting != null)
            {
                if (theme.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.ApplyForm)
                {
                    this.m_dataGridViewSetting.Font = theme.PanelStyle.InnerAreaStyle.Font;
                }
                else
                {
                    this.m_dataGridViewSetting.Font = this.Font;
                }
            }
        }

        #region 窗体事件
        /// <summary>
        /// Builds the dialog once the caller's properties are set. Any exception is written to the
        /// output window and the form stays open in whatever state was reached.
        /// </summary>
        private void _FormMapClip_Load(object sender, EventArgs e)
        {
            try
            {
                // Without layers, or without both a region set and a circle, there is nothing to
                // clip, so the dialog closes at once.
                if (this.ClipLayers == null || (this.ClipRegions == null && this.ClipCircle == null))
                {
                    this.Close();
                    return;
                }

                // Layer data must exist before the grid is filled, because each row is built from
                // one MapClipLayerData.
                this.InitClipDatas();

                // The combo columns receive their choices before any row is written, so the In/Out
                // and Yes/No strings that SetRowValue puts in cells are valid items of the column.
                this.m_clmClipType.Items.Add(SpatialAnalystResources.String_MapClip_In);
                this.m_clmClipType.Items.Add(SpatialAnalystResources.String_MapClip_Out);
                this.m_clmErase.Items.Add(SpatialAnalystResources.String_MapClip_Yes);
                this.m_clmErase.Items.Add(SpatialAnalystResources.String_MapClip_No);

                // Set before FillDataGridView, because SetRowValue takes the first datasource in
                // the combo box as the default target for settings that have none.
                this.Datasources = Application.ActiveApplication.Workspace.Datasources;

                // Writes one row per layer data and enables the selection buttons only when rows
                // exist.
                this.FillDataGridView();

                // Shows the first row's settings in the side controls; with no eligible layers,
                // SetControlValue(null) disables them, OK included.
                if (this.m_dataGridViewSetting.Rows.Count > 0)
                {
                    this.SetControlValue(this.m_dataGridViewSetting.Rows[0].Tag as MapClipLayerData);
                }
                else
                {
                    this.SetControlValue(null);
                }

                // The region tab gets an editor for whichever clip shape was supplied; regions
                // take precedence over a circle.
                if (this.m_clipRegions != null)
                {
                    this.ControlPolygonModify.Dock = DockStyle.Fill;
                    this.m_tabPageClipRegionSetting.Controls.Add(this.ControlPolygonModify);
                }
                else if (this.m_clipCircle != null)
                {
                    this.ControlCircleModify.Dock = DockStyle.Fill;
                    this.m_tabPageClipRegionSetting.Controls.Add(this.ControlCircleModify);
                }
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is logged, not the message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 自定义属性
        /// <summary>
        /// 插件模块调用此功能的功能标识
        /// </summary>
        internal FunctionID FunID
        {
            // Read by Clip and the OK handler to tag the usage records.
            get { return m_funID; }
            set { m_funID = value; }
        }

        /// <summary>
        /// 需要裁剪的图层集合
        /// </summary>
        [Description("被裁剪的图层集合")]
        public List<SuperMap.Mapping.Layer> ClipLayers
        {
            // The dialog only reads this list; InitClipDatas filters it into m_clipLayerDatas on
            // load.
            get { return m_clipLayers; }
            set { m_clipLayers = value; }
        }

        /// <summary>
        /// 裁剪区域
        /// </summary>	
        [Description("裁剪区域")]
        public GeoRegion[] ClipRegions
        {
            // When several regions are given, Clip merges them into one region.
            get { return m_clipRegions; }
            set { m_clipRegions = value; }
        }

        /// <summary>
        /// 裁剪圆
        /// </summary>
        public GeoCircle ClipCircle
        {
            // Ignored when ClipRegions is not null.
            get { return m_clipCircle; }
            set { m_clipCircle = value; }
        }

        /// <summary>
        /// True when at least one layer is still marked for clipping; used to decide whether OK
        /// stays enabled after a layer is unchecked. An empty list gives false.
        /// </summary>
        private bool HasClipRow
        {
            get
            {
                bool isHas = false;
                try
                {
                    for (int i = 0; i < m_clipLayerDatas.Count; i++)
                    {
                        if (m_clipLayerDatas[i].IsClip == true)
                        {
                            isHas = true;
                            break;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return isHas;
            }
        }

        /// <summary>
        /// 数据源集合
        /// </summary>
        public Datasources Datasources
        {
            get
            {
                return m_datasources;
            }
            set
            {
                // The grid column holds aliases while the combo box holds datasource objects; both
                // are rebuilt from scratch on every assignment.
                m_datasources = value;

                this.m_clmTargetDatasource.Items.Clear();
                this.m_comboBoxTargetDatasource.Items.Clear();
                // Read-only or disconnected datasources are skipped, so every target offered can
                // receive new datasets.
                foreach (Datasource datasource in m_datasources)
                {
                    //过滤掉只读和未连接的数据源
                    if (!datasource.IsReadOnly && datasource.IsConnected)
                    {
                        this.m_comboBoxTargetDatasource.Add(datasource);
                        this.m_clmTargetDatasource.Items.Add(datasource.Alias);
                    }
                }

                // With no writable datasource, nothing can be clipped, so target-name editing and
                // OK are disabled.
                if (this.m_comboBoxTargetDatasource.Items.Count > 0)
                {//有数据源
                    this.m_clmTargetDataset.ReadOnly = false;
                    this.m_textBoxTargetDataset.Enabled = true;
                    this.m_buttonOK.Enabled = true;
                }
                else
                {//无数据源
                    this.m_clmTargetDataset.ReadOnly = true;
                    this.m_textBoxTargetDataset.Enabled = false;
                    this.m_buttonOK.Enabled = false;
                }
            }
        }
        //区域裁剪用户控件
        private _ControlPolygonRegionModify ControlPolygonModify
        {
            // Created on first access with the clip regions, so it is built only if Load chooses
            // the polygon editor.
            get
            {
                if (this.m_controlPolygonModify == null)
                {
                    this.m_controlPolygonModify = new _ControlPolygonRegionModify(this.m_clipRegions);
                }

                return this.m_controlPolygonModify;
            }
        }
        //圆裁剪用户控件
        private _ControlCircleRegionModify ControlCircleModify
        {
            // Created on first access with the clip circle, so it is built only if Load chooses
            // the circle editor.
            get
            {
                if (this.m_controlCircleModify == null)
                {
                    this.m_controlCircleModify = new _ControlCircleRegionModify(this.m_clipCircle);
                }

                return this.m_controlCircleModify;
            }
        }
        #endregion

        #region 自定义方法
        /// <summary>
        /// 资源本地化
        /// </summary>
        private void InitializeResources()
        {
            // Runs after InitializeComponent and overwrites every designer placeholder text with a
            // localized string.
            this.Text = SpatialAnalystResources.String_MapClip_MapClip;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            this.m_tabPageClipLayerSetting.Text = SpatialAnalystResources.String_MapClip_ClipLayerSetting;
            this.m_tabPageClipRegionSetting.Text = SpatialAnalystResources.String_MapClip_ClipRegionSetting;

            this.m_clmLayerName.HeaderText = SpatialAnalystResources.String_MapClip_LayerCaption;
            this.m_clmTargetDatasource.HeaderText = SpatialAnalystResources.String_MapClip_TargetDatasource;
            this.m_clmTargetDataset.HeaderText = SpatialAnalystResources.String_MapClip_TargetDataset;
            this.m_clmClipType.HeaderText = SpatialAnalystResources.String_MapClip_ClipType;
            this.m_clmErase.HeaderText = SpatialAnalystResources.String_MapClip_Erase;
            this.m_clmIsClip.HeaderText = SpatialAnalystResources.String_MapClip_IsClipShort;

            this.m_buttonSelectAll.Text = Resources.String_ToolBar_SelectAll;
            this.m_buttonSelectReverse.Text = Resources.String_ToolBar_SelectInverse;
            this.m_buttonGiveSameValue.Text = SpatialAnalystResources.String_MapClip_GiveSameValue;
            this.m_labelTargetDatasource.Text = Resources.String_Label_TargetDatasource;
            this.m_labelTargetDataset.Text = Resources.String_Label_TargetDataset;

            this.m_checkBoxSaveMap.Text = SpatialAnalystResources.String_MapClip_SaveMap;
            // The save-map check box shows a help hint carrying the localized message.
            this.m_checkBoxSaveMap.InformationMode = UICheckBox.InformationType.HelpInformation;
            this.m_checkBoxSaveMap.InformationText = SpatialAnalystResources.String_FormMapClip_Message;
            this.m_checkBoxExactClip.Text = SpatialAnalystResources.String_MapClip_ExactClip;
            this.m_checkBoxErase.Text = SpatialAnalystResources.String_MapClip_EraseCheck;
            this.m_checkBoxIsClip.Text = SpatialAnalystResources.String_MapClip_IsClip;
            this.m_groupBoxClipMode.Text = SpatialAnalystResources.String_MapClip_ClipMode;
            this.m_radioButtonInsideRegion.Text = SpatialAnalystResources.String_MapClip_InsideRegion;
            this.m_radioButtonOutsideRegion.Text = SpatialAnalystResources.String_MapClip_OutsideRegion;
        }

        /// <summary>
        /// 初始化裁剪数据类列表
        /// </summary>
        private void InitClipDatas()
        {
            try
            {
                // Network, LineM, PointZ, LineZ and RegionZ layers, and layers without a dataset,
                // are skipped. Clip removes layers of the same five types from the saved map.
                foreach (SuperMap.Mapping.Layer layer in this.m_clipLayers)
                {
                    DatasetVector dataset = layer.Dataset as DatasetVector;
                    //排除部分数据集类型,并且不是子数据集和父数据集
                    if (layer.Dataset != null && layer.Dataset.Type != DatasetType.Network
                        && layer.Dataset.Type != DatasetType.LineM
                        && layer.Dataset.Type != DatasetType.PointZ
                        && layer.Dataset.Type != DatasetType.LineZ
                        && layer.Dataset.Type != DatasetType.RegionZ)
                    {
                        // Non-vector datasets pass this test directly; a vector dataset passes
                        // only if it has neither a child nor a parent dataset.
                        if (dataset == null || (dataset.ChildDataset == null && dataset.ParentDataset == null))
                        {
                            // Looks for an existing setting for this dataset so that two layers of
                            // one dataset share one target and one set of options.
                            MapClipSettingData settingBaseData = this.CheckSameDatasetLayer(layer);
                            if (settingBaseData == null)
                            {
                                settingBaseData = new MapClipSettingData(layer.Dataset);
                                // Exact clipping starts on for every new setting; the check box
                                // can change it later only for image and grid datasets.
                                settingBaseData.ExactClip = true;
                                this.m_clipLayerDatas.Add(new MapClipLayerData(layer, settingBaseData));
                                this.m_clipSettingDatas.Add(settingBaseData);
                            }
                            else
                            {
                                this.m_clipLayerDatas.Add(new MapClipLayerData(layer, settingBaseData));
                            }
                            // The layer data just added is the last item in the list. Registering
                            // it with its setting lets SetSameDatasetRows update every row of the
                            // same dataset together.
                            settingBaseData.ConnectedLayerDatas.Add(m_clipLayerDatas[m_clipLayerDatas.Count - 1]);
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
        /// 判断是否已存在相同数据集的设置类
        /// </summary>
        /// <param name="layer"></param>
        /// <returns></returns>
        private MapClipSettingData CheckSameDatasetLayer(SuperMap.Mapping.Layer layer)
        {
            MapClipSettingData findSettingData = null;
            try
            {
                // Compares datasets with ==, and the first match wins. Since every entry in
                // m_clipSettingDatas was created for a different dataset, there is at most one
                // match.
                foreach (MapClipSettingData item in this.m_clipSettingDatas)
                {
                    if (item.ClipDataset == layer.Dataset)
                    {
                        findSettingData = item;
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return findSettingData;
        }

        /// <summary>
        /// 给DataGridView填充数据
        /// </summary>
        private void FillDataGridView()
        {
            try
            {
                // Clearing first makes the method safe to call again; each new row is tagged with
                // its layer data by SetRowValue.
                this.m_dataGridViewSetting.Rows.Clear();
                foreach (MapClipLayerData item in m_clipLayerDatas)
                {
                    DataGridViewRow tempRow = new DataGridViewRow();
                    // Rows.Add takes a copy of the template row, so the row actually in the grid
                    // is fetched back before values are written into it.
                    this.m_dataGridViewSetting.Rows.Add(tempRow);
                    tempRow = m_dataGridViewSetting.Rows[this.m_dataGridViewSetting.Rows.Count - 1];
                    this.SetRowValue(tempRow, item);
                }
                // Select-all and invert only make sense with rows, so they follow the row count.
                this.m_buttonSelectAll.Enabled = (this.m_dataGridViewSetting.Rows.Count > 0);
                this.m_buttonSelectReverse.Enabled = (this.m_dataGridViewSetting.Rows.Count > 0);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 给row赋值
        /// </summary>
        /// <param name="row"></param>
        /// <param name="data"></param>
        private void SetRowValue(DataGridViewRow row, MapClipLayerData data)
        {
            try
            {
                // Raised while filling, so the CellValueChanged events caused by these writes do
                // not write back into the settings.
                this.m_bSetValue = true;

                // Row and data point to each other: handlers reach the data from the row Tag, and
                // SetSameDatasetRows reaches the row through DataRow.
                row.Tag = data;
                data.DataRow = row;
                row.Cells[m_clmLayerName.Index].Value = data.ClipLayer.Caption;
                if (data.SettingData.TargetDatasource != null)
                {
                    row.Cells[m_clmTargetDatasource.Index].Value = data.SettingData.TargetDatasource.Alias;
                }
                else if (this.m_comboBoxTargetDatasource.Items.Count > 0)
                {
                    // A setting with no target yet takes the first writable datasource, and the
                    // combo box is moved to that entry as well.
                    this.m_comboBoxTargetDatasource.SelectedIndex = 0;
                    ComboBoxItem item = this.m_comboBoxTargetDatasource.Items[0] as ComboBoxItem;
                    data.SettingData.TargetDatasource = item.Data as Datasource;
                    row.Cells[m_clmTargetDatasource.Index].Value = data.SettingData.TargetDatasource.Alias;
                }

                // An existing name is kept, so a second layer of the same dataset shows the name
                // already chosen for the first.
                if (data.SettingData.TargetDatasetName != string.Empty)
                {
                    row.Cells[m_clmTargetDataset.Index].Value = data.SettingData.TargetDatasetName;
                }
                else if (data.SettingData.TargetDatasource != null)
                {
                    // The default target name is the source dataset's name. If the datasource
                    // already has a dataset of that name, the datasource supplies a free variant
                    // instead.
                    data.SettingData.TargetDatasetName = data.ClipLayer.Dataset.Name;
                    if (!data.SettingData.TargetDatasource.Datasets.IsAvailableDatasetName(data.SettingData.TargetDatasetName))
                    {
                        data.SettingData.TargetDatasetName = data.SettingData.TargetDatasource.Datasets.GetAvailableDatasetName(data.SettingData.TargetDatasetName);
                    }
                    row.Cells[m_clmTargetDataset.Index].Value = data.SettingData.TargetDatasetName;
                }
                // Erasing changes the source dataset, so the erase cell is editable only for a
                // non-text vector dataset that is writable and sits in a writable datasource.
                row.Cells[m_clmErase.Index].ReadOnly = !(data.ClipLayer.Dataset is DatasetVector) || data.ClipLayer.Dataset.Type == DatasetType.Text || data.ClipLayer.Dataset.Datasource.IsReadOnly || data.ClipLayer.Dataset.IsReadOnly;
                // Booleans are shown as localized In/Out and Yes/No strings; CellValueChanged
                // compares those strings to turn them back into booleans.
                row.Cells[m_clmClipType.Index].Value = data.SettingData.InsideRegion ? SpatialAnalystResources.String_MapClip_In : SpatialAnalystResources.String_MapClip_Out;
                row.Cells[m_clmErase.Index].Value = data.SettingData.EraseRegion ? SpatialAnalystResources.String_MapClip_Yes : SpatialAnalystResources.String_MapClip_No;
                row.Cells[m_clmIsClip.Index].Value = data.IsClip;

                this.m_bSetValue = false;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新给定行的值
        /// </summary>
        /// <param name="row"></param>
        private void RefreshRowValue(DataGridViewRow row)
        {
            try
            {
                // Copies the layer data back into its row after the bulk-value dialog, using the
                // same write guard as SetRowValue.
                this.m_bSetValue = true;
                MapClipLayerData data = row.Tag as MapClipLayerData;
                row.Cells[m_clmIsClip.Index].Value = data.IsClip;
                row.Cells[m_clmLayerName.Index].Value = data.ClipLayer.Name;
                row.Cells[m_clmTargetDataset.Index].Value = data.SettingData.TargetDatasetName;
                row.Cells[m_clmTargetDatasource.Index].Value = data.SettingData.TargetDatasource.Alias;
                row.Cells[m_clmClipType.Index].Value = data.SettingData.InsideRegion ? SpatialAnalystResources.String_MapClip_In : SpatialAnalystResources.String_MapClip_Out;
                row.Cells[m_clmErase.Index].Value = data.SettingData.EraseRegion ? SpatialAnalystResources.String_MapClip_Yes : SpatialAnalystResources.String_MapClip_No;
                this.m_bSetValue = false;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 通过DataGridView的选中行设置控件状态
        /// </summary>
        /// <param name="data"></param>	
        private void SetControlValue(MapClipLayerData data)
        {
            try
            {
                // With data, the side controls mirror one row. With null, they are cleared and
                // disabled, and OK is disabled too, so nothing can run without a selection.
                if (data != null)
                {
                    this.m_comboBoxTargetDatasource.Enabled = true;
                    this.m_checkBoxExactClip.Enabled = true;
                    this.m_checkBoxErase.Enabled = true;
                    this.m_groupBoxClipMode.Enabled = true;
                    this.m_checkBoxIsClip.Enabled = true;
                    this.m_buttonGiveSameValue.Enabled = true;
                    this.m_buttonOK.Enabled = true;

                    // The text box is enabled only when the setting's datasource is present in the
                    // combo box, that is, when SelectedIndex is not -1.
                    this.m_comboBoxTargetDatasource.SelectedDatasource = data.SettingData.TargetDatasource;
                    this.m_textBoxTargetDataset.Enabled = this.m_comboBoxTargetDatasource.SelectedIndex == -1 ? false : true;
                    this.m_textBoxTargetDataset.Text = data.SettingData.TargetDatasetName;
                    this.m_checkBoxExactClip.CheckState = data.SettingData.ExactClip ? CheckState.Checked : CheckState.Unchecked;
                    // Exact clipping applies only to image and grid datasets, so for other types
                    // the box shows the stored value but stays disabled.
                    this.m_checkBoxExactClip.Enabled = (data.ClipLayer.Dataset.Type == DatasetType.Image || data.ClipLayer.Dataset.Type == DatasetType.Grid);
                    this.m_checkBoxErase.CheckState = data.SettingData.EraseRegion ? CheckState.Checked : CheckState.Unchecked;
                    // Uses the same rule as the erase grid cell: writable datasource, writable
                    // dataset, vector and not text.
                    this.m_checkBoxErase.Enabled = !data.ClipLayer.Dataset.Datasource.IsReadOnly && !data.ClipLayer.Dataset.IsReadOnly && data.ClipLayer.Dataset is DatasetVector && data.ClipLayer.Dataset.Type != DatasetType.Text;
                    this.m_checkBoxIsClip.CheckState = data.IsClip ? CheckState.Checked : CheckState.Unchecked;
                    this.m_radioButtonInsideRegion.Checked = data.SettingData.InsideRegion;
                    this.m_radioButtonOutsideRegion.Checked = !data.SettingData.InsideRegion;
                }
                else
                {
                    // With no selection, exact clip shows checked and neither radio button is
                    // chosen, which matches a fresh setting.
                    this.m_comboBoxTargetDatasource.SelectedIndex = -1;
                    this.m_textBoxTargetDataset.Text = string.Empty;
                    this.m_checkBoxExactClip.CheckState = CheckState.Checked;
                    this.m_checkBoxErase.CheckState = CheckState.Unchecked;
                    this.m_radioButtonInsideRegion.Checked = false;
                    this.m_radioButtonOutsideRegion.Checked = false;

                    this.m_comboBoxTargetDatasource.Enabled = false;
                    this.m_textBoxTargetDataset.Enabled = false;
                    this.m_checkBoxExactClip.Enabled = false;
                    this.m_checkBoxErase.Enabled = false;
                    this.m_groupBoxClipMode.Enabled = false;
                    this.m_checkBoxIsClip.Enabled = false;
                    this.m_buttonGiveSameValue.Enabled = false;
                    this.m_buttonOK.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 通过DataGridView的选中行设置控件的值
        /// </summary>
        private void SetControlState()
        {
            try
            {
                // The first selected row fills the controls; every further row is compared with it
                // to build a combined state.
                if (this.m_dataGridViewSetting.SelectedRows.Count > 0)
                {
                    MapClipLayerData data = this.m_dataGridViewSetting.SelectedRows[0].Tag as MapClipLayerData;
                    this.SetControlValue(data);

                    if (this.m_dataGridViewSetting.SelectedRows.Count > 1)
                    {
                        for (int i = 1; i < this.m_dataGridViewSetting.SelectedRows.Count; i++)
                        {
                            MapClipLayerData tempData = this.m_dataGridViewSetting.SelectedRows[i].Tag as MapClipLayerData;
                            // If the first row could not use exact clip but a later one is a grid
                            // or image, the box is enabled and takes that row's value.
                            if (!this.m_checkBoxExactClip.Enabled)
                            {
                                if (tempData.ClipLayer.Dataset.Type == DatasetType.Grid || tempData.ClipLayer.Dataset.Type == DatasetType.Image)
                                {
                                    this.m_checkBoxExactClip.Enabled = true;
                                    m_checkBoxExactClip.Checked = tempData.SettingData.ExactClip;
                                }
                            }

                            // When rows disagree, the box becomes Indeterminate and stays so for
                            // the rest of the loop. For example, two grid rows with exact clip on
                            // and off give Indeterminate.
                            if (this.m_checkBoxExactClip.Enabled && this.m_checkBoxExactClip.CheckState != CheckState.Indeterminate
                                && tempData.SettingData.ExactClip != m_checkBoxExactClip.Checked)
                            {
                                this.m_checkBoxExactClip.CheckState = CheckState.Indeterminate;
                            }

                            // Erase is enabled as soon as any selected row is a vector dataset;
                            // this check does not repeat the read-only and text tests used for a
                            // single row.
                            if (!this.m_checkBoxErase.Enabled && tempData.ClipLayer.Dataset is DatasetVector)
                            {
                                this.m_checkBoxErase.Enabled = true;
                            }

                            if (this.m_checkBoxErase.Enabled && this.m_checkBoxErase.CheckState != CheckState.Indeterminate
                                && tempData.SettingData.EraseRegion != m_checkBoxErase.Checked)
                            {
                                this.m_checkBoxErase.CheckState = CheckState.Indeterminate;
                            }

                            // Mixed clip modes leave both radio buttons unchecked, so neither mode
                            // is shown as shared.
                            if (tempData.SettingData.InsideRegion != data.SettingData.InsideRegion)
                            {
                                this.m_radioButtonInsideRegion.Checked = false;
                                this.m_radioButtonOutsideRegion.Checked = false;
                            }

                            if (this.m_checkBoxIsClip.Enabled && this.m_checkBoxIsClip.CheckState != CheckState.Indeterminate
                                && tempData.IsClip != data.IsClip)
                            {
                                this.m_checkBoxIsClip.CheckState = CheckState.Indeterminate;
                            }

                            // Target names differ per dataset, so with more than one row selected
                            // the name box is left empty.
                            m_textBoxTargetDataset.Text = string.Empty;
                        }
                    }
                }
                else
                {
                    this.SetControlValue(null);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取需要裁剪的图层数目
        /// </summary>
        /// <returns></returns>
        private int GetIsClipLayerCount()
        {
            // Counts layers marked for clipping; Clip uses it to share the progress bar, and with
            // zero nothing is clipped.
            int count = 0;
            try
            {
                foreach (MapClipLayerData item in m_clipLayerDatas)
                {
                    if (item.IsClip)
                    {
                        count++;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return count;
        }

        /// <summary>
        /// 修正目标数据集名称
        /// </summary>
        /// <param name="rowIndex"></param>
        private void CorrectDatasetNameError(int rowIndex)
        {
            try
            {
                // Called when an edit leaves an error on the name box. It either restores the
                // stored name or replaces the typed one with a free name, and pushes the result to
                // the rows of the same dataset.
                DataGridViewRow row = this.m_dataGridViewSetting.Rows[rowIndex];
                DataGridViewCell cell = this.m_dataGridViewSetting[m_clmTargetDataset.Index, rowIndex];

                MapClipLayerData layerData = row.Tag as MapClipLayerData;
                // An empty cell falls back to the last stored target name, so a row never ends
                // with no target name.
                if (cell.Value == null || cell.Value.ToString() == string.Empty)
                {
                    cell.Value = layerData.SettingData.TargetDatasetName;
                    this.m_textBoxTargetDataset.Text = layerData.SettingData.TargetDatasetName;
                    this.SetSameDatasetRows(layerData.SettingData, this.m_clmTargetDataset.Index, cell.Value.ToString());
                }

                else if (!this.IsAvailableDatasetName(layerData.SettingData.TargetDatasource, cell.Value.ToString()))
                {
                    // An unavailable name is replaced by one from GetAvailableDatasetName; for
                    // example, a typed "Roads" that is taken may become "Roads_1".
                    cell.Value = this.GetAvailableDatasetName(layerData.SettingData.TargetDatasource, cell.Value.ToString());
                    layerData.SettingData.TargetDatasetName = cell.Value.ToString();
                    this.m_textBoxTargetDataset.Text = layerData.SettingData.TargetDatasetName;
                    this.SetSameDatasetRows(layerData.SettingData, this.m_clmTargetDataset.Index, cell.Value.ToString());
                }
                this.m_errorProvider.Clear();
            }
            catch
            {
                // Any failure, such as a row index out of range, is swallowed without logging and
                // leaves the error icon in place.
                return;
            }
        }

        /// <summary>
        /// 判断提供的名称是否可用
        /// </summary>
        /// <param name="checkData"></param>
        /// <returns></returns>
        private bool IsAvailableDatasetName(MapClipSettingData checkData)
        {
            // Checks a setting's own name. It is unavailable if the setting itself reports it so,
            // or if another setting aims at the same datasource with the same name, compared
            // without case. The setting itself is excluded by reference, and any exception leaves
            // the result true.
            bool isAvailable = true;

            try
            {
                if (!checkData.DatasetNameAvailable)
                {
                    isAvailable = false;
                }
                else
                {
                    foreach (MapClipSettingData tempData in this.m_clipSettingDatas)
                    {
                        // ToLower on both sides makes "Roads" and "ROADS" collide, so two settings
                        // cannot target names that differ only in case.
                        if (checkData.TargetDatasetName.ToLower() == tempData.TargetDatasetName.ToLower() && !object.ReferenceEquals(checkData, tempData) && checkData.TargetDatasource == tempData.TargetDatasource)
                        {
                            isAvailable = false;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return isAvailable;
        }

        /// <summary>
        /// 判断提供的名称是否可用
        /// </summary>
        /// <param name="datasource"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool IsAvailableDatasetName(Datasource datasource, string name)
        {
            // Checks a candidate name against the datasource and against every setting in the
            // dialog, the caller's own included, so a name already held by any setting counts as
            // taken. An exception, for example on a null datasource, leaves the result true.
            bool isAvailable = true;

            try
            {
                if (!datasource.Datasets.IsAvailableDatasetName(name))
                {
                    isAvailable = false;
                }
                else
                {
                    foreach (MapClipSettingData tempData in this.m_clipSettingDatas)
                    {
                        // Settings that target a different datasource are ignored; the same name
                        // in two datasources is allowed.
                        if (name.ToLower() == tempData.TargetDatasetName.ToLower() && datasource == tempData.TargetDatasource)
                        {
                            isAvailable = false;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return isAvailable;
        }

        /// <summary>
        /// 获取字符串长度
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>返回字符串长度</returns>
        private int GetStringLength(string str)
        {
            // Counts each character above code 255 twice, so "ab" followed by one CJK character
            // gives 3 + 1 = 4. Null input is caught and logged, and 0 is returned.
            int strLength = 0;
            try
            {
                strLength = str.Length;
                Char[] strChar = str.ToCharArray();
                foreach (Char temp in strChar)
                {
                    if (Convert.ToInt32(temp) > 255)
                    {
                        strLength++;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return strLength;
        }

        /// <summary>
        /// 获取可用的数据集名称
        /// </summary>
        /// <param name="datasource"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private string GetAvailableDatasetName(Datasource datasource, string name)
        {
            // Starts from the datasource's own suggestion and, if that still collides with a name
            // chosen in this dialog, varies the numeric suffix until both the datasource and all
            // settings accept it. If everything fails, the input name is returned unchanged.
            string availableName = name;
            try
            {
                // The datasource's suggestion only knows existing datasets, not names reserved by
                // other settings in this dialog, hence the second check below.
                name = datasource.Datasets.GetAvailableDatasetName(name);
                availableName = name;
                if (!this.IsAvailableDatasetName(datasource, name))
                {
                    // A trailing "_N" is treated as a counter to continue; a name without an
                    // underscore, or with a non-numeric tail, gets "_1", "_2" and so on appended.
                    int lastIndex = name.LastIndexOf('_');

                    int count = 1;
                    bool isParse = false;
                    string endPart = string.Empty;
                    if (lastIndex > -1)
                    {
                        endPart = name.Substring(lastIndex + 1);
                        isParse = Int32.TryParse(endPart, out count);
                    }

                    // The counter restarts at the parsed value, so the first candidate equals the
                    // taken name. For example, "Roads_3" tries "Roads_3", then "Roads_4", and so
                    // on until free.
                    if (isParse)
                    {
                        do
                        {
                            availableName = name.Remove(lastIndex + 1) + count.ToString();
                            count++;
                        }
                        while (!this.IsAvailableDatasetName(datasource, availableName));
                    }
                    else
                    {
                        // Appends "_1", "_2" and so on to the whole name. For example, "Roads"
                        // tries "Roads_1", then "Roads_2".
                        count = 1;
                        int loopCount = 0;
                        do
                        {
                            availableName = name + "_" + count.ToString();
                            count++;
                            loopCount++;
                            // After more than 1000 tries, the method recurses with the last
                            // character removed, and the loop condition then checks that result.
                            if (loopCount > 1000)
                            {
                                availableName = GetAvailableDatasetName(datasource, name.Remove(name.Length - 1));
                            }
                        }
                        while (!this.IsAvailableDatasetName(datasource, availableName));
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return availableName;
        }

        /// <summary>
        /// 创建进度条窗体
        /// </summary>
        private void NewMapClipProgressForm()
        {
            try
            {
                // Only one progress form exists at a time; pause is hidden, cancel is shown, and
                // the form is kept on top while Clip blocks the dialog's thread.
                if (this.m_progressForm == null)
                {
                    this.m_progressForm = new _FormProgressBar();
                    this.m_progressForm.PauseButtonVisiable = false;
                    this.m_progressForm.CancelButtonVisiable = true;
                    this.m_progressForm.CancelMessage = SpatialAnalystResources.String_MapClip_CancelMessage;
                    // The action-changed event only switches the cursor; stop and pause are read
                    // by Clip from ProgressFormAction between layers.
                    this.m_progressForm.ProgressActionChanged += new EventHandler<_FormProgressBar.ProgressEventArgs>(m_progressForm_ClipProgressChanged);
                    this.m_progressForm.TopMost = true;

                    // Shown before Clip starts, so the clip loop can write titles and values into
                    // it.
                    this.m_progressForm.BeginShow();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加图层到图层集合中
        /// </summary>
        /// <param name="layerData"></param>
        /// <param name="layers"></param>
        private void AddLayerToLayerGroup(MapClipLayerData layerData, SuperMap.Mapping.LayerGroup layers, int layerIndex)
        {
            try
            {
                // The layer is added only when the clip really produced the target dataset. A
                // layer whose clip failed is not removed from the group by the caller.
                if (layerData.IsClip
                    && layerData.SettingData.TargetDatasource.Datasets.Contains(layerData.SettingData.TargetDatasetName))
                {
                    // The new dataset is looked up by the target name, which is why the caller
                    // tests Contains first.
                    Dataset dataset = layerData.SettingData.TargetDatasource.Datasets[layerData.SettingData.TargetDatasetName];
                    SuperMap.Mapping.Layer layer = layerData.ClipLayer;
                    SuperMap.Mapping.Layer findLayer;
                    // A themed layer gets a copy of its theme, made by an XML round trip so the
                    // original layer's theme is not altered; any occurrence of the source dataset
                    // name in the theme's expressions is replaced with the new name.
                    if (layerData.ClipLayer.Theme != null)
                    {
                        Theme clipTheme = layer.Theme;
                        Theme theme = null;
                        // Expressions may name fields with a dataset prefix; replacing the old
                        // name keeps them valid against the clipped dataset. For example,
                        // "Roads.Type" becomes "Roads_1.Type".
                        string originalDatasetName = layerData.ClipLayer.Dataset.Name;
                        switch (clipTheme.Type)
                        {
                            case ThemeType.Unique:
                                theme = new ThemeUnique();
                                // The remaining cases follow the same pattern: copy by XML, then
                                // rewrite each expression that may hold the dataset name.
                                theme.FromXML(clipTheme.ToXML());
                                (theme as ThemeUnique).UniqueExpression = (theme as ThemeUnique).UniqueExpression.Replace(originalDatasetName, dataset.Name);
                                break;

                            case ThemeType.Label:
                                theme = new ThemeLabel();
                                theme.FromXML(clipTheme.ToXML());
                                (theme as ThemeLabel).LabelExpression = (theme as ThemeLabel).LabelExpression.Replace(originalDatasetName, dataset.Name);
                                // A label theme may hold a matrix of nested label themes; each
                                // cell's label and range expressions are rewritten too.
                                if ((theme as ThemeLabel).Labels != null && (theme as ThemeLabel).Labels.RowCount > 0)
                                {
                                    for (int i = 0; i < (theme as ThemeLabel).Labels.ColumnCount; i++)
                                    {
                                        for (int j = 0; j < (theme as ThemeLabel).Labels.RowCount; j++)
                                        {
                                            if ((theme as ThemeLabel).Labels[i, j] is ThemeLabel)
                                            {
                                                ((theme as ThemeLabel).Labels[i, j] as ThemeLabel).LabelExpression = ((theme as ThemeLabel).Labels[i, j] as ThemeLabel).LabelExpression.Replace(originalDatasetName, dataset.Name);
                                                ((theme as ThemeLabel).Labels[i, j] as ThemeLabel).RangeExpression = ((theme as ThemeLabel).Labels[i, j] as ThemeLabel).RangeExpression.Replace(originalDatasetName, dataset.Name);
                                            }
                                        }
                                    }
                                }
                                break;

                            case ThemeType.Range:
                                theme = new ThemeRange();
                                theme.FromXML(clipTheme.ToXML());
                                (theme as ThemeRange).RangeExpression = (theme as ThemeRange).RangeExpression.Replace(originalDatasetName, dataset.Name);
                                break;

                            case ThemeType.GraduatedSymbol:
                                theme = new ThemeGraduatedSymbol();
                                theme.FromXML(clipTheme.ToXML());
                                (theme as ThemeGraduatedSymbol).Expression = (theme as ThemeGraduatedSymbol).Expression.Replace(originalDatasetName, dataset.Name);
                                break;

                            case ThemeType.Graph:
                                theme = new ThemeGraph();
                                theme.FromXML(clipTheme.ToXML());
                                for (int i = 0; i < (theme as ThemeGraph).Count; i++)
                                {
                                    ThemeGraphItem item = (theme as ThemeGraph)[i];
                                    item.GraphExpression = item.GraphExpression.Replace(originalDatasetName, dataset.Name);
                                }
                                break;

                            case ThemeType.DotDensity:
                                theme = new ThemeDotDensity();
                                theme.FromXML(clipTheme.ToXML());
                                (theme as ThemeDotDensity).DotExpression = (theme as ThemeDotDensity).DotExpression.Replace(originalDatasetName, dataset.Name);
                                break;

                            case ThemeType.Custom:
                                theme = new ThemeCustom();
                                theme.FromXML(clipTheme.ToXML());

                                // Which custom expressions are rewritten depends on geometry:
                                // marker ones for points, line ones for lines, and line plus fill
                                // ones for regions.
                                if (layer.Dataset.Type == DatasetType.Point)
                                {
                                    (theme as ThemeCustom).MarkerSymbolIDExpression = (theme as ThemeCustom).MarkerSymbolIDExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).MarkerSizeExpression = (theme as ThemeCustom).MarkerSizeExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).MarkerAngleExpression = (theme as ThemeCustom).MarkerAngleExpression.Replace(originalDatasetName, dataset.Name);
                                }
                                else if (layer.Dataset.Type == DatasetType.Line)
                                {
                                    (theme as ThemeCustom).LineSymbolIDExpression = (theme as ThemeCustom).LineSymbolIDExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).LineColorExpression = (theme as ThemeCustom).LineColorExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).LineWidthExpression = (theme as ThemeCustom).LineWidthExpression.Replace(originalDatasetName, dataset.Name);
                                }
                                else if (layer.Dataset.Type == DatasetType.Region)
                                {
                                    (theme as ThemeCustom).LineSymbolIDExpression = (theme as ThemeCustom).LineSymbolIDExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).LineColorExpression = (theme as ThemeCustom).LineColorExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).LineWidthExpression = (theme as ThemeCustom).LineWidthExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).FillSymbolIDExpression = (theme as ThemeCustom).FillSymbolIDExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).FillBackColorExpression = (theme as ThemeCustom).FillBackColorExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).FillForeColorExpression = (theme as ThemeCustom).FillForeColorExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).FillGradientModeExpression = (theme as ThemeCustom).FillGradientModeExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).FillGradientAngleExpression = (theme as ThemeCustom).FillGradientAngleExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).FillGradientOffsetRatioXExpression = (theme as ThemeCustom).FillGradientOffsetRatioXExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).FillGradientOffsetRatioYExpression = (theme as ThemeCustom).FillGradientOffsetRatioYExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).FillOpaqueRateExpression = (theme as ThemeCustom).FillOpaqueRateExpression.Replace(originalDatasetName, dataset.Name);
                                }
                                break;

                            // Grid themes are copied without expression changes.
                            case ThemeType.GridUnique:
                                theme = new ThemeGridUnique();
                                theme.FromXML(clipTheme.ToXML());
                                break;

                            case ThemeType.GridRange:
                                theme = new ThemeGridRange();
                                theme.FromXML(clipTheme.ToXML());
                                break;
                        }

                        // The layer is first added to the saved map's layer list with the copied
                        // theme; the map keeps its own copy, so the local theme is disposed right
                        // after.
                        findLayer = this.m_saveMap.Layers.Add(dataset, theme, false);
                        theme.Dispose();
                        // Copies display and behaviour settings so the clipped layer looks and
                        // behaves like the one it replaces.
                        this.CopyLayerProperties(layer, findLayer);
                    }
                    else if (layerData.ClipLayer.AdditionalSetting != null)
                    {
                        // An unthemed layer with an additional setting passes that setting on to
                        // the new layer.
                        findLayer = this.m_saveMap.Layers.Add(dataset, layer.AdditionalSetting, false);
                        this.CopyLayerProperties(layer, findLayer);
                    }
                    else
                    {
                        findLayer = this.m_saveMap.Layers.Add(dataset, false);
                        this.CopyLayerProperties(layer, findLayer);
                    }
                    // 把新的 layer 放置在原来同样的位置
                    layers.Insert(layerIndex, findLayer);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加图层到图层集合中
        /// </summary>
        /// <param name="layerData"></param>
        private void AddLayerToMap(MapClipLayerData layerData, int layerIndex)
        {
            // Same theme and property copying as AddLayerToLayerGroup, but the new layer is
            // inserted straight into the saved map's top-level list at the index the original
            // layer held.
            try
            {
                if (layerData.IsClip
                    && layerData.SettingData.TargetDatasource.Datasets.Contains(layerData.SettingData.TargetDatasetName))
                {
                    Dataset dataset = layerData.SettingData.TargetDatasource.Datasets[layerData.SettingData.TargetDatasetName];
                    SuperMap.Mapping.Layer layer = layerData.ClipLayer;
                    SuperMap.Mapping.Layer findLayer;
                    // Theme handling matches AddLayerToLayerGroup case for case; a change to one
                    // should be made in both.
                    if (layerData.ClipLayer.Theme != null)
                    {
                        Theme clipTheme = layer.Theme;
                        Theme theme = null;
                        string originalDatasetName = layerData.ClipLayer.Dataset.Name;
                        switch (clipTheme.Type)
                        {
                            case ThemeType.Unique:
                                theme = new ThemeUnique();
                                theme.FromXML(clipTheme.ToXML());
                                (theme as ThemeUnique).UniqueExpression = (theme as ThemeUnique).UniqueExpression.Replace(originalDatasetName, dataset.Name);
                                break;

                            case ThemeType.Label:
                                theme = new ThemeLabel();
                                theme.FromXML(clipTheme.ToXML());
                                (theme as ThemeLabel).LabelExpression = (theme as ThemeLabel).LabelExpression.Replace(originalDatasetName, dataset.Name);
                                if ((theme as ThemeLabel).Labels != null && (theme as ThemeLabel).Labels.RowCount > 0)
                                {
                                    for (int i = 0; i < (theme as ThemeLabel).Labels.ColumnCount; i++)
                                    {
                                        for (int j = 0; j < (theme as ThemeLabel).Labels.RowCount; j++)
                                        {
                                            if ((theme as ThemeLabel).Labels[i, j] is ThemeLabel)
                                            {
                                                ((theme as ThemeLabel).Labels[i, j] as ThemeLabel).LabelExpression = ((theme as ThemeLabel).Labels[i, j] as ThemeLabel).LabelExpression.Replace(originalDatasetName, dataset.Name);
                                                ((theme as ThemeLabel).Labels[i, j] as ThemeLabel).RangeExpression = ((theme as ThemeLabel).Labels[i, j] as ThemeLabel).RangeExpression.Replace(originalDatasetName, dataset.Name);
                                            }
                                        }
                                    }
                                }
                                break;

                            case ThemeType.Range:
                                theme = new ThemeRange();
                                theme.FromXML(clipTheme.ToXML());
                                (theme as ThemeRange).RangeExpression = (theme as ThemeRange).RangeExpression.Replace(originalDatasetName, dataset.Name);
                                break;

                            case ThemeType.GraduatedSymbol:
                                theme = new ThemeGraduatedSymbol();
                                theme.FromXML(clipTheme.ToXML());
                                (theme as ThemeGraduatedSymbol).Expression = (theme as ThemeGraduatedSymbol).Expression.Replace(originalDatasetName, dataset.Name);
                                break;

                            case ThemeType.Graph:
                                theme = new ThemeGraph();
                                theme.FromXML(clipTheme.ToXML());
                                for (int i = 0; i < (theme as ThemeGraph).Count; i++)
                                {
                                    ThemeGraphItem item = (theme as ThemeGraph)[i];
                                    item.GraphExpression = item.GraphExpression.Replace(originalDatasetName, dataset.Name);
                                }
                                break;

                            case ThemeType.DotDensity:
                                theme = new ThemeDotDensity();
                                theme.FromXML(clipTheme.ToXML());
                                (theme as ThemeDotDensity).DotExpression = (theme as ThemeDotDensity).DotExpression.Replace(originalDatasetName, dataset.Name);
                                break;

                            case ThemeType.Custom:
                                theme = new ThemeCustom();
                                theme.FromXML(clipTheme.ToXML());

                                if (layer.Dataset.Type == DatasetType.Point)
                                {
                                    (theme as ThemeCustom).MarkerSymbolIDExpression = (theme as ThemeCustom).MarkerSymbolIDExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).MarkerSizeExpression = (theme as ThemeCustom).MarkerSizeExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).MarkerAngleExpression = (theme as ThemeCustom).MarkerAngleExpression.Replace(originalDatasetName, dataset.Name);
                                }
                                else if (layer.Dataset.Type == DatasetType.Line)
                                {
                                    (theme as ThemeCustom).LineSymbolIDExpression = (theme as ThemeCustom).LineSymbolIDExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).LineColorExpression = (theme as ThemeCustom).LineColorExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).LineWidthExpression = (theme as ThemeCustom).LineWidthExpression.Replace(originalDatasetName, dataset.Name);
                                }
                                else if (layer.Dataset.Type == DatasetType.Region)
                                {
                                    (theme as ThemeCustom).LineSymbolIDExpression = (theme as ThemeCustom).LineSymbolIDExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).LineColorExpression = (theme as ThemeCustom).LineColorExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).LineWidthExpression = (theme as ThemeCustom).LineWidthExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).FillSymbolIDExpression = (theme as ThemeCustom).FillSymbolIDExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).FillBackColorExpression = (theme as ThemeCustom).FillBackColorExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).FillForeColorExpression = (theme as ThemeCustom).FillForeColorExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).FillGradientModeExpression = (theme as ThemeCustom).FillGradientModeExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).FillGradientAngleExpression = (theme as ThemeCustom).FillGradientAngleExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).FillGradientOffsetRatioXExpression = (theme as ThemeCustom).FillGradientOffsetRatioXExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).FillGradientOffsetRatioYExpression = (theme as ThemeCustom).FillGradientOffsetRatioYExpression.Replace(originalDatasetName, dataset.Name);
                                    (theme as ThemeCustom).FillOpaqueRateExpression = (theme as ThemeCustom).FillOpaqueRateExpression.Replace(originalDatasetName, dataset.Name);
                                }
                                break;

                            case ThemeType.GridUnique:
                                theme = new ThemeGridUnique();
                                theme.FromXML(clipTheme.ToXML());
                                break;

                            case ThemeType.GridRange:
                                theme = new ThemeGridRange();
                                theme.FromXML(clipTheme.ToXML());
                                break;
                        }

                        // Inserting at layerIndex, right after the caller removed the original
                        // there, keeps the map's drawing order and its layer count.
                        findLayer = this.m_saveMap.Layers.Insert(layerIndex, dataset, theme);
                        theme.Dispose();
                        this.CopyLayerProperties(layer, findLayer);
                    }
                    else if (layerData.ClipLayer.AdditionalSetting != null)
                    {
                        // An unthemed layer with an additional setting is inserted with that
                        // setting.
                        findLayer = this.m_saveMap.Layers.Insert(layerIndex, dataset, layer.AdditionalSetting);
                        this.CopyLayerProperties(layer, findLayer);
                    }
                    else
                    {
                        findLayer = this.m_saveMap.Layers.Insert(layerIndex, dataset);
                        this.CopyLayerProperties(layer, findLayer);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 拷贝图层属性
        /// </summary>
        /// <param name="fromLayer"></param>
        /// <param name="toLayer"></param>
        private void CopyLayerProperties(SuperMap.Mapping.Layer fromLayer, SuperMap.Mapping.Layer toLayer)
        {
            try
            {
                // Visibility ranges, filters, clip-region settings, symbol scaling and editing or
                // selection flags are all carried over; the dataset and theme are not, since they
                // were set when the layer was created.
                toLayer.ClipRegion = fromLayer.ClipRegion;
                toLayer.Description = fromLayer.Description;
                toLayer.DisplayFilter = fromLayer.DisplayFilter;
                toLayer.FillMarkerOrder = fromLayer.FillMarkerOrder;
                toLayer.IsClipRegionEnabled = fromLayer.IsClipRegionEnabled;
                toLayer.IsCompleteLineSymbolDisplayed = fromLayer.IsCompleteLineSymbolDisplayed;
                toLayer.IsCrossroadOptimized = fromLayer.IsCrossroadOptimized;
                toLayer.IsEditable = fromLayer.IsEditable;
                toLayer.IsRepresentationEnabled = fromLayer.IsRepresentationEnabled;
                toLayer.IsSelectable = fromLayer.IsSelectable;
                toLayer.IsSnapable = fromLayer.IsSnapable;
                toLayer.IsSymbolScalable = fromLayer.IsSymbolScalable;
                toLayer.IsVisible = fromLayer.IsVisible;
                toLayer.MaxVisibleScale = fromLayer.MaxVisibleScale;
                toLayer.MinVisibleGeometrySize = fromLayer.MinVisibleGeometrySize;
                toLayer.MinVisibleScale = fromLayer.MinVisibleScale;
                toLayer.OpaqueRate = fromLayer.OpaqueRate;
                toLayer.RepresentationField = fromLayer.RepresentationField;
                toLayer.SymbolScale = fromLayer.SymbolScale;
                toLayer.ValueExpressions = fromLayer.ValueExpressions;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除因地图裁剪指定的裁剪结果数据集，当裁剪中断时使用
        /// </summary>
        private void DeleteClippedDatasets()
        {
            try
            {
                // While subscribed, Output_Outputting cancels each message, so deleting the
                // partial results adds nothing to the output window.
                Application.ActiveApplication.Output.Outputting += new OutputtingEventHandler(Output_Outputting);
                int total = m_clipLayerDatas.Count;
                int index = 0;
                foreach (MapClipLayerData layerData in m_clipLayerDatas)
                {
                    index++;
                    // Only results that this run produced, marked IsExecuted and still present in
                    // the target datasource, are deleted; the flag is then cleared so a later OK
                    // clips them again.
                    if (layerData.SettingData.IsExecuted && layerData.SettingData.TargetDatasource.Datasets.Contains(layerData.SettingData.TargetDatasetName))
                    {
                        layerData.SettingData.TargetDatasource.Datasets.Delete(layerData.SettingData.TargetDatasetName);
                        layerData.SettingData.IsExecuted = false;
                        // The title shows position over total layer data; for example, deleting
                        // the third of five shows 3 and 5.
                        if (m_progressForm != null && m_progressForm.Value > 0)
                        {
                            m_progressForm.ProgressTitle = string.Format(SpatialAnalystResources.String_MapClip_ProgressMessage, index.ToString(), total.ToString());
                        }
                    }
                }
                Application.ActiveApplication.Output.Outputting -= new OutputtingEventHandler(Output_Outputting);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置相同数据集的记录行的某一列的值
        /// </summary>
        /// <param name="settingData">裁剪的设置数据</param>
        /// <param name="clmIndex">记录行的列索引</param>
        /// <param name="value">记录行对应列的值</param>
        private void SetSameDatasetRows(MapClipSettingData settingData, int clmIndex, object value)
        {
            try
            {
                // Copies a value into every row of the same dataset. It does nothing when only one
                // row uses the setting; IsClip is not propagated because it belongs to the layer.
                if (settingData != null && settingData.ConnectedLayerDatas.Count > 1 && value != null)
                {
                    if (clmIndex == m_clmTargetDatasource.Index)
                    {
                        foreach (MapClipLayerData tempData in settingData.ConnectedLayerDatas)
                        {
                            tempData.DataRow.Cells[this.m_clmTargetDatasource.Index].Value = value;
                        }
                    }
                    else if (clmIndex == m_clmTargetDataset.Index)
                    {
                        foreach (MapClipLayerData tempData in settingData.ConnectedLayerDatas)
                        {
                            tempData.DataRow.Cells[this.m_clmTargetDataset.Index].Value = value;
                        }
                    }
                    else if (clmIndex == m_clmClipType.Index)
                    {
                        foreach (MapClipLayerData tempData in settingData.ConnectedLayerDatas)
                        {
                            tempData.DataRow.Cells[this.m_clmClipType.Index].Value = value;
                        }
                    }
                    else if (clmIndex == m_clmErase.Index)
                    {
                        foreach (MapClipLayerData tempData in settingData.ConnectedLayerDatas)
                        {
                            tempData.DataRow.Cells[this.m_clmErase.Index].Value = value;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Clip()
        {
            try
            {
                // Merges the clip shapes into one region, clips each marked layer into its target,
                // optionally swaps results into a copy of the map, and drives the progress form.
                // The progress counters are reset in finally whatever happens.
                GeoRegion clipRegion = null;
                if (m_clipRegions != null && m_clipRegions.Length > 0)
                {
                    // The first region is cloned, so releasing intermediate unions never touches
                    // the caller's array. With regions A, B and C the result is union(union(A, B),
                    // C).
                    clipRegion = m_clipRegions[0].Clone() as GeoRegion;
                    for (int i = 1; i < m_clipRegions.Length; i++)
                    {
                        Geometry previousUnion = clipRegion;
                        // Each step makes a new geometry, so the previous union is released at
                        // once; only the final union survives the loop.
                        clipRegion = Geometrist.Union(previousUnion, m_clipRegions[i]) as GeoRegion;
                        CommonToolkit.ReleaseGeometry(ref previousUnion);
                    }
                }
                else if (m_clipCircle != null)
                {
                    // A circle is turned into a region, so all later steps handle one geometry
                    // type.
                    clipRegion = m_clipCircle.ConvertToRegion(120);
                }

                if (clipRegion != null)
                {
                    try
                    {
                        // Counted before the loop so the bar can be split evenly among the layers
                        // to clip.
                        int totalCount = GetIsClipLayerCount();
                        // Raster clipping reports its own percentage; the handler turns it into a
                        // position inside the current layer's share of the bar. It is unsubscribed
                        // in finally.
                        RasterClip.Stepped += new SteppedEventHandler(RasterClip_Stepped);
                        if (totalCount > 0)
                        {
                            // With 3 layers each one gets 33.33 percent, so finishing layer 2
                            // moves the bar to 66.
                            m_layerPercent = 100.0 / totalCount;
                            foreach (MapClipLayerData item in m_clipLayerDatas)
                            {
                                if (item.IsClip)
                                {
                                    m_progressForm.ProgressMessage = string.Format(SpatialAnalystResources.String_MapClip_ProgressCurrentLayer, item.ClipLayer.Caption);
                                    m_progressForm.ProgressTitle = string.Format(SpatialAnalystResources.String_MapClip_ProgressMessage, this.m_finishCount.ToString(), totalCount.ToString());
                                    // The executed flag lives on the shared setting, so once it is
                                    // set, later layers of the same dataset skip the clip and go
                                    // straight to the map update.
                                    if (!item.SettingData.IsExecuted)
                                    {
                                        bool success = false;
                                        //裁剪的坐标系和目标数据集坐标系不一样，则要把裁剪区域的坐标系改成数据集的坐标系
                                        if (m_formMap.MapControl.Map.IsDynamicProjection && item.ClipLayer.Dataset.PrjCoordSys != null
                                            && item.ClipLayer.Dataset.PrjCoordSys.Type != PrjCoordSysType.NonEarth
                                            && m_formMap.MapControl.Map.PrjCoordSys.ToXML() != item.ClipLayer.Dataset.PrjCoordSys.ToXML())
                                        {
                                            // The map draws with dynamic projection in a different
                                            // system than the dataset, so a copy of the region is
                                            // converted into the dataset's system. The shared
                                            // region stays in map coordinates for the next layer.
                                            GeoRegion tempClipRegion = clipRegion.Clone() as GeoRegion;
                                            CoordSysTranslator.Convert(tempClipRegion, m_formMap.MapControl.Map.PrjCoordSys, item.ClipLayer.Dataset.PrjCoordSys, new CoordSysTransParameter(), CoordSysTransMethod.PositionVector);
                                            // The converted copy is disposed right after use; the
                                            // unconverted region is released in finally.
                                            success = item.ExecuteClip(tempClipRegion);
                                            tempClipRegion.Dispose();
                                        }
                                        else
                                        {
                                            success = item.ExecuteClip(clipRegion);
                                        }

                                        // A failed layer is reported and counted, but the loop
                                        // goes on with the next layer.
                                        if (!success)
                                        {
                                            Application.ActiveApplication.Output.Output(
                                                string.Format(SpatialAnalystResources.String_MapClip_Faild,
                                                item.ClipLayer.Caption));
                                            Application.ActiveApplication.UserInfoManage.FunctionFailed(m_funID);
                                        }
                                        else
                                        {
                                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(m_funID);
                                        }
                                    }

                                    // The map copy is updated after each layer, so a stop part-way
                                    // leaves it holding only the layers done so far; the OK
                                    // handler does not save it after a stop.
                                    if (m_bSaveAsMap)
                                    {
                                        // The copy is made from the map's XML on first use and
                                        // then reused for every later layer.
                                        if (this.m_saveMap == null)
                                        {
                                            this.m_saveMap = new SuperMap.Mapping.Map(Application.ActiveApplication.Workspace);
                                            this.m_saveMap.FromXML(this.m_formMap.MapControl.Map.ToXML());
                                        }

                                        SuperMap.Mapping.Layer findLayer = null;
                                        // The count is read once. Replacing a layer removes and
                                        // inserts at the same index, and the excluded types are
                                        // removed only after the loop, so the count stays valid
                                        // while iterating.
                                        int count = m_saveMap.Layers.Count;
                                        SuperMap.Mapping.Layers layers = m_saveMap.Layers;
                                        // Layers of types InitClipDatas excludes are gathered here
                                        // and removed from the saved map by name after the loop.
                                        List<string> unclippedLayerNames = new List<string>();
                                        for (int i = 0; i < count; i++)
                                        {
                                            findLayer = this.m_saveMap.Layers[i];
                                            // Groups are searched recursively for the current
                                            // layer and never treated as a layer themselves.
                                            if (findLayer is SuperMap.Mapping.LayerGroup)
                                            {
                                                this.TraversalLayGroup(findLayer as SuperMap.Mapping.LayerGroup, item);
                                                continue;
                                            }

                                            if (findLayer.Dataset != null)
                                            {
                                                // Uses the same five dataset types excluded in
                                                // InitClipDatas.
                                                if (findLayer.Dataset.Type == DatasetType.Network
                                                    || findLayer.Dataset.Type == DatasetType.LineM
                                                    || findLayer.Dataset.Type == DatasetType.PointZ
                                                    || findLayer.Dataset.Type == DatasetType.LineZ
                                                    || findLayer.Dataset.Type == DatasetType.RegionZ)
                                                {
                                                    unclippedLayerNames.Add(findLayer.Name);
                                                    continue;
                                                }
                                            }

                                            // Layers are matched by caption, so every layer in the
                                            // copy with the same caption as the clipped layer is
                                            // replaced, and only when the target dataset exists.
                                            if (findLayer.Caption == item.ClipLayer.Caption
                                                && item.SettingData.TargetDatasource.Datasets.Contains(item.SettingData.TargetDatasetName))
                                            {
                                                // 获取原来图层的位置索引
                                                int layerIndex = layers.IndexOf(findLayer);
                                                // 先删掉原有的
                                                layers.Remove(layerIndex);
                                                this.AddLayerToMap(item, layerIndex);
                                            }
                                        }

                                        // Removal by name is done after the index loop, so earlier
                                        // removals cannot shift the indices still being read.
                                        foreach (string recordsetName in unclippedLayerNames)
                                        {
                                            this.m_saveMap.Layers.Remove(recordsetName);
                                        }
                                    }
                                    // Counted even when the clip failed, so the bar always reaches
                                    // 100 percent after the last marked layer.
                                    m_finishCount++;
                                    UpdateProgressForm((int)(m_finishCount * m_layerPercent));
                                }
                                // Pausing blocks this thread on the form's reset event until the
                                // form releases it, then re-arms the event for the next pause.
                                if (m_progressForm.ProgressFormAction == ProgressFormAction.ProgressPause)
                                {
                                    m_progressForm.ResetEvent.WaitOne();
                                    m_progressForm.ResetEvent.Reset();
                                }
                                // Stop is checked only between layers, so the layer in progress
                                // always finishes first.
                                if (m_progressForm.ProgressFormAction == ProgressFormAction.ProgressStop)
                                {
                                    break;
                                }
                            }
                            m_progressForm.ProgressTitle = string.Format(SpatialAnalystResources.String_MapClip_ProgressMessage, this.m_finishCount.ToString(), totalCount.ToString());
                            this.m_progressForm.Refresh();
                        }
                    }
                    catch (Exception ex)
                    {
                        Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
                    }
                    finally
                    {
                        // Unsubscribing here keeps a later raster clip elsewhere from moving this
                        // dialog's progress bar.
                        RasterClip.Stepped -= new SteppedEventHandler(RasterClip_Stepped);
                        CommonToolkit.ReleaseGeometry(ref clipRegion);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Runs even after an exception, so the next OK starts counting from zero.
                m_finishCount = 0;
                m_layerPercent = 100.0;
            }
        }

        private void TraversalLayGroup(SuperMap.Mapping.LayerGroup layers, MapClipLayerData layerData)
        {
            // Searches a layer group, and any nested groups, for layers with the clipped layer's
            // caption, and replaces each one in place inside its own group. The count is read
            // once; remove-then-insert at the same index keeps it valid.
            int count = layers.Count;
            SuperMap.Mapping.Layer origionLayer = layerData.ClipLayer;
            SuperMap.Mapping.Layer findLayer = null;
            try
            {
                if (count > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        findLayer = layers[i];
                        // Nested groups are handled by recursion, so matches at any depth are
                        // replaced.
                        if (findLayer is SuperMap.Mapping.LayerGroup)
                        {
                            this.TraversalLayGroup(findLayer as SuperMap.Mapping.LayerGroup, layerData);
                            continue;
                        }

                        // The target dataset must exist; otherwise the original layer stays
                        // untouched in the group.
                        if (findLayer.Caption == origionLayer.Caption
                            && layerData.SettingData.TargetDatasource.Datasets.Contains(layerData.SettingData.TargetDatasetName))
                        {
                            //获取原来图层的位置索引
                            int layerIndex = layers.IndexOf(findLayer);

                            //先删掉原有的
                            layers.Remove(layerIndex);

                            this.AddLayerToLayerGroup(layerData, layers, layerIndex);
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
        /// 栅格裁剪进度
        /// </summary>
        private void RasterClip_Stepped(object sender, SteppedEventArgs e)
        {
            // Position = finished layers × share + raster percent × share / 100. With share 25,
            // one layer done and the raster at 40 percent, the bar shows 25 + 10 = 35.
            int finishCount = Math.Max(m_finishCount, 0);
            UpdateProgressForm((int)(finishCount * m_layerPercent + e.Percent * m_layerPercent / 100.0));
        }

        /// <summary>
        /// 更新进度条
        /// </summary>
        /// <param name="value"></param>
        private void UpdateProgressForm(int value)
        {
            // Refresh repaints at once, since the clip runs on the UI thread and the form would
            // not paint otherwise.
            m_progressForm.Value = value;
            m_progressForm.Refresh();
        }
        #endregion

        #region 窗体控件事件
        private void m_progressForm_ClipProgressChanged(object sender, _FormProgressBar.ProgressEventArgs e)
        {
            try
            {
                // Only switches the cursor: wait while running, default while paused. Stop is
                // handled by Clip and the OK handler.
                if (e.ProgressFormAction != ProgressFormAction.ProgressStop)
                {
                    if (e.ProgressFormAction == ProgressFormAction.ProgressStart)
                    {
                        this.Cursor = Cursors.WaitCursor;
                    }
                    else if (e.ProgressFormAction == ProgressFormAction.ProgressPause)
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Output_Outputting(object sender, OutputtingEventArgs e)
        {
            try
            {
                // Cancels every message while subscribed; DeleteClippedDatasets holds this
                // subscription only around its deletion loop.
                e.Cancel = true;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Marks the start for usage tracking; Clip reports success or failure per layer
                // under the same FunID.
                Application.ActiveApplication.UserInfoManage.FunctionStart(m_funID);
                // Pending edits in the name boxes commit through their LostFocus handlers before
                // clipping reads the settings.
                this.Focus();
                this.Cursor = Cursors.WaitCursor;
                NewMapClipProgressForm();
                DateTime tStart = DateTime.Now;
                Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_MapClip_Start, string.Empty));
                // Runs synchronously on this thread; the progress form's stop flag is read right
                // after it returns.
                Clip();
                // Only a run that was not stopped saves the map and closes the dialog with OK.
                if (m_progressForm.ProgressFormAction != ProgressFormAction.ProgressStop)
                {
                    if (this.m_bSaveAsMap && this.m_saveMap != null)
                    {
                        // Saved under the current text of the map-name box, from the XML of the
                        // map copy built in Clip.
                        Application.ActiveApplication.Workspace.Maps.Add(m_textBoxMapName.Text, m_saveMap.ToXML());
                    }
                    UserTipsControl tipctrl = new UserTipsControl();
                    DateTime tEnd = DateTime.Now;

                    string timer = _Toolkit.FormatTimeSpan(tEnd - tStart);
                    Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_MapClip_Finished, string.Empty, timer));

                    m_progressForm.Close();
                    m_progressForm = null;
                    this.Focus();

                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // A stop removes every dataset this run made, and DialogResult None keeps the
                    // dialog open so the user can change settings and retry.
                    DeleteClippedDatasets();
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_MapClip_Canceled);
                    base.DialogResult = System.Windows.Forms.DialogResult.None;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
                // Runs in every path, so no progress form is left open after OK, whether it
                // succeeded, stopped or threw.
                if (m_progressForm != null)
                {
                    this.m_progressForm.Close();
                    this.m_progressForm = null;
                }
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Also set by the designer on the button; this closes the dialog with Cancel
                // without touching any data.
                this.DialogResult = DialogResult.Cancel;
            }
            catch { }
        }

        private void m_dataGridViewSetting_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Applies one edited cell to its layer data or shared setting, mirrors it in the
                // side controls, and copies it to the rows of the same dataset. Header rows
                // (RowIndex -1) and programmatic writes are ignored.
                if (!this.m_bSetValue && e.RowIndex > -1)
                {
                    // Set before SetSameDatasetRows writes other rows, so those writes do not call
                    // this handler's logic again.
                    this.m_bSetValue = true;

                    MapClipLayerData data = this.m_dataGridViewSetting.Rows[e.RowIndex].Tag as MapClipLayerData;
                    object cellValue = this.m_dataGridViewSetting[e.ColumnIndex, e.RowIndex].Value;

                    if (data != null)
                    {

                        if (e.ColumnIndex == this.m_clmIsClip.Index)
                        {
                            // The check-box column holds a bool, so the cast is valid; IsClip is
                            // per layer and is not copied to other rows of the dataset.
                            data.IsClip = (bool)cellValue;

                            this.m_checkBoxIsClip.Checked = (bool)cellValue;

                            // Checking a row re-enables OK when a target datasource exists;
                            // unchecking one recomputes OK from HasClipRow, so OK turns off only
                            // when no row is left checked.
                            if (data.IsClip && !this.m_buttonOK.Enabled && this.m_comboBoxTargetDatasource.Items.Count > 0)
                            {
                                this.m_buttonOK.Enabled = true;
                            }
                            else if (!data.IsClip && m_buttonOK.Enabled && m_comboBoxTargetDatasource.Items.Count > 0)
                            {
                                m_buttonOK.Enabled = HasClipRow;
                            }
                        }
                        else if (e.ColumnIndex == this.m_clmTargetDatasource.Index)
                        {
                            // Cells hold datasource aliases, so the datasource is looked up by
                            // alias.
                            data.SettingData.TargetDatasource = this.Datasources[cellValue.ToString()];
                            this.m_comboBoxTargetDatasource.SelectedDatasource = data.SettingData.TargetDatasource;

                            // A datasource change resets the target name to a free variant of the
                            // source dataset name in the new datasource, dropping any name typed
                            // before.
                            string availableDatasetName = this.GetAvailableDatasetName(this.m_comboBoxTargetDatasource.SelectedDatasource, data.ClipLayer.Dataset.Name);
                            data.SettingData.TargetDatasetName = availableDatasetName;
                            this.m_dataGridViewSetting.Rows[e.RowIndex].Cells[m_clmTargetDataset.Index].Value = availableDatasetName;
                            this.m_textBoxTargetDataset.Text = availableDatasetName;

                            // The new name reaches the other rows of the dataset here; the
                            // datasource alias itself reaches them at the end of this method.
                            this.SetSameDatasetRows(data.SettingData, this.m_clmTargetDataset.Index, availableDatasetName);
                            this.m_errorProvider.Clear();
                        }
                        else if (e.ColumnIndex == this.m_clmTargetDataset.Index)
                        {
                            // A cleared cell is treated as an empty name, which the availability
                            // check then rejects.
                            if (cellValue == null)
                            {
                                cellValue = string.Empty;
                            }

                            this.m_textBoxTargetDataset.Text = cellValue.ToString();

                            // Only flags the error here; the setting keeps its old name until
                            // CellEndEdit or the text box's LostFocus applies or corrects it.
                            if (!this.IsAvailableDatasetName(data.SettingData.TargetDatasource, cellValue.ToString()))
                            {
                                this.m_errorProvider.SetIconAlignment(m_textBoxTargetDataset, ErrorIconAlignment.MiddleLeft);
                                this.m_errorProvider.SetError(m_textBoxTargetDataset, SpatialAnalystResources.String_MapClip_DatasetNameError);
                            }
                            else
                            {
                                this.m_errorProvider.Clear();
                            }
                        }
                        else if (e.ColumnIndex == this.m_clmClipType.Index)
                        {
                            // Anything other than the localized "In" string counts as outside.
                            if (cellValue.ToString() == SpatialAnalystResources.String_MapClip_In)
                            {
                                data.SettingData.InsideRegion = true;
                            }
                            else
                            {
                                data.SettingData.InsideRegion = false;
                            }

                            this.m_radioButtonInsideRegion.Checked = data.SettingData.InsideRegion;
                            this.m_radioButtonOutsideRegion.Checked = !data.SettingData.InsideRegion;
                        }
                        else if (e.ColumnIndex == this.m_clmErase.Index)
                        {
                            if (cellValue.ToString() == SpatialAnalystResources.String_MapClip_Yes)
                            {
                                data.SettingData.EraseRegion = true;
                            }
                            else
                            {
                                data.SettingData.EraseRegion = false;
                            }

                            this.m_checkBoxErase.Checked = data.SettingData.EraseRegion;
                        }
                        // Pushes the raw cell value to the other rows of the same dataset;
                        // SetSameDatasetRows acts only on the datasource, dataset name, clip type
                        // and erase columns.
                        this.SetSameDatasetRows(data.SettingData, e.ColumnIndex, cellValue);
                    }
                    this.m_bSetValue = false;
                }
            }
            catch (System.Exception ex)
            {
                // Clears the guard on failure as well, so later edits are still handled.
                this.m_bSetValue = false;
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewSetting_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // When editing of a name cell ends, an error left by CellValueChanged is
                // corrected; otherwise the typed name is stored in the setting.
                if (e.ColumnIndex == this.m_clmTargetDataset.Index)
                {
                    if (this.m_errorProvider.GetError(m_textBoxTargetDataset) != string.Empty)
                    {
                        this.CorrectDatasetNameError(e.RowIndex);
                    }
                    else
                    {
                        MapClipLayerData data = this.m_dataGridViewSetting.Rows[e.RowIndex].Tag as MapClipLayerData;
                        data.SettingData.TargetDatasetName = this.m_dataGridViewSetting[e.ColumnIndex, e.RowIndex].Value.ToString();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewSetting_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing at once makes combo and check-box cells raise CellValueChanged as soon as
            // they change, not only when the user leaves the cell.
            if (m_dataGridViewSetting.IsCurrentCellDirty == true)
            {
                this.m_dataGridViewSetting.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void m_dataGridViewSetting_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Each selection change refreshes the side controls from the selected rows.
                this.SetControlState();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewSetting_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+A in the grid runs the same code as the select-all button.
                if (e.Control && e.KeyCode == Keys.A)
                {
                    this.m_buttonSelectAll_Click(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxTargetDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Focused limits this to user choices; when SetControlValue moves the combo box,
                // the same event fires but is ignored.
                if (this.m_comboBoxTargetDatasource.Focused && !this.m_bSetValue)
                {
                    // An open cell editor is closed first so it cannot overwrite the new value;
                    // focus is then given back to the combo box.
                    if (this.m_dataGridViewSetting.EditingControl != null)
                    {
                        this.m_dataGridViewSetting.EndEdit();
                        this.m_comboBoxTargetDatasource.Focus();
                    }
                    foreach (DataGridViewRow row in m_dataGridViewSetting.SelectedRows)
                    {
                        // Writing the alias into each selected row raises CellValueChanged, which
                        // sets the datasource and a fresh target name for that row.
                        row.Cells[this.m_clmTargetDatasource.Index].Value = m_comboBoxTargetDatasource.SelectedDatasource.Alias;
                    }
                    // With several rows, or none, selected, the name box is cleared, since no
                    // single name applies.
                    if (this.m_dataGridViewSetting.SelectedRows.Count != 1)
                    {
                        this.m_textBoxTargetDataset.Text = string.Empty;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxTargetDataset_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // An error left on the name box is corrected for the first selected row. Otherwise
                // that row's cell value becomes the stored target name. With no selection, the
                // index access throws and is only logged.
                if (this.m_errorProvider.GetError(m_textBoxTargetDataset) != string.Empty)
                {
                    this.CorrectDatasetNameError(this.m_dataGridViewSetting.SelectedRows[0].Index);
                }
                else
                {
                    // Reads the name from the grid cell rather than the text box, since
                    // TextChanged has already written the text there.
                    MapClipLayerData layerData = this.m_dataGridViewSetting.SelectedRows[0].Tag as MapClipLayerData;
                    layerData.SettingData.TargetDatasetName = this.m_dataGridViewSetting.SelectedRows[0].Cells
                        [this.m_clmTargetDataset.Index].Value.ToString();
                    this.m_errorProvider.Clear();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxTargetDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only typing by the user is handled; text set by SetControlValue or
                // CorrectDatasetNameError does not pass the Focused test.
                if (this.m_textBoxTargetDataset.Focused && !this.m_bSetValue)
                {
                    if (this.m_dataGridViewSetting.EditingControl != null)
                    {
                        this.m_dataGridViewSetting.EndEdit();
                        this.m_textBoxTargetDataset.Focus();
                    }

                    // With several rows selected, the text is a suffix. Each distinct dataset gets
                    // its own name plus "_" plus the text, made unique. For example, "clip" on
                    // Roads and Rivers gives Roads_clip and Rivers_clip.
                    if (this.m_dataGridViewSetting.SelectedRows.Count > 1)
                    {
                        this.m_bSetValue = true;

                        if (this.m_dataGridViewSetting.SelectedRows.Count > 1)
                        {
                            this.m_errorProvider.Clear();
                            List<MapClipSettingData> isSetDatasetNameDatas = new List<MapClipSettingData>();

                            foreach (DataGridViewRow row in this.m_dataGridViewSetting.Rows)
                            {
                                MapClipLayerData tempData = row.Tag as MapClipLayerData;
                                // The list makes sure a dataset shown by several selected rows
                                // gets only one name, and SetSameDatasetRows copies it to its
                                // other rows.
                                if (row.Selected && !isSetDatasetNameDatas.Contains(tempData.SettingData))
                                {
                                    string appendStr = string.Empty;
                                    // An empty box means no suffix, so each target name falls back
                                    // to a free variant of its source dataset name.
                                    if (this.m_textBoxTargetDataset.Text.Length > 0)
                                    {
                                        appendStr = "_" + this.m_textBoxTargetDataset.Text;
                                    }
                                    // The base is the source dataset's name, not the current
                                    // target name, so repeated typing never stacks suffixes.
                                    string targetDatasetName = GetAvailableDatasetName(tempData.SettingData.TargetDatasource, tempData.SettingData.ClipDataset.Name + appendStr);
                                    tempData.SettingData.TargetDatasetName = targetDatasetName;
                                    row.Cells[this.m_clmTargetDataset.Index].Value = targetDatasetName;
                                    this.SetSameDatasetRows(tempData.SettingData, m_clmTargetDataset.Index, targetDatasetName);
                                    isSetDatasetNameDatas.Add(tempData.SettingData);
                                }
                            }
                        }

                        this.m_bSetValue = false;
                    }
                    else if (this.m_dataGridViewSetting.SelectedRows.Count == 1)
                    {
                        // With one row selected, the text is copied into that row's cell as typed,
                        // and only the error icon reflects availability. The setting itself is
                        // updated on LostFocus.
                        DataGridViewRow tempDataGridRow = this.m_dataGridViewSetting.SelectedRows[0];
                        tempDataGridRow.Cells[this.m_clmTargetDataset.Index].Value = m_textBoxTargetDataset.Text;
                        MapClipLayerData data = this.m_dataGridViewSetting.SelectedRows[0].Tag as MapClipLayerData;
                        // Because the stored name of this row's own setting counts as taken here,
                        // retyping that same name also shows the error until focus leaves.
                        if (this.IsAvailableDatasetName(data.SettingData.TargetDatasource, m_textBoxTargetDataset.Text))
                        {
                            this.m_errorProvider.Clear();
                        }
                        else
                        {
                            this.m_errorProvider.SetIconAlignment(m_textBoxTargetDataset, ErrorIconAlignment.MiddleLeft);
                            this.m_errorProvider.SetError(m_textBoxTargetDataset, SpatialAnalystResources.String_MapClip_DatasetNameError);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxSaveMap_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Closes any open cell editor first, so the grid holds committed values before the
                // default map name is built from row 0.
                this.m_dataGridViewSetting.EndEdit();
                this.m_bSaveAsMap = this.m_checkBoxSaveMap.Checked;
                this.m_textBoxMapName.Enabled = this.m_checkBoxSaveMap.Checked;

                if (m_checkBoxSaveMap.Checked)
                {
                    if (this.m_textBoxMapName.Text == string.Empty)
                    {
                        // The default name is "MapClip@" plus the first row's target datasource
                        // alias, passed through GetAvailableMapName so it does not clash with a
                        // workspace map.
                        string targetDatasource = (this.m_dataGridViewSetting[m_clmTargetDatasource.Index, 0] as DataGridViewComboBoxCell).Value.ToString();
                        this.m_textBoxMapName.Text = CommonToolkit.MapWrap.GetAvailableMapName("MapClip@" + targetDatasource, false);
                    }
                    else
                    {
                        // A name already in the box is kept only if GetAvailableMapName returns it
                        // unchanged; otherwise the box is flagged.
                        string availableName = CommonToolkit.MapWrap.GetAvailableMapName(m_textBoxMapName.Text, false);
                        if (availableName == this.m_textBoxMapName.Text)
                        {
                            this.m_strSaveMapName = this.m_textBoxMapName.Text;
                            this.m_errorProvider.Clear();
                        }
                        else
                        {
                            this.m_errorProvider.SetIconAlignment(m_textBoxMapName, ErrorIconAlignment.MiddleLeft);
                            this.m_errorProvider.SetError(m_textBoxMapName, SpatialAnalystResources.String_MapClip_MapNameError);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxMapName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_dataGridViewSetting.EditingControl != null)
                {
                    this.m_dataGridViewSetting.EndEdit();
                    this.m_textBoxMapName.Focus();
                }
                // GetAvailableMapName returns the input unchanged only when no map has that name,
                // so any change means the typed name is taken. For example, "MapClip" taken may
                // come back as "MapClip_1".
                string availableName = CommonToolkit.MapWrap.GetAvailableMapName(m_textBoxMapName.Text, false);
                if (availableName == this.m_textBoxMapName.Text)
                {
                    this.m_strSaveMapName = this.m_textBoxMapName.Text;
                    this.m_errorProvider.Clear();
                }
                else
                {
                    this.m_errorProvider.SetIconAlignment(m_textBoxMapName, ErrorIconAlignment.MiddleLeft);
                    this.m_errorProvider.SetError(m_textBoxMapName, SpatialAnalystResources.String_MapClip_MapNameError);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxMapName_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Focus leaving the box with an error repairs it: a taken name is replaced by the
                // suggested free one, and an empty box gets the last valid name back.
                if (this.m_errorProvider.GetError(m_textBoxMapName) != string.Empty)
                {
                    if (m_textBoxMapName.Text != string.Empty)
                    {
                        m_textBoxMapName.Text = CommonToolkit.MapWrap.GetAvailableMapName(m_textBoxMapName.Text, false);
                        this.m_strSaveMapName = this.m_textBoxMapName.Text;
                    }
                    else
                    {
                        // m_strSaveMapName is empty until some name passes the check, so in that
                        // case the box stays empty.
                        this.m_textBoxMapName.Text = m_strSaveMapName;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxExactClip_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Exact clip has no grid column, so the choice is written straight into the
                // setting of each selected row.
                if (this.m_checkBoxExactClip.Focused && !this.m_bSetValue)
                {
                    if (this.m_dataGridViewSetting.EditingControl != null)
                    {
                        this.m_dataGridViewSetting.EndEdit();
                    }

                    // Rows that are not grids or images also receive the flag here; for the other
                    // types only the check box enable state uses the dataset type.
                    foreach (DataGridViewRow row in this.m_dataGridViewSetting.SelectedRows)
                    {
                        (row.Tag as MapClipLayerData).SettingData.ExactClip = this.m_checkBoxExactClip.Checked;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxErase_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxErase.Focused && !this.m_bSetValue)
                {
                    if (this.m_dataGridViewSetting.EditingControl != null)
                    {
                        m_dataGridViewSetting.EndEdit();
                    }

                    foreach (DataGridViewRow row in this.m_dataGridViewSetting.SelectedRows)
                    {
                        MapClipLayerData layerData = row.Tag as MapClipLayerData;

                        // Uses the same eligibility test as the erase cell, so read-only rows keep
                        // their value. The cell write then updates the setting through
                        // CellValueChanged.
                        if (layerData.ClipLayer.Dataset is DatasetVector && layerData.ClipLayer.Dataset.Type != DatasetType.Text && !layerData.ClipLayer.Dataset.Datasource.IsReadOnly && !layerData.ClipLayer.Dataset.IsReadOnly)
                        {
                            row.Cells[this.m_clmErase.Index].Value = this.m_checkBoxErase.Checked ? SpatialAnalystResources.String_MapClip_Yes : SpatialAnalystResources.String_MapClip_No;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxIsClip_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the box state into each selected row's check cell, and CellValueChanged then
            // updates IsClip and the OK button. Unlike the other handlers, this one has no
            // exception handler.
            if (this.m_checkBoxIsClip.Focused && !this.m_bSetValue)
            {
                this.m_dataGridViewSetting.EndEdit();
                foreach (DataGridViewRow row in this.m_dataGridViewSetting.SelectedRows)
                {
                    // Rows of the same dataset are not affected here; IsClip is per layer.
                    row.Cells[this.m_clmIsClip.Index].Value = this.m_checkBoxIsClip.Checked;
                }
            }
        }

        private void m_radioButtonInsideRegion_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_radioButtonInsideRegion.Focused && !this.m_bSetValue)
                {
                    this.m_dataGridViewSetting.EndEdit();

                    foreach (DataGridViewRow row in this.m_dataGridViewSetting.SelectedRows)
                    {
                        // Keeps the pair exclusive by hand, since SetControlState may have left
                        // both unchecked for mixed selections. The cell write flows to the setting
                        // through CellValueChanged.
                        this.m_radioButtonOutsideRegion.Checked = !this.m_radioButtonInsideRegion.Checked;
                        row.Cells[this.m_clmClipType.Index].Value = this.m_radioButtonInsideRegion.Checked ? SpatialAnalystResources.String_MapClip_In : SpatialAnalystResources.String_MapClip_Out;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_radioButtonOutsideRegion_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_radioButtonOutsideRegion.Focused && !this.m_bSetValue)
                {
                    this.m_dataGridViewSetting.EndEdit();
                    foreach (DataGridViewRow row in this.m_dataGridViewSetting.SelectedRows)
                    {
                        // The mirror of the inside handler: the inside button is set opposite to
                        // this one, and the clip-type cell follows it.
                        this.m_radioButtonInsideRegion.Checked = !this.m_radioButtonOutsideRegion.Checked;
                        row.Cells[this.m_clmClipType.Index].Value = this.m_radioButtonInsideRegion.Checked ? SpatialAnalystResources.String_MapClip_In : SpatialAnalystResources.String_MapClip_Out;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonSelectAll_Click(object sender, EventArgs e)
        {
            // Ends editing first so the pending cell value commits before the selection change
            // reloads the side controls.
            this.m_dataGridViewSetting.EndEdit();
            this.m_dataGridViewSetting.SelectAll();
        }

        private void m_buttonSelectReverse_Click(object sender, EventArgs e)
        {
            // The guard stays on while rows are toggled and is cleared just before the last row,
            // so only the final toggle runs with the flag off.
            this.m_bSetValue = true;

            try
            {
                this.m_dataGridViewSetting.EndEdit();
                foreach (DataGridViewRow row in this.m_dataGridViewSetting.Rows)
                {
                    // Detects the last row by index; with no rows, the loop body never runs and
                    // the flag is cleared after the loop.
                    if (row.Index == (this.m_dataGridViewSetting.Rows.Count - 1))
                    {
                        this.m_bSetValue = false;
                    }
                    row.Selected = !row.Selected;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            this.m_bSetValue = false;
        }

        private void m_buttonGiveSameValue_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_dataGridViewSetting.EndEdit();
                // The bulk-value dialog receives the selected rows and may change their settings
                // directly.
                _FormSetUnitiveValue formGiveValue = new _FormSetUnitiveValue(m_dataGridViewSetting.SelectedRows);
                if (formGiveValue.ShowDialog() == DialogResult.OK)
                {
                    foreach (DataGridViewRow rowSelect in this.m_dataGridViewSetting.SelectedRows)
                    {
                        MapClipLayerData data = rowSelect.Tag as MapClipLayerData;
                        // After a bulk change, two settings may hold the same name; any setting in
                        // conflict gets a free name and its sibling rows are updated.
                        if (!IsAvailableDatasetName(data.SettingData))
                        {
                            data.SettingData.TargetDatasetName = this.GetAvailableDatasetName(data.SettingData.TargetDatasource, data.SettingData.TargetDatasetName);
                            rowSelect.Cells[this.m_clmTargetDataset.Index].Value = data.SettingData.TargetDatasetName;
                            this.SetSameDatasetRows(data.SettingData, this.m_clmTargetDataset.Index, rowSelect.Cells[this.m_clmTargetDataset.Index].Value);
                        }
                        // Rewrites the row from its data, since the bulk dialog changed the data
                        // without touching the cells.
                        this.RefreshRowValue(rowSelect);
                    }
                    // Refreshes the side controls from the first selected row; the index access
                    // requires at least one selected row.
                    this.SetControlValue(this.m_dataGridViewSetting.SelectedRows[0].Tag as MapClipLayerData);
                    // The bulk dialog may have changed IsClip on several rows, so OK is recomputed
                    // from all layer data.
                    this.m_buttonOK.Enabled = this.HasClipRow;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
    }
}
