/*
 * Collects the parameters for building flow directions on a 3D facility network dataset, then runs
 * the build. The datasource and Network3D dataset combo boxes fill the node ID, edge ID, from-node
 * and to-node field lists, and each choice is copied into a string field that DoBuild later reads.
 * Imported nodes are kept in m_nodeInfos as FacilityNodeInfo3D objects. Each grid row's Tag points
 * at one of these objects, so type edits and row deletions in the grid change the list directly.
 * When exactly one row is selected, the active scene's camera moves to that node and a marker is
 * drawn on the tracking layer. OK runs DoBuild through a progress form, which takes source and
 * sink IDs from the list, calls NetworkBuilder3D.BuildFacilityNetworkDirections, and closes the
 * dialog with OK on success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 构建三维设施网络流向窗体
    /// </summary>
    public class _FormBuildFicilityNetwork3DDirections : UIForm
    {
        /// <summary>
        /// Tag under which the node marker is added to the scene's tracking layer. RemoveViewPoint
        /// deletes every object carrying this tag, so this one value separates the dialog's markers
        /// from other tracking objects and lets all of them be cleared at once.
        /// </summary>
        private const string viewTag = "tag_viewFacilityPoint";

        // 结点类型：普通结点、源点、汇点
        private const int NormalNodeType = 0;
        /// <summary>
        /// Node type codes stored in FacilityNodeInfo3D.NodeType. GetSourceAndSinkIDs reads only
        /// the source and sink codes. Any other value, including the -1 that an import writes for a
        /// missing type, is shown in the grid as a normal node.
        /// </summary>
        private const int SourceNodeType = 1;
        private const int SinkNodeType = 2;

        /// <summary>
        /// The grid columns are looked up elsewhere by the Name strings set in
        /// InitializeDataGridView, not through these fields. Changing a column's Name therefore
        /// breaks cell access in AddRow, UpdateSerialColumn, RefreshNodeIDs, the uniform-set
        /// handler and CurrentCellChanged.
        /// </summary>
        private DataGridViewTextBoxColumn m_serialColumn;
        private DataGridViewTextBoxColumn m_nodeIDColumn; // 结点ID
        private DataGridViewTextBoxColumn m_xColumn; // X
        private DataGridViewTextBoxColumn m_yColumn; // Y
        private DataGridViewTextBoxColumn m_zColumn; // Z
        private DataGridViewComboBoxColumn m_nodeTypeColumn; // 类型

        /// <summary>
        /// Datasource and network dataset chosen for the build. The network's ChildDataset is the
        /// node point dataset that imports query and RefreshNodeIDs seeks into. Selection handlers,
        /// InitializeParameters and RefreshControlsValue all write or read these two fields.
        /// </summary>
        private Datasource m_sourceDatasource; //点数据数据源
        private DatasetVector m_sourceDataset;//网络数据集

        /// <summary>
        /// Created on the first build and reused after that. DoBuild copies the current dataset and
        /// field names into it before every call, so values from an earlier run never carry over.
        /// </summary>
        private FacilityAnalystSetting3D m_facilityAnalystSetting3D = null;
        /// <summary>
        /// The node list shared by the grid, export and the build. UpDateDataGridView recreates the
        /// rows from it, and every row's Tag references one element. Removing an element without
        /// removing its row, or the reverse, makes the grid and the build disagree.
        /// </summary>
        private List<FacilityNodeInfo3D> m_nodeInfos = null;
        /// <summary>
        /// Created anew on each OK click. NetworkBuilder3D_Stepped reports progress through it and
        /// uses its IsCancel flag to stop the build.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;

        /// <summary>
        /// Field names used by the build. The constructor sets them to empty, InitializeParameters
        /// supplies defaults for any that are still empty, and the combo and text box handlers
        /// overwrite them as the user chooses.
        /// </summary>
        private string m_nodeIDField = null;
        private string m_edgeIDField = null;
        private string m_fromNodeField = null;
        private string m_toNodeField = null;
        private string m_nodeTypeField = null;
        private string m_directionField = null;
        /// <summary>
        /// Rebuilt from m_nodeInfos by GetSourceAndSinkIDs just before each build and passed to the
        /// builder as arrays.
        /// </summary>
        private List<int> m_sourceIDs = null;
        private List<int> m_sinkIDs = null;
        /// <summary>
        /// Keeps RegistEvents from attaching the same handlers twice. A second attachment would
        /// make every event run its handler twice.
        /// </summary>
        private bool m_isRegisterEvents = false;

        /// <summary>
        /// Records whether the grid's DoubleClick handler is attached. CurrentCellChanged detaches
        /// it while the node type combo cell is current, so double-clicking to open that combo does
        /// not also open the import dialog.
        /// </summary>
        private bool m_isRegisterDataGridViewDoubleClick = false;

        // 悬挂点Style
        private GeoStyle m_pointStyle = null;

        // ImportData的参数
        private string m_relateField;
        /// <summary>
        /// Import state. This holds the relate field name, the node type field name, the recordset
        /// returned by the import dialog, and the mode flag (true means match by relate field,
        /// false means match by point position). The recordset is kept so the node list can be
        /// rebuilt when the node ID field changes, and it is disposed in ResetImportData and
        /// OnClosed.
        /// </summary>
        private string m_relateNodeTypeField;
        private Recordset m_relateRecordset = null;
        private bool m_isSetRelateField = false;

        private System.ComponentModel.IContainer components;
        private UIGroupBox m_groupBoxNetParameter;
        private UIGroupBox m_groupBoxBuildDirection;
        private UIToolStrip uiToolStrip1;
        private ToolStripButton m_toolStripButtonImport;
        private DataGridView m_dataGridView;
        private UIButton m_buttonOk;
        private UIButton m_buttonCancel;
        private ToolStripButton m_toolStripButtonExport;
        private ToolStripButton m_toolStripButtonSelectAll;
        private ToolStripButton m_toolStripButtonReSelect;
        private ToolStripButton m_toolStripButtonRemove;
        private ToolStripButton m_toolStripButtonUniformSet;
        private UILabel m_labelSourceDatasource;
        private UIComboBox m_comboBoxToNodeField;
        private UIComboBox m_comboBoxFromNodeField;
        private UIComboBox m_comboBoxEdgeIDField;
        private UIComboBox m_comboBoxNodeIDField;
        private ComboBoxDataset m_comboBoxSourceDataset;
        private ComboBoxDatasource m_comboBoxSourceDatasource;
        private UILabel m_labelToNodeField;
        private UILabel m_labelFromNodeField;
        private UILabel m_labelEdgeIDFieled;
        private UILabel m_labelNodeIDField;
        private UILabel m_labelSourceDataset;
        private UILabel m_labelDirection;
        private UILabel m_labelNodetypeField;
        private TextBoxFieldName m_textBoxDirectionField;
        private TextBoxFieldName m_textBoxNodeTypeField;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;

        /// <summary>
        /// 激活的三维网络分析图层
        /// </summary>
        internal NetLayer3D ActiveNetLayer3D
        {
            get
            {
                NetLayer3D activeNetLayer3D = null;

                // Finds the NetForm that NetworkAnalystManager registered for the application's
                // active form. The result is null when there is no active form or no NetForm for
                // it. Callers check for null before touching the scene.
                IForm ActiveMdiForm = Application.ActiveForm;
                if (ActiveMdiForm != null)
                {
                    NetForm netForm = NetworkAnalyst.NetworkAnalystManager.NetForms[ActiveMdiForm];

                    if (netForm != null)
                    {
                        activeNetLayer3D = netForm.ActiveNetLayer3D;
                    }
                }

                return activeNetLayer3D;
            }
        }

        /// <summary>
        /// 返回当前选中数据集
        /// </summary>
        internal DatasetVector NetDataset
        {
            get { return m_sourceDataset; }
        }

        /// <summary>
        /// 悬挂点Style
        /// </summary>
        internal GeoStyle PointStyle
        {
            get
            {
                // Built on first access and then shared by every marker, so all node markers are
                // red at a size of 6 by 6.
                if (m_pointStyle == null)
                {
                    m_pointStyle = new GeoStyle();
                    m_pointStyle.MarkerSize = new Size2D(6, 6);
                    m_pointStyle.LineColor = Color.Red;
                }

                return m_pointStyle;

            }
        }

        /// <summary>
        /// 返回方向字段
        /// </summary>
        internal string DirectionField
        {
            get { return m_directionField; }
        }

        /// <summary>
        /// 构造方向函数
        /// </summary>
        public _FormBuildFicilityNetwork3DDirections()
        {
            // InitializeComponent must run first because it creates m_dataGridView.
            // InitializeDataGridView then adds the named columns that AddRow and the other
            // handlers look up.
            InitializeComponent();
            InitializeDataGridView();
            m_isRegisterEvents = false;
            m_sourceIDs = new List<int>();
            m_sinkIDs = new List<int>();
            m_nodeTypeField = string.Empty;
            m_nodeIDField = string.Empty;
            m_edgeIDField = string.Empty;
            m_fromNodeField = string.Empty;
            m_toNodeField = string.Empty;
            m_directionField = string.Empty;
            m_nodeInfos = new List<FacilityNodeInfo3D>();
            // Limits the dataset combo to Network3D datasets. InitializeDataset also filters by
            // this type when it fills the list.
            m_comboBoxSourceDataset.DatasetTypes = new DatasetType[] { DatasetType.Network3D };
        }

        /// <summary>
        /// OnLoad 加载方向函数
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            try
            {
                // The order matters. Handlers are registered before InitializeDatasource, so
                // choosing a datasource raises its handler, which fills the dataset list.
                // InitializeParameters may then replace the dataset with one shown in the active
                // scene, and RefreshControlsValue pushes the result back into the combos.
                // Exceptions are written to the output window rather than rethrown, so the form
                // still opens.
                base.OnLoad(e);
                InitializeResources();
                RegistEvents();
                InitializeDatasource();
                InitializeParameters();
                RefreshControlsValue();
                SetToolStripButtonEnabled();
                SetButtonOKEnabled();
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 关闭方向函数
        /// </summary>
        protected override void OnClosed(System.EventArgs e)
        {
            // Clears this dialog's markers from the scene of the active net layer and releases the
            // recordset kept from the last import. Nothing else holds that recordset once the form
            // is gone.
            base.OnClosed(e);
            if (this.ActiveNetLayer3D != null)
            {
                IFormScene formScene = this.ActiveNetLayer3D.NetForm.Form as IFormScene;

                // 删除跟踪层的objects
                RemoveViewPoint(formScene);
            }

            if (m_relateRecordset != null)
            {
                m_relateRecordset.Dispose();
                m_relateRecordset = null;
            }
        }

        #region 私有方法

        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResources()
        {
            // Applies localized images and texts to the toolbar, labels, buttons and caption. The
            // texts set here replace the placeholder texts from InitializeComponent.
            m_toolStripButtonImport.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Import;
            m_toolStripButtonExport.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Export;
            m_toolStripButtonRemove.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete;
            m_toolStripButtonReSelect.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectInverse;
            m_toolStripButtonSelectAll.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectAll;
            m_toolStripButtonUniformSet.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Setting;

            m_toolStripButtonImport.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Import;
            m_toolStripButtonExport.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Export;
            m_toolStripButtonRemove.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Remove;
            m_toolStripButtonReSelect.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_Reverse;
            m_toolStripButtonSelectAll.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
            m_toolStripButtonUniformSet.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Advanced;

            m_groupBoxBuildDirection.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_BuildDirection;
            m_labelNodetypeField.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_LabelNodeType;
            m_labelDirection.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_DirectionField + ":";

            m_groupBoxNetParameter.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_NetParameter;
            m_labelSourceDatasource.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_SourceData + ":";
            m_labelSourceDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
            m_labelNodeIDField.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_Label_NodeIDField;
            m_labelEdgeIDFieled.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_EdgeIDField;
            m_labelFromNodeField.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_SmFNode + ":";
            m_labelToNodeField.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_SmTNode + ":";

            m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            m_buttonOk.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;

            this.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility3D;
        }

        /// <summary>
        /// 初始化数据源
        /// </summary>
        private void InitializeDatasource()
        {
            try
            {
                // Lists every workspace datasource. It selects the first active datasource when
                // there is one, otherwise the first item. The selection raises
                // m_comboBoxSourceDatasource_SelectedIndexChanged, which fills the dataset combo.
                m_comboBoxSourceDatasource.Items.Clear();
                m_comboBoxSourceDatasource.Text = null;
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    m_comboBoxSourceDatasource.Add(datasource);
                }
                if (m_comboBoxSourceDatasource.Items.Count > 0)
                {
                    if (Application.ActiveDatasources.Length > 0)
                    {
                        m_comboBoxSourceDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                    }
                    else
                    {
                        m_comboBoxSourceDatasource.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化数据集
        /// </summary>
        private void InitializeDataset()
        {
            // Requires a selected datasource, because its Datasets collection is enumerated here.
            // Only Network3D datasets are listed.
            m_comboBoxSourceDataset.Items.Clear();
            m_comboBoxSourceDataset.Text = null;
            foreach (Dataset dataset in m_comboBoxSourceDatasource.SelectedDatasource.Datasets)
            {
                if(dataset.Type == DatasetType.Network3D)
                {
                    m_comboBoxSourceDataset.Add(dataset);
                }
            }
            if (m_comboBoxSourceDataset.Items.Count > 0)
            {
                // Prefers the first application-active dataset of type Network3D. When none of
                // those is in the list, SelectedDataset stays null and the first listed dataset is
                // chosen instead.
                foreach (Dataset dataset in Application.ActiveDatasets)
                {
                    if (dataset.Type == DatasetType.Network3D)
                    {
                        m_comboBoxSourceDataset.SelectedDataset = dataset;
                        break;
                    }
                }
                if (m_comboBoxSourceDataset.SelectedDataset == null)
                {
                    m_comboBoxSourceDataset.SelectedIndex = 0;
                }
            }
            else
            {
                // After Items.Clear the index is already -1, so setting it again raises no event.
                // The handler is called directly so that m_sourceDataset becomes null and the
                // field combos, grid and buttons are reset for the empty dataset.
                m_comboBoxSourceDataset.SelectedIndex = -1;
                m_comboBoxSourceDataset_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegistEvents()
        {
            try
            {
                // The flag makes the whole block run at most once per form. The DoubleClick flag
                // is set to true here because DoubleClick is one of the handlers attached in this
                // block.
                if (!m_isRegisterEvents)
                {
                    this.Load += new System.EventHandler(_FormBuildFicilityNetwork3DDirections_Load);
                    m_comboBoxSourceDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxSourceDatasource_SelectedIndexChanged);
                    m_toolStripButtonExport.Click += new EventHandler(m_toolStripButtonExport_Click);
                    m_toolStripButtonImport.Click += new EventHandler(m_toolStripButtonImport_Click);
                    m_toolStripButtonSelectAll.Click += new EventHandler(m_toolStripButtonSelectAll_Click);
                    m_toolStripButtonRemove.Click += new EventHandler(m_toolStripButtonRemove_Click);
                    m_toolStripButtonReSelect.Click += new EventHandler(m_toolStripButtonReSelect_Click);
                    m_toolStripButtonUniformSet.Click += new EventHandler(m_toolStripButtonUniformSet_Click);

                    this.m_dataGridView.UserDeletingRow += new DataGridViewRowCancelEventHandler(m_dataGridView_UserDeletingRow);
                    this.m_dataGridView.UserDeletedRow += new DataGridViewRowEventHandler(m_dataGridView_UserDeletedRow);
                    this.m_dataGridView.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridView_CellValueChanged);
                    this.m_dataGridView.CurrentCellDirtyStateChanged += new EventHandler(m_dataGridView_CurrentCellDirtyStateChanged);
                    this.m_dataGridView.CurrentCellChanged += new EventHandler(m_dataGridView_CurrentCellChanged);
                    this.m_dataGridView.DoubleClick += new EventHandler(m_dataGridView_DoubleClick);
                    this.m_dataGridView.SelectionChanged += new EventHandler(m_dataGridView_SelectionChanged);

                    m_comboBoxSourceDataset.SelectedIndexChanged += new EventHandler(m_comboBoxSourceDataset_SelectedIndexChanged);
                    m_comboBoxNodeIDField.SelectedIndexChanged += new EventHandler(m_comboBoxNodeIDField_SelectedIndexChanged);
                    m_comboBoxEdgeIDField.SelectedIndexChanged += new EventHandler(m_comboBoxEdgeIDField_SelectedIndexChanged);
                    m_comboBoxFromNodeField.SelectedIndexChanged += new EventHandler(m_comboBoxFromNodeField_SelectedIndexChanged);
                    m_comboBoxToNodeField.SelectedIndexChanged += new EventHandler(m_comboBoxToNodeField_SelectedIndexChanged);

                    m_textBoxDirectionField.TextChanged += new EventHandler(m_textBoxDirectionField_TextChanged);
                    m_textBoxNodeTypeField.TextChanged += new EventHandler(m_textBoxNodeTypeField_TextChanged);

                    m_buttonOk.Click += new EventHandler(m_buttonOk_Click);
                    m_buttonCancel.Click += new EventHandler(m_buttonCancel_Click);

                    m_isRegisterEvents = true;
                    m_isRegisterDataGridViewDoubleClick = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 导入表格
        /// </summary>
        private void m_toolStripButtonImport_Click(object sender, EventArgs e)
        {
            try
            {
                // After the import dialog, OK and toolbar states are recalculated, because the
                // node list may have gone from empty to filled.
                ImportPoints();
                SetButtonOKEnabled();
                SetToolStripButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// DataGridView中表格选择
        /// </summary>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Selecting rows raises SelectionChanged once for each row, so the scene marker is
                // refreshed as rows are added to the selection.
                foreach (DataGridViewRow row in m_dataGridView.Rows)
                {
                    row.Selected = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        private void m_buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The build runs through the progress form's DoWork with DoBuild as its work
                // function. The wait cursor is restored in finally even when creating the progress
                // form throws.
                Cursor = Cursors.WaitCursor;
                m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                m_progressForm.DoWork(new System.Func<bool>(DoBuild));
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 执行建立方向
        /// </summary>
        /// <returns>执行是否成功</returns>
        private bool DoBuild()
        {
            bool result = false;
            try
            {
                // Both the network dataset and its node child dataset must be writable, because
                // the build writes direction values and node types. Otherwise only a read-only
                // message is written and the result stays false.
                if (!m_sourceDataset.IsReadOnly && !m_sourceDataset.ChildDataset.IsReadOnly)
                {
                    bool isOpen = true;
                    // For engines other than UDB, an open network or node dataset must be closed
                    // first. The user confirms the close, and if they cancel, isOpen stays false,
                    // nothing is built, and DoBuild returns false with the dialog still open.
                    if (m_sourceDataset.Datasource.EngineType != EngineType.UDB)
                    {
                        if (m_sourceDataset.IsOpen || m_sourceDataset.ChildDataset.IsOpen)
                        {
                            isOpen = false;
                            DialogResult diaReslut = MessageBox.Show(string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_MessageDatasetIsOpen, m_sourceDataset.Name), SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OKCancel);

                            if (diaReslut == DialogResult.OK)
                            {
                                m_sourceDataset.Close();
                                isOpen = true;
                            }
                        }
                    }

                    if (isOpen)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.buildNetDirectionDesktop3D);
                        if (m_facilityAnalystSetting3D == null)
                        {
                            m_facilityAnalystSetting3D = new FacilityAnalystSetting3D();
                        }
                        // The current field names are copied on every call, so changes made in the
                        // combos since the last build are used.
                        m_facilityAnalystSetting3D.NetworkDataset = m_sourceDataset;
                        m_facilityAnalystSetting3D.NodeIDField = m_nodeIDField;
                        m_facilityAnalystSetting3D.EdgeIDField = m_edgeIDField;
                        m_facilityAnalystSetting3D.FNodeIDField = m_fromNodeField;
                        m_facilityAnalystSetting3D.TNodeIDField = m_toNodeField;
                        m_facilityAnalystSetting3D.DirectionField = m_directionField;

                        // Source and sink IDs are recalculated here, not kept up to date
                        // elsewhere. Grid edits change NodeType on the list elements directly, and
                        // only this call turns those types into ID arrays.
                        GetSourceAndSinkIDs();
                        OutputMessage();
                        DateTime beginTime = System.DateTime.Now;
                        // Stepped is a static event. It is removed in finally, so repeated builds
                        // do not pile up handlers. Removing it with a new delegate instance works
                        // because delegates compare equal when they have the same target and
                        // method.
                        NetworkBuilder3D.Stepped += new SteppedEventHandler(NetworkBuilder3D_Stepped);

                        // The node type field name is passed separately from the settings object.
                        // The builder receives the source and sink IDs as arrays built from the
                        // two lists.
                        result = NetworkBuilder3D.BuildFacilityNetworkDirections(m_facilityAnalystSetting3D, m_sourceIDs.ToArray(), m_sinkIDs.ToArray(), m_nodeTypeField);
                        if (result)
                        {
                            // Elapsed seconds as a double, from DateTime differences. A build
                            // lasting 2500 ms is reported as 2.5, formatted together with the
                            // dataset and datasource names shown in the combos.
                            double elapsedTime = (System.DateTime.Now - beginTime).TotalSeconds;
                            Application.ActiveApplication.Output.Output(string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_DirectionSuccess, m_comboBoxSourceDataset.Text, m_comboBoxSourceDatasource.Text, elapsedTime));
                        }
                        else
                        {
                            Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_DirectionFaild);
                        }
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_NetworkReadOnly, m_sourceDataset.Name));
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.buildNetDirectionDesktop3D);
            }
            finally
            {
                NetworkBuilder3D.Stepped -= new SteppedEventHandler(NetworkBuilder3D_Stepped);
                // Only a successful build sets DialogResult to OK and closes the form. On failure
                // or cancel the dialog stays open so the user can change the parameters.
                if (result)
                {
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
            }

            return result;
        }

        /// <summary>
        /// 更新进度条
        /// </summary>
        private void NetworkBuilder3D_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                // Forwards the builder's message, percent and remaining time to the progress form.
                // Setting e.Cancel when the progress form is missing or the user pressed cancel
                // asks the builder to stop, which then returns a false result.
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 结点类型字段关键字改变，改变节点属性列表
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">事件参数</param>
        private void m_textBoxNodeTypeField_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a name that TextBoxFieldName accepts is stored. SetButtonOKEnabled reads
                // IsError itself, so an invalid name disables OK even while the previous valid
                // name stays in the field.
                if (!m_textBoxNodeTypeField.IsError)
                {
                    m_nodeTypeField = m_textBoxNodeTypeField.Text;
                }
                SetButtonOKEnabled();
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 方向关键字改变，改变变方向
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">方向关键字改变参数</param>
        private void m_textBoxDirectionField_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_textBoxDirectionField.IsError)
                {
                    m_directionField = m_textBoxDirectionField.Text;
                }
                m_directionField = m_textBoxDirectionField.Text;
                // Rechecks OK after each edit of the direction name, because the text box's error
                // state is one of the conditions for enabling OK.
                SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// ToNode字段关键字改变，改变目标结点信息
        /// </summary>
        private void m_comboBoxToNodeField_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The to-node field name chosen here is copied into TNodeIDField by DoBuild. The
                // combo only lists Int32 and Int16 fields of the network dataset.
                m_toNodeField = m_comboBoxToNodeField.SelectedItem.ToString();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// FromNode字段关键字改变，改变结点开始结点信息
        /// </summary>
        private void m_comboBoxFromNodeField_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The from-node field name chosen here is copied into FNodeIDField by DoBuild.
                m_fromNodeField = m_comboBoxFromNodeField.SelectedItem.ToString();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 关键字改变，改变边
        /// </summary>
        private void m_comboBoxEdgeIDField_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The edge ID field name must be non-empty for SetButtonOKEnabled to enable OK.
                m_edgeIDField = m_comboBoxEdgeIDField.SelectedItem.ToString();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 结点字段关键字改变，改变Dataset中结点信息
        /// </summary>
        private void m_comboBoxNodeIDField_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // In relate-field mode, nodes are matched by the value in the node ID field.
                // Changing that field therefore clears the list and rebuilds it from the kept
                // import recordset. In spatial mode the same node records stay, and only their
                // NodeID values are read again from the newly chosen field.
                m_nodeIDField = m_comboBoxNodeIDField.SelectedItem.ToString();

                if (m_isSetRelateField)
                {
                    m_nodeInfos.Clear();
                    RefreshDataByImportPoints();
                    UpDateDataGridView();
                    UpdateSerialColumn();
                    ViewPointOnscene();
                    SetButtonOKEnabled();
                    SetToolStripButtonEnabled();
                }
                else
                {
                    RefreshNodeIDs();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当数据集关键字改变，改变查询
        /// </summary>
        private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A new dataset invalidates the imported nodes, because they are records of the
                // previous dataset's child. The import state is reset and the grid is emptied.
                // RefreshControlsValue runs first so the field combos list the new dataset's
                // fields.
                m_sourceDataset = m_comboBoxSourceDataset.SelectedDataset as DatasetVector;
                RefreshControlsValue();
                ResetImportData();
                UpDateDataGridView();
                UpdateSerialColumn();
                ViewPointOnscene();
                SetButtonOKEnabled();
                SetToolStripButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当数据源更改的时候，数据集对应的更改
        /// </summary>
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The datasource field is updated only when the selection really changed. The
                // dataset list is rebuilt in both cases, which in turn picks a dataset and raises
                // the dataset handler.
                if (!object.Equals(m_sourceDatasource, m_comboBoxSourceDatasource.SelectedDatasource))
                {
                    m_sourceDatasource = m_comboBoxSourceDatasource.SelectedDatasource;
                }
                InitializeDataset();
                SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当选择改变时，修改按钮的可用性
        /// </summary>
        private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The marker follows the selection. ViewPointOnscene removes the old marker and
                // moves the camera only when exactly one row is selected.
                this.ViewPointOnscene();
                m_toolStripButtonRemove.Enabled = true;
                m_toolStripButtonUniformSet.Enabled = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// dataGridView双击
        /// </summary>
        private void m_dataGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Double-clicking the grid opens the same import dialog as the toolbar button.
                // This handler is detached while the node type column is current.
                ImportPoints();
                SetButtonOKEnabled();
                SetToolStripButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当前编辑单元改变，单元选择表为选择项并注册事件
        /// </summary>
        private void m_dataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // Attaches or detaches DoubleClick depending on the current cell's column name.
                // The flag ensures the handler is added at most once and removed only when it is
                // attached.
                if (m_dataGridView.CurrentCell != null && m_dataGridView.CurrentCell.OwningColumn != null)
                {
                    if (m_dataGridView.CurrentCell.OwningColumn.Name == "m_nodeTypeColumn")
                    {
                        if (m_isRegisterDataGridViewDoubleClick)
                        {
                            this.m_dataGridView.DoubleClick -= new EventHandler(m_dataGridView_DoubleClick);
                            m_isRegisterDataGridViewDoubleClick = false;
                        }
                    }
                    else
                    {
                        if (!m_isRegisterDataGridViewDoubleClick)
                        {
                            this.m_dataGridView.DoubleClick += new EventHandler(m_dataGridView_DoubleClick);
                            m_isRegisterDataGridViewDoubleClick = true;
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
        /// 在发生Cell事件后，首先要执行的操作
        /// </summary>
        private void m_dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 当单元格中的值改变时，编辑结点的类型信息
        /// </summary>
        private void m_dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Negative indices belong to header cells and are skipped. Only combo cells, which
                // are the node type column, carry a value that is mapped back onto the row's
                // FacilityNodeInfo3D through SetNodeInfoType.
                if (e.ColumnIndex > -1 && e.RowIndex > -1)
                {
                    DataGridViewComboBoxCell cell = m_dataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
                    if (cell != null)
                    {
                        DataGridViewRow row = m_dataGridView.Rows[e.RowIndex];
                        FacilityNodeInfo3D info = row.Tag as FacilityNodeInfo3D;
                        string nodeTypeString = cell.Value.ToString();
                        SetNodeInfoType(info, nodeTypeString);
                    }

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除表格中行
        /// </summary>
        private void m_dataGridView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                // The framework has already removed the row, so the serial numbers are
                // recalculated to stay 1-based and gap-free.
                UpdateSerialColumn();
                SetButtonOKEnabled();
                SetToolStripButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除表格信息
        /// </summary>
        private void m_dataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            try
            {
                // Runs before the row disappears, while e.Row.Tag is still reachable. The matching
                // node is removed from m_nodeInfos so the build no longer sees it.
                FacilityNodeInfo3D info = e.Row.Tag as FacilityNodeInfo3D;
                if (info != null)
                {
                    m_nodeInfos.Remove(info);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 统一设置按钮点击触发事件
        /// </summary>
        private void m_toolStripButtonUniformSet_Click(object sender, EventArgs e)
        {
            try
            {
                // Writing the cell value raises CellValueChanged, which updates each node's
                // NodeType. This handler therefore changes only the cells, not the list elements.
                _FormBuildDirectionUniformSet uniformSetForm = new _FormBuildDirectionUniformSet();
                if (uniformSetForm.ShowDialog() == DialogResult.OK)
                {
                    string newType = uniformSetForm.NodeTypeString;
                    foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
                    {
                        FacilityNodeInfo3D info = row.Tag as FacilityNodeInfo3D;
                        if (info != null)
                        {
                            DataGridViewComboBoxCell cell = row.Cells["m_nodeTypeColumn"] as DataGridViewComboBoxCell;
                            cell.Value = newType;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 重新选择按钮点击触发事件
        /// </summary>
        private void m_toolStripButtonReSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Inverts the selection of every row. Remove and uniform set are then enabled only
                // if at least one row ended up selected.
                foreach (DataGridViewRow row in m_dataGridView.Rows)
                {
                    row.Selected = !row.Selected;
                }

                if (m_dataGridView.SelectedRows.Count == 0)
                {
                    m_toolStripButtonRemove.Enabled = false;
                    m_toolStripButtonUniformSet.Enabled = false;
                }
                else
                {
                    m_toolStripButtonRemove.Enabled = true;
                    m_toolStripButtonUniformSet.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除按钮点击触发事件
        /// </summary>
        private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows are first collected into a separate list, because removing rows while
                // iterating SelectedRows would change that collection during the loop.
                List<DataGridViewRow> removeRows = new List<DataGridViewRow>();
                FacilityNodeInfo3D info;
                foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
                {
                    info = row.Tag as FacilityNodeInfo3D;
                    m_nodeInfos.Remove(info);
                    removeRows.Add(row);
                }
                foreach (DataGridViewRow row in removeRows)
                {
                    m_dataGridView.Rows.Remove(row);
                }

                UpdateSerialColumn();
                SetButtonOKEnabled();
                SetToolStripButtonEnabled();

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 导出表格
        /// </summary>
        private void m_toolStripButtonExport_Click(object sender, EventArgs e)
        {
            try
            {
                // The export form receives the whole node list and the selected nodes. The
                // selection is null rather than an empty list when no row is selected.
                _FormExportPoint3Ds exportNodeForm = new _FormExportPoint3Ds(m_sourceDatasource, m_nodeIDField);

                exportNodeForm.NodeInfos = m_nodeInfos;

                exportNodeForm.SelectedNodeInfos = GetSelectedFacilityNodes();

                exportNodeForm.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获得SourceIDs和SinkIDs
        /// </summary>
        private void GetSourceAndSinkIDs()
        {
            try
            {
                // Both lists are cleared before filling, so IDs from a previous build are not
                // repeated. For example, nodes with IDs 5, 6, 7, 8 and types 1, 0, 2, 1 give
                // sources [5, 8] and sinks [7]. The order follows the list, which imports sort by
                // NodeID.
                m_sourceIDs.Clear();
                m_sinkIDs.Clear();

                foreach (FacilityNodeInfo3D info in m_nodeInfos)
                {
                    if (info.NodeType == SourceNodeType)
                    {
                        m_sourceIDs.Add(info.NodeID);
                    }
                    else if (info.NodeType == SinkNodeType)
                    {
                        m_sinkIDs.Add(info.NodeID);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新模块列表
        /// </summary>
        private void UpdateSerialColumn()
        {
            try
            {
                foreach (DataGridViewRow row in m_dataGridView.Rows)
                {
                    DataGridViewTextBoxCell cell = row.Cells["m_serialColumn"] as DataGridViewTextBoxCell;
                    // Serial numbers are row index plus one. Rows at indices 0, 1, 2 show 1, 2, 3.
                    cell.Value = row.Index + 1;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当点击确定按钮时
        /// </summary>
        private void SetButtonOKEnabled()
        {
            // OK is disabled first, so it stays disabled if a condition throws. It is enabled only
            // when there is at least one node, both name text boxes are valid, a dataset is
            // chosen, and the node ID and edge ID fields are non-empty.
            m_buttonOk.Enabled = false;
            try
            {
                if (m_nodeInfos != null && m_nodeInfos.Count > 0 && !m_textBoxDirectionField.IsError && !m_textBoxNodeTypeField.IsError
                    && m_sourceDataset != null && m_nodeIDField != null && m_nodeIDField != string.Empty
                    && m_edgeIDField != null && m_edgeIDField != string.Empty)
                {
                    m_buttonOk.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据各条件设置ToolStripButton的按钮状态
        /// </summary>
        private void SetToolStripButtonEnabled()
        {
            try
            {
                // Import needs a selected dataset. Export, select all, invert and remove need at
                // least one node. Uniform set also needs at least one selected row.
                if (m_comboBoxSourceDataset.SelectedDataset != null)
                {
                    m_toolStripButtonImport.Enabled = true;
                }
                else
                {
                    m_toolStripButtonImport.Enabled = false;
                }
                m_toolStripButtonExport.Enabled = false;
                m_toolStripButtonSelectAll.Enabled = false;
                m_toolStripButtonReSelect.Enabled = false;
                m_toolStripButtonRemove.Enabled = false;
                m_toolStripButtonUniformSet.Enabled = false;

                if (m_nodeInfos != null && m_nodeInfos.Count > 0)
                {
                    m_toolStripButtonExport.Enabled = true;
                    m_toolStripButtonSelectAll.Enabled = true;
                    m_toolStripButtonReSelect.Enabled = true;
                    m_toolStripButtonRemove.Enabled = true;

                    if (m_dataGridView.SelectedRows.Count > 0)
                    {
                        m_toolStripButtonUniformSet.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 三维场景中视点的确定
        /// </summary>
        private void ViewPointOnscene()
        {
            // The old marker is always removed first. A new marker and camera move happen only
            // when the active net layer still exists, shows the same dataset as m_sourceDataset,
            // and exactly one row is selected.
            if (this.ActiveNetLayer3D != null)
            {
                IFormScene formScene = this.ActiveNetLayer3D.NetForm.Form as IFormScene;

                // 删除跟踪层的objects
                RemoveViewPoint(formScene);

                if (formScene != null && !this.ActiveNetLayer3D.Layer.IsDisposed &&
                    (this.ActiveNetLayer3D.Layer as Layer3DDataset).Dataset == m_sourceDataset)
                {
                    if (m_dataGridView.SelectedRows.Count == 1)
                    {
                        FacilityNodeInfo3D info = m_dataGridView.SelectedRows[0].Tag as FacilityNodeInfo3D;
                        if (info != null)
                        {
                            // A globe scene uses the node's X and Y as they are. A non-globe scene
                            // with a projected dataset needs the conversion below.
                            bool isGlobal = ((formScene as IFormScene).SceneControl as SceneControl).Scene.Type == SceneType.Globe;

                            Point3D resultPoint = new Point3D(info.X, info.Y, info.Z);

                            // 非球面场景且数据集坐标系不是地理坐标系时转换为地理坐标
                            if (!isGlobal && m_comboBoxSourceDataset.SelectedDataset.PrjCoordSys != null
                                && m_comboBoxSourceDataset.SelectedDataset.PrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude)
                            {
                                // The camera is placed by longitude and latitude, so projected X
                                // and Y are turned into geographic coordinates by the inverse
                                // projection of the dataset's coordinate system. Z is kept
                                // unchanged.
                                Point2Ds points = new Point2Ds(new Point2D[] { new Point2D(info.X, info.Y) });
                                CoordSysTranslator.Inverse(points, m_comboBoxSourceDataset.SelectedDataset.PrjCoordSys);
                                Point2D point = points[0];
                                resultPoint = new Point3D(point.X, points[0].Y, info.Z);
                            }

                            GeoPoint3D geoPoint3D = new GeoPoint3D(resultPoint);
                            geoPoint3D.Style = this.PointStyle;
                            Camera camera = (formScene.SceneControl as SceneControl).Scene.Camera;
                            camera.Longitude = geoPoint3D.X;
                            camera.Latitude = geoPoint3D.Y;
                            // The camera is raised only when it is lower than 20. The new altitude
                            // is twice the radius of the layer selection's bounding sphere, so a
                            // radius of 50 gives an altitude of 100.
                            if (camera.Altitude < 20)
                            {
                                camera.Altitude = this.ActiveNetLayer3D.Layer.Selection.BoundingSphere.Radius * 2;
                            }
                            (formScene.SceneControl as SceneControl).Scene.Camera = camera;

                            // The marker is added under viewTag so the next call to
                            // RemoveViewPoint finds it. The local geometry is then released
                            // through CommonToolkit.ReleaseGeometry.
                            this.AddViewPoint(formScene, geoPoint3D);
                            CommonToolkit.ReleaseGeometry(ref geoPoint3D);
                        }
                    }
                    (formScene.SceneControl as SceneControl).Scene.Refresh();
                }
            }
        }

        /// <summary>
        /// 离开点添加
        /// </summary>
        private void AddViewPoint(IFormScene formScene, GeoPoint3D geoPoint3D)
        {
            try
            {
                if (formScene != null && geoPoint3D != null)
                {
                    TrackingLayer3D trackingLayer = (formScene.SceneControl as SceneControl).Scene.TrackingLayer;
                    trackingLayer.Add(geoPoint3D, viewTag);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除离开点
        /// </summary>
        private void RemoveViewPoint(IFormScene formScene)
        {
            try
            {
                if (formScene != null)
                {
                    TrackingLayer3D trackingLayer = (formScene.SceneControl as SceneControl).Scene.TrackingLayer;

                    // IndexOf is called again after each removal, because removing an object
                    // shifts the indices of the rest. The loop ends when no object with the tag
                    // remains, so duplicate markers are all removed.
                    int index = trackingLayer.IndexOf(viewTag);
                    while (index >= 0)
                    {
                        trackingLayer.Remove(index);
                        index = trackingLayer.IndexOf(viewTag);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 清空导入数据
        /// </summary>
        private void ResetImportData()
        {
            try
            {
                // Empties the node list, returns import to spatial mode with no fields, and
                // disposes the kept recordset. Callers must redraw the grid afterwards, because
                // the rows still reference the removed nodes until UpDateDataGridView runs.
                m_nodeInfos.Clear();
                m_relateField = string.Empty;
                m_relateNodeTypeField = string.Empty;
                m_isSetRelateField = false;
                if (m_relateRecordset != null)
                {
                    m_relateRecordset.Dispose();
                    m_relateRecordset = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新NodeIDs
        /// </summary>
        private void RefreshNodeIDs()
        {
            try
            {
                FacilityNodeInfo3D info;
                DatasetVector dataset;
                Recordset recordset;
                DataGridViewTextBoxCell cell;
                foreach (DataGridViewRow row in m_dataGridView.Rows)
                {
                    info = row.Tag as FacilityNodeInfo3D;

                    if (info != null)
                    {
                        dataset = m_sourceDataset.ChildDataset;
                        if (dataset != null)
                        {
                            // A new recordset is opened for each row and disposed once the NodeID is read.
                            recordset = dataset.GetRecordset(false, CursorType.Dynamic);
                            recordset.SeekID(info.ID);
                            // Each node's SmID, kept in info.ID, locates its record. The value of
                            // the newly chosen node ID field is then written to both the node and
                            // its grid cell.
                            info.NodeID = (int)recordset.GetFieldValue(m_nodeIDField);
                            recordset.Dispose();
                            cell = row.Cells["m_nodeIDColumn"] as DataGridViewTextBoxCell;
                            cell.Value = info.NodeID;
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
        /// 输出信息至消息框
        /// </summary>
        private void OutputMessage()
        {
            try
            {
                // Writes the network name, field names, source and sink counts, direction field
                // and node type field to the output window before the build. The counts come from
                // the lists GetSourceAndSinkIDs has just filled.
                Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.NetworkAnalystResources.String_NetWork + m_sourceDataset.Name.ToString());
                Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.NetworkAnalystResources.String_NodeIDField + ":" + m_nodeIDField);
                Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.NetworkAnalystResources.String_EdgeIDField + ":" + m_edgeIDField);
                Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.NetworkAnalystResources.String_SmFNode + ":" + m_fromNodeField);
                Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.NetworkAnalystResources.String_SmTNode + ":" + m_toNodeField);

                Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.NetworkAnalystResources.String_SourceCount + m_sourceIDs.Count.ToString());
                Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.NetworkAnalystResources.String_FocalPointCount + m_sinkIDs.Count.ToString());
                Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.NetworkAnalystResources.String_DirectionField + ":" + m_directionField);
                Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_LabelNodeType + m_nodeTypeField);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化DataGridView控件
        /// </summary>
        private void InitializeDataGridView()
        {
            try
            {

                // Serial, node ID and coordinate columns are read-only, so the node type combo is
                // the only editable column. With the Fill mode, weights of 65, 50, 50, 50 and 65
                // divide the width left after the serial column in those proportions.
                m_serialColumn = new DataGridViewTextBoxColumn();
                m_serialColumn.ReadOnly = true;
                m_serialColumn.Name = "m_serialColumn";
                m_serialColumn.HeaderText = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_Index;
                m_serialColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_serialColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_serialColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;

                m_nodeIDColumn = new DataGridViewTextBoxColumn();
                m_nodeIDColumn.ReadOnly = true;
                m_nodeIDColumn.Name = "m_nodeIDColumn";
                m_nodeIDColumn.HeaderText = SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_NodeID;
                m_nodeIDColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                m_nodeIDColumn.FillWeight = 65;

                m_xColumn = new DataGridViewTextBoxColumn();
                m_xColumn.ReadOnly = true;
                m_xColumn.Name = "m_xColumn";
                m_xColumn.HeaderText = SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_X;
                m_xColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                m_xColumn.FillWeight = 50;

                m_yColumn = new DataGridViewTextBoxColumn();
                m_yColumn.ReadOnly = true;
                m_yColumn.Name = "m_yColumn";
                m_yColumn.HeaderText = SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_Y;
                m_yColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                m_yColumn.FillWeight = 50;

                m_zColumn = new DataGridViewTextBoxColumn();
                m_zColumn.ReadOnly = true;
                m_zColumn.Name = "m_zColumn";
                m_zColumn.HeaderText = SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_Z;
                m_zColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                m_zColumn.FillWeight = 50;

                m_nodeTypeColumn = new DataGridViewComboBoxColumn();
                m_nodeTypeColumn.Name = "m_nodeTypeColumn";
                m_nodeTypeColumn.SortMode = DataGridViewColumnSortMode.Automatic;
                m_nodeTypeColumn.HeaderText = SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_NodeType;
                m_nodeTypeColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                m_nodeTypeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                m_nodeTypeColumn.FillWeight = 65;

                m_dataGridView.Columns.AddRange(m_serialColumn, m_nodeIDColumn, m_xColumn,
                    m_yColumn, m_zColumn, m_nodeTypeColumn);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        private void InitializeParameters()
        {
            try
            {
                // When the active form is a scene, every layer is checked. The last dataset layer
                // whose Network3D dataset has a Point3D child becomes the source, because the loop
                // does not stop at the first match. Without a scene, the combo selections are
                // used.
                IFormScene formScene = Application.ActiveForm as IFormScene;

                if (formScene != null)
                {
                    Layer3Ds layers = (formScene.SceneControl as SceneControl).Scene.Layers;
                    for (int i = 0; i < layers.Count; i++)
                    {
                        Layer3D layer3D = layers[i];
                        if (layer3D.Type == Layer3DType.Dataset)
                        {
                            Layer3DDataset layer3d = (layer3D as Layer3DDataset);
                            if (layer3d.Dataset.Type == DatasetType.Network3D &&
                                ((layer3d.Dataset as DatasetVector).ChildDataset).Type == DatasetType.Point3D)
                            {
                                m_sourceDataset = layer3d.Dataset as DatasetVector;
                                m_sourceDatasource = layer3d.Dataset.Datasource;
                            }
                        }
                    }
                }
                else
                {
                    m_sourceDatasource = m_comboBoxSourceDatasource.SelectedDatasource;
                    m_sourceDataset = m_comboBoxSourceDataset.SelectedDataset as DatasetVector;
                }

                // Defaults are applied only where a name is still empty, so names chosen earlier
                // survive when this method runs again.
                if (m_directionField == string.Empty)
                {
                    m_directionField = "Direction";
                }

                if (m_nodeIDField == string.Empty)
                {
                    m_nodeIDField = "SmNodeID";
                }

                if (m_edgeIDField == string.Empty)
                {
                    m_edgeIDField = "SmEdgeID";
                }

                if (m_fromNodeField == string.Empty)
                {
                    m_fromNodeField = "SmFNode";
                }

                if (m_toNodeField == string.Empty)
                {
                    m_toNodeField = "SmTNode";
                }

                // Unlike the other names, the node type field is reset to its default on every
                // call.
                m_nodeTypeField = "NodeType";
                m_sourceIDs.Clear();
                m_sinkIDs.Clear();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        private void ImportPoints()
        {
            try
            {
                // The import dialog works on the current datasource. On OK, its relate field, node
                // type field, recordset and mode are kept, so a later change of node ID field can
                // rebuild the node list from the same records.
                _FormImportPoints importForm = new _FormImportPoints(m_sourceDatasource, true);
                if (importForm.ShowDialog() == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;

                    m_relateField = importForm.RelateField;
                    m_relateNodeTypeField = importForm.NodeTypeField;
                    m_relateRecordset = importForm.RelateRecordset;
                    m_isSetRelateField = importForm.IsSetRelateField;

                    // The order matters. The list is filled and sorted first, then the grid is
                    // recreated from it, then the serial numbers are written, and finally the
                    // marker is updated for the new selection.
                    RefreshDataByImportPoints();
                    UpDateDataGridView();
                    UpdateSerialColumn();
                    ViewPointOnscene();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 更新表格
        /// </summary>
        private void UpDateDataGridView()
        {
            try
            {
                // All rows are dropped and recreated from m_nodeInfos in list order. Any grid sort
                // or selection is lost.
                m_dataGridView.Rows.Clear();
                if (m_nodeInfos != null && m_nodeInfos.Count > 0)
                {
                    for (int i = 0; i < m_nodeInfos.Count; i++)
                    {
                        FacilityNodeInfo3D info = m_nodeInfos[i];
                        AddRow(info);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 增加行
        /// </summary>
        /// <param name="info">结点信息</param>
        private void AddRow(FacilityNodeInfo3D info)
        {
            try
            {
                int rowIndex = m_dataGridView.Rows.Add();
                DataGridViewRow row = m_dataGridView.Rows[rowIndex];
                // Tag is set before the cells are filled, so CellValueChanged, raised when the
                // node type cell gets its value, can find the node. A node of type -1 is shown as
                // normal, and that event then stores 0 as its type.
                row.Tag = info;

                DataGridViewTextBoxCell cell_NodeID = row.Cells["m_nodeIDColumn"] as DataGridViewTextBoxCell;
                cell_NodeID.Value = info.NodeID;
                DataGridViewTextBoxCell cell_X = row.Cells["m_xColumn"] as DataGridViewTextBoxCell;
                cell_X.Value = info.X;
                DataGridViewTextBoxCell cell_Y = row.Cells["m_yColumn"] as DataGridViewTextBoxCell;
                cell_Y.Value = info.Y;
                DataGridViewTextBoxCell cell_Z = row.Cells["m_zColumn"] as DataGridViewTextBoxCell;
                cell_Z.Value = info.Z;
                DataGridViewComboBoxCell cell_NodeType = row.Cells["m_nodeTypeColumn"] as DataGridViewComboBoxCell;
                FillNodeTypeCell(cell_NodeType);
                SetNodeTypeCellValue(cell_NodeType, info.NodeType);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充结点类型单元
        /// </summary>
        /// <param name="cell">cell结点类型信息</param>
        private void FillNodeTypeCell(DataGridViewComboBoxCell cell)
        {
            try
            {
                // The items are the localized source, normal and sink strings, in that order.
                // SetNodeInfoType maps a cell value back to a code by comparing with the same
                // resource strings, so both places must use the same resources.
                cell.Items.Clear();
                cell.Items.Add(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_SourceNode);
                cell.Items.Add(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_NormalNode);
                cell.Items.Add(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_SinkNode);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置结点类型单元值
        /// </summary>
        /// <param name="cell">cell信息</param>
        /// <param name="nodeType">结点类型</param>
        private void SetNodeTypeCellValue(DataGridViewComboBoxCell cell, int nodeType)
        {
            try
            {
                if (cell != null)
                {
                    // Codes 1 and 2 show as source and sink. Every other code, such as 0 or the -1
                    // for a missing imported type, shows as a normal node.
                    if (nodeType == SourceNodeType || nodeType == SinkNodeType)
                    {
                        if (nodeType == SourceNodeType)
                        {
                            cell.Value = SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_SourceNode;
                        }
                        else if (nodeType == SinkNodeType)
                        {
                            cell.Value = SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_SinkNode;
                        }
                    }
                    else
                    {
                        cell.Value = SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_NormalNode;
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据导入数据刷新表格
        /// </summary>
        private void RefreshDataByImportPoints()
        {
            try
            {
                if (!m_isSetRelateField)
                {
                    // In spatial mode, each record's inner 3D point is collected. When a node type
                    // field is set, a node type is collected at the same index. A null type is
                    // stored as -1.
                    List<Point3D> points = null;
                    List<int> nodeTypes = null;
                    m_relateRecordset.GetType();
                    if (m_relateRecordset != null)
                    {
                        points = new List<Point3D>();
                        nodeTypes = new List<int>();

                        m_relateRecordset.MoveFirst();
                        while (!m_relateRecordset.IsEOF)
                        {
                            Geometry3D geometry = m_relateRecordset.GetGeometry() as Geometry3D;
                            if (geometry != null)
                            {
                                Point3D point = new Point3D(geometry.InnerPoint3D.X, geometry.InnerPoint3D.Y, geometry.InnerPoint3D.Z);
                                // nodeTypes is filled only when a type field is named. It
                                // therefore stays either empty or exactly as long as points, which
                                // is what GetFacilityInfosByPoints assumes when it looks up a type
                                // by index.
                                if (m_relateNodeTypeField != null && m_relateNodeTypeField != string.Empty)
                                {
                                    object nodeType = m_relateRecordset.GetFieldValue(m_relateNodeTypeField);
                                    if (nodeType != null)
                                    {
                                        nodeTypes.Add((int)nodeType);
                                    }
                                    else
                                    {
                                        nodeTypes.Add(-1);
                                    }
                                }

                                points.Add(point);
                                // Each geometry is disposed once its point has been copied into a
                                // new Point3D. Only the copied coordinates are kept.
                                geometry.Dispose();
                            }
                            m_relateRecordset.MoveNext();
                        }
                    }
                    GetFacilityInfosByPoints(points, nodeTypes);
                }
                else
                {
                    List<int> relateValues = null;
                    List<int> nodeTypes = null;
                    if (m_relateRecordset != null)
                    {
                        relateValues = new List<int>();
                        nodeTypes = new List<int>();
                        m_relateRecordset.MoveFirst();
                        while (!m_relateRecordset.IsEOF)
                        {
                            // In relate mode, Convert.ToInt32 accepts any numeric field type, so a
                            // double value of 12.0 becomes 12. Duplicates are skipped, so the
                            // values 4, 4, 9 give [4, 9], with the node type of the first 4
                            // record.
                            object fieldValue = m_relateRecordset.GetFieldValue(m_relateField);
                            int fieldValue_int = Convert.ToInt32(fieldValue);
                            if (!relateValues.Contains(fieldValue_int))
                            {
                                if (m_relateNodeTypeField != null && m_relateNodeTypeField != string.Empty)
                                {
                                    object nodeType = m_relateRecordset.GetFieldValue(m_relateNodeTypeField);
                                    if (nodeType != null)
                                    {
                                        nodeTypes.Add((int)nodeType);
                                    }
                                    else
                                    {
                                        nodeTypes.Add(-1);
                                    }
                                }

                                relateValues.Add(fieldValue_int);
                            }
                            m_relateRecordset.MoveNext();
                        }
                    }
                    GetFacilityInfosByRelateField(relateValues, nodeTypes);
                }

                // The final list is ordered by NodeID through FacilityNodeInfo3D.Compare, so the
                // grid shows nodes in ascending NodeID order whichever mode was used.
                m_nodeInfos.Sort(FacilityNodeInfo3D.Compare);
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据点要素信息集合确定结点信息
        /// </summary>
        /// <param name="points">点要素信息集合</param>
        /// <param name="nodeTypes">结点类型集合</param>
        private void GetFacilityInfosByPoints(List<Point3D> points, List<int> nodeTypes)
        {
            try
            {
                DatasetVector nodeDataset = m_sourceDataset.ChildDataset;
                if (nodeDataset != null && points != null)
                {
                    // The node dataset's tolerances are reset to their defaults, so NodeSnap has
                    // its default value for the search windows below.
                    nodeDataset.Tolerance.SetDefault();
                    int totalCount = 0;
                    int imprtedCount = 0;
                    foreach (Point3D point in points)
                    {
                        // The search window is a square of half-width NodeSnap around the point's
                        // X and Y, and Z is ignored. With a NodeSnap of 0.5, the point (10, 20)
                        // searches from (9.5, 19.5) to (10.5, 20.5). Only the first record found
                        // is used.
                        Rectangle2D rectangle = new Rectangle2D(point.X - nodeDataset.Tolerance.NodeSnap, point.Y - nodeDataset.Tolerance.NodeSnap, point.X + nodeDataset.Tolerance.NodeSnap, point.Y + nodeDataset.Tolerance.NodeSnap);
                        Recordset recordset = nodeDataset.Query(rectangle, CursorType.Dynamic);
                        if (recordset != null && recordset.FieldCount > 0)
                        {
                            recordset.MoveFirst();
                            GeoPoint3D geometry = recordset.GetGeometry() as GeoPoint3D;
                            if (geometry != null)
                            {
                                totalCount++;
                                // NodeID comes from the chosen node ID field and ID from SmID. A
                                // node already in the list is counted as already imported and is
                                // not added again.
                                int nodeID = (int)recordset.GetFieldValue(m_nodeIDField);
                                int smid = (int)recordset.GetFieldValue("smid");
                                if (!IsNodeImported(nodeID))
                                {
                                    FacilityNodeInfo3D info = new FacilityNodeInfo3D();
                                    info.NodeID = nodeID;
                                    info.ID = smid;

                                    if (nodeTypes != null && nodeTypes.Count > 0)
                                    {
                                        // The type is looked up by the point's position in points,
                                        // which matches the position in nodeTypes. When no types
                                        // were read, the constructor's default of source node
                                        // stays.
                                        info.NodeType = nodeTypes[points.IndexOf(point)];
                                    }
                                    info.X = geometry.InnerPoint3D.X;
                                    info.Y = geometry.InnerPoint3D.Y;
                                    info.Z = geometry.InnerPoint3D.Z;
                                    m_nodeInfos.Add(info);
                                }
                                else
                                {
                                    imprtedCount++;
                                }
                                CommonToolkit.ReleaseGeometry(ref geometry);
                            }
                        }
                        CommonToolkit.ReleaseRecordset(ref recordset);
                    }

                    // totalCount counts points that matched a node, including ones already listed.
                    // For example, 10 points with 8 matches, 2 of them already listed, give 2
                    // unmatched points and the last branch, which reports 8 and 4.
                    int noImportedCount = points.Count - totalCount;
                    string resultString = string.Empty;
                    if (imprtedCount == 0 && noImportedCount == 0)
                    {
                        resultString = string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_ImportSuccess1, totalCount.ToString());
                    }
                    else if (imprtedCount == 0 && noImportedCount > 0)
                    {
                        resultString = string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_ImportSuccess, totalCount, noImportedCount);
                    }
                    else if (imprtedCount > 0 && noImportedCount == 0)
                    {
                        resultString = string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_ImportSuccess, totalCount, imprtedCount);
                    }
                    else
                    {
                        resultString = string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_ImportSuccess, totalCount, imprtedCount + noImportedCount);
                    }
                    Application.ActiveApplication.Output.Output(resultString);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_NodeDatasetError);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据关联值确定结点信息
        /// </summary>
        /// <param name="relateValues">关联值集合</param>
        /// <param name="nodeTypes">结点类型集合</param>
        private void GetFacilityInfosByRelateField(List<int> relateValues, List<int> nodeTypes)
        {
            try
            {
                if (relateValues != null && relateValues.Count > 0)
                {
                    DatasetVector nodeDataset = m_sourceDataset.ChildDataset;
                    if (nodeDataset != null)
                    {
                        // Every node record is read once, and its NodeID is checked against the
                        // relate values. A node already in the list raises both importedCount and
                        // noImportedCount.
                        Recordset recordset = nodeDataset.GetRecordset(false, CursorType.Dynamic);
                        int totalCount = relateValues.Count;
                        int importedCount = 0;
                        int noImportedCount = 0;
                        recordset.MoveFirst();
                        while (!recordset.IsEOF)
                        {
                            int nodeID = (int)recordset.GetFieldValue(m_nodeIDField);
                            if (relateValues.Contains(nodeID))
                            {
                                importedCount++;
                                if (!IsNodeImported(nodeID))
                                {
                                    int smid = (int)recordset.GetFieldValue("smid");
                                    FacilityNodeInfo3D info = new FacilityNodeInfo3D();
                                    info.NodeID = nodeID;
                                    info.ID = smid;

                                    if (nodeTypes != null && nodeTypes.Count > 0)
                                    {
                                        // relateValues and nodeTypes were appended together, so a
                                        // value's index in one list is its type's index in the
                                        // other.
                                        info.NodeType = nodeTypes[relateValues.IndexOf(nodeID)];
                                    }

                                    Geometry3D geometry = recordset.GetGeometry() as Geometry3D;
                                    info.X = geometry.InnerPoint3D.X;
                                    info.Y = geometry.InnerPoint3D.Y;
                                    info.Z = geometry.InnerPoint3D.Z;
                                    m_nodeInfos.Add(info);
                                    geometry.Dispose();
                                }
                                else
                                {
                                    noImportedCount++;
                                }
                            }
                            recordset.MoveNext();
                        }
                        recordset.Dispose();
                        // exceptCount is the number of relate values with no matching node. For
                        // example, with values [3, 5, 9], nodes 3 and 5 present and 5 already
                        // listed, importedCount is 2, noImportedCount is 1 and exceptCount is 1,
                        // so the report is 2 and 2.
                        int exceptCount = totalCount - importedCount;
                        string resultString = string.Empty;
                        if (noImportedCount == 0 && exceptCount == 0)
                        {
                            resultString = string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_ImportSuccess1, importedCount.ToString());
                        }
                        else if (noImportedCount == 0 && exceptCount > 0)
                        {
                            resultString = string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_ImportSuccess, importedCount, exceptCount);
                        }
                        else if (noImportedCount > 0 && exceptCount == 0)
                        {
                            resultString = string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_ImportSuccess, importedCount, noImportedCount);
                        }
                        else
                        {
                            resultString = string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_ImportSuccess, importedCount, noImportedCount + exceptCount);
                        }
                        Application.ActiveApplication.Output.Output(resultString);
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_NodeDatasetError);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 判断当前是否已经导入
        /// </summary>
        /// <param name="nodeID">结点ID</param>
        /// <returns>返回是否已经导入结点</returns>
        private bool IsNodeImported(int nodeID)
        {
            bool result = false;
            try
            {
                // Searches the whole node list by NodeID, so each call costs time in proportion to
                // the list length, once per candidate during import.
                foreach (FacilityNodeInfo3D info in m_nodeInfos)
                {
                    if (info.NodeID == nodeID)
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        private void _FormBuildFicilityNetwork3DDirections_Load(object sender, EventArgs e)
        {
            // Runs InitializeParameters again from the Load event. Defaults apply only to empty
            // names, apart from the node type field, which is reset again.
            InitializeParameters();
        }

        /// <summary>
        /// 刷新空间分析数值
        /// </summary>
        private void RefreshControlsValue()
        {
            try
            {
                // 源数据和数据集
                m_comboBoxSourceDatasource.SelectedDatasource = m_sourceDatasource;
                m_comboBoxSourceDataset.SelectedDataset = m_sourceDataset;

                // 更新结点ID字段、边ID字段、开始结点ID字段、终止结点ID字段
                UpdateComboBoxNodeIDField(m_sourceDataset);
                UpdateComboBoxEdgeIDField(m_sourceDataset);
                UpdateComboBoxFNodeIDField(m_sourceDataset);
                UpdateComboBoxTNodeIDField(m_sourceDataset);

                // 方向字段和结点字段
                m_textBoxNodeTypeField.Text = m_nodeTypeField;
                m_textBoxDirectionField.Text = m_directionField;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 更新本节点关键字下拉列表
        /// </summary>
        /// <param name="datasetVector">矢量数据集</param>
        private void UpdateComboBoxNodeIDField(DatasetVector datasetVector)
        {
            try
            {
                // Lists the Int32 and Int16 fields of the node child dataset. A case-insensitive
                // match with the current name wins. Otherwise SmNodeID is chosen, and failing that
                // the first field. For example, the fields SmID, SmNodeID and MyNode with the
                // current name mynode select MyNode.
                m_comboBoxNodeIDField.Items.Clear();

                int indexOfSmNodeID = -1;
                int indexOfNodeId = 0;
                if (datasetVector != null)
                {
                    foreach (FieldInfo fieldInfo in datasetVector.ChildDataset.FieldInfos)
                    {
                        if (fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Int16)
                        {
                            int index = m_comboBoxNodeIDField.Items.Add(fieldInfo.Name);
                            if (fieldInfo.Name.ToLower().Equals(m_nodeIDField.ToLower()))
                            {
                                indexOfSmNodeID = index;
                            }
                            if (fieldInfo.Name.ToLower().Equals("smnodeid"))
                            {
                                indexOfNodeId = index;
                            }
                        }
                    }

                    if (indexOfSmNodeID > -1)
                    {
                        m_comboBoxNodeIDField.SelectedIndex = indexOfSmNodeID;
                    }
                    else
                    {
                        m_comboBoxNodeIDField.SelectedIndex = indexOfNodeId;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新边ID关键字下拉表
        /// </summary>
        /// <param name="datasetVector">矢量数据集</param>
        private void UpdateComboBoxEdgeIDField(DatasetVector datasetVector)
        {
            try
            {
                m_comboBoxEdgeIDField.Items.Clear();
                int indexOfSmEdgeID = -1;
                int indexOfEdgeID = 0;
                if (datasetVector != null)
                {
                    // Edge ID, from-node and to-node fields come from the network dataset itself,
                    // unlike the node ID field, which comes from its child node dataset. The
                    // selection rule is the same: the current name, then the system default name,
                    // then index 0.
                    foreach (FieldInfo fieldInfo in datasetVector.FieldInfos)
                    {
                        if (fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Int16)
                        {
                            int index = m_comboBoxEdgeIDField.Items.Add(fieldInfo.Name);
                            if (fieldInfo.Name.ToLower().Equals(m_edgeIDField.ToLower()))
                            {
                                indexOfSmEdgeID = index;
                            }
                            if (fieldInfo.Name.ToLower().Equals("smedgeid"))
                            {
                                indexOfEdgeID = index;
                            }
                        }
                    }

                    if (indexOfSmEdgeID > -1)
                    {
                        m_comboBoxEdgeIDField.SelectedIndex = indexOfSmEdgeID;
                    }
                    else
                    {
                        m_comboBoxEdgeIDField.SelectedIndex = indexOfEdgeID;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        // 更新开始结点关键字下拉表
        /// <summary>
        /// 更新结点关键字下拉表
        /// </summary>
        /// <param name="datasetVector">矢量数据集</param>
        private void UpdateComboBoxFNodeIDField(DatasetVector datasetVector)
        {
            try
            {
                m_comboBoxFromNodeField.Items.Clear();
                int indexOfSmFNode = -1;
                int indexOfFNode = 0;
                if (datasetVector != null)
                {
                    foreach (FieldInfo fieldInfo in datasetVector.FieldInfos)
                    {
                        if (fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Int16)
                        {
                            int index = m_comboBoxFromNodeField.Items.Add(fieldInfo.Name);
                            if (fieldInfo.Name.ToLower().Equals(m_fromNodeField.ToLower()))
                            {
                                indexOfSmFNode = index;
                            }
                            if (fieldInfo.Name.ToLower().Equals("smfnode"))
                            {
                                indexOfFNode = index;
                            }
                        }
                    }

                    if (indexOfSmFNode > -1)
                    {
                        m_comboBoxFromNodeField.SelectedIndex = indexOfSmFNode;
                    }
                    else
                    {
                        m_comboBoxFromNodeField.SelectedIndex = indexOfFNode;
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        // 更新终止结点关键字下拉表
        /// <summary>
        /// 更新结点关键字下拉列表
        /// </summary>
        /// <param name="datasetVector">矢量数据集</param>
        private void UpdateComboBoxTNodeIDField(DatasetVector datasetVector)
        {
            try
            {
                m_comboBoxToNodeField.Items.Clear();
                int indexOfSmTNode = -1;
                int indexOfTNode = 0;

                if (datasetVector != null)
                {
                    foreach (FieldInfo fieldInfo in datasetVector.FieldInfos)
                    {
                        if (fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Int16)
                        {
                            int index = m_comboBoxToNodeField.Items.Add(fieldInfo.Name);
                            if (fieldInfo.Name.ToLower().Equals(m_toNodeField.ToLower()))
                            {
                                indexOfSmTNode = index;
                            }
                            if (fieldInfo.Name.ToLower().Equals("smtnode"))
                            {
                                indexOfTNode = index;
                            }
                        }
                    }

                    if (indexOfSmTNode > -1)
                    {
                        m_comboBoxToNodeField.SelectedIndex = indexOfSmTNode;
                    }
                    else
                    {
                        m_comboBoxToNodeField.SelectedIndex = indexOfTNode;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据类型字符设置结点信息的结点类型
        /// </summary>
        /// <param name="nodeInfo">结点信息</param>
        /// <param name="nodeTypeString">结点类型字符串</param>
        private void SetNodeInfoType(FacilityNodeInfo3D nodeInfo, string nodeTypeString)
        {
            try
            {
                // A string that matches none of the three resource names leaves the node's type
                // unchanged.
                if (nodeTypeString == SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_SourceNode)
                {
                    nodeInfo.NodeType = SourceNodeType;
                }
                else if (nodeTypeString == SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_SinkNode)
                {
                    nodeInfo.NodeType = SinkNodeType;
                }
                else if (nodeTypeString == SuperMap.Desktop.Properties.NetworkAnalystResources.String_BuildFacility_NormalNode)
                {
                    nodeInfo.NodeType = NormalNodeType;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获得表格中选择的FacilityNode
        /// </summary>
        /// <returns></returns>
        private List<FacilityNodeInfo3D> GetSelectedFacilityNodes()
        {
            List<FacilityNodeInfo3D> result = null;
            try
            {
                // Returns null, not an empty list, when nothing is selected. Rows whose Tag is not
                // a FacilityNodeInfo3D are skipped.
                if (m_dataGridView.SelectedRows.Count > 0)
                {
                    result = new List<FacilityNodeInfo3D>();
                    FacilityNodeInfo3D info;
                    foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
                    {
                        info = row.Tag as FacilityNodeInfo3D;
                        if (info != null)
                        {
                            result.Add(info);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        #endregion

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container and then the base form. The import recordset is
            // released in OnClosed, not here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化窗体控件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_groupBoxNetParameter = new UIGroupBox();
            this.m_comboBoxToNodeField = new UIComboBox();
            this.m_comboBoxFromNodeField = new UIComboBox();
            this.m_comboBoxEdgeIDField = new UIComboBox();
            this.m_comboBoxNodeIDField = new UIComboBox();
            this.m_comboBoxSourceDataset = new ComboBoxDataset();
            this.m_comboBoxSourceDatasource = new ComboBoxDatasource();
            this.m_labelToNodeField = new UILabel();
            this.m_labelFromNodeField = new UILabel();
            this.m_labelEdgeIDFieled = new UILabel();
            this.m_labelNodeIDField = new UILabel();
            this.m_labelSourceDataset = new UILabel();
            this.m_labelSourceDatasource = new UILabel();
            this.m_groupBoxBuildDirection = new UIGroupBox();
            this.m_textBoxDirectionField = new TextBoxFieldName();
            this.m_textBoxNodeTypeField = new TextBoxFieldName();
            this.m_labelDirection = new UILabel();
            this.m_labelNodetypeField = new UILabel();
            this.uiToolStrip1 = new UIToolStrip(this.components);
            this.m_toolStripButtonImport = new ToolStripButton();
            this.m_toolStripButtonExport = new ToolStripButton();
            this.m_toolStripButtonSelectAll = new ToolStripButton();
            this.m_toolStripButtonReSelect = new ToolStripButton();
            this.m_toolStripButtonRemove = new ToolStripButton();
            this.m_toolStripButtonUniformSet = new ToolStripButton();
            this.m_dataGridView = new DataGridView();
            this.m_buttonOk = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.m_groupBoxNetParameter.SuspendLayout();
            this.m_groupBoxBuildDirection.SuspendLayout();
            this.uiToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_groupBoxNetParameter
            // 
            this.m_groupBoxNetParameter.BackColor = Color.Transparent;
            this.m_groupBoxNetParameter.Controls.Add(this.m_comboBoxToNodeField);
            this.m_groupBoxNetParameter.Controls.Add(this.m_comboBoxFromNodeField);
            this.m_groupBoxNetParameter.Controls.Add(this.m_comboBoxEdgeIDField);
            this.m_groupBoxNetParameter.Controls.Add(this.m_comboBoxNodeIDField);
            this.m_groupBoxNetParameter.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxNetParameter.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxNetParameter.Controls.Add(this.m_labelToNodeField);
            this.m_groupBoxNetParameter.Controls.Add(this.m_labelFromNodeField);
            this.m_groupBoxNetParameter.Controls.Add(this.m_labelEdgeIDFieled);
            this.m_groupBoxNetParameter.Controls.Add(this.m_labelNodeIDField);
            this.m_groupBoxNetParameter.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxNetParameter.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxNetParameter.Location = new Point(13, 13);
            this.m_groupBoxNetParameter.Name = "m_groupBoxNetParameter";
            this.m_groupBoxNetParameter.Size = new Size(248, 186);
            this.m_groupBoxNetParameter.TabIndex = 0;
            this.m_groupBoxNetParameter.TabStop = false;
            this.m_groupBoxNetParameter.Text = "NetParameter";
            // 
            // m_comboBoxToNodeField
            // 
            this.m_comboBoxToNodeField.BackColor = SystemColors.Window;
            this.m_comboBoxToNodeField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxToNodeField.FormattingEnabled = true;
            this.m_comboBoxToNodeField.Location = new Point(117, 156);
            this.m_comboBoxToNodeField.Name = "m_comboBoxToNodeField";
            this.m_comboBoxToNodeField.Size = new Size(121, 20);
            this.m_comboBoxToNodeField.TabIndex = 6;
            // 
            // m_comboBoxFromNodeField
            // 
            this.m_comboBoxFromNodeField.BackColor = SystemColors.Window;
            this.m_comboBoxFromNodeField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxFromNodeField.FormattingEnabled = true;
            this.m_comboBoxFromNodeField.Location = new Point(117, 128);
            this.m_comboBoxFromNodeField.Name = "m_comboBoxFromNodeField";
            this.m_comboBoxFromNodeField.Size = new Size(121, 20);
            this.m_comboBoxFromNodeField.TabIndex = 5;
            // 
            // m_comboBoxEdgeIDField
            // 
            this.m_comboBoxEdgeIDField.BackColor = SystemColors.Window;
            this.m_comboBoxEdgeIDField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxEdgeIDField.FormattingEnabled = true;
            this.m_comboBoxEdgeIDField.Location = new Point(117, 102);
            this.m_comboBoxEdgeIDField.Name = "m_comboBoxEdgeIDField";
            this.m_comboBoxEdgeIDField.Size = new Size(121, 20);
            this.m_comboBoxEdgeIDField.TabIndex = 4;
            // 
            // m_comboBoxNodeIDField
            // 
            this.m_comboBoxNodeIDField.BackColor = SystemColors.Window;
            this.m_comboBoxNodeIDField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxNodeIDField.FormattingEnabled = true;
            this.m_comboBoxNodeIDField.Location = new Point(117, 76);
            this.m_comboBoxNodeIDField.Name = "m_comboBoxNodeIDField";
            this.m_comboBoxNodeIDField.Size = new Size(121, 20);
            this.m_comboBoxNodeIDField.TabIndex = 3;
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.BackColor = SystemColors.Control;
            this.m_comboBoxSourceDataset.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.Location = new Point(117, 48);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.Size = new Size(121, 22);
            this.m_comboBoxSourceDataset.TabIndex = 2;
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.BackColor = SystemColors.Control;
            this.m_comboBoxSourceDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new Point(117, 20);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new Size(121, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            // 
            // m_labelToNodeField
            // 
            this.m_labelToNodeField.AutoSize = true;
            this.m_labelToNodeField.BackColor = Color.Transparent;
            this.m_labelToNodeField.Location = new Point(6, 159);
            this.m_labelToNodeField.Name = "m_labelToNodeField";
            this.m_labelToNodeField.Size = new Size(71, 12);
            this.m_labelToNodeField.TabIndex = 0;
            this.m_labelToNodeField.Text = "ToNodeField";
            // 
            // m_labelFromNodeField
            // 
            this.m_labelFromNodeField.AutoSize = true;
            this.m_labelFromNodeField.BackColor = Color.Transparent;
            this.m_labelFromNodeField.Location = new Point(6, 132);
            this.m_labelFromNodeField.Name = "m_labelFromNodeField";
            this.m_labelFromNodeField.Size = new Size(83, 12);
            this.m_labelFromNodeField.TabIndex = 0;
            this.m_labelFromNodeField.Text = "FromNodeField";
            // 
            // m_labelEdgeIDFieled
            // 
            this.m_labelEdgeIDFieled.AutoSize = true;
            this.m_labelEdgeIDFieled.BackColor = Color.Transparent;
            this.m_labelEdgeIDFieled.Location = new Point(6, 105);
            this.m_labelEdgeIDFieled.Name = "m_labelEdgeIDFieled";
            this.m_labelEdgeIDFieled.Size = new Size(71, 12);
            this.m_labelEdgeIDFieled.TabIndex = 0;
            this.m_labelEdgeIDFieled.Text = "EdgeIDField";
            // 
            // m_labelNodeIDField
            // 
            this.m_labelNodeIDField.AutoSize = true;
            this.m_labelNodeIDField.BackColor = Color.Transparent;
            this.m_labelNodeIDField.Location = new Point(6, 79);
            this.m_labelNodeIDField.Name = "m_labelNodeIDField";
            this.m_labelNodeIDField.Size = new Size(71, 12);
            this.m_labelNodeIDField.TabIndex = 0;
            this.m_labelNodeIDField.Text = "NodeIDField";
            // 
            // m_labelSourceDataset
            // 
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = Color.Transparent;
            this.m_labelSourceDataset.Location = new Point(6, 51);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new Size(47, 12);
            this.m_labelSourceDataset.TabIndex = 0;
            this.m_labelSourceDataset.Text = "Dataset";
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = Color.Transparent;
            this.m_labelSourceDatasource.Location = new Point(6, 23);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new Size(65, 12);
            this.m_labelSourceDatasource.TabIndex = 0;
            this.m_labelSourceDatasource.Text = "DataSource";
            // 
            // m_groupBoxBuildDirection
            // 
            this.m_groupBoxBuildDirection.BackColor = Color.Transparent;
            this.m_groupBoxBuildDirection.Controls.Add(this.m_textBoxDirectionField);
            this.m_groupBoxBuildDirection.Controls.Add(this.m_textBoxNodeTypeField);
            this.m_groupBoxBuildDirection.Controls.Add(this.m_labelDirection);
            this.m_groupBoxBuildDirection.Controls.Add(this.m_labelNodetypeField);
            this.m_groupBoxBuildDirection.Location = new Point(13, 205);
            this.m_groupBoxBuildDirection.Name = "m_groupBoxBuildDirection";
            this.m_groupBoxBuildDirection.Size = new Size(248, 77);
            this.m_groupBoxBuildDirection.TabIndex = 7;
            this.m_groupBoxBuildDirection.TabStop = false;
            this.m_groupBoxBuildDirection.Text = "BuildDirection";
            // 
            // m_textBoxDirectionField
            // 
            this.m_textBoxDirectionField.Location = new Point(117, 48);
            this.m_textBoxDirectionField.Name = "m_textBoxDirectionField";
            this.m_textBoxDirectionField.Size = new Size(121, 21);
            this.m_textBoxDirectionField.TabIndex = 9;
            // 
            // m_textBoxNodeTypeField
            // 
            this.m_textBoxNodeTypeField.Location = new Point(117, 21);
            this.m_textBoxNodeTypeField.Name = "m_textBoxNodeTypeField";
            this.m_textBoxNodeTypeField.Size = new Size(121, 21);
            this.m_textBoxNodeTypeField.TabIndex = 8;
            // 
            // m_labelDirection
            // 
            this.m_labelDirection.AutoSize = true;
            this.m_labelDirection.BackColor = Color.Transparent;
            this.m_labelDirection.Location = new Point(6, 51);
            this.m_labelDirection.Name = "m_labelDirection";
            this.m_labelDirection.Size = new Size(59, 12);
            this.m_labelDirection.TabIndex = 7;
            this.m_labelDirection.Text = "Direction";
            // 
            // m_labelNodetypeField
            // 
            this.m_labelNodetypeField.AutoSize = true;
            this.m_labelNodetypeField.BackColor = Color.Transparent;
            this.m_labelNodetypeField.Location = new Point(8, 24);
            this.m_labelNodetypeField.Name = "m_labelNodetypeField";
            this.m_labelNodetypeField.Size = new Size(83, 12);
            this.m_labelNodetypeField.TabIndex = 7;
            this.m_labelNodetypeField.Text = "nodeTypeField";
            // 
            // uiToolStrip1
            // 
            this.uiToolStrip1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.uiToolStrip1.AutoSize = false;
            this.uiToolStrip1.Dock = DockStyle.None;
            this.uiToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.uiToolStrip1.ImageScalingSize = new Size(24, 24);
            this.uiToolStrip1.Items.AddRange(new ToolStripItem[] {
                this.m_toolStripButtonImport,
                this.m_toolStripButtonExport,
                this.toolStripSeparator1,
                this.m_toolStripButtonSelectAll,
                this.m_toolStripButtonReSelect,
                this.toolStripSeparator2,
                this.m_toolStripButtonRemove,
                this.toolStripSeparator3,
                this.m_toolStripButtonUniformSet});
            this.uiToolStrip1.Location = new Point(267, 13);
            this.uiToolStrip1.Name = "uiToolStrip1";
            this.uiToolStrip1.Size = new Size(401, 31);
            this.uiToolStrip1.TabIndex = 10;
            this.uiToolStrip1.Text = "uiToolStrip1";
            // 
            // m_toolStripButtonImport
            // 
            this.m_toolStripButtonImport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonImport.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonImport.Name = "m_toolStripButtonImport";
            this.m_toolStripButtonImport.Size = new Size(28, 28);
            this.m_toolStripButtonImport.Text = "toolStripButton1";
            // 
            // m_toolStripButtonExport
            // 
            this.m_toolStripButtonExport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonExport.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonExport.Name = "m_toolStripButtonExport";
            this.m_toolStripButtonExport.Size = new Size(28, 28);
            this.m_toolStripButtonExport.Text = "toolStripButton2";
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new Size(28, 28);
            this.m_toolStripButtonSelectAll.Text = "toolStripButton3";
            // 
            // m_toolStripButtonReSelect
            // 
            this.m_toolStripButtonReSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonReSelect.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonReSelect.Name = "m_toolStripButtonReSelect";
            this.m_toolStripButtonReSelect.Size = new Size(28, 28);
            this.m_toolStripButtonReSelect.Text = "toolStripButton4";
            // 
            // m_toolStripButtonRemove
            // 
            this.m_toolStripButtonRemove.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemove.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
            this.m_toolStripButtonRemove.Size = new Size(28, 28);
            this.m_toolStripButtonRemove.Text = "toolStripButton5";
            // 
            // m_toolStripButtonUniformSet
            // 
            this.m_toolStripButtonUniformSet.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonUniformSet.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonUniformSet.Name = "m_toolStripButtonUniformSet";
            this.m_toolStripButtonUniformSet.Size = new Size(28, 28);
            this.m_toolStripButtonUniformSet.Text = "toolStripButton6";
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            this.m_dataGridView.BackgroundColor = SystemColors.ButtonHighlight;
            this.m_dataGridView.BorderStyle = BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Location = new Point(267, 47);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new Size(401, 235);
            this.m_dataGridView.TabIndex = 3;
            this.m_dataGridView.TabStop = false;
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonOk.Location = new Point(512, 294);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new Size(75, 23);
            this.m_buttonOk.TabIndex = 11;
            this.m_buttonOk.Text = "OK";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(593, 294);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new Size(75, 23);
            this.m_buttonCancel.TabIndex = 12;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 31);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 31);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 31);
            // 
            // _FormBuildFicilityNetwork3DDirections
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(680, 329);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.Controls.Add(this.m_dataGridView);
            this.Controls.Add(this.uiToolStrip1);
            this.Controls.Add(this.m_groupBoxBuildDirection);
            this.Controls.Add(this.m_groupBoxNetParameter);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormBuildFicilityNetwork3DDirections";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "_FormBuildFicilityNetwork3DDirections";
            this.m_groupBoxNetParameter.ResumeLayout(false);
            this.m_groupBoxNetParameter.PerformLayout();
            this.m_groupBoxBuildDirection.ResumeLayout(false);
            this.m_groupBoxBuildDirection.PerformLayout();
            this.uiToolStrip1.ResumeLayout(false);
            this.uiToolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 内部类FacilityNodeInfo3D
        /// </summary>
        public class FacilityNodeInfo3D
        {
            //nodeID信息
            private int m_nodeID;
            //ID信息
            private int m_ID;
            //经度信息
            private double m_x;
            //纬度信息
            private double m_y;
            //Z信息
            private double m_z;
            //点类型
            private int m_nodeType;

            //无参构造函数
            //构造默认的点类型
            public FacilityNodeInfo3D()
            {
                // A new node defaults to the source type and to an ID of -1 until an import gives
                // it its SmID. Imports overwrite the type only when node types were read.
                m_nodeType = SourceNodeType;
                m_ID = -1;
            }
            //ID信息
            /// <summary>
            /// IDbject对象，对应空间网络的ID
            /// </summary>
            public int ID
            {
                // The SmID of the node's record in the child node dataset. RefreshNodeIDs seeks
                // this record to read the node ID again from a different field.
                get
                {
                    return m_ID;
                }
                set
                {
                    m_ID = value;
                }
            }
            //获取或设置结点ID
            /// <summary>
            /// 结点ID
            /// </summary>
            public int NodeID
            {
                get
                {
                    return m_nodeID;
                }

                set
                {
                    m_nodeID = value;
                }
            }

            //获取或设置点的经度信息
            /// <summary>
            /// 经度坐标，当设施网络分析图层类型无效时表结点经度坐标
            /// </summary>
            public double X
            {
                // The node geometry's inner point, in the dataset's own coordinate system.
                // ViewPointOnscene converts it to longitude and latitude when the dataset is
                // projected and the scene is not a globe.
                get
                {
                    return m_x;
                }

                set
                {
                    m_x = value;
                }
            }

            //获取或设置点的纬度信息
            /// <summary>
            /// 纬度坐标，当设施网络分析图层类型无效时表结点维度坐标
            /// </summary>
            public double Y
            {
                get
                {
                    return m_y;
                }

                set
                {
                    m_y = value;
                }
            }

            //获取或设置箭头Z信息
            /// <summary>
            /// 高度坐标，当设施网络分析图层类型无效时该字段无意义
            /// </summary>
            public double Z
            {
                get
                {
                    return m_z;
                }

                set
                {
                    m_z = value;
                }
            }

            //获取或设置结点类型
            /// <summary>
            /// 结点的类型
            /// </summary>
            public int NodeType
            {
                get
                {
                    return m_nodeType;
                }

                set
                {
                    m_nodeType = value;
                }
            }

            /// <summary>
            /// 取得结点的信息，用于结点排序
            /// </summary>
            /// <param name="info1">结点信息1</param>
            /// <param name="info2">结点信息2</param>
            /// <returns>结点信息</returns>
            public static int Compare(FacilityNodeInfo3D info1, FacilityNodeInfo3D info2)
            {
                // Orders by ascending NodeID and returns 0 for equal IDs. A null node sorts before
                // a non-null one, and two nulls compare as equal. For example, NodeIDs 7 and 3
                // give 1, so 3 comes first after List.Sort.
                int result = 0;
                if (info1 == null && info2 != null)
                {
                    result = -1;
                }
                if (info1 != null && info2 == null)
                {
                    result = 1;
                }
                if (info1 != null && info2 != null)
                {
                    if (info1.NodeID < info2.NodeID)
                    {
                        result = -1;
                    }
                    else if (info1.NodeID > info2.NodeID)
                    {
                        result = 1;
                    }
                }

                return result;
            }
        }
    }
}
