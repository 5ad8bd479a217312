// Stands in for SourceGrid.ColumnInfoCollection (grid library not available): columns held as a list of ColumnInfo.
using System.Collections.Generic;

namespace SourceGrid
{
    internal class ColumnInfoCollection : ColumnsBase, IEnumerable<ColumnInfo>
    {
        private readonly List<ColumnInfo> m_columns = new List<ColumnInfo>();

        public ColumnInfoCollection(GridVirtual grid)
            : base(grid)
        {
        }

        public override int Count { get { return m_columns.Count; } }

        public ColumnInfo this[int index] { get { return m_columns[index]; } }

        public void Add(ColumnInfo column)
        {
            m_columns.Add(column);
            PerformLayout();
        }

        public void Insert(int index, ColumnInfo column)
        {
            m_columns.Insert(index, column);
            PerformLayout();
        }

        public bool Remove(ColumnInfo column)
        {
            bool removed = m_columns.Remove(column);
            PerformLayout();
            return removed;
        }

        public void RemoveAt(int index)
        {
            m_columns.RemoveAt(index);
            PerformLayout();
        }

        public void Clear()
        {
            m_columns.Clear();
            PerformLayout();
        }

        public bool Contains(ColumnInfo column)
        {
            return m_columns.Contains(column);
        }

        public int IndexOf(ColumnInfo column)
        {
            return m_columns.IndexOf(column);
        }

        public override int GetWidth(int column)
        {
            return m_columns[column].Width;
        }

        public override void SetWidth(int column, int width)
        {
            m_columns[column].Width = width;
        }

        public override bool IsColumnVisible(int column)
        {
            return m_columns[column].Visible;
        }

        public IEnumerator<ColumnInfo> GetEnumerator()
        {
            return m_columns.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_columns.GetEnumerator();
        }
    }
}
