/*
 * Provides a DataGridView combo-box column whose template cell is a
 * DataGridViewComboBoxDatasetCell.
 */
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// DataGridViewComboBox 列上,显示数据集的通用控件
    /// </summary>
    internal class DataGridViewComboBoxDatasetColumn : DataGridViewComboBoxColumn
    {
        public DataGridViewComboBoxDatasetColumn()
            : base()
        {
            DataGridViewComboBoxDatasetCell comboBoxDatasetCell = new DataGridViewComboBoxDatasetCell();
            this.CellTemplate = comboBoxDatasetCell;
        }

        public ComboBoxStyle DropDownStyle
        {
            get
            {
                // This reads the style from the template cell; the result is null-dereferenced if
                // CellTemplate is replaced with a different cell type.
                return (this.CellTemplate as DataGridViewComboBoxDatasetCell).DropDownStyle;
            }
        }
    }
}
