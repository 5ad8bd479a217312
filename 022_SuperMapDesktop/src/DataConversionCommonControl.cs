/*
 * Lists the source vector datasets of one conversion job in a grid, one row per dataset, and keeps
 * a DataConversionResultInfo in each row's Tag. That info records the source dataset, the target
 * datasource and dataset name, and any chosen coordinate, conversion or connection field. Setting
 * ConversionType decides which columns show and which field types qualify, so it must come before
 * datasets are added through InitializeDataGridView or the Add button. Cell edits flow back into
 * the row's info, except while m_isNewAdd is set during bulk filling. GetAvailableName keeps
 * target names unique in each target datasource and across rows, and ConversionList plus
 * ButtonOK/EnableButtonOK expose the result to the host.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using static SuperMap.Desktop.UI.CommonToolkit;
using SuperMap.Desktop.Controls.Temp;
using SuperMap.Desktop.Controls;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
	public partial class DataConversionCommonControl : UIUserControl
	{
		/// <summary>
		/// Never assigned, so it keeps the default 0, which is the index column because the grid
		/// adds m_columnNumber first.
		/// </summary>
		private int m_numberColumn;
		/// <summary>
		/// Shared image lists from ImageWrap, indexed through ImageWrap's type-to-index lookups
		/// when a row is built.
		/// </summary>
		private ImageList m_imageList;
		private ImageList m_imageDatasourecList;
		/// <summary>
		/// Field types that may be offered in the coordinate and connection-field combos; filled
		/// only by SetCoordinateFieldType, so it stays empty for conversion types that never call
		/// it, and AddDataset then skips the coordinate cells.
		/// </summary>
		private List<FieldType> m_fieldTypes;
		/// <summary>
		/// While true, CellValueChanged ignores edits, so cell values written while rows are being
		/// built or restored do not re-derive target names or overwrite the row's info.
		/// </summary>
		private bool m_isNewAdd;
		/// <summary>
		/// Direction for the next click on the dataset header; flipped after each sort so clicks
		/// alternate ascending and descending.
		/// </summary>
		private bool m_isSortAscending;
		/// <summary>
		/// Working copy of the row infos; rebuilt from the row tags by GetConversionList and kept
		/// roughly in step by AddDataset and the Remove button.
		/// </summary>
		private List<DataConversionResultInfo> m_conversionList;
		private bool m_buttonOK;
		/// <summary>
		/// These indices must match the column order passed to Columns.AddRange in
		/// InitializeComponent (index 0, type 1, dataset 2, ... field 11); reordering the columns
		/// there breaks every cell lookup below.
		/// </summary>
		private int m_typeColumn = 1;
		private int m_datasetColumn = 2;
		private int m_datasourceColumn = 3;
		private int m_desDatasourceColumn = 4;
		private int m_desDatasetColumn = 5;
		private int m_XColumn = 6;
		private int m_YColumn = 7;
		private int m_ZColumn = 8;
		private int m_fromZColumn = 9;
		private int m_toZColumn = 10;
		private int m_fieldColumn = 11;
		/// <summary>
		/// Default until a host sets ConversionType; the designer layout already fits it, since it
		/// needs no extra columns.
		/// </summary>
		private DataConversionType m_conversionType = DataConversionType.DCT_LINE_REGION;
		/// <summary>
		/// Wires the end-edit and header-click handlers, then localizes texts. With the grid still
		/// empty, SetToolButtonEnable disables all four toolbar buttons, and m_isNewAdd starts
		/// true, so edits are ignored until the first bulk add finishes.
		/// </summary>
		public DataConversionCommonControl()
		{
			InitializeComponent();
			m_dataGridView.CellEndEdit += new DataGridViewCellEventHandler(m_dataGridView_CellEndEdit);
			m_dataGridView.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(m_dataGridView_ColumnHeaderMouseClick);
			m_columnNumber.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			InitializeResource();
			SetToolButtonEnable();
			m_imageList = ImageWrap.DatasetTypeImageList;
			m_imageDatasourecList = ImageWrap.DatasourceTypeImageList;
			m_conversionList = new List<DataConversionResultInfo>();
			m_fieldTypes = new List<FieldType>();
			m_isNewAdd = true;
			m_isSortAscending = true;
			m_buttonOK = true;
		}

		/// <summary>
		/// Only a click on column 2, the source dataset column, sorts; the first click sorts
		/// ascending and each later click reverses the direction.
		/// </summary>
		void m_dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			try
			{
				if (e.ColumnIndex == 2)
				{
					if (m_isSortAscending)
					{
						Sort(SortOrder.Ascending);
					}
					else
					{
						Sort(SortOrder.Descending);
					}
					m_isSortAscending = !m_isSortAscending;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Rebuilds the grid in sorted order: records each row's selection, groups the source
		/// datasets by type, sorts each group by name, then recreates every row and puts back its
		/// earlier settings and selection.
		/// </summary>
		private void Sort(SortOrder sortMode)
		{
			try
			{
				// Selection is keyed by source dataset, not row index, because row positions
				// change after the rebuild.
				Dictionary<Dataset, bool> indexList = new Dictionary<Dataset, bool>();
				// Refreshes m_conversionList from the current row tags so the grouping below sees
				// exactly the rows on screen.
				GetConversionList();
				foreach (DataGridViewRow row in m_dataGridView.Rows)
				{
					// Expects every row to carry an info in its Tag.
					indexList[(row.Tag as DataConversionResultInfo).SrcDataset] = row.Selected;
				}
				List<Dataset> pointList = new List<Dataset>();
				List<Dataset> lineList = new List<Dataset>();
				List<Dataset> regionList = new List<Dataset>();
				List<Dataset> textList = new List<Dataset>();
				List<Dataset> point3DList = new List<Dataset>();
				List<Dataset> line3DList = new List<Dataset>();
				List<Dataset> region3DList = new List<Dataset>();
				List<Dataset> lineMList = new List<Dataset>();
				List<Dataset> networkList = new List<Dataset>();
				List<Dataset> otherList = new List<Dataset>();
				// Any type not named here, such as CAD or Tabular, falls into the last group.
				foreach (DataConversionResultInfo info in m_conversionList)
				{
					if (info.SrcDataset.Type == DatasetType.Point)
					{
						pointList.Add(info.SrcDataset);
					}
					else if (info.SrcDataset.Type == DatasetType.Line)
					{
						lineList.Add(info.SrcDataset);
					}
					else if (info.SrcDataset.Type == DatasetType.Region)
					{
						regionList.Add(info.SrcDataset);
					}
					else if (info.SrcDataset.Type == DatasetType.Text)
					{
						textList.Add(info.SrcDataset);
					}
					else if (info.SrcDataset.Type == DatasetType.LineM)
					{
						lineMList.Add(info.SrcDataset);
					}
					else if (info.SrcDataset.Type == DatasetType.Line3D)
					{
						line3DList.Add(info.SrcDataset);
					}
					else if (info.SrcDataset.Type == DatasetType.Region3D)
					{
						region3DList.Add(info.SrcDataset);
					}
					else if (info.SrcDataset.Type == DatasetType.Point3D)
					{
						point3DList.Add(info.SrcDataset);
					}	
					else if (info.SrcDataset.Type == DatasetType.Network)
					{
						networkList.Add(info.SrcDataset);
					}
					else
					{
						otherList.Add(info.SrcDataset);
					}
				}
				Dataset[] pointDatasets = pointList.ToArray();
				Dataset[] lineDatasets = lineList.ToArray();
				Dataset[] regionDatasets = regionList.ToArray();
				Dataset[] textDatasets = textList.ToArray();
				Dataset[] point3DDatasets = point3DList.ToArray();
				Dataset[] line3DDatasets = line3DList.ToArray();
				Dataset[] region3DDatasets = region3DList.ToArray();
				Dataset[] lineMDatasets = lineMList.ToArray();
				Dataset[] networkDatasets = networkList.ToArray();
				Dataset[] otherDatasets = otherList.ToArray();
				// Each group is sorted on its own by name in the requested direction; the arrays
				// are passed by ref so the call can hand back a reordered array.
				_Toolkit.DatasetSort(ref pointDatasets, DatasetSortField.Name, sortMode);
				_Toolkit.DatasetSort(ref lineDatasets, DatasetSortField.Name, sortMode);
				_Toolkit.DatasetSort(ref regionDatasets, DatasetSortField.Name, sortMode);
				_Toolkit.DatasetSort(ref textDatasets, DatasetSortField.Name, sortMode);
				_Toolkit.DatasetSort(ref point3DDatasets, DatasetSortField.Name, sortMode);
				_Toolkit.DatasetSort(ref line3DDatasets, DatasetSortField.Name, sortMode);
				_Toolkit.DatasetSort(ref region3DDatasets, DatasetSortField.Name, sortMode);
				_Toolkit.DatasetSort(ref lineMDatasets, DatasetSortField.Name, sortMode);
				_Toolkit.DatasetSort(ref networkDatasets, DatasetSortField.Name, sortMode);
				_Toolkit.DatasetSort(ref otherDatasets, DatasetSortField.Name, sortMode);
				List<Dataset> datasets = new List<Dataset>();
				// Ascending joins the groups as point, line, LineM, network, region, 3D point, 3D
				// line, 3D region, text, other; descending uses the reverse group order. For
				// points "b","a" and a line "c", ascending gives a, b, c and descending gives c,
				// b, a.
				switch (sortMode)
				{
					case SortOrder.Ascending:
						datasets.AddRange(pointDatasets);
						datasets.AddRange(lineDatasets);
						datasets.AddRange(lineMDatasets);
						datasets.AddRange(networkDatasets);
						datasets.AddRange(regionDatasets);
						datasets.AddRange(point3DDatasets);
						datasets.AddRange(line3DDatasets);
						datasets.AddRange(region3DDatasets);
						datasets.AddRange(textDatasets);
						datasets.AddRange(otherDatasets);
						break;
					case SortOrder.Descending:
						datasets.AddRange(otherDatasets);
						datasets.AddRange(textDatasets);
						datasets.AddRange(region3DDatasets);
						datasets.AddRange(line3DDatasets);
						datasets.AddRange(point3DDatasets);
						datasets.AddRange(regionDatasets);
						datasets.AddRange(networkDatasets);
						datasets.AddRange(lineMDatasets);
						datasets.AddRange(lineDatasets);
						datasets.AddRange(pointDatasets);
						break;
				}
				if (datasets.Count > 0)
				{
					// Copied before the rows are cleared, because AddDataset gives every rebuilt
					// row a fresh info with default settings.
					List<DataConversionResultInfo> oldInfos = new List<DataConversionResultInfo>(m_conversionList);
					// Saves the flag and forces it on so the cell writes in AddDataset and
					// RestoreRowInfo do not fire the renaming logic in CellValueChanged.
					bool isNewAdd = m_isNewAdd;
					m_isNewAdd = true;
					// Clearing raises RowsRemoved, which renumbers and updates the buttons on an
					// empty grid.
					m_dataGridView.Rows.Clear();
					List<Datasource> desdatasources = GetDatasources();
					foreach (Dataset dataset in datasets)
					{
						// Appends a row at the bottom with default target datasource, generated
						// name and default fields.
						AddDataset(dataset as DatasetVector, desdatasources);
						// Takes the first stored info for this dataset and removes it from the
						// pool, so a second row for the same dataset picks up the next stored info
						// rather than the same one.
						DataConversionResultInfo oldInfo = oldInfos.Find(item => item.SrcDataset == dataset);
						if (oldInfo != null && m_dataGridView.Rows.Count > 0)
						{
							oldInfos.Remove(oldInfo);
							// The new row is the last one, so its index is Count - 1.
							RestoreRowInfo(m_dataGridView.Rows.Count - 1, oldInfo);
						}
					}
					m_isNewAdd = isNewAdd;
					// Row tags now hold the restored infos, so the list is rebuilt from them.
					GetConversionList();
					// Loops over the number of distinct source datasets recorded before the
					// rebuild and reapplies each row's earlier selection by its dataset.
					for (int i = 0; i < indexList.Count; i++)
					{
						m_dataGridView.Rows[i].Selected = indexList[(m_dataGridView.Rows[i].Tag as DataConversionResultInfo).SrcDataset];
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Puts a stored info back onto a rebuilt row and copies its non-empty values into the
		/// cells, so user choices survive a sort; empty values leave the defaults that AddDataset
		/// chose.
		/// </summary>
		private void RestoreRowInfo(int rowIndex, DataConversionResultInfo info)
		{
			try
			{
				// The old info object replaces the fresh one AddDataset created, so later edits
				// update the object the caller already holds.
				m_dataGridView.Rows[rowIndex].Tag = info;
				if (info.DesDatasource != null)
				{
					m_dataGridView[m_desDatasourceColumn, rowIndex].Value = info.DesDatasource.Alias;
				}
				// The values and columns arrays pair up by position: target name, X, Y, Z, from-Z,
				// to-Z.
				string[] values = { info.DesDatasetName, info.CoordinateX, info.CoordinateY, info.CoordinateZ, info.CoordinateFromZ, info.CoordinateToZ };
				int[] columns = { m_desDatasetColumn, m_XColumn, m_YColumn, m_ZColumn, m_fromZColumn, m_toZColumn };
				for (int i = 0; i < values.Length; i++)
				{
					if (!string.IsNullOrEmpty(values[i]))
					{
						m_dataGridView[columns[i], rowIndex].Value = values[i];
					}
				}
				// Point-to-line rows keep their field in ConnectionField, all other types in
				// ConversionField; both show in the same column.
				string field = m_conversionType == DataConversionType.DCT_POINT_LINE ? info.ConnectionField : info.ConversionField;
				if (!string.IsNullOrEmpty(field))
				{
					m_dataGridView[m_fieldColumn, rowIndex].Value = field;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Fills the grid with the given datasets, keeping only vector datasets whose type
		/// GetDatasetType allows for the current ConversionType. Unlike the Add button, it does not
		/// skip datasets already in the grid.
		/// </summary>
		public void InitializeDataGridView(Dataset[] ActiveDatasets)
		{
			try
			{
				if (ActiveDatasets != null && ActiveDatasets.Length > 0)
				{
					List<DatasetType> datasetTypeAll = GetDatasetType();
					List<Datasource> desDatasources = GetDatasources();
					// Suppresses CellValueChanged while the rows are filled; it is cleared only
					// when at least one dataset was passed, so a null or empty array leaves it on
					// until the first add through the dialog.
					m_isNewAdd = true;
					for (int i = 0; i < ActiveDatasets.Length; i++)
					{
						if (datasetTypeAll.Contains(ActiveDatasets[i].Type))
						{
							if (ActiveDatasets[i] is DatasetVector)
							{
								DatasetVector vector = ActiveDatasets[i] as DatasetVector;
								AddDataset(vector, desDatasources);
							}
						}
					}
					m_isNewAdd = false;
				}
				// Leaves no row selected after filling, and reports through SetButtonOKEnabled
				// whether any row was added.
				m_dataGridView.ClearSelection();
				SetButtonOKEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Replaces the designer's placeholder texts and images with localized resources.
		/// </summary>
		private void InitializeResource()
		{
			try
			{
				m_toolStripButtonAdd.Text = AssistanceResources.String_NetFormWorkButtonAdd;
				m_toolStripButtonRemove.Text = Resources.String_ToolBar_Delete;
				m_toolStripButtonSelectedAll.Text = Resources.String_ToolBar_SelectAll;
				m_toolStripButtonReverseSelected.Text = Resources.String_ToolBar_SelectInverse;
				m_toolStripButtonUndifySet.Text = AssistanceResources.String_ButtonUniteSet;
				m_toolStripButtonAdd.Image = Resources.Image_ToolButton_Add;
				m_toolStripButtonRemove.Image = Resources.Image_ToolButton_Delete;
				m_toolStripButtonSelectedAll.Image = Resources.Image_ToolButton_SelectAll;
				m_toolStripButtonReverseSelected.Image = Resources.Image_ToolButton_SelectInverse;
				m_toolStripButtonUndifySet.Image = Resources.Image_ToolButton_Setting;
				m_columnNumber.HeaderText = Resources.String_ColumnHeader_Index;
				m_ColumnType.HeaderText = AssistanceResources.String_CacheBuilder3D_ColumnDatasetType;
				m_ColumnDataset.HeaderText = AssistanceResources.String_ColumnHeader_SourceDataset;
				m_ColumnDatasource.HeaderText = AssistanceResources.String_ColumnHeader_SourceDatasource;
				m_ColumnDesDataset.HeaderText = AssistanceResources.String_DesDatasetName;
				m_ColumnDesDatasource.HeaderText = AssistanceResources.String_DesDatasourceName;
				m_ColumnConversionField.HeaderText = AssistanceResources.String_ColumnConversionField;
				m_ColumnX.HeaderText = AssistanceResources.String_Xcoordinate;
				m_ColumnY.HeaderText = AssistanceResources.String_Ycoordinate;
				m_ColumnZ.HeaderText = AssistanceResources.String_Zcoordinate;
				m_ColumnLineFromZ.HeaderText = AssistanceResources.String_FromZcoordinate;
				m_ColumnLineToZ.HeaderText = AssistanceResources.String_ToZcoordinate;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Setting the type rearranges the columns and field-type list at once, so it has to happen
		/// before rows are added; AddDataset fills only columns that are visible at that time.
		/// </summary>
		internal DataConversionType ConversionType
		{
			get
			{
				return m_conversionType;
			}
			set
			{
				m_conversionType = value;
				SetDgvColumns();
			}
		}

		/// <summary>
		/// Shows the extra columns a conversion type needs and sizes them; types without a branch
		/// keep the designer layout. Columns are only ever made visible here, never hidden again,
		/// so a later call with another type adds its columns to those already shown.
		/// </summary>
		private void SetDgvColumns()
		{
			try
			{
				// Table-to-point needs X and Y field columns; Y gets a minimum width and leaves
				// fill sizing to the other columns.
				if (m_conversionType == DataConversionType.DCT_TABULAR_POINT)
				{
					m_ColumnDesDataset.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
					m_ColumnDesDataset.Width = 120;
					m_ColumnX.Visible = true;
					m_ColumnY.Visible = true;
					m_ColumnY.MinimumWidth = 80;
					m_ColumnY.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
					SetCoordinateFieldType();
				}
				else if (m_conversionType == DataConversionType.DCT_FIELD_TEXT)
				{
					m_ColumnDesDataset.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
					m_ColumnDesDataset.Width = 120;
					m_ColumnConversionField.Visible = true;
					m_ColumnConversionField.MinimumWidth = 80;
					m_ColumnConversionField.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
				}
				else if (m_conversionType == DataConversionType.DCT_2DPOINT_3DPOINT || m_conversionType == DataConversionType.DCT_2DREGION_3DREGION)
				{
					m_ColumnDesDataset.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
					m_ColumnDesDataset.Width = 120;
					m_ColumnZ.Visible = true;
					m_ColumnZ.MinimumWidth = 80;
					m_ColumnZ.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
					SetCoordinateFieldType();
				}
				else if (m_conversionType == DataConversionType.DCT_2DLINE_3DLINE)
				{
					m_ColumnDesDataset.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
					m_ColumnDesDataset.Width = 100;
					m_ColumnLineFromZ.Visible = true;
					m_ColumnLineFromZ.Width = 70;
					m_ColumnLineFromZ.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
					m_ColumnLineToZ.Visible = true;
					m_ColumnLineToZ.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
					SetCoordinateFieldType();
				}
				else if (m_conversionType == DataConversionType.DCT_GIS_CAD)
				{
					m_ColumnDesDataset.Visible = false;
					m_ColumnDesDatasource.Visible = false;
					m_toolStripButtonUndifySet.Visible = false;
					m_toolStripSeparator1.Visible = false;
					m_ColumnDataset.SortMode = DataGridViewColumnSortMode.Automatic;
					m_ColumnDatasource.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				}
				else if (m_conversionType == DataConversionType.DCT_POINT_LINE)
				{
					m_ColumnDesDataset.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
					m_ColumnDesDataset.Width = 110;
					m_ColumnConversionField.Visible = true;
					m_ColumnConversionField.MinimumWidth = 70;
					m_ColumnConversionField.HeaderText = AssistanceResources.String_ConnctionField;
					m_ColumnConversionField.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
					SetCoordinateFieldType();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Rebuilds the allowed field types: Int16, Int32, Single and Double always; table-to-point
		/// also allows text, and point-to-line also allows text and Int64.
		/// </summary>
		private void SetCoordinateFieldType()
		{
			try
			{
				m_fieldTypes.Clear();
				m_fieldTypes.Add(FieldType.Int16);
				m_fieldTypes.Add(FieldType.Int32);
				m_fieldTypes.Add(FieldType.Single);
				m_fieldTypes.Add(FieldType.Double);
				if (m_conversionType == DataConversionType.DCT_TABULAR_POINT)
				{
					m_fieldTypes.Add(FieldType.Text);
					m_fieldTypes.Add(FieldType.WText);
				}
				if (m_conversionType == DataConversionType.DCT_POINT_LINE)
				{
					m_fieldTypes.Add(FieldType.Text);
					m_fieldTypes.Add(FieldType.WText);
					m_fieldTypes.Add(FieldType.Int64);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Rebuilds the list from the rows on each read and returns the control's own list
		/// instance, which later calls clear and refill.
		/// </summary>
		internal List<DataConversionResultInfo> ConversionList
		{
			get
			{
				GetConversionList();
				return m_conversionList;
			}
		}

		/// <summary>
		/// Collects the info of each row that has a tag, in row order; rows without a tag are
		/// skipped.
		/// </summary>
		private void GetConversionList()
		{
			try
			{
				m_conversionList.Clear();
				if (m_dataGridView.Rows.Count > 0)
				{
					DataConversionResultInfo info = null;
					foreach (DataGridViewRow row in m_dataGridView.Rows)
					{
						info = null;
						if (row.Tag != null)
						{
							info = row.Tag as DataConversionResultInfo;
							m_conversionList.Add(info);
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
		/// Records whether rows were selected and clears that selection before adding. If nothing
		/// was selected beforehand, the selection is cleared again after adding, so the Add button
		/// leaves no new selection in that case.
		/// </summary>
		private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
		{
			try
			{
				bool seleteed = false;
				if (m_dataGridView.SelectedRows != null && m_dataGridView.SelectedRows.Count > 0)
				{
					seleteed = true;
				}
				if (m_dataGridView.SelectedRows != null && m_dataGridView.SelectedRows.Count > 0)
				{
					m_dataGridView.ClearSelection();
				}
				AddDatasets();
				if (!seleteed)
				{
					m_dataGridView.ClearSelection();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Opens the dataset browser limited to the types the current conversion accepts and adds
		/// each chosen dataset as a new row.
		/// </summary>
		private void AddDatasets()
		{
			try
			{
				List<DatasetType> datasetTypeAll = GetDatasetType();
				FormDatasetBrowse browse = new FormDatasetBrowse();
				browse.DatasetTypes = datasetTypeAll.ToArray();
				if (browse.ShowDialog() == DialogResult.OK)
				{
					List<Datasource> desDatasources = GetDatasources();
					Dataset[] datasets = browse.ListDatasets.ToArray();
					List<Dataset> existDatasets = new List<Dataset>();
					// Table-to-point and field-to-text may list the same source dataset more than
					// once; every other type skips datasets already present in the grid.
					if (m_conversionType != DataConversionType.DCT_FIELD_TEXT && m_conversionType != DataConversionType.DCT_TABULAR_POINT)
					{
						existDatasets = GetExistDatasets();
					}
					// Suppresses CellValueChanged while the new rows are filled, then allows edits
					// again.
					m_isNewAdd = true;
					for (int i = 0; i < datasets.Length; i++)
					{
						if (!existDatasets.Contains(datasets[i]))
						{
							DatasetVector vector = datasets[i] as DatasetVector;
							AddDataset(vector, desDatasources);
						}
					}
					m_isNewAdd = false;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Builds one row for a vector dataset: index, type image, source names, default target
		/// datasource, a unique target name and default field choices, all mirrored into a new info
		/// held in the row's Tag.
		/// </summary>
		private void AddDataset(DatasetVector dataset, List<Datasource> desDatasource)
		{
			try
			{
				// Adding the row first raises RowsAdded, so the toolbar and OK state update before
				// the cells are filled.
				int rowIndex = m_dataGridView.Rows.Add();
				int datasetImageIndex = ImageWrap.GetDatasetImageIndexByType(dataset.Type);
				Image datasetImage = m_imageList.Images[datasetImageIndex];
				int datasourceImageIndex = ImageWrap.GetDatasourceImageIndexByType(dataset.Datasource.EngineType);			
				Image datasourceImage = m_imageDatasourecList.Images[datasourceImageIndex];
				DataConversionResultInfo info = new DataConversionResultInfo();
				info.SrcDataset = dataset;
				m_dataGridView.Rows[rowIndex].Tag = info;
				// Index shown is one-based, so row 0 shows "1".
				m_dataGridView[m_numberColumn, rowIndex].Value = (rowIndex + 1).ToString();
				m_dataGridView[m_typeColumn, rowIndex].Value = datasetImage;
				(m_dataGridView[m_datasetColumn, rowIndex] as DataGridViewImageAndTextCell).StringValue = dataset.Name;
				(m_dataGridView[m_datasetColumn, rowIndex] as DataGridViewImageAndTextCell).ImageValue = datasetImage;
				(m_dataGridView[m_datasourceColumn, rowIndex] as DataGridViewImageAndTextCell).StringValue = dataset.Datasource.Alias;
				(m_dataGridView[m_datasourceColumn, rowIndex] as DataGridViewImageAndTextCell).ImageValue = datasourceImage;
				DataGridViewComboBoxCell desCell = m_dataGridView[m_desDatasourceColumn, rowIndex] as DataGridViewComboBoxCell;
				// With no writable, connected datasource in the workspace the target cell stays
				// empty, and no target name is generated below.
				if (desDatasource.Count > 0)
				{
					foreach (Datasource ds in desDatasource)
					{
						desCell.Items.Add(ds.Alias);
					}
					// Prefers the dataset's own datasource as target when it is in the list;
					// otherwise the first listed datasource is used.
					for (int i = 0; i < desCell.Items.Count; i++)
					{
                        if (desCell.Items[i].ToString() == dataset.Datasource.Alias)
						{
							desCell.Value = desCell.Items[i].ToString();						
							info.DesDatasource = dataset.Datasource;
							break;
						}
					}
					if (desCell.Value == null)
					{
						desCell.Value = desCell.Items[0].ToString();						
						info.DesDatasource = desDatasource[0];
					}
				}
				// The target name starts from the source dataset name and is made unique against
				// the target datasource and all other rows.
				if (m_dataGridView[m_desDatasourceColumn, rowIndex].Value != null)
				{
					Datasource currentDatasource = Application.ActiveApplication.Workspace.Datasources[desCell.Value.ToString()];
					string availableName = dataset.Name;
					availableName = GetAvailableName(rowIndex, availableName, currentDatasource.Alias);
					m_dataGridView[m_desDatasetColumn, rowIndex].Value = availableName;
					info.DesDatasetName = availableName;
				}
				// Coordinate combos are filled only for these conversion types and only when
				// SetCoordinateFieldType has filled m_fieldTypes.
				if (m_conversionType == DataConversionType.DCT_TABULAR_POINT || m_conversionType == DataConversionType.DCT_2DLINE_3DLINE
					|| m_conversionType == DataConversionType.DCT_2DPOINT_3DPOINT || m_conversionType == DataConversionType.DCT_2DREGION_3DREGION)
				{
					if (m_fieldTypes.Count > 0)
					{
						DataGridViewComboBoxCell xCell = m_dataGridView[m_XColumn, rowIndex] as DataGridViewComboBoxCell;
						DataGridViewComboBoxCell yCell = m_dataGridView[m_YColumn, rowIndex] as DataGridViewComboBoxCell;
						DataGridViewComboEditBoxCell zCell = m_dataGridView[m_ZColumn, rowIndex] as DataGridViewComboEditBoxCell;
						DataGridViewComboEditBoxCell fromZCell = m_dataGridView[m_fromZColumn, rowIndex] as DataGridViewComboEditBoxCell;
						DataGridViewComboEditBoxCell toZCell = m_dataGridView[m_toZColumn, rowIndex] as DataGridViewComboEditBoxCell;
						// Non-system fields of an allowed type go into every visible coordinate
						// combo. For non-system fields Code (Int32), Name (Text) and Elev (Double)
						// under 2D-to-3D point, Z lists Code and Elev and defaults to Code; under
						// table-to-point, X and Y list all three and default to Code.
						foreach (FieldInfo fieldInfo in dataset.FieldInfos)
						{
							if (!fieldInfo.IsSystemField && m_fieldTypes.Contains(fieldInfo.Type))
							{
								if (m_ColumnX.Visible)
								{
									xCell.Items.Add(fieldInfo.Name);
								}
								if (m_ColumnY.Visible)
								{
									yCell.Items.Add(fieldInfo.Name);
								}
								if (m_ColumnZ.Visible)
								{
									zCell.Items.Add(fieldInfo.Name);
								}
								if (m_ColumnLineFromZ.Visible)
								{
									fromZCell.Items.Add(fieldInfo.Name);
								}
								if (m_ColumnLineToZ.Visible)
								{
									toZCell.Items.Add(fieldInfo.Name);
								}
							}
						}
						// Hidden columns got no items, so their counts stay zero and nothing is
						// set for them.
						if (xCell.Items.Count > 0)
						{
							xCell.Value = xCell.Items[0];
							info.CoordinateX = xCell.Items[0].ToString();
						}
						if (yCell.Items.Count > 0)
						{
							yCell.Value = yCell.Items[0];
							info.CoordinateY = yCell.Items[0].ToString();
						}
						if (zCell.Items.Count > 0)
						{
							zCell.Value = zCell.Items[0];
							info.CoordinateZ = zCell.Items[0].ToString();
						}
						if (fromZCell.Items.Count > 0)
						{
							fromZCell.Value = fromZCell.Items[0];
							info.CoordinateFromZ = fromZCell.Items[0].ToString();
						}
						if (toZCell.Items.Count > 0)
						{
							toZCell.Value = toZCell.Items[0];
							info.CoordinateToZ = toZCell.Items[0].ToString();
						}
					}
				}
				// Field-to-text lists every field of the dataset, system fields included, and
				// defaults to the first.
				if (m_conversionType == DataConversionType.DCT_FIELD_TEXT && m_ColumnConversionField.Visible)
				{
					DataGridViewComboBoxCell fieldCell = m_dataGridView[m_fieldColumn, rowIndex] as DataGridViewComboBoxCell;
					foreach (FieldInfo fieldInfo in dataset.FieldInfos)
					{
						fieldCell.Items.Add(fieldInfo.Name);
					}
					if (fieldCell.Items.Count > 0)
					{
						fieldCell.Value = fieldCell.Items[0];
						info.ConversionField = fieldCell.Items[0].ToString();
					}
				}
				// Point-to-line lists only non-system fields of the allowed types, and stores the
				// default as the connection field.
				if (m_conversionType == DataConversionType.DCT_POINT_LINE && m_ColumnConversionField.Visible)
				{
					DataGridViewComboBoxCell fieldCell = m_dataGridView[m_fieldColumn, rowIndex] as DataGridViewComboBoxCell;
					foreach (FieldInfo fieldInfo in dataset.FieldInfos)
					{
						if (!fieldInfo.IsSystemField && m_fieldTypes.Contains(fieldInfo.Type))
						{
							fieldCell.Items.Add(fieldInfo.Name);
						}
					}
					if (fieldCell.Items.Count > 0)
					{
						fieldCell.Value = fieldCell.Items[0];
						info.ConnectionField = fieldCell.Items[0].ToString();
					}
				}
				// Appended here so the list keeps pace with the rows without a full rebuild.
				m_conversionList.Add(info);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Lists only datasources that are connected and not read-only, in workspace order; an
		/// empty list means new rows get no target datasource.
		/// </summary>
		private List<Datasource> GetDatasources()
		{
			List<Datasource> datasources = new List<Datasource>();
			try
			{
				foreach (Datasource data in Application.ActiveApplication.Workspace.Datasources)
				{
					if (!data.IsReadOnly && data.IsConnected)
					{
						datasources.Add(data);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return datasources;
		}

		/// <summary>
		/// Maps the conversion type to the source dataset types it accepts; types with no case give
		/// an empty list, so neither the browser nor InitializeDataGridView can add anything.
		/// </summary>
		private List<DatasetType> GetDatasetType()
		{
			List<DatasetType> datasetTypeAll = new List<DatasetType>();
			try
			{
				switch (m_conversionType)
				{
					case DataConversionType.DCT_LINE_REGION:
					case DataConversionType.DCT_LINE_POINT:
					case DataConversionType.DCT_2DLINE_3DLINE:
						datasetTypeAll.Add(DatasetType.Line);
						break;
					case DataConversionType.DCT_REGION_LINE:
					case DataConversionType.DCT_REGION_POINT:
					case DataConversionType.DCT_2DREGION_3DREGION:
						datasetTypeAll.Add(DatasetType.Region);
						break;
					case DataConversionType.DCT_NETWORK_LINE:
					case DataConversionType.DCT_NETWORK_POINT:
						datasetTypeAll.Add(DatasetType.Network);
						break;
					case DataConversionType.DCT_TEXT_POINT:
						datasetTypeAll.Add(DatasetType.Text);
						break;
					case DataConversionType.DCT_2DPOINT_3DPOINT:
						datasetTypeAll.Add(DatasetType.Point);
						break;
					case DataConversionType.DCT_3DPOINT_2DPOINT:
						datasetTypeAll.Add(DatasetType.Point3D);
						break;
					case DataConversionType.DCT_3DLINE_2DLINE:
						datasetTypeAll.Add(DatasetType.Line3D);
						break;
					case DataConversionType.DCT_3DREGION_2DREGION:
						datasetTypeAll.Add(DatasetType.Region3D);
						break;
					case DataConversionType.DCT_GIS_CAD:
						datasetTypeAll.Add(DatasetType.Point);
						datasetTypeAll.Add(DatasetType.Line);
						datasetTypeAll.Add(DatasetType.Region);
						datasetTypeAll.Add(DatasetType.Text);
						break;
					case DataConversionType.DCT_TABULAR_POINT:
					case DataConversionType.DCT_FIELD_TEXT:
						datasetTypeAll.Add(DatasetType.CAD);
						datasetTypeAll.Add(DatasetType.Line);
						datasetTypeAll.Add(DatasetType.Line3D);
						datasetTypeAll.Add(DatasetType.LineM);
						datasetTypeAll.Add(DatasetType.LinkTable);
						datasetTypeAll.Add(DatasetType.Network);
						datasetTypeAll.Add(DatasetType.Point);
						datasetTypeAll.Add(DatasetType.Point3D);
						datasetTypeAll.Add(DatasetType.Region);
						datasetTypeAll.Add(DatasetType.Region3D);
						datasetTypeAll.Add(DatasetType.Tabular);
						datasetTypeAll.Add(DatasetType.Text);
						break;
					case DataConversionType.DCT_LINEM_LINE:
						datasetTypeAll.Add(DatasetType.LineM);
						break;
					case DataConversionType.DCT_POINT_LINE:
						datasetTypeAll.Add(DatasetType.Point);
						break;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return datasetTypeAll;
		}

		/// <summary>
		/// Source datasets of all tagged rows; used by AddDatasets to skip datasets already listed.
		/// </summary>
		private List<Dataset> GetExistDatasets()
		{
			List<Dataset> datasets = new List<Dataset>();
			try
			{
				if (m_dataGridView.Rows.Count > 0)
				{
					DataConversionResultInfo info = null;
					foreach (DataGridViewRow row in m_dataGridView.Rows)
					{
						info = null;
						if (row.Tag != null)
						{
							info = row.Tag as DataConversionResultInfo;
							datasets.Add(info.SrcDataset);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return datasets;
		}

		/// <summary>
		/// Selecting rows raises SelectionChanged, which re-enables Remove and the unify button.
		/// </summary>
		private void m_toolStripButtonSelectedAll_Click(object sender, EventArgs e)
		{
			try
			{
			if (m_dataGridView.Rows.Count > 0)
			{
				foreach (DataGridViewRow row in m_dataGridView.Rows)
				{
					row.Selected = true;
				}
			}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Flips each row's selection individually, so selected rows become unselected and the rest
		/// selected.
		/// </summary>
		private void m_toolStripButtonReverseSelected_Click(object sender, EventArgs e)
		{
			try
			{
			if (m_dataGridView.Rows.Count > 0)
			{
				foreach (DataGridViewRow row in m_dataGridView.Rows)
				{
					row.Selected = !row.Selected;
				}
			}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Copies the selected rows into a separate list before removing them, because removal
		/// changes SelectedRows while it would be enumerated. Each removal raises RowsRemoved,
		/// which renumbers the remaining rows.
		/// </summary>
		private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
		{
			try
			{
			List<DataGridViewRow> rowsRemove = new List<DataGridViewRow>();
			if (m_dataGridView.SelectedRows != null && m_dataGridView.SelectedRows.Count > 0)
			{
				foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
				{
					rowsRemove.Add(row);
				}
				DataConversionResultInfo info = null;
				foreach (DataGridViewRow row in rowsRemove)
				{
					m_dataGridView.Rows.Remove(row);
					if (row.Tag != null)
					{
						info = row.Tag as DataConversionResultInfo;
						if (m_conversionList.Contains(info))
						{
							m_conversionList.Remove(info);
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
		/// Opens the batch-settings dialog for the selected datasets and writes its result into the
		/// selected rows. The cell writes raise CellValueChanged, which updates each row's info and
		/// re-derives target names.
		/// </summary>
		private void m_toolStripButtonUndifySet_Click(object sender, EventArgs e)
		{
			try
			{
			_FormConversionUniteSet formUnifySet = new _FormConversionUniteSet();
			formUnifySet.SaveAtDatasources = GetDatasources();
			formUnifySet.ConversionType = m_conversionType;
			formUnifySet.SelectedDataset = GetSelectedDataset();
			if (formUnifySet.ShowDialog() == DialogResult.OK)
			{
				string desDatasource = formUnifySet.SelectedDatasource;
				if (m_dataGridView.SelectedRows != null && m_dataGridView.SelectedRows.Count > 0)
				{
					// For point-to-line only values the dialog reports as changed are applied, and
					// an empty connection field is not written; for other types the target
					// datasource is always written.
					if (m_conversionType == DataConversionType.DCT_POINT_LINE)
					{
						foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
						{
							if (formUnifySet.IsSelectedDatasourceChanged)
							{
								row.Cells[m_desDatasourceColumn].Value = desDatasource;
							}
							if (formUnifySet.IsConnectedFieldChanged && formUnifySet.ConnectionField != string.Empty)
							{
								row.Cells[m_fieldColumn].Value = formUnifySet.ConnectionField;
							}
						}
					}
					else
					{
						foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
						{
							row.Cells[m_desDatasourceColumn].Value = desDatasource;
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
		/// Expects every selected row to carry an info in its Tag.
		/// </summary>
		private List<DatasetVector> GetSelectedDataset()
		{
			List<DatasetVector> datasets = new List<DatasetVector>();
			if (m_dataGridView.SelectedRows != null && m_dataGridView.SelectedRows.Count > 0)
			{
				DataConversionResultInfo info = null;
				foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
				{
					info = row.Tag as DataConversionResultInfo;
					datasets.Add(info.SrcDataset);
				}
			}
			return datasets;
		}

		/// <summary>
		/// Pushes committed cell edits into the row's info; skipped while m_isNewAdd is set and for
		/// header cells. The OK state is refreshed in every case.
		/// </summary>
		private void m_dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
			if (!m_isNewAdd && e.RowIndex >= 0 && e.ColumnIndex >= 0)
			{
				// A new target datasource takes effect only when both the datasource and target
				// name cells hold values.
				if (e.ColumnIndex == m_desDatasourceColumn && m_dataGridView[m_desDatasourceColumn, e.RowIndex].Value != null
					&& m_dataGridView[m_desDatasetColumn, e.RowIndex].Value != null)
				{
					DataConversionResultInfo info = null;
					string datasourceName = m_dataGridView[m_desDatasourceColumn, e.RowIndex].Value.ToString();
					Datasource dataSource = Application.ActiveApplication.Workspace.Datasources[datasourceName];
					// The new target name is derived from the source dataset name, not from the
					// current target name, so switching datasource replaces any name the user
					// typed.
					string datasetName = (m_dataGridView[m_datasetColumn, e.RowIndex] as DataGridViewImageAndTextCell).StringValue;
					string availableName = string.Empty;
					if (m_dataGridView.Rows[e.RowIndex].Tag != null)
					{
						info = m_dataGridView.Rows[e.RowIndex].Tag as DataConversionResultInfo;
					}
					if (info != null && dataSource != null)
					{
						info.DesDatasource = dataSource;
					}
					// Source names that are blank or only spaces give no new name, and the target
					// name cell is then left as it was.
					if (dataSource != null && datasetName.Replace(" ", "").Length > 0)
					{
						availableName = GetAvailableName(e.RowIndex, datasetName, datasourceName);
					}
					if (availableName != string.Empty)
					{
						m_dataGridView[m_desDatasetColumn, e.RowIndex].Value = availableName;
						if (info != null)
						{
							info.DesDatasetName = availableName;
						}
					}
				}
				else if (e.ColumnIndex == m_XColumn || e.ColumnIndex == m_YColumn || e.ColumnIndex == m_ZColumn || e.ColumnIndex == m_fromZColumn || e.ColumnIndex == m_toZColumn)
				{
					SetCoordinate(e.ColumnIndex, e.RowIndex);
				}
				else if (e.ColumnIndex == m_fieldColumn)
				{
					SetConversionField(e.ColumnIndex, e.RowIndex);
				}
			}
			SetButtonOKEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Copies the chosen field from one coordinate column into the matching property of the
		/// row's info; an empty cell is stored as an empty string.
		/// </summary>
		private void SetCoordinate(int columnIndex, int rowIndex)
		{
			try
			{
				DataConversionResultInfo info = null;
				string coordinator = string.Empty;
				if (m_dataGridView.Rows[rowIndex].Tag != null)
				{
					info = m_dataGridView.Rows[rowIndex].Tag as DataConversionResultInfo;
				}
				if (m_dataGridView[columnIndex, rowIndex].Value != null)
				{
					coordinator = m_dataGridView[columnIndex, rowIndex].Value.ToString();
				}
				if (info != null)
				{
					if (columnIndex == m_XColumn)
					{
						info.CoordinateX = coordinator;
					}
					else if (columnIndex == m_YColumn)
					{
						info.CoordinateY = coordinator;
					}
					else if (columnIndex == m_ZColumn)
					{
						info.CoordinateZ = coordinator;
					}
					else if (columnIndex == m_fromZColumn)
					{
						info.CoordinateFromZ = coordinator;
					}
					else if (columnIndex == m_toZColumn)
					{
						info.CoordinateToZ = coordinator;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Stores the chosen field as the conversion field and, for point-to-line, also as the
		/// connection field; an empty cell is stored as an empty string.
		/// </summary>
		private void SetConversionField(int columnIndex, int rowIndex)
		{
			try
			{
				DataConversionResultInfo info = null;
				string conversionField = string.Empty;
				if (m_dataGridView.Rows[rowIndex].Tag != null)
				{
					info = m_dataGridView.Rows[rowIndex].Tag as DataConversionResultInfo;
				}
				if (m_dataGridView[columnIndex, rowIndex].Value != null)
				{
					conversionField = m_dataGridView[columnIndex, rowIndex].Value.ToString();
				}
				if (info != null)
				{
					info.ConversionField = conversionField;
				}
				if (m_conversionType == DataConversionType.DCT_POINT_LINE && info != null)
				{
					info.ConnectionField = conversionField;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// A double-click on empty grid space, away from any cell or header, opens the add dialog.
		/// Unlike the Add button it does not clear an existing selection first.
		/// </summary>
		private void m_dataGridView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			try
			{
			DataGridView.HitTestInfo info = m_dataGridView.HitTest(e.X, e.Y);
			if (info.Type == DataGridViewHitTestType.None)
			{
				bool seleteed = false;
				if (m_dataGridView.SelectedRows != null && m_dataGridView.SelectedRows.Count > 0)
				{
					seleteed = true;
				}
				AddDatasets();
				if (!seleteed)
				{
					m_dataGridView.ClearSelection();
				}
			}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// A click on empty grid space clears the selection and the current cell, which also
		/// disables Remove and the unify button.
		/// </summary>
		private void m_dataGridView_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
			if (m_dataGridView.SelectedRows != null && m_dataGridView.SelectedRows.Count > 0)
			{
				DataGridView.HitTestInfo info = m_dataGridView.HitTest(e.X, e.Y);
				if (info.Type == DataGridViewHitTestType.None)
				{
					m_dataGridView.ClearSelection();
					if (m_dataGridView.CurrentCell != null)
					{
						m_dataGridView.CurrentCell = null;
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
		/// Commits each edit as soon as the cell turns dirty, so choosing a combo item raises
		/// CellValueChanged at once instead of when the cell is left.
		/// </summary>
		private void m_dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			try
			{
			if (m_dataGridView.IsCurrentCellDirty)
			{
				m_dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
			SetToolButtonEnable();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			try
			{
			SetToolButtonEnable();
			SetButtonOKEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_dataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			try
			{
			ResetRowNumber();
			SetToolButtonEnable();
			SetButtonOKEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Validates a typed target name once editing ends. A changed name is made unique against
		/// the target datasource and the other rows; a blank one is replaced by the datasource's
		/// available form of the previous name; with no target datasource the stored name is put
		/// back.
		/// </summary>
		private void m_dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.ColumnIndex == m_desDatasetColumn)
			{
				DataConversionResultInfo info = null;
				if (m_dataGridView.Rows[e.RowIndex].Tag != null)
				{
					info = m_dataGridView.Rows[e.RowIndex].Tag as DataConversionResultInfo;
				}
				if (m_dataGridView[m_desDatasourceColumn, e.RowIndex].Value != null)
				{
					string datasourceName = m_dataGridView[m_desDatasourceColumn, e.RowIndex].Value.ToString();
					Datasource dataSource = Application.ActiveApplication.Workspace.Datasources[datasourceName];
					string availableName = string.Empty;
					if (m_dataGridView[m_desDatasetColumn, e.RowIndex].Value != null)
					{
						availableName = m_dataGridView[m_desDatasetColumn, e.RowIndex].Value.ToString();
					}
					// Nothing is recomputed when both the datasource and the name still match the
					// info, because the stored name was already made unique when it was set.
					if (info != null && dataSource != null && (info.DesDatasource != dataSource || info.DesDatasetName != availableName))
					{
						if (availableName.Replace(" ", "").Length > 0)
						{
							// If the user types "Roads" while another row already targets "Roads"
							// in the same datasource, the cell becomes "Roads_1", provided the
							// datasource accepts that name.
							availableName = GetAvailableName(e.RowIndex, availableName, datasourceName);
						}
						else
						{
							availableName = dataSource.Datasets.GetAvailableDatasetName(info.DesDatasetName);
						}
						m_dataGridView[m_desDatasetColumn, e.RowIndex].Value = availableName;
						info.DesDatasetName = availableName;
						info.DesDatasource = dataSource;
					}
				}
				else
				{
					if (info != null)
					{
						m_dataGridView[m_desDatasetColumn, e.RowIndex].Value = info.DesDatasetName;
					}
				}
			}
			SetButtonOKEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Select all and invert need at least one row; Remove and the unify button also need a
		/// selected row.
		/// </summary>
		private void SetToolButtonEnable()
		{
			try
			{
			if (m_dataGridView.Rows.Count > 0)
			{
				m_toolStripButtonSelectedAll.Enabled = true;
				m_toolStripButtonReverseSelected.Enabled = true;
				if (m_dataGridView.SelectedRows != null && m_dataGridView.SelectedRows.Count > 0)
				{
					m_toolStripButtonRemove.Enabled = true;
					m_toolStripButtonUndifySet.Enabled = true;
				}
				else
				{
					m_toolStripButtonRemove.Enabled = false;
					m_toolStripButtonUndifySet.Enabled = false;
				}
			}
			else
			{
				m_toolStripButtonRemove.Enabled = false;
				m_toolStripButtonSelectedAll.Enabled = false;
				m_toolStripButtonReverseSelected.Enabled = false;
				m_toolStripButtonUndifySet.Enabled = false;
			}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Rewrites the one-based index of every row after a removal so the numbers stay
		/// consecutive.
		/// </summary>
		private void ResetRowNumber()
		{
			try
			{
				if (m_dataGridView.Rows.Count > 0)
				{
					foreach (DataGridViewRow row in m_dataGridView.Rows)
					{
						row.Cells[m_numberColumn].Value = (row.Index + 1).ToString();
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// True when the datasource reports the name as not available, or when another row already
		/// targets the same name in a datasource with the same alias. The row at rowIndex is left
		/// out so a row never clashes with itself.
		/// </summary>
		private bool IsExistInDgv(int rowIndex, string currentDataset, string currentDatasource)
		{
			bool isCovered = false;
			try
			{
				Datasource dataSource = Application.ActiveApplication.Workspace.Datasources[currentDatasource];
				if (dataSource != null)
				{
					if (!dataSource.Datasets.IsAvailableDatasetName(currentDataset))
					{
						isCovered = true;
					}
				}
				if (!isCovered)
				{
					if (m_dataGridView.Rows.Count > rowIndex)
					{
						string desDS = string.Empty;
						string desDT = string.Empty;
						for (int i = 0; i < m_dataGridView.Rows.Count; i++)
						{
							if (i != rowIndex)
							{
								desDT = m_dataGridView[m_desDatasetColumn, i].Value.ToString();
								if (desDT == currentDataset)
								{
									desDS = m_dataGridView[m_desDatasourceColumn, i].Value.ToString();
									if (desDS == currentDatasource)
									{
										isCovered = true;
										break;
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
			return isCovered;
		}

		/// <summary>
		/// Turns a wanted name into one that is free in the target datasource and among the other
		/// rows. It first takes the datasource's available form of the name, then raises a numeric
		/// suffix until IsExistInDgv reports no clash; an unknown datasource returns the name
		/// unchanged.
		/// </summary>
		private string GetAvailableName(int rowIndex, string currentName, string currentDatasource)
		{
			string availableName = currentName;
			try
			{
				if (currentDatasource != null)
				{
					Datasource dataSource = Application.ActiveApplication.Workspace.Datasources[currentDatasource];
					int index = 0;
					int indexReset = 0;
					string currentNameBase = string.Empty;
					if (dataSource != null)
					{
						currentName = dataSource.Datasets.GetAvailableDatasetName(currentName);
						availableName = currentName;
						currentNameBase = availableName;
						while (IsExistInDgv(rowIndex, currentName, currentDatasource))
						{
							// Suffix rules: "Roads" becomes "Roads_1", "Roads_1" becomes
							// "Roads_2", "Roads_" becomes "Roads_1", and "Road_A" becomes
							// "Road_A_1", which then goes on to "Road_A_2".
							int subIndex = currentName.LastIndexOf('_');
							if (subIndex > -1)
							{
								if (subIndex == currentName.Length - 1)
								{
									availableName = currentName + "1";
								}
								else
								{
									string subCurrentName = currentName.Substring(subIndex + 1);
									string subBaseName = currentName.Substring(0, subIndex + 1);
									int tempIndex = 0;
									if (int.TryParse(subCurrentName, out tempIndex))
									{
										tempIndex = tempIndex + 1;
										subCurrentName = tempIndex.ToString();
									}
									else
									{
										subCurrentName = subCurrentName + "_1";
									}
									availableName = subBaseName + subCurrentName;
								}
							}
							else
							{
								availableName = currentName + "_1";
							}
							// After 200 tries the base name is shortened by one more character and
							// the count restarts; for base "Roads" that gives "Roa", then "Ro",
							// then "R", each passed through the datasource's available-name check.
							index++;
							if (index >= 200)
							{
								indexReset++;
								string resetName = string.Empty;
								if (indexReset < currentNameBase.Length - 1)
								{
									resetName = currentNameBase.Substring(0, currentNameBase.Length - 1 - indexReset);
									availableName = dataSource.Datasets.GetAvailableDatasetName(resetName);
									index = 0;
								}
								else
								{
									availableName = dataSource.Datasets.GetAvailableDatasetName("NewDataset");
								}
							}
							currentName = availableName;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return availableName;
		}

		/// <summary>
		/// Re-checks every row's target name against the datasource contents and the other rows, in
		/// row order. With two rows both targeting "Roads" in one datasource, row 0 becomes
		/// "Roads_1" and row 1 then keeps "Roads".
		/// </summary>
		internal void ResetAvailableName()
		{
			try
			{
				if (m_dataGridView.Rows.Count > 0)
				{
					string datasetName = string.Empty;
					string datasourceName = string.Empty;
					for (int i = 0; i < m_dataGridView.Rows.Count; i++)
					{
						if (m_dataGridView[m_desDatasetColumn, i].Value != null)
						{
							datasetName = m_dataGridView[m_desDatasetColumn, i].Value.ToString();
						}
						if (m_dataGridView[m_desDatasourceColumn, i].Value != null)
						{
							datasourceName = m_dataGridView[m_desDatasourceColumn, i].Value.ToString();
						}
						if (datasourceName != string.Empty && datasetName != string.Empty)
						{
							string availableName = GetAvailableName(i, datasetName, datasourceName);
							m_dataGridView[m_desDatasetColumn, i].Value = availableName;
							DataConversionResultInfo info = m_dataGridView.Rows[i].Tag as DataConversionResultInfo;
							if (info != null)
							{
								info.DesDatasetName = availableName;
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
		/// True when the grid had at least one row at the last SetButtonOKEnabled call; it starts
		/// true even though the grid is empty until that first call.
		/// </summary>
		public bool ButtonOK
		{
			get
			{
				return m_buttonOK;
			}
		}

		/// <summary>
		/// Raised with null event arguments each time the OK state is recomputed; handlers read
		/// ButtonOK for the new value.
		/// </summary>
		public event EventHandler EnableButtonOK;

		/// <summary>
		/// Sets the OK state from the row count; the finally block raises EnableButtonOK even on
		/// the early return for an empty grid.
		/// </summary>
		private void SetButtonOKEnabled()
		{
			try
			{
				m_buttonOK = true;
				if (m_dataGridView.Rows.Count == 0)
				{
					m_buttonOK = false;
					return;
				}
				else
				{
					m_buttonOK = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				if (EnableButtonOK != null)
				{
					EnableButtonOK(this, null);
				}
			}
		}
	}
}
