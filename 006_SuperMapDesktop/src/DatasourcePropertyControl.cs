/*
 * Shows and edits the properties of one Datasource in a user control: connection text, engine name
 * and open mode, an editable description, and a grid that counts datasets by type. The constructor
 * builds one grid row per type and tags each row with its DatasetType, so counts can later find
 * their row; two extra tag values mark the total row and the chart row. Assigning the Datasource
 * property fills the info panel, recounts the grid and then clears the modified state, in that
 * order. Editing the description enables Apply and Reset; Apply writes the text back and raises
 * the change notification, while Reset reloads it. Most handlers catch errors and send them to the
 * application's output window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Chart;

namespace SuperMap.Desktop
{
    public partial class DatasourcePropertyControl : DataPropertyControl
    {
        /// <summary>
        /// Tag value for the total row, which has no real DatasetType; it is kept apart from the
        /// real types so the row lookup by type does not land on the total row.
        /// </summary>
        private const DatasetType m_datasetTypeTotal = (DatasetType)int.MaxValue;
        /// <summary>
        /// Tag value for the chart row, which counts chart dataset groups rather than datasets of
        /// one type.
        /// </summary>
        private const DatasetType m_datasetTypeChart = (DatasetType)(int.MaxValue - 1);
        /// <summary>
        /// The datasource being shown; it is set only through the Datasource property, which also
        /// refreshes every part of the control.
        /// </summary>
        private Datasource m_datasource;
        // 记录DatasetType.Chart在m_dataGridViewDtStatistics中的行号
        private int m_chartIndex = 14;

        /// <summary>
        /// Builds the fixed row layout once: total row first, then one row per dataset type, with
        /// the chart row placed right after Tabular. The row order here is the display order and
        /// decides every row index.
        /// </summary>
        public DatasourcePropertyControl()
        {
            InitializeComponent();

            #region 数据集类型
            // Row 0 must be the total row: the counting code writes the total to Rows[0] and
            // treats a lookup result of 0 as "no row for this type".
            AddDtStatisticsCell(m_datasetTypeTotal, DataViewResources.String_SumTotal);
            AddDtStatisticsCell(DatasetType.Point, string.Empty);
            AddDtStatisticsCell(DatasetType.Line, string.Empty);
            AddDtStatisticsCell(DatasetType.Region, string.Empty);
            AddDtStatisticsCell(DatasetType.Text, string.Empty);
            AddDtStatisticsCell(DatasetType.PointZ, string.Empty);
            AddDtStatisticsCell(DatasetType.LineZ, string.Empty);
            AddDtStatisticsCell(DatasetType.RegionZ, string.Empty);
            AddDtStatisticsCell(DatasetType.LineM, string.Empty);
            AddDtStatisticsCell(DatasetType.Grid, string.Empty);
            AddDtStatisticsCell(DatasetType.Image, string.Empty);
            AddDtStatisticsCell(DatasetType.Network, string.Empty);
            AddDtStatisticsCell(DatasetType.Network3D, string.Empty);
            AddDtStatisticsCell(DatasetType.CAD, string.Empty);
            // With the total row and Point through Tabular already added, the next row index is
            // 15.
            AddDtStatisticsCell(DatasetType.Tabular, string.Empty);
            // Chart数据集类型
            m_chartIndex = AddDtStatisticsCell(m_datasetTypeChart, DataViewResources.String_DatasetType_Chart);
            // 在DatasetType.Chart的下面挨着添加
            AddDtStatisticsCell(DatasetType.LinkTable, string.Empty);
            // Types added after the chart row are counted just like the earlier types, because
            // their rows are found through their tags, not by fixed position.
            AddDtStatisticsCell(DatasetType.Topology, string.Empty);
            AddDtStatisticsCell(DatasetType.WMS, string.Empty);
            AddDtStatisticsCell(DatasetType.WCS, string.Empty);
            AddDtStatisticsCell(DatasetType.ParametricLine, string.Empty);
            AddDtStatisticsCell(DatasetType.ParametricRegion, string.Empty);
            AddDtStatisticsCell(DatasetType.ImageCollection, string.Empty);
            AddDtStatisticsCell(DatasetType.GridCollection, string.Empty);
            #endregion
            // The resource strings and the column autosize are applied on Load, after the designer
            // layout is complete.
            this.Load += new EventHandler(DatasourcePropertyControl_Load);
            // The grid uses numeric ordering for its counts, which are stored as text.
            this.m_dataGridViewDtStatistics.SortCompare += new DataGridViewSortCompareEventHandler(m_dataGridViewDtStatistics_SortCompare);
        }

        #region 公共属性
        /// <summary>
        /// 指定某个数据源节点或数据集节点，以此来修改PropertyControl控件上的数据
        /// </summary>
        public Datasource Datasource
        {
            // Order matters: filling the description text raises TextChanged, which marks the
            // control modified, so SetModifyed(false) must run last to clear that flag and disable
            // Apply and Reset again.
            set
            {
                m_datasource = value;
                FillDatasourceProperty();
                FillDtStatisticsDataGridView();
                // This also overrides the Apply/Reset enabled states chosen by
                // FillDatasourceProperty, so both end disabled until the user edits.
                SetModifyed(false);
            }
            get
            {
                return m_datasource;
            }
        }

        #endregion

        #region 控件内部数据变化引发事件的函数

        /// <summary>
        /// Runs once the control loads and swaps the designer's placeholder texts for localized
        /// resource strings.
        /// </summary>
        private void DatasourcePropertyControl_Load(object sender, EventArgs e)
        {
            try
            {

                ProcessUIString();

                // 修改列宽，显示更美观
                this.m_dataGridViewDtStatistics.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                // Clears the modified flag directly, without changing the buttons, so loading the
                // control does not count as an edit.
                base.IsModifyed = false;
            }
            catch (Exception ex)
            {
                // Only the stack trace reaches the output window, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Any edit to a password box marks the control modified, which enables Apply and Reset.
        /// </summary>
        private void TextBoxPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetModifyed(true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Commits a pending cell edit at once, so CellValueChanged fires while the cell is still
        /// being edited and not only after the user leaves it.
        /// </summary>
        private void m_dataGridViewDtStatistics_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_dataGridViewDtStatistics.IsCurrentCellDirty)
                {
                    this.m_dataGridViewDtStatistics.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies a changed value from grid row 3 into the datasource description; a null cell
        /// gives an empty description.
        /// </summary>
        private void m_dataGridViewDtStatistics_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == 3)
                {
                    if (this.m_dataGridViewDtStatistics.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                        m_datasource.Description = string.Empty;
                    else
                        m_datasource.Description = this.m_dataGridViewDtStatistics.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Compares two cells as integers, so "10" sorts after "9". For example, values "3" and
        /// "12" give 3 - 12 = -9, which puts the first cell first.
        /// </summary>
        private void m_dataGridViewDtStatistics_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            try
            {
                // If either value is not a number, Convert throws, Handled stays false and the
                // grid falls back to its default comparison.
                e.SortResult = Convert.ToInt32(e.CellValue1) - Convert.ToInt32(e.CellValue2);
                e.Handled = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Reset: reloads the description from the datasource and then clears the modified state.
        /// </summary>
        private void m_buttonResume_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateDatasourceInfo(false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Apply: writes the description, clears the modified state, then notifies listeners
        /// through OnDataPropertyChanged; an exception while writing skips the notification.
        /// </summary>
        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateDatasourceInfo(true);
                this.OnDataPropertyChanged();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Fires on user edits and also when FillDatasourceProperty or Reset sets the text from
        /// code; those callers clear the flag afterwards.
        /// </summary>
        private void m_textBoxDescription_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetModifyed(true);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Opens the change-password dialog for the current datasource and applies the new password
        /// on OK.
        /// </summary>
        private void m_buttonChangePassword_Click(object sender, EventArgs e)
        {
            try
            {
                // Reports the start of the password-change function to the user-info manager;
                // FunctionSuccess reports the end only when the change succeeds.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Datasource_ChangePassword);

                _FormChangePassword frm = new _FormChangePassword();
                // The dialog receives the current password from the connection info.
                frm.OldPassword = m_datasource.ConnectionInfo.Password;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The stored password is passed as the old one; a false result leaves the
                    // dialog closed with no message shown.
                    bool change = m_datasource.ChangePassword(m_datasource.ConnectionInfo.Password, frm.NewPassword);
                    if (change)
                    {
                        // Show Succeeded Message
                        Application.ActiveApplication.Output.Output(DataViewResources.String_ChangePassword_Success, InfoType.Succeeded);

                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Datasource_ChangePassword);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged together with the function ID, unlike the other handlers,
                // which log only the stack trace.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Datasource_ChangePassword);
            }

        }
        #endregion

        #region 其它方法

        /// <summary>
        /// Appends one read-only row and returns its index, or -1 if adding the row fails. The Tag
        /// holds the DatasetType, which GetRowindexByDtType later uses to find the row.
        /// </summary>
        private int AddDtStatisticsCell(DatasetType dtType, string name)
        {
            int iIndex = -1;
            try
            {
                DataGridViewRow row = new DataGridViewRow();
                row.ReadOnly = true;
                int iRow = this.m_dataGridViewDtStatistics.Rows.Add(row);
                iIndex = iRow;
                // 为了排序，行的Tag放置一个DatasetType类型的值
                this.m_dataGridViewDtStatistics.Rows[iRow].Tag = dtType;
                // Real types get their display name from the toolkit; for other tag values the
                // given name is used, which is how the total and chart rows get their labels.
                if (CommonToolkit.DatasetTypeWrap.IsValidType(dtType))
                {
                    this.m_dataGridViewDtStatistics.Rows[iRow].Cells[0].Value = CommonToolkit.DatasetTypeWrap.FindName(dtType);
                }
                else
                {
                    this.m_dataGridViewDtStatistics.Rows[iRow].Cells[0].Value = name;
                }

                // The row just appended is the last one, so Rows.Count - 1 equals iRow here; its
                // type cell is shaded gray.
                this.m_dataGridViewDtStatistics.Rows[this.m_dataGridViewDtStatistics.Rows.Count - 1].Cells[0].Style.BackColor = Color.LightGray;
                for (int i = 1; i < this.m_dataGridViewDtStatistics.Columns.Count; i++)
                {
                    // Every count column starts at "0", so later int.Parse increments always have
                    // a number to read.
                    this.m_dataGridViewDtStatistics.Rows[this.m_dataGridViewDtStatistics.Rows.Count - 1].Cells[i].Value = "0";
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return iIndex;
        }

        /// <summary>
        /// Replaces the designer's placeholder English texts with resource strings; it runs from
        /// the Load handler.
        /// </summary>
        private void ProcessUIString()
        {
            m_buttonApply.Text = Properties.Resources.String_Button_Apply;
            m_buttonResume.Text = UI.Properties.ControlsResources.String_Button_ReSet;

            m_clmDatasetType.HeaderText = DataViewResources.String_DatasourcePropertyControl_ClmDatasetType;
            m_clmStatisticResult.HeaderText = DataViewResources.String_DatasourcePropertyControl_ClmStatisticResult;
            m_groupBoxDatasourceInfo.Text = DataViewResources.String_DatasourcePropertyControl_GroupBoxDatasourceInfo;
            m_groupBoxStatistics.Text = DataViewResources.String_DatasourcePropertyControl_GroupBoxDatasetStatisticInfo;
            m_labelDescription.Text = DataViewResources.String_DatasourcePropertyControl_LabelDescription;
            m_labelEngineType.Text = DataViewResources.String_DatasourcePropertyControl_LabelEngineType;
            m_labelOpenMode.Text = DataViewResources.String_DatasourceOpenMode;
            m_labelServer.Text = DataViewResources.String_DatasourcePropertyControl_LabelServer;

            this.m_buttonChangePassword.Text = CoreResources.String_ChangePassword;
        }

        //此函数返回在属性窗口中显示的数据源连接信息
        private string GetConnectInfo(Datasource ds)
        {
            // If an exception occurs partway, the text built so far is returned; for example, a
            // null Database leaves just the server text.
            string connectInfo = string.Empty;
            try
            {
                switch (ds.EngineType)
                {
                    // File-based engines show only the server value.
                    case EngineType.ImagePlugins:
                    case EngineType.VectorFile:
                    case EngineType.UDB:
                        connectInfo = ds.ConnectionInfo.Server;
                        break;
                    case EngineType.OracleSpatial:
                    case EngineType.OraclePlus:
                        // Example: server "orcl" and user "gis" give "orcl\gis\", with a trailing
                        // backslash.
                        connectInfo = ds.ConnectionInfo.Server + "\\" + ds.ConnectionInfo.User + "\\";
                        break;
                    case EngineType.SQLPlus:
                    case EngineType.DM:
                    case EngineType.DB2:
                    case EngineType.KingBase:
                    case EngineType.OGC:
                    case EngineType.PostgreSQL:
                    case EngineType.GoogleMaps:
                    case EngineType.SuperMapCloud:
                    case EngineType.REST:
                    case EngineType.MapWorld:
                        // Example: server "srv", database "db", user "u" give "srv/db/u"; with an
                        // empty database the result is "srv/u".
                        connectInfo = ds.ConnectionInfo.Server;
                        if (!ds.ConnectionInfo.Database.Equals(string.Empty))
                        {
                            connectInfo += "/";
                            connectInfo += ds.ConnectionInfo.Database;
                        }
                        if (!ds.ConnectionInfo.User.Equals(string.Empty))
                        {
                            connectInfo += "/";
                            connectInfo += ds.ConnectionInfo.User;
                        }
                        break;
                    // ArcGIS, WMS and every engine not listed show only the server value.
                    case EngineType.ArcGIS:
                        connectInfo = ds.ConnectionInfo.Server;
                        break;
                    case EngineType.WMS:
                        connectInfo = ds.ConnectionInfo.Server;
                        break;
                    default:
                        connectInfo = ds.ConnectionInfo.Server;
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return connectInfo;
        }

        #region 设置信息数据
        // 根据当前激活数据源信息设置信息
        private void FillDatasourceProperty()
        {
            // 默认使描述可编辑，只读数据源在下面再禁用
            this.m_textBoxDescription.Enabled = true;
            // Starts each fill with an editable, white description box, so a read-only datasource
            // shown earlier does not leave it disabled or gray.
            if (this.m_textBoxDescription.BackColor != SystemColors.Window)
            {
                this.m_textBoxDescription.BackColor = SystemColors.Window;
            }

            try
            {
                // 设置数据源信息
                if (this.m_datasource != null)
                {
                    // Local copy of the field; the text boxes are filled from it below.
                    Datasource datasource = this.m_datasource;
                    this.m_textBoxServer.Text = this.GetConnectInfo(datasource);
                    this.m_textBoxEnginType.Text = CommonToolkit.EngineTypeWrap.GetEngineTypeName(datasource.EngineType);

                    // This local string shadows the text box field of the same name, which is why
                    // the field is reached through this. below.
                    string m_textBoxOpenType = string.Empty;
                    // Read-only datasource: the description cannot be edited, and Apply, Reset and
                    // Change Password are all disabled.
                    if (datasource.IsReadOnly)
                    {
                        m_textBoxOpenType = DataViewResources.String_DataSource_ReadOnly;
                        this.m_textBoxDescription.ReadOnly = true;
                        this.m_textBoxDescription.Enabled = false;
                        this.m_textBoxDescription.BackColor = SystemColors.Control;
                        this.m_buttonResume.Enabled = false;
                        this.m_buttonApply.Enabled = false;
                        this.m_buttonChangePassword.Enabled = false;
                    }
                    else
                    {
                        m_textBoxOpenType = DataViewResources.String_DataSource_Exclusive;
                        this.m_textBoxDescription.ReadOnly = false;
                        // Change Password is enabled only for a writable UDB datasource whose
                        // server is not the in-memory server name from resources, compared
                        // case-insensitively.
                        if (datasource.EngineType == EngineType.UDB && !datasource.ConnectionInfo.Server.Equals(DataViewResources.String_DatasourceServer_Memory, StringComparison.OrdinalIgnoreCase))
                        {
                            this.m_buttonChangePassword.Enabled = true;
                        }
                        else
                        {
                            this.m_buttonChangePassword.Enabled = false;
                        }
                        this.m_buttonResume.Enabled = true;
                        this.m_buttonApply.Enabled = true;
                    }

                    this.m_textBoxOpenType.Text = m_textBoxOpenType;
                    // Setting the description raises TextChanged and marks the control modified;
                    // the Datasource setter clears the flag afterwards.
                    this.m_textBoxDescription.Text = datasource.Description;
                }
                else
                {
                    // With no datasource, the info boxes are emptied and the description is
                    // locked.
                    this.m_textBoxServer.Text = string.Empty;
                    this.m_textBoxEnginType.Text = string.Empty;
                    this.m_textBoxDescription.Text = string.Empty;
                    this.m_textBoxDescription.ReadOnly = true;
                    this.m_buttonChangePassword.Enabled = true;
                    this.m_buttonResume.Enabled = false;
                    this.m_buttonApply.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //根据数据源中数据集的统计情况设置信息
        private void FillDtStatisticsDataGridView()
        {
            // Recounts the grid for the current datasource; with no datasource the grid keeps its
            // previous values.
            try
            {
                if (this.m_datasource != null)
                {
                    Datasource datasource = this.m_datasource;
                    int i;
                    for (i = 0; i < m_dataGridViewDtStatistics.RowCount; i++)
                    {
                        // Zeroes every count first, so counts from a previously shown datasource
                        // do not carry over.
                        m_dataGridViewDtStatistics.Rows[i].Cells[1].Value = 0;
                    }

                    // The first total is the plain dataset count; the chart branch below replaces
                    // it.
                    m_dataGridViewDtStatistics.Rows[0].Cells[1].Value = datasource.Datasets.Count.ToString();
                    int rowindex = 0;
                    // Chart counting applies only when the root group has child groups; otherwise
                    // every dataset is counted under its own type and the chart row stays 0.
                    if (datasource.RootGroup != null && datasource.RootGroup.ChildGroups != null && datasource.RootGroup.ChildGroups.Count > 0)
                    {
                        // Chart统计。。
                        int iTempNotChart = 0;
                        int iTempChart = 0;
                        foreach (DatasetGroup dsGroup in datasource.RootGroup.ChildGroups)
                        {
                            // Each chart group counts as one chart, however many datasets it
                            // holds.
                            if (IsChartDatasetGroup(dsGroup))
                            {
                                iTempChart++;
                            }
                        }
                        foreach (Dataset ds in datasource.Datasets)
                        {
                            // Datasets that belong to a chart are left out of the per-type rows
                            // and the total.
                            if (!IsChartDataset(ds))
                            {
                                iTempNotChart++;
                                rowindex = GetRowindexByDtType(ds.Type);
                                // A result of 0 means no row carries this type, so the dataset is
                                // skipped and the total row is not incremented.
                                if (rowindex > 0)
                                {
                                    int iNum = int.Parse(m_dataGridViewDtStatistics.Rows[rowindex].Cells[1].Value.ToString()) + 1;
                                    m_dataGridViewDtStatistics.Rows[rowindex].Cells[1].Value = iNum.ToString();
                                }
                            }
                        }

                        m_dataGridViewDtStatistics.Rows[m_chartIndex].Cells[1].Value = iTempChart.ToString();
                        // Example: 6 datasets, 4 of them chart datasets in 1 chart group, give
                        // total 1 + 2 = 3, where a plain count would give 6.
                        m_dataGridViewDtStatistics.Rows[0].Cells[1].Value = (iTempChart + iTempNotChart).ToString();
                    }
                    else
                    {
                        foreach (Dataset ds in datasource.Datasets)
                        {
                            rowindex = GetRowindexByDtType(ds.Type);
                            if (rowindex > 0)
                            {
                                int iNum = int.Parse(m_dataGridViewDtStatistics.Rows[rowindex].Cells[1].Value.ToString()) + 1;
                                m_dataGridViewDtStatistics.Rows[rowindex].Cells[1].Value = iNum.ToString();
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

        //根据数据集类型得到它所在数据统计列表中的行数
        private int GetRowindexByDtType(DatasetType type)
        {
            // Returns the index of the last row whose tag equals the type, or 0 when none matches;
            // callers treat 0 as "not found", since row 0 is the total row.
            int index = 0;

            for (int i = 0; i < m_dataGridViewDtStatistics.Rows.Count; i++)
            {
                // Works because AddDtStatisticsCell gives every row a DatasetType tag, so the cast
                // never meets a row without one.
                if ((DatasetType)m_dataGridViewDtStatistics.Rows[i].Tag == type)
                {
                    index = i;
                }
            }

            return index;
        }
        #endregion
        //修改数据源连接
        private bool ChangeDatasourcePassword(Datasource datasource)
        {
            bool retValue = true;
            return retValue;
        }

        //设置界面的状态
        private void SetModifyed(bool bModifyed)
        {
            // Keeps the base modified flag and the Apply and Reset buttons in step: both buttons
            // are enabled exactly when there are unsaved edits.
            try
            {
                this.IsModifyed = bModifyed;
                this.m_buttonApply.Enabled = bModifyed;
                this.m_buttonResume.Enabled = bModifyed;
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// A dataset counts as a chart dataset only if it is Point, Line, Region or Tabular and its
        /// S57 extension info says so; null input and any exception give false.
        /// </summary>
        internal static bool IsChartDataset(Dataset dataset)
        {
            bool result = false;
            try
            {
                if (dataset != null)
                {
                    if (dataset.Type == DatasetType.Point || dataset.Type == DatasetType.Line
                        || dataset.Type == DatasetType.Region || dataset.Type == DatasetType.Tabular)
                    {
                        SuperMap.Chart.S57DatasetExtInfo s57DatasetExtInfo = new SuperMap.Chart.S57DatasetExtInfo(dataset);
                        result = s57DatasetExtInfo.IsChartDataset();
                    }
                }
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// A group counts as a chart group when its chart group type is S57DatasetGroup or
        /// S57EditDatasetGroup; null input and any exception give false.
        /// </summary>
        internal static bool IsChartDatasetGroup(DatasetGroup datasetGroup)
        {
            bool result = false;
            try
            {
                if (datasetGroup != null)
                {
                    ChartDatasetGroupType type = SuperMap.Chart.ChartDatasetGroup.GetChartDatasetGroupType(datasetGroup);

                    if (type == ChartDatasetGroupType.S57DatasetGroup || type == ChartDatasetGroupType.S57EditDatasetGroup)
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
        /// With bSave true, writes the description text box into the datasource; with false,
        /// reloads the text box from it. Either way it then clears the modified state.
        /// </summary>
        internal void UpdateDatasourceInfo(bool bSave)
        {
            try
            {
                bool bResult = true;
                if (bSave)
                {
                    Datasource datasource = this.m_datasource;
                    if (datasource != null)
                    {
                        datasource.Description = this.m_textBoxDescription.Text;
                    }
                }
                else
                {
                    Datasource datasource = this.m_datasource;
                    // With no datasource set, this access throws, the catch logs it, and the
                    // modified state is left unchanged.
                    this.m_textBoxDescription.Text = datasource.Description;
                }
                if (bResult)
                {
                    // Runs after the reload, so the TextChanged raised by setting the text is
                    // cleared and Apply and Reset end disabled.
                    SetModifyed(false);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

    }
}
