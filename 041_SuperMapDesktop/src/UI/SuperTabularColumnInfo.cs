namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Holder of one column's field index, fixed at construction.
    /// </summary>
    internal class SuperTabularColumnInfo : IColumnInfo
    {
        private int m_columnIndex;

        public SuperTabularColumnInfo(int columnIndex)
        {
            this.m_columnIndex = columnIndex;
        }

        public int ColumnIndex
        {
            get
            {
                return this.m_columnIndex;
            }
        }
    }
}
