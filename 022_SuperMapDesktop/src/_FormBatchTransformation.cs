/*
 * Runs a dialog that applies one transformation, loaded from an XML configuration file, to many
 * datasets at once. Each chosen dataset becomes a grid row, and the cell in the type column
 * carries a TransformationItem in its Tag holding the resave flag, resave datasource and name, and
 * raster resampling settings. Grid edits and the shared "unify" controls write into these items,
 * and each selection change rebuilds the shared controls from the selected items, detaching their
 * own change handlers meanwhile so the refresh does not write back into rows. Loading the file
 * fills m_transformation and clears or raises m_errorProvider; the OK button checks both, then
 * calls Transform or Rectify for each row, in place or into a new dataset, and reports each result
 * to the application output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI.Controls;
using SuperMap.Desktop.UI;
using System.Diagnostics;
using SuperMap.UI;
using SuperMap.UI.Controls.ColorPicker;
using System.IO;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 批量配准窗体
    /// </summary>
    public partial class _FormBatchTransformation : SuperMap.Desktop.UI.UIForm
    {
        #region 重构方法 2011.11.21
        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormBatchTransformation()
        {
            // All construction steps share one try; if any step throws, the message goes to the
            // application output as information and the remaining steps are skipped, leaving the
            // form only partly set up.
            try
            {         
                InitializeComponent();
                // ProcessUIString must run after InitializeComponent because it assigns texts and
                // images to controls the designer creates there.
                ProcessUIString();

                // 保存 ResaveDatasource 列原始颜色      
                this.m_columnBackColor = m_ColumnResaveDatasource.DefaultCellStyle.BackColor;
                this.m_columnForeColor = m_ColumnResaveDatasource.DefaultCellStyle.ForeColor;

                // 获得并保存 workspace
                m_workspace = Application.ActiveApplication.Workspace;
                // Because a provider exists from the start, m_errorProvider is non-null before any
                // configuration file is chosen, and m_buttonOk_Click treats a non-null provider as
                // "no valid file"; only a path that passes the checks in
                // m_textBoxWithButtonImportConfigFile_TextChanged leaves it null.
                this.m_errorProvider = new ErrorProvider();

                //让RS列的checkbox的标题也有个checkbox
                this.m_ColumnNeedResave.HaveHeaderCheckBox = true;
                //让checkbox和图片放正中
                this.m_ColumnNeedResave.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.m_ColumnNeedResave.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
           

                // 初始化字段
                this.m_columnIndexType = m_ColumnType.Index;
                this.m_columnIndexTargetDatasource = m_ColumnTargetDatasource.Index;
                this.m_columnIndexTargetDataset = m_ColumnTargetDataset.Index;
                this.m_columnIndexNeedResave = this.m_ColumnNeedResave.Index;
                this.m_columnIndexResaveDatasource = this.m_ColumnResaveDatasource.Index;
                this.m_columnIndexResaveDataset = this.m_ColumnResaveDataset.Index; 
            

                // 设置TextBoxNumeric控件属性
                m_textBoxCellSize.MinValue = 0;
                m_textBoxCellSize.DecimalDigits = 20;
                m_textBoxCellSize.TextAlign = HorizontalAlignment.Right;
                m_textBoxCellSize.ValueType = TextBoxNumeric.NumericType.Double;

                // 控件 Enabled 设置
                m_toolStripButtonSelectAll.Enabled = false;
                m_toolStripButtonRemove.Enabled = false;
                m_toolStripButtonInvert.Enabled = false;
                m_checkBoxResave.Enabled = false;
                m_comboBoxResaveDatasource.Enabled = false;
                m_textBoxWithButtonImportConfigFile.Enabled = false;
                m_checkBoxResample.Enabled = false;
                m_comboBoxResampleMode.Enabled = false;
                m_textBoxCellSize.Enabled = false;
                m_checkBoxAutoCloseDialog.Enabled = false;
                m_buttonOk.Enabled = false;

                // 初始化 ComboBox item
                m_comboBoxResampleMode.Items.Add(SuperMap.Desktop.Properties.AssistanceResources.String_TransformationResampleMode_Nearest);
                m_comboBoxResampleMode.Items.Add(SuperMap.Desktop.Properties.AssistanceResources.String_TransformationResampleMode_Bilinear);
                m_comboBoxResampleMode.Items.Add(SuperMap.Desktop.Properties.AssistanceResources.String_TransformationResampleMode_Cubic);

                // No mode is selected at first. Neither this constructor nor InitializeComponent
                // attaches this combo's SelectedIndexChanged handler; UpdateResampleSetting
                // attaches it when the selection first changes, and UpdateResaveSetting does the
                // same for m_checkBoxResave and m_comboBoxResaveDatasource.
                m_comboBoxResampleMode.SelectedIndex = -1;

                // 绑定配准配置文件路径文本框 TextChanged 事件
                this.m_textBoxWithButtonImportConfigFile.TextChanged += new EventHandler(this.m_textBoxWithButtonImportConfigFile_TextChanged);

                // 设置 m_ColumnType 列为自定义排序模式
                this.m_ColumnType.SortMode = DataGridViewColumnSortMode.Programmatic;

                // 设置 DataGridView 相关事件
                this.m_dataGridViewDataset.SortCompare+=new DataGridViewSortCompareEventHandler(m_dataGridViewDataset_SortCompare);
                this.m_dataGridViewDataset.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(m_dataGridViewDataset_HeaderMouseClick);
                // EditOnEnter opens a cell's editor as soon as the cell becomes current, so the
                // checkbox and combo cells respond to a single click.
                this.m_dataGridViewDataset.EditMode = DataGridViewEditMode.EditOnEnter;
                this.m_dataGridViewDataset.CellValueChanged += new DataGridViewCellEventHandler(this.m_dataGridViewDataset_CellValueChanged);
                // Committing on every dirty change makes a checkbox or combo edit raise
                // CellValueChanged at once, instead of only when the user leaves the cell.
                this.m_dataGridViewDataset.CurrentCellDirtyStateChanged += new EventHandler(this.m_dataGridView_CurrentCellDirtyStateChanged);
                this.m_dataGridViewDataset.RowsRemoved+=new DataGridViewRowsRemovedEventHandler(m_dataGridViewDataset_RowsRemoved);
                this.m_dataGridViewDataset.RowsAdded += new DataGridViewRowsAddedEventHandler(m_dataGridViewDataset_RowsAdded);
                this.m_dataGridViewDataset.KeyDown += new KeyEventHandler(m_dataGridViewDataset_KeyDown);              
                this.m_dataGridViewDataset.CellContentClick += new DataGridViewCellEventHandler(m_dataGridViewDataset_CellContentClick);

                // 绑定 TextBoxCellSize TextChanged 事件
                this.m_textBoxCellSize.TextChanged += new EventHandler(this.m_textBoxCellSize_TextChanged);

                // 初始化当前配置文件
                m_prePath = string.Empty;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Information);

            }
        }

        /// <summary>
        ///标题栏列头点击事件
        /// </summary>
        private void m_dataGridViewDataset_HeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only a single click on the type column's header sorts, and only when there are
                // rows to sort; other columns and double clicks are ignored.
                int nColumnIndex = e.ColumnIndex;
                int nRowIndex = e.RowIndex;
                int nClicks = e.Clicks;
                //只有当点击表头，点击次数为1，列为数据集类型时才触发
                if ((nColumnIndex == this.m_columnIndexType) && 
                    nClicks == 1 && 
                    this.m_dataGridViewDataset.Rows.Count > 0)
                {
                    // 文件图标列
                    m_dataGridViewDataset.SelectionChanged -= new EventHandler(m_dataGridViewDataset_SelectionChanged);
                    // SelectionChanged was detached just above so that rows moving during the sort
                    // do not run UpdateResaveSetting and UpdateResampleSetting over and over; it
                    // is reattached once the glyph is set.
                    DataGridViewColumn dataGridViewColumnCurrent = this.m_dataGridViewDataset.Columns[this.m_columnIndexType];
                    DataGridViewColumn dataGridViewColumnSorted = this.m_dataGridViewDataset.SortedColumn;
                    ListSortDirection lSortDir;
                    // Direction toggles: with nothing sorted the first click gives ascending; if
                    // this column is already ascending the click gives descending; in any other
                    // case it gives ascending and clears the glyph of the previously sorted
                    // column.
                    if (dataGridViewColumnSorted != null)
                    {
                        // 如果是升序，设置成降序
                        if ((dataGridViewColumnSorted == dataGridViewColumnCurrent) && (this.m_dataGridViewDataset.SortOrder == SortOrder.Ascending))
                        {
                            lSortDir = ListSortDirection.Descending;
                        }
                        // 如果是降序，则设置成升序。并且设置之前 SortedColumn 的 HeaderCell 的 SortGlythDirection 为 None,使之消失。
                        else
                        {
                            lSortDir = ListSortDirection.Ascending;
                            dataGridViewColumnSorted.HeaderCell.SortGlyphDirection = SortOrder.None;
                        }
                    }
                    else
                    {
                       lSortDir = ListSortDirection.Ascending;
                    }
                    // Sort with an explicit column raises SortCompare for each compared pair; the
                    // glyph is set by hand because a programmatically sorted column does not show
                    // one on its own.
                    m_dataGridViewDataset.Sort(dataGridViewColumnCurrent, lSortDir);
                    dataGridViewColumnCurrent.HeaderCell.SortGlyphDirection = (lSortDir == ListSortDirection.Ascending) ? SortOrder.Ascending : SortOrder.Descending;
                    m_dataGridViewDataset.SelectionChanged += new EventHandler(m_dataGridViewDataset_SelectionChanged);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged as a stack trace to the application output; SelectionChanged
                // stays detached if Sort throws.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        ///自定义数据集类型列排序
        /// </summary>
        private void m_dataGridViewDataset_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            try
            {
                // Only the type column gets a computed result: rows are ordered by the integer
                // value of their TargetDataset's DatasetType, taken from the TransformationItem in
                // each row's Tag; equal types return 0.
                if (e.Column.Index == m_columnIndexType)
                {
                    // 排序字段是 Type 时，按数据集类型进行排序
                    TransformationItem trans1 = (m_dataGridViewDataset[m_columnIndexType, e.RowIndex1].Tag as TransformationItem);
                    TransformationItem trans2 = (m_dataGridViewDataset[m_columnIndexType, e.RowIndex2].Tag as TransformationItem);
                    int nDatasetType1 = (int)trans1.TargetDataset.Type;
                    int nDatasetType2 = (int)trans2.TargetDataset.Type;
                    if (nDatasetType1 < nDatasetType2)
                    {
                        e.SortResult = -1;
                    }
                    else if(nDatasetType1 == nDatasetType2)
                    {
                        e.SortResult = 0;
                    }
                    else
                    {
                        e.SortResult = 1;
                    }
                }
                // Handled is set for every column, telling the grid to use SortResult instead of
                // comparing cell values itself.
                e.Handled = true;
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 根据所选重采样模式，更新重采样大小文本框可用状态及设置重采样模式
        /// </summary>
        private void m_comboBoxResampleMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The combo's text, not its index, is read; when SelectedIndex is -1 the text is
                // empty, so nothing changes and the cell size box keeps its current Enabled state.
                string strTransforMode = this.m_comboBoxResampleMode.Text;

                if ((strTransforMode != null) && (!strTransforMode.Equals(string.Empty)))
                {
                    this.m_textBoxCellSize.Enabled = true;
                    // The mode applies only to selected rows that are both resaved and resampled;
                    // the others keep their own ResampleMode, which UpdateResampleSetting then
                    // reads when the selection changes.
                    SuperMap.Data.TransformationResampleMode resampleMode = GetTransformationResampleMode(this.m_comboBoxResampleMode.Text);
                    // 设置所有选中行 TransformationItem ResampleMode
                    for (int nSelectCount = m_dataGridViewDataset.SelectedRows.Count; nSelectCount > 0; nSelectCount--)
                    {
                        // Selected rows are visited from the last position down to the first; the
                        // rows are only updated, not removed, so order does not matter here.
                        int nRowIndex = m_dataGridViewDataset.SelectedRows[nSelectCount - 1].Index;
                        TransformationItem trans = this.GetTransformationItem(nRowIndex);
                        if (trans.bNeedResave && trans.bNeedResample)
                        {
                            trans.ResampleMode = resampleMode;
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
        /// 更新控件可用状态
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                // 只有当整个 GridView 有配准数据项时，才起作用，否则设为不可用状态
                bool bEnabled;
                // Whether the grid has any row decides the toolbar, config file box, auto-close
                // box and OK button together.
                if (m_dataGridViewDataset.Rows.Count == 0)
                {
                    bEnabled = false;
                }
                else
                {
                    bEnabled = true;
                }
                // Remove and the resave and resample controls are not touched here; they follow
                // the selection in m_dataGridViewDataset_SelectionChanged.
                m_toolStripButtonSelectAll.Enabled = bEnabled;
                m_toolStripButtonInvert.Enabled = bEnabled;
                m_textBoxWithButtonImportConfigFile.Enabled = bEnabled;
                m_checkBoxAutoCloseDialog.Enabled = bEnabled;
                m_buttonOk.Enabled = bEnabled;

                // 如果 datagridview 没有数据集，则取消其排序图标
                if (m_dataGridViewDataset.Rows.Count == 0)
                {
                    // With no rows left, the sort glyph that HeaderMouseClick set on the type
                    // column is cleared.
                    m_ColumnType.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 初始化进度条窗体
        /// </summary>
        private void InitializeProgressBar()
        {
            try
            {
                // At most one progress form exists at a time. m_buttonOk_Click closes it and sets
                // it to null in a finally after each dataset, so each dataset gets a fresh form
                // from here.
                if (m_formProgress == null)
                {
                    m_formProgress = new _FormProgressBar();
                    // Pause is hidden and Cancel shown; m_transformation_Stepped reads the form's
                    // ProgressFormAction to stop the running transformation.
                    m_formProgress.PauseButtonVisiable = false;
                    m_formProgress.CancelButtonVisiable = true;
                    m_formProgress.Title = SuperMap.Desktop.Properties.AssistanceResources.String_FormBatchTransformation;
                    m_formProgress.TopMost = true;
                    m_formProgress.BeginShow();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将界面上的字符串统一管理
        /// </summary>
        private void ProcessUIString()
        {
            try
            {
                // All visible texts are taken from resource tables at run time, replacing the
                // placeholder texts the designer assigns.
                this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_FormBatchTransformation;
                // 设置文件过滤字符串
                string strFilter = SuperMap.Desktop.Properties.AssistanceResources.String_Transform_fliter;
                // This filter limits the open-file dialog of the configuration file box.
                this.m_textBoxWithButtonImportConfigFile.Filter = strFilter;

                // 设置按钮图片  
                this.m_toolStripButtonAdd.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Add;
                this.m_toolStripButtonRemove.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete;
                this.m_toolStripButtonSelectAll.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectAll;
                this.m_toolStripButtonInvert.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectInverse;

                // 设置提示文本
                this.m_toolStripButtonAdd.ToolTipText = SuperMap.Desktop.Properties.AssistanceResources.String_CacheBuilder3D_ButtonAdd;
                this.m_toolStripButtonRemove.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                this.m_toolStripButtonSelectAll.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
                this.m_toolStripButtonInvert.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;

                // 设置 数据整体配置  
                this.m_groupBoxSetParameter.Text = SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_GroupSetParameter;
                this.m_labelConfigFile.Text = SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_LabelConfigFile;
                this.m_labelTransforMode.Text = SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_LabelTransforMode;

                // The "target" columns hold the datasets being transformed, so their headers use
                // the source dataset and source datasource resource strings.
                this.m_ColumnTargetDatasource.HeaderText = SuperMap.Desktop.Properties.AssistanceResources.String_ColumnHeader_SourceDatasource;
                this.m_ColumnType.HeaderText = SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_ColumnType;
                this.m_ColumnTargetDataset.HeaderText = SuperMap.Desktop.Properties.AssistanceResources.String_ColumnHeader_SourceDataset;
                this.m_ColumnNeedResave.HeaderText = SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_ColumnNeedResave;
                this.m_ColumnResaveDatasource.HeaderText = SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_ColumnSaveAsDatasource;
                this.m_ColumnResaveDataset.HeaderText = SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_ColumnSaveAsDataset;

                // 设置统一设置
                this.m_groupBoxUnifySetting.Text = SuperMap.Desktop.Properties.AssistanceResources.String_GroupResaveDatasource;
                this.m_checkBoxResave.Text = SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_CheckBoxResaveDataset;

                // 设置重采样模式
                this.m_labelResampleMode.Text = SuperMap.Desktop.Properties.AssistanceResources.String_TransformationMode_ResampleMode;
                this.m_checkBoxResample.Text = SuperMap.Desktop.Properties.AssistanceResources.String_TransformationMode_ResampleYesOrNot;
                this.m_labelResampleMode.Text = SuperMap.Desktop.Properties.AssistanceResources.String_TransformationMode_ResampleMode;
                this.m_labelCellSize.Text = SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_LabelCellSize;

                this.m_checkBoxAutoCloseDialog.Text = SuperMap.Desktop.Properties.Resources.String_CheckBox_CloseDialog;
                this.m_buttonOk.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// DataGridView DoubleClick 事件
        /// </summary>       
        private void m_dataGridViewDataset_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The cursor's screen position is converted into grid client coordinates so
                // HitTest can tell which part of the grid was double-clicked.
                System.Drawing.Point p = System.Windows.Forms.Cursor.Position; // 获得鼠标位置 
                System.Drawing.Point p1 = m_dataGridViewDataset.PointToClient(p); // 鼠标位置转换到数据表里点的值 

                //获得鼠标在表格中的坐标            
                DataGridView.HitTestInfo hitTestInfo = m_dataGridViewDataset.HitTest(p1.X, p1.Y);

                //当点击除表头、是否输出列及另存为列外的其他位置时，都能触发双击事件
                if ((hitTestInfo.Type != DataGridViewHitTestType.ColumnHeader) &&
                    (hitTestInfo.ColumnIndex != this.m_columnIndexNeedResave) &&
                    (hitTestInfo.ColumnIndex != this.m_columnIndexResaveDatasource) &&
                    (hitTestInfo.ColumnIndex != this.m_columnIndexResaveDataset)) 
                {
                    // Double-clicking anywhere except a header or one of the three editable resave
                    // columns, including the empty area below the rows where HitTest reports
                    // column -1, opens the dataset browser to add more rows.
                    this.ShowDatasetBrowseControl();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// DataGridView CellContenClick 事件，当单击只读数据集的是否输出复选框时，输出提示信息
        /// </summary>      
        private void m_dataGridViewDataset_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with RowIndex -1 and are skipped.
                if (e.RowIndex >= 0)
                {
                    int nColumnIndex = e.ColumnIndex;
                    int nRowIndex = e.RowIndex;
                    if (nColumnIndex == m_columnIndexNeedResave)
                    {
                        TransformationItem trans = this.GetTransformationItem(nRowIndex);
                        // For a read-only dataset FillGridView made the resave cell read-only, so
                        // the click cannot clear it; this message explains to the user why.
                        if (trans.TargetDataset.IsReadOnly)
                        {
                            string strInformationMessage = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_DatasetReadonly, trans.TargetDataset.Name);
                            Application.ActiveApplication.Output.Output(strInformationMessage);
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
        ///  DataGridView KeyDown 事件
        /// </summary>    
        private void m_dataGridViewDataset_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only a bare Delete removes rows; Ctrl+Delete and Shift+Delete are ignored.
                if ((!e.Control) && (!e.Shift) && (e.KeyCode == Keys.Delete))
                {
                    // 将所有选中行删除
                    for (int nSelectCount = m_dataGridViewDataset.SelectedRows.Count; nSelectCount > 0; nSelectCount--)
                    {
                        // Each RemoveAt drops a row from SelectedRows, so walking positions from
                        // the last down to 0 always reads a position that still exists. Every
                        // removal raises RowsRemoved, which calls UpdateControl.
                        int nRowIndex = m_dataGridViewDataset.SelectedRows[nSelectCount - 1].Index;
                        TransformationItem trans = this.GetTransformationItem(nRowIndex);
                        m_dataGridViewDataset.Rows.RemoveAt(nRowIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// "增加"按钮点击，弹出数据集浏览
        /// </summary>
        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            // The Add button and a double-click on the grid open the same dataset browser.
            ShowDatasetBrowseControl();
        }
        /// <summary>
        /// 显示数据集浏览控件
        /// </summary>
        private void ShowDatasetBrowseControl()
        {
            try
            {
                // The browser offers only the eleven dataset types listed below, the same types
                // for which GetDatasetTypeImage has an icon.
                SuperMap.Desktop.UI.FormDatasetBrowse dsDialog = new SuperMap.Desktop.UI.FormDatasetBrowse();
                List<SuperMap.Data.DatasetType> lstDatasetType = new List<SuperMap.Data.DatasetType>();
                lstDatasetType.Add(DatasetType.Point);
                lstDatasetType.Add(DatasetType.Line);
                lstDatasetType.Add(DatasetType.Region);
                lstDatasetType.Add(DatasetType.Point3D);
                lstDatasetType.Add(DatasetType.Line3D);
                lstDatasetType.Add(DatasetType.Region3D);
                lstDatasetType.Add(DatasetType.Text);
                lstDatasetType.Add(DatasetType.CAD);
                lstDatasetType.Add(DatasetType.Network);
                lstDatasetType.Add(DatasetType.Grid);
                lstDatasetType.Add(DatasetType.Image);
                dsDialog.DatasetTypes =  lstDatasetType.ToArray();
                // On OK, the chosen datasets go through the Datasets setter, which calls
                // FillGridView when the array is non-empty; before that, m_resaveDatasource is set
                // to the datasource of the first chosen dataset.
                if (dsDialog.ShowDialog() == DialogResult.OK)
                {
                    Dataset []datasetList = dsDialog.ListDatasets.ToArray();
                    if (datasetList[0] != null)
                    {
                        m_resaveDatasource = datasetList[0].Datasource;
                        Datasets = datasetList;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 根据 DataGridView 中一行的内容获得对应的配准对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        internal TransformationItem GetTransforItem(DataGridViewRow row)
        {
            // 获得数据集类型(如纯栅格，含栅格矢量，纯矢量等)
            int nDatasetTypeTag = (row.Cells[m_columnIndexType].Tag as TransformationItem).DatasetTypeTag;
            // 获得待配准数据集所在数据源
            string strTargetDatasourceName = row.Cells[m_columnIndexTargetDatasource].Value.ToString();
            // The datasource and dataset are resolved by the string form of the cell values
            // through the workspace and datasource indexers.
            Datasource targetDatasource = m_workspace.Datasources[strTargetDatasourceName];
            string strTargetDatasetName = row.Cells[m_columnIndexTargetDataset].Value.ToString();
            Dataset targetDataset = targetDatasource.Datasets[strTargetDatasetName];
            // 获得另存为数据源
            string strResaveDatasourceName = row.Cells[m_columnIndexResaveDatasource].Value as string;
            // The resave datasource cell holds an alias string; "as string" yields null if the
            // value is of another type.
            Datasource resaveDatasource = m_workspace.Datasources[strResaveDatasourceName];
            // 获得另存为数据集名
            string strResaveDatasetName = row.Cells[this. m_columnIndexResaveDataset].Value.ToString();
            // 是否另存
            DataGridViewCheckBoxImageAndTextCell cellDataGridViewCheckBoxImageAndTextCell = row.Cells[this.m_columnIndexNeedResave] as DataGridViewCheckBoxImageAndTextCell;
            bool bResave = cellDataGridViewCheckBoxImageAndTextCell.Checked;
            // A new item is built instead of returning the Tag object, so it carries only the
            // dataset, the type tag, the resave target, the resave name and the flag; resampling
            // settings are whatever the TransformationItem constructor gives.
            TransformationItem trans = new TransformationItem(targetDatasource, targetDataset);
            trans.DatasetTypeTag = nDatasetTypeTag;

            trans.TargetDatasource = targetDatasource;
            trans.TargetDataset = targetDataset;
            trans.ResaveDatasetName = strResaveDatasetName;
            trans.ResaveDatasource = m_workspace.Datasources[strResaveDatasourceName];
            trans.ResaveDatasetName = strResaveDatasetName;
            trans.bNeedResave = bResave;
            return trans;
        }

        /// <summary>
        /// 向 DataGridView 添加数据集行
        /// </summary>
        internal void FillGridView()
        {
            try
            {
                // The column-level combo list is cleared; each row's combo cell receives its own
                // list further down.
                m_ColumnResaveDatasource.Items.Clear();
                m_comboBoxResaveDatasource.Items.Clear();
                // Only writable datasources enter the unify combo, each wrapped in a ComboBoxItem
                // whose Data is the Datasource; m_comboBoxResaveDatasource_SelectedIndexChanged
                // and UpdateComboxResaveDatasource unwrap it.
                for (int nDatasourceIndex = 0; nDatasourceIndex < m_workspace.Datasources.Count; nDatasourceIndex++)
                {
                    Datasource datasource = m_workspace.Datasources[nDatasourceIndex];
                    ComboBoxItem item = new ComboBoxItem(datasource, datasource.Alias);
                    if (!datasource.IsReadOnly)
                    {
                        this.m_comboBoxResaveDatasource.Items.Add(item);
                    }
                }
                //每次都初始化后外部一次性赋值，一次填充多个，更加有效率
                for(int i = 0; i < m_datasets.Length; i++)
                {
                    Dataset dataset = m_datasets[i];
                    bool bRepeat=false;
                    bRepeat=CheckRepeatDataset(dataset);
                    //判断是否有重复值的语句
                    if (bRepeat == false)
                    {
                        if (dataset != null)
                        {
                            DataGridViewRow row = new DataGridViewRow();
                            #region 数据集类型图标

                            //获得数据集类型图标
                            DataGridViewImageCell datasetCell = new DataGridViewImageCell();
                            // This cell lands in the type column, which the designer hides; the
                            // column still holds the row's TransformationItem and serves as the
                            // sort key.
                            datasetCell.Value = GetDatasetTypeImage(dataset.Type);
                            row.Cells.Add(datasetCell);

                            //在控件中设置imagelist
                            System.Windows.Forms.ImageList datasetImageList = UI.CommonToolkit.ImageWrap.DatasetTypeImageList;
                            // The dataset name cell takes its icon from the shared ImageWrap
                            // dataset image list, looked up by dataset type.
                            int datasetImageIndex = UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(dataset.Type);
                            System.Drawing.Image datasetImage = datasetImageList.Images[datasetImageIndex];

                            DataGridViewImageAndTextCell dataGvdTypedatasetImage = new DataGridViewImageAndTextCell();
                            dataGvdTypedatasetImage.StringValue = dataset.Name;
                            dataGvdTypedatasetImage.ImageValue = datasetImage;
                            row.Cells.Add(dataGvdTypedatasetImage);

                            #endregion

                            #region 数据集所在数据源及其图标

                            //获得数据集所在数据源及其图标 
                            m_datasourceImageList = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList;

                            // The datasource cell's icon is chosen by the datasource's engine type
                            // from the shared datasource image list.
                            int datasourceImageIndex = UI.CommonToolkit.ImageWrap.GetDatasourceImageIndexByType(dataset.Datasource.EngineType);
                            DataGridViewImageAndTextCell dataGvdTypedatasourceImage = new DataGridViewImageAndTextCell();
                            dataGvdTypedatasourceImage.StringValue = dataset.Datasource.Alias;
                            dataGvdTypedatasourceImage.ImageValue = m_datasourceImageList.Images[datasourceImageIndex];
                            row.Cells.Add(dataGvdTypedatasourceImage);
                            #endregion

                            Datasource datasource = dataset.Datasource;
                            // One TransformationItem per row; it is stored in the type cell's Tag
                            // once the row is complete.
                            TransformationItem trans = new TransformationItem(datasource, dataset);

                            #region 是否保存数据集
                            // 是否保存数据集 DataGridViewCheckBoxCell
                            DataGridViewCheckBoxImageAndTextCell dtgVdcbcellResave;

                            try
                            {
                                // New rows start with resave checked and bNeedResave true. For a
                                // read-only dataset the cell is read-only and
                                // UpdateGridViewDataset never changes its flag, so it keeps
                                // resaving into a new dataset.
                                dtgVdcbcellResave = new DataGridViewCheckBoxImageAndTextCell();
                                dtgVdcbcellResave.Checked = true;
                                row.Cells.Add(dtgVdcbcellResave);
                                dtgVdcbcellResave.ReadOnly = dataset.IsReadOnly;
                                trans.bNeedResave = true;
                            }
                            catch (Exception ex)
                            {
                                  Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                            }
                            #endregion
                
                            //另存为数据源
                            DataGridViewComboBoxDatasourceCell cellDSTgt = new DataGridViewComboBoxDatasourceCell();
                            // DisplayStyle Nothing draws the cell without a drop-down button until
                            // it is edited.
                            cellDSTgt.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                            // Each row's combo lists the aliases of writable datasources, the same
                            // filter as the unify combo.
                            for (int nTargetDatasourceIndex = 0; nTargetDatasourceIndex < m_workspace.Datasources.Count; nTargetDatasourceIndex++)
                            {
                                Datasource targetDatasource = m_workspace.Datasources[nTargetDatasourceIndex];
                                // 只显示可写的数据源
                                if (!targetDatasource.IsReadOnly)
                                {
                                    cellDSTgt.Items.Add(targetDatasource.Alias);
                                }
                            }

                            string strResaveDatasource = string.Empty;
                            // Default target: a dataset in a writable datasource resaves into its
                            // own datasource; one in a read-only datasource resaves into the first
                            // writable alias, e.g. the first of A and B. With no writable
                            // datasource, Items[0] throws and the outer catch logs it, so this and
                            // the later datasets are not added.
                            string strSelectedDatasource = cellDSTgt.Items[0].ToString();
                            if (datasource.IsReadOnly)
                            {
                                strResaveDatasource = strSelectedDatasource;
                            }
                            else
                            {
                                strResaveDatasource = datasource.Alias;
                            }
                            cellDSTgt.Value = strResaveDatasource; // 以源数据集所在数据源作为默认另存为数据源
                            row.Cells.Add(cellDSTgt);
                            // The item's resave datasource is resolved from the same alias the
                            // cell shows.
                            trans.ResaveDatasource = m_workspace.Datasources[strResaveDatasource];

                            // 另存为数据集
                            DataGridViewTextBoxCell cellDSNameTgt = new DataGridViewTextBoxCell();
                            // The default name is the dataset name plus the suffix resource, made
                            // unique within the resave datasource by GetAvailableDatasetName;
                            // names are checked against other rows only by ValidName, when a
                            // resave cell is edited.
                            string strDataset = m_workspace.Datasources[strResaveDatasource].Datasets.GetAvailableDatasetName(dataset.Name + SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_Suffix);
                            cellDSNameTgt.Value = strDataset;
                            trans.ResaveDatasetName = strDataset;
                            row.Cells.Add(cellDSNameTgt);
                            
                            //保存配准对象
                            row.Cells[this.m_columnIndexType].Tag = trans;
               
                            // Adding the row raises RowsAdded, which selects the new row and so
                            // raises SelectionChanged, updating the shared controls as rows
                            // arrive.
                            m_dataGridViewDataset.Rows.Add(row);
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
        /// 检测输入数据集是否和已有数据集重复，若重复则不加入数据
        /// </summary>
        /// <param name="dataset"></param>
        /// <returns></returns>
        private bool CheckRepeatDataset(Dataset dataset)
        {
            string strDatasetName, strDatasourceName;
            bool bRepeat= false;
            try
            {
                // Every existing row is compared, with no early exit; the result is true if any
                // row matches on both dataset name and datasource alias. Example: "Roads" from
                // alias DS1 already listed gives true, while "Roads" from DS2 gives false.
                for (int j = 0; j < m_dataGridViewDataset.Rows.Count; j++)
                {
                    strDatasetName = this.m_dataGridViewDataset[m_columnIndexTargetDataset, j].Value.ToString();
                    strDatasourceName = this.m_dataGridViewDataset[m_columnIndexTargetDatasource, j].Value.ToString();
                    if ((dataset.Name.Equals(strDatasetName)) &&
                    (dataset.Datasource.Alias.Equals(strDatasourceName)))
                    {
                        bRepeat = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // If reading a cell throws, the stack trace is logged and the value found so far
                // is returned, which may be false and lets the dataset be added.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bRepeat;
        }
        /// <summary>
        /// 获得行索引为 nRowIndex 上的配准对象
        /// </summary>
        /// <param name="nRowIndex"></param>
        /// <returns></returns>
        private TransformationItem GetTransformationItem(int nRowIndex)
        {
            // The result is null when the cell's Tag is not a TransformationItem; callers use it
            // without a null check.
            return (m_dataGridViewDataset[m_columnIndexType, nRowIndex].Tag as TransformationItem);
        }
        /// <summary>
        /// 根据输入的字符串获得重采样模式，如果不是3中模式中的任何一个，则默认为双三次插值
        /// </summary>
        /// <param name="strTransformationMode"></param>
        /// <returns></returns>
        private SuperMap.Data.TransformationResampleMode GetTransformationResampleMode(string strTransformationMode)
        {
            // Nearest is returned only for the Nearest text, or when the comparison throws (e.g. a
            // null argument); Bilinear needs its exact text, and any other text, including
            // unexpected ones, gives Cubic.
            SuperMap.Data.TransformationResampleMode transResampleMode = SuperMap.Data.TransformationResampleMode.Nearest;
            try
            {
                if (strTransformationMode.Equals(SuperMap.Desktop.Properties.AssistanceResources.String_TransformationResampleMode_Nearest))
                {
                    transResampleMode = SuperMap.Data.TransformationResampleMode.Nearest;
                }
                else if (strTransformationMode.Equals(SuperMap.Desktop.Properties.AssistanceResources.String_TransformationResampleMode_Bilinear))
                {
                    transResampleMode = SuperMap.Data.TransformationResampleMode.Bilinear;
                }
                else 
                {
                    transResampleMode = SuperMap.Data.TransformationResampleMode.Cubic;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return transResampleMode;
        }

        /// <summary>
        /// 将名称末尾分隔符后的序号加一，若无序号则追加序号 1
        /// </summary>
        /// <returns></returns>
        private string GetValidName(string name)
        {
            string strResult = name;
            try
            {
                // The separator is a resource string; only its last occurrence is used.
                int index = name.LastIndexOf(SuperMap.Desktop.Properties.AssistanceResources.String_NameSplit);

                // An index of 0 means the name starts with the separator, which is handled like no
                // separator: the separator and 1 are appended.
                if (index > 0)
                {
                    // strName keeps everything up to and including the separator, and strNumber is
                    // the rest.
                    string strName = name.Substring(0, index + 1);
                    string strNumber = name.Substring(index + 1);
                    try
                    {
                        // For a name ending in the separator followed by 7, the result ends in the
                        // separator followed by 8.
                        int number = System.Convert.ToInt32(strNumber);
                        number++;
                        strResult = strName + number.ToString();
                    }
                    catch
                    {
                        // If the part after the separator is not an integer (letters, empty, or
                        // too large for Int32), the whole name gets the separator and 1 appended,
                        // so a second separator appears.
                        strResult = name + SuperMap.Desktop.Properties.AssistanceResources.String_NameSplit + 1;
                    }
                }
                else
                {
                    strResult = name + SuperMap.Desktop.Properties.AssistanceResources.String_NameSplit + 1;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return strResult;
        }
        /// <summary>
        /// 判断当前行的另存为数据集名称是否与其他datagridview中行的数据集名称冲突
        /// </summary>
        /// <param name="currentRow"></param>
        /// <param name="datasetName"></param>
        /// <param name="datasourceName"></param>
        /// <returns></returns>
        private string ValidName(int currentRow, string datasetName, string datasourceName)
        {
            string strResult = datasetName;
            try
            {
                int i;
                do
                {
                    // Each pass scans every other row for the same resave dataset name in the same
                    // resave datasource, comparing the cell values as strings.
                    for (i = 0; i < m_dataGridViewDataset.RowCount; i++)
                    {
                        if ((currentRow != i) &&
                            m_dataGridViewDataset[m_columnIndexResaveDataset, i].Value.ToString().Equals(strResult) &&
                            m_dataGridViewDataset[m_columnIndexResaveDatasource, i].Value.ToString().Equals(datasourceName))
                        {
                            // On a conflict, the name is changed and the scan restarts from row 0,
                            // because the new name may now collide with a row already checked.
                            strResult = GetValidName(strResult);
                            break;
                        }
                    }

                } while (i < m_dataGridViewDataset.RowCount);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return strResult;
        }

        /// <summary>
        /// 根据数据集类型获取到相应图片
        /// </summary>
        /// <param name="datasetType"></param>
        /// <returns></returns>
        private System.Drawing.Image GetDatasetTypeImage(DatasetType datasetType)
        {
            System.Drawing.Image imageList = null;
            try
            {

                // Each check is independent, and at most one matches; a type outside the eleven
                // listed returns null, leaving the cell without an image.
                if (datasetType == DatasetType.Point)
                {
                    imageList = SuperMap.Desktop.Properties.AssistanceResources.Image_DatasetPoint_Normal;
                }

                if (datasetType == DatasetType.Line)
                {
                    imageList = SuperMap.Desktop.Properties.AssistanceResources.Image_DatasetLine_Normal;
                }

                if (datasetType == DatasetType.Region)
                {
                    imageList = SuperMap.Desktop.Properties.AssistanceResources.Image_DatasetRegion_Normal;

                }

                if (datasetType == DatasetType.Point3D)
                {
                    imageList = SuperMap.Desktop.Properties.AssistanceResources.Image_DatasetPoint3D_Normal;

                }

                if (datasetType == DatasetType.Line3D)
                {
                    imageList = SuperMap.Desktop.Properties.AssistanceResources.Image_DatasetLine3D_Normal;

                }

                if (datasetType == DatasetType.Region3D)
                {
                    imageList = SuperMap.Desktop.Properties.AssistanceResources.Image_DatasetRegion3D_Normal;

                }

                if (datasetType == DatasetType.Text)
                {
                    imageList = SuperMap.Desktop.Properties.AssistanceResources.Image_DatasetText_Normal;
                }

                if (datasetType == DatasetType.CAD)
                {
                    imageList = SuperMap.Desktop.Properties.AssistanceResources.Image_DatasetCAD_Normal;
                }

                if (datasetType == DatasetType.Network)
                {
                    imageList = SuperMap.Desktop.Properties.AssistanceResources.Image_DatasetNetwork_Normal;
                }

                if (datasetType == DatasetType.Grid)
                {
                    imageList = SuperMap.Desktop.Properties.AssistanceResources.Image_DatasetGrid;
                }

                if (datasetType == DatasetType.Image)
                {
                    imageList = SuperMap.Desktop.Properties.AssistanceResources.Image_DatasetImage;
                }
            }
            catch
            {

            }
            return imageList;
        }     
        #endregion

        /// <summary>
        /// 删除当前选择行数据
        /// </summary>
        private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // 将所有选中行删除
                for (int nSelectCount = m_dataGridViewDataset.SelectedRows.Count; nSelectCount > 0; nSelectCount--)
                {
                    // Same last-to-first removal as the Delete key handler; each removal raises
                    // RowsRemoved and changes the selection.
                    int nRowIndex = m_dataGridViewDataset.SelectedRows[nSelectCount - 1].Index;
                    TransformationItem trans = this.GetTransformationItem(nRowIndex);
                    m_dataGridViewDataset.Rows.RemoveAt(nRowIndex);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 全选当前datagridview中所有行
        /// </summary>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // With full-row selection this selects every row and raises SelectionChanged,
                // refreshing the shared controls for all rows.
                m_dataGridViewDataset.SelectAll();
            }
            catch
            {

            }
        }

        /// <summary>
        ///  选中行与未选中行互换
        /// </summary>
        private void m_toolStripButtonInvert_Click(object sender, EventArgs e)
        {
            try
            {
                // Each row's Selected state is flipped one by one; each change can raise
                // SelectionChanged, which reruns UpdateResaveSetting and UpdateResampleSetting.
                for (int i = 0; i < m_dataGridViewDataset.Rows.Count; i++)
                {
                    if (m_dataGridViewDataset.Rows[i].Selected == true)
                    {
                        m_dataGridViewDataset.Rows[i].Selected = false;
                    }
                    else
                    {
                        m_dataGridViewDataset.Rows[i].Selected = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 切换另存为数据源，并更新选中行的另存为数据源
        /// </summary>
        private void m_comboBoxResaveDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int nIndexSelect = m_comboBoxResaveDatasource.SelectedIndex;
                // An index of -1 is ignored; UpdateResaveSetting sets that value while this
                // handler is detached.
                if (nIndexSelect != -1)
                {
                    ComboBoxItem itemSelect = this.m_comboBoxResaveDatasource.SelectedItem as ComboBoxItem;
                    this.m_resaveDatasource = itemSelect.Data as Datasource;
                    // m_resaveDatasource is set first because UpdateGridViewDataset, called with
                    // true, copies it into every selected row that resaves; the current state of
                    // the Resave box is applied again too.
                    UpdateGridViewDataset(m_checkBoxResave.Checked,true); // 前提：若勾选另存为，则只改另存为数据源，数据集名均不变
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 更新“另存为数据集”统一设置分组控件状态
        /// </summary>
        private void UpdateResaveSetting()
        {
            try
            {
                // 屏蔽相关事件
                m_checkBoxResave.CheckedChanged -= new EventHandler(m_checkBoxResaveDataset_CheckedChanged); // 解绑，使得SelectedIndex 不发生改变
                // Both handlers are detached so that setting the checkbox and the combo below does
                // not call UpdateGridViewDataset and rewrite the selected rows.
                m_comboBoxResaveDatasource.SelectedIndexChanged -= new EventHandler(m_comboBoxResaveDatasource_SelectedIndexChanged);
                //另存为统一设置属性

                List<TransformationItem> resaveItems = new List<TransformationItem>();
                bool bResaveSame = true;
                bool bResaveDsSame = true;

                // The helper fills resaveItems with the selected items that resave and clears the
                // flags when the selection is mixed.
                CheckNeedResaveSame(resaveItems,ref bResaveSame,ref bResaveDsSame);

                // 根据情况来控制另存为统一设置可用状态
                if (resaveItems.Count == 0) // 没有一个需要另存的
                {
                    // No selected row resaves, either because none are selected or because all
                    // have the flag off: unchecked, combo disabled and empty.
                    m_checkBoxResave.CheckState = CheckState.Unchecked;
                    //另存为数据源可用与否应根据 checkbox是否被选来定
                    m_comboBoxResaveDatasource.Enabled = false;
                    m_comboBoxResaveDatasource.SelectedIndex = -1;
                }
                else // 若选择行数不为零
                {
                    // The first collected item supplies the datasource shown when all resaving
                    // rows agree.
                    TransformationItem firstResaveItem = resaveItems[0];
                    Datasource resaveDatasource = firstResaveItem.ResaveDatasource;
                    // Example: three selected rows all resaving into D gives a checked box and D
                    // in the combo; the same rows split between D and E gives a checked box with
                    // an empty combo; a mix of resaving and non-resaving rows gives Indeterminate
                    // and a disabled combo.
                    if (bResaveSame && bResaveDsSame != false) // 均相同
                    {
                        //更改 checkbox 
                        m_checkBoxResave.CheckState = CheckState.Checked;
                        m_comboBoxResaveDatasource.Enabled = true;
                        // The combo is set while its handler is detached, so only the display
                        // changes.
                        UpdateComboxResaveDatasource(resaveDatasource.Alias);
                    }
                    else if (bResaveSame && !bResaveDsSame)
                    {
                        m_checkBoxResave.CheckState = CheckState.Checked;
                        m_comboBoxResaveDatasource.Enabled = true;
                        m_comboBoxResaveDatasource.SelectedIndex = -1;
                    }
                    else
                    {
                        m_checkBoxResave.CheckState = CheckState.Indeterminate;
                        m_comboBoxResaveDatasource.Enabled = false;
                        m_comboBoxResaveDatasource.SelectedIndex = -1;
                    }
                }
                // 重新绑定事件
                m_checkBoxResave.CheckedChanged += new EventHandler(this.m_checkBoxResaveDataset_CheckedChanged);
                m_comboBoxResaveDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxResaveDatasource_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 检查所有选中项是否需要保存及相应的数据集状态是否相同
        /// true 为相同，false 为不相同
        /// resaveItems 需要另存的配准对象组成的列表
        /// bResaveSame 为是否需要保存时的标识位
        /// bResaveDsSame 为另存为数据源是否相同的标识位
        /// </summary>
        /// <param name="resaveItem"></param>
        /// <returns></returns>
        private void CheckNeedResaveSame(List<TransformationItem> resaveItems, ref bool bResaveSame, ref bool bResaveDsSame)
        {
            try
            {
                // 先获取到第一行，与之比较，赋值给其中属性
                TransformationItem transFirstResaveItem = null;
                // 第一个需要另存的项，和后续数据比较
                TransformationItem transFirstRowResaveed = null;

                TransformationItem transResaveItem = null;
                for (int nSelectIndex = 0; nSelectIndex < this.m_dataGridViewDataset.SelectedRows.Count && (this.m_dataGridViewDataset.SelectedRows.Count > 0); nSelectIndex++)
                {
                    int nRowIndex = m_dataGridViewDataset.SelectedRows[nSelectIndex].Index;
                    // Selected rows are read in SelectedRows order, and the first one becomes the
                    // reference for the resave flag.
                    transResaveItem = GetTransformationItem(nRowIndex);
                    if (transResaveItem.bNeedResave) // 如果该行需要保存，则将该变量添加到列表中
                    {
                        resaveItems.Add(transResaveItem);
                    }
                    if (nSelectIndex == 0) // 如果为第一行，则为 firstItem 赋值
                    {
                        transFirstResaveItem = transResaveItem;
                    }
                    if ((transFirstRowResaveed == null) && transResaveItem.bNeedResave)
                    {
                        transFirstRowResaveed = transResaveItem;
                    }
                    // 当前行是否需要保存与第一行不同，则设置 bResaveSame 为 false,跳出循环
                    if (transFirstResaveItem.bNeedResave != transResaveItem.bNeedResave)
                    {
                        // A row whose resave flag differs from the first selected row ends the
                        // scan; items after it are not added to resaveItems.
                        bResaveSame = false;
                        break;
                    }
                    // 如果当前行需要保存，且另存为数据源不一致,则设置 bResaveDsSame 为 false,跳出比较 （数据源）
                    if ((transFirstRowResaveed != null) && (transResaveItem.bNeedResave) &&
                        (!transFirstRowResaveed.ResaveDatasource.Alias.Equals(transResaveItem.ResaveDatasource.Alias)))
                    {
                        // Among resaving rows, the first one's resave datasource alias is the
                        // reference; the first row with a different alias ends the scan.
                        bResaveDsSame = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 检查所有选中项是否需要重采样并进行赋值
        /// </summary>
        /// <param name="ResavedItems"></param>
        /// <param name="bContainsVector"></param>
        /// <param name="bResampleSame"></param>
        /// <param name="bResampleDataSame"></param>
        private void CheckNeedResampleSame(List<TransformationItem> ResavedItems, ref bool bContainsVector, ref bool bResampleSame, ref bool bResampleDataSame)
        {
            try
            {
                // 第一个需要另存的项，与之比较
                TransformationItem transFirstResaveItem = null;
                // 第一个需要另存且重采样的项，和后续数据比较
                TransformationItem transFirstRowResaveed = null;

                TransformationItem transResaveItem = null;
                for (int nSelectIndex = 0; nSelectIndex < this.m_dataGridViewDataset.SelectedRows.Count && (this.m_dataGridViewDataset.SelectedRows.Count > 0); nSelectIndex++)
                {
                    int nRowIndex = m_dataGridViewDataset.SelectedRows[nSelectIndex].Index;
                    // Each selected row's item comes straight from its Tag, as in
                    // GetTransformationItem.
                    transResaveItem = m_dataGridViewDataset[m_columnIndexType, nRowIndex].Tag as TransformationItem;
                    //判断若为矢量数据集，则置为含矢量
                    if(transResaveItem.TargetDataset is DatasetVector)
                    {
                        // Any vector dataset in the selection ends the scan; UpdateResampleSetting
                        // then disables resampling, as only Grid and Image rows are resampled.
                        bContainsVector = true;
                        break;
                    }
                    else
                    {
                        //对栅格数据集进行操作，先处理保存的情况再处理重采样的情况
                        if ((transResaveItem.TargetDataset.Type == DatasetType.Grid) || (transResaveItem.TargetDataset.Type == DatasetType.Image))
                        {
                            //存储第一条需要保存的数据
                            if (transFirstResaveItem == null && transResaveItem.bNeedResave)
                            {
                                // References: the first resaved raster for the resample flag, and
                                // the first resaved raster that resamples for mode and cell size.
                                transFirstResaveItem = transResaveItem;
                            }
                            if (transFirstRowResaveed == null && transResaveItem.bNeedResave && transResaveItem.bNeedResample)
                            {
                                transFirstRowResaveed = transResaveItem;
                            }
                            if (transResaveItem.bNeedResave)
                            {
                                // Only Grid and Image rows that resave are collected; raster rows
                                // that do not resave are skipped and do not affect the flags.
                                ResavedItems.Add(transResaveItem);
                            }
                            if (transFirstResaveItem != null && transResaveItem.bNeedResave)
                            {
                                // 是否重采样与第一个需要保存的项不同，则设置 bResampleSame 为 false
                                if (transFirstResaveItem.bNeedResample != transResaveItem.bNeedResample)
                                {
                                    // The scan does not stop on a difference here; later rows are
                                    // still collected into ResavedItems.
                                    bResampleSame = false;
                                }
              
                                if (transFirstRowResaveed != null && transResaveItem.bNeedResample)
                                {
                                    if ((transFirstRowResaveed.ResampleMode != transResaveItem.ResampleMode) ||
                                        (transFirstRowResaveed.ResampleCellSize != transResaveItem.ResampleCellSize))
                                    {
                                        // A resampling row whose mode or cell size differs from
                                        // the reference clears bResampleDataSame; e.g. Bilinear at
                                        // 10 against Cubic at 10.
                                        bResampleDataSame = false;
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
        #region 以下代码为原有代码 2011.11.21

        /// <summary>
        /// 根据所选择进行更改界面的所有状态
        /// </summary>
        private void m_dataGridViewDataset_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // With rows selected, the resave and resample controls are rebuilt from the
                // selected items; the resample checkbox, combo and cell size are enabled or
                // disabled inside UpdateResampleSetting.
                if (m_dataGridViewDataset.SelectedRows.Count > 0)
                {
                    m_checkBoxResave.Enabled = true;
                    m_comboBoxResaveDatasource.Enabled = true;
                    m_toolStripButtonRemove.Enabled = true;
                    // The order matters little: each helper reads the items itself, and each
                    // detaches only its own controls' handlers.
                    UpdateResaveSetting();
                    UpdateResampleSetting();
                }
                else
                {
                    m_checkBoxResave.Enabled = false;
                    m_comboBoxResaveDatasource.Enabled = false;

                    m_checkBoxResample.Enabled = false;

                    m_toolStripButtonRemove.Enabled = false;
                    m_comboBoxResampleMode.Enabled = false;
                    m_textBoxCellSize.Enabled = false;
      
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
        }

        /// <summary>
        /// 根据另存为数据源的名称来更新
        /// </summary>
        private void UpdateComboxResaveDatasource(string strResaveDatasourceName)
        {
            try
            {
                // Each item's Datasource alias is compared with the name; if none matches, the
                // selection stays as it was.
                for (int nIndex = 0; nIndex < m_comboBoxResaveDatasource.Items.Count; nIndex++)
                {
                    ComboBoxItem item = m_comboBoxResaveDatasource.Items[nIndex] as ComboBoxItem;
                    Datasource datasource = item.Data as Datasource;
                    if (datasource.Alias.Equals(strResaveDatasourceName))
                    {
                        m_comboBoxResaveDatasource.SelectedIndex = nIndex;
                    }
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// 更新TransformationResampleMode ComboBox 项
        /// </summary>
        private void UpdateComboxResampleMode(TransformationResampleMode resampleMode)
        {
            try
            {
                // Each item text is converted back with GetTransformationResampleMode and
                // compared; a mode that none of the three texts produce leaves the selection
                // unchanged.
                for (int nIndex = 0; nIndex < m_comboBoxResampleMode.Items.Count; nIndex++)
                {
                    string itemText = m_comboBoxResampleMode.Items[nIndex] as string;
                    if ((itemText != null) && (GetTransformationResampleMode(itemText) == resampleMode))
                    {
                        m_comboBoxResampleMode.SelectedIndex = nIndex;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 单元格编辑后马上提交
        /// </summary>
        private void m_dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_dataGridViewDataset.IsCurrentCellDirty)
                {
                    // Committing at once turns each checkbox or combo edit into an immediate
                    // CellValueChanged event, which updates the row's TransformationItem.
                    m_dataGridViewDataset.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 根据选中行的重采样设置更新重采样复选框、重采样模式和采样大小控件状态
        /// </summary>
        private void UpdateResampleSetting()
        {
            try
            {
                // 解绑，使得SelectedIndex 不发生改变
                m_checkBoxResample.CheckedChanged -= new EventHandler(m_checkBoxResample_CheckedChanged);
                // Detaching stops the state changes below from writing into rows;
                // m_textBoxCellSize's TextChanged handler stays attached.
                m_comboBoxResampleMode.SelectedIndexChanged -= new EventHandler(m_comboBoxResampleMode_SelectedIndexChanged);

                // 如果重采样统一设置分组内控件可用，则对当前选中进行设置
                List<TransformationItem> ResavedItems = new List<TransformationItem>();
                // 默认为没有矢量数据集，主要是针对多选其中含有矢量数据集的情况
                bool bContainsVector = false;
                bool bResampleSame = true;
                bool bResampleDataSame = true;

                // The helper collects the selected rasters that resave and reports whether any
                // vector dataset is selected and whether flags, modes and sizes agree.
                CheckNeedResampleSame( ResavedItems , ref bContainsVector , ref bResampleSame , ref bResampleDataSame);

                // 当含矢量数据集时的情况
                if (bContainsVector || (!bContainsVector && ResavedItems.Count == 0))
                {
                    // The condition reduces to "a vector dataset is selected, or no selected
                    // raster resaves": resampling is then off and every resample control is
                    // disabled and cleared.
                    m_checkBoxResample.CheckState = CheckState.Unchecked;
                    m_checkBoxResample.Enabled = false;
                    m_comboBoxResampleMode.Enabled = false;
                    m_comboBoxResampleMode.SelectedIndex = -1;
                    m_textBoxCellSize.Enabled = false;
                    m_textBoxCellSize.Text = string.Empty;
                }
                else
                {
                    TransformationItem transResampleItem = null;
                    transResampleItem = ResavedItems[0];
                    // 如果相同
                    bool bResample = transResampleItem.bNeedResample;
                    // Full agreement also needs every selected row to be a resaved raster; e.g.
                    // three resaved grids all at Bilinear and cell size 10 show a checked box,
                    // Bilinear and 10.
                    if ( bResample&& bResampleSame != false && bResampleDataSame != false && ResavedItems.Count == m_dataGridViewDataset.SelectedRows.Count) // 均相同
                    {

                            m_checkBoxResample.CheckState = CheckState.Checked;
                            m_checkBoxResample.Enabled = true;
                            m_comboBoxResampleMode.Enabled = true;
                            m_textBoxCellSize.Enabled = true;
                            UpdateComboxResampleMode(transResampleItem.ResampleMode); // 更新ComboBox相应的项
                            double r=transResampleItem.ResampleCellSize;
                            // m_textBoxCellSize_TextChanged is still attached, so this assignment
                            // writes the same size back to the selected resampling rows; the
                            // empty-text assignments in the other branches are ignored by that
                            // handler.
                            m_textBoxCellSize.Text =r.ToString();
                    }
                    else if (bResample && bResampleSame &&
                        ((!bResampleDataSame) || (bResampleDataSame && ResavedItems.Count < m_dataGridViewDataset.SelectedRows.Count)))
                    {
                        // Resampling is on but the rows differ in mode or size, or some selected
                        // rows are not resaved rasters: the box is checked and the mode can be
                        // picked for all, while the size box stays disabled until a mode is
                        // chosen.
                        m_checkBoxResample.CheckState = CheckState.Checked;
                        m_checkBoxResample.Enabled = true;
                        m_comboBoxResampleMode.Enabled = true;
                        m_comboBoxResampleMode.SelectedIndex = -1;
                        m_textBoxCellSize.Enabled = false;
                        m_textBoxCellSize.Text = string.Empty;
                    }
                    else if (!bResample && bResampleSame)
                    {
                        // The reference row does not resample and all resaved rasters agree:
                        // unchecked but enabled, so the user can switch resampling on for all of
                        // them.
                        m_checkBoxResample.CheckState = CheckState.Unchecked;
                        m_checkBoxResample.Enabled = true;
                        m_comboBoxResampleMode.Enabled = false;
                        m_comboBoxResampleMode.SelectedIndex = -1;
                        m_textBoxCellSize.Enabled = false;
                        m_textBoxCellSize.Text = string.Empty;
                    }
                    else
                    {
                        // Resaved rasters disagree about resampling: the box shows Indeterminate,
                        // which m_checkBoxResample_CheckedChanged ignores.
                        m_checkBoxResample.CheckState = CheckState.Indeterminate;
                        m_checkBoxResample.Enabled = true;
                        m_comboBoxResampleMode.Enabled = false;
                        m_comboBoxResampleMode.SelectedIndex = -1;
                        m_textBoxCellSize.Enabled = false;
                        m_textBoxCellSize.Text = string.Empty;
                    }
                }
                // The handlers are attached again; the earlier -= keeps them attached only once.
                m_checkBoxResample.CheckedChanged += new EventHandler(this.m_checkBoxResample_CheckedChanged);
                m_comboBoxResampleMode.SelectedIndexChanged += new EventHandler(m_comboBoxResampleMode_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// "重采样"复选框状态改变时，所有选中行重采用值随之改变
        /// </summary>
        private void m_checkBoxResample_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Indeterminate is ignored so that a mixed selection is not forced into one state.
                if (m_checkBoxResample.CheckState != CheckState.Indeterminate)
                {
                    for (int nSelectCount = m_dataGridViewDataset.SelectedRows.Count; nSelectCount > 0; nSelectCount--)
                    {
                        int nRowIndex = m_dataGridViewDataset.SelectedRows[nSelectCount - 1].Index;
                        TransformationItem trans = this.GetTransformationItem(nRowIndex);
                        Datasource srcDatsource = trans.TargetDatasource;
                        Dataset srcDataset = trans.TargetDataset;
                        if (trans.bNeedResave) // 需另存，重采样才有意义
                        {
                            // Only rows that resave change their flag, since resampling only
                            // applies when writing a new dataset; other selected rows keep their
                            // flag.
                            trans.bNeedResample = m_checkBoxResample.Checked;
                        }
                    }
                    // The shared controls are rebuilt right away, e.g. enabling the mode combo now
                    // that resampling is on.
                    UpdateResampleSetting();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
        }
        /// <summary>
        /// 另存为数据源复选框
        /// </summary>
        private void m_checkBoxResaveDataset_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // As with resampling, Indeterminate leaves the rows unchanged.
                if (m_checkBoxResave.CheckState != CheckState.Indeterminate)
                {
                    // false keeps each row's own resave datasource; only the resave flag and the
                    // cell display are updated.
                    UpdateGridViewDataset(m_checkBoxResave.Checked, false); // 前提：若勾选另存为，则只改另存为数据源，数据集名均不变
                    UpdateResaveSetting();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
        }
        /// <summary>
        /// 更新 DataGridView,根据选中项通用属性，来改变是否另存列和另存为列
        /// </summary>
        /// <param name="bResave"></param>
        /// <param name="bResetResaveDatasource"></param>
        private void UpdateGridViewDataset(bool bResave, bool bResetResaveDatasource)
        {
            try
            {
                // Every selected row is updated, from the last SelectedRows position to the first.
                for (int nSelectCount = m_dataGridViewDataset.SelectedRows.Count; nSelectCount > 0; nSelectCount--)
                {
                    int nRowIndex = m_dataGridViewDataset.SelectedRows[nSelectCount - 1].Index;
                    TransformationItem trans = this.GetTransformationItem(nRowIndex);
                    Datasource srcDatasource = trans.TargetDatasource;
                    Dataset srcDataset = trans.TargetDataset;

                    if(trans.TargetDataset!=null)
                    {
                        // Read-only datasets keep the flag FillGridView gave them, so they always
                        // resave.
                        if (!srcDataset.IsReadOnly) // 只读数据集不修改是否另存
                        {
                            trans.bNeedResave = bResave;
                        }

                        string strResaveName = trans.ResaveDatasource.Alias;

                        DataGridViewCheckBoxImageAndTextCell cellNeedResave = this.m_dataGridViewDataset[this.m_columnIndexNeedResave, nRowIndex] as DataGridViewCheckBoxImageAndTextCell;
                        // Writing the checkbox cell goes through the grid's CellValueChanged
                        // handler, which copies the flag back into the same item and refreshes the
                        // shared controls.
                        cellNeedResave.Checked = trans.bNeedResave;
                        if (trans.bNeedResave) // 只有需保存的才修改相关项
                        {
                            if (this.m_resaveDatasource != null)
                            {
                                // The unify datasource replaces the row's own only when called
                                // from the combo handler (true) and only if one has been chosen.
                                if (bResetResaveDatasource)
                                {
                                    trans.ResaveDatasource = this.m_resaveDatasource;
                                }
                            }
                            // Writing the alias into the cell also raises CellValueChanged for the
                            // resave datasource column, whose handler proposes a new, unique
                            // resave dataset name for the row.
                            m_dataGridViewDataset[m_columnIndexResaveDatasource, nRowIndex].Value = trans.ResaveDatasource.Alias;
                        }
                        // Rows that do not resave have their resave datasource and name cells
                        // greyed out and made read-only; resaving rows get the original colours
                        // back.
                        UpdateDataGridViewCellStyle(m_dataGridViewDataset[m_columnIndexResaveDatasource, nRowIndex], !trans.bNeedResave);
                        UpdateDataGridViewCellStyle(m_dataGridViewDataset[m_columnIndexResaveDataset, nRowIndex], !trans.bNeedResave);

                     }
                }
                // Resample controls depend on the resave flags, so they are refreshed after the
                // rows change.
                UpdateResampleSetting();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
        }
        /// <summary>
        /// 输入采样大小
        /// </summary>
        private void m_textBoxCellSize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string strTransforMode = this.m_textBoxCellSize.Text;

                // Empty text, such as UpdateResampleSetting sets, is ignored, so clearing the box
                // never resets the rows' sizes.
                if ((strTransforMode != null) && (strTransforMode != string.Empty))
                {
                    double cellSize = 0;
                    // double.Parse uses the current culture; text it cannot read throws and is
                    // logged, and no row changes. Example: 0.5 sets ResampleCellSize to 0.5 on
                    // every selected row that both resaves and resamples.
                    cellSize = double.Parse(this.m_textBoxCellSize.Text);
                    // 设置所有选中行 TransformationItem ResampleCellSize
                    for (int nSelectCount = m_dataGridViewDataset.SelectedRows.Count; nSelectCount > 0; nSelectCount--)
                    {
                        int nRowIndex = m_dataGridViewDataset.SelectedRows[nSelectCount - 1].Index;
                        TransformationItem trans = this.GetTransformationItem(nRowIndex);
                        if (trans.bNeedResave && trans.bNeedResample)
                        {
                            trans.ResampleCellSize = cellSize;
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
        /// 配准配置文件路径改变，更新相应控件属性，包括配准参数文本框，配置文件路径文本框文本
        /// </summary>
        private void m_textBoxWithButtonImportConfigFile_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The path is trimmed before it is checked, and the trimmed form is what
                // m_buttonOk_Click reads too.
                string strPath = this.m_textBoxWithButtonImportConfigFile.Text.Trim();
                string strException = "";

                // 先清空 ErrorProvider ，每次都新生成一份，解决多次发生变化情况
                if (m_errorProvider != null)
                {
                    // The provider is set to null here and recreated only on an error, so after
                    // this handler m_buttonOk_Click can use "m_errorProvider is not null" to mean
                    // the current path was rejected.
                    m_errorProvider.Clear();
                    m_errorProvider = null;
                }
                // 若输入配准配置文件为空
                if (strPath.Length == 0)
                {
                    strException = SuperMap.Desktop.Properties.AssistanceResources.String_FilePathEmpty;
                }
                    // 若文件路径不存在
                else if (!File.Exists(strPath))
                {
                    // An empty path and a missing file each get their own message and leave
                    // m_transformation as it was.
                    strException = SuperMap.Desktop.Properties.AssistanceResources.String_FilePathNotExits;
                }
                // 根据设置显示 ErrorProvider 提示信息
                if (!strException.Equals(""))
                {
                    // On an error, the transformation mode display is cleared and a new provider
                    // shows the message beside the path box.
                    m_textBoxTransforMode.Text = string.Empty;
                    m_errorProvider = new ErrorProvider();
                    m_errorProvider.SetIconAlignment(m_textBoxWithButtonImportConfigFile, ErrorIconAlignment.MiddleLeft);
                    m_errorProvider.SetError(m_textBoxWithButtonImportConfigFile, strException);
                }
                // 若文件路径存在
                else
                {
                    // 根据输入的文件获得配准对象
                    string strXML = getXmlToString(strPath);
                    if (m_transformation == null)
                    {
                        m_transformation = new SuperMap.Data.Transformation();
                    }
                    // m_transformation is created once and reused; each valid file is loaded into
                    // the same object with FromXML.
                    bool bOpenSuccess = m_transformation.FromXML(strXML);
                    // 若配置文件不对
                    if (!bOpenSuccess)
                    {
                        // 解绑
                        this.m_textBoxWithButtonImportConfigFile.TextChanged -= new EventHandler(this.m_textBoxWithButtonImportConfigFile_TextChanged);
                        // On a failed load the path box returns to the last good path with this
                        // handler detached, so the revert does not trigger another load. If there
                        // was no good path yet, the box becomes empty while m_errorProvider stays
                        // null, and OK is then blocked by its empty-path check.
                        this.m_textBoxWithButtonImportConfigFile.Text = m_prePath;
                        this.m_textBoxWithButtonImportConfigFile.TextChanged += new EventHandler(this.m_textBoxWithButtonImportConfigFile_TextChanged);
                        string strMessage = SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_FromXMLFailed;
                        System.Windows.Forms.MessageBox.Show(strMessage, strMessage, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                        // 若配置文件对
                    else
                    {
                        // Only a successful load updates m_prePath and shows the transformation
                        // mode of the loaded transformation.
                        m_prePath = strPath;
                        m_textBoxTransforMode.Text = getTransforModeString(m_transformation.TransformMode);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// DataGridView CellValueChanged 事件
        /// 注意只影响当前单元格指向的行，而不影响选中行，而后两种有可能影响选中行，但是不为活动行
        /// 特别注意这个事件一定要活动单元格发生改变才可以
        /// </summary>
        private void m_dataGridViewDataset_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int nColumnIndex = e.ColumnIndex;
                int nRowIndex = e.RowIndex;

                // The item is read from the edited row, not from the selection; changes made
                // through the unify controls reach here only when they write into cells.
                TransformationItem trans = GetTransformationItem(nRowIndex);

                // 若值改变的单元格为是否另存列
                if (nColumnIndex == m_columnIndexNeedResave)
                {
                    // The resave flag comes from the checkbox cell itself, whose value CommitEdit
                    // has already written.
                    bool bResave = (this.m_dataGridViewDataset[this.m_columnIndexNeedResave, nRowIndex] as DataGridViewCheckBoxImageAndTextCell).Checked;

                    trans.bNeedResave =  bResave;
                    UpdateDataGridViewCellStyle(m_dataGridViewDataset[m_columnIndexResaveDatasource, nRowIndex], !trans.bNeedResave);
                    UpdateDataGridViewCellStyle(m_dataGridViewDataset[m_columnIndexResaveDataset, nRowIndex], !trans.bNeedResave);
                    // The shared controls are rebuilt because this row's flag may change the
                    // resave and resample summary of the selection.
                    UpdateResaveSetting();// 更新 另存为区域的各个控件
                    UpdateResampleSetting();
                }
                else if ((nColumnIndex == m_columnIndexResaveDatasource) ||
                         (nColumnIndex == m_columnIndexResaveDataset))// 将改变的另存为数据源及数据集赋值给 trans
                {
                    string strResaveDatasourceName = this.m_dataGridViewDataset[m_columnIndexResaveDatasource, nRowIndex].Value as string;
                    // The datasource is resolved from the cell's alias; if it resolves to nothing,
                    // the item and the name are left unchanged.
                    Datasource resaveDatasource = Application.ActiveApplication.Workspace.Datasources[strResaveDatasourceName];
                    if (resaveDatasource != null)
                    {
                        trans.ResaveDatasource = resaveDatasource;

                        // The unify combo is moved to this alias while its handler may be
                        // attached; that handler ignores -1 but otherwise applies the alias to
                        // every selected resaving row.
                        UpdateComboxResaveDatasource(strResaveDatasourceName);
                        string strResaveDataset = null;
                        // 当修改另存为数据源时，数据集名会自动生成
                        if (nColumnIndex == m_columnIndexResaveDatasource)
                        {
                            // A changed datasource starts from the source dataset's name: in its
                            // own datasource the suffix is added first, and elsewhere the plain
                            // name is kept if it is free.
                            strResaveDataset = trans.TargetDataset.Name;
                            // 如果另存为的数据源就是原来的数据源，就可以加后缀来避免重名
                            if (resaveDatasource == trans.TargetDatasource)
                            {
                                strResaveDataset = resaveDatasource.Datasets.GetAvailableDatasetName(strResaveDataset + SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_Suffix);
                            }
                            else
                            {
                                strResaveDataset = resaveDatasource.Datasets.GetAvailableDatasetName(strResaveDataset);
                            }
                        }
                        else // 直接修改另存为数据集名
                        {
                            // An edited name is taken as typed; an empty one falls back to the
                            // item's previous resave name.
                            strResaveDataset = m_dataGridViewDataset[nColumnIndex, nRowIndex].Value as string;
                            if (strResaveDataset == null || strResaveDataset.Equals(string.Empty)) // 若为空则从原来的获得
                            {
                                strResaveDataset = trans.ResaveDatasetName;
                            }
                        }
                        // The name is first made unique within the target datasource, then
                        // ValidName makes it unique among the grid's other rows for that
                        // datasource.
                        strResaveDataset = resaveDatasource.Datasets.GetAvailableDatasetName(strResaveDataset);
                        // Writing the result back raises CellValueChanged again for the name
                        // column, where the same two checks run and the name stays as it is, which
                        // ends the chain.
                        strResaveDataset = ValidName(e.RowIndex, strResaveDataset, strResaveDatasourceName);
                        m_dataGridViewDataset[m_columnIndexResaveDataset, nRowIndex].Value = strResaveDataset;
                        trans.ResaveDatasetName = strResaveDataset;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加行时选中该行并更新控件状态
        /// </summary>
        private void m_dataGridViewDataset_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // 使得添加行被选中，触发 selectionchanged 事件,初始化相关控件的状态，如另存为 checkbox、数据集名称和数据源
            m_dataGridViewDataset.Rows[e.RowIndex].Selected = true;
            // Selecting the new row above raises SelectionChanged, which rebuilds the shared
            // controls; UpdateControl then enables the controls that need at least one row.
            UpdateControl();
        }
        /// <summary>
        /// 删除行时更新控件状态
        /// </summary>
        private void m_dataGridViewDataset_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // After a removal, the row-dependent controls are updated; an empty grid also loses
            // its sort glyph.
            UpdateControl();
        }
        /// <summary>
        /// 根据传入参数返回配准模式
        /// </summary>
        /// <param name="transforMode">待转换value</param>
        /// <returns>返回转换串</returns>
        private string getTransforModeString(TransformationMode transforMode)
        {
            // Modes other than Linear, Square, Rect and Offset give an empty string, which leaves
            // the mode box blank.
            string strTransforModeString = string.Empty;
            // 线性配准
            if (transforMode == TransformationMode.Linear)
            {
                strTransforModeString = SuperMap.Desktop.Properties.AssistanceResources.String_TransformationMode_Linear;
            }
                // 二次配准
            else if (transforMode == TransformationMode.Square)
            {
                strTransforModeString = SuperMap.Desktop.Properties.AssistanceResources.String_TransformationMode_Square;
            }
                // 矩形配准
            else if (transforMode == TransformationMode.Rect)
            {
                strTransforModeString = SuperMap.Desktop.Properties.AssistanceResources.String_TransformationMode_Rect;
            }
                // 漂移配准
            else if (transforMode == TransformationMode.Offset)
            {
                strTransforModeString = SuperMap.Desktop.Properties.AssistanceResources.String_TransformationMode_Offset;
            }
            return strTransforModeString;
        }

        /// <summary>
        /// 根据地址读取配准配置文件串
        /// </summary>
        /// <param name="strXmlPath">配置文件路径</param>
        /// <returns>配置文件串</returns>
        private string getXmlToString(string strXmlPath)
        {
            string strStream = string.Empty;
            StreamReader sReader = null;
            try
            {
                // The whole file is read as text; on failure the error is logged, an empty string
                // is returned, and the reader is closed in finally either way.
                sReader = new StreamReader(strXmlPath);
                strStream = sReader.ReadToEnd();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (sReader != null)
                {
                    sReader.Close();
                }
            }
            return strStream;
        }
        /// <summary>
        /// 完成配准
        /// </summary>
        /// <param name="sender">传入参数</param>
        /// <param name="e">传入参数</param>
        private void m_buttonOk_Click(object sender, EventArgs e)
        {
            // OpenFlag collects the preconditions: at least one row, and a configuration file that
            // loaded without an error provider and with a non-empty path.
            bool OpenFlag = true;
            string strInfomation = null;
            string strXmlPath = this.m_textBoxWithButtonImportConfigFile.Text.Trim(); ;

            // 若 dataGridView 没有待配准数据集,出错
            if (m_dataGridViewDataset.Rows.Count == 0)
            {
                strInfomation = SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_DatasetsNeeded;
            }

            if (strInfomation != null)
            {
                Application.ActiveApplication.Output.Output(strInfomation);
                OpenFlag = false;
            }

            // 如果导入文件时出现错误，提示
            if ((m_errorProvider != null)||string.IsNullOrEmpty(strXmlPath))
            {
                // A rejected or blank path stops the run before anything is transformed; the
                // message box explains this.
                MessageBox.Show(SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_ConfigFileNotImported, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                OpenFlag = false;
            }

            if (OpenFlag == true)
            {
                try
                { 

                    // Rows are processed in grid order, one after another; each one starts a
                    // user-log entry and ends in its own success or failure message.
                    for (int nTargetDatasetIndex = 0; nTargetDatasetIndex < m_dataGridViewDataset.Rows.Count; nTargetDatasetIndex++)
                    {
                        // 添加用户日志项，日志类型为“矢量数据配准 6.5.00106
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.BatchTranformation);

                        TransformationItem trans = GetTransformationItem(nTargetDatasetIndex);
                        Dataset targetDataset = trans.TargetDataset;
                        SuperMap.Data.Dataset resultDataset = null;
                        bool OpenFlagStill = false;

                        // 当为cad数据集，并且设置为线性或二次校正时，弹出出错提示
                        if (targetDataset is DatasetVector && targetDataset.Type == DatasetType.CAD)
                        {
                            // CAD datasets are skipped with a message when the loaded
                            // transformation is Linear or Square; per the code's own comment, CAD
                            // data allows only Rect and Offset.
                            if (m_transformation.TransformMode == TransformationMode.Linear || m_transformation.TransformMode == TransformationMode.Square)
                            {
                                //这种数据类型不被当前配准模式支持。\n CAD数据由于含有方向，且数据根据大小自动缩放，
                                //因此只能进行RECT和OFFSET转换，其他类型的转换都是不允许的，请选择RECT和OFFSET两种方式中的一种来创建转换对象，
                                string strInformationMessage = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_CADNotSupported, targetDataset.Name);
                                Application.ActiveApplication.Output.Output(strInformationMessage);
                                //创建转换对象时不会出错，而是在配准过程中
                                continue;
                            }
                        }
                       
                        try
                        {               
                            // A progress form is created for each dataset and closed in the
                            // finally below, even when the loop continues from inside the try.
                            InitializeProgressBar();
                            // Stepped reports progress from m_transformation into the progress
                            // form and lets the Cancel button stop the current dataset.
                            this.m_transformation.Stepped += new SuperMap.Data.SteppedEventHandler(m_transformation_Stepped);
                            // 若需要被保存，分别调用相应函数进行转换；若无需重采样或矢量数据
                            if (trans.bNeedResave)
                            {
                                string strErrorMessage = null;

                                // A resaving row with an empty resave name is skipped with a
                                // message; the finally still closes its progress form.
                                if (trans.ResaveDatasetName.Equals(string.Empty))
                                {
                                    strErrorMessage = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_Transform_ResaveDatasetNotNull, targetDataset.Name);
                                    Application.ActiveApplication.Output.Output(strErrorMessage);
                                    continue;
                                }
                                if ((targetDataset is SuperMap.Data.DatasetVector) && strErrorMessage == null)
                                {
                                    // Resaving vector data calls Transform, which writes a new
                                    // dataset into the resave datasource under the resave name; a
                                    // null result counts as failure.
                                    resultDataset = m_transformation.Transform(trans.TargetDataset as SuperMap.Data.DatasetVector, trans.ResaveDatasource, trans.ResaveDatasetName);
                                }
                                else if (!(targetDataset is SuperMap.Data.DatasetVector) && trans.bNeedResample)
                                {
                                    // Resaving rasters with resampling calls Rectify with the
                                    // row's resample mode and cell size; without resampling, the
                                    // shorter Rectify overload is used.
                                    resultDataset = m_transformation.Rectify(trans.TargetDataset, trans.ResaveDatasource, trans.ResaveDatasetName, trans.ResampleMode, trans.ResampleCellSize);
                                }
                                // 栅格数据集不为DatasetVector，不重采样时单独处理
                                else if (!(targetDataset is SuperMap.Data.DatasetVector) && !trans.bNeedResample)
                                {
                                    resultDataset = m_transformation.Rectify(trans.TargetDataset, trans.ResaveDatasource, trans.ResaveDatasetName);
                                }
                            }
                            else
                            {
                                if (targetDataset is SuperMap.Data.DatasetVector)
                                {
                                    // Without resaving, the dataset is transformed in place, and
                                    // the bool result decides the success message.
                                    OpenFlagStill = m_transformation.Transform(trans.TargetDataset as SuperMap.Data.DatasetVector);
                                }
                                else
                                {
                                    OpenFlagStill = m_transformation.Rectify(trans.TargetDataset);
                                }

                            }
                            
                            m_transformation.Stepped -= new SuperMap.Data.SteppedEventHandler(m_transformation_Stepped);
                        }
                        catch(Exception ex)
                        {
                            Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.BatchTranformation);
                        }
                        finally
                        {
                            // The form is closed and set to null so that InitializeProgressBar
                            // builds a new one for the next dataset.
                            if (m_formProgress!=null)
                            {
                                m_formProgress.Close();
                                m_formProgress = null;
                            }
                        }
                        // Success is judged differently by mode: resaving needs a non-null result
                        // dataset, in-place needs a true return value; each outcome is logged
                        // through UserInfoManage and written to the output.
                        if (trans.bNeedResave)
                        {
                            if (resultDataset != null)
                            {
                                strInfomation = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_ResaveSuccess, targetDataset.Name, trans.ResaveDatasetName);


                                // 调用用户日志成功方法,配准成功
                                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.BatchTranformation);

                            }
                            else
                            {
                                strInfomation = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_ResaveFailed, targetDataset.Name, trans.ResaveDatasetName);

                                // 调用用户日志失败方法，配准失败
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.BatchTranformation);
                            }
                        }
                        else if (!trans.bNeedResave)
                        {
                            if (OpenFlagStill)
                            {
                                strInfomation = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_Success, targetDataset.Name);

                                // 调用用户日志成功方法，配准成功 6.5.00106
                                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.BatchTranformation);

                            }
                            else
                            {
                                strInfomation = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_Failed, targetDataset.Name);

                                // 调用用户日志失败方法
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.BatchTranformation);
                            }
                        }
                        if (strInfomation != null)
                        {
                            Application.ActiveApplication.Output.Output(strInfomation);
                            strInfomation = null;
                        }
                    }
                    // The dialog closes after the last dataset only if auto-close is checked,
                    // which the designer sets by default.
                    if (m_checkBoxAutoCloseDialog.Checked)
                    {
                        this.Close();
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.BatchTranformation);
                }
            }
        }
        /// <summary>
        /// 转换函数 stepped 事件
        /// </summary>
        private void m_transformation_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                // A missing progress form or a pressed Cancel sets e.Cancel, which asks the
                // running Transform or Rectify to stop; the form is then closed and cleared.
                if ((m_formProgress == null) || (m_formProgress.ProgressFormAction == ProgressFormAction.Cancel))
                {
                    e.Cancel = true;
                    m_formProgress.Close();
                    m_formProgress = null;
                }
                else
                {
                    // Otherwise the progress form mirrors the step's percent, title and message.
                    m_formProgress.Value = e.Percent;
                    m_formProgress.ProgressTitle = e.Title;
                    m_formProgress.ProgressMessage = e.Message;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 设置单元格只读状态及相应的显示样式
        /// </summary>
        private void UpdateDataGridViewCellStyle(DataGridViewCell cell, bool bReadOnly)
        {
            try
            {
                // Greyed, read-only cells mark resave settings that don't apply because the row is
                // not resaved; editable cells get the colours saved in the constructor.
                if (bReadOnly)
                {
                    cell.Style.BackColor = Color.WhiteSmoke;
                    cell.Style.ForeColor = SystemColors.GrayText;
                    cell.ReadOnly = true;
                }
                else
                {
                    cell.Style.BackColor = m_columnBackColor;
                    cell.Style.ForeColor = m_columnForeColor;
                    cell.ReadOnly = false;
                }
            }
            catch
            {
            }
        }

        private void _FormBatchTransformation_Load(object sender, EventArgs e)
        {
            // On load, every existing row is selected so the shared controls start out showing the
            // whole list; the run of the batch function is then recorded with UserInfoManage.
            foreach (DataGridViewRow row in m_dataGridViewDataset.Rows)
            {
                m_dataGridViewDataset.SelectAll();
            }

            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.BatchTranformation);
        }
#endregion
    

    }
}
