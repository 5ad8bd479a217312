/*
 * A grid column whose cells are DataGridViewComboEditBoxCell. Its AutoCompleteMode and
 * DropDownStyle read and write the cell template, so the values reach cells the grid creates from
 * that template. Both getters cast CellTemplate, so they rely on the template set in the
 * constructor staying a DataGridViewComboEditBoxCell.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 可编辑的表格列
    /// </summary>
    public class DataGridViewComboEditBoxColumn : DataGridViewComboBoxColumn
    {
        /// <summary>
        /// 获取或设置自动完成模式
        /// </summary>
        public AutoCompleteMode AutoCompleteMode
        {
            get
            {
                return (this.CellTemplate as DataGridViewComboEditBoxCell).AutoCompleteMode;
            }
            set
            {
                (this.CellTemplate as DataGridViewComboEditBoxCell).AutoCompleteMode = value;
            }
        }

        /// <summary>
        /// 获取或设置下拉框样式
        /// </summary>
        public ComboBoxStyle DropDownStyle
        {
            get
            {
                return (this.CellTemplate as DataGridViewComboEditBoxCell).DropDownStyle;
            }
            set
            {
                (this.CellTemplate as DataGridViewComboEditBoxCell).DropDownStyle = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DataGridViewComboEditBoxColumn()
        {
            // Cell_Template_Init
            DataGridViewComboEditBoxCell cellTemplate = new DataGridViewComboEditBoxCell();
            // If the template were replaced by another cell type, the cast in both properties
            // would give null and accessing them would throw.
            this.CellTemplate = cellTemplate;
        }
    }
}
