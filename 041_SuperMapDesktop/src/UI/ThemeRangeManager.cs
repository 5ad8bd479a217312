/*
 * Shows the items of a range theme in a virtual-mode grid, one row per item, and paints a
 * visibility icon and style previews over the left edge of each row. A side panel holds numeric
 * boxes placed at the boundaries between visible rows, each editing the End of the item above it.
 * Setting DatasetVector picks which style buttons show and which preview is drawn. Setting
 * ThemeRange opens the outer bounds, records the visible minimum and maximum, and rebuilds the
 * rows. Toolbar, click and dialog handlers change items in place and then raise
 * ThemeRangeItemChanged; paint and click handlers read both DatasetVector and ThemeRange, so both
 * need to be set first.
 */
namespace SuperMap.Desktop.UI
{
    using System;
    using System.Windows.Forms;
    using SuperMap.Mapping;
    using SuperMap.UI;
    using SuperMap.Data;
    using SuperMap.Desktop;
    using System.Collections.Generic;
    using System.Drawing;
    using SuperMap.Layout;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using Application = SuperMap.Desktop.Application;


    internal partial class ThemeRangeManager : UIUserControl
    {
        // 每次滚动比例
        private static float Ratio = 1.05f;
        // 最小行高
        private static int MinRowHeight = 35;
        // 最大行高
        private static int MaxRowHeight = 100;
        // 字体比例系数
        private static float FontRatio = 3;
        /// <summary>
        /// The first item's End, recorded when ThemeRange is set; the first item really starts at
        /// float.MinValue, so this is the lowest value the user can see, and split uses it as the
        /// lower bound for that row.
        /// </summary>
        private double m_minValue;
        /// <summary>
        /// The last item's Start, recorded when ThemeRange is set; it stands in for the last item's
        /// float.MaxValue end when a split midpoint is computed.
        /// </summary>
        private double m_maxValue;
        /// <summary>
        /// Cleared by the Scroll handler while ShowRangeTextBox reassigns box values, so
        /// text_ValueChanged still updates items but raises no ThemeRangeItemChanged during that
        /// pass.
        /// </summary>
        private bool m_bSendEvent;
        /// <summary>
        /// Pool of numeric boxes for row boundaries; ShowRangeTextBox only adds to it, and boxes
        /// beyond the current need are hidden rather than removed.
        /// </summary>
        private List<NumericUpDownAutoPlaces> m_rangeValues;
        /// <summary>
        /// Raised after an item's visibility, style, caption or End changes, and after a merge or
        /// split; the sender may be this control, the grid, a toolbar button or a numeric box.
        /// </summary>
        public event ThemeRangeItemChangedEventHanlder ThemeRangeItemChanged;

        /// <summary>
        /// Win32 GetKeyState; the returned short is negative while the key is held down, which the
        /// MouseWheel handler tests.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern short GetKeyState(int nVirtKey);
        // 标注的数字格式
        private string m_labelFormat = null;
        // 制作专题的数据集
        private DatasetVector m_datasetVector;
        /// <summary>
        /// Resource library handed to the symbol dialog; it starts as the active workspace's
        /// resources and can be replaced through Resouces.
        /// </summary>
        private Resources m_resources;
        /// <summary>
        /// The theme being edited; grid row i always stands for item i, so every handler indexes
        /// the theme with the grid row index.
        /// </summary>
        private ThemeRange m_themeRange;

        public ThemeRangeManager()
        {
            // Designer setup must run first, since every line below uses controls it creates.
            InitializeComponent();
            m_resources = Application.ActiveApplication.Workspace.Resources;
            // Overrides the designer's row height of 23 so new rows start at the smallest zoom
            // height, 35.
            m_dataGridViewRange.RowTemplate.Height = MinRowHeight;
            // Grid events are wired here rather than in the designer; Paint draws the icons and
            // previews that the click, double-click and begin-edit handlers hit-test.
            m_dataGridViewRange.MouseWheel += new MouseEventHandler(m_dataGridViewRange_MouseWheel);
            m_dataGridViewRange.Scroll += new ScrollEventHandler(m_dataGridViewRange_Scroll);
            m_dataGridViewRange.CellBeginEdit += new DataGridViewCellCancelEventHandler(m_dataGridViewRange_CellBeginEdit);
            m_dataGridViewRange.SelectionChanged += new EventHandler(m_dataGridViewRange_SelectionChanged);
            m_dataGridViewRange.Paint += new PaintEventHandler(m_dataGridViewRange_Paint);
            m_dataGridViewRange.CellClick += new DataGridViewCellEventHandler(m_dataGridViewRange_CellClick);
            m_dataGridViewRange.CellDoubleClick += new DataGridViewCellEventHandler(m_dataGridViewRange_CellDoubleClick);
            // On Load the control has its real size, so the boundary boxes can be laid out for the
            // rows that fit.
            this.Load += new EventHandler(ThemeLabelRangeManager_Load);
            m_rangeValues = new List<NumericUpDownAutoPlaces>();
            // Events are on by default; only the Scroll handler turns them off briefly.
            m_bSendEvent = true;

            // Replaces the designer's placeholder texts with images and localized strings.
            ProcessUIImage();
            // A new height changes how many rows fit, so the boxes are laid out again.
            this.Resize += new EventHandler(ThemeRangeManager_Resize);
        }

        private void ThemeRangeManager_Resize(object sender, EventArgs e)
        {
            try
            {
                // Any layout error during a resize is ignored.
                ShowRangeTextBox();
            }
            catch
            {               
            }
        }

        private void ProcessUIImage()
        {
            try
            {
                // If any resource lookup throws, the rest are skipped and the remaining buttons
                // keep their designer text and have no image.
                this.m_toolStripButtonMerge.Image = Desktop.Properties.Resources.Image_ToolButton_MergeItems_16;
                this.m_toolStripButtonSplit.Image = Desktop.Properties.Resources.Image_ToolButton_SplitItems_16;
                this.m_toolStripButtonMarkerStyle.Image = Desktop.Properties.Resources.Image_MarkerSymbol_16;
                this.m_toolStripButtonLineStyle.Image = Desktop.Properties.Resources.Image_LineSymbol_16;
                this.m_toolStripButtonFillStyle.Image = Desktop.Properties.Resources.Image_FillSymbol_16;
                this.m_toolStripButtonVisible.Image = Desktop.Properties.Resources.Image_Visible_16;
                this.m_toolStripButtonMerge.Text = Desktop.Properties.Resources.String_ToolBar_Merge;
                this.m_toolStripButtonSplit.Text = Desktop.Properties.Resources.String_ToolBar_Split;
                this.m_toolStripButtonMarkerStyle.Text = Desktop.Properties.CoreResources.String_MarkerStyle;
                this.m_toolStripButtonLineStyle.Text = Desktop.Properties.CoreResources.String_LineStyle;
                this.m_toolStripButtonFillStyle.Text = Desktop.Properties.CoreResources.String_FillStyle;
                this.m_toolStripButtonVisible.Text = Desktop.Properties.CoreResources.String_toolStripButtonVisible;
                // Tooltips repeat the button text, since AutoToolTip is off and the designer left
                // only a line break.
                this.m_toolStripButtonMerge.ToolTipText = Desktop.Properties.Resources.String_ToolBar_Merge;
                this.m_toolStripButtonSplit.ToolTipText = Desktop.Properties.Resources.String_ToolBar_Split;
                this.m_toolStripButtonMarkerStyle.ToolTipText = Desktop.Properties.CoreResources.String_MarkerStyle;
                this.m_toolStripButtonLineStyle.ToolTipText = Desktop.Properties.CoreResources.String_LineStyle;
                this.m_toolStripButtonFillStyle.ToolTipText = Desktop.Properties.CoreResources.String_FillStyle;
                this.m_toolStripButtonVisible.ToolTipText = Desktop.Properties.CoreResources.String_toolStripButtonVisible;
            }
            catch
            {              
            }
        }


