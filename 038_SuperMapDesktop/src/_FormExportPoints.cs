/*
 * Dialog that writes a list of facility nodes into a new point dataset. OnLoad fills the labels,
 * seeds default dataset and field names, copies them and the current datasource into the controls,
 * and only then hooks the control events. Each change of datasource or of a name box re-runs
 * SetButtonOKEnabled. Clicking OK picks either SelectedNodeInfos or NodeInfos, and BuildDataset
 * creates the dataset, adds the node type and optional node ID fields, then batch-appends one
 * point per node. The build helpers log and rethrow, so a failure inside AppendNodes is written to
 * the output window three times before the click handler swallows it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal partial class _FormExportPoints : UIForm
    {
        /// <summary>
        /// All nodes available for export, set by the caller through NodeInfos and read only when
        /// OK is clicked with the check box cleared.
        /// </summary>
        private List<FacilityNodeInfo> m_nodeInfos = null;

        /// <summary>
        /// Subset exported when the only-save-selected box is checked. AppendNodes sorts whichever
        /// list it receives in place, so the caller sees the new order afterwards.
        /// </summary>
        private List<FacilityNodeInfo> m_selectedNodeInfos = null;

        public List<FacilityNodeInfo> NodeInfos
        {
            get { return m_nodeInfos; }
            set { m_nodeInfos = value; }
        }

        public List<FacilityNodeInfo> SelectedNodeInfos
        {
            get { return m_selectedNodeInfos; }
            set { m_selectedNodeInfos = value; }
        }

        /// <summary>
        /// Set only by the two-argument constructor; the parameterless one leaves it empty.
        /// </summary>
        private string m_innerLinkField = "";           //edgeids字段

        /// <summary>
        /// Defaults for the three name boxes, filled by InitializeParameter and pushed into the
        /// controls by UpDateControlsValue.
        /// </summary>
        private string m_targetDataset = "";
        private string m_nodeTypeField = "";
        private string m_relateField = "";
        /// <summary>
        /// Target datasource, taken from the constructor and then replaced whenever the combo box
        /// selection changes. While it is null, SetButtonOKEnabled keeps OK disabled.
        /// </summary>
        private SuperMap.Data.Datasource m_datasource = null;

        //判断是否已经注册事件
        private bool m_isRegisterEvents = false;

        public _FormExportPoints()
        {
            InitializeComponent();
            m_isRegisterEvents = false;
        }

        public _FormExportPoints(Datasource currentDatasource, string innerLinkField)
        {
            InitializeComponent();   
            m_datasource = currentDatasource;
            m_innerLinkField = innerLinkField;
            m_isRegisterEvents = false;
        }

        /// <summary>
        /// The order matters: defaults must be set before UpDateControlsValue copies them into the
        /// controls, and RegisterEvents comes last so those initial Text and SelectedDatasource
        /// assignments do not fire the change handlers.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.InitializeResources();

            this.InitializeParameter();

            this.UpDateControlsValue();

            this.RegisterEvents();
        }

        /// <summary>
        /// 设置多语言
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = NetworkAnalystResources.String_ExportNodes;
                this.m_labelTargetDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelTargetDataset.Text = Resources.String_Label_Dataset;
                this.m_labelNodeTypeField.Text = NetworkAnalystResources.String_BuildFacility_NodeTypeField;
                this.m_labelRelateField.Text = NetworkAnalystResources.String_Label_NodeIDField;
                this.m_checkBoxSaveSelected.Text = NetworkAnalystResources.String_CheckBox_OnlySaveSelected;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (System.Exception ex)
            {
                // An exception here stops the remaining assignments, so the labels after the
                // failing one keep their designer text.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
    
            }
        }

        /// <summary>
        /// 初始化参数化
        /// </summary>
        private void InitializeParameter()
        {
            try
            {
                // Default target name and field names. The user may edit them in the text boxes,
                // and the build methods read the boxes, not these fields.
                m_targetDataset = "NewStopDT";
                m_relateField = "NodeID";
                m_nodeTypeField = "NodeType";
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新控件value
        /// </summary>
        private void UpDateControlsValue()
        {
            try
            {
                m_comboBoxTargetDatasource.SelectedDatasource = m_datasource;
                // The dataset name box is given the same datasource as the combo box.
                m_textBoxTargetDataset.Datasoruce = m_datasource;
                this.m_textBoxTargetDataset.Text = m_targetDataset;
                this.m_textBoxNodeTypeField.Text = m_nodeTypeField;
                this.m_textBoxRelateField.Text = m_relateField;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
    
            }
        }

        /// <summary>
        /// 绑定控件事件
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                // This flag is the only guard against adding each handler twice.
                if (!this.m_isRegisterEvents)
                {
                    this.m_comboBoxTargetDatasource.SelectedIndexChanged += new System.EventHandler(m_comboBoxTargetDatasource_SelectedIndexChanged);
                    this.m_textBoxTargetDataset.TextChanged += new System.EventHandler(this.ControlsValueChanged);
                    this.m_textBoxRelateField.TextChanged += new System.EventHandler(this.ControlsValueChanged);
                    this.m_textBoxNodeTypeField.TextChanged += new System.EventHandler(this.ControlsValueChanged);
                    this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
    
            }
        }

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_buttonOK_Click(object sender, EventArgs e)
        {
            //设置鼠标等待
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                //是否只存储选中的结果导引站点
                if (m_checkBoxSaveSelected.Checked)
                {
                    this.BuildDataset(m_selectedNodeInfos);
                }
                else
                {
                    this.BuildDataset(m_nodeInfos);
                }
                // Reached only if BuildDataset returned normally.
                this.DialogResult = DialogResult.OK;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
    
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // The finally block closes the dialog even when export threw; DialogResult is OK
                // only when the dataset was created, and failures are written to the output window.
                this.Close();
            }
        }

        /// <summary>
        /// 构建数据集
        /// </summary>
        /// <param name="nodeInfos">站点集合</param>
        private void BuildDataset(List<FacilityNodeInfo> nodeInfos)
        {
            try
            {
                // The name is read from the text box at click time, so the user's edits are used.
                string newDatasetName = this.m_textBoxTargetDataset.Text;
                DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo();
                datasetVectorInfo.Name = newDatasetName;
                datasetVectorInfo.Type = DatasetType.Point;

                // Create adds the dataset to m_datasource. If it throws, no fields or records are
                // written and the exception is logged here and passed up to the OK handler.
                DatasetVector datasetPoint = m_datasource.Datasets.Create(datasetVectorInfo);

                // Fields must exist before AppendNodes writes attribute values keyed by their
                // names.
                this.BuildFieldInfos(datasetPoint);

                this.AppendNodes(datasetPoint, nodeInfos);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                // Rethrow so that m_buttonOK_Click skips setting DialogResult.OK.
                throw;
            }
        }

        /// <summary>
        /// 字段
        /// </summary>
        /// <param name="datasetVector"></param>
        private void BuildFieldInfos(DatasetVector datasetVector)
        {
            try
            {
                string relateField = this.m_textBoxRelateField.Text;
                string nodeTypeField = this.m_textBoxNodeTypeField.Text;

                FieldInfos fieldInfos = datasetVector.FieldInfos;

                FieldInfo nodeTypeFieldInfo = new FieldInfo();
                // Node type is a required Int32 column defaulting to 1. It is added
                // unconditionally, unlike the relate field below.
                nodeTypeFieldInfo.Type = FieldType.Int32;
                nodeTypeFieldInfo.IsRequired = true;
                nodeTypeFieldInfo.DefaultValue = "1";
                nodeTypeFieldInfo.Name = nodeTypeField;
                nodeTypeFieldInfo.Caption = nodeTypeField;

                fieldInfos.Add(nodeTypeFieldInfo);

                //nodeId字段
                if (relateField != null && relateField != String.Empty)
                {
                    // Optional node ID column, required, with a default of -1. With an empty name
                    // box the dataset gets only the node type field.
                    FieldInfo relateFieldInfo = new FieldInfo();
                    relateFieldInfo.Type = FieldType.Int32;
                    relateFieldInfo.IsRequired = true;
                    relateFieldInfo.DefaultValue = "-1";
                    relateFieldInfo.Name = relateField;
                    relateFieldInfo.Caption = relateField;

                    fieldInfos.Add(relateFieldInfo);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                throw;
            }
        }

        /// <summary>
        /// 添加站点
        /// </summary>
        /// <param name="datasetVector"></param>
        /// <param name="nodeInfos"></param>
        private void AppendNodes(DatasetVector datasetVector, List<FacilityNodeInfo> nodeInfos)
        {
            try
            {
                string relateField = this.m_textBoxRelateField.Text;
                string nodeTypeField = this.m_textBoxNodeTypeField.Text;

                // One dictionary is reused for every record. The same keys are overwritten on each
                // pass, so no value from the previous node survives.
                Dictionary<string, object> dictAttributes = new Dictionary<string, object>();

                // The recordset is opened for editing, and batch mode groups the AddNew calls with
                // 2000 as the batch record limit; batch.Update commits them.
                Recordset recordset = datasetVector.GetRecordset(false, CursorType.Dynamic);

                Recordset.BatchEditor batch = recordset.Batch;
                batch.MaxRecordCount = 2000;

                batch.Begin();

                //按照nodeID升序排列
                nodeInfos.Sort(new Comparison<FacilityNodeInfo>(FacilityNodeInfo.Compare));

                // The sort above changes the caller's list. A null list fails there, and the
                // exception is logged and rethrown like any other failure.
                for (int i = 0; i < nodeInfos.Count; i++)
                {
                    FacilityNodeInfo nodeInfo = nodeInfos[i];

                    // Each node becomes a point at its coordinates; for example, X = 120.5 and Y =
                    // 30.2 give a GeoPoint at (120.5, 30.2).
                    SuperMap.Data.GeoPoint tempGeoPoint = new SuperMap.Data.GeoPoint(new Point2D(nodeInfo.X, nodeInfo.Y));

                    dictAttributes[nodeTypeField] = nodeInfo.NodeType;

                    //nodeId
                    if (relateField != null && relateField != String.Empty)
                    {
                        dictAttributes[relateField] = nodeInfo.NodeID;
                    }

                    recordset.AddNew(tempGeoPoint, dictAttributes);

                    tempGeoPoint.Dispose();
                }

                // Commits the pending batch before the recordset is disposed.
                batch.Update();
                recordset.Dispose();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                throw;
            }
        }

        void m_comboBoxTargetDatasource_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Keeps m_datasource in step with the combo box so BuildDataset creates the
                // dataset where the user chose, and points the name box at it before rechecking
                // OK.
                m_datasource = this.m_comboBoxTargetDatasource.SelectedDatasource;
                this.m_textBoxTargetDataset.Datasoruce = m_datasource;

                SetButtonOKEnabled();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
    
            }        
        }

        /// <summary>
        /// 控件的value发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlsValueChanged(object sender, System.EventArgs e)
        {
            // Shared by all three name boxes, so any text edit re-evaluates the OK button.
            try
            {
                //设置确定按钮可用状态
                SetButtonOKEnabled();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置确定按钮状态
        /// </summary>
        private void SetButtonOKEnabled()
        {
            try
            {
                // Start disabled and enable only when every check passes, so an exception during
                // the checks leaves OK disabled.
                this.m_buttonOK.Enabled = false;

                // Requires a datasource and no error flag on any of the three name boxes; a single
                // flagged box is enough to keep OK disabled.
                if (m_datasource != null 
                    && !this.m_textBoxTargetDataset.IsError 
                    && !this.m_textBoxRelateField.IsError 
                    && !this.m_textBoxNodeTypeField.IsError)
                {
                    this.m_buttonOK.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
