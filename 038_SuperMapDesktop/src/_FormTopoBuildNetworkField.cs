/*
 * Shows a checkable grid of the user fields of several vector datasets and returns the names of
 * the checked fields, split into point and line lists. Callers keep the grid in step with a
 * dataset list. AddFields appends rows for datasets not yet shown, and RemoveFields drops the rows
 * of datasets no longer in the list. Each row keeps its dataset in the Tag of its dataset cell.
 * Load saves the check states by row index so Cancel can put them back, and OK rebuilds both name
 * lists from the checked rows.
 */
using System;
using System.Collections.Generic;
using SuperMap.Desktop.Properties;
using static SuperMap.Desktop.UI.CommonToolkit;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Data;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
    internal partial class _FormTopoBuildNetworkField : SuperMap.Desktop.UI.UIForm
    {

        /// <summary>
        /// The lists are created here rather than in Load, so AddFields and RemoveFields can be
        /// called before the form is shown.
        /// </summary>
        public _FormTopoBuildNetworkField()
        {
            InitializeComponent();
            m_pointDatasetFields = new List<string>();
            m_lineDatasetFields = new List<string>();
            m_fieldsDatasetsList = new List<DatasetVector>();
        }

        /// <summary>
        /// Field names from point datasets: AddFields adds every user field it shows, and OK
        /// replaces the list with only the checked ones.
        /// </summary>
        private List<string> m_pointDatasetFields;
        /// <summary>
        /// The same as the point list, but for Line and Network datasets.
        /// </summary>
        private List<string> m_lineDatasetFields;
        /// <summary>
        /// Datasets whose rows are in the grid; AddFields uses it to skip repeats and RemoveFields
        /// uses it to find datasets to drop.
        /// </summary>
        List<DatasetVector> m_fieldsDatasetsList;
        /// <summary>
        /// Row index mapped to whether that row was checked when the form loaded.
        /// </summary>
        private Dictionary<int, bool> m_fieldsDictionary;

        private void _FormTopoBuildNetworkField_Load(object sender, EventArgs e)
        {
            InitializeResources();

            //保存原始的选中状态，以便取消时使用
            m_fieldsDictionary = new Dictionary<int, bool>();
            // There is one entry per row present at Load, and Cancel looks rows up by the same
            // index, so the rows must stay the same while the form is open.
            for (int i = 0; i < m_dataGridViewSelectFields.Rows.Count; i++)
            {
                m_fieldsDictionary.Add(i, ((DataGridViewCheckBoxImageAndTextCell)m_dataGridViewSelectFields[m_ColumnID.Index, i]).Checked);
            }
        }

        private void InitializeResources()
        {
            this.Text = NetworkAnalystResources.String_FieldsInfo;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            // The designer leaves the header check box off; it is turned on here and the check
            // column is centred.
            m_ColumnID.HaveHeaderCheckBox = true;
            m_ColumnID.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            m_ColumnID.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_ColumnDataSource.HeaderText = Resources.String_ColumnHeader_Datasource;
            this.m_ColumnDataset.HeaderText = Resources.String_ColumnHeader_Dataset;
            this.m_ColumnField.HeaderText = Resources.String_ColumnHeader_FieldName;
            this.m_ColumnFieldType.HeaderText = Resources.String_ColumnHeader_FieldType;
        }

        public string[] SelectPointDatasetFields
        {
            // ToArray returns a new array, so callers cannot change the list. Before OK it lists
            // every point field added; after OK, only the checked ones.
            get { return m_pointDatasetFields.ToArray(); }
        }

        public string[] SelectLineDatasetFields
        {
            get { return m_lineDatasetFields.ToArray(); }
        }

        /// <summary>
        /// Adds one checked row per user field of each new dataset. For example, a new point
        /// dataset with fields C and smuserID adds one row for C and puts C in the point list.
        /// </summary>
        public void AddFields(List<DatasetVector> sourceDatasetsList)
        {
            try
            {
                for (int i = 0; i < sourceDatasetsList.Count; i++)
                {
                    // A dataset already tracked is skipped whole, so calling this again with the
                    // same list adds no duplicate rows.
                    if (!m_fieldsDatasetsList.Contains(sourceDatasetsList[i]))
                    {
                        m_fieldsDatasetsList.Add(sourceDatasetsList[i]);

                        for (int j = 0; j < sourceDatasetsList[i].FieldInfos.Count; j++)
                        {
                            // System fields and the smuserID field (in any letter case) never get
                            // a row.
                            if (!sourceDatasetsList[i].FieldInfos[j].IsSystemField && !sourceDatasetsList[i].FieldInfos[j].Name.Equals("smuserID", StringComparison.CurrentCultureIgnoreCase))
                            {
                                // Rows.Add returns the new row's index, which is used to address
                                // its cells below.
                                int index = m_dataGridViewSelectFields.Rows.Add();
                                int datasourceIndex = ImageWrap.GetDatasourceImageIndexByType(sourceDatasetsList[i].Datasource.EngineType);
                                int datasetIndex = ImageWrap.GetDatasetImageIndexByType(sourceDatasetsList[i].Type);
                                ((DataGridViewCheckBoxImageAndTextCell)m_dataGridViewSelectFields[m_ColumnID.Index, index]).Checked = true;
                                // Both Value and ImageValue get the image, and StringValue gets
                                // the datasource alias shown beside it.
                                m_dataGridViewSelectFields[m_ColumnDataSource.Index, index].Value = ImageWrap.DatasourceTypeImageList.Images[datasourceIndex];
                                ((DataGridViewImageAndTextCell)m_dataGridViewSelectFields[m_ColumnDataSource.Index, index]).ImageValue = ImageWrap.DatasourceTypeImageList.Images[datasourceIndex];
                                ((DataGridViewImageAndTextCell)m_dataGridViewSelectFields[m_ColumnDataSource.Index, index]).StringValue = sourceDatasetsList[i].Datasource.Alias;
                                m_dataGridViewSelectFields[m_ColumnDataset.Index, index].Value = ImageWrap.DatasetTypeImageList.Images[datasetIndex];
                                ((DataGridViewImageAndTextCell)m_dataGridViewSelectFields[m_ColumnDataset.Index, index]).ImageValue = ImageWrap.DatasetTypeImageList.Images[datasetIndex];
                                ((DataGridViewImageAndTextCell)m_dataGridViewSelectFields[m_ColumnDataset.Index, index]).StringValue = sourceDatasetsList[i].Name;
                                m_dataGridViewSelectFields[m_ColumnField.Index, index].Value = sourceDatasetsList[i].FieldInfos[j].Name.ToString();
                                m_dataGridViewSelectFields[m_ColumnFieldType.Index, index].Value = FieldTypeWrap.GetFieldTypeName(sourceDatasetsList[i].FieldInfos[j].Type).ToString();
                                // 将dataset保存在tag之中
                                m_dataGridViewSelectFields[m_ColumnDataset.Index, index].Tag = sourceDatasetsList[i];
                                // Network datasets are treated like Line. Other dataset types
                                // still get a row but go into neither list, so OK ignores them as
                                // well.
                                if (sourceDatasetsList[i].Type == DatasetType.Line || sourceDatasetsList[i].Type == DatasetType.Network)
                                {
                                    m_lineDatasetFields.Add(sourceDatasetsList[i].FieldInfos[j].Name);
                                }
                                else if (sourceDatasetsList[i].Type == DatasetType.Point)
                                {
                                    m_pointDatasetFields.Add(sourceDatasetsList[i].FieldInfos[j].Name);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, and rows added before the failure stay in the
                // grid.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Keeps only the datasets in sourceDatasetsList. For each tracked dataset missing from it,
        /// its rows and field names are deleted, and the remaining rows are renumbered 1 to n.
        /// </summary>
        public void RemoveFields(List<DatasetVector> sourceDatasetsList)
        {
            try
            {
                // Walking backwards means removing an entry does not shift the entries still to be
                // visited.
                for (int i = m_fieldsDatasetsList.Count - 1; i >= 0; i--)
                {
                    if (!sourceDatasetsList.Contains(m_fieldsDatasetsList[i]))
                    {
                        // Rows are also walked backwards, so deleting row j leaves the indices
                        // below j valid.
                        for (int j = m_dataGridViewSelectFields.Rows.Count - 1; j >= 0; j--)
                        {
                            if ((m_dataGridViewSelectFields[m_ColumnDataset.Index,j].Tag as DatasetVector).Equals(m_fieldsDatasetsList[i]))
                            {
                                string fieldName = m_dataGridViewSelectFields[m_ColumnField.Index, j].Value.ToString();
                                if (m_fieldsDatasetsList[i].Type == DatasetType.Line || m_fieldsDatasetsList[i].Type == DatasetType.Network)
                                {
                                    // List.Remove drops only the first matching name, so if two
                                    // line datasets share a field name, one entry is left.
                                    m_lineDatasetFields.Remove(fieldName);
                                }
                                else if (m_fieldsDatasetsList[i].Type == DatasetType.Point)
                                {
                                    m_pointDatasetFields.Remove(fieldName);
                                }
                                m_dataGridViewSelectFields.Rows.Remove(m_dataGridViewSelectFields.Rows[j]);
                            }
                        }
                        // The dataset stops being tracked only after all its rows are gone.
                        m_fieldsDatasetsList.Remove(m_fieldsDatasetsList[i]);
                    }
                }

                //重新编号
                for (int i = 0; i < m_dataGridViewSelectFields.Rows.Count; i++)
                {
                    ((DataGridViewCheckBoxImageAndTextCell)m_dataGridViewSelectFields[m_ColumnID.Index, i]).Text = (i + 1).ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Puts back the check states saved at Load, matching rows by index, before closing. The
        /// designer also gives this button DialogResult.Cancel.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < m_dataGridViewSelectFields.Rows.Count; i++)
                {
                    ((DataGridViewCheckBoxImageAndTextCell)m_dataGridViewSelectFields[m_ColumnID.Index, i]).Checked = m_fieldsDictionary[i];
                }
                // If a lookup above throws, the catch logs it and this Close is skipped.
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // New lists replace the names that AddFields collected, so after OK only checked
                // rows count.
                m_pointDatasetFields = new List<string>();
                m_lineDatasetFields = new List<string>();
                for (int i = 0; i < m_dataGridViewSelectFields.Rows.Count; i++)
                {
                    // The row's dataset is read from the Tag that AddFields set on the dataset
                    // cell.
                    if ((m_dataGridViewSelectFields[m_ColumnDataset.Index, i].Tag as Dataset).Type == DatasetType.Point&&
                        ((DataGridViewCheckBoxImageAndTextCell)m_dataGridViewSelectFields[m_ColumnID.Index, i]).Checked)
                    {
                        m_pointDatasetFields.Add(m_dataGridViewSelectFields[m_ColumnField.Index, i].Value.ToString());
                    }
                    else if((m_dataGridViewSelectFields[m_ColumnDataset.Index, i].Tag as Dataset).Type == DatasetType.Line ||
                            (m_dataGridViewSelectFields[m_ColumnDataset.Index, i].Tag as Dataset).Type == DatasetType.Network)
                    {
                        // Line and Network rows are added only when checked; unchecked ones are
                        // dropped.
                        if(((DataGridViewCheckBoxImageAndTextCell)m_dataGridViewSelectFields[m_ColumnID.Index, i]).Checked)
                            m_lineDatasetFields.Add(m_dataGridViewSelectFields[m_ColumnField.Index, i].Value.ToString());
                    }
                }
                // On a modal dialog, setting DialogResult closes the form. An exception before
                // this line leaves the form open.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
