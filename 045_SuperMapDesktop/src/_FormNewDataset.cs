/*
 * Drives a dialog in which each grid row describes one dataset to create: target datasource, type,
 * name, encode type, charset and add-to-map mode. Load fills the column choice lists and adds a
 * filled first row plus a trailing row with a blank name, and filling that trailing row clones it
 * so one blank row always stays at the bottom. Names are kept unique against the datasource's
 * datasets and the other rows through GetAllDatasetNames, and names that follow the New_<Type>
 * pattern are regenerated when the row's type changes. The Create button maps each row's display
 * strings back to enums, creates the dataset, sets its projection and charset, and may add it to a
 * map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    public partial class _FormNewDataset : UI.UIForm
    {
        /// <summary>
        /// Set once in the constructor from Application.ActiveForm, before this dialog is shown;
        /// the "add to current map" mode adds new datasets to this form's map.
        /// </summary>
        private IFormMap m_currentMap;
        /// <summary>
        /// Type used for the first row's type cell and default name in Load; a caller must set it
        /// through the property before the form loads for it to take effect.
        /// </summary>
        private NewDatasetType m_NewDatasetType;
        /// <summary>
        /// True only while the type branch of CellValueChanged runs, which also rewrites the name
        /// cell; the name branch checks it so that this rewrite does not append another row. The
        /// finally block clears it.
        /// </summary>
        private bool m_isDatasetTypeValueChanged;
        /// <summary>
        /// Name the row had when editing began, set in CellBeginEdit; the name branch of
        /// CellValueChanged writes it back when a typed name is refused.
        /// </summary>
        private string m_beforeName = string.Empty;
        /// <summary>
        /// Set when a name edit begins and cleared in CellEndEdit, so only names typed by the user
        /// are recorded in the cell Tag.
        /// </summary>
        private bool m_isEdited;
        /// <summary>
        /// Drop-down list created in Load and placed inside the grid over an encode-type cell,
        /// standing in for that text column's editor on Line and Region rows.
        /// </summary>
        private ComboBox comboBoxEcodeType;
        /// <summary>
        /// Row whose encode cell the floating combo box covers; -100 marks "no row", and every
        /// handler that uses it first checks that it is 0 or more.
        /// </summary>
        private int m_CurrentRowInx;
        
        public NewDatasetType NewDatasetType
        {
            get
            {
                return m_NewDatasetType;
            }
            set
            {
                m_NewDatasetType = value;
            }
        }
        
        /// <summary>
        /// InitializeComponent must run first, because the lines that follow set text on the
        /// controls it creates and attach handlers to them.
        /// </summary>
        public _FormNewDataset()
        {
            InitializeComponent();
            m_isDatasetTypeValueChanged = false;
            m_isEdited = false;
            // A negative value means the encode combo box is not tied to any row yet.
            m_CurrentRowInx = -100;
            //添加窗体文本
            this.m_checkBoxAutoCloseDialog.Text = Properties.Resources.String_CheckBox_CloseDialog;
            this.m_buttonClose.Text = Properties.Resources.String_Button_Close;
            this.m_buttonCreate.Text = Properties.DataEditorResources.String_Control_Created;

            this.m_toolStripButtonSelectAll.ToolTipText = Properties.Resources.String_ToolBar_SelectAll;
            this.m_toolStripButtonSelectInverse.ToolTipText = Properties.Resources.String_ToolBar_SelectInverse;
            this.m_toolStripButtonDelect.ToolTipText = Properties.Resources.String_ToolBar_Remove;

            this.m_toolStripButtonAdvanced.ToolTipText = Properties.CoreResources.String_toolStripButtonAdvanced;
            this.m_toolStripButtonAdvanced.Image = (Image)Properties.Resources.Image_ToolButton_Setting;
            this.m_toolStripButtonDelect.Image = (Image)Properties.Resources.Image_ToolButton_Delete;
            this.m_toolStripButtonSelectAll.Image = (Image)Properties.Resources.Image_ToolButton_SelectAll;
            this.m_toolStripButtonSelectInverse.Image = (Image)Properties.Resources.Image_ToolButton_SelectInverse;

            //DatasetInfo
            this.m_ColumnIndex.HeaderText = Properties.Resources.String_ColumnHeader_Index;
            this.m_ColumnDatasetName.HeaderText = Properties.DataEditorResources.String_ColumnTitle_DtName;
            this.m_ColumncharSet.HeaderText = Properties.DataEditorResources.String_Charset;
            this.m_ColumnDesDatasource.HeaderText = Properties.Resources.String_ColumnHeader_TargetDatasource;
            this.m_ColumnDatasetType.HeaderText = Properties.DataEditorResources.String_CreateType;
            this.m_ColumnEncodeType.HeaderText = Properties.Resources.String_ColumnHeader_EncodeType;
            this.m_ColumnAddToMap.HeaderText = Properties.DataEditorResources.String_DataGridViewComboBoxColumn_Name;

            this.m_ColumnIndex.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_checkBoxAutoCloseDialog.Checked = true;
            // Holds a value only if the form active at construction is a map form;
            // AddNewDatasetToMap uses it for the CurrentWnd mode.
            m_currentMap = Application.ActiveForm as IFormMap;
            this.Load += new EventHandler(_FormNewDataset_Load);
            // These grid handlers are attached here rather than in the designer file; the designer
            // only attaches CellMouseClick, SizeChanged and ColumnWidthChanged.
            m_dataGridViewDatasetInfo.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewDatasetInfo_CellValueChanged);
            m_dataGridViewDatasetInfo.CellEndEdit += new DataGridViewCellEventHandler(m_dataGridViewDatasetInfo_CellEndEdit);
            m_dataGridViewDatasetInfo.CurrentCellDirtyStateChanged += new EventHandler(m_dataGridViewDatasetInfo_CurrentCellDirtyStateChanged);
            m_dataGridViewDatasetInfo.SelectionChanged += new EventHandler(m_dataGridViewDatasetInfo_SelectionChanged);
            m_dataGridViewDatasetInfo.KeyDown += new KeyEventHandler(m_dataGridViewDatasetInfo_KeyDown);
            m_dataGridViewDatasetInfo.CellBeginEdit += new DataGridViewCellCancelEventHandler(m_dataGridViewDatasetInfo_CellBeginEdit);

            // With the grid's own copy turned off, copying goes only through the Ctrl+C branch of
            // the KeyDown handler.
            this.m_dataGridViewDatasetInfo.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;

            // 处理cell点击时自行编辑的异常处理
            this.m_dataGridViewDatasetInfo.CellClick += new DataGridViewCellEventHandler(m_dataGridViewDatasetInfo_CellClick);
        }

        /// <summary>
        /// When a name cell starts editing, its current text (or an empty string for a null value)
        /// is kept in m_beforeName so CellValueChanged can restore it, and m_isEdited marks the
        /// edit as coming from the user.
        /// </summary>
        private void m_dataGridViewDatasetInfo_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == m_ColumnDatasetName.Index)
            {
                m_isEdited = true;
                if (m_dataGridViewDatasetInfo.Rows[e.RowIndex].Cells[m_ColumnDatasetName.Index].Value != null)
                {
                    m_beforeName = m_dataGridViewDatasetInfo.Rows[e.RowIndex].Cells[m_ColumnDatasetName.Index].Value.ToString();
                }
                else
                {
                    m_beforeName = string.Empty;
                }
            }
        }

        /// <summary>
        /// Clicking any column other than name or index opens the cell editor at once, so a combo
        /// cell drops down on the first click; BeginEdit(true) selects all of the cell's content.
        /// Any exception from BeginEdit is swallowed.
        /// </summary>
        private void m_dataGridViewDatasetInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != m_ColumnDatasetName.Index && e.ColumnIndex != m_ColumnIndex.Index)
                {
                    m_dataGridViewDatasetInfo.BeginEdit(true);
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Ctrl+A selects every row; Ctrl+C copies the value of the first selected row's name cell,
        /// but only while that cell is being edited; Delete with neither Ctrl nor Shift runs the
        /// same code as the delete toolbar button.
        /// </summary>
        private void m_dataGridViewDatasetInfo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control)
                {
                    DataGridViewTextBoxCell cell = null;
                    // The name cell of the first row in SelectedRows is the one Ctrl+C copies
                    // from.
                    if (m_dataGridViewDatasetInfo.SelectedRows.Count > 0)
                    {
                        cell = m_dataGridViewDatasetInfo[m_ColumnDatasetName.Index, m_dataGridViewDatasetInfo.SelectedRows[0].Index] as DataGridViewTextBoxCell;
                    }
                    if (e.KeyCode == Keys.A)
                    {
                        m_dataGridViewDatasetInfo.SelectAll();
                    }
                    else if (e.KeyCode == Keys.C && cell.IsInEditMode)
                    {
                        Clipboard.SetDataObject(cell.Value);
                    }
                }
                // Passes nulls for sender and event arguments, which the delete handler does not
                // read.
                if (!e.Control && !e.Shift && e.KeyCode == Keys.Delete)
                {
                    toolStripButtonDelect_Click(null, null);
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Advanced and Delete are enabled only while at least one row is selected, and Delete is
        /// turned off again when the single selected row is the trailing blank row, since the
        /// delete handler never removes the last row.
        /// </summary>
        private void m_dataGridViewDatasetInfo_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                int nScrSelectNum = m_dataGridViewDatasetInfo.SelectedRows.Count;
                //判断删除按钮是否可以用
                m_toolStripButtonAdvanced.Enabled = (nScrSelectNum > 0);
                m_toolStripButtonDelect.Enabled = (nScrSelectNum > 0);
                if (nScrSelectNum == 1 && m_dataGridViewDatasetInfo.SelectedRows[0].Index == m_dataGridViewDatasetInfo.Rows.Count - 1)
                {
                    m_toolStripButtonDelect.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// After a name edit the text is normalized: spaces become underscores and
        /// GetAvailableDatasetName gets the result together with the lowercased names already taken
        /// in that datasource and the other rows, and its answer is written back. For example "my
        /// roads" is passed on as "my_roads". An empty name is left alone.
        /// </summary>
        private void m_dataGridViewDatasetInfo_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == m_ColumnDatasetName.Index)
                {
                    string strDatasetName = m_dataGridViewDatasetInfo[e.ColumnIndex, e.RowIndex].Value.ToString();
                    if (strDatasetName.Length > 0)
                    {
                        string strDatasourceName = m_dataGridViewDatasetInfo[m_ColumnDesDatasource.Index, e.RowIndex].Value.ToString();
                        // The target column holds a datasource alias, so the workspace lookup is
                        // by alias; when it finds nothing the typed text is written back
                        // unchanged, spaces included.
                        Datasource datasource = Application.ActiveApplication.Workspace.Datasources[strDatasourceName];
                        string strOldName = strDatasetName;
                        if (datasource != null)
                        {
                            strDatasetName = strDatasetName.Replace(' ', '_');
                            strOldName = CommonToolkit.DatasetWrap.GetAvailableDatasetName(strDatasetName, GetAllDatasetNames(datasource, e.RowIndex));
                        }
                        m_dataGridViewDatasetInfo[e.ColumnIndex, e.RowIndex].Value = strOldName;
                        // Only a user-typed name is recorded: if it matches the New_<Type>
                        // pattern, the underscore form before the uniqueness step goes into the
                        // cell Tag, where GetDatasetName later reads it.
                        if (m_isEdited)
                        {
                            if (IsDefaultName(strDatasetName))
                            {
                                m_dataGridViewDatasetInfo.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = strDatasetName;
                            }
                            m_isEdited = false;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A combo cell otherwise commits only when the cell loses focus; committing on every dirty
        /// change makes CellValueChanged fire as soon as the user picks an item, which drives the
        /// type-change renaming.
        /// </summary>
        private void m_dataGridViewDatasetInfo_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_dataGridViewDatasetInfo.IsCurrentCellDirty)
                {
                    m_dataGridViewDatasetInfo.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the row's current name, replacing it first when it follows a New_&lt;Type&gt;
        /// pattern so that it matches the row's type. For example, with type Line and name
        /// "New_Point", the name becomes GetAvailableDatasetName's answer for "New_Line". A name
        /// that does not match a pattern is returned as it is, a null cell gives an empty string,
        /// and on an exception the value reached so far is returned.
        /// </summary>
        private string GetDatasetName(int rowIndex)
        {
            string datasetName = string.Empty;
            try
            {
                if (m_dataGridViewDatasetInfo.Rows[rowIndex].Cells[m_ColumnDatasetName.Index].Value != null)
                {
                    //实际名称
                    datasetName = m_dataGridViewDatasetInfo.Rows[rowIndex].Cells[m_ColumnDatasetName.Index].Value.ToString();
                    // The first call for a row with no Tag records its current name there, so the
                    // Tag always holds some name before it is read.
                    if (null == m_dataGridViewDatasetInfo.Rows[rowIndex].Cells[m_ColumnDatasetName.Index].Tag)
                    {
                        m_dataGridViewDatasetInfo.Rows[rowIndex].Cells[m_ColumnDatasetName.Index].Tag = datasetName;
                    }

                    string tagName = m_dataGridViewDatasetInfo.Rows[rowIndex].Cells[m_ColumnDatasetName.Index].Tag.ToString();
                    // Default base name for the type now selected in the row, such as "New_Line"
                    // for a Line row.
                    string defaultName = GetDefaultDatasetName(GetTypeByName(m_dataGridViewDatasetInfo.Rows[rowIndex].Cells[m_ColumnDatasetType.Index].Value.ToString()));
                    if (datasetName != null && IsDefaultName(datasetName))
                    {
                        datasetName = GetDefaultDatasetName(GetTypeByName(m_dataGridViewDatasetInfo.Rows[rowIndex].Cells[m_ColumnDatasetType.Index].Value.ToString()));
                        // Taken names are collected for the datasource named by
                        // GetActiveDatasource, not for the alias in this row's target column.
                        Datasource datasource = Application.ActiveApplication.Workspace.Datasources[GetActiveDatasource()];
                        datasetName = CommonToolkit.DatasetWrap.GetAvailableDatasetName(datasetName, GetAllDatasetNames(datasource, rowIndex));
                        // If the recorded Tag is the new type's own base name or that base plus a
                        // positive number, such as "New_Line2" for "New_Line", it is used as the
                        // candidate instead, and the result is stored back into the Tag.
                        if (TestDefaultName(tagName, defaultName))
                        {
                            datasetName = CommonToolkit.DatasetWrap.GetAvailableDatasetName(tagName, GetAllDatasetNames(datasource, rowIndex));
                            m_dataGridViewDatasetInfo.Rows[rowIndex].Cells[m_ColumnDatasetName.Index].Tag = datasetName;
                        }
                        //1.如果数据集默认名称为tag名称，那么获取当前可用的名称；
                        //2.如果数据集默认名称不为 默认名称+数字，则进行获取可用的名称
                        m_dataGridViewDatasetInfo.Rows[rowIndex].Cells[m_ColumnDatasetName.Index].Value = datasetName;
                    }
                }
            }
            catch
            { }
            return datasetName;
        }

        /// <summary>
        /// The name branch accepts a name that IsAvailableDatasetName accepts, or an empty one, as
        /// the new m_beforeName; otherwise it writes m_beforeName back, and writing a cell Value
        /// raises this event again. The type branch renames default names to match the new type and
        /// resets the encode type for types other than Line and Region. Failures are sent to Output
        /// with the function ID of the chosen type.
        /// </summary>
        private void m_dataGridViewDatasetInfo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            FunctionID funID = FunctionID.none;
            try
            {

                if (e.ColumnIndex == m_ColumnDatasetName.Index)
                {
                    if (m_dataGridViewDatasetInfo[e.ColumnIndex, e.RowIndex].Value != null)
                    {
                        string newText = m_dataGridViewDatasetInfo[e.ColumnIndex, e.RowIndex].Value.ToString();
                        Workspace workspace = Application.ActiveApplication.Workspace;
                        if (m_dataGridViewDatasetInfo.Rows[e.RowIndex].Cells[m_ColumnDesDatasource.Index].Value != null)
                        {
                            //判断输入的数据集名称是否合法
                            Datasource datasource = workspace.Datasources[m_dataGridViewDatasetInfo.Rows[e.RowIndex].Cells[m_ColumnDesDatasource.Index].Value.ToString()];
                            // The check asks the row's own target datasource, so a name already
                            // used by another row but not yet created there is accepted at this
                            // point.
                            if (datasource.Datasets.IsAvailableDatasetName(newText) || newText == string.Empty)
                            {
                                m_beforeName = newText;
                            }
                            else if (!newText.Equals(m_beforeName))
                            {
                                //把当前输入名称改为原来名称
                                if (m_beforeName == string.Empty)
                                {
                                    // With no earlier name, two names are written and then
                                    // overwritten at once: m_beforeName is assigned last, so the
                                    // cell ends up empty.
                                    m_dataGridViewDatasetInfo[e.ColumnIndex, e.RowIndex].Value = CommonToolkit.DatasetWrap.GetAvailableDatasetName(GetDefaultDatasetName(m_NewDatasetType), GetAllDatasetNames(datasource, e.RowIndex));
                                    m_dataGridViewDatasetInfo[e.ColumnIndex, e.RowIndex].Value = GetDatasetName(e.RowIndex);
                                }
                                m_dataGridViewDatasetInfo[e.ColumnIndex, e.RowIndex].Value = m_beforeName;
                            }
                            //点击最后一行第一个单元格的时候自动添加一行
                            if (newText.Length > 0)
                            {
                                // A new trailing row is appended only when the last row gets a
                                // non-empty name, has a target datasource, and the change does not
                                // come from the type branch rewriting the name.
                                if (e.RowIndex == m_dataGridViewDatasetInfo.Rows.Count - 1
                                    && m_dataGridViewDatasetInfo.Rows[e.RowIndex].Cells[m_ColumnDesDatasource.Index].Value != null
                                    && m_dataGridViewDatasetInfo.Rows[e.RowIndex].Cells[m_ColumnDesDatasource.Index].Value.ToString().Length > 0
                                    && m_isDatasetTypeValueChanged == false
                                    && e.RowIndex == m_dataGridViewDatasetInfo.RowCount - 1)
                                {
                                    CopyPreDataGridViewInfo(e.RowIndex);
                                    m_toolStripButtonDelect.Enabled = true;
                                }
                            }
                        }
                    }
                }
                else if (e.ColumnIndex == m_ColumnDatasetType.Index)
                {
                    // Raised before the name cell is rewritten below, so the re-entered name
                    // branch does not append a row.
                    m_isDatasetTypeValueChanged = true;
                    NewDatasetType datasetType = GetTypeByName(m_dataGridViewDatasetInfo.Rows[e.RowIndex].Cells[m_ColumnDatasetType.Index].Value.ToString());
                    funID = GetFunID(datasetType);
                    string datasetName = GetDatasetName(e.RowIndex);
                    //目标数据集默认命名改变
                    if (datasetName == string.Empty)
                    {
                        DataGridViewComboBoxCell cell = m_dataGridViewDatasetInfo[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
                        // Only a type picked from the drop-down on the trailing blank row clones
                        // it. Values set from code, as in Load, CopyPreDataGridViewInfo or the
                        // Advanced dialog, change the cell while it is not in edit mode and add no
                        // row.
                        if (cell.IsInEditMode && e.RowIndex == m_dataGridViewDatasetInfo.RowCount - 1)
                        {
                            CopyPreDataGridViewInfo(e.RowIndex);
                            m_toolStripButtonDelect.Enabled = true;
                            Application.ActiveApplication.UserInfoManage.FunctionRun(funID);
                        }
                        Workspace workspace = Application.ActiveApplication.Workspace;
                        Datasource datasource = workspace.Datasources[m_dataGridViewDatasetInfo.Rows[e.RowIndex].Cells[m_ColumnDesDatasource.Index].Value.ToString()];
                        // A blank row gets a fresh default name for the new type, made unique
                        // within the row's own target datasource.
                        datasetName = CommonToolkit.DatasetWrap.GetAvailableDatasetName(GetDefaultDatasetName(datasetType), GetAllDatasetNames(datasource, e.RowIndex));
                    }
                    else
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionRun(funID);
                    }

                    // Writing the name raises CellValueChanged for the name column while
                    // m_isDatasetTypeValueChanged is still true.
                    m_dataGridViewDatasetInfo.Rows[e.RowIndex].Cells[m_ColumnDatasetName.Index].Value = datasetName;
                    string value = m_dataGridViewDatasetInfo.Rows[e.RowIndex].Cells[m_ColumnDatasetType.Index].Value.ToString();
                    // Only Line and Region datasets take an encode type here (see
                    // CreatDatasetByInfo), so any other type has its encode cell reset to None.
                    if (value != GetNameByType(NewDatasetType.Line)
                        && value != GetNameByType(NewDatasetType.Region))
                    {
                        m_dataGridViewDatasetInfo.Rows[e.RowIndex].Cells[m_ColumnEncodeType.Index].Value = Properties.Resources.String_EncodeType_None;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Fail, funID);
            }
            finally
            {
                // Cleared in finally so an exception in the type branch cannot leave later name
                // edits unable to append rows.
                m_isDatasetTypeValueChanged = false;
            }
        }

        #region 私有方法

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeColumnItems()
        {
            // Fills the drop-down lists of the combo columns; Load calls this before writing
            // values into the first row, so those values can be found in the lists. The target
            // column lists only writable datasources, by alias. The type column offers nine types,
            // not Template, the parametric types or ImageCollection. Add-to-map offers "current
            // map" only when the active form is a map form. Exceptions are swallowed, which can
            // leave lists partly filled.
            try
            {
                Workspace workspace = Application.ActiveApplication.Workspace;
                for (int i = 0; i < workspace.Datasources.Count; i++)
                {
                    new UI.ComboBoxItem(workspace.Datasources[i], workspace.Datasources[i].Alias);
                    if (!workspace.Datasources[i].IsReadOnly)
                    {
                        m_ColumnDesDatasource.Items.Add(workspace.Datasources[i].Alias);
                    }
                }
                m_ColumnDatasetType.Items.Add(GetNameByType(NewDatasetType.Point));
                m_ColumnDatasetType.Items.Add(GetNameByType(NewDatasetType.Line));
                m_ColumnDatasetType.Items.Add(GetNameByType(NewDatasetType.Region));
                m_ColumnDatasetType.Items.Add(GetNameByType(NewDatasetType.Text));
                m_ColumnDatasetType.Items.Add(GetNameByType(NewDatasetType.CAD));
                m_ColumnDatasetType.Items.Add(GetNameByType(NewDatasetType.Tabular));
                m_ColumnDatasetType.Items.Add(GetNameByType(NewDatasetType.Point3D));
                m_ColumnDatasetType.Items.Add(GetNameByType(NewDatasetType.Line3D));
                m_ColumnDatasetType.Items.Add(GetNameByType(NewDatasetType.Region3D));
                m_ColumnAddToMap.Items.Add(GetModeName(WndHandleMode.NoneWnd));
                m_ColumnAddToMap.Items.Add(GetModeName(WndHandleMode.NewWnd));
                if (Application.ActiveForm is IFormMap)
                {
                    m_ColumnAddToMap.Items.Add(GetModeName(WndHandleMode.CurrentWnd));
                }
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.OEM));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.EastEurope));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Thai));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Russian));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Baltic));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Arabic));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Hebrew));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Vietnamese));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Turkish));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Greek));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.ChineseBIG5));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.GB18030));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Johab));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Hangeul));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.ShiftJIS));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.MAC));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Symbol));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Default));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.ANSI));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.UTF8));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.UTF7));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Windows1252));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Korean));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Unicode));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Cyrillic));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.XIA5));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.XIA5German));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.XIA5Swedish));
                m_ColumncharSet.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.XIA5Norwegian));
            }
            catch
            { }
        }

        /// <summary>
        /// Runs InitializeColumnItems, builds the floating encode combo box, then fills the first
        /// row and appends a trailing blank row, so the grid starts with two rows. Any exception
        /// stops the setup and is swallowed.
        /// </summary>
        private void _FormNewDataset_Load(object sender, EventArgs e)
        {
            try
            {
                InitializeColumnItems();
                //创建编码类型控件
                this.comboBoxEcodeType = new ComboBox();
                this.comboBoxEcodeType.DropDownStyle = ComboBoxStyle.DropDownList;
                this.comboBoxEcodeType.Items.Add(Properties.Resources.String_EncodeType_None);
                this.comboBoxEcodeType.Items.Add(Properties.Resources.String_EncodeType_Byte);
                this.comboBoxEcodeType.Items.Add(Properties.Resources.String_EncodeType_Int16);
                this.comboBoxEcodeType.Items.Add(Properties.Resources.String_EncodeType_Int24);
                this.comboBoxEcodeType.Items.Add(Properties.Resources.String_EncodeType_Int32);
                this.comboBoxEcodeType.Visible = false;
                // The text is set before the SelectedIndexChanged handler is attached, so this
                // first value is not written to any cell.
                this.comboBoxEcodeType.Text = Properties.Resources.String_EncodeType_None;
                this.comboBoxEcodeType.SelectedIndexChanged += new EventHandler(comboBoxEcodeType_SelectedIndexChanged);
                // Added as a child of the grid, so its Location uses the grid's client
                // coordinates, the same ones GetCellDisplayRectangle returns.
                this.m_dataGridViewDatasetInfo.Controls.Add(comboBoxEcodeType);

                //初始化控件值
                int nRowIndex = m_dataGridViewDatasetInfo.Rows.Add();
                // Row numbers shown to the user start at 1, so the first row shows "1".
                m_dataGridViewDatasetInfo.Rows[nRowIndex].Cells[m_ColumnIndex.Index].Value = (nRowIndex + 1).ToString();
                Datasource datasource = Application.ActiveApplication.Workspace.Datasources[GetActiveDatasource()];
                // The name is written before the target datasource, so the name branch of
                // CellValueChanged, which needs a datasource value, skips its checks for this
                // write. Saving the name in the Tag lets GetDatasetName treat it as the row's
                // recorded default.
                m_dataGridViewDatasetInfo.Rows[nRowIndex].Cells[m_ColumnDatasetName.Index].Value = CommonToolkit.DatasetWrap.GetAvailableDatasetName(GetDefaultDatasetName(m_NewDatasetType), GetAllDatasetNames(datasource,nRowIndex));
                m_dataGridViewDatasetInfo.Rows[nRowIndex].Cells[m_ColumnDatasetName.Index].Tag = m_dataGridViewDatasetInfo.Rows[nRowIndex].Cells[m_ColumnDatasetName.Index].Value;
                m_dataGridViewDatasetInfo.Rows[nRowIndex].Cells[m_ColumnDesDatasource.Index].Value = GetActiveDatasource();
                m_dataGridViewDatasetInfo.Rows[nRowIndex].Cells[m_ColumnDatasetType.Index].Value = GetNameByType(m_NewDatasetType);
                //默认编码类型控件设置为不编码
                m_dataGridViewDatasetInfo.Rows[nRowIndex].Cells[m_ColumnEncodeType.Index].Value = this.comboBoxEcodeType.Items[0];
                m_dataGridViewDatasetInfo.Rows[nRowIndex].Cells[m_ColumnAddToMap.Index].Value = m_ColumnAddToMap.Items[0];
                // The first row's charset is UTF8 when _Toolkit.IsUnicode() returns true and the
                // Default charset otherwise.
                if (_Toolkit.IsUnicode())
                {
                    m_dataGridViewDatasetInfo.Rows[nRowIndex].Cells[m_ColumncharSet.Index].Value = CommonToolkit.CharsetWrap.GetCharsetName(Charset.UTF8);
                }
                else
                {
                    m_dataGridViewDatasetInfo.Rows[nRowIndex].Cells[m_ColumncharSet.Index].Value = CommonToolkit.CharsetWrap.GetCharsetName(Charset.Default);
                }

                // Adds the trailing blank row, cloned from the first row's settings.
                CopyPreDataGridViewInfo(nRowIndex);
                m_toolStripButtonDelect.Enabled = true;
            }
            catch
            { }
        }

        /// <summary>
        /// Appends one row that copies the target datasource, type, encode type, add-to-map mode
        /// and charset of row nSrcIndex and numbers itself Count-based from 1. The datasource is
        /// copied before the type because writing the type raises the type branch of
        /// CellValueChanged, which reads the row's datasource and puts a generated name into this
        /// row; the empty name written last is what leaves the new row blank.
        /// </summary>
        private void CopyPreDataGridViewInfo(int nSrcIndex)
        {

            int nRowIndex = m_dataGridViewDatasetInfo.Rows.Add();
            m_dataGridViewDatasetInfo.Rows[nRowIndex].Cells[m_ColumnIndex.Index].Value = (nRowIndex + 1).ToString();
            m_dataGridViewDatasetInfo.Rows[nRowIndex].Cells[m_ColumnDesDatasource.Index].Value = m_dataGridViewDatasetInfo.Rows[nSrcIndex].Cells[m_ColumnDesDatasource.Index].Value;
            m_dataGridViewDatasetInfo.Rows[nRowIndex].Cells[m_ColumnDatasetType.Index].Value = m_dataGridViewDatasetInfo.Rows[nSrcIndex].Cells[m_ColumnDatasetType.Index].Value;
            m_dataGridViewDatasetInfo.Rows[nRowIndex].Cells[m_ColumnEncodeType.Index].Value = m_dataGridViewDatasetInfo.Rows[nSrcIndex].Cells[m_ColumnEncodeType.Index].Value;
            m_dataGridViewDatasetInfo.Rows[nRowIndex].Cells[m_ColumnAddToMap.Index].Value = m_dataGridViewDatasetInfo.Rows[nSrcIndex].Cells[m_ColumnAddToMap.Index].Value;
            m_dataGridViewDatasetInfo.Rows[nRowIndex].Cells[m_ColumncharSet.Index].Value = m_dataGridViewDatasetInfo.Rows[nSrcIndex].Cells[m_ColumncharSet.Index].Value;
            m_dataGridViewDatasetInfo.Rows[nRowIndex].Cells[m_ColumnDatasetName.Index].Value = string.Empty;

        }

        /// <summary>
        /// Returns the lowercased names already taken in a datasource: its existing datasets plus
        /// the names in every other grid row that targets the same alias, leaving out row
        /// nRowIndex. For example, with dataset "Roads" in the datasource and row 0 holding
        /// "New_Point" for the same alias, the result for row 1 is ["roads", "new_point"]. With a
        /// null datasource it returns the names of every other row that has any target value. On an
        /// exception it returns what was collected up to that point.
        /// </summary>
        private string[] GetAllDatasetNames(Datasource datasource,int nRowIndex)
        {
            List<string> datasetNames = new List<string>();
            try
            {
                if (datasource != null)
                {

                    foreach (Dataset dataset in datasource.Datasets)
                    {
                        datasetNames.Add(dataset.Name.ToLower());
                    }

                    foreach (DataGridViewRow row in m_dataGridViewDatasetInfo.Rows)
                    {
                        if (row.Cells[m_ColumnDesDatasource.Index].Value != null)
                        {
                            string strDatasourceAlias = row.Cells[m_ColumnDesDatasource.Index].Value.ToString();
                            if (strDatasourceAlias.Equals(datasource.Alias)  && row.Index != nRowIndex)
                            {
                                datasetNames.Add(row.Cells[m_ColumnDatasetName.Index].Value.ToString().ToLower());
                            }
                        }
                    }
                }
                else
                {
                    foreach (DataGridViewRow row in m_dataGridViewDatasetInfo.Rows)
                    {
                        if (row.Index != nRowIndex)
                        {
                            if (row.Cells[m_ColumnDesDatasource.Index].Value != null)
                            {
                                string strDatasourceAlias = row.Cells[m_ColumnDesDatasource.Index].Value.ToString();
                                datasetNames.Add(row.Cells[m_ColumnDatasetName.Index].Value.ToString().ToLower());
                            }
                        }
                    }
                }

            }
            catch
            { }
            return datasetNames.ToArray();
        }

        /// <summary>
        /// Returns the alias of the first writable datasource in Application.ActiveDatasources. If
        /// none is writable, it falls back to the first entry of the target column list, which
        /// already holds only writable datasources. If both are empty, or on an exception, it
        /// returns an empty string.
        /// </summary>
        private string GetActiveDatasource()
        {
            //获得当前数据源
            string strName = string.Empty;
            try
            {
                for (int i = 0; i < Application.ActiveDatasources.Length; i++)
                {
                    if (!Application.ActiveDatasources[i].IsReadOnly)
                    {
                        strName = Application.ActiveDatasources[i].Alias;
                        break;
                    }
                }
                if (strName == string.Empty && m_ColumnDesDatasource.Items.Count > 0)
                {
                    strName = m_ColumnDesDatasource.Items[0].ToString();
                }
            }
            catch
            { }
            return strName;
        }
        /// <summary>
        /// Converts an encode cell's display text back to an EncodeType by comparing it with the
        /// resource strings; any text that matches none of them gives None.
        /// </summary>
        private EncodeType GetEncodeTypeByName(string strEncodeType)
        {
            EncodeType encodeType = EncodeType.None;
            if (strEncodeType.Equals(Properties.Resources.String_EncodeType_None))
            {
                encodeType = EncodeType.None;
            }
            else if (strEncodeType.Equals(Properties.Resources.String_EncodeType_Byte))
            {
                encodeType = EncodeType.Byte;
            }
            else if (strEncodeType.Equals(Properties.Resources.String_EncodeType_Int16))
            {
                encodeType = EncodeType.Int16;
            }
            else if (strEncodeType.Equals(Properties.Resources.String_EncodeType_Int24))
            {
                encodeType = EncodeType.Int24;
            }
            else if (strEncodeType.Equals(Properties.Resources.String_EncodeType_Int32))
            {
                encodeType = EncodeType.Int32;
            }
            return encodeType;
        }
        /// <summary>
        /// Converts an EncodeType to its display string; types not listed in the switch get the
        /// "None" text.
        /// </summary>
        private string GetEncodeNameByType(EncodeType type)
        {
            string strEncodeName = Properties.Resources.String_EncodeType_None;
            switch (type)
            {
                case EncodeType.Byte:
                    strEncodeName = Properties.Resources.String_EncodeType_Byte;
                    break;
                case EncodeType.Int16:
                    strEncodeName = Properties.Resources.String_EncodeType_Int16;
                    break;
                case EncodeType.Int24:
                    strEncodeName = Properties.Resources.String_EncodeType_Int24;
                    break;
                case EncodeType.Int32:
                    strEncodeName = Properties.Resources.String_EncodeType_Int32;
                    break;
                default:
                    break;
            }
            return strEncodeName;
        }

        /// <summary>
        /// Gives the display text for an add-to-map mode; an unlisted mode gets the "not added"
        /// text, as NoneWnd does.
        /// </summary>
        private string GetModeName(WndHandleMode mode)
        {
            string strName = string.Empty;
            try
            {
                switch (mode)
                {
                    case WndHandleMode.NoneWnd:
                        strName = Properties.CoreResources.String_UnAddToMap;
                        break;
                    case WndHandleMode.NewWnd:
                        strName = Properties.CoreResources.String_AddToNewMap;
                        break;
                    case WndHandleMode.CurrentWnd:
                        strName = Properties.CoreResources.String_AddToCurrentMap;
                        break;
                    default:
                        strName = Properties.CoreResources.String_UnAddToMap;
                        break;
                }
            }
            catch
            {
            }
            return strName;
        }

        /// <summary>
        /// Converts an add-to-map display string back to a mode; any text other than the new-map or
        /// current-map strings means NoneWnd.
        /// </summary>
        private WndHandleMode GetModeByName(string strName)
        {
            WndHandleMode mode = WndHandleMode.NoneWnd;
            if (strName.Equals(Properties.CoreResources.String_AddToNewMap))
            {
                mode = WndHandleMode.NewWnd;
            }
            else if (strName.Equals(Properties.CoreResources.String_AddToCurrentMap))
            {
                mode = WndHandleMode.CurrentWnd;
            }
            else
            {
                mode = WndHandleMode.NoneWnd;
            }
            return mode;
        }
        /// <summary>
        /// Converts a type display string back to NewDatasetType; text that matches no resource
        /// string gives Template. This list covers more types than the type column offers, so
        /// values set through the Advanced dialog can also be mapped.
        /// </summary>
        private NewDatasetType GetTypeByName(string strName)
        {
            NewDatasetType type = NewDatasetType.Template;
            if (strName.Equals(Properties.Resources.String_DatasetType_Point))
            {
                type = NewDatasetType.Point;
            }
            else if (strName.Equals(Properties.Resources.String_DatasetType_Line))
            {
                type = NewDatasetType.Line;
            }
            else if (strName.Equals(Properties.Resources.String_DatasetType_Region))
            {
                type = NewDatasetType.Region;
            }
            else if (strName.Equals(Properties.Resources.String_DatasetType_Text))
            {
                type = NewDatasetType.Text;
            }
            else if (strName.Equals(Properties.Resources.String_DatasetType_CAD))
            {
                type = NewDatasetType.CAD;
            }
            else if (strName.Equals(Properties.Resources.String_DatasetType_Tabular))
            {
                type = NewDatasetType.Tabular;
            }
            else if (strName.Equals(Properties.Resources.String_DatasetType_Template))
            {
                type = NewDatasetType.Template;
            }
            else if (strName.Equals(Properties.Resources.String_DatasetType_Point3D))
            {
                type = NewDatasetType.Point3D;
            }
            else if (strName.Equals(Properties.Resources.String_DatasetType_Line3D))
            {
                type = NewDatasetType.Line3D;
            }
            else if (strName.Equals(Properties.Resources.String_DatasetType_Region3D))
            {
                type = NewDatasetType.Region3D;
            }
            else if (strName.Equals(Properties.Resources.String_DatasetType_ParametricLine))
            {
                type = NewDatasetType.ParametricLine;
            }
            else if (strName.Equals(Properties.Resources.String_DatasetType_ParametricRegion))
            {
                type = NewDatasetType.ParametricRegion;
            }
            else if (strName.Equals(Properties.Resources.String_DatasetType_ImageCollection))
            {
                type = NewDatasetType.ImageCollection;
            }
            return type;
        }
        /// <summary>
        /// Inverse of GetTypeByName for the same thirteen types; any other value gives an empty
        /// string.
        /// </summary>
        private string GetNameByType(NewDatasetType datasetType)
        {
            string strName = string.Empty;
            switch (datasetType)
            {
                case NewDatasetType.Tabular:
                    strName = Properties.Resources.String_DatasetType_Tabular;
                    break;
                case NewDatasetType.Text:
                    strName = Properties.Resources.String_DatasetType_Text;
                    break;
                case NewDatasetType.Template:
                    strName = Properties.Resources.String_DatasetType_Template;
                    break;
                case NewDatasetType.CAD:
                    strName = Properties.Resources.String_DatasetType_CAD;
                    break;
                case NewDatasetType.Point:
                    strName = Properties.Resources.String_DatasetType_Point;
                    break;
                case NewDatasetType.Line:
                    strName = Properties.Resources.String_DatasetType_Line;
                    break;
                case NewDatasetType.Region:
                    strName = Properties.Resources.String_DatasetType_Region;
                    break;
                case NewDatasetType.Point3D:
                    strName = Properties.Resources.String_DatasetType_Point3D;
                    break;
                case NewDatasetType.Line3D:
                    strName = Properties.Resources.String_DatasetType_Line3D;
                    break;
                case NewDatasetType.Region3D:
                    strName = Properties.Resources.String_DatasetType_Region3D;
                    break;
                case NewDatasetType.ParametricLine:
                    strName = Properties.Resources.String_DatasetType_ParametricLine;
                    break;
                case NewDatasetType.ParametricRegion:
                    strName = Properties.Resources.String_DatasetType_ParametricRegion;
                    break;
                case NewDatasetType.ImageCollection:
                    strName = Properties.Resources.String_DatasetType_ImageCollection;
                    break;
                default:
                    break;
            }
            return strName;
        }

        /// <summary>
        /// Base names of the default New_&lt;Type&gt; form; IsDefaultName only recognizes the
        /// prefixes it lists, so a new type added here also needs a branch there for its names to
        /// be renamed on type change.
        /// </summary>
        private string GetDefaultDatasetName(NewDatasetType datasetType)
        {
            string strName = string.Empty;
            switch (datasetType)
            {
                case NewDatasetType.Tabular:
                    strName = "New_Tabular";
                    break;
                case NewDatasetType.Text:
                    strName = "New_Text";
                    break;
                case NewDatasetType.Template:
                    strName = "New_Template";
                    break;
                case NewDatasetType.CAD:
                    strName = "New_CAD";
                    break;
                case NewDatasetType.Point:
                    strName = "New_Point";
                    break;
                case NewDatasetType.Line:
                    strName = "New_Line";
                    break;
                case NewDatasetType.Region:
                    strName = "New_Region";
                    break;
                case NewDatasetType.Point3D:
                    strName = "New_Point3D";
                    break;
                case NewDatasetType.Line3D:
                    strName = "New_Line3D";
                    break;
                case NewDatasetType.Region3D:
                    strName = "New_Region3D";
                    break;
                case NewDatasetType.ParametricLine:
                    strName = "New_ParametricLine";
                    break;
                case NewDatasetType.ParametricRegion:
                    strName = "New_ParametricRegion";
                    break;
                case NewDatasetType.ImageCollection:
                    strName = "New_ImageCollection";
                    break;
                default:
                    strName = "New_Dataset";
                    break;
            }
            return strName;
        }
        /// <summary>
        /// 转化为长度用来比较默认数据集是否包含子数子
        /// </summary>
        /// <param name="wholeName"></param>
        /// <param name="typeName"></param>
        /// <returns></returns>
        private bool TestDefaultName(string wholeName, string typeName)
        {
            // True when wholeName starts with typeName and the rest is either empty or an integer
            // greater than zero that does not start with '0'. With typeName "New_Line": "New_Line"
            // and "New_Line3" give true; "New_Line03", "New_Line0" and "New_Line-1" give false;
            // "New_Line3D" gives false because "3D" does not parse.
            bool boolValue = false;
            if (wholeName.IndexOf(typeName) == 0)
            {
                string secondName = wholeName.Remove(0, typeName.Length);
                if (secondName == string.Empty)
                {
                    boolValue = true;
                }
                else if (secondName.IndexOf('0') != 0)
                {
                    int number;
                    if (int.TryParse(secondName, out number) && number > 0)
                    {
                        boolValue = true;
                    }
                }
            }
            return boolValue;
        }

        /// <summary>
        /// 判断是否是默认名称
        /// </summary>
        /// <param name="datasetName"></param>
        /// <returns></returns>
        private bool IsDefaultName(string datasetName)
        {
            // The 3D prefixes are tested before "New_Point", "New_Line" and "New_Region", because
            // those shorter prefixes also match the start of the 3D names; in the other order
            // "New_Point3D" would hit the "New_Point" branch and fail on the remainder "3D". Names
            // with the ParametricLine, ParametricRegion, ImageCollection or Dataset defaults are
            // never reported as default.
            bool boolValue = false;
            string typeName = string.Empty;
            if (datasetName.IndexOf("New_Point3D") == 0)
            {
                typeName = "New_Point3D";
                boolValue = TestDefaultName(datasetName, typeName);
            }
            else if (datasetName.IndexOf("New_Line3D") == 0)
            {
                typeName = "New_Line3D";
                boolValue = TestDefaultName(datasetName, typeName);
            }
            else if (datasetName.IndexOf("New_Region3D") == 0)
            {
                typeName = "New_Region3D";
                boolValue = TestDefaultName(datasetName, typeName);
            }
            else if (datasetName.IndexOf("New_Text") == 0)
            {
                typeName = "New_Text";
                boolValue = TestDefaultName(datasetName, typeName);
            }
            else if (datasetName.IndexOf("New_CAD") == 0)
            {
                typeName = "New_CAD";
                boolValue = TestDefaultName(datasetName, typeName);
            }
            else if (datasetName.IndexOf("New_Tabular") == 0)
            {
                typeName = "New_Tabular";
                boolValue = TestDefaultName(datasetName, typeName);
            }
            else if (datasetName.IndexOf("New_Template") == 0)
            {
                typeName = "New_Template";
                boolValue = TestDefaultName(datasetName, typeName);
            }
            else if (datasetName.IndexOf("New_Point") == 0)
            {
                typeName = "New_Point";
                boolValue = TestDefaultName(datasetName, typeName);
            }
            else if (datasetName.IndexOf("New_Line") == 0)
            {
                typeName = "New_Line";
                boolValue = TestDefaultName(datasetName, typeName);
            }
            else if (datasetName.IndexOf("New_Region") == 0)
            {
                typeName = "New_Region";
                boolValue = TestDefaultName(datasetName, typeName);
            }
            
            return boolValue;
        }

        private void m_newDatasetControl_SelectIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 根据”DatasetInfo“创建一个新的数据集
        /// </summary>
        /// <param name="info"></param>
        /// <param name="dataset"></param>
        /// <returns></returns>
        private string CreatDatasetByInfo(NewDatasetInfo info, ref Dataset dataset, FunctionID funID)
        {
            // Creates the dataset described by info in the datasource whose alias is
            // info.DesDatasource and hands it back through dataset. It returns an empty string on
            // success and the exception message on failure, after logging that to Output with
            // funID. dataset stays unchanged, null as the caller passes it, when the type matches
            // no case or creation throws.
            string strResult = string.Empty;
            try
            {
                Datasource desDatasource = Application.ActiveApplication.Workspace.Datasources[info.DesDatasource];
                DatasetVectorInfo vectInfo = null;

                switch (info.NewDatasetType)
                {
                    case NewDatasetType.ImageCollection:
                        dataset = desDatasource.Datasets.CreateImageCollection(info.DesDatasetname);
                        break;
                    case NewDatasetType.Template:
                        dataset = desDatasource.Datasets.CreateFromTemplate(info.DesDatasetname, info.TemDataset);
                        break;
                    // 矢量数据集比较复杂，除了区域和线之外都有默认编码方式，这个设置比较复杂，统一处理
                    case NewDatasetType.Tabular:
                    case NewDatasetType.Text:
                    case NewDatasetType.Point3D:
                    case NewDatasetType.Line3D:
                    case NewDatasetType.Region3D:
                    case NewDatasetType.CAD:
                    case NewDatasetType.Point:
                    case NewDatasetType.ParametricLine:
                    case NewDatasetType.ParametricRegion:
                        vectInfo = new DatasetVectorInfo();
                        // Enum.Parse maps the type by its member name, so each NewDatasetType
                        // listed here needs a DatasetType member with the same name; Point becomes
                        // DatasetType.Point. A name with no match makes Parse throw
                        // ArgumentException, which the catch below turns into the returned
                        // message.
                        vectInfo.Type = (DatasetType)Enum.Parse(typeof(DatasetType), info.NewDatasetType.ToString());
                        vectInfo.Name = info.DesDatasetname;
                        dataset = desDatasource.Datasets.Create(vectInfo);
                        break;
                    // 线数据集和区域数据集可以自己设定编码方式，所以设置编码方式情难度增加
                    case NewDatasetType.Region:
                    case NewDatasetType.Line:
                        vectInfo = new DatasetVectorInfo();
                        vectInfo.Type = (DatasetType)Enum.Parse(typeof(DatasetType), info.NewDatasetType.ToString());
                        vectInfo.Name = info.DesDatasetname;
                        // Only Line and Region rows pass their chosen encode type; the other
                        // vector cases leave EncodeType at whatever a new DatasetVectorInfo holds.
                        vectInfo.EncodeType = info.EncodeType;
                        dataset = desDatasource.Datasets.Create(vectInfo);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                strResult = ex.Message;
                Application.ActiveApplication.Output.Output(ex, InfoType.Fail, funID);
            }
            return strResult;
        }

        /// <summary>
        /// Maps a dataset type to the function ID used for usage tracking and error output;
        /// Template and any unlisted type give FunctionID.none.
        /// </summary>
        private FunctionID GetFunID(NewDatasetType type)
        {
            FunctionID funID = FunctionID.none;
            switch(type)
            {
                case NewDatasetType.CAD:
                    funID = FunctionID.datasetNewCAD;
                    break;
                case NewDatasetType.ImageCollection:
                    funID = FunctionID.datasetNewImageCollection;
                    break;
                case NewDatasetType.Line:
                    funID = FunctionID.datasetNewLine;
                    break;
                case NewDatasetType.Line3D:
                    funID = FunctionID.datasetNewLine3D;
                    break;
                case NewDatasetType.ParametricLine:
                    funID = FunctionID.datasetNewParametricLine;
                    break;
                case NewDatasetType.ParametricRegion:
                    funID = FunctionID.datasetNewParametricRegion;
                    break;
                case NewDatasetType.Point:
                    funID = FunctionID.datasetNewPoint;
                    break;
                case NewDatasetType.Point3D:
                    funID = FunctionID.datasetNewPoint3D;
                    break;
                case NewDatasetType.Region:
                    funID = FunctionID.datasetNewRegion;
                    break;
                case NewDatasetType.Region3D:
                    funID = FunctionID.datasetNewRegion3D;
                    break;
                case NewDatasetType.Tabular:
                    funID = FunctionID.datasetNewTabular;
                    break;
                case NewDatasetType.Text:
                    funID = FunctionID.datasetNewText;
                    break;
                default:
                    break;
            }
            return funID;
        }

        #endregion

        #region 事件处理
        /// <summary>
        /// Walks the rows in order and handles only those with a non-empty name, so the trailing
        /// blank row is skipped. For each row it reports FunctionStart, creates the dataset, and
        /// either sets its projection, charset and map mode and counts a success, or counts a
        /// failure; both outcomes are written to Output. A summary of both counts follows, and the
        /// dialog closes with OK when auto-close is checked. An exception stops the loop, is logged
        /// under the last row's function ID, and the cursor is still restored.
        /// </summary>
        private void m_buttonCreate_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FunctionID funID = FunctionID.none;
            try
            {
                bool isCanSetCursor = true;
                // Created once before the loop; each row overwrites the fields it uses, and
                // ModeType is assigned only for datasets that were created.
                NewDatasetInfo newDatasetInfo = new NewDatasetInfo();

                int nSucceedCount = 0;
                int nFailedCount = 0;
                for (int i = 0; i < m_dataGridViewDatasetInfo.Rows.Count; i++)
                {
                    if (m_dataGridViewDatasetInfo.Rows[i].Cells[m_ColumnDatasetName.Index].Value != null && m_dataGridViewDatasetInfo.Rows[i].Cells[m_ColumnDatasetName.Index].Value.ToString().Length > 0)
                    {
                        //获得创建界面"人为填写"信息
                        newDatasetInfo.DesDatasetname = m_dataGridViewDatasetInfo.Rows[i].Cells[m_ColumnDatasetName.Index].Value.ToString();
                        newDatasetInfo.DesDatasource = m_dataGridViewDatasetInfo.Rows[i].Cells[m_ColumnDesDatasource.Index].Value.ToString();
                        newDatasetInfo.NewDatasetType = GetTypeByName(m_dataGridViewDatasetInfo.Rows[i].Cells[m_ColumnDatasetType.Index].Value.ToString());
                        newDatasetInfo.EncodeType = GetEncodeTypeByName(m_dataGridViewDatasetInfo.Rows[i].Cells[m_ColumnEncodeType.Index].Value.ToString());

                        funID = GetFunID(newDatasetInfo.NewDatasetType);
                        Application.ActiveApplication.UserInfoManage.FunctionStart(funID);

                        Dataset dataset = null;
                        string strResult = CreatDatasetByInfo(newDatasetInfo, ref dataset, funID);

                        // The charset cell holds a display name, turned back into a Charset by
                        // GetCharset; it applies only to vector datasets.
                        string charSetName = m_dataGridViewDatasetInfo.Rows[i].Cells[m_ColumncharSet.Index].Value.ToString();

                        Charset curCharset = CommonToolkit.CharsetWrap.GetCharset(charSetName);

                        if (dataset != null)
                        {

                            // A new dataset takes the projection of the datasource it was created
                            // in.
                            dataset.PrjCoordSys = dataset.Datasource.PrjCoordSys;
                            if (dataset is DatasetVector)
                            {
                                ((DatasetVector)dataset).Charset = curCharset;
                            }

                            newDatasetInfo.ModeType = GetModeByName(m_dataGridViewDatasetInfo.Rows[i].Cells[m_ColumnAddToMap.Index].Value.ToString());
                            // Failures while adding to a map are caught and logged inside
                            // AddNewDatasetToMap, so the row still counts as a success.
                            AddNewDatasetToMap(newDatasetInfo.ModeType, dataset, funID);
                            ++nSucceedCount;
                            strResult = string.Format(Properties.DataEditorResources.String_CreateNewDT_Success, newDatasetInfo.DesDatasetname, newDatasetInfo.DesDatasource);
                            Application.ActiveApplication.Output.Output(strResult);
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(funID);
                        }
                        else
                        {
                            ++nFailedCount;
                            strResult = string.Format(Properties.DataEditorResources.String_CreateNewDT_Failed, newDatasetInfo.DesDatasetname, newDatasetInfo.DesDatasource);
                            Application.ActiveApplication.Output.Output(strResult);
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(funID);
                        }
                    }
                }
                // The total is the number of rows attempted; for example, 3 created and 1 failed
                // gives a message built from 4, 3 and 1.
                string strMes = string.Format(Properties.DataEditorResources.String_CreateNewDT_Message, nSucceedCount + nFailedCount, nSucceedCount, nFailedCount);
                Application.ActiveApplication.Output.Output(strMes);
                if (this.m_checkBoxAutoCloseDialog.Checked)
                {
                    if (isCanSetCursor)
                    {
                        // Setting DialogResult on a form shown modally closes it and returns OK to
                        // the caller.
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Fail, funID);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// NewWnd opens a map window and then adds to whatever map form has become active;
        /// CurrentWnd adds to the map captured when the dialog was built, doing nothing if there
        /// was none; NoneWnd does nothing. Errors are written to Output under funID rather than
        /// thrown.
        /// </summary>
        private void AddNewDatasetToMap(WndHandleMode mode,Dataset dataset,FunctionID funID)
        {
            try
            {
                switch (mode)
                {
                    case WndHandleMode.NewWnd:
                        Application.ActiveApplication.CreateMapWindow();
                        IFormMap newMap = Application.ActiveForm as IFormMap;
                        if (newMap != null)
                        {
                            CommonToolkit.MapWrap.AddDatasetToMap(((SuperMap.UI.MapControl)newMap.MapControl).Map, dataset, true);
                        }
                        break;
                    case WndHandleMode.CurrentWnd:
                        if (m_currentMap != null)
                        {
                            CommonToolkit.MapWrap.AddDatasetToMap(((SuperMap.UI.MapControl)m_currentMap.MapControl).Map, dataset, true);
                        }
                        break;
                    case WndHandleMode.NoneWnd:
                        break;

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Fail, funID);
            }
        }
        /// <summary>
        /// Also the form's CancelButton, so Escape takes the same path.
        /// </summary>
        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region 控件
        /// <summary>
        /// Removes every selected row except the last, so the trailing blank row always remains,
        /// then renumbers the index column from 1. Selected rows are handled from the end of
        /// SelectedRows backwards. If the row just above the trailing row was removed, selection
        /// moves to the new row in that position and away from the trailing row. Exceptions are
        /// swallowed.
        /// </summary>
        private void toolStripButtonDelect_Click(object sender, EventArgs e)
        {
            try
            {
                bool isRemove = false;
                bool isSelLastRow = false;
                for (int i = m_dataGridViewDatasetInfo.SelectedRows.Count - 1; i >= 0; i--)
                {
                    int selRowIndex = m_dataGridViewDatasetInfo.SelectedRows[i].Index;
                    if (selRowIndex != m_dataGridViewDatasetInfo.Rows.Count - 1)
                    {
                        // Example: with four rows (0 to 3, row 3 trailing) and row 2 selected, row
                        // 2 equals Count-2, so after removal row 1 is selected and row 2, now
                        // trailing, is not.
                        if (selRowIndex == m_dataGridViewDatasetInfo.Rows.Count - 2)
                        {
                            isSelLastRow = true;
                        }
                        m_dataGridViewDatasetInfo.Rows.RemoveAt(selRowIndex);
                        isRemove = true;
                    }
                }
                if (isRemove)
                {
                    for (int i = 0; i < m_dataGridViewDatasetInfo.Rows.Count; i++)
                    {
                        m_dataGridViewDatasetInfo.Rows[i].Cells[m_ColumnIndex.Index].Value = (i + 1).ToString();
                    }
                }
                if (isSelLastRow)
                {
                    m_dataGridViewDatasetInfo.Rows[m_dataGridViewDatasetInfo.Rows.Count - 2].Selected = true;
                    m_dataGridViewDatasetInfo.Rows[m_dataGridViewDatasetInfo.Rows.Count - 1].Selected = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// EndEdit after selecting all rows ends any open cell edit, so that cell's value is kept.
        /// </summary>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                m_dataGridViewDatasetInfo.SelectAll();
                m_dataGridViewDatasetInfo.EndEdit();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Flips the selection of every row, the trailing blank row included, then ends any open
        /// edit.
        /// </summary>
        private void m_toolStripButtonSelectInverse_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    for (int i = 0; i < m_dataGridViewDatasetInfo.Rows.Count; i++)
                    {
                        if (m_dataGridViewDatasetInfo.Rows[i].Selected)
                        {
                            m_dataGridViewDatasetInfo.Rows[i].Selected = false;
                        }
                        else
                        {
                            m_dataGridViewDatasetInfo.Rows[i].Selected = true;
                        }
                    }
                    m_dataGridViewDatasetInfo.EndEdit();
                }
                catch
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the batch-settings dialog and, on OK, applies each non-empty value it returns to
        /// every selected row. An empty encode value resets the row's encode type to None, and a
        /// non-empty one is kept only for Line and Region rows. The type is written before the
        /// encode type, so the type branch of CellValueChanged, which renames default names and may
        /// reset the encode cell, runs first and this loop's encode value is the one left.
        /// </summary>
        private void m_toolStripButtonAdvanced_Click(object sender, EventArgs e)
        {
            try
            {
                _FormSetDatasetInfos formSetDatasetInfos = new _FormSetDatasetInfos();
                if (formSetDatasetInfos.ShowDialog() == DialogResult.OK)
                {
                    string strName = formSetDatasetInfos.DesDatasourceAlias;
                    string strDatasetType = formSetDatasetInfos.DatasetTypeName;
                    string encodeTypeName = formSetDatasetInfos.EncodeTypeName;
                    string addToMapModeName = formSetDatasetInfos.AddToMapModeName;
                    string strCharsetName = formSetDatasetInfos.charSetName;
                    for (int i = 0; i < m_dataGridViewDatasetInfo.SelectedRows.Count; i++)
                    {
                        // The row's current type, replaced below by the dialog's type when one was
                        // chosen, decides whether an encode type is allowed.
                        string theDatasetType = m_dataGridViewDatasetInfo.SelectedRows[i].Cells[m_ColumnDatasetType.Index].Value.ToString();

                        if (strName.Length > 0)
                        {
                            m_dataGridViewDatasetInfo.SelectedRows[i].Cells[m_ColumnDesDatasource.Index].Value = strName;
                        }
                        if (strDatasetType.Length > 0)
                        {
                            m_dataGridViewDatasetInfo.SelectedRows[i].Cells[m_ColumnDatasetType.Index].Value = strDatasetType;
                            theDatasetType = strDatasetType;
                        }
                        if (encodeTypeName.Length > 0)
                        {
                            if (theDatasetType == GetNameByType(NewDatasetType.Line)
                                || theDatasetType == GetNameByType(NewDatasetType.Region))
                            {
                                m_dataGridViewDatasetInfo.SelectedRows[i].Cells[m_ColumnEncodeType.Index].Value = encodeTypeName;
                            }
                            else
                            {
                                m_dataGridViewDatasetInfo.SelectedRows[i].Cells[m_ColumnEncodeType.Index].Value = Properties.Resources.String_EncodeType_None;
                            }
                        }
                        else
                        {
                            m_dataGridViewDatasetInfo.SelectedRows[i].Cells[m_ColumnEncodeType.Index].Value = Properties.Resources.String_EncodeType_None;
                        }
                        if (addToMapModeName.Length > 0)
                        {
                            m_dataGridViewDatasetInfo.SelectedRows[i].Cells[m_ColumnAddToMap.Index].Value = addToMapModeName;
                        }
                        if (strCharsetName.Length > 0)
                        {
                            m_dataGridViewDatasetInfo.SelectedRows[i].Cells[m_ColumncharSet.Index].Value = strCharsetName;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 编码类型下拉框控件,属于dataGridView的一部分的花样 :)

        /// <summary>
        /// A click in the encode column of a Line or Region row shows the floating combo box over
        /// that cell and records the row; for any other type that cell is made read-only and the
        /// combo box is hidden. A click in any other column hides the combo box and clears the
        /// recorded row.
        /// </summary>
        private void m_dataGridViewDatasetInfo_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == m_ColumnEncodeType.Index)
                {
                    m_dataGridViewDatasetInfo[m_ColumnEncodeType.Index, e.RowIndex].ReadOnly = false;

                    string datasetTypeName = m_dataGridViewDatasetInfo[m_ColumnDatasetType.Index, e.RowIndex].Value.ToString();
                    if (datasetTypeName == GetNameByType(NewDatasetType.Line)
                        || datasetTypeName == GetNameByType(NewDatasetType.Region))
                    {
                        // Passing true for cutOverflow returns only the visible part of the cell,
                        // so the combo box is not drawn past the grid's edge.
                        Rectangle r = m_dataGridViewDatasetInfo.GetCellDisplayRectangle(m_ColumnEncodeType.Index, e.RowIndex, true);
                        comboBoxEcodeType.Visible = true;
                        m_CurrentRowInx = e.RowIndex;
                        comboBoxEcodeType.Width = r.Width;
                        comboBoxEcodeType.Height = r.Height;
                        comboBoxEcodeType.Location = new Point(r.X, r.Y);
                    }
                    else
                    {
                        m_dataGridViewDatasetInfo[m_ColumnEncodeType.Index, e.RowIndex].ReadOnly = true; 
                        comboBoxEcodeType.Visible = false;
                        m_CurrentRowInx = -100;
                    }
                }
                else
                {
                    comboBoxEcodeType.Visible = false;
                    m_CurrentRowInx = -100;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the floating combo box aligned with its cell when a column width changes.
        /// </summary>
        private void m_dataGridViewDatasetInfo_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (comboBoxEcodeType != null && comboBoxEcodeType.Visible && m_CurrentRowInx >= 0)
            {
                Rectangle r = m_dataGridViewDatasetInfo.GetCellDisplayRectangle(m_ColumnEncodeType.Index, m_CurrentRowInx, true);
                comboBoxEcodeType.Width = r.Width;
                comboBoxEcodeType.Height = r.Height;
                comboBoxEcodeType.Location = new Point(r.X, r.Y);
            }
        }

        /// <summary>
        /// Keeps the floating combo box aligned with its cell when the grid is resized with the
        /// form.
        /// </summary>
        private void m_dataGridViewDatasetInfo_SizeChanged(object sender, EventArgs e)
        {
            if (comboBoxEcodeType != null && comboBoxEcodeType.Visible && m_CurrentRowInx >= 0)
            {
                Rectangle r = m_dataGridViewDatasetInfo.GetCellDisplayRectangle(m_ColumnEncodeType.Index, m_CurrentRowInx, true);
                comboBoxEcodeType.Width = r.Width;
                comboBoxEcodeType.Height = r.Height;
                comboBoxEcodeType.Location = new Point(r.X, r.Y);
            }
        }

        /// <summary>
        /// Writes the chosen encode text into the recorded row's encode cell; while the combo box
        /// is hidden or no row is recorded, selection changes are not written anywhere.
        /// </summary>
        private void comboBoxEcodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEcodeType != null && comboBoxEcodeType.Visible && m_CurrentRowInx >= 0)
            {
                DataGridViewCell dgvc = m_dataGridViewDatasetInfo[m_ColumnEncodeType.Index, m_CurrentRowInx];
                dgvc.Value = comboBoxEcodeType.Text;
            }
        }
        #endregion
    }
}
