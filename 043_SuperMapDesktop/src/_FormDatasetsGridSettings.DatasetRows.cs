using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    // The two steps the form calls and no file held: filling the rows from the grids it is handed, and adding the grids chosen
    // in the desktop's dataset browser. Each row holds its grid in Tag, as OK and Cancel read them back.
    public partial class _FormDatasetsGridSettings
    {
        /// <summary>
        /// 初始化DataGridView：列表中每个数据集一行
        /// </summary>
        private void InitializeDataGridView()
        {
            this.m_dataGridViewDatasetsGrid.Rows.Clear();
            if (this.m_listDatasetsGrid != null)
            {
                foreach (DatasetGrid dataset in this.m_listDatasetsGrid)
                {
                    AddDatasetRow(dataset);
                }
            }
            CheckButtonOKEnabled();
        }

        /// <summary>
        /// 打开数据集选择窗口，把选中的栅格数据集（未在表中、非排除的）加到表中
        /// </summary>
        private void ShowDatasetBrowseControl()
        {
            FormDatasetBrowse formDatasetBrowse = new FormDatasetBrowse();
            formDatasetBrowse.DatasetTypes = new DatasetType[] { DatasetType.Grid };
            if (formDatasetBrowse.ShowDialog() == DialogResult.OK)
            {
                foreach (Dataset dataset in formDatasetBrowse.ListDatasets)
                {
                    AddDatasetRow(dataset as DatasetGrid);
                }
                CheckButtonOKEnabled();
            }
        }

        // A grid already in the table or the excluded one is not added again.
        private void AddDatasetRow(DatasetGrid dataset)
        {
            if (dataset == null || dataset == this.m_excludeDataset)
            {
                return;
            }
            foreach (DataGridViewRow row in this.m_dataGridViewDatasetsGrid.Rows)
            {
                if (row.Tag == dataset)
                {
                    return;
                }
            }
            int index = this.m_dataGridViewDatasetsGrid.Rows.Add();
            DataGridViewRow newRow = this.m_dataGridViewDatasetsGrid.Rows[index];
            newRow.Tag = dataset;
            newRow.Cells[this.ColumnID.Index].Value = index + 1;
            (newRow.Cells[this.ColumnDataSet.Index] as DataGridViewImageAndTextCell).StringValue = dataset.Name;
            (newRow.Cells[this.ColumnDataSource.Index] as DataGridViewImageAndTextCell).StringValue = dataset.Datasource == null ? string.Empty : dataset.Datasource.Alias;
        }
    }
}
