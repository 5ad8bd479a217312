/*
 * A grid control that collects rows for creating new datasets from templates. Each row holds a
 * template datasource, a template dataset, a target datasource and a target dataset name. Load
 * fills the two datasource combo lists from the workspace and adds the first row. RowsAdded fills
 * empty cells with defaults. A change of template datasource refills that row's template dataset
 * list, and an edited target name is made unique within its target datasource. The
 * TemplateDatasets, DatasetNames and Datasources properties read the grid back as parallel arrays,
 * one entry per committed row.
 */
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
	using SuperMap.Desktop.Properties;
	
	internal class _DatasetNewTemplate : SuperMap.Desktop.UI.UIUserControl
	{
		private IContainer components;
		private DataGridView m_dataGridView;
		private DataGridViewComboBoxColumn m_columnTemplateDatasource;
		private DataGridViewComboBoxColumn m_columnTemplateDataset;
		private DataGridViewComboBoxColumn m_columnDatasource;
		private DataGridViewTextBoxColumn m_columnDataset;

		// Methods
		public _DatasetNewTemplate()
		{
            // Headers are set after InitializeComponent so the resource strings replace the
            // designer's placeholder text. The handlers are attached here, before Load, so the
            // first row that Load adds already gets its defaults.
            this.InitializeComponent();
            this.m_columnTemplateDatasource.HeaderText = Properties.DataEditorResources.String_TemplateDatasource;
            this.m_columnTemplateDataset.HeaderText = Properties.DataEditorResources.String_TemplateDataset;
            this.m_columnDatasource.HeaderText = Resources.String_ColumnHeader_TargetDatasource;
            this.m_columnDataset.HeaderText = Resources.String_ColumnHeader_TargetDataset;
            base.Load += new EventHandler(_DatasetNewTemplate_Load);
            this.m_dataGridView.CellEndEdit += new DataGridViewCellEventHandler(m_dataGridView_CellEndEdit);
            this.m_dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(m_dataGridView_RowsAdded);
            this.m_dataGridView.CurrentCellDirtyStateChanged += new EventHandler(m_dataGridView_CurrentCellDirtyStateChanged);
            this.m_dataGridView.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridView_CellValueChanged);
		}

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_dataGridView = new DataGridView();
            this.m_columnTemplateDatasource = new DataGridViewComboBoxColumn();
            this.m_columnTemplateDataset = new DataGridViewComboBoxColumn();
            this.m_columnDatasource = new DataGridViewComboBoxColumn();
            this.m_columnDataset = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.m_dataGridView).BeginInit();
            base.SuspendLayout();
            this.m_dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridView.BackgroundColor = SystemColors.Window;
            this.m_dataGridView.BorderStyle = BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new DataGridViewColumn[] { this.m_columnTemplateDatasource, this.m_columnTemplateDataset, this.m_columnDatasource, this.m_columnDataset });
            this.m_dataGridView.Dock = DockStyle.Fill;
            this.m_dataGridView.Location = new Point(0, 0);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.Size = new Size(622, 363);
            this.m_dataGridView.TabIndex = 0;
            this.m_columnTemplateDatasource.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnTemplateDatasource.FlatStyle = FlatStyle.Flat;
            this.m_columnTemplateDatasource.HeaderText = "TemplateDatasource";
            this.m_columnTemplateDatasource.Name = "m_columnTemplateDatasource";
            this.m_columnTemplateDatasource.Resizable = DataGridViewTriState.True;
            this.m_columnTemplateDatasource.Sorted = true;
            this.m_columnTemplateDatasource.SortMode = DataGridViewColumnSortMode.Automatic;
            this.m_columnTemplateDataset.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnTemplateDataset.FlatStyle = FlatStyle.Flat;
            this.m_columnTemplateDataset.HeaderText = "TemplateDataset";
            this.m_columnTemplateDataset.Name = "m_columnTemplateDataset";
            this.m_columnTemplateDataset.Resizable = DataGridViewTriState.True;
            this.m_columnTemplateDataset.Sorted = true;
            this.m_columnTemplateDataset.SortMode = DataGridViewColumnSortMode.Automatic;
            this.m_columnDatasource.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnDatasource.FlatStyle = FlatStyle.Flat;
            this.m_columnDatasource.HeaderText = "DesDatasource";
            this.m_columnDatasource.Name = "m_columnDatasource";
            this.m_columnDataset.HeaderText = "DesDataset";
            this.m_columnDataset.Name = "m_columnDataset";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.m_dataGridView);
            base.Name = "_DatasetNewTemplate";
            base.Size = new Size(622, 363);
            ((ISupportInitialize)this.m_dataGridView).EndInit();
            base.ResumeLayout(false);
        }

		/// <summary>
		/// Fills defaults for a row when rows are added. Row index 0 or 1 takes the first-row
		/// branch; a larger index copies from the row above. All exceptions are swallowed, so a
		/// failed lookup leaves the remaining cells empty rather than stopping the grid.
		/// </summary>
		private void m_dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			try
			{
				string strValue = string.Empty;
				// A third or later row copies every empty cell from the row above it, except the
				// template dataset cell and the target dataset name. The template dataset choices
				// depend on its own row's template source, so a copied value could fall outside its
				// list; the name is instead built fresh for the row's target source.
				if (e.RowIndex > 1)
				{
					// The row being filled is the one before e.RowIndex, and its source is the row
					// before that. For example, e.RowIndex = 3 fills row 2 from row 1.
					DataGridViewRow gridViewRowPre = m_dataGridView.Rows[e.RowIndex - 2];
					DataGridViewRow gridViewRowCur = m_dataGridView.Rows[e.RowIndex - 1];

					int iColumnIndex = m_dataGridView.Columns.IndexOf(m_columnTemplateDataset);
					int iNameIndex = m_dataGridView.Columns.IndexOf(m_columnDataset);
					m_dataGridView.Columns.IndexOf(m_columnTemplateDatasource);
					for (int i = 0; i < gridViewRowPre.Cells.Count; i++)
					{
						strValue = gridViewRowCur.Cells[i].EditedFormattedValue as string;
						if (strValue.Equals(string.Empty) && i != iColumnIndex && i != iNameIndex)
						{
							try
							{
								// A copied value that its combo cell rejects is skipped silently
								// by the inner catch, and the loop moves on to the next column.
								gridViewRowCur.Cells[i].Value = gridViewRowPre.Cells[i].Value;
							}
							catch
							{

							}

						}
					}
					strValue = gridViewRowCur.Cells[iNameIndex].EditedFormattedValue as string;
					string strTarget = gridViewRowCur.Cells[m_dataGridView.Columns.IndexOf(m_columnDatasource)].Value as string;
					if (string.IsNullOrEmpty(strValue) && !string.IsNullOrEmpty(strTarget))
					{
						// The suffix is the filled row's index, so e.RowIndex = 3 asks for
						// "New_Templet_2". GetAvailableDatasetName returns a name that is free in
						// the chosen target datasource.
						gridViewRowCur.Cells[iNameIndex].Value = Application.ActiveApplication.Workspace.Datasources[strTarget].Datasets.GetAvailableDatasetName("New_Templet_" + (e.RowIndex - 1));
					}
				}
				else
				{
					// Index 0 and index 1 both resolve to row 0, so this branch only ever fills
					// the first row.
					DataGridViewRow gridViewRowTemp = null;
					if (e.RowIndex == 0)
					{
						gridViewRowTemp = m_dataGridView.Rows[e.RowIndex];
					}
					else
					{
						gridViewRowTemp = m_dataGridView.Rows[e.RowIndex - 1];
					}
					int iTempIndex = m_dataGridView.Columns.IndexOf(m_columnDatasource);
					strValue = gridViewRowTemp.Cells[iTempIndex].EditedFormattedValue as string;
					// A target datasource is picked only when the cell is empty. The order is: the
					// first writable active datasource, then the datasource of the first active
					// dataset that is writable, then the first writable datasource in the
					// workspace.
					if (strValue.Equals(string.Empty))
					{
						if (Application.ActiveDatasources.Length > 0)
						{
							string writableAlias = string.Empty;
							for (int i = 0; i < Application.ActiveDatasources.Length; i++)
							{
								if (!Application.ActiveDatasources[i].IsReadOnly)
								{
									writableAlias = Application.ActiveDatasources[i].Alias;
									break;
								}
							}
							if (writableAlias.Length != 0)
							{
								gridViewRowTemp.Cells[iTempIndex].Value = writableAlias;
							}
							else
							{
								// Items[0] is the first non-read-only alias added in Load. If that
								// list is empty, this throws, and the outer catch skips the
								// remaining defaults.
								gridViewRowTemp.Cells[iTempIndex].Value = m_columnDatasource.Items[0];
							}
						}
						else if (Application.ActiveDatasets.Length > 0)
						{

							string writableAlias = string.Empty;
							for (int i = 0; i < Application.ActiveDatasets.Length; i++)
							{
								if (!Application.ActiveDatasets[i].Datasource.IsReadOnly)
								{
									writableAlias = Application.ActiveDatasets[i].Datasource.Alias;
									break;
								}
							}
							if (writableAlias.Length != 0)
							{
								gridViewRowTemp.Cells[iTempIndex].Value = writableAlias;
							}
							else
							{
								gridViewRowTemp.Cells[iTempIndex].Value = m_columnDatasource.Items[0];
							}
						}
						else
						{
							string writableAlias = string.Empty;
							for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
							{
								if (!Application.ActiveApplication.Workspace.Datasources[i].IsReadOnly)
								{
									writableAlias = Application.ActiveApplication.Workspace.Datasources[i].Alias;
									break;
								}
							}
							// With no writable datasource in the workspace this stores an empty
							// string, which leaves the target source blank.
							gridViewRowTemp.Cells[iTempIndex].Value = writableAlias;
						}
					}

					//数据集
					iTempIndex = m_dataGridView.Columns.IndexOf(m_columnDataset);
					strValue = gridViewRowTemp.Cells[iTempIndex].EditedFormattedValue as string;
					if (strValue.Equals(string.Empty))
					{
						DataGridViewCell Cell = gridViewRowTemp.Cells[iTempIndex];
						string datasetName = "New_Templet";
						SuperMap.Data.Workspace m_work = Application.ActiveApplication.Workspace;
						iTempIndex = m_dataGridView.Columns.IndexOf(m_columnDatasource);
						// The target source is read from row e.RowIndex to decide where the name
						// must be free. If none is set, the plain "New_Templet" is used.
						string strDatasource = m_dataGridView[iTempIndex, e.RowIndex].Value as string;
						if (strDatasource != null && strDatasource.Length != 0)
						{
							Datasource temDatasource = m_work.Datasources[strDatasource];
							datasetName = temDatasource.Datasets.GetAvailableDatasetName(datasetName);
						}

						Cell.Value = datasetName;
					}
					//模板数据集所在的
                        iTempIndex = m_dataGridView.Columns.IndexOf(m_columnTemplateDatasource);
						strValue = gridViewRowTemp.Cells[iTempIndex].EditedFormattedValue as string;
						// Setting the template datasource raises CellValueChanged, which fills
						// this row's template dataset list and picks a dataset in it.
						if (strValue.Equals(string.Empty))
						{
							if (Application.ActiveDatasources.Length > 0)
							{
								gridViewRowTemp.Cells[iTempIndex].Value = Application.ActiveDatasources[0].Alias;
							}
							else
							{
								// Items[0] is the first workspace alias from Load, in sorted
								// column order.
								gridViewRowTemp.Cells[iTempIndex].Value = m_columnTemplateDatasource.Items[0];
							}
						}
				}
			}
			catch
			{
			}
		}

		// Properties
		public DataGridView DataGridView
		{
			get
			{
				return this.m_dataGridView;
			}
		}

		/// <summary>
		/// Reacts only to the template datasource column. It rebuilds that row's template dataset
		/// combo from the chosen datasource's datasets. Unlike RowsAdded, it writes failures to the
		/// application output.
		/// </summary>
		private void m_dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				DataGridViewColumn column = this.m_dataGridView.Columns[e.ColumnIndex];
				if (!object.ReferenceEquals(this.m_columnTemplateDatasource, column))
				{
					return;
				}
				else
				{
					int iTempIndex = this.m_dataGridView.Columns.IndexOf(m_columnTemplateDataset);
					System.Windows.Forms.DataGridViewComboBoxCell comboCell = this.m_dataGridView.Rows[e.RowIndex].Cells[iTempIndex] as System.Windows.Forms.DataGridViewComboBoxCell;
					// The value is cleared before the items so the cell never holds a name missing
					// from its new list.
					comboCell.Value = null;
					comboCell.Items.Clear();
					
                    SuperMap.Data.Workspace m_work = Application.ActiveApplication.Workspace;
					iTempIndex = this.m_dataGridView.Columns.IndexOf(m_columnTemplateDatasource);
					string strDatasource = this.m_dataGridView[iTempIndex, e.RowIndex].Value as string;
					if (strDatasource != null && strDatasource.Length != 0)
					{
						Datasource temDatasource = m_work.Datasources[strDatasource];
						for (int i = 0; i < temDatasource.Datasets.Count; i++)
						{
							comboCell.Items.Add(temDatasource.Datasets[i].Name);
						}
						// The first active dataset is chosen only if this datasource holds that
						// same dataset object, not merely one with the same name. Otherwise the
						// datasource's first dataset is chosen.
						if (Application.ActiveDatasets.Length != 0 && temDatasource.Datasets.Contains(Application.ActiveDatasets[0].Name)
							&& temDatasource.Datasets[Application.ActiveDatasets[0].Name] == Application.ActiveDatasets[0])
						{
							comboCell.Value = Application.ActiveDatasets[0].Name;
						}
						else if (comboCell.Items.Count != 0)
						{
							comboCell.Value = temDatasource.Datasets[0].Name;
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
		/// Committing on every dirty change makes a combo selection raise CellValueChanged at once,
		/// instead of only when the cell loses focus.
		/// </summary>
		private void m_dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			this.m_dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>
		/// After the user edits a target dataset name, spaces become underscores and the name is
		/// made free in the row's target datasource. For example, "my data" becomes "my_data", or
		/// another available name if that one is taken. An empty cell throws in Replace, and the
		/// exception is ignored.
		/// </summary>
		private void m_dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				DataGridViewColumn column = this.m_dataGridView.Columns[e.ColumnIndex];
				DataGridViewCell cell = this.m_dataGridView[e.ColumnIndex, e.RowIndex];
				if (!object.ReferenceEquals(this.m_columnDataset, column))
				{
					return;
				}
				else
				{
					SuperMap.Data.Workspace m_work = Application.ActiveApplication.Workspace;
					int iTempIndex = this.m_dataGridView.Columns.IndexOf(m_columnDatasource);
					string strDatasource = this.m_dataGridView[iTempIndex, e.RowIndex].Value as string;
					if (strDatasource != null && strDatasource.Length != 0)
					{
						Datasource temDatasource = m_work.Datasources[strDatasource];
						string datasetName = cell.Value as string;
						datasetName = datasetName.Replace(' ', '_');
						datasetName = temDatasource.Datasets.GetAvailableDatasetName(datasetName);
						cell.Value = datasetName;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The target column lists only writable datasources, while the template column lists all
		/// of them. Both lists are cleared first so repeated loads do not duplicate entries.
		/// </summary>
		private void _DatasetNewTemplate_Load(object sender, EventArgs e)
		{
			this.m_columnDatasource.Items.Clear();
			this.m_columnTemplateDatasource.Items.Clear();
			this.m_columnDatasource.ValueType = typeof(string);
			this.m_columnTemplateDatasource.ValueType = typeof(string);
			SuperMap.Data.Workspace m_work = Application.ActiveApplication.Workspace;
			for (int i = 0; i < m_work.Datasources.Count; i++)
			{
				if (!m_work.Datasources[i].IsReadOnly)
				{
					this.m_columnDatasource.Items.Add(m_work.Datasources[i].Alias);
				}
				this.m_columnTemplateDatasource.Items.Add(m_work.Datasources[i].Alias);
			}
			// Adding the first row here triggers RowsAdded, which fills that row's defaults.
			this.m_dataGridView.Rows.Add();
		}

		/// <summary>
		/// Returns one entry per committed row, skipping the new-row placeholder, in grid order.
		/// The i-th entry matches the i-th entries of DatasetNames and Datasources.
		/// </summary>
		public Dataset[] TemplateDatasets
		{
			get
			{
				ArrayList arrRet = new ArrayList();
				Dataset targetDataset = null;
                SuperMap.Data.Workspace workspace = Application.ActiveApplication.Workspace;
				foreach (DataGridViewRow rowRecord in this.m_dataGridView.Rows)
				{
					if (!rowRecord.IsNewRow)
					{
						try
						{
							string strDatasource = rowRecord.Cells[this.m_dataGridView.Columns.IndexOf(this.m_columnTemplateDatasource)].Value as string;
							string strDataset = rowRecord.Cells[this.m_dataGridView.Columns.IndexOf(this.m_columnTemplateDataset)].Value as string;
							targetDataset = workspace.Datasources[strDatasource].Datasets[strDataset];
						}
						catch
						{
							// A row whose datasource or dataset lookup fails yields null, which
							// keeps the array aligned with the other two.
							targetDataset = null;
						}
						arrRet.Add(targetDataset);
					}
				}
				return arrRet.ToArray(typeof(Dataset)) as Dataset[];
			}
		}

		/// <summary>
		/// Returns the target names as stored in the cells, one per committed row. A cell with no
		/// string value gives null.
		/// </summary>
		public string[] DatasetNames
		{
			get
			{
				ArrayList arrRet = new ArrayList();
				string strValue = string.Empty;
				foreach (DataGridViewRow rowRecord in this.m_dataGridView.Rows)
				{
					if (!rowRecord.IsNewRow)
					{
						try
						{
							strValue = rowRecord.Cells[m_dataGridView.Columns.IndexOf(m_columnDataset)].Value as string;
						}
						catch
						{
							strValue = string.Empty;
						}
						arrRet.Add(strValue);
					}
				}
				return arrRet.ToArray(typeof(string)) as string[];
			}
		}

		/// <summary>
		/// Resolves each committed row's target datasource alias through the workspace, adding one
		/// entry per row in grid order.
		/// </summary>
		public Datasource[] Datasources
		{
			get
			{
				ArrayList arrRet = new ArrayList();
				string strValue = string.Empty;
				Datasource datasource = null;
                SuperMap.Data.Workspace workspace = Application.ActiveApplication.Workspace;
				foreach (DataGridViewRow rowRecord in this.m_dataGridView.Rows)
				{
					if (!rowRecord.IsNewRow)
					{
						try
						{
							strValue = rowRecord.Cells[m_dataGridView.Columns.IndexOf(m_columnDatasource)].Value as string;
							datasource = workspace.Datasources[strValue];
						}
						catch
						{
						}
						arrRet.Add(datasource);
					}
				}
				return arrRet.ToArray(typeof(Datasource)) as Datasource[];
			}
		}

	}
}
