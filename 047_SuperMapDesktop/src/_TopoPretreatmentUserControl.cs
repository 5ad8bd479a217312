/*
 * Collects topology pre-processing settings from a WinForms panel into one
 * TopologyProcessingOptions object that the host reads through TopoOptions. Each checkbox handler
 * copies its checked state into an options flag. Some handlers also enable or disable the controls
 * that depend on them and pull in the current tolerance or filter text. The tolerance and filter
 * boxes copy their values into the options only while they are enabled or while line intersection
 * is checked. The Load handler replays every checkbox handler so the options match what is shown.
 * The host seeds tolerances with SetDefaultTolerance, fills the point dataset list with
 * SetVertexFilterDatasets and handles SQLButtonClick to edit the filter.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using SuperMap.Data;
	using SuperMap.Data.Topology;
	using SuperMap.Desktop.UI;
	using SuperMap.Desktop.Properties;

	/// <summary>
	/// SuperMap.Desktop 拓扑预处理
	/// </summary>
	public class _TopoPretreatmentUserControl : UIUserControl
	{
		/// <summary>
		/// The only options instance, created in the constructor; TopoOptions hands out this same
		/// reference, so UI changes made after the host reads it still reach the host's copy.
		/// </summary>
		private TopologyProcessingOptions m_topoOptions;
		private IContainer components = null;
		private UIGroupBox groupBox2;
		private TextBoxNumeric m_textBoxOvershootDanglesTolerance;
		private UICheckBox m_checkBoxCleanOvershootDangles;
		private UILabel m_labelOvershootsTolerance;
		private UIGroupBox m_groupBoxLinesIntersected;
		private UICheckBox m_checkBoxIntersectLines;
		private UILabel m_labelFilterExpression;
		private UITextBox m_textBoxSQLExpressionLine;
		private UILabel m_labelNotCutting;
		private UICheckBox m_checkBoxCleanIndenticalVertices;
        private UIGroupBox groupBox6;
        private UICheckBox m_checkBoxCleanExtendDanglesLine;
        private TextBoxNumeric m_textBoxExtendTolerance;
        private UILabel m_labelUndershootsTolerance;
        private UICheckBox m_checkBoxCleanRepeatLines;
        private UICheckBox m_checkBoxMergeNodes;
        private UICheckBox m_checkBoxMergePseudoNodes;
        private UIButton m_buttonSQLExpressionLine;
        private ComboBoxDataset m_comboBoxDatasetPoint;
        private TextBoxNumeric m_textBoxVertexTolerance;
        private UILabel m_labelVertexTolerance;
		/// <summary>
		/// Stays null until SetDefaultTolerance gets a non-null tolerance; the undershoot and
		/// overshoot handlers fall back to it when reading a tolerance box throws.
		/// </summary>
		private Tolerance m_defaultTolerance;
		/// <summary>
		/// 弹出SQL查询条件窗口的事件
		/// </summary>
		public event EventHandler SQLButtonClick;
		

		/// <summary>
		/// Initializes a new instance of the TopoPretreatmentUserControl class.
		/// </summary>
		public _TopoPretreatmentUserControl()
		{
			// Must run first: InitializationResources and the subscriptions below touch controls
			// that only exist once InitializeComponent has created them.
			this.InitializeComponent();
			this.InitializationResources();
			// The handlers wired below write into this object, so it has to exist before they are
			// subscribed.
			m_topoOptions = new TopologyProcessingOptions();
			//为控件提供双缓冲的功能
			this.DoubleBuffered = true;
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // These four handlers are wired here rather than in InitializeComponent, so they are
            // attached only after m_topoOptions exists.
            m_textBoxExtendTolerance.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxExtendTolerance_ValueChanged);
            m_textBoxOvershootDanglesTolerance.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxOvershootDanglesTolerance_ValueChanged);
            m_textBoxVertexTolerance.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxVertexTolerance_ValueChanged);
            m_textBoxSQLExpressionLine.TextChanged += new EventHandler(m_textBoxSQLExpressionLine_TextChanged);
		}


        #region 事件

        /// <summary>
        /// Edits made while the box is disabled never reach the options; checking the undershoot
        /// box later reads the box's current Value instead.
        /// </summary>
        private void m_textBoxExtendTolerance_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textBoxExtendTolerance.Enabled)
                {
                    this.m_topoOptions.UndershootsTolerance = this.m_textBoxExtendTolerance.Value;
                }
            }
            catch (Exception ex)
            {
                // Failures are only written to the application output as a stack trace; the
                // options keep their previous value.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxOvershootDanglesTolerance_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textBoxOvershootDanglesTolerance.Enabled)
                {
                    m_topoOptions.OvershootsTolerance = m_textBoxOvershootDanglesTolerance.Value;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Nothing in this control disables the vertex tolerance box, so this copy runs unless the
        /// host disables it.
        /// </summary>
        private void m_textBoxVertexTolerance_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textBoxVertexTolerance.Enabled)
                {
                    m_topoOptions.VertexTolerance = m_textBoxVertexTolerance.Value;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Text typed while line intersection is unchecked stays in the box; checking the box later
        /// copies it across.
        /// </summary>
        private void m_textBoxSQLExpressionLine_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxIntersectLines.Checked)
                {
                    m_topoOptions.ArcFilterString = this.m_textBoxSQLExpressionLine.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Replays each checkbox handler once because CheckedChanged fires only on a change, so
        /// without this the options flags, tolerances and enabled states would not match checkboxes
        /// left at their initial state.
        /// </summary>
        private void _TopoPretreatmentUserControl_Load(object sender, EventArgs e)
        {
            this.m_checkBoxMergePseudoNodes_CheckedChanged(sender, e);
            this.m_checkBoxCleanExtendDanglesLine_CheckedChanged(sender, e);
            this.m_checkBoxCleanOvershootDangles_CheckedChanged(sender, e);
            this.m_checkBoxCleanRepeatLines_CheckedChanged(sender, e);
            this.m_checkBoxCleanIndenticalVertices_CheckedChanged(sender, e);
            this.m_checkBoxMergeNodes_CheckedChanged(sender, e);
            this.m_checkBoxIntersectLines_CheckedChanged(sender, e);

            // Gives the "..." button the text box's height so the two line up.
            this.m_buttonSQLExpressionLine.Height = this.m_textBoxSQLExpressionLine.Height;
        }

        #endregion

        #region 属性&方法

        /// <summary>
        /// 拓扑处理的参数设置
        /// </summary>
        public TopologyProcessingOptions TopoOptions
        {
            get
            {
                return this.m_topoOptions;
            }
        }

        /// <summary>
        /// 拓扑处理的参数设置
        /// </summary>
        /// <param name="tolerance"> 拓扑处理的参数Tolerance</param>
        public void SetDefaultTolerance(Tolerance tolerance)
        {
            // A null tolerance is ignored and leaves the earlier values and limits in place.
            if (tolerance != null)
            {
                this.m_defaultTolerance = tolerance;
                this.m_textBoxExtendTolerance.Value = tolerance.Extend;
                this.m_textBoxOvershootDanglesTolerance.Value = tolerance.Dangle;
                this.m_textBoxVertexTolerance.Value = tolerance.NodeSnap;

                // Each box is capped at 100 times its default; for example, a Dangle of 0.002
                // allows overshoot tolerances up to 0.2.
                this.m_textBoxExtendTolerance.MaxValue = m_defaultTolerance.Extend * 100;
                this.m_textBoxOvershootDanglesTolerance.MaxValue = m_defaultTolerance.Dangle * 100;
                this.m_textBoxVertexTolerance.MaxValue = m_defaultTolerance.NodeSnap * 100;
            }
        }

        /// <summary>
        /// 根据选择的数据集设置结点容限 
        /// </summary>
        public void SetVertexFilterDatasets(Datasets datasets)
        {
            // Rebuilds the combo with point datasets only. Any exception is swallowed, so a null
            // collection leaves the combo already cleared and empty.
            try
            {
                this.m_comboBoxDatasetPoint.Items.Clear();
                for (int i = 0; i < datasets.Count; i++)
                {
                    if (datasets[i].Type == DatasetType.Point)
                    {
                        this.m_comboBoxDatasetPoint.Add(datasets[i]);
                    }
                }
            }
            catch
            {
                ;
            }
        }


        /// <summary>
        /// 国际化资源
        /// </summary>
        private void InitializationResources()
        {
            // If a resource lookup throws, the rest of the controls keep their designer text.
            try
            {            
                this.Text = TopologyResources.String_TopoRegionTitle;
                this.m_checkBoxMergePseudoNodes.Text = TopologyResources.String_CleanPseudoNodes;
                this.m_checkBoxMergeNodes.Text = TopologyResources.String_MergeAdjacentEndpoints;
                this.m_checkBoxIntersectLines.Text = TopologyResources.String_LinesIntersected;
                this.m_checkBoxCleanRepeatLines.Text = TopologyResources.String_CleanDuplicatedLines;
                this.m_checkBoxCleanOvershootDangles.Text = TopologyResources.String_CleanOvershoots;
                this.m_checkBoxCleanIndenticalVertices.Text = TopologyResources.String_RedundantVertices;
                this.m_checkBoxCleanExtendDanglesLine.Text = TopologyResources.String_CleanUndershoots;
                this.m_labelFilterExpression.Text = TopologyResources.String_FilterExpression;
                this.m_labelNotCutting.Text = TopologyResources.String_NotCutting;
                
                // Both tolerance labels use the same shared resource string; only the vertex label
                // uses its own topology resource.
                this.m_labelOvershootsTolerance.Text = Properties.Resources.String_Label_Tolerance;
                this.m_labelUndershootsTolerance.Text = Properties.Resources.String_Label_Tolerance;
                this.m_labelVertexTolerance.Text = TopologyResources.String_Label_VertexTolerance;
            }
            catch
            { 
                //异常
            }     
        }

        #endregion

        #region 拓扑预处理  

        /// <summary>
        /// 清除伪结点
        /// </summary>        
        private void m_checkBoxMergePseudoNodes_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_topoOptions.ArePseudoNodesCleaned = this.m_checkBoxMergePseudoNodes.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
              
        /// <summary>
        /// 延伸悬挂线
        /// </summary>         
        private void m_checkBoxCleanExtendDanglesLine_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The tolerance box follows the checkbox, which in turn gates the ValueChanged
                // handler above.
                this.m_textBoxExtendTolerance.Enabled = this.m_checkBoxCleanExtendDanglesLine.Checked;

                #region 设置容限

                if (this.m_checkBoxCleanExtendDanglesLine.Checked)
                {
                    // If reading Value throws, the default Extend tolerance is used when one was
                    // set; otherwise UndershootsTolerance keeps its old value.
                    try
                    {
                        this.m_topoOptions.UndershootsTolerance = this.m_textBoxExtendTolerance.Value;
                    }
                    catch
                    {
                        if (this.m_defaultTolerance != null)
                        {
                            this.m_topoOptions.UndershootsTolerance = this.m_defaultTolerance.Extend;
                        }
                    }
                }
                #endregion
                // The flag is written after the tolerance, so it mirrors the checkbox whether or
                // not the tolerance could be read.
                this.m_topoOptions.AreUndershootsExtended = this.m_checkBoxCleanExtendDanglesLine.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
              
        /// <summary>
        /// 伸出悬挂点
        /// </summary>       
        private void m_checkBoxCleanOvershootDangles_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the undershoot handler, but it uses OvershootsTolerance and
                // falls back to the default Dangle value.
                this.m_textBoxOvershootDanglesTolerance.Enabled = this.m_checkBoxCleanOvershootDangles.Checked;

                #region 设置容限
                if (this.m_checkBoxCleanOvershootDangles.Checked)
                {
                    try
                    {
                        m_topoOptions.OvershootsTolerance = this.m_textBoxOvershootDanglesTolerance.Value;
                    }
                    catch
                    {
                        if (m_defaultTolerance != null)
                        {
                            m_topoOptions.OvershootsTolerance = m_defaultTolerance.Dangle;
                        }
                    }
                }
                #endregion

                m_topoOptions.AreOvershootsCleaned = this.m_checkBoxCleanOvershootDangles.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 删除重复线
        /// </summary>          
        private void m_checkBoxCleanRepeatLines_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_topoOptions.AreDuplicatedLinesCleaned = this.m_checkBoxCleanRepeatLines.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
               
        /// <summary>
        /// 删除重复点
        /// </summary>          
        private void m_checkBoxCleanIndenticalVertices_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_topoOptions.AreRedundantVerticesCleaned = this.m_checkBoxCleanIndenticalVertices.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
              
        /// <summary>
        /// 合并相邻结点
        /// </summary>         
        private void m_checkBoxMergeNodes_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_topoOptions.AreAdjacentEndpointsMerged = this.m_checkBoxMergeNodes.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 线求交打断
        /// </summary>              
        private void m_checkBoxIntersectLines_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is written on every call, checked or not; the filter text is copied
                // only while checked.
                m_topoOptions.AreLinesIntersected = this.m_checkBoxIntersectLines.Checked;

                // The filter text is copied into the options when the box becomes checked and on
                // each text change while it is checked. Unchecking leaves the last copied
                // ArcFilterString in the options.
                if (this.m_checkBoxIntersectLines.Checked)
                {
                    m_topoOptions.ArcFilterString = this.m_textBoxSQLExpressionLine.Text;
                }
                // Filter text, SQL button and point dataset combo all follow the intersection
                // checkbox together.
                this.m_textBoxSQLExpressionLine.Enabled = this.m_checkBoxIntersectLines.Checked;
                this.m_buttonSQLExpressionLine.Enabled = this.m_checkBoxIntersectLines.Checked;
                this.m_comboBoxDatasetPoint.Enabled = this.m_checkBoxIntersectLines.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据传入的TopologyProcessingOptions属性显示CheckBox选择状态
        /// </summary>  
        public void InitializationSelected(TopologyProcessingOptions options)
        {
            // Only the seven flags are shown; tolerances and filter are not. The options object
            // passed in is not stored: setting Checked raises CheckedChanged when the value
            // changes, and those handlers update m_topoOptions. A null argument throws inside the
            // try and is ignored.
            try
            {
                this.m_checkBoxMergePseudoNodes.Checked = options.ArePseudoNodesCleaned;
                this.m_checkBoxCleanExtendDanglesLine.Checked = options.AreUndershootsExtended;
                this.m_checkBoxCleanOvershootDangles.Checked = options.AreOvershootsCleaned;
                this.m_checkBoxCleanRepeatLines.Checked = options.AreDuplicatedLinesCleaned;
                this.m_checkBoxCleanIndenticalVertices.Checked = options.AreRedundantVerticesCleaned;
                this.m_checkBoxMergeNodes.Checked = options.AreAdjacentEndpointsMerged;
                this.m_checkBoxIntersectLines.Checked = options.AreLinesIntersected;
            }
            catch
            {
                //ignore异常
            }
        }

        private void m_buttonSQLExpressionLine_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing; the host is expected to open the SQL
            // editor and write back through SQLExpression.
            if (this.SQLButtonClick != null)
            {
                // Forwards the button as sender, not this control.
                this.SQLButtonClick(sender,e);
            }
        }

        /// <summary>
        /// 线求交筛选条件
        /// </summary>
        public string SQLExpression
        {
            get
            {
                return this.m_textBoxSQLExpressionLine.Text;
            }
            set
            {
                // Setting the text copies it into ArcFilterString through the TextChanged handler
                // while the intersection checkbox is checked.
                this.m_textBoxSQLExpressionLine.Text = value;
            }
        }

        /// <summary>
        /// 结点容限的SQL字符串查询
        /// </summary>     
        private void m_comboBoxDatasetPoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing the selection leaves any earlier VertexFilterRecordset in the options.
                if (this.m_comboBoxDatasetPoint.SelectedDataset != null)
                {
                    DatasetVector dv = this.m_comboBoxDatasetPoint.SelectedDataset as DatasetVector;

                    // An empty filter queries all records of the chosen dataset with a static
                    // cursor; each new selection replaces the recordset in the options.
                    m_topoOptions.VertexFilterRecordset = dv.Query("", CursorType.Static);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        /// <summary>
        /// components is disposed only when created; base.Dispose handles the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: each tolerance group box sits to the right of its checkbox, and the
        /// intersection group box sits under its checkbox. The tolerance boxes start at 0 with a
        /// minimum of 0, and nothing in this method sets their maximums.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new UIGroupBox();
            this.m_textBoxOvershootDanglesTolerance = new TextBoxNumeric();
            this.m_labelOvershootsTolerance = new UILabel();
            this.m_checkBoxCleanOvershootDangles = new UICheckBox();
            this.m_groupBoxLinesIntersected = new UIGroupBox();
            this.m_comboBoxDatasetPoint = new ComboBoxDataset();
            this.m_buttonSQLExpressionLine = new UIButton();
            this.m_labelFilterExpression = new UILabel();
            this.m_textBoxSQLExpressionLine = new UITextBox();
            this.m_labelNotCutting = new UILabel();
            this.m_checkBoxIntersectLines = new UICheckBox();
            this.m_checkBoxCleanIndenticalVertices = new UICheckBox();
            this.groupBox6 = new UIGroupBox();
            this.m_textBoxExtendTolerance = new TextBoxNumeric();
            this.m_labelUndershootsTolerance = new UILabel();
            this.m_checkBoxCleanExtendDanglesLine = new UICheckBox();
            this.m_checkBoxCleanRepeatLines = new UICheckBox();
            this.m_checkBoxMergeNodes = new UICheckBox();
            this.m_checkBoxMergePseudoNodes = new UICheckBox();
            this.m_textBoxVertexTolerance = new TextBoxNumeric();
            this.m_labelVertexTolerance = new UILabel();
            this.groupBox2.SuspendLayout();
            this.m_groupBoxLinesIntersected.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.m_textBoxOvershootDanglesTolerance);
            this.groupBox2.Controls.Add(this.m_labelOvershootsTolerance);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(166, 54);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(176, 47);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            // 
            // m_textBoxOvershootDanglesTolerance
            // 
            this.m_textBoxOvershootDanglesTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.m_textBoxOvershootDanglesTolerance.DecimalDigits = 22;
            this.m_textBoxOvershootDanglesTolerance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxOvershootDanglesTolerance.Location = new System.Drawing.Point(76, 20);
            this.m_textBoxOvershootDanglesTolerance.MinValue = ((double)(0));
            this.m_textBoxOvershootDanglesTolerance.Name = "m_textBoxOvershootDanglesTolerance";
            this.m_textBoxOvershootDanglesTolerance.Size = new System.Drawing.Size(92, 21);
            this.m_textBoxOvershootDanglesTolerance.TabIndex = 1;
            this.m_textBoxOvershootDanglesTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxOvershootDanglesTolerance.Value = ((double)(0));
            // 
            // m_labelOvershootsTolerance
            // 
            this.m_labelOvershootsTolerance.AutoSize = true;
            this.m_labelOvershootsTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOvershootsTolerance.Location = new System.Drawing.Point(11, 23);
            this.m_labelOvershootsTolerance.Name = "m_labelOvershootsTolerance";
            this.m_labelOvershootsTolerance.Size = new System.Drawing.Size(65, 12);
            this.m_labelOvershootsTolerance.TabIndex = 0;
            this.m_labelOvershootsTolerance.Text = "Tolerance:";
            // 
            // m_checkBoxCleanOvershootDangles
            // 
            this.m_checkBoxCleanOvershootDangles.AutoSize = true;
            this.m_checkBoxCleanOvershootDangles.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCleanOvershootDangles.Location = new System.Drawing.Point(173, 54);
            this.m_checkBoxCleanOvershootDangles.Name = "m_checkBoxCleanOvershootDangles";
            this.m_checkBoxCleanOvershootDangles.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxCleanOvershootDangles.TabIndex = 6;
            this.m_checkBoxCleanOvershootDangles.Text = "CleanOvershoots";
            this.m_checkBoxCleanOvershootDangles.UseVisualStyleBackColor = true;
            this.m_checkBoxCleanOvershootDangles.CheckedChanged += new System.EventHandler(this.m_checkBoxCleanOvershootDangles_CheckedChanged);
            // 
            // m_groupBoxLinesIntersected
            // 
            this.m_groupBoxLinesIntersected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.m_groupBoxLinesIntersected.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLinesIntersected.Controls.Add(this.m_comboBoxDatasetPoint);
            this.m_groupBoxLinesIntersected.Controls.Add(this.m_buttonSQLExpressionLine);
            this.m_groupBoxLinesIntersected.Controls.Add(this.m_labelFilterExpression);
            this.m_groupBoxLinesIntersected.Controls.Add(this.m_textBoxSQLExpressionLine);
            this.m_groupBoxLinesIntersected.Controls.Add(this.m_labelNotCutting);
            this.m_groupBoxLinesIntersected.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_groupBoxLinesIntersected.Location = new System.Drawing.Point(0, 138);
            this.m_groupBoxLinesIntersected.Name = "m_groupBoxLinesIntersected";
            this.m_groupBoxLinesIntersected.Size = new System.Drawing.Size(342, 76);
            this.m_groupBoxLinesIntersected.TabIndex = 11;
            this.m_groupBoxLinesIntersected.TabStop = false;
            // 
            // m_comboBoxDatasetPoint
            // 
            this.m_comboBoxDatasetPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.m_comboBoxDatasetPoint.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasetPoint.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDatasetPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasetPoint.FormattingEnabled = true;
            this.m_comboBoxDatasetPoint.IsFirstItemEmpty = false;
            this.m_comboBoxDatasetPoint.Location = new System.Drawing.Point(163, 47);
            this.m_comboBoxDatasetPoint.Name = "m_comboBoxDatasetPoint";
            this.m_comboBoxDatasetPoint.SelectedDataset = null;
            this.m_comboBoxDatasetPoint.Size = new System.Drawing.Size(170, 22);
            this.m_comboBoxDatasetPoint.TabIndex = 10;
            this.m_comboBoxDatasetPoint.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasetPoint_SelectedIndexChanged);
            // 
            // m_buttonSQLExpressionLine
            // 
            this.m_buttonSQLExpressionLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSQLExpressionLine.Font = new System.Drawing.Font(this.Font.Name, 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_buttonSQLExpressionLine.Location = new System.Drawing.Point(305, 20);
            this.m_buttonSQLExpressionLine.Name = "m_buttonSQLExpressionLine";
            this.m_buttonSQLExpressionLine.Size = new System.Drawing.Size(28, 23);
            this.m_buttonSQLExpressionLine.TabIndex = 1;
            this.m_buttonSQLExpressionLine.Text = "...";
            this.m_buttonSQLExpressionLine.UseVisualStyleBackColor = true;
            this.m_buttonSQLExpressionLine.Click += new System.EventHandler(this.m_buttonSQLExpressionLine_Click);
            // 
            // m_labelFilterExpression
            // 
            this.m_labelFilterExpression.AutoSize = true;
            this.m_labelFilterExpression.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFilterExpression.Location = new System.Drawing.Point(13, 23);
            this.m_labelFilterExpression.Name = "m_labelFilterExpression";
            this.m_labelFilterExpression.Size = new System.Drawing.Size(107, 12);
            this.m_labelFilterExpression.TabIndex = 0;
            this.m_labelFilterExpression.Text = "FilterExpression:";
            // 
            // m_textBoxSQLExpressionLine
            // 
            this.m_textBoxSQLExpressionLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.m_textBoxSQLExpressionLine.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxSQLExpressionLine.Location = new System.Drawing.Point(163, 20);
            this.m_textBoxSQLExpressionLine.Name = "m_textBoxSQLExpressionLine";
            this.m_textBoxSQLExpressionLine.Size = new System.Drawing.Size(154, 21);
            this.m_textBoxSQLExpressionLine.TabIndex = 0;
            // 
            // m_labelNotCutting
            // 
            this.m_labelNotCutting.AutoSize = true;
            this.m_labelNotCutting.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNotCutting.Location = new System.Drawing.Point(13, 50);
            this.m_labelNotCutting.Name = "m_labelNotCutting";
            this.m_labelNotCutting.Size = new System.Drawing.Size(71, 12);
            this.m_labelNotCutting.TabIndex = 0;
            this.m_labelNotCutting.Text = "NotCutting:";
            // 
            // m_checkBoxIntersectLines
            // 
            this.m_checkBoxIntersectLines.AutoSize = true;
            this.m_checkBoxIntersectLines.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIntersectLines.Location = new System.Drawing.Point(4, 138);
            this.m_checkBoxIntersectLines.Name = "m_checkBoxIntersectLines";
            this.m_checkBoxIntersectLines.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxIntersectLines.TabIndex = 10;
            this.m_checkBoxIntersectLines.Text = "LinesIntersected";
            this.m_checkBoxIntersectLines.UseVisualStyleBackColor = true;
            this.m_checkBoxIntersectLines.CheckedChanged += new System.EventHandler(this.m_checkBoxIntersectLines_CheckedChanged);
            // 
            // m_checkBoxCleanIndenticalVertices
            // 
            this.m_checkBoxCleanIndenticalVertices.AutoSize = true;
            this.m_checkBoxCleanIndenticalVertices.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCleanIndenticalVertices.Location = new System.Drawing.Point(4, 73);
            this.m_checkBoxCleanIndenticalVertices.Name = "m_checkBoxCleanIndenticalVertices";
            this.m_checkBoxCleanIndenticalVertices.Size = new System.Drawing.Size(156, 16);
            this.m_checkBoxCleanIndenticalVertices.TabIndex = 2;
            this.m_checkBoxCleanIndenticalVertices.Text = "CleanRedundantVertices";
            this.m_checkBoxCleanIndenticalVertices.UseVisualStyleBackColor = true;
            this.m_checkBoxCleanIndenticalVertices.CheckedChanged += new System.EventHandler(this.m_checkBoxCleanIndenticalVertices_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox6.BackColor = System.Drawing.Color.Transparent;
            this.groupBox6.Controls.Add(this.m_textBoxExtendTolerance);
            this.groupBox6.Controls.Add(this.m_labelUndershootsTolerance);
            this.groupBox6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox6.Location = new System.Drawing.Point(166, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(176, 47);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            // 
            // m_textBoxExtendTolerance
            // 
            this.m_textBoxExtendTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.m_textBoxExtendTolerance.DecimalDigits = 22;
            this.m_textBoxExtendTolerance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxExtendTolerance.Location = new System.Drawing.Point(76, 19);
            this.m_textBoxExtendTolerance.MinValue = ((double)(0));
            this.m_textBoxExtendTolerance.Name = "m_textBoxExtendTolerance";
            this.m_textBoxExtendTolerance.Size = new System.Drawing.Size(92, 21);
            this.m_textBoxExtendTolerance.TabIndex = 1;
            this.m_textBoxExtendTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxExtendTolerance.Value = ((double)(0));
            // 
            // m_labelUndershootsTolerance
            // 
            this.m_labelUndershootsTolerance.AutoSize = true;
            this.m_labelUndershootsTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelUndershootsTolerance.Location = new System.Drawing.Point(11, 22);
            this.m_labelUndershootsTolerance.Name = "m_labelUndershootsTolerance";
            this.m_labelUndershootsTolerance.Size = new System.Drawing.Size(65, 12);
            this.m_labelUndershootsTolerance.TabIndex = 0;
            this.m_labelUndershootsTolerance.Text = "Tolerance:";
            // 
            // m_checkBoxCleanExtendDanglesLine
            // 
            this.m_checkBoxCleanExtendDanglesLine.AutoSize = true;
            this.m_checkBoxCleanExtendDanglesLine.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCleanExtendDanglesLine.Location = new System.Drawing.Point(173, 3);
            this.m_checkBoxCleanExtendDanglesLine.Name = "m_checkBoxCleanExtendDanglesLine";
            this.m_checkBoxCleanExtendDanglesLine.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxCleanExtendDanglesLine.TabIndex = 4;
            this.m_checkBoxCleanExtendDanglesLine.Text = "CleanUndershoots";
            this.m_checkBoxCleanExtendDanglesLine.UseVisualStyleBackColor = true;
            this.m_checkBoxCleanExtendDanglesLine.CheckedChanged += new System.EventHandler(this.m_checkBoxCleanExtendDanglesLine_CheckedChanged);
            // 
            // m_checkBoxCleanRepeatLines
            // 
            this.m_checkBoxCleanRepeatLines.AutoSize = true;
            this.m_checkBoxCleanRepeatLines.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCleanRepeatLines.Location = new System.Drawing.Point(4, 38);
            this.m_checkBoxCleanRepeatLines.Name = "m_checkBoxCleanRepeatLines";
            this.m_checkBoxCleanRepeatLines.Size = new System.Drawing.Size(144, 16);
            this.m_checkBoxCleanRepeatLines.TabIndex = 1;
            this.m_checkBoxCleanRepeatLines.Text = "CleanDuplicatedLines";
            this.m_checkBoxCleanRepeatLines.UseVisualStyleBackColor = true;
            this.m_checkBoxCleanRepeatLines.CheckedChanged += new System.EventHandler(this.m_checkBoxCleanRepeatLines_CheckedChanged);
            // 
            // m_checkBoxMergeNodes
            // 
            this.m_checkBoxMergeNodes.AutoSize = true;
            this.m_checkBoxMergeNodes.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMergeNodes.Location = new System.Drawing.Point(4, 109);
            this.m_checkBoxMergeNodes.Name = "m_checkBoxMergeNodes";
            this.m_checkBoxMergeNodes.Size = new System.Drawing.Size(156, 16);
            this.m_checkBoxMergeNodes.TabIndex = 3;
            this.m_checkBoxMergeNodes.Text = "MergeAdjacentEndpoints";
            this.m_checkBoxMergeNodes.UseVisualStyleBackColor = true;
            this.m_checkBoxMergeNodes.CheckedChanged += new System.EventHandler(this.m_checkBoxMergeNodes_CheckedChanged);
            // 
            // m_checkBoxMergePseudoNodes
            // 
            this.m_checkBoxMergePseudoNodes.AutoSize = true;
            this.m_checkBoxMergePseudoNodes.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMergePseudoNodes.Location = new System.Drawing.Point(4, 3);
            this.m_checkBoxMergePseudoNodes.Name = "m_checkBoxMergePseudoNodes";
            this.m_checkBoxMergePseudoNodes.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxMergePseudoNodes.TabIndex = 0;
            this.m_checkBoxMergePseudoNodes.Text = "CleanPseudoNodes";
            this.m_checkBoxMergePseudoNodes.UseVisualStyleBackColor = true;
            this.m_checkBoxMergePseudoNodes.CheckedChanged += new System.EventHandler(this.m_checkBoxMergePseudoNodes_CheckedChanged);
            // 
            // m_textBoxVertexTolerance
            // 
            this.m_textBoxVertexTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.m_textBoxVertexTolerance.DecimalDigits = 22;
            this.m_textBoxVertexTolerance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxVertexTolerance.Location = new System.Drawing.Point(242, 108);
            this.m_textBoxVertexTolerance.MinValue = ((double)(0));
            this.m_textBoxVertexTolerance.Name = "m_textBoxVertexTolerance";
            this.m_textBoxVertexTolerance.Size = new System.Drawing.Size(92, 21);
            this.m_textBoxVertexTolerance.TabIndex = 9;
            this.m_textBoxVertexTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxVertexTolerance.Value = ((double)(0));
            // 
            // m_labelVertexTolerance
            // 
            this.m_labelVertexTolerance.AutoSize = true;
            this.m_labelVertexTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelVertexTolerance.Location = new System.Drawing.Point(171, 111);
            this.m_labelVertexTolerance.Name = "m_labelVertexTolerance";
            this.m_labelVertexTolerance.Size = new System.Drawing.Size(101, 12);
            this.m_labelVertexTolerance.TabIndex = 8;
            this.m_labelVertexTolerance.Text = "VertexTolerance:";
            // 
            // _TopoPretreatmentUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_textBoxVertexTolerance);
            this.Controls.Add(this.m_labelVertexTolerance);
            this.Controls.Add(this.m_checkBoxCleanExtendDanglesLine);
            this.Controls.Add(this.m_checkBoxIntersectLines);
            this.Controls.Add(this.m_checkBoxCleanOvershootDangles);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.m_groupBoxLinesIntersected);
            this.Controls.Add(this.m_checkBoxCleanIndenticalVertices);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.m_checkBoxCleanRepeatLines);
            this.Controls.Add(this.m_checkBoxMergeNodes);
            this.Controls.Add(this.m_checkBoxMergePseudoNodes);
            this.Name = "_TopoPretreatmentUserControl";
            this.Size = new System.Drawing.Size(345, 227);
            this.Load += new System.EventHandler(this._TopoPretreatmentUserControl_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.m_groupBoxLinesIntersected.ResumeLayout(false);
            this.m_groupBoxLinesIntersected.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
