/*
 * A WinForms control that lists the fields of a 3D vector file layer in a grid, one row per field,
 * showing name, caption, type name, whether the field is required, and its value for the selected
 * object. Assigning VectorFileSelection fills the grid through UpdateTabularData. That method
 * records the rows for system and Blob fields so the hide-system-fields checkbox can toggle them,
 * while the hide-details checkbox toggles every column except caption and value. Both checkbox
 * states are read from GlobalParameters at construction and written back on change. Errors are
 * written to the application output instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop.UI
{
	/// <remarks>
	/// 3D文件的属性定制
	/// </remarks>
	[SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "automatic generated")]
	internal class Layer3DVectorFilePropertyControl : UIUserControl
	{
		/// <summary>
		/// Grid row indices of system fields and Blob fields, which are the rows that
		/// VisibleSysRows shows or hides. These indices match field indices because the grid is
		/// cleared and gets one row per field, in order.
		/// </summary>
		private System.Collections.Generic.List<Int32>
			m_listSysIndex;

		private Layer3DVectorFileSelection m_vectorFileSelection;
		/// <summary>
		/// This is only stored and returned by OSGBFielSelection; no other member of this control
		/// reads it.
		/// </summary>
		private Layer3DOSGBFileSelection m_OSGBFileSelection;
		private IContainer components = null;
		private DataGridView m_dataGridView;
		private UICheckBox m_checkBoxHideSysFields;
		private DataGridViewTextBoxColumn m_clmFieldName;
		private DataGridViewTextBoxColumn m_clmFieldAlia;
		private DataGridViewTextBoxColumn m_clmFieldType;
		private DataGridViewTextBoxColumn m_clmMustFill;
		private DataGridViewTextBoxColumn m_clmValue;
		private UICheckBox m_checkBoxHideDetails;

		[SuppressMessage("Microsoft.Performance", "CA1806", Justification = "automatic generated")]
		public Layer3DVectorFilePropertyControl()
		{
			InitializeComponent();
			// The checkboxes mean "hide" while GlobalParameters holds "show", so each value is
			// negated.
			m_checkBoxHideSysFields.Checked = !GlobalParameters.ShowSysFields;
			m_checkBoxHideDetails.Checked = !GlobalParameters.ShowDetails;
			m_listSysIndex = new System.Collections.Generic.List<Int32>();
			// The handlers are attached only after Checked is set, so setting the initial state
			// does not fire them and write the values straight back to GlobalParameters.
			this.m_checkBoxHideSysFields.CheckedChanged += new System.EventHandler(this.m_checkBoxHideSysFields_CheckedChanged);
			this.m_checkBoxHideDetails.CheckedChanged += new System.EventHandler(this.m_checkBoxHideDetails_CheckedChanged);
		}

		protected override void OnLoad(System.EventArgs e)
		{
			// Localized header and checkbox texts are applied before base.OnLoad raises the Load
			// event.
			this.ProcessUIString();
			base.OnLoad(e);
		}

		/// <remarks>
		/// 处理字符串的国际化
		/// </remarks>
		[SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "automatic generated")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "automatic generated")]
		private void ProcessUIString()
		{
			try
			{
                m_clmFieldAlia.HeaderText = ControlsResources.String_GeometryPropertyTabularControl_DataGridViewColumnFieldCaption;
                m_clmFieldName.HeaderText = ControlsResources.String_GeometryPropertyTabularControl_DataGridViewColumnFieldName;
                m_clmFieldType.HeaderText = Resources.String_ColumnHeader_FieldType;
                m_clmMustFill.HeaderText = ControlsResources.String_GeometryPropertyTabularControl_DataGridViewColumnMustFill;
                m_clmValue.HeaderText = CoreResources.String_FieldValue;
                m_checkBoxHideSysFields.Text = ControlsResources.String_GeometryPropertyTabularControl_CheckBoxHideSysFieldProperty;
                m_checkBoxHideDetails.Text = ControlsResources.String_GeometryPropertyTabularControl_CheckBoxHideDetails;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public Layer3DVectorFileSelection VectorFileSelection
		{
			get
			{
				return m_vectorFileSelection;
			}
			set
			{
				m_vectorFileSelection = value;
				// The grid is refilled as soon as the selection is assigned. The field must be set
				// first because UpdateTabularData reads m_vectorFileSelection to fetch values, and
				// a null value would fail on LayerVectorFile here.
				UpdateTabularData(m_vectorFileSelection.LayerVectorFile.GetFieldInfos(), true);
			}
		}

		public Layer3DOSGBFileSelection OSGBFielSelection
		{
			get
			{
				return m_OSGBFileSelection;
			}
			set
			{
				m_OSGBFileSelection = value;
			}
		}

		/// <remarks>
		/// 根据FieldInfos显示列表
		/// </remarks>
		[SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "automatic generated")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "automatic generated")]
		public void UpdateTabularData(FieldInfos infos, bool isLayerVectorFile)
		{
			// Both are cleared together so that row i, field i and the indices in m_listSysIndex
			// refer to the same field.
			m_dataGridView.Rows.Clear();
			m_listSysIndex.Clear();
			for (int i = 0; i < infos.Count; i++)
			{
				// Each field has its own try block, so an exception is logged and the loop
				// continues with the next field.
				try
				{
					FieldInfo fieldInfo = infos[i];
					m_dataGridView.Rows.Add();
					if (fieldInfo.IsSystemField)
					{
						this.m_listSysIndex.Add(i);
						// System rows are greyed out and their name is prefixed with the
						// system-field mark.
						m_dataGridView.Rows[i].DefaultCellStyle.BackColor = Color.WhiteSmoke;
						m_dataGridView.Rows[i].DefaultCellStyle.ForeColor = SystemColors.GrayText;
						m_dataGridView.Rows[i].Cells[0].Value = ControlsResources.String_SysFieldMark + fieldInfo.Name;
						m_dataGridView.Rows[i].Cells[4].ReadOnly = true;
					}
					else if (fieldInfo.Type == SuperMap.Data.FieldType.Blob)
					{
						// Blob fields are also recorded, so hiding system fields hides Blob rows
						// as well, even though they keep the normal style.
						this.m_listSysIndex.Add(i);
						m_dataGridView.Rows[i].Cells[0].Value = fieldInfo.Name;
						m_dataGridView.Rows[i].Cells[4].ReadOnly = true;
					}
					else
					{
						m_dataGridView.Rows[i].Cells[0].Value = fieldInfo.Name;
						m_dataGridView.Rows[i].Cells[4].ReadOnly = true;
					}
					m_dataGridView.Rows[i].Cells[1].Value = fieldInfo.Caption;
					m_dataGridView.Rows[i].Cells[2].Value = FieldTypeWrap.GetFieldTypeName(fieldInfo.Type);

					if (fieldInfo.IsRequired)
					{
						m_dataGridView.Rows[i].Cells[3].Value = ControlsResources.String_Yes;
					}
					else
					{
						m_dataGridView.Rows[i].Cells[3].Value = ControlsResources.String_No;
					}

					// The value cell's ValueType comes from GetValueType, so an Int32 field gets
					// typeof(Int32) and an unmapped type gets String.
					m_dataGridView.Rows[i].Cells[4].ValueType = GetValueType(fieldInfo);
					if (isLayerVectorFile)
					{
						// Blob values are not fetched; the cell shows a fixed placeholder text.
						// Every other value is read by field index i from the selected object.
						// When isLayerVectorFile is false, the value column stays empty.
						if (fieldInfo.Type == FieldType.Blob)
						{
							m_dataGridView.Rows[i].Cells[4].Value = "BinaryData";
						}
						else
						{

							m_dataGridView.Rows[i].Cells[4].Value =
								m_vectorFileSelection.LayerVectorFile.GetFieldValueOfSelectedObject(i);
						}
					}
					// Visibility is applied again after each row is added, so the new row follows
					// the current checkbox states.
					this.VisibleSysRows(!m_checkBoxHideSysFields.Checked);
					this.VisibleDetailColumns(!m_checkBoxHideDetails.Checked);
				}
				catch (System.Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
			}
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "automatic generated")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "automatic generated")]
		private Type GetValueType(FieldInfo fieldInfo)
		{
			// String is the fallback. NTChar, LongBinary, Char and any type not listed in the
			// switch keep it. For example, FieldType.Int32 yields typeof(Int32) and FieldType.Char
			// yields typeof(String).
			Type strType = typeof(String);
			try
			{
				switch (fieldInfo.Type)
				{
					case SuperMap.Data.FieldType.Boolean:
						strType = typeof(Boolean);
						break;
					case SuperMap.Data.FieldType.Byte:
						strType = typeof(Byte);
						break;
					case SuperMap.Data.FieldType.Int16:
						strType = typeof(Int16);
						break;
					case SuperMap.Data.FieldType.Int32:
						strType = typeof(Int32);
						break;
					case SuperMap.Data.FieldType.Single:
						strType = typeof(Single);
						break;
					case SuperMap.Data.FieldType.Double:
						strType = typeof(Double);
						break;
					case SuperMap.Data.FieldType.Text:
						strType = typeof(String);
						break;
					case SuperMap.Data.FieldType.WChar:
						strType = typeof(Char);
						break;
					case SuperMap.Data.FieldType.DateTime:
						strType = typeof(System.DateTime);
						break;
					case SuperMap.Data.FieldType.Blob:
						strType = typeof(Byte[]);
						break;
					case SuperMap.Data.FieldType.NTChar:
						break;
					case SuperMap.Data.FieldType.LongBinary:
						break;
					case SuperMap.Data.FieldType.Char:
						break;
				}

			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return strType;
		}

		/// <remarks>
		/// 显示或隐藏系统字段
		/// </remarks>
		/// <param name="visible">是否显示</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "automatic generated")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "automatic generated")]
		private void VisibleSysRows(bool visible)
		{
			try
			{
				foreach (Int32 rowIndex in this.m_listSysIndex)
				{
					// The bounds check skips any index that no longer has a row in the grid.
					if (rowIndex < m_dataGridView.Rows.Count && rowIndex >= 0)
					{
						m_dataGridView.Rows[rowIndex].Visible = visible;
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_checkBoxHideDetails_CheckedChanged(object sender, System.EventArgs e)
		{
			// A checked "hide details" box gives isVisible false, and the same flag is saved as
			// ShowDetails.
			bool isVisible = !m_checkBoxHideDetails.Checked;
			VisibleDetailColumns(isVisible);
			GlobalParameters.ShowDetails = !m_checkBoxHideDetails.Checked;
		}

		/// <remarks>
		/// 显示或隐藏列标题
		/// </remarks>
		/// <param name="visible">是否显示</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "automatic generated")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "automatic generated")]
		private void VisibleDetailColumns(bool visible)
		{
			try
			{
				// Every column except caption and value is toggled, so with details hidden the
				// grid shows only those two columns.
				foreach (DataGridViewColumn column in this.m_dataGridView.Columns)
					if (column.Index != m_clmFieldAlia.Index && column.Index != m_clmValue.Index)
					{
						column.Visible = visible;
					}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_checkBoxHideSysFields_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking the box hides the recorded system and Blob rows. The opposite flag is saved
			// as ShowSysFields.
			this.VisibleSysRows(!m_checkBoxHideSysFields.Checked);
			GlobalParameters.ShowSysFields = !m_checkBoxHideSysFields.Checked;
		}

		#region 组件设计器生成的代码

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer's components container is disposed only on an explicit Dispose, not
			// during finalization.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// Builds the layout: a 503x181 grid at the top and the two checkboxes below it at y=191.
		/// Every grid column is read-only and unsortable, and users can neither add nor delete
		/// rows, so the grid only displays data.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_dataGridView = new System.Windows.Forms.DataGridView();
			this.m_clmFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_clmFieldAlia = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_clmFieldType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_clmMustFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_clmValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_checkBoxHideSysFields = new SuperMap.Desktop.UI.UICheckBox();
			this.m_checkBoxHideDetails = new SuperMap.Desktop.UI.UICheckBox();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
			this.SuspendLayout();
			//
			// m_dataGridView
			//
			this.m_dataGridView.AllowUserToAddRows = false;
			this.m_dataGridView.AllowUserToDeleteRows = false;
			this.m_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;

			this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_clmFieldName,
            this.m_clmFieldAlia,
            this.m_clmFieldType,
            this.m_clmMustFill,
            this.m_clmValue});
			this.m_dataGridView.Location = new System.Drawing.Point(0, 0);
			this.m_dataGridView.Name = "m_dataGridView";
			this.m_dataGridView.RowHeadersVisible = false;
			this.m_dataGridView.RowTemplate.Height = 23;
			this.m_dataGridView.Size = new System.Drawing.Size(503, 181);
			this.m_dataGridView.TabIndex = 0;
			//
			// m_clmFieldName
			//
			this.m_clmFieldName.HeaderText = "FieldName";
			this.m_clmFieldName.MinimumWidth = 40;
			this.m_clmFieldName.Name = "m_clmFieldName";
			this.m_clmFieldName.ReadOnly = true;
			this.m_clmFieldName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			//
			// m_clmFieldAlia
			//
			this.m_clmFieldAlia.HeaderText = "FieldAlia";
			this.m_clmFieldAlia.MinimumWidth = 40;
			this.m_clmFieldAlia.Name = "m_clmFieldAlia";
			this.m_clmFieldAlia.ReadOnly = true;
			this.m_clmFieldAlia.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			//
			// m_clmFieldType
			//
			this.m_clmFieldType.HeaderText = "FieldType";
			this.m_clmFieldType.Name = "m_clmFieldType";
			this.m_clmFieldType.ReadOnly = true;
			this.m_clmFieldType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			//
			// m_clmMustFill
			//
			this.m_clmMustFill.HeaderText = "MustFill";
			this.m_clmMustFill.MinimumWidth = 10;
			this.m_clmMustFill.Name = "m_clmMustFill";
			this.m_clmMustFill.ReadOnly = true;
			this.m_clmMustFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.m_clmMustFill.Width = 60;
			//
			// m_clmValue
			//
			this.m_clmValue.HeaderText = "Value";
			this.m_clmValue.MinimumWidth = 40;
			this.m_clmValue.Name = "m_clmValue";
			this.m_clmValue.ReadOnly = true;
			this.m_clmValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.m_clmValue.Width = 120;

			//
			// m_checkBoxHideSysFields
			//
			this.m_checkBoxHideSysFields.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.m_checkBoxHideSysFields.AutoSize = true;
			this.m_checkBoxHideSysFields.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxHideSysFields.Location = new System.Drawing.Point(3, 191);
			this.m_checkBoxHideSysFields.Name = "m_checkBoxHideSysFields";
			this.m_checkBoxHideSysFields.Size = new System.Drawing.Size(198, 16);
			this.m_checkBoxHideSysFields.TabIndex = 12;
			this.m_checkBoxHideSysFields.Text = "hide property of systemfields";
            this.m_checkBoxHideSysFields.UseVisualStyleBackColor = false;
			//
			// m_checkBoxHideDetails
			//
			this.m_checkBoxHideDetails.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.m_checkBoxHideDetails.AutoSize = true;
			this.m_checkBoxHideDetails.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxHideDetails.Location = new System.Drawing.Point(197, 191);
			this.m_checkBoxHideDetails.Name = "m_checkBoxHideDetails";
			this.m_checkBoxHideDetails.Size = new System.Drawing.Size(96, 16);
			this.m_checkBoxHideDetails.TabIndex = 13;
			this.m_checkBoxHideDetails.Text = "hide details";
			this.m_checkBoxHideDetails.UseVisualStyleBackColor = false;
			//
			// Layer3DVectorFilePropertyControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.m_checkBoxHideDetails);
			this.Controls.Add(this.m_checkBoxHideSysFields);
			this.Controls.Add(this.m_dataGridView);
			this.MinimumSize = new System.Drawing.Size(503, 213);
			this.Name = "Layer3DVectorFilePropertyControl";
			this.Size = new System.Drawing.Size(503, 213);
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#endregion
	}
}
