/*
 * A modal dialog that appends the records of one or more source vector datasets to a single target
 * vector dataset. The user picks the target through the datasource and dataset combos and builds
 * an ordered source list in the grid, whose rows carry their Dataset in Tag. Only datasets
 * compatible with the target's type are admitted to that list. Pressing Append runs AppendRows
 * inside a progress form, one source per row in grid order. When "save new fields" is checked,
 * missing non-system fields are first copied onto the target. The target's Stepped events feed an
 * overall percentage back to that progress form, and cancellation is shared through a flag that is
 * checked between rows and inside each append.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Callers can preset the target through TargetDataset and the source list through
	/// SourceDatasets before showing the form; both are applied in the Load handler.
	/// </summary>
	internal class _FormDatasetAppendRow : UIForm
	{
		/// <summary>
		/// Designer container whose components are disposed together with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ComboBoxDataset m_comboBoxDesDataset;
		private ComboBoxDatasource m_comboBoxDesDatasource;
		private DataGridView m_dataGridViewDataset;
		private ToolStripButton m_toolStripButtonAdd;
		private ToolStripButton m_toolStripButtonRemove;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton m_toolStripButtonSelectAll;
		private ToolStripButton m_toolStripButtonSelectReverse;
		private ToolStripSeparator toolStripSeparator2;
		private DataGridViewTextBoxColumn m_columnIndex;
		private DataGridViewImageAndTextColumn m_columnDataset;
		private DataGridViewImageAndTextColumn m_columnDatasource;
		private UILabel m_labelDataset;
		private UIGroupBox m_groupBoxDesData;
		private UILabel m_labelDesDatasource;
		private UIButton m_buttonAppend;
		private UIButton m_buttonClose;
		private UIToolStrip m_toolStripAppendRow;
		private UIGroupBox m_groupBoxSourceData;
		private ToolStripButton m_toolStripButtonMoveUp;
		private ToolStripButton m_toolStripButtonMoveDown;
		private ToolStripButton m_toolStripButtonMoveFirst;
		private ToolStripButton m_toolStripButtonMoveLast;
		private ToolStripSeparator toolStripSeparator4;
		private UICheckBox m_checkBoxSaveNewFields;

		/// <summary>
		/// Column positions are cached in the Load handler and used to address cells when rows are
		/// added; they stay 0 until then.
		/// </summary>
		private System.Int32 m_columnIndexIndex = 0;
		private System.Int32 m_columnDatasetIndex = 0;
		private System.Int32 m_columnDatasourceIndex = 0;
		/// <summary>
		/// Image lists shared from the toolkit; cell icons are picked from them by the index the
		/// toolkit returns for a dataset type or datasource engine type.
		/// </summary>
		private System.Windows.Forms.ImageList m_datasetImageList;
		private System.Windows.Forms.ImageList m_datasourceImageList;
		/// <summary>
		/// Serves two roles: the preset target before Load, and afterwards the last dataset seen in
		/// the target combo, which is compared against new selections to decide whether the source
		/// list must be cleared.
		/// </summary>
		private Dataset m_preSelectedDataset = null;

		/// <summary>
		/// Created anew on every Append click; the Stepped handler reads it to report progress and
		/// to detect cancellation.
		/// </summary>
		private FormProgressTotalAsyn<bool> m_progressForm = null;
		/// <summary>
		/// Set by the progress form's cancel event or by the Stepped handler; AppendRows checks it
		/// before each row and resets it when it finishes.
		/// </summary>
		private bool m_cancelProgress = false;
		/// <summary>
		/// Zero-based position of the grid row being appended, used for the overall percentage and
		/// the "current dataset" label.
		/// </summary>
		private int m_currentRowIndex = 0;
		/// <summary>
		/// Optional initial sources; they are loaded into the grid at Load time through the same
		/// compatibility filter as datasets added by hand.
		/// </summary>
		private List<Dataset> m_sourceDatasets = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released here, and only when called from Dispose rather
			// than from a finalizer.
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( _FormDatasetAppendRow ) );
			this.m_buttonAppend = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonClose = new SuperMap.Desktop.UI.UIButton();
			this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxDesData = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_comboBoxDesDatasource = new UI.ComboBoxDatasource();
			this.m_labelDesDatasource = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxDesDataset = new UI.ComboBoxDataset();
			this.m_checkBoxSaveNewFields = new UI.UICheckBox();
			this.m_dataGridViewDataset = new System.Windows.Forms.DataGridView();
			this.m_columnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnDataset = new UI.DataGridViewImageAndTextColumn();
			this.m_columnDatasource = new UI.DataGridViewImageAndTextColumn();
			this.m_toolStripAppendRow = new SuperMap.Desktop.UI.UIToolStrip( this.components );
			this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonSelectReverse = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripButtonMoveUp = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonMoveDown = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonMoveFirst = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonMoveLast = new System.Windows.Forms.ToolStripButton();
			this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_groupBoxDesData.SuspendLayout();
			( ( System.ComponentModel.ISupportInitialize )( this.m_dataGridViewDataset ) ).BeginInit();
			this.m_toolStripAppendRow.SuspendLayout();
			this.m_groupBoxSourceData.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_buttonAppend
			// 
			this.m_buttonAppend.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.m_buttonAppend.Location = new System.Drawing.Point( 366, 302 );
			this.m_buttonAppend.Name = "m_buttonAppend";
			this.m_buttonAppend.Size = new System.Drawing.Size( 75, 23 );
			this.m_buttonAppend.TabIndex = 3;
			this.m_buttonAppend.Text = "Append";
			this.m_buttonAppend.UseVisualStyleBackColor = true;
			this.m_buttonAppend.Click += new System.EventHandler( this.m_buttonAppend_Click );
			// 
			// m_buttonClose
			// 
			this.m_buttonClose.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonClose.Location = new System.Drawing.Point( 447, 302 );
			this.m_buttonClose.Name = "m_buttonClose";
			this.m_buttonClose.Size = new System.Drawing.Size( 75, 23 );
			this.m_buttonClose.TabIndex = 4;
			this.m_buttonClose.Text = "Close";
			this.m_buttonClose.UseVisualStyleBackColor = true;
			this.m_buttonClose.Click += new System.EventHandler( this.m_buttonClose_Click );
			// 
			// m_labelDataset
			// 
			this.m_labelDataset.AutoSize = true;
			this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDataset.Location = new System.Drawing.Point( 276, 24 );
			this.m_labelDataset.Name = "m_labelDataset";
			this.m_labelDataset.Size = new System.Drawing.Size( 53, 12 );
			this.m_labelDataset.TabIndex = 2;
			this.m_labelDataset.Text = "Dataset:";
			// 
			// m_groupBoxDesData
			// 
			this.m_groupBoxDesData.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.m_groupBoxDesData.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxDesData.Controls.Add( this.m_labelDataset );
			this.m_groupBoxDesData.Controls.Add( this.m_comboBoxDesDatasource );
			this.m_groupBoxDesData.Controls.Add( this.m_labelDesDatasource );
			this.m_groupBoxDesData.Controls.Add( this.m_comboBoxDesDataset );
			this.m_groupBoxDesData.Location = new System.Drawing.Point( 12, 12 );
			this.m_groupBoxDesData.Name = "m_groupBoxDesData";
			this.m_groupBoxDesData.Size = new System.Drawing.Size( 510, 53 );
			this.m_groupBoxDesData.TabIndex = 0;
			this.m_groupBoxDesData.TabStop = false;
			this.m_groupBoxDesData.Text = "TargetData";
			// 
			// m_comboBoxDesDatasource
			// 
			this.m_comboBoxDesDatasource.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxDesDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDesDatasource.FormattingEnabled = true;
			this.m_comboBoxDesDatasource.IncludeReadOnly = false;
			this.m_comboBoxDesDatasource.Information = "";
			this.m_comboBoxDesDatasource.Location = new System.Drawing.Point( 87, 20 );
			this.m_comboBoxDesDatasource.Name = "m_comboBoxDesDatasource";
			this.m_comboBoxDesDatasource.Size = new System.Drawing.Size( 150, 22 );
			this.m_comboBoxDesDatasource.TabIndex = 1;
			// 
			// m_labelDesDatasource
			// 
			this.m_labelDesDatasource.AutoSize = true;
			this.m_labelDesDatasource.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDesDatasource.Location = new System.Drawing.Point( 6, 24 );
			this.m_labelDesDatasource.Name = "m_labelDesDatasource";
			this.m_labelDesDatasource.Size = new System.Drawing.Size( 71, 12 );
			this.m_labelDesDatasource.TabIndex = 0;
			this.m_labelDesDatasource.Text = "Datasource:";
			// 
			// m_comboBoxDesDataset
			// 
			this.m_comboBoxDesDataset.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.m_comboBoxDesDataset.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxDesDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_comboBoxDesDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDesDataset.FormattingEnabled = true;
			this.m_comboBoxDesDataset.Information = "";
			this.m_comboBoxDesDataset.IsFirstItemEmpty = false;
			this.m_comboBoxDesDataset.Location = new System.Drawing.Point( 354, 20 );
			this.m_comboBoxDesDataset.Name = "m_comboBoxDesDataset";
			this.m_comboBoxDesDataset.Size = new System.Drawing.Size( 150, 22 );
			this.m_comboBoxDesDataset.TabIndex = 3;
			// 
			// m_checkBoxSaveNewFields
			// 
			this.m_checkBoxSaveNewFields.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.m_checkBoxSaveNewFields.AutoSize = true;
			this.m_checkBoxSaveNewFields.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxSaveNewFields.Checked = true;
			this.m_checkBoxSaveNewFields.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_checkBoxSaveNewFields.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.Text;
			this.m_checkBoxSaveNewFields.InformationText = "";
			this.m_checkBoxSaveNewFields.Location = new System.Drawing.Point( 12, 306 );
			this.m_checkBoxSaveNewFields.Name = "m_checkBoxSaveNewFields";
			this.m_checkBoxSaveNewFields.Size = new System.Drawing.Size( 102, 16 );
			this.m_checkBoxSaveNewFields.TabIndex = 4;
			this.m_checkBoxSaveNewFields.Text = "SaveNewFields";
			this.m_checkBoxSaveNewFields.UseVisualStyleBackColor = true;
			// 
			// m_dataGridViewDataset
			// 
			this.m_dataGridViewDataset.AllowUserToAddRows = false;
			this.m_dataGridViewDataset.AllowUserToDeleteRows = false;
			this.m_dataGridViewDataset.AllowUserToResizeRows = false;
			this.m_dataGridViewDataset.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.m_dataGridViewDataset.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewDataset.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dataGridViewDataset.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewDataset.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnIndex,
            this.m_columnDataset,
            this.m_columnDatasource} );
			this.m_dataGridViewDataset.Location = new System.Drawing.Point( 6, 51 );
			this.m_dataGridViewDataset.Name = "m_dataGridViewDataset";
			this.m_dataGridViewDataset.RowHeadersVisible = false;
			this.m_dataGridViewDataset.RowTemplate.Height = 23;
			this.m_dataGridViewDataset.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.m_dataGridViewDataset.Size = new System.Drawing.Size( 498, 166 );
			this.m_dataGridViewDataset.TabIndex = 1;
			// 
			// m_columnIndex
			// 
			this.m_columnIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.m_columnIndex.DefaultCellStyle = dataGridViewCellStyle1;
			this.m_columnIndex.HeaderText = "Index";
			this.m_columnIndex.Name = "m_columnIndex";
			this.m_columnIndex.ReadOnly = true;
			this.m_columnIndex.Resizable = System.Windows.Forms.DataGridViewTriState.True;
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
			// m_toolStripAppendRow
			// 
			this.m_toolStripAppendRow.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.m_toolStripAppendRow.AutoSize = false;
			this.m_toolStripAppendRow.Dock = System.Windows.Forms.DockStyle.None;
			this.m_toolStripAppendRow.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_toolStripAppendRow.ImageScalingSize = new System.Drawing.Size( 24, 24 );
			this.m_toolStripAppendRow.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAdd,
            this.toolStripSeparator1,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectReverse,
            this.toolStripSeparator2,
            this.m_toolStripButtonRemove,
            this.toolStripSeparator4,
            this.m_toolStripButtonMoveFirst,
            this.m_toolStripButtonMoveUp,
            this.m_toolStripButtonMoveDown,
            this.m_toolStripButtonMoveLast} );
			this.m_toolStripAppendRow.Location = new System.Drawing.Point( 8, 17 );
			this.m_toolStripAppendRow.Name = "m_toolStripAppendRow";
			this.m_toolStripAppendRow.Size = new System.Drawing.Size( 496, 30 );
			this.m_toolStripAppendRow.TabIndex = 0;
			this.m_toolStripAppendRow.Text = "toolStrip1";
			// 
			// m_toolStripButtonAdd
			// 
			this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonAdd.Image = ( ( System.Drawing.Image )( resources.GetObject( "m_toolStripButtonAdd.Image" ) ) );
			this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonAdd.Margin = new System.Windows.Forms.Padding( 3, 1, 0, 2 );
			this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
			this.m_toolStripButtonAdd.Size = new System.Drawing.Size( 28, 27 );
			this.m_toolStripButtonAdd.Text = "Add";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size( 6, 30 );
			// 
			// m_toolStripButtonSelectAll
			// 
			this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSelectAll.Image = ( ( System.Drawing.Image )( resources.GetObject( "m_toolStripButtonSelectAll.Image" ) ) );
			this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
			this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size( 28, 27 );
			this.m_toolStripButtonSelectAll.Text = "SelectAll";
			// 
			// m_toolStripButtonSelectReverse
			// 
			this.m_toolStripButtonSelectReverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSelectReverse.Image = ( ( System.Drawing.Image )( resources.GetObject( "m_toolStripButtonSelectReverse.Image" ) ) );
			this.m_toolStripButtonSelectReverse.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonSelectReverse.Name = "m_toolStripButtonSelectReverse";
			this.m_toolStripButtonSelectReverse.Size = new System.Drawing.Size( 28, 27 );
			this.m_toolStripButtonSelectReverse.Text = "SelectReverse";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size( 6, 30 );
			// 
			// m_toolStripButtonRemove
			// 
			this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonRemove.Image = ( ( System.Drawing.Image )( resources.GetObject( "m_toolStripButtonRemove.Image" ) ) );
			this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
			this.m_toolStripButtonRemove.Size = new System.Drawing.Size( 28, 27 );
			this.m_toolStripButtonRemove.Text = "Remove";
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size( 6, 30 );
			// 
			// m_toolStripButtonMoveUp
			// 
			this.m_toolStripButtonMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonMoveUp.Image = ( ( System.Drawing.Image )( resources.GetObject( "m_toolStripButtonMoveUp.Image" ) ) );
			this.m_toolStripButtonMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonMoveUp.Name = "m_toolStripButtonMoveUp";
			this.m_toolStripButtonMoveUp.Size = new System.Drawing.Size( 28, 27 );
			this.m_toolStripButtonMoveUp.Text = "MoveUp";
			// 
			// m_toolStripButtonMoveDown
			// 
			this.m_toolStripButtonMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonMoveDown.Image = ( ( System.Drawing.Image )( resources.GetObject( "m_toolStripButtonMoveDown.Image" ) ) );
			this.m_toolStripButtonMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonMoveDown.Name = "m_toolStripButtonMoveDown";
			this.m_toolStripButtonMoveDown.Size = new System.Drawing.Size( 28, 27 );
			this.m_toolStripButtonMoveDown.Text = "MoveDown";
			// 
			// m_toolStripButtonMoveFirst
			// 
			this.m_toolStripButtonMoveFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonMoveFirst.Image = ( ( System.Drawing.Image )( resources.GetObject( "m_toolStripButtonMoveFirst.Image" ) ) );
			this.m_toolStripButtonMoveFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonMoveFirst.Name = "m_toolStripButtonMoveFirst";
			this.m_toolStripButtonMoveFirst.Size = new System.Drawing.Size( 28, 27 );
			this.m_toolStripButtonMoveFirst.Text = "MoveFirst";
			// 
			// m_toolStripButtonMoveLast
			// 
			this.m_toolStripButtonMoveLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonMoveLast.Image = ( ( System.Drawing.Image )( resources.GetObject( "m_toolStripButtonMoveLast.Image" ) ) );
			this.m_toolStripButtonMoveLast.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonMoveLast.Name = "m_toolStripButtonMoveLast";
			this.m_toolStripButtonMoveLast.Size = new System.Drawing.Size( 28, 27 );
			this.m_toolStripButtonMoveLast.Text = "MoveLast";
			// 
			// m_groupBoxSourceData
			// 
			this.m_groupBoxSourceData.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxSourceData.Controls.Add( this.m_dataGridViewDataset );
			this.m_groupBoxSourceData.Controls.Add( this.m_toolStripAppendRow );
			this.m_groupBoxSourceData.Location = new System.Drawing.Point( 12, 71 );
			this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
			this.m_groupBoxSourceData.Size = new System.Drawing.Size( 510, 223 );
			this.m_groupBoxSourceData.TabIndex = 1;
			this.m_groupBoxSourceData.TabStop = false;
			this.m_groupBoxSourceData.Text = "SourceData";
			// 
			// _FormDatasetAppendRow
			// 
			this.AcceptButton = this.m_buttonAppend;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonClose;
			this.ClientSize = new System.Drawing.Size( 534, 335 );
			this.Controls.Add( this.m_checkBoxSaveNewFields );
			this.Controls.Add( this.m_groupBoxSourceData );
			this.Controls.Add( this.m_groupBoxDesData );
			this.Controls.Add( this.m_buttonClose );
			this.Controls.Add( this.m_buttonAppend );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormDatasetAppendRow";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "AppendRow";
			this.m_groupBoxDesData.ResumeLayout( false );
			this.m_groupBoxDesData.PerformLayout();
			( ( System.ComponentModel.ISupportInitialize )( this.m_dataGridViewDataset ) ).EndInit();
			this.m_toolStripAppendRow.ResumeLayout( false );
			this.m_toolStripAppendRow.PerformLayout();
			this.m_groupBoxSourceData.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();

        }
		#endregion

		/// <summary>
		/// Reading this after Load returns the dataset currently chosen in the target combo, not
		/// necessarily the value that was set.
		/// </summary>
		internal Dataset TargetDataset
		{
			get
			{
				return m_preSelectedDataset;
			}
			set
			{
				m_preSelectedDataset = value;
			}
		}

		internal List<Dataset> SourceDatasets
		{
			get
			{
				return m_sourceDatasets;
			}
			set
			{
				m_sourceDatasets = value;
			}
		}

		/// <summary>
		/// Wiring is split between here and Load: here the target combo is restricted to the listed
		/// vector and tabular types and the image lists are taken, while every interactive handler
		/// is attached only in Load.
		/// </summary>
		public _FormDatasetAppendRow()
		{
			this.InitializeComponent();

			m_datasetImageList = SuperMap.Desktop.UI.CommonToolkit.ImageWrap.DatasetTypeImageList;
			m_datasourceImageList = SuperMap.Desktop.UI.CommonToolkit.ImageWrap.DatasourceTypeImageList;

			this.m_comboBoxDesDataset.DatasetTypes = new SuperMap.Data.DatasetType[] {
				SuperMap.Data.DatasetType.CAD,
				SuperMap.Data.DatasetType.Point,
				SuperMap.Data.DatasetType.Line,
				SuperMap.Data.DatasetType.Region,
				SuperMap.Data.DatasetType.Tabular,
				SuperMap.Data.DatasetType.Text,
				SuperMap.Data.DatasetType.PointZ,
				SuperMap.Data.DatasetType.LineZ,
				SuperMap.Data.DatasetType.RegionZ
			};

			// The grid and combo handlers are not attached here, so nothing reacts to changes
			// until the form is loaded.
			this.Load += new System.EventHandler( this._FormDatasetAppendRow_Load );
		}

		#region 窗体事件
		/// <summary>
		/// Runs once when the form is shown. It caches column indexes, localizes the form and
		/// presets the target combos. It then attaches the handlers and only after that fills the
		/// grid from SourceDatasets.
		/// </summary>
		private void _FormDatasetAppendRow_Load( object sender, EventArgs e )
		{
			this.m_columnIndex.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.m_columnIndexIndex = m_columnIndex.Index;
			this.m_columnDatasetIndex = m_columnDataset.Index;
			this.m_columnDatasourceIndex = m_columnDatasource.Index;

			this.InitializeResource();
            // A read-only datasource is not offered as a target, so a preset dataset living in one
            // leaves the datasource combo at its own default.
            if (this.m_preSelectedDataset != null && !this.m_preSelectedDataset.Datasource.IsReadOnly)
            {
                this.m_comboBoxDesDatasource.SelectedDatasource = this.m_preSelectedDataset.Datasource;
            }
			// Setting the Datasource makes the dataset combo list that datasource's datasets.
			this.m_comboBoxDesDataset.Datasource = this.m_comboBoxDesDatasource.SelectedDatasource;

			// Preselecting is skipped when the combo is empty, which happens for example when the
			// datasource holds none of the allowed types.
			if (this.m_preSelectedDataset != null && this.m_comboBoxDesDataset.Items.Count > 0)
			{
				this.m_comboBoxDesDataset.SelectedDataset = this.m_preSelectedDataset;
			}

			// When the combo does not show the preset target, the combo's choice becomes the
			// reference that later changes are compared against.
			if (this.m_preSelectedDataset != this.m_comboBoxDesDataset.SelectedDataset)
			{
				// Example: a preset dataset in a read-only datasource is not in the combo, so the
				// combo's own choice (or null) replaces it before any sources are filtered against
				// it.
				this.m_preSelectedDataset = this.m_comboBoxDesDataset.SelectedDataset;
			}

			//绑定事件
			this.m_comboBoxDesDatasource.SelectedIndexChanged += new System.EventHandler( this.m_comboBoxDesDatasource_SelectedIndexChanged );
			// Attached after the programmatic selections above, so those initial changes don't run
			// the clear-the-list handler.
			this.m_comboBoxDesDataset.SelectedIndexChanged += new System.EventHandler( this.m_comboBoxDesDataset_SelectedIndexChanged );
			this.m_comboBoxDesDataset.EnabledChanged += new EventHandler( this.m_comboBoxDesDataset_EnabledChanged );
			this.m_toolStripButtonAdd.Click += new System.EventHandler( this.m_toolStripButtonAdd_Click );
			this.m_toolStripButtonRemove.Click += new System.EventHandler( this.m_toolStripButtonRemove_Click );
			this.m_toolStripButtonSelectAll.Click += new System.EventHandler( this.m_toolStripButtonSelectAll_Click );
			this.m_toolStripButtonSelectReverse.Click += new System.EventHandler( this.m_toolStripButtonSelectReverse_Click );
			this.m_toolStripButtonMoveUp.Click += new System.EventHandler( this.m_toolStripButtonMoveUp_Click );
			this.m_toolStripButtonMoveDown.Click += new System.EventHandler( this.m_toolStripButtonMoveDown_Click );
			this.m_toolStripButtonMoveFirst.Click += new EventHandler( m_toolStripButtonMoveFirst_Click );
			this.m_toolStripButtonMoveLast.Click += new EventHandler( m_toolStripButtonMoveLast_Click );
			this.m_dataGridViewDataset.SelectionChanged += new System.EventHandler( this.m_dataGridViewDataset_SelectionChanged );
			this.m_dataGridViewDataset.DoubleClick += new EventHandler( this.m_dataGridViewDataset_DoubleClick );
			this.m_dataGridViewDataset.KeyUp += new KeyEventHandler( this.m_dataGridViewDataset_KeyUp );

			// The preset sources go through UpDateDataGridView, so incompatible ones and the
			// target itself are dropped exactly as when added by hand.
			if (this.m_sourceDatasets != null && this.m_sourceDatasets.Count > 0)
			{
				this.UpDateDataGridView( this.m_sourceDatasets );
			}

			// Append starts enabled only if at least one source row survived the filter and a
			// target exists.
			this.SetOKButtonEnableStatus();
		}

		/// <summary>
		/// Moves every selected row up by one position, keeping the selected block's internal
		/// order. If any selected row is already first, nothing moves at all.
		/// </summary>
		private void m_toolStripButtonMoveUp_Click( object sender, EventArgs e )
		{
			try
			{
				if (this.m_dataGridViewDataset.SelectedRows.Count > 0)
				{
					//选中第一行,直接返回
					int rowIndex = 0;
					foreach (DataGridViewRow row in this.m_dataGridViewDataset.SelectedRows)
					{
						rowIndex = row.Index;
						if (rowIndex == 0)
						{
							return;
						}
					}

					//选择的行
					List<int> matchRow = new List<int>();
					foreach (DataGridViewRow row in this.m_dataGridViewDataset.SelectedRows)
					{
						matchRow.Add( row.Index );
					}
					// Ascending order is required. Each step removes the row just above a selected
					// row and reinserts it just below, so the displaced row walks down past the
					// whole block. Example: rows A,B,C,D with C and D selected become A,C,D,B.
					matchRow.Sort( new Int32Comparer() );

					for (int i = 0; i < matchRow.Count; i++)
					{
						DataGridViewRow row = this.m_dataGridViewDataset.Rows[matchRow[i] - 1];
						this.m_dataGridViewDataset.Rows.RemoveAt( matchRow[i] - 1 );
						this.m_dataGridViewDataset.Rows.Insert( matchRow[i], row );
					}

					//更新索引
					UpdateColumnIndex();
				}
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace );
			}
		}

		/// <summary>
		/// Mirror of MoveUp: if any selected row is already last, the method returns before
		/// anything moves.
		/// </summary>
		private void m_toolStripButtonMoveDown_Click( object sender, EventArgs e )
		{
			try
			{
				if (this.m_dataGridViewDataset.SelectedRows.Count > 0)
				{
					List<int> matchRow = new List<int>();
					foreach (DataGridViewRow row in this.m_dataGridViewDataset.SelectedRows)
					{
						matchRow.Add( row.Index );
						if (row.Index == this.m_dataGridViewDataset.Rows.Count - 1)
						{
							return;
						}
					}
					matchRow.Sort( new Int32Comparer() );

					// Processed from the bottom selection upward, so the row just below the block
					// walks up past it. Example: rows A,B,C,D with B and C selected become
					// A,D,B,C.
					for (int i = matchRow.Count - 1; i >= 0; i--)
					{
						DataGridViewRow row = this.m_dataGridViewDataset.Rows[matchRow[i] + 1];
						this.m_dataGridViewDataset.Rows.RemoveAt( matchRow[i] + 1 );
						this.m_dataGridViewDataset.Rows.Insert( matchRow[i], row );
					}

					//更新索引
					UpdateColumnIndex();
				}
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace );
			}
		}

		/// <summary>
		/// Only acts on a single selection, matching the button state set by
		/// UpdateToolStripMoveButton.
		/// </summary>
		void m_toolStripButtonMoveFirst_Click( object sender, EventArgs e )
		{
			try
			{
				if (this.m_dataGridViewDataset.SelectedRows.Count == 1)
				{
					// Detached while the row is removed and reinserted so the transient selection
					// changes don't recompute the button states. The final state is again one
					// selected row, for which those states are already correct.
					this.m_dataGridViewDataset.SelectionChanged -= new EventHandler( this.m_dataGridViewDataset_SelectionChanged );
					DataGridViewRow selectedRow = this.m_dataGridViewDataset.SelectedRows[0];
					int selectedRowIndex = selectedRow.Index;
					this.m_dataGridViewDataset.Rows.RemoveAt( selectedRowIndex );
					this.m_dataGridViewDataset.Rows.Insert( 0, selectedRow );
					this.m_dataGridViewDataset.ClearSelection();
					this.m_dataGridViewDataset.Rows[0].Selected = true;
					this.UpdateColumnIndex();
					this.m_dataGridViewDataset.SelectionChanged += new EventHandler( this.m_dataGridViewDataset_SelectionChanged );
				}
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace );
			}
		}

		/// <summary>
		/// Same as MoveFirst but reinserts at the end; after the removal Rows.Count is the last
		/// valid insert position.
		/// </summary>
		void m_toolStripButtonMoveLast_Click( object sender, EventArgs e )
		{
			try
			{
				if (this.m_dataGridViewDataset.SelectedRows.Count == 1)
				{
					this.m_dataGridViewDataset.SelectionChanged -= new EventHandler( this.m_dataGridViewDataset_SelectionChanged );
					DataGridViewRow selectedRow = this.m_dataGridViewDataset.SelectedRows[0];
					int selectedRowIndex = selectedRow.Index;
					this.m_dataGridViewDataset.Rows.RemoveAt( selectedRowIndex );
					this.m_dataGridViewDataset.Rows.Insert( this.m_dataGridViewDataset.Rows.Count, selectedRow );
					this.m_dataGridViewDataset.ClearSelection();
					this.m_dataGridViewDataset.Rows[this.m_dataGridViewDataset.Rows.Count - 1].Selected = true;
					this.UpdateColumnIndex();
					this.m_dataGridViewDataset.SelectionChanged += new EventHandler( this.m_dataGridViewDataset_SelectionChanged );
				}
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace );
			}
		}

		/// <summary>
		/// Changing the datasource refills the dataset combo. That selects its first item, which in
		/// turn fires the dataset handler and may clear the source list.
		/// </summary>
		private void m_comboBoxDesDatasource_SelectedIndexChanged( object sender, EventArgs e )
		{
			try
			{
				this.FillDatasetComboBox();
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}
		}


		//下拉菜单数据集发生变化时清空列表
		private void m_comboBoxDesDataset_SelectedIndexChanged( object sender, EventArgs e )
		{
			try
			{
				// The list is cleared only when the target really changed, because the
				// compatibility rules in UpDateDataGridView depend on the target's type.
				// Reselecting the same dataset keeps the rows.
				if (this.m_preSelectedDataset != this.m_comboBoxDesDataset.SelectedDataset)
				{
					this.m_dataGridViewDataset.Rows.Clear();
				}

				// Recorded after the comparison so the next change is measured against this
				// choice.
				this.m_preSelectedDataset = this.m_comboBoxDesDataset.SelectedDataset;
				this.SetOKButtonEnableStatus();
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}
		}

		private void m_comboBoxDesDataset_EnabledChanged( object sender, EventArgs e )
		{
			try
			{
				// A disabled dataset combo means there is no target, so any listed sources would
				// have nothing to be checked against. A combo disabled only with its window (as
				// Mono does while the progress dialog runs over it) still has its target.
				if (!this.m_comboBoxDesDataset.Enabled && this.m_comboBoxDesDataset.Parent.Enabled && this.m_dataGridViewDataset.Rows.Count > 0)
				{
					this.m_dataGridViewDataset.Rows.Clear();
				}
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}
		}

		/// <summary>
		/// Opens the dataset browser and refreshes the select buttons and the Append button, since
		/// the row count may have changed.
		/// </summary>
		private void m_toolStripButtonAdd_Click( object sender, EventArgs e )
		{
			try
			{
				this.AddDatasetToView();
				this.UpdateToolStripSelectButton();
				this.SetOKButtonEnableStatus();
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}
		}

		private void m_toolStripButtonRemove_Click( object sender, EventArgs e )
		{
			try
			{
				this.RemoveDatasetFromView();
				this.UpdateToolStripSelectButton();
				this.SetOKButtonEnableStatus();
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}
		}

		private void m_toolStripButtonSelectAll_Click( object sender, EventArgs e )
		{
			try
			{
				// Selecting rows fires SelectionChanged, which updates the move and remove
				// buttons.
				for (int i = 0; i < this.m_dataGridViewDataset.Rows.Count; i++)
				{
					this.m_dataGridViewDataset.Rows[i].Selected = true;
				}
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}
		}

		private void m_toolStripButtonSelectReverse_Click( object sender, EventArgs e )
		{
			try
			{
				for (int i = 0; i < this.m_dataGridViewDataset.Rows.Count; i++)
				{
					this.m_dataGridViewDataset.Rows[i].Selected = !this.m_dataGridViewDataset.Rows[i].Selected;
				}
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}
		}

		/// <summary>
		/// Double-clicking the grid opens the same browse dialog as the Add button.
		/// </summary>
		private void m_dataGridViewDataset_DoubleClick( object sender, EventArgs e )
		{
			try
			{
				this.AddDatasetToView();
				this.UpdateToolStripSelectButton();
				this.SetOKButtonEnableStatus();
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}
		}

		private void m_dataGridViewDataset_KeyUp( object sender, KeyEventArgs e )
		{
			try
			{
				// Delete only acts when rows are selected; the grid's own row deletion is disabled
				// in the designer settings.
				if (e.KeyCode == Keys.Delete && this.m_dataGridViewDataset.SelectedRows.Count > 0)
				{
					this.RemoveDatasetFromView();
					this.UpdateToolStripSelectButton();
					this.SetOKButtonEnableStatus();
				}
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}
		}

		private void m_dataGridViewDataset_SelectionChanged( object sender, EventArgs e )
		{
			try
			{
				this.UpdateToolStripMoveButton();
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace );
			}
		}

		/// <summary>
		/// Runs AppendRows through the progress form's DoWork and closes the dialog with OK only
		/// when DoWork returns true. Otherwise the form stays open for another attempt.
		/// </summary>
		private void m_buttonAppend_Click( object sender, EventArgs e )
		{
			try
			{
				try
				{
					this.Cursor = Cursors.WaitCursor;
					this.m_progressForm = UI.CommonToolkit.CreateProgressFormTotal<bool>( this.Text, true );
					// Ties the progress form's cancel request to m_cancelProgress, which
					// AppendRows checks between source rows.
					this.m_progressForm.CancelBuilding += new EventHandler<CancelEventArgs>( m_formProgressTotal_CancelBuilding );

					bool doResult = this.m_progressForm.DoWork( this.AppendRows );
					if (doResult)
					{
						this.DialogResult = DialogResult.OK;
					}
				}
				catch (System.Exception exp)
				{
					Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
				}
			}
			finally
			{
				// The wait cursor is restored on every path, including when the progress form
				// throws.
				this.Cursor = Cursors.Default;
			}
		}

		private void m_buttonClose_Click( object sender, EventArgs e )
		{
			try
			{
				this.DialogResult = DialogResult.Cancel;
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}
		}
		#endregion

		#region 方法

		/// <summary>
		/// Localizes every caption from resources and puts the toolbar into its empty-list state.
		/// Only Add stays enabled until rows exist or are selected.
		/// </summary>
		private void InitializeResource()
		{
			this.Text = Desktop.Properties.DataEditorResources.String_FormDatasetAppendRow_Title;
			//控件
			this.m_groupBoxDesData.Text = Desktop.Properties.Resources.String_GroupBox_TargetData;
			this.m_groupBoxSourceData.Text = Desktop.Properties.Resources.String_GroupBox_SourceData;
			this.m_labelDesDatasource.Text = Desktop.Properties.Resources.String_Label_Datasource;
			this.m_labelDataset.Text = Desktop.Properties.Resources.String_Label_Dataset;
			this.m_checkBoxSaveNewFields.Text = (string)Desktop.Properties.DataEditorResources.String_CheckBoxSaveNewFields;
			this.m_toolStripButtonAdd.Text = Desktop.Properties.Resources.String_ToolBar_Add;
			this.m_toolStripButtonRemove.Text = Desktop.Properties.Resources.String_ToolBar_Remove;
			this.m_toolStripButtonSelectAll.Text = Desktop.Properties.Resources.String_ToolBar_SelectAll;
			this.m_toolStripButtonSelectReverse.Text = Desktop.Properties.Resources.String_ToolBar_SelectInverse;
			this.m_toolStripButtonMoveUp.Text = Desktop.Properties.Resources.String_ToolBar_MoveUp;
			this.m_toolStripButtonMoveDown.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_MoveDown;
			this.m_toolStripButtonMoveFirst.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_MoveFirst;
			this.m_toolStripButtonMoveLast.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_MoveLast;
			this.m_columnIndex.HeaderText = Desktop.Properties.Resources.String_ColumnHeader_Index;
			this.m_columnDataset.HeaderText = Desktop.Properties.Resources.String_ColumnHeader_Dataset;
			this.m_columnDatasource.HeaderText = Desktop.Properties.Resources.String_ColumnHeader_Datasource;
			this.m_buttonAppend.Text = Desktop.Properties.Resources.String_Button_OK;
			this.m_buttonClose.Text = Desktop.Properties.Resources.String_Button_Cancel;
			this.m_toolStripButtonSelectAll.Enabled = false;
			this.m_toolStripButtonSelectReverse.Enabled = false;
			this.m_toolStripButtonMoveUp.Enabled = false;
			this.m_toolStripButtonMoveDown.Enabled = false;

			this.m_toolStripButtonMoveFirst.Enabled = false;
			this.m_toolStripButtonMoveLast.Enabled = false;

			this.m_toolStripButtonRemove.Enabled = false;
			//图标
			this.m_toolStripButtonAdd.Image = Desktop.Properties.Resources.Image_ToolButton_Add;
			this.m_toolStripButtonRemove.Image = Desktop.Properties.Resources.Image_ToolButton_Delete;
			this.m_toolStripButtonSelectAll.Image = Desktop.Properties.Resources.Image_ToolButton_SelectAll;
			this.m_toolStripButtonSelectReverse.Image = Desktop.Properties.Resources.Image_ToolButton_SelectInverse;
			this.m_toolStripButtonMoveUp.Image = Desktop.Properties.Resources.Image_ToolButton_MoveUp;
			this.m_toolStripButtonMoveDown.Image = Desktop.Properties.Resources.Image_ToolButton_MoveDown;
			this.m_toolStripButtonMoveFirst.Image = Desktop.Properties.Resources.Image_ToolButton_MoveFirst;
			this.m_toolStripButtonMoveLast.Image = Desktop.Properties.Resources.Image_ToolButton_MoveLast;
		}

		/// <summary>
		/// Fills the datasource combo with every datasource in the workspace and selects the one
		/// whose alias matches the first active datasource, falling back to index 0. If datasets
		/// are active it also fills the dataset combo with vector datasets, preferring the first
		/// active vector dataset. Returns true only when that dataset step ran.
		/// </summary>
		private bool FillDatasourceComboBox()
		{
			bool result = false;
			try
			{
				int index = 0;
				Datasource datasource = null;

				this.m_comboBoxDesDatasource.Items.Clear();
				for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
				{
					datasource = Application.ActiveApplication.Workspace.Datasources[i];
					// Aliases are compared rather than object references; when no datasource is
					// active, index stays 0.
					if (Application.ActiveDatasources.Length != 0 && datasource.Alias.Equals( Application.ActiveDatasources[0].Alias ))
					{
						index = i;
					}
					this.m_comboBoxDesDatasource.Add( datasource );
				}
				this.m_comboBoxDesDatasource.SelectedIndex = index;

				datasource = this.m_comboBoxDesDatasource.SelectedDatasource;

				if (datasource != null && Application.ActiveDatasets.Length > 0)
				{
					#region 添加数据集
					foreach (Dataset dataset in datasource.Datasets)
					{
						if (dataset is DatasetVector)
						{
							this.m_comboBoxDesDataset.Add( dataset );
						}
					}

					if (this.m_comboBoxDesDataset.Items.Count > 0)
					{
						Dataset comboBoxSelectDataset = null;

						foreach (Dataset dataset in Application.ActiveDatasets)
						{
							if (dataset is DatasetVector)
							{
								comboBoxSelectDataset = dataset;
								break;
							}
						}

						if (comboBoxSelectDataset != null)
						{
							this.m_comboBoxDesDataset.SelectedDataset = comboBoxSelectDataset;
						}
						else
						{
							this.m_comboBoxDesDataset.SelectedIndex = 0;
						}
					}
					else
					{
						// Disabling the combo when it is empty makes the EnabledChanged handler
						// clear any listed sources.
						this.m_comboBoxDesDataset.Enabled = false;
					}
					#endregion
					result = true;
				}
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}

			return result;
		}

		/// <summary>
		/// Rebuilds the dataset combo from the selected datasource's vector datasets. The combo is
		/// enabled only when it ends up non-empty, and the first entry is selected.
		/// </summary>
		private void FillDatasetComboBox()
		{
			try
			{
				Datasource datasource = this.m_comboBoxDesDatasource.SelectedDatasource;

				this.m_comboBoxDesDataset.Items.Clear();
				if (datasource != null)
				{
					#region 添加数据集
					foreach (Dataset dataset in datasource.Datasets)
					{
						if (dataset is DatasetVector)
						{
							this.m_comboBoxDesDataset.Add( dataset );
						}
					}

					if (this.m_comboBoxDesDataset.Items.Count > 0)
					{
						// Re-enabled before the selection is set, because an earlier empty
						// datasource may have disabled it.
						if (!this.m_comboBoxDesDataset.Enabled)
						{
							this.m_comboBoxDesDataset.Enabled = true;
						}
						this.m_comboBoxDesDataset.SelectedIndex = 0;
					}
					else
					{
						this.m_comboBoxDesDataset.Enabled = false;
					}
					#endregion
				}
				else
				{
					this.m_comboBoxDesDataset.Enabled = false;
				}
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}
		}

		/// <summary>
		/// The browser is limited to the types that GetSupportedDatasetType allows for the current
		/// target. The chosen datasets are then filtered again by UpDateDataGridView.
		/// </summary>
		private void AddDatasetToView()
		{
			try
			{
				FormDatasetBrowse browse = new FormDatasetBrowse();
				browse.DatasetTypes = GetSupportedDatasetType();
				if (browse.ShowDialog() == DialogResult.OK)
				{
					this.UpDateDataGridView( browse.ListDatasets );
				}
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}
		}

		/// <summary>
		/// Appends compatible datasets to the grid in the order given. A dataset is skipped when it
		/// is not a DatasetVector, when no target is known, when its type doesn't suit the target,
		/// when it is the target itself, or when it is already listed.
		/// </summary>
		private void UpDateDataGridView( List<Dataset> datasets )
		{
			foreach (Dataset dataset in datasets)
			{
				if (dataset is DatasetVector && this.m_preSelectedDataset != null)
				{
					#region MyRegion
					// A CAD or Tabular target accepts any vector source; any other target accepts
					// only sources of exactly its own type.
					if (this.m_preSelectedDataset.Type == SuperMap.Data.DatasetType.CAD || this.m_preSelectedDataset.Type == DatasetType.Tabular || dataset.Type == this.m_preSelectedDataset.Type)
					{
						// Appending a dataset to itself is refused with a message naming it, and
						// the loop moves on to the next dataset.
						if (this.m_comboBoxDesDataset.SelectedDataset == dataset)
						{
							string log = string.Format( Desktop.Properties.DataEditorResources.String_AppendRowError, dataset.Name );
							Application.ActiveApplication.Output.Output( log );
							continue;
						}

						//数据集不可以重复添加
						bool alreadyListed = false;
						// Duplicates are found by comparing each row's Tag reference with the
						// candidate dataset.
						for (int i = 0; i < this.m_dataGridViewDataset.Rows.Count; i++)
						{
							Dataset tempDataset = this.m_dataGridViewDataset.Rows[i].Tag as Dataset;
							if (tempDataset == dataset)
							{
								alreadyListed = true;
								break;
							}
						}

						if (!alreadyListed)
						{
							int index = this.m_dataGridViewDataset.Rows.Add();
							// The index cell gets the new row count, which makes it 1-based. For
							// example, the third row added shows 3.
							this.m_dataGridViewDataset[this.m_columnIndexIndex, index].Value = this.m_dataGridViewDataset.Rows.Count;
							DataGridViewImageAndTextCell cellDataset = this.m_dataGridViewDataset[this.m_columnDatasetIndex, index] as DataGridViewImageAndTextCell;
							int imageIndex = UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType( dataset.Type );
							cellDataset.ImageValue = this.m_datasetImageList.Images[imageIndex];
							cellDataset.StringValue = dataset.Name;
							DataGridViewImageAndTextCell cellDatasource = this.m_dataGridViewDataset[this.m_columnDatasourceIndex, index] as DataGridViewImageAndTextCell;
							imageIndex = UI.CommonToolkit.ImageWrap.GetDatasourceImageIndexByType( dataset.Datasource.EngineType );
							cellDatasource.ImageValue = this.m_datasourceImageList.Images[imageIndex];
							cellDatasource.StringValue = dataset.Datasource.Alias;
							// The Tag is the only link from a row back to its dataset; AppendRows
							// reads it from here.
							this.m_dataGridViewDataset.Rows[index].Tag = dataset;
						}
					}
					#endregion
				}
			}
		}


		/// <summary>
		/// 获取可导入的数据集类型
		/// </summary>
		/// <returns></returns>
		private SuperMap.Data.DatasetType[] GetSupportedDatasetType()
		{
			// Maps the target's type to the source types offered in the browser. With no target
			// selected, Point is assumed, so only Point datasets are offered.
			List<DatasetType> result = new List<DatasetType>();

			try
			{
				DatasetType targetDatasetType = DatasetType.Point;
				Dataset targetDataset = this.m_comboBoxDesDataset.SelectedDataset;
				if (targetDataset != null)
				{
					targetDatasetType = targetDataset.Type;
				}

				switch (targetDatasetType)
				{
					case DatasetType.Tabular:
						result.Add( DatasetType.Point );
						result.Add( DatasetType.Line );
						result.Add( DatasetType.Region );
						result.Add( DatasetType.Text );
						result.Add( DatasetType.CAD );
						result.Add( DatasetType.Tabular );
						result.Add( DatasetType.Network );				//支持网络数据集
						result.Add( DatasetType.LineM );
						result.Add( DatasetType.RegionZ );
						result.Add( DatasetType.LineZ );
						result.Add( DatasetType.PointZ );
						break;
					case DatasetType.CAD:
						result.Add( DatasetType.Point );
						result.Add( DatasetType.Line );
						result.Add( DatasetType.Region );
						result.Add( DatasetType.Text );
						result.Add( DatasetType.CAD );
						result.Add( DatasetType.RegionZ );
						result.Add( DatasetType.LineZ );
						result.Add( DatasetType.PointZ );
						break;
					// Every other target type only accepts its own type. This matches the
					// exact-type check in UpDateDataGridView.
					default:
						result.Add( targetDatasetType );
						break;
				}
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}

			return result.ToArray();
		}

		/// <summary>
		/// Removes all selected rows and then renumbers the remaining rows so their indexes stay
		/// consecutive.
		/// </summary>
		private void RemoveDatasetFromView()
		{
			try
			{
				foreach (DataGridViewRow row in this.m_dataGridViewDataset.SelectedRows)
				{
					this.m_dataGridViewDataset.Rows.Remove( row );
				}

				this.UpdateColumnIndex();
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}
		}

		/// <summary>
		/// Rewrites the first cell of each row as 1, 2, 3 and so on in the current display order.
		/// It must run after any move or removal.
		/// </summary>
		private void UpdateColumnIndex()
		{
			try
			{
				int index = 1;
				foreach (DataGridViewRow row in this.m_dataGridViewDataset.Rows)
				{
					row.Cells[0].Value = index;
					index++;
				}
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}
		}

		/// <summary>
		/// Select-all and invert-selection are enabled only when the grid has rows.
		/// </summary>
		private void UpdateToolStripSelectButton()
		{
			try
			{
				int count = this.m_dataGridViewDataset.RowCount;
				this.m_toolStripButtonSelectAll.Enabled = count > 0;
				this.m_toolStripButtonSelectReverse.Enabled = count > 0;
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}
		}

		/// <summary>
		/// Up, Down and Remove need at least one selected row; First and Last need exactly one,
		/// since their handlers move a single row.
		/// </summary>
		private void UpdateToolStripMoveButton()
		{
			try
			{
				int count = this.m_dataGridViewDataset.SelectedRows.Count;
				this.m_toolStripButtonMoveUp.Enabled = count > 0;
				this.m_toolStripButtonMoveDown.Enabled = count > 0;
				this.m_toolStripButtonMoveFirst.Enabled = count == 1;
				this.m_toolStripButtonMoveLast.Enabled = count == 1;

				this.m_toolStripButtonRemove.Enabled = count > 0;
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}
		}

		#region 附加字段
		/// <summary>
		/// Runs as the progress form's work. It appends each grid row's dataset to the target in
		/// display order and returns true only if every append succeeded and nothing was cancelled.
		/// A missing target is reported as a failed function, yet true is still returned.
		/// </summary>
		public bool AppendRows()
		{
			bool result = true;

			try
			{
				Application.ActiveApplication.Output.Output( Desktop.Properties.DataEditorResources.String_Message_AppendBegin );
				
				DatasetVector targetDatasetVector = null;
				targetDatasetVector = this.m_comboBoxDesDataset.SelectedDataset as DatasetVector;

				if (targetDatasetVector != null)
				{					
					// The target's open state is remembered so it can be closed afterwards if
					// appending opened it.
					bool targetDatasetIsOpen = targetDatasetVector.IsOpen;
					this.m_currentRowIndex = 0;
					try
					{
						// Subscribing to the target's Stepped event lets one append report
						// progress and be cancelled mid-way. The finally block unsubscribes even
						// when a row throws.
						targetDatasetVector.Stepped += new SteppedEventHandler( desDataset_Stepped );
						
						foreach (DataGridViewRow row in this.m_dataGridViewDataset.Rows)
						{
							// Cancellation is checked only between sources; cancelling within a
							// source goes through e.Cancel in the Stepped handler.
							if (this.m_cancelProgress)
							{
								result = false;
								break;
							}
							
							Dataset sourceDataset = row.Tag as Dataset;
							try
							{
								bool tmpResult = this.AppendRow( targetDatasetVector, sourceDataset );
								// A failed source makes the overall result false, but the loop
								// continues with the remaining rows.
								result = result && tmpResult;
								if (!tmpResult && this.m_progressForm != null)
								{
									// A failed append may raise no step events of its own, so a
									// synthetic zero-valued step is pushed. That still refreshes
									// the progress form and gives it a chance to register a
									// cancel.
									this.desDataset_Stepped( null, new SteppedEventArgs( 0, 0, this.Text, string.Empty, string.Empty ) );
								}
							}
							catch (System.Exception exp)
							{
								Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
							}
							finally
							{
								// Advanced in finally so the progress arithmetic stays aligned
								// with the row position even when an append throws.
								this.m_currentRowIndex++;
							}
						}
					}
					finally
					{
						targetDatasetVector.Stepped -= new SteppedEventHandler( desDataset_Stepped );
					}
					//关闭数据集
					if (!targetDatasetIsOpen)
					{
						targetDatasetVector.Close();
					}
				}
				else
				{
					Application.ActiveApplication.UserInfoManage.FunctionFailed( FunctionID.DataEditor_AppendRow );
				}
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}
			finally
			{
				// Reset so a later Append click starts from the first row and is not treated as
				// cancelled.
				this.m_currentRowIndex = 0;
				this.m_cancelProgress = false;
			}

			return result;
		}

		/// <summary>
		/// Forwards a step from the target dataset to the progress form. The total percent spreads
		/// the rows evenly: with 4 rows, the second row (index 1) at 50% gives (1*100+50)/4 = 37
		/// after integer division.
		/// </summary>
		private void desDataset_Stepped( object sender, SteppedEventArgs e )
		{
			try
			{
				if (this.m_progressForm != null)
				{
					this.m_progressForm.UpdateProgress(
						this.Text,
						e.Message,
						e.Percent,
						string.Format( Desktop.Properties.DataEditorResources.String_AppendRowCurrentDataset, ( this.m_currentRowIndex + 1 ).ToString() ),
						( this.m_currentRowIndex * 100 + e.Percent ) / this.m_dataGridViewDataset.RowCount,
						e.RemainTime );
				}

				// With no progress form, or one that was cancelled, both the running append
				// (through e.Cancel) and the remaining rows (through the flag) are stopped.
				if (this.m_progressForm == null || this.m_progressForm.IsCancel)
				{
					e.Cancel = true;
					this.m_cancelProgress = true;
				}
			}
			catch (Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}
		}

		/// <summary>
		/// Only raises the flag; the work stops at the next step event or the next row.
		/// </summary>
		void m_formProgressTotal_CancelBuilding( object sender, CancelEventArgs e )
		{
			try
			{
				this.m_cancelProgress = true;
			}
			catch (System.Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}
		}

		/// <summary>
		/// Appends all records of one source to the target and reports start, success or failure to
		/// the function tracker and the output window. Returns the result of DatasetVector.Append,
		/// or false on any exception.
		/// </summary>
		private bool AppendRow( DatasetVector desDataset, Dataset srcDataset )
		{
			Application.ActiveApplication.UserInfoManage.FunctionStart( FunctionID.DataEditor_AppendRow );

			bool result = false;
			Recordset recordset = null;
			try
			{
				if (desDataset != null && srcDataset != null)
				{
					// A static cursor without update access is enough because the source is only
					// read.
					recordset = ( srcDataset as DatasetVector ).GetRecordset( false, SuperMap.Data.CursorType.Static );
					if (recordset != null)
					{
						if (this.m_checkBoxSaveNewFields.Checked)
						{
							// New fields are added before Append so source attributes without a
							// matching target field have a place to go.
							this.AddNewFieldsToDesDataset( desDataset, recordset, SuperMap.Desktop.FunctionID.DataEditor_AppendRow );
						}

						result = desDataset.Append( recordset );
						if (result)
						{
							Application.ActiveApplication.UserInfoManage.FunctionSuccess( FunctionID.DataEditor_AppendRow );
						}
						else
						{
							Application.ActiveApplication.UserInfoManage.FunctionFailed( FunctionID.DataEditor_AppendRow );
						}
					}
					else
					{
						Application.ActiveApplication.UserInfoManage.FunctionFailed( FunctionID.DataEditor_AppendRow );
					}
				}
				else
				{
					Application.ActiveApplication.UserInfoManage.FunctionFailed( FunctionID.DataEditor_AppendRow );
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output( ex, InfoType.Exception, FunctionID.DataEditor_AppendRow );
			}
			finally
			{
				if (!result)
				{
					string strFailedLog = string.Format( Desktop.Properties.DataEditorResources.String_Message_AppendRowFail, srcDataset.Name,desDataset.Name );
					Application.ActiveApplication.Output.Output( strFailedLog );
				}
				else
				{
					string strSuccessLog = string.Format( Desktop.Properties.DataEditorResources.String_Message_AppendRowSuccess, srcDataset.Name, desDataset.Name );
					Application.ActiveApplication.Output.Output( strSuccessLog );
				}
				if (recordset != null)
				{
					// The recordset is disposed on every path, including when Append throws.
					recordset.Dispose();
					recordset = null;
				}
			}

			return result;
		}

		/// <summary>
		/// Copies onto the target each non-system field of the source whose name the target lacks.
		/// Fields whose names already exist are left untouched, even if their types differ.
		/// </summary>
		private void AddNewFieldsToDesDataset( DatasetVector desDataset, Recordset srcRecordset, FunctionID funID )
		{
			try
			{
				if (desDataset != null && srcRecordset != null)
				{
					FieldInfos sourceFieldsInfos = srcRecordset.GetFieldInfos();
					foreach (FieldInfo srcInfo in sourceFieldsInfos)
					{
						if (!srcInfo.IsSystemField && !desDataset.FieldInfos.Contains( srcInfo.Name ))
						{
							FieldInfo desInfo = new FieldInfo( srcInfo );
							desDataset.FieldInfos.Add( desInfo );
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output( ex, InfoType.Exception, funID );
			}
		}

		/// <summary>
		/// Append is enabled only when there is at least one source row and a target dataset is
		/// selected; the source-list handlers call this after each change.
		/// </summary>
		private void SetOKButtonEnableStatus()
		{
			try
			{
				bool enable = false;
				if (this.m_dataGridViewDataset.RowCount > 0 && this.m_comboBoxDesDataset.SelectedDataset != null)
				{
					enable = true;
				}
				this.m_buttonAppend.Enabled = enable;
			}
			catch (System.Exception exp)
			{
				Application.ActiveApplication.Output.Output( exp.StackTrace, InfoType.Exception );
			}
		}
		#endregion

		#endregion
	}
}