        /// <summary>
        /// 标注文本格式字符串
        /// </summary>
        public string LableFormat
        {
            // Composite format string where {0} is an item's Start and {1} its End; merge and
            // split use it to rebuild captions, and when it is null they keep the captions the
            // theme produced.
            set
            {
                m_labelFormat = value;
            }
            get
            {
                return m_labelFormat;
            }
        }

        /// <summary>
        /// Compares marker, line and fill settings: numeric ones by passing their difference to
        /// Toolkit.IsZero, colors and FillBackOpaque with ==. Of MarkerSize only the Width is
        /// compared. Any one mismatch returns false.
        /// </summary>
        private bool StyleEqual(GeoStyle style1, GeoStyle style2)
        {
            if (Toolkit.IsZero(style1.MarkerSymbolID - style2.MarkerSymbolID)
                && Toolkit.IsZero(style1.MarkerSize.Width - style2.MarkerSize.Width)
                && Toolkit.IsZero(style1.MarkerAngle - style2.MarkerAngle)

                && Toolkit.IsZero(style1.LineWidth - style2.LineWidth)
                && Toolkit.IsZero(style1.LineSymbolID - style2.LineSymbolID)
                && style1.LineColor == style2.LineColor

                && Toolkit.IsZero(style1.FillSymbolID - style2.FillSymbolID)
                && Toolkit.IsZero(style1.FillOpaqueRate - style2.FillOpaqueRate)
                && Toolkit.IsZero(style1.FillGradientOffsetRatioY - style2.FillGradientOffsetRatioY)
                && Toolkit.IsZero(style1.FillGradientOffsetRatioX - style2.FillGradientOffsetRatioX)
                && Toolkit.IsZero(style1.FillGradientMode - style2.FillGradientMode)
                && Toolkit.IsZero(style1.FillGradientAngle - style2.FillGradientAngle)
                && style1.FillForeColor == style2.FillForeColor
                && style1.FillBackOpaque == style2.FillBackOpaque
                && style1.FillBackColor == style2.FillBackColor)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 符号改变时某范围的风格。
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">GeoStyle 改变事件参数。</param>
        private void m_symbolStylePickerDropDown_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            try
            {
                // The first selected row is the reference; with no selection the indexer throws
                // and the whole handler does nothing.
                DataGridViewRow item = m_dataGridViewRange.SelectedRows[0];
                GeoStyle oldStyle = null;
                oldStyle = this.m_themeRange[item.Index].Style;
                // 相等的时候都不需要再重新设置
                if (!StyleEqual(oldStyle, e.GeoStyle))
                {
                    GeoStyle style = null;
                    // Each conditional below yields the dialog's value whether or not the two are
                    // equal, so every selected item takes all of the dialog's fill, line and
                    // marker settings, not just the one the user changed.
                    foreach (DataGridViewRow row in m_dataGridViewRange.SelectedRows)
                    {
                        // 选择的行不一定是连贯的
                        style = this.m_themeRange[row.Index].Style;
                        // 选择填充颜色
                        style.FillBackColor = style.FillBackColor == e.GeoStyle.FillBackColor ? style.FillBackColor : e.GeoStyle.FillBackColor;
                        // 选择填充色透明度
                        style.FillBackOpaque = style.FillBackOpaque == e.GeoStyle.FillBackOpaque ? style.FillBackOpaque : e.GeoStyle.FillBackOpaque;
                        // 选择填充前景色
                        style.FillForeColor = style.FillForeColor == e.GeoStyle.FillForeColor ? style.FillForeColor : e.GeoStyle.FillForeColor;
                        // 选择渐变填充角度
                        style.FillGradientAngle = style.FillGradientAngle == e.GeoStyle.FillGradientAngle ? style.FillGradientAngle : e.GeoStyle.FillGradientAngle;
                        // 选择填充的渐变模式
                        style.FillGradientMode = style.FillGradientMode == e.GeoStyle.FillGradientMode ? style.FillGradientMode : e.GeoStyle.FillGradientMode;
                        // 选择水平偏移率
                        style.FillGradientOffsetRatioX = style.FillGradientOffsetRatioX == e.GeoStyle.FillGradientOffsetRatioX?style.FillGradientOffsetRatioX : e.GeoStyle.FillGradientOffsetRatioX;
                        // 选择垂直偏移率
                        style.FillGradientOffsetRatioY = style.FillGradientOffsetRatioY == e.GeoStyle.FillGradientOffsetRatioY ? style.FillGradientOffsetRatioY :e.GeoStyle.FillGradientOffsetRatioY;
                        // 选择填充透明度
                        style.FillOpaqueRate = style.FillOpaqueRate == e.GeoStyle.FillOpaqueRate ? style.FillOpaqueRate : e.GeoStyle.FillOpaqueRate;
                        // 选择填充符号
                        style.FillSymbolID = style.FillSymbolID == e.GeoStyle.FillSymbolID ? style.FillSymbolID : e.GeoStyle.FillSymbolID;
                        // 选择线的颜色
                        style.LineColor = style.LineColor == e.GeoStyle.LineColor ? style.LineColor : e.GeoStyle.LineColor;
                        // 选择线符号
                        style.LineSymbolID = style.LineSymbolID == e.GeoStyle.LineSymbolID ? style.LineSymbolID : e.GeoStyle.LineSymbolID;
                        // 选择线宽
                        style.LineWidth = style.LineWidth == e.GeoStyle.LineWidth ? style.LineWidth : e.GeoStyle.LineWidth;
                        // 选择标记角度
                        style.MarkerAngle = style.MarkerAngle == e.GeoStyle.MarkerAngle ? style.MarkerAngle : e.GeoStyle.MarkerAngle;
                        // 选择标记大小
                        style.MarkerSize = style.MarkerSize == e.GeoStyle.MarkerSize ? style.MarkerSize : e.GeoStyle.MarkerSize;
                        // 选择标记符号
                        style.MarkerSymbolID = style.MarkerSymbolID == e.GeoStyle.MarkerSymbolID ? style.MarkerSymbolID : e.GeoStyle.MarkerSymbolID;
                    }
                    // Invalidating the cells makes the grid repaint, and Paint then redraws the
                    // previews from the new styles.
                    foreach (DataGridViewCell cell in m_dataGridViewRange.SelectedCells)
                    {
                        m_dataGridViewRange.InvalidateCell(cell);
                    }
                    if (ThemeRangeItemChanged != null)
                    {
                        // Raised with this control as sender, once per dialog change and not once
                        // per row.
                        ThemeRangeItemChanged(this, new EventArgs());
                    }
                }
            }
            catch
            {             
            }
        }

