/*
 * Lets the user pick a datasource and one of its vector datasets, queue field indexes to build,
 * build them on that dataset, and drop the ones built here. Load fills the datasource combo. Its
 * selection change fills the dataset combo, and the dataset selection change sets the current
 * dataset and clears both grids. Add opens a second dialog seeded with an unused name and appends
 * a row to the create grid. Create builds each queued row and moves successes to the drop grid,
 * while Drop removes checked indexes. Each handler swallows any exception, so a failure stops that
 * handler with no message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    public partial class _FormFieldIndexManager : Form
    {
        
        /// <summary>
        /// Dataset that Add, Create and Drop act on. It is null when the selected dataset is not a
        /// DatasetVector or the list is empty, and Add is disabled in that case.
        /// </summary>
        private SuperMap.Data.DatasetVector m_currentDataset;
        /// <summary>
        /// Names of indexes this form has built successfully, consulted only by GetValidIndexName.
        /// It is never cleared on a dataset change or after a drop, so such names still count as
        /// taken afterwards.
        /// </summary>
        private List<string> m_listFieldIndexName;

        public _FormFieldIndexManager()
        {
            this.InitializeComponent();
            this.m_currentDataset = null;
            this.m_listFieldIndexName = new List<string>();
        }
       
        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult on a form shown modally closes it.
                this.DialogResult = DialogResult.Cancel;
            }
            catch
            {
            }
        }

        private void _FormFieldIndexManager_Load(object sender, EventArgs e)
        {
            try
            {
                // Defaults to the first datasource unless one matches the first active datasource
                // by alias.
                int nSelectIndex = 0;
                SuperMap.Data.Datasource datasource = null;
                this.m_comboBoxDatasource.Items.Clear();
                for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
                {                    
                    datasource = Application.ActiveApplication.Workspace.Datasources[i];
                    // Only the first active datasource is compared. If several aliases match, the
                    // last match wins. Setting SelectedIndex below raises SelectedIndexChanged,
                    // which fills the dataset combo.
                    if (Application.ActiveDatasources.Length > 0 && datasource.Alias.Equals(Application.ActiveDatasources[0].Alias))
                    {
                        nSelectIndex = i;
                    }
                    this.m_comboBoxDatasource.Add(datasource);
                }
                this.m_comboBoxDatasource.SelectedIndex = nSelectIndex;
            }
            catch
            {
            }
        }

        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SuperMap.Data.Dataset dataset = null;
                SuperMap.Data.Datasource datasource=this.m_comboBoxDatasource.SelectedDatasource;
                this.m_comboBoxDataset.Items.Clear();
                for (int i = 0; i < datasource.Datasets.Count; i++)
                {
                    dataset = datasource.Datasets[i];
                    if (dataset is SuperMap.Data.DatasetVector)
                    {
                        this.m_comboBoxDataset.Add(dataset);
                        // A child dataset is listed right after its parent, so combo positions do
                        // not line up with indices in Datasets.
                        if ((dataset as SuperMap.Data.DatasetVector).ChildDataset != null)
                        {
                            this.m_comboBoxDataset.Add((dataset as SuperMap.Data.DatasetVector).ChildDataset);
                        }
                    }
                }
                // Setting index 0 raises the dataset combo's SelectedIndexChanged. On an empty
                // list the current dataset is cleared, both grids are emptied and Add is disabled.
                if (this.m_comboBoxDataset.Items.Count > 0)
                {
                    // Setting index 0 raises the dataset combo's SelectedIndexChanged, which sets
                    // m_currentDataset.
                    this.m_comboBoxDataset.SelectedIndex = 0;
                }
                else
                {
                    this.m_currentDataset = null;
                    this.m_dataGridViewCreateIndex.Rows.Clear();
                    this.m_dataGridViewDropIndex.Rows.Clear();
                    this.m_buttonAdd.Enabled = false;
                }
            }
            catch
            {
            }
        }

        private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Grids are cleared only for a usable vector dataset. A null result leaves the old
                // rows in place but still disables Add.
                this.m_currentDataset = this.m_comboBoxDataset.SelectedDataset as SuperMap.Data.DatasetVector;
                if (this.m_currentDataset != null)
                {
                    this.m_dataGridViewCreateIndex.Rows.Clear();
                    this.m_dataGridViewDropIndex.Rows.Clear();
                }
                this.m_buttonAdd.Enabled = this.m_currentDataset != null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Makes strIndexName unique against m_listFieldIndexName by recursion, appending "_n" and
        /// retrying. Rows still queued in the create grid are not checked. Example: "SYS_Roads" is
        /// taken at nIndex 0, so no characters are removed and it becomes "SYS_Roads_1". If that is
        /// also taken, the last two characters are removed and it becomes "SYS_Roads_2".
        /// </summary>
        private void GetValidIndexName(ref string strIndexName, int nIndex)
        {
            try
            {
                if (this.m_listFieldIndexName.Contains(strIndexName))
                {
                    if (nIndex > 0)
                    {
                        // Drops the last two characters, which for a one-digit counter is the
                        // previous "_n" suffix.
                        strIndexName = strIndexName.Remove(strIndexName.Length - 2, 2);
                    }
                    nIndex++;
                    strIndexName = strIndexName + "_" + nIndex.ToString();
                    GetValidIndexName(ref strIndexName, nIndex);
                }
            }
            catch
            {
            }
        }

        private void m_buttonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                _FormAddFieldIndex frmAddFieldIndex = new _FormAddFieldIndex();
                frmAddFieldIndex.Dataset = this.m_currentDataset;
                // The suggested name is "SYS_" plus the table name. m_currentDataset is non-null
                // here because Add is disabled otherwise.
                string strIndex = "SYS_" + this.m_currentDataset.TableName;
                this.GetValidIndexName(ref strIndex, 0);
                frmAddFieldIndex.IndexName = strIndex;
                if (frmAddFieldIndex.ShowDialog() == DialogResult.OK)
                {
                    // Rows.Add returns the new row's index. The serial column stores it one-based.
                    int nIndex = this.m_dataGridViewCreateIndex.Rows.Add();
                    this.m_dataGridViewCreateIndex.Rows[nIndex].Cells[0].Value = nIndex + 1;
                    this.m_dataGridViewCreateIndex.Rows[nIndex].Cells[1].Value = frmAddFieldIndex.IndexName;
                    // Create later splits this text on ';' to get the field array passed to
                    // BuildFieldIndex.
                    this.m_dataGridViewCreateIndex.Rows[nIndex].Cells[2].Value = frmAddFieldIndex.FiledNames;
                }
            }
            catch
            {
            }
        }

        private void m_buttonSelectAllF_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_dataGridViewCreateIndex.SelectAll();
            }
            catch
            {
            }
        }

        private void m_buttonSelectPreF_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.m_dataGridViewCreateIndex.Rows.Count; i++)
                {
                    // Inverting the selection row by row raises SelectionChanged, which updates
                    // whether Remove is enabled.
                    this.m_dataGridViewCreateIndex.Rows[i].Selected = !this.m_dataGridViewCreateIndex.Rows[i].Selected;
                }
            }
            catch
            {
            }
        }

        private void m_buttonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // Iterates SelectedRows from the end while removing. Afterwards the serial column
                // is rewritten, so rows 1, 3, 4 left after removing row 2 become 1, 2, 3.
                for (int i = this.m_dataGridViewCreateIndex.SelectedRows.Count - 1; i >= 0; i--)
                {
                    this.m_dataGridViewCreateIndex.Rows.Remove(this.m_dataGridViewCreateIndex.SelectedRows[i]);
                }
                for (int i = 0; i < this.m_dataGridViewCreateIndex.Rows.Count; i++)
                {
                    this.m_dataGridViewCreateIndex.Rows[i].Cells[0].Value = i + 1;
                }
            }
            catch
            {
            }
        }

        private void m_buttonCreate_Click(object sender, EventArgs e)
        {
            try
            {
                string strIndexName=string.Empty;
                string strFieldsName = string.Empty;
                string strResult=string.Empty;
                // Walks rows bottom-up so RemoveAt(i) on success cannot shift rows not yet
                // visited. Failed rows stay queued for another attempt, and every attempt writes a
                // success or failure line to the application output.
                for (int i = this.m_dataGridViewCreateIndex.Rows.Count - 1; i >= 0; i--)
                {
                    strIndexName = this.m_dataGridViewCreateIndex.Rows[i].Cells[1].Value.ToString();
                    strFieldsName = this.m_dataGridViewCreateIndex.Rows[i].Cells[2].Value.ToString();
                    string[] arrFields = strFieldsName.Split(new char[] { ';' });
                    if (this.m_currentDataset.BuildFieldIndex(arrFields, strIndexName))
                    {
                        strResult = string.Format("为“{0}”字段创建字段索引“{1}”成功。", strFieldsName, strIndexName);
                        this.m_dataGridViewCreateIndex.Rows.RemoveAt(i);
                        // Recording the name makes GetValidIndexName skip it for later
                        // suggestions.
                        this.m_listFieldIndexName.Add(strIndexName);
                        int nRow = this.m_dataGridViewDropIndex.Rows.Add();
                        this.m_dataGridViewDropIndex.Rows[nRow].Cells[0].Value = false;
                        // The drop grid's serial is stored as text and is not renumbered after
                        // deletions, so numbers can have gaps.
                        this.m_dataGridViewDropIndex.Rows[nRow].Cells[1].Value = (nRow + 1).ToString();
                        this.m_dataGridViewDropIndex.Rows[nRow].Cells[2].Value = strIndexName;
                        this.m_dataGridViewDropIndex.Rows[nRow].Cells[3].Value = strFieldsName;
                    }
                    else
                    {
                        strResult = string.Format("为“{0}”字段创建字段索引“{1}”失败。", strFieldsName, strIndexName);
                    }
                    Application.ActiveApplication.Output.Output(strResult);
                }
            }
            catch
            {
            }
        }

        private void m_dataGridViewCreateIndex_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_buttonRemove.Enabled = this.m_dataGridViewCreateIndex.SelectedRows.Count > 0;
            }
            catch
            {
            }
        }

        private void m_buttonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.m_dataGridViewDropIndex.Rows.Count; i++)
                {
                    // Ticks every check box. Convert.ToBoolean treats a null cell as false, so
                    // unticked and never-set rows read the same.
                    this.m_dataGridViewDropIndex.Rows[i].Cells[0].Value = true;
                }
            }
            catch
            {
            }
        }

        private void m_buttonSelectPrivsion_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.m_dataGridViewDropIndex.Rows.Count; i++)
                {
                    this.m_dataGridViewDropIndex.Rows[i].Cells[0].Value = !Convert.ToBoolean(this.m_dataGridViewDropIndex.Rows[i].Cells[0].Value);
                }
            }
            catch
            {
            }
        }

        private void m_buttonDropIndex_Click(object sender, EventArgs e)
        {
            try
            {
                string strResult=string.Empty;
                // Bottom-up so RemoveAt(i) does not disturb unvisited rows. Only ticked rows are
                // dropped, and rows that fail stay ticked. The dropped name stays in
                // m_listFieldIndexName.
                for (int i = this.m_dataGridViewDropIndex.Rows.Count - 1; i >= 0; i--)
                {
                    if (Convert.ToBoolean(this.m_dataGridViewDropIndex.Rows[i].Cells[0].Value))
                    {
                        string strIndexName = this.m_dataGridViewDropIndex.Rows[i].Cells[2].Value.ToString();
                        if (this.m_currentDataset.DropFieldIndex(strIndexName))
                        {
                            strResult = string.Format("删除“{0}”索引成功。", strIndexName);
                            this.m_dataGridViewDropIndex.Rows.RemoveAt(i);
                        }
                        else
                        {
                            strResult = string.Format("删除“{0}”索引失败。", strIndexName);
                        }
                        Application.ActiveApplication.Output.Output(strResult);
                    }
                }
            }
            catch
            {
            }
        }

        private void m_dataGridViewCreateIndex_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                DataGridView.HitTestInfo info = this.m_dataGridViewCreateIndex.HitTest(e.X, e.Y);
                // Any double-click except on a column header opens the Add dialog, including the
                // empty area below the rows. Passing nulls works because the Add handler ignores
                // sender and e.
                if (info.Type != DataGridViewHitTestType.ColumnHeader)
                {
                    this.m_buttonAdd_Click(null,null);
                }
            }
            catch
            {
            }
        }
    }
}
