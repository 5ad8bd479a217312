/*
 * Exposes the rows of a record-backed grid: the row count is the recordset's record count plus the
 * fixed header rows, and rows are served from a small pool whose slots are reused while scrolling.
 * Each data row maps to a slot by its position modulo the visible data-row count, and the indexer
 * rebinds a slot to another record when the position changes; every layout pass calls RestPool on
 * the pool.
 */
namespace SuperMap.Desktop.UI
{
    using SourceGrid;

    class SuperGridRows : RowsSimpleBase
    {
        private SuperGridRowInfoPool m_rowsPool;

        public SuperGridRows(SuperGrid superGrid)
            : base(superGrid)
        {
            m_rowsPool = new SuperGridRowInfoPool(superGrid);
        }

        public new SuperGrid Grid
        {
            get
            {
                return base.Grid as SuperGrid;
            }
        }

        public override int Count
        {
            get
            {
                // Without a recordset only the fixed rows remain; an exception while reading
                // RecordCount gives 0.
                if (Grid.Recordset == null)
                {
                    return Grid.FixedRows;
                }

                try
                {
                    return Grid.Recordset.RecordCount + Grid.FixedRows;
                }
                catch
                {
                }

                return 0;
            }
        }

        public SuperGridRow this[int gridPosition]
        {
            get
            {
                int key = this.CalculateKey(gridPosition);

                SuperGridRow record = m_rowsPool[key];
                // With one fixed row, grid position 12 needs record 11; a slot last bound to
                // record 1 is rebound to it.
                if (record.RecordIndex != gridPosition - Grid.FixedRows)
                {
                    record.ResetRecordInfo(gridPosition - Grid.FixedRows);
                }

                return record;
            }
        }

        private int CalculateKey(int gridPosition)
        {
            if (gridPosition < Grid.FixedRows)
            {
                return -1;
            }

            // Rows past the fixed ones map onto a pool slot that repeats every visible-row count.
            // With 1 fixed row and 11 visible, row 12 gives (12 - 1) % 10 = 1. When only fixed rows
            // are visible, every row maps onto slot 0.
            int visibleDataRows = Grid.GetVisibleRowsCount(true) - Grid.FixedRows;
            if (visibleDataRows < 1)
            {
                visibleDataRows = 1;
            }

            return (gridPosition - Grid.FixedRows) % visibleDataRows;
        }

        public override AutoSizeMode GetAutoSizeMode(int row)
        {
            return AutoSizeMode.Default;
        }

        protected override void OnLayout()
        {
            base.OnLayout();

            m_rowsPool.RestPool();
        }
    }
}