        /// <summary>
        /// Blocks editing when the pointer is on the icons at the left or outside the grid, so only
        /// a click on the caption text opens the editor.
        /// </summary>
        private void m_dataGridViewRange_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // The event carries no coordinates, so the current cursor position is converted
                // into grid client space.
                System.Drawing.Point point = Cursor.Position;
                point = this.m_dataGridViewRange.PointToClient(point);
                DataGridViewRow item = this.m_dataGridViewRange.Rows[e.RowIndex];
                Rectangle rect = new Rectangle(0, 0, 0, 0);
                Rectangle rectAll = this.m_dataGridViewRange.ClientRectangle;
                // Region rows show two previews, the fill one drawn at x 51 and 32 wide so ending
                // at 83, so the blocked strip is 96 wide; other types show one preview ending at
                // 64, so 64 is enough.
                if (m_datasetVector.Type == DatasetType.Region || m_datasetVector.Type == DatasetType.Region3D)
                {
                    // The height reaches from the top of the grid to the bottom of the edited row,
                    // so only the x position decides in practice; with 35-pixel rows and row 2 it
                    // is 105.
                    rect = new Rectangle(0, 0, 96, item.Height * (e.RowIndex + 1));
                }
                else
                {
                    rect = new Rectangle(0, 0, 64, item.Height * (e.RowIndex + 1));
                }

