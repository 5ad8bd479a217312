/*
 * Edits a 3D unique-value thematic map in a virtual-mode grid. The grid has one row per theme
 * item, plus a final row that stands for the theme's default style. Captions come from
 * CellValueNeeded and go back through CellValuePushed, while visibility icons and style previews
 * are painted over the grid in its Paint handler. Toolbar buttons, a drop-down 3D style picker, a
 * modal symbol dialog and a texture form all write into the selected rows' GeoStyle3D objects, and
 * each change raises ThemeUnique3DItemChanged. DatasetVector should be set before Theme3DUnique,
 * since drawing and most handlers read the dataset type and index the theme by row.
 */
namespace SuperMap.Desktop.UI
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using SuperMap.Data;
	using SuperMap.Realspace;
	using SuperMap.UI;
	using SuperMap.Desktop;
	using SuperMap.Desktop.Properties;
	using SuperMap.Desktop.UI.Controls;
	using Application = SuperMap.Desktop.Application;

	public partial class Theme3DUniqueManager : UIUserControl
	{

		// 定义常量，基本固定，不用变。
		// 缩放系数，根据需要自己选用
		private static float Ratio = (float)1.05;
		/// <summary>
		/// MinRowHeight and MaxRowHeight clamp the row heights Zoom produces: shrinking never goes
		/// below 23 pixels and growing never goes above 100.
		/// </summary>
		private static int MinRowHeight = 23;
		private static int MaxRowHeight = 100;
		/// <summary>
		/// Zoom caps a cell font at FontRatio times the control's own font size; for example, a
		/// 9-point control font allows at most 27 points.
		/// </summary>
		private static float FontRatio = 3;

		#region 字段
		/// <summary>
		/// Holds every value the dataset yields for the theme's unique expression, rebuilt by
		/// FillAllUniqueValues. It is created in RefreshThemeUnique, so a theme must be assigned
		/// before the add, delete or drop-down handlers run.
		/// </summary>
		private List<string> m_allUniqueValues = null;
		private _FormTheme3DTextureSetting m_formTextureSetting = null;
		/// <summary>
		/// Computed as the dataset's values minus those still used by theme rows; these are the
		/// entries offered in the value combo box.
		/// </summary>
		private List<string> m_deletedUniqueValues = null; // 在制作 Uniquetheme3D 时被删除了的字段值
		private bool m_isInitializeDeletedValues = false;
		/// <summary>
		/// One picker instance is reused for every drop-down. Its GeoStyle3DChanged is hooked once
		/// in the constructor and routes to UpdateThemeItemStyle.
		/// </summary>
		private _ControlStyle3DPicker m_ControlStyle3DPicker;
		/// <summary>
		/// Hosts the picker. Its items are cleared and a fresh host item is added each time it is
		/// shown, and CloseStyle3DPicker closes it.
		/// </summary>
		private _CustomizeToolStripDropDown m_dropDown;
		/// <summary>
		/// Backing delegate for ThemeUnique3DItemChanged. Handlers invoke it directly after a
		/// change, checking it for null first because there may be no subscriber.
		/// </summary>
		private ThemeUnique3DItemChangedEventHanlder m_ThemeUnique3DItemChanged;

		private DatasetVector m_datasetVector;
		private Theme3DUnique m_themeUnique3D;
		/// <summary>
		/// Set when a style picker or dialog opens. The click and picker paths store a copy of the
		/// row's style, while the double-click path stores the item's own style object for
		/// non-default rows.
		/// </summary>
		private GeoStyle3D m_oldGeoStyle;
		/// <summary>
		/// Row index of the last style-column click on a point dataset; it is paired with the
		/// static m_nCount to detect a second click on the same row.
		/// </summary>
		private int m_nLastRow = -1;
		#endregion 字段

		/// <summary>
		/// Win32 GetKeyState, which returns the up/down and toggle state of a virtual key code.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "GetKeyState", CharSet = CharSet.Auto)]
		private static extern short GetKeyState(int nVirtKey);

		/// <summary>
		/// Announces edits made through this control: visibility, caption, style, texture, add and
		/// delete. Handlers raise it with either this control or the original event sender as
		/// sender.
		/// </summary>
		public event ThemeUnique3DItemChangedEventHanlder ThemeUnique3DItemChanged
		{
			add
			{
				this.m_ThemeUnique3DItemChanged += value;
			}
			remove
			{
				this.m_ThemeUnique3DItemChanged -= value;
			}
		}

		#region 构造函数
		/// <summary>
		/// Builds the designer controls, then replaces their texts with localized strings and sets
		/// the visible icon before wiring grid events. The picker and drop-down are created last
		/// and reused for the control's lifetime.
		/// </summary>
		public Theme3DUniqueManager()
		{
			this.InitializeComponent();

			this.m_toolStripComboBoxValue.DropDown += toolStripComboBoxValue_DropDown;

			this.m_toolStripButtonVisible.Image = SuperMap.Desktop.Properties.Resources.Image_Visible_16;

			this.InitializeResources();

			// 事件
			this.m_dataGridViewRange.MouseWheel += new MouseEventHandler(dataGridViewRange_MouseWheel);
			this.m_dataGridViewRange.Scroll += new ScrollEventHandler(dataGridViewRange_Scroll);
			this.m_dataGridViewRange.CellBeginEdit += new DataGridViewCellCancelEventHandler(dataGridViewRange_CellBeginEdit);
			this.m_dataGridViewRange.SelectionChanged += new EventHandler(dataGridViewRange_SelectionChanged);
			this.m_dataGridViewRange.Paint += new PaintEventHandler(dataGridViewRange_Paint);
			this.m_dataGridViewRange.CellClick += new DataGridViewCellEventHandler(dataGridViewRange_CellClick);
			this.m_dataGridViewRange.CellDoubleClick += new DataGridViewCellEventHandler(m_dataGridViewRange_CellDoubleClick);
			this.m_dataGridViewRange.KeyDown += new KeyEventHandler(m_dataGridViewRange_KeyDown);

			m_ControlStyle3DPicker = new _ControlStyle3DPicker();
			m_ControlStyle3DPicker.GeoStyle3DChanged += new GeoStyle3DChangedEventHandler(m_Style3DPickerDropDown_GeoStyle3DChanged);
			m_dropDown = new _CustomizeToolStripDropDown();

		}


		/// <summary>
		/// Recomputes the candidate values each time the list opens: it gathers all dataset values,
		/// subtracts those still in the theme, sorts them with StringCompare and loads the combo
		/// box. The order matters because FillDeletedUniqueValues copies from the list that
		/// FillAllUniqueValues has just filled.
		/// </summary>
		void toolStripComboBoxValue_DropDown(object sender, System.EventArgs e)
		{
			try
			{
				this.FillAllUniqueValues();
				this.FillDeletedUniqueValues();
				this.m_deletedUniqueValues.Sort(new StringCompare());
				this.UpdataComboBoxValue();
			}
			catch (Exception ex)
			{
				// Failures are written to the application output as a stack trace rather than
				// rethrown; most handlers in this control follow the same pattern.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// A plain Delete key, with neither Ctrl nor Shift held, removes the selected rows just as
		/// the toolbar button does. Null is passed as EventArgs because the delete handler never
		/// reads it.
		/// </summary>
		void m_dataGridViewRange_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (!e.Control && !e.Shift && e.KeyCode == Keys.Delete)
				{
					this.m_toolStripButtonDelete_Click(this, null);
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Only relays a change notification to subscribers; it reads no state of its own.
		/// </summary>
		void m_formStyle3DOpotion_ButtonOKClick(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_ThemeUnique3DItemChanged != null)
				{
					this.m_ThemeUnique3DItemChanged(this, new System.EventArgs());
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion 构造函数

		#region
		/// <summary>
		/// Replaces the designer's placeholder texts with localized resource strings. The marker,
		/// line and fill buttons share one style caption because the DatasetVector setter shows
		/// only one of them at a time.
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				this.m_toolStripButtonMarkerStyle.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ThemeRange3DManager_Theme3DRangeItemStyle3D;
				this.m_toolStripButtonLineStyle.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ThemeRange3DManager_Theme3DRangeItemStyle3D;
				this.m_toolStripButtonFillStyle.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ThemeRange3DManager_Theme3DRangeItemStyle3D;
				this.m_toolStripButtonAdd.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Add;
				this.m_toolStripButtonDelete.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
				this.m_toolStripButtonVisible.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ThemeRange3DManager_toolStripButtonVisible;

				this.m_toolStripButtonMarkerStyle.ToolTipText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ThemeRange3DManager_Theme3DRangeItemStyle3D;
				this.m_toolStripButtonLineStyle.ToolTipText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ThemeRange3DManager_Theme3DRangeItemStyle3D;
				this.m_toolStripButtonFillStyle.ToolTipText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ThemeRange3DManager_Theme3DRangeItemStyle3D;
				this.m_toolStripButtonAdd.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Add;
				this.m_toolStripButtonDelete.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
				this.m_toolStripButtonVisible.ToolTipText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ThemeRange3DManager_toolStripButtonVisible;
				this.m_toolStripButtonTextureSetting.ToolTipText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ThemeRange3DManager_Theme3DTextureSetting;

				// Header texts for columns 0, 1 and 2, which are the visibility, style and caption
				// columns tested by index in the click and value handlers.
				this.m_ColumnVisible.HeaderText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ThemeUnique3DManager_ColumnVisible;
				this.m_columnStyle3D.HeaderText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ThemeRange3DManager_Theme3DRangeItemStyle3D;
				this.m_ColumnCaptial.HeaderText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ThemeUnique3DManager_ColumnCaptial;
				this.m_labelUniqueValue.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ThemeUnique3DManager_columnUnique;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}




		private void dataGridViewRange_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// 禁拖拽，是为了防止，在编辑的时候，自己编辑的值无效，并且一拖拽，就回弹到之前的结果，这种不好的体验。
			// 编辑的时候单值设置位置自己设置，而拖拽的时换，是系统自动把当前区间的最大最小值添加进去。
			//
			// 解决思路：
			// 当编辑的时候，禁止拖拽
			// 只有在编辑结束，或者编辑取消的时候，才能拖拽
			// 防止编辑和拖拽同时操作
			try
			{
				// The last row is the default style and has no item caption, so editing it is
				// always cancelled.
				if (e.RowIndex == this.m_dataGridViewRange.Rows.Count - 1)
				{
					e.Cancel = true;
				}
				else
				{

					Point po = System.Windows.Forms.Cursor.Position;
					po = this.m_dataGridViewRange.PointToClient(po);

					DataGridViewRow row = this.m_dataGridViewRange.Rows[e.RowIndex];
					//row 的宽度无效了，不能直接用||
					if (m_datasetVector.Type != DatasetType.Region && m_datasetVector.Type != DatasetType.Region3D)
					{
						// For non-region data, editing is cancelled when the cursor lies in a
						// rectangle at the grid's top-left, 64 pixels wide and row height times
						// row index tall. For example, with 20-pixel rows, editing row 3 is
						// refused while the cursor is within x < 64 and y < 60 of the grid's
						// client area.
						Rectangle recChart = new Rectangle(0, 0, 64, row.Height * e.RowIndex);
						e.Cancel = recChart.Contains(po);
					}
					else
					{
						// Region datasets use a 96-pixel-wide guard instead of 64.
						Rectangle recChart = new Rectangle(0, 0, 96, row.Height * e.RowIndex);
						e.Cancel = recChart.Contains(po);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}



		}

		/// <summary>
		/// Scrolling moves rows under the painted previews, so the whole grid is invalidated to
		/// redraw them at their new positions.
		/// </summary>
		private void dataGridViewRange_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			this.m_dataGridViewRange.Invalidate();
		}

		/// <summary>
		/// Visibility icons and style previews are not cell values; they are drawn on top after the
		/// grid paints itself.
		/// </summary>
		private void dataGridViewRange_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			DrawThemeRangeItemStyle(e.Graphics);
		}

		/// <summary>
		/// For each visible row, draws a visibility icon in column 0 and a preview of the row's
		/// style in column 1, using DefaultStyle for the last row. The preview geometry depends on
		/// the dataset type: a rectangle for regions, a marker for points, and a line for
		/// everything else.
		/// </summary>
		private void DrawThemeRangeItemStyle(Graphics graphics)
		{
			try
			{
				// Row height is read from the first row, so all rows are taken to be the same
				// height. Once a theme is assigned, the default row guarantees there is a first
				// row.
				int rowHeitht = this.m_dataGridViewRange.Rows[0].Height;
				//这个DGV里面所有可见行的高度，这个可以看到有多少可见行
				Rectangle rect = this.m_dataGridViewRange.ClientRectangle;
				//算算滚动条有没有使第一可见行看不见，如果那样的话，你要从滚动条处得到的那个索引，进行显示作业，
				int first = this.m_dataGridViewRange.FirstDisplayedScrollingRowIndex;
				if (first < 0)
					first = 0;
				// Counts the fully visible rows plus one partly shown row. For example, a
				// 298-pixel client height with 20-pixel rows and first = 10 gives last = 14 + 10 +
				// 1 = 25, which is then clamped to the row count.
				int last = rect.Height / rowHeitht + first + 1;
				last = Math.Min(this.m_dataGridViewRange.Rows.Count, last);
				int count = last - first;

				//使用一个临时的Bitmap和一个临时的Graphics对象绘制Cell
				Bitmap bitmap = null;
				Graphics graph = null;

				// The template geometries are built once in pixel coordinates and restyled for
				// each row; they are disposed after the loop.
				Point2Ds region = new Point2Ds();

				int width = 25, height = 16;
				region.Add(new Point2D(2, 1));
				region.Add(new Point2D(2, 15));
				region.Add(new Point2D(32, 15));
				region.Add(new Point2D(32, 1));
				GeoRegion geoRegion = new GeoRegion(region);

				GeoLine geoLine = new GeoLine();
				Point2Ds line = new Point2Ds();
				line.Add(new Point2D(4, 18));
				line.Add(new Point2D(34, 18));
				geoLine.AddPart(line);

				GeoPoint geoPoint = new GeoPoint(22, 15);


				Image image = null;
				for (int index = 0; index < count; index++)
				{
					int i = index + first;
					//显示是否可见，绘制FormLayer可见图片
					if (i == this.m_dataGridViewRange.Rows.Count - 1)
					{
						// The default row has no IsVisible flag, so it is always drawn with the
						// visible icon.
						image = CoreResources.Image_Layer_Visible16;
					}
					else if (this.m_themeUnique3D[i].IsVisible)
					{
						image = CoreResources.Image_Layer_Visible16;
					}
					else
					{
						image = CoreResources.Image_Layer_Unvisible16;
					}

					Rectangle r = this.m_dataGridViewRange.GetCellDisplayRectangle(0, i, false);
					if (image != null)
					{
						// Centers the 16-pixel icon in the cell; a 40×20 cell gives horizontal and
						// vertical offsets of 12 and 2.
						int nImageGap = (r.Width - image.Width) / 2;
						int nVerticalImageGap = (r.Height - image.Height) / 2;
						Point loc = new Point(r.X + nImageGap, r.Y + nVerticalImageGap);
						graphics.DrawImage(image, loc.X, loc.Y, 16, 16);
					}

					if (m_datasetVector.Type == DatasetType.Region || m_datasetVector.Type == DatasetType.Region3D)
					{
						if (i == this.m_dataGridViewRange.Rows.Count - 1)
						{
							// GeoStyle3DToGeoStyle receives true only in the point branch below;
							// region and line previews pass false.
							geoRegion.Style = CommonToolkit.GeoStyle3DToGeoStyle(m_themeUnique3D.DefaultStyle, false);
						}
						else
						{
							geoRegion.Style = CommonToolkit.GeoStyle3DToGeoStyle(this.m_themeUnique3D[i].Style, false);
						}
						geoRegion.Style.LineWidth = (0.1);
						bitmap = new Bitmap(25, 16);
						graph = Graphics.FromImage(bitmap);
						SuperMap.Data.Toolkit.Draw(geoRegion, SuperMap.Desktop.Application.ActiveApplication.Workspace.Resources, graph);

						Rectangle r2 = this.m_dataGridViewRange.GetCellDisplayRectangle(1, i, false);
						//简化作业，我直接设了宽和高
						r2.Width = width + 12;
						r2.Height = height;
						// GetCellDisplayRectangle returns an empty rectangle, with X = 0, for a
						// cell that is off screen. Requiring X > 30 skips such cells, since column
						// 1 starts after the 40-pixel visibility column.
						if (r2.X > 30)
						{
							r2.Y += 1;
							graphics.DrawImage(bitmap, r2);
						}
						bitmap.Dispose();
						graph.Dispose();
					}
					else if (m_datasetVector.Type == DatasetType.Point || m_datasetVector.Type == DatasetType.Point3D)
					{
						if (i == this.m_dataGridViewRange.Rows.Count - 1)
						{
							geoPoint.Style = CommonToolkit.GeoStyle3DToGeoStyle(this.m_themeUnique3D.DefaultStyle, true);
						}
						else
						{
							geoPoint.Style = CommonToolkit.GeoStyle3DToGeoStyle(this.m_themeUnique3D[i].Style, true);
						}
						// Marker previews use a fixed 4×4 size, whatever the item's real marker
						// size, so they fit inside a row.
						geoPoint.Style.MarkerSize = new Size2D(4, 4);

						bitmap = new Bitmap(width + 14, height + 8);
						graph = Graphics.FromImage(bitmap);
						// The bitmap is filled white and MakeTransparent later removes white, so
						// only the symbol is drawn over the grid; the line branch does the same.
						graph.FillRectangle(Brushes.White, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
						SuperMap.Data.Toolkit.Draw(geoPoint, SuperMap.Desktop.Application.ActiveApplication.Workspace.Resources, graph);
						bitmap.MakeTransparent(Color.White);
						// Point previews are placed by arithmetic rather than from the cell
						// rectangle: x = 34, and y comes from the visible index. For example,
						// index 2 with 20-pixel rows and a 23-pixel header gives y = 58.
						graphics.DrawImage(bitmap, new Point(34, index * rowHeitht + m_dataGridViewRange.ColumnHeadersHeight - 5));
						graph.Dispose();
						bitmap.Dispose();
					}
					else
					{
						if (i == this.m_dataGridViewRange.Rows.Count - 1)
						{
							geoLine.Style = CommonToolkit.GeoStyle3DToGeoStyle(this.m_themeUnique3D.DefaultStyle, false);
						}
						else
						{
							geoLine.Style = CommonToolkit.GeoStyle3DToGeoStyle(this.m_themeUnique3D[i].Style, false);
						}
						// Line previews use width 0.8 whatever the item's line width.
						geoLine.Style.LineWidth = (0.8);
						//如果外面设线宽，外面的线形符号的线宽都是系统默认的,这个很正常啊，不用自定义啊
						bitmap = new Bitmap(width + 14, height + 8);
						graph = Graphics.FromImage(bitmap);
						graph.FillRectangle(Brushes.White, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
						//是线形符号
						if (this.IsSymbolLine3D(geoLine.Style.LineSymbolID))
						{
							// 3D line symbols are drawn from their library thumbnail instead of
							// through Toolkit.Draw, placed at x = 45 with a +2 offset instead of x
							// = 42 with -5.
							bitmap = DrawSymbolLine3DToImage(geoLine.Style.LineSymbolID);
							bitmap.MakeTransparent(Color.White);
							graphics.DrawImage(bitmap, new Point(45, index * rowHeitht + m_dataGridViewRange.ColumnHeadersHeight + 2));
						}
						else
						{
							SuperMap.Data.Toolkit.Draw(geoLine, SuperMap.Desktop.Application.ActiveApplication.Workspace.Resources, graph);
							bitmap.MakeTransparent(Color.White);
							graphics.DrawImage(bitmap, new Point(42, index * rowHeitht + m_dataGridViewRange.ColumnHeadersHeight - 5));
						}

						graph.Dispose();
						bitmap.Dispose();
					}
				}
				geoRegion.Dispose();
				geoLine.Dispose();
				geoPoint.Dispose();

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 是否符号线
		/// </summary>
		/// <param name="lineSymbolID"></param>
		/// <returns></returns>
		internal bool IsSymbolLine3D(Int32 lineSymbolID)
		{
			// Returns true only when the active application, its workspace and its resources all
			// exist, and the line library holds a symbol with this ID whose type is Line3D. Any
			// missing link yields false.
			bool result = false;

			if (Application.ActiveApplication != null)
			{
				if (Application.ActiveApplication.Workspace != null)
				{
					if (Application.ActiveApplication.Workspace.Resources != null)
					{
						SymbolLineLibrary res = SuperMap.Desktop.Application.ActiveApplication.Workspace.Resources.LineLibrary;
						SuperMap.Data.Symbol symbolLine = res.FindSymbol(lineSymbolID);

						if (res != null)
						{
							if (symbolLine != null)
							{
								if (symbolLine.Type == SymbolType.Line3D)
								{
									result = true;
								}
							}
						}
					}
				}
			}

			return result;
		}
		/// <summary>
		/// 绘制符号线
		/// </summary>
		/// <param name="lineSymbolID"></param>
		/// <returns></returns>
		internal Bitmap DrawSymbolLine3DToImage(Int32 lineSymbolID)
		{
			Image symbolLineImage = null;
			// Casts the found symbol to SymbolLine, so the ID must name a line symbol; the only
			// caller here checks it with IsSymbolLine3D first. The thumbnail is rescaled to 29×18
			// pixels.
			symbolLineImage = (Application.ActiveApplication.Workspace.Resources.LineLibrary.FindSymbol(lineSymbolID) as SymbolLine).GetThumbnail();
			return new Bitmap(symbolLineImage, 29, 18);
		}

		/// <summary>
		/// Builds a 39×16 preview from colors only: line and fill colors for regions, line color
		/// for line, network, LineM and Line3D sets, and marker color for points. Any other type
		/// gets a blank bitmap, and the bitmap is returned even when drawing throws.
		/// </summary>
		private Image GetStyle3DImage(GeoStyle3D style3D, DatasetType datasetType)
		{
			Bitmap bitmap = new Bitmap(16 + 15 + 8, 16);
			Graphics g = null;
			try
			{
				g = Graphics.FromImage(bitmap);
				if (datasetType == DatasetType.Region || datasetType == DatasetType.Region3D)
				{
					Point2Ds point2Ds = new Point2Ds();
					point2Ds.Add(new Point2D(4, 1));
					point2Ds.Add(new Point2D(4, 15));
					point2Ds.Add(new Point2D(36, 15));
					point2Ds.Add(new Point2D(36, 1));
					GeoRegion geoRegion = new GeoRegion(point2Ds);
					GeoStyle geoStyle = new GeoStyle();
					geoRegion.Style = geoStyle;
					geoRegion.Style.LineColor = style3D.LineColor;
					geoRegion.Style.LineWidth = (0.1);
					geoRegion.Style.FillForeColor = style3D.FillForeColor;
					SuperMap.Data.Toolkit.Draw(geoRegion, SuperMap.Desktop.Application.ActiveApplication.Workspace.Resources, g);
					geoRegion.Dispose();
				}
				else if (datasetType == DatasetType.Line || datasetType == DatasetType.Network || datasetType == DatasetType.LineM || datasetType == DatasetType.Line3D)
				{
					GeoLine geoLine = new GeoLine();
					Point2Ds line = new Point2Ds();
					line.Add(new Point2D(4, 8));
					line.Add(new Point2D(36, 8));
					geoLine.AddPart(line);
					geoLine.Style = new GeoStyle();
					geoLine.Style.LineWidth = (0.8);
					geoLine.Style.LineColor = style3D.LineColor;
					SuperMap.Data.Toolkit.Draw(geoLine, SuperMap.Desktop.Application.ActiveApplication.Workspace.Resources, g);
					geoLine.Dispose();
				}
				else if (datasetType == DatasetType.Point || datasetType == DatasetType.Point3D)
				{
					GeoPoint geoPoint = new GeoPoint(15 + 2, 8);
					geoPoint.Style = new GeoStyle();
					geoPoint.Style.MarkerSize = new Size2D(4, 4);
					geoPoint.Style.FillForeColor = style3D.MarkerColor;
					geoPoint.Style.LineColor = style3D.MarkerColor;
					SuperMap.Data.Toolkit.Draw(geoPoint, SuperMap.Desktop.Application.ActiveApplication.Workspace.Resources, g);
					geoPoint.Dispose();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				if (g != null)
				{
					g.Dispose();
				}
			}
			return bitmap;
		}


		/// <summary>
		/// Keeps the toolbar in step with the selection: the line style, delete and visible buttons
		/// need at least one selected row. The visible button and the value box show the first
		/// selected row; for the default row they show visible and an empty value.
		/// </summary>
		private void dataGridViewRange_SelectionChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.m_toolStripButtonLineStyle.Enabled = this.m_dataGridViewRange.SelectedRows.Count >= 1;
				this.m_toolStripButtonDelete.Enabled = this.m_dataGridViewRange.SelectedRows.Count >= 1;

				this.m_toolStripButtonVisible.Checked = false;
				this.m_toolStripButtonVisible.Enabled = this.m_dataGridViewRange.SelectedRows.Count >= 1;//至少有一行选中。

				if (this.m_toolStripButtonVisible.Enabled && this.m_dataGridViewRange.SelectedRows != null && this.m_dataGridViewRange.SelectedRows.Count > 0)
				{
					//表示默认的毫不相干的那个行。
					if (this.m_dataGridViewRange.SelectedRows[0].Index != this.m_dataGridViewRange.Rows.Count - 1)
					{
						Theme3DUniqueItem uniqueItem = this.m_themeUnique3D[this.m_dataGridViewRange.SelectedRows[0].Index];
						this.m_toolStripButtonVisible.Checked = uniqueItem.IsVisible;

						this.m_textBoxUniqueValue.Text = uniqueItem.Unique;
					}
					else
					{
						this.m_toolStripButtonVisible.Checked = true;
						this.m_textBoxUniqueValue.Text = string.Empty;
					}
				}
				// If the texture form is open, it is reloaded so that it edits the newly selected
				// rows.
				if (this.m_formTextureSetting != null && !this.m_formTextureSetting.IsDisposed && this.m_formTextureSetting.Visible)
				{
					InitializeTextureSetting();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion 事件处理

		#region 公共属性

		public ToolStripButton ToolStripButtonTextureSetting
		{
			get
			{
				return this.m_toolStripButtonTextureSetting;
			}
		}
		public DataGridView DataGridView
		{
			get
			{
				return this.m_dataGridViewRange;
			}
		}
		/// <summary>
		/// Shows exactly one style button: fill for region data, marker for point data, and line
		/// for any other type, including a null dataset.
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
					this.m_datasetVector = value;

					if (this.m_datasetVector != null && (this.m_datasetVector.Type == DatasetType.Region || this.m_datasetVector.Type == DatasetType.Region3D))
					{
						this.m_toolStripButtonFillStyle.Visible = true;
						this.m_toolStripButtonLineStyle.Visible = false;
						this.m_toolStripButtonMarkerStyle.Visible = false;
					}
					else if (this.m_datasetVector != null && (this.m_datasetVector.Type == DatasetType.Point || this.m_datasetVector.Type == DatasetType.Point3D))
					{
						this.m_toolStripButtonFillStyle.Visible = false;
						this.m_toolStripButtonLineStyle.Visible = false;
						this.m_toolStripButtonMarkerStyle.Visible = true;
					}
					else
					{
						this.m_toolStripButtonFillStyle.Visible = false;
						this.m_toolStripButtonLineStyle.Visible = true;
						this.m_toolStripButtonMarkerStyle.Visible = false;
					}
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
			}
		}

		// ThemeUnique3D是单值类型的专题图的集合表示，是专题图数据的显示商。
		public Theme3DUnique Theme3DUnique
		{
			get
			{
				return this.m_themeUnique3D;
			}
			set
			{
				// A null theme is ignored and the previous one stays; a non-null theme rebuilds
				// the grid at once.
				if (value != null)
				{
					this.m_themeUnique3D = value;
					RefreshThemeUnique();
				}
			}
		}

		#endregion 公共属性

		#region 公共方法，最好不变，因为需要自己的客户用

		/// <summary>
		/// Rebuilds the virtual grid by clearing rows and combo items, then setting RowCount to the
		/// item count plus one; 5 items give 6 rows, with row 5 as the default. If the grid was
		/// scrolled, it jumps to that last row.
		/// </summary>
		private void RefreshThemeUnique()
		{
			try
			{
				this.m_isInitializeDeletedValues = false;
				if (this.m_allUniqueValues == null)
				{
					this.m_allUniqueValues = new List<string>();
				}
				this.m_allUniqueValues.Clear();
				this.m_dataGridViewRange.Rows.Clear();
				this.m_toolStripComboBoxValue.Items.Clear();


				this.m_dataGridViewRange.RowCount = this.m_themeUnique3D.Count + 1;
				if (m_dataGridViewRange.FirstDisplayedScrollingRowIndex >= 0)
				{
					m_dataGridViewRange.FirstDisplayedScrollingRowIndex = m_themeUnique3D.Count;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		#endregion 公共方法

		#region 私有方法

		/// <summary>
		/// 从数据集得到所有的字段值
		/// </summary>
		private void FillAllUniqueValues()
		{
			// MakeDefault builds a throwaway theme over the dataset with the same expression, and
			// the Unique values of its items form the full value set. The temporary theme is
			// cleared and disposed afterwards.
			this.m_allUniqueValues.Clear();
			String uniqueEx = this.m_themeUnique3D.UniqueExpression;

			Theme3DUnique theme3DUnique = Theme3DUnique.MakeDefault(this.m_datasetVector, this.m_themeUnique3D.UniqueExpression);
			for (int i = 0; i < theme3DUnique.Count; i++)
			{
				this.m_allUniqueValues.Add(theme3DUnique[i].Unique);
			}
			// 释放资源
			theme3DUnique.Clear();
			theme3DUnique.Dispose();
		}
		/// <summary>
		/// Starts from every dataset value and removes each one still used by a theme row, skipping
		/// the default row. List.Remove drops only the first match, so a value present twice in the
		/// source list would leave one copy.
		/// </summary>
		private void FillDeletedUniqueValues()
		{
			if (this.m_deletedUniqueValues == null)
			{
				this.m_deletedUniqueValues = new List<string>();
			}
			this.m_deletedUniqueValues.Clear();
			this.m_deletedUniqueValues.AddRange(this.m_allUniqueValues.ToArray());
			foreach (DataGridViewRow row in this.m_dataGridViewRange.Rows)
			{
				if (row.Index != this.m_dataGridViewRange.Rows.Count - 1 && this.m_allUniqueValues.Contains(this.m_themeUnique3D[row.Index].Unique))
				{
					this.m_deletedUniqueValues.Remove(this.m_themeUnique3D[row.Index].Unique);
				}
			}
		}

		/// <summary>
		/// Also clears the typed text, so the add button sees an empty value, and does nothing,
		/// until a value is picked or typed.
		/// </summary>
		private void UpdataComboBoxValue()
		{
			try
			{
				this.m_toolStripComboBoxValue.Items.Clear();
				this.m_toolStripComboBoxValue.Text = string.Empty;
				for (int i = 0; i < this.m_deletedUniqueValues.Count; i++)
				{
					this.m_toolStripComboBoxValue.Items.Add(this.m_deletedUniqueValues[i]);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Scales every row and the fonts of its first two cells. With delta 1, a 20-pixel row
		/// becomes 21 (20 × 1.05), capped at 100. With delta -1 it becomes 19 (20 / 1.05) and is
		/// then raised to the 23-pixel minimum. Fonts use the same factor, bounded by the control
		/// font and three times its size.
		/// </summary>
		private void Zoom(int delta)
		{
			try
			{
				int height = 0;
				float size = 0;
				foreach (DataGridViewRow row in this.m_dataGridViewRange.Rows)
				{
					// 根据delta设定缩放比
					if (delta > 0)
					{
						height = (int)(row.Height * Ratio * delta);
						row.Height = Math.Min(height, MaxRowHeight);
						size = (float)((row.Cells[0].Style.Font != null ? row.Cells[0].Style.Font.Size : this.Font.Size) * Ratio * delta);
						size = Math.Min(size, this.Font.Size * FontRatio);
					}
					else
					{
						height = (int)(row.Height * 1d / (Ratio * delta * -1));
						row.Height = Math.Max(height, MinRowHeight);
						size = (float)((row.Cells[0].Style.Font != null ? row.Cells[0].Style.Font.Size : this.Font.Size) * 1d / (Ratio * delta * -1));
						size = Math.Max(size, this.Font.Size);
					}

					// 不宜设置小于此大小
					row.Cells[0].Style.Font = new Font(this.Font.FontFamily, size);
					row.Cells[1].Style.Font = new Font(this.Font.FontFamily, size);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void dataGridViewRange_MouseWheel(object sender, MouseEventArgs e)
		{
		}

		private void m_toolStripButtonZoomIn_Click(object sender, System.EventArgs e)
		{
			Zoom(1);
		}

		private void m_toolStripButtonZoomOut_Click(object sender, System.EventArgs e)
		{
			this.Zoom(-1);
		}

		/// <summary>
		/// Commits any open edit, then applies the button's checked state, already toggled by
		/// CheckOnClick, to every selected non-default row. The grid is refreshed and the event
		/// raised only if at least one item changed.
		/// </summary>
		private void m_toolStripButtonVisible_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_dataGridViewRange.CurrentCell != null && this.m_dataGridViewRange.CurrentCell.IsInEditMode)
				{
					this.m_dataGridViewRange.EndEdit();
				}
				Theme3DUniqueItem item = null;
				bool result = false;
				foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
				{
					if (row.Index != this.m_dataGridViewRange.Rows.Count - 1)
					{
						item = this.m_themeUnique3D[row.Index];
						item.IsVisible = this.m_toolStripButtonVisible.Checked;
						result = true;
					}
				}
				if (result)
				{
					this.m_dataGridViewRange.Refresh();
					if (this.m_ThemeUnique3DItemChanged != null)
					{
						this.m_ThemeUnique3DItemChanged(sender, e);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// A column 0 click toggles visibility on an item row; the default row has no item, so the
		/// click does nothing there. A column 1 click on point data opens the 3D style picker at
		/// the cursor, while line and region data get their dialog from a double-click.
		/// </summary>
		private void dataGridViewRange_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.RowIndex >= 0)
				{
					Point pos = System.Windows.Forms.Cursor.Position;
					pos = this.m_dataGridViewRange.PointToClient(pos);
					Theme3DUniqueItem item = null;
					GeoStyle3D geoStyle3D = null;
					if (e.RowIndex == this.m_dataGridViewRange.Rows.Count - 1)
					{
						geoStyle3D = this.m_themeUnique3D.DefaultStyle;
					}
					else
					{
						item = this.m_themeUnique3D[e.RowIndex];
						geoStyle3D = item.Style;
					}

					DataGridViewRow row = this.m_dataGridViewRange.Rows[e.RowIndex];
					Rectangle recChart = new Rectangle(0, 0, 32, row.Height * (e.RowIndex + 1));
					if (e.ColumnIndex == 0)
					{
						//标示是可见的列
						if (item != null)
						{
							item.IsVisible = !item.IsVisible;
							this.m_toolStripButtonVisible.Checked = item.IsVisible;
							this.m_dataGridViewRange.InvalidateCell(e.ColumnIndex, e.RowIndex);
							if (this.m_ThemeUnique3DItemChanged != null)
							{
								this.m_ThemeUnique3DItemChanged(sender, e);
							}
						}
					}
					else if (e.ColumnIndex == 1)
					{
						// 点数据集：在同一行上第二次单击时显示三维符号选择器
						if (m_datasetVector.Type == DatasetType.Point || m_datasetVector.Type == DatasetType.Point3D)
						{
							// m_nCount is static, so every instance of this control shares the
							// counter. Trace: the first click on row 4 sets the count to 1, and
							// 1/2 = 0, so no picker opens. A second click on row 4 makes it 2, and
							// 2/2 = 1, so the picker opens and the count resets. A click on row 5
							// in between restarts the count at 1.
							if (m_nCount == 0)
							{
								m_nLastRow = e.RowIndex;
								m_nCount++;
							}
							else if (m_nLastRow == e.RowIndex)
							{
								m_nCount++;
							}
							else
							{
								m_nLastRow = e.RowIndex;
								m_nCount = 1;
							}

							if ((m_nCount / 2) == 1)
							{
								m_nCount = 0;
								// The picker edits a copy, so the row changes only through
								// GeoStyle3DChanged, which UpdateThemeItemStyle merges into the
								// selected rows.
								m_oldGeoStyle = new GeoStyle3D(geoStyle3D);
								this.m_ControlStyle3DPicker.GeoStyle3D = m_oldGeoStyle;

								m_ControlStyle3DPicker.Dock = DockStyle.Fill;
								ToolStripControlHost hostItem = new ToolStripControlHost(this.m_ControlStyle3DPicker);
								hostItem.Font = SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.GetRibbonFont();
								hostItem.Size = new Size();
								hostItem.Dock = DockStyle.Fill;
								m_dropDown.Items.Clear();
								m_dropDown.Items.Add(hostItem);
								m_dropDown.Show(this.m_dataGridViewRange, pos);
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
		/// A double-click on the style column opens the symbol dialog for line (dimension 1) and
		/// region (dimension 2) datasets. Point datasets get no dialog here because CellClick opens
		/// their picker. Exceptions in this handler are swallowed without output.
		/// </summary>
		private void m_dataGridViewRange_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.RowIndex >= 0 && e.ColumnIndex == 1)
				{
					DataGridViewRow row = this.m_dataGridViewRange.Rows[e.RowIndex];
					GeoStyle3D style = null;
					//0.3使用gri的这个做法来判断是否是默认的，后面起作用
					if (e.RowIndex == this.m_dataGridViewRange.Rows.Count - 1)
					{
						style = this.m_themeUnique3D.DefaultStyle;
						m_oldGeoStyle = new GeoStyle3D(this.m_themeUnique3D.DefaultStyle);
					}
					else
					{
						//0.3.1都去掉了boolean 信息，所以要直接赋值它啊，上面这是默认的，这个才是原先的
						style = this.m_themeUnique3D[row.Index].Style;
						m_oldGeoStyle = this.m_themeUnique3D[row.Index].Style;
					}

					bool symbolDialogValid = false;
					// GetDatasetDimension is mapped to a symbol type; 0, 1 and 2 give marker, line
					// and fill, and any other value also gives fill.
					int datasetDimension = Desktop.CommonToolkit.DatasetWrap.GetDatasetDimension(m_datasetVector.Type);
					_SymbolType symboltype = _SymbolType.MarkerSymbol;
					// 数据集维度符号类型，嘤嘤嘤
					switch (datasetDimension)
					{
						case 0:
							symboltype = _SymbolType.MarkerSymbol;
							symbolDialogValid = true;
							break;
						case 1:
							symboltype = _SymbolType.LineSymbol;
							symbolDialogValid = true;
							break;
						case 2:
							symboltype = _SymbolType.FillSymbol;
							symbolDialogValid = true;
							break;
						default:
							symboltype = _SymbolType.FillSymbol;
							symbolDialogValid = true;
							break;
					}
					if (symbolDialogValid)
					{
						if (datasetDimension == 1 || datasetDimension == 2)
						{
							this.ShowSymbolDialog(symboltype, style);
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Merges a style from the symbol dialog into every selected row, using the first selected
		/// row's style as the reference. Each property that differs between the reference and the
		/// new style is copied to all selected rows; properties that match keep each row's own
		/// value. For example, if only the line color changed, rows with different fill colors keep
		/// them.
		/// </summary>
		private void symbolDialog_GeoStyle3DChanged(object sender, GeoStyle3DChangedEventArgs e)
		{
			GeoStyle3D geostyle3D = e.GeoStyle3D;
			try
			{
				DataGridViewRow row1 = this.m_dataGridViewRange.SelectedRows[0];
				GeoStyle3D styleExisting = null;
				if (row1.Index == this.m_dataGridViewRange.Rows.Count - 1)
				{
					styleExisting = this.m_themeUnique3D.DefaultStyle;
				}
				else
				{
					styleExisting = this.m_themeUnique3D[row1.Index].Style;
				}

				if (!_RealspaceToolkit.StyleEqual(styleExisting, geostyle3D))
				{
					GeoStyle3D geoStyle3D = null;
					foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
					{
						if (row.Index == this.m_dataGridViewRange.Rows.Count - 1)
						{
							geoStyle3D = this.m_themeUnique3D.DefaultStyle;
						}
						else
						{
							geoStyle3D = this.m_themeUnique3D[row.Index].Style;
						}
						//配图符号线颜色,在获取值那边的时候线相关的确实涉及不到填充色
						if (m_datasetVector.Type == DatasetType.Line || m_datasetVector.Type == DatasetType.Line3D || m_datasetVector.Type == DatasetType.LineM)
						{
							// For line datasets, the dialog's line color is also written to
							// FillForeColor whenever the reference fill color differs from it, so
							// the fill color follows the line color.
							geoStyle3D.FillForeColor = styleExisting.FillForeColor != geostyle3D.LineColor ? geostyle3D.LineColor : geoStyle3D.FillForeColor;
						}
						else
						{
							geoStyle3D.FillForeColor = styleExisting.FillForeColor != geostyle3D.FillForeColor ? geostyle3D.FillForeColor : geoStyle3D.FillForeColor;
						}

						geoStyle3D.FillBackColor = styleExisting.FillBackColor != geostyle3D.FillBackColor ? geostyle3D.FillBackColor : geoStyle3D.FillBackColor;
						geoStyle3D.FillGradientMode = styleExisting.FillGradientMode != geostyle3D.FillGradientMode ? geostyle3D.FillGradientMode : geoStyle3D.FillGradientMode;
						geoStyle3D.FillGradientAngle = styleExisting.FillGradientAngle != geostyle3D.FillGradientAngle ? geostyle3D.FillGradientAngle : geoStyle3D.FillGradientAngle;
						geoStyle3D.FillGradientOffsetRatioX = styleExisting.FillGradientOffsetRatioX != geostyle3D.FillGradientOffsetRatioX ? geostyle3D.FillGradientOffsetRatioX : geoStyle3D.FillGradientOffsetRatioX;
						geoStyle3D.FillGradientOffsetRatioY = styleExisting.FillGradientOffsetRatioY != geostyle3D.FillGradientOffsetRatioY ? geostyle3D.FillGradientOffsetRatioY : geoStyle3D.FillGradientOffsetRatioY;
						geoStyle3D.FillSymbolID = styleExisting.FillSymbolID != geostyle3D.FillSymbolID ? geostyle3D.FillSymbolID : geoStyle3D.FillSymbolID;
						geoStyle3D.LineColor = styleExisting.LineColor != geostyle3D.LineColor ? geostyle3D.LineColor : geoStyle3D.LineColor;
						geoStyle3D.LineWidth = styleExisting.LineWidth != geostyle3D.LineWidth ? geostyle3D.LineWidth : geoStyle3D.LineWidth;
						geoStyle3D.LineSymbolID = styleExisting.LineSymbolID != geostyle3D.LineSymbolID ? geostyle3D.LineSymbolID : geoStyle3D.LineSymbolID;
						geoStyle3D.Marker3DRotateX = styleExisting.Marker3DRotateX != geostyle3D.Marker3DRotateX ? geostyle3D.Marker3DRotateX : geoStyle3D.Marker3DRotateX;
						geoStyle3D.MarkerColor = styleExisting.MarkerColor != geostyle3D.MarkerColor ? geostyle3D.MarkerColor : geoStyle3D.MarkerColor;
						geoStyle3D.MarkerFile = styleExisting.MarkerFile != geostyle3D.MarkerFile ? geostyle3D.MarkerFile : geoStyle3D.MarkerFile;
						geoStyle3D.MarkerScale = styleExisting.MarkerScale != geostyle3D.MarkerScale ? geostyle3D.MarkerScale : geoStyle3D.MarkerScale;
						geoStyle3D.MarkerSize = styleExisting.MarkerSize != geostyle3D.MarkerSize ? geostyle3D.MarkerSize : geoStyle3D.MarkerSize;
						geoStyle3D.MarkerSymbolID = styleExisting.MarkerSymbolID != geostyle3D.MarkerSymbolID ? geostyle3D.MarkerSymbolID : geoStyle3D.MarkerSymbolID;
						geoStyle3D.SideTextureFiles = styleExisting.SideTextureFiles != geostyle3D.SideTextureFiles ? geostyle3D.SideTextureFiles : geoStyle3D.SideTextureFiles;
						geoStyle3D.TilingU = styleExisting.TilingU != geostyle3D.TilingU ? geostyle3D.TilingU : geoStyle3D.TilingU;
						geoStyle3D.TilingV = styleExisting.TilingV != geostyle3D.TilingV ? geostyle3D.TilingV : geoStyle3D.TilingV;
						geoStyle3D.TopTextureFile = styleExisting.TopTextureFile != geostyle3D.TopTextureFile ? geostyle3D.TopTextureFile : geoStyle3D.TopTextureFile;
					}
					// Invalidating the selected cells makes the Paint handler redraw their
					// previews.
					foreach (DataGridViewCell cell in this.m_dataGridViewRange.SelectedCells)
					{
						this.m_dataGridViewRange.InvalidateCell(cell);
					}
					if (this.m_ThemeUnique3DItemChanged != null)
					{
						this.m_ThemeUnique3DItemChanged(this, new System.EventArgs());
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_Style3DPickerDropDown_GeoStyle3DChanged(object sender, GeoStyle3DChangedEventArgs e)
		{
			UpdateThemeItemStyle(e.GeoStyle3D);
		}

		/// <summary>
		/// Merges marker properties from the picker into every selected row, with the first
		/// selected row as the reference, using the same differs-then-copy rule as the symbol
		/// dialog handler. Only rotation, color, symbol ID, marker file, scale, size and the 3D
		/// flag are touched.
		/// </summary>
		private void UpdateThemeItemStyle(GeoStyle3D style)
		{
			try
			{
				DataGridViewRow row1 = this.m_dataGridViewRange.SelectedRows[0];
				GeoStyle3D styleExisting = null;
				if (row1.Index == this.m_dataGridViewRange.Rows.Count - 1)
				{
					styleExisting = this.m_themeUnique3D.DefaultStyle;
				}
				else
				{
					styleExisting = this.m_themeUnique3D[row1.Index].Style;
				}

				if (!_RealspaceToolkit.StyleEqual(styleExisting, style))
				{
					GeoStyle3D geoStyle3D = null;
					foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
					{
						bool isPefectSymbol = false;
						if (row.Index == this.m_dataGridViewRange.Rows.Count - 1)
						{
							geoStyle3D = this.m_themeUnique3D.DefaultStyle;
						}
						else
						{
							geoStyle3D = this.m_themeUnique3D[row.Index].Style;
						}
						geoStyle3D.Marker3DRotateX = styleExisting.Marker3DRotateX != style.Marker3DRotateX ? style.Marker3DRotateX : geoStyle3D.Marker3DRotateX;
						geoStyle3D.Marker3DRotateY = styleExisting.Marker3DRotateY != style.Marker3DRotateY ? style.Marker3DRotateY : geoStyle3D.Marker3DRotateY;
						geoStyle3D.Marker3DRotateZ = styleExisting.Marker3DRotateZ != style.Marker3DRotateZ ? style.Marker3DRotateZ : geoStyle3D.Marker3DRotateZ;
						geoStyle3D.MarkerColor = styleExisting.MarkerColor != style.MarkerColor ? style.MarkerColor : geoStyle3D.MarkerColor;
						// Switching to symbol ID 0 is recorded in isPefectSymbol, which later
						// clears the marker file for that row.
						if (styleExisting.MarkerSymbolID != style.MarkerSymbolID && style.MarkerSymbolID == 0)
						{
							geoStyle3D.MarkerSymbolID = style.MarkerSymbolID;
							isPefectSymbol = true;
						}
						else
						{
							geoStyle3D.MarkerSymbolID = styleExisting.MarkerSymbolID != style.MarkerSymbolID ? style.MarkerSymbolID : geoStyle3D.MarkerSymbolID;
						}
						// 如果style的MarkerSymbol与之前的不一样、或者若之前是默认的pickSymbolid，则直接还应用该内置符号就好。
						// 这段代码的意思是：
						// 当有用户自定义符号的时候，才考虑要不要置为0的问题,而且这个置为0表示还原为图片符号。
						if (styleExisting.MarkerFile != style.MarkerFile && styleExisting.MarkerSymbolID == style.MarkerSymbolID)
						{
							//这个存样式管理器里面取，如果改了那里，这次设置的就会不一样，在这里只存内置符号和自定义路径，不存3d配图
							//作为自定义3d符号
							//非3d配图符号,当自定义为3d的时候就算sidesymbolid设置为非0也为3d符号了,自定义符号就要置为内置符号为0
							if (!style.IsMarker3D && style.MarkerFile.Length > 0)
							{
								// When the marker file changed but the symbol ID did not, a non-3D
								// style with a file path has its built-in symbol set to 0, so the
								// file takes over.
								geoStyle3D.MarkerSymbolID = 0;
							}
							geoStyle3D.MarkerFile = style.MarkerFile;
						}
						geoStyle3D.MarkerScale = styleExisting.MarkerScale != style.MarkerScale ? style.MarkerScale : geoStyle3D.MarkerScale;
						geoStyle3D.MarkerSize = styleExisting.MarkerSize != style.MarkerSize ? style.MarkerSize : geoStyle3D.MarkerSize;
						geoStyle3D.Marker3DScaleX = styleExisting.Marker3DScaleX != style.Marker3DScaleX ? style.Marker3DScaleX : geoStyle3D.Marker3DScaleX;
						geoStyle3D.Marker3DScaleY = styleExisting.Marker3DScaleY != style.Marker3DScaleY ? style.Marker3DScaleY : geoStyle3D.Marker3DScaleY;
						geoStyle3D.Marker3DScaleZ = styleExisting.Marker3DScaleZ != style.Marker3DScaleZ ? style.Marker3DScaleZ : geoStyle3D.Marker3DScaleZ;
						// A 3D marker, or a reset to symbol 0, leaves the row with no marker file,
						// even one copied just above.
						if (style.IsMarker3D || isPefectSymbol)
						{
							geoStyle3D.MarkerFile = "";
						}
						geoStyle3D.IsMarker3D = (styleExisting.IsMarker3D != style.IsMarker3D ? style.IsMarker3D : geoStyle3D.IsMarker3D);
					}
					foreach (DataGridViewCell cell in this.m_dataGridViewRange.SelectedCells)
					{
						this.m_dataGridViewRange.InvalidateCell(cell);
					}
					if (this.m_ThemeUnique3DItemChanged != null)
					{
						this.m_ThemeUnique3DItemChanged(this, new System.EventArgs());
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 显示符号样式选择窗口
		/// </summary>
		private void ShowStylePicker(_SymbolType _symbolType)
		{
			try
			{
				// With several rows selected, a modal style form is used, and on OK it is applied
				// to each selected row, the default row included.
				if (this.m_dataGridViewRange.SelectedRows.Count > 1)
				{
					_FormThemeItemStyle3D form = new _FormThemeItemStyle3D();
					form.SymbolType = _symbolType;
					if (form.ShowDialog() == DialogResult.OK)
					{
						if (this.m_datasetVector.Type == DatasetType.Line || this.m_datasetVector.Type == DatasetType.Line3D || this.m_datasetVector.Type == DatasetType.LineM)
						{
							// 从界面上填充的线型要塞到线画刷的地方，以显示在PickerDropDown
							form.IsLineFillColorEditing = true;
						}
						foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
						{
							int nIndex = row.Index;
							if (nIndex == this.m_dataGridViewRange.Rows.Count - 1)
							{
								form.GetGeoStyle(this.m_themeUnique3D.DefaultStyle);
							}
							else
							{
								form.GetGeoStyle(this.m_themeUnique3D[nIndex].Style);
							}
						}
						foreach (DataGridViewCell cell in this.m_dataGridViewRange.SelectedCells)
						{
							this.m_dataGridViewRange.InvalidateCell(cell);
						}
						if (this.m_ThemeUnique3DItemChanged != null)
						{
							this.m_ThemeUnique3DItemChanged(this, new System.EventArgs());
						}
					}
				}
				else
				{
					// With one row selected, point datasets get the drop-down picker at the
					// cursor, and line and region datasets get the modal symbol dialog on the
					// row's live style.
					if (Desktop.CommonToolkit.DatasetWrap.GetDatasetDimension(m_datasetVector.Type) == 0)
					{
						Point pos = System.Windows.Forms.Cursor.Position;
						pos = this.m_dataGridViewRange.PointToClient(pos);
						GeoStyle3D geoStyle3D = null;
						DataGridViewRow row = this.m_dataGridViewRange.SelectedRows[0];

						if (row.Index != this.m_dataGridViewRange.Rows.Count - 1)
						{
							Theme3DUniqueItem item = this.m_themeUnique3D[row.Index];
							m_oldGeoStyle = new GeoStyle3D(item.Style);
							// Item rows give the picker a clone, while the default row gives it
							// the DefaultStyle object itself.
							geoStyle3D = item.Style.Clone();
						}
						else
						{
							m_oldGeoStyle = new GeoStyle3D(this.m_themeUnique3D.DefaultStyle);
							geoStyle3D = this.m_themeUnique3D.DefaultStyle;
						}
						this.m_ControlStyle3DPicker.GeoStyle3D = geoStyle3D;

						m_ControlStyle3DPicker.Dock = DockStyle.Fill;
						ToolStripControlHost hostItem = new ToolStripControlHost(this.m_ControlStyle3DPicker);
						hostItem.Font = SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.GetRibbonFont();
						hostItem.Size = new System.Drawing.Size();
						hostItem.Dock = DockStyle.Fill;
						m_dropDown.Items.Clear();
						m_dropDown.Items.Add(hostItem);
						m_dropDown.Show(this.m_dataGridViewRange, pos);
					}
					else
					{
						GeoStyle3D geoStyle3D = null;
						DataGridViewRow row = this.m_dataGridViewRange.SelectedRows[0];

						if (row.Index != this.m_dataGridViewRange.Rows.Count - 1)
						{
							Theme3DUniqueItem item = this.m_themeUnique3D[row.Index];
							geoStyle3D = item.Style;
						}
						else
						{
							geoStyle3D = this.m_themeUnique3D.DefaultStyle;
						}
						this.ShowSymbolDialog(_symbolType, geoStyle3D);
					}
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

		}


		/// <summary>
		/// 显示符号选择页面
		/// </summary>
		/// <param name="symbolType"></param>
		private void ShowSymbolDialog(_SymbolType symbolType, GeoStyle3D style)
		{
			// Opens the modal symbol dialog on the given style. While it is open, each
			// GeoStyle3DChanged it raises is merged into the selected rows. The handler is
			// detached and the main form's cursor restored in finally, even on failure; a null
			// style shows nothing.
			SymbolDialog symDialog = null;
			try
			{
				if (style != null)
				{
					symDialog = Desktop.CommonToolkit.FormWrap.InitSymbolDialog(SuperMap.Desktop.Application.ActiveApplication.Workspace.Resources, CommonToolkit.ToSymbolType(symbolType), style, true);
					symDialog.FillSettingOpaqueControlEnabled = true;
					//用动态挂共享事件的方式。
					symDialog.GeoStyle3DChanged += new GeoStyle3DChangedEventHandler(symbolDialog_GeoStyle3DChanged);
					Form parentForm = SuperMap.Desktop.Application.ActiveApplication.MainForm as Form;
					// The wait cursor is set on the main form before ShowDialog blocks.
					parentForm.Cursor = Cursors.WaitCursor;
					symDialog.ShowDialog(parentForm);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				if (symDialog != null)
				{
					symDialog.GeoStyle3DChanged -= new GeoStyle3DChangedEventHandler(symbolDialog_GeoStyle3DChanged);
				}
				(SuperMap.Desktop.Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;

			}
		}

		/// <summary>
		/// The marker, line and fill buttons each commit any open cell edit and then differ only in
		/// the symbol type they pass to ShowStylePicker.
		/// </summary>
		private void m_toolStripButtonMarkerStyle_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_dataGridViewRange.CurrentCell != null && this.m_dataGridViewRange.CurrentCell.IsInEditMode)
				{
					this.m_dataGridViewRange.EndEdit();
				}
				//设置符号
				this.ShowStylePicker(_SymbolType.MarkerSymbol);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_toolStripButtonLineStyle_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_dataGridViewRange.CurrentCell != null && this.m_dataGridViewRange.CurrentCell.IsInEditMode)
				{
					this.m_dataGridViewRange.EndEdit();
				}
				//设置符号
				this.ShowStylePicker(_SymbolType.LineSymbol);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_toolStripButtonFillStyle_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_dataGridViewRange.CurrentCell != null && this.m_dataGridViewRange.CurrentCell.IsInEditMode)
				{
					this.m_dataGridViewRange.EndEdit();
				}
				//设置符号
				this.ShowStylePicker(_SymbolType.FillSymbol);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Rebuilds the value lists first. Then, for each selected item row, it reads the row's
		/// value, removes the grid row and the theme item at the same index, and returns the value
		/// to the candidate list if the dataset has it. The default row is never deleted, and the
		/// event is raised even when nothing was removed.
		/// </summary>
		private void m_toolStripButtonDelete_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.FillAllUniqueValues();
				this.FillDeletedUniqueValues();
				foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
				{
					if (row.Index != this.m_dataGridViewRange.Rows.Count - 1)
					{
						int index = row.Index;
						// The value is read before the removal, because the item no longer exists
						// afterwards.
						string unique = this.m_themeUnique3D[index].Unique;
						this.m_dataGridViewRange.Rows.Remove(row);
						this.m_themeUnique3D.Remove(index);
						if (this.m_allUniqueValues.Contains(unique))
						{
							this.m_deletedUniqueValues.Add(unique);
						}
					}
				}
				if (this.m_ThemeUnique3DItemChanged != null)
				{
					this.m_ThemeUnique3DItemChanged(this, new System.EventArgs());
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Adds the combo box text as a new item unless it is empty, or unless an item with exactly
		/// that value already exists, in which case a message goes to the output. Typed text is
		/// accepted as well as listed values.
		/// </summary>
		private void m_toolStripButtonAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.FillAllUniqueValues();
				this.FillDeletedUniqueValues();
				if (this.m_dataGridViewRange.CurrentCell != null && this.m_dataGridViewRange.CurrentCell.IsInEditMode)
				{
					this.m_dataGridViewRange.EndEdit();
				}
				string unique = this.m_toolStripComboBoxValue.Text;
				if (unique.Length > 0)
				{
					bool repeated = this.CheckItemRepeated(unique, this.m_themeUnique3D);
					if (!repeated)
					{
						Theme3DUniqueItem item = new Theme3DUniqueItem();
						item.Unique = unique;
						// The style kept is the new GeoStyle3D with random fill, line and marker
						// colors assigned on the lines below.
						item.Style = _Theme3DToolkit.GetThemeUnique3DDefaultStyle();
						GeoStyle3D style = new GeoStyle3D();
						style.FillForeColor = Colors.MakeRandom(1)[0];
						style.LineColor = Colors.MakeRandom(1)[0];
						style.MarkerColor = Colors.MakeRandom(1)[0];
						item.Style = style;
						item.IsVisible = true;
						// A value made only of whitespace gets the caption "item"; otherwise the
						// untrimmed value becomes the caption.
						item.Caption = (unique.Trim().Length == 0) ? "item" : unique;
						this.m_themeUnique3D.Add(item);
						// Raising RowCount keeps the default row last. With 5 items the grid goes
						// from 6 to 7 rows: row 5 now shows the new item and row 6 the default
						// style.
						this.m_dataGridViewRange.RowCount = this.m_themeUnique3D.Count + 1;
						if (this.m_deletedUniqueValues.Contains(unique))
						{
							this.m_deletedUniqueValues.Remove(unique);
						}
						if (this.m_ThemeUnique3DItemChanged != null)
						{
							this.m_ThemeUnique3DItemChanged(this, new System.EventArgs());
						}
					}
					else
					{
						Application.ActiveApplication.Output.Output(RealspaceViewResources.String_Message_ThemeItemIsAlreadyExist);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_toolStripComboBoxAltitudeMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Closes the style picker drop-down when called from outside this control.
		/// </summary>
		public void CloseStyle3DPicker()
		{
			try
			{
				m_dropDown.Close();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Supplies captions for the virtual grid. Column 2 shows the item's caption, or the
		/// localized default-style text on the last row. Columns 0 and 1 get no value because
		/// DrawThemeRangeItemStyle paints them.
		/// </summary>
		private void m_dataGridViewRange_CellValueNeeded(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
		{
			try
			{
				if (e.RowIndex == this.m_dataGridViewRange.Rows.Count - 1)    // 是默认的，就直接写上“默认值”的字符
				{
					if (e.ColumnIndex == 2)
						e.Value = RealspaceViewResources.String_DefaultStyle;
				}
				else
				{
					if (e.ColumnIndex == 2)
					{
						e.Value = this.m_themeUnique3D[e.RowIndex].Caption;
					}
					else if (e.ColumnIndex == 3)
					{
						e.Value = this.m_themeUnique3D[e.RowIndex].Unique;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Writes an edited caption back to its item on every row except the default one. If the
		/// assignment throws, for example when Value is null, the cell is reset to the current
		/// caption.
		/// </summary>
		private void m_dataGridViewRange_CellValuePushed(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
		{
			try
			{
				if (e.RowIndex != this.m_dataGridViewRange.Rows.Count - 1)  //不是默认的值
				{
					if (e.ColumnIndex == 2)
					{
						Theme3DUniqueItem item = this.m_themeUnique3D[e.RowIndex];
						try
						{
							item.Caption = e.Value.ToString();
							if (this.m_ThemeUnique3DItemChanged != null)
							{
								this.m_ThemeUnique3DItemChanged(this, new System.EventArgs());
							}
						}
						catch
						{
							this.m_dataGridViewRange.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = item.Caption;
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
		/// Clicking the value box commits any open cell edit.
		/// </summary>
		private void m_toolStripComboBoxValue_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_dataGridViewRange.CurrentCell != null && this.m_dataGridViewRange.CurrentCell.IsInEditMode)
				{
					this.m_dataGridViewRange.EndEdit();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Prepares the texture form for the current selection, then shows it modelessly, owned by
		/// the main form when that is a FormBase. If the form is already visible, it is only
		/// reloaded.
		/// </summary>
		private void m_toolStripButtonTextureSetting_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.InitializeTextureSetting();
				if (!this.m_formTextureSetting.Visible)
				{
					Form parent = Application.ActiveApplication.MainForm as FormBase;
					if (parent != null)
					{
						this.m_formTextureSetting.Owner = parent;
					}
					this.m_formTextureSetting.Show();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Creates the texture form when there is none or the old one was disposed, then points it
		/// at the selection. A single row loads that row's style, with UseLayerProperty set to the
		/// opposite of its modelling-style flag; several rows only set the control state and the
		/// symbol type.
		/// </summary>
		private void InitializeTextureSetting()
		{
			try
			{
				// 数据集维度符号类型，嘤嘤嘤
				int datasetDimension = Desktop.CommonToolkit.DatasetWrap.GetDatasetDimension(m_datasetVector.Type);
				_SymbolType symboltype = _SymbolType.MarkerSymbol;
				// 数据集维度符号类型，嘤嘤嘤
				switch (datasetDimension)
				{
					case 0:
						symboltype = _SymbolType.MarkerSymbol;
						break;
					case 1:
						symboltype = _SymbolType.LineSymbol;
						break;
					case 2:
						symboltype = _SymbolType.FillSymbol;
						break;
					default:
						symboltype = _SymbolType.FillSymbol;
						break;
				}

				if (this.m_formTextureSetting == null || this.m_formTextureSetting.IsDisposed)
				{
					this.m_formTextureSetting = new _FormTheme3DTextureSetting();
				}

				// 单个选择
				if (this.m_dataGridViewRange.SelectedRows.Count == 1)
				{
					m_formTextureSetting.LoadControlState(true);
					// 数据集是点、线、面，就显示相应的选择页面。
					m_formTextureSetting.SymbolType = symboltype;
					// Removing the handler before adding it keeps exactly one SettingApplied
					// subscription, however often this method runs.
					m_formTextureSetting.ApplyButtonClicked -= this.SettingApplied;
					m_formTextureSetting.ApplyButtonClicked += this.SettingApplied;

					// 这里的获取值容易错啊，这是直接设指针了。因为要返回到真正的主题。//0.3.1都去掉了boolean 信息，所以要直接赋值它啊，上面这是默认的，这个才是原先的
					int index = this.m_dataGridViewRange.SelectedRows[0].Index;
					// 如果是默认主题要固定参数，因为editor要保护有效性。
					if (index == this.m_dataGridViewRange.Rows.Count - 1)
					{
						m_formTextureSetting.UseLayerProperty = !this.m_themeUnique3D.IsDefaultModellingStyleEnabled;
						this.m_formTextureSetting.Initialize(this.m_themeUnique3D.DefaultStyle);
					}
					else
					{
						m_formTextureSetting.UseLayerProperty = !this.m_themeUnique3D[index].IsModellingStyleEnabled;
						this.m_formTextureSetting.Initialize(this.m_themeUnique3D[index].Style);
					}
				}
				else
				{
					//多选
					m_formTextureSetting.LoadControlState(false);

					m_formTextureSetting.SymbolType = symboltype;
					m_formTextureSetting.ApplyButtonClicked -= this.SettingApplied;
					m_formTextureSetting.ApplyButtonClicked += this.SettingApplied;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		// 纹理设置的记忆功能
		private void SettingApplied(object sender, System.EventArgs e)
		{
			// Runs when the texture form applies, unless the form reports cancel. A single
			// selected row receives the form's style and its item or default-theme properties.
			// With several rows, each gets the style and item rows also get the item properties,
			// but the default row gets no theme-default properties in that path.
			_FormTheme3DTextureSetting form = sender as _FormTheme3DTextureSetting;
			if (!form.IsCancel)
			{
				// 单个选择
				if (this.m_dataGridViewRange.SelectedRows.Count == 1)
				{
					// 这里的获取值容易错啊，这是直接设指针了。因为要返回到真正的主题。//0.3.1都去掉了boolean 信息，所以要直接赋值它啊，上面这是默认的，这个才是原先的
					int index = this.m_dataGridViewRange.SelectedRows[0].Index;
					// 如果是默认主题要固定参数，因为editor要保护有效性。
					if (index == this.m_dataGridViewRange.Rows.Count - 1)
					{
						form.SetGeoStyle(this.m_themeUnique3D.DefaultStyle);
						form.SetThemeDefaultProperty(this.m_themeUnique3D);
						if (this.m_ThemeUnique3DItemChanged != null)
						{
							this.m_ThemeUnique3DItemChanged(this, new System.EventArgs());
						}
					}
					else
					{
						form.SetGeoStyle(this.m_themeUnique3D[index].Style);
						form.SetThemeItemProperty(this.m_themeUnique3D[index]);
						if (this.m_ThemeUnique3DItemChanged != null)
						{
							this.m_ThemeUnique3DItemChanged(this, new System.EventArgs());
						}
					}
				}
				else
				{
					foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
					{
						int index = row.Index;
						if (index == this.m_dataGridViewRange.Rows.Count - 1)
						{
							form.SetGeoStyle(this.m_themeUnique3D.DefaultStyle);
						}
						else
						{
							form.SetGeoStyle(this.m_themeUnique3D[index].Style);
							form.SetThemeItemProperty(this.m_themeUnique3D[index]);
						}
					}
					if (this.m_ThemeUnique3DItemChanged != null)
					{
						this.m_ThemeUnique3DItemChanged(this, new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Compares Unique with an exact, case-sensitive Equals against each theme item and stops
		/// at the first match.
		/// </summary>
		private bool CheckItemRepeated(string unique, Theme3DUnique theme3DUnique)
		{
			bool result = false;
			try
			{
				for (int index = 0; index < theme3DUnique.Count; index++)
				{
					if (theme3DUnique[index].Unique.Equals(unique))
					{
						result = true;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return result;
		}
		#endregion 私有方法


	}
}
