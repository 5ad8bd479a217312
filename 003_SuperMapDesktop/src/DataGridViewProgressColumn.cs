/*
 * Sets a DataGridViewProgressCell as the column's CellTemplate, so each cell the grid creates in
 * this column paints as a progress bar.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary> 
    /// 绘制进度条的DataGridViewProgressColumn
    /// </summary> 
    internal class DataGridViewProgressColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewProgressColumn()
        {
            this.CellTemplate = new DataGridViewProgressCell();//将DataGridViewProgressCell设定为列的CellTemplate，默认的CellTemplate是DataGridViewTextBoxCell
        }
    }
}
