// Stands in for SourceGrid.RangeRegion (grid library not available): a set of cell ranges.
using System.Collections.Generic;

namespace SourceGrid
{
    internal class RangeRegion
    {
        private readonly List<Range> m_ranges = new List<Range>();

        public RangeRegion()
        {
        }

        public RangeRegion(Range range)
        {
            Add(range);
        }

        public bool IsEmpty()
        {
            return m_ranges.Count == 0;
        }

        public List<Range> GetRanges()
        {
            return new List<Range>(m_ranges);
        }

        public void Add(Range range)
        {
            PerformanceAdd(range);
        }

        public void Add(RangeRegion region)
        {
            foreach (Range range in region.m_ranges)
                PerformanceAdd(range);
        }

        public void PerformanceAdd(Range range)
        {
            if (!range.IsEmpty() && !Contains(range))
                m_ranges.Add(range);
        }

        public void Remove(Range range)
        {
            List<Range> kept = new List<Range>();
            foreach (Range r in m_ranges)
            {
                if (!r.IntersectsWith(range))
                {
                    kept.Add(r);
                    continue;
                }
                // Keep the parts of r outside range: above, below, left, right.
                Range cut = r.Intersect(range);
                if (r.Start.Row < cut.Start.Row) kept.Add(new Range(r.Start.Row, r.Start.Column, cut.Start.Row - 1, r.End.Column));
                if (r.End.Row > cut.End.Row) kept.Add(new Range(cut.End.Row + 1, r.Start.Column, r.End.Row, r.End.Column));
                if (r.Start.Column < cut.Start.Column) kept.Add(new Range(cut.Start.Row, r.Start.Column, cut.End.Row, cut.Start.Column - 1));
                if (r.End.Column > cut.End.Column) kept.Add(new Range(cut.Start.Row, cut.End.Column + 1, cut.End.Row, r.End.Column));
            }
            m_ranges.Clear();
            m_ranges.AddRange(kept);
        }

        public void Clear()
        {
            PerformanceClear();
        }

        public void PerformanceClear()
        {
            m_ranges.Clear();
        }

        public bool Contains(Position position)
        {
            foreach (Range r in m_ranges)
                if (r.Contains(position))
                    return true;
            return false;
        }

        public bool Contains(Range range)
        {
            if (range.IsEmpty())
                return false;
            foreach (Range r in m_ranges)
                if (r.Contains(range))
                    return true;
            for (int row = range.Start.Row; row <= range.End.Row; row++)
                for (int col = range.Start.Column; col <= range.End.Column; col++)
                    if (!Contains(new Position(row, col)))
                        return false;
            return true;
        }

        public bool IntersectsWith(Range range)
        {
            foreach (Range r in m_ranges)
                if (r.IntersectsWith(range))
                    return true;
            return false;
        }

        public int[] GetRowsIndex()
        {
            SortedDictionary<int, bool> rows = new SortedDictionary<int, bool>();
            foreach (Range r in m_ranges)
                for (int i = r.Start.Row; i <= r.End.Row; i++)
                    rows[i] = true;
            return new List<int>(rows.Keys).ToArray();
        }

        public int[] GetColumnsIndex()
        {
            SortedDictionary<int, bool> cols = new SortedDictionary<int, bool>();
            foreach (Range r in m_ranges)
                for (int i = r.Start.Column; i <= r.End.Column; i++)
                    cols[i] = true;
            return new List<int>(cols.Keys).ToArray();
        }

        public List<Position> GetCellsPositions()
        {
            List<Position> list = new List<Position>();
            foreach (Range r in m_ranges)
                foreach (Position p in r.GetCellsPositions())
                    if (!list.Contains(p))
                        list.Add(p);
            return list;
        }
    }
}
