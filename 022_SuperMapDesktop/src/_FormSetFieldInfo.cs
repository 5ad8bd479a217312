/*
 * Shows a checkbox grid of the fields of the given vector datasets and turns the checked rows back
 * into "dataset@alias@field" keys. The constructor only stores the dataset list and the incoming
 * selection; the grid is filled on Load, when each row's bare field name and dataset type are
 * recorded in two dictionaries keyed by the row object. Select All and Invert only change column
 * 0. OK sets the dialog result, rebuilds the output lists from the checked rows and closes.
 * IsCache must be set after construction, which resets it to false, and before the form is shown,
 * because the fill step reads it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 文件名：FormSetFieldInfo.cs
    /// 功能：字段设置
    /// </summary>
    public partial class _FormSetFieldInfo : UIForm
    {
        // 字段列表存储列表
        private List<DatasetVector> m_datasetList;
        /// <summary>
        /// Keys of checked rows from Point datasets, filled only on OK and only when not in cache
        /// mode.
        /// </summary>
        private List<string> m_selPointFieldList;
        /// <summary>
        /// Keys of checked rows whose dataset type is anything other than Point, so it holds more
        /// than line datasets.
        /// </summary>
        private List<string> m_selLineFieldList;
        /// <summary>
        /// Bare field name per grid row, used on OK together with the Dataset column text to
        /// rebuild the key.
        /// </summary>
        private Dictionary<DataGridViewRow, string> m_params;

        /// <summary>
        /// Dataset type per grid row, used on OK to split point keys from all others.
        /// </summary>
        private Dictionary<DataGridViewRow, DatasetType> m_type;

        /// <summary>
        /// Keys shaped "dataset@alias@field". They mark pre-checked rows on load and are replaced
        /// by the checked rows on OK.
        /// </summary>
        private List<string> m_selFields;
        public List<string> SelFields
        {
            get
            {
                return m_selFields;
            }
            set
            {
                m_selFields = value;
            }
        }

        /// <summary>
        /// Read only while filling the grid and when collecting the result; changing it after Load
        /// does not refill the grid.
        /// </summary>
        private bool m_isCache = false; // 是否是缓存模型

        public bool IsCache
        {
            get
            {
                return m_isCache;
            }
            set
            {
                m_isCache = value;
            }
        }

        public List<string> SelPointFieldList
        {
            get
            {
                return m_selPointFieldList;
            }
        }

        public List<string> SelLineFieldList
        {
            get
            {
                return m_selLineFieldList;
            }
        }

        public _FormSetFieldInfo(List<DatasetVector> datasetlist, List<string> selFields)
        {
            InitializeComponent();

            InitializeResources();

            m_datasetList = new List<DatasetVector>();
            m_selPointFieldList = new List<string>();
            m_selLineFieldList = new List<string>();
            m_params = new Dictionary<DataGridViewRow, string>();
            m_type = new Dictionary<DataGridViewRow, DatasetType>();
            m_selFields = new List<string>();

            this.m_isCache = false;

            // The caller's lists are stored by reference. On OK with rows present,
            // GetSelecedFields clears and refills m_selFields, so the list the caller passed as
            // selFields changes too.
            m_datasetList = datasetlist;
            m_selFields = selFields;
        }

        private void _FormSetFieldInfo_Load(object sender, EventArgs e)
        {
            FillFieldList();
        }

        /// <summary>
        /// 填充字段信息
        /// </summary>
        private void FillFieldList()
        {
            try
            {
                // The number column is 1-based and runs on across datasets, so datasets with 3 and
                // 2 listed fields show the numbers 1 to 5.
                int rowIndex = 0;
                foreach (DatasetVector dataset in m_datasetList)
                {
                    foreach (FieldInfo fieldInfo in dataset.FieldInfos)
                    {
                        // In normal mode system fields are skipped; in cache mode the else branch
                        // lists every field. A dataset with one system field and one user field
                        // therefore gives 1 row normally and 2 rows in cache mode.
                        if (!m_isCache && !(fieldInfo.IsSystemField))
                        {
                            rowIndex = this.m_dataGridViewFieldsList.Rows.Add();
                            this.m_dataGridViewFieldsList[1, rowIndex].Value = Convert.ToString(rowIndex + 1);
                            // GetSelecedFields appends "@field" to this cell's text, so this
                            // format must stay in step with the key built below.
                            this.m_dataGridViewFieldsList[2, rowIndex].Value = dataset.Name + "@" + dataset.Datasource.Alias;
                            this.m_dataGridViewFieldsList[3, rowIndex].Value = fieldInfo.Name;
                            m_params[this.m_dataGridViewFieldsList.Rows[rowIndex]] = fieldInfo.Name;
                            m_type[this.m_dataGridViewFieldsList.Rows[rowIndex]] = dataset.Type;

                            if (m_selFields != null && m_selFields.Count > 0)
                            {
                                // Matching on the full key keeps a field name that occurs in two
                                // datasets from checking both rows.
                                string fieldKey = dataset.Name + "@" + dataset.Datasource.Alias + "@" + fieldInfo.Name;

                                if (m_selFields.Contains(fieldKey))
                                {
                                    this.m_dataGridViewFieldsList[0, rowIndex].Value = true;
                                }
                            }
                        }
                        else if (m_isCache)
                        {
                            // Same row setup as the branch above, without the system-field filter.
                            rowIndex = this.m_dataGridViewFieldsList.Rows.Add();
                            this.m_dataGridViewFieldsList[1, rowIndex].Value = Convert.ToString(rowIndex + 1);
                            this.m_dataGridViewFieldsList[2, rowIndex].Value = dataset.Name + "@" + dataset.Datasource.Alias;
                            this.m_dataGridViewFieldsList[3, rowIndex].Value = fieldInfo.Name;
                            m_params[this.m_dataGridViewFieldsList.Rows[rowIndex]] = fieldInfo.Name;
                            m_type[this.m_dataGridViewFieldsList.Rows[rowIndex]] = dataset.Type;

                            if (m_selFields != null && m_selFields.Count > 0)
                            {
                                string fieldKey = dataset.Name + "@" + dataset.Datasource.Alias + "@" + fieldInfo.Name;
                                if (m_selFields.Contains(fieldKey))
                                {
                                    this.m_dataGridViewFieldsList[0, rowIndex].Value = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // A failure partway through keeps the rows already added and only writes the stack
                // trace to the application output.
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid leaves the checkboxes untouched.
                if (m_dataGridViewFieldsList.Rows.Count > 0)
                {
                    for (int i = 0; i < m_dataGridViewFieldsList.Rows.Count; i++)
                    {
                        m_dataGridViewFieldsList[0, i].Value = true;
                    }
                }
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonInvert_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dataGridViewFieldsList.Rows.Count > 0)
                {
                    for (int i = 0; i < m_dataGridViewFieldsList.Rows.Count; i++)
                    {
                        // A cell that was never set holds null, which Convert.ToBoolean reads as
                        // false, so such rows become checked.
                        m_dataGridViewFieldsList[0, i].Value = !Convert.ToBoolean(m_dataGridViewFieldsList[0, i].Value);
                    }
                }
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOk_Click(object sender, EventArgs e)
        {
            // The result is set before the lists are rebuilt and the form closed, so OK is
            // returned even if collecting the fields throws.
            DialogResult = DialogResult.OK;

            GetSelecedFields();

            Close();
        }

        /// <summary>
        /// 获取选中的字段
        /// </summary>
        private void GetSelecedFields()
        {
            try
            {
                // With zero rows the method changes nothing, so m_selFields keeps whatever list
                // was passed in.
                if (this.m_dataGridViewFieldsList.Rows.Count > 0)
                {
                    // A null selection from the constructor is allowed and replaced here.
                    if (m_selFields == null)
                    {
                        m_selFields = new List<string>();
                    }
                    m_selFields.Clear();
                    m_selLineFieldList.Clear();
                    m_selPointFieldList.Clear();

                    foreach (DataGridViewRow row in this.m_dataGridViewFieldsList.Rows)
                    {
                        // Null checkbox values count as unchecked.
                        if (Convert.ToBoolean(row.Cells[0].Value))
                        {
                            string fieldName = m_params[row];
                            // For Dataset text "Roads@World" and field "Name", the key is
                            // "Roads@World@Name".
                            string fieldKey = row.Cells[2].Value.ToString() + "@" + fieldName;
                            // In cache mode only m_selFields is filled; the point and line lists
                            // stay empty.
                            if (!m_isCache)
                            {
                                if (m_type[row] == DatasetType.Point)
                                {
                                    m_selPointFieldList.Add(fieldKey);
                                }
                                else
                                {
                                    m_selLineFieldList.Add(fieldKey);
                                }
                                m_selFields.Add(fieldKey);
                            }
                            else
                            {
                                m_selFields.Add(fieldKey);
                            }
                        }

                    }
                }
            }
            catch (Exception exp)
            {
                // If this throws, the lists keep only the keys added before the failure.
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The result matches the Cancel button's designer setting, so Escape and a click give
            // the same result. The output lists stay as they were.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeResources()
        {
            // Runs after InitializeComponent, so these resource strings overwrite the designer's
            // placeholder texts.
            this.Text = AssistanceResources.String_NetFormWorkFieldInfos;
            this.m_columnDataset.HeaderText = Resources.String_ColumnHeader_Dataset;
            this.m_columnField.HeaderText = AssistanceResources.String_NetFormWorkFieldColumnField;
            this.m_columnNumber.HeaderText = Resources.String_ColumnHeader_Index;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            this.m_buttonInvert.Text = Resources.String_ToolBar_SelectInverse;
            this.m_buttonOk.Text = Resources.String_Button_OK;
            this.m_buttonSelectAll.Text = Resources.String_ToolBar_SelectAll;
        }
    }
}
