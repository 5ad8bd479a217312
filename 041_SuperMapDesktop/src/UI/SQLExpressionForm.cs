/*
 * A modal dialog for building an SQL filter string in a text box. The constructors fill a
 * two-column list (field name, type name) from datasets or a recordset, filtered by field type and
 * by whether system fields are allowed. The operator buttons, the three function combo boxes and a
 * double-click on a field row each splice their text into the box at the caret, replacing any
 * selected text, and leave the caret after the insertion. On OK the text is copied into
 * m_queryParameter.AttributeFilter when one is set, and is always readable through SQLSentence.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;

namespace SuperMap.Desktop.UI
{
    public partial class SQLExpressionForm : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Caret position saved before each edit. Assigning Text resets the caret, so every insert
        /// handler records SelectionStart here first and inserts at this saved index.
        /// </summary>
        private int m_startPosition;
        private Dataset[] m_datasets;
        /// <summary>
        /// When true, the dataset-based list shows bare field names; when false, each row is
        /// prefixed with the dataset name and a dot.
        /// </summary>
        private bool m_onlyFieldName;
        /// <summary>
        /// Display names indexed by field position, used in place of recordset field names only
        /// when its count equals the recordset's field count.
        /// </summary>
        private List<string> m_RecordFieldNamesWithTableName;
        /// <summary>
        /// Rows for system fields are listed only while this is true; non-system fields are listed
        /// either way.
        /// </summary>
        private bool m_IsSupportSystemField;
        /// <summary>
        /// Default allowed types. The parameterless constructor fills it with eleven types; every
        /// other constructor leaves it empty.
        /// </summary>
        private List<FieldType> m_fieldTypes;
        /// <summary>
        /// Visibility of the join-items button and the OK handler's AttributeFilter write both
        /// depend on this being non-null.
        /// </summary>
        private SuperMap.Data.QueryParameter m_queryParameter;
        public string SQLSentence
        {
            get
            {
                return this.m_textBoxSQLSentence.Text;
            }
            set
            {
                try
                {
                    this.m_textBoxSQLSentence.Text = value;
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// Only read by the fill methods, which run during construction, so setting it later does
        /// not change rows already listed.
        /// </summary>
        public bool IsSupportSystemField
        {
            get
            {
                return m_IsSupportSystemField;
            }
            set
            {
                m_IsSupportSystemField = value;
            }
        }

        /// <summary>
        /// The getter returns a new array, so changing it does not affect the stored list. The
        /// setter clears first and then appends, which replaces the contents; a null value throws
        /// from AddRange after the clear, leaving the list empty.
        /// </summary>
        public SuperMap.Data.FieldType[] FieldTypes
        {
            get
            {
                return m_fieldTypes.ToArray();
            }
            set
            {
                m_fieldTypes.Clear();
                m_fieldTypes.AddRange(value);
            }
        }

        /// <summary>
        /// Builds the dialog with no field list, system fields allowed, and the default type set in
        /// m_fieldTypes.
        /// </summary>
        public SQLExpressionForm()
        {
            InitializeForm();
            m_IsSupportSystemField = true;
            m_datasets = null;
            m_queryParameter = null;
            m_fieldTypes = new List<FieldType>();
            m_fieldTypes.Add(FieldType.Boolean);
            m_fieldTypes.Add(FieldType.Byte);
            m_fieldTypes.Add(FieldType.Int16);
            m_fieldTypes.Add(FieldType.Int32);
            m_fieldTypes.Add(FieldType.Single);
            m_fieldTypes.Add(FieldType.Double);
            m_fieldTypes.Add(FieldType.Text);
            m_fieldTypes.Add(FieldType.LongBinary);
            m_fieldTypes.Add(FieldType.Char);
            m_fieldTypes.Add(FieldType.DateTime);
            m_fieldTypes.Add(FieldType.WText);
        }

        /// <summary>
        /// Lists every field of each vector dataset, prefixed by dataset name because
        /// m_onlyFieldName keeps its default false. Any exception, including one from a null array,
        /// is logged with its stack trace instead of being thrown.
        /// </summary>
        public SQLExpressionForm(SuperMap.Data.Dataset[] datasets)
        {
            try
            {
                InitializeForm();
                m_IsSupportSystemField = true;
                m_datasets = datasets;
                m_fieldTypes = new List<FieldType>();
                this.SetListViewFieldInfo(m_datasets);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same as the dataset constructor, but m_onlyFieldName is set before the list is filled so
        /// that the fill can show bare names.
        /// </summary>
        internal SQLExpressionForm(SuperMap.Data.Dataset[] datasets, bool onlyFieldName)
        {
            try
            {
                InitializeForm();
                m_IsSupportSystemField = true;
                m_onlyFieldName = onlyFieldName;
                m_datasets = datasets;
                m_fieldTypes = new List<FieldType>();
                this.SetListViewFieldInfo(m_datasets);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Lists every field of the recordset with no type filter, keeping system fields because
        /// the flag is set true before the fill.
        /// </summary>
        internal SQLExpressionForm(SuperMap.Data.Recordset recordset)
        {
            try
            {
                InitializeForm();
                m_IsSupportSystemField = true;
                m_fieldTypes = new List<FieldType>();
                this.FillRecordsetFieldInfo(recordset);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Lists only the recordset fields whose type appears in fieldTypes.
        /// </summary>
        internal SQLExpressionForm(SuperMap.Data.Recordset recordset, List<FieldType> fieldTypes)
        {
            try
            {
                InitializeForm();
                m_IsSupportSystemField = true;
                m_fieldTypes = new List<FieldType>();
                this.FillRecordsetFieldInfo(recordset, fieldTypes);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The name list must be stored before the fill, because the fill reads it to replace each
        /// field's displayed name by position.
        /// </summary>
        internal SQLExpressionForm(SuperMap.Data.Recordset recordset, List<FieldType> fieldTypes, List<string> RecordFieldNames)
        {
            try
            {
                InitializeForm();
                m_IsSupportSystemField = true;
                m_fieldTypes = new List<FieldType>();
                m_RecordFieldNamesWithTableName = RecordFieldNames;
                this.FillRecordsetFieldInfo(recordset, fieldTypes);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The caller's flag is stored before the fill so that system fields are excluded during it
        /// when the flag is false.
        /// </summary>
        internal SQLExpressionForm(SuperMap.Data.Recordset recordset, List<FieldType> fieldTypes, bool isSupportSystemField)
        {
            try
            {
                InitializeForm();
                m_IsSupportSystemField = isSupportSystemField;
                m_fieldTypes = new List<FieldType>();
                this.FillRecordsetFieldInfo(recordset, fieldTypes);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Stretches the SQL box down so that the gap below it matches its top margin. For example,
        /// with the box at Y=12 and the list at Y=150, the height becomes 150 − 24 = 126. The
        /// join-items button is shown only when a query parameter is attached.
        /// </summary>
        private void SQLExpressionForm_Load(object sender, EventArgs e)
        {
            int marginY = this.m_textBoxSQLSentence.Location.Y;
            this.m_textBoxSQLSentence.Size = new System.Drawing.Size(this.m_textBoxSQLSentence.Width, this.m_listViewFieldInfo.Location.Y - marginY * 2);
            m_buttonJoinItems.Visible = m_queryParameter != null;
        }

        /// <summary>
        /// Moves the caret to the start, records it, then selects all, so the next insert replaces
        /// the whole expression unless the user moves the caret first.
        /// </summary>
        private void SQLExpressionForm_GotFocus(object sender, EventArgs e)
        {
            try
            {
                this.m_textBoxSQLSentence.SelectionStart = 0;
                this.m_startPosition = this.m_textBoxSQLSentence.SelectionStart;
                this.m_textBoxSQLSentence.SelectAll();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Fits the name column to its longest entry. The disposal check skips the work while the
        /// form is being torn down, and any failure is logged.
        /// </summary>
        private void SQLExpressionForm_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.Disposing && !this.IsDisposed)
                {
                    int count = m_listViewFieldInfo.Columns.Count;
                    m_listViewFieldInfo.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Inserts the double-clicked field name at the caret. It acts only when a row is selected
        /// and the click point lies inside that row's first-subitem bounds. A leading space is
        /// added unless the caret is at 0. For example, with text "x&gt;1 AND", caret 7 and field
        /// "T.F", the text becomes "x&gt;1 AND T.F" and the caret moves to 11.
        /// </summary>
        private void listViewFieldInfo_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                System.Drawing.Point mousePoint = new System.Drawing.Point(e.X, e.Y);

                if (this.m_listViewFieldInfo.SelectedItems.Count > 0)
                {
                    string insertText;

                    if (this.m_listViewFieldInfo.SelectedItems[0].SubItems[0].Bounds.Contains(mousePoint))
                    {
                        insertText = this.m_listViewFieldInfo.SelectedItems[0].SubItems[0].Text;

                        if (this.m_textBoxSQLSentence.SelectionStart != 0)
                        {
                            insertText = " " + insertText;
                        }

                        // The start position is captured before Text is reassigned, since the
                        // Remove assignment resets SelectionStart; the Insert then uses the saved
                        // index.
                        this.m_startPosition = this.m_textBoxSQLSentence.SelectionStart;
                        this.m_textBoxSQLSentence.Text = this.m_textBoxSQLSentence.Text.Remove(m_textBoxSQLSentence.SelectionStart, m_textBoxSQLSentence.SelectionLength);
                        this.m_textBoxSQLSentence.Text = this.m_textBoxSQLSentence.Text.Insert(m_startPosition, insertText);
                        this.m_textBoxSQLSentence.Focus();
                        this.m_textBoxSQLSentence.SelectionStart = m_startPosition + insertText.Length;
                        this.m_textBoxSQLSentence.SelectionLength = 0;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Inserts the chosen function text at the caret, replacing the selection. Index 0 is
        /// skipped, so the SelectedIndex = 0 assignments in InitializeForm insert nothing. The item
        /// stays selected afterwards, so picking the same item again raises no event and inserts
        /// nothing more.
        /// </summary>
        private void comboBoxFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_textBoxSQLSentence.Focus();
                string insertText = (sender as ComboBox).SelectedItem.ToString();

                if ((sender as ComboBox).SelectedIndex != 0)
                {
                    this.m_startPosition = this.m_textBoxSQLSentence.SelectionStart;
                    this.m_textBoxSQLSentence.Text = this.m_textBoxSQLSentence.Text.Remove(m_textBoxSQLSentence.SelectionStart, m_textBoxSQLSentence.SelectionLength);
                    this.m_textBoxSQLSentence.Text = this.m_textBoxSQLSentence.Text.Insert(m_startPosition, insertText);
                    // The caret is left one character before the end of the inserted text. For
                    // instance, a five-character item inserted at position 4 puts the caret at 8,
                    // ahead of its last character.
                    this.m_textBoxSQLSentence.SelectionStart = m_startPosition + insertText.Length - 1;
                    this.m_textBoxSQLSentence.SelectionLength = 0;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Shared by all seventeen operator buttons. Each button's own Text is inserted, always
        /// preceded by a space. For example, with text "A=1", caret 3 and button "AND", the result
        /// is "A=1 AND" with the caret at 7.
        /// </summary>
        private void ButtonOperator_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_textBoxSQLSentence.Focus();
                string insertText = (sender as Button).Text.ToString();
                insertText = " " + insertText;
                this.m_startPosition = this.m_textBoxSQLSentence.SelectionStart;
                this.m_textBoxSQLSentence.Text = this.m_textBoxSQLSentence.Text.Remove(m_textBoxSQLSentence.SelectionStart, m_textBoxSQLSentence.SelectionLength);
                this.m_textBoxSQLSentence.Text = this.m_textBoxSQLSentence.Text.Insert(m_startPosition, insertText);
                this.m_textBoxSQLSentence.SelectionStart = m_startPosition + insertText.Length;
                this.m_textBoxSQLSentence.SelectionLength = 0;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// DialogResult is set before Close so that ShowDialog callers receive OK. The current text
        /// is copied into the attached query parameter's filter only when one exists.
        /// </summary>
        private void ButtonCertain_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.OK;

                if (m_queryParameter != null)
                {
                    m_queryParameter.AttributeFilter = SQLSentence;
                }

                this.Close();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Also reached through Escape, because the designer makes this the form's CancelButton and
        /// gives the button a Cancel result.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Opens the join-items dialog and copies its join items into the query parameter only on
        /// OK. This button is visible only when m_queryParameter is non-null.
        /// </summary>
        private void m_buttonJoinItems_Click(object sender, EventArgs e)
        {
            try
            {
                SuperMap.Desktop.UI.FormJoinItems form = new FormJoinItems();

                if (form.ShowDialog() == DialogResult.OK)
                {
                    m_queryParameter.JoinItems = form.JoinItems;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Shared by every constructor. InitializeComponent must run first because it creates the
        /// controls that the rest of this method labels and configures.
        /// </summary>
        private void InitializeForm()
        {
            try
            {
                InitializeComponent();
                //Title
                this.Text = SuperMap.Desktop.Properties.CoreResources.String_Form_SQLexpression;
                this.m_groupBoxCommonOperator.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_CommonOperator;
                this.m_groupBoxFunction.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_CommonFunction;
                this.m_labelMathsOperation.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_MathsOperation;
                this.m_labelStringFunction.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_StringDealWith;
                this.m_labelTimeFunction.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_TimeDate;
                this.m_buttonCertain.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
                this.m_buttonJoinItems.Text = SuperMap.Desktop.Properties.CoreResources.String_SQL_JoinItems;
                
                // Handlers are attached here rather than in the designer; SizeChanged is detached
                // again when the form closes.
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(SQLExpressionForm_FormClosing);
                this.GotFocus += new EventHandler(SQLExpressionForm_GotFocus);
                this.SizeChanged += new EventHandler(SQLExpressionForm_SizeChanged);
                System.Windows.Forms.ColumnHeader columnHeaderFieldName = new System.Windows.Forms.ColumnHeader();
                columnHeaderFieldName.Text = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_FieldName;
                this.m_listViewFieldInfo.Columns.Add(columnHeaderFieldName);
                // Name column starts at 60 pixels, and the type column takes the rest of the list
                // width; SQLExpressionForm_SizeChanged later refits the name column to its
                // content.
                this.m_listViewFieldInfo.Columns[0].Width = 60;
                System.Windows.Forms.ColumnHeader columnHeaderFieldType = new System.Windows.Forms.ColumnHeader();
                columnHeaderFieldType.Text = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_FieldType;
                this.m_listViewFieldInfo.Columns.Add(columnHeaderFieldType);
                this.m_listViewFieldInfo.Columns[1].Width = this.m_listViewFieldInfo.Size.Width - 60;
                // Selecting index 0 raises SelectedIndexChanged, but the handler ignores index 0,
                // so these lines only set each combo's initial item without touching the text.
                this.m_comboBoxMathsOperation.SelectedIndex = 0;
                this.m_comboBoxStringProgress.SelectedIndex = 0;
                this.m_comboBoxTimeFunction.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Detaches the size handler so that no column resize runs while the form is closing.
        /// </summary>
        private void SQLExpressionForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                this.SizeChanged -= new EventHandler(SQLExpressionForm_SizeChanged);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Clears the list, then adds one row per field of each dataset that casts to
        /// DatasetVector; other datasets are skipped. No type or system-field filter is applied
        /// here.
        /// </summary>
        private void SetListViewFieldInfo(Dataset[] datasets)
        {
            try
            {
                this.m_listViewFieldInfo.Items.Clear();
                for (int i = 0; i < datasets.Length; i++)
                {
                    DatasetVector datasetVector = datasets[i] as DatasetVector;

                    if (datasetVector != null)
                    {
                        for (int j = 0; j < datasetVector.FieldCount; j++)
                        {
                            string datasetName = datasetVector.Name;
                            string typeName = string.Empty;
                            FieldType fieldType = datasetVector.FieldInfos[j].Type;
                            typeName = SuperMap.Desktop.CommonToolkit.FieldTypeWrap.GetFieldTypeName(fieldType);

                            // For example, field "F" in dataset "D" is listed as "D.F" unless
                            // m_onlyFieldName is true, in which case it is listed as "F".
                            if (!m_onlyFieldName)
                            {
                                datasetName = datasetName + "." + datasetVector.FieldInfos[j].Name;
                            }
                            else
                            {
                                datasetName = datasetVector.FieldInfos[j].Name;
                            }
                            this.m_listViewFieldInfo.Items.Add(datasetName);
                            // The row just added is the last one, so its type name is attached as
                            // the second-column subitem.
                            this.m_listViewFieldInfo.Items[this.m_listViewFieldInfo.Items.Count - 1].SubItems.Add(typeName);
                        }
                    }
                }

                // Called directly so that the name column is refitted to the newly added entries.
                this.SQLExpressionForm_SizeChanged(this, new EventArgs());
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Clears the list once, then lets FillDatasetVectorFieldInfo append each dataset's rows.
        /// The rows therefore accumulate across datasets in array order, and non-vector datasets
        /// arrive as null and add nothing.
        /// </summary>
        private void SetListViewFieldInfo(Dataset[] datasets, List<FieldType> fieldTypes)
        {
            try
            {
                this.m_listViewFieldInfo.Items.Clear();
                for (int i = 0; i < datasets.Length; i++)
                {
                    DatasetVector datasetVector = datasets[i] as DatasetVector;
                    this.FillDatasetVectorFieldInfo(datasetVector, fieldTypes);
                }

                this.SQLExpressionForm_SizeChanged(this, new EventArgs());
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Appends one row per field that passes both checks: allowed by the system-field flag and
        /// of a type in fieldTypes. Names are always prefixed with the dataset name. It does not
        /// clear the list, so callers clear it first.
        /// </summary>
        private void FillDatasetVectorFieldInfo(DatasetVector datasetVector, List<FieldType> fieldTypes)
        {
            try
            {
                if (datasetVector != null)
                {
                    for (int j = 0; j < datasetVector.FieldCount; j++)
                    {
                        string datasetName = datasetVector.Name;
                        string typeName = string.Empty;
                        FieldType fieldType = datasetVector.FieldInfos[j].Type;
                        bool isSystemField = datasetVector.FieldInfos[j].IsSystemField;
                        // This reduces to "not a system field, or system fields are allowed". For
                        // example, a system field with m_IsSupportSystemField false is skipped
                        // regardless of its type.
                        bool isFillField = !isSystemField || (isSystemField && m_IsSupportSystemField);
                        if (isFillField && fieldTypes.Contains(fieldType))
                        {
                            typeName = SuperMap.Desktop.CommonToolkit.FieldTypeWrap.GetFieldTypeName(fieldType);
                            datasetName = datasetName + "." + datasetVector.FieldInfos[j].Name;

                            this.m_listViewFieldInfo.Items.Add(datasetName);
                            this.m_listViewFieldInfo.Items[m_listViewFieldInfo.Items.Count - 1].SubItems.Add(typeName);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Clears the list and lists recordset fields by bare name, filtered only by the
        /// system-field flag; a null recordset leaves the list empty.
        /// </summary>
        private void FillRecordsetFieldInfo(Recordset recordset)
        {
            try
            {
                this.m_listViewFieldInfo.Items.Clear();

                if (recordset != null)
                {
                    for (int j = 0; j < recordset.FieldCount; j++)
                    {
                        // The field infos are fetched again on each pass; j indexes both this
                        // collection and FieldCount.
                        FieldInfos fieldinfos = recordset.GetFieldInfos();
                        FieldType fieldType = fieldinfos[j].Type;
                        bool isSystemField = fieldinfos[j].IsSystemField;
                        bool isFillField = !isSystemField || (isSystemField && this.m_IsSupportSystemField);

                        if (isFillField)
                        {
                            string typeName = SuperMap.Desktop.CommonToolkit.FieldTypeWrap.GetFieldTypeName(fieldType);
                            string recordsetName = fieldinfos[j].Name;

                            this.m_listViewFieldInfo.Items.Add(recordsetName);
                            this.m_listViewFieldInfo.Items[this.m_listViewFieldInfo.Items.Count - 1].SubItems.Add(typeName);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Like the unfiltered overload, but each field's type must also appear in fieldTypes.
        /// Optionally, display names come from m_RecordFieldNamesWithTableName.
        /// </summary>
        private void FillRecordsetFieldInfo(Recordset recordset, List<FieldType> fieldTypes)
        {
            try
            {
                this.m_listViewFieldInfo.Items.Clear();

                if (recordset != null)
                {
                    for (int j = 0; j < recordset.FieldCount; j++)
                    {
                        FieldInfos fieldinfos = recordset.GetFieldInfos();
                        FieldType fieldType = fieldinfos[j].Type;
                        bool isSystemField = fieldinfos[j].IsSystemField;
                        bool isFillField = !isSystemField || (isSystemField && this.m_IsSupportSystemField);

                        if (isFillField && fieldTypes.Contains(fieldType))
                        {
                            string typeName = SuperMap.Desktop.CommonToolkit.FieldTypeWrap.GetFieldTypeName(fieldType);
                            string recordsetName = fieldinfos[j].Name;

                            // The replacement is used only when the lengths match exactly, and it
                            // is looked up by field index j, not by row number. For example, with
                            // four fields and four names, field 2 shows names[2] even if fields 0
                            // and 1 were filtered out.
                            if (m_RecordFieldNamesWithTableName != null && m_RecordFieldNamesWithTableName.Count == fieldinfos.Count)
                            {
                                recordsetName = m_RecordFieldNamesWithTableName[j];
                            }

                            this.m_listViewFieldInfo.Items.Add(recordsetName);
                            this.m_listViewFieldInfo.Items[this.m_listViewFieldInfo.Items.Count - 1].SubItems.Add(typeName);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
