/*
 * Dialog for creating a grid attribute table dataset and choosing the writable datasource that
 * will hold it. The constructor lists writable datasources with the active ones moved to the top.
 * Assigning DatasetGrid proposes the grid's name plus "_VAT". FillDatasetName asks the selected
 * datasource for an available name based on the proposal, and runs again whenever the datasource
 * changes, so the text box follows the current choice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 栅格属性表创建窗口
    /// </summary>
    internal partial class _FormCreateSaveAsGridTabular : Form
    {
        /// <summary>
        /// constructor
        /// </summary>
        public _FormCreateSaveAsGridTabular()
        {
            try
            {
                InitializeComponent();

                m_buttonOk.Enabled = m_checkBoxStatistic.Enabled;

                Datasources dataSources = Application.ActiveApplication.Workspace.Datasources;
                m_comboBoxDatasource.Items.Clear();
                //只添加可写的数据源
                foreach (Datasource dataSource in dataSources)
                {
                    if (!dataSource.IsReadOnly)
                    {
                        this.m_comboBoxDatasource.Add(dataSource);
                    }
                }

                //将当前的可编辑数据源排在最上方
                Datasource[] datasources = Application.ActiveDatasources;
                ComboBoxItem item;
                // Walks the active datasources backwards and inserts each one at index 0, so they
                // end up at the top in their original order. For active [A, B], B is inserted
                // first and A then lands above it. Active datasources that are read-only have no
                // item and are skipped.
                for (int i = datasources.Length - 1; i >= 0; --i)
                {
                    item = this.m_comboBoxDatasource.DatasourceToItemObject(datasources[i]);
                    if (null != item)
                    {
                        this.m_comboBoxDatasource.Items.Remove(item);
                        this.m_comboBoxDatasource.Items.Insert(0, item);
                    }
                }
                if (this.m_comboBoxDatasource.Items.Count > 0)
                {
                    // Moving the selection to index 0 raises SelectedIndexChanged, which runs
                    // FillDatasetName on the text box's current content.
                    this.m_comboBoxDatasource.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

        }

        private void m_buttonOk_Click(object sender, EventArgs e)
        {
        }

        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-checks the current text against the newly chosen datasource, since a name that is
            // free in one datasource may be taken in another.
            this.FillDatasetName(this.m_textBoxDataset.Text);
        }

        private void FillDatasetName(string datasetName)
        {
            try
            {
                Datasource newValue = this.m_comboBoxDatasource.SelectedDatasource;
                if (null != newValue)
                {
                    // With no datasource selected, the proposed name is written to the text box
                    // unchanged.
                    datasetName = newValue.Datasets.GetAvailableDatasetName(datasetName);
                }

                this.m_textBoxDataset.Text = datasetName;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
                return;
            }
        }

        private void m_checkBoxStatistic_CheckedChanged(object sender, EventArgs e)
        {
            this.m_buttonOk.Enabled = this.m_checkBoxStatistic.Checked;
        }

        private DatasetGrid m_datasetGrid = null;
        public DatasetGrid DatasetGrid
        {
            get
            {
                return this.m_datasetGrid;
            }
            set
            {
                this.m_datasetGrid = value;

                if (null != this.m_datasetGrid)
                {
                    //一般用数据集的名字加"_VAT"
                    string datasetName = this.m_datasetGrid.Name + "_VAT";

                    // Goes through FillDatasetName so the proposed name is checked against the
                    // selected datasource rather than written as is.
                    FillDatasetName(datasetName);
                }
            }
        }
    }
}
