/*
 * Shows a caller-supplied list of field names in a numbered, read-only grid and, when OK is
 * clicked, copies the names in the selected rows into a list the caller reads through
 * SelFieldList. The grid is filled on Load. The selection is gathered before DialogResult is set
 * and the form closes. Exceptions while filling or gathering are written as stack traces to the
 * application output rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using System.Drawing.Drawing2D;

namespace SuperMap.Desktop
{
    public partial class _FormSelectWeightField : UIForm
    {
        public _FormSelectWeightField(List<string> fieldList)
        {
            InitializeComponent();
            m_selFieldList = new List<string>();
            m_fieldList = new List<string>();
            // The caller's list is kept by reference, replacing the empty one made just above; a
            // null or empty list leaves the grid empty.
            m_fieldList = fieldList;
        }   
        private void _FormSelectWeightField_Load(object sender, EventArgs e)
        {
            this.FillDataGridView();
        }
        /// <summary>
        /// 填充网格
        /// </summary>
        private void FillDataGridView()
        {
            try
            {
                int index = 0;
                if (m_fieldList != null && m_fieldList.Count>0)
                {
                    for (int i = 0; i < m_fieldList.Count;++i )
                    {
                        index = this.m_dataGridViewFieldList.Rows.Add();
                        // Numbers are 1-based row positions, so fields ["A","B"] give rows "1"/"A"
                        // and "2"/"B".
                        this.m_dataGridViewFieldList[0, index].Value = Convert.ToString(index+1);
                        this.m_dataGridViewFieldList[1, index].Value = m_fieldList[i];
                        // Deselecting each new row means only rows the user picks count as chosen
                        // on OK.
                        this.m_dataGridViewFieldList.Rows[index].Selected = false;
                    }
                }
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 单击“确定”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOk_Click(object sender, EventArgs e)
        {
            this.GetSelecedFields();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void GetSelecedFields()
        {
            try
            {
                if (this.m_dataGridViewFieldList.SelectedRows != null && this.m_dataGridViewFieldList.SelectedRows.Count>0)
                {
                    foreach (DataGridViewRow dvr in this.m_dataGridViewFieldList.SelectedRows)
                    {
                        // Column 1 holds the field name; an exception here is logged and stops
                        // gathering the remaining rows.
                        m_selFieldList.Add(dvr.Cells[1].Value.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Empty unless OK was clicked with rows selected.
        /// </summary>
        public List<string> SelFieldList
        {
            get { return m_selFieldList; }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
    }
}
