// Stands in for SourceGrid.Selection.SelectionBase (grid library not available): the selected cells of a grid and the active (focused) cell.
using System;
using System.ComponentModel;
using System.Drawing;

namespace SourceGrid.Selection
{
    internal abstract class SelectionBase
    {
        private readonly GridVirtual m_grid;
        private readonly RangeRegion m_region = new RangeRegion();
        private Position m_activePosition = Position.Empty;
        private Color m_backColor = Color.FromArgb(100, SystemColors.Highlight);
        private FocusStyle m_focusStyle = FocusStyle.Default;
        private bool m_enabled = true;

        protected SelectionBase(GridVirtual grid)
        {
            m_grid = grid;
        }

        public event RangeRegionChangedEventHandler SelectionChanged;

        public GridVirtual Grid { get { return m_grid; } }

        public Position ActivePosition { get { return m_activePosition; } }

        public Color BackColor
        {
            get { return m_backColor; }
            set { m_backColor = value; Invalidate(); }
        }

        public FocusStyle FocusStyle
        {
            get { return m_focusStyle; }
            set { m_focusStyle = value; }
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; }
        }

        public bool EnableMultiSelection { get; set; } = true;

        public RangeRegion GetSelectionRegion()
        {
            RangeRegion copy = new RangeRegion();
            foreach (Range range in m_region.GetRanges())
                copy.PerformanceAdd(range);
            return copy;
        }

        public bool IsSelectedCell(Position position)
        {
            return m_region.Contains(position);
        }

        public bool IsEmpty()
        {
            return m_region.IsEmpty();
        }

        public void ResetSelection(bool mantainFocus)
        {
            RangeRegion removed = GetSelectionRegion();
            m_region.PerformanceClear();
            if (!mantainFocus)
                SetActivePosition(Position.Empty);
            OnSelectionChanged(new RangeRegion(), removed);
        }

        public void SelectCell(Position position, bool select)
        {
            SelectRange(new Range(position), select);
        }

        public void SelectRange(Range range, bool select)
        {
            if (!m_enabled || range.IsEmpty())
                return;
            RangeRegion changed = new RangeRegion(range);
            if (select)
                m_region.PerformanceAdd(range);
            else
                m_region.Remove(range);
            OnSelectionChanged(select ? changed : new RangeRegion(), select ? new RangeRegion() : changed);
        }

        public void SelectRange(RangeRegion region, bool select)
        {
            if (!m_enabled)
                return;
            foreach (Range range in region.GetRanges())
            {
                if (select)
                    m_region.PerformanceAdd(range);
                else
                    m_region.Remove(range);
            }
            OnSelectionChanged(select ? region : new RangeRegion(), select ? new RangeRegion() : region);
        }

        public void SelectRow(int row, bool select)
        {
            SelectRange(new Range(row, 0, row, m_grid.Columns.Count - 1), select);
        }

        public void SelectColumn(int column, bool select)
        {
            SelectRange(new Range(0, column, m_grid.Rows.Count - 1, column), select);
        }

        /// <summary>Moves the focus to a cell when its controllers let it; resetSelection leaves only that cell selected.</summary>
        public bool Focus(Position position, bool resetSelection)
        {
            if (!position.IsEmpty())
            {
                CellContext context = new CellContext(m_grid, position);
                if (context.Cell == null)
                    return false;
                CancelEventArgs e = new CancelEventArgs();
                context.Cell.Controller.OnFocusEntering(context, e);
                if (e.Cancel || !context.Cell.Controller.CanReceiveFocus(context, e))
                    return false;
            }
            if (resetSelection)
            {
                RangeRegion removed = GetSelectionRegion();
                m_region.PerformanceClear();
                if (!position.IsEmpty())
                    m_region.PerformanceAdd(new Range(position));
                SetActivePosition(position);
                OnSelectionChanged(position.IsEmpty() ? new RangeRegion() : new RangeRegion(new Range(position)), removed);
            }
            else
            {
                SetActivePosition(position);
                OnSelectionChanged(new RangeRegion(), new RangeRegion());
            }
            if (!position.IsEmpty())
            {
                CellContext context = new CellContext(m_grid, position);
                context.Cell.Controller.OnFocusEntered(context, EventArgs.Empty);
                m_grid.ShowCell(position);
            }
            return true;
        }

        public void FocusColumn(int column)
        {
            int row = m_activePosition.IsEmpty() ? m_grid.FixedRows : m_activePosition.Row;
            Focus(new Position(row, column), false);
        }

        public void FocusRow(int row)
        {
            int column = m_activePosition.IsEmpty() ? m_grid.FixedColumns : m_activePosition.Column;
            Focus(new Position(row, column), false);
        }

        public void Invalidate()
        {
            m_grid.Invalidate();
        }

        private void SetActivePosition(Position position)
        {
            if (m_activePosition == position)
                return;
            Position old = m_activePosition;
            m_activePosition = position;
            if (!old.IsEmpty())
            {
                CellContext context = new CellContext(m_grid, old);
                if (context.Cell != null)
                    context.Cell.Controller.OnFocusLeft(context, EventArgs.Empty);
            }
        }

        protected virtual void OnSelectionChanged(RangeRegion added, RangeRegion removed)
        {
            Invalidate();
            if (SelectionChanged != null)
                SelectionChanged(this, new RangeRegionChangedEventArgs(added, removed));
        }
    }
}
