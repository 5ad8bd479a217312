/*
 * Defines a DataGridView combo box column whose cell template is a
 * DataGridViewComboBoxDatasetTypeCell, and exposes that template cell's drop-down style as a
 * read-only property.
 */
namespace SuperMap.Desktop.UI
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing.Design;
    using SuperMap.Data;
    using SuperMap.Desktop.UI.Properties;


    /// <summary>
    /// 一个承载DatasetType的下拉表的类
    /// </summary>
    internal class DataGridViewComboBoxDatasetTypeColumn : DataGridViewComboBoxColumn
    {
        List<DatasetType> m_datasetTypes;
        ImageList m_datasetTypeImages;

        /// <summary>
        /// 构造函数
        /// </summary>
        public DataGridViewComboBoxDatasetTypeColumn()
        {
            this.m_datasetTypes = new List<DatasetType>();
            this.m_datasetTypeImages = new ImageList();

            DataGridViewComboBoxDatasetTypeCell datasetTypeCell = new DataGridViewComboBoxDatasetTypeCell();
            // Assigning the template here means every cell the grid creates for this column is a
            // clone of this cell type, and DropDownStyle below reads its value from this template.
            this.CellTemplate = datasetTypeCell;
        }

        /// <summary>
        /// 下拉表的风格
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
