/*
 * Shows the items of a unique-value theme in a three-column grid and edits them in place. The
 * columns are a visibility icon, a style preview and an editable caption, and one extra trailing
 * row stands for the theme's default style. Setting ThemeUnique rebuilds the rows through
 * BuildDataGridViewRows. The preview images and symbol types depend on the dataset type, so
 * DatasetVector should be assigned first. Toolbar buttons, grid clicks, the value text box and
 * drag-and-drop all change the shared ThemeUnique object directly and then raise
 * ThemeUniqueItemChanged, so the owner can redraw the layer. Adding items, sorting and colour
 * reversal go through a ThemeUniqueItemAddManager that is handed the same theme; its theme is read
 * back afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;
using DesktopResources = SuperMap.Desktop.Properties.Resources;
using Resources = SuperMap.Data.Resources;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// Row i, for 0 ≤ i &lt; ThemeUnique.Count, shows theme item i. The row at index
	/// ThemeUnique.Count is the last grid row and stands for DefaultStyle. This is why many
	/// handlers compare a row index with Rows.Count - 1 or with Count to tell the default row apart
	/// from item rows.
	/// </summary>
	internal class ThemeUniqueItemManager : UIUserControl
	{
		[DllImport("user32.dll", EntryPoint = "GetKeyState", CharSet = CharSet.Auto)]
		private static extern short GetKeyState(int nVirtKey);
		/// <summary>
		/// These indices are overwritten in the constructor with the values returned by
		/// Columns.Add. The initial 0, 1 and 2 match the order in which the columns are added:
		/// visible, style, caption.
		/// </summary>
		private int m_nVisibleColumn = 0;
		private int m_nStyleColumn = 1;
		private int m_nCaptionColumn = 2;
		//用于恢复删除的项
		private ThemeUniqueItem m_item = null;
		/// <summary>
		/// Panel shown in the Add drop-down. The ThemeUnique setter gives it the same theme as this
		/// control, and sorting and colour reversal are delegated to it.
		/// </summary>
		private ThemeUniqueItemAddManager m_uniqueItemsAddManager;
		/// <summary>
		/// Tested by DragOver, which draws the drop line only while this is true; DragDrop clears
		/// it after a move.
		/// </summary>
		private bool m_isDrag;
		/// <summary>
		/// Height of the first row, captured on mouse down. DragOver multiplies it by a row offset
		/// to turn a row index into a y coordinate, so the line lands on a row edge only while all
		/// rows share this height.
		/// </summary>
		private int m_RowHight;
		/// <summary>
		/// Index of the row under the pointer when the left button went down. This is the row a
		/// drag moves, and it is -1 when the press missed every row.
		/// </summary>
		private int m_SelectRowIndex;
		/// <summary>
		/// Row the drop line was last drawn for. When the target row changes, the grid is
		/// invalidated so the old line is erased.
		/// </summary>
		private int m_MoveIndex;
		/// <summary>
		/// 单值专题图风格改变委托
		/// </summary>
		public event ThemeUniqueItemChangedEventHanlder ThemeUniqueItemChanged;
		/// <summary>
		/// Adds the columns in the order visible, style, caption. The two image columns are
		/// read-only, unsortable and fixed at 38 and 40 pixels wide; only the caption column
		/// accepts edits. Localized texts and icons are then applied to the toolbar and menu items.
		/// </summary>
		public ThemeUniqueItemManager()
		{
			this.InitializeComponent();
			DataGridViewImageColumn imgColumn1 = new DataGridViewImageColumn();
			imgColumn1.Name = CoreResources.String_toolStripButtonVisible;
			this.m_nVisibleColumn = this.m_dataGridViewThemeItems.Columns.Add(imgColumn1);
			imgColumn1.ReadOnly = true;
			imgColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
			imgColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			imgColumn1.Width = 38;
			imgColumn1.Resizable = DataGridViewTriState.False;
			
			DataGridViewImageColumn imgColumn = new DataGridViewImageColumn();
			imgColumn.Name = CoreResources.String_Style;
			this.m_nStyleColumn = this.m_dataGridViewThemeItems.Columns.Add(imgColumn);
			imgColumn.ReadOnly = true;
			imgColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			imgColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			imgColumn.Width = 40;
			imgColumn.Resizable = DataGridViewTriState.False;

			DataGridViewTextBoxColumn txtBoxColumn = new DataGridViewTextBoxColumn();
			txtBoxColumn.Name = CoreResources.String_Caption;
			this.m_nCaptionColumn = this.m_dataGridViewThemeItems.Columns.Add(txtBoxColumn);
			txtBoxColumn.ReadOnly = false;
			txtBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			imgColumn.Resizable = DataGridViewTriState.False;
			// CellPainting is hooked here rather than in InitializeComponent. It is the handler
			// that fills the icon and preview cells lazily, based on each cell's Tag.
			this.m_dataGridViewThemeItems.CellPainting += new DataGridViewCellPaintingEventHandler(m_dataGridViewThemeItems_CellPainting);

			this.m_toolStripButtonVisible.ToolTipText = CoreResources.String_toolStripButtonVisible;
			this.m_toolStripButtonVisible.Image = DesktopResources.Image_Visible_16;
			this.m_toolStripButtonStyle.Image = DesktopResources.Image_FillSymbol_16;
			this.m_toolStripButtonStyle.ToolTipText = CoreResources.String_Style;

			this.m_labelMaxValue.Text = CoreResources.String_UniqueValue;

			this.m_toolStripButtonAdd.Image = DesktopResources.Image_ToolButton_AddItem_16;
			this.m_toolStripButtonDelete.Image = DesktopResources.Image_ToolButton_Delete_16;
			this.m_toolStripButtonAdd.ToolTipText = DesktopResources.String_ToolBar_Add;
			this.m_toolStripButtonDelete.ToolTipText = DesktopResources.String_ToolBar_Delete;
			this.m_ToolStripMenuItemRemove.Text = DesktopResources.String_ToolBar_Delete;
			this.m_ToolStripMenuItemModifyStyle.Text = CoreResources.String_ModifyStyle;
			this.m_toolStripButtonSortAsc.Text = ControlsResources.String_ToolBar_SortAsc;
			this.m_toolStripButtonSortAsc.Image = DesktopResources.Image_ToolButton_SortAsc_16;
			this.m_toolStripButtonSortDesc.Text = ControlsResources.String_ToolBar_SortDesc;
			this.m_toolStripButtonSortDesc.Image = DesktopResources.Image_ToolButton_SortDesc_16;
			this.m_toolStripButtonColorSchemeReverse.Text = ControlsResources.String_ToolBar_ColorSchemeReverse;
			this.m_toolStripButtonColorSchemeReverse.Image = DesktopResources.Image_ToolButton_Reverse_16;
			this.m_item = null;
			this.m_uniqueItemsAddManager = new ThemeUniqueItemAddManager();

			// Only if the active form is a map form at construction time, the control subscribes
			// to that map's Drawn event so the grid repaints after every map redraw. Otherwise no
			// such repaint is hooked.
			if (Application.ActiveForm is IFormMap)
			{
				(Application.ActiveForm as IFormMap).MapControl.Map.Drawn += new MapDrawnEventHandler(Map_Drawn);
			}
		}

		public void SetShownItems(List<ThemeUniqueItem> shownItems)
		{
		}

		public void SetUnShownItems(List<ThemeUniqueItem> unShownItems)
		{
		}

		#region 属性
		/// <summary>
		/// 获取或设置DatasetVector
		/// </summary>
		public DatasetVector DatasetVector
		{
			get
			{
				return this.m_datasetVector;
			}
			set
			{
				try
				{
					// A null value is ignored, so the previously assigned dataset stays in effect.
					if (value != null)
					{
						m_datasetVector = value;
						// Chooses the Style button icon from the dataset type: fill symbol for
						// region types, marker symbol for point types, line symbol for every other
						// type.
						if ((this.m_datasetVector.Type == DatasetType.Region)
							|| (this.m_datasetVector.Type == DatasetType.Region3D))
						{
                            this.m_toolStripButtonStyle.Image = DesktopResources.Image_FillSymbol_16;
						}
						else if ((this.m_datasetVector.Type == DatasetType.Point)
							|| (this.m_datasetVector.Type == DatasetType.Point3D))
						{
							this.m_toolStripButtonStyle.Image = DesktopResources.Image_MarkerSymbol_16;
						}
						else
						{
						    this.m_toolStripButtonStyle.Image = DesktopResources.Image_LineSymbol_16;
						}
					}
				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// Many handlers dereference this field without a null check, both for the symbol type and
		/// for drawing previews. Until it is set, those handlers fail and their exceptions are
		/// swallowed.
		/// </summary>
		private DatasetVector m_datasetVector;

		/// <summary>
		/// 获取或设置当前数据集资源文件
		/// </summary>
		public Resources Resources
		{
			get
			{
				return this.m_resources;
			}
			set
			{
				this.m_resources = value;
			}
		}
		/// <summary>
		/// When this is null, ShowSymbolDialog falls back to the workspace resources. GetStyleImage
		/// draws with the workspace resources in either case.
		/// </summary>
		private Resources m_resources;

		/// <summary>
		/// 获取或设置单值专题图
		/// </summary>
		public ThemeUnique ThemeUnique
		{
			get
			{
				return this.m_themeUnique;
			}
			set
			{
				this.m_themeUnique = value;
				// The add manager receives the theme before rows are built, so both views work on
				// the same object.
				this.m_uniqueItemsAddManager.ThemeUnique = value;
				// Rows are rebuilt only for a non-null theme; assigning null leaves the old rows
				// on screen. BuildDataGridViewRows reads DatasetVector.Type. If DatasetVector is
				// not set yet, the rebuild stops at that point and its exception is swallowed.
				if (this.m_themeUnique != null)
				{
					this.BuildDataGridViewRows();
				}
			}
		}
		private ThemeUnique m_themeUnique;

		public JoinItems JoinItems
		{
			get { return m_joinItems; }
			set { m_joinItems = value; }
		}
		private JoinItems m_joinItems;

		public ThemeUniqueItemAddManager ThemeUniqueItemAddManager
		{
			get { return this.m_uniqueItemsAddManager; }
			set { this.m_uniqueItemsAddManager = value; }
		}

		#endregion
		/// <summary>
		/// Invalidate queues a repaint instead of painting at once. CellPainting then compares each
		/// visibility icon with the theme's current state.
		/// </summary>
		private void Map_Drawn(object sender, MapDrawnEventArgs e)
		{
			this.m_dataGridViewThemeItems.Invalidate();
		}
		private void m_toolStripButtonVisible_Click(object sender, EventArgs e)
		{
			try
			{
				ThemeUniqueItem item = null;
				// Commits a pending caption edit first, so CellValueChanged applies it before the
				// selection is processed.
				if (this.m_dataGridViewThemeItems.CurrentCell != null && this.m_dataGridViewThemeItems.CurrentCell.IsInEditMode)
				{
					this.m_dataGridViewThemeItems.EndEdit();
				}
				// The button toggles its own Checked state on click, so each selected row receives
				// the new state. An item row sets its item's IsVisible; the last row sets
				// IsDefaultStyleVisible instead.
				foreach (DataGridViewRow row in this.m_dataGridViewThemeItems.SelectedRows)
				{
					if (row.Index != this.m_dataGridViewThemeItems.Rows.Count - 1)
					{
						item = this.m_themeUnique[row.Index];
						item.IsVisible = this.m_toolStripButtonVisible.Checked;
					}
					else
					{
						this.m_themeUnique.IsDefaultStyleVisible = this.m_toolStripButtonVisible.Checked;
					}
				}
				// Refresh repaints at once. CellPainting finds that each changed row's visibility
				// tag no longer matches and swaps the icon.
				this.m_dataGridViewThemeItems.Refresh();

				//触发事件，解决由添加页面添加后，这边针对显示问题无法更新的问题
				if (ThemeUniqueItemChanged != null)
				{
					ThemeUniqueItemChanged(this.m_dataGridViewThemeItems, new EventArgs());
				}
			}
			catch
			{
			}
		}

		private void m_toolStripButtonStyle_Click(object sender, EventArgs e)
		{
			try
			{
				_SymbolType symbolType = _SymbolType.None;
				if (this.m_dataGridViewThemeItems.CurrentCell != null && this.m_dataGridViewThemeItems.CurrentCell.IsInEditMode)
				{
					this.m_dataGridViewThemeItems.EndEdit();
				}
                // Same mapping as the DatasetVector setter: region types use fill, point types use
                // marker, and any other type uses line.
                if (this.m_datasetVector.Type == DatasetType.Region || this.m_datasetVector.Type == DatasetType.Region3D)
                {
                    symbolType = _SymbolType.Fill;
                }
				else if (this.m_datasetVector.Type == DatasetType.Point || this.m_datasetVector.Type == DatasetType.Point3D)
				{
					symbolType = _SymbolType.Marker;
				}
				else
				{
					symbolType = _SymbolType.Line;
				}

				// With several rows selected, one style form is shown, seeded with the first
				// item's style. On OK its result is written into each selected row's style. A
				// single selection takes the symbol dialog path through ShowStylePicker instead.
				if (this.m_dataGridViewThemeItems.SelectedRows.Count > 1)
				{
					_FormThemeItemStyle FormThemeStyle = new _FormThemeItemStyle(OptionType.SetSymbolStyle);					
					FormThemeStyle.SymbolType = symbolType;
					FormThemeStyle.DefaultStyle = this.m_themeUnique[0].Style;
					DialogResult result = FormThemeStyle.ShowDialog();
					if (result == DialogResult.OK)
					{
						foreach (DataGridViewRow row in this.m_dataGridViewThemeItems.SelectedRows)
						{
							int nIndex = row.Index;
							// Indices below Count are item rows. The remaining index, equal to
							// Count, is the default row, whose DefaultStyle is passed instead.
							if (nIndex < this.m_themeUnique.Count)
							{
								FormThemeStyle.GetGeoStyle(this.m_themeUnique[nIndex].Style);
							}
							else
							{
								FormThemeStyle.GetGeoStyle(this.m_themeUnique.DefaultStyle);
							}
						}

						// Invalidates the selected cells, then RefreshSelectedStyle rebuilds their
						// preview bitmaps right away rather than waiting for CellPainting.
						foreach (DataGridViewCell cell in this.m_dataGridViewThemeItems.SelectedCells)
						{
							this.m_dataGridViewThemeItems.InvalidateCell(cell);
						}

						this.RefreshSelectedStyle();
						if (this.ThemeUniqueItemChanged != null)
						{
							this.ThemeUniqueItemChanged(this, new EventArgs());
						}
					}
				}
				else
				{
					this.ShowStylePicker(symbolType);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Raised by the symbol dialog while it is open, because ShowSymbolDialog subscribes this
		/// handler for the dialog's lifetime. Edits therefore reach the theme before the dialog
		/// closes.
		/// </summary>
		private void m_symbolStylePickerDropDown_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
		{
			try
			{
				DataGridViewRow row = this.m_dataGridViewThemeItems.SelectedRows[0];
				GeoStyle style = null;
				if (row.Index == 0)
				{
					style = this.m_themeUnique.DefaultStyle;
				}
				else
				{
					style = this.m_themeUnique[row.Index - 1].Style;
				}

				// Work happens only when StyleEqual reports a difference. If StyleEqual throws, it
				// returns false, and that is also treated as a change.
				if (!StyleEqual(style, e.GeoStyle))
				{
					GeoStyle styleTemp = null;

					// Copies fifteen fill, line and marker properties from the dialog's style onto
					// each selected row's style object, using DefaultStyle for the last row. Each
					// conditional assigns the new value whenever it differs, so the net effect is
					// a plain copy.
					foreach (DataGridViewRow r in this.m_dataGridViewThemeItems.SelectedRows)
					{
						if (r.Index == this.m_dataGridViewThemeItems.Rows.Count - 1)
						{
							styleTemp = this.m_themeUnique.DefaultStyle;
						}
						else
						{
							styleTemp = this.m_themeUnique[r.Index].Style;
						}

						styleTemp.FillBackColor = (styleTemp.FillBackColor != e.GeoStyle.FillBackColor) ? e.GeoStyle.FillBackColor : styleTemp.FillBackColor;
						styleTemp.FillBackOpaque = (styleTemp.FillBackOpaque != e.GeoStyle.FillBackOpaque) ? e.GeoStyle.FillBackOpaque : styleTemp.FillBackOpaque;
						styleTemp.FillForeColor = (styleTemp.FillForeColor != e.GeoStyle.FillForeColor) ? e.GeoStyle.FillForeColor : styleTemp.FillForeColor;
						styleTemp.FillGradientAngle = (styleTemp.FillGradientAngle != e.GeoStyle.FillGradientAngle) ? e.GeoStyle.FillGradientAngle : styleTemp.FillGradientAngle;
						styleTemp.FillGradientMode = (styleTemp.FillGradientMode != e.GeoStyle.FillGradientMode) ? e.GeoStyle.FillGradientMode : styleTemp.FillGradientMode;
						styleTemp.FillGradientOffsetRatioX = (styleTemp.FillGradientOffsetRatioX != e.GeoStyle.FillGradientOffsetRatioX) ? e.GeoStyle.FillGradientOffsetRatioX : styleTemp.FillGradientOffsetRatioX;
						styleTemp.FillGradientOffsetRatioY = (styleTemp.FillGradientOffsetRatioY != e.GeoStyle.FillGradientOffsetRatioY) ? e.GeoStyle.FillGradientOffsetRatioY : styleTemp.FillGradientOffsetRatioY;
						styleTemp.FillOpaqueRate = (styleTemp.FillOpaqueRate != e.GeoStyle.FillOpaqueRate) ? e.GeoStyle.FillOpaqueRate : styleTemp.FillOpaqueRate;
						styleTemp.FillSymbolID = (styleTemp.FillSymbolID != e.GeoStyle.FillSymbolID) ? e.GeoStyle.FillSymbolID : styleTemp.FillSymbolID;
						styleTemp.LineColor = (styleTemp.LineColor != e.GeoStyle.LineColor) ? e.GeoStyle.LineColor : styleTemp.LineColor;
						styleTemp.LineSymbolID = (styleTemp.LineSymbolID != e.GeoStyle.LineSymbolID) ? e.GeoStyle.LineSymbolID : styleTemp.LineSymbolID;
						styleTemp.LineWidth = (styleTemp.LineWidth != e.GeoStyle.LineWidth) ? e.GeoStyle.LineWidth : styleTemp.LineWidth;
						styleTemp.MarkerAngle = (styleTemp.MarkerAngle != e.GeoStyle.MarkerAngle) ? e.GeoStyle.MarkerAngle : styleTemp.MarkerAngle;
						styleTemp.MarkerSize = (styleTemp.MarkerSize != e.GeoStyle.MarkerSize) ? e.GeoStyle.MarkerSize : styleTemp.MarkerSize;
						styleTemp.MarkerSymbolID = (styleTemp.MarkerSymbolID != e.GeoStyle.MarkerSymbolID) ? e.GeoStyle.MarkerSymbolID : styleTemp.MarkerSymbolID;
					}

					// Tag 0 marks the preview as stale, so CellPainting redraws it from the
					// updated style during the Refresh that follows.
					foreach (DataGridViewRow r in this.m_dataGridViewThemeItems.SelectedRows)
					{
						r.Cells[this.m_nStyleColumn].Tag = 0;
					}
					this.Refresh();

					if (this.ThemeUniqueItemChanged != null)
					{
						this.ThemeUniqueItemChanged(this, new EventArgs());
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// A new drop-down is created on each click. It hosts the add manager, is given the dataset
		/// to list values from, and is opened just below the Add button on the toolbar.
		/// </summary>
		private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
		{
			try
			{
				ToolStripDropDown drop = new ToolStripDropDown();
				// The Closed handler is how items added in the panel reach this grid: it raises
				// the change event and then rebuilds the rows.
				drop.Closed += new ToolStripDropDownClosedEventHandler(themeUniqueItemsAddManager_Closed);
				this.m_uniqueItemsAddManager.ToolStripDropDown = drop;
				this.m_uniqueItemsAddManager.ShowThemeUniqueItems(m_datasetVector);
				ToolStripControlHost host = new ToolStripControlHost(this.m_uniqueItemsAddManager);
				host.Font = ThemeStyleWrap.GetRibbonFont();
				host.Dock = DockStyle.Fill;
				drop.Items.Add(host);
				drop.Show(m_toolStripOperation, new Point(this.m_toolStripButtonAdd.Bounds.Left, this.m_toolStripButtonAdd.Height));
				
			}
			catch
			{
			}
		}


		/// <summary>
		/// The change event fires before the rebuild, so listeners see the theme as the add panel
		/// left it, while the grid still shows the old rows.
		/// </summary>
		private void themeUniqueItemsAddManager_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			if (this.ThemeUniqueItemChanged != null)
			{
				this.ThemeUniqueItemChanged(this, new EventArgs());
			}
			this.BuildDataGridViewRows();
		}

		private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
		{
			try
			{
				
				foreach (DataGridViewRow row in this.m_dataGridViewThemeItems.SelectedRows)
				{
					// The default row is never removed. Each item row is removed from the theme by
					// its current index and then from the grid, so later rows and items shift up
					// together.
					if (row.Index != this.m_dataGridViewThemeItems.Rows.Count - 1)
					{
						this.m_item = new ThemeUniqueItem(this.m_themeUnique[this.m_themeUnique.Count - 1]);
						this.m_themeUnique.Remove(row.Index);
						this.m_dataGridViewThemeItems.Rows.Remove(row);
					}
				}

				if (this.ThemeUniqueItemChanged != null)
				{
					this.ThemeUniqueItemChanged(this, new EventArgs());
				}
			}
			catch
			{
			}
		}

		private void m_textBoxValue_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// On Enter, the text is written into the selected item's Unique value and read
				// back. If the stored value differs, the text box reverts to it and no event is
				// raised. A match raises ThemeUniqueItemChanged.
				if (e.KeyCode == Keys.Return)
				{
					try
					{
						this.m_themeUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index].Unique = this.m_textBoxValue.Text;
						if (!this.m_themeUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index].Unique.Equals(this.m_textBoxValue.Text))
						{
							this.m_textBoxValue.Text = this.m_themeUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index].Unique; // 等于原有Unique
						}
						else if (this.ThemeUniqueItemChanged != null)
						{
							this.ThemeUniqueItemChanged(this.m_dataGridViewThemeItems, new EventArgs());
						}
					}
					catch
					{
						// If the assignment throws, the text box also falls back to the item's
						// current Unique value.
						this.m_textBoxValue.Text = this.m_themeUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index].Unique;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// Commits the value box when it loses focus, with the same read-back check as pressing
		/// Enter.
		/// </summary>
		private void m_textBoxValue_LostFocus(object sender, EventArgs e)
		{
			try
			{
				this.m_themeUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index].Unique = this.m_textBoxValue.Text;
				if (!this.m_themeUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index].Unique.Equals(this.m_textBoxValue.Text))
				{
					this.m_textBoxValue.Text = this.m_themeUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index].Unique; // 等于原有Unique
				}
				else if (this.ThemeUniqueItemChanged != null)
				{
					this.ThemeUniqueItemChanged(this.m_dataGridViewThemeItems, new EventArgs());
				}
			}
			catch
			{
				// If the assignment throws, the text box falls back to the item's current Unique
				// value, as in the Enter path.
				this.m_textBoxValue.Text = this.m_themeUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index].Unique;
			}
		}

		private void m_dataGridViewThemeItems_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_textBoxValue.Text = String.Empty;
				
				// With exactly one row selected, the default row disables deleting and value
				// editing. An item row shows its Unique value and enables both.
				if (this.m_dataGridViewThemeItems.SelectedRows.Count == 1)
				{
					if (this.m_dataGridViewThemeItems.SelectedRows[0].Index == this.m_themeUnique.Count)
					{
						this.m_toolStripButtonDelete.Enabled = false;
						this.m_ToolStripMenuItemRemove.Enabled = false;
						this.m_textBoxValue.Enabled = false;
					}
					else
					{
						this.m_textBoxValue.Text = this.m_themeUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index].Unique;
						this.m_toolStripButtonDelete.Enabled = true;
						this.m_ToolStripMenuItemRemove.Enabled = true;
						this.m_textBoxValue.Enabled = true;
					}
				}
				else
				{
					// With zero or several rows selected, deleting stays enabled. The value box is
					// disabled because it edits a single item.
					this.m_toolStripButtonDelete.Enabled = true;
					this.m_ToolStripMenuItemRemove.Enabled = true;
					this.m_textBoxValue.Enabled = false;
				}

				// The visibility button is enabled whenever any row is selected, and its check
				// state mirrors the first selected row's item.
				this.m_toolStripButtonVisible.Enabled = (this.m_dataGridViewThemeItems.SelectedRows.Count >= 1);
				if (this.m_toolStripButtonVisible.Enabled)
				{
					ThemeUniqueItem item = this.m_themeUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index];
					this.m_toolStripButtonVisible.Checked = item.IsVisible;
				}
				else
				{
					this.m_toolStripButtonVisible.Checked = false;
				}
			}
			catch
			{
			}
		}
		private void m_dataGridViewThemeItems_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// 更新DataGridView刚更改的专题图分组属性值
				if (e.ColumnIndex == this.m_nCaptionColumn)
				{
					string caption = this.m_dataGridViewThemeItems[e.ColumnIndex, e.RowIndex].Value.ToString();
					if (caption != null && !m_themeUnique[e.RowIndex].Caption.Equals(caption))
					{
						// The add manager receives the old caption together with the new one. This
						// call must therefore come before the item's Caption is overwritten on the
						// next line.
						this.m_uniqueItemsAddManager.UpdateThemeUniqueItemCaption(m_themeUnique[e.RowIndex].Caption, caption);
						this.m_themeUnique[e.RowIndex].Caption = caption; 

						if (this.ThemeUniqueItemChanged != null)
						{
							this.ThemeUniqueItemChanged(m_dataGridViewThemeItems, new EventArgs());
						}
					}
				}
			}
			catch
			{
			}
		}		
		private void m_dataGridViewThemeItems_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.ColumnIndex == this.m_nStyleColumn)
				{
					DataGridViewRow row = this.m_dataGridViewThemeItems.Rows[e.RowIndex];
					GeoStyle geoStyle = null;
					if (e.RowIndex == this.m_dataGridViewThemeItems.Rows.Count - 1)
					{
						geoStyle = this.m_themeUnique.DefaultStyle;
					}
					else
					{
						geoStyle = this.m_themeUnique[row.Index].Style;
					}
					bool visible = false;
					_SymbolType symbolType = _SymbolType.Marker;
					// The dataset dimension picks the symbol type: 0 gives marker, 1 gives line,
					// and 2 or any other value gives fill. Every branch sets visible to true.
					int dimension = DatasetWrap.GetDatasetDimension(this.m_datasetVector.Type);
					switch (dimension)
					{
						case 0:
							symbolType = _SymbolType.Marker;
							visible = true;
							break;
						case 1:
							symbolType = _SymbolType.Line;
							visible = true;
							break;
						case 2:
							symbolType = _SymbolType.Fill;
							visible = true;
							break;
						default:
                            symbolType = _SymbolType.Fill;
							visible = true;
							break;
					}
					if (visible)
					{
						// The dialog edits geoStyle, and live changes arrive through
						// GeoStyleChanged. Whatever result the dialog returns, the row's preview
						// is regenerated from the theme and tagged 1, so CellPainting will not
						// redraw it again.
						ShowSymbolDialog(geoStyle, symbolType);

						if (row.Index < this.ThemeUnique.Count)
						{
							row.Cells[this.m_nStyleColumn].Value = GetStyleImage(this.ThemeUnique[row.Index].Style, this.DatasetVector.Type);
						}
						else
						{
							row.Cells[this.m_nStyleColumn].Value = GetStyleImage(this.ThemeUnique.DefaultStyle, this.DatasetVector.Type);
						}
						row.Cells[this.m_nStyleColumn].Tag = 1;
					}
				}
			}
			catch
			{
			}
		}
		private void m_dataGridViewThemeItems_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// A single click on the visibility column toggles that row. An item row flips its
				// item's IsVisible; the last row flips IsDefaultStyleVisible. The toolbar button
				// is then synced to the new state.
				if (e.ColumnIndex == this.m_nVisibleColumn)
				{
					ThemeUniqueItem item = null;
					if (e.RowIndex != this.m_dataGridViewThemeItems.Rows.Count - 1)
					{
						item = this.m_themeUnique[e.RowIndex];
					}
					else
					{
						this.m_themeUnique.IsDefaultStyleVisible = !this.m_themeUnique.IsDefaultStyleVisible;
						this.m_toolStripButtonVisible.Checked = this.m_themeUnique.IsDefaultStyleVisible;
					}

					if (item != null)
					{
						item.IsVisible = !item.IsVisible;
						this.m_toolStripButtonVisible.Checked = item.IsVisible;
					}
					// Invalidating just this cell is enough; CellPainting sees the tag mismatch
					// and swaps the icon.
					this.m_dataGridViewThemeItems.InvalidateCell(e.ColumnIndex, e.RowIndex);
					if (this.ThemeUniqueItemChanged != null)
					{
						this.ThemeUniqueItemChanged(this.m_dataGridViewThemeItems, new EventArgs());
					}
				}
			}
			catch
			{
			}
		}
		private void m_toolStripButtonDefaultStyle_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Editing is cancelled in the last row, so the default row's caption text cannot be
		/// changed.
		/// </summary>
		private void m_dataGridViewThemeItems_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			try
			{
				if (e.RowIndex == this.m_dataGridViewThemeItems.Rows.Count - 1)
				{
					e.Cancel = true;
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Only a plain Delete key press, with no Ctrl, Shift or Alt, runs the Delete button's
		/// handler.
		/// </summary>
		private void m_dataGridViewThemeItems_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (!e.Control && !e.Shift && !e.Alt && e.KeyCode == Keys.Delete)
				{
					this.m_toolStripButtonDelete_Click(null, null);
				}
			}
			catch
			{
			}
		}
		private void m_toolStripComboBoxValue_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					this.m_toolStripButtonAdd_Click(null, null);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The whole grid is invalidated after a scroll. Newly exposed rows then pass through
		/// CellPainting, and a drop line drawn straight onto the surface is wiped.
		/// </summary>
		private void m_dataGridViewThemeItems_Scroll(object sender, ScrollEventArgs e)
		{
			try
			{
				this.m_dataGridViewThemeItems.Invalidate();
			}
			catch
			{
			}
		}

		private void m_dataGridViewThemeItems_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			try
			{
				// Header cells have a row index of -1 and are skipped.
				if (e.RowIndex >= 0)
				{
					if (e.ColumnIndex == this.m_nVisibleColumn)
					{
						// The visible cell's Tag records which icon it holds: 1 means hidden and 2
						// means visible. Any other value, such as 0 after a rebuild, forces an
						// update. Value is assigned only when the tag disagrees with the theme.
						// For example, an item just made visible whose cell still has Tag 1 gets
						// visibleTag 2, so the Visible icon is set and the Tag becomes 2.
						int visibleTag = 1;
						Image image = CoreResources.Image_Layer_Unvisible16;
						if (e.RowIndex < this.m_themeUnique.Count)
						{
							if (this.m_themeUnique[e.RowIndex].IsVisible)
							{
								image = CoreResources.Image_Layer_Visible16;
								visibleTag = 2;
							}
						}
						else
						{
							if (this.m_themeUnique.IsDefaultStyleVisible)
							{
								image = CoreResources.Image_Layer_Visible16;
								visibleTag = 2;
							}
						}
						int tag = Convert.ToInt32(this.m_dataGridViewThemeItems[e.ColumnIndex, e.RowIndex].Tag);
						if (tag != visibleTag)
						{
							this.m_dataGridViewThemeItems[e.ColumnIndex, e.RowIndex].Tag = visibleTag;
							this.m_dataGridViewThemeItems[e.ColumnIndex, e.RowIndex].Value = image;
						}

					}
					else if (e.ColumnIndex == this.m_nStyleColumn)
					{
						// In the style column, Tag 0 marks a stale preview. The bitmap is rebuilt
						// from the item's style, or from DefaultStyle for the last row, and Tag 1
						// marks it current. Convert.ToInt32 maps a null Tag to 0, so a cell that
						// was never tagged is rendered too.
						int tagValue = Convert.ToInt32(this.m_dataGridViewThemeItems[e.ColumnIndex, e.RowIndex].Tag);
						if (tagValue == 0)
						{
							GeoStyle style = this.m_themeUnique.DefaultStyle;
							if (e.RowIndex < this.m_themeUnique.Count)
							{
								style = this.m_themeUnique[e.RowIndex].Style;
							}
							this.m_dataGridViewThemeItems[e.ColumnIndex, e.RowIndex].Value = GetStyleImage(style, this.DatasetVector.Type);
							this.m_dataGridViewThemeItems[e.ColumnIndex, e.RowIndex].Tag = 1;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		private void m_dataGridViewThemeItems_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 根据日期时间类型获取日期时间显示的字符串  如0表示 yyyy-MM-dd hh:mm:ss  1表示 yyyy-MM-dd
		/// </summary>
		/// <param name="dataTime"></param>
		/// <returns></returns>
		private string DataTimeToString(DateTime dataTime, int nMode)
		{
			string strDataTime = string.Empty;

			if (nMode == 0)
			{
				if (dataTime.Month <= 9 && dataTime.Day <= 9)
				{
					strDataTime = dataTime.Year.ToString() + "-0" + dataTime.Month.ToString() + "-0" + dataTime.Day.ToString();
				}
				else if (dataTime.Month > 9 && dataTime.Day > 9)
				{
					strDataTime = dataTime.ToShortDateString();
				}
				else if (dataTime.Month <= 9 && dataTime.Day > 9)
				{
					strDataTime = dataTime.Year.ToString() + "-0" + dataTime.Month.ToString() + "-" + dataTime.Day.ToString();
				}
				else if (dataTime.Month > 9 && dataTime.Day <= 9)
				{
					strDataTime = dataTime.Year.ToString() + "-" + dataTime.Month.ToString() + "-0" + dataTime.Day.ToString();
				}

				strDataTime = strDataTime + " " + dataTime.TimeOfDay.ToString();
			}
			else if (nMode == 1)
			{
				strDataTime = dataTime.Year.ToString() + "-" + dataTime.Month.ToString() + "-" + dataTime.Day.ToString();
			}

			return strDataTime;
		}

		#region 私有方法
		/// <summary>
		/// Rebuilds each selected row's preview immediately and tags it 1. The row at index Count
		/// uses DefaultStyle.
		/// </summary>
		private void RefreshSelectedStyle()
		{
			foreach (DataGridViewRow row in this.m_dataGridViewThemeItems.SelectedRows)
			{
				if (row.Index < this.ThemeUnique.Count)
				{
					row.Cells[this.m_nStyleColumn].Value = GetStyleImage(this.ThemeUnique[row.Index].Style, this.DatasetVector.Type);
				}
				else
				{
					row.Cells[this.m_nStyleColumn].Value = GetStyleImage(this.ThemeUnique.DefaultStyle, this.DatasetVector.Type);
				}
				row.Cells[this.m_nStyleColumn].Tag = 1;
			}
		}

		private void ShowStylePicker(_SymbolType symbolType)
		{
			try
			{				
				Point point = new Point();
				point = Cursor.Position;
				point = this.m_dataGridViewThemeItems.PointToClient(point);
				GeoStyle geoStyle = null;

				// Only the first selected row's style is handed to the dialog; the last row stands
				// for DefaultStyle.
				DataGridViewRow row = this.m_dataGridViewThemeItems.SelectedRows[0];

				if (row.Index == this.m_dataGridViewThemeItems.Rows.Count - 1)
				{
					geoStyle = this.m_themeUnique.DefaultStyle;
				}
				else
				{
                    ThemeUniqueItem item = this.m_themeUnique[row.Index];
					geoStyle = item.Style;
				}
				DialogResult result = this.ShowSymbolDialog(geoStyle, symbolType);
				// Previews are refreshed only on OK. Changes made while the dialog was open have
				// already reached the theme through GeoStyleChanged.
				if (result == DialogResult.OK)
				{
					this.RefreshSelectedStyle();
				}
			}
			catch
			{

			}
		}

		private DialogResult ShowSymbolDialog(GeoStyle style, _SymbolType symbolType)
		{
			DialogResult dialogResult = DialogResult.Cancel;
			SymbolDialog symbolDialog = null;
			try
			{
				// Uses this control's Resources when they are set, otherwise the workspace
				// resources, so symbol IDs resolve against the library the theme draws with.
				symbolDialog = FormWrap.InitSymbolDialog(
					this.m_resources != null ? this.m_resources : Application.ActiveApplication.Workspace.Resources,
					CommonToolkit.ToSymbolType(symbolType),
					style,true);
				// The handler is subscribed only while the dialog is open, and finally removes it.
				// A removal with a new delegate for the same method and target detaches the
				// earlier one.
				symbolDialog.GeoStyleChanged += new GeoStyleChangedEventHandler(m_symbolStylePickerDropDown_GeoStyleChanged);
				Form parentForm = (Application.ActiveApplication.MainForm as Form);
				(Application.ActiveApplication.MainForm as Form).Cursor = System.Windows.Forms.Cursors.WaitCursor;
				// The main form shows a wait cursor while the modal dialog is open; finally
				// restores the default cursor even if showing the dialog fails.
				dialogResult = symbolDialog.ShowDialog(parentForm);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				if (symbolDialog != null)
				{
					symbolDialog.GeoStyleChanged -= new GeoStyleChangedEventHandler(m_symbolStylePickerDropDown_GeoStyleChanged);
				}
				(Application.ActiveApplication.MainForm as Form).Cursor = System.Windows.Forms.Cursors.Default;
			}
			return dialogResult;
		}
		/// <summary>
		/// Compares the same fifteen properties that GeoStyleChanged copies. Numeric fields pass
		/// their difference to Toolkit.IsZero, while colours and the back-opaque flag use ==.
		/// Marker size is compared by width only. Any exception, such as a null style, yields
		/// false.
		/// </summary>
		private bool StyleEqual(GeoStyle style1, GeoStyle style2)
		{
			bool isEqual = false;
			try
			{
				isEqual = Toolkit.IsZero(style1.MarkerSymbolID - style2.MarkerSymbolID) &&
							Toolkit.IsZero(style1.MarkerSize.Width - style2.MarkerSize.Width) &&
							Toolkit.IsZero(style1.MarkerAngle - style2.MarkerAngle) &&
							Toolkit.IsZero(style1.LineWidth - style2.LineWidth) &&
							Toolkit.IsZero(style1.LineSymbolID - style2.LineSymbolID) &&
							(style1.LineColor == style2.LineColor) &&
							Toolkit.IsZero(style1.FillSymbolID - style2.FillSymbolID) &&
							Toolkit.IsZero(style1.FillOpaqueRate - style2.FillOpaqueRate) &&
							Toolkit.IsZero(style1.FillGradientOffsetRatioY - style2.FillGradientOffsetRatioY) &&
							Toolkit.IsZero(style1.FillGradientOffsetRatioX - style2.FillGradientOffsetRatioX) &&
							Toolkit.IsZero((int)style1.FillGradientMode - (int)style2.FillGradientMode) &&
							Toolkit.IsZero(style1.FillGradientAngle - style2.FillGradientAngle) &&
							(style1.FillForeColor == style2.FillForeColor) &&
							(style1.FillBackOpaque == style2.FillBackOpaque) &&
							(style1.FillBackColor == style2.FillBackColor);
			}
			catch
			{
			}
			return isEqual;
		}
		/// <summary>
		/// Draws a 39×16 preview bitmap. Region types get a rectangle from (1,1) to (36,15) with
		/// line width 0.1. Line, network and measured-line types get a horizontal line at y = 8
		/// from x = 2 to x = 36, width 0.8. Point types get a 4×4 marker at (17,8). Any other type
		/// returns a blank bitmap. Drawing errors are swallowed and the bitmap is still returned;
		/// the caller owns it.
		/// </summary>
		private static System.Drawing.Bitmap GetStyleImage(GeoStyle style, DatasetType datasetType)
		{
			//绘制默认图片
			System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(39, 16);
			System.Drawing.Graphics graphics = null;
			try
			{
				graphics = Graphics.FromImage( bmp );
                if (datasetType == DatasetType.Region || datasetType == DatasetType.Region3D)
					{
						Point2Ds point2Ds = new Point2Ds();
						point2Ds.Add( new Point2D( 1, 1 ) );
						point2Ds.Add( new Point2D( 1, 15 ) );
						point2Ds.Add( new Point2D( 36, 15 ) );
						point2Ds.Add( new Point2D( 36, 1 ) );
						GeoRegion unique = new GeoRegion( point2Ds );
						unique.Style = style;
						unique.Style.LineWidth = 0.1;
                        Toolkit.Draw(unique, Application.ActiveApplication.Workspace.Resources, graphics);
						unique.Dispose();
					}
                else if (datasetType == DatasetType.Line || datasetType == DatasetType.Network || datasetType == DatasetType.Network3D || datasetType == DatasetType.LineM || datasetType == DatasetType.Line3D)
					{
						GeoLine unique = new GeoLine();
						Point2Ds point2Ds = new Point2Ds();
						point2Ds.Add( new Point2D( 2, 8 ) );
						point2Ds.Add( new Point2D( 36, 8 ) );
						unique.AddPart( point2Ds );
						unique.Style = style;
						unique.Style.LineWidth = 0.8;
                        Toolkit.Draw(unique, Application.ActiveApplication.Workspace.Resources, graphics);
						unique.Dispose();
					}
                else if (datasetType == DatasetType.Point || datasetType == DatasetType.Point3D)
					{
						GeoPoint unique = new GeoPoint( 17,8 );
						unique.Style = style;
						unique.Style.MarkerSize = new Size2D( 4,4 );
                        Toolkit.Draw(unique, Application.ActiveApplication.Workspace.Resources, graphics);
						unique.Dispose();
					}
			}
			catch
			{
			}
			finally
			{
				if (graphics != null)
				{
					graphics.Dispose();
				}
			}
			return bmp;
		}
		private void BuildDataGridViewRows()
		{
			try
			{
				// 清空 DataGridView 数据
				while (this.m_dataGridViewThemeItems.Rows.Count > this.m_themeUnique.Count)
				{
					this.m_dataGridViewThemeItems.Rows.RemoveAt(this.m_dataGridViewThemeItems.Rows.Count - 1);
				}
				// The default-style preview also becomes the style column's fallback image. The
				// Visible icon becomes the visible column's fallback, which shows in cells whose
				// Value is still empty.
				Bitmap image = GetStyleImage(this.ThemeUnique.DefaultStyle, this.DatasetVector.Type);
				
				(this.m_dataGridViewThemeItems.Columns[this.m_nVisibleColumn] as DataGridViewImageColumn).Image = CoreResources.Image_Layer_Visible16;
				(this.m_dataGridViewThemeItems.Columns[this.m_nStyleColumn] as DataGridViewImageColumn).Image = image;	
				
				for (int i = 0; i < this.m_themeUnique.Count; i++)
				{
					if (this.m_themeUnique[i] != null)
					{
						DataGridViewRow row = null;
						if (i < this.m_dataGridViewThemeItems.Rows.Count)
						{
							row = this.m_dataGridViewThemeItems.Rows[i];
						}
						else
						{
							int index = this.m_dataGridViewThemeItems.Rows.Add();
							row = this.m_dataGridViewThemeItems.Rows[index];
						}
						// Setting the visible tag and the style tag to 0 makes CellPainting fill
						// in both images from the item's state on the next paint.
						row.Cells[this.m_nVisibleColumn].Tag = 0;
						row.Cells[this.m_nStyleColumn].Tag = 0;
						// Row.Tag keeps a reference to the theme item shown in that row.
						row.Cells[this.m_nCaptionColumn].Value = this.m_themeUnique[i].Caption;
						row.Tag = this.m_themeUnique[i];
					}
				}
				// Appends the default row. Its visible cell gets the Visible icon without a tag,
				// so on first paint CellPainting compares the untagged cell with
				// IsDefaultStyleVisible and corrects the icon if needed.
				int rowIndex = this.m_dataGridViewThemeItems.Rows.Add();
				this.m_dataGridViewThemeItems[this.m_nVisibleColumn, rowIndex].Value = CoreResources.Image_Layer_Visible16;
				this.m_dataGridViewThemeItems[this.m_nStyleColumn, rowIndex].Value = image;
				this.m_dataGridViewThemeItems[this.m_nStyleColumn, rowIndex].Tag = 0;
				this.m_dataGridViewThemeItems[this.m_nCaptionColumn, rowIndex].Value = CoreResources.String_DefaultStyle;

				// Refills the value box for a single selected item row. The default row leaves it
				// empty.
				if (this.m_dataGridViewThemeItems.SelectedRows.Count == 1)
				{
					DataGridViewRow row = this.m_dataGridViewThemeItems.SelectedRows[0];
					this.m_textBoxValue.Text = row.Index < this.m_themeUnique.Count ? this.m_themeUnique[row.Index].Unique : String.Empty;
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// 排序
		/// </summary>
		private void SortUniqueItems(bool isAsc)
		{
			try
			{
				if (isAsc)
				{
					// The add manager sorts the items on its own theme. This control then reads
					// that theme back, rebuilds the rows and raises the change event.
					this.m_uniqueItemsAddManager.SortItemAsc();
				} 
				else
				{
					this.m_uniqueItemsAddManager.SortItemDesc();
				}

				// The theme is taken back from the add manager, so this control follows whichever
				// object the manager now holds.
				this.m_themeUnique = this.m_uniqueItemsAddManager.ThemeUnique as ThemeUnique;
				this.BuildDataGridViewRows();

				//刷新图层
				if (this.ThemeUniqueItemChanged != null)
				{
					this.ThemeUniqueItemChanged(this, new EventArgs());
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		# region 拖动事件
		private void m_dataGridViewThemeItems_MouseDown(object sender, MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				// The drag state is recorded on every left press. Rows[0] is the first grid row,
				// and at least the default row exists once rows have been built.
				DataGridViewRow row = this.m_dataGridViewThemeItems.Rows[0];
				this.m_RowHight = row.Height;
				// HitTest gives RowIndex -1 when the press is outside every row.
				DataGridView.HitTestInfo hti = this.m_dataGridViewThemeItems.HitTest(e.X, e.Y);
				this.m_SelectRowIndex = hti.RowIndex;
				this.m_MoveIndex = hti.RowIndex;
			}
		}
		private void m_dataGridViewThemeItems_MouseMove(object sender, MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				DataGridView.HitTestInfo hti = this.m_dataGridViewThemeItems.HitTest(e.X, e.Y);
				// A drag starts once the pointer, with the left button held, is over a different
				// row from the pressed one. The data object carries nothing that is read; the
				// dragged row is known from m_SelectRowIndex.
				if (this.m_SelectRowIndex != hti.RowIndex)
				{
					this.m_dataGridViewThemeItems.DoDragDrop("", DragDropEffects.Copy);
					this.m_isDrag = true;
				}
			}
		}

		private void m_dataGridViewThemeItems_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				// Drop coordinates arrive in screen space and must be converted to grid client
				// space before hit-testing.
				Point p = this.m_dataGridViewThemeItems.PointToClient(new Point(e.X, e.Y));
				DataGridView.HitTestInfo hti = this.m_dataGridViewThemeItems.HitTest(p.X, p.Y);
				if (hti.RowIndex != this.m_SelectRowIndex)
				{
                    // Copies the caption, visibility, style and unique value into a new item
                    // before the original is removed from the theme.
                    ThemeUniqueItem item = new ThemeUniqueItem();
                    ThemeUniqueItem themeUnique = this.m_themeUnique[this.m_SelectRowIndex];
					item.Caption = themeUnique.Caption;
					item.IsVisible = themeUnique.IsVisible;
					item.Style = themeUnique.Style;
					item.Unique = themeUnique.Unique;
					// Dropping further down than the next row removes the source first, which
					// shifts later items up, so insertion goes at target minus one. Dragging row 1
					// onto row 4 removes it and inserts at 3, just above the item that was in row
					// 4. Dropping on the default row moves the item to the end. Dropping on the
					// row directly below changes nothing.
					if (hti.RowIndex > this.m_SelectRowIndex + 1)
					{
						this.m_themeUnique.Remove(this.m_SelectRowIndex);
						this.m_themeUnique.Insert(hti.RowIndex - 1, item);
						// The scroll position is saved before the rebuild and restored after it.
						// The moved row is then selected and its value is shown in the text box.
						int index = this.m_dataGridViewThemeItems.FirstDisplayedScrollingRowIndex;
						this.BuildDataGridViewRows();
						this.m_dataGridViewThemeItems.FirstDisplayedScrollingRowIndex = index;
						this.m_dataGridViewThemeItems.Rows[hti.RowIndex - 1].Selected = true;
						this.m_textBoxValue.Text = item.Unique;
						this.m_isDrag = false;
					}
					else if (hti.RowIndex >= 0 && hti.RowIndex < this.m_SelectRowIndex)
					{
						this.m_themeUnique.Remove(this.m_SelectRowIndex);
						this.m_themeUnique.Insert(hti.RowIndex, item);
						int index = this.m_dataGridViewThemeItems.FirstDisplayedScrollingRowIndex;
						this.BuildDataGridViewRows();
						this.m_dataGridViewThemeItems.FirstDisplayedScrollingRowIndex = index;
						this.m_dataGridViewThemeItems.Rows[hti.RowIndex].Selected = true;
						this.m_textBoxValue.Text = item.Unique;		
						this.m_isDrag = false;
					}
				}
			}
			catch
			{
			}
		}

		private void m_dataGridViewThemeItems_DragOver(object sender, DragEventArgs e)
		{
			if (this.m_isDrag)
			{
				Point p = this.m_dataGridViewThemeItems.PointToClient(new Point(e.X, e.Y));
				DataGridView.HitTestInfo hti = this.m_dataGridViewThemeItems.HitTest(p.X, p.Y);
				Point startPoint = new Point();
				Point endPoint = new Point();
				// Computes y as the target's offset from the first displayed row, plus one, times
				// the row height. With the column header as tall as a row, this is the target
				// row's top edge. For example, target 5, first shown row 3 and height 23 give (5 -
				// 3 + 1) × 23 = 69.
				int adjustment = (hti.RowIndex - this.m_dataGridViewThemeItems.FirstDisplayedScrollingRowIndex + 1) * this.m_RowHight;
				startPoint = new Point(this.m_dataGridViewThemeItems.Left, adjustment);
				endPoint = new Point(this.m_dataGridViewThemeItems.Right, adjustment);
				this.DrawDropLine(startPoint, endPoint); 
				// The line is drawn on every DragOver. The grid is invalidated only when the
				// target row changes, to clear the line drawn for the old target.
				if (hti.RowIndex != this.m_MoveIndex)
				{
					this.m_MoveIndex = hti.RowIndex;
					this.m_dataGridViewThemeItems.Invalidate();
				}
			}
		}
		private void m_dataGridViewThemeItems_DragEnter(object sender, DragEventArgs e)
		{
			// Accepting the drag as Copy is what lets DragOver and DragDrop be raised for this
			// grid.
			e.Effect = DragDropEffects.Copy;
		}

		/// <summary>
		/// Draws straight onto the grid's surface through CreateGraphics. The line is not part of
		/// normal painting and disappears on the next repaint. A small triangle pointing right
		/// marks its left end.
		/// </summary>
		private void DrawDropLine(Point startPoint, Point endPoint)
		{
			Graphics graphics = m_dataGridViewThemeItems.CreateGraphics();
			try
			{
				Pen redPen = new Pen(SystemColors.Highlight, 2);
				Point[] dropMarkers ={						  
										 new Point(startPoint.X, startPoint.Y - 4),
										 new Point(startPoint.X + 4, startPoint.Y),
										 new Point(startPoint.X, startPoint.Y + 4)
									 };
				graphics.DrawLine(redPen, startPoint, endPoint);
				graphics.FillPolygon(new SolidBrush(SystemColors.Highlight), dropMarkers);
			}
			catch
			{

			}
			finally
			{
				graphics.Dispose();
			}
		}
		#endregion

		# region 增加排序
		private void m_toolStripButtonSortAsc_Click(object sender, EventArgs e)
		{
			try
			{
				this.SortUniqueItems(true);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_toolStripButtonSortDesc_Click(object sender, EventArgs e)
		{
			try
			{
				this.SortUniqueItems(false);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_toolStripButtonColorSchemeReverse_Click(object sender, EventArgs e)
		{
			try
			{
				// Same sequence as sorting: the add manager reverses the colours on its theme, the
				// theme is read back, rows are rebuilt and listeners are notified.
				this.m_uniqueItemsAddManager.ReverseColorScheme();
				this.m_themeUnique = this.m_uniqueItemsAddManager.ThemeUnique as ThemeUnique;
				this.BuildDataGridViewRows();

				//刷新图层
				if (this.ThemeUniqueItemChanged != null)
				{
					this.ThemeUniqueItemChanged(this, new EventArgs());
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion

		#endregion

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container, which owns the context menu and the toolstrip
			// created with it.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. AllowUserToAddRows is off, so the only trailing row is the
		/// default-style row added in code. FullRowSelect makes SelectedRows reflect every
		/// selection that the handlers iterate. AllowDrop enables the drag-reorder handlers wired
		/// below.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThemeUniqueItemManager));
			this.m_dataGridViewThemeItems = new System.Windows.Forms.DataGridView();
			this.m_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_ToolStripMenuItemModifyStyle = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ToolStripMenuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.m_toolStripButtonVisible = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonStyle = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.m_labelMaxValue = new UILabel();
			this.m_toolStripOperation = new UIToolStrip(this.components);
			this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonSortAsc = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonSortDesc = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripButtonColorSchemeReverse = new System.Windows.Forms.ToolStripButton();
			this.m_textBoxValue = new UITextBox();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewThemeItems)).BeginInit();
			this.m_contextMenuStrip.SuspendLayout();
			this.m_toolStripOperation.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_dataGridViewThemeItems
			// 
			this.m_dataGridViewThemeItems.AllowDrop = true;
			this.m_dataGridViewThemeItems.AllowUserToAddRows = false;
			this.m_dataGridViewThemeItems.AllowUserToDeleteRows = false;
			this.m_dataGridViewThemeItems.AllowUserToResizeRows = false;
			this.m_dataGridViewThemeItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_dataGridViewThemeItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.m_dataGridViewThemeItems.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.m_dataGridViewThemeItems.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewThemeItems.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dataGridViewThemeItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewThemeItems.ContextMenuStrip = this.m_contextMenuStrip;
			this.m_dataGridViewThemeItems.Location = new System.Drawing.Point(0, 57);
			this.m_dataGridViewThemeItems.Name = "m_dataGridViewThemeItems";
			this.m_dataGridViewThemeItems.RowHeadersVisible = false;
			this.m_dataGridViewThemeItems.RowTemplate.Height = 23;
			this.m_dataGridViewThemeItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.m_dataGridViewThemeItems.Size = new System.Drawing.Size(217, 248);
			this.m_dataGridViewThemeItems.TabIndex = 6;
			this.m_dataGridViewThemeItems.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_dataGridViewThemeItems_CellBeginEdit);
			this.m_dataGridViewThemeItems.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewThemeItems_CellClick);
			this.m_dataGridViewThemeItems.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewThemeItems_CellDoubleClick);
			this.m_dataGridViewThemeItems.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewThemeItems_CellValueChanged);
			this.m_dataGridViewThemeItems.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridViewThemeItems_CurrentCellDirtyStateChanged);
			this.m_dataGridViewThemeItems.Scroll += new System.Windows.Forms.ScrollEventHandler(this.m_dataGridViewThemeItems_Scroll);
			this.m_dataGridViewThemeItems.SelectionChanged += new System.EventHandler(this.m_dataGridViewThemeItems_SelectionChanged);
			this.m_dataGridViewThemeItems.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_dataGridViewThemeItems_DragDrop);
			this.m_dataGridViewThemeItems.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_dataGridViewThemeItems_DragEnter);
			this.m_dataGridViewThemeItems.DragOver += new System.Windows.Forms.DragEventHandler(this.m_dataGridViewThemeItems_DragOver);
			this.m_dataGridViewThemeItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dataGridViewThemeItems_KeyDown);
			this.m_dataGridViewThemeItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dataGridViewThemeItems_MouseDown);
			this.m_dataGridViewThemeItems.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dataGridViewThemeItems_MouseMove);
			// 
			// m_contextMenuStrip
			// 
			this.m_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_ToolStripMenuItemModifyStyle,
			this.m_ToolStripMenuItemRemove});
			this.m_contextMenuStrip.Name = "m_contextMenuStrip";
			this.m_contextMenuStrip.Size = new System.Drawing.Size(205, 70);
			// 
			// m_ToolStripMenuItemModifyStyle
			// 
			this.m_ToolStripMenuItemModifyStyle.Name = "m_ToolStripMenuItemModifyStyle";
			this.m_ToolStripMenuItemModifyStyle.Size = new System.Drawing.Size(204, 22);
			this.m_ToolStripMenuItemModifyStyle.Text = "ModifyStyle";
			this.m_ToolStripMenuItemModifyStyle.Click += new System.EventHandler(this.m_toolStripButtonStyle_Click);
			// 
			// m_ToolStripMenuItemRemove
			// 
			this.m_ToolStripMenuItemRemove.Name = "m_ToolStripMenuItemRemove";
			this.m_ToolStripMenuItemRemove.Size = new System.Drawing.Size(204, 22);
			this.m_ToolStripMenuItemRemove.Text = "RemoveSelectedItems";
			this.m_ToolStripMenuItemRemove.Click += new System.EventHandler(this.m_toolStripButtonDelete_Click);
			// 
			// m_toolStripButtonVisible
			// 
			this.m_toolStripButtonVisible.AutoToolTip = false;
			this.m_toolStripButtonVisible.CheckOnClick = true;
			this.m_toolStripButtonVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonVisible.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonVisible.Name = "m_toolStripButtonVisible";
			this.m_toolStripButtonVisible.Size = new System.Drawing.Size(23, 22);
			this.m_toolStripButtonVisible.Text = "Visible";
			this.m_toolStripButtonVisible.Click += new System.EventHandler(this.m_toolStripButtonVisible_Click);
			// 
			// m_toolStripButtonStyle
			// 
			this.m_toolStripButtonStyle.AutoToolTip = false;
			this.m_toolStripButtonStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonStyle.Name = "m_toolStripButtonStyle";
			this.m_toolStripButtonStyle.Size = new System.Drawing.Size(23, 22);
			this.m_toolStripButtonStyle.Text = "Style";
			this.m_toolStripButtonStyle.Click += new System.EventHandler(this.m_toolStripButtonStyle_Click);
			// 
			// m_toolStripSeparator1
			// 
			this.m_toolStripSeparator1.Name = "m_toolStripSeparator1";
			this.m_toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// m_labelMaxValue
			// 
			this.m_labelMaxValue.AutoSize = true;
			this.m_labelMaxValue.BackColor = System.Drawing.Color.Transparent;
			this.m_labelMaxValue.Location = new System.Drawing.Point(3, 33);
			this.m_labelMaxValue.Name = "m_labelMaxValue";
			this.m_labelMaxValue.Size = new System.Drawing.Size(41, 12);
			this.m_labelMaxValue.TabIndex = 8;
			this.m_labelMaxValue.Text = "Value:";
			// 
			// m_toolStripOperation
			// 
			this.m_toolStripOperation.AutoSize = false;
			this.m_toolStripOperation.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_toolStripOperation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_toolStripButtonVisible,
			this.m_toolStripButtonStyle,
			this.m_toolStripSeparator1,
			this.m_toolStripButtonAdd,
			this.m_toolStripButtonDelete,
			this.m_toolStripButtonSortAsc,
			this.m_toolStripButtonSortDesc,
			this.toolStripSeparator1,
			this.m_toolStripButtonColorSchemeReverse});
			this.m_toolStripOperation.Location = new System.Drawing.Point(0, 0);
			this.m_toolStripOperation.Name = "m_toolStripOperation";
			this.m_toolStripOperation.Size = new System.Drawing.Size(220, 25);
			this.m_toolStripOperation.TabIndex = 7;
			// 
			// m_toolStripButtonAdd
			// 
			this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
			this.m_toolStripButtonAdd.Size = new System.Drawing.Size(23, 22);
			this.m_toolStripButtonAdd.Text = "添加";
			this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
			// 
			// m_toolStripButtonDelete
			// 
			this.m_toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonDelete.Name = "m_toolStripButtonDelete";
			this.m_toolStripButtonDelete.Size = new System.Drawing.Size(23, 22);
			this.m_toolStripButtonDelete.Text = "Delete";
			this.m_toolStripButtonDelete.Click += new System.EventHandler(this.m_toolStripButtonDelete_Click);
			// 
			// m_toolStripButtonSortAsc
			// 
			this.m_toolStripButtonSortAsc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSortAsc.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSortAsc.Image")));
			this.m_toolStripButtonSortAsc.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonSortAsc.Name = "m_toolStripButtonSortAsc";
			this.m_toolStripButtonSortAsc.Size = new System.Drawing.Size(23, 22);
			this.m_toolStripButtonSortAsc.Text = "toolStripButton1";
			this.m_toolStripButtonSortAsc.Click += new System.EventHandler(this.m_toolStripButtonSortAsc_Click);
			// 
			// m_toolStripButtonSortDesc
			// 
			this.m_toolStripButtonSortDesc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSortDesc.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSortDesc.Image")));
			this.m_toolStripButtonSortDesc.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonSortDesc.Name = "m_toolStripButtonSortDesc";
			this.m_toolStripButtonSortDesc.Size = new System.Drawing.Size(23, 22);
			this.m_toolStripButtonSortDesc.Text = "toolStripButton2";
			this.m_toolStripButtonSortDesc.Click += new System.EventHandler(this.m_toolStripButtonSortDesc_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// m_toolStripButtonColorSchemeReverse
			// 
			this.m_toolStripButtonColorSchemeReverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonColorSchemeReverse.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonColorSchemeReverse.Image")));
			this.m_toolStripButtonColorSchemeReverse.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonColorSchemeReverse.Name = "m_toolStripButtonColorSchemeReverse";
			this.m_toolStripButtonColorSchemeReverse.Size = new System.Drawing.Size(23, 22);
			this.m_toolStripButtonColorSchemeReverse.Text = "toolStripButton3";
			this.m_toolStripButtonColorSchemeReverse.Click += new System.EventHandler(this.m_toolStripButtonColorSchemeReverse_Click);
			// 
			// m_textBoxValue
			// 
			this.m_textBoxValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxValue.BackColor = System.Drawing.SystemColors.Window;
			this.m_textBoxValue.Location = new System.Drawing.Point(93, 30);
			this.m_textBoxValue.Name = "m_textBoxValue";
			this.m_textBoxValue.Size = new System.Drawing.Size(124, 21);
			this.m_textBoxValue.TabIndex = 9;
			this.m_textBoxValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_textBoxValue_KeyDown);
			this.m_textBoxValue.LostFocus += new System.EventHandler(this.m_textBoxValue_LostFocus);
			// 
			// ThemeUniqueItemManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_textBoxValue);
			this.Controls.Add(this.m_dataGridViewThemeItems);
			this.Controls.Add(this.m_labelMaxValue);
			this.Controls.Add(this.m_toolStripOperation);
			this.Name = "ThemeUniqueItemManager";
			this.Size = new System.Drawing.Size(220, 308);
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewThemeItems)).EndInit();
			this.m_contextMenuStrip.ResumeLayout(false);
			this.m_toolStripOperation.ResumeLayout(false);
			this.m_toolStripOperation.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Container passed to the context menu and toolstrip constructors; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView m_dataGridViewThemeItems;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonVisible;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonStyle;
		private System.Windows.Forms.ToolStripSeparator m_toolStripSeparator1;
		private UILabel m_labelMaxValue;
		private UIToolStrip m_toolStripOperation;
		private UITextBox m_textBoxValue;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonDelete;
		private System.Windows.Forms.ContextMenuStrip m_contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemModifyStyle;
		private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRemove;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonSortAsc;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonSortDesc;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonColorSchemeReverse;
	}
}
