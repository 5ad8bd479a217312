/*
 * Provides a DataGridView combo-box column that uses DataGridViewComboBoxDatasetCellTwo as its
 * template. It also creates an empty list of dataset types and an empty image list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// DataGridViewComboBox 列上,显示数据集的通用控件
    /// </summary>
    internal class DataGridViewComboBoxDatasetColumnTwo : DataGridViewComboBoxColumn
    {
        private List<DatasetType> m_datasetTypes;
        private ImageList m_datasetTypeImages;

        public DataGridViewComboBoxDatasetColumnTwo()
            : base()
        {
            m_datasetTypes = new List<DatasetType>();
            m_datasetTypeImages = new ImageList();

            DataGridViewComboBoxDatasetCellTwo comboBoxDatasetCell = new DataGridViewComboBoxDatasetCellTwo();
            this.CellTemplate = comboBoxDatasetCell;
        }

        public ComboBoxStyle DropDownStyle
        {
            get
            {
                // The style comes from the template cell; if CellTemplate is replaced with another
                // type, the cast yields null and this throws.
                return (this.CellTemplate as DataGridViewComboBoxDatasetCellTwo).DropDownStyle;
            }
        }
    }
}
