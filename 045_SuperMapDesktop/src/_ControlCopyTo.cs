/*
 * Shows the datasets to copy in a grid, one row each, and copies them into the chosen datasources.
 * The Load handler builds six columns, saves their indices and fills the map from encoding display
 * names to EncodeType. Setting Datasets then appends one row per dataset through RefreshDatasets,
 * so Load must run first: until then the column lookups fail and the exception is only logged.
 * While the user edits, CellValueChanged keeps each target name free in its datasource and unique
 * among the rows. CopyDatasets runs DoCopy under a progress form; DoCopy reads every row back
 * through the shared column indices and encode map, and datasource_Stepped reports progress and
 * passes cancellation through the same m_progressForm, m_currentNum and m_title fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using System.Drawing.Drawing2D;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据集复制的用户控件
    /// </summary>
    internal partial class _ControlCopyTo : UIUserControl
    {
        #region 私有字段
        //DataGridView列索引
        private int m_ImageColumn;//数据集图标的一列
        /// <summary>
        /// These column indices, with m_ImageColumn, are the values Columns.Add returned in
        /// FillControlsToDataGridView. Every cell access goes through them, so until Load has run
        /// they all hold 0.
        /// </summary>
        private int m_srcDatasourceCoulumn;//源数据源的一列
        private int m_dataSourceColumn;//目标数据源一列
        private int m_newNameColumn;//新数据集名称一列
        private int m_codeTypeColumn;//编码方式一列
        private int m_charsetColumn;//字符集一列
        /// <summary>
        /// DoCopy turns a row's encoding text back into EncodeType through this map. A name that is
        /// not a key throws there and ends the whole copy loop.
        /// </summary>
        private Dictionary<string, EncodeType> m_encodeTypes;//对应DataGridView的编码方式列改为该编码集合
        /// <summary>
        /// Holds the last array assigned. Rows are appended for it, and rows from earlier
        /// assignments are kept.
        /// </summary>
        private Dataset[] m_datasets;//选中的数据集数组
        /// <summary>
        /// When set, rows added afterwards by RefreshDatasets target this datasource. Rows that
        /// already exist are not changed.
        /// </summary>
        private Datasource m_targetDatasource;//选中的数据源
        /// <summary>
        /// One-based number of the row DoCopy is copying. datasource_Stepped uses it to turn the
        /// per-dataset percent into an overall percent.
        /// </summary>
        private int m_currentNum;
        /// <summary>
        /// Title shown by the progress form when a Stepped event brings an empty title, for example
        /// the copying text built from the new name.
        /// </summary>
        private string m_title;
        /// <summary>
        /// Created by CopyDatasets. DoCopy and datasource_Stepped both poll IsCancel on it, so it
        /// must exist before DoWork starts.
        /// </summary>
        private UI.FormProgressTotalAsyn<bool> m_progressForm;
        /// <summary>
        /// Last overall percent from datasource_Stepped, kept as text so DoCopy's cancel message
        /// can say how far the copy got.
        /// </summary>
        private string percent = string.Empty;
        #endregion

        #region 外部参数
        /// <summary>
        /// 外部选择数据集
        /// </summary>
        internal Dataset[] Datasets
        {
            get
            {
                return m_datasets;
            }
            set
            {
                // A null value is ignored and the rows stay as they are. Any other array replaces
                // the field and appends rows without clearing old ones or checking for repeats, so
                // assigning the same datasets twice lists them twice.
                if (value != null)
                {
                    m_datasets = value;
                    this.RefreshDatasets();
                }
            }
        }

        /// <summary>
        /// 目标数据源
        /// </summary>
        internal Datasource TargetDatasource
        {
            get
            {
                return m_targetDatasource;
            }
            set
            {
                // Only stored. Rows added later pick it up, while existing rows keep the target
                // they already have.
                if (value != null)
                {
                    m_targetDatasource = value;
                }
            }
        }
        #endregion

        public _ControlCopyTo()
        {
            try
            {
                InitializeComponent();
                // EditOnEnter starts editing as soon as a cell becomes current. The dirty-state
                // handler added next then commits each change at once, so CellValueChanged fires
                // while the user is still in the cell.
                this.m_dataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
                this.m_dataGridView.CurrentCellDirtyStateChanged += new EventHandler(m_dataGridView_CurrentCellDirtyStateChanged);
            }
            catch (Exception ex)
            {
                // Construction errors are only written to the output window as a stack trace; the
                // control is still created.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 事件
        /// <summary>
        /// 加载控件初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _ControlCopyTo_Load(object sender, EventArgs e)
        {
            try
            {
                // The map has to exist before FillControlsToDataGridView, which fills it while it
                // builds the encoding column.
                m_encodeTypes = new Dictionary<string, EncodeType>();
                FillControlsToDataGridView();
                ProcessUIString();
                // Both buttons start disabled because nothing is selected. SelectionChanged turns
                // them on and off from then on.
                m_toolStripButtonAdvanced.Enabled = false;
                m_toolStripButtonRemoveDataset.Enabled = false;
            }
            catch (Exception)
            {
                //ignore
            }
        }

        /// <summary>
        /// UI界面文字处理
        /// </summary>
        private void ProcessUIString()
        {
            try
            {
                // Tooltips and icons come from resources and replace the placeholder text and
                // images set in the designer.
                this.m_toolStripButtonAddDataset.ToolTipText = Properties.Resources.String_ToolBar_Add;
                this.m_toolStripButtonRemoveDataset.ToolTipText = Properties.Resources.String_ToolBar_Remove;
                this.m_toolStripButtonSelAll.ToolTipText = Properties.Resources.String_ToolBar_SelectAll;
                this.m_toolStripButtonSelReverse.ToolTipText = Properties.Resources.String_ToolBar_SelectInverse;
                this.m_toolStripButtonAdvanced.ToolTipText = Properties.Resources.String_ToolBar_Advanced;
                this.m_toolStripButtonAddDataset.Image = Properties.Resources.Image_ToolButton_Add;
                this.m_toolStripButtonRemoveDataset.Image = Properties.Resources.Image_ToolButton_Delete;
                this.m_toolStripButtonSelAll.Image = Properties.Resources.Image_ToolButton_SelectAll;
                this.m_toolStripButtonSelReverse.Image = Properties.Resources.Image_ToolButton_SelectInverse;
                this.m_toolStripButtonAdvanced.Image = Properties.Resources.Image_ToolButton_Setting;
            }
            catch (Exception)
            {
                //ignore
            }
        }

        /// <summary>
        /// 初始化DataGridView控件
        /// </summary>
        private void FillControlsToDataGridView()
        {
            try
            {
                //图标列
                DataGridViewImageAndTextColumn cmTableTypeColumn = new DataGridViewImageAndTextColumn();
                cmTableTypeColumn.Name = Properties.Resources.String_ColumnHeader_SourceDataset;
                // Columns.Add returns the new column's index. The add order here, which is image,
                // source datasource, target datasource, new name, encoding and charset, gives
                // indices 0 to 5.
                this.m_ImageColumn = this.m_dataGridView.Columns.Add(cmTableTypeColumn);
                cmTableTypeColumn.ReadOnly = true;
                cmTableTypeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                cmTableTypeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                cmTableTypeColumn.Width = 120;
                //源数据源列
                DataGridViewImageAndTextColumn comSrcDatasourceCloumn = new DataGridViewImageAndTextColumn();
                comSrcDatasourceCloumn.Name = Properties.Resources.String_ColumnHeader_SourceDatasource;
                this.m_srcDatasourceCoulumn = this.m_dataGridView.Columns.Add(comSrcDatasourceCloumn);
                comSrcDatasourceCloumn.ReadOnly = true;
                comSrcDatasourceCloumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                comSrcDatasourceCloumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                comSrcDatasourceCloumn.Width = 120;
                //目标数据源列
                DataGridViewComboBoxDatasourceColumn columnDatasource = new DataGridViewComboBoxDatasourceColumn();
                columnDatasource.Name = Properties.Resources.String_ColumnHeader_TargetDatasource;
                // With DisplayStyle set to Nothing, the drop-down arrow is hidden until the cell
                // is being edited.
                columnDatasource.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                this.m_dataSourceColumn = this.m_dataGridView.Columns.Add(columnDatasource);
                columnDatasource.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                //目标数据集列
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = Properties.Resources.String_ColumnHeader_TargetDataset;
                this.m_newNameColumn = this.m_dataGridView.Columns.Add(column);
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;


                //编码方式列
                DataGridViewComboBoxColumn comboBoxType = new DataGridViewComboBoxColumn();
                // Each encoding's display name becomes both an item of the column and a key of
                // m_encodeTypes. The add order sets the item order, so Items[0] is the name for
                // EncodeType.None, which RefreshDatasets uses as each row's default.
                string strComboBoxUnicode = CommonToolkit.EncodeTypeWrap.FindName(EncodeType.None);
                m_encodeTypes[strComboBoxUnicode] = EncodeType.None;
                comboBoxType.Items.Add(strComboBoxUnicode);

                strComboBoxUnicode = CommonToolkit.EncodeTypeWrap.FindName(EncodeType.SGL);
                m_encodeTypes[strComboBoxUnicode] = EncodeType.SGL;
                comboBoxType.Items.Add(strComboBoxUnicode);

                strComboBoxUnicode = CommonToolkit.EncodeTypeWrap.FindName(EncodeType.DCT);
                m_encodeTypes[strComboBoxUnicode] = EncodeType.DCT;
                comboBoxType.Items.Add(strComboBoxUnicode);

                strComboBoxUnicode = CommonToolkit.EncodeTypeWrap.FindName(EncodeType.LZW);
                m_encodeTypes[strComboBoxUnicode] = EncodeType.LZW;
                comboBoxType.Items.Add(strComboBoxUnicode);

                strComboBoxUnicode = CommonToolkit.EncodeTypeWrap.FindName(EncodeType.Int32);
                m_encodeTypes[strComboBoxUnicode] = EncodeType.Int32;
                comboBoxType.Items.Add(strComboBoxUnicode);

                strComboBoxUnicode = CommonToolkit.EncodeTypeWrap.FindName(EncodeType.Int24);
                m_encodeTypes[strComboBoxUnicode] = EncodeType.Int24;
                comboBoxType.Items.Add(strComboBoxUnicode);

                strComboBoxUnicode = CommonToolkit.EncodeTypeWrap.FindName(EncodeType.Int16);
                m_encodeTypes[strComboBoxUnicode] = EncodeType.Int16;
                comboBoxType.Items.Add(strComboBoxUnicode);

                strComboBoxUnicode = CommonToolkit.EncodeTypeWrap.FindName(EncodeType.Byte);
                m_encodeTypes[strComboBoxUnicode] = EncodeType.Byte;
                comboBoxType.Items.Add(strComboBoxUnicode);

                comboBoxType.Name = Properties.Resources.String_ColumnHeader_EncodeType;
                comboBoxType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                this.m_codeTypeColumn = this.m_dataGridView.Columns.Add(comboBoxType);
                comboBoxType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                //目标数据源列表，只包含可写的数据源
                DataGridViewComboBoxDatasourceColumn comboBoxDatasource = this.m_dataGridView.Columns[this.m_dataSourceColumn] as DataGridViewComboBoxDatasourceColumn;
                comboBoxDatasource.Items.Clear();
                int datasourceIndex;
                Datasource datasource;
                // The workspace is read once, at Load. Datasources opened later do not appear as
                // choices, and read-only ones are skipped, so every choice is writable.
                for (datasourceIndex = 0; datasourceIndex < Application.ActiveApplication.Workspace.Datasources.Count; datasourceIndex++)
                {
                    datasource = Application.ActiveApplication.Workspace.Datasources[datasourceIndex];
                    if (!datasource.IsReadOnly)
                    {
                        comboBoxDatasource.Items.Add(datasource.Alias);
                    }
                }

                //字符集
                DataGridViewComboBoxColumn comBocharset = new DataGridViewComboBoxColumn();

                // The charset list is the same for every row. InitComboBoxCellCharList later adds
                // a placeholder item to single raster cells.
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.OEM));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.EastEurope));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Thai));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Russian));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Baltic));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Arabic));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Hebrew));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Vietnamese));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Turkish));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Greek));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.ChineseBIG5));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.GB18030));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Johab));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Hangeul));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.ShiftJIS));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.MAC));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Symbol));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Default));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.ANSI));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.UTF8));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.UTF7));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Windows1252));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Korean));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Unicode));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Cyrillic));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Xia5));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Xia5German));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Xia5Swedish));
                comBocharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Xia5Norwegian));
                comBocharset.Name = DataEditorResources.String_Charset;
                this.m_charsetColumn = this.m_dataGridView.Columns.Add(comBocharset);
                // Users may edit the charset by default; InitComboBoxCellCharList makes grid and
                // image rows read-only one cell at a time.
                comBocharset.ReadOnly = false;
                comBocharset.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                comBocharset.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                comBocharset.Width = 120;
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// 处理文本和控件不匹配的问题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A combo-box choice otherwise stays uncommitted until focus leaves the cell.
            // Committing here raises CellValueChanged right away, so the target name updates as
            // soon as a datasource is picked.
            if (this.m_dataGridView.IsCurrentCellDirty)//更改了单元格的值值
            {
                this.m_dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);//提交单元格中的数值
            }
        }

        /// <summary>
        /// 编辑非法字符之后的重命名
        /// </summary>
        /// <param name="row"></param>
        private void SetValidAlias(int row)
        {
            try
            {
                // The row's target alias is looked up in the workspace. A null target cell throws
                // here and the error is logged.
                string strDataset = m_dataGridView[this.m_dataSourceColumn, row].Value.ToString();
                Datasource datasource = Application.ActiveApplication.Workspace.Datasources[strDataset];
                // In either branch the new name is rebuilt from the source dataset's name, made
                // free in the target datasource by GetAvailableDatasetName, so any typed name is
                // replaced.
                if (m_dataGridView[this.m_newNameColumn, row].Value == null || m_dataGridView[this.m_newNameColumn, row].Value.ToString() == null)
                {
                    string strName = (m_dataGridView[this.m_ImageColumn, row].Tag as DatasetItem).ToString();
                    m_dataGridView[this.m_newNameColumn, row].Value = datasource.Datasets.GetAvailableDatasetName(strName);
                }
                else
                {
                    string strName = (m_dataGridView[this.m_ImageColumn, row].Tag as DatasetItem).ToString();
                    m_dataGridView[this.m_newNameColumn, row].Value = datasource.Datasets.GetAvailableDatasetName(strName);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新要转换的数据集
        /// </summary>
        internal void RefreshDatasets()
        {
            try
            {
                // The target column is fetched so that its first choice can serve as the fallback
                // target in the loop below.
                DataGridViewComboBoxDatasourceColumn comboBoxDatasource = this.m_dataGridView.Columns[this.m_dataSourceColumn] as DataGridViewComboBoxDatasourceColumn;
                if (m_datasets != null)
                {
                    for (int i = 0; i < m_datasets.Length; i++)
                    {
                        // Rows.Add appends an empty row and returns its index. The cells are then
                        // filled one by one through the saved column indices.
                        int index = m_dataGridView.Rows.Add();//添加一行
                        int imageIndex = UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(m_datasets[i].Type);
                        // The image is set both as the cell value and as ImageValue. StringValue
                        // is set as well so the cell shows an icon and the dataset name.
                        this.m_dataGridView[this.m_ImageColumn, index].Value = UI.CommonToolkit.ImageWrap.DatasetTypeImageList.Images[imageIndex];
                        (this.m_dataGridView[this.m_ImageColumn, index] as DataGridViewImageAndTextCell).ImageValue = UI.CommonToolkit.ImageWrap.DatasetTypeImageList.Images[imageIndex];
                        DatasetItem datasetItem = new DatasetItem(m_datasets[i]);
                        // The Tag carries the DatasetItem. DoCopy, CellValueChanged,
                        // CheckRepeatDataset and the Advanced handler all get the source dataset
                        // from this Tag, so a row without it breaks them.
                        this.m_dataGridView[this.m_ImageColumn, index].Tag = datasetItem;
                        (this.m_dataGridView[this.m_ImageColumn, index] as DataGridViewImageAndTextCell).StringValue = datasetItem.ToString();

                        // 添加数据源图标
                        int imageDatasourceIndex = UI.CommonToolkit.ImageWrap.GetDatasourceImageIndexByType(m_datasets[i].Datasource.EngineType);

                        (this.m_dataGridView[this.m_srcDatasourceCoulumn, index] as DataGridViewImageAndTextCell).ImageValue = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList.Images[imageDatasourceIndex];
                        (this.m_dataGridView[this.m_srcDatasourceCoulumn, index] as DataGridViewImageAndTextCell).StringValue = m_datasets[i].Datasource.Alias;

                        // The target is chosen in this order: the preset target, then the source
                        // datasource if writable, then the first writable choice. Example: the
                        // source is read-only and the workspace holds A (read-only), B and C, so
                        // the choices are B and C and the row gets B. With no writable datasource
                        // Items[0] throws, and this row and the remaining datasets are left
                        // unfinished.
                        if (m_targetDatasource != null)
                        {
                            // Writing the target cell raises CellValueChanged. Its empty-name
                            // branch is what fills in the row's first target name.
                            this.m_dataGridView[this.m_dataSourceColumn, index].Value = m_targetDatasource.Alias;
                        }
                        else
                        {
                            if (m_datasets[i].Datasource.IsReadOnly)
                            {
                                this.m_dataGridView[this.m_dataSourceColumn, index].Value = comboBoxDatasource.Items[0].ToString();
                            }
                            else
                            {
                                this.m_dataGridView[this.m_dataSourceColumn, index].Value = m_datasets[i].Datasource.Alias;
                            }
                        }

                        //初始化编码方式
                        DataGridViewComboBoxCell comboBoxCellEncodeType = this.m_dataGridView[this.m_codeTypeColumn, index] as DataGridViewComboBoxCell;
                        // The None name is the default. InitComboBoxCellEncodeList never removes
                        // it, so the default stays among the cell's choices.
                        comboBoxCellEncodeType.Value = comboBoxCellEncodeType.Items[0];
                        //根据数据集类型过滤编码方式
                        InitComboBoxCellEncodeList(comboBoxCellEncodeType, m_datasets[i]);

                        // The map is walked with an enumerator to find the key whose value equals
                        // the dataset's own encoding. The key is used only if that name survived
                        // the filtering; otherwise the None default stays. Example: a point
                        // dataset stored as Int32 loses the integer choices, so its row shows
                        // None.
                        Dictionary<string, EncodeType>.Enumerator etEnumator = m_encodeTypes.GetEnumerator();
                        etEnumator.MoveNext();
                        for (int j = 0; j < m_encodeTypes.Count; j++)
                        {
                            if (etEnumator.Current.Value == m_datasets[i].EncodeType
                               && comboBoxCellEncodeType.Items.Contains(CommonToolkit.EncodeTypeWrap.FindName(m_datasets[i].EncodeType)))
                            {
                                comboBoxCellEncodeType.Value = etEnumator.Current.Key;
                                break;
                            }

                            etEnumator.MoveNext();
                        }

                        //初始化字符集
                        DataGridViewComboBoxCell comboBoxCellCharType = this.m_dataGridView[this.m_charsetColumn, index] as DataGridViewComboBoxCell;
                        InitComboBoxCellCharList(comboBoxCellCharType, m_datasets[i]);

                        #region 功能统计
                        // 功能统计
                        Dataset dataset = (this.m_dataGridView[this.m_ImageColumn, index].Tag as DatasetItem).Dataset;
                        // Each listed dataset is counted as a run of the copy function for its
                        // type, before any copy happens.
                        FunctionID functionID = this.GetFunID(dataset.Type);
                        Application.ActiveApplication.UserInfoManage.FunctionRun(functionID);
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检查是否有重复的数据集
        /// </summary>
        /// <param name="dataset"></param>
        /// <returns></returns>
        private bool CheckRepeatDataset(Dataset dataset)
        {
            // Returns true when any row holds a dataset with the same name whose source datasource
            // has the same alias. If a row without a Tag throws, the result keeps whatever it held
            // at that point.
            bool result = false;
            try
            {
                for (int i = 0; i < m_dataGridView.Rows.Count; i++)
                {
                    string datasetName = (m_dataGridView[this.m_ImageColumn, i].Tag as DatasetItem).ToString();
                    string datasourceAlias = (m_dataGridView[this.m_ImageColumn, i].Tag as DatasetItem).Dataset.Datasource.Alias.ToString();
                    if (dataset.Name.Equals(datasetName) && dataset.Datasource.Alias.Equals(datasourceAlias))
                    {
                        result = true;
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 初始化编码方式列表
        /// </summary>
        /// <param name="typeCell"></param>
        /// <param name="dataset"></param>
        private void InitComboBoxCellEncodeList(DataGridViewComboBoxCell typeCell, Dataset dataset)
        {
            try
            {
                // The type checks compare exact runtime types, so a subclass of these dataset
                // classes matches no branch and keeps all eight encodings.
                if (dataset.GetType() == typeof(DatasetVector))
                {
                    // Vectors lose the raster encodings. Only Line and Region keep the integer
                    // ones, so other vector types are left with None alone.
                    typeCell.Items.Remove(CommonToolkit.EncodeTypeWrap.FindName(EncodeType.SGL));
                    typeCell.Items.Remove(CommonToolkit.EncodeTypeWrap.FindName(EncodeType.DCT));
                    typeCell.Items.Remove(CommonToolkit.EncodeTypeWrap.FindName(EncodeType.LZW));
                    if (dataset.Type != DatasetType.Line && dataset.Type != DatasetType.Region)
                    {
                        typeCell.Items.Remove(CommonToolkit.EncodeTypeWrap.FindName(EncodeType.Int32));
                        typeCell.Items.Remove(CommonToolkit.EncodeTypeWrap.FindName(EncodeType.Int24));
                        typeCell.Items.Remove(CommonToolkit.EncodeTypeWrap.FindName(EncodeType.Int16));
                        typeCell.Items.Remove(CommonToolkit.EncodeTypeWrap.FindName(EncodeType.Byte));
                    }
                }
                else if (dataset.GetType() == typeof(DatasetGrid) || dataset.GetType() == typeof(DatasetImage))
                {
                    // Grids and images lose the integer encodings, grids also lose DCT and images
                    // lose SGL. Example: a grid ends with None, SGL and LZW, and an image with
                    // None, DCT and LZW.
                    typeCell.Items.Remove(CommonToolkit.EncodeTypeWrap.FindName(EncodeType.Int32));
                    typeCell.Items.Remove(CommonToolkit.EncodeTypeWrap.FindName(EncodeType.Int24));
                    typeCell.Items.Remove(CommonToolkit.EncodeTypeWrap.FindName(EncodeType.Int16));
                    typeCell.Items.Remove(CommonToolkit.EncodeTypeWrap.FindName(EncodeType.Byte));
                    if (dataset.GetType() == typeof(DatasetGrid))
                    {
                        typeCell.Items.Remove(CommonToolkit.EncodeTypeWrap.FindName(EncodeType.DCT));
                    }
                    else if (dataset.GetType() == typeof(DatasetImage))
                    {                        
                        typeCell.Items.Remove(CommonToolkit.EncodeTypeWrap.FindName(EncodeType.SGL));
                    }
                }          
            }
            catch
            {
            }
        }

        /// <summary>
        /// 目标数据源或目标数据集名称改变时，将目标数据集重命名为目标数据源下的可用数据集名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only edits to the target datasource or the new name matter. Writing the name
                // back at the end raises this handler again for the name column, which checks
                // again the name it just wrote.
                if (e.ColumnIndex == this.m_dataSourceColumn || e.ColumnIndex == this.m_newNameColumn)
                {
                    string strDataset = m_dataGridView[this.m_dataSourceColumn, e.RowIndex].Value.ToString();
                    Datasource datasource = Application.ActiveApplication.Workspace.Datasources[strDataset];
                    // An empty name cell means the row was just created, so the source dataset's
                    // name, made free in the target, fills it.
                    if (m_dataGridView[this.m_newNameColumn, e.RowIndex].Value == null || m_dataGridView[this.m_newNameColumn, e.RowIndex].Value.ToString() == null)
                    {
                        string strName = (m_dataGridView[this.m_ImageColumn, e.RowIndex].Tag as DatasetItem).ToString();
                        m_dataGridView[this.m_newNameColumn, e.RowIndex].Value = datasource.Datasets.GetAvailableDatasetName(strName);
                    }
                    else
                    {
                        string name = string.Empty;
                        // A change of datasource starts again from the source dataset's name,
                        // which discards a typed name. A change of name keeps the typed text as
                        // the starting point.
                        if (e.ColumnIndex == this.m_dataSourceColumn)
                        {
                            name = (m_dataGridView[this.m_ImageColumn, e.RowIndex].Tag as DatasetItem).ToString();
                        }
                        else
                        {
                            name = m_dataGridView[this.m_newNameColumn, e.RowIndex].Value.ToString();
                        }
                        // GetAvailableDatasetName avoids datasets already in the target
                        // datasource, and ValidName avoids names that other rows will create
                        // there.
                        string strName = datasource.Datasets.GetAvailableDatasetName(name);
                        strName = ValidName(e.RowIndex, strName, strDataset);// 判断其他行是否有重复的数据集名
                        m_dataGridView[this.m_newNameColumn, e.RowIndex].Value = strName;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 判断其他行是否已经存在相同的数据集名
        /// </summary>
        /// <param name="currentRow">当前行</param> 
        /// <param name="datasetName"></param>
        /// <param name="datasourceName"></param>
        /// <returns></returns>
        private string ValidName(int currentRow, string datasetName, string datasourceName)
        {
            // Scans all other rows for one with the same name and the same target alias. On a
            // clash the name is bumped through GetValidName and the scan starts over. The do-while
            // ends only when a full pass finds no clash, which leaves i equal to RowCount. Example
            // with separator S: Roads clashes and becomes RoadsS1; if another row holds RoadsS1 as
            // well, it becomes RoadsS2.
            string name = datasetName;
            int i = 0;
            do
            {
                for (i = 0; i < m_dataGridView.RowCount; i++)
                {
                    // An empty name or target cell in another row throws here. The caller logs it,
                    // and the name is not written.
                    if (currentRow != i && m_dataGridView[m_newNameColumn, i].Value.ToString() == name
                        && m_dataGridView[m_dataSourceColumn, i].Value.ToString() == datasourceName)
                    {
                        name = GetValidName(name);
                        break;
                    }
                }
            }
            while (i < m_dataGridView.RowCount);

            return name;
        }

        /// <summary>
        /// Bumps a trailing number. For a one-character separator S, RiverS9 becomes RiverS10,
        /// RiverSa becomes RiverSaS1 and River becomes RiverS1. The index must be greater than 0,
        /// so a separator in the first position counts as none: S5 becomes S5S1.
        /// </summary>
        private string GetValidName(string name)
        {
            string validName = name;
            int iSplitIndex = name.LastIndexOf(DataEditorResources.String_NameSplit);
            if (iSplitIndex > 0)
            {
                string strName = name.Substring(0, iSplitIndex + 1);
                string strNumber = name.Substring(iSplitIndex + 1);
                try
                {
                    // Text ending in the separator leaves an empty suffix. Convert.ToInt32 throws
                    // on it, so the catch appends S1 again, for example RiverS becomes RiverSS1.
                    int number = Convert.ToInt32(strNumber);
                    number++;
                    validName = strName + number.ToString();
                }
                catch
                {
                    validName = name + DataEditorResources.String_NameSplit + "1";
                }
            }
            else
            {
                validName = name + DataEditorResources.String_NameSplit + "1";
            }

            return validName;
        }

        /// <summary>
        /// 复制数据集
        /// </summary>
        internal void CopyDatasets()
        {
            try
            {
                // The progress form is created and stored before DoWork, because DoCopy and
                // datasource_Stepped both read its cancel flag.
                this.Cursor = Cursors.WaitCursor;
                m_progressForm = UI.CommonToolkit.CreateProgressFormTotal<bool>(UI.Properties.ControlsResources.String_Import, true);
                m_progressForm.DoWork(this.DoCopy);              
            }
            catch
            {
                // A failure to start the copy writes only an empty line to the output. The finally
                // block restores the cursor in every case.
                Application.ActiveApplication.Output.Output("");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 功能统计ID
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private FunctionID GetFunID(DatasetType type)
        {
            // Types with no case, such as Network3D or Topology, return default(FunctionID), so
            // they are counted under the enum's zero value. Image and Grid share one ID.
            FunctionID functionID = default(FunctionID);
            switch (type)
            {
                case DatasetType.Tabular:
                    functionID = FunctionID.CopyDatasetsAsTabular;
                    break;
                case DatasetType.Point:
                    functionID = FunctionID.CopyDatasetAsPoint;
                    break;
                case DatasetType.Line:
                    functionID = FunctionID.CopyDatasetAsLine;
                    break;
                case DatasetType.Network:
                    functionID = FunctionID.CopyDatasetAsNetwork;
                    break;
                case DatasetType.Region:
                    functionID = FunctionID.CopyDatasetAsRegion;
                    break;
                case DatasetType.Text:
                    functionID = FunctionID.CopyDatasetAsText;
                    break;
                case DatasetType.ParametricLine:
                    functionID = FunctionID.CopyDatasetAsParametricLine;
                    break;
                case DatasetType.ParametricRegion:
                    functionID = FunctionID.CopyDatasetAsParametricRegion;
                    break;
                case DatasetType.LineM:
                    functionID = FunctionID.CopyDatasetAsLineM;
                    break;
                case DatasetType.Image:
                case DatasetType.Grid:
                    functionID = FunctionID.CopyDatasetAsImage;
                    break;
                case DatasetType.CAD:
                    functionID = FunctionID.CopyDatasetAsCAD;
                    break;
                case DatasetType.Point3D:
                    functionID = FunctionID.CopyDatasetAsPoint3D;
                    break;
                case DatasetType.Line3D:
                    functionID = FunctionID.CopyDatasetAsLine3D;
                    break;
                case DatasetType.Region3D:
                    functionID = FunctionID.CopyDatasetAsRegion3D;
                    break;
                case DatasetType.ImageCollection:
                    functionID = FunctionID.CopyDatasetAsImageCollection;
                    break;
                default:
                    break;
            }
            return functionID;
        }

        /// <summary>
        /// 复制数据集到指定数据源
        /// </summary>
        /// <returns></returns>
        private bool DoCopy()
        {
            // Copies rows in grid order and returns false once any row fails or the user cancels.
            // A cancel found before a row stops the loop; a cancel during a row still lets the
            // loop go on to the next row's check.
            bool successArray = true;
            FunctionID functionID = default(FunctionID);
            Datasource dataSource = null;
            try
            {
                // Holds the copy result for the current row. It is reset to null on each pass so
                // an earlier success is not counted again.
                Dataset Dataset = null;//存放操作成功的Dataset
                List<Datasource> listDatasources = new List<Datasource>();
                for (int i = 0; i < m_dataGridView.Rows.Count; i++)
                {
                    if (m_progressForm.IsCancel)
                    {
                        successArray = false;
                        break;
                    }
                    // Set before any Stepped events arrive, so progress for row i reports number
                    // i+1.
                    m_currentNum = i + 1;
                    Dataset = null;

                    Dataset dataset = (this.m_dataGridView[this.m_ImageColumn, i].Tag as DatasetItem).Dataset;
                    functionID = this.GetFunID(dataset.Type);
                    Application.ActiveApplication.UserInfoManage.FunctionStart(functionID);
                    string datasourceName = m_dataGridView[this.m_dataSourceColumn, i].Value.ToString();
                    dataSource = Application.ActiveApplication.Workspace.Datasources[datasourceName];
                    string newName = m_dataGridView[this.m_newNameColumn, i].Value.ToString();
                    // The name is checked again against the target just before copying. Datasets
                    // created since the cell was filled, including by earlier rows of this loop,
                    // cannot cause a clash.
                    newName = dataSource.Datasets.GetAvailableDatasetName(newName);
                    string strenCodeName = m_dataGridView[this.m_codeTypeColumn, i].Value.ToString();
                    EncodeType encodeType = m_encodeTypes[strenCodeName];
                    Charset charset = Charset.Default;

                    // The charset is read only for vectors; other rows copy with Charset.Default.
                    // This check uses is, which also accepts subclasses, unlike the exact-type
                    // checks elsewhere.
                    if (dataset is DatasetVector)
                    {
                        string strCharset = m_dataGridView[this.m_charsetColumn, i].Value.ToString();
                        charset = CommonToolkit.CharsetWrap.GetCharset(strCharset);
                    }

                    // The handler is attached for this row only and removed in finally, so
                    // handlers do not pile up on a datasource that several rows target. Removing a
                    // new delegate instance works because delegates compare by target and method.
                    dataSource.Stepped += new SteppedEventHandler(datasource_Stepped);
                    try
                    {
                        #region 复制数据集

                        m_title = string.Format(DataEditorResources.String_CopyDataseting, newName);
                        // A source dataset with no projection is given its own datasource's
                        // projection before the copy. This changes the source dataset object
                        // itself.
                        if (!dataset.HasPrjCoordSys)
                        {
                            dataset.PrjCoordSys = dataset.Datasource.PrjCoordSys;
                        }

                        // If CopyDataset throws, the error is logged with the function ID and the
                        // result stays null, so the failure branch below reports the row.
                        Dataset = dataSource.CopyDataset(dataset, newName, encodeType, charset);

                        #endregion
                    }
                    catch (Exception ex)
                    {
                        Application.ActiveApplication.Output.Output(ex, InfoType.Exception, functionID);
                    }
                    finally
                    {
                        dataSource.Stepped -= new SteppedEventHandler(datasource_Stepped);
                    }

                    //进行结果处理和用户提示：
                    string strMessage = string.Empty;
                    // There are three outcomes: copied without cancel, failed, or cancelled. A
                    // cancel raised during a row counts as a failure even if CopyDataset returned
                    // a dataset, and its message carries the last overall percent.
                    if (Dataset != null && !m_progressForm.IsCancel)
                    {
                        // Each target datasource that received a dataset is collected once, so the
                        // workspace tree is refreshed once per datasource after the loop.
                        if (!listDatasources.Contains(Dataset.Datasource))
                        {
                            listDatasources.Add(Dataset.Datasource);
                        }

                        string strMsgTemp = DataEditorResources.String_CopyDataset_Success;
                        strMessage = string.Format(strMsgTemp, dataset.Name, dataSource.Alias);
                        // 功能统计
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(functionID);
                    }
                    else if (!m_progressForm.IsCancel)
                    {
                        successArray = false;
                        string strMsgTemp = DataEditorResources.String_CopyDataset_Failed;
                        strMessage = string.Format(strMsgTemp, dataset.Name, dataSource.Alias);
                        // 功能统计
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(functionID);
                    }
                    else
                    {
                        successArray = false;
                        strMessage = string.Format(DataEditorResources.String_CopyDataset_Cancel, dataset.Name, percent);
                        // 功能统计
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(functionID);
                    }

                    Application.ActiveApplication.Output.Output(strMessage, InfoType.Info);
                }

                for (int i = 0; i < listDatasources.Count; i++)
                {
                    UI.CommonToolkit.InvokeRefreshWorkspaceTree(listDatasources[i]); // 刷新工作空间树，目标数据源显示数据集
                }
            }
            catch (Exception ex)
            {
                // Errors outside the per-row copy, such as an alias or encoding name not found,
                // end the whole loop here. The tree refresh is then skipped, and the return value
                // keeps whatever it held at that point.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, functionID);
            }

            return successArray;
        }

        /// <summary>
        /// 用户停止复制时，应该停止输出复制信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Output_Outputing(object sender, OutputtingEventArgs e)
        {
            // Cancels every message it is asked about, so output is suppressed while it is
            // attached to an outputting event.
            e.Cancel = true;
        }

        /// <summary>
        /// 拷贝过程具有可强制终止性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void datasource_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                {
                    string title = string.Empty;
                    // The row count is a double, so the percent below is computed in floating
                    // point.
                    double rowCount = m_dataGridView.RowCount;
                    if(e.Title == null || e.Title == string.Empty)
                    {
                        title = m_title;
                    }
                    else
                    {
                        title = e.Title;
                    }
                    // The overall percent is completed rows plus the current row's fraction,
                    // divided by all rows. Example: 4 rows and row 2 at 50 percent give (1 + 0.5)
                    // / 4 * 100 = 37.5, which Convert.ToInt32 rounds to the even value 38.
                    int percent = Convert.ToInt32((m_currentNum - 1 + e.Percent / 100d) / rowCount * 100d);
                    m_progressForm.UpdateProgress(title, e.Message, e.Percent
                        , string.Format(DataEditorResources.String_CopyDatasetNum,
                        m_currentNum, rowCount), percent, e.RemainTime);
                    // The local percent hides the field, so this. is needed to store the value for
                    // DoCopy's cancel message.
                    this.percent = percent.ToString();
                }
                // Setting e.Cancel asks the datasource to stop the running copy when the user
                // cancels or when no progress form exists.
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 显示数据集查找面板
        /// </summary>
        private void ShowDatasetBrowseControl()
        {
            try
            {
                // The browse dialog offers only the dataset types in this list.
                FormDatasetBrowse frmBrowse = new FormDatasetBrowse();
                List<DatasetType> listTypes = new List<DatasetType>();

                listTypes.Add(DatasetType.Point);
                listTypes.Add(DatasetType.Line);
                listTypes.Add(DatasetType.Region);
                listTypes.Add(DatasetType.Text);
                listTypes.Add(DatasetType.CAD);
                listTypes.Add(DatasetType.Tabular);
                listTypes.Add(DatasetType.Network);
                listTypes.Add(DatasetType.Network3D);
                listTypes.Add(DatasetType.Grid);
                listTypes.Add(DatasetType.Image);
                listTypes.Add(DatasetType.LinkTable);
                listTypes.Add(DatasetType.LineM);
                listTypes.Add(DatasetType.Topology);
                listTypes.Add(DatasetType.WMS);
                listTypes.Add(DatasetType.WCS);
                listTypes.Add(DatasetType.Point3D);
                listTypes.Add(DatasetType.Line3D);
                listTypes.Add(DatasetType.Region3D);
                listTypes.Add(DatasetType.Topology);
                listTypes.Add(DatasetType.ParametricLine);
                listTypes.Add(DatasetType.ParametricRegion);
                listTypes.Add(DatasetType.ImageCollection);
                listTypes.Add(DatasetType.GridCollection);

                frmBrowse.DatasetTypes = listTypes.ToArray();
                if (frmBrowse.ShowDialog() == DialogResult.OK)
                {
                    // The chosen datasets go through the Datasets setter, so they are appended
                    // after the rows already listed.
                    Dataset[] datasetNew = frmBrowse.ListDatasets.ToArray();
                    this.Datasets = datasetNew;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 双击datagridview打开选择数据集窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The hit test uses the screen cursor position converted to grid coordinates. It
                // does not use the mouse event's location.
                System.Drawing.Point p = Cursor.Position;
                p = this.m_dataGridView.PointToClient(p);
                DataGridView.HitTestInfo info = this.m_dataGridView.HitTest(p.X, p.Y);
                // The browser opens only for a double-click on the two read-only columns or on
                // empty grid space, where ColumnIndex is -1. Headers and editable cells are left
                // for normal editing.
                if (info.Type != DataGridViewHitTestType.ColumnHeader && info.ColumnIndex != this.m_dataSourceColumn
                    && info.ColumnIndex != this.m_codeTypeColumn && info.ColumnIndex != this.m_newNameColumn && info.ColumnIndex != this.m_charsetColumn)
                {
                    this.ShowDatasetBrowseControl();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 添加要转换的数据集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnAddDataset_Click(object sender, EventArgs e)
        {
            try
            {
                this.ShowDatasetBrowseControl();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 删除要转换的数据集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnDelDataset_Click(object sender, EventArgs e)
        {
            try
            {
                // Each removal takes that row out of SelectedRows and shrinks the count by one.
                // Counting down therefore always reads the last remaining selected entry.
                for (int i = m_dataGridView.SelectedRows.Count; i > 0; i--)
                {
                    int id = m_dataGridView.SelectedRows[i - 1].Index;
                    m_dataGridView.Rows.RemoveAt(id);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnSelAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Because the grid uses full-row selection, SelectAll selects every row and raises
                // SelectionChanged, which enables the row buttons.
                this.m_dataGridView.SelectAll();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 反向选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnSelReverse_Click(object sender, EventArgs e)
        {
            try
            {
                // Flips the selection of each row in turn, so with no rows selected the result is
                // the same as select all.
                for (int i = 0; i < m_dataGridView.Rows.Count; i++)
                {
                    if (m_dataGridView.Rows[i].Selected)
                    {
                        m_dataGridView.Rows[i].Selected = false;
                    }
                    else
                    {
                        m_dataGridView.Rows[i].Selected = true;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 改变数据源名称。
        /// </summary>
        /// <param name="datasourceName">数据源名称</param>
        public void RefreshDatasourceName(string datasourceName)
        {
            try
            {
                for (int i = 0; i < this.m_dataGridView.SelectedRows.Count; i++)
                {
                    // Each assignment raises CellValueChanged for the target column. That handler
                    // renames the row to its source name, made free in the new datasource.
                    this.m_dataGridView[this.m_dataSourceColumn, this.m_dataGridView.SelectedRows[i].Index].Value = datasourceName;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 改变编码方式。
        /// </summary>
        /// <param name="encodeTypeName">编码方式。</param>
        public void RefreshEncodeTypeName(string encodeTypeName)
        {
            try
            {
                for (int i = 0; i < this.m_dataGridView.SelectedRows.Count; i++)
                {
                    // The name is written as given. DoCopy later turns it back into EncodeType
                    // through m_encodeTypes.
                    this.m_dataGridView[this.m_codeTypeColumn, this.m_dataGridView.SelectedRows[i].Index].Value = encodeTypeName;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 改变字符集。
        /// </summary>
        /// <param name="charSetName">字符集。</param>
        public void RefreshCharsetName(string charSetName)
        {
            try
            {
                for (int i = 0; i < this.m_dataGridView.SelectedRows.Count; i++)
                {
                    // Setting values from code is not blocked by ReadOnly, so raster rows also get
                    // the name. DoCopy reads the charset only for vector rows.
                    this.m_dataGridView[this.m_charsetColumn, this.m_dataGridView.SelectedRows[i].Index].Value = charSetName;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 相关设置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonAdvanced_Click(object sender, EventArgs e)
        {
            try
            {
                _FormDatasetCopyToAdvanced frmAdvanced = new _FormDatasetCopyToAdvanced();
                frmAdvanced.InitialCopyToControl(this);

                Dictionary<string, int> dictionaryEncode = new Dictionary<string, int>();
                string strName = string.Empty;
                // The first selected row seeds the encoding count with its own choices. A name
                // missing from that row cannot be shared by all rows, so it need not be counted.
                // With no selection this throws and the click does nothing.
                int selectedIndex = m_dataGridView.SelectedRows[0].Index;
                DataGridViewComboBoxCell cellEncodeType = this.m_dataGridView[this.m_codeTypeColumn, selectedIndex] as DataGridViewComboBoxCell;
                //先进行初始化
                for (int i = 0; i < cellEncodeType.Items.Count; i++)
                {
                    strName = cellEncodeType.Items[i].ToString();
                    dictionaryEncode.Add(strName, 0);
                }

                bool enableCharset = true;
                // For each selected row, the count of each seeded name that appears in that row's
                // filtered list is raised by one. Example: a Line vector offering None, Int32,
                // Int24, Int16 and Byte, selected together with a grid offering None, SGL and LZW,
                // gives None a count of 2 and the integer names 1.
                for (int s = 0; s < this.m_dataGridView.SelectedRows.Count; s++)
                {
                    selectedIndex = this.m_dataGridView.SelectedRows[s].Index;
                    cellEncodeType = this.m_dataGridView[this.m_codeTypeColumn, selectedIndex] as DataGridViewComboBoxCell;
                    for (int j = 0; j < cellEncodeType.Items.Count; j++)
                    {
                        strName = cellEncodeType.Items[j].ToString();
                        if (dictionaryEncode.ContainsKey(strName))
                        {
                            dictionaryEncode[strName]++;
                        }
                    }
                    Dataset dataset = (this.m_dataGridView[this.m_ImageColumn, selectedIndex].Tag as DatasetItem).Dataset;
                    // The charset setting is enabled only if every selected dataset is a vector.
                    enableCharset = enableCharset && dataset is DatasetVector;
                }

                frmAdvanced.EnableCharset = enableCharset;
                List<string> allCommondEncodeTypeNames = new List<string>();
                foreach (var item in dictionaryEncode)
                {
                    // Only names counted once for each selected row are offered, so in the example
                    // above None is the only choice.
                    if (item.Value == m_dataGridView.SelectedRows.Count)//这种编码存在于每个选中的数据集
                    {
                        allCommondEncodeTypeNames.Add(item.Key);
                    }
                }

                frmAdvanced.FillComboBoxEncodeType(allCommondEncodeTypeNames.ToArray());
                frmAdvanced.ShowDialog();
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// 有选中的行时才run
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The Advanced and Remove buttons act on selected rows, so they are enabled only
                // while at least one row is selected.
                if (this.m_dataGridView.SelectedRows.Count > 0)
                {
                    m_toolStripButtonAdvanced.Enabled = true;
                    m_toolStripButtonRemoveDataset.Enabled = true;
                }
                else
                {
                    m_toolStripButtonAdvanced.Enabled = false;
                    m_toolStripButtonRemoveDataset.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// dataGridView的KeyDown事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The Delete key removes the selected rows through the same code as the Remove
                // button.
                if (e.KeyCode == Keys.Delete)
                {
                    m_btnDelDataset_Click(sender, e);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 更新字符集的列表显示内容
        /// </summary>
        /// <param name="charCell"></param>
        /// <param name="dataset"></param>
        private void InitComboBoxCellCharList(DataGridViewComboBoxCell charCell, Dataset dataset)
        {
            try
            {
                // A vector row shows the dataset's own charset. The exact-type check leaves
                // subclasses and other dataset types with an empty charset cell.
                if (dataset.GetType() == typeof(DatasetVector))
                {
                    Charset charset = (dataset as DatasetVector).Charset;
                    charCell.Value = CommonToolkit.CharsetWrap.GetCharsetName(charset);
                }
                else if (dataset.GetType() == typeof(DatasetGrid) || dataset.GetType() == typeof(DatasetImage))
                {
                    // Grid and image rows get a placeholder added to this cell's choices only, and
                    // the cell is made read-only. DoCopy ignores the charset for these rows.
                    charCell.Items.Add(DataEditorResources.String_charSetNull);
                    charCell.Value = DataEditorResources.String_charSetNull;
                    charCell.ReadOnly = true;
                }
            }
            catch
            {
                //ignore
            }
        }
        #endregion

        #region container
        #region internal class
        /// <summary>
        /// 数据集的最小信息：包括数据集及其名称
        /// </summary>
        private class DatasetItem
        {
            /// <summary>
            /// Wraps a dataset for a row's Tag. The name is stored when the item is built, so
            /// ToString keeps returning it even if the dataset is renamed later.
            /// </summary>
            Dataset m_dataset;
            string m_name;
            internal DatasetItem(Dataset dataset)
            {
                m_dataset = dataset;
                m_name = m_dataset.Name;
            }

            internal Dataset Dataset
            {
                get { return m_dataset; }
            }

            /// <summary>
            /// 重写ToString方法
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                return m_name;
            }
        }
        #endregion
        #endregion
    }
}
