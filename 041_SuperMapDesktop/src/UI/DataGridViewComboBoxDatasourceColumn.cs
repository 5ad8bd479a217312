/*
 * Defines a grid combo-box column whose cells come from a DataGridViewComboBoxDatasourceCell
 * template, and exposes a read-only DropDownStyle that is read from that template cell.
 */
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 简历 DataGridViewComBoBox 中的列
    /// </summary>
    internal class DataGridViewComboBoxDatasourceColumn : DataGridViewComboBoxColumn
    {
        public DataGridViewComboBoxDatasourceColumn()
        {
            // New rows in the grid clone CellTemplate, so setting it here makes this the cell type
            // for the whole column.
            DataGridViewComboBoxDatasourceCell cell = new DataGridViewComboBoxDatasourceCell();
            this.CellTemplate = cell;
        }
        /// <summary>
        /// 数据源编辑格风格
        /// </summary>
        public ComboBoxStyle DropDownStyle
        {
            get
            {
                return (this.CellTemplate as DataGridViewComboBoxDatasetTypeCell).DropDownStyle;
            }
        }
    }
}
