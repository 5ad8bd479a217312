using System.Windows.Forms;
using SourceGrid.Cells.Models;
using SourceGrid;
using SourceGrid.Cells.Editors;
using DevAge.Drawing;
using SourceGrid.Cells;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Virtual;
using System.Collections.Generic;


namespace SuperMap.Desktop.UI
{
    internal class SuperGridRow : SourceGrid.RowInfo
    {
        private List<object> m_values;
        private int m_recordIndex;

        public int RecordIndex
        {
            get
            {
                return m_recordIndex;
            }
        }

        public SuperGrid Grid
        {
            get
            {
                return base.Grid as SuperGrid;
            }
        }

        public object this[int fieldIndex]
        {
            get
            {
                return m_values[fieldIndex];
            }
            set
            {
                m_values[fieldIndex] = value;
            }
        }

        public SuperGridRow(SuperGrid grid)
            : base(grid)
        {
            m_values = new List<object>();
            m_recordIndex = -1;
        }

        public void ResetRecordInfo(int recordIndex)
        {
            m_recordIndex = recordIndex;
            m_values.Clear();
            SuperGridUtlities.ValidateGrid(Grid, true);
            Grid.Recordset.MoveTo(recordIndex);
            object[] values = Grid.Recordset.GetValues();
            m_values.AddRange(values);
        }

        internal void Invalidate()
        {
            m_values.Clear();
            m_recordIndex = -1;
        }
    }
}
