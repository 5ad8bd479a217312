/*
 * Edits a unique-value theme through a virtual-mode grid in which row 0 stands for the theme's
 * default style and each later row N stands for theme item N-1. Setting ThemeUnique sizes the grid
 * to Count + 1 rows, queries the dataset for the grouped values of the unique expression, and
 * fills the drop-down with the values no item uses yet. The grid fetches captions and values
 * through CellValueNeeded, while the Paint handler draws visibility icons and style swatches over
 * the rows. Clicks, double-clicks, the toolbar and the symbol dialog change item styles,
 * visibility, captions and membership, and each change raises ThemeUniqueItemChanged.
 * DatasetVector needs to be set before ThemeUnique, because the refresh and every drawing or hit
 * test read the dataset type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using System.Runtime.InteropServices;

namespace SuperMap.Desktop.UI
{
    internal partial class ThemeUniqueManager : UIUserControl
    {

        /// <summary>
        /// A negative return means the high-order bit is set, which marks the key as held down; the
        /// mouse-wheel handler uses this to zoom only while Ctrl is pressed.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern short GetKeyState(int nVirtKey);

        /// <summary>
        /// Scale factor for one wheel notch in Zoom: growing a 35 px row gives (int)(35 * 1.05) =
        /// 36 px.
        /// </summary>
        private static float Ratio = 1.05f;
        /// <summary>
        /// Lower bound on row height when zooming out. It also matches the painted visibility icon,
        /// which starts 3 px below the row top and is 32 px tall: 3 + 32 = 35.
        /// </summary>
        private static int MinRowHeight = 35;
        /// <summary>
        /// Upper bound on row height when zooming in.
        /// </summary>
        private static int MaxRowHeight = 100;
        /// <summary>
        /// Zooming in caps the font size at this multiple of the control's font, e.g. a 9 pt
        /// control font allows at most 27 pt.
        /// </summary>
        private static float FontRatio = 3.0f;

        /// <summary>
        /// Text form of each grouped value of the unique expression, with null shown as
        /// "&lt;NULL&gt;". RefreshThemeUnique rebuilds it, and UpdataComboBoxValue offers whichever
        /// of these values no item uses.
        /// </summary>
        private List<string> m_listFieldValue;
        /// <summary>
        /// Set on delete to an item built from the theme's last item. While it is not null, Add
        /// reuses this object instead of creating an item with a new default style.
        /// </summary>
        private ThemeUniqueItem m_item;
        private DatasetVector m_datasetVector;
        private ThemeUnique m_themeUnique;
        /// <summary>
        /// Resources passed to the symbol dialog; when this is null, ShowSymbolDialog falls back to
        /// the active workspace's resources.
        /// </summary>
        private Resources m_resources;

        /// <summary>
        /// Wires the grid events the designer does not attach. Images and localized texts are only
        /// applied once the control loads.
        /// </summary>
        public ThemeUniqueManager()
        {
            InitializeComponent();            
            m_resources = Application.ActiveApplication.Workspace.Resources;
            m_item = null;
            this.Load += new EventHandler(ThemeUniqueManager_Load);
            // Shades the read-only value column so it reads as non-editable.
            m_columnUnique.DefaultCellStyle.BackColor = Color.LightGray;
            // Rows created later through RowCount copy this template, so every row starts at the
            // same height. Paint relies on that, since it measures all rows by row 0's height.
            m_dataGridViewRange.RowTemplate.Height = MinRowHeight;
            m_dataGridViewRange.MouseWheel += new MouseEventHandler(m_dataGridViewRange_MouseWheel);
            m_dataGridViewRange.Scroll += new ScrollEventHandler(m_dataGridViewRange_Scroll);
            m_dataGridViewRange.CellBeginEdit += new DataGridViewCellCancelEventHandler(m_dataGridViewRange_CellBeginEdit);
            m_dataGridViewRange.SelectionChanged += new EventHandler(m_dataGridViewRange_SelectionChanged);
            m_dataGridViewRange.Paint += new PaintEventHandler(m_dataGridViewRange_Paint);
            m_dataGridViewRange.CellClick += new DataGridViewCellEventHandler(m_dataGridViewRange_CellClick);
            m_dataGridViewRange.CellDoubleClick += new DataGridViewCellEventHandler(m_dataGridViewRange_CellDoubleClick);
        }

        /// <summary>
        /// Deferred to Load so the images and texts are applied once the control is about to be
        /// shown.
        /// </summary>
        void ThemeUniqueManager_Load(object sender, EventArgs e)
        {
            this.ProcessUIImage();
        }

        /// <summary>
        /// Replaces the designer's placeholder texts and blank images with resource images and
        /// localized texts. Tooltips are set equal to the texts. Any failure while reading
        /// resources is swallowed and leaves the earlier values in place.
        /// </summary>
        private void ProcessUIImage()
        {
            try
            {
                this.m_toolStripButtonMarkerStyle.Image = Desktop.Properties.Resources.Image_MarkerSymbol_16;
                this.m_toolStripButtonLineStyle.Image = Desktop.Properties.Resources.Image_LineSymbol_16;
                this.m_toolStripButtonFillStyle.Image = Desktop.Properties.Resources.Image_FillSymbol_16;
                this.m_toolStripButtonVisible.Image = Desktop.Properties.Resources.Image_Visible_16;
                this.m_toolStripButtonAdd.Image = Desktop.Properties.Resources.Image_ToolButton_AddItem_16;
                this.m_toolStripButtonDelete.Image = Desktop.Properties.Resources.Image_ToolButton_Delete_16;

                this.m_toolStripButtonMarkerStyle.Text = Desktop.Properties.CoreResources.String_MarkerStyle;
                this.m_toolStripButtonLineStyle.Text = Desktop.Properties.CoreResources.String_LineStyle;
                this.m_toolStripButtonFillStyle.Text = Desktop.Properties.CoreResources.String_FillStyle;
                this.m_toolStripButtonVisible.Text = Desktop.Properties.CoreResources.String_toolStripButtonVisible;

                this.m_toolStripButtonAdd.Text = Desktop.Properties.Resources.String_ToolBar_Add;
                this.m_toolStripButtonDelete.Text = Desktop.Properties.Resources.String_ToolBar_Delete;

                this.m_toolStripButtonMarkerStyle.ToolTipText = Desktop.Properties.CoreResources.String_MarkerStyle;
                this.m_toolStripButtonLineStyle.ToolTipText = Desktop.Properties.CoreResources.String_LineStyle;
                this.m_toolStripButtonFillStyle.ToolTipText = Desktop.Properties.CoreResources.String_FillStyle;
                this.m_toolStripButtonVisible.ToolTipText = Desktop.Properties.CoreResources.String_toolStripButtonVisible;

                this.m_toolStripButtonAdd.ToolTipText = Desktop.Properties.Resources.String_ToolBar_Add;
                this.m_toolStripButtonDelete.ToolTipText = Desktop.Properties.Resources.String_ToolBar_Delete;

            }
            catch
            { }
        }

        /// <summary>
        /// Decides whether a caption cell may enter edit mode. The default-style row never may, and
        /// neither may a click on the painted swatch strip at the left of the grid.
        /// </summary>
        private void m_dataGridViewRange_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex == 0)
            {
                //默认风格不允许编辑
                e.Cancel = true;
                return;
            }

            // The cursor is read from the screen and converted to grid client coordinates, because
            // the event itself carries no position.
            System.Drawing.Point point = System.Windows.Forms.Cursor.Position;//获取鼠标坐标
            point = m_dataGridViewRange.PointToClient(point);
            DataGridViewRow row = this.m_dataGridViewRange.Rows[e.RowIndex];
            // Region rows show both a line swatch and a fill swatch, so their protected strip is
            // 96 px wide. Other types show one swatch and use 64 px. The strip's height reaches
            // from the grid top to the bottom of the row: row 2 at 35 px gives 0..105.
            if (this.DatasetVector.Type == DatasetType.Region || this.DatasetVector.Type == DatasetType.Region3D)
            {
                Rectangle rectangle = new Rectangle(0, 0, 96, row.Height * (e.RowIndex + 1));
                e.Cancel = rectangle.Contains(point);
            }
            else
            {
                Rectangle rectangle = new Rectangle(0, 0, 64, row.Height * (e.RowIndex + 1));
                e.Cancel = rectangle.Contains(point);
            }
        }

        /// <summary>
        /// Icons and swatches are painted over the grid instead of inside cells, so after a scroll
        /// the whole grid must be repainted to draw them at their new positions.
        /// </summary>
        void m_dataGridViewRange_Scroll(object sender, ScrollEventArgs e)
        {
            this.m_dataGridViewRange.Invalidate();          
        }

        /// <summary>
        /// Draws each visible row's visibility icon and style swatch directly onto the grid after
        /// its own painting. If anything fails, including a grid with no rows where Rows[0] cannot
        /// be read, nothing is drawn and the exception is swallowed.
        /// </summary>
        void m_dataGridViewRange_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Image image = null;
                DataGridViewRow row = null;
                // Row 0's height is used as the height of every row. Zoom scales all rows alike,
                // so the rows stay equal.
                int rowHeight = this.m_dataGridViewRange.Rows[0].Height;
                System.Drawing.Rectangle rectangle = this.m_dataGridViewRange.ClientRectangle;
                int firstRow = this.m_dataGridViewRange.FirstDisplayedScrollingRowIndex;

                // FirstDisplayedScrollingRowIndex is -1 when no row is shown, so the loop falls
                // back to starting at row 0.
                if (firstRow < 0)
                {
                    firstRow = 0;
                }

                // Adds one extra row to cover a partly visible row at the bottom, then caps the
                // result at the row count. Example: a client height of 274, 35 px rows and first
                // row 0 give 274 / 35 + 0 + 1 = 8.
                int lastRow = rectangle.Height / rowHeight + firstRow + 1;

                lastRow = System.Math.Min(this.m_dataGridViewRange.Rows.Count, lastRow);

                int count = lastRow - firstRow;

                // These three template geometries are shared by every row. Only their style
                // changes per row, and they are disposed once after the loop.
                GeoRectangle geoRectangle = new GeoRectangle(new Point2D(15, 15), 24, 24, 0);
                GeoLine geoLine = new GeoLine();
                Point2Ds point2Ds = new Point2Ds();
                point2Ds.Add(new Point2D(0, 15));
                point2Ds.Add(new Point2D(15, 15));
                geoLine.AddPart(point2Ds);
                GeoPoint geoPoint = new GeoPoint(15, 15);
                GeoStyle style = null;

                // 在白底的 32x32 位图上绘制几何对象，去掉白色背景后贴到表格上
                Action<Geometry, System.Drawing.Point> drawGeometry = delegate(Geometry geometry, System.Drawing.Point location)
                {
                    using (Bitmap bitmap = new Bitmap(32, 32))
                    {
                        using (Graphics graphics = Graphics.FromImage(bitmap))
                        {
                            graphics.FillRectangle(Brushes.White, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                            SuperMap.Data.Toolkit.Draw(geometry, Application.ActiveApplication.Workspace.Resources, graphics);
                            bitmap.MakeTransparent(Color.White);
                            e.Graphics.DrawImage(bitmap, location);
                        }
                    }
                };

                for (int index = 0; index < count; index++)
                {
                    row = this.m_dataGridViewRange.Rows[index + firstRow];

                    // The default-style row gets a swatch but no visibility icon, because the
                    // default style has no visible flag.
                    if (row.Index == 0)
                    {
                        style = this.m_themeUnique.DefaultStyle;
                        image = null;
                    }
                    else
                    {
                        // Grid row firstRow + index maps to theme item firstRow + index - 1,
                        // because row 0 is the default style.
                        style = this.m_themeUnique[firstRow + index - 1].Style;
                        if (this.m_themeUnique[firstRow + index - 1].IsVisible)
                        {
                            image = SuperMap.Desktop.Properties.CoreResources.Image_Layer_Visible;
                        }
                        else
                        {
                            image = SuperMap.Desktop.Properties.CoreResources.Image_Layer_Unvisible;
                        }
                    }

                    if (image != null)
                    {
                        // Positions are counted from the top of the visible area, not from the top
                        // of the grid. The third visible row at 35 px has its icon at y = 2 * 35 +
                        // 3 = 73, in the 32 px column left of the swatches.
                        System.Drawing.Rectangle rowVisibleRectangle = new System.Drawing.Rectangle(0, index * row.Height + 3, 32, 32);
                        e.Graphics.DrawImage(image, rowVisibleRectangle);
                    }

                    // Each template gets the row's style, then its own size settings: a 0.1
                    // outline for the rectangle, width 1 for the line and a 3 x 3 marker for the
                    // point.
                    geoRectangle.Style = style;
                    geoRectangle.Style.LineWidth = 0.1;
                    geoLine.Style = style;
                    geoLine.Style.LineWidth = 1;
                    geoPoint.Style = style;
                    geoPoint.Style.MarkerSize = new Size2D(3, 3);

                    // For regions, the line swatch is drawn at x = 32 and the fill swatch at x =
                    // (int)(32 * 1.6) = 51. The double-click handler tests these same two offsets.
                    // Points get a marker swatch and all other types a line swatch, both at x =
                    // 32.
                    if (this.m_datasetVector.Type == DatasetType.Region || this.m_datasetVector.Type == DatasetType.Region3D)
                    {
                        drawGeometry(geoLine, new System.Drawing.Point(32, index * row.Height + 1));
                        drawGeometry(geoRectangle, new System.Drawing.Point(Convert.ToInt32(32 * 1.6), index * row.Height + 1));
                    }
                    else if (this.m_datasetVector.Type == DatasetType.Point || this.m_datasetVector.Type == DatasetType.Point3D)
                    {
                        drawGeometry(geoPoint, new System.Drawing.Point(32, index * row.Height));
                    }
                    else
                    {
                        drawGeometry(geoLine, new System.Drawing.Point(32, index * row.Height));
                    }
                }

                geoRectangle.Dispose();
                geoLine.Dispose();
                geoPoint.Dispose();
            }
            catch
            { }

        }

        /// <summary>
        /// Keeps the toolbar in step with the selection. Line style and visibility are enabled
        /// whenever a row is selected. Delete is enabled only if the first selected row is not the
        /// default-style row.
        /// </summary>
        void m_dataGridViewRange_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_toolStripButtonLineStyle.Enabled = this.m_dataGridViewRange.SelectedRows.Count >= 1;
                this.m_toolStripButtonDelete.Enabled = this.m_dataGridViewRange.SelectedRows.Count >= 1 && this.m_dataGridViewRange.SelectedRows[0].Index != 0;
                // Cleared first so the button stays unchecked unless the item lookup below
                // succeeds. The lookup reads only the first selected row.
                this.m_toolStripButtonVisible.Checked = false;
                this.m_toolStripButtonVisible.Enabled = this.m_dataGridViewRange.SelectedRows.Count >= 1;
                if (this.m_toolStripButtonVisible.Enabled)
                {
                    ThemeUniqueItem themeItem = this.m_themeUnique[this.m_dataGridViewRange.SelectedRows[0].Index - 1];
                    this.m_toolStripButtonVisible.Checked = themeItem.IsVisible;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Rebuilds the grid and the list of available values from the current theme and dataset.
        /// Failures are swallowed, and the recordset is released whether the loop ends normally or
        /// not.
        /// </summary>
        private void RefreshThemeUnique()
        {
            try
            {
                // Saved before Rows.Clear so the scroll position can be put back once the rows
                // exist again.
                int row = this.m_dataGridViewRange.FirstDisplayedScrollingRowIndex;

                this.m_dataGridViewRange.Rows.Clear();
                // In virtual mode this only creates the rows; their text comes later from
                // CellValueNeeded. For example, 3 items give 4 rows, row 0 being the default
                // style.
                this.m_dataGridViewRange.RowCount = this.m_themeUnique.Count + 1;

                // The list is replaced before the query, so if the query fails the list is empty
                // and the drop-down offers nothing.
                this.m_listFieldValue = new List<string>();
                QueryParameter queryParameter = new QueryParameter();
                // Grouping by the unique expression returns one record per distinct value.
                // Geometry is left out because only the attribute value is read.
                queryParameter.ResultFields = new string[] { this.m_themeUnique.UniqueExpression };
                queryParameter.GroupBy = new string[] { this.m_themeUnique.UniqueExpression };
                queryParameter.HasGeometry = false;
                queryParameter.CursorType = CursorType.Static;
                Recordset recordset = this.m_datasetVector.Query(queryParameter);
                try
                {
                    recordset.MoveFirst();
                    while (recordset != null && !recordset.IsEOF)
                    {
                        object value = recordset.GetFieldValue(this.m_themeUnique.UniqueExpression);
                        if (value == null)
                        {
                            value = "<NULL>";
                        }
                        string valueText = value.ToString();
                        this.m_listFieldValue.Add(valueText);
                        recordset.MoveNext();
                    }

                    // This is restored after Rows.Clear, which resets the scroll position; a saved
                    // value of -1 from an empty grid is not restored.
                    if (row >= 0)
                    {
                        this.m_dataGridViewRange.FirstDisplayedScrollingRowIndex = row;
                    }

                    // Called only after the value list is complete, so the drop-down is computed
                    // against the full set of values.
                    UpdataComboBoxValue();
                }
                catch
                {
                }
                finally
                {
                    // Runs on both the normal and the failing path, so the query's recordset is
                    // always released.
                    SuperMap.Desktop.CommonToolkit.ReleaseRecordset(ref recordset);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Scales every row's height and both cells' fonts by Ratio per notch. Zooming in
        /// multiplies and caps at MaxRowHeight. Zooming out divides and floors at MinRowHeight.
        /// Example: delta 2 takes a 35 px row to (int)(35 * 2.1) = 73. Delta -1 takes a 36 px row
        /// to 34, which is then raised to 35.
        /// </summary>
        private void Zoom(int delta)
        {
            int rowHeight = 0;
            float fontSize = 0;
            foreach (DataGridViewRow row in this.m_dataGridViewRange.Rows)
            {
                if (delta > 0)
                {
                    rowHeight = (int)(row.Height * Ratio * delta);
                    row.Height = System.Math.Min(rowHeight, MaxRowHeight);

                    // The base font is cell 0's own font if a zoom has already set one, otherwise
                    // the control font. The result is capped at FontRatio times the control font,
                    // e.g. 9 * 1.05 = 9.45 pt.
                    fontSize = (float)((row.Cells[0].Style.Font != null ? row.Cells[0].Style.Font.Size : this.Font.Size) * Ratio * delta);
                    fontSize = System.Math.Min(fontSize, this.Font.Size * FontRatio);
                }
                else
                {
                    rowHeight = (int)(row.Height * 1.0 / (Ratio * delta * -1));
                    row.Height = System.Math.Max(rowHeight, MinRowHeight);

                    // When shrinking, the font never falls below the control's own font size.
                    fontSize = (float)((row.Cells[0].Style.Font != null ? row.Cells[0].Style.Font.Size : this.Font.Size) * 1.0 / (Ratio * delta * -1));
                    fontSize = System.Math.Max(fontSize, this.Font.Size);
                }

                // Both cells get the same new font, so the caption and the value scale together.
                row.Cells[0].Style.Font = new System.Drawing.Font(this.Font.FontFamily, fontSize);
                row.Cells[1].Style.Font = new System.Drawing.Font(this.Font.FontFamily, fontSize);
            }
        }

        /// <summary>
        /// Ctrl plus the mouse wheel zooms the rows; without Ctrl the wheel only scrolls.
        /// </summary>
        void m_dataGridViewRange_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                short ctrlState = GetKeyState((int)Keys.ControlKey);

                if (ctrlState < 0)
                {
                    // One wheel notch reports 120. Integer division turns -240 into -2, and
                    // partial notches under 120 become 0 and are ignored.
                    int delta = e.Delta / 120;
                    if (delta != 0)
                    {
                        Zoom(delta);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// One zoom step in, the same as a single wheel notch.
        /// </summary>
        private void m_toolStripButtonZoomIn_Click(object sender, EventArgs e)
        {
            Zoom(1);
        }

        /// <summary>
        /// One zoom step out, the same as a single wheel notch.
        /// </summary>
        private void m_toolStripButtonZoomOut_Click(object sender, EventArgs e)
        {
            Zoom(-1);
        }

        /// <summary>
        /// CheckOnClick has already flipped the button before Click fires. That new state is copied
        /// to every selected item; the default-style row is skipped because it has no item. The
        /// grid is then repainted and the change event is raised once.
        /// </summary>
        private void m_toolStripButtonVisible_Click(object sender, EventArgs e)
        {
            ThemeUniqueItem themeItem = null;
            foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
            {
                if (row.Index != 0)
                {
                    themeItem = this.m_themeUnique[row.Index - 1];
                    themeItem.IsVisible = this.m_toolStripButtonVisible.Checked;
                }
            }
            this.m_dataGridViewRange.Refresh();
            if (this.ThemeUniqueItemChanged != null)
            {
                this.ThemeUniqueItemChanged(sender, e);
            }
        }

        /// <summary>
        /// A click in the 32 px icon strip at the left toggles the clicked item's visibility and
        /// syncs the toolbar button. On the default-style row the item stays null, so nothing
        /// changes.
        /// </summary>
        void m_dataGridViewRange_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                System.Drawing.Point point = System.Windows.Forms.Cursor.Position;//获取鼠标坐标
                point = m_dataGridViewRange.PointToClient(point);
                ThemeUniqueItem themeItem = null;
                // 点击的不是默认风格
                if (e.RowIndex != 0)
                {
                    // 取得专题图分段
                    themeItem = this.m_themeUnique[e.RowIndex - 1];
                }

                DataGridViewRow row = this.m_dataGridViewRange.Rows[e.RowIndex];
                // The hit area reaches from the grid top down to the bottom of the clicked row,
                // the same shape of test used by CellBeginEdit and the double-click handler.
                Rectangle rectangle = new Rectangle(0, 0, 32, row.Height * (e.RowIndex + 1));
                if (rectangle.Contains(point))
                {
                    if (themeItem != null)
                    {
                        themeItem.IsVisible = !themeItem.IsVisible;
                        this.m_dataGridViewRange.InvalidateCell(e.ColumnIndex, e.RowIndex);
                        this.m_toolStripButtonVisible.Checked = themeItem.IsVisible;
                        if (this.ThemeUniqueItemChanged != null)
                        {
                            this.ThemeUniqueItemChanged(sender, e);
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Symbol resources for the style dialog. It starts as the active workspace's resources;
        /// null makes the dialog fall back to them as well.
        /// </summary>
        public Resources Resources
        {
            get
            {
                return m_resources;
            }
            set
            {
                m_resources = value;
            }
        }

        /// <summary>
        /// A double-click on a swatch opens the symbol dialog for that row's style; on row 0 this
        /// is the theme's default style. Which symbol type opens depends on the dataset and on the
        /// horizontal position of the click.
        /// </summary>
        void m_dataGridViewRange_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                System.Drawing.Point point = System.Windows.Forms.Cursor.Position;//获取鼠标坐标
                point = m_dataGridViewRange.PointToClient(point);
                ThemeUniqueItem themeItem = null;
                GeoStyle style = null;

                // 点击的是默认风格
                if (e.RowIndex == 0)
                {
                    style = this.m_themeUnique.DefaultStyle;
                }
                else
                {
                    // 取得专题图分段
                    themeItem = this.m_themeUnique[e.RowIndex - 1];
                    style = themeItem.Style;
                }

                DataGridViewRow row = this.m_dataGridViewRange.Rows[e.RowIndex];
                Rectangle rectangle = Rectangle.Empty;
                bool showSymbolDialog = false;
                _SymbolType symbolType = _SymbolType.None;

                // Dimension 2 is the region case, matching the line and fill swatches that Paint
                // draws at x = 32 and x = 51.
                int dimension = SuperMap.Desktop.CommonToolkit.DatasetWrap.GetDatasetDimension(this.m_datasetVector.Type);
                if (dimension == 2)
                {
                    symbolType = _SymbolType.Fill;
                    // The fill area x 51..83 is tested before the line area x 32..64, so a click
                    // in the overlap goes to fill. x = 55 opens fill, x = 40 opens line, and x =
                    // 20 opens nothing.
                    rectangle = new Rectangle(51, 0, 32, row.Height * (e.RowIndex + 1));
                    if (rectangle.Contains(point))
                    {
                        showSymbolDialog = true;
                    }
                    else
                    {
                        rectangle = new Rectangle(32, 0, 32, row.Height * (e.RowIndex + 1));
                        if (rectangle.Contains(point))
                        {
                            symbolType = _SymbolType.Line;
                            showSymbolDialog = true;
                        }
                    }
                }
                else if (this.m_datasetVector.Type == DatasetType.Point || this.m_datasetVector.Type == DatasetType.Point3D)
                {
                    rectangle = new Rectangle(32, 0, 32, row.Height * (e.RowIndex + 1));
                    if (rectangle.Contains(point))
                    {
                        symbolType = _SymbolType.Marker;
                        showSymbolDialog = true;
                    }
                }
                else
                {
                    rectangle = new Rectangle(32, 0, 32, row.Height * (e.RowIndex + 1));
                    if (rectangle.Contains(point))
                    {
                        symbolType = _SymbolType.Line;
                        showSymbolDialog = true;
                    }
                }

                if (showSymbolDialog)
                {
                    ShowSymbolDialog(style, symbolType);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Compares the style fields the dialog can change. Numeric fields count as equal when
        /// Toolkit.IsZero accepts their difference, while colors and the back-opaque flag are
        /// compared with ==. Marker size is compared by width only.
        /// </summary>
        private bool StyleEqual(GeoStyle style1, GeoStyle style2)
        {
            if ((Toolkit.IsZero(style1.MarkerSymbolID - style2.MarkerSymbolID)) &&
                (Toolkit.IsZero(style1.MarkerSize.Width - style2.MarkerSize.Width)) &&
                (Toolkit.IsZero(style1.MarkerAngle - style2.MarkerAngle)) &&
                (Toolkit.IsZero(style1.LineWidth - style2.LineWidth)) &&
                (Toolkit.IsZero(style1.LineSymbolID - style2.LineSymbolID)) &&
                (style1.LineColor == style2.LineColor) &&
                (Toolkit.IsZero(style1.FillSymbolID - style2.FillSymbolID)) &&
                (Toolkit.IsZero(style1.FillOpaqueRate - style2.FillOpaqueRate)) &&
                (Toolkit.IsZero(style1.FillGradientOffsetRatioY - style2.FillGradientOffsetRatioY)) &&
                (Toolkit.IsZero(style1.FillGradientOffsetRatioX - style2.FillGradientOffsetRatioX)) &&
                (Toolkit.IsZero(style1.FillGradientMode - style2.FillGradientMode)) &&
                (Toolkit.IsZero(style1.FillGradientAngle - style2.FillGradientAngle)) &&
                (style1.FillForeColor == style2.FillForeColor) &&
                (style1.FillBackOpaque == style2.FillBackOpaque) &&
                (style1.FillBackColor == style2.FillBackColor))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Receives live changes from the symbol dialog. If the new style differs from the first
        /// selected row's style, the dialog's values are copied onto every selected row's style,
        /// including the default style when row 0 is selected. The rows are then repainted and the
        /// change event is raised once.
        /// </summary>
        private void m_symbolStylePickerDropDown_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            try
            {
                DataGridViewRow row = this.m_dataGridViewRange.SelectedRows[0];
                GeoStyle style = null;
                if (row.Index == 0)
                {
                    style = m_themeUnique.DefaultStyle;
                }
                else
                {
                    style = m_themeUnique[row.Index - 1].Style;
                }
                // Comparing against the first selected row only keeps repeated identical
                // notifications from raising the change event again.
                if (!StyleEqual(style, e.GeoStyle))
                {
                    GeoStyle tempStyle = null;
                    foreach (DataGridViewRow selectedRow in this.m_dataGridViewRange.SelectedRows)
                    {
                        if (selectedRow.Index == 0)
                        {
                            tempStyle = m_themeUnique.DefaultStyle;
                        }
                        else
                        {
                            tempStyle = m_themeUnique[selectedRow.Index - 1].Style;
                        }
                        // Each conditional assignment ends with the dialog's value either way, so
                        // after this block every listed field equals the dialog's field.
                        tempStyle.FillBackColor = tempStyle.FillBackColor != e.GeoStyle.FillBackColor ? e.GeoStyle.FillBackColor : tempStyle.FillBackColor;
                        tempStyle.FillBackOpaque = tempStyle.FillBackOpaque != e.GeoStyle.FillBackOpaque ? e.GeoStyle.FillBackOpaque : tempStyle.FillBackOpaque;
                        tempStyle.FillForeColor = tempStyle.FillForeColor != e.GeoStyle.FillForeColor ? e.GeoStyle.FillForeColor : tempStyle.FillForeColor;
                        tempStyle.FillGradientAngle = tempStyle.FillGradientAngle != e.GeoStyle.FillGradientAngle ? e.GeoStyle.FillGradientAngle : tempStyle.FillGradientAngle;
                        tempStyle.FillGradientMode = tempStyle.FillGradientMode != e.GeoStyle.FillGradientMode ? e.GeoStyle.FillGradientMode : tempStyle.FillGradientMode;
                        tempStyle.FillGradientOffsetRatioX = tempStyle.FillGradientOffsetRatioX != e.GeoStyle.FillGradientOffsetRatioX ? e.GeoStyle.FillGradientOffsetRatioX : tempStyle.FillGradientOffsetRatioX;
                        tempStyle.FillGradientOffsetRatioY = tempStyle.FillGradientOffsetRatioY != e.GeoStyle.FillGradientOffsetRatioY ? e.GeoStyle.FillGradientOffsetRatioY : tempStyle.FillGradientOffsetRatioY;
                        tempStyle.FillOpaqueRate = tempStyle.FillOpaqueRate != e.GeoStyle.FillOpaqueRate ? e.GeoStyle.FillOpaqueRate : tempStyle.FillOpaqueRate;
                        tempStyle.FillSymbolID = tempStyle.FillSymbolID != e.GeoStyle.FillSymbolID ? e.GeoStyle.FillSymbolID : tempStyle.FillSymbolID;
                        tempStyle.LineColor = tempStyle.LineColor != e.GeoStyle.LineColor ? e.GeoStyle.LineColor : tempStyle.LineColor;
                        tempStyle.LineSymbolID = tempStyle.LineSymbolID != e.GeoStyle.LineSymbolID ? e.GeoStyle.LineSymbolID : tempStyle.LineSymbolID;
                        tempStyle.LineWidth = tempStyle.LineWidth != e.GeoStyle.LineWidth ? e.GeoStyle.LineWidth : tempStyle.LineWidth;
                        tempStyle.MarkerAngle = tempStyle.MarkerAngle != e.GeoStyle.MarkerAngle ? e.GeoStyle.MarkerAngle : tempStyle.MarkerAngle;
                        tempStyle.MarkerSize = tempStyle.MarkerSize != e.GeoStyle.MarkerSize ? e.GeoStyle.MarkerSize : tempStyle.MarkerSize;
                        tempStyle.MarkerSymbolID = tempStyle.MarkerSymbolID != e.GeoStyle.MarkerSymbolID ? e.GeoStyle.MarkerSymbolID : tempStyle.MarkerSymbolID;
                    }

                    foreach (DataGridViewCell cell in this.m_dataGridViewRange.SelectedCells)
                    {
                        this.m_dataGridViewRange.InvalidateCell(cell);
                    }

                    if (this.ThemeUniqueItemChanged != null)
                    {
                        this.ThemeUniqueItemChanged(this, new EventArgs());
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Opens the symbol dialog for the first selected row, or for the default style when that
        /// row is row 0. The toolbar's marker, line and fill buttons only choose the symbol type.
        /// </summary>
        private void ShowStylePicker(_SymbolType symbolType)
        {
            try
            {
                System.Drawing.Point point = System.Windows.Forms.Cursor.Position;//获取鼠标坐标
                point = m_dataGridViewRange.PointToClient(point);
                GeoStyle style = null;
                DataGridViewRow row = this.m_dataGridViewRange.SelectedRows[0];
                if (row.Index > 0)
                {
                    ThemeUniqueItem themeItem = this.m_themeUnique[row.Index - 1];
                    style = themeItem.Style;
                }
                else
                {
                    style = this.m_themeUnique.DefaultStyle;
                }
                //弹出风格选择窗口
                ShowSymbolDialog(style, symbolType);

            }
            catch
            { }
        }

        /// <summary>
        /// Opens the symbol dialog modally over the main form. While it is open, its
        /// GeoStyleChanged is routed to the handler that applies changes to the selected rows.
        /// Returns Cancel if the dialog could not be created or shown, and an exception's stack
        /// trace goes to the application output.
        /// </summary>
        private DialogResult ShowSymbolDialog(GeoStyle style, _SymbolType symbolType)
        {
            DialogResult result = DialogResult.Cancel;
            SuperMap.UI.SymbolDialog symbol = null;
            try
            {
                symbol = SuperMap.Desktop.CommonToolkit.FormWrap.InitSymbolDialog(this.m_resources != null ? this.m_resources : Application.ActiveApplication.Workspace.Resources, CommonToolkit.ToSymbolType(symbolType), style, true);
                symbol.GeoStyleChanged += new GeoStyleChangedEventHandler(m_symbolStylePickerDropDown_GeoStyleChanged);

                // The wait cursor is set before the modal call returns, and the finally block
                // restores it even when showing the dialog fails.
                Form form = Application.ActiveApplication.MainForm as Form;
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
                result = symbol.ShowDialog(form);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (symbol != null)
                {
                    // Unsubscribing in finally stops the dialog from calling into this control
                    // once it has closed or failed.
                    symbol.GeoStyleChanged -= new GeoStyleChangedEventHandler(m_symbolStylePickerDropDown_GeoStyleChanged);
                }
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }

            return result;


        }

        /// <summary>
        /// The marker, line and fill buttons differ only in the symbol type they request.
        /// </summary>
        private void m_toolStripButtonMarkerStyle_Click(object sender, EventArgs e)
        {
            ShowStylePicker(_SymbolType.Marker);
        }

        private void m_toolStripButtonLineStyle_Click(object sender, EventArgs e)
        {
            ShowStylePicker(_SymbolType.Line);
        }

        private void m_toolStripButtonFillStyle_Click(object sender, EventArgs e)
        {
            ShowStylePicker(_SymbolType.Fill);
        }

        /// <summary>
        /// Removes the item behind each selected row other than the default-style row from both the
        /// theme and the grid. The drop-down is then refreshed so removed values can be added
        /// again, and the change event is raised once.
        /// </summary>
        private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
                {
                    if (row.Index != 0)
                    {
                        // Taken from the theme's last item before the removal, and kept so the
                        // next Add reuses it instead of creating a default item.
                        m_item = new ThemeUniqueItem(m_themeUnique[m_themeUnique.Count - 1]);
                        m_themeUnique.Remove(row.Index - 1);
                        this.m_dataGridViewRange.Rows.Remove(row);
                    }
                }
                UpdataComboBoxValue();

                if (this.ThemeUniqueItemChanged != null)
                {
                    this.ThemeUniqueItemChanged(this, new EventArgs());
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Fills the drop-down with the grouped field values that no item uses yet. Example: values
        /// A, B and C with items for A and C leave only B. Items whose value is not in the list do
        /// not change the result.
        /// </summary>
        private void UpdataComboBoxValue()
        {
            try
            {
                List<string> fieldValues = m_listFieldValue;
                List<string> tempList = new List<string>();
                // The values are copied so removals only affect this call's list; m_listFieldValue
                // itself is left unchanged.
                tempList.AddRange(fieldValues.ToArray());
                foreach (DataGridViewRow row in this.m_dataGridViewRange.Rows)
                {
                    if (row.Index != 0)
                    {
                        if (m_listFieldValue.Contains(this.m_themeUnique[row.Index - 1].Unique))
                        {
                            tempList.Remove(this.m_themeUnique[row.Index - 1].Unique);
                        }
                    }
                }
                this.m_toolStripComboBoxValue.Items.Clear();
                // The typed text is cleared along with the items, so after an add or delete the
                // box starts empty.
                this.m_toolStripComboBoxValue.Text = string.Empty;
                for (int index = 0; index < tempList.Count; index++)
                {
                    this.m_toolStripComboBoxValue.Items.Add(tempList[index]);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Adds an item for the value typed or chosen in the drop-down, appends a grid row and
        /// refreshes the drop-down so that value is no longer offered. An empty box does nothing.
        /// </summary>
        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                string value = m_toolStripComboBoxValue.Text;
                if (value.Length > 0)
                {
                    ThemeUniqueItem item = null;
                    if (m_item != null)
                    {
                        item = m_item;
                    }
                    else
                    {
                        // A new item gets a new style with a thin 0.1 outline, the same width
                        // Paint gives region swatch outlines.
                        item = new ThemeUniqueItem();
                        item.Style = new GeoStyle();
                        item.Style.LineWidth = 0.1;
                    }
                    item.Unique = value;
                    item.IsVisible = true;
                    // Whitespace-only input still passes the length check but gets the caption
                    // "item". "5" gets "X = 5".
                    item.Caption = value.Trim().Length == 0 ? "item" : "X = " + value;

                    this.m_themeUnique.Add(item);
                    // In virtual mode, raising RowCount by one is enough to show the new item in
                    // the last row.
                    this.m_dataGridViewRange.RowCount = this.m_themeUnique.Count + 1;
                    UpdataComboBoxValue();
                    if (this.ThemeUniqueItemChanged != null)
                    {
                        this.ThemeUniqueItemChanged(this, new EventArgs());
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Supplies cell text on demand for the virtual grid. Row 0 shows fixed labels for the
        /// default style. Each other row shows its item's caption in column 0 and its unique value
        /// in column 1.
        /// </summary>
        void m_dataGridViewRange_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex == 0)
                {
                    if (e.ColumnIndex == 0)
                    {
                        e.Value = SuperMap.Desktop.Properties.CoreResources.String_DefaultStyle;
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        e.Value = SuperMap.Desktop.Properties.CoreResources.String_FieldValue;
                    }
                }
                else if (e.ColumnIndex == 0)
                {
                    e.Value = this.m_themeUnique[e.RowIndex - 1].Caption;
                }
                else if (e.ColumnIndex == 1)
                {
                    e.Value = this.m_themeUnique[e.RowIndex - 1].Unique;
                }
            }
            catch
            { }

        }

        /// <summary>
        /// Writes an edited caption back to its item. Only column 0 of item rows is handled, since
        /// column 1 is read-only and row 0 cannot be edited.
        /// </summary>
        void m_dataGridViewRange_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex != 0)
                {
                    if (e.ColumnIndex == 0)
                    {
                        ThemeUniqueItem themeUniqueItem = this.m_themeUnique[e.RowIndex - 1];
                        string caption = themeUniqueItem.Caption;
                        try
                        {
                            // If the assignment throws, the cell is set back to the item's current
                            // caption, so the grid and the item agree again.
                            themeUniqueItem.Caption = e.Value.ToString();
                        }
                        catch
                        {
                            this.m_dataGridViewRange.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = themeUniqueItem.Caption;
                        }

                        // The change event is raised only when the caption actually differs from
                        // its value before the edit.
                        if (this.ThemeUniqueItemChanged != null && !caption.Equals(themeUniqueItem.Caption))
                        {
                            this.ThemeUniqueItemChanged(sender, e);
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The Delete key with no modifier removes the selected items, exactly as the toolbar's
        /// Delete button does. The key is matched by its Keys name.
        /// </summary>
        private void m_dataGridViewRange_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!e.Control && !e.Shift && !e.Alt)
                {
                    switch (e.KeyCode.ToString())
                    {
                        case "Delete":
                            m_toolStripButtonDelete_Click(null, null);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            { }
        }

        #region ISetThemeSetting
        /// <summary>
        /// 属性框数据更改事件
        /// </summary>
        public event ThemeUniqueItemChangedEventHanlder ThemeUniqueItemChanged;
        #endregion

        #region 属性
        /// <summary>
        /// The dataset type decides which style buttons show: fill and line for regions, marker for
        /// points, line for all others. Paint and the hit tests read the same type.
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
                    if (this.m_datasetVector.Type == DatasetType.Region || this.m_datasetVector.Type == DatasetType.Region3D)
                    {
                        this.m_toolStripButtonFillStyle.Visible = true;
                        this.m_toolStripButtonLineStyle.Visible = true;
                        this.m_toolStripButtonMarkerStyle.Visible = false;
                    }
                    else if (this.m_datasetVector.Type == DatasetType.Point || this.m_datasetVector.Type == DatasetType.Point3D)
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
                catch
                { }
            }
        }

        /// <summary>
        /// A non-null theme rebuilds the grid and the value list at once. Assigning null stores it
        /// but leaves the grid as it was.
        /// </summary>
        public ThemeUnique ThemeUnique
        {
            get
            {
                return m_themeUnique;
            }
            set
            {
                this.m_themeUnique = value;
                if (this.m_themeUnique != null)
                {
                    RefreshThemeUnique();
                }
            }
        }

        #endregion
    }
}
