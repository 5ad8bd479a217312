/*
 * Shows the fields of one recordset record in a five-column grid and writes edited values back to
 * that record. Assigning Recordset calls OnDataChanged, which rebuilds the grid with one row per
 * field in field order, so grid row i stands for field i; SaveTabularInfo and UpdateTabularData
 * rely on that order when they read the value column back. Value cells report edits through their
 * ValueChanged event, which sets the modified flag and enables the Apply and Reset buttons. System
 * and binary fields are listed in m_listSysIndex so the hide-system-fields box can toggle just
 * those rows, while the hide-details box toggles every column except alias and value. Saving opens
 * the record with Edit, converts each non-system cell by its field type, then calls Update and
 * raises the geometry property changed event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using System.Reflection;
using SuperMap.Desktop.Properties;
using static SuperMap.Desktop.CommonToolkit;
using FieldInfo = SuperMap.Data.FieldInfo;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 表格类几何信息控件
    /// </summary>
    public class GeometryPropertyTabularControl : GeometryPropertyControlBase
    {
        /// <summary>
        /// Row indices of rows shown greyed and locked: system fields plus BINARY fields. It is
        /// filled while the rows are built, so each entry is also a field index; VisibleSysRows
        /// checks each entry against the current row count before using it.
        /// </summary>
        List<int> m_listSysIndex; // 系统字段的索引 。
        /// <summary>
        /// The record whose fields are shown; when it is null, FillTabularInfo only clears the
        /// grid.
        /// </summary>
        Recordset m_recordset;    // 表格索引的源数据（表格数据集记录集）。

        /// <summary>
        /// 构造函数。
        /// </summary>
        public GeometryPropertyTabularControl()
        {
            // If building the designer parts or attaching the handlers throws, the grid is set
            // read-only so that no values can be entered.
            try
            {
                InitializeComponent();
                this.Load += new EventHandler(GeometryPropertyTabularControl_Load);
                // Attaching any DataError handler stops DataGridView from showing its default
                // error dialog when a cell value cannot be converted or committed.
                m_dataGridView.DataError += new DataGridViewDataErrorEventHandler(this.m_dataGridView_DataError);
                // Committing on every dirty change makes each edit reach the cell value at once,
                // without the user having to leave the cell.
                m_dataGridView.CurrentCellDirtyStateChanged += new EventHandler(m_dataGridView_CurrentCellDirtyStateChanged);
                m_checkBoxHideSysFields.CheckedChanged += new System.EventHandler(this.m_checkBoxHideSysFields_CheckedChanged);
                m_listSysIndex = new List<int>();
            }
            catch
            {
                m_dataGridView.ReadOnly = true;
            }
        }

        /// <summary>
        /// Setting the record rebuilds the grid immediately through OnDataChanged, which also
        /// clears the modified state.
        /// </summary>
        public Recordset Recordset
        {
            get
            {
                return m_recordset;
            }
            set
            {
                m_recordset = value;
                OnDataChanged();
            }
        }

        /// <summary>
        /// Mirrors the details check box; true means only the alias and value columns stay visible.
        /// </summary>
        public bool IsHideDetails
        {
            get
            {
                return m_checkBoxHideDetails.Checked;
            }
            set
            {
                // Only a real change touches the check box, so assigning the current value does
                // nothing.
                if (m_checkBoxHideDetails.Checked != value)
                {
                    m_checkBoxHideDetails.Checked = value;
                    this.OnIsHideDetailsChanged(value);
                }
            }
        }

        /// <summary>
        /// Mirrors the system-fields check box; true means the rows listed in m_listSysIndex are
        /// hidden.
        /// </summary>
        public bool IsHideSysFields
        {
            get
            {
                return m_checkBoxHideSysFields.Checked;
            }
            set
            {
                if (m_checkBoxHideSysFields.Checked != value)
                {
                    m_checkBoxHideSysFields.Checked = value;
                    this.OnIsHideSysFieldsChanged(value);
                }
            }
        }

        /// <summary>
        /// Load 事件。
        /// </summary>
        private void GeometryPropertyTabularControl_Load(object sender, EventArgs e)
        {
            // The designer texts are placeholders; the localized captions are applied once the
            // control loads.
            ProcessUIString();
        }

        /// <summary>
        /// CurrentCellDirtyStateChanged 事件。
        /// </summary>
        private void m_dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A commit that fails here is ignored, and the user can keep editing the cell.
            try
            {
                m_dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            catch
            {
            }
        }

        /// <summary>
        /// DataError 事件。
        /// </summary>
        private void m_dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Cancel is left false, so the error is absorbed by this handler and nothing more is
            // done with it.
            e.Cancel = false;
        }

        /// <summary>
        /// CellBeginEdit 事件。
        /// </summary>
        private void m_dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Header cells report negative indices, so they are skipped.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {

                DataGridViewNumbricTextBoxCell cel = this.m_dataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewNumbricTextBoxCell;
                // Removing the handler before adding it keeps exactly one subscription per cell,
                // however many times editing starts on that cell.
                cel.ValueChanged -= new DataGridViewNumbricTextBoxCell.ValueChangedEventHandler(cell_ValueChanged);
                cel.ValueChanged += new DataGridViewNumbricTextBoxCell.ValueChangedEventHandler(cell_ValueChanged);
            }
        }

        private void cell_ValueChanged(object sender, DataGridViewNumbricTextBoxCell.ValueChangedEventArgs e)
        {
            // The cell's IsModify flag sets both the modified state and whether Apply and Reset
            // can be clicked.
            SetModifyed(e.IsModify);
        }

        private void m_checkBoxHideSysFields_CheckedChanged(object sender, EventArgs e)
        {
            // Rows are shown when the box is cleared; the raised event carries the checked state,
            // where true means hidden.
            VisibleSysRows(!m_checkBoxHideSysFields.Checked);
            this.OnIsHideSysFieldsChanged(m_checkBoxHideSysFields.Checked);
        }

        private void m_checkBoxHideDetails_CheckedChanged(object sender, EventArgs e)
        {
            // isVisible is the inverse of the checked state, so the !isVisible passed on below is
            // the hide flag.
            bool isVisible = !m_checkBoxHideDetails.Checked;
            VisibleDetailColumns(isVisible);
            this.OnIsHideDetailsChanged(!isVisible);
        }

        /// <summary>
        /// ResumeClick 事件。
        /// </summary>
        private void m_buttonResume_Click(object sender, EventArgs e)
        {
            try
            {
                // Removing all rows first and then reloading with bSave false throws away every
                // pending edit and shows the stored values again.
                m_dataGridView.Rows.Clear();
                UpdateTabularData(false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// ApplyClick 事件。
        /// </summary>
        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Exceptions are absorbed here; SaveTabularInfo already writes its own failures to
                // the application output.
                SaveTabularInfo();
            }
            catch
            {
            }
        }

        protected override void OnDataChanged()
        {
            // The base runs first, then the grid is rebuilt from the current Recordset.
            base.OnDataChanged();
            FillTabularInfo();
        }

        public override void ApplyPropertyData()
        {
            // The base part is applied before the tabular values are saved; a failure is written
            // to the application output as a stack trace only.
            base.ApplyPropertyData();
            try
            {
                SaveTabularInfo();
            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void ProcessUIString()
        {
            this.m_buttonApply.Text = SuperMap.Desktop.Properties.Resources.String_Button_Apply;
            this.m_buttonResume.Text = UI.Properties.ControlsResources.String_Button_ReSet;
            this.m_clmFieldAlia.HeaderText = UI.Properties.ControlsResources.String_GeometryPropertyTabularControl_DataGridViewColumnFieldCaption;
            this.m_clmFieldName.HeaderText = UI.Properties.ControlsResources.String_GeometryPropertyTabularControl_DataGridViewColumnFieldName;
            this.m_clmFieldType.HeaderText = UI.Properties.ControlsResources.String_GeometryPropertyTabularControl_DatGridViewColumnFieldType;
            this.m_clmMustFill.HeaderText = UI.Properties.ControlsResources.String_GeometryPropertyTabularControl_DataGridViewColumnMustFill;
            this.m_clmValue.HeaderText = UI.Properties.ControlsResources.String_GeometryPropertyTabularControl_DataGridViewColumnFieldValue;
            this.m_checkBoxHideSysFields.Text = UI.Properties.ControlsResources.String_GeometryPropertyTabularControl_CheckBoxHideSysFieldProperty;
            this.m_checkBoxHideDetails.Text = UI.Properties.ControlsResources.String_GeometryPropertyTabularControl_CheckBoxHideDetails;
        }

        private void FillTabularInfo()
        {
            try
            {
                // With no record the grid is emptied, and the buttons and read-only flags keep
                // whatever state they already had.
                if (Recordset == null)
                {
                    this.m_dataGridView.Rows.Clear();
                    return;
                }
                FieldInfos fis = Recordset.GetFieldInfos();
                // These enabled states are overwritten by SetModifyed(false) at the end, so both
                // buttons end disabled until a cell reports an edit; the read-only flag on the
                // value column does remain in effect.
                m_buttonApply.Enabled = !Recordset.Dataset.IsReadOnly;
                m_buttonResume.Enabled = !Recordset.Dataset.IsReadOnly;
                m_clmValue.ReadOnly = Recordset.Dataset.IsReadOnly;
                // 记录原始第一个显示的行的索引。
                int firstIndex = m_dataGridView.FirstDisplayedScrollingRowIndex;
                // Rows are rebuilt from scratch, so m_listSysIndex has to be cleared as well, or
                // stale indices would hide the wrong rows.
                m_dataGridView.Rows.Clear();
                m_listSysIndex.Clear();
                FieldInfo fi = null;
                for (int i = 0; i < fis.Count; i++)
                {
                    fi = fis[i];
                    // Adding exactly one row per field, in field order, keeps row i matched to
                    // field i, which the save code depends on.
                    m_dataGridView.Rows.Add();
                    // Because BINARY fields are put in m_listSysIndex too, the hide-system-fields
                    // box hides them along with the system fields.
                    if (fi.IsSystemField || fi.Type == FieldType.BINARY)
                    {   // 系统字段以及不能显示的FieldType(BINARY)的FieldInfo添加系统字段标识符，同时记录索引。
                        m_listSysIndex.Add(i);
                        // The grey text on a light background marks these rows as not editable.
                        this.m_dataGridView.Rows[i].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                        this.m_dataGridView.Rows[i].DefaultCellStyle.ForeColor = SystemColors.GrayText;
                        // The mark prefix is display text only; saving checks IsSystemField and
                        // never reads this cell.
                        m_dataGridView[this.m_clmFieldName.Index, i].Value = UI.Properties.ControlsResources.String_SysFieldMark + fi.Name;
                        this.m_dataGridView[this.m_clmValue.Index, i].ReadOnly = true;
                    }
                    else
                    {
                        m_dataGridView[this.m_clmFieldName.Index, i].Value = fi.Name;
                        // Editable fields follow the dataset, so a read-only dataset locks every
                        // value cell.
                        this.m_dataGridView[this.m_clmValue.Index, i].ReadOnly = Recordset.Dataset.IsReadOnly;
                    }

                    // 字段标题。
                    m_dataGridView[this.m_clmFieldAlia.Index, i].Value = fi.Caption;

                    // 字段类型。
                    m_dataGridView[this.m_clmFieldType.Index, i].Value = SuperMap.Desktop.CommonToolkit.FieldTypeWrap.GetFieldTypeName(fi.Type);

                    // 是否必填。
                    if (fi.IsRequired)
                    {
                        m_dataGridView[this.m_clmMustFill.Index, i].Value = UI.Properties.ControlsResources.String_Yes;
                    }
                    else
                    {
                        m_dataGridView[this.m_clmMustFill.Index, i].Value = UI.Properties.ControlsResources.String_No;
                    }

                    // m_clmValue is a numeric text box column, so its cells are expected to be
                    // DataGridViewNumbricTextBoxCell; MaxLength and ValueType are taken from the
                    // field.
                    DataGridViewNumbricTextBoxCell value = m_dataGridView[this.m_clmValue.Index, i] as DataGridViewNumbricTextBoxCell;
                    value.MaxLength = fi.MaxLength;
                    value.ValueType = GetValueType(fi);
                    // 属性值。
                    object objValue = Recordset.GetFieldValue(i);
                    // Each numeric type sets the cell's numeric mode and assigns through Value,
                    // and a null field stores null; the non-numeric branches write BaseValue and
                    // leave the cell empty when the field is null.
                    if (fi.Type == FieldType.Double)
                    {
                        value.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.NT_DOUBLE;
                        if (objValue != null)
                            value.Value = (double)objValue;
                        else
                            m_dataGridView[this.m_clmValue.Index, i].Value = null;
                    }
                    else if (fi.Type == FieldType.Single)
                    {
                        value.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.NT_SINGLE;
                        // The float is widened to double and rounded to 6 decimals to hide
                        // widening noise: 0.1f becomes 0.10000000149011612 as a double and is
                        // shown as 0.1.
                        if (objValue != null)
                            value.Value = Math.Round((double)(float)objValue, 6);
                        else
                            m_dataGridView[this.m_clmValue.Index, i].Value = null;
                    }
                    else if (fi.Type == FieldType.Int16)
                    {
                        value.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.NT_INTEGER16;
                        if (objValue != null)
                            value.Value = Convert.ToInt16(objValue);
                        else
                            m_dataGridView[this.m_clmValue.Index, i].Value = null;
                    }
                    else if (fi.Type == FieldType.Int32)
                    {
                        value.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.NT_INTEGER;
                        if (objValue != null)
                            value.Value = Convert.ToInt32(objValue);
                        else
                            m_dataGridView[this.m_clmValue.Index, i].Value = null;
                    }
                    else if (fi.Type == FieldType.Int64)
                    {
                        value.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.NT_INTEGER64;
                        if (objValue != null)
                            value.Value = Convert.ToInt64(objValue);
                        else
                            m_dataGridView[this.m_clmValue.Index, i].Value = null;
                    }
                    else if (fi.Type == FieldType.DateTime)
                    {
                        value.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.NT_NOTNUMERIC;
                        if (objValue != null)
                        {
                            DateTime dt = (DateTime)objValue;
                            // Fixed 24-hour format with seconds; any fractions of a second are not
                            // shown.
                            value.BaseValue = dt.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }
                    else if (fi.Type == FieldType.BINARY)
                    {
                        value.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.NT_NOTNUMERIC;
                        if (objValue != null)
                        {
                            // Binary contents are not displayed; a non-null value shows only this
                            // placeholder text.
                            value.BaseValue = "BinaryData";
                        }
                    }
                    else
                    {
                        value.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.NT_NOTNUMERIC;
                        if (objValue != null)
                            value.BaseValue = objValue;
                    }
                }

                // Visibility is applied again after the rebuild, because the new rows start
                // visible and must follow the current check boxes.
                VisibleSysRows(!m_checkBoxHideSysFields.Checked);
                VisibleDetailColumns(!m_checkBoxHideDetails.Checked);

                // 在原第一个显示的行存在并且该行可见时，以原行为行显示顶行。否则如果有显示顶行的单元，以该单元的行为行显示顶行。
                if ((firstIndex != -1) && firstIndex < m_dataGridView.Rows.Count && m_dataGridView.Rows[firstIndex].Visible)
                {
                    // The old scroll position is restored only if that row still exists and is
                    // visible; otherwise the grid scrolls to the row of the first displayed cell.
                    m_dataGridView.FirstDisplayedScrollingRowIndex = firstIndex;
                }
                else if (m_dataGridView.FirstDisplayedCell != null)
                {
                    m_dataGridView.FirstDisplayedScrollingRowIndex = m_dataGridView.FirstDisplayedCell.RowIndex;
                }

                // A fresh load counts as unmodified.
                SetModifyed(false);
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the output, not the exception message.
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        // 保存更改。
        private void SaveTabularInfo()
        {
            try
            {
                // A null Recordset throws inside this try and is reported to the output, so
                // nothing is written.
                FieldInfos fis = Recordset.GetFieldInfos();
                FieldInfo fi = null;
                // Edit opens the current record for writing; all the field changes below are
                // committed together by Update after the loop.
                Recordset.Edit();
                for (int i = 0; i < fis.Count; i++)
                {
                    fi = fis[i];
                    // System fields are never written; BINARY fields pass this check but are
                    // skipped by the switch.
                    if (!fi.IsSystemField)
                    {
                        // 要设置的属性值。
                        Object objValue = null;

                        // 获取输入的数值。
                        DataGridViewCell cl = m_dataGridView.Rows[i].Cells[this.m_clmValue.Index];
                        // Reads what the cell would hold after leaving it, so text still in the
                        // editor is included. An empty string counts as no value and leaves
                        // objValue null.
                        string enterStr = cl.GetEditedFormattedValue(i, DataGridViewDataErrorContexts.LeaveControl).ToString();
                        if (!enterStr.Equals(string.Empty))
                        {
                            if (cl is DataGridViewNumbricTextBoxCell)
                            {
                                DataGridViewNumbricTextBoxCell colFormat = cl as DataGridViewNumbricTextBoxCell;
                                // Numeric cells supply their typed Value; other cells give the raw
                                // cell value.
                                if (colFormat.CellValueType != DataGridViewNumbricTextBoxCell.NumericType.NT_NOTNUMERIC)
                                    objValue = colFormat.Value;
                                else
                                    objValue = cl.Value;

                            }
                            else
                            {
                                objValue = cl.Value;
                            }
                        }

                        // Empty input sets the field to null; if that throws, the error is ignored
                        // and the loop moves on to the next field.
                        if (objValue == null)
                        {
                            try
                            {
                                Recordset.SetFieldValueNull(i);
                            }
                            catch { }
                            continue;
                        }

                        switch (fi.Type)
                        {
                            case FieldType.BINARY:                         // 不支持修改的类型，直接跳过。
                                break;
                            case FieldType.Boolean:
                            case FieldType.Byte:
                            case FieldType.Int16:
                            case FieldType.Int32:
                            case FieldType.Single:
                            case FieldType.Double:
                            case FieldType.Int64:
                            case FieldType.DateTime:
                                try
                                {
                                    // 数值等类型的属性，通过反射调用与类型对应的设置方法。
                                    Type recordsetType = typeof(Recordset);
                                    Type convertType = typeof(System.Convert);
                                    // The names of the conversion and setter methods are built
                                    // from the name of the field's value type. Each type in this case
                                    // group therefore depends on matching Convert.To… and
                                    // Recordset.Set… names. A failed lookup or conversion is
                                    // swallowed, and that field is left unchanged.
                                    string typeName = GetValueType(fi).Name;
                                    // Example for an Int32 field: typeName is Int32 and fieldType
                                    // is System.Int32, so Convert.ToInt32(string) is found,
                                    // followed by the Recordset method SetInt32 taking (Int32,
                                    // Int32).
                                    Type fieldType = Type.GetType("System." + typeName);
                                    MethodInfo convertMethod = convertType.GetMethod("To" + typeName, new Type[] { typeof(string) });
                                    MethodInfo setValueMethod = recordsetType.GetMethod("Set" + typeName, new Type[] { typeof(Int32), fieldType });

                                    Object convertedObjValue = convertMethod.Invoke(null, new Object[] { objValue.ToString() });
                                    setValueMethod.Invoke(Recordset, new Object[] { i, convertedObjValue });
                                }
                                catch { }
                                break;
                            default:            // 字符型属性，直接装成字符串，考虑字符内容长度限制。
                                try
                                {
                                    // Every other type, including the text types, is written as a
                                    // string passed through StringWrap.SubString with the field's
                                    // MaxLength.
                                    string valueText = objValue.ToString();
                                    string subString = StringWrap.SubString(valueText, fi.MaxLength);
                                    Recordset.SetFieldValue(i, subString);
                                }
                                catch { }
                                break;

                        }

                    }

                }
                // Update runs even if some fields failed, and it writes whatever values were set;
                // the changed event then tells listeners that the record changed.
                Recordset.Update();
                RaiseGeometryPropertyChangedEvent(new GeometryPropertyEventArgs());

                // A successful save clears the modified state and disables Apply and Reset.
                SetModifyed(false);
            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// With bSave true this writes the grid back the same way SaveTabularInfo does, but any
        /// failure is swallowed without output; with bSave false it reloads the grid from the
        /// record the way FillTabularInfo does. Either way it ends by clearing the modified state.
        /// </summary>
        internal void UpdateTabularData(bool bSave)
        {
            try
            {
                // Field infos are read first for both branches; if this throws, the whole call
                // ends in the outer catch.
                FieldInfos fis = Recordset.GetFieldInfos();
                if (bSave)
                {
                    FieldInfo fi = null;
                    Recordset.Edit();
                    for (int i = 0; i < fis.Count; i++)
                    {
                        fi = fis[i];
                        if (!fi.IsSystemField)
                        {
                            // 要设置的属性值。
                            Object objValue = null;

                            // 获取输入的数值。
                            DataGridViewCell cl = m_dataGridView.Rows[i].Cells[this.m_clmValue.Index];
                            string enterStr = cl.GetEditedFormattedValue(i, DataGridViewDataErrorContexts.LeaveControl).ToString();
                            if (!enterStr.Equals(string.Empty))
                            {
                                if (cl is DataGridViewNumbricTextBoxCell)
                                {
                                    DataGridViewNumbricTextBoxCell colFormat = cl as DataGridViewNumbricTextBoxCell;
                                    if (colFormat.CellValueType != DataGridViewNumbricTextBoxCell.NumericType.NT_NOTNUMERIC)
                                        objValue = colFormat.Value;
                                    else
                                        objValue = cl.Value;

                                }
                                else
                                {
                                    objValue = cl.Value;
                                }
                            }

                            if (objValue == null)
                            {
                                try
                                {
                                    Recordset.SetFieldValueNull(i);
                                }
                                catch { }
                                continue;
                            }

                            switch (fi.Type)
                            {
                                case FieldType.BINARY:                         // 不支持修改的类型，直接跳过。
                                    break;
                                case FieldType.Boolean:
                                case FieldType.Byte:
                                case FieldType.Int16:
                                case FieldType.Int32:
                                case FieldType.Single:
                                case FieldType.Double:
                                case FieldType.Int64:
                                case FieldType.DateTime:
                                    try
                                    {
                                        // 数值等类型的属性，通过反射调用与类型对应的设置方法。
                                        Type recordsetType = typeof(Recordset);
                                        Type convertType = typeof(System.Convert);
                                        // Same name-based lookup as in SaveTabularInfo: a Boolean
                                        // field calls Convert.ToBoolean(string), then the
                                        // Recordset method SetBoolean taking (Int32, Boolean).
                                        string typeName = GetValueType(fi).Name;
                                        Type fieldType = Type.GetType("System." + typeName);
                                        MethodInfo convertMethod = convertType.GetMethod("To" + typeName, new Type[] { typeof(string) });
                                        MethodInfo setValueMethod = recordsetType.GetMethod("Set" + typeName, new Type[] { typeof(Int32), fieldType });

                                        Object convertedObjValue = convertMethod.Invoke(null, new Object[] { objValue.ToString() });
                                        setValueMethod.Invoke(Recordset, new Object[] { i, convertedObjValue });
                                    }
                                    catch { }
                                    break;
                                default:            // 字符型属性，直接装成字符串，考虑字符内容长度限制。
                                    try
                                    {
                                        string valueText = objValue.ToString();
                                        string subString = StringWrap.SubString(valueText, fi.MaxLength);
                                        Recordset.SetFieldValue(i, subString);
                                    }
                                    catch { }
                                    break;

                            }

                        }

                    }
                    // Update commits all the values set above in one step, then listeners are told
                    // that the record changed.
                    Recordset.Update();
                    RaiseGeometryPropertyChangedEvent(new GeometryPropertyEventArgs());
                }
                else
                {
                    try
                    {
                        // The same rebuild as in FillTabularInfo, with its own simpler way of
                        // restoring the scroll position.
                        m_buttonApply.Enabled = !Recordset.Dataset.IsReadOnly;
                        m_buttonResume.Enabled = !Recordset.Dataset.IsReadOnly;
                        m_clmValue.ReadOnly = Recordset.Dataset.IsReadOnly;
                        // 记录原始第一个显示的行的索引。
                        int firstIndex = m_dataGridView.FirstDisplayedScrollingRowIndex;
                        m_dataGridView.Rows.Clear();
                        m_listSysIndex.Clear();
                        FieldInfo fi = null;
                        for (int i = 0; i < fis.Count; i++)
                        {
                            fi = fis[i];
                            m_dataGridView.Rows.Add();
                            if (fi.IsSystemField || fi.Type == FieldType.BINARY)
                            {   // 系统字段以及不能显示的FieldType(BINARY)的FieldInfo添加系统字段标识符，同时记录索引。
                                m_listSysIndex.Add(i);
                                this.m_dataGridView.Rows[i].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                                this.m_dataGridView.Rows[i].DefaultCellStyle.ForeColor = SystemColors.GrayText;
                                m_dataGridView[this.m_clmFieldName.Index, i].Value = UI.Properties.ControlsResources.String_SysFieldMark + fi.Name;
                                this.m_dataGridView[this.m_clmValue.Index, i].ReadOnly = true;
                            }
                            else
                            {
                                m_dataGridView[this.m_clmFieldName.Index, i].Value = fi.Name;
                                this.m_dataGridView[this.m_clmValue.Index, i].ReadOnly = Recordset.Dataset.IsReadOnly;
                            }

                            // 字段标题。
                            m_dataGridView[this.m_clmFieldAlia.Index, i].Value = fi.Caption;

                            // 字段类型。
                            m_dataGridView[this.m_clmFieldType.Index, i].Value = SuperMap.Desktop.CommonToolkit.FieldTypeWrap.GetFieldTypeName(fi.Type);

                            // 是否必填。
                            if (fi.IsRequired)
                            {
                                m_dataGridView[this.m_clmMustFill.Index, i].Value = UI.Properties.ControlsResources.String_Yes;
                            }
                            else
                            {
                                m_dataGridView[this.m_clmMustFill.Index, i].Value = UI.Properties.ControlsResources.String_No;
                            }


                            DataGridViewNumbricTextBoxCell value = m_dataGridView[this.m_clmValue.Index, i] as DataGridViewNumbricTextBoxCell;
                            value.MaxLength = fi.MaxLength;
                            value.ValueType = GetValueType(fi);
                            // 属性值。
                            object objValue = Recordset.GetFieldValue(i);
                            if (fi.Type == FieldType.Double)
                            {
                                value.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.NT_DOUBLE;
                                if (objValue != null)
                                    value.Value = (double)objValue;
                                else
                                    m_dataGridView[this.m_clmValue.Index, i].Value = null;
                            }
                            else if (fi.Type == FieldType.Single)
                            {
                                value.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.NT_SINGLE;
                                if (objValue != null)
                                    value.Value = Math.Round((double)(float)objValue, 6);
                                else
                                    m_dataGridView[this.m_clmValue.Index, i].Value = null;
                            }
                            else if (fi.Type == FieldType.Int16)
                            {
                                value.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.NT_INTEGER16;
                                if (objValue != null)
                                    value.Value = Convert.ToInt16(objValue);
                                else
                                    m_dataGridView[this.m_clmValue.Index, i].Value = null;
                            }
                            else if (fi.Type == FieldType.Int32)
                            {
                                value.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.NT_INTEGER;
                                if (objValue != null)
                                    value.Value = Convert.ToInt32(objValue);
                                else
                                    m_dataGridView[this.m_clmValue.Index, i].Value = null;
                            }
                            else if (fi.Type == FieldType.Int64)
                            {
                                value.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.NT_INTEGER64;
                                if (objValue != null)
                                    value.Value = Convert.ToInt64(objValue);
                                else
                                    m_dataGridView[this.m_clmValue.Index, i].Value = null;
                            }
                            else if (fi.Type == FieldType.DateTime)
                            {
                                value.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.NT_NOTNUMERIC;
                                if (objValue != null)
                                {
                                    DateTime dt = (DateTime)objValue;
                                    value.BaseValue = dt.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                            }
                            else if (fi.Type == FieldType.BINARY)
                            {
                                value.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.NT_NOTNUMERIC;
                                if (objValue != null)
                                {
                                    value.BaseValue = "BinaryData";
                                }
                            }
                            else
                            {
                                value.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.NT_NOTNUMERIC;
                                if (objValue != null)
                                    value.BaseValue = objValue;

                            }
                        }

                        VisibleSysRows(!m_checkBoxHideSysFields.Checked);
                        VisibleDetailColumns(!m_checkBoxHideDetails.Checked);

                        // A firstIndex of -1, meaning no row was displayed, maps to row 0; any
                        // exception from setting the position is absorbed by the catch below.
                        m_dataGridView.FirstDisplayedScrollingRowIndex = (firstIndex == -1) ? 0 : firstIndex;
                    }
                    catch
                    {
                    }
                }

                // Runs after either branch, so Apply and Reset end disabled after a reload as well
                // as after a save.
                SetModifyed(false);


            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows or hides only the rows listed in m_listSysIndex; indices outside the current row
        /// range are skipped.
        /// </summary>
        private void VisibleSysRows(bool visible)
        {
            try
            {
                foreach (int i in m_listSysIndex)
                {
                    if (i < m_dataGridView.Rows.Count && i >= 0)
                    {
                        m_dataGridView.Rows[i].Visible = visible;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the base class's IsModifyed flag and the enabled state of Apply and Reset in step
        /// with each other.
        /// </summary>
        private void SetModifyed(bool bModifyed)
        {
            try
            {
                this.IsModifyed = bModifyed;
                m_buttonApply.Enabled = bModifyed;
                m_buttonResume.Enabled = bModifyed;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps a field type to the CLR type used for the value cell and for the reflection-based
        /// save. Text-like and unsupported types, and any type not listed, resolve to string;
        /// BINARY gives Byte[], but the save code skips BINARY fields.
        /// </summary>
        private Type GetValueType(FieldInfo fieldInfo)
        {
            Type valueType = typeof(string);
            try
            {
                switch (fieldInfo.Type)
                {
                    case FieldType.Boolean:
                        valueType = typeof(System.Boolean);
                        break;
                    case FieldType.Byte:
                        valueType = typeof(System.Byte);
                        break;
                    case FieldType.Int16:
                        valueType = typeof(System.Int16);
                        break;
                    case FieldType.Int32:
                        valueType = typeof(System.Int32);
                        break;
                    case FieldType.Int64:
                        valueType = typeof(System.Int64);
                        break;
                    case FieldType.Single:
                        valueType = typeof(System.Single);
                        break;
                    case FieldType.Double:
                        valueType = typeof(System.Double);
                        break;
                    case FieldType.Char:
                        valueType = typeof(System.String);
                        break;
                    case FieldType.WText:
                        valueType = typeof(System.String);
                        break;
                    case FieldType.DateTime:
                        valueType = typeof(System.DateTime);
                        break;
                    case FieldType.BINARY:
                        valueType = typeof(Byte[]);
                        break;
                    case FieldType.DEFAULT:
                    case FieldType.Geometry:
                    case FieldType.GEOMETRY3D:
                    case FieldType.GRID:
                    case FieldType.IMAGE:
                    case FieldType.LongBinary:
                    case FieldType.LOOSE:
                    case FieldType.NONE:
                    case FieldType.TABLE:
                    case FieldType.Text:
                        valueType = typeof(System.String);
                        break;
                    default:
                        break;
                }
            }
            catch { }
            return valueType;
        }

        private void VisibleDetailColumns(bool visible)
        {
            try
            {
                // Hides or shows the name, type and required columns; the alias and value columns
                // are never changed here.
                foreach (DataGridViewColumn column in m_dataGridView.Columns)
                {
                    if (column.Index != m_clmFieldAlia.Index && column.Index != m_clmValue.Index)
                    {
                        column.Visible = visible;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// IsHideSysFieldsChanged 事件的参数类。
        /// </summary>
        public class IsHideFieldsArgs : EventArgs
        {
            /// <summary>
            /// Carries the new hide flag to subscribers of IsHideSysFieldsChanged and
            /// IsHideDetailsChanged; true means hidden.
            /// </summary>
            private bool m_isHide;
            public IsHideFieldsArgs(bool isHide)
            {
                this.m_isHide = isHide;
            }

            public bool IsHide
            {
                get
                {
                    return this.m_isHide;
                }
                set
                {
                    this.m_isHide = value;
                }
            }
        }
        /// <summary>
        /// Both delegates share the same argument type.
        /// </summary>
        public delegate void HideSysFieldsEventHandler(object sender, IsHideFieldsArgs e);
        public delegate void HideDetailsEventHandler(object sender, IsHideFieldsArgs e);



        /// <summary>
        /// 属性IsHideSysFields改变引发的事件。
        /// </summary>
        public event HideSysFieldsEventHandler IsHideSysFieldsChanged;
        private void OnIsHideSysFieldsChanged(bool isHide)
        {
            // The event is raised only when at least one handler is attached.
            if (IsHideSysFieldsChanged != null)
            {
                IsHideSysFieldsChanged(this, new IsHideFieldsArgs(isHide));
            }
        }

        /// <summary>
        /// 属性IsHideDetails改变引发的事件。
        /// </summary>
        public event HideDetailsEventHandler IsHideDetailsChanged;
        private void OnIsHideDetailsChanged(bool isHide)
        {
            // The argument gives the new hidden state of the detail columns.
            if (IsHideDetailsChanged != null)
            {
                IsHideDetailsChanged(this, new IsHideFieldsArgs(isHide));
            }
        }

        #region 变量
        /// <summary>
        /// 设计所需的变量名称。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView m_dataGridView;
        private SuperMap.Desktop.UI.UIButton m_buttonResume;
        private SuperMap.Desktop.UI.UIButton m_buttonApply;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxHideSysFields;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmFieldName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmFieldAlia;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmFieldType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmMustFill;
        /// <summary>
        /// This column creates the numeric cells that the load and save code cast to
        /// DataGridViewNumbricTextBoxCell.
        /// </summary>
        private SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn m_clmValue;
        private UICheckBox m_checkBoxHideDetails;
        #endregion

        /// <summary>
        /// Only the designer component container is disposed here; the base Dispose handles the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Builds the grid with five columns in the order name, alias, type, required, value; the
        /// value column starts read-only and each cell's state is set during loading. The details
        /// box starts checked before its handler is attached, so the detail columns are hidden from
        /// the first load.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_clmFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clmFieldAlia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clmFieldType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clmMustFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clmValue = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.m_buttonResume = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonApply = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxHideSysFields = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxHideDetails = new SuperMap.Desktop.UI.UICheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_clmFieldName,
            this.m_clmFieldAlia,
            this.m_clmFieldType,
            this.m_clmMustFill,
            this.m_clmValue});
            this.m_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dataGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.Size = new System.Drawing.Size(485, 181);
            this.m_dataGridView.TabIndex = 0;
            this.m_dataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_dataGridView_CellBeginEdit);
            // 
            // m_clmFieldName
            // 
            this.m_clmFieldName.HeaderText = "FieldName";
            this.m_clmFieldName.MinimumWidth = 40;
            this.m_clmFieldName.Name = "m_clmFieldName";
            this.m_clmFieldName.ReadOnly = true;
            this.m_clmFieldName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_clmFieldAlia
            // 
            this.m_clmFieldAlia.HeaderText = "FieldAlia";
            this.m_clmFieldAlia.MinimumWidth = 40;
            this.m_clmFieldAlia.Name = "m_clmFieldAlia";
            this.m_clmFieldAlia.ReadOnly = true;
            this.m_clmFieldAlia.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_clmFieldType
            // 
            this.m_clmFieldType.HeaderText = "FieldType";
            this.m_clmFieldType.Name = "m_clmFieldType";
            this.m_clmFieldType.ReadOnly = true;
            this.m_clmFieldType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_clmMustFill
            // 
            this.m_clmMustFill.HeaderText = "MustFill";
            this.m_clmMustFill.MinimumWidth = 10;
            this.m_clmMustFill.Name = "m_clmMustFill";
            this.m_clmMustFill.ReadOnly = true;
            this.m_clmMustFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_clmMustFill.Width = 60;
            // 
            // m_clmValue
            // 
            this.m_clmValue.HeaderText = "Value";
            this.m_clmValue.MinimumWidth = 40;
            this.m_clmValue.Name = "m_clmValue";
            this.m_clmValue.ReadOnly = true;
            this.m_clmValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_clmValue.Width = 120;
            // 
            // m_buttonResume
            // 
            this.m_buttonResume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonResume.Location = new System.Drawing.Point(321, 187);
            this.m_buttonResume.Name = "m_buttonResume";
            this.m_buttonResume.Size = new System.Drawing.Size(75, 23);
            this.m_buttonResume.TabIndex = 11;
            this.m_buttonResume.Text = "reset";
            this.m_buttonResume.UseVisualStyleBackColor = true;
            this.m_buttonResume.Click += new System.EventHandler(this.m_buttonResume_Click);
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApply.Location = new System.Drawing.Point(402, 187);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 10;
            this.m_buttonApply.Text = "apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_checkBoxHideSysFields
            // 
            this.m_checkBoxHideSysFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxHideSysFields.AutoSize = true;
            this.m_checkBoxHideSysFields.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxHideSysFields.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxHideSysFields.InformationText = "";
            this.m_checkBoxHideSysFields.Location = new System.Drawing.Point(3, 191);
            this.m_checkBoxHideSysFields.Name = "m_checkBoxHideSysFields";
            this.m_checkBoxHideSysFields.Size = new System.Drawing.Size(198, 16);
            this.m_checkBoxHideSysFields.TabIndex = 12;
            this.m_checkBoxHideSysFields.Text = "hide property of systemfields";
            this.m_checkBoxHideSysFields.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxHideDetails
            // 
            this.m_checkBoxHideDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxHideDetails.AutoSize = true;
            this.m_checkBoxHideDetails.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxHideDetails.Checked = true;
            this.m_checkBoxHideDetails.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxHideDetails.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxHideDetails.InformationText = "";
            this.m_checkBoxHideDetails.Location = new System.Drawing.Point(197, 191);
            this.m_checkBoxHideDetails.Name = "m_checkBoxHideDetails";
            this.m_checkBoxHideDetails.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxHideDetails.TabIndex = 13;
            this.m_checkBoxHideDetails.Text = "hide details";
            this.m_checkBoxHideDetails.UseVisualStyleBackColor = false;
            this.m_checkBoxHideDetails.CheckedChanged += new System.EventHandler(this.m_checkBoxHideDetails_CheckedChanged);
            // 
            // GeometryPropertyTabularControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_checkBoxHideDetails);
            this.Controls.Add(this.m_checkBoxHideSysFields);
            this.Controls.Add(this.m_buttonResume);
            this.Controls.Add(this.m_buttonApply);
            this.Controls.Add(this.m_dataGridView);
            this.Name = "GeometryPropertyTabularControl";
            this.Size = new System.Drawing.Size(485, 213);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
