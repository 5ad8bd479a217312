using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The cell of DataGridViewTimeColumn: it holds a DateTime, edited as text. ShowUpDown is kept on each cell as the
    /// column sets it, and copied with the cell.
    /// </summary>
    internal class DataGridViewTimeCell : DataGridViewTextBoxCell
    {
        public bool ShowUpDown { get; set; }

        public override Type ValueType
        {
            get { return typeof(DateTime); }
        }

        public override object Clone()
        {
            DataGridViewTimeCell cell = (DataGridViewTimeCell)base.Clone();
            cell.ShowUpDown = ShowUpDown;
            return cell;
        }
    }
}
