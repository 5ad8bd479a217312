/*
 * Provides the parameter panel and run logic for a stream link node in a hydrology process flow.
 * The user picks a stream grid and a flow direction grid, each from a datasource, plus a target
 * datasource and result name, and Execute passes them to HydrologyAnalyst.StreamLink. When Process
 * is assigned inside a drawn flow, InitializeParameters registers six NodeParameter objects with
 * the process manager, and TransferParas links the two input pairs to the outputs of an upstream
 * FlowDirection or GetStream node. Each input's GiveUpPassOn flag records whether the upstream
 * value or the user's own choice is used, and IsReady, OnLoad, the combo handlers and
 * UpdateSourceData keep that flag and the combo boxes in step. Those parameter objects must exist
 * before the panel loads or IsReady is read, because both read their IDs.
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
using SuperMap.Analyst.TerrainAnalyst;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 河网分级面板
    /// </summary>
    internal class ControlProcessStreamLink : ControlProcessBase
    {
        #region 控件定义

        /// <summary>
        /// Designer component container; Dispose releases it only when it is non-null and a managed
        /// dispose is requested.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// The panel has three group boxes stacked top to bottom: stream input at y=3, direction
        /// input at y=84 and target output at y=165. InitializeResources replaces their English
        /// designer captions on load.
        /// </summary>
        protected UIGroupBox m_groupBoxStreamData;
        protected UILabel m_labelStreamDataset;
        protected ComboBoxDataset m_comboBoxStreamDataset;
        protected ComboBoxDatasource m_comboBoxStreamDatasource;
        protected UILabel m_labelStreamDatasource;
        protected UILabel m_labelTargetDataset;
        protected UILabel m_labelDirectionDataset;
        protected UIGroupBox m_groupBoxTargetData;
        protected UILabel m_labelTargetDatasource;
        protected TextBoxDatasetName m_textBoxTargetDataset;
        protected ComboBoxDatasource m_comboBoxTargetDatasource;        
        protected UILabel m_labelDirectionDatasource;
        protected UIGroupBox m_groupBoxDirectionData;
        protected ComboBoxDataset m_comboBoxDirectionDataset;
        protected ComboBoxDatasource m_comboBoxDirectionDatasource;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose call, not from a finalizer,
            // following the standard WinForms dispose pattern.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxStreamData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelStreamDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxStreamDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxStreamDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelStreamDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTargetDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDirectionDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxTargetData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelTargetDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTargetDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_comboBoxTargetDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDirectionDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxDirectionData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxDirectionDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxDirectionDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxStreamData.SuspendLayout();
            this.m_groupBoxTargetData.SuspendLayout();
            this.m_groupBoxDirectionData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxStreamData
            // 
            this.m_groupBoxStreamData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxStreamData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxStreamData.Controls.Add(this.m_labelStreamDataset);
            this.m_groupBoxStreamData.Controls.Add(this.m_comboBoxStreamDataset);
            this.m_groupBoxStreamData.Controls.Add(this.m_comboBoxStreamDatasource);
            this.m_groupBoxStreamData.Controls.Add(this.m_labelStreamDatasource);
            this.m_groupBoxStreamData.Location = new System.Drawing.Point(12, 3);
            this.m_groupBoxStreamData.Name = "m_groupBoxStreamData";
            this.m_groupBoxStreamData.Size = new System.Drawing.Size(321, 75);
            this.m_groupBoxStreamData.TabIndex = 0;
            this.m_groupBoxStreamData.TabStop = false;
            this.m_groupBoxStreamData.Text = "StreamData";
            // 
            // m_labelStreamDataset
            // 
            this.m_labelStreamDataset.AutoSize = true;
            this.m_labelStreamDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStreamDataset.Location = new System.Drawing.Point(6, 49);
            this.m_labelStreamDataset.Name = "m_labelStreamDataset";
            this.m_labelStreamDataset.Size = new System.Drawing.Size(89, 12);
            this.m_labelStreamDataset.TabIndex = 2;
            this.m_labelStreamDataset.Text = "StreamDataset:";
            // 
            // m_comboBoxStreamDataset
            // 
            this.m_comboBoxStreamDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxStreamDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxStreamDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxStreamDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStreamDataset.FormattingEnabled = true;
            this.m_comboBoxStreamDataset.IsFirstItemEmpty = false;
            this.m_comboBoxStreamDataset.Location = new System.Drawing.Point(100, 44);
            this.m_comboBoxStreamDataset.Name = "m_comboBoxStreamDataset";
            this.m_comboBoxStreamDataset.Size = new System.Drawing.Size(215, 22);
            this.m_comboBoxStreamDataset.TabIndex = 3;
            this.m_comboBoxStreamDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxStreamDataset_SelectedIndexChanged);
            // 
            // m_comboBoxStreamDatasource
            // 
            this.m_comboBoxStreamDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxStreamDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxStreamDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxStreamDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStreamDatasource.FormattingEnabled = true;
            this.m_comboBoxStreamDatasource.Location = new System.Drawing.Point(100, 16);
            this.m_comboBoxStreamDatasource.Name = "m_comboBoxStreamDatasource";
            this.m_comboBoxStreamDatasource.Size = new System.Drawing.Size(215, 22);
            this.m_comboBoxStreamDatasource.TabIndex = 1;
            this.m_comboBoxStreamDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxStreamDatasource_SelectedIndexChanged);
            // 
            // m_labelStreamDatasource
            // 
            this.m_labelStreamDatasource.AutoSize = true;
            this.m_labelStreamDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStreamDatasource.Location = new System.Drawing.Point(6, 21);
            this.m_labelStreamDatasource.Name = "m_labelStreamDatasource";
            this.m_labelStreamDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelStreamDatasource.TabIndex = 0;
            this.m_labelStreamDatasource.Text = "Datasource:";
            // 
            // m_labelTargetDataset
            // 
            this.m_labelTargetDataset.AutoSize = true;
            this.m_labelTargetDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDataset.Location = new System.Drawing.Point(6, 48);
            this.m_labelTargetDataset.Name = "m_labelTargetDataset";
            this.m_labelTargetDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelTargetDataset.TabIndex = 2;
            this.m_labelTargetDataset.Text = "Dataset:";
            // 
            // m_labelDirectionDataset
            // 
            this.m_labelDirectionDataset.AutoSize = true;
            this.m_labelDirectionDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDirectionDataset.Location = new System.Drawing.Point(6, 49);
            this.m_labelDirectionDataset.Name = "m_labelDirectionDataset";
            this.m_labelDirectionDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDirectionDataset.TabIndex = 2;
            this.m_labelDirectionDataset.Text = "Dataset:";
            // 
            // m_groupBoxTargetData
            // 
            this.m_groupBoxTargetData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxTargetData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDataset);
            this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDatasource);
            this.m_groupBoxTargetData.Controls.Add(this.m_textBoxTargetDataset);
            this.m_groupBoxTargetData.Controls.Add(this.m_comboBoxTargetDatasource);
            this.m_groupBoxTargetData.Location = new System.Drawing.Point(12, 165);
            this.m_groupBoxTargetData.Name = "m_groupBoxTargetData";
            this.m_groupBoxTargetData.Size = new System.Drawing.Size(321, 75);
            this.m_groupBoxTargetData.TabIndex = 2;
            this.m_groupBoxTargetData.TabStop = false;
            this.m_groupBoxTargetData.Text = "TargetData";
            // 
            // m_labelTargetDatasource
            // 
            this.m_labelTargetDatasource.AutoSize = true;
            this.m_labelTargetDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDatasource.Location = new System.Drawing.Point(6, 21);
            this.m_labelTargetDatasource.Name = "m_labelTargetDatasource";
            this.m_labelTargetDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelTargetDatasource.TabIndex = 0;
            this.m_labelTargetDatasource.Text = "Datasource:";
            // 
            // m_textBoxTargetDataset
            // 
            this.m_textBoxTargetDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTargetDataset.ComboboxDatasource = null;
            this.m_textBoxTargetDataset.Datasoruce = null;
            this.m_textBoxTargetDataset.Location = new System.Drawing.Point(100, 44);
            this.m_textBoxTargetDataset.Name = "m_textBoxTargetDataset";
            this.m_textBoxTargetDataset.Size = new System.Drawing.Size(215, 21);
            this.m_textBoxTargetDataset.TabIndex = 3;
            this.m_textBoxTargetDataset.TextChanged += new System.EventHandler(this.m_textBoxTargetDataset_TextChanged);
            // 
            // m_comboBoxTargetDatasource
            // 
            this.m_comboBoxTargetDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxTargetDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTargetDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxTargetDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetDatasource.FormattingEnabled = true;
            this.m_comboBoxTargetDatasource.IncludeReadOnly = false;
            this.m_comboBoxTargetDatasource.Location = new System.Drawing.Point(100, 16);
            this.m_comboBoxTargetDatasource.Name = "m_comboBoxTargetDatasource";
            this.m_comboBoxTargetDatasource.Size = new System.Drawing.Size(215, 22);
            this.m_comboBoxTargetDatasource.TabIndex = 1;
            this.m_comboBoxTargetDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTargetDatasource_SelectedIndexChanged);
            // 
            // m_labelDirectionDatasource
            // 
            this.m_labelDirectionDatasource.AutoSize = true;
            this.m_labelDirectionDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDirectionDatasource.Location = new System.Drawing.Point(6, 21);
            this.m_labelDirectionDatasource.Name = "m_labelDirectionDatasource";
            this.m_labelDirectionDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDirectionDatasource.TabIndex = 0;
            this.m_labelDirectionDatasource.Text = "Datasource:";
            // 
            // m_groupBoxDirectionData
            // 
            this.m_groupBoxDirectionData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxDirectionData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDirectionData.Controls.Add(this.m_labelDirectionDataset);
            this.m_groupBoxDirectionData.Controls.Add(this.m_comboBoxDirectionDataset);
            this.m_groupBoxDirectionData.Controls.Add(this.m_labelDirectionDatasource);
            this.m_groupBoxDirectionData.Controls.Add(this.m_comboBoxDirectionDatasource);
            this.m_groupBoxDirectionData.Location = new System.Drawing.Point(12, 84);
            this.m_groupBoxDirectionData.Name = "m_groupBoxDirectionData";
            this.m_groupBoxDirectionData.Size = new System.Drawing.Size(321, 75);
            this.m_groupBoxDirectionData.TabIndex = 1;
            this.m_groupBoxDirectionData.TabStop = false;
            this.m_groupBoxDirectionData.Text = "DirectionData";
            // 
            // m_comboBoxDirectionDataset
            // 
            this.m_comboBoxDirectionDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDirectionDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDirectionDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDirectionDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDirectionDataset.FormattingEnabled = true;
            this.m_comboBoxDirectionDataset.IsFirstItemEmpty = false;
            this.m_comboBoxDirectionDataset.Location = new System.Drawing.Point(100, 44);
            this.m_comboBoxDirectionDataset.Name = "m_comboBoxDirectionDataset";
            this.m_comboBoxDirectionDataset.Size = new System.Drawing.Size(215, 22);
            this.m_comboBoxDirectionDataset.TabIndex = 3;
            this.m_comboBoxDirectionDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDirectionDataset_SelectedIndexChanged);
            // 
            // m_comboBoxDirectionDatasource
            // 
            this.m_comboBoxDirectionDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDirectionDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDirectionDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDirectionDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDirectionDatasource.FormattingEnabled = true;
            this.m_comboBoxDirectionDatasource.Location = new System.Drawing.Point(100, 16);
            this.m_comboBoxDirectionDatasource.Name = "m_comboBoxDirectionDatasource";
            this.m_comboBoxDirectionDatasource.Size = new System.Drawing.Size(215, 22);
            this.m_comboBoxDirectionDatasource.TabIndex = 1;
            this.m_comboBoxDirectionDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDirectionDatasource_SelectedIndexChanged);
            // 
            // ControlProcessStreamLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxStreamData);
            this.Controls.Add(this.m_groupBoxTargetData);
            this.Controls.Add(this.m_groupBoxDirectionData);
            this.Name = "ControlProcessStreamLink";
            this.Size = new System.Drawing.Size(345, 248);
            this.m_groupBoxStreamData.ResumeLayout(false);
            this.m_groupBoxStreamData.PerformLayout();
            this.m_groupBoxTargetData.ResumeLayout(false);
            this.m_groupBoxTargetData.PerformLayout();
            this.m_groupBoxDirectionData.ResumeLayout(false);
            this.m_groupBoxDirectionData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion 控件定义

        /// <summary>
        /// 结果数据集名称
        /// </summary>
        protected string m_resultGridName;

        /// <summary>
        /// Builds the designer layout first, then records the designed size in
        /// m_originalControlSize and restricts both input dataset combo boxes to grid datasets.
        /// </summary>
        public ControlProcessStreamLink()
        {
            InitializeComponent();
            // A new Size is built from the current Size; because Size is a struct, the stored
            // value does not follow later resizing.
            m_originalControlSize = new Size(this.Size.Width, this.Size.Height);
            // Only grids are valid inputs for StreamLink, so the direction and stream dataset
            // lists show nothing else.
            m_comboBoxDirectionDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
            m_comboBoxStreamDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
            // The working result name and the remembered default start equal. Later the working
            // name follows every text change, while the default changes only on valid user typing.
            m_resultGridName = "StreamLinkResult";
            m_defaultResultName = "StreamLinkResult";
        }

        #region override unit 过程框初始化有关操作
        
        /// <summary>
        /// 进度条过程
        /// </summary>
        public override IProcess Process
        {
            // Returns the process node that owns this panel's parameters.
            get
            {
                return m_process;
            }
            set
            {
                // The node is stored before InitializeParameters runs, because every parameter
                // created there takes m_process as its ProcessNode.
                m_process = value;

                // 不画流程的话，m_processContainer为null
                if (m_processContainer != null)
                {
                    // InitializeParameters runs on every assignment while a container exists, so
                    // assigning again creates and registers a fresh set of six parameters.
                    InitializeParameters();
                }
            }

        }

        /// <summary>
        /// 初始化数据集
        /// </summary>
        public void InitializeDatasets()
        {
        }
        
        /// <summary>
        /// 得到结果数据集，并进行相关操作
        /// </summary>
        /// <param name="PreProcessNode"></param>
        public override void TransferParas(IProcess PreProcessNode)
        {
            // Dispatches on the upstream node's type string; any other type leaves the parameters
            // untouched.
            switch (PreProcessNode.ProcessType)
            {
                case "FlowDirection":
                    {
                        
                        // The as cast yields null when the upstream node's panel is not a flow
                        // direction panel, which sends control to the else branch.
                        ControlProcessFlowDirection FlowDirectionControl = PreProcessNode.ControlProcess as ControlProcessFlowDirection;
                        if (FlowDirectionControl != null)
                        {
                            // Registers the upstream target datasource as the source for this
                            // node's direction datasource. Later lookups through
                            // GetTransferParaByID with m_directionDatasource.ID return it.
                            Application.ActiveApplication.ProcessManager.AddTransferParas(m_directionDatasource.ID, FlowDirectionControl.TargetDatasource.ID);
                            // Links the direction grid parameter to the upstream result grid in
                            // the same way.
                            Application.ActiveApplication.ProcessManager.AddTransferParas(m_directionGrid.ID, FlowDirectionControl.ResultGrid.ID);
                        }
                        else
                        {
                            // Without a matching panel nothing can be passed on, so both direction
                            // parameters are marked to use the user's own selection.
                            m_directionDatasource.GiveUpPassOn = true;
                            m_directionGrid.GiveUpPassOn = true;
                        }
                    }
                    break;
                case "GetStream":
                    {
                        // Handles the same case for an upstream GetStream node, whose outputs feed
                        // the stream datasource and stream grid parameters.
                        ControlProcessGetStream GetStreamControl = PreProcessNode.ControlProcess as ControlProcessGetStream;
                        if (GetStreamControl != null)
                        {
                            // The upstream result datasource feeds m_sourceDatasource, which backs
                            // the stream datasource combo box.
                            Application.ActiveApplication.ProcessManager.AddTransferParas(m_sourceDatasource.ID, GetStreamControl.ResultDatasource.ID);
                            Application.ActiveApplication.ProcessManager.AddTransferParas(m_streamGrid.ID, GetStreamControl.StreamGrid.ID);

                        }
                        else
                        {
                            // Without a matching panel, the stream inputs fall back to the user's
                            // selection.
                            m_sourceDatasource.GiveUpPassOn = true;
                            m_streamGrid.GiveUpPassOn = true;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Holds the operation name used in the success and failure messages. DoWork sets it only
        /// after the analysis call returns, so a message built after an earlier exception carries
        /// the previous value, or null on a first run.
        /// </summary>
        private string m_currentOperateMessage;
        
        /// <summary>
        /// 当前操纵的消息
        /// </summary>
        public string CurrentOperateMessage
        {
            get
            {
                return m_currentOperateMessage;
            }
            set
            {
                m_currentOperateMessage = value;
            }
        }
        
        //用于表示流网分级操作所需的所有数据

        private NodeParameter m_sourceDatasource=null;       
        /// <summary>
        /// 数据源参
        /// </summary>
        public NodeParameter SourceDatasource
        {
            get
            {
                return m_sourceDatasource;
            }
            set
            {
                m_sourceDatasource = value;
            }
        }

        /// <summary>
        /// Input parameter for the selected stream grid. The stream dataset combo handler updates
        /// its Value, and its ID keys the upstream stream grid lookup.
        /// </summary>
        private NodeParameter m_streamGrid = null;
        /// <summary>
        /// 流网网格
        /// </summary>
        public NodeParameter StreamGrid
        {
            get
            {
                return m_streamGrid;
            }
            set
            {
                m_streamGrid = value;
            }
        }

        /// <summary>
        /// Input parameter for the datasource holding the direction grid. It is compared against
        /// the upstream datasource to decide whether to pass on.
        /// </summary>
        private NodeParameter m_directionDatasource = null;
        /// <summary>
        /// 方向网格所在数据源
        /// </summary>
        public NodeParameter DirectionDatasource
        {
            get { return m_directionDatasource; }
            set { m_directionDatasource = value; }
        }

        /// <summary>
        /// Input parameter for the direction grid, kept in sync with the direction dataset combo
        /// box.
        /// </summary>
        private NodeParameter m_directionGrid = null;
        /// <summary>
        /// 方向网格
        /// </summary>
        public NodeParameter DirectionGrid
        {
            get
            {
                return m_directionGrid;
            }
            set
            {
                m_directionGrid = value;
            }
        }

        /// <summary>
        /// Output parameter for the target datasource. It is updated from the target combo box,
        /// but, unlike the inputs, it is not cleared when its datasource is removed.
        /// </summary>
        private NodeParameter m_targetDatasource = null;
        /// <summary>
        /// 输出数据源
        /// </summary>
        public NodeParameter TargetDatasource
        {
            get { return m_targetDatasource; }
            set { m_targetDatasource = value; }
        }

        /// <summary>
        /// Output parameter whose Value receives the result dataset after a successful run, and
        /// whose Caption mirrors the result name typed in the text box.
        /// </summary>
        private NodeParameter m_vectorStream = null;
        /// <summary>
        /// 矢量流
        /// </summary>
        public NodeParameter VectorStream
        {
            get
            {
                return m_vectorStream;
            }
            set
            {
                m_vectorStream = value;
            }
        }
        
        #endregion

        #region override base
 
        /// <summary>
        /// 过程框是否可以运行
        /// </summary>
        public override bool IsReady
        {
            // Reading this property has side effects: it reports a function run and rewrites the
            // GiveUpPassOn flag of all four input parameters before it decides readiness.
            get
            {
                // Reported on every read of IsReady, not only when a run starts.
                Application.ActiveApplication.UserInfoManage.FunctionRun(this.FunctionID);
                // Readiness starts true and is cleared only by the combined check at the end.
                bool isReady = true;
                
                //方向网格
                NodeParameter tempDirectionDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_directionDatasource.ID);
                // An upstream value counts only when the linked parameter exists and its owning
                // node has state Finish. Otherwise the user's own selection is used.
                if (tempDirectionDatasource != null && tempDirectionDatasource.ProcessNode.State == State.Finish)
                {
                    // Passing on stays active only while the user keeps the upstream datasource
                    // selected. Picking any other datasource switches to the user's choice.
                    if (m_comboBoxDirectionDatasource.SelectedDatasource == tempDirectionDatasource.Value as Datasource)
                    {
                        m_directionDatasource.GiveUpPassOn = false;
                    }
                    else
                    {
                        m_directionDatasource.GiveUpPassOn = true;
                    }
                }
                else
                {
                    m_directionDatasource.GiveUpPassOn = true;
                }
                
                // Direction grids are matched by name: the combo box's SelectedText is compared
                // with the upstream parameter's Caption.
                NodeParameter tempDirectionGrid = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_directionGrid.ID);
                if (tempDirectionGrid!=null&&tempDirectionGrid.ProcessNode.State == State.Finish)
                {
                    // If the names differ, for example because the user chose another grid, the
                    // upstream grid is ignored and the combo box selection is used.
                    if (m_comboBoxDirectionDataset.SelectedText == tempDirectionGrid.Caption)
                    {
                        m_directionGrid.GiveUpPassOn = false;
                    }
                    else
                    {
                        m_directionGrid.GiveUpPassOn = true;
                    }
                }
                else
                {
                    m_directionGrid.GiveUpPassOn = true;
                }
                
                //流网            
                NodeParameter tempStreamDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_sourceDatasource.ID);
                if (tempStreamDatasource != null && tempStreamDatasource.ProcessNode.State == State.Finish)
                {
                    if (m_comboBoxStreamDatasource.SelectedDatasource == tempStreamDatasource.Value as Datasource)
                    {
                        m_sourceDatasource.GiveUpPassOn = false;
                    }
                    else
                    {
                        m_sourceDatasource.GiveUpPassOn = true;
                    }
                }
                else
                {
                    m_sourceDatasource.GiveUpPassOn = true;
                }

                NodeParameter tempStreamGrid= Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_streamGrid.ID);
                if (tempStreamGrid !=null&&tempStreamGrid.ProcessNode.State == State.Finish)
                {
                    // As with the direction grid, a differing name means the user's selected
                    // stream grid is used instead of the upstream one.
                    if (m_comboBoxStreamDataset.SelectedText == tempStreamGrid.Caption)
                    {
                        m_streamGrid.GiveUpPassOn = false;
                    }
                    else
                    {
                        m_streamGrid.GiveUpPassOn = true;
                    }
                }
                else
                {
                    m_streamGrid.GiveUpPassOn = true;
                }

                // All three datasources must be selected. An input dataset may be empty only while
                // its pass-on is active, because GetDirectionGrid and GetStreamGrid then fall back
                // to the upstream value. For example, a finished upstream direction grid with no
                // combo selection still counts as ready. The result name must be non-empty and
                // free of the text box's error state.
                if (m_comboBoxStreamDatasource.SelectedDatasource == null 
                    || m_comboBoxDirectionDatasource.SelectedDatasource == null
                    || m_comboBoxTargetDatasource.SelectedDatasource == null
                    ||
                    ( (m_directionGrid.GiveUpPassOn && m_comboBoxDirectionDataset.SelectedDataset == null)
                    || (m_streamGrid.GiveUpPassOn && m_comboBoxStreamDataset.SelectedDataset == null)
                    ||m_textBoxTargetDataset.IsError||m_textBoxTargetDataset.Text.Equals(string.Empty)))
                {
                    isReady = false;
                }

                return isReady;
            }
        }
        
        #endregion

        #region control event
      
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The base load runs first, then resource strings replace the designer captions before
            // any selection is made.
            base.OnLoad(e);
            InitializeResources();
           
            // A datasource is preselected only when the list has items and nothing is selected
            // yet. It prefers the value already stored in the parameter and otherwise takes the
            // first item.
            if (m_comboBoxStreamDatasource.Items.Count>0&&this.m_comboBoxStreamDatasource.SelectedDatasource == null)
            {
                if (this.m_sourceDatasource.Value != null)
                {
                    m_comboBoxStreamDatasource.SelectedDatasource = m_sourceDatasource.Value as Datasource;
                }
                else
                {
                    this.m_comboBoxStreamDatasource.SelectedIndex = 0;
                }
            }

            // Decides whether the stream dataset combo box may auto-select the active dataset. It
            // is turned off when the selected datasource is the finished upstream's datasource, so
            // the passed-on grid is not replaced.
            NodeParameter tempStreamDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_sourceDatasource.ID);
            if (tempStreamDatasource !=null && tempStreamDatasource.ProcessNode.State == State.Finish)
            {
                if (m_comboBoxStreamDatasource.SelectedDatasource == tempStreamDatasource.Value as Datasource)
                {
                    this.m_comboBoxStreamDataset.AutoSelectActiveDataset = false;
                }
                else
                {
                    this.m_comboBoxStreamDataset.AutoSelectActiveDataset = true;
                }
            }
            else
            {
                this.m_comboBoxStreamDataset.AutoSelectActiveDataset = true;
            }
            // Assigning Datasource comes after the AutoSelectActiveDataset decision, so the
            // dataset list is filled under the chosen mode.
            this.m_comboBoxStreamDataset.Datasource = m_comboBoxStreamDatasource.SelectedDatasource;
            

            // Applies the same preselection and auto-select rule to the direction datasource and
            // dataset combo boxes.
            if (m_comboBoxDirectionDatasource.Items.Count > 0&&this.m_comboBoxDirectionDatasource.SelectedDatasource == null)
            {
                if (this.m_directionDatasource.Value != null)
                {
                    m_comboBoxDirectionDatasource.SelectedDatasource = m_directionDatasource.Value as Datasource;
                }
                else
                {
                    this.m_comboBoxDirectionDatasource.SelectedIndex = 0;
                }
            }

            NodeParameter tempDeriectionDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_directionDatasource.ID);
            if (tempDeriectionDatasource != null && tempDeriectionDatasource.ProcessNode.State == State.Finish)
            {
                if (m_comboBoxDirectionDatasource.SelectedDatasource == tempDeriectionDatasource.Value as Datasource)
                {
                    this.m_comboBoxDirectionDataset.AutoSelectActiveDataset = false;
                }
                else
                {
                    this.m_comboBoxDirectionDataset.AutoSelectActiveDataset = true;
                }
            }
            else
            {
                this.m_comboBoxDirectionDataset.AutoSelectActiveDataset = true;
            }
            this.m_comboBoxDirectionDataset.Datasource = m_comboBoxDirectionDatasource.SelectedDatasource;

            // The target datasource is preselected the same way, from the stored parameter value
            // or else the first item, and its datasource is handed to the name text box for name
            // checks.
            if (m_comboBoxTargetDatasource.Items.Count > 0 && this.m_comboBoxTargetDatasource.SelectedDatasource == null)
            {
                if (this.m_targetDatasource.Value != null)
                {
                    m_comboBoxTargetDatasource.SelectedDatasource = m_targetDatasource.Value as Datasource;
                }
                else
                {
                    this.m_comboBoxTargetDatasource.SelectedIndex = 0;
                }
            }
            this.m_textBoxTargetDataset.Datasoruce = m_comboBoxTargetDatasource.SelectedDatasource;
            
            // Restores the last result name, or the fixed default when the working name is empty.
            // Setting Text also runs the TextChanged handler.
            if (!string.IsNullOrEmpty(m_resultGridName))
            {
                this.m_textBoxTargetDataset.Text = m_resultGridName;
            }
            else
            {
                this.m_textBoxTargetDataset.Text = "StreamLinkResult";
            }
        }
         
        /// <summary>
        /// Hydrology分析的Stepped事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HydrologyAnalyst_Stepped(object sender, SuperMap.Data.SteppedEventArgs e)
        {
            // Forwards the analyst's percent progress to the base class progress display. Execute
            // subscribes this handler only for the duration of one run.
            RefreshProgress(e.Percent);
        }

        /// <summary>
        /// 改变选择的流网所在数据源事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxStreamDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null selection, for example while the list is being cleared, is ignored.
                if (m_comboBoxStreamDatasource.SelectedDatasource!=null)
                {
                    NodeParameter sourceDatasource=Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_sourceDatasource.ID);
                    if (sourceDatasource!=null&&sourceDatasource.ProcessNode.State == State.Finish)
                    {
                        // Choosing the upstream node's datasource again restores the full
                        // passed-on state through UpdateSourceData instead of only refilling the
                        // dataset list.
                        if (m_comboBoxStreamDatasource.SelectedDatasource == sourceDatasource.Value as Datasource)
                        {
                            UpdateSourceData();
                        }
                        else
                        {
                            // Any other datasource, or a datasource with no finished upstream,
                            // lets the dataset combo box auto-select, refills it, and stores the
                            // choice in the parameter.
                            m_comboBoxStreamDataset.AutoSelectActiveDataset = true;
                            m_comboBoxStreamDataset.Datasource = m_comboBoxStreamDatasource.SelectedDatasource;
                            m_sourceDatasource.Value = m_comboBoxStreamDatasource.SelectedDatasource;
                        }
                    }
                    else
                    {
                        m_comboBoxStreamDataset.AutoSelectActiveDataset = true;
                        m_comboBoxStreamDataset.Datasource = m_comboBoxStreamDatasource.SelectedDatasource;
                        m_sourceDatasource.Value = m_comboBoxStreamDatasource.SelectedDatasource;
                    }
                }
            }
            catch(Exception ex)
            {
                // Failures are written as stack traces to the output window instead of propagating
                // out of the event.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }   
        }

        /// <summary>
        /// Rebuilds a dataset combo box with only the grid datasets of the given datasource. A null
        /// datasource leaves the list empty.
        /// </summary>
        private void FillComboBoxDataset(ComboBoxDataset comboBoxDataset, Datasource datasoruce)
        {
            comboBoxDataset.Items.Clear();
            if (datasoruce != null)
            {
                foreach (Dataset dataset in datasoruce.Datasets)
                {
                    if (dataset.Type == DatasetType.Grid)
                    {                        
                        comboBoxDataset.Add(dataset);
                    }                    
                }
            }
        }

        /// <summary>
        /// 改变选择的方向网格所在数据源事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxDirectionDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the stream datasource handler for the direction inputs, including the
                // UpdateSourceData path for the upstream datasource.
                if (m_comboBoxDirectionDatasource.SelectedDatasource!=null)
                {
                    NodeParameter directionDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_directionDatasource.ID);
                    if (directionDatasource!=null&&directionDatasource.ProcessNode.State == State.Finish)
                    {
                        if (m_comboBoxDirectionDatasource.SelectedDatasource == directionDatasource.Value as Datasource)
                        {
                            UpdateSourceData();
                        }
                        else
                        {
                            m_comboBoxDirectionDataset.AutoSelectActiveDataset = true;
                            m_comboBoxDirectionDataset.Datasource = m_comboBoxDirectionDatasource.SelectedDatasource;
                            m_directionDatasource.Value = m_comboBoxDirectionDatasource.SelectedDatasource;
                        }
                    }
                    else
                    {
                        m_comboBoxDirectionDataset.AutoSelectActiveDataset = true;
                        m_comboBoxDirectionDataset.Datasource = m_comboBoxDirectionDatasource.SelectedDatasource;
                        m_directionDatasource.Value = m_comboBoxDirectionDatasource.SelectedDatasource;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 改变选择的流网级别网格输出数据源事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxTargetDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {                
                // The name text box and the output parameter both follow the target selection, so
                // name checks run against the datasource that will receive the result.
                m_textBoxTargetDataset.Datasoruce = m_comboBoxTargetDatasource.SelectedDatasource;
                m_targetDatasource.Value = m_comboBoxTargetDatasource.SelectedDatasource;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更改结果数据集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxTargetDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every text change, including programmatic ones from OnLoad, Execute and
                // UpdateSourceData, updates the working result name.
                m_resultGridName = m_textBoxTargetDataset.Text;
                //保存结果，便于传递
                if (m_vectorStream != null)
                {
                    // The vector stream output's Caption carries the result name; name-based
                    // matching like the Caption checks in IsReady relies on it.
                    m_vectorStream.Caption = m_resultGridName;
                }
                
                // Only user typing (the box has focus) that the box does not flag as an error
                // updates the default name. Program-set names therefore do not overwrite the
                // default.
                if (m_textBoxTargetDataset.Focused && !m_textBoxTargetDataset.IsError)
                {
                    this.m_defaultResultName = this.m_textBoxTargetDataset.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxStreamDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the stream grid parameter equal to the selection. A non-grid selection
                // becomes null through the as cast, and any exception is swallowed.
                m_streamGrid.Value = this.m_comboBoxStreamDataset.SelectedDataset as DatasetGrid;
            }
            catch
            {
            }
        }

        private void m_comboBoxDirectionDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the direction grid parameter equal to the selection in the same way.
                m_directionGrid.Value = this.m_comboBoxDirectionDataset.SelectedDataset as DatasetGrid;
            }
            catch
            {
            }
        }
        #endregion control event

        /// <summary>
        /// 初始化过程框数据
        /// </summary>
        protected void InitializeParameters()
        {
            // Each parameter takes the next free ID from the container and is registered with the
            // process manager, so TransferParas and GetTransferParaByID can find it by that ID.
            m_sourceDatasource = new NodeParameter(m_processContainer.AvailableParaID);
            m_sourceDatasource.IsInput = true;
            m_sourceDatasource.ProcessNode = m_process;
            m_sourceDatasource.Type = ParameterType.Datasource;
            // The datasource parameters start with the current combo selection. The grid
            // parameters start empty until a dataset is selected.
            m_sourceDatasource.Value = m_comboBoxStreamDatasource.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(m_sourceDatasource);

            m_streamGrid = new NodeParameter(m_processContainer.AvailableParaID);
            m_streamGrid.IsInput = true;
            m_streamGrid.ProcessNode = m_process;
            m_streamGrid.Type = ParameterType.Dataset;
            Application.ActiveApplication.ProcessManager.AddParameter(m_streamGrid);

            m_directionDatasource = new NodeParameter(m_processContainer.AvailableParaID);
            m_directionDatasource.IsInput = true;
            m_directionDatasource.ProcessNode = m_process;
            m_directionDatasource.Type = ParameterType.Datasource;
            m_directionDatasource.Value = m_comboBoxDirectionDatasource.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(m_directionDatasource);

            m_directionGrid = new NodeParameter(m_processContainer.AvailableParaID);
            m_directionGrid.IsInput = true;
            m_directionGrid.ProcessNode = m_process;
            m_directionGrid.Type = ParameterType.Dataset;
            Application.ActiveApplication.ProcessManager.AddParameter(m_directionGrid);

            // The target datasource and vector stream are flagged as outputs, marking what this
            // node offers to later nodes.
            m_targetDatasource = new NodeParameter(m_processContainer.AvailableParaID);
            m_targetDatasource.IsOutput = true;
            m_targetDatasource.ProcessNode = m_process;
            m_targetDatasource.Type = ParameterType.Datasource;
            m_targetDatasource.Value = m_comboBoxTargetDatasource.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(m_targetDatasource);
            // Gives the name text box the target datasource at once, so name checks have a
            // datasource before the panel loads.
            m_textBoxTargetDataset.Datasoruce = m_comboBoxTargetDatasource.SelectedDatasource;

            m_vectorStream = new NodeParameter(m_processContainer.AvailableParaID);
            m_vectorStream.IsOutput = true;
            m_vectorStream.ProcessNode = m_process;
            m_vectorStream.Type = ParameterType.DatasetVector;
            Application.ActiveApplication.ProcessManager.AddParameter(m_vectorStream);
        }

        /// <summary>
        /// 初始化过程框上控件的资源
        /// </summary>
        protected virtual void InitializeResources()
        {
            // Sets captions for the three groups and their datasource and dataset labels from
            // resources. A failure is logged and leaves the designer texts in place.
            try
            {
                m_groupBoxStreamData.Text = HydrologyAnalystResources.String_StreamData;
                m_labelStreamDatasource.Text = Properties.Resources.String_Label_Datasource;
                m_labelStreamDataset.Text = Properties.Resources.String_Label_Dataset;

                m_groupBoxDirectionData.Text = HydrologyAnalystResources.String_DirectData;
                m_labelDirectionDatasource.Text = Properties.Resources.String_Label_Datasource;
                m_labelDirectionDataset.Text = Properties.Resources.String_Label_Dataset;

                m_groupBoxTargetData.Text = SuperMap.Desktop.Properties.CoreResources.String_Control_ResultData;
                m_labelTargetDatasource.Text = Properties.Resources.String_Label_Datasource;
                m_labelTargetDataset.Text = Properties.Resources.String_Label_Dataset;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// FunctionID
        /// </summary>
        protected virtual FunctionID FunctionID
        {
            // Identifies this panel's function to the usage tracking calls in IsReady and Execute;
            // subclasses can return another ID.
            get { return FunctionID.StreamLink; }
        }

        /// <summary>
        /// 执行
        /// </summary>
        protected override void Execute()
        {
            // Runs the analysis. The finally block runs on every path, including the early
            // returns, so the Stepped handler is always removed, the cursor reset, progress set to
            // 100 and the flow redrawn.
            string caption = string.Empty;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(this.FunctionID);
                this.Cursor = Cursors.WaitCursor;
                // Stepped is a static event on HydrologyAnalyst, so the subscription is added for
                // this run only and removed in finally.
                SuperMap.Analyst.TerrainAnalyst.HydrologyAnalyst.Stepped += new SuperMap.Data.SteppedEventHandler(HydrologyAnalyst_Stepped);

                // Both grids come from the combo selection when there is one, and otherwise from
                // the upstream transfer parameter.
                DatasetGrid streamGrid = GetStreamGrid();
                DatasetGrid directionGrid = GetDirectionGrid();
                // The target is read from the output parameter, not from the combo box. Any
                // exception here or in the analysis is handled by the catch, which marks the node
                // Failed.
                Datasource resultDatasource = m_targetDatasource.Value as Datasource;
                //得到可用的结果数据集名称
                m_resultGridName = resultDatasource.Datasets.GetAvailableDatasetName(m_resultGridName);
                // The final name is saved here because setting the text box after the run triggers
                // TextChanged, which overwrites m_resultGridName before the success message is
                // formatted.
                string tempResultName = m_resultGridName;

                // A missing direction grid fails the node before any analysis. The error text is
                // appended, not replaced, so earlier errors remain.
                if (directionGrid == null)
                {
                    m_process.State = State.Failed;
                    m_process.ErrorText += HydrologyAnalystResources.String_DirectionIsNull;
                    Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Information);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(this.FunctionID);
                    return;
                }
                if (streamGrid == null)
                {
                    m_process.State = State.Failed;
                    m_process.ErrorText += HydrologyAnalystResources.String_StreamIsNull;
                    Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Information);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(this.FunctionID);
                    return;
                }

                // The elapsed time is measured around DoWork only. For example, a 2.5 second
                // analysis reports usedTime = 2.5.
                DateTime timeStart = DateTime.Now;
                Dataset result = DoWork(streamGrid, directionGrid, resultDatasource, m_resultGridName);
                double usedTime = (DateTime.Now - timeStart).TotalSeconds;
                // Proposes the next free name from the remembered default for a later run. The
                // name just used is now taken, so the box shows a different unused name.
                m_textBoxTargetDataset.Text = resultDatasource.Datasets.GetAvailableDatasetName(m_defaultResultName);
                if (result != null)
                {
                    m_process.State = State.Success;
                    // Only a successful run publishes the result dataset on the output parameter
                    // for later nodes.
                    m_vectorStream.Value = result;
                    
                    // The message uses the name saved before the run, not the name proposed for
                    // the next run.
                    caption = string.Format(HydrologyAnalystResources.String_ExcuteSuccess, CurrentOperateMessage, tempResultName, usedTime);
                    UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_comboBoxTargetDatasource.SelectedDatasource);
                    Application.ActiveApplication.Output.Output(caption, InfoType.Information);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.FunctionID);
                }
                else
                {
                    m_process.State = State.Failed;
                    // A null result from DoWork is treated as failure; the formatted message is
                    // both written to output and appended to the node's error text.
                    caption = string.Format(HydrologyAnalystResources.String_ExcuteFailed, CurrentOperateMessage);
                    Application.ActiveApplication.Output.Output(caption, InfoType.Information);
                    m_process.ErrorText += caption;
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(this.FunctionID);
                    return;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with the function ID, then the node is marked Failed and
                // the exception message is appended in full-width parentheses.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.FunctionID);
                m_process.State = State.Failed;
                caption = string.Format(HydrologyAnalystResources.String_ExcuteFailed, CurrentOperateMessage);
                m_process.ErrorText += caption + "（" + ex.Message + "）";
                Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Information);
            }
            finally
            {
                // Removing a new delegate instance works because C# delegates compare equal when
                // target and method match.
                SuperMap.Analyst.TerrainAnalyst.HydrologyAnalyst.Stepped -= new SuperMap.Data.SteppedEventHandler(HydrologyAnalyst_Stepped);
                this.Cursor = Cursors.Default;
                // Forces the node's progress to 100 whether the run succeeded or failed.
                m_process.ProgressValue = 100; //让进度条到100%
                m_processContainer.Draw();
            }
        }

        /// <summary>
        /// 根据传入参数,更新界面数据
        /// </summary>
        public override void UpdateSourceData()
        {           
            // Turns off auto-selection first, so assigning the datasource below does not pick the
            // active dataset over the passed-on grid.
            this.m_comboBoxDirectionDataset.AutoSelectActiveDataset = false;
            // Uses the datasource transferred from the upstream node, if any, for both the
            // datasource and the dataset combo box.
            Datasource outDatasource = this.GetTransferDatasource(m_directionDatasource);
            if (outDatasource != null)
            {
                m_comboBoxDirectionDatasource.SelectedDatasource = outDatasource;
                m_comboBoxDirectionDataset.Datasource = outDatasource;
            }

            NodeParameter directionGrid = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_directionGrid.ID);
            // When the upstream direction grid's node has finished and its name is known, the
            // combo box gets that name as a passed-on entry. It then selects this node's own grid
            // if this node has also finished, and otherwise the first item.
            if (directionGrid!=null&&directionGrid.ProcessNode.State == State.Finish && directionGrid.Caption!=string.Empty)
            {
                m_comboBoxDirectionDataset.SetPassOnDataset(directionGrid.Caption, DatasetType.Grid);
                if (this.m_directionGrid.Value != null && m_directionGrid.ProcessNode.State == State.Finish)
                {
                    this.m_comboBoxDirectionDataset.SelectedDataset = this.m_directionGrid.Value as DatasetGrid;
                }
                else
                {
                    m_comboBoxDirectionDataset.SelectedIndex = 0;
                }
            }
            else
            {
                // With no usable upstream grid, the combo box only restores this node's stored
                // direction grid, if it has one.
                if (this.m_directionGrid.Value != null)
                {
                    this.m_comboBoxDirectionDataset.SelectedDataset = this.m_directionGrid.Value as DatasetGrid;
                }
            }

            // Repeats the same restoration for the stream datasource and stream grid.
            this.m_comboBoxStreamDataset.AutoSelectActiveDataset = false;
            Datasource streamDatasource = this.GetTransferDatasource(m_sourceDatasource);
            if (streamDatasource != null)
            {
                m_comboBoxStreamDatasource.SelectedDatasource = streamDatasource;
                m_comboBoxStreamDataset.Datasource = streamDatasource;
            }

            NodeParameter streamGrid = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_streamGrid.ID);
            if (streamGrid!=null&&streamGrid.ProcessNode.State == State.Finish&&streamGrid.Caption!=string.Empty)
            {
                m_comboBoxStreamDataset.SetPassOnDataset(streamGrid.Caption, DatasetType.Grid);
                if (this.m_streamGrid.Value != null && m_streamGrid.ProcessNode.State == State.Finish)
                {
                    this.m_comboBoxStreamDataset.SelectedDataset = this.m_streamGrid.Value as DatasetGrid;
                }
                else
                {
                    m_comboBoxStreamDataset.SelectedIndex = 0;
                }
            }
            else
            {
                if (this.m_streamGrid.Value != null)
                {
                    this.m_comboBoxStreamDataset.SelectedDataset = this.m_streamGrid.Value as DatasetGrid;
                }
            }
            if (this.m_comboBoxTargetDatasource.SelectedDatasource != null)
            {
                // Replaces the result name with an available one in the target datasource, so a
                // name taken meanwhile is not proposed.
                this.m_textBoxTargetDataset.Text = m_comboBoxTargetDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(m_resultGridName);
            }
        }

        /// <summary>
        /// 得到流网网格对象
        /// </summary>
        /// <returns></returns>
        private DatasetGrid GetStreamGrid()
        {
            // Returns the grid to analyse, or null when none can be found, which Execute reports
            // as a failure.
            DatasetGrid streamGrid = null;
            if (m_comboBoxStreamDataset.SelectedDataset!=null)
            {
                // With a selection, the parameter value is used. The dataset combo handler keeps
                // it equal to the selected grid.
                streamGrid = m_streamGrid.Value as DatasetGrid;
            }
            else
            {
                // Without a selection, falls back to the upstream parameter, but only when it is a
                // dataset parameter with a value that casts to a grid.
                NodeParameter streamGridParameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_streamGrid.ID);
                if (streamGridParameter != null && streamGridParameter.Type == ParameterType.Dataset && streamGridParameter.Value!=null)
                {
                    streamGrid = streamGridParameter.Value as DatasetGrid;
                }
            }
            return streamGrid;
        }

        /// <summary>
        /// 得到方向网格对象
        /// </summary>
        /// <returns></returns>
        private DatasetGrid GetDirectionGrid()
        {
            // Same lookup order as GetStreamGrid, applied to the direction grid: combo selection
            // first, then the upstream transfer parameter.
            DatasetGrid directionGrid = null;
            if (m_comboBoxDirectionDataset.SelectedDataset != null)
            {
                directionGrid = m_directionGrid.Value as DatasetGrid;
            }
            else
            {
                NodeParameter directionGridParameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_directionGrid.ID);
                if (directionGridParameter != null && directionGridParameter.Type == ParameterType.Dataset && directionGridParameter.Value != null)
                {
                    directionGrid = directionGridParameter.Value as DatasetGrid;
                }
            }
            return directionGrid;
        }

        /// <summary>
        /// Performs the actual analysis and names the operation for messages. Subclasses can
        /// override it to run a different analysis through the same panel; a null return means
        /// failure.
        /// </summary>
        protected virtual Dataset DoWork(DatasetGrid streamGrid, DatasetGrid directionGrid, Datasource targetDatasource, string resultName)
        {
            DatasetGrid result = SuperMap.Analyst.TerrainAnalyst.HydrologyAnalyst.StreamLink(streamGrid, directionGrid, targetDatasource, resultName);
            m_currentOperateMessage = HydrologyAnalystResources.String_StreamLink;
            return result;
        }

        /// <summary>
        /// 移除数据源和数据时的操作
        /// </summary>
        protected override void AddOrRemoveDatasource(Datasource datasource, bool isAdd)
        {
            // A new datasource is offered in all three datasource combo boxes.
            if (isAdd)
            {
                m_comboBoxDirectionDatasource.Add(datasource);
                m_comboBoxStreamDatasource.Add(datasource);
                m_comboBoxTargetDatasource.Add(datasource);
            }
            else
            {
                // Records whether the removed datasource was selected anywhere. Each check must
                // run before that combo box's Remove, because removal changes its selection.
                bool resetState = false;
                if (m_comboBoxDirectionDatasource.SelectedDatasource == datasource)
                {
                    // Removing a selected input datasource empties its dataset list and clears the
                    // stored parameter value.
                    m_comboBoxDirectionDataset.Datasource = null;
                    m_directionDatasource.Value = null;

                    resetState = true;
                }
                m_comboBoxDirectionDatasource.Remove(datasource);
                if (m_comboBoxStreamDatasource.SelectedDatasource == datasource)
                {
                    m_comboBoxStreamDataset.Datasource = null;
                    m_sourceDatasource.Value = null;

                    resetState = true;
                }
                m_comboBoxStreamDatasource.Remove(datasource);

                if (this.m_comboBoxTargetDatasource.SelectedDatasource == datasource)
                {
                    // For the target, only the name text box loses its datasource.
                    m_textBoxTargetDataset.Datasoruce = null;
                    resetState = true;
                }

                if (resetState)
                {
                    // Only a finished node is demoted to ParameterSet so it must run again. For
                    // example, a Failed node stays Failed.
                    this.Process.State = this.Process.State == State.Finish ? State.ParameterSet : this.Process.State;
                }
                m_comboBoxTargetDatasource.Remove(datasource);
            }
        }

        /// <summary>
        /// 添加或者移除一个数据集，刷新ComboBoxDataset的选择
        /// </summary>
        /// <param name="datasetName"></param>
        /// <param name="isAdd"></param>
        protected override void AddOrRemoveDatasets(string datasetName, bool isAdd)
        {
            // Keeps both input dataset combo boxes consistent after one dataset is added or
            // removed, then refreshes the result name.
            try
            {
                NodeParameter directionGridParameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_directionGrid.ID);
                // While a finished upstream direction grid with a known name exists, the list is
                // rebuilt from the selected datasource and the passed-on entry is added back. The
                // stored grid is reselected, or else the first item.
                if (directionGridParameter != null && directionGridParameter.ProcessNode.State == State.Finish&&directionGridParameter.Caption!=string.Empty)
                {
                    m_comboBoxDirectionDataset.AutoSelectActiveDataset = false;
                    m_comboBoxDirectionDataset.Datasource = m_comboBoxDirectionDatasource.SelectedDatasource;
                    m_comboBoxDirectionDataset.SetPassOnDataset(directionGridParameter.Caption, DatasetType.Grid);
                    if (this.m_directionGrid.Value != null)
                    {
                        this.m_comboBoxDirectionDataset.SelectedDataset = this.m_directionGrid.Value as DatasetGrid;
                    }
                    else
                    {
                        m_comboBoxDirectionDataset.SelectedIndex = 0;
                    }
                }
                else if (isAdd)
                {
                    // Otherwise an added dataset is listed only if the selected direction
                    // datasource contains it and it is a grid.
                    Datasource datasource = m_comboBoxDirectionDatasource.SelectedDatasource;
                    if (datasource != null && datasource.Datasets.Contains(datasetName))
                    {
                        Dataset dataset = datasource.Datasets[datasetName];
                        if (dataset.Type == DatasetType.Grid)
                        {                            
                            m_comboBoxDirectionDataset.Add(dataset);
                        }
                    }
                }
                else
                {
                    // A removed dataset is dropped from the list by name.
                    m_comboBoxDirectionDataset.Remove(datasetName);
                }

                // Applies the same three-way update to the stream dataset combo box.
                NodeParameter streamGridParameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_streamGrid.ID);
                if (streamGridParameter != null && streamGridParameter.ProcessNode.State == State.Finish &&streamGridParameter.Caption!=string.Empty)
                {
                    m_comboBoxStreamDataset.AutoSelectActiveDataset = false;
                    m_comboBoxStreamDataset.Datasource = m_comboBoxStreamDatasource.SelectedDatasource;
                    m_comboBoxStreamDataset.SetPassOnDataset(streamGridParameter.Caption, DatasetType.Grid);
                    if (this.m_streamGrid.Value != null)
                    {
                        this.m_comboBoxStreamDataset.SelectedDataset = this.m_streamGrid.Value as DatasetGrid;
                    }
                    else
                    {
                        m_comboBoxStreamDataset.SelectedIndex = 0;
                    }
                }
                else if (isAdd)
                {
                    Datasource datasource = m_comboBoxStreamDatasource.SelectedDatasource;
                    if (datasource != null && datasource.Datasets.Contains(datasetName))
                    {
                        Dataset dataset = datasource.Datasets[datasetName];
                        if (dataset.Type == DatasetType.Grid)
                        {
                            m_comboBoxStreamDataset.Add(dataset);
                        }
                    }
                }
                else
                {
                    m_comboBoxStreamDataset.Remove(datasetName);
                }

                // Re-links the name text box to the target datasource. The working name is then
                // made available there, so an added dataset that took the name forces a different
                // one; only m_resultGridName changes, not the visible text.
                this.m_textBoxTargetDataset.Datasoruce = m_comboBoxTargetDatasource.SelectedDatasource;
                if (m_comboBoxTargetDatasource.SelectedDatasource != null)
                {
                    m_resultGridName = m_comboBoxTargetDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxTargetDataset.Text);
                }
            }
            catch (Exception ex)
            {
                // Any failure during the refresh is logged as a stack trace and the remaining
                // steps are skipped.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
