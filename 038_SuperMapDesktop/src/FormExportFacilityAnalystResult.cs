/*
 * Saves facility network analysis results, an edge element collection and a node element
 * collection, into two datasets whose datasources and names the user picks. On load the form fills
 * its captions and default names from the constructor arguments and preselects the net instance's
 * target datasource in both combo boxes. Every name or datasource change re-checks whether OK is
 * enabled. OK runs DoExport inside a cancellable progress form: edges are saved, then nodes, while
 * the Stepped handler forwards progress and passes cancellation back to the net instance. The
 * chosen datasources and names are written back to fields that the public properties expose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Controls;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 将设施网络分析结果转换为数据集窗口输出结果到数据源
    /// </summary>
    internal class FormExportFacilityAnalystResult : UIForm
    {
        #region ====== 字段(Field) ======

        /// <summary>
        /// 弧段要素集合
        /// </summary>
        private NetElementCollection m_edgeElements;

        /// <summary>
        /// 弧段数据集窗口结果数据集名称
        /// </summary>
        private string m_edgeResultName = string.Empty;

        /// <summary>
        /// 节点要素集合
        /// </summary>
        private NetElementCollection m_nodeElements;

        /// <summary>
        /// 节点数据集窗口结果数据集名称
        /// </summary>
        private string m_nodeResultName = string.Empty;

        /// <summary>
        /// 进度条对话框
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;

        /// <summary>
        /// Supplies the default target datasource through its layer and performs both saves;
        /// DoExport refuses to save when it is null.
        /// </summary>
        private NetInstance m_netInstance;

        /// <summary>
        /// Null until DoExport copies the combo box selections here; they are read back after the
        /// export to refresh the workspace tree.
        /// </summary>
        private Datasource m_edgeDatasource;
        private Datasource m_nodeDatasource;
        #endregion

        #region ====== 生成代码(Component) ======

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.m_groupBoxEdgeData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultNameEdge = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasourceEdge = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxNodeData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxDatasetNameNode = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelNodeDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasourceNode = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelNodeDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxEdgeData.SuspendLayout();
            this.m_groupBoxNodeData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxEdgeData
            // 
            this.m_groupBoxEdgeData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxEdgeData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxEdgeData.Controls.Add(this.m_textBoxResultNameEdge);
            this.m_groupBoxEdgeData.Controls.Add(this.m_labelDataset);
            this.m_groupBoxEdgeData.Controls.Add(this.m_comboBoxDatasourceEdge);
            this.m_groupBoxEdgeData.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxEdgeData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxEdgeData.Name = "m_groupBoxEdgeData";
            this.m_groupBoxEdgeData.Size = new System.Drawing.Size(328, 81);
            this.m_groupBoxEdgeData.TabIndex = 0;
            this.m_groupBoxEdgeData.TabStop = false;
            this.m_groupBoxEdgeData.Text = "EdgeData";
            // 
            // m_textBoxResultNameEdge
            // 
            this.m_textBoxResultNameEdge.ComboboxDatasource = null;
            this.m_textBoxResultNameEdge.Datasoruce = null;
            this.m_textBoxResultNameEdge.Information = "";
            this.m_textBoxResultNameEdge.Location = new System.Drawing.Point(96, 48);
            this.m_textBoxResultNameEdge.Name = "m_textBoxResultNameEdge";
            this.m_textBoxResultNameEdge.Size = new System.Drawing.Size(226, 21);
            this.m_textBoxResultNameEdge.TabIndex = 3;
            this.m_textBoxResultNameEdge.TextChanged += new System.EventHandler(this.m_textBoxResultNameEdge_TextChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(6, 52);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_comboBoxDatasourceEdge
            // 
            this.m_comboBoxDatasourceEdge.AutoDropDownHeight = false;
            this.m_comboBoxDatasourceEdge.AutoDropDownWidth = false;
            this.m_comboBoxDatasourceEdge.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasourceEdge.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDatasourceEdge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasourceEdge.FormattingEnabled = true;
            this.m_comboBoxDatasourceEdge.IncludeReadOnly = false;
            this.m_comboBoxDatasourceEdge.Information = "";
            this.m_comboBoxDatasourceEdge.Location = new System.Drawing.Point(96, 20);
            this.m_comboBoxDatasourceEdge.Name = "m_comboBoxDatasourceEdge";
            this.m_comboBoxDatasourceEdge.Size = new System.Drawing.Size(226, 22);
            this.m_comboBoxDatasourceEdge.TabIndex = 1;
            this.m_comboBoxDatasourceEdge.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasourceEdge_SelectedIndexChanged);
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(6, 25);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_groupBoxNodeData
            // 
            this.m_groupBoxNodeData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxNodeData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxNodeData.Controls.Add(this.m_textBoxDatasetNameNode);
            this.m_groupBoxNodeData.Controls.Add(this.m_labelNodeDataset);
            this.m_groupBoxNodeData.Controls.Add(this.m_comboBoxDatasourceNode);
            this.m_groupBoxNodeData.Controls.Add(this.m_labelNodeDatasource);
            this.m_groupBoxNodeData.Location = new System.Drawing.Point(12, 99);
            this.m_groupBoxNodeData.Name = "m_groupBoxNodeData";
            this.m_groupBoxNodeData.Size = new System.Drawing.Size(328, 81);
            this.m_groupBoxNodeData.TabIndex = 1;
            this.m_groupBoxNodeData.TabStop = false;
            this.m_groupBoxNodeData.Text = "NodeData";
            // 
            // m_textBoxDatasetNameNode
            // 
            this.m_textBoxDatasetNameNode.ComboboxDatasource = null;
            this.m_textBoxDatasetNameNode.Datasoruce = null;
            this.m_textBoxDatasetNameNode.Information = "";
            this.m_textBoxDatasetNameNode.Location = new System.Drawing.Point(96, 48);
            this.m_textBoxDatasetNameNode.Name = "m_textBoxDatasetNameNode";
            this.m_textBoxDatasetNameNode.Size = new System.Drawing.Size(226, 21);
            this.m_textBoxDatasetNameNode.TabIndex = 3;
            this.m_textBoxDatasetNameNode.TextChanged += new System.EventHandler(this.m_textBoxDatasetNameNode_TextChanged);
            // 
            // m_labelNodeDataset
            // 
            this.m_labelNodeDataset.AutoSize = true;
            this.m_labelNodeDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNodeDataset.Location = new System.Drawing.Point(6, 52);
            this.m_labelNodeDataset.Name = "m_labelNodeDataset";
            this.m_labelNodeDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelNodeDataset.TabIndex = 2;
            this.m_labelNodeDataset.Text = "Dataset:";
            // 
            // m_comboBoxDatasourceNode
            // 
            this.m_comboBoxDatasourceNode.AutoDropDownHeight = false;
            this.m_comboBoxDatasourceNode.AutoDropDownWidth = false;
            this.m_comboBoxDatasourceNode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasourceNode.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDatasourceNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasourceNode.FormattingEnabled = true;
            this.m_comboBoxDatasourceNode.IncludeReadOnly = false;
            this.m_comboBoxDatasourceNode.Information = "";
            this.m_comboBoxDatasourceNode.Location = new System.Drawing.Point(96, 20);
            this.m_comboBoxDatasourceNode.Name = "m_comboBoxDatasourceNode";
            this.m_comboBoxDatasourceNode.Size = new System.Drawing.Size(226, 22);
            this.m_comboBoxDatasourceNode.TabIndex = 1;
            this.m_comboBoxDatasourceNode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasourceNode_SelectedIndexChanged);
            // 
            // m_labelNodeDatasource
            // 
            this.m_labelNodeDatasource.AutoSize = true;
            this.m_labelNodeDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNodeDatasource.Location = new System.Drawing.Point(6, 25);
            this.m_labelNodeDatasource.Name = "m_labelNodeDatasource";
            this.m_labelNodeDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelNodeDatasource.TabIndex = 0;
            this.m_labelNodeDatasource.Text = "Datasource:";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_buttonOK.Location = new System.Drawing.Point(185, 186);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(266, 186);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormExportFacilityAnalystResult
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(351, 220);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_groupBoxNodeData);
            this.Controls.Add(this.m_groupBoxEdgeData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExportFacilityAnalystResult";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ExportFacilityAnalystResult";
            this.Load += new System.EventHandler(this.FormExportFacilityAnalystResult_Load);
            this.m_groupBoxEdgeData.ResumeLayout(false);
            this.m_groupBoxEdgeData.PerformLayout();
            this.m_groupBoxNodeData.ResumeLayout(false);
            this.m_groupBoxNodeData.PerformLayout();
            this.ResumeLayout(false);

        }

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxEdgeData;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxResultNameEdge;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasourceEdge;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxNodeData;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxDatasetNameNode;
        private SuperMap.Desktop.UI.UILabel m_labelNodeDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasourceNode;
        private SuperMap.Desktop.UI.UILabel m_labelNodeDatasource;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;

        #endregion

        #region ====== 构造函数(ConstractMethod) ======

        /// <summary>
        /// 构造方法，将网络分析结果转出为结果数据集
        /// </summary>
        /// <param name="edgeElements">弧段要素集合</param>
        /// <param name="edgeResultName">弧段数据集窗口结果数据集名称</param>
        /// <param name="nodeElements">节点要素集合</param>
        /// <param name="nodeResultName">节点数据集窗口结果数据集名称</param>
        /// <param name="netInstance">待转出结果的网络分析实例</param>
        public FormExportFacilityAnalystResult(NetElementCollection edgeElements, string edgeResultName,
            NetElementCollection nodeElements, string nodeResultName, NetInstance netInstance)
        {
            // Controls must exist before the arguments are stored, but the arguments are pushed
            // into the controls only in the Load handler, so setting the name properties before
            // the form is shown changes the initial captions and text.
            InitializeComponent();

            this.m_edgeElements = edgeElements;
            this.m_nodeElements = nodeElements;
            this.m_edgeResultName = edgeResultName;
            this.m_nodeResultName = nodeResultName;
            this.m_netInstance = netInstance;
        }

        /// <summary>
        /// Whatever is set here is overwritten by the combo box selections when DoExport runs.
        /// </summary>
        public Datasource EdgeDatasource
        {
            get { return this.m_edgeDatasource; }
            set { this.m_edgeDatasource = value; }
        }

        public Datasource NodeDatasource
        {
            get { return this.m_nodeDatasource; }
            set { this.m_nodeDatasource = value; }
        }

        /// <summary>
        /// Before Load these values seed the group box caption and the name box; after an export
        /// they return the names that were typed.
        /// </summary>
        public string EdgeDatasetName
        {
            get { return this.m_edgeResultName; }
            set { this.m_edgeResultName = value; }
        }
        public string NodeDatasetName
        {
            get { return this.m_nodeResultName; }
            set { this.m_nodeResultName = value; }
        }
        #endregion

        #region ====== 方法(Function) ======

        /// <summary>
        /// 设置控件的显示内容
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = NetworkAnalystResources.String_SaveResultToDataset;
                // Each group box caption and its name box start from the same result name.
                this.m_groupBoxEdgeData.Text = this.m_edgeResultName;
                this.m_groupBoxNodeData.Text = this.m_nodeResultName;
                this.m_textBoxResultNameEdge.Text = this.m_edgeResultName;
                this.m_textBoxDatasetNameNode.Text = this.m_nodeResultName;

                this.m_labelDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
                this.m_labelDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
                this.m_labelNodeDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
                this.m_labelNodeDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;

                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            } 
        }

        /// <summary>
        /// 填充数据源列表并置为缺省数据源
        /// </summary>
        private void FillControl()
        {
            try
            {
                this.m_textBoxResultNameEdge.ComboboxDatasource = m_comboBoxDatasourceEdge;
                this.m_textBoxDatasetNameNode.ComboboxDatasource = m_comboBoxDatasourceNode;

                // Both combo boxes start on the same target datasource, so edges and nodes go to
                // one datasource unless the user changes one; a missing layer or environment
                // throws here and is only logged.
                this.m_comboBoxDatasourceEdge.SelectedDatasource = m_netInstance.NetLayer.NetEnvironment.TargetDatasource;
                this.m_comboBoxDatasourceNode.SelectedDatasource = m_netInstance.NetLayer.NetEnvironment.TargetDatasource;
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            } 
        }

        /// <summary>
        /// 检查"确定"按钮是否可用
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                // OK stays usable only while neither name box reports an error; both boxes are
                // checked on every change, not just the one that changed.
                this.m_buttonOK.Enabled = !this.m_textBoxDatasetNameNode.IsError && !this.m_textBoxResultNameEdge.IsError;
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region ====== 事件(Event) ======

        /// <summary>
        /// 当弧段结果数据集名称发生改变时调用
        /// </summary>
        private void m_textBoxResultNameEdge_TextChanged(object sender, EventArgs e)
        {
            // All four change handlers share this single check, so any name or datasource edit
            // re-evaluates the button.
            this.CheckButtonOKEnabled();
        }

        /// <summary>
        /// 当节点结果数据集名称发生改变时调用
        /// </summary>
        private void m_textBoxDatasetNameNode_TextChanged(object sender, EventArgs e)
        {
            this.CheckButtonOKEnabled();
        }

        /// <summary>
        /// 当弧段数据源列表的选中索引发生更改时调用
        /// </summary>
        private void m_comboBoxDatasourceEdge_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CheckButtonOKEnabled();
        }

        /// <summary>
        /// 当节点数据源列表的选中索引发生更改时调用
        /// </summary>
        private void m_comboBoxDatasourceNode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CheckButtonOKEnabled();
        }

        /// <summary>
        /// 用户窗口加载
        /// </summary>
        private void FormExportFacilityAnalystResult_Load(object sender, EventArgs e)
        {
            try
            {
                // 为控件设置语言
                this.InitializeResources();

                // 初始化控件状态
                this.FillControl();
                // Usage is recorded as run on load, while the start, success and failure of the
                // export are recorded separately in DoExport.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.exportFacilityAnalystResult);

            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当用户点击确定按钮时调用
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The finally block restores the cursor even if the progress form throws.
                this.Cursor = Cursors.WaitCursor;
                // Kept in a field so DoExport and the Stepped handler can both read IsCancel and
                // report progress to the same form.
                this.m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                // The boolean that DoExport returns becomes the export outcome here.
                bool isResultSuccess = this.m_progressForm.DoWork(this.DoExport);

                // Both datasources are refreshed whether the export succeeded, failed or was
                // cancelled; when edges and nodes share one datasource it is refreshed twice.
                UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_edgeDatasource);
                UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_nodeDatasource);

                // On failure the dialog result is left unset and OK has no dialog result of its
                // own, so the form stays open and the user can retry.
                if (isResultSuccess)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 执行数据集的导出
        /// </summary>
        private bool DoExport()
        {
            // Stays false when the inputs are incomplete or an exception is thrown before either
            // save assigns it.
            bool result = false;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.exportFacilityAnalystResult);
                // The control values are captured into fields here, which is what EdgeDatasource,
                // NodeDatasource and the name properties return after the dialog closes.
                this.m_edgeDatasource = this.m_comboBoxDatasourceEdge.SelectedDatasource;
                this.m_nodeDatasource = this.m_comboBoxDatasourceNode.SelectedDatasource;
                this.m_edgeResultName = this.m_textBoxResultNameEdge.Text;
                this.m_nodeResultName = this.m_textBoxDatasetNameNode.Text;

                // All five inputs must be present; otherwise failure is recorded and nothing is
                // saved.
                if (this.m_netInstance != null && this.m_nodeDatasource != null && this.m_edgeDatasource != null &&
                    !string.IsNullOrEmpty(this.m_edgeResultName) && !string.IsNullOrEmpty(this.m_nodeResultName))
                {
                    // Progress is reset and the handler is attached before either save, so both
                    // saves report through the same progress form.
                    this.m_netInstance.ProgressPercent = 0;
                    this.m_netInstance.Stepped += this.ActiveNetInstance_Stepped;

                    // Cancellation is checked before each save. A cancel that arrives after the
                    // edges are written skips only the node save, and the result becomes false.
                    if (!this.m_progressForm.IsCancel)
                    {
                        result = this.m_netInstance.SaveLineDataset(this.m_edgeElements, this.m_edgeDatasource, this.m_edgeResultName, 60);
                    }
                    if (!this.m_progressForm.IsCancel)
                    {
                        // The result holds what both saves report and is checked again after
                        // them, so a failed or cancelled save leaves it false.
                        result = this.m_netInstance.SavePointDataset(this.m_nodeElements, this.m_nodeDatasource, this.m_nodeResultName, 40) && result;
                    }
                    result = result && !this.m_progressForm.IsCancel;
                    // Success is recorded only when both saves succeeded and nothing was
                    // cancelled; a cancel or a save that returns false records neither success nor
                    // failure. For example, if the edge save returns true and the node save
                    // returns false, result ends false, but the edge dataset has already been
                    // written.
                    if (result)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.exportFacilityAnalystResult);
                    }
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.exportFacilityAnalystResult);
                }
            }
            catch (Exception error)
            {
                // An exception is recorded as a failure and logged under the same function id.
                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.exportFacilityAnalystResult);
                Application.ActiveApplication.Output.Output(error, InfoType.Exception, FunctionID.exportFacilityAnalystResult);
            }
            finally
            {
                // The handler is detached in finally so that repeated OK clicks do not stack
                // handlers on the shared net instance; the null guard matches the subscription,
                // which happens only when the instance exists.
                if (this.m_netInstance != null)
                {
                    this.m_netInstance.Stepped -= this.ActiveNetInstance_Stepped;
                }
            }
            return result;
        }

        /// <summary>
        /// Forwards each progress step from the net instance to the progress form and turns a user
        /// cancel into a request for the running save to stop.
        /// </summary>
        private void ActiveNetInstance_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (this.m_progressForm != null)
                {
                    this.m_progressForm.UpdateProgress(e.Title, e.Message, e.Percent, e.RemainTime);
                }
                // A missing progress form also cancels, because there is then no way to show
                // progress or to receive a cancel from the user.
                if (this.m_progressForm == null || this.m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error, InfoType.Exception, FunctionID.exportFacilityAnalystResult);
            }
        }
        #endregion
    }
}
