/*
 * A DataGridView text box column whose cells are built from a DataGridViewNumbricTextBoxCell
 * template.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    internal class DataGridViewNumbricTextBoxColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewNumbricTextBoxColumn()
            : base()
        {
            this.CellTemplate = new DataGridViewNumbricTextBoxCell();
        }
    }
}
