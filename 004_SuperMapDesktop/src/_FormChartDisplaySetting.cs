/*
 * Edits, for each chart object type, whether the map displays it and whether its objects can be
 * selected. It uses a four-column grid backed by two name-to-bool dictionaries copied from the
 * map's ChartSetting. Load fills the grid through UpdateAllDisplayStyles: types of objects now
 * selected in active chart layers come first, then every other type, filtered by the search box.
 * Checkbox edits are committed at once and written into the dictionaries, spreading to every
 * selected row when several are selected. Apply and OK copy the dictionaries back to the map,
 * clear chart selections and redraw, while Reset reloads the copies from the map; several bool
 * flags keep rows and values set from code from counting as user edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Chart;


namespace SuperMap.Desktop
{
	#region 显示对象模式类
	public partial class _FormChartDisplaySetting : SuperMap.Desktop.UI.UIForm
	{
		// 是否可以编辑
		private bool m_isBeginingSetting;
		/// <summary>
		/// True from construction until the first fill of the grid ends; the search box's
		/// TextChanged does nothing while it holds, so setting up controls cannot trigger a refill.
		/// </summary>
		private bool m_addingItems;
		/// <summary>
		/// Cleared while code itself writes check cells, so CellValueChanged does not treat those
		/// writes as new user edits and re-enter; set back to true after each batch.
		/// </summary>
		private bool m_cellValueChanged;
		/// <summary>
		/// Cleared while code changes the row selection (fill, select all, inverse, restoring a
		/// selection), so SelectionChanged does not rewrite the tracked row list halfway through.
		/// </summary>
		private bool m_selectedEnabled;
		/// <summary>
		/// Read by SelectionChanged: when false and the single selected row is tracked, the earlier
		/// multi-row selection is restored. CellEnter sets it false on the two checkbox columns and
		/// true on the others.
		/// </summary>
		private bool m_rowValiedatedEnabled;
		/// <summary>
		/// True until the search box first holds text; while true, types of objects selected on the
		/// map are listed first and preselected. GetSearchKey explains why it does not turn back
		/// on.
		/// </summary>
		private bool m_enablePushSelectedUpward;
		// 数据表中相关数据的引用
		Dictionary<string, bool> m_objectDisplayableStylesDictionary;
		/// <summary>
		/// Selectable flag per object type, keyed by the same raw names as the displayable
		/// dictionary; the fill reads both by one name, so they need the same keys.
		/// </summary>
		Dictionary<string, bool> m_objectSelectableStylesDictionary;
		/// <summary>
		/// Row indexes of the multi-row selection being kept, so a click on a checkbox in one of
		/// those rows can restore the whole selection and apply the change to all of them.
		/// </summary>
		List<int> m_selectedRowIndexsList;
		/// <summary>
		/// Row of the checkbox cell last entered, or -1 when the current cell is in another column
		/// or after a refill.
		/// </summary>
		private int m_currIndex;

		#region 初始化函数
		/// <summary>
		/// Handlers are wired only after the dictionaries and resources are set, and
		/// m_isBeginingSetting turns true only at the end, so no grid event during setup reaches
		/// the code that writes the dictionaries.
		/// </summary>
		public _FormChartDisplaySetting()
		{
			this.InitializeComponent();

			try
			{
				this.m_selectedEnabled = true;
				this.m_currIndex = -1;
				this.m_isBeginingSetting = false;
				m_addingItems = true;
				this.m_rowValiedatedEnabled = false;
				this.m_cellValueChanged = true;
				m_selectedRowIndexsList = new List<int>();
				m_objectDisplayableStylesDictionary = new Dictionary<string, bool>();
				// Both dictionaries are copies of the map's own ChartSetting objects.
				// The grid edits below write into the copies until Apply or OK is pressed.
				m_objectDisplayableStylesDictionary = new Dictionary<string, bool>(_PluginMapView.CurrentFormMap.MapControl.Map.ChartSetting.DisplayableFeature);
				m_objectSelectableStylesDictionary = new Dictionary<string, bool>();
				m_objectSelectableStylesDictionary = new Dictionary<string, bool>(_PluginMapView.CurrentFormMap.MapControl.Map.ChartSetting.SelectableFeature);
				this.m_enablePushSelectedUpward = true;
				
				InitializeControls();
				InitializeResource();

				// The grid gets its rows in Load; the constructor adds none.
				this.Load += new EventHandler(_FormChartDisplaySetting_Load);
				this.m_dataGridViewChartObjectStyle.CellValueChanged += new DataGridViewCellEventHandler(this.m_dataGridViewChartObjectStyle_CellValueChanged);
				this.m_dataGridViewChartObjectStyle.SelectionChanged += new EventHandler(this.m_dataGridViewChartObjectStyle_SelectionChanged);
				this.m_dataGridViewChartObjectStyle.CurrentCellDirtyStateChanged += new EventHandler(this.m_dataGridViewChartObjectStyle_CurrentCellDirtyStateChanged);
				this.m_dataGridViewChartObjectStyle.CellLeave += new DataGridViewCellEventHandler(this.m_dataGridViewChartObjectStyle_CellLeave);
				this.m_dataGridViewChartObjectStyle.CellEnter += new DataGridViewCellEventHandler(this.m_dataGridViewChartObjectStyle_CellEnter);
				this.m_dataGridViewChartObjectStyle.RowLeave += new DataGridViewCellEventHandler(this.m_dataGridViewChartObjectStyle_RowLeave);
				m_isBeginingSetting = true;
				this.Shown += new EventHandler(_FormChartDisplaySetting_Shown);
			}
			catch
			{
				
			}
		}
		#endregion

		/// <summary>
		/// Leaving a tracked row from a checkbox column sets m_rowValiedatedEnabled to true, so the
		/// next single-row selection replaces the tracked list instead of restoring it, unless
		/// m_currIndex still points at a row of a tracked multi-row list.
		/// </summary>
		private void m_dataGridViewChartObjectStyle_RowLeave(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.ColumnIndex == this.m_ColumnSelectStyle.Index || e.ColumnIndex == m_ColumnDisplayStyle.Index)
				{
					if (m_selectedRowIndexsList.Contains(e.RowIndex))
					{
						m_rowValiedatedEnabled = true;
					}
				}
			}
			catch
			{ 
			}
		}
		private void m_dataGridViewChartObjectStyle_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.ColumnIndex == this.m_ColumnSelectStyle.Index || e.ColumnIndex == m_ColumnDisplayStyle.Index)
				{
					if (m_selectedRowIndexsList.Contains(e.RowIndex))
					{
						m_rowValiedatedEnabled = false;
					}
					
				}
			}
			catch
			{ 
			}
		}
		/// <summary>
		/// Focus goes to the grid and the flag is cleared. Row 0 is recorded as tracked, so a
		/// following single-row selection of row 0 takes the restore branch of SelectionChanged
		/// instead of resetting the list.
		/// </summary>
		private void _FormChartDisplaySetting_Shown(object sender, EventArgs e)
		{ 
			try
			{
				this.m_dataGridViewChartObjectStyle.Focus();
				this.m_toolStripButtonSelectAll.Enabled = true;
				this.m_toolStripButtonInverse.Enabled = true;
				this.m_toolStripTextBoxSearch.ToolTipText = Properties.ChartModuleResources.String_ObjectTypesLocatedByKey;
				m_rowValiedatedEnabled = false;
				if (!m_selectedRowIndexsList.Contains(0))
				{
					m_selectedRowIndexsList.Add(0);
				}
			}
			catch
			{ 
			}
		}
		/// <summary>
		/// Entering a Display or Selectable cell records its row and clears the flag, which lets
		/// SelectionChanged restore a tracked multi-row selection when the click collapses it to
		/// one row; entering any other cell ends that. The finally block always re-enables
		/// SelectionChanged.
		/// </summary>
		private void m_dataGridViewChartObjectStyle_CellEnter(object sender, DataGridViewCellEventArgs e)
		{ 
			try
			{
				
					if (e.ColumnIndex == this.m_ColumnSelectStyle.Index || e.ColumnIndex == m_ColumnDisplayStyle.Index)
					{
						this.m_rowValiedatedEnabled = false;
						this.m_currIndex = e.RowIndex;
					}
					else
					{
						m_currIndex = -1;
						m_rowValiedatedEnabled = true;
					}
				
			}
			catch
			{
			}
			finally
			{ 
				m_selectedEnabled = true;
			}
		}
		
		/// <summary>
		/// Leaving a checkbox cell forgets the row and sets the flag to true, so a later single
		/// click elsewhere replaces the tracked selection.
		/// </summary>
		private void m_dataGridViewChartObjectStyle_CellLeave(object sender, DataGridViewCellEventArgs e)
		{ 
			try
			{
				if (e.ColumnIndex == this.m_ColumnSelectStyle.Index || e.ColumnIndex == m_ColumnDisplayStyle.Index)
				{
					this.m_rowValiedatedEnabled = true;
					this.m_currIndex = -1;
				}			
			}
			catch
			{
			}
		}

		private void m_dataGridViewChartObjectStyle_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{ 
			try
			{
				
				if (e.ColumnIndex == this.m_ColumnSelectStyle.Index || e.ColumnIndex == m_ColumnDisplayStyle.Index)
				{
					m_rowValiedatedEnabled = false;
					m_currIndex = e.RowIndex;
				}
				else
				{
					m_currIndex = -1;
					m_rowValiedatedEnabled = true;
				}
				
			}
			catch
			{
			}
			finally
			{ 
				m_selectedEnabled = true;
			}
		}
		private void m_dataGridViewChartObjectStyle_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
		{
			try
			{
				if (this.m_isBeginingSetting && !this.m_rowValiedatedEnabled)
				{
					e.Cancel = true;
					this.m_rowValiedatedEnabled = true;
				}
			}
			catch
			{
			}
		}
		// This event handler manually raises the CellValueChanged event 
		// by calling the CommitEdit method. 
		private void m_dataGridViewChartObjectStyle_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			try
			{
				// Without this commit a checkbox click would stay pending until the cell lost
				// focus, and the dictionaries and the Apply button would lag behind the visible
				// tick.
				if (this.m_dataGridViewChartObjectStyle.IsCurrentCellDirty)
				{
					// This fires the cell value changed handler below
					this.m_dataGridViewChartObjectStyle.CommitEdit(DataGridViewDataErrorContexts.Commit);
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Acts only once setup is done and only on user edits, since code that writes cells turns
		/// m_cellValueChanged off first. Dictionary keys come from each row's Tag through
		/// GetRowObjectType, not from the shown text. Any change that gets this far enables Apply
		/// and Reset.
		/// </summary>
		private void m_dataGridViewChartObjectStyle_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (this.m_isBeginingSetting && this.m_cellValueChanged)
				{
					if (e.ColumnIndex == this.m_ColumnDisplayStyle.Index)
					{
						bool isVisible = Convert.ToBoolean(this.m_dataGridViewChartObjectStyle[this.m_ColumnDisplayStyle.Index, e.RowIndex].Value);
						// With one row selected the edit touches that row; with several, the new
						// value is copied to every selected row. With none selected, neither
						// branch writes the dictionaries.
						if (this.m_dataGridViewChartObjectStyle.SelectedRows.Count == 1)
						{
							if (isVisible)
							{
								this.m_dataGridViewChartObjectStyle.SelectedRows[0].Cells[this.m_ColumnSelectStyle.Index].ReadOnly = false;
							}
							else
							{
								// Hiding a type also makes it non-selectable: the Selectable cell
								// is locked, unticked and written false, with m_cellValueChanged
								// off so that write does not re-enter this handler.
								this.m_dataGridViewChartObjectStyle.SelectedRows[0].Cells[this.m_ColumnSelectStyle.Index].ReadOnly = true;
								this.m_cellValueChanged = false;
								this.m_dataGridViewChartObjectStyle.SelectedRows[0].Cells[this.m_ColumnSelectStyle.Index].Value = false;
								this.m_objectSelectableStylesDictionary[this.GetRowObjectType(e.RowIndex)] = false;
								this.m_cellValueChanged = true;
							}
							this.m_objectDisplayableStylesDictionary[this.GetRowObjectType(e.RowIndex)] = isVisible;
							this.m_dataGridViewChartObjectStyle.RefreshEdit();
						}
						else if (this.m_dataGridViewChartObjectStyle.SelectedRows.Count > 1)
						{
							// Example: rows 1 and 4 selected and Display in row 1 unticked; both
							// rows get Display false and a locked, unticked Selectable, and both
							// types become hidden and non-selectable in the dictionaries.
							this.m_cellValueChanged = false;
							foreach (DataGridViewRow dataGridViewRowTemp in this.m_dataGridViewChartObjectStyle.SelectedRows)
							{
								dataGridViewRowTemp.Cells[this.m_ColumnDisplayStyle.Index].Value = isVisible;
								this.m_objectDisplayableStylesDictionary[this.GetRowObjectType(dataGridViewRowTemp.Index)] = isVisible;

								if (!isVisible)
								{
									dataGridViewRowTemp.Cells[this.m_ColumnSelectStyle.Index].Value = false;
									dataGridViewRowTemp.Cells[this.m_ColumnSelectStyle.Index].ReadOnly = true;
									this.m_objectSelectableStylesDictionary[this.GetRowObjectType(dataGridViewRowTemp.Index)] = false;
								}
								else
								{
									dataGridViewRowTemp.Cells[this.m_ColumnSelectStyle.Index].ReadOnly = false;
								}
							}
							this.m_cellValueChanged = true;
							this.m_dataGridViewChartObjectStyle.RefreshEdit();
						}
					}
					else if (e.ColumnIndex == this.m_ColumnSelectStyle.Index)
					{
						bool isSelectable = Convert.ToBoolean(this.m_dataGridViewChartObjectStyle.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
						// A single-row edit writes only that row's type.
						if (this.m_dataGridViewChartObjectStyle.SelectedRows.Count <= 1)
						{
							this.m_objectSelectableStylesDictionary[this.GetRowObjectType(e.RowIndex)] = isSelectable;
						}
						else
						{
							this.m_cellValueChanged = false;
							// With several rows selected, the new Selectable value goes only to
							// rows whose Display is ticked; hidden rows keep Selectable false,
							// matching the lock set on them.
							foreach (DataGridViewRow dataGridViewRowTemp in this.m_dataGridViewChartObjectStyle.SelectedRows)
							{
								bool isVisible = Convert.ToBoolean(dataGridViewRowTemp.Cells[this.m_ColumnDisplayStyle.Index].Value);
								if (isVisible)
								{
									dataGridViewRowTemp.Cells[this.m_ColumnSelectStyle.Index].Value = isSelectable;
									this.m_objectSelectableStylesDictionary[this.GetRowObjectType(dataGridViewRowTemp.Index)] = isSelectable;
								}
							}
							this.m_cellValueChanged = true;

						}
						this.m_dataGridViewChartObjectStyle.RefreshEdit();
					}
					this.m_applyButton.Enabled = true;
					this.m_toolStripButtonReset.Enabled = true;
				}
			}
			catch
			{
			}
			
		}
		/// <summary>
		/// Keeps m_selectedRowIndexsList in step with the grid. With more than one row selected the
		/// list becomes exactly those rows, and with none it empties. With one row, a tracked row
		/// and a false flag restore all tracked rows; otherwise the list becomes that row alone.
		/// </summary>
		private void m_dataGridViewChartObjectStyle_SelectionChanged(object sender, EventArgs e)
		{ 
			try
			{
				if(m_isBeginingSetting && m_selectedEnabled)
				{

					if (this.m_dataGridViewChartObjectStyle.SelectedRows.Count > 1)
					{
						this.m_selectedRowIndexsList.Clear();
						foreach (DataGridViewRow dataGridViewRowTemp in this.m_dataGridViewChartObjectStyle.SelectedRows)
						{
							m_selectedRowIndexsList.Add(dataGridViewRowTemp.Index);
						}
					}
					else if (this.m_dataGridViewChartObjectStyle.SelectedRows.Count == 1)
					{
						// Reselecting rows below raises SelectionChanged again; this flag stops
						// the nested call from touching the list.
						this.m_selectedEnabled = false;
						// A collapse to one row while the current checkbox row belongs to a
						// tracked multi-row list counts as a checkbox click, not a new selection.
						// Example: rows 2, 3 and 5 tracked and Display in row 3 clicked; the grid
						// drops to row 3, which is tracked, so rows 2, 3 and 5 are selected again
						// and an edit in row 3 then reaches all three.
						if (m_selectedRowIndexsList.Contains(this.m_currIndex) && m_selectedRowIndexsList.Count > 1 && m_rowValiedatedEnabled)
						{
							this.m_rowValiedatedEnabled = false;
						}
						if (m_selectedRowIndexsList.Contains(m_dataGridViewChartObjectStyle.SelectedRows[0].Index) && !this.m_rowValiedatedEnabled)
						{
							
							foreach (DataGridViewRow dataGridViewRowTemp in m_dataGridViewChartObjectStyle.Rows)
							{
								if (m_selectedRowIndexsList.Contains(dataGridViewRowTemp.Index))
								{
									m_dataGridViewChartObjectStyle.Rows[dataGridViewRowTemp.Index].Selected = true;
								}
								else
								{
									m_dataGridViewChartObjectStyle.Rows[dataGridViewRowTemp.Index].Selected = false;
								}
							}
						}
						else
						{
							m_selectedRowIndexsList.Clear();
							if (!m_selectedRowIndexsList.Contains(m_dataGridViewChartObjectStyle.SelectedRows[0].Index))
							{
								m_selectedRowIndexsList.Add(m_dataGridViewChartObjectStyle.SelectedRows[0].Index);
							}								
						}
						m_selectedEnabled = true;
					}
					else
					{
						this.m_selectedRowIndexsList.Clear();
					}
							
					this.m_dataGridViewChartObjectStyle.RefreshEdit();
				}
					
			}
			catch
			{
			}			
		}

		/// <summary>
		/// m_isBeginingSetting is off during the fill, so values written into new rows do not count
		/// as edits. Apply and Reset start disabled because the dictionaries still match the map.
		/// </summary>
		private void _FormChartDisplaySetting_Load(object sender, EventArgs e)
		{
			try
			{
				this.m_isBeginingSetting = false;

				this.UpdateAllDisplayStyles(string.Empty);
				this.m_applyButton.Enabled = false;
				this.m_toolStripButtonReset.Enabled = false;

				this.m_isBeginingSetting = true;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}
		}

		/// <summary>
		/// 初始化控件。
		/// 1.设置查询文本框；
		/// 2。设置查询按钮。
		/// </summary>
		private void InitializeControls()
		{
			// A search picture is docked at the right inside the search box's hosted TextBox, and
			// the same image goes on the label. TextChanged is hooked here, not in the designer,
			// and acts only once m_addingItems is false.
			try
			{
				// 为文本框设置 TextBox
				PictureBox pictureBox1 = new PictureBox();
				pictureBox1.Dock = DockStyle.Right;
				pictureBox1.Cursor = Cursors.Arrow;
				pictureBox1.Image = Properties.CoreResources.Image_FindFiles;
				pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
				pictureBox1.BorderStyle = BorderStyle.None;
				this.m_toolStripTextBoxSearch.Control.Controls.Add(pictureBox1);
				this.m_toolStripLabelSearch.Image = Properties.CoreResources.Image_FindFiles;
				this.m_toolStripTextBoxSearch.TextChanged +=new EventHandler(m_toolStripTextBoxSearch_TextChanged);
			}
			catch
			{ 
				
			}
		}

		/// <summary>
		/// Collects the Acronym of each selected object in the active chart layers, each name once,
		/// in first-seen order; other layers and chart layers with no SelectionInfos are skipped.
		/// Any exception yields an empty list, and the grid is then filled without selected types
		/// on top.
		/// </summary>
		private List<string> GetSelectedObjectsTypeList()
		{
			List<string> objectsTypesTemp = new List<string>();

			try
			{
				foreach (Layer layerTemp in _PluginMapView.CurrentFormMap.ActiveLayers)
				{
					LayerChart layerChartTemp = layerTemp as LayerChart;
					if (layerChartTemp != null && layerChartTemp.SelectionInfos != null)
					{
						foreach (ChartObjectInfo chartObjectInfoTemp in layerChartTemp.SelectionInfos)
						{
							string acronym = chartObjectInfoTemp.Acronym;
							if (!objectsTypesTemp.Contains(acronym))
							{
								objectsTypesTemp.Add(acronym);
							}
						}
					}
				}
			}
			catch
			{
				objectsTypesTemp.Clear();
			}
			return objectsTypesTemp;
		}

		/// <summary>
		/// Each edit of the search text drops the tracked selection and rebuilds the grid under the
		/// new filter, because row indexes from the old grid no longer match.
		/// </summary>
		private void m_toolStripTextBoxSearch_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (!this.m_addingItems)
				{
					this.m_selectedRowIndexsList.Clear();
					this.UpdateAllDisplayStyles(this.GetSearchKey());
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Replaces the designer's texts and images with resource values; it runs in the
		/// constructor, before Load adds any rows.
		/// </summary>
		private void InitializeResource()
		{
			this.m_toolStripButtonSelectAll.Image = Properties.Resources.Image_ToolButton_SelectAll;
			this.m_toolStripButtonSelectAll.ToolTipText = Properties.Resources.String_ToolBar_SelectAll;
			this.m_toolStripButtonInverse.Image = Properties.Resources.Image_ToolButton_SelectInverse;
			this.m_toolStripButtonInverse.ToolTipText = Properties.Resources.String_ToolBar_SelectInverse;
			this.m_toolStripButtonReset.Image = Properties.Resources.Image_ToolButton_UndoSysDefault;
			this.m_toolStripButtonReset.ToolTipText = Properties.ChartModuleResources.String_ObjectTypeDisplayReset;
			this.m_ColumnIndex.HeaderText = Properties.Resources.String_ColumnHeader_Index;
			this.m_ColumnDisplayStyle.HeaderText = Properties.MapViewResources.String_LayerControl_Visible;
			this.m_ColumnSelectStyle.HeaderText = Properties.MapViewResources.String_LayerControl_Selectable;
			this.m_ColumnObjectStyle.HeaderText = Properties.ChartModuleResources.String_ObjectType;
			this.m_toolStripLabelSearch.Text =UI.Properties.ControlsResources.String_Label_SymbolSearch;
			this.Text = Properties.ChartModuleResources.String_ObjectFeatureSettings;
			this.m_okButton.Text = Properties.Resources.String_Button_OK;
			this.m_cancelButton.Text = Properties.Resources.String_Button_Cancel;
			this.m_applyButton.Text = Properties.Resources.String_Button_Apply;
		}

		/// <summary>
		/// The Tag holds the raw type name that keys both dictionaries, while the cell text has the
		/// local name appended. An out-of-range row or a missing Tag gives an empty string.
		/// </summary>
		private string GetRowObjectType(int rowIndex)
		{
			string objectNameTemp = string.Empty;
			try
			{
				objectNameTemp = this.m_dataGridViewChartObjectStyle.Rows[rowIndex].Cells[this.m_ColumnObjectStyle.Index].Tag.ToString();
			}
			catch
			{
			}
			return objectNameTemp;
		}

		/// <summary>
		/// Returns the search text with all spaces removed, e.g. " a b " gives "ab". While push-up
		/// is on and the box is empty, the key stays empty and push-up stays on; once the box has
		/// held text the else branch always runs, so push-up stays off even after the box is
		/// cleared, with an empty key.
		/// </summary>
		private string GetSearchKey()
		{
			string key = string.Empty;
			try
			{

				
					if ((this.m_enablePushSelectedUpward) && (m_toolStripTextBoxSearch.Text == "" || m_toolStripTextBoxSearch.Text == null))
					{
						this.m_enablePushSelectedUpward = true;
					}
					else
					{
						key = this.m_toolStripTextBoxSearch.Text.Replace(" ", "");
						this.m_enablePushSelectedUpward = false;
					}
					

				
			}
			catch
			{
			}
			return key;
		}
		/// <summary>
		/// Adds a row only when key is empty or, ignoring case, occurs in "name(LocalName)", and
		/// returns its index, else -1. Example: name ABC with local name Xyz shows ABC(Xyz), and
		/// key "bc" matches. The Index column is 1-based, so row 0 shows 1. A hidden type shows
		/// Selectable unticked and locked even when its dictionary value is true.
		/// </summary>
		private int FillSingleRowWithValue(bool isVisible, bool isSelectable, string name, string key)
		{
			string acronym = name + "(" + DictionaryManagerChart.GetFeatureInfoSpec(name).LocalName + ")";
			int rowIndex = -1;
			if (key == string.Empty || acronym.ToUpper().Contains(key.ToUpper()))
			{
				rowIndex = this.m_dataGridViewChartObjectStyle.Rows.Add();
				this.m_dataGridViewChartObjectStyle.Rows[rowIndex].Cells[this.m_ColumnIndex.Index].Value = rowIndex + 1;
				this.m_dataGridViewChartObjectStyle.Rows[rowIndex].Cells[this.m_ColumnDisplayStyle.Index].Value = isVisible;
				this.m_dataGridViewChartObjectStyle.Rows[rowIndex].Cells[this.m_ColumnSelectStyle.Index].Value = isVisible ? isSelectable : false;
				this.m_dataGridViewChartObjectStyle.Rows[rowIndex].Cells[this.m_ColumnSelectStyle.Index].ReadOnly = !isVisible;
				this.m_dataGridViewChartObjectStyle.Rows[rowIndex].Cells[this.m_ColumnObjectStyle.Index].Value = acronym;
				this.m_dataGridViewChartObjectStyle.Rows[rowIndex].Cells[this.m_ColumnObjectStyle.Index].Tag = name;
			}
			return rowIndex;
		}
		/// <summary>
		/// Rebuilds every row from the dictionaries under key. With push-up on, selected types come
		/// first and are selected and tracked; every other non-empty key follows in dictionary
		/// order. Change and selection handlers are muted during the fill, and finally restores
		/// them and clears m_currIndex even when the fill fails.
		/// </summary>
		private void UpdateAllDisplayStyles(string key)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				m_addingItems = true;

				this.m_dataGridViewChartObjectStyle.Rows.Clear();
				m_selectedEnabled = false;
				// Stays empty when push-up is off, so the loop below then excludes nothing.
				List<string> objectsTemp = new List<string>();
				if (this.m_objectDisplayableStylesDictionary != null)
				{
					m_cellValueChanged = false;
					if (m_enablePushSelectedUpward)
					{
						objectsTemp = this.GetSelectedObjectsTypeList();
						foreach (string nameTemp in objectsTemp)
						{
							// Both dictionaries must contain every selected type; a missing key
							// throws, ends the fill at the catch below and leaves only the rows
							// added so far.
							int index = this.FillSingleRowWithValue(this.m_objectDisplayableStylesDictionary[nameTemp], this.m_objectSelectableStylesDictionary[nameTemp], nameTemp, key);
							if (index >= 0)
							{
								this.m_dataGridViewChartObjectStyle.Rows[index].Selected = true;
								if (!this.m_selectedRowIndexsList.Contains(index))
								{
									this.m_selectedRowIndexsList.Add(index);
								}
							}
						}
					}
					foreach (KeyValuePair<string, bool> dic in this.m_objectDisplayableStylesDictionary)
					{
						if (dic.Key != null && dic.Key != string.Empty && !objectsTemp.Contains(dic.Key))
						{
							string acronym = dic.Key + "(" + DictionaryManagerChart.GetFeatureInfoSpec(dic.Key).LocalName + ")";
							if (key == string.Empty || acronym.ToUpper().Contains(key.ToUpper()))
							{
								FillSingleRowWithValue(dic.Value, m_objectSelectableStylesDictionary[dic.Key], dic.Key, key);
							}
						}
					}
					m_selectedEnabled = true;
					this.m_dataGridViewChartObjectStyle.RefreshEdit();
				}
			}
			catch (System.Exception exp)
			{
				Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
			}
			finally
			{
				m_cellValueChanged = true;
				m_currIndex = -1;
				m_addingItems = false;
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Writes copies of both dictionaries into the map's ChartSetting, so later grid edits
		/// leave the map alone until the next Apply. It then clears the selection of every chart
		/// layer returned for the map and redraws it; errors go to the output window.
		/// </summary>
		private void ShowUpdatedDisplayStyles()
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				//更新地图图表对象的显示模式和选择模式
				_PluginMapView.CurrentFormMap.MapControl.Map.ChartSetting.DisplayableFeature = new Dictionary<string, bool>(m_objectDisplayableStylesDictionary);
				_PluginMapView.CurrentFormMap.MapControl.Map.ChartSetting.SelectableFeature = new Dictionary<string, bool>(m_objectSelectableStylesDictionary);

				//为地图Map中的LayerChart清除被选择对象记录。
				List<Layer> layersTemp = CommonToolkit.MapWrap.GetLayers(_PluginMapView.CurrentFormMap.MapControl.Map);
				foreach (Layer layerTemp in layersTemp)
				{
					LayerChart layerChartTemp = layerTemp as LayerChart;
					if (layerChartTemp != null)
					{
						layerChartTemp.ClearSelections();
					}
				}
				
				//刷新
				if (_PluginMapView.CurrentFormMap.MapControl.Map != null)
				{
					_PluginMapView.CurrentFormMap.MapControl.Map.Refresh();
				}
			}
			catch (System.Exception exp)
			{
				Application.ActiveApplication.Output.Output(exp.Message, InfoType.Exception);
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// OK applies and then closes; Cancel only closes, so edits held in the dictionaries are
		/// dropped and the map keeps its settings.
		/// </summary>
		private void m_okButton_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				this.ShowUpdatedDisplayStyles();
				this.m_applyButton.Enabled = false;
			}
			catch
			{
				
			}
			this.Cursor = Cursors.Default;
			this.Close();
		}

		private void m_cancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// After Apply the map matches the dictionaries, so Apply and Reset stay disabled until the
		/// next edit.
		/// </summary>
		private void m_applyButton_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				this.ShowUpdatedDisplayStyles();
				this.m_applyButton.Enabled = false;
				this.m_toolStripButtonReset.Enabled = false;
			}
			catch
			{
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Selects every row and tracks each index, with SelectionChanged muted so it does not
		/// rebuild the list row by row.
		/// </summary>
		private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
		{ 
			try
			{
				m_selectedEnabled = false;
				m_selectedRowIndexsList.Clear();
				foreach (DataGridViewRow dataGridViewRowTemp in m_dataGridViewChartObjectStyle.Rows)
				{
					dataGridViewRowTemp.Selected = true;
					m_selectedRowIndexsList.Add(dataGridViewRowTemp.Index);
				}
				m_selectedEnabled = true;
				this.m_dataGridViewChartObjectStyle.RefreshEdit();
			}
			catch (System.Exception exp)
			{
				Application.ActiveApplication.Output.Output(exp.Message, InfoType.Exception);
			}
		}

		private void m_toolStripButtonInverse_Click(object sender, EventArgs e)
		{
			try
			{
				List<int> indexTemp = new List<int>();
				// indexTemp is the same list object, so the list changes while being read; each
				// row index is visited once, so those changes never alter the outcome for a later
				// row. Example: rows 0 to 3 with 1 and 2 tracked; row 0 is added, 1 and 2 removed,
				// 3 added, leaving rows 0 and 3 selected.
				indexTemp = m_selectedRowIndexsList;
				m_selectedEnabled = false;
				foreach (DataGridViewRow dataGridViewRowTemp in m_dataGridViewChartObjectStyle.Rows)
				{
					if (indexTemp.Contains(dataGridViewRowTemp.Index))
					{
						dataGridViewRowTemp.Selected = false;
						m_selectedRowIndexsList.Remove(dataGridViewRowTemp.Index);
					}
					else
					{
						dataGridViewRowTemp.Selected = true;
						m_selectedRowIndexsList.Add(dataGridViewRowTemp.Index);
					}
				}
				m_selectedEnabled = true;
				this.m_dataGridViewChartObjectStyle.RefreshEdit();
			}
			catch (System.Exception exp)
			{
				Application.ActiveApplication.Output.Output(exp.Message, InfoType.Exception);
			}
		}

		/// <summary>
		/// Discards unapplied edits by copying both dictionaries again from the map, which holds
		/// the values from opening or from the last Apply, then rebuilds the grid under the current
		/// search key.
		/// </summary>
		private void m_toolStripButtonReset_Click(object sender, EventArgs e)
		{ 
			try
			{
				this.m_selectedRowIndexsList.Clear();
				//读取系统地图默认样式并保存
				this.m_objectDisplayableStylesDictionary = new Dictionary<string, bool>(_PluginMapView.CurrentFormMap.MapControl.Map.ChartSetting.DisplayableFeature);
				this.m_objectSelectableStylesDictionary = new Dictionary<string, bool>(_PluginMapView.CurrentFormMap.MapControl.Map.ChartSetting.SelectableFeature);
				this.UpdateAllDisplayStyles(this.GetSearchKey());
				this.m_applyButton.Enabled = false;
				this.m_toolStripButtonReset.Enabled = false;
			}
			catch (System.Exception exp)
			{
				Application.ActiveApplication.Output.Output(exp.Message, InfoType.Exception);
			}
		}
	}
	#endregion
}