                // Example: a Region dataset with the pointer at x 40 cancels the edit, at x 120
                // lets it start.
                e.Cancel = rect.Contains(point) || !rectAll.Contains(point);
            }
            catch
            {               
            }
        }
        /// <summary>
        /// 取得或设置画专题图的数据集
        /// </summary>
        public DatasetVector DatasetVector
        {
            // Returns null until a non-null dataset has been set.
            get
            {
                return m_datasetVector;
            }
            set
            {
                // A null value is ignored and the earlier dataset and button states stay.
                if (value != null)
                {
                    this.m_datasetVector = value;
                    // Region datasets get fill and line buttons, point datasets only the marker
                    // button, and any other type only the line button; the returns stop the later
                    // branches from overriding these.
                    if (m_datasetVector.Type == DatasetType.Region || m_datasetVector.Type == DatasetType.Region3D)
                    {
                        this.m_toolStripButtonFillStyle.Visible = true;
                        this.m_toolStripButtonLineStyle.Visible = true;
                        this.m_toolStripButtonMarkerStyle.Visible = false;
                        return;
                    }
                    if (m_datasetVector.Type == DatasetType.Point || m_datasetVector.Type == DatasetType.Point3D)
                    {
                        this.m_toolStripButtonFillStyle.Visible = false;
                        this.m_toolStripButtonLineStyle.Visible = false;
                        this.m_toolStripButtonMarkerStyle.Visible = true;
                        return;
                    }
                    this.m_toolStripButtonFillStyle.Visible = false;
                    this.m_toolStripButtonLineStyle.Visible = true;
                    this.m_toolStripButtonMarkerStyle.Visible = false;
                }
            }
        }
        /// <summary>
        /// 单击切换范围的可见性。
        /// </summary>
        /// <param name="sender">引发事件的 DataGridView。</param>
        /// <param name="e">包含事件数据的 DataGridViewCellEventArgs。</param>
        private void m_dataGridViewRange_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                System.Drawing.Point point = Cursor.Position;
                point = this.m_dataGridViewRange.PointToClient(point);
                ThemeRangeItem Themerangeitem = m_themeRange[e.RowIndex];
                DataGridViewRow item = this.m_dataGridViewRange.Rows[e.RowIndex];
                // The row is already fixed by e.RowIndex, and the height spans down to its bottom
                // edge, so the test reduces to x being under 32.
                Rectangle rect = new Rectangle(0, 0, 32, item.Height * (e.RowIndex + 1));
                // A click on the caption part of the row only selects it.
                if (rect.Contains(point) && Themerangeitem != null)
                {
                    Themerangeitem.IsVisible = !Themerangeitem.IsVisible;
                    m_dataGridViewRange.InvalidateCell(e.ColumnIndex, e.RowIndex);
                    // Keeps the toolbar toggle in step with the item just flipped.
                    m_toolStripButtonVisible.Checked = Themerangeitem.IsVisible;
                    // 发送事件
                    if (ThemeRangeItemChanged != null)
                    {
                        // Raised with the grid as sender and the cell arguments.
                        ThemeRangeItemChanged(sender, e);
                    }
                }
            }
            catch
            {               
            }
        }

        /// <summary>
        /// When the stored value is null, ShowSymbolDialog falls back to the active workspace's
        /// resources.
        /// </summary>
        public Resources Resouces
        {
            get
            {
                return m_resources;
            }
            set
            {
                m_resources = value;
                OnResourcesChanged();
            }
        }

        private void OnResourcesChanged()
        {
        }
        /// <summary>
        /// 双击显示范围的符号编辑对话框。
        /// </summary>
        /// <param name="sender">引发事件的 DataGridView。</param>
        /// <param name="e">包含事件数据的 DataGridViewCellEventArgs。</param>
        private void m_dataGridViewRange_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                System.Drawing.Point point = Cursor.Position;
                point = this.m_dataGridViewRange.PointToClient(point);
                ThemeRangeItem Themerangeitem = m_themeRange[e.RowIndex];
                GeoStyle Themestyle = Themerangeitem.Style;
                DataGridViewRow item = this.m_dataGridViewRange.Rows[e.RowIndex];
                Rectangle rect = Rectangle.Empty;
                bool show = false;
                _SymbolType symboltype = _SymbolType.None;
                // Dimension 2 is handled as region data with line and fill previews, 0 as point
                // data with a marker preview, and any other value as line data.
                int dimension = SuperMap.Desktop.CommonToolkit.DatasetWrap.GetDatasetDimension(m_datasetVector.Type);
                if (dimension == 2)
                {
                    // The fill area, x 51 to 83, overlaps the line area, x 32 to 64, and is
                    // checked first, so in the overlap the fill wins: x 55 opens the fill dialog,
                    // x 40 the line dialog.
                    rect = new Rectangle(51, 0, 32, item.Height * (e.RowIndex + 1));
                    if (rect.Contains(point))
                    {
                        symboltype = _SymbolType.Fill;
                        show = true;
                    }
                    else
                    {
                        rect = new Rectangle(32, 0, 32, item.Height * (e.RowIndex + 1));
                        if (rect.Contains(point))
                        {
                            symboltype = _SymbolType.Line;
                            show = true;
                        }
                    }
                }
                else if (dimension == 0)
                {
                    // Point data has one preview, the marker, at x 32 to 64.
                    rect = new Rectangle(32, 0, 32, item.Height * (e.RowIndex + 1));
                    if (rect.Contains(point))
                    {
                        symboltype = _SymbolType.Marker;
                        show = true;
                    }
                }
                else
                {
                    // Line and other data have one preview, the line, at x 32 to 64.
                    rect = new Rectangle(32, 0, 32, item.Height * (e.RowIndex + 1));
                    if (rect.Contains(point))
                    {
                        symboltype = _SymbolType.Line;
                        show = true;
                    }
                }
                // A double-click outside every preview area opens nothing.
                if (show)
                {
                    // Changes in the dialog reach the items through
                    // m_symbolStylePickerDropDown_GeoStyleChanged, which writes to every selected
                    // row, not only the one double-clicked.
                    this.ShowSymbolDialog(Themestyle, symboltype);
                }
            }
            catch
            {               
            }
        }
        private void ThemeLabelRangeManager_Load(object sender, EventArgs e)
        {
            // Lays out the boxes once the control has its loaded size.
            ShowRangeTextBox();
        }
        /// <summary>
        /// SelectionChanged 事件处理函数。
        /// </summary>
        /// <param name="sender">引发事件的 DataGridView。</param>
        /// <param name="e">事件参数</param>
        private void m_dataGridViewRange_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedRows follows the order of selection, so indices are sorted here;
                // duplicates cannot occur because each row appears once.
                SortedList<int, int> rows = new SortedList<int, int>();
                foreach (DataGridViewRow row in m_dataGridViewRange.SelectedRows)
                {
                    rows.Add(row.Index, row.Index);
                }
                this.m_toolStripButtonMerge.Enabled = true;

                // Merge stays enabled only when the sorted indices have no gaps: rows 2, 3, 4
                // pass, rows 2 and 4 fail.
                for (int i = 0; i < rows.Count - 1; i++)
                {
                    if (rows.Values[i + 1] - rows.Values[i] != 1)
                    {
                        this.m_toolStripButtonMerge.Enabled = false;
                        break;
                    }
                }
                // One or no selected row leaves nothing to merge.
                if (rows.Count <= 1)
                {
                    this.m_toolStripButtonMerge.Enabled = false;
                }

                // Split works on exactly one row, and only if that row has a visible span to
                // divide.
                this.m_toolStripButtonSplit.Enabled = (m_dataGridViewRange.SelectedRows.Count == 1) && CanSplitSelectedRow();
                this.m_toolStripButtonVisible.Enabled = m_dataGridViewRange.SelectedRows.Count >= 1;
                if (this.m_toolStripButtonVisible.Enabled)
                {
                    // The visibility toggle shows the first selected item's state.
                    ThemeRangeItem themeRangeItem = this.m_themeRange[m_dataGridViewRange.SelectedRows[0].Index];
                    this.m_toolStripButtonVisible.Checked = themeRangeItem.IsVisible;
                }
            }
            catch
            {                
            }
        }

        // 判断当前选中行分割是否有效，即是否是在某个范围区间
        private bool CanSplitSelectedRow()
        {
            // Starts as splittable, and any exception also leaves the answer true.
            bool bCan = true;
            try
            {
                int selectedRowIndex = m_dataGridViewRange.SelectedRows[0].Index;
                // The first row starts at float.MinValue, so its span is measured from m_minValue;
                // with ranges ending at 10, 20 and +max, m_minValue is 10 and the first row,
                // ending at 10, has no span and cannot split.
                if (selectedRowIndex == 0)
                {
                    // 第一行的最小值是负无穷
                    if (m_themeRange[selectedRowIndex].End <= m_minValue)
                    {
                        bCan = false;
                    }
                }
                // In the same way the last row, starting at m_maxValue, cannot split until its
                // Start drops below that value.
                if (selectedRowIndex == m_dataGridViewRange.Rows.Count - 1)
                {
                    // 最后一行的最大值是正无穷
                    if (m_themeRange[selectedRowIndex].Start >= m_maxValue)
                    {
                        bCan = false;
                    }
                }
            }
            catch
            {  
            }
            return bCan;
        }
        /// <summary>
        /// 专题值设置。
        /// </summary>
        public ThemeRange ThemeRange
        {
            get
            {
                return m_themeRange;
            }
            set
            {
                // A null value is ignored and the earlier theme stays.
                if (value != null)
                {
                    m_themeRange = value;
                    try
                    {
                        // The outer bounds are opened to float extremes so every value falls in
                        // some range; m_minValue and m_maxValue keep the inner bounds the user
                        // sees.
                        m_themeRange[0].Start = float.MinValue;
                        m_themeRange[m_themeRange.Count - 1].End = float.MaxValue;
                        m_minValue = m_themeRange[0].End;
                        // For an empty theme the indexers throw, these fields keep their old
                        // values, and the rows are still rebuilt.
                        m_maxValue = m_themeRange[m_themeRange.Count - 1].Start;
                    }
                    catch
                    {
                    }
                    RefreshThemeRange();
                }
            }
        }

        /// <summary>
        /// 专题属性发生变化时，刷新界面显示。
        /// </summary>
        private void RefreshThemeRange()
        {
            try
            {
                int currentRowIndex = 0;
                try
                {
                    // Without a selection the index stays 0.
                    currentRowIndex = m_dataGridViewRange.SelectedRows[0].Index;
                }
                catch
                {
                }
                // In virtual mode only the row count is set; captions come from CellValueNeeded
                // when each cell is drawn.
                m_dataGridViewRange.Rows.Clear();
                m_dataGridViewRange.RowCount = m_themeRange.Count;
                try
                {
                    // If the old index is now past the end, the error is ignored and the grid
                    // keeps its default position.
                    m_dataGridViewRange.FirstDisplayedScrollingRowIndex = currentRowIndex;
                }
                catch
                {
                }
                // The boxes must follow the new rows and scroll position.
                ShowRangeTextBox();
            }
            catch
            {                
            }
        }

        /// <summary>
        /// Ctrl + 鼠标滚轮缩放整个Grid.
        /// </summary>
        /// <param name="delta"> 滚轮滚动次数，正数表示放大，负数表示缩小 </param>
        private void Zoom(int delta)
        {
            if (delta == 0)
            {
                // No notch means no change and no relayout.
                return;
            }
            int newRowHeight = 0;
            float newSize = 0;
            foreach (DataGridViewRow row in m_dataGridViewRange.Rows)
            {
                // 设置行高
                if (delta > 0)
                {
                    // Example: a 35-pixel row with delta 1 becomes 36 (36.75 truncated), with
                    // delta 2 becomes 73; MaxRowHeight caps this at 100.
                    newRowHeight = (int)(row.Height * Ratio * delta);
                    row.Height = Math.Min(newRowHeight, MaxRowHeight);
                    // 设置字号
                    newSize = (row.Cells[0].Style.Font != null ? row.Cells[0].Style.Font.Size : this.Font.Size) * Ratio * delta;
                    // The font starts from the cell's own font or the control font and cannot grow
                    // past FontRatio, 3, times the control font size.
                    newSize = Math.Min(newSize, this.Font.Size * FontRatio);
                    row.Cells[0].Style.Font = new System.Drawing.Font(this.Font.FontFamily, newSize);
                }
                else
                {
                    // Shrinking divides by Ratio times the notch count: 36 with delta -1 gives 34,
                    // raised back to MinRowHeight, 35.
                    newRowHeight = (int)(row.Height * 1.0 / (Ratio * delta * -1));
                    row.Height = Math.Max(newRowHeight, MinRowHeight);
                    // 设置字号
                    newSize = (float)((row.Cells[0].Style.Font != null ? row.Cells[0].Style.Font.Size : this.Font.Size) * 1.0 / (Ratio * delta * -1));
                    // The font never shrinks below the control's font size.
                    newSize = Math.Max(newSize, this.Font.Size);
                    row.Cells[0].Style.Font = new System.Drawing.Font(this.Font.FontFamily, newSize);
                }
            }


            // Box positions depend on row height, so they are laid out again.
            ShowRangeTextBox();

        }

        /// <summary>
        /// Places one numeric box on each boundary between two visible rows, showing the End of the
        /// row above; it reads the height of row 0 for every row.
        /// </summary>
        private void ShowRangeTextBox()
        {
            try
            {
                if (m_dataGridViewRange.Rows.Count > 0)
                {
                    int rowHeight = m_dataGridViewRange.Rows[0].Height;

                    Rectangle rect = m_dataGridViewRange.ClientRectangle;

                    int firstDisplayedRow = m_dataGridViewRange.FirstDisplayedScrollingRowIndex;
                    // A grid with no scrollable rows reports -1, which is treated as 0.
                    if (firstDisplayedRow < 0)
                    {
                        firstDisplayedRow = 0;
                    }
                    // Example: a client height of 369, 35-pixel rows, scrolled to the top and 20
                    // rows give last 10 and nine boxes; with only 4 rows, last is 4 and three
                    // boxes.
                    int lastDisplayedRow = rect.Height / rowHeight + firstDisplayedRow;
                    lastDisplayedRow = Math.Min(m_dataGridViewRange.Rows.Count, lastDisplayedRow);
                    // The count is one less than the rows that fit, so there is no box below the
                    // last visible row.
                    int rowsToShow = lastDisplayedRow - firstDisplayedRow - 1;
                    // grid中已经显示的文本框的个数
                    int rangeValuesCount = m_rangeValues.Count;
                    // 添加新的文本框
                    NumericUpDownAutoPlaces newText;
                    // Only the shortfall is created, so scrolling and resizing reuse earlier
                    // boxes.
                    for (int i = 0; i < rowsToShow - rangeValuesCount; i++)
                    {
                        newText = new NumericUpDownAutoPlaces();
                        newText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        // Four decimal places, and the full decimal range so no End value is
                        // rejected by the box's own limits.
                        newText.DecimalPlaces = 4;
                        newText.Minimum = decimal.MinValue;
                        newText.Maximum = decimal.MaxValue;
                        if (m_rangeValues.Count == 0)
                        {
                            newText.Size = new System.Drawing.Size(100, 20);
                        }
                        else
                        {
                            // New boxes copy the first box's size, which its anchors may have
                            // changed since it was created.
                            newText.Size = m_rangeValues[0].Size;
                        }
                        newText.ValueChanged += new EventHandler(text_ValueChanged);
                        // Both handlers look up the item through the box's Tag, set in the loop
                        // below.
                        newText.LostFocus += new System.EventHandler(this.text_LostFocus);
                        m_rangeValues.Add(newText);
                        m_panelRangeEdit.Controls.Add(newText);
                    }
                    // 设置文本框可见性
                    for (int i = rowsToShow; i < rangeValuesCount; i++)
                    {
                        m_rangeValues[i].Visible = false;
                    }
                    ThemeRangeItem themeRangeItem = null;
                    DataGridViewRow row = null;
                    for (int i = 0; i < rowsToShow; i++)
                    {
                        NumericUpDownAutoPlaces currentText = m_rangeValues[i];

                        currentText.Size = m_rangeValues[0].Size;
                        // Ten pixels above the boundary, so the box sits across the line between
                        // row i and row i plus one; with 35-pixel rows the first three are at y
                        // 25, 60 and 95.
                        currentText.Location = new System.Drawing.Point(2, (i + 1) * rowHeight - 10);
                        currentText.Visible = true;
                        row = m_dataGridViewRange.Rows[firstDisplayedRow + i];
                        themeRangeItem = m_themeRange[firstDisplayedRow + i];
                        // The Tag ties the box to its grid row, which text_ValueChanged turns back
                        // into an item index.
                        currentText.Tag = row;

                        // Casting a double outside decimal's range to decimal throws, so larger or
                        // smaller values such as float.MaxValue are clamped to decimal's limits.
                        if (themeRangeItem.End > (double)decimal.MaxValue)
                        {
                            currentText.Value = decimal.MaxValue;
                        }
                        else if (themeRangeItem.End < (double)decimal.MinValue)
                        {
                            currentText.Value = decimal.MinValue;
                        }
                        else
                        {
                            // Setting Value raises ValueChanged, which leaves the item alone when
                            // the value already matches its End.
                            currentText.Value = (decimal)themeRangeItem.End;
                        }
                    }
                }
            }
            catch
            {               
            }
        }

        private void text_LostFocus(object sender, System.EventArgs e)
        {
            try
            {
                // A box left empty would show no number, so its text is rebuilt from the Value it
                // still holds.
                NumericUpDownAutoPlaces txt = sender as NumericUpDownAutoPlaces;
                if (txt.Text.Length == 0)
                {
                    txt.Text = txt.Value.ToString();
                }
            }
            catch
            {              
            }
        }

        /// <summary>
        /// Writes a box's new value to the End of the item above the boundary and updates the
        /// captions of that item and the next one.
        /// </summary>
        private void text_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                NumericUpDownAutoPlaces currentText = sender as NumericUpDownAutoPlaces;
                double currentValue = Convert.ToDouble(currentText.Value);
                DataGridViewRow gridRow = currentText.Tag as DataGridViewRow;
                // The index comes from the row stored in Tag, so it still points at the right item
                // after the grid scrolls.
                ThemeRangeItem item = this.m_themeRange[this.m_dataGridViewRange.Rows.IndexOf(gridRow)];
                // Values equal to End by Toolkit.IsZero, such as those set while laying out boxes,
                // change nothing.
                if (!Toolkit.IsZero(item.End - currentValue))
                {
                    int index = m_dataGridViewRange.Rows.IndexOf(gridRow);
                    try
                    {
                        // The old value's text is kept so it can be found and replaced in the
                        // captions.
                        string oldValue = item.End.ToString();
                        item.End = currentValue;

                        // Example: End 10 changed to 12.5 turns caption "5 - 10" into "5 - 12.5"
                        // and the next item's "10 - 20" into "12.5 - 20".
                        item.Caption = ReplaceNumber(item.Caption, oldValue, currentValue.ToString());
                        // The box under the last row never exists, so for a shown box the next
                        // item is the one below the boundary.
                        ThemeRangeItem nextItem = this.m_themeRange[this.m_dataGridViewRange.Rows.IndexOf(gridRow) + 1];
                        nextItem.Caption = ReplaceNumber(nextItem.Caption, oldValue, currentValue.ToString());
                        m_dataGridViewRange.InvalidateRow(index);
                        m_dataGridViewRange.InvalidateRow(index + 1);
                        // Events are held back while the Scroll handler is laying out boxes.
                        if (this.ThemeRangeItemChanged != null && this.m_bSendEvent)
                        {
                            this.ThemeRangeItemChanged(sender, e);
                        }
                    }
                    catch
                    {
                        // If any step throws, the box shows the item's End again; steps already
                        // done stay.
                        currentText.Value = (decimal)item.End;
                    }
                }
            }
            catch
            {               
            }
        }

        /// <summary>
        /// Replaces each stand-alone occurrence of oldValue in the caption; the lookbehind rejects
        /// a match after a digit or point, the lookahead one before a digit or a point and digit.
        /// </summary>
        internal static string ReplaceNumber(string caption, string oldValue, string newValue)
        {
            // Example with oldValue "10": it matches in "5 - 10" and in "to 10.", but not inside
            // "100", "110", "1.10" or "10.5".
            string pattern = @"(?<![\d.])" + Regex.Escape(oldValue) + @"(?!\.?\d)";
            // The evaluator returns newValue as is, so characters such as $ in it are not read as
            // substitution syntax.
            return Regex.Replace(caption, pattern, delegate(Match m) { return newValue; });
        }

        /// <summary>
        /// Allows a merge only if at least two items remain afterwards, counting the merged one.
        /// </summary>
        private bool CanMergeSelectedRows()
        {
            bool bCan = true;
            try
            {
                // Example: with 5 rows, selecting 4 leaves 2 and is allowed; selecting all 5
                // leaves 1 and is refused.
                bCan = (m_dataGridViewRange.Rows.Count - m_dataGridViewRange.SelectedRows.Count) + 1 >= 2;
            }
            catch
            {               
            }
            return bCan;
        }

        /// <summary>
        /// 合并选定的行。
        /// </summary>
        /// <param name="sender">引发事件的 ToolStripButton。</param>
        /// <param name="e">包含事件数据的 EventArgs。</param>
        private void m_toolStripButtonMerge_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CanMergeSelectedRows())
                {
                    // Sorting the indices gives the lowest selected row as the merge start.
                    SortedList<int, int> rows = new SortedList<int, int>();
                    foreach (DataGridViewRow row in m_dataGridViewRange.SelectedRows)
                    {
                        rows.Add(row.Index, row.Index);
                    }
                    try
                    {
                        int start = rows.Values[0];
                        int count = rows.Count;
                        // Caption and style come from the row in the last position of
                        // SelectedRows, whose order is the grid's, not the sorted one.
                        string strCaption = this.m_themeRange[m_dataGridViewRange.SelectedRows[rows.Count - 1].Index].Caption;
                        GeoStyle geoStyle = this.m_themeRange[m_dataGridViewRange.SelectedRows[rows.Count - 1].Index].Style;
                        // If the merge throws, the error is ignored and the grid rows below are
                        // still removed.
                        m_themeRange.Merge(start, count, geoStyle, strCaption);
                    }
                    catch
                    {
                    }

                    // Removes selected rows until one is left, so the grid again has as many rows
                    // as the theme has items.
                    while (m_dataGridViewRange.SelectedRows.Count > 1)
                    {
                        DataGridViewRow oldRow = m_dataGridViewRange.SelectedRows[0];
                        m_dataGridViewRange.Rows.Remove(oldRow);
                    }
                    if (m_labelFormat != null && m_dataGridViewRange.SelectedRows.Count > 0)
                    {
                        DataGridViewRow newRow = m_dataGridViewRange.SelectedRows[0];

                        int index = m_dataGridViewRange.Rows.IndexOf(newRow);
                        // The surviving row's caption is rebuilt from its merged Start and End,
                        // e.g. "{0} - {1}" gives "10 - 30" for merged ranges 10 to 20 and 20 to
                        // 30.
                        string strNewRowCaption = string.Format(m_labelFormat, m_themeRange[index].Start, m_themeRange[index].End);
                        m_themeRange[index].Caption = strNewRowCaption;
                        newRow.Cells[0].Value = m_themeRange[index].Caption;
                    }
                    ShowRangeTextBox();
                    if (ThemeRangeItemChanged != null)
                    {
                        // Raised with the merge button as sender.
                        ThemeRangeItemChanged(sender, e);
                    }
                }
                else
                {
                    // Shown when the merge would leave fewer than two items.
                    string strWarning = Desktop.Properties.CoreResources.String_RangTheme_Warning;
                    MessageBox.Show(strWarning, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 分割选定的行。如果分割点的位置是一个平均分割的点，只需要插入一行；
        /// 如果分割的位置不是一个平均分割，将原来的一行分割为两行，分别输入原来的合并的范围。
        /// </summary>
        /// <param name="sender">引发事件的 ToolStripButton。</param>
        /// <param name="e">包含事件数据的 EventArgs。</param>
        private void m_toolStripButtonSplit_Click(object sender, EventArgs e)
        {
            try
            {
                // d1 and d2 are the visible bounds of the selected item.
                double d1 = 0;
                double d2 = 0;
                int currentRowIndex = m_dataGridViewRange.SelectedRows[0].Index;
                // 专题范围首行的最小值和末行的最大值是极值，
                // 而在界面上看到是最小为m_minValue,最大值为m_maxValue
                // 所以下面看到的会有if语句
                if (m_themeRange[currentRowIndex].Start < m_minValue)
                {
                    d1 = m_minValue;
                }
                else
                {
                    d1 = m_themeRange[currentRowIndex].Start;
                }
                if (m_themeRange[currentRowIndex].End > m_maxValue)
                {
                    d2 = m_maxValue;
                }
                else
                {
                    d2 = m_themeRange[currentRowIndex].End;
                }

                // Both halves get the original item's style and caption; a false result means the
                // theme did not split, and the grid is left as is.
                bool evenSplit = m_themeRange.Split(currentRowIndex, (d1 + d2) / 2, m_themeRange[currentRowIndex].Style, m_themeRange[currentRowIndex].Caption, m_themeRange[currentRowIndex].Style, m_themeRange[currentRowIndex].Caption);
                if (!evenSplit)
                {
                    return;
                }

                // One empty row is inserted at the selected index so the grid again has one row
                // per item.
                m_dataGridViewRange.Rows.Insert(currentRowIndex, 1);
                DataGridViewRow newRow = m_dataGridViewRange.Rows[currentRowIndex];

                newRow.Cells[0].Value = m_themeRange[currentRowIndex].Caption;
                if (m_labelFormat != null)
                {
                    if (evenSplit)
                    {
                        // With a format, both halves are renamed from their new bounds, e.g. "{0}
                        // - {1}" gives "10 - 15" and "15 - 20".
                        m_themeRange[currentRowIndex].Caption = string.Format(m_labelFormat, m_themeRange[currentRowIndex].Start, m_themeRange[currentRowIndex].End);
                        m_themeRange[currentRowIndex + 1].Caption = string.Format(m_labelFormat, m_themeRange[currentRowIndex + 1].Start, m_themeRange[currentRowIndex + 1].End);
                        m_dataGridViewRange.Rows[currentRowIndex].Cells[0].Value = m_themeRange[currentRowIndex].Caption;
                        m_dataGridViewRange.Rows[currentRowIndex + 1].Cells[0].Value = m_themeRange[currentRowIndex + 1].Caption;
                    }
                }

                // The new boundary needs a box, so the boxes are laid out again.
                ShowRangeTextBox();
                // 发送事件
                if (ThemeRangeItemChanged != null)
                {
                    // Raised with the split button as sender.
                    ThemeRangeItemChanged(sender, e);
                }
            }
            catch
            {               
            }
        }

        /// <summary>
        /// Scroll事件处理函数。
        /// </summary>
        /// <param name="sender">引发事件的 DataGridView。</param>
        /// <param name="e">包含事件数据的 ScrollEventArgs。</param>
        private void m_dataGridViewRange_Scroll(object sender, ScrollEventArgs e)
        {
            // Boxes get new values as the visible rows change; with events off, those assignments
            // raise no item-changed event.
            m_bSendEvent = false;
            ShowRangeTextBox();
            m_bSendEvent = true;
            // The icons and previews are painted by visible row position, so the whole grid is
            // repainted after a scroll.
            m_dataGridViewRange.Invalidate();
        }

        /// <summary>
        /// MouseWheel鼠标滚轮事件处理函数。
        /// </summary>
        /// <param name="sender">发送此事件的控件。</param>
        /// <param name="e">包含事件数据的 MouseEventArgs。</param>
        private void m_dataGridViewRange_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // 关于 GetKeyState的更多信息，请参考链接 http://msdn.microsoft.com/zh-cn/library/windows/desktop/ms646301(v=vs.85).aspx
                short key = GetKeyState(17);// VK_CONTROL
                // Without Ctrl the wheel just scrolls the grid as usual.
                if (key < 0)
                {
                    // Each wheel notch gives a Delta of 120, so this is the notch count; a partial
                    // Delta under 120 yields 0 and Zoom does nothing.
                    int delta = e.Delta / 120;
                    Zoom(delta);
                }
            }
            catch
            { 
            }
        }

        private void m_toolStripButtonZoomIn_Click(object sender, EventArgs e)
        {
            // One zoom step larger, limited by the caps in Zoom.
            Zoom(1);
        }

        private void m_toolStripButtonZoomOut_Click(object sender, EventArgs e)
        {
            // One zoom step smaller, limited by the caps in Zoom.
            Zoom(-1);
        }

        /// <summary>
        /// CheckOnClick has already toggled Checked, so the new state is copied to every selected
        /// item.
        /// </summary>
        private void m_toolStripButtonVisible_Click(object sender, EventArgs e)
        {
            ThemeRangeItem Themerangeitem = null;
            foreach (DataGridViewRow row in m_dataGridViewRange.SelectedRows)
            {
                Themerangeitem = m_themeRange[row.Index];
                Themerangeitem.IsVisible = this.m_toolStripButtonVisible.Checked;
            }
            // Refresh repaints at once so the eye icons show the new state.
            this.m_dataGridViewRange.Refresh();
            // 发送事件
            if (ThemeRangeItemChanged != null)
            {
                ThemeRangeItemChanged(sender, e);
            }
        }

        /// <summary>
        /// Opens the symbol dialog for the given symbol type, seeded with the first selected item's
        /// style; with no selection nothing opens.
        /// </summary>
        private void ShowStylePicker(_SymbolType symbolType)
        {
            try
            {
                System.Drawing.Point point = Cursor.Position;
                point = this.m_dataGridViewRange.PointToClient(point);
                DataGridViewRow selectRow = m_dataGridViewRange.SelectedRows[0];
                ThemeRangeItem Themerangeitem = m_themeRange[selectRow.Index];
                ShowSymbolDialog(Themerangeitem.Style, symbolType);
            }
            catch
            {             
            }
        }

        /// <summary>
        /// Shows the symbol dialog modally and returns its result, or Cancel if building or showing
        /// it fails.
        /// </summary>
        private DialogResult ShowSymbolDialog(GeoStyle style, _SymbolType symbolType)
        {
            DialogResult rt = DialogResult.Cancel;
            SymbolDialog dlg = null;
            try
            {
                // The stored resources are used when set, otherwise the active workspace's.
                dlg =SuperMap.Desktop.CommonToolkit.FormWrap.InitSymbolDialog((this.m_resources != null) ? this.m_resources : Application.ActiveApplication.Workspace.Resources, CommonToolkit.ToSymbolType(symbolType), style, true);
                // While the dialog is open, each style change is applied to every selected row
                // through this handler.
                dlg.GeoStyleChanged += new GeoStyleChangedEventHandler(this.m_symbolStylePickerDropDown_GeoStyleChanged);
                Form mainForm = Application.ActiveApplication.MainForm as Form;
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;

                // The dialog is owned by the main window.
                rt = dlg.ShowDialog(mainForm);
            }
            catch (Exception ex)
            {
                // Failures are written with their stack trace to the application's output.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The handler is detached and the cursor reset even when the dialog fails, so a
                // later dialog does not also feed this control.
                if (dlg != null)
                {
                    dlg.GeoStyleChanged -= new GeoStyleChangedEventHandler(this.m_symbolStylePickerDropDown_GeoStyleChanged);
                }
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
            return rt;
        }

        private void m_toolStripButtonMarkerStyle_Click(object sender, EventArgs e)
        {
            // Each style button opens the dialog for its own symbol type; DatasetVector decides
            // which buttons are visible.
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
        /// In virtual mode the grid keeps no values, so each caption is read from the theme
        /// whenever a cell is drawn.
        /// </summary>
        private void m_dataGridViewRange_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                e.Value = m_themeRange[e.RowIndex].Caption;
            }
            catch  
            {               
            }
        }

        /// <summary>
        /// Writes edited caption text back to the item and raises the change event only if the
        /// caption really changed.
        /// </summary>
        private void m_dataGridViewRange_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                ThemeRangeItem item = m_themeRange[e.RowIndex];
                string oldCaption = item.Caption;
                try
                {
                    (item.Caption) = e.Value.ToString();
                }
                catch
                {
                    (m_dataGridViewRange.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) = item.Caption;
                }
                if (this.ThemeRangeItemChanged != null && !item.Caption.Equals(oldCaption))
                {
                    this.ThemeRangeItemChanged(sender, e);
                }
            }
            catch
            {               
            }
        }

        /// <summary>
        /// Runs after the grid paints and draws over the left of each visible row: the eye icon at
        /// x 0 and one or two style previews from x 32.
        /// </summary>
        private void m_dataGridViewRange_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Image visibleImage = null;

                DataGridViewRow rowItem = null;
                // Every row is taken to have row 0's height, which Zoom keeps uniform.
                int rowHeight = m_dataGridViewRange.Rows[0].Height;
                Rectangle rect = m_dataGridViewRange.ClientRectangle;
                int firstDisplayedRow = m_dataGridViewRange.FirstDisplayedScrollingRowIndex;
                if (firstDisplayedRow < 0)
                {
                    firstDisplayedRow = 0;
                }
                // One row more than fully fits is drawn so a partly shown last row also gets
                // icons: 369 pixels with 35-pixel rows gives 11.
                int lastDisplayedRow = rect.Height / rowHeight + firstDisplayedRow + 1;
                lastDisplayedRow = Math.Min(m_dataGridViewRange.Rows.Count, lastDisplayedRow);
                int count = lastDisplayedRow - firstDisplayedRow;

                // Preview geometries are built once, inside a 32 by 32 bitmap, and restyled for
                // each row.
                GeoRectangle geoRectF = new GeoRectangle(new Point2D(15, 15), 24, 24, 0);
                GeoLine geoLineF = new GeoLine();
                Point2Ds pntF = new Point2Ds();
                pntF.Add(new Point2D(0, 15));
                pntF.Add(new Point2D(15, 15));
                geoLineF.AddPart(pntF);
                GeoPoint geoPointF = new GeoPoint(15, 15);

                Bitmap bmp = null;
                System.Drawing.Graphics graphics = null;
                GeoStyle style = null;
                for (int i = 0; i < count; i++)
                {
                    rowItem = m_dataGridViewRange.Rows[firstDisplayedRow + i];
                    style = m_themeRange[firstDisplayedRow + i].Style;
                    if (m_themeRange[firstDisplayedRow + i].IsVisible)
                    {
                        visibleImage = Desktop.Properties.CoreResources.Image_Layer_Visible;
                    }
                    else
                    {
                        visibleImage = Desktop.Properties.CoreResources.Image_Layer_Unvisible;
                    }
                    if (visibleImage != null)
                    {
                        // The icon is drawn 32 pixels square, 3 pixels below the top of its row.
                        Rectangle visibleRectF = new Rectangle(0, i * rowItem.Height + 3, 32, 32);
                        e.Graphics.DrawImage(visibleImage, visibleRectF);
                    }
                    // The row's style is given to all three preview geometries, then line width
                    // and marker size are set for drawing.
                    geoRectF.Style = style;
                    // 这个一定要设置大小!
                    geoRectF.Style.LineWidth = 0.1;
                    geoLineF.Style = style;
                    geoLineF.Style.LineWidth = 1;
                    geoPointF.Style = style;
                    geoPointF.Style.MarkerSize = new Size2D(3, 3);
                    if (m_datasetVector.Type == DatasetType.Region || m_datasetVector.Type == DatasetType.Region3D)
                    {
                        // Each preview is drawn on a white bitmap, then white is made transparent
                        // so only the symbol shows over the grid.
                        bmp = new Bitmap(32, 32);
                        graphics = System.Drawing.Graphics.FromImage(bmp);
                        graphics.FillRectangle(Brushes.White, new Rectangle(0, 0, bmp.Width, bmp.Height));

                        Toolkit.Draw(geoLineF, Application.ActiveApplication.Workspace.Resources, graphics);
                        bmp.MakeTransparent(Color.White);
                        // The line preview goes at x 32, beside the eye icon.
                        e.Graphics.DrawImage(bmp, new System.Drawing.Point(bmp.Width, i * rowItem.Height + 1));
                        bmp.Dispose();
                        graphics.Dispose();
                        // 面
                        bmp = new Bitmap(32, 32);
                        graphics = System.Drawing.Graphics.FromImage(bmp);
                        graphics.FillRectangle(Brushes.White, new Rectangle(0, 0, bmp.Width, bmp.Height));
                        Toolkit.Draw(geoRectF, Application.ActiveApplication.Workspace.Resources, graphics);
                        bmp.MakeTransparent(Color.White);
                        // The fill preview goes at x 51 (32 times 1.6), overlapping the line
                        // preview; the double-click hit areas match these positions.
                        e.Graphics.DrawImage(bmp, new System.Drawing.Point(Convert.ToInt32(bmp.Width * 1.6), i * rowItem.Height + 1));
                        bmp.Dispose();
                        graphics.Dispose();

                    }
                    else if (m_datasetVector.Type == DatasetType.Point || m_datasetVector.Type == DatasetType.Point3D)
                    {
                        // 点
                        bmp = new Bitmap(32, 32);
                        graphics = System.Drawing.Graphics.FromImage(bmp);
                        graphics.FillRectangle(Brushes.White, new Rectangle(0, 0, bmp.Width, bmp.Height));
                        Toolkit.Draw(geoPointF, Application.ActiveApplication.Workspace.Resources, graphics);
                        bmp.MakeTransparent(Color.White);
                        // Point datasets show only the marker preview at x 32.
                        e.Graphics.DrawImage(bmp, new System.Drawing.Point(bmp.Width, i * rowItem.Height));
                        graphics.Dispose();
                        bmp.Dispose();
                    }
                    else
                    {
                        // 其他数据
                        bmp = new Bitmap(32, 32);
                        graphics = System.Drawing.Graphics.FromImage(bmp);
                        graphics.FillRectangle(Brushes.White, new Rectangle(0, 0, bmp.Width, bmp.Height));
                        Toolkit.Draw(geoLineF, Application.ActiveApplication.Workspace.Resources, graphics);
                        bmp.MakeTransparent(Color.White);
                        // Line and other datasets show only the line preview at x 32.
                        e.Graphics.DrawImage(bmp, new System.Drawing.Point(bmp.Width, i * rowItem.Height));
                        graphics.Dispose();
                        bmp.Dispose();
                    }
                }
                // The preview geometries are released once all rows are drawn.
                geoRectF.Dispose();
                geoLineF.Dispose();
                geoPointF.Dispose();
            }
            catch   
            {              
            }
        }
    }
}
