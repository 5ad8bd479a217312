/*
 * Edits turn weights and barrier flags at network nodes in a dialog. It works on the
 * NodeOrEdgeWeights list that the owning NetForm's active net layer shares. A mouse-up on the map
 * (other than right or middle) while the node-weight action is on reads the selected nodes,
 * collects their connected edges and loads each node's turn-table rows into that list; the node
 * then appears in the ID list on the left. The items chosen in that list fill m_currentIDs, which
 * every lookup here uses as a filter, and the grid shows one row per from→to turn of those IDs.
 * Edits go to TempWeight and TempIsBarrier and reach Weight and IsBarrier only through Save.
 * UpdatePreView redraws the selected turns on the map's tracking layer, coloured by weight.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	/// <summary>
	/// update node weight
	/// </summary>
	internal class FormUpdateNodeWeight : UIForm
	{
		/// <summary>
		/// Container for the components created with it, such as both tool strips, so Dispose can
		/// release them together.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on the disposing path, never from the finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUpdateNodeWeight));
			this.m_dataGridViewNodeWeight = new System.Windows.Forms.DataGridView();
			this.m_columnDirection = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnWeight = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
			this.m_columnIsBarrier = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_comboBoxIsBarrier = new SuperMap.Desktop.UI.UIComboBox();
			this.m_toolStripDataSets = new SuperMap.Desktop.UI.UIToolStrip(this.components);
			this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonInverse = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonHide = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonShownAll = new System.Windows.Forms.ToolStripButton();
			this.m_buttonClose = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonSave = new SuperMap.Desktop.UI.UIButton();
			this.uiToolStrip1 = new SuperMap.Desktop.UI.UIToolStrip(this.components);
			this.m_toolStripButtonSelectNodeOrEdge = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.m_panelNodeIDs = new SuperMap.Desktop.IDListControl();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewNodeWeight)).BeginInit();
			this.m_dataGridViewNodeWeight.SuspendLayout();
			this.m_toolStripDataSets.SuspendLayout();
			this.uiToolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_dataGridViewNodeWeight
			// 
			this.m_dataGridViewNodeWeight.AllowUserToAddRows = false;
			this.m_dataGridViewNodeWeight.AllowUserToDeleteRows = false;
			this.m_dataGridViewNodeWeight.AllowUserToResizeRows = false;
			this.m_dataGridViewNodeWeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_dataGridViewNodeWeight.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.m_dataGridViewNodeWeight.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewNodeWeight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.m_dataGridViewNodeWeight.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.m_dataGridViewNodeWeight.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnDirection,
            this.m_columnWeight,
            this.m_columnIsBarrier});
			this.m_dataGridViewNodeWeight.Controls.Add(this.m_comboBoxIsBarrier);
			this.m_dataGridViewNodeWeight.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.m_dataGridViewNodeWeight.Location = new System.Drawing.Point(157, 36);
			this.m_dataGridViewNodeWeight.Name = "m_dataGridViewNodeWeight";
			this.m_dataGridViewNodeWeight.RowHeadersVisible = false;
			this.m_dataGridViewNodeWeight.RowTemplate.Height = 23;
			this.m_dataGridViewNodeWeight.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.m_dataGridViewNodeWeight.Size = new System.Drawing.Size(354, 225);
			this.m_dataGridViewNodeWeight.TabIndex = 3;
			this.m_dataGridViewNodeWeight.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_dataGridViewNodeWeight_CellBeginEdit);
			this.m_dataGridViewNodeWeight.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewNodeWeight_CellEndEdit);
			this.m_dataGridViewNodeWeight.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dataGridViewNodeWeight_CellMouseUp);
			this.m_dataGridViewNodeWeight.Scroll += new System.Windows.Forms.ScrollEventHandler(this.m_dataGridViewNodeWeight_Scroll);
			this.m_dataGridViewNodeWeight.SelectionChanged += new System.EventHandler(this.m_dataGridViewNodeWeight_SelectionChanged);
			// 
			// m_columnDirection
			// 
			this.m_columnDirection.FillWeight = 137.0558F;
			this.m_columnDirection.HeaderText = "startID → endID";
			this.m_columnDirection.Name = "m_columnDirection";
			this.m_columnDirection.ReadOnly = true;
			// 
			// m_columnWeight
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.m_columnWeight.DefaultCellStyle = dataGridViewCellStyle2;
			this.m_columnWeight.FillWeight = 81.47208F;
			this.m_columnWeight.HeaderText = "Weight";
			this.m_columnWeight.Name = "m_columnWeight";
			// 
			// m_columnIsBarrier
			// 
			this.m_columnIsBarrier.FillWeight = 81.47208F;
			this.m_columnIsBarrier.HeaderText = "IsBarrier";
			this.m_columnIsBarrier.Name = "m_columnIsBarrier";
			this.m_columnIsBarrier.ReadOnly = true;
			// 
			// m_comboBoxIsBarrier
			// 
			this.m_comboBoxIsBarrier.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxIsBarrier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxIsBarrier.FormattingEnabled = true;
			this.m_comboBoxIsBarrier.Information = "";
			this.m_comboBoxIsBarrier.Location = new System.Drawing.Point(407, 106);
			this.m_comboBoxIsBarrier.Name = "m_comboBoxIsBarrier";
			this.m_comboBoxIsBarrier.Size = new System.Drawing.Size(73, 20);
			this.m_comboBoxIsBarrier.TabIndex = 6;
			this.m_comboBoxIsBarrier.Visible = false;
			this.m_comboBoxIsBarrier.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxIsBarrier_SelectedIndexChanged);
			// 
			// m_toolStripDataSets
			// 
			this.m_toolStripDataSets.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_toolStripDataSets.AutoSize = false;
			this.m_toolStripDataSets.Dock = System.Windows.Forms.DockStyle.None;
			this.m_toolStripDataSets.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.m_toolStripDataSets.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonInverse,
            this.m_toolStripButtonHide,
            this.m_toolStripButtonShownAll});
			this.m_toolStripDataSets.Location = new System.Drawing.Point(157, 2);
			this.m_toolStripDataSets.Name = "m_toolStripDataSets";
			this.m_toolStripDataSets.Size = new System.Drawing.Size(354, 31);
			this.m_toolStripDataSets.Stretch = true;
			this.m_toolStripDataSets.TabIndex = 2;
			this.m_toolStripDataSets.Text = "toolStrip1";
			// 
			// m_toolStripButtonSelectAll
			// 
			this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
			this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
			this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
			// 
			// m_toolStripButtonInverse
			// 
			this.m_toolStripButtonInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonInverse.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonInverse.Image")));
			this.m_toolStripButtonInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonInverse.Name = "m_toolStripButtonInverse";
			this.m_toolStripButtonInverse.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonInverse.Click += new System.EventHandler(this.m_toolStripButtonInverse_Click);
			// 
			// m_toolStripButtonHide
			// 
			this.m_toolStripButtonHide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonHide.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonHide.Image")));
			this.m_toolStripButtonHide.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonHide.Name = "m_toolStripButtonHide";
			this.m_toolStripButtonHide.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonHide.ToolTipText = "Hide";
			this.m_toolStripButtonHide.Click += new System.EventHandler(this.m_toolStripButtonHide_Click);
			// 
			// m_toolStripButtonShownAll
			// 
			this.m_toolStripButtonShownAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonShownAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonShownAll.Image")));
			this.m_toolStripButtonShownAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonShownAll.Name = "m_toolStripButtonShownAll";
			this.m_toolStripButtonShownAll.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonShownAll.Text = "toolStripButton1";
			this.m_toolStripButtonShownAll.ToolTipText = "ShowAll";
			this.m_toolStripButtonShownAll.Click += new System.EventHandler(this.m_toolStripButtonShownAll_Click);
			// 
			// m_buttonClose
			// 
			this.m_buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonClose.Location = new System.Drawing.Point(436, 271);
			this.m_buttonClose.Name = "m_buttonClose";
			this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
			this.m_buttonClose.TabIndex = 6;
			this.m_buttonClose.Text = "Close";
			this.m_buttonClose.UseVisualStyleBackColor = true;
			this.m_buttonClose.Click += new System.EventHandler(this.m_buttonClose_Click);
			// 
			// m_buttonSave
			// 
			this.m_buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonSave.BackColor = System.Drawing.SystemColors.Control;
			this.m_buttonSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonSave.Enabled = false;
			this.m_buttonSave.Location = new System.Drawing.Point(355, 271);
			this.m_buttonSave.Name = "m_buttonSave";
			this.m_buttonSave.Size = new System.Drawing.Size(75, 23);
			this.m_buttonSave.TabIndex = 5;
			this.m_buttonSave.Text = "Apply";
			this.m_buttonSave.UseVisualStyleBackColor = false;
			this.m_buttonSave.Click += new System.EventHandler(this.m_buttonSave_Click);
			// 
			// uiToolStrip1
			// 
			this.uiToolStrip1.AutoSize = false;
			this.uiToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.uiToolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.uiToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonSelectNodeOrEdge,
            this.toolStripSeparator1,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3});
			this.uiToolStrip1.Location = new System.Drawing.Point(6, 2);
			this.uiToolStrip1.Name = "uiToolStrip1";
			this.uiToolStrip1.Size = new System.Drawing.Size(145, 31);
			this.uiToolStrip1.Stretch = true;
			this.uiToolStrip1.TabIndex = 0;
			this.uiToolStrip1.Text = "toolStrip1";
			// 
			// m_toolStripButtonSelectNodeOrEdge
			// 
			this.m_toolStripButtonSelectNodeOrEdge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSelectNodeOrEdge.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectNodeOrEdge.Image")));
			this.m_toolStripButtonSelectNodeOrEdge.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonSelectNodeOrEdge.Name = "m_toolStripButtonSelectNodeOrEdge";
			this.m_toolStripButtonSelectNodeOrEdge.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonSelectNodeOrEdge.Click += new System.EventHandler(this.m_toolStripButtonSelectNodeOrEdge_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(28, 28);
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
			this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new System.Drawing.Size(28, 28);
			this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
			this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Size = new System.Drawing.Size(28, 28);
			this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
			// 
			// m_panelNodeIDs
			// 
			this.m_panelNodeIDs.BackColor = System.Drawing.SystemColors.Window;
			this.m_panelNodeIDs.Location = new System.Drawing.Point(6, 36);
			this.m_panelNodeIDs.Name = "m_panelNodeIDs";
			this.m_panelNodeIDs.SelectItemColor = System.Drawing.Color.DodgerBlue;
			this.m_panelNodeIDs.Size = new System.Drawing.Size(145, 225);
			this.m_panelNodeIDs.TabIndex = 1;
			// 
			// FormUpdateNodeWeight
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonClose;
			this.ClientSize = new System.Drawing.Size(520, 306);
			this.Controls.Add(this.m_panelNodeIDs);
			this.Controls.Add(this.m_buttonSave);
			this.Controls.Add(this.m_buttonClose);
			this.Controls.Add(this.uiToolStrip1);
			this.Controls.Add(this.m_toolStripDataSets);
			this.Controls.Add(this.m_dataGridViewNodeWeight);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormUpdateNodeWeight";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FormUpdateNodeWeight";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormUpdateNodeWeight_FormClosing);
			this.Load += new System.EventHandler(this.FormUpdateNodeWeight_Load);
			this.MouseEnter += new System.EventHandler(this.FormUpdateNodeWeight_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.FormUpdateNodeWeight_MouseLeave);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormUpdateNodeWeight_MouseMove);
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewNodeWeight)).EndInit();
			this.m_dataGridViewNodeWeight.ResumeLayout(false);
			this.m_toolStripDataSets.ResumeLayout(false);
			this.m_toolStripDataSets.PerformLayout();
			this.uiToolStrip1.ResumeLayout(false);
			this.uiToolStrip1.PerformLayout();
			this.ResumeLayout(false);
		}

		protected System.Windows.Forms.DataGridView m_dataGridViewNodeWeight;
		protected SuperMap.Desktop.UI.UIToolStrip m_toolStripDataSets;
		protected System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
		protected System.Windows.Forms.ToolStripButton m_toolStripButtonInverse;
		protected System.Windows.Forms.ToolStripButton m_toolStripButtonHide;
		protected SuperMap.Desktop.UI.UIButton m_buttonClose;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxIsBarrier;
		protected SuperMap.Desktop.UI.UIButton m_buttonSave;
		protected IDListControl m_panelNodeIDs;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonShownAll;
		protected System.Windows.Forms.ToolStripButton toolStripButton1;
		protected System.Windows.Forms.ToolStripButton toolStripButton2;
		protected System.Windows.Forms.ToolStripButton toolStripButton3;
		protected SuperMap.Desktop.UI.UIToolStrip uiToolStrip1;
		protected System.Windows.Forms.ToolStripButton m_toolStripButtonSelectNodeOrEdge;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDirection;
		private SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn m_columnWeight;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_columnIsBarrier;

		#endregion

		#region 变量

		/// <summary>
		/// 连接弹出本窗口的窗体
		/// </summary>
		protected NetForm m_netForm;

		/// <summary>
		/// 转向表
		/// </summary>
		private DatasetVector m_turnTable;

		/// <summary>
		/// 更新当前是edge，还是node的NodeWeight
		/// </summary>
		protected bool m_isEdge;

		/// <summary>
		/// 父窗体
		/// </summary>
		private Form m_parentForm;

		#endregion

		#region 属性

		/// <summary>
		/// 判断当前修改权重的对象是否有修改
		/// </summary>
		public bool NeedSave
		{
			get
			{
				// True as soon as any weight whose ID is in m_currentIDs has a pending weight,
				// barrier or visibility change. Weights of other IDs are ignored, and with
				// m_currentIDs empty the result is false.
				bool needSave = false;
				foreach (NodeOrEdgeWeight nodeOrEdgeWeight in m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights)
				{
					if (m_currentIDs.Contains(nodeOrEdgeWeight.ID))
					{
						if (nodeOrEdgeWeight.NeedSaveIsBarrier || nodeOrEdgeWeight.NeedSaveVisible || nodeOrEdgeWeight.NeedSaveWeight)
						{
							needSave = true;
							break;
						}
					}
				}

				return needSave;
			}
		}

		#endregion

		#region 方法

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="netForm">所属 NetForm 窗口</param>
		public FormUpdateNodeWeight(NetForm netForm)
		{
			InitializeComponent();
			this.m_netForm = netForm;
			// The turn dataset may be null here; m_netForm_MouseUp keeps asking for one before it
			// reads any turn rows.
			this.m_turnTable = this.m_netForm.ActiveNetLayer.NetEnvironment.TurnDataset;
			// The form always starts in node mode. Since m_isEdge is protected, only a derived
			// class can switch the captions, list items and edit action to edges, and it must do
			// so before Load runs.
			this.m_isEdge = false;
			// All three lists exist from construction on, so the handlers never see them as null.
			this.m_currentIDs = new List<int>();
			this.m_nodeIDs = new List<int>();
			this.allEdgesOfCurrentNode = new List<int>();
		}

		/// <summary>
		/// 设置父窗体
		/// </summary>
		/// <param name="parentForm"></param>
		public void SetParentForm(Form parentForm)
		{
			this.m_parentForm = parentForm;
			// The dialog is shown again whenever the parent form is activated.
			this.m_parentForm.Activated += new EventHandler(m_parentForm_Activated);
		}

		/// <summary>
		/// 父窗体
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_parentForm_Activated(object sender, EventArgs e)
		{
			// Activation can arrive after this dialog was closed and disposed, and making a
			// disposed form visible throws, so that case is skipped.
			if (!this.IsDisposed)
			{
				this.Visible = true;
			}
		}

		/// <summary>
		/// 窗体显示时
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormUpdateNodeWeight_Load(object sender, EventArgs e)
		{
			try
			{
				// Replaces the designer images and tooltips with those from the application
				// resources.
				this.m_toolStripButtonHide.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete;
				this.toolStripButton1.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectAll;
				this.toolStripButton2.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectInverse;
				this.toolStripButton3.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete;
				this.m_toolStripButtonSelectNodeOrEdge.Image = SuperMap.Desktop.Properties.NetworkAnalystResources.Image_AddNodeOrEdgeWeight;
				this.m_toolStripButtonSelectAll.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectAll;
				this.m_toolStripButtonInverse.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectInverse;
				this.m_toolStripButtonHide.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete;
				this.m_toolStripButtonShownAll.Image = SuperMap.Desktop.Properties.NetworkAnalystResources.Image_ShowAll;

				this.toolStripButton1.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
				this.toolStripButton2.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;
				this.toolStripButton3.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
				this.m_toolStripButtonSelectAll.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
				this.m_toolStripButtonInverse.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;
				this.m_toolStripButtonHide.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
				this.m_toolStripButtonShownAll.ToolTipText = SuperMap.Desktop.Properties.NetworkAnalystResources.String_ShowAllItem;
				this.m_buttonSave.Text = SuperMap.Desktop.Properties.Resources.String_Button_Apply;

				// Items are cleared first so the two entries are never added twice. ForbidPass is
				// added first and AllowPass second, and m_comboBoxIsBarrier_SelectedIndexChanged
				// tells them apart by comparing the combo's text with ForbidPass.
				this.m_comboBoxIsBarrier.Items.Clear();
				// The captions, column header and tool tip depend on m_isEdge, so it must be set
				// before Load.
				if (!this.m_isEdge)
				{
					this.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_NodeWeightUpdate;
					this.m_columnDirection.HeaderText = SuperMap.Desktop.Properties.NetworkAnalystResources.String_StartEdgeIDToEndEdgeID;
					this.m_toolStripButtonSelectNodeOrEdge.ToolTipText = SuperMap.Desktop.Properties.NetworkAnalystResources.String_SelectNodes;
				}
				else
				{
					this.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_UpdateEdgeWeight;
					this.m_columnDirection.HeaderText = SuperMap.Desktop.Properties.NetworkAnalystResources.String_StartIDToEndID;
					this.m_toolStripButtonSelectNodeOrEdge.ToolTipText = SuperMap.Desktop.Properties.NetworkAnalystResources.String_SelectEdges;
				}
				this.m_columnIsBarrier.HeaderText = SuperMap.Desktop.Properties.NetworkAnalystResources.String_IsBarrierNode;
				this.m_comboBoxIsBarrier.Items.Add(SuperMap.Desktop.Properties.NetworkAnalystResources.String_ForbidPass);
				this.m_comboBoxIsBarrier.Items.Add(SuperMap.Desktop.Properties.NetworkAnalystResources.String_AllowPass);

				this.m_columnWeight.HeaderText = SuperMap.Desktop.Properties.NetworkAnalystResources.String_Weight;
				this.m_buttonClose.Text = SuperMap.Desktop.Properties.Resources.String_Button_Close;

				//响应地图中的点击事件
				this.m_netForm.MouseDown += new MouseEventHandler(this.m_netForm_MouseDown);
				this.m_netForm.MouseUp += new MouseEventHandler(this.m_netForm_MouseUp);
				// These two NetForm events keep the select button's checked state and the
				// tracking-layer preview in step with the map.
				this.m_netForm.EditActionChanged += new NetForm.EditActionChangedHander(m_netForm_EditActionChanged);
				this.m_netForm.SelectedElementsCleared += new EventHandler(m_netForm_SelectedElementsCleared);

				// The grid-row tools start disabled; InitializeDatagridView enables them once it
				// has rows.
				this.m_toolStripButtonSelectAll.Enabled = false;
				this.m_toolStripButtonInverse.Enabled = false;
				this.m_toolStripButtonHide.Enabled = false;

				// The ID list drives the grid. Changing its current items rebuilds m_currentIDs
				// and the rows, and removing items deletes their weights.
				this.m_panelNodeIDs.CurrentItemChanged += new EventHandler(m_panelNodeIDs_CurrentItemChanged);
				this.m_panelNodeIDs.Removed += new IDListControl.RemovedHandler(m_panelNodeIDs_Removed);

				// Order matters here. InitializeIDList ends by deriving m_currentIDs, which the
				// grid filters on, and IDControlEnable then reads the filled list.
				this.InitializeIDList();
				this.InitializeDatagridView();
				this.IDControlEnable();

				// Map picking is turned on at once, so the first map click already reaches
				// m_netForm_MouseUp; the select button shows this as checked.
				if (m_isEdge)
				{
					this.m_netForm.EditAction = NetworkEditAction.UpdateEdgeWeight;
				}
				else
				{
					this.m_netForm.EditAction = NetworkEditAction.UpdateNodeWeight;
				}
				this.m_toolStripButtonSelectNodeOrEdge.Checked = true;

				// Use of the function is reported under the UpdateEdgeWeight ID in either mode.
				Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)(FunctionID.UpdateEdgeWeight));
			}
			catch (Exception ex)
			{
				// Any failure during setup is written to the output window as a stack trace, and
				// the form stays open.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_netForm_SelectedElementsCleared(object sender, EventArgs e)
		{
			// After the map's selection is cleared, the selected grid rows are drawn again onto
			// the tracking layer. The layer is not cleared first, so this adds to what it already
			// holds.
			TrackingLayer objTrackLayer = (m_netForm.Form as IFormMap).MapControl.Map.TrackingLayer;
			this.AddGeometryToTrackingLayer(objTrackLayer);
		}

		private void m_netForm_EditActionChanged(object sender, NetForm.EditActionChangedEventArgs e)
		{
			SuperMap.UI.Action action = (m_netForm.Form as IFormMap).MapControl.Action;
			// The select button is unchecked only when the new edit action is neither
			// weight-update action and the map tool is not one of the two select actions.
			if (e.EditAction != NetworkEditAction.UpdateEdgeWeight && e.EditAction != NetworkEditAction.UpdateNodeWeight
				&& action != SuperMap.UI.Action.Select && action != SuperMap.UI.Action.Select2)
			{
				this.m_toolStripButtonSelectNodeOrEdge.Checked = false;
			}
		}

		/// <summary>
		/// IDList 中有 ID 移除时，从 weights 中也删除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_panelNodeIDs_Removed(object sender, IDListControl.RemovedEventArgs e)
		{
			// Each removed item's text is parsed the same way as in
			// m_panelNodeIDs_CurrentItemChanged. Every weight with that ID is then dropped from
			// the shared list; there is one such weight per turn at the node.
			foreach (object item in e.RemovedItems)
			{
				string displayText = item.ToString();
				// The ID is the text after the first space, so an item "N 12" gives 12. With no
				// space, IndexOf returns -1 and the whole text is parsed.
				int removecount = System.Convert.ToInt32(displayText.Substring(displayText.IndexOf(" ") + 1, displayText.Length - displayText.IndexOf(" ") - 1));
				bool isRemoved = false;
				for (int i = 0; i < this.m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights.Count; i++)
				{
					NodeOrEdgeWeight weight = this.m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights[i];
					if (weight.ID == removecount)
					{
						this.m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights.Remove(weight);
						isRemoved = true;
						// Removing an item shifts the later items down by one, so i steps back to
						// test the item that moved into slot i. Without this, two adjacent weights
						// of the same node would leave one behind.
						i--;
					}
				}

				if (isRemoved)
				{
					// IsChanged is set only when at least one weight with that ID was found.
					this.m_netForm.ActiveNetLayer.NetEnvironment.IsChanged = true;
				}
			}

			// Called with null EventArgs to recompute m_currentIDs from the remaining current
			// items and rebuild the grid. It may first ask whether to save pending edits.
			this.m_panelNodeIDs_CurrentItemChanged(sender, null);

			this.IDControlEnable();
		}

		/// <summary>
		/// 如果 CurrentItem 改变，那么查找该 ID 对应的 Weight，更新 单节点权重 信息到 DataGridView
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_panelNodeIDs_CurrentItemChanged(object sender, EventArgs e)
		{
			// 点击当前 ID 列表中的对象时，先提示保存当前的修改
			if (m_buttonSave.Enabled)
			{
				// Save and the discard branch both filter by m_currentIDs, so they must run while
				// it still holds the previous selection, before it is cleared below.
				string warningInfo = SuperMap.Desktop.Properties.NetworkAnalystResources.String_warning_NeedSaveWeight;
				string title = SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle();
				if (MessageBox.Show(warningInfo, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
				{
					this.Save();
				}
				else
				{
					// Declining drops the pending flags of the previous IDs, so their Temp values
					// are no longer shown or saved; Weight and IsBarrier keep their values.
					foreach (var nodeOrEdgeWeight in m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights)
					{
						if (this.m_currentIDs.Contains(nodeOrEdgeWeight.ID))
						{
							nodeOrEdgeWeight.NeedSaveIsBarrier = false;
							nodeOrEdgeWeight.NeedSaveVisible = false;
							nodeOrEdgeWeight.NeedSaveWeight = false;
						}
					}
				}
				this.m_buttonSave.Enabled = false;
			}

			// m_currentIDs is rebuilt from every current item in the ID list, so the grid can show
			// several nodes at once.
			this.m_currentIDs.Clear();
			foreach (object item in this.m_panelNodeIDs.CurrentItems)
			{
				string displayText = item.ToString();

				int ID = System.Convert.ToInt32(displayText.Substring(displayText.IndexOf(" ") + 1, displayText.Length - displayText.IndexOf(" ") - 1));
				this.m_currentIDs.Add(ID);
			}
			this.InitializeDatagridView();
		}

		/// <summary>
		/// 点击后记录点位置
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_netForm_MouseDown(object sender, MouseEventArgs e)
		{
			this.m_location = e.Location;
		}

		/// <summary>
		/// 当 idcontrol 没有 元素的时候，设置 toolStr 中的 按钮为不可用
		/// </summary>
		protected void IDControlEnable()
		{
			// Select-all and invert on the ID list need at least one item, and delete needs at
			// least one current item. Example: three items with none current turns buttons 1 and 2
			// on and button 3 off.
			if (this.m_panelNodeIDs.Count > 0)
			{
				this.toolStripButton1.Enabled = true;
				this.toolStripButton2.Enabled = true;
			}
			else
			{
				this.toolStripButton1.Enabled = false;
				this.toolStripButton2.Enabled = false;
			}

			if (this.m_panelNodeIDs.CurrentItems.Count > 0)
			{
				this.toolStripButton3.Enabled = true;
			}
			else
			{
				this.toolStripButton3.Enabled = false;
			}
		}

		/// <summary>
		/// 按下鼠标，选定对象时，将对象属性列表编辑框动态加入到网络图中
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void m_netForm_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				// Right and middle releases, and any release while the action is not node-weight
				// update, do nothing; a right release also unchecks the select button. Because the
				// method is virtual, a derived form can replace this whole handler.
				if (e.Button == MouseButtons.Right || e.Button == MouseButtons.Middle || this.m_netForm.EditAction != NetworkEditAction.UpdateNodeWeight)
				{
					if (e.Button == MouseButtons.Right)
					{
						this.m_toolStripButtonSelectNodeOrEdge.Checked = false;
					}
					return;
				}

				// 提示空间网络设置转向表
				while (this.m_turnTable == null)
				{
					// The loop repeats until a turn dataset is set. Each pass asks whether to set
					// one and opens FormSetTurnTable; answering No, or leaving that dialog without
					// OK, closes this form instead.
					string warningInfo = SuperMap.Desktop.Properties.NetworkAnalystResources.String_UpdateNodeWeightWarning;
					if (MessageBox.Show(warningInfo, SuperMap.Desktop.Properties.NetworkAnalystResources.String_NodeWeightUpdate, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
					{
						this.Close();
						return;
					}

					FormSetTurnTable form = new FormSetTurnTable(this.m_netForm);
					form.Owner = this;
					form.StartPosition = FormStartPosition.CenterParent;
					if (form.ShowDialog() != DialogResult.OK)
					{
						this.Close();
						return;
					}

					// The dataset is read again from the environment; if it still has none, the
					// loop asks again.
					this.m_turnTable = this.m_netForm.ActiveNetLayer.NetEnvironment.TurnDataset;
				}

				int fromID = 0, toID = 0;
				this.allEdgesOfCurrentNode.Clear();
				// Nodes come from the node layer's selection. The line layer's selection is only
				// cleared at the end, so the next click starts with nothing selected there.
				Selection selection = this.m_netForm.GetNodeLayer<SuperMap.Mapping.Layer>().Selection;
				Selection selectionLine = this.m_netForm.ActiveNetLayer.Layer.Selection;
				if (selection == null)
				{
					return;
				}

				Recordset recordset = selection.ToRecordset();
				recordset.MoveFirst();
				// A progress window is shown only when more than one node is selected.
				if (recordset.RecordCount > 1)
				{
					this.ProgressForm();
				}
				int index = 0;
				while (!recordset.IsEOF)
				{
					index++;
					// m_currentIDs is cleared for each record, so after the loop only the last
					// node handled is current.
					this.m_currentIDs.Clear();
					// The list item text is built from SMNODEID with the node item format, the
					// same format InitializeIDList uses, so IsExist can match it.
					fromID = recordset.GetInt32("SMNODEID");
					string item = string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_NodeListItem, fromID);
					// A node not yet in the list gets its geometry and connected edges collected
					// and its turn rows loaded. A node already in the list is only made the single
					// current item.
					if (!this.m_panelNodeIDs.IsExist(item))
					{
						Dictionary<string, Geometry> listGeometry = new Dictionary<string, Geometry>();
						this.m_panelNodeIDs.AddItem(item);
						Geometry geometry = recordset.GetGeometry();
						// The node marker is drawn red at size 3×3 and stored under the key
						// "<id>_node". AddGeometryToTrackingLayer labels "_node" keys with the
						// weight.
						GeoStyle style = new GeoStyle();
						style.MarkerSize = new Size2D(3, 3);
						style.LineColor = Color.Red;
						geometry.Style = style;
						listGeometry.Add(fromID.ToString() + "_node", geometry);

						//找nodeid对应的所有的connected弧段
						Recordset lineRecordset = (this.m_netForm.ActiveNetLayer.Layer.Dataset as DatasetVector).GetRecordset(false, CursorType.Static);
						this.allEdgesOfCurrentNode.Clear();
						if (lineRecordset != null)
						{
							lineRecordset.MoveFirst();
							while (!lineRecordset.IsEOF)
							{
								toID = lineRecordset.GetInt32("SMEDGEID");

								int startNode = lineRecordset.GetInt32("SMFNODE");
								int endNode = lineRecordset.GetInt32("SMTNODE");

								if (startNode == fromID || endNode == fromID)
								{
									this.allEdgesOfCurrentNode.Add(toID);

									Geometry tempGeo = lineRecordset.GetGeometry();
									// Connected edges are stored as "<edgeID>_edge", with a blue
									// edge-ID label at the edge's midpoint stored as
									// "<edgeID>_text". AddGeometryToTrackingLayer draws the
									// "_text" keys, but none of its branches matches "_edge".
									listGeometry.Add(toID.ToString() + "_edge", tempGeo);

									GeoText gt = new GeoText(new TextPart(toID.ToString(), GetCenterPoint(tempGeo)));
									TextStyle ts = new TextStyle();
									ts.ForeColor = Color.Blue;
									ts.FontHeight = 4;
									gt.TextStyle = ts;
									listGeometry.Add(toID.ToString() + "_text", gt);
								}
								lineRecordset.MoveNext();
							}

							// All turns loaded for this node share this one dictionary. A false
							// result, which comes only from a missing turn dataset or an
							// exception, stops the whole pass after the edge records are released
							// and both selections cleared.
							if (!this.InitializeNodeWeights(fromID, listGeometry))
							{
								CommonToolkit.ReleaseRecordset(ref lineRecordset);
								selection.Clear();
								if (selectionLine != null)
								{
									selectionLine.Clear();
								}
								return;
							}
						}

						this.m_currentIDs.Clear();
						this.m_currentIDs.Add(fromID);
						CommonToolkit.ReleaseRecordset(ref lineRecordset);
					}
					else
					{
						// For a node already in the list, its item becomes the only current item
						// and the list is repainted; no turn rows are read again.
						this.m_panelNodeIDs.CurrentItems.Clear();
						this.m_panelNodeIDs.CurrentItems.Add(item);
						this.m_currentIDs.Clear();
						this.m_currentIDs.Add(fromID);
						this.m_panelNodeIDs.Invalidate();
					}
					if (m_progressForm != null)
					{
						// Cancel in the progress window stops at the current node and keeps the
						// nodes already added. The grid is then rebuilt from what m_currentIDs
						// holds.
						if (m_progressForm.ProgressFormAction == UI.ProgressFormAction.Cancel)
						{
							m_progressForm.Close();
							m_progressForm = null;
							CommonToolkit.ReleaseRecordset(ref recordset);
							selection.Clear();
							if (selectionLine != null)
							{
								selectionLine.Clear();
							}

							this.InitializeDatagridView();
							return;
						}
						else
						{
							// The percentage uses integer division: the 3rd of 8 records gives 300
							// / 8 = 37, and the title reads "3/8".
							m_progressForm.Value = (index * 100) / recordset.RecordCount;
							m_progressForm.ProgressTitle = index + "/" + recordset.RecordCount;
						}
					}
					recordset.MoveNext();
				}
				if (m_progressForm != null)
				{
					m_progressForm.Close();
					m_progressForm = null;
				}

				// Both selections are cleared after the pass, so the next click reports only newly
				// selected nodes.
				CommonToolkit.ReleaseRecordset(ref recordset);
				selection.Clear();
				if (selectionLine != null)
				{
					selectionLine.Clear();
				}

				// The grid is rebuilt once at the end, for the IDs left in m_currentIDs.
				this.InitializeDatagridView();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 初始化IDListControl
		/// </summary>
		private void InitializeIDList()
		{
			// The list is rebuilt from the shared weights, so it also shows weights loaded before
			// this form opened.
			this.m_panelNodeIDs.Clear();

			foreach (NodeOrEdgeWeight weight in this.m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights)
			{
				string itemText = "";
				if (this.m_isEdge)
				{
					itemText = string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_EdgeListItem, weight.ID);
				}
				else
				{
					itemText = string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_NodeListItem, weight.ID);
				}

				// Each ID is listed once, even though it has one weight per turn. Only weights of
				// the current kind, node or edge, are listed.
				if (!this.m_panelNodeIDs.IsExist(itemText) && this.m_isEdge == weight.IsEdge)
				{
					this.m_panelNodeIDs.AddItem(itemText);
				}

			}

			// Recomputes m_currentIDs from the items the list marks as current and rebuilds the
			// grid; sender and args are null here.
			this.m_panelNodeIDs_CurrentItemChanged(null, null);
		}

		/// <summary>
		/// 值改变触发事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_comboBoxIsBarrier_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Acts only when exactly one row is selected, which is the row under the overlaid
				// combo box.
				if (this.m_dataGridViewNodeWeight.SelectedRows.Count == 1)
				{
					DataGridViewRow dgvRow = this.m_dataGridViewNodeWeight.SelectedRows[0];
					string weightValue = dgvRow.Cells["m_columnWeight"].Value.ToString();
					dgvRow.Cells["m_columnIsBarrier"].Value = this.m_comboBoxIsBarrier.Text;
					// ForbidPass writes -1 to the weight cell, which UpdateWeight then reads as a
					// barrier. AllowPass restores the saved Weight from GetWeight, not any pending
					// TempWeight. Example: with 5 saved and -1 pending, choosing AllowPass puts 5
					// back in the cell.
					if (this.m_comboBoxIsBarrier.Text.Equals(SuperMap.Desktop.Properties.NetworkAnalystResources.String_ForbidPass))
					{
						dgvRow.Cells["m_columnWeight"].Value = -1;
					}
					else
					{
						int fromID = this.GetFromID(dgvRow);
						int toID = this.GetToID(dgvRow);
						var weightFromReg = this.GetWeight(fromID, toID);
						dgvRow.Cells["m_columnWeight"].Value = weightFromReg;
					}
					// UpdateWeight turns the cell value into a pending TempWeight or TempIsBarrier
					// and may enable Apply; the preview is then redrawn.
					this.UpdateWeight(dgvRow);
					this.UpdatePreView();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// gridview 中 选择行时 更新信息到父窗体中
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_dataGridViewNodeWeight_SelectionChanged(object sender, EventArgs e)
		{
			// Reacts only when the grid has focus, so rows selected by code while focus is
			// elsewhere do not push values into the weights.
			if (this.m_dataGridViewNodeWeight.Focused && this.m_dataGridViewNodeWeight.SelectedRows.Count > 0)
			{
				// 增加保护，界面中修改数据时，保存不成功，但没有提示
				this.UpdateWeight(this.m_dataGridViewNodeWeight.SelectedRows[0]);
				// UpdateWeight above pushes only SelectedRows[0], while the preview draws every
				// selected row.
				this.UpdatePreView();
				this.m_toolStripButtonSelectAll.Enabled = true;
				this.m_toolStripButtonInverse.Enabled = true;
				this.m_toolStripButtonHide.Enabled = true;
			}
		}

		/// <summary>
		/// 点击关闭按键
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_buttonClose_Click(object sender, EventArgs e)
		{
			// 当用户修改了 weight、IsBarrier 的值，但没有保存
			if (this.m_buttonSave.Enabled)
			{
				// Answering Yes saves the pending edits of the current IDs; either answer disables
				// Apply.
				string warningInfo = SuperMap.Desktop.Properties.NetworkAnalystResources.String_warning_NeedSaveWeight;
				string title = SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle();
				if (MessageBox.Show(warningInfo, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
				{
					this.Save();
				}
				this.m_buttonSave.Enabled = false;
			}

			// The pending flags are then cleared on every weight in the shared list, not only the
			// current ones. Any later grid build therefore shows Weight and IsBarrier instead of
			// the Temp values.
			foreach (var nodeOrEdgeWeight in m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights)
			{
				nodeOrEdgeWeight.NeedSaveIsBarrier = false;
				nodeOrEdgeWeight.NeedSaveVisible = false;
				nodeOrEdgeWeight.NeedSaveWeight = false;
			}

			this.Close();
		}

		/// <summary>
		/// 用户在点击关闭按钮前，点击鼠标左键或者右键退出
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormUpdateNodeWeight_FormClosing(object sender, FormClosingEventArgs e)
		{
			// MouseUp, EditActionChanged and SelectedElementsCleared are detached, so the NetForm
			// no longer calls those handlers of this closed form.
			this.m_netForm.MouseUp -= new MouseEventHandler(m_netForm_MouseUp);
			this.m_netForm.EditActionChanged -= new NetForm.EditActionChangedHander(m_netForm_EditActionChanged);
			this.m_netForm.SelectedElementsCleared -= new EventHandler(m_netForm_SelectedElementsCleared);

			if (m_netForm.Form is IFormMap)
			{
				// The preview is cleared, and NetForm draws its own stored weight geometry in its
				// place.
				TrackingLayer objTrackLayer = (m_netForm.Form as IFormMap).MapControl.Map.TrackingLayer;
				objTrackLayer.Clear();
				m_netForm.ShowUpdateWeightGeo();
			}
			// Setting the map edit action to None ends weight picking. The Runing flag that
			// matches m_isEdge is then reset on the NetForm.
			this.m_netForm.EditAction = NetworkEditAction.None;

			if (this.m_isEdge)
			{
				this.m_netForm.UpdateEdgeWeightRuning = false;
			}
			else
			{
				this.m_netForm.UpdateNodeWeightRuning = false;
			}
		}

		/// <summary>
		/// 点击对象列表中的全部选择按键
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
		{
			// This selection is grid-only: the weights and m_currentIDs are untouched, and the
			// preview then draws every row.
			foreach (DataGridViewRow dgvRow in this.m_dataGridViewNodeWeight.Rows)
			{
				dgvRow.Selected = true;
			}
			this.m_toolStripButtonSelectAll.Enabled = true;
			this.m_toolStripButtonInverse.Enabled = true;
			this.m_toolStripButtonHide.Enabled = true;
			this.UpdatePreView();
		}

		/// <summary>
		/// 点击对象列表中的反选按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_toolStripButtonInverse_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow dgvRow in this.m_dataGridViewNodeWeight.Rows)
			{
				// Flips the selection of each row. If nothing ends up selected, invert and hide
				// are disabled while select-all stays on.
				dgvRow.Selected = !dgvRow.Selected;
			}
			if (this.m_dataGridViewNodeWeight.SelectedRows.Count <= 0)
			{
				this.m_toolStripButtonInverse.Enabled = false;
				this.m_toolStripButtonHide.Enabled = false;
			}
			this.UpdatePreView();
		}

		/// <summary>
		/// 组合IDControl 和 DataGridView时，设置IDControl记录的dataGridView中的行号
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_dataGridViewNodeWeight_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			try
			{
				// Header clicks (row -1) are ignored.
				if (e.RowIndex >= 0)
				{
					// The clicked row is remembered in the ID list, so InitializeDatagridView can
					// select the same row after a rebuild.
					this.m_panelNodeIDs.DataGridIndex = e.RowIndex;
					// 判断是否 weight 修改
					if (e.ColumnIndex == 1)
					{
						DataGridViewCell cell = this.m_dataGridViewNodeWeight.Rows[e.RowIndex].Cells[e.ColumnIndex];
						Rectangle rectangle = this.m_dataGridViewNodeWeight.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

						// Column 1 is the weight column and is edited in place, so the barrier
						// combo is hidden.
						this.m_comboBoxIsBarrier.Visible = false;

					}
					// 判断是否barrier修改
					else if (e.ColumnIndex == 2)
					{
						// Column 2 is read-only. The hidden combo box, a child of the grid, is
						// laid over the cell's display rectangle and preset to the item whose text
						// equals the cell text.
						DataGridViewCell cell = this.m_dataGridViewNodeWeight.Rows[e.RowIndex].Cells[e.ColumnIndex];
						Rectangle rectangle = this.m_dataGridViewNodeWeight.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

						this.m_comboBoxIsBarrier.Size = rectangle.Size;
						this.m_comboBoxIsBarrier.Location = rectangle.Location;
						foreach (object item in this.m_comboBoxIsBarrier.Items)
						{
							if (item.ToString().Equals(cell.Value.ToString()))
							{
								this.m_comboBoxIsBarrier.SelectedItem = item;
								break;
							}
						}

						this.m_comboBoxIsBarrier.Visible = true;

					}
					else
					{
						this.m_comboBoxIsBarrier.Visible = false;
					}
					// The preview is redrawn here only when the tracking layer is empty, for
					// instance after something else cleared it.
					if (m_netForm.Form is IFormMap)
					{
						var objForm = m_netForm.Form as IFormMap;
						if (objForm.MapControl.Map.TrackingLayer.Count == 0)
							this.UpdatePreView();
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 在窗体内移动，下拉框消失掉
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormUpdateNodeWeight_MouseMove(object sender, MouseEventArgs e)
		{
			// The combo is placed at fixed cell coordinates, so any mouse movement over the form
			// itself hides it.
			if (this.m_comboBoxIsBarrier.Visible)
			{
				this.m_comboBoxIsBarrier.Visible = false;
			}
		}

		/// <summary>
		/// 鼠标移到form窗体内，form聚焦
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormUpdateNodeWeight_MouseEnter(object sender, EventArgs e)
		{
			// Focus moves to the form when the pointer enters, without a click.
			if (!this.Focused)
			{
				this.Focus();
			}
		}

		/// <summary>
		/// 获取barrier的内容
		/// </summary>
		/// <param name="isBarrier"></param>
		/// <returns></returns>
		private string GetIsBarrier(bool isBarrier)
		{
			// Maps the flag to the ForbidPass or AllowPass caption. These are the same strings the
			// combo box lists, so CellMouseUp can match a cell's text to a combo item.
			string barrier = "";
			try
			{
				if (isBarrier)
				{
					barrier = SuperMap.Desktop.Properties.NetworkAnalystResources.String_ForbidPass;
				}
				else
				{
					barrier = SuperMap.Desktop.Properties.NetworkAnalystResources.String_AllowPass;
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return barrier;
		}

		/// <summary>
		/// 初始化表格控件
		/// </summary>
		protected void InitializeDatagridView()
		{
			try
			{
				// Rows are rebuilt from scratch and the combo is hidden, since it may sit over a
				// row that no longer exists.
				this.m_dataGridViewNodeWeight.Rows.Clear();
				this.m_comboBoxIsBarrier.Visible = false;

				double initWeight;
				bool initbarrier;
				foreach (NodeOrEdgeWeight weight in this.m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights)
				{
					// A row is made for every weight whose ID is current and whose kind matches
					// m_isEdge, so a node with four turns gives four rows.
					if (this.m_currentIDs.Contains(weight.ID) && this.m_isEdge == weight.IsEdge)
					{
						initWeight = -100;
						initbarrier = false;

						// Pending Temp values take the place of saved ones only while their
						// NeedSave flag is set.
						if (weight.NeedSaveWeight)
						{
							initWeight = weight.TempWeight;
						}
						else
						{
							initWeight = weight.Weight;
						}

						if (weight.NeedSaveIsBarrier)
						{
							initbarrier = weight.TempIsBarrier;
						}
						else
						{
							initbarrier = weight.IsBarrier;
						}

						// A barrier always shows -1, whatever the stored weight. UpdateWeight
						// reads any negative weight back as a barrier, so the two readings agree.
						if (initbarrier)
						{
							initWeight = -1;
						}

						// Weights that have a pending visibility change, or are not visible, get
						// no row.
						if (!weight.NeedSaveVisible && weight.Visible == true)
						{
							// The direction text is "from → to" with spaces around the arrow;
							// GetFromID, GetToID and AddGeometryToTrackingLayer split it on the
							// arrow.
							this.m_dataGridViewNodeWeight.Rows.Add(weight.FromID.ToString() + " → " + weight.ToID.ToString(),
								initWeight, this.GetIsBarrier(initbarrier));
						}
					}
				}

				if (this.m_dataGridViewNodeWeight.Rows.Count > 0)
				{
					foreach (DataGridViewRow row in this.m_dataGridViewNodeWeight.Rows)
					{
						row.Selected = false;
					}

					// In edge mode, the remembered DataGridIndex row is selected if it exists,
					// otherwise row 0. In node mode with more than one row, an in-range index is
					// used, an index above the row count picks row 1, and every other case picks
					// row 0. Examples: 3 rows with index 5 give row 1, 3 rows with index 3 give
					// row 0, and 1 row gives row 0.
					if (this.m_isEdge)
					{
						if (this.m_dataGridViewNodeWeight.Rows.Count > this.m_panelNodeIDs.DataGridIndex)
						{
							this.m_dataGridViewNodeWeight.Rows[this.m_panelNodeIDs.DataGridIndex].Selected = true;
						}
						else
						{
							this.m_dataGridViewNodeWeight.Rows[0].Selected = true;
						}
					}
					else if (this.m_dataGridViewNodeWeight.Rows.Count > 1 && this.m_dataGridViewNodeWeight.Rows.Count > this.m_panelNodeIDs.DataGridIndex)
					{
						this.m_dataGridViewNodeWeight.Rows[this.m_panelNodeIDs.DataGridIndex].Selected = true;
					}
					else if (this.m_dataGridViewNodeWeight.Rows.Count > 1 && this.m_dataGridViewNodeWeight.Rows.Count < this.m_panelNodeIDs.DataGridIndex)
					{
						this.m_dataGridViewNodeWeight.Rows[1].Selected = true;
					}
					else
					{
						this.m_dataGridViewNodeWeight.Rows[0].Selected = true;
					}

					// The preview is redrawn for the new selection before the toolbar states are
					// updated.
					this.UpdatePreView();

					this.m_toolStripButtonSelectAll.Enabled = true;
					this.m_toolStripButtonInverse.Enabled = true;
					this.m_toolStripButtonHide.Enabled = true;
					this.m_toolStripButtonShownAll.Enabled = true;
					this.EnabledButtonShowAll();
					this.IDControlEnable();
				}
				else
				{
					this.m_toolStripButtonSelectAll.Enabled = false;
					this.m_toolStripButtonInverse.Enabled = false;
					this.m_toolStripButtonHide.Enabled = false;
					// With an empty grid, show-all stays usable while the ID list still has items,
					// so rows hidden in the grid can be brought back.
					if (m_panelNodeIDs.Count <= 0)
					{
						this.m_toolStripButtonShownAll.Enabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 显示 displayAll 按钮
		/// </summary>
		private void EnabledButtonShowAll()
		{
			int count = 0;
			foreach (NodeOrEdgeWeight weight in this.m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights)
			{
				if (this.m_currentIDs.Contains(weight.ID))
				{
					count++;
				}
			}
		}

		/// <summary>
		/// 标记正在进行查询操作
		/// </summary>
		protected void ProgressForm()
		{
			try
			{
				// Only one progress window exists at a time; m_netForm_MouseUp closes it and sets
				// the field to null when it finishes or is cancelled.
				if (m_progressForm == null)
				{
					m_progressForm = new SuperMap.Desktop.UI._FormProgressBar();
					m_progressForm.PauseButtonVisiable = false;
					// Pause is hidden and Cancel shown; m_netForm_MouseUp checks
					// ProgressFormAction after each record.
					m_progressForm.CancelButtonVisiable = true;
					if (!this.m_isEdge)
					{
						m_progressForm.Title = SuperMap.Desktop.Properties.NetworkAnalystResources.String_SelectNodes;
					}
					else
					{
						m_progressForm.Title = SuperMap.Desktop.Properties.NetworkAnalystResources.String_SelectEdges;
					}
					m_progressForm.TopMost = true;
					m_progressForm.BeginShow();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 查找用户当前选择的节点的所有流出的弧段
		/// </summary>
		/// <param name="nodeID">当前使用的节点ID</param>
		/// <returns></returns>
		private bool InitializeNodeWeights(int nodeID, Dictionary<string, Geometry> listGeometry)
		{
			// Returns true whenever a turn dataset is set and no exception occurs, even if no turn
			// row matched the node. It returns false only without a turn dataset or after an
			// exception.
			bool result = false;
			try
			{
				if (this.m_turnTable != null)
				{
					// The whole turn table is read for every node loaded. Rows are matched on the
					// node field, and only the first configured weight field supplies the value.
					Recordset recordset = this.m_turnTable.GetRecordset(false, CursorType.Static);
					int node = 0;
					int fromID = 0;
					int toID = 0;
					double weight = 0;
					if (recordset != null)
					{
						string nodeField = m_netForm.ActiveNetLayer.NetEnvironment.TurnNodeIDField;
						string fromEdgeIDField = m_netForm.ActiveNetLayer.NetEnvironment.TurnFEdgeIDField;
						string toEdgeIDField = m_netForm.ActiveNetLayer.NetEnvironment.TurnTEdgeIDField;
						string weightField = m_netForm.ActiveNetLayer.NetEnvironment.TurnWeightFields[0];

						recordset.MoveFirst();
						bool isEdit = false;
						while (!recordset.IsEOF)
						{
							node = recordset.GetInt32(nodeField);
							fromID = recordset.GetInt32(fromEdgeIDField);
							toID = recordset.GetInt32(toEdgeIDField);
							object weightObj = recordset.GetFieldValue(weightField);
							// A row with a null weight field is skipped and the scan goes on with
							// the next row.
							if (weightObj == null)
							{
								recordset.MoveNext();
								continue;
							}
							string strWeight = weightObj.ToString();
							// Each row for the node whose weight text parses as a double adds one
							// weight (node, from-edge, to-edge, weight), and all of them share the
							// same listGeometry dictionary. Example: turn rows (7, 3, 5, 2.5) and
							// (7, 5, 3, x) add one weight, since x does not parse.
							if (node == nodeID && double.TryParse(strWeight, out weight))
							{
								this.m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights.Add(new NodeOrEdgeWeight(node, fromID, toID, weight, false, listGeometry));
								isEdit = true;
							}
							recordset.MoveNext();
						}

						if (isEdit)
						{
							// The environment is marked changed only when at least one turn row
							// was added.
							this.m_netForm.ActiveNetLayer.NetEnvironment.IsChanged = true;
						}

						//补全节点对应的权重信息
						this.m_netForm.ActiveNetLayer.NetEnvironment.MakeNodeWeightsFull(this.allEdgesOfCurrentNode, nodeID, listGeometry);
					}

					CommonToolkit.ReleaseRecordset(ref recordset);
					result = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return result;
		}

		/// <summary>
		/// 返回节点的默认转向信息。供给子类实现节点默认信息的读取
		/// </summary>
		/// <param name="nodeID"></param>
		/// <param name="fromID"></param>
		/// <param name="toID"></param>
		/// <returns></returns>
		protected virtual double GetDefaultWeight(int nodeID, int fromID, int toID)
		{
			// Returns -1 when there is no turn dataset, no matching row, or an exception.
			double weight = -1;
			try
			{
				if (this.m_turnTable != null)
				{
					Recordset recordset = this.m_turnTable.GetRecordset(false, CursorType.Static);
					int node = 0;
					int tempFromID = 0;
					int tempToID = 0;
					double tempWeight = 0;
					if (recordset != null)
					{
						string nodeField = m_netForm.ActiveNetLayer.NetEnvironment.TurnNodeIDField;
						string fromEdgeIDField = m_netForm.ActiveNetLayer.NetEnvironment.TurnFEdgeIDField;
						string toEdgeIDField = m_netForm.ActiveNetLayer.NetEnvironment.TurnTEdgeIDField;
						string weightField = m_netForm.ActiveNetLayer.NetEnvironment.TurnWeightFields[0];

						recordset.MoveFirst();
						while (!recordset.IsEOF)
						{
							node = recordset.GetInt32(nodeField);
							tempFromID = recordset.GetInt32(fromEdgeIDField);
							tempToID = recordset.GetInt32(toEdgeIDField);
							object weightObj = recordset.GetFieldValue(weightField);
							if (weightObj == null)
							{
								return weight;
							}
							string strWeight = weightObj.ToString();
							// All three IDs must match, and the first such row with a parseable
							// weight is used. Example: a row (7, 3, 5, 1.5) answers the query (7,
							// 3, 5) with 1.5.
							if (node == nodeID && tempFromID == fromID && tempToID == toID && double.TryParse(strWeight, out tempWeight))
							{
								weight = tempWeight;
								break;
							}
							recordset.MoveNext();
						}
					}

					CommonToolkit.ReleaseRecordset(ref recordset);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return weight;
		}

		/// <summary>
		/// 获取权重
		/// </summary>
		/// <param name="fEdgeID"></param>
		/// <param name="tEdgeID"></param>
		/// <returns></returns>
		protected virtual double GetWeight(int fEdgeID, int tEdgeID)
		{
			// Returns the saved Weight, not TempWeight, of the first current weight with this
			// from/to pair, or 0 when none matches.
			double weight = 0;
			try
			{
				foreach (NodeOrEdgeWeight nodeOrEdgeWeight in this.m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights)
				{
					if (this.m_currentIDs.Contains(nodeOrEdgeWeight.ID) && nodeOrEdgeWeight.FromID == fEdgeID && nodeOrEdgeWeight.ToID == tEdgeID)
					{
						weight = nodeOrEdgeWeight.Weight;
						break;
					}
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return weight;
		}

		/// <summary>
		/// 添加权重值对显示幕方式的影响
		/// </summary>
		protected Geometry AddStyleToGeometry(Geometry geometry, double weight)
		{
			// The style is applied to the result of Clone, and only the line width and a colour
			// are set.
			Geometry newGeometry = geometry.Clone();

			try
			{
				GeoStyle style = new GeoStyle();
				style.LineWidth = 0.6;
				// Colour follows the sign of the weight: negative (barrier) is red, zero is green
				// and positive is orange. NaN fits none of these branches and leaves the line
				// colour unset.
				if (weight < 0)
				{
					style.LineColor = Color.Red;
				}
				else if (weight == 0)
				{
					style.LineColor = Color.FromArgb(122, 215, 31);
				}
				else if (weight > 0)
				{
					style.LineColor = Color.Orange;
				}

				newGeometry.Style = style;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return newGeometry;
		}

		/// <summary>
		/// 将更新权重的弧段和节点添加到跟踪图层中
		/// </summary>
		/// <param name="tLayer"></param>
		private void AddGeometryToTrackingLayer(TrackingLayer tLayer)
		{
			try
			{
				if (this.m_dataGridViewNodeWeight != null)
				{
					int startID = 0;
					int endID = 0;
					double weight = 0;

					// Each selected row is drawn: both edges of its turn, styled by the row's
					// weight, plus entries from the turn's geometry dictionary.
					foreach (DataGridViewRow row in this.m_dataGridViewNodeWeight.SelectedRows)
					{
						string startAndEndID = row.Cells["m_columnDirection"].Value.ToString();

						// "3 → 5" splits at the arrow into "3" and "5" after the spaces are
						// trimmed. A row whose text fails to parse is skipped.
						int index = startAndEndID.IndexOf("→");

						string startPart = startAndEndID.Substring(0, index).Trim(' ');
						string endPart = startAndEndID.Substring(index + 1, startAndEndID.Length - index - 1).Trim(' ');

						if (int.TryParse(startPart, out startID) && int.TryParse(endPart, out endID))
						{
							Geometry fromGeometry = this.GetFromEdge(startID, endID);
							Geometry toGeometry = this.GetToEdge(startID, endID);
							Dictionary<string, Geometry> listGeometry = this.GetGeometryListFromRow(row);

							// Without a dictionary for the row, nothing is drawn for it, even when
							// its from and to edges were found.
							if (listGeometry != null)
							{
								weight = this.GetWeightFromRow(row);

								if (fromGeometry != null)
								{
									tLayer.Add(this.AddStyleToGeometry(fromGeometry, weight), "");
								}

								if (toGeometry != null)
								{
									tLayer.Add(this.AddStyleToGeometry(toGeometry, weight), "");
								}

								TextStyle textStyle = new TextStyle();
								textStyle.ForeColor = Color.Green;
								textStyle.FontHeight = 4;
								textStyle.Underline = true;
								// The dictionary keys decide what is drawn. "_UpadteEdge" keys are
								// restyled by weight and labelled with it, "_node" keys are drawn
								// as stored and labelled with the weight, and the three label
								// kinds are copied unchanged. The matches are case-sensitive, so
								// "_edge" keys from m_netForm_MouseUp match no branch.
								foreach (string key in listGeometry.Keys)
								{
									if (key.Contains("_UpadteEdge"))
									{
										Geometry tempUpdateGeo = this.AddStyleToGeometry(listGeometry[key], weight);
										tLayer.Add(tempUpdateGeo.Clone(), key);

										string weightStr = weight.ToString();
										GeoText gt = new GeoText(new TextPart(weightStr, listGeometry[key].InnerPoint));
										gt.TextStyle = textStyle;
										tLayer.Add(gt, "");
									}
									else if (key.Contains("_node"))
									{
										tLayer.Add(listGeometry[key].Clone(), key);

										string weightStr = weight.ToString();
										GeoText gt = new GeoText(new TextPart(weightStr, listGeometry[key].InnerPoint));
										gt.TextStyle = textStyle;
										tLayer.Add(gt, "");
									}
									else if (key.Contains("_text") || key.Contains("_WeightText")
										|| key.Contains("_NodeText"))
									{
										tLayer.Add(listGeometry[key].Clone(), key);
									}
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

		/// <summary>
		/// 刷新跟踪图层中的权重预览
		/// </summary>
		protected void UpdatePreView()
		{
			try
			{
				// Steps run in this order: clear the tracking layer, let NetForm draw its stored
				// weight geometry, add the selected rows, then refresh. Nothing happens unless the
				// NetForm's form is a map form.
				if (m_netForm.Form is IFormMap)
				{
					TrackingLayer objTrackLayer = (m_netForm.Form as IFormMap).MapControl.Map.TrackingLayer;
					objTrackLayer.Clear();
					this.m_netForm.ShowUpdateWeightGeo();
					this.AddGeometryToTrackingLayer(objTrackLayer);
					this.m_netForm.Refresh();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 获取更新与行相关的权重值
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		private void UpdateWeight(DataGridViewRow row)
		{
			try
			{
				// Cell text that does not parse changes nothing. A null cell value makes ToString
				// throw, and the catch logs it.
				double weight = 0;
				object weightObj = row.Cells["m_columnWeight"].Value;
				if (double.TryParse(weightObj.ToString(), out weight))
				{
					int fromID = this.GetFromID(row);
					int toID = this.GetToID(row);

					foreach (NodeOrEdgeWeight nodeOrEdgeWeight in this.m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights)
					{
						if (this.m_currentIDs.Contains(nodeOrEdgeWeight.ID) && nodeOrEdgeWeight.FromID == fromID && nodeOrEdgeWeight.ToID == toID)
						{
							// A weight of zero or more becomes the pending TempWeight and clears
							// the pending barrier. A negative weight only sets the pending barrier
							// and leaves TempWeight as it was. Examples: 2.5 sets TempWeight to
							// 2.5 and the cell to allow; -1 sets TempIsBarrier and the cell to
							// forbid.
							if (weight >= 0)
							{
								nodeOrEdgeWeight.TempWeight = weight;
								nodeOrEdgeWeight.TempIsBarrier = false;
								row.Cells["m_columnIsBarrier"].Value = this.GetIsBarrier(false);
							}
							else
							{
								nodeOrEdgeWeight.TempIsBarrier = true;
								row.Cells["m_columnIsBarrier"].Value = this.GetIsBarrier(true);
							}
							// Only the first weight with this from/to pair among the current IDs
							// is changed.
							break;
						}
					}

					// Apply is enabled whenever any current weight has a pending flag; this method
					// never disables it.
					if (this.NeedSave)
					{
						this.m_buttonSave.Enabled = true;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 从指定行中获取与之关联的几何对象信息
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		private Dictionary<string, Geometry> GetGeometryListFromRow(DataGridViewRow row)
		{
			Dictionary<string, Geometry> listGeometry = null;
			try
			{
				// Uses the same arrow split as AddGeometryToTrackingLayer but without Trim.
				// int.TryParse accepts the surrounding spaces, so "3 → 5" still gives 3 and 5.
				object startAndEndIDObj = row.Cells["m_columnDirection"].Value;
				int startID = 0;
				int endID = 0;
				string startAndEndIDStr = startAndEndIDObj.ToString();
				int index = startAndEndIDStr.IndexOf("→");
				string startPart = startAndEndIDStr.Substring(0, index);
				string endPart = startAndEndIDStr.Substring(index + 1, startAndEndIDStr.Length - index - 1);
				if (int.TryParse(startPart, out startID) && int.TryParse(endPart, out endID))
				{
					foreach (NodeOrEdgeWeight nodeOrEdgeWeight in this.m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights)
					{
						// There is no break here, so when several current weights share the pair,
						// the last one's dictionary is returned. The result is null when none
						// matches.
						if (this.m_currentIDs.Contains(nodeOrEdgeWeight.ID) && nodeOrEdgeWeight.FromID == startID && nodeOrEdgeWeight.ToID == endID)
						{
							listGeometry = nodeOrEdgeWeight.ListGeometry;
						}
					}
				}


			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return listGeometry;
		}

		/// <summary>
		/// 获取from当前对象的几何对象信息
		/// </summary>
		/// <param name="fromID"></param>
		/// <param name="toID"></param>
		/// <returns></returns>
		private Geometry GetFromEdge(int fromID, int toID)
		{
			Geometry fromEdge = null;
			try
			{
				foreach (NodeOrEdgeWeight nodeOrEdgeWeight in this.m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights)
				{
					if (this.m_currentIDs.Contains(nodeOrEdgeWeight.ID) && nodeOrEdgeWeight.FromID == fromID && nodeOrEdgeWeight.ToID == toID)
					{
						// The from-edge geometry comes from the first current weight with this
						// pair, and is null when none matches; GetToEdge does the same lookup for
						// the to-edge.
						fromEdge = nodeOrEdgeWeight.GetFromEdge();
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return fromEdge;
		}

		/// <summary>
		/// 获取to当前对象的几何对象信息
		/// </summary>
		/// <param name="fromID"></param>
		/// <param name="toID"></param>
		/// <returns></returns>
		private Geometry GetToEdge(int fromID, int toID)
		{
			Geometry toEdge = null;
			try
			{
				foreach (NodeOrEdgeWeight nodeOrEdgeWeight in this.m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights)
				{
					if (this.m_currentIDs.Contains(nodeOrEdgeWeight.ID) && nodeOrEdgeWeight.FromID == fromID && nodeOrEdgeWeight.ToID == toID)
					{
						toEdge = nodeOrEdgeWeight.GetToEdge();
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return toEdge;
		}

		/// <summary>
		/// 获取节点的IsBarrier
		/// </summary>
		/// <param name="fromID"></param>
		/// <param name="toID"></param>
		/// <returns></returns>
		private bool GetIsBarrier(int fromID, int toID)
		{
			// Returns the saved IsBarrier, not TempIsBarrier, of the first current weight with
			// this pair, or false when none matches.
			bool isBarrier = false;
			try
			{
				foreach (NodeOrEdgeWeight nodeOrEdgeWeight in this.m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights)
				{
					if (this.m_currentIDs.Contains(nodeOrEdgeWeight.ID) && nodeOrEdgeWeight.FromID == fromID && nodeOrEdgeWeight.ToID == toID)
					{
						isBarrier = nodeOrEdgeWeight.IsBarrier;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return isBarrier;
		}

		/// <summary>
		/// 获取指定行更新的权重值
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		private double GetWeightFromRow(DataGridViewRow row)
		{
			double weight = -1;
			try
			{
				string weightStr = row.Cells["m_columnWeight"].Value.ToString();
				// When the text does not parse, TryParse stores 0 in weight, so such a row is
				// drawn as a zero weight, in green.
				double.TryParse(weightStr, out weight);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return weight;
		}

		/// <summary>
		/// 计算弧段的中心点
		/// </summary>
		/// <param name="geometry"></param>
		/// <returns></returns>
		protected Point2D GetCenterPoint(Geometry geometry)
		{
			Point2D innerPoint = Point2D.Empty;
			try
			{
				if (geometry != null)
				{
					GeoLine line = geometry as GeoLine;
					if (line != null)
					{
						innerPoint = line.FindPointOnLineByDistance(line.Length / 2);
					}
					else
					{
						innerPoint = geometry.InnerPoint;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return innerPoint;
		}

		/// <summary>
		/// 重绘页面，把combobox控制掉
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_dataGridViewNodeWeight_Scroll(object sender, ScrollEventArgs e)
		{
			// The combo sits at fixed coordinates inside the grid, so scrolling would leave it
			// over the wrong cell; it is hidden instead.
			this.m_comboBoxIsBarrier.Visible = false;
		}

		/// <summary>
		/// 获取 startID
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		private int GetFromID(DataGridViewRow row)
		{
			// Parses the text before the arrow, so "12 → 34" gives 12, since int.TryParse accepts
			// the trailing space. If the text does not parse the result is 0, not -1, because
			// TryParse always writes its out value. Text without an arrow makes Substring throw to
			// the caller.
			int startID = -1;
			object startAndEndIDObj = row.Cells["m_columnDirection"].Value;
			string startAndEndIDStr = startAndEndIDObj.ToString();
			int index = startAndEndIDStr.IndexOf("→");
			string startPart = startAndEndIDStr.Substring(0, index);

			int.TryParse(startPart, out startID);
			return startID;
		}

		/// <summary>
		/// 获取endID
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		private int GetToID(DataGridViewRow row)
		{
			// Parses the text after the arrow, so "12 → 34" gives 34.
			int endID = -1;
			object startAndEndIDObj = row.Cells["m_columnDirection"].Value;
			string startAndEndIDStr = startAndEndIDObj.ToString();
			int index = startAndEndIDStr.IndexOf("→");
			string endPart = startAndEndIDStr.Substring(index + 1, startAndEndIDStr.Length - index - 1);
			int.TryParse(endPart, out endID);

			return endID;
		}

		/// <summary>
		/// 从Grid中删除记录
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_toolStripButtonHide_Click(object sender, EventArgs e)
		{
			try
			{
				// 保存最后一个选中行的index
				int index = 0;
				// The index is kept only when exactly one row is selected; otherwise it stays 0.
				if (this.m_dataGridViewNodeWeight.SelectedRows.Count == 1)
				{
					index = this.m_dataGridViewNodeWeight.SelectedRows[0].Index;
				}

				int rowCount = this.m_dataGridViewNodeWeight.SelectedRows.Count;
				// Each pass removes the last entry of SelectedRows, which shrinks by one each
				// time, so i - 1 stays a valid position. Only grid rows are removed: the weights
				// stay in the shared list, and a rebuild such as show-all brings the rows back.
				for (int i = rowCount; i > 0; i--)
				{
					this.m_dataGridViewNodeWeight.Rows.RemoveAt(this.m_dataGridViewNodeWeight.SelectedRows[i - 1].Index);
				}

				//删除权重记录之后再选中新的记录
				if (this.m_dataGridViewNodeWeight.Rows.Count == 1)
				{
					// If one row remains, it is selected. With more rows left, the row now at the
					// removed row's position is selected. Example: with rows 0–3 and row 1
					// removed, the former row 2 becomes row 1 and is selected.
					this.m_dataGridViewNodeWeight.Rows[0].Selected = true;
				}
				else if (this.m_dataGridViewNodeWeight.Rows.Count > 1)
				{
					this.m_dataGridViewNodeWeight.Rows[index].Selected = true;
				}

				this.UpdatePreView();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 显示所有的权重信息
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_toolStripButtonShownAll_Click(object sender, EventArgs e)
		{
			// Sets Visible on all current weights and rebuilds the grid; weights with a pending
			// visibility change still get no row.
			foreach (NodeOrEdgeWeight nodeOrEdgeWeight in this.m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights)
			{
				if (this.m_currentIDs.Contains(nodeOrEdgeWeight.ID))
				{
					nodeOrEdgeWeight.Visible = true;
				}
			}
			this.InitializeDatagridView();
		}

		/// <summary>
		/// 保存权重修改
		/// </summary>
		private void Save()
		{
			// 增加权限监控
			try
			{
				// The save runs between FunctionStart and FunctionSuccess under the
				// UpdateEdgeWeight ID. An exception is reported with that ID instead of success.
				Application.ActiveApplication.UserInfoManage.FunctionStart((FunctionID)(FunctionID.UpdateEdgeWeight));
				foreach (NodeOrEdgeWeight nodeOrEdgeWeight in this.m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights)
				{
					// Only weights of current IDs are saved. Each pending Temp value is copied to
					// Weight or IsBarrier, its flag is cleared and IsSaved is set. Pending
					// visibility flags are left as they are.
					if (this.m_currentIDs.Contains(nodeOrEdgeWeight.ID))
					{
						if (nodeOrEdgeWeight.NeedSaveWeight)
						{
							nodeOrEdgeWeight.Weight = nodeOrEdgeWeight.TempWeight;
							nodeOrEdgeWeight.NeedSaveWeight = false;
							nodeOrEdgeWeight.IsSaved = true;
						}

						if (nodeOrEdgeWeight.NeedSaveIsBarrier)
						{
							nodeOrEdgeWeight.IsBarrier = nodeOrEdgeWeight.TempIsBarrier;
							nodeOrEdgeWeight.NeedSaveIsBarrier = false;
							nodeOrEdgeWeight.IsSaved = true;
						}
					}
				}

				// The environment is marked changed even when no weight had a pending change.
				this.m_netForm.ActiveNetLayer.NetEnvironment.IsChanged = true;
				this.m_buttonSave.Enabled = false;
				Application.ActiveApplication.UserInfoManage.FunctionSuccess((FunctionID)(FunctionID.UpdateEdgeWeight));
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)(FunctionID.UpdateEdgeWeight));
			}
		}

		/// <summary>
		/// 保存权重修改
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_buttonSave_Click(object sender, EventArgs e)
		{
			this.Save();
			this.UpdatePreView();
		}

		/// <summary>
		/// 全部选择
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			this.m_panelNodeIDs.SelectAll();
		}

		/// <summary>
		/// 全部反选
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			this.m_panelNodeIDs.SelectInverse();
		}

		/// <summary>
		/// 从列表中删除记录,包括参与运算的权重记录
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButton3_Click(object sender, EventArgs e)
		{
			// Weights of the IDs removed here are deleted in m_panelNodeIDs_Removed when the list
			// raises Removed.
			this.m_panelNodeIDs.RemoveItem();
		}

		/// <summary>
		/// 离开窗体，combobox消失
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormUpdateNodeWeight_MouseLeave(object sender, EventArgs e)
		{
			this.m_comboBoxIsBarrier.Visible = false;
		}

		/// <summary>
		/// 按钮是否按下，控制编辑权重
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_toolStripButtonSelectNodeOrEdge_Click(object sender, EventArgs e)
		{
			// Works as a toggle. While either weight-update action is on, it switches the map
			// action off; otherwise it turns on the action that matches m_isEdge.
			if (this.m_netForm.EditAction == NetworkEditAction.UpdateEdgeWeight || this.m_netForm.EditAction == NetworkEditAction.UpdateNodeWeight)
			{
				this.m_netForm.EditAction = NetworkEditAction.None;
				this.m_toolStripButtonSelectNodeOrEdge.Checked = false;
			}
			else
			{
				if (m_isEdge)
				{
					this.m_netForm.EditAction = NetworkEditAction.UpdateEdgeWeight;
				}
				else
				{
					this.m_netForm.EditAction = NetworkEditAction.UpdateNodeWeight;
				}
				this.m_toolStripButtonSelectNodeOrEdge.Checked = true;
			}
		}

		/// <summary>
		/// DataGridView 编辑内容改变后，更新 权重信息
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_dataGridViewNodeWeight_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// After an edit of the weight column, the typed value becomes the pending weight or
			// barrier and the preview follows it.
			if (e.ColumnIndex == 1)
			{
				this.UpdateWeight(this.m_dataGridViewNodeWeight.Rows[e.RowIndex]);
				this.UpdatePreView();
			}
		}

		/// <summary>
		/// DataGridView 编辑内容改变前，更新 权重信息
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_dataGridViewNodeWeight_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// Before an edit of the weight column starts, the value already in the cell is pushed
			// into the weights, so the pending state and preview match the cell before any typing.
			if (e.ColumnIndex == 1)
			{
				this.UpdateWeight(this.m_dataGridViewNodeWeight.Rows[e.RowIndex]);
				this.UpdatePreView();
			}
		}

		#endregion

		#region 变量

		/// <summary>
		/// 父窗体中的当前编辑对象为一个新的弧段,鼠标点击弹出属性页面时，ID能的对象列表
		/// </summary>
		protected List<int> m_currentIDs;

		/// <summary>
		/// 父窗体中的当前编辑对象为一个新的点对象,鼠标点击弹出属性页面时，ID能的对象列表
		/// </summary>
		private List<int> m_nodeIDs;

		/// <summary>
		/// 点击到的节点所连接的弧段
		/// </summary>
		private List<int> allEdgesOfCurrentNode;


		/// <summary>
		/// 用于显示当前正在进行查询操作
		/// </summary>
		protected SuperMap.Desktop.UI._FormProgressBar m_progressForm;

		/// <summary>
		/// 处理 mouseup 中操作的地点，撤销掉window的action操作所对应的点位置
		/// </summary>
		protected Point m_location;

		#endregion
	}
}
