/*
 * Edits the table joins of one vector dataset in a grid dialog, with one row per join. The caller
 * sets QueryDataset first. That loads the query's field names and the other vector datasets of its
 * datasource. The caller then sets JoinItems to fill the rows. RowsAdded reads those datasets for
 * every new row, so this order matters. Changing a field, foreign table or foreign field cell
 * rebuilds the row's read-only join expression through SetFilterValue. On OK, rows that have both
 * an expression and a foreign table are written back into the JoinItems collection, and the dialog
 * closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// Keeps most of its state in the grid cells; the fields below only cache the query dataset,
	/// the candidate foreign tables and the column indices.
	/// </summary>
	internal class FormJoinItems : UIForm
	{
		#region 内部变量

		private System.ComponentModel.IContainer components;
		private DataGridView m_dataGridViewJoin;
		private UIButton m_buttonOK;
		private UIButton m_buttonCancel;
		private UIButton m_buttonAdd;
		private UIButton m_buttonDel;
		private UIButton m_buttonSelectAll;
		private UIButton m_buttonInver;

		private DataGridViewTextBoxColumn m_columnID;
		private DataGridViewTextBoxColumn m_columnName;
		private DataGridViewComboBoxDatasetColumn m_columnForeignTable;
		private DataGridViewComboBoxColumn m_columnFieldName;
		private DataGridViewComboBoxColumn m_columnForeignFieldName;
		private DataGridViewTextBoxColumn m_columnJoinExpress;
		private DataGridViewComboBoxColumn m_columnJoinType;
		/// <summary>
		/// 连接表
		/// </summary>
		private DatasetVector[] m_datasets;

		/// <summary>
		/// 列索引
		/// </summary>
		private int m_itemID;

		/// <summary>
		/// Column positions, read from the columns in the constructor so handlers can address cells
		/// by index; they follow the AddRange order in InitializeComponent, from ID at 0 to join
		/// type at 6.
		/// </summary>
		private int m_itemnameColumn;
		private int m_filterColumn;
		private int m_foreignTableColumn;
		private int m_foreignFieldColumn;
		private int m_fieldColumn;
		private int m_joinTypeColumn;
		/// <summary>
		/// 查询表
		/// </summary>
		private DatasetVector m_queryDataset =null;

		/// <summary>
		/// 连接信息集合
		/// </summary>
		private JoinItems m_joinItems = null;
		#endregion


		#region 构造函数
		public FormJoinItems()
		{
			try
			{				
			InitializeComponent();

			this.m_buttonDel.Text = Resources.String_ToolBar_Delete;
			this.m_buttonSelectAll.Text = Resources.String_ToolBar_SelectAll;
			this.m_buttonInver.Text = Resources.String_ToolBar_SelectInverse;
			this.Text =CoreResources.String_FormJoinItems_Title; // 连接 
			this.m_buttonOK.Text =Resources.String_Button_OK;
			this.m_buttonCancel.Text =Resources.String_Button_Cancel;
			this.m_buttonAdd.Text = Resources.String_ToolBar_Add;
			
			this.m_columnID.HeaderText = Resources.String_ColumnHeader_Index;
			// Indices are read after InitializeComponent has added the columns to the grid,
			// because a column's Index is -1 until it belongs to a DataGridView.
			this.m_itemID = this.m_columnID.Index;
			this.m_columnName.HeaderText = CoreResources.String_Name;
			this.m_itemnameColumn = this.m_columnName.Index;
			this.m_columnForeignTable.HeaderText =CoreResources.String_JoinItem_ForeignTable;
			this.m_foreignTableColumn = this.m_columnForeignTable.Index;
			this.m_columnFieldName.HeaderText =CoreResources.String_JoinItem_Field; 
			this.m_fieldColumn = this.m_columnFieldName.Index;
			this.m_columnForeignFieldName.HeaderText =CoreResources.String_JoinItem_ForeignField;
			this.m_foreignFieldColumn = this.m_columnForeignFieldName.Index;
			this.m_columnJoinExpress.HeaderText =CoreResources.String_JoinItem_Filter;
			this.m_filterColumn = this.m_columnJoinExpress.Index;
			this.m_columnJoinType.HeaderText =CoreResources.String_JoinItem_JoinType;
			// Left is added first, so Items[0], the default that RowsAdded picks for new rows, is
			// a left join.
			this.m_columnJoinType.Items.Add(CoreResources.String_JoinItem_Left);
			this.m_columnJoinType.Items.Add(CoreResources.String_JoinItem_Inner);
			this.m_joinTypeColumn = this.m_columnJoinType.Index;

			m_dataGridViewJoin.CurrentCellDirtyStateChanged += new EventHandler(m_dataGridViewJoin_CurrentCellDirtyStateChanged);
			// Because DataError is handled by an empty method, grid value errors show no dialog
			// and are ignored.
			m_dataGridViewJoin.DataError += new DataGridViewDataErrorEventHandler(m_dataGridViewJoin_DataError);
			}
			catch{}
		}

		void m_dataGridViewJoin_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		/// <summary>
		/// Commits an edit as soon as the cell turns dirty, so CellValueChanged fires on each pick,
		/// for example in the join type combo; the field, foreign table and foreign field combos
		/// are excluded and reach CellValueChanged only when their edit ends.
		/// </summary>
		void m_dataGridViewJoin_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (this.m_dataGridViewJoin.IsCurrentCellDirty
				 &&(this.m_dataGridViewJoin.CurrentCell.ColumnIndex != this.m_foreignTableColumn
				 && this.m_dataGridViewJoin.CurrentCell.ColumnIndex != this.m_foreignFieldColumn
				 && this.m_dataGridViewJoin.CurrentCell.ColumnIndex != this.m_fieldColumn)
				 )
			{
				this.m_dataGridViewJoin.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}
		#endregion

		#region 外部属性

		/// <summary>
		/// 查询表
		/// </summary>
		public DatasetVector QueryDataset
		{
			get
			{
				return m_queryDataset;
			}
			set
			{
				try
				{
					// Resets both combo sources before reloading, so a null value leaves the field
					// list empty and m_datasets null; any exception is ignored.
					m_queryDataset = value;
					this.m_columnFieldName.Items.Clear();
					m_datasets = null;
					this.m_columnForeignTable.Items.Clear();
					//处理连接字段
					if (m_queryDataset != null)
					{
						// The query's field names become the shared item list of the field column,
						// so every row offers the same choices.
						for (int i = 0; i < m_queryDataset.FieldCount; i++)
						{
							string strFieldName = m_queryDataset.FieldInfos[i].Name;
							m_columnFieldName.Items.Add(strFieldName);
						}

						List<DatasetVector> datasetlist = new List<DatasetVector>();

						foreach (Dataset dataset in m_queryDataset.Datasource.Datasets)
						{
							// Keeps each vector dataset of the query's own datasource except the
							// query dataset itself, in datasource order.
							if (dataset is DatasetVector && dataset != m_queryDataset )
							{
								datasetlist.Add(dataset as DatasetVector);
								int index=SuperMap.Desktop.UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(dataset.Type);
								Image image=SuperMap.Desktop.UI.CommonToolkit.ImageWrap.DatasetTypeImageList.Images[index];
								ComboBoxItem item=new ComboBoxItem(dataset,dataset.Name,image);
							}
						}
						this.m_datasets = datasetlist.ToArray();
					}
				}
				catch
				{ }
			}
		}

		/// <summary>
		/// 待连接信息集合 
		/// </summary>
		public JoinItems JoinItems
		{
			get
			{
				return m_joinItems;
			}
			set
			{
				try
				{


					m_joinItems = value;

					// Each Rows.Add() below first raises RowsAdded, which writes a default ID,
					// name, foreign table and join type; the assignments that follow then
					// overwrite those defaults.
					this.m_dataGridViewJoin.Rows.Clear();
					if (m_joinItems != null)
					{
						foreach (JoinItem joinItem in m_joinItems)
						{
							int index = this.m_dataGridViewJoin.Rows.Add();
							this.m_dataGridViewJoin[this.m_itemnameColumn, index].Value = joinItem.Name;
							// Setting the foreign table raises CellValueChanged, which refills
							// this row's foreign field list from that dataset.
							this.m_dataGridViewJoin[this.m_foreignTableColumn, index].Value = joinItem.ForeignTable;
							if (joinItem.JoinType == JoinType.LEFTJOIN)
							{
								this.m_dataGridViewJoin[this.m_joinTypeColumn, index].Value = CoreResources.String_JoinItem_Left;
							}
							else
							{
								this.m_dataGridViewJoin[this.m_joinTypeColumn, index].Value = CoreResources.String_JoinItem_Inner;
							}

							this.m_dataGridViewJoin[this.m_filterColumn, index].Value = joinItem.JoinFilter;

							// Recovers both field names from an expression of the form
							// Query.Field=Foreign.Field. For "A.ID=B.KEY", the first dot is at 1
							// and the last at 6, so Substring(2, 5) gives "ID=B.", its part before
							// '=' gives "ID", and the text after the last dot gives "KEY".
							// Expressions with fewer than two dots, or that start with a dot, are
							// not parsed.
							int pointPos=joinItem.JoinFilter.IndexOf('.');
							int equalPos=joinItem.JoinFilter.LastIndexOf('.');
							if(equalPos>pointPos && pointPos>0)
							{
								string strField=joinItem.JoinFilter.Substring(pointPos+1,equalPos-pointPos);
								string[] vs=strField.Split(new char[]{'='});
								if(vs.Length>0)
								{
									strField=vs[0];
									// Cuts at the first space, so "A.ID = B.KEY" also yields "ID".
									int pos=strField.IndexOf(" ");
									if(pos>0)
									{
										strField=strField.Substring(0,pos);
									}
									this.m_dataGridViewJoin[this.m_fieldColumn, index].Value = strField;
								}
								this.m_dataGridViewJoin[this.m_foreignFieldColumn, index].Value =  joinItem.JoinFilter.Substring(equalPos+1);
							}
						}
					}
					// Called directly to refresh the button states for the new row count.
					m_dataGridViewJoin_SelectionChanged(m_dataGridViewJoin,new EventArgs());
				}
				catch
				{ }
			}
		}




		#endregion
		private void m_dataGridViewJoin_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// A field change only rebuilds the expression; a foreign table change first
				// refills the foreign field list.
				if (e.ColumnIndex == this.m_fieldColumn || e.ColumnIndex == this.m_foreignFieldColumn)
				{
					this.SetFilterValue(e.RowIndex);
				}
				else if (e.ColumnIndex == this.m_foreignTableColumn)
				{
					DataGridViewComboBoxCell cell = (this.m_dataGridViewJoin[this.m_foreignFieldColumn, e.RowIndex] as DataGridViewComboBoxCell);
					cell.Items.Clear();
					DataGridViewComboBoxDatasetCell datasetcell = this.m_dataGridViewJoin[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxDatasetCell;
					string joinTableName = string.Empty;
					// When the cell holds a value but no selected dataset, as after the JoinItems
					// setter writes a table name, the value's text is used as the name and looked
					// up in m_datasets.
					Dataset dataset = datasetcell.SelectedDataset;
					if (dataset == null)
					{
						joinTableName = datasetcell.Value.ToString();
					}
					else
					{
						joinTableName = datasetcell.SelectedDataset.Name;
					}
					for (int j = 0; j < this.m_datasets.Length; ++j)
					{
						if (m_datasets[j].Name.Equals(joinTableName))
						{
							DatasetVector datasetVector = this.m_datasets[j];

							if (dataset == null)
							{
								// The handler is detached while SelectedDataset is set, so that if
								// the assignment changes the cell value, this method is not
								// re-entered.
								this.m_dataGridViewJoin.CellValueChanged -= new DataGridViewCellEventHandler(m_dataGridViewJoin_CellValueChanged);
								datasetcell.SelectedDataset = datasetVector;
								this.m_dataGridViewJoin.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewJoin_CellValueChanged);
							}

							for (int i = 0; i < datasetVector.FieldCount; ++i)
							{
								string strFieldName = datasetVector.FieldInfos[i].Name;
								cell.Items.Add(strFieldName);

							}
							// Defaults to the first field; this assignment raises CellValueChanged
							// for the foreign field column, which also calls SetFilterValue.
							cell.Value= datasetVector.FieldInfos[0].Name;
							break;
						}
					}

					this.SetFilterValue(e.RowIndex);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
			}
		}

		/// <summary>
		/// Builds QueryName.Field=ForeignTable.ForeignField, but only when both field cells hold
		/// values. For example, query Roads, field ID, foreign table Towns and foreign field RoadID
		/// give "Roads.ID=Towns.RoadID". The foreign table part is the text of that cell's value,
		/// and errors are ignored.
		/// </summary>
		private void SetFilterValue(int rowIndex)
		{
			try
			{
				if (this.m_dataGridViewJoin[this.m_fieldColumn, rowIndex].Value != null && this.m_dataGridViewJoin[this.m_foreignFieldColumn, rowIndex].Value != null)
				{
					string filter = m_queryDataset.Name + "." + this.m_dataGridViewJoin[this.m_fieldColumn, rowIndex].Value + "="
					+ this.m_dataGridViewJoin[this.m_foreignTableColumn, rowIndex].Value + "." + this.m_dataGridViewJoin[this.m_foreignFieldColumn, rowIndex].Value.ToString();
					this.m_dataGridViewJoin[this.m_filterColumn, rowIndex].Value = filter;
				}
			}
			catch
			{ }
		}

		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.OK;
				// Reuses the collection passed in through JoinItems by clearing it, so the
				// caller's object is filled in place; a new collection is made only when none was
				// set.
				if (this.m_joinItems == null)
				{
					m_joinItems = new JoinItems();
				}
				else
				{
					m_joinItems.Clear();
				}
				for (int i = 0; i < this.m_dataGridViewJoin.Rows.Count; i++)
				{
					string strJoinFilter = Convert.ToString(this.m_dataGridViewJoin[this.m_filterColumn, i].Value);
					string strForeignTable = Convert.ToString(this.m_dataGridViewJoin[this.m_foreignTableColumn, i].Value);
					// Convert.ToString turns a null value into an empty string, so rows lacking an
					// expression or a foreign table are skipped.
					if (strJoinFilter != null && strJoinFilter.Length > 0 && strForeignTable !=null && strForeignTable.Length>0)
					{
						JoinItem joinItem = new JoinItem();
						joinItem.JoinFilter = this.m_dataGridViewJoin[this.m_filterColumn, i].Value.ToString();
						joinItem.ForeignTable = this.m_dataGridViewJoin[this.m_foreignTableColumn, i].Value.ToString();
						joinItem.Name = this.m_dataGridViewJoin[this.m_itemnameColumn, i].Value.ToString();
						// Any join type text other than the inner label is stored as a left join.
						if (this.m_dataGridViewJoin[this.m_joinTypeColumn, i].Value.ToString().Equals(CoreResources.String_JoinItem_Inner))
						{
							joinItem.JoinType = JoinType.INNERJOIN;
						}
						else
						{
							joinItem.JoinType = JoinType.LEFTJOIN;
						}

						m_joinItems.Add(joinItem);
					}
				}
				this.Close();
			}
			catch
			{ }
		}

		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void m_dataGridViewJoin_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{

			try
			{



				// Defaults are applied only while the expression cell is empty, which holds for a
				// row that Rows.Add() has just created.
				if (this.m_dataGridViewJoin[this.m_filterColumn, e.RowIndex].Value == null)
				{
					// The ID is 1-based while the name suffix uses the 0-based index, so row 0
					// gets ID 1 and the join item label followed by 0.
					this.m_dataGridViewJoin[this.m_itemID, e.RowIndex].Value = e.RowIndex + 1;
					this.m_dataGridViewJoin[this.m_itemID, e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					this.m_dataGridViewJoin[this.m_itemnameColumn, e.RowIndex].Value = CoreResources.String_FormJoinItem_JoinItem + e.RowIndex;


					DataGridViewComboBoxCell cell = (this.m_dataGridViewJoin[this.m_fieldColumn, e.RowIndex] as DataGridViewComboBoxCell);
					if (cell.Items.Count > 0)
					{
						cell.Value = cell.Items[0];
					}

					DataGridViewComboBoxDatasetCell datasetcell = (this.m_dataGridViewJoin[this.m_foreignTableColumn, e.RowIndex] as DataGridViewComboBoxDatasetCell);
					// m_datasets must already be filled by QueryDataset; if it is null, the
					// foreach throws and the stack trace goes to the output.
					foreach (Dataset dataset in this.m_datasets)
					{
						datasetcell.AddDataset(dataset);
					}
					if (datasetcell.Items.Count > 0)
					{
						// Selecting the first table raises CellValueChanged, which loads that
						// table's fields and builds the expression.
						datasetcell.Value = datasetcell.Items[0];
					}

					cell = (this.m_dataGridViewJoin[this.m_joinTypeColumn, e.RowIndex] as DataGridViewComboBoxCell);
					cell.Value = cell.Items[0];
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
			}
		}

		/// <summary>
		/// Clears the current selection so that only the new row ends up selected; the row's
		/// defaults come from RowsAdded.
		/// </summary>
		private void m_buttonAdd_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in this.m_dataGridViewJoin.SelectedRows)
			{
				row.Selected = false;
			}

			int index = this.m_dataGridViewJoin.Rows.Add();
			this.m_dataGridViewJoin.Rows[index].Selected = true;
		}

		private void m_dataGridViewJoin_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
                // Delete needs at least one selected row, while select-all and invert only need at
                // least one row.
                this.m_buttonDel.Enabled = this.m_dataGridViewJoin.SelectedRows.Count > 0;
                this.m_buttonSelectAll.Enabled = this.m_dataGridViewJoin.Rows.Count > 0;
				this.m_buttonInver.Enabled = this.m_dataGridViewJoin.Rows.Count > 0;
			}
			catch
			{}
		}

		private void m_buttonDel_Click(object sender, EventArgs e)
		{
			try
			{
				// Walks SelectedRows from the end, because each removal shrinks that collection.
				for (int i = this.m_dataGridViewJoin.SelectedRows.Count - 1; i >= 0; --i)
				{
					DataGridViewRow row = this.m_dataGridViewJoin.SelectedRows[i];
					this.m_dataGridViewJoin.Rows.Remove(row);
				}
				// Renumbers the IDs to 1..n after deletion; the names keep their old suffixes.
				for (int i = 0; i < this.m_dataGridViewJoin.RowCount; i++)
				{
					this.m_dataGridViewJoin[this.m_itemID, i].Value=i+1;
				}

			}
			catch
			{ }
		}

		private void m_buttonSelectAll_Click(object sender, EventArgs e)
		{
			try
			{
				for (int i = 0; i < this.m_dataGridViewJoin.Rows.Count; ++i)
				{
					this.m_dataGridViewJoin.Rows[i].Selected = true;
				}
			}
			catch
			{ }
		}

		private void m_buttonInver_Click(object sender, EventArgs e)
		{
			try
			{
				for (int i = 0; i < this.m_dataGridViewJoin.Rows.Count; ++i)
				{
					// Flips each row's selection, so selected rows become unselected and the
					// others become selected.
					this.m_dataGridViewJoin.Rows[i].Selected = !this.m_dataGridViewJoin.Rows[i].Selected;
				}
			}
			catch
			{ }
		}
		#region another
		/// <summary>
		/// AllowUserToAddRows is off, so rows come only from the Add button and the JoinItems
		/// setter; the AddRange order fixes the column indices that the constructor reads.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_dataGridViewJoin = new System.Windows.Forms.DataGridView();
			this.m_columnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnForeignTable = new SuperMap.Desktop.UI.DataGridViewComboBoxDatasetColumn();
			this.m_columnFieldName = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_columnForeignFieldName = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_columnJoinExpress = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnJoinType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonAdd = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonDel = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonSelectAll = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonInver = new SuperMap.Desktop.UI.UIButton();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewJoin)).BeginInit();
			this.SuspendLayout();
			// 
			// m_dataGridViewJoin
			// 
			this.m_dataGridViewJoin.AllowUserToAddRows = false;
			this.m_dataGridViewJoin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_dataGridViewJoin.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewJoin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dataGridViewJoin.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewJoin.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnID,
            this.m_columnName,
            this.m_columnForeignTable,
            this.m_columnFieldName,
            this.m_columnForeignFieldName,
            this.m_columnJoinExpress,
            this.m_columnJoinType});
			this.m_dataGridViewJoin.Location = new System.Drawing.Point(12, 3);
			this.m_dataGridViewJoin.Name = "m_dataGridViewJoin";
			this.m_dataGridViewJoin.RowHeadersVisible = false;
			this.m_dataGridViewJoin.RowTemplate.Height = 23;
			this.m_dataGridViewJoin.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.m_dataGridViewJoin.Size = new System.Drawing.Size(706, 217);
			this.m_dataGridViewJoin.TabIndex = 7;
			this.m_dataGridViewJoin.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewJoin_CellValueChanged);
			this.m_dataGridViewJoin.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.m_dataGridViewJoin_RowsAdded);
			this.m_dataGridViewJoin.SelectionChanged += new System.EventHandler(this.m_dataGridViewJoin_SelectionChanged);
			// 
			// m_columnID
			// 
			this.m_columnID.HeaderText = "ID";
			this.m_columnID.Name = "m_columnID";
			this.m_columnID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.m_columnID.Width = 55;
			// 
			// m_columnName
			// 
			this.m_columnName.HeaderText = "Name";
			this.m_columnName.Name = "m_columnName";
			this.m_columnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.m_columnName.Width = 80;
			// 
			// m_columnForeignTable
			// 
			this.m_columnForeignTable.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_columnForeignTable.HeaderText = "ForeignTable";
			this.m_columnForeignTable.Name = "m_columnForeignTable";
			this.m_columnForeignTable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// m_columnFieldName
			// 
			this.m_columnFieldName.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_columnFieldName.HeaderText = "FieldName";
			this.m_columnFieldName.Name = "m_columnFieldName";
			this.m_columnFieldName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// m_columnForeignFieldName
			// 
			this.m_columnForeignFieldName.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_columnForeignFieldName.HeaderText = "ForeignFieldName";
			this.m_columnForeignFieldName.Name = "m_columnForeignFieldName";
			this.m_columnForeignFieldName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// m_columnJoinExpress
			// 
			this.m_columnJoinExpress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_columnJoinExpress.HeaderText = "JoinExpress";
			this.m_columnJoinExpress.Name = "m_columnJoinExpress";
			this.m_columnJoinExpress.ReadOnly = true;
			this.m_columnJoinExpress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// m_columnJoinType
			// 
			this.m_columnJoinType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_columnJoinType.HeaderText = "JoinType";
			this.m_columnJoinType.Name = "m_columnJoinType";
			this.m_columnJoinType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.m_columnJoinType.Width = 90;
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOK.Location = new System.Drawing.Point(562, 226);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 8;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(643, 226);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 9;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
			// 
			// m_buttonAdd
			// 
			this.m_buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_buttonAdd.Location = new System.Drawing.Point(12, 226);
			this.m_buttonAdd.Name = "m_buttonAdd";
			this.m_buttonAdd.Size = new System.Drawing.Size(75, 23);
			this.m_buttonAdd.TabIndex = 10;
			this.m_buttonAdd.Text = "Add";
			this.m_buttonAdd.UseVisualStyleBackColor = true;
			this.m_buttonAdd.Click += new System.EventHandler(this.m_buttonAdd_Click);
			// 
			// m_buttonDel
			// 
			this.m_buttonDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_buttonDel.Location = new System.Drawing.Point(93, 226);
			this.m_buttonDel.Name = "m_buttonDel";
			this.m_buttonDel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonDel.TabIndex = 10;
			this.m_buttonDel.Text = "Delete";
			this.m_buttonDel.UseVisualStyleBackColor = true;
			this.m_buttonDel.Click += new System.EventHandler(this.m_buttonDel_Click);
			// 
			// m_buttonSelectAll
			// 
			this.m_buttonSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_buttonSelectAll.Location = new System.Drawing.Point(174, 226);
			this.m_buttonSelectAll.Name = "m_buttonSelectAll";
			this.m_buttonSelectAll.Size = new System.Drawing.Size(75, 23);
			this.m_buttonSelectAll.TabIndex = 10;
			this.m_buttonSelectAll.Text = "SelectAll";
			this.m_buttonSelectAll.UseVisualStyleBackColor = true;
			this.m_buttonSelectAll.Click += new System.EventHandler(this.m_buttonSelectAll_Click);
			// 
			// m_buttonInver
			// 
			this.m_buttonInver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_buttonInver.Location = new System.Drawing.Point(255, 226);
			this.m_buttonInver.Name = "m_buttonInver";
			this.m_buttonInver.Size = new System.Drawing.Size(75, 23);
			this.m_buttonInver.TabIndex = 10;
			this.m_buttonInver.Text = "Inverter";
			this.m_buttonInver.UseVisualStyleBackColor = true;
			this.m_buttonInver.Click += new System.EventHandler(this.m_buttonInver_Click);
			// 
			// FormJoinItems
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(730, 261);
			this.Controls.Add(this.m_buttonInver);
			this.Controls.Add(this.m_buttonSelectAll);
			this.Controls.Add(this.m_buttonDel);
			this.Controls.Add(this.m_buttonAdd);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_dataGridViewJoin);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(609, 289);
			this.Name = "FormJoinItems";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "JoinItems";
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewJoin)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Releases the components container when one exists, then lets the base form dispose its
		/// controls.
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

	}
}
