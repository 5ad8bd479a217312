// Stands in for SourceGrid.Range (grid library not available): a rectangle of cells from Start to End.
namespace SourceGrid
{
    internal struct Range
    {
        public static readonly Range Empty = new Range(Position.Empty, Position.Empty, false);

        private Position m_start;
        private Position m_end;

        private Range(Position start, Position end, bool normalize)
        {
            m_start = start;
            m_end = end;
        }

        public Range(int startRow, int startCol, int endRow, int endCol)
        {
            m_start = new Position(System.Math.Min(startRow, endRow), System.Math.Min(startCol, endCol));
            m_end = new Position(System.Math.Max(startRow, endRow), System.Math.Max(startCol, endCol));
        }

        public Range(Position start, Position end)
            : this(start.Row, start.Column, end.Row, end.Column)
        {
        }

        public Range(Position cell)
            : this(cell, cell)
        {
        }

        public Position Start { get { return m_start; } }
        public Position End { get { return m_end; } }
        public int RowsCount { get { return IsEmpty() ? 0 : m_end.Row - m_start.Row + 1; } }
        public int ColumnsCount { get { return IsEmpty() ? 0 : m_end.Column - m_start.Column + 1; } }

        public bool IsEmpty()
        {
            return m_start.IsEmpty() || m_end.IsEmpty();
        }

        public bool Contains(Position p)
        {
            return !IsEmpty() && !p.IsEmpty() && p.Row >= m_start.Row && p.Row <= m_end.Row && p.Column >= m_start.Column && p.Column <= m_end.Column;
        }

        public bool Contains(Range r)
        {
            return !r.IsEmpty() && Contains(r.Start) && Contains(r.End);
        }

        public bool IntersectsWith(Range r)
        {
            return !Intersect(r).IsEmpty();
        }

        public Range Intersect(Range r)
        {
            if (IsEmpty() || r.IsEmpty())
                return Empty;
            int r1 = System.Math.Max(m_start.Row, r.m_start.Row), c1 = System.Math.Max(m_start.Column, r.m_start.Column);
            int r2 = System.Math.Min(m_end.Row, r.m_end.Row), c2 = System.Math.Min(m_end.Column, r.m_end.Column);
            if (r1 > r2 || c1 > c2)
                return Empty;
            return new Range(r1, c1, r2, c2);
        }

        public static Range Union(Range a, Range b)
        {
            if (a.IsEmpty()) return b;
            if (b.IsEmpty()) return a;
            return new Range(Position.Min(a.Start, b.Start), Position.Max(a.End, b.End));
        }

        public static Range From(Position start, int rows, int columns)
        {
            return new Range(start.Row, start.Column, start.Row + rows - 1, start.Column + columns - 1);
        }

        public System.Collections.Generic.List<Position> GetCellsPositions()
        {
            System.Collections.Generic.List<Position> list = new System.Collections.Generic.List<Position>();
            if (IsEmpty())
                return list;
            for (int r = m_start.Row; r <= m_end.Row; r++)
                for (int c = m_start.Column; c <= m_end.Column; c++)
                    list.Add(new Position(r, c));
            return list;
        }

        public override bool Equals(object obj)
        {
            return obj is Range && this == (Range)obj;
        }

        public override int GetHashCode()
        {
            return m_start.GetHashCode() ^ (m_end.GetHashCode() << 7);
        }

        public static bool operator ==(Range a, Range b)
        {
            return a.m_start == b.m_start && a.m_end == b.m_end;
        }

        public static bool operator !=(Range a, Range b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return m_start.ToString() + " to " + m_end.ToString();
        }
    }
}
