// Stands in for SourceGrid.GridVirtual (grid library not available): a Windows Forms grid whose cells are asked for by position,
// drawn row by row, scrolled, selected with mouse and keys, and edited in place.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SourceGrid
{
    internal abstract class GridVirtual : UserControl
    {
        private readonly VScrollBar m_vScroll = new VScrollBar();
        private readonly HScrollBar m_hScroll = new HScrollBar();
        private readonly Decorators.DecoratorList m_decorators = new Decorators.DecoratorList();
        private readonly Cells.Models.ModelContainer m_model = new Cells.Models.ModelContainer();
        private readonly Cells.Controllers.ControllerContainer m_controller = new Cells.Controllers.ControllerContainer();
        private readonly Selection.SelectionBase m_selection;
        private readonly RowsBase m_rows;
        private readonly ToolTip m_toolTip = new ToolTip();
        private readonly ColumnsBase m_columns;

        private int m_fixedRows;
        private int m_fixedColumns;
        private int m_defaultHeight = 20;
        private int m_defaultWidth = 50;
        private int m_minimumWidth = 10;
        private int m_minimumHeight = 10;
        private bool m_enableSort = true;

        // Number of scrollable rows scrolled out at the top, and pixels of scrollable columns scrolled out at the left.
        private int m_firstRowOffset;
        private int m_scrollX;

        private Position m_mouseDownPosition = Position.Empty;
        private Position m_mouseCellPosition = Position.Empty;
        private bool m_layoutSuspended;

        protected GridVirtual()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserPaint, true);
            BackColor = SystemColors.Window;
            m_layoutSuspended = true;
            m_vScroll.Dock = DockStyle.Right;
            m_hScroll.Dock = DockStyle.Bottom;
            m_vScroll.ValueChanged += new EventHandler(VScroll_ValueChanged);
            m_hScroll.ValueChanged += new EventHandler(HScroll_ValueChanged);
            Controls.Add(m_vScroll);
            Controls.Add(m_hScroll);
            m_selection = new Selection.FreeSelection(this);
            m_rows = CreateRowsObject();
            m_columns = CreateColumnsObject();
            m_controller.AddController(new Cells.Controllers.MouseSelection());
            m_layoutSuspended = false;
        }

        #region Structure
        public RowsBase Rows { get { return m_rows; } }
        public ColumnsBase Columns { get { return m_columns; } }
        public Selection.SelectionBase Selection { get { return m_selection; } }
        public Cells.Controllers.ControllerContainer Controller { get { return m_controller; } }
        public Decorators.DecoratorList Decorators { get { return m_decorators; } }
        public Cells.Models.ModelContainer Model { get { return m_model; } }

        protected abstract RowsBase CreateRowsObject();

        protected abstract ColumnsBase CreateColumnsObject();

        public abstract Cells.ICellVirtual GetCell(int p_iRow, int p_iCol);

        public Cells.ICellVirtual GetCell(Position position)
        {
            return GetCell(position.Row, position.Column);
        }

        public int FixedRows
        {
            get { return m_fixedRows; }
            set { m_fixedRows = value; PerformGridLayout(); }
        }

        public int FixedColumns
        {
            get { return m_fixedColumns; }
            set { m_fixedColumns = value; PerformGridLayout(); }
        }

        public int DefaultHeight
        {
            get { return m_defaultHeight; }
            set { m_defaultHeight = value; }
        }

        public int DefaultWidth
        {
            get { return m_defaultWidth; }
            set { m_defaultWidth = value; }
        }

        public int MinimumWidth
        {
            get { return m_minimumWidth; }
            set { m_minimumWidth = value; }
        }

        public int MinimumHeight
        {
            get { return m_minimumHeight; }
            set { m_minimumHeight = value; }
        }

        public virtual bool EnableSort
        {
            get { return m_enableSort; }
            set { m_enableSort = value; }
        }

        /// <summary>A virtual grid holds no rows of its own to reorder; a grid that owns its data sorts it here.</summary>
        public virtual void SortRangeRows(int column, bool ascending, System.Collections.IComparer comparer)
        {
        }

        public Range CompleteRange
        {
            get
            {
                if (m_rows == null || m_columns == null || m_rows.Count == 0 || m_columns.Count == 0)
                    return Range.Empty;
                return new Range(0, 0, m_rows.Count - 1, m_columns.Count - 1);
            }
        }

        public GridSpecialKeys SpecialKeys { get; set; } = GridSpecialKeys.Default;

        public ToolTip ToolTip { get { return m_toolTip; } }

        /// <summary>The tool tip shown over the grid; null or empty hides it.</summary>
        public string ToolTipText
        {
            get { return m_toolTip.GetToolTip(this); }
            set { m_toolTip.SetToolTip(this, value); }
        }

        public CellPositionType GetPositionType(Position position)
        {
            if (position.IsEmpty())
                return CellPositionType.Empty;
            if (position.Row < m_fixedRows)
                return position.Column < m_fixedColumns ? CellPositionType.FixedTopLeft : CellPositionType.FixedTop;
            return position.Column < m_fixedColumns ? CellPositionType.FixedLeft : CellPositionType.Scrollable;
        }

        public Position MouseDownPosition { get { return m_mouseDownPosition; } }
        public Position MouseCellPosition { get { return m_mouseCellPosition; } }

        internal int FirstScrollableRowOffset { get { return m_firstRowOffset; } }
        #endregion

        #region Geometry
        private Rectangle CellsArea
        {
            get
            {
                int width = ClientSize.Width - (m_vScroll.Visible ? m_vScroll.Width : 0);
                int height = ClientSize.Height - (m_hScroll.Visible ? m_hScroll.Height : 0);
                return new Rectangle(0, 0, System.Math.Max(0, width), System.Math.Max(0, height));
            }
        }

        private int FixedHeight
        {
            get
            {
                int height = 0;
                for (int r = 0; r < m_fixedRows && r < m_rows.Count; r++)
                    height += m_rows.GetHeight(r);
                return height;
            }
        }

        private int FixedWidth
        {
            get
            {
                int width = 0;
                for (int c = 0; c < m_fixedColumns && c < m_columns.Count; c++)
                    if (m_columns.IsColumnVisible(c))
                        width += m_columns.GetWidth(c);
                return width;
            }
        }

        private int RowTop(int row)
        {
            if (row < m_fixedRows)
                return m_rows.GetTop(row);
            int first = m_fixedRows + m_firstRowOffset;
            int top = FixedHeight;
            if (row >= first)
            {
                for (int r = first; r < row; r++)
                    top += m_rows.GetHeight(r);
            }
            else
            {
                for (int r = row; r < first; r++)
                    top -= m_rows.GetHeight(r);
            }
            return top;
        }

        private int ColumnLeft(int column)
        {
            if (column < m_fixedColumns)
                return m_columns.GetLeft(column);
            return FixedWidth + m_columns.GetLeft(column) - m_columns.GetLeft(m_fixedColumns) - m_scrollX;
        }

        public Rectangle PositionToRectangle(Position position)
        {
            if (position.IsEmpty() || position.Row >= m_rows.Count || position.Column >= m_columns.Count)
                return Rectangle.Empty;
            int width = m_columns.IsColumnVisible(position.Column) ? m_columns.GetWidth(position.Column) : 0;
            return new Rectangle(ColumnLeft(position.Column), RowTop(position.Row), width, m_rows.GetHeight(position.Row));
        }

        public Rectangle RangeToRectangle(Range range)
        {
            if (range.IsEmpty())
                return Rectangle.Empty;
            Position end = new Position(System.Math.Min(range.End.Row, m_rows.Count - 1), System.Math.Min(range.End.Column, m_columns.Count - 1));
            return Rectangle.Union(PositionToRectangle(range.Start), PositionToRectangle(end));
        }

        public Range PositionToCellRange(Position position)
        {
            return position.IsEmpty() ? Range.Empty : new Range(position);
        }

        public Position PositionAtPoint(Point point)
        {
            Rectangle area = CellsArea;
            if (!area.Contains(point))
                return Position.Empty;
            int row = -1;
            foreach (int r in GetVisibleRows(true))
            {
                int top = RowTop(r);
                if (point.Y >= top && point.Y < top + m_rows.GetHeight(r))
                {
                    row = r;
                    break;
                }
            }
            int column = -1;
            foreach (int c in GetVisibleColumns(true))
            {
                int left = ColumnLeft(c);
                if (point.X >= left && point.X < left + m_columns.GetWidth(c))
                {
                    column = c;
                    break;
                }
            }
            return row < 0 || column < 0 ? Position.Empty : new Position(row, column);
        }

        public List<int> GetVisibleRows(bool includeFixed)
        {
            List<int> rows = new List<int>();
            int count = m_rows.Count;
            int bottom = CellsArea.Height;
            int y = 0;
            for (int r = 0; r < m_fixedRows && r < count; r++)
            {
                if (includeFixed)
                    rows.Add(r);
                y += m_rows.GetHeight(r);
            }
            for (int r = m_fixedRows + m_firstRowOffset; r < count && y < bottom; r++)
            {
                rows.Add(r);
                y += m_rows.GetHeight(r);
            }
            return rows;
        }

        public int GetVisibleRowsCount(bool includeFixed)
        {
            return GetVisibleRows(includeFixed).Count;
        }

        public List<int> GetVisibleColumns(bool includeFixed)
        {
            List<int> columns = new List<int>();
            int right = CellsArea.Width;
            for (int c = 0; c < m_columns.Count; c++)
            {
                if (!m_columns.IsColumnVisible(c) || (c < m_fixedColumns && !includeFixed))
                    continue;
                int left = ColumnLeft(c);
                if (left + m_columns.GetWidth(c) > (c < m_fixedColumns ? 0 : FixedWidth) && left < right)
                    columns.Add(c);
            }
            return columns;
        }
        #endregion

        #region Scrolling
        public Point CustomScrollPosition
        {
            get { return new Point(m_scrollX, m_firstRowOffset); }
            set
            {
                PerformGridLayout();
                m_hScroll.Value = Clamp(value.X, m_hScroll.Minimum, System.Math.Max(m_hScroll.Minimum, m_hScroll.Maximum - m_hScroll.LargeChange + 1));
                m_vScroll.Value = Clamp(value.Y, m_vScroll.Minimum, System.Math.Max(m_vScroll.Minimum, m_vScroll.Maximum - m_vScroll.LargeChange + 1));
            }
        }

        /// <summary>Scrolls so that the given scrollable row (counted after the fixed rows) is the first shown.</summary>
        public void CustomScrollPageToLine(int line)
        {
            CustomScrollPosition = new Point(m_scrollX, line);
        }

        /// <summary>Scrolls one step toward a point outside the scrollable cells (used while dragging).</summary>
        public void ScrollOnPoint(Point point)
        {
            Rectangle area = CellsArea;
            if (point.Y < FixedHeight)
                CustomScrollPageToLine(m_firstRowOffset - 1);
            else if (point.Y > area.Bottom)
                CustomScrollPageToLine(m_firstRowOffset + 1);
            if (point.X < FixedWidth)
                CustomScrollPosition = new Point(m_scrollX - m_hScroll.SmallChange, m_firstRowOffset);
            else if (point.X > area.Right)
                CustomScrollPosition = new Point(m_scrollX + m_hScroll.SmallChange, m_firstRowOffset);
        }

        public void ShowCell(Position position)
        {
            if (position.IsEmpty())
                return;
            if (position.Row >= m_fixedRows)
            {
                int offset = position.Row - m_fixedRows;
                if (offset < m_firstRowOffset)
                    CustomScrollPageToLine(offset);
                else
                {
                    List<int> rows = GetVisibleRows(false);
                    // The last listed row may be cut at the bottom: scroll until the row fits.
                    while (rows.Count > 0 && (position.Row > rows[rows.Count - 1] || (position.Row == rows[rows.Count - 1] && RowTop(position.Row) + m_rows.GetHeight(position.Row) > CellsArea.Height && rows.Count > 1)))
                    {
                        int before = m_firstRowOffset;
                        CustomScrollPageToLine(m_firstRowOffset + 1);
                        if (before == m_firstRowOffset)
                            break;
                        rows = GetVisibleRows(false);
                    }
                }
            }
            if (position.Column >= m_fixedColumns && position.Column < m_columns.Count)
            {
                int left = m_columns.GetLeft(position.Column) - m_columns.GetLeft(m_fixedColumns);
                int width = m_columns.GetWidth(position.Column);
                int visibleWidth = CellsArea.Width - FixedWidth;
                if (left < m_scrollX)
                    CustomScrollPosition = new Point(left, m_firstRowOffset);
                else if (left + width > m_scrollX + visibleWidth)
                    CustomScrollPosition = new Point(left + width - visibleWidth, m_firstRowOffset);
            }
        }

        protected virtual void OnVScrollPositionChanged(ScrollPositionChangedEventArgs e)
        {
            Invalidate();
        }

        protected virtual void OnHScrollPositionChanged(ScrollPositionChangedEventArgs e)
        {
            Invalidate();
        }

        private void VScroll_ValueChanged(object sender, EventArgs e)
        {
            int old = m_firstRowOffset;
            m_firstRowOffset = m_vScroll.Value;
            if (old != m_firstRowOffset)
                OnVScrollPositionChanged(new ScrollPositionChangedEventArgs(m_firstRowOffset, old));
        }

        private void HScroll_ValueChanged(object sender, EventArgs e)
        {
            int old = m_scrollX;
            m_scrollX = m_hScroll.Value;
            if (old != m_scrollX)
                OnHScrollPositionChanged(new ScrollPositionChangedEventArgs(m_scrollX, old));
        }

        private static int Clamp(int value, int min, int max)
        {
            return value < min ? min : value > max ? max : value;
        }

        /// <summary>Sets the scroll bars from the rows and columns and repaints.</summary>
        internal void PerformGridLayout()
        {
            if (m_layoutSuspended || m_rows == null || m_columns == null)
                return;
            m_layoutSuspended = true;
            try
            {
                int scrollableRows = System.Math.Max(0, m_rows.Count - m_fixedRows);
                int scrollableWidth = m_columns.Count > m_fixedColumns ? m_columns.GetLeft(m_columns.Count) - m_columns.GetLeft(m_fixedColumns) : 0;
                int rowHeight = System.Math.Max(1, m_rows.Count > m_fixedRows ? m_rows.GetHeight(m_fixedRows) : m_defaultHeight);
                for (int pass = 0; pass < 2; pass++)
                {
                    Rectangle area = CellsArea;
                    int pageRows = System.Math.Max(1, (area.Height - FixedHeight) / rowHeight);
                    int pageWidth = System.Math.Max(1, area.Width - FixedWidth);
                    m_vScroll.Visible = scrollableRows > pageRows;
                    m_hScroll.Visible = scrollableWidth > pageWidth;
                    m_vScroll.Minimum = 0;
                    m_vScroll.LargeChange = pageRows;
                    m_vScroll.SmallChange = 1;
                    m_vScroll.Maximum = System.Math.Max(0, scrollableRows - 1);
                    m_hScroll.Minimum = 0;
                    m_hScroll.LargeChange = pageWidth;
                    m_hScroll.SmallChange = System.Math.Max(1, m_defaultWidth / 2);
                    m_hScroll.Maximum = System.Math.Max(0, scrollableWidth - 1);
                }
                int maxRow = System.Math.Max(0, m_vScroll.Maximum - m_vScroll.LargeChange + 1);
                if (!m_vScroll.Visible || m_vScroll.Value > maxRow)
                    m_vScroll.Value = m_vScroll.Visible ? maxRow : 0;
                int maxX = System.Math.Max(0, m_hScroll.Maximum - m_hScroll.LargeChange + 1);
                if (!m_hScroll.Visible || m_hScroll.Value > maxX)
                    m_hScroll.Value = m_hScroll.Visible ? maxX : 0;
            }
            finally
            {
                m_layoutSuspended = false;
            }
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            PerformGridLayout();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (m_vScroll.Visible)
                CustomScrollPageToLine(m_firstRowOffset - e.Delta / 120 * 3);
        }
        #endregion

        #region Painting
        public void InvalidateCell(Position position)
        {
            Rectangle rect = PositionToRectangle(position);
            if (rect.IsEmpty)
                Invalidate();
            else
                Invalidate(rect);
        }

        public void InvalidateRange(Range range)
        {
            Invalidate(RangeToRectangle(range));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_rows == null || m_columns == null)
                return;
            List<int> rows = GetVisibleRows(true);
            List<int> columns = GetVisibleColumns(true);
            Rectangle area = CellsArea;
            using (DevAge.Drawing.GraphicsCache cache = new DevAge.Drawing.GraphicsCache(e.Graphics, e.ClipRectangle))
            {
                e.Graphics.SetClip(area);
                // Scrollable cells first, then the fixed rows and columns over them.
                PaintCells(cache, rows, columns, false);
                PaintCells(cache, rows, columns, true);
                if (rows.Count > 0 && columns.Count > 0)
                {
                    Range visible = new Range(rows[0], columns[0], rows[rows.Count - 1], columns[columns.Count - 1]);
                    RangePaintEventArgs args = new RangePaintEventArgs(this, cache, visible);
                    foreach (Decorators.DecoratorBase decorator in m_decorators)
                        if (decorator.IntersectWith(visible))
                            decorator.Draw(args);
                }
                e.Graphics.ResetClip();
            }
        }

        private void PaintCells(DevAge.Drawing.GraphicsCache cache, List<int> rows, List<int> columns, bool fixedCells)
        {
            int fixedWidth = FixedWidth;
            int fixedHeight = FixedHeight;
            foreach (int r in rows)
            {
                foreach (int c in columns)
                {
                    bool isFixed = r < m_fixedRows || c < m_fixedColumns;
                    if (isFixed != fixedCells)
                        continue;
                    Position position = new Position(r, c);
                    Rectangle rect = PositionToRectangle(position);
                    if (!cache.ClipRectangle.IntersectsWith(rect))
                        continue;
                    Rectangle clip = rect;
                    if (c >= m_fixedColumns)
                        clip.Intersect(new Rectangle(fixedWidth, 0, int.MaxValue / 2, int.MaxValue / 2));
                    if (r >= m_fixedRows)
                        clip.Intersect(new Rectangle(0, fixedHeight, int.MaxValue / 2, int.MaxValue / 2));
                    if (clip.Width <= 0 || clip.Height <= 0)
                        continue;
                    Cells.ICellVirtual cell = GetCell(r, c);
                    if (cell == null || cell.View == null)
                        continue;
                    Region old = cache.Graphics.Clip;
                    cache.Graphics.IntersectClip(clip);
                    cell.View.DrawCell(new CellContext(this, position, cell), cache, rect);
                    if (!isFixed && m_selection.IsSelectedCell(position))
                        cache.Graphics.FillRectangle(cache.BrushsCache.GetBrush(m_selection.BackColor), rect);
                    if (position == m_selection.ActivePosition && Focused)
                        ControlPaint.DrawFocusRectangle(cache.Graphics, Rectangle.Inflate(rect, -1, -1));
                    cache.Graphics.Clip = old;
                }
            }
        }
        #endregion

        #region Mouse and keys
        private CellContext ContextAt(Position position)
        {
            return new CellContext(this, position);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Focused)
                Focus();
            Position position = PositionAtPoint(e.Location);
            m_mouseDownPosition = position;
            CellContext context = ContextAt(position);
            if (context.Cell == null)
                return;
            EndEditingCell(false);
            context.Cell.Controller.OnMouseDown(context, e);
            m_controller.OnMouseDown(context, e);
            InvalidateCell(position);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Position position = PositionAtPoint(e.Location);
            if (position != m_mouseCellPosition)
            {
                Position old = m_mouseCellPosition;
                m_mouseCellPosition = position;
                CellContext oldContext = ContextAt(old);
                if (oldContext.Cell != null)
                {
                    oldContext.Cell.Controller.OnMouseLeave(oldContext, EventArgs.Empty);
                    m_controller.OnMouseLeave(oldContext, EventArgs.Empty);
                }
                CellContext newContext = ContextAt(position);
                if (newContext.Cell != null)
                {
                    newContext.Cell.Controller.OnMouseEnter(newContext, EventArgs.Empty);
                    m_controller.OnMouseEnter(newContext, EventArgs.Empty);
                }
            }
            // While a button is down the cell where it went down follows the mouse.
            CellContext context = ContextAt(m_mouseDownPosition.IsEmpty() ? position : m_mouseDownPosition);
            if (context.Cell != null)
            {
                context.Cell.Controller.OnMouseMove(context, e);
                m_controller.OnMouseMove(context, e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Position down = m_mouseDownPosition;
            CellContext context = ContextAt(down);
            if (context.Cell != null)
            {
                context.Cell.Controller.OnMouseUp(context, e);
                m_controller.OnMouseUp(context, e);
                if (PositionAtPoint(e.Location) == down)
                {
                    context.Cell.Controller.OnClick(context, e);
                    m_controller.OnClick(context, e);
                }
            }
            m_mouseDownPosition = Position.Empty;
            if (!down.IsEmpty())
                InvalidateCell(down);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            CellContext context = ContextAt(m_mouseCellPosition);
            m_mouseCellPosition = Position.Empty;
            if (context.Cell != null)
            {
                context.Cell.Controller.OnMouseLeave(context, e);
                m_controller.OnMouseLeave(context, e);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            CellContext context = ContextAt(PositionAtPoint(e.Location));
            if (context.Cell == null)
                return;
            context.Cell.Controller.OnDoubleClick(context, e);
            m_controller.OnDoubleClick(context, e);
            if (e.Button == MouseButtons.Left && context.Position == m_selection.ActivePosition)
                context.StartEdit();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Enter:
                case Keys.Escape:
                case Keys.Tab:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
                return;
            Position active = m_selection.ActivePosition;
            CellContext context = ContextAt(active);
            if (context.Cell != null)
            {
                context.Cell.Controller.OnKeyDown(context, e);
                m_controller.OnKeyDown(context, e);
                if (e.Handled)
                    return;
            }
            int row = active.IsEmpty() ? m_fixedRows : active.Row;
            int column = active.IsEmpty() ? m_fixedColumns : active.Column;
            switch (e.KeyCode)
            {
                case Keys.Up: row--; break;
                case Keys.Down: row++; break;
                case Keys.Left: column--; break;
                case Keys.Right:
                case Keys.Tab: column++; break;
                case Keys.PageUp: row -= System.Math.Max(1, GetVisibleRowsCount(false) - 1); break;
                case Keys.PageDown: row += System.Math.Max(1, GetVisibleRowsCount(false) - 1); break;
                case Keys.F2:
                    if (context.Cell != null)
                        context.StartEdit();
                    e.Handled = true;
                    return;
                default:
                    return;
            }
            row = Clamp(row, m_fixedRows, m_rows.Count - 1);
            column = Clamp(column, m_fixedColumns, m_columns.Count - 1);
            if (row >= 0 && column >= 0)
                m_selection.Focus(new Position(row, column), true);
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled)
                return;
            CellContext context = ContextAt(m_selection.ActivePosition);
            if (context.Cell == null)
                return;
            context.Cell.Controller.OnKeyPress(context, e);
            m_controller.OnKeyPress(context, e);
            if (e.Handled || char.IsControl(e.KeyChar) || context.Cell.Editor == null)
                return;
            if (context.StartEdit())
            {
                context.Cell.Editor.SendCharToEditor(e.KeyChar);
                e.Handled = true;
            }
        }

        private void EndEditingCell(bool cancel)
        {
            CellContext context = ContextAt(m_selection.ActivePosition);
            if (context.IsEditing())
                context.EndEdit(cancel);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            InvalidateCell(m_selection.ActivePosition);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            InvalidateCell(m_selection.ActivePosition);
        }
        #endregion
    }
}
