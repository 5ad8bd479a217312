/*
 * Runs line-of-sight analysis between points placed on a grid or terrain layer shown in a parent
 * map or scene window. Points arrive from clicks, imports or edits, and each becomes a grid row
 * whose integer Tag keys a tracking-layer marker tagged VisibilityPoint plus that number. On
 * Analyst the rows are copied into observer and observed lists. Visibility is then computed per
 * observer-observed pair or for every pair of rows, sight lines and barrier markers are drawn,
 * barrier points go to a new point dataset, and a text report may be written. SetParentForm must
 * run before Load, because nearly every handler branches on whether the parent is an IFormMap or
 * an IFormScene.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Desktop.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using SuperMap.Analyst.SpatialAnalyst;
    using SuperMap.Data;
    using SuperMap.Mapping;
    using SuperMap.Realspace;
    using SuperMap.UI;
    using Action = SuperMap.UI.Action;
    using Size = System.Drawing.Size;
    using SuperMap.Desktop.UI;

    /// <summary>
    /// Tool dialog bound to one parent map or scene window. It follows that window's activation and
    /// closing, listens to its layer collection while open, and draws into its tracking layer.
    /// </summary>
    internal class _FormMultiVisibilityAnalyst : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Prefix of every point marker tag. The row's integer Tag is appended, so the row tagged 3
        /// owns the marker "VisibilityPoint3". In a scene, Cancel removes every item whose tag
        /// contains this text, and the scene analysis keeps only items whose tag starts with it.
        /// </summary>
        private const string g_tagViewPoint = "VisibilityPoint";
        /// <summary>
        /// Tag shared by every barrier marker. Removal loops look it up by exact match, so all
        /// barrier markers can be cleared without touching the point markers. Load also uses it as
        /// the starting name for the result dataset.
        /// </summary>
        private const string g_tagBarrierPoint = "BarrierPoint";
        /// <summary>
        /// Tag shared by every sight-line segment. Before each analysis, the remove helpers delete
        /// all items carrying it, so lines from an earlier run never pile up under new ones.
        /// </summary>
        private const string g_tagViewLine = "VisibilityLine";
        private System.ComponentModel.IContainer components = null;
        private UIToolStrip m_toolStripLayer;
        private ToolStripButton m_toolStripButtonAddByClick;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton m_toolStripButtonRemove;
        private ToolStripButton m_toolStripButtonSelectAll;
        private ToolStripButton m_toolStripButtonSelectReverts;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton m_toolStripButtonImport;
        private ToolStripButton m_toolStripButtonExport;
        private ToolStripComboBox m_toolStripComboBoxQueryLayer;
        private ToolStripLabel m_toolStripLabelQueryLayer;
        private ToolStripButton m_toolStripButtonSetUniValue;
        private UIGroupBox m_groupBoxAnalystSetting;
        private DataGridView m_dataGridViewPointInfos;
        private UICheckBox m_checkBoxDisplayNotVisibleResults;
        private UICheckBox m_checkBoxDisplayVisibleResults;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UICheckBox m_checkBoxAutoCloseDialog;
        private UITextBoxWithButton m_textBoxWithButtonExportFile;
        private UIGroupBox m_groupBoxSaveBarrierPoint;
        private UILabel m_labelResultDataset;
        private UILabel m_labelResultDatasource;
        private UITextBox m_textBoxResultDataset;
        private UICheckBox m_checkBoxEachAnalyst;
        private DataGridViewTextBoxColumn m_columnPointIndex;
        private DataGridViewTextBoxColumn m_columnPointX;
        private DataGridViewTextBoxColumn m_columnPointY;
        private DataGridViewTextBoxColumn m_columnPointZ;
        private DataGridViewTextBoxColumn m_columnAddHeight;
        private DataGridViewComboBoxColumn m_columnRole;
        private UICheckBox m_checkBoxSaveResults;
        private ComboBoxDatasource m_comboBoxResultDatasource;
        /// <summary>
        /// Reassigned from the active application in both the constructor and Load. The result
        /// datasource is looked up by name in this workspace.
        /// </summary>
        private Workspace m_workspace = null;
        /// <summary>
        /// Datasource that receives the barrier point dataset and checks result names. While it is
        /// null the Analyst button stays disabled, and the name handlers skip their checks.
        /// </summary>
        private Datasource m_datasource = null;
        /// <summary>
        /// Grid of the query layer chosen in the toolbar combo box. It bounds-checks clicked
        /// points, supplies heights through GetZ and is the surface passed to every visibility
        /// call. It changes only when a different layer or dataset is selected.
        /// </summary>
        private DatasetGrid m_datasetGrid = null;
        /// <summary>
        /// Last result dataset name known to be valid. LostFocus puts it back when the box is
        /// emptied, and after a run without auto-close it seeds the next free name.
        /// </summary>
        private string m_resultDatasetName = null;
        /// <summary>
        /// Numeric value of a cell, captured when an edit begins. If the text typed into that cell
        /// does not parse as a number, the cell is reset to this value when the edit ends.
        /// </summary>
        private double m_cellBeforeValue = 0;
        /// <summary>
        /// Map or scene window the dialog works against. Set through SetParentForm, it decides
        /// which branch every map/scene handler takes.
        /// </summary>
        private Form m_parentForm = null;
        /// <summary>
        /// Rows that were highlighted on the previous selection change. They are kept so that rows
        /// which have since been deselected can have their markers put back to the plain style.
        /// </summary>
        private List<DataGridViewRow> m_preSelectedRows = null;
        private ErrorProvider m_errorProvider = null;
        /// <summary>
        /// Counter that gives each new row its Tag. It is incremented before each add and never
        /// decreased, so a tag stays unique even after rows are deleted and the remaining rows are
        /// renumbered.
        /// </summary>
        private int m_tagIndex = 0;
        /// <summary>
        /// Role for the next point added by click. At 0 the next point becomes a viewer (first role
        /// item) and the counter moves to 1, so every later point is a target until the unify
        /// dialog sets it back to 0.
        /// </summary>
        private int m_roleIndex = 0;
        private VisibilityStyle m_visibilityStyle = null;
        /// <summary>
        /// Scene drawing helper. Once DrawPoint3D is running, it raises GeometryDrawn for each
        /// point the user places in the scene.
        /// </summary>
        private _DrawGeometryOnScene m_sceneDraw = null;
        /// <summary>
        /// Points treated as viewers. DataGridInfosPutIntoVsData refills this list from the grid
        /// before each analysis, and the analysis methods index it by the result's FromPointIndex.
        /// </summary>
        private List<VisibilityAnalystData> m_observerDatas = null;
        /// <summary>
        /// Points treated as targets. This list is filled only when per-role analysis is on and is
        /// indexed by the result's ToPointIndex.
        /// </summary>
        private List<VisibilityAnalystData> m_observeredDatas = null;
        /// <summary>
        /// Set after the first vertical line from ground to viewer height is drawn in a scene. No
        /// code in this file clears it, so only the first sight-line call on this form draws that
        /// start line.
        /// </summary>
        private bool fromHasDrawn = false;

        /// <summary>
        /// Designer disposal. It releases the components container that holds the toolbar, then
        /// lets the base form dispose the rest.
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
        /// Designer-generated layout. InitializeResources later replaces most texts and icons and
        /// fills the role list. The Analyst button starts disabled, Cancel is the dialog's
        /// CancelButton, and the per-role check box is placed over the Role column header, where
        /// ColumnWidthChanged keeps it aligned.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormMultiVisibilityAnalyst));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.m_toolStripLayer = new UIToolStrip(this.components);
            this.m_toolStripButtonAddByClick = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.m_toolStripButtonSelectAll = new ToolStripButton();
            this.m_toolStripButtonSelectReverts = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.m_toolStripButtonRemove = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.m_toolStripButtonImport = new ToolStripButton();
            this.m_toolStripButtonExport = new ToolStripButton();
            this.m_toolStripButtonSetUniValue = new ToolStripButton();
            this.m_toolStripComboBoxQueryLayer = new ToolStripComboBox();
            this.m_toolStripLabelQueryLayer = new ToolStripLabel();
            this.m_groupBoxAnalystSetting = new UIGroupBox();
            this.m_checkBoxSaveResults = new UICheckBox();
            this.m_checkBoxDisplayNotVisibleResults = new UICheckBox();
            this.m_checkBoxDisplayVisibleResults = new UICheckBox();
            this.m_textBoxWithButtonExportFile = new UITextBoxWithButton();
            this.m_groupBoxSaveBarrierPoint = new UIGroupBox();
            this.m_labelResultDataset = new UILabel();
            this.m_labelResultDatasource = new UILabel();
            this.m_textBoxResultDataset = new UITextBox();
            this.m_comboBoxResultDatasource = new ComboBoxDatasource();
            this.m_dataGridViewPointInfos = new DataGridView();
            this.m_columnPointIndex = new DataGridViewTextBoxColumn();
            this.m_columnPointX = new DataGridViewTextBoxColumn();
            this.m_columnPointY = new DataGridViewTextBoxColumn();
            this.m_columnPointZ = new DataGridViewTextBoxColumn();
            this.m_columnAddHeight = new DataGridViewTextBoxColumn();
            this.m_columnRole = new DataGridViewComboBoxColumn();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_checkBoxAutoCloseDialog = new UICheckBox();
            this.m_checkBoxEachAnalyst = new UICheckBox();
            this.m_toolStripLayer.SuspendLayout();
            this.m_groupBoxAnalystSetting.SuspendLayout();
            this.m_groupBoxSaveBarrierPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewPointInfos)).BeginInit();
            this.SuspendLayout();
            // 
            // m_toolStripLayer
            // 
            this.m_toolStripLayer.AutoSize = false;
            this.m_toolStripLayer.Dock = DockStyle.None;
            this.m_toolStripLayer.GripStyle = ToolStripGripStyle.Hidden;
            this.m_toolStripLayer.ImageScalingSize = new Size(24, 24);
            this.m_toolStripLayer.Items.AddRange(new ToolStripItem[] {
            this.m_toolStripButtonAddByClick,
            this.toolStripSeparator1,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectReverts,
            this.toolStripSeparator2,
            this.m_toolStripButtonRemove,
            this.toolStripSeparator3,
            this.m_toolStripButtonImport,
            this.m_toolStripButtonExport,
            this.m_toolStripButtonSetUniValue,
            this.m_toolStripComboBoxQueryLayer,
            this.m_toolStripLabelQueryLayer});
            this.m_toolStripLayer.Location = new Point(9, 0);
            this.m_toolStripLayer.Name = "m_toolStripLayer";
            this.m_toolStripLayer.Size = new Size(556, 31);
            this.m_toolStripLayer.TabIndex = 1;
            // 
            // m_toolStripButtonAddByClick
            // 
            this.m_toolStripButtonAddByClick.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAddByClick.Image = ((Image)(resources.GetObject("m_toolStripButtonAddByClick.Image")));
            this.m_toolStripButtonAddByClick.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonAddByClick.Name = "m_toolStripButtonAddByClick";
            this.m_toolStripButtonAddByClick.Size = new Size(28, 28);
            this.m_toolStripButtonAddByClick.Text = "AddByClick";
            this.m_toolStripButtonAddByClick.Click += new System.EventHandler(this.m_toolStripButtonAddByClick_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 31);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new Size(28, 28);
            this.m_toolStripButtonSelectAll.Text = "SelectAll";
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonSelectReverts
            // 
            this.m_toolStripButtonSelectReverts.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectReverts.Image = ((Image)(resources.GetObject("m_toolStripButtonSelectReverts.Image")));
            this.m_toolStripButtonSelectReverts.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonSelectReverts.Name = "m_toolStripButtonSelectReverts";
            this.m_toolStripButtonSelectReverts.Size = new Size(28, 28);
            this.m_toolStripButtonSelectReverts.Text = "SelectReverts";
            this.m_toolStripButtonSelectReverts.Click += new System.EventHandler(this.m_toolStripButtonSelectReverts_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 31);
            // 
            // m_toolStripButtonRemove
            // 
            this.m_toolStripButtonRemove.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemove.Image = ((Image)(resources.GetObject("m_toolStripButtonRemove.Image")));
            this.m_toolStripButtonRemove.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
            this.m_toolStripButtonRemove.Size = new Size(28, 28);
            this.m_toolStripButtonRemove.Text = "Remove";
            this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 31);
            // 
            // m_toolStripButtonImport
            // 
            this.m_toolStripButtonImport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonImport.Image = ((Image)(resources.GetObject("m_toolStripButtonImport.Image")));
            this.m_toolStripButtonImport.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonImport.Name = "m_toolStripButtonImport";
            this.m_toolStripButtonImport.Size = new Size(28, 28);
            this.m_toolStripButtonImport.Text = "Inport";
            this.m_toolStripButtonImport.Click += new System.EventHandler(this.m_toolStripButtonImport_Click);
            // 
            // m_toolStripButtonExport
            // 
            this.m_toolStripButtonExport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonExport.Image = ((Image)(resources.GetObject("m_toolStripButtonExport.Image")));
            this.m_toolStripButtonExport.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonExport.Name = "m_toolStripButtonExport";
            this.m_toolStripButtonExport.Size = new Size(28, 28);
            this.m_toolStripButtonExport.Text = "Export";
            this.m_toolStripButtonExport.Click += new System.EventHandler(this.m_toolStripButtonExport_Click);
            // 
            // m_toolStripButtonSetUniValue
            // 
            this.m_toolStripButtonSetUniValue.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSetUniValue.Image = ((Image)(resources.GetObject("m_toolStripButtonSetUniValue.Image")));
            this.m_toolStripButtonSetUniValue.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonSetUniValue.Name = "m_toolStripButtonSetUniValue";
            this.m_toolStripButtonSetUniValue.Size = new Size(28, 28);
            this.m_toolStripButtonSetUniValue.Text = "SetUniValue";
            this.m_toolStripButtonSetUniValue.Click += new System.EventHandler(this.m_toolStripButtonSetUniValue_Click);
            // 
            // m_toolStripComboBoxQueryLayer
            // 
            this.m_toolStripComboBoxQueryLayer.Alignment = ToolStripItemAlignment.Right;
            this.m_toolStripComboBoxQueryLayer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_toolStripComboBoxQueryLayer.Margin = new Padding(1, 0, 12, 0);
            this.m_toolStripComboBoxQueryLayer.Name = "m_toolStripComboBoxQueryLayer";
            this.m_toolStripComboBoxQueryLayer.Overflow = ToolStripItemOverflow.Never;
            this.m_toolStripComboBoxQueryLayer.Size = new Size(200, 31);
            this.m_toolStripComboBoxQueryLayer.SelectedIndexChanged += new System.EventHandler(this.m_toolStripComboBoxQueryLayer_SelectedIndexChanged);
            // 
            // m_toolStripLabelQueryLayer
            // 
            this.m_toolStripLabelQueryLayer.Alignment = ToolStripItemAlignment.Right;
            this.m_toolStripLabelQueryLayer.Name = "m_toolStripLabelQueryLayer";
            this.m_toolStripLabelQueryLayer.Size = new Size(77, 28);
            this.m_toolStripLabelQueryLayer.Text = "QueryLayer:";
            // 
            // m_groupBoxAnalystSetting
            // 
            this.m_groupBoxAnalystSetting.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_groupBoxAnalystSetting.BackColor = Color.Transparent;
            this.m_groupBoxAnalystSetting.Controls.Add(this.m_checkBoxSaveResults);
            this.m_groupBoxAnalystSetting.Controls.Add(this.m_checkBoxDisplayNotVisibleResults);
            this.m_groupBoxAnalystSetting.Controls.Add(this.m_checkBoxDisplayVisibleResults);
            this.m_groupBoxAnalystSetting.Controls.Add(this.m_textBoxWithButtonExportFile);
            this.m_groupBoxAnalystSetting.Location = new Point(281, 268);
            this.m_groupBoxAnalystSetting.Name = "m_groupBoxAnalystSetting";
            this.m_groupBoxAnalystSetting.Size = new Size(283, 81);
            this.m_groupBoxAnalystSetting.TabIndex = 3;
            this.m_groupBoxAnalystSetting.TabStop = false;
            this.m_groupBoxAnalystSetting.Text = "AnalystSetting";
            // 
            // m_checkBoxSaveResults
            // 
            this.m_checkBoxSaveResults.AutoSize = true;
            this.m_checkBoxSaveResults.BackColor = Color.Transparent;
            this.m_checkBoxSaveResults.Checked = true;
            this.m_checkBoxSaveResults.CheckState = CheckState.Checked;
            this.m_checkBoxSaveResults.Location = new Point(6, 50);
            this.m_checkBoxSaveResults.Name = "m_checkBoxSaveResults";
            this.m_checkBoxSaveResults.Size = new Size(102, 16);
            this.m_checkBoxSaveResults.TabIndex = 2;
            this.m_checkBoxSaveResults.Text = "Save Results:";
            this.m_checkBoxSaveResults.UseVisualStyleBackColor = true;
            this.m_checkBoxSaveResults.CheckedChanged += new System.EventHandler(this.m_checkBoxSaveResults_CheckedChanged);
            // 
            // m_checkBoxDisplayNotVisibleResults
            // 
            this.m_checkBoxDisplayNotVisibleResults.AutoSize = true;
            this.m_checkBoxDisplayNotVisibleResults.BackColor = Color.Transparent;
            this.m_checkBoxDisplayNotVisibleResults.Checked = true;
            this.m_checkBoxDisplayNotVisibleResults.CheckState = CheckState.Checked;
            this.m_checkBoxDisplayNotVisibleResults.Location = new Point(6, 20);
            this.m_checkBoxDisplayNotVisibleResults.Name = "m_checkBoxDisplayNotVisibleResults";
            this.m_checkBoxDisplayNotVisibleResults.Size = new Size(126, 16);
            this.m_checkBoxDisplayNotVisibleResults.TabIndex = 0;
            this.m_checkBoxDisplayNotVisibleResults.Text = "Display NoVisible";
            this.m_checkBoxDisplayNotVisibleResults.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxDisplayVisibleResults
            // 
            this.m_checkBoxDisplayVisibleResults.AutoSize = true;
            this.m_checkBoxDisplayVisibleResults.BackColor = Color.Transparent;
            this.m_checkBoxDisplayVisibleResults.Checked = true;
            this.m_checkBoxDisplayVisibleResults.CheckState = CheckState.Checked;
            this.m_checkBoxDisplayVisibleResults.Location = new Point(140, 20);
            this.m_checkBoxDisplayVisibleResults.Name = "m_checkBoxDisplayVisibleResults";
            this.m_checkBoxDisplayVisibleResults.Size = new Size(114, 16);
            this.m_checkBoxDisplayVisibleResults.TabIndex = 1;
            this.m_checkBoxDisplayVisibleResults.Text = "Display Visible";
            this.m_checkBoxDisplayVisibleResults.UseVisualStyleBackColor = true;
            // 
            // m_textBoxWithButtonExportFile
            // 
            this.m_textBoxWithButtonExportFile.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonExportFile.Description = "";
            this.m_textBoxWithButtonExportFile.FileDialogType = FileDialogType.Open;
            this.m_textBoxWithButtonExportFile.Filter = "";
            this.m_textBoxWithButtonExportFile.InitialDirectory = null;
            this.m_textBoxWithButtonExportFile.Location = new Point(117, 48);
            this.m_textBoxWithButtonExportFile.MultiSelect = false;
            this.m_textBoxWithButtonExportFile.Name = "m_textBoxWithButtonExportFile";
            this.m_textBoxWithButtonExportFile.Size = new Size(160, 21);
            this.m_textBoxWithButtonExportFile.TabIndex = 3;
            this.m_textBoxWithButtonExportFile.Title = "打开";
            this.m_textBoxWithButtonExportFile.TextChanged += new System.EventHandler(this.m_textBoxWithButtonImportFile_TextChanged);
            // 
            // m_groupBoxSaveBarrierPoint
            // 
            this.m_groupBoxSaveBarrierPoint.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.m_groupBoxSaveBarrierPoint.BackColor = Color.Transparent;
            this.m_groupBoxSaveBarrierPoint.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxSaveBarrierPoint.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxSaveBarrierPoint.Controls.Add(this.m_textBoxResultDataset);
            this.m_groupBoxSaveBarrierPoint.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxSaveBarrierPoint.Location = new Point(12, 268);
            this.m_groupBoxSaveBarrierPoint.Name = "m_groupBoxSaveBarrierPoint";
            this.m_groupBoxSaveBarrierPoint.Size = new Size(263, 81);
            this.m_groupBoxSaveBarrierPoint.TabIndex = 2;
            this.m_groupBoxSaveBarrierPoint.TabStop = false;
            this.m_groupBoxSaveBarrierPoint.Text = "Save BarrierPoint";
            // 
            // m_labelResultDataset
            // 
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.BackColor = Color.Transparent;
            this.m_labelResultDataset.Location = new Point(6, 51);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new Size(53, 12);
            this.m_labelResultDataset.TabIndex = 3;
            this.m_labelResultDataset.Text = "Dataset:";
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = Color.Transparent;
            this.m_labelResultDatasource.Location = new Point(6, 23);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 2;
            this.m_labelResultDatasource.Text = "Datasource:";
            // 
            // m_textBoxResultDataset
            // 
            this.m_textBoxResultDataset.Location = new Point(83, 48);
            this.m_textBoxResultDataset.Name = "m_textBoxResultDataset";
            this.m_textBoxResultDataset.Size = new Size(174, 21);
            this.m_textBoxResultDataset.TabIndex = 1;
            this.m_textBoxResultDataset.TextChanged += new System.EventHandler(this.m_textBoxResultDataset_TextChanged);
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.BackColor = SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = DrawMode.Normal;
            this.m_comboBoxResultDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new Point(83, 20);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new Size(174, 22);
            this.m_comboBoxResultDatasource.TabIndex = 0;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_dataGridViewPointInfos
            // 
            this.m_dataGridViewPointInfos.AllowUserToAddRows = false;
            this.m_dataGridViewPointInfos.AllowUserToDeleteRows = false;
            this.m_dataGridViewPointInfos.AllowUserToResizeRows = false;
            this.m_dataGridViewPointInfos.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_dataGridViewPointInfos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridViewPointInfos.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridViewPointInfos.BackgroundColor = SystemColors.Window;
            this.m_dataGridViewPointInfos.BorderStyle = BorderStyle.Fixed3D;
            this.m_dataGridViewPointInfos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewPointInfos.Columns.AddRange(new DataGridViewColumn[] {
            this.m_columnPointIndex,
            this.m_columnPointX,
            this.m_columnPointY,
            this.m_columnPointZ,
            this.m_columnAddHeight,
            this.m_columnRole});
            this.m_dataGridViewPointInfos.Location = new Point(12, 34);
            this.m_dataGridViewPointInfos.Name = "m_dataGridViewPointInfos";
            this.m_dataGridViewPointInfos.RowHeadersVisible = false;
            this.m_dataGridViewPointInfos.RowTemplate.Height = 23;
            this.m_dataGridViewPointInfos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewPointInfos.Size = new Size(552, 228);
            this.m_dataGridViewPointInfos.TabIndex = 0;
            this.m_dataGridViewPointInfos.CellValueChanged += new DataGridViewCellEventHandler(this.m_dataGridViewPointInfos_CellValueChanged);
            this.m_dataGridViewPointInfos.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.m_dataGridViewPointInfos_CellBeginEdit);
            this.m_dataGridViewPointInfos.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.m_dataGridViewPointInfos_ColumnHeaderMouseClick);
            this.m_dataGridViewPointInfos.CellEndEdit += new DataGridViewCellEventHandler(this.m_dataGridViewPointInfos_CellEndEdit);
            this.m_dataGridViewPointInfos.SelectionChanged += new System.EventHandler(this.m_dataGridViewPointInfos_SelectionChanged);
            this.m_dataGridViewPointInfos.KeyUp += new KeyEventHandler(this.m_dataGridViewPointInfos_KeyUp);
            // 
            // m_columnPointIndex
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_columnPointIndex.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_columnPointIndex.FillWeight = 8F;
            this.m_columnPointIndex.HeaderText = "Index";
            this.m_columnPointIndex.Name = "m_columnPointIndex";
            this.m_columnPointIndex.ReadOnly = true;
            this.m_columnPointIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnPointX
            // 
            this.m_columnPointX.FillWeight = 21F;
            this.m_columnPointX.HeaderText = "XLocation";
            this.m_columnPointX.Name = "m_columnPointX";
            this.m_columnPointX.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnPointY
            // 
            this.m_columnPointY.FillWeight = 21F;
            this.m_columnPointY.HeaderText = "YLocation";
            this.m_columnPointY.Name = "m_columnPointY";
            this.m_columnPointY.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnPointZ
            // 
            this.m_columnPointZ.FillWeight = 21F;
            this.m_columnPointZ.HeaderText = "Height";
            this.m_columnPointZ.Name = "m_columnPointZ";
            this.m_columnPointZ.ReadOnly = true;
            this.m_columnPointZ.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnAddHeight
            // 
            this.m_columnAddHeight.FillWeight = 16F;
            this.m_columnAddHeight.HeaderText = "AppendHeight";
            this.m_columnAddHeight.Name = "m_columnAddHeight";
            this.m_columnAddHeight.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnRole
            // 
            this.m_columnRole.FillWeight = 16F;
            this.m_columnRole.HeaderText = "  Role";
            this.m_columnRole.Name = "m_columnRole";
            this.m_columnRole.Resizable = DataGridViewTriState.True;
            this.m_columnRole.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_buttonOK.Enabled = false;
            this.m_buttonOK.Location = new Point(408, 355);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new Size(75, 23);
            this.m_buttonOK.TabIndex = 5;
            this.m_buttonOK.Text = "Analyst";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(489, 355);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Closed";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_checkBoxAutoCloseDialog
            // 
            this.m_checkBoxAutoCloseDialog.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.m_checkBoxAutoCloseDialog.AutoSize = true;
            this.m_checkBoxAutoCloseDialog.BackColor = Color.Transparent;
            this.m_checkBoxAutoCloseDialog.Checked = true;
            this.m_checkBoxAutoCloseDialog.CheckState = CheckState.Checked;
            this.m_checkBoxAutoCloseDialog.Location = new Point(12, 359);
            this.m_checkBoxAutoCloseDialog.Name = "m_checkBoxAutoCloseDialog";
            this.m_checkBoxAutoCloseDialog.Size = new Size(114, 16);
            this.m_checkBoxAutoCloseDialog.TabIndex = 4;
            this.m_checkBoxAutoCloseDialog.Text = "AutoCloseDialog";
            this.m_checkBoxAutoCloseDialog.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxEachAnalyst
            // 
            this.m_checkBoxEachAnalyst.AutoSize = true;
            this.m_checkBoxEachAnalyst.BackColor = Color.Transparent;
            this.m_checkBoxEachAnalyst.Checked = true;
            this.m_checkBoxEachAnalyst.CheckState = CheckState.Checked;
            this.m_checkBoxEachAnalyst.Location = new Point(481, 39);
            this.m_checkBoxEachAnalyst.Name = "m_checkBoxEachAnalyst";
            this.m_checkBoxEachAnalyst.Size = new Size(15, 14);
            this.m_checkBoxEachAnalyst.TabIndex = 7;
            this.m_checkBoxEachAnalyst.UseVisualStyleBackColor = true;
            this.m_checkBoxEachAnalyst.CheckedChanged += new System.EventHandler(this.m_checkBoxEachAnalyst_CheckedChanged);
            // 
            // _FormMultiVisibilityAnalyst
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(574, 390);
            this.Controls.Add(this.m_checkBoxEachAnalyst);
            this.Controls.Add(this.m_groupBoxSaveBarrierPoint);
            this.Controls.Add(this.m_checkBoxAutoCloseDialog);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_dataGridViewPointInfos);
            this.Controls.Add(this.m_groupBoxAnalystSetting);
            this.Controls.Add(this.m_toolStripLayer);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormMultiVisibilityAnalyst";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "_FormMultiVisibilityAnalyst";
            this.Load += new System.EventHandler(this._FormVisibility_Load);
            this.FormClosed += new FormClosedEventHandler(this._FormMultiVisibilityAnalyst_FormClosed);
            this.m_toolStripLayer.ResumeLayout(false);
            this.m_toolStripLayer.PerformLayout();
            this.m_groupBoxAnalystSetting.ResumeLayout(false);
            this.m_groupBoxAnalystSetting.PerformLayout();
            this.m_groupBoxSaveBarrierPoint.ResumeLayout(false);
            this.m_groupBoxSaveBarrierPoint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewPointInfos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public _FormMultiVisibilityAnalyst()
        {
            // Resources must load after the controls exist. They also add the two role items, and
            // every role check in the class relies on their order: item 0 is viewer, item 1 is
            // target.
            this.InitializeComponent();
            this.InitializeResources();
            
            // The constructor captures the workspace early, but Load reads it again before it is
            // used.
            m_workspace = Application.ActiveApplication.Workspace;
            m_errorProvider = new ErrorProvider();
            m_preSelectedRows = new List<DataGridViewRow>();
            m_observerDatas = new List<VisibilityAnalystData>();
            m_observeredDatas = new List<VisibilityAnalystData>();
            // A single drawing helper serves this form for its whole life, so its GeometryDrawn
            // subscription is added and removed as click mode is switched on and off.
            m_sceneDraw = new _DrawGeometryOnScene();
            m_cellBeforeValue = 0;
            m_tagIndex = 0;
            m_roleIndex = 0;
            // With DisplayStyle Nothing, role cells look like plain text until they are edited,
            // which keeps the grid compact.
            m_columnRole.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            // The designer set an Open dialog. The path box names the report file to write, so it
            // is switched to a Save dialog limited to .txt files.
            m_textBoxWithButtonExportFile.FileDialogType = FileDialogType.Save;
            m_textBoxWithButtonExportFile.Filter = "Text File(*.txt)|*.txt";
            this.m_errorProvider = new System.Windows.Forms.ErrorProvider();
            this.m_visibilityStyle = new VisibilityStyle();

            // These three grid events are wired here rather than in the designer. Dirty-state
            // commits make role changes take effect at once, Sorted renumbers rows, and
            // ColumnWidthChanged keeps the header check box in place.
            this.m_dataGridViewPointInfos.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridViewPointInfos_CurrentCellDirtyStateChanged);
            this.m_dataGridViewPointInfos.Sorted += new System.EventHandler(this.m_dataGridViewPointInfos_Sorted);
            this.m_dataGridViewPointInfos.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.m_dataGridViewPointInfos_ColumnWidthChanged);
        }

        /// <summary>
        /// Keeps the per-role check box sitting inside the Role column header. The box is hidden
        /// when the column becomes narrower than it.
        /// </summary>
        private void m_dataGridViewPointInfos_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                if (m_columnRole.Width < m_checkBoxEachAnalyst.Width)
                {
                    m_checkBoxEachAnalyst.Visible = false;
                }
                else
                {
                    m_checkBoxEachAnalyst.Visible = true;
                }
                // Sums the widths of the five columns to the left of Role, plus the grid's left
                // edge; row headers are hidden, so nothing else sits in between. With left 12 and
                // widths 40, 100, 100, 100 and 80, right is 432 and the box goes to x 436.
                int right = m_dataGridViewPointInfos.Left + m_columnPointIndex.Width + m_columnPointX.Width + m_columnPointY.Width + m_columnPointZ.Width + m_columnAddHeight.Width;
                m_checkBoxEachAnalyst.Location = new Point(right + 4, m_checkBoxEachAnalyst.Location.Y);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void _FormVisibility_Load(object sender, EventArgs e)
        {
            try
            {
                this.m_workspace = Application.ActiveApplication.Workspace;
                // Selecting the first layer here raises SelectedIndexChanged, which sets
                // m_datasetGrid. m_datasource is still null at this point, so the proposed name is
                // not checked yet.
                InitializeLayersGrid();

                // Selecting a datasource here raises the combo's change handler, which sets
                // m_datasource that the name checks below need.
                InitializeDatasource();

                IFormMap formMap = null;
                IFormScene formScene = null;
                if (m_parentForm is IFormMap)
                {
                    formMap = m_parentForm as IFormMap;
                }
                else if (m_parentForm is IFormScene)
                {
                    formScene = m_parentForm as IFormScene;
                }

                // A default result name is proposed only when a query layer exists, because
                // without one there is nothing to analyse.
                SuperMap.Desktop.UI.ComboBoxItem comboBoxLayerItem = m_toolStripComboBoxQueryLayer.SelectedItem as ComboBoxItem;
                if (comboBoxLayerItem != null)
                {
                    // The barrier tag doubles as the base name. The datasource is asked for an
                    // available form of it, so the proposal does not collide with an existing
                    // dataset.
                    string resultDatasetName = g_tagBarrierPoint;
                    if (m_datasource != null)
                    {
                        resultDatasetName = m_datasource.Datasets.GetAvailableDatasetName(resultDatasetName);
                    }
                    m_textBoxResultDataset.Text = resultDatasetName;
                    m_resultDatasetName = resultDatasetName;
                }
                // Subscribed only after the initial setup, so the layer and datasource setup above
                // cannot call the button checks before the controls are ready.
                m_dataGridViewPointInfos.RowsAdded += m_dataGridViewPointInfos_RowsAdded; ;

                m_textBoxResultDataset.LostFocus += m_textBoxResultDataset_LostFocus;

                // Compute the initial enabled state of the Export, unify and Analyst buttons from
                // the still-empty grid. Analyst starts disabled because fewer than two rows exist.
                CheckButtonExportEnabled();
                CheckButtonSetUnitValueEnabled();
                CheckButtonOKEnabled();
                // For a map, click mode starts at once and layer events keep the combo box in step
                // with the map. FormClosed removes exactly these subscriptions again.
                if (formMap != null)
                {
                    RegistMapAddPoint();
                    MapControl mapControl = (m_parentForm as IFormMap).MapControl;
                    mapControl.Map.Layers.LayerAdded += Layers_LayerAdded;
                    mapControl.Map.Layers.LayerRemoved += Layers_LayerRemoved;
                    mapControl.Map.Layers.LayerVisibleChanged += Layers_LayerVisibleChanged;
                }
                else if (formScene != null)
                {
                    // In a scene, the query list holds terrain layers, so the label text changes,
                    // and the terrain collection events are watched instead of map layers.
                    m_toolStripLabelQueryLayer.Text = SpatialAnalystResources.String_SurfaceAnalyst_ToQueryDEMLayer;
                    SceneControl sceneControl = (m_parentForm as IFormScene).SceneControl;
                    RegistSceneAddPoint();
                    sceneControl.Scene.TerrainLayers.Added += TerrainLayers_Added;
                    sceneControl.Scene.TerrainLayers.Removed += TerrainLayers_Removed;
                    sceneControl.Scene.TerrainLayers.TerrainLayerVisibleChanged += TerrainLayers_TerrainLayerVisibleChanged;
                }
                // Default report path. For a UDB datasource whose server string is not ':memory:',
                // the path is Visible.txt in the folder of the UDB file, so D:\data\a.udb gives
                // D:\data\Visible.txt. In every other case the path is C:\Visible.txt.
                if (m_datasource != null && m_datasource.ConnectionInfo.EngineType == EngineType.UDB && !m_datasource.ConnectionInfo.Server.Equals(":memory:"))
                {
                    string path = Path.GetDirectoryName(m_datasource.ConnectionInfo.Server);
                    m_textBoxWithButtonExportFile.Text = path + "\\" + "Visible.txt";
                }
                else
                {
                    m_textBoxWithButtonExportFile.Text = "C:\\Visible.txt";
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Keeps the query list in step with layer visibility. A layer that is hidden drops out of
        /// the list, and a layer that becomes visible is appended.
        /// </summary>
        private void Layers_LayerVisibleChanged(object sender, LayerVisibleChangedEventArgs args)
        {
            try
            {
                if (!args.IsVisible)
                {
                    // The count is read once. The loop breaks right after the single RemoveAt, so
                    // the stale count is never used past a removal.
                    int count = m_toolStripComboBoxQueryLayer.Items.Count;
                    ComboBoxItem comboBoxLayerItem;
                    Layer layer;
                    for (int i = 0; i < count; i++)
                    {
                        comboBoxLayerItem = m_toolStripComboBoxQueryLayer.Items[i] as ComboBoxItem;
                        if (comboBoxLayerItem != null)
                        {
                            layer = comboBoxLayerItem.Data as Layer;
                            // Matched by reference, because each combo item stores the layer
                            // object itself as its Data.
                            if (object.ReferenceEquals(layer, args.Layer))
                            {
                                m_toolStripComboBoxQueryLayer.Items.RemoveAt(i);
                                layer = null;
                                comboBoxLayerItem = null;
                                // Removing the selected item leaves no selection. Picking the
                                // first remaining item raises SelectedIndexChanged, which swaps
                                // the grid to that layer's dataset.
                                if (m_toolStripComboBoxQueryLayer.SelectedIndex == -1 && m_toolStripComboBoxQueryLayer.Items.Count > 0)
                                {
                                    m_toolStripComboBoxQueryLayer.SelectedIndex = 0;
                                }
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // A visible layer is appended with its caption. It becomes the selection only
                    // when nothing was selected before.
                    m_toolStripComboBoxQueryLayer.Items.Add(new ComboBoxItem(args.Layer, args.Layer.Caption));
                    if (m_toolStripComboBoxQueryLayer.SelectedIndex == -1)
                    {
                        m_toolStripComboBoxQueryLayer.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Removes the combo item for a layer deleted from the map. If that item was selected, the
        /// first remaining item is selected so a grid stays chosen.
        /// </summary>
        private void Layers_LayerRemoved(object sender, LayerRemovedEventArgs args)
        {
            try
            {
                int count = m_toolStripComboBoxQueryLayer.Items.Count;
                ComboBoxItem comboBoxLayerItem;
                Layer layer;
                for (int i = 0; i < count; i++)
                {
                    comboBoxLayerItem = m_toolStripComboBoxQueryLayer.Items[i] as ComboBoxItem;
                    if (comboBoxLayerItem != null)
                    {
                        layer = comboBoxLayerItem.Data as Layer;
                        if (object.ReferenceEquals(layer, args.Layer))
                        {
                            m_toolStripComboBoxQueryLayer.Items.RemoveAt(i);
                            comboBoxLayerItem = null;
                            layer = null;
                            if (m_toolStripComboBoxQueryLayer.SelectedIndex == -1 && m_toolStripComboBoxQueryLayer.Items.Count > 0)
                            {
                                m_toolStripComboBoxQueryLayer.SelectedIndex = 0;
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Appends each layer added to the map and selects it only when the list had no selection,
        /// so the current query layer is not changed behind the user.
        /// </summary>
        private void Layers_LayerAdded(object sender, LayerAddedEventArgs args)
        {
            try
            {
                m_toolStripComboBoxQueryLayer.Items.Add(new ComboBoxItem(args.Layer, args.Layer.Caption));
                if (m_toolStripComboBoxQueryLayer.SelectedIndex == -1)
                {
                    m_toolStripComboBoxQueryLayer.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Terrain counterpart of the map visibility handler. Items hold TerrainLayer objects and
        /// are matched by reference.
        /// </summary>
        private void TerrainLayers_TerrainLayerVisibleChanged(object sender, TerrainLayerVisibleChangedEventArgs args)
        {
            try
            {
                if (!args.IsVisible)
                {
                    int count = m_toolStripComboBoxQueryLayer.Items.Count;
                    ComboBoxItem comboBoxLayerItem;
                    TerrainLayer layer;
                    for (int i = 0; i < count; i++)
                    {
                        comboBoxLayerItem = m_toolStripComboBoxQueryLayer.Items[i] as ComboBoxItem;
                        if (comboBoxLayerItem != null)
                        {
                            layer = comboBoxLayerItem.Data as TerrainLayer;
                            if (object.ReferenceEquals(layer, args.Layer))
                            {
                                m_toolStripComboBoxQueryLayer.Items.RemoveAt(i);
                                layer = null;
                                comboBoxLayerItem = null;
                                if (m_toolStripComboBoxQueryLayer.SelectedIndex == -1 && m_toolStripComboBoxQueryLayer.Items.Count > 0)
                                {
                                    m_toolStripComboBoxQueryLayer.SelectedIndex = 0;
                                }
                                break;
                            }
                        }
                    }
                }
                else
                {
                    m_toolStripComboBoxQueryLayer.Items.Add(new ComboBoxItem(args.Layer, args.Layer.Caption));
                    if (m_toolStripComboBoxQueryLayer.SelectedIndex == -1)
                    {
                        m_toolStripComboBoxQueryLayer.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Terrain counterpart of the map removal handler. When the removed layer was selected, the
        /// selection falls back to the first remaining item.
        /// </summary>
        private void TerrainLayers_Removed(object sender, TerrainLayerRemovedEventArgs args)
        {
            try
            {
                int count = m_toolStripComboBoxQueryLayer.Items.Count;
                ComboBoxItem comboBoxLayerItem;
                TerrainLayer layer;
                for (int i = 0; i < count; i++)
                {
                    comboBoxLayerItem = m_toolStripComboBoxQueryLayer.Items[i] as ComboBoxItem;
                    if (comboBoxLayerItem != null)
                    {
                        layer = comboBoxLayerItem.Data as TerrainLayer;
                        if (object.ReferenceEquals(layer, args.Layer))
                        {
                            m_toolStripComboBoxQueryLayer.Items.RemoveAt(i);
                            comboBoxLayerItem = null;
                            layer = null;
                            if (m_toolStripComboBoxQueryLayer.SelectedIndex == -1 && m_toolStripComboBoxQueryLayer.Items.Count > 0)
                            {
                                m_toolStripComboBoxQueryLayer.SelectedIndex = 0;
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Terrain counterpart of the map add handler. The new terrain layer is appended and
        /// selected only if the list had no selection.
        /// </summary>
        private void TerrainLayers_Added(object sender, TerrainLayerAddedEventArgs args)
        {
            try
            {
                m_toolStripComboBoxQueryLayer.Items.Add(new ComboBoxItem(args.Layer, args.Layer.Caption));
                if (m_toolStripComboBoxQueryLayer.SelectedIndex == -1)
                {
                    m_toolStripComboBoxQueryLayer.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Tidies the result name when the user leaves the box. An empty box gets the last valid
        /// name back; a name flagged by the error provider is replaced with an available variant
        /// from the datasource.
        /// </summary>
        private void m_textBoxResultDataset_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (m_textBoxResultDataset.Text == string.Empty)
                {
                    m_textBoxResultDataset.Text = this.m_resultDatasetName;
                }
                else
                {
                    if (m_errorProvider.GetError(m_textBoxResultDataset) != string.Empty)
                    {
                        m_textBoxResultDataset.Text = m_datasource.Datasets.GetAvailableDatasetName(m_textBoxResultDataset.Text);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// A right click in the scene ends point-adding mode. Left clicks are left to the drawing
        /// helper.
        /// </summary>
        private void SceneControl_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                SceneControl sceneControl = (m_parentForm as IFormScene).SceneControl;
                if (e.Button == MouseButtons.Right)
                {
                    this.UnregistSceneAddPoint();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Map图层上通过点击添加点
        /// </summary>
        private void m_toolStripButtonAddByClick_Click(object sender, EventArgs e)
        {
            try
            {
                IFormMap formMap = (m_parentForm as IFormMap);
                IFormScene formScene = (m_parentForm as IFormScene);
                if (formMap != null)
                {
                    if (m_toolStripButtonAddByClick.Checked)
                    {
                        UnregistMapAddPoint();
                    }
                    else
                    {
                        RegistMapAddPoint();
                    }
                }
                else if (formScene != null)
                {
                    if (m_toolStripButtonAddByClick.Checked)
                    {
                        UnregistSceneAddPoint();
                    }
                    else
                    {
                        RegistSceneAddPoint();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// Validates a point tracked on the map before adding it. The point must lie inside the
        /// grid bounds and must not fall on a NoValue cell; each rejection writes a message to
        /// output.
        /// </summary>
        private void mapControl_Tracked(object sender, TrackedEventArgs e)
        {
            try
            {
                GeoPoint geoPoint = e.Geometry as GeoPoint;
                bool isAvailable = true;
                if (geoPoint != null)
                {
                    // When no query grid is chosen, reading Bounds throws, and the empty catch
                    // below discards the exception, so the click adds nothing and gives no
                    // message.
                    if (!m_datasetGrid.Bounds.Contains(geoPoint.X, geoPoint.Y))
                    {
                        isAvailable = false;
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_Visibility_OutDatasetBounds);
                    }
                    if (isAvailable)
                    {
                        // Compared as text. GetZ returns the cell value's ToString, so a NoValue
                        // of -9999 matches only when the cell also formats as "-9999".
                        if (this.GetZ(new Point2D(geoPoint.X, geoPoint.Y)) == this.m_datasetGrid.NoValue.ToString())
                        {
                            isAvailable = false;
                            Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_Visibility_NoValue);
                        }
                    }
                    if (isAvailable)
                    {
                        // After a row is added, the Analyst, Export and unify buttons are
                        // re-evaluated, because each depends on how many rows exist or are
                        // selected.
                        AddValue(new Point2D(geoPoint.X, geoPoint.Y));
                        this.CheckButtonOKEnabled();
                        this.CheckButtonExportEnabled();
                        this.CheckButtonSetUnitValueEnabled();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Leaves map click mode when the map action changes, unless the middle button is held or
        /// the previous action was Select. UnregistMapAddPoint detaches this handler before it sets
        /// a new action, so this handler does not re-enter.
        /// </summary>
        private void mapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            try
            {
                MapControl mapControl = (m_parentForm as IFormMap).MapControl;
                if (MouseButtons != System.Windows.Forms.MouseButtons.Middle && e.OldAction != Action.Select)
                {
                    UnregistMapAddPoint();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Scene version of the click check. The point must lie inside the grid bounds and must not
        /// fall on a NoValue cell. A missing grid is guarded here, so a click without a query layer
        /// is ignored.
        /// </summary>
        private void sceneDraw_GeometryDrawn(object sender, GeometryDrawnEventArgs e)
        {
            try
            {
                bool isAvailable = true;

                GeoPoint3D geoPoint3D = e.Geometry as GeoPoint3D;
                if (geoPoint3D != null && m_datasetGrid != null)
                {
                    if (!m_datasetGrid.Bounds.Contains(geoPoint3D.X, geoPoint3D.Y))
                    {
                        isAvailable = false;
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_Visibility_OutDatasetBounds);
                    }
                    if (isAvailable)
                    {
                        if (this.GetZ(new Point2D(geoPoint3D.X, geoPoint3D.Y)) == this.m_datasetGrid.NoValue.ToString())
                        {
                            isAvailable = false;
                            Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_Visibility_NoValue);
                        }
                    }
                    if (isAvailable)
                    {
                        // The 3D overload keeps the clicked Z, so the new marker is drawn where
                        // the user placed it.
                        AddValue(geoPoint3D);

                        this.CheckButtonOKEnabled();
                        this.CheckButtonExportEnabled();
                        this.CheckButtonSetUnitValueEnabled();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Shows the dialog again whenever its parent window becomes active, so the tool travels
        /// with that window.
        /// </summary>
        private void m_parentForm_Activated(object sender, EventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.Visible = true;
            }
        }

        /// <summary>
        /// Hides the dialog when something other than the parent becomes active, for example
        /// another map window, so it does not float over unrelated windows.
        /// </summary>
        private void m_parentForm_Deactivate(object sender, EventArgs e)
        {
            try
            {
                Form form = Application.ActiveForm as Form;
                if (form == null || form != m_parentForm)
                {
                    if (!this.IsDisposed)
                    {
                        this.Visible = false;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The dialog cannot outlive its parent. Closing it here runs FormClosed, which removes the
        /// map or scene subscriptions.
        /// </summary>
        private void m_parentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 地图复选框选择的图层改变
        /// </summary>
        private void m_toolStripComboBoxQueryLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SuperMap.Desktop.UI.ComboBoxItem comboBoxItem = m_toolStripComboBoxQueryLayer.SelectedItem as ComboBoxItem;
                if (comboBoxItem != null)
                {
                    IFormMap formMap = m_parentForm as IFormMap;
                    IFormScene formScene = m_parentForm as IFormScene;
                    string name = string.Empty;
                    if (formMap != null)
                    {
                        Layer layer = comboBoxItem.Data as Layer;
                        if (layer != null)
                        {
                            if (!object.ReferenceEquals(m_datasetGrid, layer.Dataset))
                            {
                                // If the layer's dataset is not a grid, the cast yields null.
                                // Later clicks then fail the bounds check or are ignored.
                                this.m_datasetGrid = layer.Dataset as DatasetGrid;
                                // Proposes "<dataset>_Visibility" as the result name, for example
                                // DEM_Visibility. When the datasource already has that name, it
                                // asks the datasource for an available variant.
                                name = layer.Dataset.Name + "_Visibility";
                                if (m_datasource != null)
                                {
                                    name = m_datasource.Datasets.GetAvailableDatasetName(name);
                                }
                                m_textBoxResultDataset.Text = name;
                                this.m_resultDatasetName = name;

                                // Every row's height is re-read from the new grid at the row's own
                                // X and Y. A cell that does not parse leaves that coordinate at 0,
                                // and a point outside the new grid shows "out".
                                foreach (DataGridViewRow row in m_dataGridViewPointInfos.Rows)
                                {
                                    Point2D point2D = new Point2D();
                                    double tempValue = 0;
                                    if (m_dataGridViewPointInfos[m_columnPointX.Index, row.Index].Value != null && double.TryParse(m_dataGridViewPointInfos[m_columnPointX.Index, row.Index].Value.ToString(), out tempValue))
                                    {
                                        point2D.X = tempValue;
                                    }

                                    if (m_dataGridViewPointInfos[m_columnPointY.Index, row.Index].Value != null && double.TryParse(m_dataGridViewPointInfos[m_columnPointY.Index, row.Index].Value.ToString(), out tempValue))
                                    {
                                        point2D.Y = tempValue;
                                    }

                                    m_dataGridViewPointInfos[m_columnPointZ.Index, row.Index].Value = this.GetZ(point2D);
                                }
                            }
                        }
                        else
                        {
                            // A combo item that holds no map layer clears the grid, so analysis
                            // cannot run against a stale surface.
                            this.m_datasetGrid = null;
                        }
                    }
                    else if (formScene != null)
                    {
                        // Same switch for a scene, where combo items hold terrain layers and the
                        // surface is the terrain dataset.
                        TerrainLayer layer = comboBoxItem.Data as TerrainLayer;
                        if (layer != null)
                        {
                            if (!object.ReferenceEquals(m_datasetGrid, layer.Dataset))
                            {
                                this.m_datasetGrid = layer.Dataset as DatasetGrid;
                                name = layer.Dataset.Name + "_Visibility";
                                if (m_datasource != null)
                                {
                                    name = m_datasource.Datasets.GetAvailableDatasetName(name);
                                }
                                m_textBoxResultDataset.Text = name;
                                this.m_resultDatasetName = name;

                                foreach (DataGridViewRow row in m_dataGridViewPointInfos.Rows)
                                {
                                    Point2D point2D = new Point2D();
                                    double tempValue = 0;
                                    if (m_dataGridViewPointInfos[m_columnPointX.Index, row.Index].Value != null && double.TryParse(m_dataGridViewPointInfos[m_columnPointX.Index, row.Index].Value.ToString(), out tempValue))
                                    {
                                        point2D.X = tempValue;
                                    }

                                    if (m_dataGridViewPointInfos[m_columnPointY.Index, row.Index].Value != null && double.TryParse(m_dataGridViewPointInfos[m_columnPointY.Index, row.Index].Value.ToString(), out tempValue))
                                    {
                                        point2D.Y = tempValue;
                                    }

                                    m_dataGridViewPointInfos[m_columnPointZ.Index, row.Index].Value = this.GetZ(point2D);
                                }
                            }
                        }
                        else
                        {
                            this.m_datasetGrid = null;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// 设置统一可视域分析参数
        /// </summary>
        private void m_toolStripButtonSetUniValue_Click(object sender, EventArgs e)
        {
            _FormVisibilitySetUniteValue form = new _FormVisibilitySetUniteValue();
            DataGridViewRow selectedRow = this.m_dataGridViewPointInfos.SelectedRows[0];
            double value = 0;
            // Column 4 is AppendHeight and column 5 is Role, by position in the designer's column
            // order.
            double.TryParse(selectedRow.Cells[4].Value.ToString(), out value);
            form.AddHeight = value;
            // == on object values compares references. Cells filled from m_columnRole.Items hold
            // those same instances, so a row that was given item 0 is seen as a viewer.
            if (selectedRow.Cells[5].Value == m_columnRole.Items[0])
            {
                form.Role = VisibilityRole.Observer;
            }
            else
            {
                form.Role = VisibilityRole.Observered;
            }
            if (form.ShowDialog() == DialogResult.OK)
            {
                foreach (DataGridViewRow row in m_dataGridViewPointInfos.SelectedRows)
                {
                    if (form.IsAddHeight)
                    {
                        row.Cells[4].Value = form.AddHeight;
                    }

                    if (form.IsUniteRole)
                    {
                        if (form.Role == VisibilityRole.Observer)
                        {
                            row.Cells[5].Value = m_columnRole.Items[0];
                            // Setting the click counter back to 0 makes the next clicked point a
                            // viewer again, and later points targets.
                            m_roleIndex = 0;
                        }
                        else
                        {
                            row.Cells[5].Value = m_columnRole.Items[1];
                            m_roleIndex = 1;
                        }
                    }
                }
                // Roles may have changed, which decides whether per-role analysis has both viewers
                // and targets, so Analyst is re-checked.
                this.CheckButtonOKEnabled();
            }
        }

        /// <summary>
        /// Validates the report path as it is typed. The path must be well formed, its drive root
        /// must exist and it must name a file; for example Z:\a.txt fails when there is no Z drive.
        /// </summary>
        private void m_textBoxWithButtonImportFile_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (_Toolkit.IsPathFormatCorrect(m_textBoxWithButtonExportFile.Text)
                    && Directory.Exists(Path.GetPathRoot(m_textBoxWithButtonExportFile.Text))
                    && Path.GetFileName(m_textBoxWithButtonExportFile.Text) != string.Empty)
                {
                    // Clear removes every error this provider holds, including one set on the
                    // result dataset name box.
                    m_errorProvider.Clear();
                }
                else
                {
                    m_errorProvider.SetIconAlignment(m_textBoxWithButtonExportFile, ErrorIconAlignment.MiddleLeft);
                    m_errorProvider.SetError(m_textBoxWithButtonExportFile, SpatialAnalystResources.String_SurfaceAnalyst_Visibility_Error);
                }
                this.CheckButtonOKEnabled();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 执行可视域分析
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Focus();
                this.Cursor = Cursors.WaitCursor;
                IFormMap formMap = m_parentForm as IFormMap;
                IFormScene formScene = m_parentForm as IFormScene;
                if (formMap != null)
                {
                    this.CalculateVisibilityInMap();
                }
                else if (formScene != null)
                {
                    this.CalculateVisibilityInScene();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);

            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;

                IFormMap formMap = m_parentForm as IFormMap;
                IFormScene formScene = m_parentForm as IFormScene;
                if (formMap != null)
                {
                    formMap.MapControl.Map.TrackingLayer.Clear();
                }
                else if (formScene != null)
                {
                    int count = formScene.SceneControl.Scene.TrackingLayer.Count;
                    // Walks the layer backwards, so that removing an item does not shift the
                    // positions of items still to be checked.
                    for (int i = count - 1; i >= 0; i--)
                    {
                        string tag = formScene.SceneControl.Scene.TrackingLayer.GetTag(i);
                        if (tag.Contains(g_tagViewPoint) || tag.Contains(g_tagBarrierPoint) || tag.Contains(g_tagViewLine) || tag.Contains("startAddition") || tag.Contains("FromPoint") || tag.Contains("endAddition") || tag.Contains("ToPoint"))
                        {
                            formScene.SceneControl.Scene.TrackingLayer.Remove(i);
                        }
                    }
                }
                this.Close();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 增加点
        /// </summary>
        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_datasetGrid != null)
                {
                    AddValue(new Point2D(m_datasetGrid.Bounds.Center.X, m_datasetGrid.Bounds.Center.Y));
                    this.CheckButtonOKEnabled();
                    this.CheckButtonExportEnabled();
                    this.CheckButtonSetUnitValueEnabled();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除结果
        /// </summary>
        private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                int selectedRowCount = m_dataGridViewPointInfos.SelectedRows.Count;
                // Iterates from the last selected entry down. Each removal shrinks SelectedRows,
                // so with three selected rows the indices 2, 1 and 0 all stay valid.
                for (int i = selectedRowCount - 1; i >= 0; i--)
                {
                    RemoveTrackPoint(m_dataGridViewPointInfos.SelectedRows[i]);
                    m_dataGridViewPointInfos.Rows.Remove(m_dataGridViewPointInfos.SelectedRows[i]);
                }
                // The Index column is renumbered from position, but Tags are kept, so the
                // remaining markers still match their rows.
                ResetIndexes();
                CheckButtonOKEnabled();
                CheckButtonSetUnitValueEnabled();
                IFormMap formMap = m_parentForm as IFormMap;
                IFormScene formScene = m_parentForm as IFormScene;
                if (formMap != null)
                {
                    Map map = formMap.MapControl.Map;
                    map.RefreshTrackingLayer();
                }
                else if (formScene != null)
                {
                    formScene.SceneControl.Scene.Refresh();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_dataGridViewPointInfos.SelectAll();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 反选 
        /// </summary>
        private void m_toolStripButtonSelectReverts_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridViewPointInfos.Rows)
                {
                    row.Selected = !row.Selected;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 结果数据集名称改变
        /// </summary>
        private void m_textBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_datasource != null)
                {
                    if (m_datasource.Datasets.IsAvailableDatasetName(this.m_textBoxResultDataset.Text))
                    {
                        m_resultDatasetName = this.m_textBoxResultDataset.Text;
                        m_errorProvider.Clear();
                    }
                    else
                    {
                        if (m_textBoxResultDataset.Text != string.Empty)
                        {
                            m_errorProvider.SetIconAlignment(m_textBoxResultDataset, ErrorIconAlignment.MiddleLeft);
                            m_errorProvider.SetError(m_textBoxResultDataset, SpatialAnalystResources.String_ResultDatasetName_Illegal);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 分别分析 选中状态改变
        /// </summary>
        private void m_checkBoxEachAnalyst_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_checkBoxEachAnalyst.Checked)
                {
                    m_columnRole.ReadOnly = false;
                    m_columnRole.DefaultCellStyle.BackColor = this.m_dataGridViewPointInfos.DefaultCellStyle.BackColor;
                    m_columnRole.DefaultCellStyle.ForeColor = this.m_dataGridViewPointInfos.DefaultCellStyle.ForeColor;
                    m_columnRole.DefaultCellStyle.SelectionForeColor = this.m_dataGridViewPointInfos.DefaultCellStyle.SelectionForeColor;
                }
                else
                {
                    m_columnRole.ReadOnly = true;
                    m_columnRole.DefaultCellStyle.BackColor = SystemColors.MenuBar;
                    m_columnRole.DefaultCellStyle.ForeColor = SystemColors.ControlDark;
                    m_columnRole.DefaultCellStyle.SelectionForeColor = SystemColors.ControlDark;
                }
                CheckButtonOKEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否保存分析结果 选中状态改变
        /// </summary>
        private void m_checkBoxSaveResults_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_checkBoxSaveResults.Checked)
                {
                    m_textBoxWithButtonExportFile.Enabled = true;
                }
                else
                {
                    m_textBoxWithButtonExportFile.Enabled = false;
                }
                CheckButtonOKEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 结果数据源复选框选择改变
        /// </summary>
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Datasource datasource = m_workspace.Datasources[m_comboBoxResultDatasource.Text];
                if (!object.ReferenceEquals(m_datasource, datasource))
                {
                    m_datasource = datasource;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        private void _FormMultiVisibilityAnalyst_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                this.Visible = false;

                IFormMap formMap = m_parentForm as IFormMap;
                IFormScene formScene = m_parentForm as IFormScene;
                if (formMap != null)
                {
                    MapControl mapControl = formMap.MapControl;
                    this.UnregistMapAddPoint();
                    mapControl.Map.Layers.LayerAdded -= Layers_LayerAdded;
                    mapControl.Map.Layers.LayerRemoved -= Layers_LayerRemoved;
                    mapControl.Map.Layers.LayerVisibleChanged -= Layers_LayerVisibleChanged;
                }
                else if (formScene != null)
                {
                    SceneControl sceneControl = formScene.SceneControl;
                    this.UnregistSceneAddPoint();
                    sceneControl.Scene.TerrainLayers.Added -= TerrainLayers_Added;
                    sceneControl.Scene.TerrainLayers.Removed -= TerrainLayers_Removed;
                    sceneControl.Scene.TerrainLayers.TerrainLayerVisibleChanged -= TerrainLayers_TerrainLayerVisibleChanged;

                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
            if (!this.IsDisposed)
            {
                this.Dispose();
            }
        }

        /// <summary>
        /// Passes every row to the export dialog as point data. If any row fails to convert,
        /// GetDatasFromGrid returns null.
        /// </summary>
        private void m_toolStripButtonExport_Click(object sender, EventArgs e)
        {
            try
            {
                _FormVisibilityExportPointToDataset form = new _FormVisibilityExportPointToDataset();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    form.Export(GetDatasFromGrid());
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Adds each imported point as a new row with its own role and append height. Export and
        /// unify states follow through RowsAdded; Analyst is re-checked here.
        /// </summary>
        private void m_toolStripButtonImport_Click(object sender, EventArgs e)
        {
            try
            {
                _FormVisibilityImportDatasetToPoint form = new _FormVisibilityImportDatasetToPoint();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    SetGridFromDatas(form.Import(form.ImportDataset));
                    CheckButtonOKEnabled();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Reacts to committed cell values. A role change restyles that row's marker, and a
        /// negative append height is clamped to 0.
        /// </summary>
        private void m_dataGridViewPointInfos_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == m_columnRole.Index)
                {
                    CheckButtonOKEnabled();
                    DataGridViewRow row = m_dataGridViewPointInfos.Rows[e.RowIndex];

                    // A viewer row gets the viewer style (role false); any other value gets the
                    // target style.
                    if (m_columnRole.Items[0].ToString() == m_dataGridViewPointInfos.Rows[e.RowIndex].Cells[5].Value.ToString())
                    {
                        SetPointState(row, false);
                    }
                    else
                    {
                        SetPointState(row, true);
                    }
                }
                else if (e.ColumnIndex == m_columnAddHeight.Index)
                {
                    double value = double.Parse(m_dataGridViewPointInfos[e.ColumnIndex, e.RowIndex].Value.ToString());
                    if (value < 0)
                    {
                        // Writing 0 raises this event again, but 0 is not negative, so it stops
                        // there. A value that does not parse throws, and the empty catch discards
                        // it.
                        m_dataGridViewPointInfos[e.ColumnIndex, e.RowIndex].Value = 0;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 初始化Form窗体上显示的文本信息
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = SpatialAnalystResources.String_SurfaceAnalyst_FormMultiVisibilityAnalyst;
                this.m_toolStripButtonAddByClick.Text = SpatialAnalystResources.String_SurfaceAnalyst_AddPointByClick;
                this.m_toolStripButtonRemove.Text = Properties.Resources.String_ToolBar_Delete;
                this.m_toolStripButtonSelectAll.Text = Properties.Resources.String_ToolBar_SelectAll;
                this.m_toolStripButtonSelectReverts.Text = Properties.Resources.String_ToolBar_SelectInverse;
                this.m_toolStripButtonImport.Text = Properties.Resources.String_ToolBar_Import;
                this.m_toolStripButtonExport.Text = Properties.Resources.String_ToolBar_Export;
                this.m_toolStripButtonSetUniValue.Text = Properties.Resources.String_ToolBar_Advanced;
                this.m_toolStripButtonAddByClick.ToolTipText = SpatialAnalystResources.String_SurfaceAnalyst_AddPointByClick;
                this.m_toolStripButtonRemove.ToolTipText = Properties.Resources.String_ToolBar_Delete;
                this.m_toolStripButtonSelectAll.ToolTipText = Properties.Resources.String_ToolBar_SelectAll;
                this.m_toolStripButtonSelectReverts.ToolTipText = Properties.Resources.String_ToolBar_SelectInverse;
                this.m_toolStripButtonImport.ToolTipText = Properties.Resources.String_ToolBar_Import;
                this.m_toolStripButtonExport.ToolTipText = Properties.Resources.String_ToolBar_Export;
                this.m_toolStripButtonSetUniValue.ToolTipText = Properties.Resources.String_ToolBar_Advanced;

                this.m_toolStripLabelQueryLayer.Text = SpatialAnalystResources.String_SurfaceAnalyst_ToQueryLayer;

                this.m_columnPointIndex.HeaderText = SpatialAnalystResources.String_SurfaceAnalyst_Index;
                this.m_columnPointX.HeaderText = SpatialAnalystResources.String_SurfaceAnalyst_X;
                this.m_columnPointY.HeaderText = SpatialAnalystResources.String_SurfaceAnalyst_Y;
                this.m_columnPointZ.HeaderText = SpatialAnalystResources.String_SurfaceAnalyst_HeightValue;
                this.m_columnAddHeight.HeaderText = SpatialAnalystResources.String_SurfaceAnalyst_AppendHeight;
                this.m_columnRole.HeaderText = SpatialAnalystResources.String_SurfaceAnalyst_Role;
                // The order of these two Add calls fixes the meaning of Items[0] and Items[1]
                // everywhere else.
                this.m_columnRole.Items.Add(SpatialAnalystResources.String_SurfaceAnalyst_Role_Viewer);
                this.m_columnRole.Items.Add(SpatialAnalystResources.String_SurfaceAnalyst_Role_ToViewer);
                this.m_groupBoxSaveBarrierPoint.Text = SpatialAnalystResources.string_SurfaceAnalyst_SaveBarrierPoint;

                this.m_groupBoxAnalystSetting.Text = Properties.Resources.String_GroupBox_ResultSetting;
                this.m_labelResultDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelResultDataset.Text = Properties.Resources.String_Label_Dataset;
                this.m_checkBoxDisplayNotVisibleResults.Text = SpatialAnalystResources.String_SurfaceAnalyst_Visibility_CheckBoxDisplayNoVisibleResults;
                this.m_checkBoxDisplayVisibleResults.Text = SpatialAnalystResources.String_SurfaceAnalyst_Visibility_CheckBoxDisplayVisibleResults;
                this.m_checkBoxSaveResults.Text = SpatialAnalystResources.String_SurfaceAnalyst_Visibility_SaveDatailResults;
                this.m_checkBoxAutoCloseDialog.Text = Properties.Resources.String_CheckBox_CloseDialog;
                this.m_checkBoxAutoCloseDialog.Checked = true;

                this.m_buttonOK.Text = SpatialAnalystResources.String_SurfaceAnalyst_Button_Analyst;
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;

                //布局图标
                this.m_toolStripButtonAddByClick.Image = SpatialAnalystResources.Image_AddPoint;
                this.m_toolStripButtonRemove.Image = Properties.Resources.Image_ToolButton_Delete;
                this.m_toolStripButtonSelectAll.Image = Properties.Resources.Image_ToolButton_SelectAll;
                this.m_toolStripButtonSelectReverts.Image = Properties.Resources.Image_ToolButton_SelectInverse;
                this.m_toolStripButtonImport.Image = SpatialAnalystResources.Image_ImportFormPoint;
                this.m_toolStripButtonExport.Image = SpatialAnalystResources.Image_ExportToPoint;
                this.m_toolStripButtonSetUniValue.Image = Properties.Resources.Image_ToolButton_Setting;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        #region Initialize UI

        /// <summary>
        /// 初始化地图上的图层
        /// </summary>
        private void InitializeLayersGrid()
        {
            try
            {
                this.m_toolStripComboBoxQueryLayer.Items.Clear();
                IFormMap formMap = null;
                IFormScene formScene = null;
                if (this.m_parentForm is IFormMap)
                {
                    formMap = this.m_parentForm as IFormMap;
                }
                else if (this.m_parentForm is IFormScene)
                {
                    formScene = this.m_parentForm as IFormScene;
                }

                if (formMap != null)
                {
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);

                    foreach (Layer layer in layers)
                    {

                        if (layer.Dataset.Type == DatasetType.Grid && layer.IsVisible)
                        {
                            m_toolStripComboBoxQueryLayer.Items.Add(new ComboBoxItem(layer, layer.Caption));
                        }
                    }
                }
                else if (formScene != null)
                {
                    foreach (TerrainLayer layer in formScene.SceneControl.Scene.TerrainLayers)
                    {
                        if (layer != null && layer.IsVisible)
                        {
                            this.m_toolStripComboBoxQueryLayer.Items.Add(new ComboBoxItem(layer, layer.Caption));
                        }
                    }
                }
                if (this.m_toolStripComboBoxQueryLayer.Items.Count > 0)
                {
                    // Selecting the first item raises SelectedIndexChanged, which sets
                    // m_datasetGrid and the proposed result name.
                    this.m_toolStripComboBoxQueryLayer.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Lists only writable datasources, because the barrier dataset is created in the chosen
        /// one. The grid's own datasource is preferred when it is writable; otherwise the first
        /// listed one is selected.
        /// </summary>
        private void InitializeDatasource()
        {
            try
            {
                this.m_comboBoxResultDatasource.Items.Clear();
                //加载工作空间中可写的数据源
                foreach (Datasource datasource in m_workspace.Datasources)
                {
                    if (!datasource.IsReadOnly)
                    {
                        this.m_comboBoxResultDatasource.Add(datasource);
                    }
                }
                if (this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    if (this.m_datasetGrid != null && !this.m_datasetGrid.Datasource.IsReadOnly)
                    {
                        this.m_comboBoxResultDatasource.SelectedDatasource = this.m_datasetGrid.Datasource;
                    }
                    else
                    {
                        this.m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }
                else
                {
                    // With no writable datasource, the result target is cleared, which keeps
                    // Analyst disabled.
                    m_datasource = null;
                }
                CheckButtonOKEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }
        #endregion

        #region Bool Info

        /// <summary>
        /// 可视性分析执行按钮可用状态
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            bool result = true;
            if (m_dataGridViewPointInfos.RowCount <= 1 || m_datasource == null)//观察点数目小于等于1
            {
                result = false;
            }
            else
            {
                //分别分析&&观察点角色完全相同-其中一个为被测试点
                if (m_checkBoxEachAnalyst.Checked)
                {
                    // Roles are compared as text against row 0. For roles [viewer, target, target]
                    // the first comparison differs and the loop stops with true; for [viewer,
                    // viewer] every comparison matches and the result stays false.
                    string role = m_dataGridViewPointInfos[m_columnRole.Index, 0].Value.ToString();
                    for (int i = 1; i < m_dataGridViewPointInfos.Rows.Count; i++)
                    {
                        if (role != m_dataGridViewPointInfos[m_columnRole.Index, i].Value.ToString())
                        {
                            result = true;
                            break;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }
                //保存分析结果&&导出路径合法
                if (result)
                {
                    if (m_checkBoxSaveResults.Checked)
                    {
                        // Only the error on the path box counts here. An invalid dataset name is
                        // handled separately by LostFocus.
                        result = m_errorProvider.GetError(m_textBoxWithButtonExportFile) == string.Empty;
                    }
                }
            }
            m_buttonOK.Enabled = result;
        }

        /// <summary>
        /// 导出按钮可用状态
        /// </summary>
        private void CheckButtonExportEnabled()
        {
            bool result = true;
            if (m_dataGridViewPointInfos.RowCount <= 0)
            {
                result = false;
            }
            m_toolStripButtonExport.Enabled = result;
        }

        /// <summary>
        /// 设置统一参数按钮是否可用
        /// </summary>
        private void CheckButtonSetUnitValueEnabled()
        {
            bool result = true;
            if (m_dataGridViewPointInfos.SelectedRows.Count <= 0)
            {
                result = false;
            }
            m_toolStripButtonSetUniValue.Enabled = result;
        }
        #endregion

        #region 在地图上显示分析结果

        /// <summary>
        /// 在地图跟踪图层上显示点
        /// </summary>
        private void ShownPointToMap(DataGridViewRow row, Point2D point, bool bNew)
        {
            try
            {
                if (row.Tag != null && row.Tag is int)
                {
                    int index = (int)row.Tag;
                    // The map is taken from the active form, which must be the parent map window
                    // at this moment.
                    Map map = (Application.ActiveForm as IFormMap).MapControl.Map;
                    TrackingLayer trackingLayer = map.TrackingLayer;
                    GeoPoint geoPoint = new GeoPoint(point);
                    int tagIndex = -1;
                    if (!bNew)
                    {
                        tagIndex = trackingLayer.IndexOf(g_tagViewPoint + index.ToString());
                        if (tagIndex >= 0)
                        {
                            trackingLayer.Remove(tagIndex);
                        }
                    }

                    // The style follows the role of the grid's last row. For a just-added row that
                    // last row is this row.
                    if (m_columnRole.Items[0] == m_dataGridViewPointInfos.Rows[m_dataGridViewPointInfos.Rows.Count - 1].Cells[5].Value)
                    {
                        geoPoint.Style = VisibilityStyle.FromViewPoint;
                    }
                    else
                    {
                        geoPoint.Style = VisibilityStyle.ToViewPoint;
                    }
                    trackingLayer.Add(geoPoint, g_tagViewPoint + index.ToString());
                    map.RefreshTrackingLayer();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Places a row's marker in the scene at a full 3D position. A redraw copies the old
        /// marker's style, so highlight or role styling is kept; a new marker is styled by role.
        /// </summary>
        private void ShownPointToScene(DataGridViewRow row, Point3D point3D, bool bNew)
        {
            try
            {
                if (row.Tag != null && row.Tag is int)
                {
                    int index = (int)row.Tag;
                    Scene scene = (m_parentForm as IFormScene).SceneControl.Scene;
                    TrackingLayer3D trackingLayer = scene.TrackingLayer;
                    GeoPoint3D geoPoint3D = new GeoPoint3D(point3D);

                    int tagIndex = -1;
                    if (!bNew)
                    {
                        tagIndex = trackingLayer.IndexOf(g_tagViewPoint + index.ToString());
                        if (tagIndex >= 0)
                        {
                            // The style is copied before Remove, while the old geometry is still
                            // in the layer.
                            geoPoint3D.Style3D = (trackingLayer.Get(tagIndex) as Geometry3D).Style3D;
                            trackingLayer.Remove(tagIndex);
                        }
                    }
                    else
                    {
                        if (m_columnRole.Items[0] == m_dataGridViewPointInfos.Rows[m_dataGridViewPointInfos.Rows.Count - 1].Cells[5].Value)
                        {
                            geoPoint3D.Style3D = VisibilityStyle.FromViewPoint3D;
                        }
                        else
                        {
                            geoPoint3D.Style3D = VisibilityStyle.ToViewPoint3D;
                        }
                    }

                    trackingLayer.Add(geoPoint3D, g_tagViewPoint + index.ToString());
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Scene marker from X/Y only. Z is taken from the row's append-height cell, so a row with
        /// append height 2 is drawn at Z 2.
        /// </summary>
        private void ShownPointToScene(DataGridViewRow row, Point2D point, bool bNew)
        {
            try
            {
                if (row.Tag != null && row.Tag is int)
                {
                    int index = (int)row.Tag;
                    Scene scene = (m_parentForm as IFormScene).SceneControl.Scene;
                    TrackingLayer3D trackingLayer = scene.TrackingLayer;
                    Point3D point3D = new Point3D(point.X, point.Y, Convert.ToDouble(row.Cells[m_columnAddHeight.Index].Value.ToString()));
                    GeoPoint3D geoPoint3D = new GeoPoint3D(point3D);
                    int tagIndex = -1;
                    if (!bNew)
                    {
                        tagIndex = trackingLayer.IndexOf(g_tagViewPoint + index.ToString());
                        if (tagIndex >= 0)
                        {
                            geoPoint3D.Style3D = (trackingLayer.Get(tagIndex) as Geometry3D).Style3D;
                            trackingLayer.Remove(tagIndex);
                        }
                    }
                    else
                    {
                        if (m_columnRole.Items[0] == m_dataGridViewPointInfos.Rows[m_dataGridViewPointInfos.Rows.Count - 1].Cells[5].Value)
                        {
                            geoPoint3D.Style3D = VisibilityStyle.FromViewPoint3D;
                        }
                        else
                        {
                            geoPoint3D.Style3D = VisibilityStyle.ToViewPoint3D;
                        }
                    }

                    trackingLayer.Add(geoPoint3D, g_tagViewPoint + index.ToString());
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Draws one map sight line. A visible pair gets a single line. A blocked pair gets a line
        /// to the barrier, a not-visible line from the barrier to the target, and a barrier marker.
        /// Each case is drawn only if its display check box is on.
        /// </summary>
        private void ShownLineToMap(VisibleResult visibleResult, Point2D fromPoint, Point2D toPoint)
        {
            try
            {
                if (visibleResult != null)
                {
                    Map map = (m_parentForm as IFormMap).MapControl.Map;
                    TrackingLayer trackingLayer = map.TrackingLayer;
                    GeoLine geoLine = null;
                    if (visibleResult.Visible && this.m_checkBoxDisplayVisibleResults.Checked)
                    {
                        Point2Ds points = new Point2Ds();
                        points.Add(fromPoint);
                        points.Add(toPoint);
                        geoLine = new GeoLine(points);
                        geoLine.Style = VisibilityStyle.VisibleLine;
                        trackingLayer.Add(geoLine, g_tagViewLine);
                    }
                    else if (!visibleResult.Visible && this.m_checkBoxDisplayNotVisibleResults.Checked)
                    {
                        Point2D tempPoint2D = new Point2D(visibleResult.BarrierPoint.X, visibleResult.BarrierPoint.Y);
                        geoLine = new GeoLine(new Point2Ds(new Point2D[] { fromPoint, tempPoint2D }));
                        geoLine.Style = VisibilityStyle.VisibleLine;
                        trackingLayer.Add(geoLine, g_tagViewLine);
                        GeoLine geoLine2 = new GeoLine(new Point2Ds(new Point2D[] { tempPoint2D, toPoint }));
                        geoLine2.Style = VisibilityStyle.NotVisibleLine;
                        trackingLayer.Add(geoLine2, g_tagViewLine);
                        GeoPoint geoPoint = new GeoPoint(tempPoint2D);
                        geoPoint.Style = VisibilityStyle.BarrierPoint;
                        trackingLayer.Add(geoPoint, g_tagBarrierPoint);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Draws a pair that is blocked in both directions. The list holds viewer, forward barrier,
        /// reverse barrier and target; the outer segments use the visible style and the middle one
        /// the not-visible style. Any other count, for example 2 when the reverse view is clear,
        /// draws nothing.
        /// </summary>
        private void ShownLineToMap(List<Point2D> points)
        {
            try
            {
                if (points.Count == 4 && this.m_checkBoxDisplayNotVisibleResults.Checked)
                {
                    Map map = (Application.ActiveForm as IFormMap).MapControl.Map;
                    TrackingLayer trackingLayer = map.TrackingLayer;
                    GeoLine geoLine = null;
                    geoLine = new GeoLine(new Point2Ds(new Point2D[] { points[0], points[1] }));
                    geoLine.Style = VisibilityStyle.VisibleLine;
                    trackingLayer.Add(geoLine, g_tagViewLine);
                    GeoLine geoLine2 = new GeoLine(new Point2Ds(new Point2D[] { points[1], points[2] }));
                    geoLine2.Style = VisibilityStyle.NotVisibleLine;
                    trackingLayer.Add(geoLine2, g_tagViewLine);
                    geoLine = new GeoLine(new Point2Ds(new Point2D[] { points[2], points[3] }));
                    geoLine.Style = VisibilityStyle.VisibleLine;
                    trackingLayer.Add(geoLine, g_tagViewLine);
                    GeoPoint geoPoint = new GeoPoint(points[1]);
                    geoPoint.Style = VisibilityStyle.BarrierPoint;
                    trackingLayer.Add(geoPoint, g_tagBarrierPoint);
                    geoPoint = new GeoPoint(points[2]);
                    geoPoint.Style = VisibilityStyle.BarrierPoint;
                    trackingLayer.Add(geoPoint, g_tagBarrierPoint);
                    map.RefreshTrackingLayer();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Draws one scene sight line with absolute altitudes. fromPoint and toPoint already
        /// include their append heights; subtracting those gives ground positions, so a short
        /// vertical line shows each added height. Ground 120 plus append 1.5 gives a line from 120
        /// to 121.5.
        /// </summary>
        private void ShownLineToScene(VisibleResult visibleResult, Point3D fromPoint, Point3D toPoint, double appendHFrom, double appendHTo)
        {
            try
            {
                if (visibleResult != null)
                {
                    GeoLine3D geoLine3D = null;
                    GeoLine3D geoLine3D2 = null;

                    // Green style for the visible part and red style for the blocked part, both at
                    // absolute altitude so the lines follow the computed Z values.
                    GeoStyle3D visibleStyle = new GeoStyle3D();
                    visibleStyle.LineColor = System.Drawing.Color.FromArgb(0, 255, 0);
                    visibleStyle.LineWidth = 1;
                    visibleStyle.MarkerSize = 1;
                    visibleStyle.AltitudeMode = AltitudeMode.Absolute;

                    GeoStyle3D unVisibleStyle = new GeoStyle3D();
                    unVisibleStyle.LineColor = System.Drawing.Color.FromArgb(255, 0, 0);
                    unVisibleStyle.LineWidth = 1;
                    unVisibleStyle.MarkerSize = 1;
                    unVisibleStyle.AltitudeMode = AltitudeMode.Absolute;

                    Scene scene = (m_parentForm as IFormScene).SceneControl.Scene;
                    TrackingLayer3D trackingLayer = scene.TrackingLayer;
                    Point3D tempPoint3DFrom = new Point3D(fromPoint.X, fromPoint.Y, fromPoint.Z - appendHFrom);
                    Point3D tempPoint3DTo = new Point3D(toPoint.X, toPoint.Y, toPoint.Z - appendHTo);
                    // The yellow ground-to-viewer line, tagged startAddition, is drawn once per
                    // form instance.
                    if (!fromHasDrawn)
                    {
                        GeoStyle3D tempStyle3D = new GeoStyle3D();
                        tempStyle3D.LineColor = System.Drawing.Color.FromArgb(255, 255, 0);
                        tempStyle3D.LineWidth = 2;
                        tempStyle3D.MarkerSize = 2;
                        tempStyle3D.AltitudeMode = AltitudeMode.Absolute;
                        GeoLine3D tempLine = new GeoLine3D(new Point3Ds(new Point3D[] { tempPoint3DFrom, fromPoint }));
                        tempLine.Style3D = tempStyle3D;
                        trackingLayer.Add(tempLine, "startAddition");
                        tempLine.Dispose();
                        GeoPoint3D tempGeoPoint = new GeoPoint3D(fromPoint);
                        tempGeoPoint.Style3D = VisibilityStyle.FromViewPoint3D;
                        tempGeoPoint.Style3D.AltitudeMode = AltitudeMode.Absolute;
                        fromHasDrawn = true;
                    }

                    // Each call draws a blue ground-to-target line, tagged endAddition. Only
                    // Cancel and the scene analysis cleanup remove these tags.
                    GeoStyle3D toStyle3D = new GeoStyle3D();
                    toStyle3D.LineColor = System.Drawing.Color.FromArgb(0, 0, 255);
                    toStyle3D.LineWidth = 2;
                    toStyle3D.MarkerSize = 2;
                    toStyle3D.AltitudeMode = AltitudeMode.Absolute;
                    GeoLine3D tempLine2 = new GeoLine3D(new Point3Ds(new Point3D[] { tempPoint3DTo, toPoint }));
                    tempLine2.Style3D = toStyle3D;
                    trackingLayer.Add(tempLine2, "endAddition");
                    tempLine2.Dispose();
                    GeoPoint3D geoPoint3D3 = new GeoPoint3D(toPoint);
                    geoPoint3D3.Style3D = VisibilityStyle.ToViewPoint3D;
                    geoPoint3D3.Style3D.AltitudeMode = AltitudeMode.Absolute;

                    // A visible pair draws one green line from viewer to target. A blocked pair
                    // draws green up to the barrier, red beyond it and a barrier marker. Each case
                    // is drawn only if its check box is on.
                    if (visibleResult.Visible && this.m_checkBoxDisplayVisibleResults.Checked)
                    {
                        Point3Ds points = new Point3Ds();
                        points.Add(fromPoint);
                        points.Add(toPoint);
                        geoLine3D = new GeoLine3D(points);
                        geoLine3D.Style3D = visibleStyle;
                        trackingLayer.Add(geoLine3D, g_tagViewLine);
                        geoLine3D.Dispose();
                    }
                    else if (!visibleResult.Visible && this.m_checkBoxDisplayNotVisibleResults.Checked)
                    {
                        Point3D barrierPoint = visibleResult.BarrierPoint;
                        geoLine3D = new GeoLine3D(new Point3Ds(new Point3D[] { fromPoint, barrierPoint }));
                        geoLine3D.Style3D = visibleStyle;
                        trackingLayer.Add(geoLine3D, g_tagViewLine);
                        geoLine3D.Dispose();
                        geoLine3D2 = new GeoLine3D(new Point3Ds(new Point3D[] { barrierPoint, toPoint }));
                        geoLine3D2.Style3D = unVisibleStyle;
                        trackingLayer.Add(geoLine3D2, g_tagViewLine);
                        geoLine3D2.Dispose();
                        GeoPoint3D geoPoint3D = new GeoPoint3D(barrierPoint);
                        geoPoint3D.Style3D = VisibilityStyle.BarrierPoint3D;
                        geoPoint3D.Style3D.AltitudeMode = AltitudeMode.Absolute;
                        trackingLayer.Add(geoPoint3D, g_tagBarrierPoint);
                        geoPoint3D.Dispose();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Scene version of the two-way blocked drawing. Each point's Z first has the terrain
        /// height under it subtracted, so a point at 121.5 over terrain 120 is drawn at 1.5.
        /// </summary>
        private void ShownLineToScene(List<Point3D> points)
        {
            try
            {
                if (points.Count == 4 && this.m_checkBoxDisplayNotVisibleResults.Checked)
                {
                    Scene scene = (m_parentForm as IFormScene).SceneControl.Scene;
                    TrackingLayer3D trackingLayer = scene.TrackingLayer;
                    GeoLine3D geoLine3D = null;
                    GeoLine3D geoLine3D2 = null;
                    Point3D tempPoint3D = points[0];
                    tempPoint3D.Z -= Convert.ToDouble(GetZ(new Point2D(tempPoint3D.X, tempPoint3D.Y)));
                    // The adjusted values are written back into the caller's list.
                    points[0] = tempPoint3D;
                    tempPoint3D = points[1];
                    tempPoint3D.Z -= Convert.ToDouble(GetZ(new Point2D(tempPoint3D.X, tempPoint3D.Y)));
                    points[1] = tempPoint3D;
                    tempPoint3D = points[2];
                    tempPoint3D.Z -= Convert.ToDouble(GetZ(new Point2D(tempPoint3D.X, tempPoint3D.Y)));
                    points[2] = tempPoint3D;
                    tempPoint3D = points[3];
                    tempPoint3D.Z -= Convert.ToDouble(GetZ(new Point2D(tempPoint3D.X, tempPoint3D.Y)));
                    points[3] = tempPoint3D;
                    geoLine3D = new GeoLine3D(new Point3Ds(new Point3D[] { points[0], points[1] }));
                    geoLine3D.Style3D = VisibilityStyle.VisibleLine3D;
                    trackingLayer.Add(geoLine3D, g_tagViewLine);
                    geoLine3D2 = new GeoLine3D(new Point3Ds(new Point3D[] { points[1], points[2] }));
                    geoLine3D2.Style3D = VisibilityStyle.NotVisibleLine3D;
                    trackingLayer.Add(geoLine3D2, g_tagViewLine);
                    geoLine3D = new GeoLine3D(new Point3Ds(new Point3D[] { points[2], points[3] }));
                    geoLine3D.Style3D = VisibilityStyle.VisibleLine3D;
                    trackingLayer.Add(geoLine3D, g_tagViewLine);
                    GeoPoint3D geoPoint3D = new GeoPoint3D(points[1]);
                    geoPoint3D.Style3D = VisibilityStyle.BarrierPoint3D;
                    trackingLayer.Add(geoPoint3D, g_tagBarrierPoint);
                    geoPoint3D = new GeoPoint3D(points[2]);
                    geoPoint3D.Style3D = VisibilityStyle.BarrierPoint3D;
                    trackingLayer.Add(geoPoint3D, g_tagBarrierPoint);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Removes every barrier marker and sight line from the map's tracking layer and leaves the
        /// point markers. Each pass looks up the tag again, because removal shifts the positions.
        /// </summary>
        private void RemoveTrackingLayerAnalystResults()
        {
            try
            {
                Map map = (Application.ActiveForm as IFormMap).MapControl.Map;
                TrackingLayer trackingLayer = map.TrackingLayer;
                if (trackingLayer.Count > 0)
                {
                    int index = trackingLayer.IndexOf(g_tagBarrierPoint);
                    while (index != -1)
                    {
                        trackingLayer.Remove(index);
                        index = trackingLayer.IndexOf(g_tagBarrierPoint);
                    }
                    index = trackingLayer.IndexOf(g_tagViewLine);
                    while (index != -1)
                    {
                        trackingLayer.Remove(index);
                        index = trackingLayer.IndexOf(g_tagViewLine);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Scene counterpart. Exactly the barrier and line tags are removed, so the startAddition
        /// and endAddition lines survive this call.
        /// </summary>
        private void RemoveTrackingLayer3DAnalystResults()
        {
            try
            {
                Scene scene = (m_parentForm as IFormScene).SceneControl.Scene;
                TrackingLayer3D trackingLayer = scene.TrackingLayer;
                if (trackingLayer.Count > 0)
                {
                    int index = trackingLayer.IndexOf(g_tagBarrierPoint);
                    while (index != -1)
                    {
                        trackingLayer.Remove(index);
                        index = trackingLayer.IndexOf(g_tagBarrierPoint);
                    }
                    index = trackingLayer.IndexOf(g_tagViewLine);
                    while (index != -1)
                    {
                        trackingLayer.Remove(index);
                        index = trackingLayer.IndexOf(g_tagViewLine);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 功能方法(注册地图和场景事件，显示地图和场景上的记录点，分析结果写入到文件、数据集和Grid中)

        /// <summary>
        /// Ends map click mode. The handlers are detached before Action is changed, so the change
        /// made here does not reach mapControl_ActionChanged. The -= works with new delegate
        /// objects because delegates compare equal by target and method.
        /// </summary>
        private void UnregistMapAddPoint()
        {
            try
            {
                MapControl mapControl = (m_parentForm as IFormMap).MapControl;
                if (mapControl != null)
                {
                    mapControl.Tracked -= new TrackedEventHandler(this.mapControl_Tracked);
                    mapControl.ActionChanged -= mapControl_ActionChanged;
                    mapControl.TrackMode = TrackMode.Edit;
                    mapControl.Action = Action.Select2;
                }
                m_toolStripButtonAddByClick.Checked = false;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 地图上按击通过点击地图增加地图点
        /// </summary>
        private void RegistMapAddPoint()
        {
            try
            {
                MapControl mapControl = (m_parentForm as IFormMap).MapControl;
                mapControl.TrackMode = TrackMode.Track;
                mapControl.Action = Action.CreatePoint;
                // If the control did not keep the new mode, it is applied a second time.
                if (mapControl.Action != Action.CreatePoint || mapControl.TrackMode != TrackMode.Track)
                {
                    mapControl.TrackMode = TrackMode.Track;
                    mapControl.Action = Action.CreatePoint;
                }

                // Callers register only while the button is unchecked, and unregistering unchecks
                // it, so each handler is attached once.
                mapControl.Tracked += new TrackedEventHandler(this.mapControl_Tracked);
                mapControl.ActionChanged += mapControl_ActionChanged;
                m_toolStripButtonAddByClick.Checked = true;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Ends scene click mode. The helper stops listening to the scene control, and this form
        /// stops listening to right clicks and drawn points.
        /// </summary>
        private void UnregistSceneAddPoint()
        {
            try
            {
                SceneControl sceneControl = (m_parentForm as IFormScene).SceneControl;
                if (sceneControl != null)
                {
                    m_sceneDraw.UnRegisterSceneControlEvents();
                    sceneControl.MouseClick -= SceneControl_MouseClick;
                    m_sceneDraw.GeometryDrawn -= sceneDraw_GeometryDrawn;
                }
                m_toolStripButtonAddByClick.Checked = false;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Starts scene click mode. The GeometryDrawn handler is attached before drawing starts, so
        /// the first placed point is not missed.
        /// </summary>
        private void RegistSceneAddPoint()
        {
            try
            {
                SceneControl sceneControl = (m_parentForm as IFormScene).SceneControl;
                m_sceneDraw.GeometryDrawn += sceneDraw_GeometryDrawn;
                m_sceneDraw.DrawPoint3D(sceneControl);
                sceneControl.MouseClick += SceneControl_MouseClick;
                m_toolStripButtonAddByClick.Checked = true;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据登录点(x,y)坐标，取地图图层上的Z值
        /// </summary>
        private string GetZ(Point2D point2D)
        {
            string result = "out";
            try
            {
                if (this.m_datasetGrid != null)
                {
                    System.Drawing.Point pointGrid = this.m_datasetGrid.XYToGrid(point2D);
                    if (pointGrid.X >= 0 && pointGrid.Y >= 0 && pointGrid.X < this.m_datasetGrid.Width && pointGrid.Y < this.m_datasetGrid.Height)
                    {
                        result = this.m_datasetGrid.GetValue(pointGrid.X, pointGrid.Y).ToString();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }

            return result;
        }

        /// <summary>
        /// 可视性分析方法
        /// </summary>
        private VisibleResult[] CalculateVisibility()
        {
            VisibleResult[] visibleResults = null;
            try
            {
                if (m_dataGridViewPointInfos.Rows.Count > 1)
                {
                    Point3Ds observerPoints = new Point3Ds();
                    Point3Ds observeredPoints = new Point3Ds();

                    foreach (VisibilityAnalystData data in this.m_observerDatas)
                    {
                        // Z is eye height: ground 120 plus append 1.5 is tested at 121.5.
                        observerPoints.Add(new Point3D(data.X, data.Y, data.GridValue + data.AppendHeight));
                    }
                    foreach (VisibilityAnalystData data in this.m_observeredDatas)
                    {
                        observeredPoints.Add(new Point3D(data.X, data.Y, data.GridValue + data.AppendHeight));
                    }
                    visibleResults = VisibilityAnalyst.IsVisible(m_datasetGrid, observerPoints, observeredPoints);

                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return visibleResults;
        }

        /// <summary>
        /// 地图上分别分析
        /// </summary>
        private void CalculateVisibilityInMap()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.MultiVisibility);
                string txtResults = string.Empty;

                List<VisibilityBarrierPoint> barrierPoints = new List<VisibilityBarrierPoint>();
                bool succeed = false;

                // Markers for the points stay; only results from any earlier run are removed.
                RemoveTrackingLayerAnalystResults();

                // Must precede either branch, because both read m_observerDatas and
                // m_observeredDatas.
                DataGridInfosPutIntoVsData();

                if (this.m_checkBoxEachAnalyst.Checked)
                {
                    VisibleResult[] visibleReuslts = CalculateVisibility();

                    if (visibleReuslts != null)
                    {
                        Point3Ds viewPoint = new Point3Ds();
                        Point3Ds toViewPoint = new Point3Ds();
                        List<double> viewPointAppendHeight = new List<double>();
                        List<double> toViewPointAppendHeight = new List<double>();

                        foreach (VisibilityAnalystData data in this.m_observerDatas)
                        {
                            viewPoint.Add(new Point3D(data.X, data.Y, data.GridValue + data.AppendHeight));
                            viewPointAppendHeight.Add(data.AppendHeight);
                        }
                        foreach (VisibilityAnalystData data in this.m_observeredDatas)
                        {
                            toViewPoint.Add(new Point3D(data.X, data.Y, data.GridValue + data.AppendHeight));
                            toViewPointAppendHeight.Add(data.AppendHeight);
                        }

                        Point2D viewPoint2D;
                        Point2D toViewPoint2D;
                        for (int i = 0; i < visibleReuslts.Length; i++)
                        {
                            // Results with an index of -1 cannot be mapped back to a point, so
                            // they are skipped for drawing, as they are for barriers and the
                            // report.
                            if (visibleReuslts[i].FromPointIndex != -1 && visibleReuslts[i].ToPointIndex != -1)
                            {
                                viewPoint2D = new Point2D(this.m_observerDatas[visibleReuslts[i].FromPointIndex].X, this.m_observerDatas[visibleReuslts[i].FromPointIndex].Y);
                                toViewPoint2D = new Point2D(this.m_observeredDatas[visibleReuslts[i].ToPointIndex].X, this.m_observeredDatas[visibleReuslts[i].ToPointIndex].Y);
                                ShownLineToMap(visibleReuslts[i], viewPoint2D, toViewPoint2D);
                            }
                        }
                        // Puts the selected rows' markers back to plain styling so the drawn
                        // results are easy to see. The rows themselves stay selected in the grid.
                        foreach (DataGridViewRow row in m_dataGridViewPointInfos.SelectedRows)
                        {
                            this.SetPointSelectedState(row, false);
                        }
                        SaveBarrierPoint(barrierPoints, visibleReuslts);
                        txtResults = SaveDatailResultsInMap(visibleReuslts, viewPoint, toViewPoint, viewPointAppendHeight, toViewPointAppendHeight);
                    }
                    else
                    {
                        // A null batch result counts as a failed analysis.
                        succeed = true;
                    }
                }
                else
                {
                    // The helper's return value is negated, so "succeed" being true sends the run
                    // to the failure branch. CalculateEachVisibility starts hasError as true and
                    // clears it when it catches an exception, so this path reaches the success
                    // branch only when no exception occurred.
                    succeed = !CalculateEachVisibility(barrierPoints, out txtResults);
                    foreach (DataGridViewRow row in m_dataGridViewPointInfos.SelectedRows)
                    {
                        this.SetPointSelectedState(row, false);
                    }
                }
                if (succeed)
                {
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_Visibility_AnalystFailed);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.MultiVisibility);
                }
                else
                {
                    // A dataset is created only when at least one pair was blocked; otherwise
                    // output reports that everything is visible.
                    if (barrierPoints.Count > 0)
                    {
                        SaveBarrierPointsDataset(barrierPoints);
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_Visibility_AllVisible);
                    }

                    // The report is written only when saving is on and there is text. The folder
                    // is created when missing.
                    if (m_checkBoxSaveResults.Checked && txtResults.Length > 0)
                    {
                        StreamWriter sw = null;
                        try
                        {
                            if (!Directory.Exists(Path.GetDirectoryName(m_textBoxWithButtonExportFile.Text)))
                            {
                                Directory.CreateDirectory(Path.GetDirectoryName(m_textBoxWithButtonExportFile.Text));
                            }

                            // The extension comparison is case-sensitive, so D:\out\res becomes
                            // D:\out\res.txt and D:\out\res.TXT becomes D:\out\res.TXT.txt.
                            // TrimEnd drops trailing whitespace from the extension before the
                            // comparison.
                            if (Path.GetExtension(m_textBoxWithButtonExportFile.Text).TrimEnd() != ".txt")
                            {
                                m_textBoxWithButtonExportFile.Text = m_textBoxWithButtonExportFile.Text + ".txt";
                            }
                            sw = new StreamWriter(m_textBoxWithButtonExportFile.Text);
                        }
                        catch
                        {
                            Application.ActiveApplication.Output.Output(m_textBoxWithButtonExportFile.Text + SpatialAnalystResources.String_SurfaceAnalyst_Visibility_FileCreatFailed);
                            sw = null;
                        }
                        if (sw != null)
                        {
                            sw.Write(txtResults);
                            sw.Close();
                            sw = null;
                        }
                    }

                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_VisibilityAnalystSuccess);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.MultiVisibility);
                }
                Map map = (Application.ActiveForm as IFormMap).MapControl.Map;
                map.RefreshTrackingLayer();
                // With auto-close the dialog returns OK. Otherwise the used result name is now
                // taken, so the next free name is proposed for another run.
                if (this.m_checkBoxAutoCloseDialog.Checked)
                {
                    base.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    m_textBoxResultDataset.Text = GetAvailableDatasetName(m_datasource, m_resultDatasetName);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.MultiVisibility);
            }
        }

        /// <summary>
        /// Scene analysis. It follows the same steps as the map version, but draws in 3D and
        /// refreshes the scene at the end.
        /// </summary>
        private void CalculateVisibilityInScene()
        {
            try
            {
                string txtResults = string.Empty;
                List<VisibilityBarrierPoint> barrierPoints = new List<VisibilityBarrierPoint>();
                bool succeed = false;
                RemoveTrackingLayer3DAnalystResults();
                DataGridInfosPutIntoVsData();
                Scene scene = (m_parentForm as IFormScene).SceneControl.Scene;
                if (this.m_checkBoxEachAnalyst.Checked)
                {
                    VisibleResult[] visibleReuslts = CalculateVisibility();

                    if (visibleReuslts != null)
                    {
                        Point3Ds viewPoint = new Point3Ds();
                        Point3Ds toViewPoint = new Point3Ds();
                        List<double> viewPointAppendHeight = new List<double>();
                        List<double> toViewPointAppendHeight = new List<double>();

                        foreach (VisibilityAnalystData data in this.m_observerDatas)
                        {
                            viewPoint.Add(new Point3D(data.X, data.Y, data.GridValue + data.AppendHeight));
                            viewPointAppendHeight.Add(data.AppendHeight);
                        }
                        foreach (VisibilityAnalystData data in this.m_observeredDatas)
                        {
                            toViewPoint.Add(new Point3D(data.X, data.Y, data.GridValue + data.AppendHeight));
                            toViewPointAppendHeight.Add(data.AppendHeight);
                        }
                        // Clears every tracking item whose tag does not start with the point
                        // marker prefix, including the start and end height lines. Stepping i back
                        // after a removal keeps the next item from being skipped: for tags
                        // [VisibilityPoint1, VisibilityLine, VisibilityPoint2], index 1 is removed
                        // and then checked again.
                        for (int i = 0; i < scene.TrackingLayer.Count; i++)
                        {
                            if (!scene.TrackingLayer.GetTag(i).StartsWith(g_tagViewPoint))
                            {
                                scene.TrackingLayer.Remove(i);
                                i--;
                            }
                        }
                        for (int i = 0; i < visibleReuslts.Length; i++)
                        {
                            if (visibleReuslts[i].FromPointIndex != -1 && visibleReuslts[i].ToPointIndex != -1)
                            {
                                VisibilityAnalystData viewData = this.m_observerDatas[visibleReuslts[i].FromPointIndex];
                                Point3D viewPoint3D = new Point3D(viewData.X, viewData.Y, viewData.GridValue + viewData.AppendHeight);
                                VisibilityAnalystData toViewData = this.m_observeredDatas[visibleReuslts[i].ToPointIndex];
                                Point3D toViewPoint3D = new Point3D(toViewData.X, toViewData.Y, toViewData.GridValue + toViewData.AppendHeight);
                                // Z values here include the append heights, which ShownLineToScene
                                // subtracts back out to draw the ground lines.
                                ShownLineToScene(visibleReuslts[i], viewPoint3D, toViewPoint3D, viewData.AppendHeight, toViewData.AppendHeight);
                            }
                        }
                        foreach (DataGridViewRow row in m_dataGridViewPointInfos.SelectedRows)
                        {
                            this.SetPointSelectedState(row, false);
                        }
                        SaveBarrierPoint(barrierPoints, visibleReuslts);
                        txtResults = SaveDatailResultsInScene(visibleReuslts, viewPoint, toViewPoint, viewPointAppendHeight, toViewPointAppendHeight);
                    }
                    else
                    {
                        succeed = true;
                    }
                }
                else
                {
                    succeed = !CalculateEachVisibilityInScene(barrierPoints, out txtResults);
                    foreach (DataGridViewRow row in m_dataGridViewPointInfos.SelectedRows)
                    {
                        this.SetPointSelectedState(row, false);
                    }
                }
                if (succeed)
                {
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_Visibility_AnalystFailed);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.MultiVisibility);
                }
                else
                {
                    if (barrierPoints.Count > 0)
                    {
                        SaveBarrierPointsDataset(barrierPoints);
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_Visibility_AllVisible);
                    }

                    if (m_checkBoxSaveResults.Checked && txtResults.Length > 0)
                    {
                        StreamWriter sw = null;
                        try
                        {
                            if (!Directory.Exists(Path.GetDirectoryName(m_textBoxWithButtonExportFile.Text)))
                            {
                                Directory.CreateDirectory(Path.GetDirectoryName(m_textBoxWithButtonExportFile.Text));
                            }
                            if (Path.GetExtension(m_textBoxWithButtonExportFile.Text).TrimEnd() != ".txt")
                            {
                                m_textBoxWithButtonExportFile.Text = m_textBoxWithButtonExportFile.Text + ".txt";
                            }
                            sw = new StreamWriter(m_textBoxWithButtonExportFile.Text);
                        }
                        catch
                        {
                            Application.ActiveApplication.Output.Output(m_textBoxWithButtonExportFile.Text + SpatialAnalystResources.String_SurfaceAnalyst_Visibility_FileCreatFailed);
                            sw = null;
                        }
                        if (sw != null)
                        {
                            sw.Write(txtResults);
                            sw.Close();
                            sw = null;
                        }
                    }

                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_VisibilityAnalystSuccess);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.MultiVisibility);
                }
                scene.Refresh();
                if (this.m_checkBoxAutoCloseDialog.Checked)
                {
                    base.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    m_textBoxResultDataset.Text = GetAvailableDatasetName(m_datasource, m_resultDatasetName);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Writes the barrier points to a new point dataset. Each record stores the barrier Z in a
        /// GridValue field. A batch editor is used when the recordset offers one; otherwise each
        /// record is committed on its own.
        /// </summary>
        private void SaveBarrierPointsDataset(List<VisibilityBarrierPoint> barrierPoints)
        {
            DatasetVector datasetVector = null;
            Recordset recordset = null;
            try
            {
                datasetVector = CreataDatasetVector();

                if (datasetVector != null)
                {
                    recordset = datasetVector.GetRecordset(false, CursorType.Dynamic);
                }

                if (recordset != null)
                {
                    Dictionary<string, object> fieldValues = new Dictionary<string, object>();
                    SuperMap.Data.Recordset.BatchEditor batchEditor = recordset.Batch;
                    if (batchEditor != null)
                    {
                        // The batch limit comes from the shared toolkit constant. Begin opens the
                        // batch and Update commits what was added.
                        batchEditor.MaxRecordCount = SuperMap.Desktop._Toolkit.MaxRecordCount;
                        batchEditor.Begin();
                        foreach (VisibilityBarrierPoint data in barrierPoints)
                        {
                            fieldValues.Clear();
                            GeoPoint geoPoint = new GeoPoint(new Point2D(data.X, data.Y));
                            fieldValues.Add("GridValue", data.GridValue);
                            recordset.AddNew(geoPoint, fieldValues);
                        }
                        batchEditor.Update();
                    }
                    else
                    {
                        foreach (VisibilityBarrierPoint data in barrierPoints)
                        {
                            fieldValues.Clear();

                            GeoPoint geoPoint = new GeoPoint(new Point2D(data.X, data.Y));
                            fieldValues.Add("GridValue", data.GridValue);
                            recordset.AddNew(geoPoint, fieldValues);
                            recordset.Update();
                        }
                    }
                }
                // The recordset is released before ComputeBounds recomputes the dataset's extent
                // over the new records. If creating the dataset failed, ComputeBounds throws and
                // the error is logged.
                CommonToolkit.ReleaseRecordset(ref recordset);

                datasetVector.ComputeBounds();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }

        /// <summary>
        /// Creates the barrier point dataset in the chosen datasource, named from the text box,
        /// with a double field GridValue and the grid's projection. If creation fails, the
        /// exception is logged and null comes back.
        /// </summary>
        private DatasetVector CreataDatasetVector()
        {
            DatasetVector datasetVectorUdb = null;
            try
            {
                DatasetVectorInfo datasetInfo = new DatasetVectorInfo();
                datasetInfo.Type = DatasetType.Point;
                datasetInfo.Name = m_textBoxResultDataset.Text;
                datasetVectorUdb = m_datasource.Datasets.Create(datasetInfo);
                datasetVectorUdb.FieldInfos.Add(new FieldInfo("GridValue", FieldType.Double));
                datasetVectorUdb.PrjCoordSys = this.m_datasetGrid.PrjCoordSys;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return datasetVectorUdb;
        }

        /// <summary>
        /// Finds a free dataset name by numbering. "DEM_Visibility" gives DEM_Visibility_1, then
        /// _2, and so on. A numeric suffix counts up from itself: for a taken "Barrier_3" the first
        /// try rebuilds Barrier_3 and the next gives Barrier_4. A free name comes back unchanged.
        /// </summary>
        private string GetAvailableDatasetName(Datasource datasource, string name)
        {
            string result = name;
            try
            {
                if (!datasource.Datasets.IsAvailableDatasetName(name))
                {
                    int index = name.LastIndexOf('_');
                    int suffixNumber = 1;
                    bool isNumber = false;
                    int i = 0;
                    if (index > -1)
                    {
                        string suffixText = name.Substring(index + 1);
                        // TryParse sets the suffix to 0 on failure, and a literal suffix "0" also
                        // parses to 0; both cases start counting from 1.
                        isNumber = int.TryParse(suffixText, out suffixNumber);
                        if (suffixNumber == 0)
                        {
                            suffixNumber = 1;
                        }
                    }
                    do
                    {
                        if (isNumber)
                        {
                            result = name.Remove(index + 1) + suffixNumber.ToString();
                        }
                        else
                        {
                            result = name + "_" + suffixNumber.ToString();
                        }
                        suffixNumber++;
                        // After more than 1000 tries, the datasource's own available-name method
                        // supplies the candidate for that check.
                        if (i > 1000)
                        {
                            result = datasource.Datasets.GetAvailableDatasetName(name);
                        }
                        i++;
                    } while (!datasource.Datasets.IsAvailableDatasetName(result));
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 将表格中的点和值放入观察点数据列表中
        /// </summary>
        private void DataGridInfosPutIntoVsData()
        {
            try
            {
                if (m_dataGridViewPointInfos.Rows.Count > 1)
                {
                    double modelX = 0, modelY = 0;

                    double y = 0;
                    double addHeight = 0;

                    m_observerDatas.Clear();
                    m_observeredDatas.Clear();

                    if (!m_checkBoxEachAnalyst.Checked)
                    {
                        foreach (DataGridViewRow row in this.m_dataGridViewPointInfos.Rows)
                        {
                            modelX = Convert.ToDouble(row.Cells[this.m_columnPointX.Index].Value);
                            modelY = Convert.ToDouble(row.Cells[this.m_columnPointY.Index].Value);
                            addHeight = Convert.ToDouble(row.Cells[m_columnAddHeight.Index].Value);
                            // The height cell may hold "out"; TryParse then leaves 0.
                            double.TryParse(row.Cells[m_columnPointZ.Index].Value.ToString(), out y);
                            // Without per-role analysis, every row goes into the viewer list, and
                            // CalculateEachVisibility tests them pairwise.
                            m_observerDatas.Add(new VisibilityAnalystData(modelX, modelY, y, addHeight, VisibilityRole.Observer));
                        }
                    }
                    else
                    {
                        foreach (DataGridViewRow row in this.m_dataGridViewPointInfos.Rows)
                        {
                            modelX = Convert.ToDouble(row.Cells[this.m_columnPointX.Index].Value);
                            modelY = Convert.ToDouble(row.Cells[this.m_columnPointY.Index].Value);
                            addHeight = Convert.ToDouble(row.Cells[m_columnAddHeight.Index].Value);
                            double.TryParse(row.Cells[m_columnPointZ.Index].Value.ToString(), out y);
                            // Every data object is built with the Observer role. The list it is
                            // added to, chosen by comparing the cell text with the viewer item, is
                            // what carries the role.
                            VisibilityAnalystData data = new VisibilityAnalystData(modelX, modelY, y, addHeight, VisibilityRole.Observer);
                            if (row.Cells[m_columnRole.Index].Value.ToString() == m_columnRole.Items[0].ToString())
                            {
                                m_observerDatas.Add(data);
                            }
                            else
                            {
                                m_observeredDatas.Add(data);
                            }
                        }
                    }

                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 改变点的样式(被测试点)
        /// </summary>
        private void SetPointState(DataGridViewRow row, bool role)
        {
            try
            {
                if (row.Tag != null && row.Tag is int)
                {
                    IFormMap formMap = m_parentForm as IFormMap;
                    IFormScene formScene = m_parentForm as IFormScene;
                    int index = (int)row.Tag;
                    if (formMap != null)
                    {
                        Map map = formMap.MapControl.Map;
                        TrackingLayer trackingLayer = map.TrackingLayer;
                        double dou_x = double.Parse(row.Cells[m_columnPointX.Index].Value.ToString());
                        double dou_y = double.Parse(row.Cells[m_columnPointY.Index].Value.ToString());
                        GeoPoint tempGeo = new GeoPoint(dou_x, dou_y);
                        int tagIndex = -1;
                        tagIndex = trackingLayer.IndexOf(g_tagViewPoint + index.ToString());
                        if (tagIndex >= 0)
                        {
                            tempGeo.Style = new GeoStyle();
                            tempGeo.Style.MarkerSize = new Size2D(5, 5);
                            if (role)
                            {
                                tempGeo.Style = VisibilityStyle.ToViewPoint;
                            }
                            else
                            {
                                tempGeo.Style = VisibilityStyle.FromViewPoint;
                            }
                            trackingLayer.Set(tagIndex, tempGeo);
                            map.RefreshTrackingLayer();
                        }
                    }
                    else if (formScene != null)
                    {
                        Scene scene = formScene.SceneControl.Scene;
                        TrackingLayer3D trackingLayer = scene.TrackingLayer;
                        double dou_x = double.Parse(row.Cells[m_columnPointX.Index].Value.ToString());
                        double dou_y = double.Parse(row.Cells[m_columnPointY.Index].Value.ToString());
                        double dou_addHeight = double.Parse(row.Cells[m_columnAddHeight.Index].Value.ToString());
                        // In a scene, the new point's Z is the row's append height.
                        GeoPoint3D tempGeo = new GeoPoint3D(dou_x, dou_y, dou_addHeight);
                        int tagIndex = -1;
                        tagIndex = trackingLayer.IndexOf(g_tagViewPoint + index.ToString());
                        if (tagIndex >= 0)
                        {
                            tempGeo.Style3D = new GeoStyle3D();
                            tempGeo.Style3D.MarkerSize = 10;
                            if (role)
                            {
                                tempGeo.Style3D = VisibilityStyle.ToViewPoint3D;
                            }
                            else
                            {
                                tempGeo.Style3D = VisibilityStyle.FromViewPoint3D;
                            }
                            trackingLayer.Set(tagIndex, tempGeo);
                            scene.Refresh();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 行索引发生改变的时候重新设置索引值
        /// </summary>
        private void ResetIndexes()
        {
            try
            {
                foreach (DataGridViewRow row in m_dataGridViewPointInfos.Rows)
                {
                    row.Cells[0].Value = row.Index + 1;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除点
        /// </summary>
        private void RemoveTrackPoint(DataGridViewRow row)
        {
            if (row.Tag != null && row.Tag is int)
            {
                IFormMap formMap = m_parentForm as IFormMap;
                IFormScene formScene = m_parentForm as IFormScene;
                if (formMap != null)
                {
                    Map map = formMap.MapControl.Map;
                    TrackingLayer trackingLayer = map.TrackingLayer;
                    int index = (int)row.Tag;
                    int tagIndex = trackingLayer.IndexOf(g_tagViewPoint + index.ToString());
                    if (tagIndex >= 0)
                    {
                        trackingLayer.Remove(tagIndex);
                        return;
                    }
                }
                else if (formScene != null)
                {
                    Scene scene = formScene.SceneControl.Scene;
                    TrackingLayer3D trackingLayer = scene.TrackingLayer;
                    int index = (int)row.Tag;
                    int tagIndex = trackingLayer.IndexOf(g_tagViewPoint + index.ToString());
                    if (tagIndex >= 0)
                    {
                        trackingLayer.Remove(tagIndex);
                    }
                }
            }
        }

        /// <summary>
        /// 将障碍点保存到内存中
        /// </summary>
        /// <param name="barrierPoints">障碍点集合</param>
        /// <param name="visibleResults">分析结果</param>
        private void SaveBarrierPoint(List<VisibilityBarrierPoint> barrierPoints, VisibleResult[] visibleResults)
        {
            try
            {
                if (visibleResults.Length > 0 && barrierPoints != null)
                {
                    double x = 0, y = 0, value = 0;
                    for (int i = 0; i < visibleResults.Length; i++)
                    {
                        if (visibleResults[i].ToPointIndex != -1 && visibleResults[i].FromPointIndex != -1 && !visibleResults[i].Visible)
                        {
                            x = visibleResults[i].BarrierPoint.X;
                            y = visibleResults[i].BarrierPoint.Y;
                            value = visibleResults[i].BarrierPoint.Z;
                            barrierPoints.Add(new VisibilityBarrierPoint(x, y, value, visibleResults[i].BarrierAlterHeight));
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将障碍点保存到内存中
        /// </summary>
        /// <param name="barrierPoints">障碍点集合</param>
        /// <param name="visibleResult">分析结果</param>
        private void SaveBarrierPoint(List<VisibilityBarrierPoint> barrierPoints, VisibleResult visibleResult)
        {
            try
            {
                if (barrierPoints != null && !visibleResult.Visible)
                {
                    double x = 0, y = 0, value = 0;
                    x = visibleResult.BarrierPoint.X;
                    y = visibleResult.BarrierPoint.Y;
                    value = visibleResult.BarrierPoint.Z;
                    barrierPoints.Add(new VisibilityBarrierPoint(x, y, value, visibleResult.BarrierAlterHeight));
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 每个进行可视性分析
        /// </summary>
        private bool CalculateEachVisibility(List<VisibilityBarrierPoint> barrierPoints, out string txtResult)
        {
            bool hasError = true;
            txtResult = string.Empty;
            try
            {
                Point3D point1 = new Point3D();
                Point3D point2 = new Point3D();
                VisibleResult results;
                StringBuilder strBuilder = new StringBuilder();
                List<Point2D> points = new List<Point2D>();
                // The outer loop stops one short and the inner loop starts at i + 1, so no pair
                // repeats and no point is tested against itself.
                for (int i = 0; i < m_observerDatas.Count - 1; i++)
                {
                    point1 = new Point3D(m_observerDatas[i].X, m_observerDatas[i].Y, m_observerDatas[i].GridValue + m_observerDatas[i].AppendHeight);
                    for (int j = i + 1; j < m_observerDatas.Count; j++)
                    {
                        point2 = new Point3D(m_observerDatas[j].X, m_observerDatas[j].Y, m_observerDatas[j].GridValue + m_observerDatas[j].AppendHeight);
                        results = VisibilityAnalyst.IsVisible(m_datasetGrid, point1, point2);
                        if (results != null)
                        {
                            if (results.Visible)
                            {
                                strBuilder.Append(SaveDatailResult(results, m_observerDatas[i], m_observerDatas[j]));
                                strBuilder.Append(SaveDatailResult(results, m_observerDatas[j], m_observerDatas[i]));
                                ShownLineToMap(results, new Point2D(point1.X, point1.Y), new Point2D(point2.X, point2.Y));
                            }
                            else
                            {
                                // The path starts with the viewer and the forward barrier. The
                                // reverse barrier and the target are added only if the reverse
                                // view is also blocked, which gives the four points that
                                // ShownLineToMap(List) needs.
                                points.Clear();
                                points.Add(new Point2D(point1.X, point1.Y));
                                points.Add(new Point2D(results.BarrierPoint.X, results.BarrierPoint.Y));
                                // A pair blocked both ways adds two barrier points, one per
                                // direction.
                                SaveBarrierPoint(barrierPoints, results);
                                strBuilder.Append(SaveDatailResult(results, m_observerDatas[i], m_observerDatas[j]));
                                results = VisibilityAnalyst.IsVisible(m_datasetGrid, point2, point1);
                                if (results != null)
                                {
                                    strBuilder.Append(SaveDatailResult(results, m_observerDatas[j], m_observerDatas[i]));
                                    if (!results.Visible)
                                    {
                                        points.Add(new Point2D(results.BarrierPoint.X, results.BarrierPoint.Y));
                                        points.Add(new Point2D(point2.X, point2.Y));
                                        SaveBarrierPoint(barrierPoints, results);
                                    }
                                }
                                ShownLineToMap(points);
                            }
                        }
                    }
                }

                if (hasError)
                {
                    txtResult = strBuilder.ToString();
                }
            }
            catch (Exception exception)
            {
                hasError = false;
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return hasError;
        }

        /// <summary>
        /// Scene counterpart of the all-pairs test. Visible pairs are drawn with their append
        /// heights, and pairs blocked both ways are drawn through the four-point path.
        /// </summary>
        private bool CalculateEachVisibilityInScene(List<VisibilityBarrierPoint> barrierPoints, out string txtResult)
        {
            bool hasError = true;
            txtResult = string.Empty;
            try
            {
                Point3D point1 = new Point3D();
                Point3D point2 = new Point3D();
                VisibleResult results;
                StringBuilder strBuilder = new StringBuilder();
                List<Point3D> points = new List<Point3D>();
                for (int i = 0; i < m_observerDatas.Count - 1; i++)
                {
                    point1 = new Point3D(m_observerDatas[i].X, m_observerDatas[i].Y, m_observerDatas[i].GridValue + m_observerDatas[i].AppendHeight);
                    for (int j = i + 1; j < m_observerDatas.Count; j++)
                    {
                        point2 = new Point3D(m_observerDatas[j].X, m_observerDatas[j].Y, m_observerDatas[j].GridValue + m_observerDatas[j].AppendHeight);
                        results = VisibilityAnalyst.IsVisible(m_datasetGrid, point1, point2);
                        if (results != null)
                        {
                            if (results.Visible)
                            {
                                strBuilder.Append(SaveDatailResult(results, m_observerDatas[i], m_observerDatas[j]));
                                strBuilder.Append(SaveDatailResult(results, m_observerDatas[j], m_observerDatas[i]));
                                ShownLineToScene(results, point1, point2, m_observerDatas[i].AppendHeight, m_observerDatas[j].AppendHeight);
                            }
                            else
                            {
                                points.Clear();
                                points.Add(point1);
                                points.Add(results.BarrierPoint);
                                SaveBarrierPoint(barrierPoints, results);
                                strBuilder.Append(SaveDatailResult(results, m_observerDatas[i], m_observerDatas[j]));
                                results = VisibilityAnalyst.IsVisible(m_datasetGrid, point2, point1);
                                if (results != null)
                                {
                                    strBuilder.Append(SaveDatailResult(results, m_observerDatas[j], m_observerDatas[i]));
                                    if (!results.Visible)
                                    {
                                        points.Add(results.BarrierPoint);
                                        points.Add(point2);
                                        SaveBarrierPoint(barrierPoints, results);
                                    }
                                }
                                ShownLineToScene(points);
                            }
                        }
                    }
                }
                if (hasError)
                {
                    txtResult = strBuilder.ToString();
                }
            }
            catch (Exception exception)
            {
                hasError = false;
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return hasError;
        }

        /// <summary>
        /// 显示分析结果并生成结果文本
        /// </summary>
        private string SaveDatailResultsInMap(VisibleResult[] results, Point3Ds viewPoint, Point3Ds toViewPoint, List<double> listViewPointAppendHeight, List<double> listToViewAppendHeight)
        {
            string txtResult = string.Empty;
            try
            {
                StringBuilder strBuilder = new StringBuilder();
                if (results != null)
                {
                    double x, y, z;
                    Point2D point2DViewPoint;
                    Point2D point2DToViewPoint;
                    foreach (VisibleResult result in results)
                    {
                        if (result.ToPointIndex != -1 && result.FromPointIndex != -1)
                        {
                            x = 0;
                            y = 0;
                            z = 0;
                            point2DViewPoint = new Point2D(viewPoint[result.FromPointIndex].X, viewPoint[result.FromPointIndex].Y);
                            point2DToViewPoint = new Point2D(toViewPoint[result.ToPointIndex].X, toViewPoint[result.ToPointIndex].Y);
                            ShownLineToMap(result, point2DViewPoint, point2DToViewPoint);
                            x = viewPoint[result.FromPointIndex].X;
                            y = viewPoint[result.FromPointIndex].Y;
                            // The third value in these lines is the append height, while
                            // SaveDatailResult puts the grid value in that place.
                            z = listViewPointAppendHeight[result.FromPointIndex];
                            strBuilder.Append(String.Format(SpatialAnalystResources.String_SurfaceAnalyst_ViewData + " ", x, y, z));
                            x = toViewPoint[result.ToPointIndex].X;
                            y = toViewPoint[result.ToPointIndex].Y;
                            z = listToViewAppendHeight[result.ToPointIndex];
                            strBuilder.Append(String.Format(SpatialAnalystResources.String_SurfaceAnalyst_ToViewData + " ", x, y, z));
                            if (result.Visible)
                            {
                                strBuilder.AppendLine(SpatialAnalystResources.String_SurfaceAnalyst_Disply);
                            }
                            else
                            {
                                strBuilder.Append(SpatialAnalystResources.String_SurfaceAnalyst_NoDisply + " ");
                                strBuilder.AppendLine(String.Format(SpatialAnalystResources.String_SurfaceAnalyst_BarrierData, result.BarrierPoint.X, result.BarrierPoint.Y));
                            }
                        }
                    }
                    txtResult = strBuilder.ToString();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return txtResult;
        }

        /// <summary>
        /// Scene counterpart of the report builder. It draws through ShownLineToScene, passing each
        /// point's append height so the ground lines can be drawn.
        /// </summary>
        private string SaveDatailResultsInScene(VisibleResult[] results, Point3Ds viewPoint, Point3Ds toViewPoint, List<double> listViewPointAppendHeight, List<double> listToViewAppendHeight)
        {
            string txtResult = string.Empty;
            try
            {
                StringBuilder strBuilder = new StringBuilder();
                if (results != null)
                {
                    double x, y, z;
                    foreach (VisibleResult result in results)
                    {
                        if (result.ToPointIndex != -1 && result.FromPointIndex != -1)
                        {
                            x = 0;
                            y = 0;
                            z = 0;
                            ShownLineToScene(result, viewPoint[result.FromPointIndex], toViewPoint[result.ToPointIndex], listViewPointAppendHeight[result.FromPointIndex], listToViewAppendHeight[result.ToPointIndex]);
                            x = viewPoint[result.FromPointIndex].X;
                            y = viewPoint[result.FromPointIndex].Y;
                            z = listViewPointAppendHeight[result.FromPointIndex];
                            strBuilder.Append(String.Format(SpatialAnalystResources.String_SurfaceAnalyst_ViewData + " ", x, y, z));
                            x = toViewPoint[result.ToPointIndex].X;
                            y = toViewPoint[result.ToPointIndex].Y;
                            z = listToViewAppendHeight[result.ToPointIndex];
                            strBuilder.Append(String.Format(SpatialAnalystResources.String_SurfaceAnalyst_ToViewData + " ", x, y, z));
                            if (result.Visible)
                            {
                                strBuilder.AppendLine(SpatialAnalystResources.String_SurfaceAnalyst_Disply);
                            }
                            else
                            {
                                strBuilder.Append(SpatialAnalystResources.String_SurfaceAnalyst_NoDisply + " ");
                                strBuilder.AppendLine(String.Format(SpatialAnalystResources.String_SurfaceAnalyst_BarrierData, result.BarrierPoint.X, result.BarrierPoint.Y));
                            }
                        }
                    }
                    txtResult = strBuilder.ToString();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return txtResult;
        }

        /// <summary>
        /// Formats one report line for an ordered viewer-target pair using the grid values as
        /// heights. A null result yields an empty string.
        /// </summary>
        private string SaveDatailResult(VisibleResult result, VisibilityAnalystData viewData, VisibilityAnalystData toData)
        {
            string txtResult = string.Empty;
            try
            {
                StringBuilder strBuilder = new StringBuilder();
                if (result != null)
                {
                    strBuilder.Append(String.Format(SpatialAnalystResources.String_SurfaceAnalyst_ViewData + " ", viewData.X, viewData.Y, viewData.GridValue));
                    strBuilder.Append(String.Format(SpatialAnalystResources.String_SurfaceAnalyst_ToViewData + " ", toData.X, toData.Y, toData.GridValue));
                    if (result.Visible)
                    {
                        strBuilder.AppendLine(SpatialAnalystResources.String_SurfaceAnalyst_Disply);
                    }
                    else
                    {
                        strBuilder.Append(SpatialAnalystResources.String_SurfaceAnalyst_NoDisply + " ");
                        strBuilder.AppendLine(String.Format(SpatialAnalystResources.String_SurfaceAnalyst_BarrierData, result.BarrierPoint.X, result.BarrierPoint.Y));

                    }
                }
                txtResult = strBuilder.ToString();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return txtResult;
        }
        #endregion

        #region Import && Export

        private VisibilityAnalystData[] GetDatasFromGrid()
        {
            try
            {
                VisibilityAnalystData[] datas = new VisibilityAnalystData[this.m_dataGridViewPointInfos.Rows.Count];
                for (int i = 0; i < this.m_dataGridViewPointInfos.Rows.Count; i++)
                {
                    datas[i] = new VisibilityAnalystData();
                    datas[i].X = Convert.ToDouble(this.m_dataGridViewPointInfos[this.m_columnPointX.Index, i].Value);
                    datas[i].Y = Convert.ToDouble(this.m_dataGridViewPointInfos[this.m_columnPointY.Index, i].Value);
                    datas[i].GridValue = Convert.ToDouble(this.m_dataGridViewPointInfos[this.m_columnPointZ.Index, i].Value);
                    datas[i].AppendHeight = Convert.ToDouble(this.m_dataGridViewPointInfos[this.m_columnAddHeight.Index, i].Value);
                    // The role is decided by comparing the cell text with the viewer item;
                    // anything else is a target.
                    datas[i].Role = this.m_dataGridViewPointInfos[this.m_columnRole.Index, i].Value.ToString() == m_columnRole.Items[0].ToString() ? VisibilityRole.Observer : VisibilityRole.Observered;
                }
                return datas;
            }
            catch (Exception exception)
            {

                Application.ActiveApplication.Output.Output(exception.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Adds imported points in order. AddValue for data has no catch of its own, so a failure
        /// stops the remaining points.
        /// </summary>
        private void SetGridFromDatas(VisibilityAnalystData[] datas)
        {
            try
            {
                if (datas != null && datas.Length > 0)
                {
                    foreach (VisibilityAnalystData data in datas)
                    {
                        AddValue(data);
                    }
                }
            }
            catch (Exception exception)
            {

                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }
        #endregion

        #region internal Function
        /// <summary>
        /// Adds a row for a point clicked in the scene and draws its marker at the clicked 3D
        /// position. The first point added by click becomes a viewer; later ones become targets
        /// until the unify dialog resets m_roleIndex.
        /// </summary>
        internal void AddValue(GeoPoint3D geoPoint3D)
        {
            try
            {
                Point2D point2D = new Point2D(geoPoint3D.X, geoPoint3D.Y);
                Point3D point3D = new Point3D(geoPoint3D.X, geoPoint3D.Y, geoPoint3D.Z);
                // The tag is incremented before use, so tags start at 1 and are never reused.
                m_tagIndex++;
                int index = m_dataGridViewPointInfos.Rows.Add();
                m_dataGridViewPointInfos.Rows[index].Tag = m_tagIndex;
                m_dataGridViewPointInfos[m_columnPointIndex.Index, index].Value = index + 1;
                m_dataGridViewPointInfos[m_columnPointX.Index, index].Value = point2D.X;
                m_dataGridViewPointInfos[m_columnPointY.Index, index].Value = point2D.Y;
                m_dataGridViewPointInfos[m_columnPointZ.Index, index].Value = GetZ(new Point2D(point2D.X, point2D.Y));
                m_dataGridViewPointInfos[m_columnAddHeight.Index, index].Value = 0;
                // Moves the current cell to the new row. Any selection styling this triggers finds
                // no marker yet, because the marker is drawn below.
                m_dataGridViewPointInfos.CurrentCell = m_dataGridViewPointInfos[0, index];
                if (m_roleIndex == 0)
                {
                    m_dataGridViewPointInfos[m_columnRole.Index, index].Value = m_columnRole.Items[0];
                    m_roleIndex = 1;
                }
                else
                {
                    m_dataGridViewPointInfos[m_columnRole.Index, index].Value = m_columnRole.Items[1];
                }
                IFormMap formMap = m_parentForm as IFormMap;
                IFormScene formScene = m_parentForm as IFormScene;
                if (formMap != null)
                {
                    ShownPointToMap(m_dataGridViewPointInfos.Rows[index], point2D, true);
                }
                else if (formScene != null)
                {
                    ShownPointToScene(m_dataGridViewPointInfos.Rows[index], point3D, true);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        //给地图的DataGridView控件添加数据
        internal void AddValue(Point2D point2D)
        {
            try
            {
                m_tagIndex++;
                int index = m_dataGridViewPointInfos.Rows.Add();
                m_dataGridViewPointInfos.Rows[index].Tag = m_tagIndex;
                m_dataGridViewPointInfos[m_columnPointIndex.Index, index].Value = index + 1;
                m_dataGridViewPointInfos[m_columnPointX.Index, index].Value = point2D.X;
                m_dataGridViewPointInfos[m_columnPointY.Index, index].Value = point2D.Y;
                m_dataGridViewPointInfos[m_columnPointZ.Index, index].Value = GetZ(new Point2D(point2D.X, point2D.Y));
                m_dataGridViewPointInfos[m_columnAddHeight.Index, index].Value = 0;
                m_dataGridViewPointInfos.CurrentCell = m_dataGridViewPointInfos[0, index];
                if (m_roleIndex == 0)
                {
                    m_dataGridViewPointInfos[m_columnRole.Index, index].Value = m_columnRole.Items[0];
                    m_roleIndex = 1;
                }
                else
                {
                    m_dataGridViewPointInfos[m_columnRole.Index, index].Value = m_columnRole.Items[1];
                }
                IFormMap formMap = m_parentForm as IFormMap;
                IFormScene formScene = m_parentForm as IFormScene;
                if (formMap != null)
                {
                    ShownPointToMap(m_dataGridViewPointInfos.Rows[index], point2D, true);
                }
                else if (formScene != null)
                {
                    ShownPointToScene(m_dataGridViewPointInfos.Rows[index], point2D, true);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        //给导入的DataGridView控件添加数据
        internal void AddValue(VisibilityAnalystData data)
        {
            m_tagIndex++;
            int index = m_dataGridViewPointInfos.Rows.Add();
            Point2D point2D = new Point2D(data.X, data.Y);
            m_dataGridViewPointInfos.Rows[index].Tag = m_tagIndex;
            m_dataGridViewPointInfos[m_columnPointIndex.Index, index].Value = index + 1;
            m_dataGridViewPointInfos[m_columnPointX.Index, index].Value = data.X;
            m_dataGridViewPointInfos[m_columnPointY.Index, index].Value = data.Y;
            m_dataGridViewPointInfos[m_columnPointZ.Index, index].Value = GetZ(new Point2D(point2D.X, point2D.Y));
            m_dataGridViewPointInfos[m_columnAddHeight.Index, index].Value = data.AppendHeight;
            if (data.Role == VisibilityRole.Observer)
            {
                m_dataGridViewPointInfos[m_columnRole.Index, index].Value = m_columnRole.Items[0];
            }
            else
            {
                m_dataGridViewPointInfos[m_columnRole.Index, index].Value = m_columnRole.Items[1];
            }

            IFormMap formMap = m_parentForm as IFormMap;
            IFormScene formScene = m_parentForm as IFormScene;
            if (formMap != null)
            {
                ShownPointToMap(m_dataGridViewPointInfos.Rows[index], point2D, true);
            }
            else if (formScene != null)
            {
                ShownPointToScene(m_dataGridViewPointInfos.Rows[index], point2D, true);
            }
        }

        /// <summary>
        /// Moves the parent subscriptions to a new parent window. Handlers are removed before they
        /// are added, so passing the same form twice still leaves one subscription each.
        /// </summary>
        internal void SetParentForm(Form parent)
        {
            try
            {
                if (this.m_parentForm != null && !this.m_parentForm.IsDisposed)
                {
                    m_parentForm.Activated -= m_parentForm_Activated;
                    m_parentForm.Deactivate -= m_parentForm_Deactivate;
                    m_parentForm.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(m_parentForm_FormClosed);
                }

                this.m_parentForm = parent;

                if (this.m_parentForm != null && !this.m_parentForm.IsDisposed)
                {
                    m_parentForm.Activated -= m_parentForm_Activated;
                    m_parentForm.Deactivate -= m_parentForm_Deactivate;
                    m_parentForm.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(m_parentForm_FormClosed);
                    m_parentForm.Activated += m_parentForm_Activated;
                    m_parentForm.Deactivate += m_parentForm_Deactivate;
                    m_parentForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(m_parentForm_FormClosed);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Commits an edit as soon as a cell becomes dirty. A role picked from the drop-down then
        /// raises CellValueChanged at once instead of when the cell is left.
        /// </summary>
        private void m_dataGridViewPointInfos_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_dataGridViewPointInfos.IsCurrentCellDirty)
                {
                    m_dataGridViewPointInfos.CommitEdit(DataGridViewDataErrorContexts.Commit); this.CheckButtonOKEnabled();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Remembers the numeric value of the cell being edited, so a non-numeric entry can be
        /// undone. Role cells hold text and are skipped.
        /// </summary>
        private void m_dataGridViewPointInfos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != m_columnRole.Index)
                {
                    this.m_cellBeforeValue = double.Parse(this.m_dataGridViewPointInfos[e.ColumnIndex, e.RowIndex].Value.ToString());
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Validates an edited numeric cell. Non-numbers are reverted; for example, typing "abc"
        /// over 512.3 restores 512.3. Numbers are stored as doubles, and an X or Y change moves the
        /// marker and re-reads the height.
        /// </summary>
        private void m_dataGridViewPointInfos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != m_columnRole.Index)
                {
                    DataGridViewCell cell =  m_dataGridViewPointInfos[e.ColumnIndex, e.RowIndex];
                    double value = 0;
                    if (cell.Value == null||!double.TryParse(cell.Value.ToString(), out value))
                    {
                        cell.Value = this.m_cellBeforeValue;
                    }
                    else
                    {
                        cell.Value = value;
                        if (e.ColumnIndex == m_columnPointX.Index || e.ColumnIndex == m_columnPointY.Index)
                        {
                            Point2D point2D = new Point2D();
                            double pointValue = 0;
                            // Columns 1 and 2 are X and Y by position. A cell that does not parse
                            // leaves that coordinate at 0.
                            if (m_dataGridViewPointInfos[1, e.RowIndex].Value != null && double.TryParse(m_dataGridViewPointInfos[1, e.RowIndex].Value.ToString(), out pointValue))
                            {
                                point2D.X = pointValue;
                            }
                            if (m_dataGridViewPointInfos[2, e.RowIndex].Value != null && double.TryParse(m_dataGridViewPointInfos[2, e.RowIndex].Value.ToString(), out pointValue))
                            {
                                point2D.Y = pointValue;
                            }
                            if (m_parentForm is IFormMap)
                            {
                                ShownPointToMap(m_dataGridViewPointInfos.Rows[e.RowIndex], point2D, false);
                            }
                            else if (m_parentForm is IFormScene)
                            {
                                ShownPointToScene(m_dataGridViewPointInfos.Rows[e.RowIndex], point2D, false);
                            }
                            m_dataGridViewPointInfos[m_columnPointZ.Index, e.RowIndex].Value = GetZ(point2D);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// New rows change what Export and unify need, so their states are re-checked.
        /// </summary>
        private void m_dataGridViewPointInfos_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            CheckButtonExportEnabled();
            CheckButtonSetUnitValueEnabled();
        }

        /// <summary>
        /// After sorting by role, the Index column is renumbered to match the new order. Tags, and
        /// so the markers, are unaffected.
        /// </summary>
        private void m_dataGridViewPointInfos_Sorted(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in m_dataGridViewPointInfos.Rows)
                {
                    row.Cells[this.m_columnPointIndex.Index].Value = row.Index + 1;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Ends any open cell edit before a header click sorts, so a half-typed value is committed
        /// or reverted first.
        /// </summary>
        private void m_dataGridViewPointInfos_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                this.m_dataGridViewPointInfos.EndEdit();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Mirrors the grid selection onto the markers. Rows that were highlighted before but are
        /// no longer selected get plain styles; all currently selected rows are highlighted and
        /// remembered for the next change.
        /// </summary>
        private void m_dataGridViewPointInfos_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_preSelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in m_preSelectedRows)
                    {
                        if (!row.Selected)
                        {
                            SetPointSelectedState(row, false);
                        }
                    }
                    m_preSelectedRows.Clear();
                }
                foreach (DataGridViewRow row in m_dataGridViewPointInfos.SelectedRows)
                {
                    SetPointSelectedState(row, true);
                    m_preSelectedRows.Add(row);
                }
                CheckButtonSetUnitValueEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 改变点的选中状态
        /// </summary>
        private void SetPointSelectedState(DataGridViewRow row, bool selected)
        {
            try
            {
                if (row.Tag != null && row.Tag is int)
                {
                    IFormMap formMap = m_parentForm as IFormMap;
                    IFormScene formScene = m_parentForm as IFormScene;
                    int index = (int)row.Tag;
                    double dou_x = double.Parse(row.Cells[m_columnPointX.Index].Value.ToString());
                    double dou_y = double.Parse(row.Cells[m_columnPointY.Index].Value.ToString());
                    int tagIndex = -1;
                    if (formMap != null)
                    {
                        Map map = formMap.MapControl.Map;
                        TrackingLayer trackingLayer = map.TrackingLayer;
                        GeoPoint tempGeo = new GeoPoint(dou_x, dou_y);
                        tagIndex = trackingLayer.IndexOf(g_tagViewPoint + index.ToString());
                        if (tagIndex >= 0)
                        {
                            if (row.Cells[m_columnRole.Index].Value.ToString() == SpatialAnalystResources.String_SurfaceAnalyst_Role_Viewer)
                            {
                                if (selected)
                                {
                                    tempGeo.Style = VisibilityStyle.SelectedFromViewPoint;
                                }
                                else
                                {
                                    tempGeo.Style = VisibilityStyle.FromViewPoint;
                                }
                            }
                            else if (selected)
                            {
                                tempGeo.Style = VisibilityStyle.SelectedToViewPoint;
                            }
                            else
                            {
                                tempGeo.Style = VisibilityStyle.ToViewPoint;
                            }
                            trackingLayer.Set(tagIndex, tempGeo);
                            map.RefreshTrackingLayer();
                        }
                    }
                    else if (formScene != null)
                    {
                        Scene scene = formScene.SceneControl.Scene;
                        TrackingLayer3D trackingLayer = scene.TrackingLayer;
                        tagIndex = trackingLayer.IndexOf(g_tagViewPoint + index.ToString());
                        if (tagIndex >= 0)
                        {
                            GeoPoint3D tempGeo = trackingLayer.Get(tagIndex) as GeoPoint3D;
                            if (selected)
                            {
                                if (row.Cells[m_columnRole.Index].Value.ToString() == SpatialAnalystResources.String_SurfaceAnalyst_Role_Viewer)
                                {
                                    tempGeo.Style3D = VisibilityStyle.SelectedFromViewPoint3D;
                                }
                                else
                                {
                                    tempGeo.Style3D = VisibilityStyle.SelectedToViewPoint3D;
                                }
                            }
                            else if (row.Cells[m_columnRole.Index].Value.ToString() == SpatialAnalystResources.String_SurfaceAnalyst_Role_Viewer)
                            {
                                tempGeo.Style3D = VisibilityStyle.FromViewPoint3D;
                            }
                            else
                            {
                                tempGeo.Style3D = VisibilityStyle.ToViewPoint3D;
                            }
                            trackingLayer.Set(tagIndex, tempGeo);
                            scene.Refresh();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Keyboard shortcuts for the grid: Delete removes the selected rows, and Ctrl+A selects
        /// all rows.
        /// </summary>
        private void m_dataGridViewPointInfos_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    this.m_toolStripButtonRemove_Click(sender, e);
                }
                if (e.Control && e.KeyCode == Keys.A)
                {
                    this.m_toolStripButtonSelectAll_Click(sender, e);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        #endregion
    }
}
