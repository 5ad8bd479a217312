/*
 * Shows a vector dataset's fields in an editable grid and writes staged edits back to the dataset.
 * Each row holds index, name, caption, type, max length, default value and required. Setting
 * DatasetVector or pressing reset fills the grid from the dataset's FieldInfos and tags each
 * loaded row with its FieldInfo. Add, delete and cell edits change only the grid and mark the
 * control modified. Apply calls UpdataDatasetInfo with bSave true, which removes fields whose
 * tagged rows are gone, copies edited captions, adds trailing rows as new fields, reloads the grid
 * and refreshes open tabular windows on the same dataset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;
using SuperMap.UI;
using CoreResources = SuperMap.Desktop.Properties.CoreResources;
using DataViewResources = SuperMap.Desktop.Properties.DataViewResources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据集矢量属性之字段管理控件
    /// </summary>
    public partial class DatasetVectorPropertyStructsControl : DataPropertyControl
    {
        /// <summary>
        /// Back color given to every cell the code makes read-only, so all locked cells share one
        /// look.
        /// </summary>
        private Color m_readOnlyColor = Color.White;
        /// <summary>
        /// Dataset whose fields the grid shows. It is assigned by the DatasetVector setter through
        /// UpdataDatasetInfo with bSave false, and handlers such as SelectionChanged dereference it
        /// directly, so it must be set before the user interacts with the grid.
        /// </summary>
        private DatasetVector m_DatasetVector;

        public DatasetVectorPropertyStructsControl()
        {
            InitializeComponent();
            // Resource texts replace the designer's placeholder headers and captions, so this must
            // run after InitializeComponent has created the columns and buttons.
            InitializeResources();
            // The type combo offers these twelve display names. Grid cells store the name, and
            // GetFieldType maps it back to a FieldType wherever the code needs the real type.
            m_ColumnType.Items.Add(CommonToolkit.FieldTypeWrap.GetFieldTypeName(FieldType.Int32));
            m_ColumnType.Items.Add(CommonToolkit.FieldTypeWrap.GetFieldTypeName(FieldType.Int16));
            m_ColumnType.Items.Add(CommonToolkit.FieldTypeWrap.GetFieldTypeName(FieldType.Double));
            m_ColumnType.Items.Add(CommonToolkit.FieldTypeWrap.GetFieldTypeName(FieldType.Single));
            m_ColumnType.Items.Add(CommonToolkit.FieldTypeWrap.GetFieldTypeName(FieldType.Int64));
            m_ColumnType.Items.Add(CommonToolkit.FieldTypeWrap.GetFieldTypeName(FieldType.Text));
            m_ColumnType.Items.Add(CommonToolkit.FieldTypeWrap.GetFieldTypeName(FieldType.WText));
            m_ColumnType.Items.Add(CommonToolkit.FieldTypeWrap.GetFieldTypeName(FieldType.Boolean));
            m_ColumnType.Items.Add(CommonToolkit.FieldTypeWrap.GetFieldTypeName(FieldType.DateTime));
            m_ColumnType.Items.Add(CommonToolkit.FieldTypeWrap.GetFieldTypeName(FieldType.Byte));
            m_ColumnType.Items.Add(CommonToolkit.FieldTypeWrap.GetFieldTypeName(FieldType.Char));
            m_ColumnType.Items.Add(CommonToolkit.FieldTypeWrap.GetFieldTypeName(FieldType.LongBinary));

            // Fallback default written into column 5 when a row marked required is left with an
            // empty default. CellBeginEdit replaces it with the last non-empty default it sees.
            m_strDefaultValue = "0";

            // The required column holds these two localized strings. Every check compares column 6
            // with String_Yes, so any other text is treated as not required.
            m_ColumnIsRequired.Items.Add(DataViewResources.String_Yes);
            m_ColumnIsRequired.Items.Add(DataViewResources.String_Not);

            // Lets several rows be selected so the delete button can remove them in one pass
            // through GetSelectedRow.
            m_dataGridViewPropertyStructs.MultiSelect = true;
            // Apply and reset start disabled until an edit marks the control modified.
            SetModify(false);
        }

        /// <summary>
        /// Assigning a dataset reloads the grid from it without saving, which also resets the
        /// button states and clears the modified flag.
        /// </summary>
        public DatasetVector DatasetVector
        {
            get
            {
                return m_DatasetVector;
            }
            set
            {
                m_DatasetVector = value;
                UpdataDatasetInfo(m_DatasetVector, false);
            }
        }

        /// <summary>
        /// 资源化
        /// </summary>
        private void InitializeResources()
        {
            // If a resource lookup throws, the exception is logged, and the texts from the failing
            // line onward keep their designer values.
            try
            {
                m_FieldIndex.HeaderText = DataViewResources.String_Property_FieldInfoIndex;
                m_ColumnName.HeaderText = DataViewResources.String_Property_FieldInfoName;
                m_ColumnCaption.HeaderText = DataViewResources.String_Property_FieldInfoCaption;
                m_ColumnType.HeaderText = DataViewResources.String_Property_FieldInfoType;
                m_ColumnMaxLength.HeaderText = DataViewResources.String_Property_FieldInfoMaxLength;
                m_ColumnDefaultValue.HeaderText = DataViewResources.String_Property_FieldInfoDefaultValue;
                m_ColumnIsRequired.HeaderText = DataViewResources.String_Property_FieldInfoIsRequired;

                m_buttonDeleteField.Text = DataViewResources.String_Property_FieldInfoDelete;
                m_buttonModifyField.Text = DataViewResources.String_Property_FieldInfoModify;
                m_checkBoxShowDeleteWarning.Text = DataViewResources.String_Property_FieldInfoDeleteWarning;
                m_buttonApplyField.Text = Resources.String_Button_Apply;
                m_buttonResume.Text = ControlsResources.String_Button_ReSet;
                m_buttonAddField.Text = DataViewResources.String_Add;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置控件状态
        /// </summary>
        /// <param name="bModify"></param>
        private void SetModify(bool bModify)
        {
            try
            {
                // IsModifyed comes from DataPropertyControl. Apply and reset are enabled only
                // while unsaved grid edits exist; every load and save ends by passing false here.
                this.IsModifyed = bModify;
                m_buttonApplyField.Enabled = bModify;
                m_buttonResume.Enabled = bModify;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按选中行删除字段
        /// </summary>
        private void DeleteFieldByDataGridViewRow(DataGridViewRow selectedRow)
        {
            // Only the grid row is removed here. The dataset field itself disappears at apply,
            // when UpdataDatasetInfo finds no row tagged with that FieldInfo. Confirmation is
            // asked only for rows loaded from the dataset, and only while the warning box is
            // checked; pressing Cancel keeps the row. Rows added in the grid are removed without
            // asking.
            try
            {
                // A null name cell throws here, and the empty catch leaves that row in place. For
                // system fields the message shows the marked display text, not the bare field
                // name.
                string strName = selectedRow.Cells[1].Value.ToString();
                // 判断是否是数据集中已有的字段
                if ((selectedRow.Tag as FieldInfo) != null)
                {
                    if (m_checkBoxShowDeleteWarning.Checked)
                    {
                        // 您确定要删除字段{0}吗？此操作不可撤销。
                        string sMsg = string.Format(DataViewResources.String_MassageBox_HintDeleteField, strName);
                        string sCaption = UI.CommonToolkit.GetMessageBoxTitle();
                        DialogResult result = MessageBox.Show(this, sMsg, sCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        if (result == DialogResult.OK)
                        {
                            m_dataGridViewPropertyStructs.Rows.Remove(selectedRow);
                        }
                    }
                    else
                    {
                        m_dataGridViewPropertyStructs.Rows.Remove(selectedRow);
                    }
                }
                else
                {
                    m_dataGridViewPropertyStructs.Rows.Remove(selectedRow);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取一个不存在的新字段
        /// </summary>
        /// <param name="paramName"></param>
        /// <returns></returns>
        private string GetNewFieldName(string paramName)
        {
            // Calls CreateNewFieldName repeatedly until the result matches no name cell in the
            // grid, ignoring case. Example: the grid holds "Road_1" and "Road_2" and the input is
            // "Road_1". The first pass gives "Road_2", which collides; the second gives "Road_3",
            // which is returned. Each pass advances the suffix, so the loop ends once it passes
            // every name in the finite row set.
            string strValue = paramName;
            try
            {
                bool bExit = false;
                do
                {
                    strValue = CreateNewFieldName(strValue);
                    bExit = false;
                    for (int index = 0; index < m_dataGridViewPropertyStructs.Rows.Count; index++)
                    {
                        // Rows with a null name cell are skipped rather than compared.
                        if (m_dataGridViewPropertyStructs.Rows[index].Cells[1].Value != null &&
                            m_dataGridViewPropertyStructs.Rows[index].Cells[1].Value.ToString().ToLower().Equals(
                                strValue.ToLower()))
                        {
                            bExit = true;
                            break;
                        }
                    }
                } while (bExit);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            return strValue;
        }

        /// <summary>
        /// Builds the next candidate name from a base name. A leading "Sm" or "*Sm" (any case) is
        /// dropped, and then a numeric suffix after the last underscore is incremented. Examples:
        /// "Road_7" gives "Road_8", "Road" gives "Road_1", "Road_x" gives "Road_x_1", and "SmID"
        /// gives "ID_1". A null input throws and is logged, and the input itself is returned.
        /// </summary>
        private string CreateNewFieldName(string strName)
        {
            string strValue = strName;
            try
            {
                // The two prefix tests cannot both match, because "*Sm" starts with "*". The
                // prefix is stripped so a copy of a system field name does not keep it.
                if (strName.StartsWith("Sm", StringComparison.OrdinalIgnoreCase))
                {
                    strName = strName.Substring(2);
                }
                else if (strName.StartsWith("*Sm", StringComparison.OrdinalIgnoreCase))
                {
                    strName = strName.Substring(3);
                }

                // With no underscore, LastIndexOf returns -1, so Substring(0) takes the whole name
                // as the would-be number, and parsing it fails for any non-numeric name.
                string strIndex = strName.Substring(strName.LastIndexOf("_") + 1);
                int iResult = 0;
                try
                {
                    // Only after a successful parse is the suffix cut off. On failure, strName
                    // stays whole, iResult stays 0, and "_1" is appended.
                    iResult = int.Parse(strIndex);
                    strName = strName.Substring(0, strName.LastIndexOf("_"));
                }
                catch (Exception)
                {
                }
                strValue = strName + "_" + (iResult + 1);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.Message, InfoType.Exception);
            }
            return strValue;
        }

        /// <summary>
        /// 获取被选中行的index
        /// </summary>
        /// <param name="rowIndexArry"></param>
        private void GetSelectedRow(ref List<DataGridViewRow> rowIndexArry)
        {
            // Collects the rows the delete and selection logic act on. When whole rows are
            // selected, SelectedRows is copied in its own collection order. Otherwise each
            // selected cell contributes its row once. Errors are logged and leave whatever was
            // collected so far.
            try
            {
                if (m_dataGridViewPropertyStructs.SelectedRows.Count > 0)
                {
                    for (int index = 0; index < m_dataGridViewPropertyStructs.SelectedRows.Count; index++)
                    {
                        rowIndexArry.Add(m_dataGridViewPropertyStructs.SelectedRows[index]);
                    }
                }
                else
                {
                    // In the cell-based path, several selected cells in one row yield that row
                    // only once, thanks to the Contains check.
                    for (int selectedCellIndex = m_dataGridViewPropertyStructs.SelectedCells.Count, index = 0; index < selectedCellIndex; index++)
                    {
                        int rowIndex = m_dataGridViewPropertyStructs.SelectedCells[index].RowIndex;
                        DataGridViewRow selectedRow = m_dataGridViewPropertyStructs.Rows[rowIndex];
                        if (!rowIndexArry.Contains(selectedRow))
                        {
                            if (rowIndexArry.Count == 0)
                            {
                                rowIndexArry.Add(selectedRow);
                            }
                            else
                            {
                                // A row whose index lies before the first entry is put at the
                                // front, and one after the last entry is appended; other rows go
                                // through the pairwise scan below.
                                if (rowIndex < rowIndexArry[0].Index)
                                {
                                    rowIndexArry.Insert(0, selectedRow);
                                }
                                else if (rowIndex > rowIndexArry[rowIndexArry.Count - 1].Index)
                                {
                                    rowIndexArry.Add(selectedRow);
                                }
                                else
                                {
                                    for (int j = 0; j < rowIndexArry.Count - 1; j++)
                                    {
                                        if (!rowIndexArry.Contains(selectedRow))
                                        {
                                            if (rowIndex < rowIndexArry[j].Index)
                                            {
                                                rowIndexArry.Insert(j, selectedRow);
                                            }
                                            else if (rowIndex < rowIndexArry[j + 1].Index)
                                            {
                                                rowIndexArry.Insert(j + 1, selectedRow);
                                            }
                                            else
                                            {
                                                rowIndexArry.Add(selectedRow);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 用数据集的字段信息填充表格。
        /// </summary>
        private void InitializeDatasetVectorPropertyStructs()
        {
            try
            {
                // Rebuilds the grid from scratch. Each row's Tag becomes its FieldInfo, and that
                // tag is how the rest of the control tells dataset fields apart from rows added in
                // the grid.
                m_dataGridViewPropertyStructs.Rows.Clear();

                FieldInfos fieldInfos = m_DatasetVector.FieldInfos;

                int rowNumber = -1;
                foreach (FieldInfo fieldInfo in fieldInfos)
                {
                    rowNumber = m_dataGridViewPropertyStructs.Rows.Add();

                    DataGridViewRow row = m_dataGridViewPropertyStructs.Rows[rowNumber];
                    row.Tag = fieldInfo;

                    // The index column is one-based: the first field shows 1.
                    row.Cells[0].Value = rowNumber + 1;
                    row.Cells[0].ReadOnly = true;
                    row.Cells[0].Style.BackColor = m_readOnlyColor;

                    if (fieldInfo.IsSystemField)
                    {
                        // The name cell of a system field carries the SysFieldMark prefix, so its
                        // text can differ from FieldInfo.Name. Apply matches rows through the
                        // tagged FieldInfo instead of this text.
                        row.Cells[1].Value = ControlsResources.String_SysFieldMark + fieldInfo.Name;
                    }
                    else
                    {
                        row.Cells[1].Value = fieldInfo.Name;
                    }
                    // For loaded fields only the caption can be edited, and only when the dataset
                    // is not read-only. Name, type, length, default and required are all locked.
                    row.Cells[1].ReadOnly = true;
                    row.Cells[1].Style.BackColor = m_readOnlyColor;

                    row.Cells[2].Value = fieldInfo.Caption;
                    if (m_DatasetVector.IsReadOnly)
                    {
                        row.Cells[2].ReadOnly = m_DatasetVector.IsReadOnly;
                        row.Cells[2].Style.BackColor = m_readOnlyColor;
                    }
                    try
                    {
                        // A type that FieldTypeWrap cannot name falls back to the unknown-type
                        // label. CellValueChanged turns that label into Text if it ever becomes
                        // the committed value of a type cell.
                        row.Cells[3].Value = CommonToolkit.FieldTypeWrap.GetFieldTypeName(fieldInfo.Type);
                    }
                    catch
                    {
                        row.Cells[3].Value = CoreResources.String_FieldType_Unknown;
                    }

                    row.Cells[3].ReadOnly = true;
                    row.Cells[3].Style.BackColor = m_readOnlyColor;

                    row.Cells[4].Value = fieldInfo.MaxLength;
                    row.Cells[4].ReadOnly = true;
                    row.Cells[4].Style.BackColor = m_readOnlyColor;

                    row.Cells[5].Value = fieldInfo.DefaultValue;
                    row.Cells[5].ReadOnly = true;
                    row.Cells[5].Style.BackColor = m_readOnlyColor;
                    // The boolean IsRequired is shown as the localized yes/no strings used by the
                    // required combo.
                    if (fieldInfo.IsRequired)
                    {
                        row.Cells[6].Value = DataViewResources.String_Yes;
                    }
                    else
                    {
                        row.Cells[6].Value = DataViewResources.String_Not;
                    }
                    row.Cells[6].ReadOnly = true;
                    row.Cells[6].Style.BackColor = m_readOnlyColor;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据所选择的字段类型动态改变字段的最大长度。
        /// </summary>
        /// <param name="type">字段类型</param>
        /// <param name="lengthCell">最大长度的单元格</param>
        private void SetLengthCell(FieldType type, DataGridViewCell lengthCell)
        {
            // Writes the length shown for a field type: 1 for Boolean, Byte and Char; 2 for Int16;
            // 4 for Int32 and Single; 8 for Double, Int64 and DateTime; 0 for LongBinary; and 255
            // for Text and WText. Any type not listed leaves the cell unchanged. It is used when a
            // type changes and when a non-numeric length is entered.
            try
            {
                if (type == FieldType.Boolean || type == FieldType.Byte || type == FieldType.Char)
                {
                    lengthCell.Value = 1;
                }
                else if (type == FieldType.DateTime || type == FieldType.Double || type == FieldType.Int64)
                {
                    lengthCell.Value = 8;
                }
                else if (type == FieldType.Int16)
                {
                    lengthCell.Value = 2;
                }
                else if (type == FieldType.Int32 || type == FieldType.Single)
                {
                    lengthCell.Value = 4;
                }
                else if (type == FieldType.LongBinary)
                {
                    lengthCell.Value = 0;
                }
                else if (type == FieldType.Text || type == FieldType.WText)
                {
                    lengthCell.Value = 255;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonNewField_Click(object sender, EventArgs e)
        {
            try
            {
                m_dataGridViewPropertyStructs.Rows.Add(1);

                int iRowCount = m_dataGridViewPropertyStructs.Rows.Count;
                DataGridViewRow row = m_dataGridViewPropertyStructs.Rows[iRowCount - 1];
                DataGridViewRow rowLast = m_dataGridViewPropertyStructs.Rows[iRowCount - 2];

                row.Cells[0].Value = iRowCount;
                row.Cells[0].ReadOnly = true;
                row.Cells[0].Style.BackColor = m_readOnlyColor;

                string fieldName = rowLast.Cells[1].Value.ToString();
                if (fieldName.StartsWith("Sm", StringComparison.OrdinalIgnoreCase))
                {
                    fieldName = fieldName.Substring(2);
                }
                else if (fieldName.StartsWith("*Sm", StringComparison.OrdinalIgnoreCase))
                {
                    fieldName = fieldName.Substring(3);
                }

                string newName;

                string strIndex = fieldName.Substring(fieldName.LastIndexOf("_") + 1);
                int iResult = 0;
                try
                {
                    iResult = int.Parse(strIndex);
                    fieldName = fieldName.Substring(0, fieldName.LastIndexOf("_"));
                }
                catch (Exception)
                {
                }
                newName = fieldName + "_" + (iResult + 1);

                row.Cells[1].Value = newName;
                row.Cells[2].Value = newName;

                row.Cells[3].Value = rowLast.Cells[3].Value.ToString();

                row.Cells[4].Value = rowLast.Cells[4].Value;
                if (rowLast.Cells[4].ReadOnly)
                {
                    row.Cells[4].ReadOnly = true;
                    row.Cells[4].Style.BackColor = m_readOnlyColor;
                }
                row.Cells[6].Value = DataViewResources.String_Not;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Appends a row copying the last row's type and length, with a fresh name. The dataset is
        /// untouched until apply.
        /// </summary>
        private void m_buttonAddField_Click(object sender, EventArgs e)
        {
            try
            {
                // The handler is detached while the new row is filled, so these writes skip the
                // type, name and length checks in CellValueChanged. It is reattached once the row
                // is complete.
                m_dataGridViewPropertyStructs.CellValueChanged -= m_dataGridViewPropertyStructs_CellValueChanged;

                // The last row is captured before Add. With an empty grid this index is -1, so it
                // throws before any row is added, and the catch logs it.
                DataGridViewRow rowLast = m_dataGridViewPropertyStructs.Rows[m_dataGridViewPropertyStructs.Rows.Count - 1];
                int iRowCount = m_dataGridViewPropertyStructs.Rows.Add();
                DataGridViewRow row = m_dataGridViewPropertyStructs.Rows[iRowCount];

                // Scrolls so the new row is visible when it would otherwise be off screen.
                if (!row.Cells[0].Displayed)
                {
                    m_dataGridViewPropertyStructs.FirstDisplayedScrollingRowIndex = row.Index;
                }
                // After the add, Rows.Count equals the new row's one-based position. Example: with
                // 5 rows before, it shows 6.
                row.Cells[0].Value = m_dataGridViewPropertyStructs.Rows.Count;
                row.Cells[0].ReadOnly = true;
                row.Cells[0].Style.BackColor = m_readOnlyColor;

                string fieldName = rowLast.Cells[1].Value.ToString();
                // The name is first made unique within the grid by GetNewFieldName and then passed
                // through the dataset's GetAvailableFieldName. Example: a last row "Road_3" yields
                // a candidate "Road_4".
                string newName = GetNewFieldName(fieldName);

                row.Cells[1].Value = m_DatasetVector.GetAvailableFieldName(newName);
                // The caption starts out equal to the chosen name.
                row.Cells[2].Value = row.Cells[1].Value;
                row.Cells[3].Value = rowLast.Cells[3].Value.ToString();
                row.Cells[4].Value = rowLast.Cells[4].Value;

                // Length stays editable only for Text, WText, Char and LongBinary. The same branch
                // also unlocks the required cell.
                FieldType fieldType = CommonToolkit.FieldTypeWrap.GetFieldType(row.Cells[3].Value.ToString());
                if (fieldType != FieldType.Text && fieldType != FieldType.LongBinary && fieldType != FieldType.Char && fieldType != FieldType.WText)
                {
                    row.Cells[4].ReadOnly = true;
                    row.Cells[4].Style.BackColor = m_readOnlyColor;
                }
                else
                {
                    row.Cells[6].ReadOnly = false;
                    row.Cells[4].ReadOnly = false;
                }

                // LongBinary rows get length 0, and both the length and required cells are locked.
                if (fieldType == FieldType.LongBinary)
                {
                    row.Cells[6].ReadOnly = true;
                    row.Cells[6].Style.BackColor = m_readOnlyColor;

                    row.Cells[4].Value = 0;
                    row.Cells[4].ReadOnly = true;
                    row.Cells[4].Style.BackColor = m_readOnlyColor;
                }

                // New rows start as not required with an empty default value.
                row.Cells[6].Value = DataViewResources.String_Not;

                m_dataGridViewPropertyStructs.CellValueChanged += m_dataGridViewPropertyStructs_CellValueChanged;
                SetModify(true);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonDeleteField_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows are removed from the end of the collected list backwards, and null entries
                // are skipped.
                List<DataGridViewRow> arryRows = new List<DataGridViewRow>(); // 存放被选中行的index
                GetSelectedRow(ref arryRows);
                for (int i = arryRows.Count - 1; i >= 0; i--)
                {
                    DataGridViewRow dataGridViewRow = arryRows[i];
                    if (dataGridViewRow != null)
                    {
                        DeleteFieldByDataGridViewRow(dataGridViewRow);
                    }
                }
                //刷新一下没有被删除的nIndex字段
                m_dataGridViewPropertyStructs.CellValueChanged -= m_dataGridViewPropertyStructs_CellValueChanged;
                for (int i = 0; i < m_dataGridViewPropertyStructs.Rows.Count; i++)
                {
                    // Renumbers the remaining rows 1 to n so the index column has no gaps after
                    // removals.
                    m_dataGridViewPropertyStructs.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
                m_dataGridViewPropertyStructs.CellValueChanged += m_dataGridViewPropertyStructs_CellValueChanged;

                // The control is marked modified even when every confirmation was cancelled.
                SetModify(true);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Puts the current row into edit mode. Rows added in the grid start at the name cell;
        /// loaded fields start at the caption cell, their only editable column. With no current row
        /// this throws and the exception is logged.
        /// </summary>
        private void m_buttonModifyField_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(m_dataGridViewPropertyStructs.CurrentRow.Tag is FieldInfo))
                {
                    m_dataGridViewPropertyStructs.CurrentCell = m_dataGridViewPropertyStructs.CurrentRow.Cells[1];
                }
                else
                {
                    m_dataGridViewPropertyStructs.CurrentCell = m_dataGridViewPropertyStructs.CurrentRow.Cells[2];
                }
                m_dataGridViewPropertyStructs.BeginEdit(true);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Discards grid edits by reloading from the dataset without saving.
        /// </summary>
        private void m_buttonResume_Click(object sender, EventArgs e)
        {
            try
            {
                UpdataDatasetInfo(m_DatasetVector, false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonApplyField_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves first, then raises OnDataPropertyChanged from the base class so listeners
                // see the dataset after the change.
                UpdataDatasetInfo(m_DatasetVector, true);
                OnDataPropertyChanged();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// One value shared by all rows: the last non-empty default of a required row, captured
        /// when its default cell starts editing. CellValueChanged writes it back when a required
        /// row is left with an empty default.
        /// </summary>
        private string m_strDefaultValue;

        /// <summary>
        /// 只有在默认值之前选中的为“是”的情况下，把修改之前
        /// 的默认值保存到m_strDefaultValue。
        /// </summary>
        private void m_dataGridViewPropertyStructs_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Example: a required row has default "10" and the user clears it. This handler stores
            // "10" first, and CellValueChanged then puts "10" back. A null required cell throws
            // here, and the empty catch ignores it.
            try
            {
                if (e.ColumnIndex == 5 && m_dataGridViewPropertyStructs.Rows[e.RowIndex].Cells[6].Value.ToString().Equals(DataViewResources.String_Yes) && m_dataGridViewPropertyStructs.Rows[e.RowIndex].Cells[5].Value != null && m_dataGridViewPropertyStructs.Rows[e.RowIndex].Cells[5].Value.ToString().Length > 0)
                    m_strDefaultValue = m_dataGridViewPropertyStructs.Rows[e.RowIndex].Cells[5].Value.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs after each committed cell change and dispatches on the column of the grid's current
        /// cell, not on e.ColumnIndex. Any change marks the control modified.
        /// </summary>
        private void m_dataGridViewPropertyStructs_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                SetModify(true);
                DataGridViewCell dataGridViewCell = m_dataGridViewPropertyStructs.CurrentCell;
                if (dataGridViewCell != null)
                {
                    if (dataGridViewCell.ColumnIndex == 3)
                    {
                        // The type is parsed from the committed display name before the unknown
                        // label is swapped for Text. SetLengthCell therefore works from that
                        // parsed value.
                        FieldType type = CommonToolkit.FieldTypeWrap.GetFieldType(dataGridViewCell.Value.ToString());
                        if (dataGridViewCell.Value.ToString().Equals(CoreResources.String_FieldType_Unknown))
                        {
                            dataGridViewCell.Value = CommonToolkit.FieldTypeWrap.GetFieldTypeName(FieldType.Text);
                        }

                        DataGridViewCell cell = m_dataGridViewPropertyStructs.Rows[dataGridViewCell.RowIndex].Cells[4];
                        SetLengthCell(type, cell);
                        // Length is unlocked only for Text, WText, Char and LongBinary; LongBinary
                        // is locked again below. Unlocked cells take the row's caption back color
                        // so they look like the other editable cells.
                        if (type != FieldType.Text && type != FieldType.LongBinary && type != FieldType.Char &&
                            type != FieldType.WText)
                        {
                            cell.ReadOnly = true;
                            cell.Style.BackColor = m_readOnlyColor;
                        }
                        else
                        {
                            cell.ReadOnly = false;
                            cell.Style.BackColor = m_dataGridViewPropertyStructs.Rows[m_dataGridViewPropertyStructs.CurrentCell.RowIndex].Cells[2].Style.BackColor;
                        }

                        // The required cell is unlocked after a type change. Only LongBinary locks
                        // it again, together with the length cell.
                        m_dataGridViewPropertyStructs.Rows[dataGridViewCell.RowIndex].Cells[6].ReadOnly = false;
                        m_dataGridViewPropertyStructs.Rows[dataGridViewCell.RowIndex].Cells[6].Style.BackColor = m_dataGridViewPropertyStructs.Rows[m_dataGridViewPropertyStructs.CurrentCell.RowIndex].Cells[2].Style.BackColor;

                        if (type == FieldType.LongBinary)
                        {
                            m_dataGridViewPropertyStructs.Rows[dataGridViewCell.RowIndex].Cells[6].ReadOnly = true;
                            m_dataGridViewPropertyStructs.Rows[dataGridViewCell.RowIndex].Cells[6].Style.BackColor = m_readOnlyColor;

                            cell.ReadOnly = true;
                            cell.Style.BackColor = m_readOnlyColor;
                        }
                    }
                    else if (dataGridViewCell.ColumnIndex == 2)
                    {
                        DataGridViewCell cell = m_dataGridViewPropertyStructs.Rows[dataGridViewCell.RowIndex].Cells[2];
                        if (dataGridViewCell.Value != null)
                        {
                            // Rows added in the grid get the caption value as their Tag. Loaded
                            // rows keep their FieldInfo tag, which UpdataDatasetInfo and the
                            // modify button rely on.
                            object rowTag = m_dataGridViewPropertyStructs.Rows[dataGridViewCell.RowIndex].Tag;
                            if (rowTag == null || !(rowTag is FieldInfo))
                            {
                                m_dataGridViewPropertyStructs.Rows[dataGridViewCell.RowIndex].Tag = cell.Value;
                            }
                        }
                    }
                    else if (dataGridViewCell.ColumnIndex == 1)
                    {
                        DataGridViewCell cell = m_dataGridViewPropertyStructs.Rows[dataGridViewCell.RowIndex].Cells[2];
                        if (dataGridViewCell.Value != null)
                        {
                            // An edited name is replaced by the dataset's GetAvailableFieldName
                            // result before it stays in the cell.
                            string newName = m_DatasetVector.GetAvailableFieldName(dataGridViewCell.Value.ToString());
                            dataGridViewCell.Value = newName;
                            object rowTag = m_dataGridViewPropertyStructs.Rows[dataGridViewCell.RowIndex].Tag;
                            // The caption follows the name only while the row has no Tag at all.
                            // Once a caption edit has set the Tag, later name edits no longer copy
                            // into the caption.
                            if (rowTag == null)
                            {
                                cell.Value = dataGridViewCell.Value;
                            }
                        }
                    }
                    else if (dataGridViewCell.ColumnIndex == 4)
                    {
                        try
                        {
                            // A length that parses as an int is kept as typed. Otherwise,
                            // including a null cell, the catch resets it from the row's type; for
                            // example "abc" in a Text row becomes 255.
                            int.Parse(dataGridViewCell.Value.ToString());
                            return;// 为数字
                        }
                        catch
                        {
                            // 字段最大长度的值必须是数字。
                            FieldType type = CommonToolkit.FieldTypeWrap.GetFieldType(m_dataGridViewPropertyStructs.Rows[dataGridViewCell.RowIndex].Cells[3].Value.ToString());
                            SetLengthCell(type, dataGridViewCell);
                            return;
                        }
                    }
                    else if (dataGridViewCell.ColumnIndex == 6 || dataGridViewCell.ColumnIndex == 5)
                    {
                        // When a row is required and its default is null or empty, column 5 is
                        // filled: LongBinary rows get the text "null", and others get
                        // m_strDefaultValue. Example: switching a new Int32 row to required with
                        // an empty default writes "0" if no earlier default was captured.
                        if (m_dataGridViewPropertyStructs.Rows[dataGridViewCell.RowIndex].Cells[6].Value.ToString().Equals(DataViewResources.String_Yes))
                        {
                            if (m_dataGridViewPropertyStructs.Rows[dataGridViewCell.RowIndex].Cells[5].Value == null || m_dataGridViewPropertyStructs.Rows[dataGridViewCell.RowIndex].Cells[5].Value.ToString().Length == 0)
                            {
                                DataGridViewCell type = m_dataGridViewPropertyStructs.Rows[dataGridViewCell.RowIndex].Cells[3];

                                FieldType fieldType = CommonToolkit.FieldTypeWrap.GetFieldType(type.Value.ToString());
                                if (fieldType != FieldType.LongBinary)
                                {
                                    m_dataGridViewPropertyStructs.Rows[dataGridViewCell.RowIndex].Cells[5].Value = m_strDefaultValue;
                                }
                                else
                                {
                                    m_dataGridViewPropertyStructs.Rows[dataGridViewCell.RowIndex].Cells[5].Value = "null";
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewPropertyStructs_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Buttons are recomputed only for writable, non-LinkTable datasets on non-OGC
                // datasources. Otherwise they keep the states UpdataDatasetInfo set.
                bool bRead = m_DatasetVector.Datasource.EngineType == EngineType.OGC;
                if (m_DatasetVector.Type != DatasetType.LinkTable && !m_DatasetVector.IsReadOnly && !bRead)
                {
                    m_buttonAddField.Enabled = true;
                    m_checkBoxShowDeleteWarning.Enabled = true;
                    List<DataGridViewRow> rowIndexArry = new List<DataGridViewRow>(); // 存放被选中行的index
                    GetSelectedRow(ref rowIndexArry);
                    if (rowIndexArry.Count == 0)
                    {
                        // With nothing selected, modify is disabled and delete keeps its previous
                        // state.
                        m_buttonModifyField.Enabled = false;
                    }
                    else
                    {
                        m_buttonModifyField.Enabled = true;
                        bool bSelectedSysField = false;
                        for (int i = 0; i < rowIndexArry.Count; i++)
                        {
                            object objValue = rowIndexArry[i].Cells[1].Value;
                            if (objValue != null)
                            {
                                // Deleting is blocked if any selected name starts with "*sm" or
                                // equals "SMUSERID", ignoring case. The length check keeps
                                // Substring from throwing on names shorter than three characters.
                                if ((objValue.ToString().Length >= 3) && (objValue.ToString().Substring(0, 3).ToLower().Equals("*sm") || objValue.ToString().ToUpper().Equals("SMUSERID")))
                                {
                                    bSelectedSysField = true;
                                    break;
                                }
                            }
                        }
                        m_buttonDeleteField.Enabled = !bSelectedSysField;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewPropertyStructs_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Commits the edit as soon as the cell turns dirty, so changes, including picks in
                // the type and required combo columns, reach CellValueChanged without waiting for
                // the cell to lose focus.
                m_dataGridViewPropertyStructs.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Has two modes. With bSave false, it binds the given dataset, reloads the grid and sets
        /// button states. With bSave true, it ignores the parameter and writes the grid into the
        /// dataset held by the DatasetVector property. Both modes end by clearing the modified
        /// flag, unless an exception is caught first.
        /// </summary>
        internal void UpdataDatasetInfo(DatasetVector dataset, bool bSave)
        {
            try
            {
                if (bSave)
                {
                    int index;
                    for (index = m_dataGridViewPropertyStructs.Rows.Count - 1; index >= 0; index--)
                    {
                        // Rows without a name are dropped first, walking backwards so removals do
                        // not shift rows not yet checked.
                        if (m_dataGridViewPropertyStructs.Rows[index].Cells[1].Value == null)
                        {
                            m_dataGridViewPropertyStructs.Rows.RemoveAt(index);
                        }
                    }

                    // 先删除在根据行索引修改FieldInfo和保存修改的数据集字段
                    FieldInfos dsFieldInfos = DatasetVector.FieldInfos;
                    // The first displayed row is remembered to restore scrolling after the reload.
                    // With no rows, FirstDisplayedCell is null and this throws into the outer
                    // catch, so nothing is saved.
                    int iFirstDisplayedRowIndex = m_dataGridViewPropertyStructs.FirstDisplayedCell.RowIndex;
                    bool isChanged = false;
                    // 删除
                    for (index = 0; index < dsFieldInfos.Count; index++)
                    {
                        // Each dataset field looks for a row tagged with a FieldInfo of the same
                        // Name. When one is found, its caption is copied into the dataset if it
                        // differs.
                        bool curRowExists = false;
                        for (int rowIndex = 0; rowIndex < m_dataGridViewPropertyStructs.Rows.Count; rowIndex++)
                        {
                            FieldInfo fieldInfo = m_dataGridViewPropertyStructs.Rows[rowIndex].Tag as FieldInfo;
                            if (fieldInfo != null &&
                                dsFieldInfos[index].Name.Equals(fieldInfo.Name))
                            {
                                curRowExists = true;
                                if (m_dataGridViewPropertyStructs.Rows[rowIndex].Cells[2].Value != null &&
                                    !dsFieldInfos[index].Caption.Equals(m_dataGridViewPropertyStructs.Rows[rowIndex].Cells[2].Value.ToString()))
                                {
                                    dsFieldInfos[index].Caption = m_dataGridViewPropertyStructs.Rows[rowIndex].Cells[2].Value.ToString();
                                }
                                break;
                            }
                        }

                        // A field with no matching row is removed from the dataset. Index steps
                        // back because later fields shift down. Example: with A, B, C where B's
                        // row was deleted, removing index 1 and stepping back makes the next pass
                        // read C at index 1.
                        if (!curRowExists)
                        {
                            string fieldName = dsFieldInfos[index].Name;
                            bool bSuccess = dsFieldInfos.Remove(index);
                            if (bSuccess)
                            {
                                string msg = string.Format(DataViewResources.String_DatasetVectorPropertyStructsControl_DeleteFieldSucceed, fieldName);
                                Application.ActiveApplication.Output.Output(msg, InfoType.Message);
                                isChanged = true;
                                index--;
                            }
                        }
                    }//for

                    // 增加
                    for (index = dsFieldInfos.Count; index < m_dataGridViewPropertyStructs.Rows.Count; index++)
                    {
                        bool bRight = true;
                        string fieldName = string.Empty;
                        try
                        {
                            // A null name leaves fieldName empty, which is then checked like any
                            // other name.
                            fieldName = m_dataGridViewPropertyStructs.Rows[index].Cells[1].Value.ToString();
                        }
                        catch
                        {
                        }

                        // Names the dataset reports as unavailable are logged as failed adds and
                        // skipped.
                        if (DatasetVector.IsAvailableFieldName(fieldName))
                        {
                            FieldInfo info = new FieldInfo();

                            info.Name = fieldName;
                            try
                            {
                                info.Caption = m_dataGridViewPropertyStructs.Rows[index].Cells[2].Value.ToString();
                            }
                            catch
                            {
                                // A missing caption falls back to the name, both in the FieldInfo
                                // and in the grid.
                                info.Caption = fieldName;
                                m_dataGridViewPropertyStructs.Rows[index].Cells[2].Value = fieldName;
                            }

                            info.Type = CommonToolkit.FieldTypeWrap.GetFieldType(m_dataGridViewPropertyStructs.Rows[index].Cells[3].Value.ToString());
                            // LongBinary fields get no MaxLength and show 0. For other types a
                            // non-numeric length clears bRight, which skips the add without any
                            // output message.
                            if (info.Type != FieldType.LongBinary)
                            {
                                string strMaxLength = m_dataGridViewPropertyStructs.Rows[index].Cells[4].Value.ToString();
                                // 字段长度可能不为数字
                                try// 为数字
                                {
                                    int maxLength = int.Parse(strMaxLength);
                                    info.MaxLength = maxLength;
                                }
                                catch// 字段最大长度的值必须是数字。
                                {
                                    bRight = false;
                                }
                            }
                            else
                            {
                                m_dataGridViewPropertyStructs.Rows[index].Cells[4].Value = 0;
                            }
                            try
                            {
                                // 获取允许用户输入的字段默认值，默认值的长度必须小于字段的最大长度
                                object value = m_dataGridViewPropertyStructs.Rows[index].Cells[5].Value;
                                if (value != null)
                                {
                                    string strDefaultValue = m_dataGridViewPropertyStructs.Rows[index].Cells[5].Value.ToString();
                                    // Only Char defaults are trimmed to MaxLength, with a warning.
                                    // Example: MaxLength 1 and default "ab" store "a". Other types
                                    // keep the text as entered.
                                    if (info.Type == FieldType.Char && info.MaxLength < strDefaultValue.Length)
                                    {
                                        strDefaultValue = strDefaultValue.Remove(info.MaxLength);
                                        m_dataGridViewPropertyStructs.Rows[index].Cells[5].Value = strDefaultValue;
                                        Application.ActiveApplication.Output.Output(string.Format(DataViewResources.String_Property_FieldInfoDefaultValueIsOverlong, info.Name));
                                    }

                                    info.DefaultValue = strDefaultValue;
                                }
                            }
                            catch
                            {
                            }

                            if (m_dataGridViewPropertyStructs.Rows[index].Cells[6].Value.ToString().Equals(DataViewResources.String_Yes))
                            {
                                info.IsRequired = true;
                            }
                            else
                            {
                                info.IsRequired = false;
                            }

                            if (bRight)
                            {
                                // Add returns -1 on failure, which is logged as a failed add;
                                // otherwise success is logged and isChanged set.
                                if (dsFieldInfos.Add(info) != -1)
                                {
                                    isChanged = true;
                                    string msg = string.Format(DataViewResources.String_DatasetVectorPropertyStructsControl_AddFieldSucceed, info.Name);
                                    Application.ActiveApplication.Output.Output(msg, InfoType.Message);
                                    m_dataGridViewPropertyStructs.Rows[index].Tag = dsFieldInfos;
                                }
                                else
                                {
                                    string message = string.Format(DataViewResources.String_AddFieldFailed, info.Name);
                                    Application.ActiveApplication.Output.Output(message, InfoType.Message);
                                }
                            }
                        }
                        else
                        {
                            string message = string.Format(DataViewResources.String_AddFieldFailed, fieldName);
                            Application.ActiveApplication.Output.Output(message, InfoType.Message);
                        }
                    }

                    // Restores scrolling to the remembered row if it still exists, otherwise to
                    // the last row.
                    if (iFirstDisplayedRowIndex < m_dataGridViewPropertyStructs.Rows.Count)
                    {
                        m_dataGridViewPropertyStructs.FirstDisplayedCell = m_dataGridViewPropertyStructs.Rows[iFirstDisplayedRowIndex].Cells[0];
                    }
                    else
                    {
                        m_dataGridViewPropertyStructs.FirstDisplayedCell =
                            m_dataGridViewPropertyStructs.Rows[
                                m_dataGridViewPropertyStructs.Rows.Count - 1].Cells[0];
                    }

                    int rowStartIndex = m_dataGridViewPropertyStructs.FirstDisplayedScrollingRowIndex;

                    m_dataGridViewPropertyStructs.CellValueChanged -= m_dataGridViewPropertyStructs_CellValueChanged;
                    // Reloading gives every row a FieldInfo tag from the stored fields, so the
                    // grid reflects what the dataset actually accepted. The handler is detached so
                    // this refill runs no validation.
                    InitializeDatasetVectorPropertyStructs();// 从数据库重新获取
                    m_dataGridViewPropertyStructs.CellValueChanged += m_dataGridViewPropertyStructs_CellValueChanged;
                    m_dataGridViewPropertyStructs.FirstDisplayedScrollingRowIndex = rowStartIndex;

                    // Delete stays disabled until a selection change enables it again.
                    m_buttonDeleteField.Enabled = false;

                    // When a field was removed or added, every open tabular or super-tabular
                    // window whose recordset belongs to this dataset (compared by reference)
                    // refreshes its recordset and reloads its display so the columns match the new
                    // structure.
                    if (isChanged)
                    {
                        //此处更新数据显示
                        for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                        {
                            IFormTabular formTabular = Application.ActiveApplication.MainForm.FormManager[i] as IFormTabular;
                            if (formTabular != null)
                            {
                                if (formTabular.TabularControl.Recordset.Dataset == m_DatasetVector)
                                {
                                    formTabular.TabularControl.Recordset.Refresh();
                                    (formTabular.TabularControl as TabularControl).FillRecordset();
                                }
                            }
                            IFormSuperTabular formSuperTabular = Application.ActiveApplication.MainForm.FormManager[i] as IFormSuperTabular;
                            if (formSuperTabular != null)
                            {
                                // A super-tabular window may have no recordset, so it is checked
                                // before its dataset is compared.
                                if (formSuperTabular.SuperTabular.Recordset != null)
                                {
                                    if (formSuperTabular.SuperTabular.Recordset.Dataset == m_DatasetVector)
                                    {
                                        formSuperTabular.SuperTabular.Recordset.Refresh();
                                        (formSuperTabular.SuperTabular as SuperTabular).ReplaceRecordset(formSuperTabular.SuperTabular.Recordset);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // This branch binds the dataset passed in. On OGC datasources the whole grid
                    // becomes read-only. For LinkTable or read-only datasets all editing controls
                    // are disabled; otherwise add and modify follow the OGC test. Delete starts
                    // disabled in every case until a selection enables it.
                    m_DatasetVector = dataset;
                    // 更新表格
                    m_dataGridViewPropertyStructs.CellValueChanged -= m_dataGridViewPropertyStructs_CellValueChanged;
                    InitializeDatasetVectorPropertyStructs();
                    m_dataGridViewPropertyStructs.CellValueChanged += m_dataGridViewPropertyStructs_CellValueChanged;

                    bool bRead = m_DatasetVector.Datasource.EngineType == EngineType.OGC;
                    m_dataGridViewPropertyStructs.ReadOnly = bRead;
                    if (m_DatasetVector.Type == DatasetType.LinkTable || m_DatasetVector.IsReadOnly)
                    {
                        m_buttonModifyField.Enabled = false;
                        m_buttonAddField.Enabled = false;
                        m_buttonModifyField.Enabled = false;
                        m_checkBoxShowDeleteWarning.Enabled = false;
                        m_buttonDeleteField.Enabled = false;
                    }
                    else
                    {
                        m_buttonModifyField.Enabled = !bRead;
                        m_buttonAddField.Enabled = !bRead;
                        m_buttonModifyField.Enabled = !bRead;
                        m_checkBoxShowDeleteWarning.Enabled = true;
                        m_buttonDeleteField.Enabled = false;
                    } 
                }

                SetModify(false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
