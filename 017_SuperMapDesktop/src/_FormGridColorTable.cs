/*
 * Edits the value-to-colour table of a grid layer in a grid with three columns: a row number, a
 * colour and a numeric value. Assigning Layer takes a copy of the layer's ColorDictionary and
 * fills the grid from it. Each add, insert, delete, sort, value edit or gradient change rewrites
 * the dictionary from the rows through SetColorDictionary. The active map is redrawn after these
 * changes when InstantRefresh is on. The shared flag m_isSetDataGridView makes
 * colorCell_ColorChanged skip its per-cell dictionary writes while code sets many colours at once,
 * and Reset restores the copy taken when the layer was set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
	internal class _FormGridColorTable : UIForm
	{
		/// <summary>
		/// Container for designer components, released in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private UIButton m_buttonOk;

		private UIButton m_buttonCancel;

		private UIButton m_ButtonCounterSelect;

		private UIButton m_ButtonSelectAll;

		private UIButton m_ButtonDelete;

		private UIButton m_ButtonInsert;

		private UIButton m_ButtonAddRange;

		private UIButton m_ButtonAdd;

		private UILabel m_LabelGradientType;

		private DataGridView m_DataGridView;

		private UIButton m_buttonReset;

		private UIButton m_ButtonDefault;

		private ComboBoxColorScheme m_comboBoxColorGradient;

		private DataGridViewTextBoxColumn m_ColumnIndex;
		private DataGridViewColorColumn m_ColumnColor;
		private DataGridViewTextBoxColumn m_ColumnValue;

		// 记录 ShowPoint 在数据编辑面板的位置
		Point m_showPoint;

		//属性组
		// 图层
		internal Layer Layer
		{
			// Returns the layer last assigned, or null before any assignment.
			get
			{
				return this.m_layer;
			}
			set
			{
				// Setting the layer snapshots its colour table so Reset and ReturnBeforeColor can
				// restore it. Colours and altitudes are both cleared before refilling, so the
				// two lists stay parallel on every assignment.
				this.m_layer = value;

				// 色带字典
				if (m_layer != null)
				{
					this.m_colorDictionary = (this.m_layer.AdditionalSetting as LayerSettingGrid).ColorDictionary;
					m_beforeColors.Clear();
					m_beforeAltitudes.Clear();
					m_beforeColors.AddRange(this.m_colorDictionary.Colors());
					m_beforeAltitudes.AddRange(this.m_colorDictionary.Keys());
					this.SetColorGridView();
				}
			}
		}
		// 是否即时渲染
		public bool InstantRefresh
		{
			get
			{
				return this.m_instantRefresh;
			}
			set
			{
				this.m_instantRefresh = value;
			}
		}
		//是否退出取消
		internal bool ReBack
		{
			get
			{
				return this.m_bReBack;
			}
			set
			{
				this.m_bReBack = value;
			}
		}
		/// <summary>
		/// Screen point where the hosting drop-down is shown again, and the cursor moved, after the
		/// add-range dialog closes.
		/// </summary>
		internal Point ShowPoint
		{
			get { return m_showPoint; }
			set { m_showPoint = value; }
		}

		//构造函数
		public _FormGridColorTable()
		{
			// Initialize must run before Layer can be assigned, because the Layer setter fills the
			// lists it creates.
			try
			{
				InitializeComponent();

				this.Initialize();

				// Event handlers are attached on Load, so filling the grid from the Layer setter
				// before the form is shown raises no selection or edit handlers.
				this.Load += _ControlGridColorTable_Load;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); // 捕获异常
			}
		}

		internal void CloseColorPanel()
		{
		}

		// 返回到开始进入的画面
		internal void ReturnBeforeColor()
		{
			// Rebuilds the dictionary from the two parallel lists, pairing the altitude and colour
			// at the same position, so it again holds the entries present when Layer was assigned.
			this.m_colorDictionary.Clear();
			for (int i = 0; i < m_beforeColors.Count; i++)
			{
				this.m_colorDictionary[this.m_beforeAltitudes[i]] = this.m_beforeColors[i];
			}
			RefreshMap();
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			m_bReBack = false;

			this.DialogResult = DialogResult.OK;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void _ControlGridColorTable_Load(object sender, EventArgs e)
		{
			this.InitializeResources();
			this.RegisterEvents();
			this.SetState();
		}

		private void _ControlGridColorTable_MouseDown(object sender, MouseEventArgs e)
		{
			CloseColorPanel();
		}

		private void m_DataGridView_SelectionChanged(object sender, EventArgs e)
		{
			SetState();
		}

		/// <summary>
		/// Before a header click on the Value column starts a sort, this records each row's colour
		/// in its current order for m_DataGridView_Sorted to reapply.
		/// </summary>
		private void m_DataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			CloseColorPanel();
			DataGridView.HitTestInfo ht = this.m_DataGridView.HitTest(e.X, e.Y);

			if (ht.Type == DataGridViewHitTestType.ColumnHeader && e.ColumnIndex == this.m_ColumnValue.Index)	// 排序
			{
				m_sortingColors.Clear();
				foreach (DataGridViewRow row in this.m_DataGridView.Rows)
				{
					if (row.Cells[this.m_ColumnValue.Index].Value == null)
					{
						// An empty value becomes 0 so that SortCompare can call ToString on every
						// value cell.
						row.Cells[this.m_ColumnValue.Index].Value = 0;
					}
					m_sortingColors.Add((row.Cells[this.m_ColumnColor.Index] as DataGridViewColorCell).Color);
				}
			}
		}

		/// <summary>
		/// Compares two Value cells by parsing their text as doubles. If val1 is less than val2 the
		/// result is -1; otherwise it is 1, so equal values also give 1.
		/// </summary>
		private void m_DataGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{
			try
			{
				if (e.Column.Index == this.m_ColumnValue.Index)
				{
					// 采用双精度类型

					double val1;
					double val2;

					if (!double.TryParse(e.CellValue2.ToString(), out val2))
					{
						e.SortResult = -1;
					}

					if (!double.TryParse(e.CellValue1.ToString(), out val1))
					{
						e.SortResult = 1;
					}

					else if (val1 < val2)
					{
						e.SortResult = -1;
					}

					else
					{
						e.SortResult = 1;
					}
				}

				// Marking the comparison handled stops the grid from applying its own default
				// comparison.
				e.Handled = true; // 已处理排序
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); // 捕获异常
			}
		}

		private void m_DataGridView_Sorted(object sender, EventArgs e)
		{
			try
			{
				// 更换索引
				foreach (DataGridViewRow row in this.m_DataGridView.Rows)
				{
					// Rows have moved, so the row numbers are rewritten as 1, 2, 3 in the new
					// display order.
					row.Cells[this.m_ColumnIndex.Index].Value = (row.Index + 1).ToString();
				}

				if (this.m_DataGridView.Rows.Count > 0)
				{
					// Colours are reapplied by position from the list captured before the sort, so
					// the colour sequence stays top to bottom while the values are reordered. The
					// flag keeps each colour write from reaching the dictionary one cell at a
					// time.
					this.m_isSetDataGridView = true;
					for (int i = 0; i < m_DataGridView.RowCount; i++)
					{
						(this.m_DataGridView[this.m_ColumnColor.Index, i] as DataGridViewColorCell).Color = this.m_sortingColors[i];
					}
					this.m_isSetDataGridView = false;
				}

				// One full rewrite then pairs each sorted value with the colour now in its row.
				this.SetColorDictionary();
				this.RefreshMap();
			}
			catch
			{
			}
		}

		/// <summary>
		/// After the Value column is edited, the cell content is parsed as a double and written
		/// back, and the whole dictionary is rebuilt from the rows. Nothing happens when no layer
		/// is set.
		/// </summary>
		private void m_DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// 数值是双精度类型
				if (e.ColumnIndex == this.m_ColumnValue.Index)
				{
					double val;
					DataGridViewNumbricTextBoxCell cell = this.m_DataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewNumbricTextBoxCell;

					if (m_layer == null)
					{
						return;
					}

					Dataset dt = m_layer.Dataset;
					double valueInput = cell.Value;


					if (valueInput.ToString().Trim().Length > 0)
					{
						if (double.TryParse(cell.Value.ToString(), out val))
						{
							cell.Value = val;
							this.SetColorDictionary();
						}
					}
				}
			}
			catch { }
		}

		private void m_DataGridView_KeyDown(object sender, KeyEventArgs e)
		{
			if (this.m_DataGridView.SelectedRows.Count > 0 && e.KeyCode == Keys.Delete)	// 处理Delete键
			{
				this.CloseColorPanel();

				// 删除行
				int count = this.m_DataGridView.SelectedRows.Count;
				// Rows are removed from the end of SelectedRows toward the start, because each
				// removal shrinks that collection and would shift the indexes still to be visited.
				for (int i = count - 1; i >= 0; i--)
				{
					this.m_DataGridView.Rows.Remove(this.m_DataGridView.SelectedRows[i]);
				}

				SetColorDictionary();
				UpdateColumnIndex();
				SetState();
			}
		}

		/// <summary>
		/// Writes one changed colour into the dictionary under its row's value and redraws the map.
		/// It is skipped while m_isSetDataGridView is set, because bulk updates rebuild the
		/// dictionary once at the end instead.
		/// </summary>
		private void colorCell_ColorChanged(object sender, EventArgs e)
		{
			if (!this.m_isSetDataGridView && this.m_colorDictionary != null)
			{
				DataGridViewColorCell cell = sender as DataGridViewColorCell;
				double key = (this.m_DataGridView[this.m_ColumnValue.Index, cell.RowIndex] as DataGridViewNumbricTextBoxCell).Value;

				this.m_colorDictionary[key] = cell.Color;
				this.RefreshMap();
			}
		}

		// 色带选择事件
		private void m_ComboBoxColorGradient_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Changes made in code, such as setting SelectedIndex in Initialize or in the
				// Default button, leave the box unfocused and return here. Only a choice the user
				// makes recolours the rows this way.
				if (this.m_comboBoxColorGradient.Focused == false)
				{
					return;
				}

				this.SetColorCell();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); // 捕获异常
			}
		}

		// "Default" 按钮单击事件
		private void m_ButtonDefault_Click(object sender, EventArgs e)
		{
			try
			{
				// If the scheme lookup gives a negative index, Math.Max picks the first scheme.
				// SetColorCell is called directly because the index change above is ignored while
				// the box is unfocused.
				this.m_comboBoxColorGradient.SelectedIndex = Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName("DefaultGrid"), 0);
				this.SetColorCell();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); // 捕获异常
			}
		}

		private void m_ButtonAdd_Click(object sender, EventArgs e)
		{
			try
			{
				this.CloseColorPanel();
				DataGridViewRow nRow = this.GetNewRow();
				int targetIndex = this.m_DataGridView.Rows.Add(nRow);
				// Scrolls the grid so the appended row, at the index returned by Add, is the first
				// one visible.
				this.m_DataGridView.FirstDisplayedScrollingRowIndex = targetIndex;   //新增后滚动窗口到新增的一行
				SetColorDictionary();
				UpdateColumnIndex();
				SetState();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); // 捕获异常
			}
		}

		private void m_ButtonAddRange_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.m_layer != null)
				{
					DatasetGrid dataset = this.m_layer.Dataset as DatasetGrid;
					_FormMoreColorItems formMoreColorItems = new _FormMoreColorItems();
					formMoreColorItems.Dataset = dataset;

					// When the form is hosted in a ToolStripDropDown, the drop-down is closed
					// before the modal dialog opens and shown again at ShowPoint afterwards.
					ToolStripDropDown td = this.Parent as ToolStripDropDown;
					formMoreColorItems.StartPosition = FormStartPosition.CenterScreen;

					// Places the dialog's right edge at the cursor. For example, with a
					// 300-pixel-wide dialog and the cursor at (900, 400), the dialog is placed at
					// (600, 400).
					Point pt = new Point(System.Windows.Forms.Cursor.Position.X - formMoreColorItems.Width,
						System.Windows.Forms.Cursor.Position.Y);
					if (td != null)
						td.Close();
					formMoreColorItems.Location = pt;

					if (formMoreColorItems.ShowDialog(Application.ActiveApplication.MainForm as Form) == DialogResult.OK)
					{
						// Builds one gradient colour for each value returned by the dialog, so
						// value i gets colour i.
						Colors colors = this.m_comboBoxColorGradient.SelectedColorScheme.MakeColors(formMoreColorItems.Items.Length);
						this.m_isSetDataGridView = true;

						for (int i = 0; i < formMoreColorItems.Items.Length; i++)
						{
							DataGridViewRow nRow = this.GetNewRow();
							DataGridViewNumbricTextBoxCell cell = nRow.Cells[this.m_ColumnValue.Index] as DataGridViewNumbricTextBoxCell;

							// Values are kept as given for Single and Double pixel formats and
							// rounded to whole numbers for other formats. For example, 12.6
							// becomes 13.
							if (dataset.PixelFormat == PixelFormat.Single || dataset.PixelFormat == PixelFormat.Double)
							{
								cell.Value = formMoreColorItems.Items[i];
							}
							else
							{
								cell.Value = System.Math.Round(formMoreColorItems.Items[i], 0);
							}

							(nRow.Cells[this.m_ColumnColor.Index] as DataGridViewColorCell).Color = colors[i];

							this.m_DataGridView.Rows.Add(nRow);
							nRow.Selected = true;
						}
						// The flag is cleared before the single dictionary rebuild, so later user
						// colour edits update the dictionary again.
						this.m_isSetDataGridView = false;
						this.SetColorDictionary();
						this.UpdateColumnIndex();
						CloseColorPanel();
					}

					if (td != null)
					{
						td.Show(ShowPoint);
						System.Windows.Forms.Cursor.Position = ShowPoint;
					}

					SetState();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); // 捕获异常
			}
		}

		private void m_ButtonInsert_Click(object sender, EventArgs e)
		{
			try
			{
				this.CloseColorPanel();
				if (this.m_DataGridView.SelectedRows.Count > 0)
				{
					// The new row goes at the index of the first entry in SelectedRows and pushes
					// that row down. With no selection, the row is appended instead.
					int insertIndex = this.m_DataGridView.SelectedRows[0].Index;
					DataGridViewRow nRow = this.GetNewRow();
					this.m_DataGridView.Rows.Insert(insertIndex, nRow);
				}
				else
				{
					DataGridViewRow nRow = this.GetNewRow();
					this.m_DataGridView.Rows.Add(nRow);
				}

				this.SetColorDictionary();
				this.UpdateColumnIndex();
				SetState();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); // 捕获异常
			}
		}

		private void m_ButtonDelete_Click(object sender, EventArgs e)
		{
			try
			{
				this.CloseColorPanel();

				// 删除行
				int count = this.m_DataGridView.SelectedRows.Count;
				for (int i = count - 1; i >= 0; i--)
				{
					this.m_DataGridView.Rows.Remove(this.m_DataGridView.SelectedRows[i]);
				}

				this.SetColorDictionary();
				this.UpdateColumnIndex();
				SetState();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); // 捕获异常
			}
		}

		private void m_buttonReset_Click(object sender, EventArgs e)
		{
			// Restores the dictionary from the copy first, then rebuilds the grid from it, so the
			// rows show the restored pairs.
			this.ReturnBeforeColor();
			this.SetColorGridView();
			this.RefreshMap();
			this.CloseColorPanel();
			SetState();
		}

		private void m_ButtonSelectAll_Click(object sender, EventArgs e)
		{
			try
			{
				CloseColorPanel();
				for (int i = 0; i < m_DataGridView.Rows.Count; i++)
				{
					m_DataGridView.Rows[i].Selected = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); // 捕获异常
			}
		}

		private void m_ButtonCounterSelect_Click(object sender, EventArgs e)
		{
			try
			{
				CloseColorPanel();
				for (int i = 0; i < m_DataGridView.Rows.Count; i++)
				{
					// Inverts the selection of every row.
					m_DataGridView.Rows[i].Selected = !m_DataGridView.Rows[i].Selected;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); // 捕获异常
			}
		}

		// 初始化
		private void Initialize()
		{
			// The lists are created here, before Layer can be assigned, because its setter clears
			// and fills them.
			this.m_instantRefresh = true;
			this.m_beforeColors = new List<Color>();
			this.m_beforeAltitudes = new List<double>();
			this.m_sortingColors = new List<Color>();
			// Fills the scheme box before selecting the default scheme. If "DefaultGrid" has a
			// negative index, the first scheme is used.
			this.m_comboBoxColorGradient.InitializeColorScheme();
			// 默认色带索引号
			m_comboBoxColorGradient.SelectedIndex = Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName("DefaultGrid"), 0);

			this.FormClosed += _FormGridColorTable_FormClosed;
		}

		void _FormGridColorTable_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The colour column is disposed when the form closes, separately from the components
			// container.
			m_ColumnColor.Dispose();
		}

		private void RegisterEvents()
		{
			// Clicks on the form or grid call CloseColorPanel, whose body is empty here.
			this.MouseDown += _ControlGridColorTable_MouseDown;

			// 色带
			this.m_comboBoxColorGradient.SelectedIndexChanged += m_ComboBoxColorGradient_SelectedIndexChanged;
			this.m_DataGridView.CellMouseDown += m_DataGridView_CellMouseDown;
			this.m_DataGridView.CellEndEdit += m_DataGridView_CellEndEdit;
			this.m_DataGridView.SortCompare += m_DataGridView_SortCompare;
			this.m_DataGridView.Sorted += m_DataGridView_Sorted;
			this.m_DataGridView.SelectionChanged += m_DataGridView_SelectionChanged;
			this.m_DataGridView.KeyDown += m_DataGridView_KeyDown;

			this.m_ButtonDefault.Click += m_ButtonDefault_Click;
			this.m_ButtonAdd.Click += m_ButtonAdd_Click;
			this.m_ButtonAddRange.Click += m_ButtonAddRange_Click;
			this.m_ButtonInsert.Click += m_ButtonInsert_Click;
			this.m_ButtonDelete.Click += m_ButtonDelete_Click;

			this.m_ButtonSelectAll.Click += m_ButtonSelectAll_Click;
			this.m_ButtonCounterSelect.Click += m_ButtonCounterSelect_Click;
			this.m_buttonReset.Click += m_buttonReset_Click;

			// 列
			this.m_ColumnIndex.HeaderText = MapViewResources.String_ColorTableIndex;
			this.m_ColumnColor.HeaderText = MapViewResources.String_ColorTableColor;
			this.m_ColumnValue.HeaderText = MapViewResources.String_ColorTableValue;
		}

		// 初始化资源
		private void InitializeResources()
		{
			this.m_buttonOk.Text = Resources.String_Button_OK;
			this.m_buttonCancel.Text = Resources.String_Button_Cancel;

			this.Text = MapViewResources.String_GridColorTable;
			this.m_LabelGradientType.Text = MapViewResources.String_Label_ColorScheme;
			this.m_ButtonDefault.Text = MapViewResources.String_ColorTable_Default;
			this.m_ButtonAdd.Text = Resources.String_ToolBar_Add;
			this.m_ButtonAddRange.Text = MapViewResources.String_ColorTable_AddRange;
			this.m_ButtonInsert.Text = MapViewResources.String_ColorTable_Insert;
			this.m_ButtonDelete.Text = Resources.String_ToolBar_Delete;
			this.m_buttonReset.Text = MapViewResources.String_Button_Reset;
			this.m_ButtonSelectAll.Text = Resources.String_ToolBar_SelectAll;
			this.m_ButtonCounterSelect.Text = Resources.String_ToolBar_SelectInverse;
		}

		/// <summary>
		/// Redraws the map of the active form only when InstantRefresh is true. If the active form
		/// is not an IFormMap, the cast gives null and the exception raised on the next line is
		/// swallowed.
		/// </summary>
		private void RefreshMap()
		{
			try
			{
				if (this.InstantRefresh == true)
				{
					IFormMap formMap = Application.ActiveForm as IFormMap;
					formMap.MapControl.Map.Refresh();
				}
			}
			catch { }
		}

		// 设置色带
		private void SetColorCell()
		{
			try
			{
				this.m_isSetDataGridView = true;

				// The gradient is applied unless the last entry of the scheme box is selected.
				if (this.m_comboBoxColorGradient.SelectedIndex != this.m_comboBoxColorGradient.Items.Count - 1)
				{

					// 选中多行
					if (this.m_DataGridView.SelectedRows.Count > 1)
					{
						int selectRowsCount = 0;

						// 选中行数
						Colors colors = this.m_comboBoxColorGradient.SelectedColorScheme.MakeColors(this.m_DataGridView.SelectedRows.Count);
						for (int i = 0; i < this.m_DataGridView.Rows.Count; i++)
						{
							if (this.m_DataGridView.Rows[i].Selected)
							{
								DataGridViewColorCell cell = this.m_DataGridView.Rows[i].Cells[this.m_ColumnColor.Index] as DataGridViewColorCell;
								cell.Color = colors[selectRowsCount];
								selectRowsCount++;
							}
						}
					}
					else
					{
						Colors colors = this.m_comboBoxColorGradient.SelectedColorScheme.MakeColors(this.m_DataGridView.RowCount);
						for (int i = 0; i < this.m_DataGridView.RowCount; i++)
						{
							DataGridViewColorCell cell = this.m_DataGridView[this.m_ColumnColor.Index, i] as DataGridViewColorCell;
							cell.Color = colors[i];
						}
					}
					// The flag is cleared before the dictionary is rebuilt once from all rows.
					this.m_isSetDataGridView = false;
					this.SetColorDictionary();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); // 捕获异常
			}
		}

		// 设置 ColorGridView
		private void SetColorGridView()
		{
			try
			{
				// Clears the grid and adds one row for each dictionary entry, pairing Colors() and
				// Keys() by position and numbering the rows from 1.
				this.m_DataGridView.Rows.Clear();

				if (this.m_colorDictionary != null)
				{
					Color[] colors = this.m_colorDictionary.Colors();
					double[] keys = this.m_colorDictionary.Keys();
					int length = keys.Length;
					if (length > 0)
					{
						for (int i = 0; i < length; i++)
						{
							DataGridViewRow row = new DataGridViewRow();

							DataGridViewTextBoxCell cellIndex = new DataGridViewTextBoxCell();
							cellIndex.Value = (i + 1).ToString();
							row.Cells.Add(cellIndex);

							DataGridViewColorCell cellColor = new DataGridViewColorCell();
							cellColor.Color = colors[i];
							row.Cells.Add(cellColor);
							// Colour cells are read-only as text. Their ColorChanged event carries
							// colour edits into the dictionary.
							cellColor.ReadOnly = true;
							cellColor.ColorChanged += new EventHandler(colorCell_ColorChanged);

							DataGridViewNumbricTextBoxCell cellValue = new DataGridViewNumbricTextBoxCell();
							cellValue.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.Double;
							cellValue.Value = keys[i];
							row.Cells.Add(cellValue);
							this.m_DataGridView.Rows.Add(row);

							// The selection is cleared after each Add, so the rebuilt grid starts
							// with no selected rows.
							row.Selected = false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); // 捕获异常
			}
		}

		// 设置颜色值对照表
		private void SetColorDictionary()
		{
			try
			{
				if (this.m_colorDictionary != null)
				{
					// 清空色带中的颜色和数值
					this.m_colorDictionary.Clear();

					for (int i = 0; i < this.m_DataGridView.RowCount; i++)
					{
						DataGridViewNumbricTextBoxCell cell = this.m_DataGridView[this.m_ColumnValue.Index, i] as DataGridViewNumbricTextBoxCell;
						double key = cell.Value;
						this.m_colorDictionary[key] = (this.m_DataGridView[this.m_ColumnColor.Index, i] as DataGridViewColorCell).Color;
					}
					this.RefreshMap();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); // 捕获异常
			}
		}

		// 获取新行
		private DataGridViewRow GetNewRow()
		{
			// Builds a detached row of black colour, with an empty double cell as its value.
			// Callers add it to the grid and then call UpdateColumnIndex.
			DataGridViewRow newRow = null;
			try
			{
				newRow = new DataGridViewRow();

				DataGridViewTextBoxCell cellIndex = new DataGridViewTextBoxCell();
				// Rows.Count is read before the row is added, so with 3 existing rows the new row
				// first shows "3". UpdateColumnIndex then renumbers it to 4.
				cellIndex.Value = this.m_DataGridView.Rows.Count.ToString();
				newRow.Cells.Add(cellIndex);
				cellIndex.ReadOnly = true;

				DataGridViewColorCell cellColor = new DataGridViewColorCell();
				cellColor.Color = Color.Black;
				newRow.Cells.Add(cellColor);
				cellColor.ReadOnly = true;
				// Without this subscription, later colour edits in the new row would not reach the
				// dictionary.
				cellColor.ColorChanged += new EventHandler(colorCell_ColorChanged);

				DataGridViewNumbricTextBoxCell cellValue = new DataGridViewNumbricTextBoxCell();
				cellValue.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.Double;
				newRow.Cells.Add(cellValue);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); // 捕获异常
			}
			return newRow;
		}

		// 设置状态
		private void SetState()
		{
			// Delete needs a selection. Select all, invert and OK need at least one row, so the
			// table cannot be confirmed while it is empty.
			Boolean isDelete = this.m_DataGridView.SelectedRows.Count > 0;
			this.m_ButtonDelete.Enabled = isDelete;

			Boolean isHaveRows = this.m_DataGridView.RowCount > 0;
			this.m_ButtonSelectAll.Enabled = isHaveRows;
			this.m_ButtonCounterSelect.Enabled = isHaveRows;
			this.m_buttonOk.Enabled = isHaveRows;
		}

		// 更新索引值
		private void UpdateColumnIndex()
		{
			try
			{
				int count = 1;
				foreach (DataGridViewRow row in this.m_DataGridView.Rows)
				{
					// Cells[0] is the row-number column, which is added first in
					// InitializeComponent. Rows are renumbered from 1 in display order.
					row.Cells[0].Value = count.ToString();
					count++;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); // 捕获异常
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the controls. The grid does not let users add or delete rows
		/// themselves, so every row change goes through the buttons or the Delete key and then
		/// rebuilds the dictionary. The grid uses FullRowSelect, so SelectedRows matches the rows
		/// the user clicked. The OK and Cancel buttons set DialogResult.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			this.m_buttonOk = new UIButton();
			this.m_buttonCancel = new UIButton();
			this.m_ButtonCounterSelect = new UIButton();
			this.m_ButtonSelectAll = new UIButton();
			this.m_ButtonDelete = new UIButton();
			this.m_ButtonInsert = new UIButton();
			this.m_ButtonAddRange = new UIButton();
			this.m_ButtonAdd = new UIButton();
			this.m_LabelGradientType = new UILabel();
			this.m_DataGridView = new DataGridView();
			this.m_ColumnIndex = new DataGridViewTextBoxColumn();
			this.m_ColumnColor = new DataGridViewColorColumn();
			this.m_ColumnValue = new DataGridViewTextBoxColumn();
			this.m_buttonReset = new UIButton();
			this.m_ButtonDefault = new UIButton();
			this.m_comboBoxColorGradient = new ComboBoxColorScheme();
			((System.ComponentModel.ISupportInitialize)(this.m_DataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// m_buttonOk
			// 
			this.m_buttonOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.m_buttonOk.DialogResult = DialogResult.OK;
			this.m_buttonOk.Location = new System.Drawing.Point(321, 311);
			this.m_buttonOk.Name = "m_buttonOk";
			this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOk.TabIndex = 20;
			this.m_buttonOk.Text = "ok";
			this.m_buttonOk.UseVisualStyleBackColor = true;
			this.m_buttonOk.Click += new EventHandler(this.buttonOk_Click);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.m_buttonCancel.DialogResult = DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(321, 337);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 21;
			this.m_buttonCancel.Text = "cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
			// 
			// m_ButtonCounterSelect
			// 
			this.m_ButtonCounterSelect.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.m_ButtonCounterSelect.Location = new System.Drawing.Point(321, 234);
			this.m_ButtonCounterSelect.Name = "m_ButtonCounterSelect";
			this.m_ButtonCounterSelect.Size = new System.Drawing.Size(75, 23);
			this.m_ButtonCounterSelect.TabIndex = 32;
			this.m_ButtonCounterSelect.Text = "CounterSelect";
			this.m_ButtonCounterSelect.UseVisualStyleBackColor = true;
			// 
			// m_ButtonSelectAll
			// 
			this.m_ButtonSelectAll.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.m_ButtonSelectAll.Location = new System.Drawing.Point(321, 205);
			this.m_ButtonSelectAll.Name = "m_ButtonSelectAll";
			this.m_ButtonSelectAll.Size = new System.Drawing.Size(75, 23);
			this.m_ButtonSelectAll.TabIndex = 31;
			this.m_ButtonSelectAll.Text = "SelectAll";
			this.m_ButtonSelectAll.UseVisualStyleBackColor = true;
			// 
			// m_ButtonDelete
			// 
			this.m_ButtonDelete.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.m_ButtonDelete.Location = new System.Drawing.Point(321, 130);
			this.m_ButtonDelete.Name = "m_ButtonDelete";
			this.m_ButtonDelete.Size = new System.Drawing.Size(75, 23);
			this.m_ButtonDelete.TabIndex = 30;
			this.m_ButtonDelete.Text = "Delete";
			this.m_ButtonDelete.UseVisualStyleBackColor = true;
			// 
			// m_ButtonInsert
			// 
			this.m_ButtonInsert.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.m_ButtonInsert.Location = new System.Drawing.Point(321, 101);
			this.m_ButtonInsert.Name = "m_ButtonInsert";
			this.m_ButtonInsert.Size = new System.Drawing.Size(75, 23);
			this.m_ButtonInsert.TabIndex = 29;
			this.m_ButtonInsert.Text = "Insert";
			this.m_ButtonInsert.UseVisualStyleBackColor = true;
			// 
			// m_ButtonAddRange
			// 
			this.m_ButtonAddRange.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.m_ButtonAddRange.Location = new System.Drawing.Point(321, 72);
			this.m_ButtonAddRange.Name = "m_ButtonAddRange";
			this.m_ButtonAddRange.Size = new System.Drawing.Size(75, 23);
			this.m_ButtonAddRange.TabIndex = 28;
			this.m_ButtonAddRange.Text = "AddRange";
			this.m_ButtonAddRange.UseVisualStyleBackColor = true;
			// 
			// m_ButtonAdd
			// 
			this.m_ButtonAdd.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.m_ButtonAdd.Location = new System.Drawing.Point(321, 43);
			this.m_ButtonAdd.Name = "m_ButtonAdd";
			this.m_ButtonAdd.Size = new System.Drawing.Size(75, 23);
			this.m_ButtonAdd.TabIndex = 27;
			this.m_ButtonAdd.Text = "Add";
			this.m_ButtonAdd.UseVisualStyleBackColor = true;
			// 
			// m_LabelGradientType
			// 
			this.m_LabelGradientType.AutoSize = true;
			this.m_LabelGradientType.BackColor = Color.Transparent;
			this.m_LabelGradientType.Location = new System.Drawing.Point(12, 13);
			this.m_LabelGradientType.Name = "m_LabelGradientType";
			this.m_LabelGradientType.Size = new System.Drawing.Size(77, 12);
			this.m_LabelGradientType.TabIndex = 22;
			this.m_LabelGradientType.Text = "GradientType";
			// 
			// m_DataGridView
			// 
			this.m_DataGridView.AllowUserToAddRows = false;
			this.m_DataGridView.AllowUserToDeleteRows = false;
			this.m_DataGridView.AllowUserToResizeColumns = false;
			this.m_DataGridView.AllowUserToResizeRows = false;
			this.m_DataGridView.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
						| AnchorStyles.Right)));
			this.m_DataGridView.BackgroundColor = SystemColors.Window;
			this.m_DataGridView.BorderStyle = BorderStyle.Fixed3D;
			this.m_DataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_DataGridView.Columns.AddRange(
				this.m_ColumnIndex,
				this.m_ColumnColor,
				this.m_ColumnValue);
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = SystemColors.Window;
			dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle1.NullValue = null;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			this.m_DataGridView.DefaultCellStyle = dataGridViewCellStyle1;
			this.m_DataGridView.Location = new System.Drawing.Point(12, 43);
			this.m_DataGridView.Name = "m_DataGridView";
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.ActiveCaptionText;
			dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.m_DataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.m_DataGridView.RowHeadersVisible = false;
			this.m_DataGridView.RowTemplate.Height = 23;
			this.m_DataGridView.ScrollBars = ScrollBars.Vertical;
			this.m_DataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.m_DataGridView.Size = new System.Drawing.Size(291, 323);
			this.m_DataGridView.TabIndex = 24;
			// 
			// m_ColumnIndex
			// 
			this.m_ColumnIndex.HeaderText = "Index";
			this.m_ColumnIndex.Name = "m_ColumnIndex";
			this.m_ColumnIndex.ReadOnly = true;
			this.m_ColumnIndex.Width = 60;
			// 
			// m_ColumnColor
			// 
			this.m_ColumnColor.HeaderText = "Color";
			this.m_ColumnColor.Name = "m_ColumnColor";
			this.m_ColumnColor.Width = 115;
			// 
			// m_ColumnValue
			// 
			this.m_ColumnValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.m_ColumnValue.HeaderText = "Value";
			this.m_ColumnValue.Name = "m_ColumnValue";
			// 
			// m_buttonReset
			// 
			this.m_buttonReset.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.m_buttonReset.Location = new System.Drawing.Point(321, 159);
			this.m_buttonReset.Name = "m_buttonReset";
			this.m_buttonReset.Size = new System.Drawing.Size(75, 23);
			this.m_buttonReset.TabIndex = 25;
			this.m_buttonReset.Text = "Reset";
			this.m_buttonReset.UseVisualStyleBackColor = true;
			// 
			// m_ButtonDefault
			// 
			this.m_ButtonDefault.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.m_ButtonDefault.Location = new System.Drawing.Point(321, 7);
			this.m_ButtonDefault.Name = "m_ButtonDefault";
			this.m_ButtonDefault.Size = new System.Drawing.Size(75, 23);
			this.m_ButtonDefault.TabIndex = 26;
			this.m_ButtonDefault.Text = "Default";
			this.m_ButtonDefault.UseVisualStyleBackColor = true;
			// 
			// m_comboBoxColorGradient
			// 
			this.m_comboBoxColorGradient.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_comboBoxColorGradient.BackColor = SystemColors.Control;
			this.m_comboBoxColorGradient.DrawMode = DrawMode.OwnerDrawVariable;
			this.m_comboBoxColorGradient.DropDownHeight = 200;
			this.m_comboBoxColorGradient.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxColorGradient.FormattingEnabled = true;
			this.m_comboBoxColorGradient.Information = "";
			this.m_comboBoxColorGradient.IntegralHeight = false;
			this.m_comboBoxColorGradient.Location = new System.Drawing.Point(100, 7);
			this.m_comboBoxColorGradient.MaxDropDownItems = 22;
			this.m_comboBoxColorGradient.Name = "m_comboBoxColorGradient";
			this.m_comboBoxColorGradient.SelectedColorScheme = null;
			this.m_comboBoxColorGradient.Size = new System.Drawing.Size(203, 22);
			this.m_comboBoxColorGradient.TabIndex = 23;
			// 
			// _FormGridColorTable
			// 
			this.AcceptButton = this.m_buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(409, 372);
			this.Controls.Add(this.m_ButtonCounterSelect);
			this.Controls.Add(this.m_ButtonSelectAll);
			this.Controls.Add(this.m_ButtonDelete);
			this.Controls.Add(this.m_ButtonInsert);
			this.Controls.Add(this.m_ButtonAddRange);
			this.Controls.Add(this.m_ButtonAdd);
			this.Controls.Add(this.m_LabelGradientType);
			this.Controls.Add(this.m_DataGridView);
			this.Controls.Add(this.m_buttonReset);
			this.Controls.Add(this.m_ButtonDefault);
			this.Controls.Add(this.m_comboBoxColorGradient);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonOk);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormGridColorTable";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "_FormGridColorTable";
			((System.ComponentModel.ISupportInitialize)(this.m_DataGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		/// <summary>
		/// Set to false when OK is clicked.
		/// </summary>
		private bool m_bReBack;					// 是否退出
		/// <summary>
		/// When false, RefreshMap leaves the map alone, and dictionary edits are not drawn until
		/// something else redraws the map.
		/// </summary>
		private bool m_instantRefresh;          // 是否即时更新
		private Layer m_layer;                      // 图层
		private ColorDictionary m_colorDictionary; // 色带字典
		/// <summary>
		/// The colours and values are copied in matching order when Layer is assigned, so position
		/// i in both lists is one original entry.
		/// </summary>
		private List<Color> m_beforeColors;     // 原有的颜色
		private List<double> m_beforeAltitudes;  // 原有的海拔栅格值
		/// <summary>
		/// True while code sets many colour cells at once. During that time colorCell_ColorChanged
		/// does not write single cells into the dictionary.
		/// </summary>
		private bool m_isSetDataGridView;       // 是否是写明细值
		/// <summary>
		/// Row colours in the order they had before a Value-column sort. m_DataGridView_Sorted
		/// reapplies them by position.
		/// </summary>
		private List<Color> m_sortingColors;    // 排序的颜色值

	}
}
