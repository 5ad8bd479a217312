/*
 * A WinForms panel that sets up and runs a flow length step in a chain of process nodes. It
 * collects a flow direction grid, an optional weight grid, a result datasource and a result name,
 * then calls HydrologyAnalyst.FlowLength. Assigning Process, once a container exists, creates six
 * NodeParameters and registers them with the ProcessManager. The combo box and text box handlers
 * keep those parameters' Values in step with the UI, and the Load handler copies stored values
 * back into the controls. When the previous node is a flow direction panel, TransferParas links
 * the source parameters to that node's outputs, and IsReady, UpdateSourceData and GetDirectionGrid
 * use those links to choose between the passed-on grid and the user's own choice.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SuperMap.Analyst.TerrainAnalyst;
    using SuperMap.Data;
    using SuperMap.Desktop.Properties;
    using Resources = SuperMap.Desktop.Properties.Resources;
    using SuperMap.Desktop.UI;

    /// <summary>
    /// 流长过程控制面板
    /// </summary>
    internal class ControlProcessFlowLength : ControlProcessBase
    {
        // 流向数据
        private NodeParameter m_sourceDatasource = null;
        /// <summary>
        /// Input parameter for the flow direction grid. The source dataset combo handler sets its
        /// Value, and its ID is the key used to look up the grid passed on from the previous node.
        /// </summary>
        private NodeParameter m_directionGrid = null;
        
        // 权重数据
        private NodeParameter m_weightDatasource = null;
        /// <summary>
        /// Input parameter for the weight grid. Its Value is only written when a non-null weight
        /// dataset is selected, so choosing the empty entry leaves the earlier grid in place.
        /// </summary>
        private NodeParameter m_weightGrid = null;
        
        // 结果数据集
        private NodeParameter m_resultDatasource = null;
        /// <summary>
        /// Output parameter for the result grid. Its Caption follows the result name text box; no
        /// member of this panel assigns its Value.
        /// </summary>
        private NodeParameter m_lengthGrid = null;
        
        // 计算方式
        private bool m_upStream;
        /// <summary>
        /// Name handed to FlowLength. It starts as "FlowLengthResult", is overwritten by every text
        /// change in the result name box, and Execute replaces it with an available name in the
        /// result datasource before running.
        /// </summary>
        private string m_resultGridName = null; // 记录结果数据集名称

        private System.ComponentModel.IContainer components = null;
        private UIGroupBox m_GroupBoxWeightData;
        private ComboBoxDataset m_ComboBoxWeightDataset;
        private ComboBoxDatasource m_ComboBoxWeightDatasource;
        private UILabel m_LabelWeightDatasource;
        private UILabel m_LabelWeightDataset;
        private ComboBoxDataset m_ComboBoxSourceDataset;
        private ComboBoxDatasource m_ComboBoxSourceDatasouce;
        private UILabel m_LabelSrcDataset;
        private UILabel m_LabelSrcDatasource;
        /// <summary>
        /// Validates the typed result name against the datasource assigned through Datasoruce;
        /// IsReady reads its IsError flag.
        /// </summary>
        private TextBoxDatasetName m_TextBoxResultDataset;
        private ComboBoxDatasource m_ComboBoxResultDatasouce;
        private UILabel m_LabelResultDatasource;
        private UIGroupBox m_GroupBoxResultData;
        private UILabel m_LabelResultDataset;
        private UIGroupBox m_GroupBoxDirectData;
        /// <summary>
        /// Holds the two localized up/down items added in InitializeResources. Execute compares its
        /// Text against those same strings, so the items and the comparison must use identical
        /// resources.
        /// </summary>
        private UIComboBox m_comboBoxStreamType;
        private UILabel m_labelcalculator;
        /// <summary>
        /// Gates the weight input. It enables or disables both weight combos, and GetWeightGrid
        /// returns null whenever it is unchecked.
        /// </summary>
        private UICheckBox m_checkBoxWeightData;

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only during an explicit dispose and only when it was
            // created; the base class then releases the rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_GroupBoxWeightData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxWeightData = new SuperMap.Desktop.UI.UICheckBox();
            this.m_ComboBoxWeightDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_ComboBoxWeightDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_LabelWeightDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelWeightDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_ComboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_ComboBoxSourceDatasouce = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_LabelSrcDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelSrcDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_TextBoxResultDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_ComboBoxResultDatasouce = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_LabelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_GroupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_LabelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_GroupBoxDirectData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxStreamType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelcalculator = new SuperMap.Desktop.UI.UILabel();
            this.m_GroupBoxWeightData.SuspendLayout();
            this.m_GroupBoxResultData.SuspendLayout();
            this.m_GroupBoxDirectData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxWeightData
            // 
            this.m_GroupBoxWeightData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxWeightData.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxWeightData.Controls.Add(this.m_checkBoxWeightData);
            this.m_GroupBoxWeightData.Controls.Add(this.m_ComboBoxWeightDataset);
            this.m_GroupBoxWeightData.Controls.Add(this.m_ComboBoxWeightDatasource);
            this.m_GroupBoxWeightData.Controls.Add(this.m_LabelWeightDatasource);
            this.m_GroupBoxWeightData.Controls.Add(this.m_LabelWeightDataset);
            this.m_GroupBoxWeightData.Location = new System.Drawing.Point(12, 84);
            this.m_GroupBoxWeightData.Name = "m_GroupBoxWeightData";
            this.m_GroupBoxWeightData.Size = new System.Drawing.Size(321, 75);
            this.m_GroupBoxWeightData.TabIndex = 9;
            this.m_GroupBoxWeightData.TabStop = false;
            this.m_GroupBoxWeightData.Text = "            ";
            // 
            // m_checkBoxWeightData
            // 
            this.m_checkBoxWeightData.AutoSize = true;
            this.m_checkBoxWeightData.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxWeightData.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.TipsInformation;
            this.m_checkBoxWeightData.InformationText = "";
            this.m_checkBoxWeightData.Location = new System.Drawing.Point(8, 0);
            this.m_checkBoxWeightData.Name = "m_checkBoxWeightData";
            this.m_checkBoxWeightData.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxWeightData.TabIndex = 4;
            this.m_checkBoxWeightData.Text = "WeightData";
            this.m_checkBoxWeightData.UseVisualStyleBackColor = false;
            this.m_checkBoxWeightData.CheckedChanged += new System.EventHandler(this.m_checkBoxWeightData_CheckedChanged);
            // 
            // m_ComboBoxWeightDataset
            // 
            this.m_ComboBoxWeightDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxWeightDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxWeightDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_ComboBoxWeightDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxWeightDataset.FormattingEnabled = true;
            this.m_ComboBoxWeightDataset.Information = "";
            this.m_ComboBoxWeightDataset.IsFirstItemEmpty = false;
            this.m_ComboBoxWeightDataset.Location = new System.Drawing.Point(100, 44);
            this.m_ComboBoxWeightDataset.Name = "m_ComboBoxWeightDataset";
            this.m_ComboBoxWeightDataset.Size = new System.Drawing.Size(215, 22);
            this.m_ComboBoxWeightDataset.TabIndex = 3;
            this.m_ComboBoxWeightDataset.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxWeightDataset_SelectedIndexChanged);
            // 
            // m_ComboBoxWeightDatasource
            // 
            this.m_ComboBoxWeightDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxWeightDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxWeightDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxWeightDatasource.FormattingEnabled = true;
            this.m_ComboBoxWeightDatasource.Location = new System.Drawing.Point(100, 16);
            this.m_ComboBoxWeightDatasource.Name = "m_ComboBoxWeightDatasource";
            this.m_ComboBoxWeightDatasource.Size = new System.Drawing.Size(215, 22);
            this.m_ComboBoxWeightDatasource.TabIndex = 1;
            this.m_ComboBoxWeightDatasource.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxWeightDatasource_SelectedIndexChanged);
            // 
            // m_LabelWeightDatasource
            // 
            this.m_LabelWeightDatasource.AutoSize = true;
            this.m_LabelWeightDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelWeightDatasource.Location = new System.Drawing.Point(6, 21);
            this.m_LabelWeightDatasource.Name = "m_LabelWeightDatasource";
            this.m_LabelWeightDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_LabelWeightDatasource.TabIndex = 0;
            this.m_LabelWeightDatasource.Text = "Datasource:";
            // 
            // m_LabelWeightDataset
            // 
            this.m_LabelWeightDataset.AutoSize = true;
            this.m_LabelWeightDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelWeightDataset.Location = new System.Drawing.Point(6, 49);
            this.m_LabelWeightDataset.Name = "m_LabelWeightDataset";
            this.m_LabelWeightDataset.Size = new System.Drawing.Size(53, 12);
            this.m_LabelWeightDataset.TabIndex = 2;
            this.m_LabelWeightDataset.Text = "Dataset:";
            // 
            // m_ComboBoxSourceDataset
            // 
            this.m_ComboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_ComboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxSourceDataset.FormattingEnabled = true;
            this.m_ComboBoxSourceDataset.Information = "";
            this.m_ComboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_ComboBoxSourceDataset.Location = new System.Drawing.Point(100, 44);
            this.m_ComboBoxSourceDataset.Name = "m_ComboBoxSourceDataset";
            this.m_ComboBoxSourceDataset.Size = new System.Drawing.Size(215, 22);
            this.m_ComboBoxSourceDataset.TabIndex = 3;
            this.m_ComboBoxSourceDataset.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxSourceDataset_SelectedIndexChanged);
            // 
            // m_ComboBoxSourceDatasouce
            // 
            this.m_ComboBoxSourceDatasouce.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxSourceDatasouce.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxSourceDatasouce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxSourceDatasouce.FormattingEnabled = true;
            this.m_ComboBoxSourceDatasouce.Location = new System.Drawing.Point(100, 16);
            this.m_ComboBoxSourceDatasouce.Name = "m_ComboBoxSourceDatasouce";
            this.m_ComboBoxSourceDatasouce.Size = new System.Drawing.Size(215, 22);
            this.m_ComboBoxSourceDatasouce.TabIndex = 1;
            this.m_ComboBoxSourceDatasouce.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxSourceDatasouce_SelectedIndexChanged);
            // 
            // m_LabelSrcDataset
            // 
            this.m_LabelSrcDataset.AutoSize = true;
            this.m_LabelSrcDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSrcDataset.Location = new System.Drawing.Point(6, 49);
            this.m_LabelSrcDataset.Name = "m_LabelSrcDataset";
            this.m_LabelSrcDataset.Size = new System.Drawing.Size(53, 12);
            this.m_LabelSrcDataset.TabIndex = 2;
            this.m_LabelSrcDataset.Text = "Dataset:";
            // 
            // m_LabelSrcDatasource
            // 
            this.m_LabelSrcDatasource.AutoSize = true;
            this.m_LabelSrcDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSrcDatasource.Location = new System.Drawing.Point(6, 21);
            this.m_LabelSrcDatasource.Name = "m_LabelSrcDatasource";
            this.m_LabelSrcDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_LabelSrcDatasource.TabIndex = 0;
            this.m_LabelSrcDatasource.Text = "Datasource:";
            // 
            // m_TextBoxResultDataset
            // 
            this.m_TextBoxResultDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TextBoxResultDataset.ComboboxDatasource = null;
            this.m_TextBoxResultDataset.Datasoruce = null;
            this.m_TextBoxResultDataset.Information = "";
            this.m_TextBoxResultDataset.Location = new System.Drawing.Point(100, 44);
            this.m_TextBoxResultDataset.Name = "m_TextBoxResultDataset";
            this.m_TextBoxResultDataset.Size = new System.Drawing.Size(215, 21);
            this.m_TextBoxResultDataset.TabIndex = 3;
            this.m_TextBoxResultDataset.TextChanged += new System.EventHandler(this.m_TextBoxResultDataset_TextChanged);
            // 
            // m_ComboBoxResultDatasouce
            // 
            this.m_ComboBoxResultDatasouce.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxResultDatasouce.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxResultDatasouce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxResultDatasouce.FormattingEnabled = true;
            this.m_ComboBoxResultDatasouce.IncludeReadOnly = false;
            this.m_ComboBoxResultDatasouce.Information = "";
            this.m_ComboBoxResultDatasouce.Location = new System.Drawing.Point(100, 16);
            this.m_ComboBoxResultDatasouce.Name = "m_ComboBoxResultDatasouce";
            this.m_ComboBoxResultDatasouce.Size = new System.Drawing.Size(215, 22);
            this.m_ComboBoxResultDatasouce.TabIndex = 1;
            this.m_ComboBoxResultDatasouce.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxResultDatasouce_SelectedIndexChanged);
            // 
            // m_LabelResultDatasource
            // 
            this.m_LabelResultDatasource.AutoSize = true;
            this.m_LabelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelResultDatasource.Location = new System.Drawing.Point(6, 21);
            this.m_LabelResultDatasource.Name = "m_LabelResultDatasource";
            this.m_LabelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_LabelResultDatasource.TabIndex = 0;
            this.m_LabelResultDatasource.Text = "Datasource:";
            // 
            // m_GroupBoxResultData
            // 
            this.m_GroupBoxResultData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxResultData.Controls.Add(this.m_TextBoxResultDataset);
            this.m_GroupBoxResultData.Controls.Add(this.m_ComboBoxResultDatasouce);
            this.m_GroupBoxResultData.Controls.Add(this.m_LabelResultDatasource);
            this.m_GroupBoxResultData.Controls.Add(this.m_LabelResultDataset);
            this.m_GroupBoxResultData.Location = new System.Drawing.Point(12, 197);
            this.m_GroupBoxResultData.Name = "m_GroupBoxResultData";
            this.m_GroupBoxResultData.Size = new System.Drawing.Size(321, 75);
            this.m_GroupBoxResultData.TabIndex = 11;
            this.m_GroupBoxResultData.TabStop = false;
            this.m_GroupBoxResultData.Text = "ResultData";
            // 
            // m_LabelResultDataset
            // 
            this.m_LabelResultDataset.AutoSize = true;
            this.m_LabelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelResultDataset.Location = new System.Drawing.Point(6, 48);
            this.m_LabelResultDataset.Name = "m_LabelResultDataset";
            this.m_LabelResultDataset.Size = new System.Drawing.Size(53, 12);
            this.m_LabelResultDataset.TabIndex = 2;
            this.m_LabelResultDataset.Text = "Dataset:";
            // 
            // m_GroupBoxDirectData
            // 
            this.m_GroupBoxDirectData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxDirectData.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxDirectData.Controls.Add(this.m_ComboBoxSourceDataset);
            this.m_GroupBoxDirectData.Controls.Add(this.m_ComboBoxSourceDatasouce);
            this.m_GroupBoxDirectData.Controls.Add(this.m_LabelSrcDataset);
            this.m_GroupBoxDirectData.Controls.Add(this.m_LabelSrcDatasource);
            this.m_GroupBoxDirectData.Location = new System.Drawing.Point(12, 3);
            this.m_GroupBoxDirectData.Name = "m_GroupBoxDirectData";
            this.m_GroupBoxDirectData.Size = new System.Drawing.Size(321, 75);
            this.m_GroupBoxDirectData.TabIndex = 8;
            this.m_GroupBoxDirectData.TabStop = false;
            this.m_GroupBoxDirectData.Text = "DirectData";
            // 
            // m_comboBoxStreamType
            // 
            this.m_comboBoxStreamType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxStreamType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxStreamType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStreamType.FormattingEnabled = true;
            this.m_comboBoxStreamType.Information = "";
            this.m_comboBoxStreamType.Location = new System.Drawing.Point(112, 168);
            this.m_comboBoxStreamType.Name = "m_comboBoxStreamType";
            this.m_comboBoxStreamType.Size = new System.Drawing.Size(215, 20);
            this.m_comboBoxStreamType.TabIndex = 12;
            // 
            // m_labelcalculator
            // 
            this.m_labelcalculator.AutoSize = true;
            this.m_labelcalculator.BackColor = System.Drawing.Color.Transparent;
            this.m_labelcalculator.Location = new System.Drawing.Point(18, 171);
            this.m_labelcalculator.Name = "m_labelcalculator";
            this.m_labelcalculator.Size = new System.Drawing.Size(95, 12);
            this.m_labelcalculator.TabIndex = 13;
            this.m_labelcalculator.Text = "calculatorType:";
            // 
            // ControlProcessFlowLength
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_labelcalculator);
            this.Controls.Add(this.m_comboBoxStreamType);
            this.Controls.Add(this.m_GroupBoxWeightData);
            this.Controls.Add(this.m_GroupBoxResultData);
            this.Controls.Add(this.m_GroupBoxDirectData);
            this.Name = "ControlProcessFlowLength";
            this.Size = new System.Drawing.Size(345, 283);
            this.Load += new System.EventHandler(this.NodeFlowLength_Load);
            this.m_GroupBoxWeightData.ResumeLayout(false);
            this.m_GroupBoxWeightData.PerformLayout();
            this.m_GroupBoxResultData.ResumeLayout(false);
            this.m_GroupBoxResultData.PerformLayout();
            this.m_GroupBoxDirectData.ResumeLayout(false);
            this.m_GroupBoxDirectData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Builds the designer controls first, because every later statement in the constructor
        /// touches controls or the Size they set.
        /// </summary>
        public ControlProcessFlowLength()
        {
            InitializeComponent();

            // Records the designer size (345 x 283) as the panel's original size. It must run
            // after InitializeComponent, which sets Size.
            this.m_originalControlSize = new System.Drawing.Size(this.Size.Width, this.Size.Height);

            // Both dataset combos list grids only, since flow direction and weight inputs must be
            // grids.
            this.m_ComboBoxSourceDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
            this.m_ComboBoxWeightDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
            
            // The working result name and the default name start out equal; they diverge once the
            // user edits the result name or Execute proposes a fresh name.
            this.m_resultGridName = "FlowLengthResult";
            this.m_defaultResultName = "FlowLengthResult";
        }

        /// <summary>
        /// The setter builds the node parameters only when m_processContainer is already set,
        /// because their IDs come from it. If Process is assigned first, the parameter fields stay
        /// null, while IsReady, TransferParas and the handlers read their IDs and Values. Each
        /// assignment with a container creates and registers a fresh set of six parameters.
        /// </summary>
        public override IProcess Process
        {
            set
            {
                this.m_process = value;

                if (this.m_processContainer != null)
                {
                    this.InitializeParameters();
                }
            }
            get
            {
                return this.m_process;
            }
        }

        /// <summary>
        /// 接收传递参数
        /// </summary>
        public override void TransferParas(IProcess PreProcessNode)
        {
            // The as cast yields null when the previous node is not a flow direction panel, which
            // sends control to the branch that disables pass-on.
            ControlProcessFlowDirection preControlProcessNode = PreProcessNode.ControlProcess as ControlProcessFlowDirection;

            if (preControlProcessNode != null)
            {
                // Registers transfer links so that lookups by this panel's parameter IDs return
                // the previous node's target datasource and result grid. IsReady and
                // UpdateSourceData find the passed-on values through these links.
                Application.ActiveApplication.ProcessManager.AddTransferParas(this.SourceDatasource.ID, preControlProcessNode.TargetDatasource.ID);
                Application.ActiveApplication.ProcessManager.AddTransferParas(this.DirectionGrid.ID, preControlProcessNode.ResultGrid.ID);
            }
            else
            {
                //略过数据源
                this.SourceDatasource.GiveUpPassOn = true;
                // With GiveUpPassOn set, both source parameters rely on the user's own combo
                // selections instead of a predecessor's output.
                this.DirectionGrid.GiveUpPassOn = true;
            }
        }

        /// <summary>
        /// These six properties expose the node parameters to other code; TransferParas uses
        /// SourceDatasource and DirectionGrid to build transfer links by ID.
        /// </summary>
        public NodeParameter SourceDatasource
        {
            get
            {
                return this.m_sourceDatasource;
            }
            set
            {
                this.m_sourceDatasource = value;
            }
        }
        public NodeParameter DirectionGrid
        {
            get
            {
                return this.m_directionGrid;
            }
            set
            {
                this.m_directionGrid = value;
            }
        }
        public NodeParameter WeightDatasource
        {
            get
            {
                return this.m_weightDatasource;
            }
            set
            {
                this.m_weightDatasource = value;
            }
        }
        public NodeParameter WeightGrid
        {
            get
            {
                return this.m_weightGrid;
            }
            set
            {
                this.m_weightGrid = value;
            }
        }
        public NodeParameter ResultDatasource
        {
            get
            {
                return this.m_resultDatasource;
            }
            set
            {
                this.m_resultDatasource = value;
            }
        }
        /// <summary>
        /// Output parameter for the flow length grid; its Caption is the current result name.
        /// </summary>
        public NodeParameter LengthGrid
        {
            get
            {
                return this.m_lengthGrid;
            }
            set
            {
                this.m_lengthGrid = value;
            }
        }

        /// <summary>
        /// Reading this property has side effects: it reports a function run and recomputes both
        /// GiveUpPassOn flags before deciding readiness. Callers therefore change the pass-on state
        /// just by checking whether the node is ready.
        /// </summary>
        public override bool IsReady
        {
            get
            {
                // Called on every read of IsReady, not only when the step runs.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FlowLength);
                bool ready = true;

                // 源数据集
                NodeParameter datasourceTransferPara = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_sourceDatasource.ID);
                // Pass-on is kept only when a transferred datasource exists, its producing node
                // has State.Succeed, and the source combo currently shows that same Datasource
                // object. Picking any other datasource switches to the local selection.
                if (datasourceTransferPara != null && datasourceTransferPara.ProcessNode.State == State.Succeed && this.m_ComboBoxSourceDatasouce.SelectedDatasource == datasourceTransferPara.Value as Datasource)
                {
                    this.m_sourceDatasource.GiveUpPassOn = false;
                }
                else
                {
                    this.m_sourceDatasource.GiveUpPassOn = true;
                }

                NodeParameter directionGridTransferPara = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_directionGrid.ID);
                // The direction grid counts as passed on only when the dataset combo's selected
                // text equals the transferred parameter's Caption. The transferred name, not a
                // Dataset object, is compared here.
                if (directionGridTransferPara != null && directionGridTransferPara.ProcessNode.State == State.Succeed && this.m_ComboBoxSourceDataset.SelectedText == directionGridTransferPara.Caption)
                {
                    this.m_directionGrid.GiveUpPassOn = false;
                }
                else
                {
                    this.m_directionGrid.GiveUpPassOn = true;
                }
                
                // 判断数据集和数据源是否为空
                if (this.m_ComboBoxSourceDatasouce.SelectedDatasource == null ||
                    this.m_ComboBoxResultDatasouce.SelectedDatasource == null ||
                    ((this.m_directionGrid.GiveUpPassOn && this.m_ComboBoxSourceDataset.SelectedDataset == null) || this.m_TextBoxResultDataset.IsError))
                {
                    // Not ready when no source datasource or result datasource is selected, or the
                    // result name is invalid. A source dataset is required only when the direction
                    // grid is not passed on. Example: predecessor succeeded and the combo text
                    // matches its caption, so GiveUpPassOn is false and an empty dataset selection
                    // still counts as ready.
                    ready = false;
                }
                return ready;
            }
        }

        // 初始化参数
        private void InitializeParameters()
        {
            // Each parameter takes the container's next available ID, is bound to this process and
            // is registered with the ProcessManager. The order below fixes which IDs each
            // parameter receives.
            this.m_sourceDatasource = new NodeParameter(this.m_processContainer.AvailableParaID);
            this.m_sourceDatasource.IsInput = true;
            this.m_sourceDatasource.ProcessNode = this.m_process;
            this.m_sourceDatasource.Type = ParameterType.Datasource;
            // Datasource parameters are seeded from the combos' current selection; the dataset
            // parameters get no Value until a dataset handler fires.
            this.m_sourceDatasource.Value = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_sourceDatasource);

            this.m_directionGrid = new NodeParameter(this.m_processContainer.AvailableParaID);
            this.m_directionGrid.IsInput = true;
            this.m_directionGrid.ProcessNode = this.m_process;
            this.m_directionGrid.Type = ParameterType.Dataset;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_directionGrid);

            this.m_weightDatasource = new NodeParameter(this.m_processContainer.AvailableParaID);
            this.m_weightDatasource.IsInput = true;
            this.m_weightDatasource.ProcessNode = this.m_process;
            this.m_weightDatasource.Type = ParameterType.Datasource;
            this.m_weightDatasource.Value = this.m_ComboBoxWeightDatasource.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_weightDatasource);

            this.m_weightGrid = new NodeParameter(this.m_processContainer.AvailableParaID);
            this.m_weightGrid.IsInput = true;
            this.m_weightGrid.ProcessNode = this.m_process;
            this.m_weightGrid.Type = ParameterType.Dataset;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_weightGrid);

            this.m_resultDatasource = new NodeParameter(this.m_processContainer.AvailableParaID);
            // The result datasource and length grid are marked as outputs, so other nodes can take
            // them as inputs.
            this.m_resultDatasource.IsOutput = true;
            this.m_resultDatasource.ProcessNode = this.m_process;
            this.m_resultDatasource.Type = ParameterType.Datasource;
            this.m_resultDatasource.Value = this.m_ComboBoxResultDatasouce.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_resultDatasource);

            // The name box needs the result datasource to check the typed name against existing
            // datasets.
            this.m_TextBoxResultDataset.Datasoruce = this.m_ComboBoxResultDatasouce.SelectedDatasource;

            this.m_lengthGrid = new NodeParameter(this.m_processContainer.AvailableParaID);
            this.m_lengthGrid.IsOutput = true;
            this.m_lengthGrid.ProcessNode = this.m_process;
            this.m_lengthGrid.Type = ParameterType.Dataset;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_lengthGrid);
        }

        // 初始化资源文件
        private void InitializeResources()
        {
            // Replaces the designer's placeholder texts with localized resource strings.
            this.m_GroupBoxDirectData.Text = HydrologyAnalystResources.String_DirectData;
            this.m_LabelSrcDatasource.Text = Resources.String_Label_Datasource;
            this.m_LabelSrcDataset.Text = Resources.String_Label_Dataset;

            this.m_checkBoxWeightData.Text = HydrologyAnalystResources.String_WeightData;
            this.m_LabelWeightDatasource.Text = Resources.String_Label_Datasource;
            this.m_LabelWeightDataset.Text = Resources.String_Label_Dataset;

            this.m_GroupBoxResultData.Text = CoreResources.String_Control_ResultData;
            this.m_LabelResultDatasource.Text = Resources.String_Label_Datasource;
            this.m_LabelResultDataset.Text = Resources.String_Label_Dataset;

            this.m_labelcalculator.Text = HydrologyAnalystResources.String_CalculatorType;
            // Clearing first keeps a repeated Load from adding the two calculation items twice.
            this.m_comboBoxStreamType.Items.Clear();
            this.m_comboBoxStreamType.Items.Add(HydrologyAnalystResources.String_HelpInfo_FLowUp);
            this.m_comboBoxStreamType.Items.Add(HydrologyAnalystResources.String_HelpInfo_FLowDown);
            // Upstream is the default calculation type.
            this.m_comboBoxStreamType.SelectedItem = HydrologyAnalystResources.String_HelpInfo_FLowUp;

            this.m_ComboBoxWeightDataset.IsFirstItemEmpty = false;
            // Setting Checked to false raises no CheckedChanged when it is already false, so the
            // two weight combos are disabled explicitly instead of through the handler.
            this.m_checkBoxWeightData.Checked = false;
            this.m_ComboBoxWeightDatasource.Enabled = false;
            this.m_ComboBoxWeightDataset.Enabled = false;
        }

        // 选择活动数据源
        private void SelectActiveDatasource()
        {
            // Selects the first active datasource in all three datasource combos, or index 0 when
            // none is active. Any exception, such as index 0 on an empty combo, is caught and its
            // stack trace written to the output window.
            try
            {
                if (Application.ActiveDatasources != null && Application.ActiveDatasources.Length > 0)
                {
                    this.m_ComboBoxSourceDatasouce.SelectedDatasource = Application.ActiveDatasources[0];
                    this.m_ComboBoxWeightDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                    this.m_ComboBoxResultDatasouce.SelectedDatasource = Application.ActiveDatasources[0];
                }
                else
                {
                    this.m_ComboBoxSourceDatasouce.SelectedIndex = 0;
                    this.m_ComboBoxWeightDatasource.SelectedIndex = 0;
                    this.m_ComboBoxResultDatasouce.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        // 选择活动数据集
        private void SelectActiveDataset()
        {
            try
            {
                // Selects the first grid among the active datasets as the direction grid; non-grid
                // datasets are skipped, and nothing changes if none is a grid.
                if (Application.ActiveDatasets != null && Application.ActiveDatasets.Length > 0)
                {
                    foreach (Dataset dataset in Application.ActiveDatasets)
                    {
                        if (dataset.Type == DatasetType.Grid)
                        {
                            this.m_ComboBoxSourceDataset.SelectedDataset = dataset;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        // 根据不同数据源填充相应的控件
        private void FillComboBoxDataset(ComboBoxDataset comboBox, Datasource datasource)
        {
            // Rebuilds the combo with only the grid datasets of the given datasource. A null
            // datasource leaves the combo empty.
            try
            {
                comboBox.Items.Clear();
                if (datasource != null)
                {
                    foreach (Dataset dataset in datasource.Datasets)
                    {
                        if (dataset.Type == DatasetType.Grid)
                        {
                            comboBox.Add(dataset);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        // 根据不同数据源填充相应的控件
        private void FillWeightDataset(ComboBoxDataset comboBox, Datasource datasource)
        {
            try
            {
                comboBox.Items.Clear();
                if (datasource != null)
                {
                    // A leading null entry lets the user choose no weight grid. The weight dataset
                    // handler ignores a null selection.
                    comboBox.Add((Dataset)null);
                    foreach (Dataset dataset in datasource.Datasets)
                    {
                        if (dataset.Type == DatasetType.Grid)
                        {
                            comboBox.Add(dataset);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        // 执行
        protected override void Execute()
        {
            // Reports the start of the function, then reads every input from the node parameters
            // rather than directly from the controls, apart from the calculation type.
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.FlowLength);

            string executed = string.Empty;
            try
            {
                // 事件注册
                HydrologyAnalyst.Stepped += HydrologyAnalyst_Stepped;

                // 获取流向栅格数据
                DatasetGrid directionGrid = this.GetDirectionGrid();
                // 获取权重网格数据集
                DatasetGrid weightGrid = this.GetWeightGrid();
                // 获取结果数据源
                Datasource resultDatasource = this.m_resultDatasource.Value as Datasource;
                
                // If the combo text matches neither item, m_upStream keeps the value from the last
                // run, which is false on the first run.
                if (this.m_comboBoxStreamType.Text.Equals(HydrologyAnalystResources.String_HelpInfo_FLowUp))
                {
                    this.m_upStream = true;
                }
                else if (this.m_comboBoxStreamType.Text.Equals(HydrologyAnalystResources.String_HelpInfo_FLowDown))
                {
                    this.m_upStream = false;
                }

                this.m_resultGridName = resultDatasource.Datasets.GetAvailableDatasetName(this.m_resultGridName);
                string UnReturntText = this.m_resultGridName;
                DatasetGrid flowLengthResult = null;
                // Without a direction grid the run fails early. The return still passes through
                // finally, which unsubscribes the progress handler, sets progress to 100 and
                // redraws.
                if (directionGrid == null)
                {
                    m_process.State = State.Failed;
                    m_process.ErrorText += HydrologyAnalystResources.String_DirectionIsNull;
                    Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Information);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FlowLength);
                    return;
                }

                // Wall-clock timing around the analysis; totalTime is seconds as a double, shown
                // in the success message.
                DateTime startTime = DateTime.Now;
                // weightGrid may be null when the weight option is unchecked or no grid is
                // available.
                flowLengthResult = HydrologyAnalyst.FlowLength(directionGrid, weightGrid, this.m_upStream, resultDatasource, this.m_resultGridName);
                double totalTime = (DateTime.Now - startTime).TotalSeconds;

                // Proposes the next free name based on m_defaultResultName, so a second run does
                // not reuse the name just created. The text change also updates m_resultGridName
                // and the length grid's Caption.
                this.m_TextBoxResultDataset.Text = resultDatasource.Datasets.GetAvailableDatasetName(this.m_defaultResultName);
                if (flowLengthResult != null)
                {
                    // A non-null result sets the process to Completed, refreshes the workspace
                    // tree for the result datasource and writes the success message.
                    m_process.State = State.Completed;
                    UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_ComboBoxResultDatasouce.SelectedDatasource);

                    executed = string.Format(HydrologyAnalystResources.String_ExcuteSuccess, HydrologyAnalystResources.String_FlowLength, UnReturntText, totalTime);
                    Application.ActiveApplication.Output.Output(executed, InfoType.Information);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FlowLength);
                }
                else
                {
                    m_process.State = State.Failed;
                    executed = string.Format(HydrologyAnalystResources.String_ExcuteFailed, HydrologyAnalystResources.String_FlowLength);
                    Application.ActiveApplication.Output.Output(executed, InfoType.Information);
                    m_process.ErrorText += executed;
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FlowLength);
                }
            }
            catch (Exception ex)
            {
                // Logs the exception itself, then appends the failure text with the exception
                // message in full-width parentheses to ErrorText.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FlowLength);

                m_process.State = State.Failed;
                executed = string.Format(HydrologyAnalystResources.String_ExcuteFailed, HydrologyAnalystResources.String_FlowLength);
                m_process.ErrorText += executed + "（" + ex.Message + "）";
                Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Information);
            }
            finally
            {
                // The handler is added once at the start of every run and removed here on every
                // exit path, so the shared Stepped event does not keep calling this panel after
                // the run.
                HydrologyAnalyst.Stepped -= HydrologyAnalyst_Stepped;
                m_process.ProgressValue = 100;
                // Progress is forced to 100 and the container redrawn whether the run succeeded,
                // failed or threw.
                m_processContainer.Draw();
            }
        }

        /// <summary>
        /// 获取方向网格数据集
        /// </summary>
        /// <returns></returns>
        private DatasetGrid GetDirectionGrid()
        {
            // When the dataset combo has a selection, the grid comes from the parameter that the
            // combo handler keeps updated. Otherwise it falls back to the transferred parameter,
            // but only if that is a Dataset-type parameter with a value that casts to a
            // DatasetGrid.
            DatasetGrid directionGrid = null;
            if (this.m_ComboBoxSourceDataset.SelectedDataset != null)
            {
                directionGrid = this.m_directionGrid.Value as DatasetGrid;
            }
            else
            {
                NodeParameter directionParam = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_directionGrid.ID);
                if (directionParam != null && directionParam.Type == ParameterType.Dataset && directionParam.Value != null)
                {
                    directionGrid = directionParam.Value as DatasetGrid;
                }
            }

            return directionGrid;
        }
        
        //获取权重数据集
        private DatasetGrid GetWeightGrid()
        {
            // Returns null unless the weight box is checked. A visible weight combo means the
            // local parameter is used; a hidden one means the transferred parameter is read the
            // same way as in GetDirectionGrid.
            DatasetGrid weightGrid = null;
            if (this.m_checkBoxWeightData.Checked)
            {
                if (this.m_ComboBoxWeightDataset.Visible)
                {
                    weightGrid = this.m_weightGrid.Value as DatasetGrid;
                }
                else
                {
                    NodeParameter weightParam = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_weightGrid.ID);
                    if (weightParam != null && weightParam.Type == ParameterType.Dataset && weightParam.Value != null)
                    {
                        weightGrid = weightParam.Value as DatasetGrid;
                    }
                }
            }

            return weightGrid;
        }

        // 设置作为源数据
        public override void UpdateSourceData()
        {
            // Disables auto-selection so filling the dataset combo does not overwrite the
            // passed-on or stored choice made below.
            this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = false;

            // When the predecessor passed a datasource, it becomes the current source and the
            // dataset list is rebuilt from it.
            Datasource transferDatasource = this.GetTransferDatasource(this.m_sourceDatasource);
            if (transferDatasource != null)
            {
                this.m_ComboBoxSourceDatasouce.SelectedDatasource = transferDatasource;
                this.m_ComboBoxSourceDataset.Datasource = transferDatasource;
            }
            NodeParameter directionGridTransferPara = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_directionGrid.ID);
            // With a successful predecessor and a non-empty caption, SetPassOnDataset adds the
            // passed-on grid name to the combo.
            if (directionGridTransferPara != null && directionGridTransferPara.ProcessNode.State == State.Succeed && directionGridTransferPara.Caption != string.Empty)
            {
                this.m_ComboBoxSourceDataset.SetPassOnDataset(directionGridTransferPara.Caption, DatasetType.Grid);
                // The stored grid is selected only when this node itself is in State.Succeed;
                // otherwise the first entry is selected.
                if (this.m_directionGrid.Value != null && this.m_directionGrid.ProcessNode.State == State.Succeed)
                {
                    this.m_ComboBoxSourceDataset.SelectedDataset = this.m_directionGrid.Value as DatasetGrid;
                }
                else
                {
                    this.m_ComboBoxSourceDataset.SelectedIndex = 0;
                }
            }
            else if (this.m_directionGrid.Value != null)
            {
                // Without a usable transfer, the combo simply shows the grid stored in the
                // parameter, if any.
                this.m_ComboBoxSourceDataset.SelectedDataset = this.m_directionGrid.Value as DatasetGrid;
            }

            if (this.m_ComboBoxResultDatasouce.SelectedDatasource != null)
            {
                // Refreshes the result name to one that does not clash in the selected result
                // datasource.
                this.m_TextBoxResultDataset.Text = this.m_ComboBoxResultDatasouce.SelectedDatasource.Datasets.GetAvailableDatasetName(m_resultGridName);
            }
        }

        #region 用户操作响应

        private void HydrologyAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            // Forwards the analysis progress percentage to the base class's progress display.
            RefreshProgress(e.Percent);
        }

        /// <summary>
        /// Keeps all three datasource combos in step with the workspace. On removal, any combo that
        /// had the removed datasource selected first has its dependent dataset list or name box and
        /// parameter cleared.
        /// </summary>
        protected override void AddOrRemoveDatasource(Datasource datasource, bool isAdd)
        {
            if (isAdd)
            {
                this.m_ComboBoxSourceDatasouce.Add(datasource);
                this.m_ComboBoxWeightDatasource.Add(datasource);
                this.m_ComboBoxResultDatasouce.Add(datasource);
            }
            else
            {
                bool changed = false;
                if (this.m_ComboBoxSourceDatasouce.SelectedDatasource == datasource)
                {
                    this.m_ComboBoxSourceDataset.Datasource = null;
                    this.m_sourceDatasource.Value = null;
                    changed = true;
                }
                this.m_ComboBoxSourceDatasouce.Remove(datasource);

                if (this.m_ComboBoxWeightDatasource.SelectedDatasource == datasource)
                {
                    this.m_ComboBoxWeightDataset.Datasource = null;
                    this.m_weightDatasource.Value = null;
                    changed = true;
                }
                this.m_ComboBoxWeightDatasource.Remove(datasource);

                if (this.m_ComboBoxResultDatasouce.SelectedDatasource == datasource)
                {
                    this.m_TextBoxResultDataset.Datasoruce = null;
                    changed = true;
                }
                if (changed)
                {
                    // If an input or output datasource this node used was removed, a Succeed state
                    // drops back to Ready so the step is run again; any other state is kept.
                    this.Process.State = this.Process.State == State.Succeed ? State.Ready : this.Process.State;
                }
                // The result combo is emptied of the datasource only after the state check,
                // because the check reads its selection.
                this.m_ComboBoxResultDatasouce.Remove(datasource);
            }
        }

        /// <summary>
        /// Reacts to a dataset being added or removed by name. A successful predecessor with a
        /// caption takes priority: the source list is rebuilt around the passed-on grid, and the
        /// add and remove branches below are skipped.
        /// </summary>
        protected override void AddOrRemoveDatasets(string datasetName, bool isAdd)
        {
            try
            {
                NodeParameter sourceTransPara = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_directionGrid.ID);
                // Same pass-on condition as in UpdateSourceData: predecessor succeeded and the
                // transferred grid has a non-empty caption.
                if (sourceTransPara != null && sourceTransPara.ProcessNode.State == State.Succeed && sourceTransPara.Caption != string.Empty)
                {
                    this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = false;
                    this.m_ComboBoxSourceDataset.Datasource = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
                    this.m_ComboBoxSourceDataset.SetPassOnDataset(sourceTransPara.Caption, DatasetType.Grid);
                    if (this.m_directionGrid.Value != null)
                    {
                        this.m_ComboBoxSourceDataset.SelectedDataset = this.m_directionGrid.Value as DatasetGrid;
                    }
                    else
                    {
                        this.m_ComboBoxSourceDataset.SelectedIndex = 0;
                    }
                }
                else if (isAdd)
                {
                    Datasource datasource = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
                    // An added dataset is listed only if it exists in the selected datasource and
                    // is a grid; the weight combo is checked separately against its own
                    // datasource.
                    if (datasource != null && datasource.Datasets.Contains(datasetName))
                    {
                        Dataset dataset = datasource.Datasets[datasetName];
                        if (dataset.Type == DatasetType.Grid)
                        {
                            this.m_ComboBoxSourceDataset.Add(dataset);
                        }
                    }

                    Datasource weightDatasource = this.m_ComboBoxWeightDatasource.SelectedDatasource;
                    if (weightDatasource != null && weightDatasource.Datasets.Contains(datasetName))
                    {
                        Dataset weightDataset = weightDatasource.Datasets[datasetName];
                        if (weightDataset.Type == DatasetType.Grid)
                        {
                            this.m_ComboBoxWeightDataset.Add(weightDataset);
                        }
                    }
                }
                else
                {
                    // Removal is by name from both dataset combos.
                    this.m_ComboBoxSourceDataset.Remove(datasetName);
                    this.m_ComboBoxWeightDataset.Remove(datasetName);
                }

                // Re-binds the name box and recomputes the result name, since adding or removing
                // datasets may make the current name clash or become free.
                this.m_TextBoxResultDataset.Datasoruce = this.m_ComboBoxResultDatasouce.SelectedDatasource;
                if (this.m_ComboBoxResultDatasouce.SelectedDatasource != null)
                {
                    m_resultGridName = this.m_ComboBoxResultDatasouce.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_TextBoxResultDataset.Text);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// A null selection, for example while a combo is being cleared, is ignored.
        /// </summary>
        private void m_ComboBoxSourceDatasouce_SelectedIndexChanged(object sender, EventArgs e)
        {
            //如果是用户修改，则重置源数据集
            if (this.m_ComboBoxSourceDatasouce.SelectedDatasource != null)
            {
                NodeParameter sourceTransPara = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_sourceDatasource.ID);
                // If the new selection is the datasource passed on by a successful predecessor,
                // the pass-on view is rebuilt; otherwise the user's choice takes over with
                // auto-selection on.
                if (sourceTransPara != null && sourceTransPara.ProcessNode.State == State.Succeed && this.m_ComboBoxSourceDatasouce.SelectedDatasource == sourceTransPara.Value as Datasource)
                {
                    this.UpdateSourceData();
                }
                else
                {
                    // Auto-selection is turned on before Datasource is assigned so that the refill
                    // picks an active dataset.
                    this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = true;
                    this.m_ComboBoxSourceDataset.Datasource = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
                    this.m_sourceDatasource.Value = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
                }
            }
        }

        /// <summary>
        /// Rebuilds the weight dataset list from the selected datasource and stores the datasource
        /// in its parameter; a null selection changes nothing.
        /// </summary>
        private void m_ComboBoxWeightDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 如果是用户修改，则重置权重数据集
            if (this.m_ComboBoxWeightDatasource.SelectedDatasource != null)
            {
                this.m_ComboBoxWeightDataset.AutoSelectActiveDataset = true;
                this.m_ComboBoxWeightDataset.Datasource = this.m_ComboBoxWeightDatasource.SelectedDatasource;
                this.m_weightDatasource.Value = this.m_ComboBoxWeightDatasource.SelectedDatasource;
            }
        }

        private void m_ComboBoxResultDatasouce_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The name box and the result parameter always follow the selection, including
                // null.
                this.m_TextBoxResultDataset.Datasoruce = this.m_ComboBoxResultDatasouce.SelectedDatasource;
                this.m_resultDatasource.Value = this.m_ComboBoxResultDatasouce.SelectedDatasource;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_TextBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every edit updates both the working name and the output parameter's Caption,
                // which IsReady-style caption comparisons in downstream nodes can read.
                this.m_resultGridName = this.m_TextBoxResultDataset.Text;
                this.m_lengthGrid.Caption = this.m_resultGridName;
                //编辑结果数据集名称时，记录编辑的名称，便于下次使用
                if (this.m_TextBoxResultDataset.Focused && !this.m_TextBoxResultDataset.IsError)
                {
                    // Only a valid name typed while the box has focus becomes the new default, so
                    // programmatic updates such as the one in Execute do not overwrite it.
                    this.m_defaultResultName = this.m_TextBoxResultDataset.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_ComboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The as cast stores null for a non-grid or empty selection, which makes
                // GetDirectionGrid fall back to the transferred grid.
                this.m_directionGrid.Value = this.m_ComboBoxSourceDataset.SelectedDataset as DatasetGrid;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_ComboBoxWeightDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The null entry added by FillWeightDataset is skipped, so selecting it does not
                // clear m_weightGrid.Value.
                if (this.m_ComboBoxWeightDataset.SelectedDataset != null)
                {
                    this.m_weightGrid.Value = this.m_ComboBoxWeightDataset.SelectedDataset as DatasetGrid;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs when the panel loads: applies localized texts, then pushes the stored parameter
        /// values back into the combos. The parameters must already exist, which depends on Process
        /// having been set with a container.
        /// </summary>
        private void NodeFlowLength_Load(object sender, EventArgs e)
        {
            try
            {
                this.InitializeResources();
                // 初始化源数据集值
                this.m_ComboBoxSourceDatasouce.SelectedDatasource = this.m_sourceDatasource.Value as Datasource;
                // Auto-selection stays off when the stored datasource is the one passed on by a
                // successful predecessor, so the passed-on grid is not replaced by an active
                // dataset.
                NodeParameter sourceTransPara = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_sourceDatasource.ID);
                if (sourceTransPara != null && sourceTransPara.ProcessNode.State == State.Succeed && this.m_ComboBoxSourceDatasouce.SelectedDatasource == sourceTransPara.Value as Datasource)
                {
                    this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = false;
                }
                else
                {
                    this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = true;
                }
                // Assigned after the flag so that the flag governs how the dataset list is filled.
                this.m_ComboBoxSourceDataset.Datasource = this.m_ComboBoxSourceDatasouce.SelectedDatasource;

                // 初始化权重数据集
                this.m_ComboBoxWeightDatasource.SelectedDatasource = this.m_weightDatasource.Value as Datasource;
                // 初始化结果数据集值
                this.m_ComboBoxResultDatasouce.SelectedDatasource = this.m_resultDatasource.Value as Datasource;

                // The weight dataset list is filled from the stored weight datasource, even though
                // its combos stay disabled until the box is checked.
                this.m_ComboBoxWeightDataset.Datasource = this.m_ComboBoxWeightDatasource.SelectedDatasource;

                // Linking the name box to the result combo lets it track the datasource used for
                // name validation.
                this.m_TextBoxResultDataset.ComboboxDatasource = this.m_ComboBoxResultDatasouce;
                // Restores the last working name, falling back to "FlowLengthResult" when it is
                // null or empty.
                if (!string.IsNullOrEmpty(m_resultGridName))
                {
                    this.m_TextBoxResultDataset.Text = m_resultGridName;
                }
                else
                {
                    this.m_TextBoxResultDataset.Text = "FlowLengthResult";
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Both weight combos are enabled only while the box is checked; GetWeightGrid reads the
        /// same Checked flag.
        /// </summary>
        private void m_checkBoxWeightData_CheckedChanged(object sender, EventArgs e)
        {
            this.m_ComboBoxWeightDatasource.Enabled = this.m_checkBoxWeightData.Checked;
            this.m_ComboBoxWeightDataset.Enabled = this.m_checkBoxWeightData.Checked;
        }
        #endregion
    }
}
