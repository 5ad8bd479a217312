/*
 * A modal dialog that gathers topology-processing parameters: an arc filter SQL expression, a
 * point dataset picked in the "not cutting" combo box, and overshoot, undershoot and vertex
 * tolerances. The caller fills it through ResetComboBox and ResetTolerance and sets TargetDataset
 * before showing it. On Load the form snapshots the current inputs and the combo's selected index.
 * When it closes with any result other than OK, FormClosed writes that snapshot back, so a
 * cancelled edit leaves the controls as they were when shown. The input controls are public
 * fields, so code outside the form can read the chosen values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using System.Drawing.Text;
using SuperMap.Data;
using System.Diagnostics;

using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using SuperMap.Data.Topology;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 中  文：SuperMap的拓扑处理组件的处理参数设置窗口
    /// 英  文：Form of topology processing parameter settings for SuperMap's topology components
    /// </summary>
    internal class _FormTopologyProcessingSettings : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Dataset handed to the SQL expression editor; while it is null the ellipsis button does
        /// nothing.
        /// </summary>
        private DatasetVector m_targetDataset;
        /// <summary>
        /// Snapshot of the inputs taken on Load; it stays null until the form has loaded, which is
        /// why FormClosed checks it.
        /// </summary>
        private TopologyProcessingOptions m_options;
        /// <summary>
        /// Combo box selection captured on Load and put back on any close that is not OK.
        /// </summary>
        private int m_defaultDatasetIndex;

        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UIButton m_buttonCancle;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTolerance;
        private SuperMap.Desktop.UI.UILabel m_labelUndershootsTolerance;
        private SuperMap.Desktop.UI.UILabel m_labelVertexTolerance;
        private SuperMap.Desktop.UI.UILabel m_labelOvershootsTolerance;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxLinesIntersected;
        private SuperMap.Desktop.UI.UILabel m_labelFilterExpression;
        private SuperMap.Desktop.UI.UILabel m_labelNotCutting;
        public SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxVertexFilterDataSet;
        public SuperMap.Desktop.UI.UIButton m_buttonSQLExpression;
        public SuperMap.Desktop.UI.UITextBox m_textBoxSQLExpression;
        public SuperMap.Desktop.UI.TextBoxNumeric m_textBoxUndershootsTolerance;
        public SuperMap.Desktop.UI.TextBoxNumeric m_textBoxOvershootsTolerance;
        public SuperMap.Desktop.UI.TextBoxNumeric m_textBoxVertexTolerance;

        /// <summary>
        /// 中  文：SuperMap的拓扑处理组件的处理参数设置窗口类的新实例。
        /// 英  文：Initializes a new instance of the _FormTopologyProcessingSettings class for SuperMap's topology components
        /// </summary>
        public _FormTopologyProcessingSettings()
        {
            // InitializeComponent must run first because the next two calls dereference the
            // controls it creates.
            InitializeComponent();
            InitializationResources();
            RegisterControlEvents();
        }

        /// <summary>
        /// 目标数据集
        /// </summary>
        public DatasetVector TargetDataset
        {
            set
            {
                m_targetDataset = value;
            }
            get
            {
                return m_targetDataset;
            }
        }

        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializationResources()
        {
            // A failed resource lookup is swallowed, and any label not yet assigned keeps its
            // designer text.
            try
            {
                this.Text = SuperMap.Desktop.Properties.TopologyResources.String_Form_AdvanceSettings;
                this.m_groupBoxLinesIntersected.Text = SuperMap.Desktop.Properties.TopologyResources.String_LinesIntersected;
                this.m_groupBoxTolerance.Text = SuperMap.Desktop.Properties.TopologyResources.String_GroupBox_ToleranceSetting;
                this.m_labelFilterExpression.Text = SuperMap.Desktop.Properties.TopologyResources.String_FilterExpression;
                this.m_labelNotCutting.Text = SuperMap.Desktop.Properties.TopologyResources.String_NotCutting;
                this.m_labelOvershootsTolerance.Text = SuperMap.Desktop.Properties.TopologyResources.String_Label_OvershootsTolerance;
                this.m_labelUndershootsTolerance.Text = SuperMap.Desktop.Properties.TopologyResources.String_Label_UndershootsTolerance;
                this.m_labelVertexTolerance.Text = SuperMap.Desktop.Properties.TopologyResources.String_Label_VertexTolerance;
                this.m_buttonCancle.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            }
            catch
            {
            }
        }

        #region 控件事件
        /// <summary>
        /// 控件进行初始化赋值
        /// </summary>
        /// <param name="datasource"></param>
        private void FillVertexFilterDataSets(Datasource datasource)
        {
            // Unlike ResetComboBox, this adds no leading null entry. Errors go to the application
            // output as a stack trace instead of propagating.
            try
            {
                m_comboBoxVertexFilterDataSet.Items.Clear();
                foreach (Dataset dataset in datasource.Datasets)
                {
                    if (dataset.Type == DatasetType.Point)
                    {
                        m_comboBoxVertexFilterDataSet.Add(dataset);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 控件事件注册
        /// </summary>
        private void RegisterControlEvents()
        {
            this.m_textBoxSQLExpression.SizeChanged += new EventHandler(m_textBoxSQLExpression_SizeChanged);
            this.m_textBoxOvershootsTolerance.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(TextBoxOvershootTolerance_ValueChanged);
            this.m_textBoxUndershootsTolerance.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(TextBoxUndershootTolerance_ValueChanged);
            this.m_textBoxVertexTolerance.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(TextBoxVertexTolerance_ValueChanged);

            this.m_buttonSQLExpression.Click += new EventHandler(m_buttonSQLExpression_Click);
            this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
            this.m_buttonCancle.Click += new EventHandler(m_buttonCancle_Click);
            // The Load and FormClosed handlers together implement the snapshot-and-restore
            // behaviour for cancelled edits.
            this.Load += new EventHandler(_FormTopologyProcessingSettings_Load);
            this.FormClosed += new FormClosedEventHandler(_FormTopologyProcessingSettings_FormClosed);
        }

        private void _FormTopologyProcessingSettings_Load(object sender, EventArgs e)
        {
            m_defaultDatasetIndex = m_comboBoxVertexFilterDataSet.SelectedIndex;
            // Only the filter text and the three tolerances go into the options object; the
            // dataset choice is kept separately as an index.
            m_options = new TopologyProcessingOptions()
            {
                ArcFilterString = m_textBoxSQLExpression.Text,
                OvershootsTolerance = m_textBoxOvershootsTolerance.Value,
                UndershootsTolerance = m_textBoxUndershootsTolerance.Value,
                VertexTolerance = m_textBoxVertexTolerance.Value
            };
        }

        private void _FormTopologyProcessingSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This covers the Cancel button, the Escape key (through CancelButton) and the
            // window's close box. After OK the edited values are kept.
            if (this.DialogResult != DialogResult.OK)
            {
                // The index is restored even when no snapshot exists, because it is read from a
                // separate field.
                m_comboBoxVertexFilterDataSet.SelectedIndex = m_defaultDatasetIndex;
                if (m_options != null)
                {
                    m_textBoxSQLExpression.Text = m_options.ArcFilterString;
                    m_textBoxOvershootsTolerance.Value = m_options.OvershootsTolerance;
                    m_textBoxUndershootsTolerance.Value = m_options.UndershootsTolerance;
                    m_textBoxVertexTolerance.Value = m_options.VertexTolerance;
                }
            }
        }


        /// <summary>
        /// 根据目标数据集获取这个数据集默认的容限值参数信息
        /// </summary>
        /// <param name="dataset">目标数据集</param>
        public void ResetTolerance(DatasetVector dataset)
        {
            // A null dataset leaves both the current values and the current limits untouched.
            if (dataset != null)
            {
                Tolerance defaultTolerance = _Toolkit.GetDefaultTolerance(dataset);

                // Each ceiling is 10000 times the dataset default; for example, a Dangle of 0.5
                // allows overshoot values up to 5000. Dangle feeds overshoots, Extend undershoots
                // and NodeSnap the vertex tolerance. Ceilings are set before values, so each new
                // default is checked against the new limit rather than one left from an earlier
                // dataset.
                this.m_textBoxOvershootsTolerance.MaxValue = defaultTolerance.Dangle * 10000;
                this.m_textBoxUndershootsTolerance.MaxValue = defaultTolerance.Extend * 10000;
                this.m_textBoxVertexTolerance.MaxValue = defaultTolerance.NodeSnap * 10000;

                this.m_textBoxOvershootsTolerance.Value = defaultTolerance.Dangle;
                this.m_textBoxUndershootsTolerance.Value = defaultTolerance.Extend;
                this.m_textBoxVertexTolerance.Value = defaultTolerance.NodeSnap;
            }
        }

        /// <summary>
        /// 初始化comBox中的数据集信息
        /// </summary>
        /// <param name="datasource">数据源</param>
        public void ResetComboBox(Datasource datasource)
        {
            // Index 0 is a null entry, so the user can choose no dataset. Only point datasets
            // follow it. There is no try block here, so a null datasource throws to the caller.
            m_comboBoxVertexFilterDataSet.Items.Clear();
            this.m_comboBoxVertexFilterDataSet.Add(null);
            foreach (Dataset dataset in datasource.Datasets)
            {
                if (dataset.Type == DatasetType.Point)
                {
                    m_comboBoxVertexFilterDataSet.Add(dataset);
                }
            }
        }

        private void m_textBoxSQLExpression_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the ellipsis button the same height as the expression box next to it.
            m_buttonSQLExpression.Height = this.m_textBoxSQLExpression.Height;
        }

        /// <summary>
        /// The three tolerance handlers are identical. Each rechecks the OK button and swallows any
        /// exception.
        /// </summary>
        private void TextBoxVertexTolerance_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                SetButtonOKEnable();
            }
            catch
            {
            }
        }

        private void TextBoxUndershootTolerance_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                SetButtonOKEnable();
            }
            catch
            {
            }
        }

        private void TextBoxOvershootTolerance_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                SetButtonOKEnable();
            }
            catch
            {
            }
        }

        private void m_buttonSQLExpression_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_targetDataset != null)
                {
                    SuperMap.Data.Dataset[] datasets = new SuperMap.Data.Dataset[] { m_targetDataset };
                    // The editor is limited to the single target dataset and opens with the
                    // current expression. Its result is copied back only on OK, so cancelling the
                    // editor keeps the old text.
                    SQLExpressionForm sqlForm = new SQLExpressionForm(datasets);
                    sqlForm.StartPosition = FormStartPosition.CenterScreen;
                    sqlForm.SQLSentence = this.m_textBoxSQLExpression.Text;
                    if (sqlForm.ShowDialog() == DialogResult.OK)
                    {
                        this.m_textBoxSQLExpression.Text = sqlForm.SQLSentence;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 控件点击事件
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form, and FormClosed then sees OK and skips the
            // restore.
            this.DialogResult = DialogResult.OK;
        }

        private void m_buttonCancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 根据当前input状态设置按钮状态
        /// </summary>
        private void SetButtonOKEnable()
        {
            try
            {
                bool tag = false;
                // OK is enabled only while all three tolerance boxes report no error; a single
                // invalid box disables it.
                if (this.m_textBoxOvershootsTolerance.CurrentErrorType == TextBoxNumeric.ErrorType.None &&
                    this.m_textBoxUndershootsTolerance.CurrentErrorType == TextBoxNumeric.ErrorType.None &&
                    this.m_textBoxVertexTolerance.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                {
                    tag = true;
                }

                m_buttonOK.Enabled = tag;
            }
            catch
            {
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The English texts set here are placeholders that
        /// InitializationResources replaces with localized strings. Cancel carries
        /// DialogResult.Cancel directly, but OK gets its result in its click handler. AcceptButton
        /// and CancelButton bind Enter and Escape to them. Each tolerance box has MinValue 0 and
        /// does not limit decimal digits.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonCancle = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxTolerance = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxUndershootsTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxOvershootsTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelUndershootsTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_labelVertexTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxVertexTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelOvershootsTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxLinesIntersected = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxVertexFilterDataSet = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_buttonSQLExpression = new SuperMap.Desktop.UI.UIButton();
            this.m_labelFilterExpression = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxSQLExpression = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelNotCutting = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxTolerance.SuspendLayout();
            this.m_groupBoxLinesIntersected.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonCancle
            // 
            this.m_buttonCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancle.Location = new System.Drawing.Point(276, 208);
            this.m_buttonCancle.Name = "m_buttonCancle";
            this.m_buttonCancle.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancle.TabIndex = 3;
            this.m_buttonCancle.Text = "Cancle";
            this.m_buttonCancle.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(195, 208);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxTolerance
            // 
            this.m_groupBoxTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTolerance.Controls.Add(this.m_textBoxUndershootsTolerance);
            this.m_groupBoxTolerance.Controls.Add(this.m_textBoxOvershootsTolerance);
            this.m_groupBoxTolerance.Controls.Add(this.m_labelUndershootsTolerance);
            this.m_groupBoxTolerance.Controls.Add(this.m_labelVertexTolerance);
            this.m_groupBoxTolerance.Controls.Add(this.m_textBoxVertexTolerance);
            this.m_groupBoxTolerance.Controls.Add(this.m_labelOvershootsTolerance);
            this.m_groupBoxTolerance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_groupBoxTolerance.Location = new System.Drawing.Point(11, 95);
            this.m_groupBoxTolerance.Name = "m_groupBoxTolerance";
            this.m_groupBoxTolerance.Size = new System.Drawing.Size(340, 102);
            this.m_groupBoxTolerance.TabIndex = 1;
            this.m_groupBoxTolerance.TabStop = false;
            this.m_groupBoxTolerance.Text = "Tolerance";
            // 
            // m_textBoxUndershootsTolerance
            // 
            this.m_textBoxUndershootsTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxUndershootsTolerance.DecimalDigits = 22;
            this.m_textBoxUndershootsTolerance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxUndershootsTolerance.Location = new System.Drawing.Point(110, 47);
            this.m_textBoxUndershootsTolerance.MinValue = 0D;
            this.m_textBoxUndershootsTolerance.Name = "m_textBoxUndershootsTolerance";
            this.m_textBoxUndershootsTolerance.NeedLimitDecimalDigits = false;
            this.m_textBoxUndershootsTolerance.Size = new System.Drawing.Size(224, 21);
            this.m_textBoxUndershootsTolerance.TabIndex = 3;
            this.m_textBoxUndershootsTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxUndershootsTolerance.Value = 0D;
            // 
            // m_textBoxOvershootsTolerance
            // 
            this.m_textBoxOvershootsTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxOvershootsTolerance.DecimalDigits = 22;
            this.m_textBoxOvershootsTolerance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxOvershootsTolerance.Location = new System.Drawing.Point(110, 20);
            this.m_textBoxOvershootsTolerance.MinValue = 0D;
            this.m_textBoxOvershootsTolerance.Name = "m_textBoxOvershootsTolerance";
            this.m_textBoxOvershootsTolerance.NeedLimitDecimalDigits = false;
            this.m_textBoxOvershootsTolerance.Size = new System.Drawing.Size(224, 21);
            this.m_textBoxOvershootsTolerance.TabIndex = 1;
            this.m_textBoxOvershootsTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxOvershootsTolerance.Value = 0D;
            // 
            // m_labelUndershootsTolerance
            // 
            this.m_labelUndershootsTolerance.AutoSize = true;
            this.m_labelUndershootsTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelUndershootsTolerance.Location = new System.Drawing.Point(6, 50);
            this.m_labelUndershootsTolerance.Name = "m_labelUndershootsTolerance";
            this.m_labelUndershootsTolerance.Size = new System.Drawing.Size(131, 12);
            this.m_labelUndershootsTolerance.TabIndex = 2;
            this.m_labelUndershootsTolerance.Text = "UndershootsTolerance:";
            // 
            // m_labelVertexTolerance
            // 
            this.m_labelVertexTolerance.AutoSize = true;
            this.m_labelVertexTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelVertexTolerance.Location = new System.Drawing.Point(6, 77);
            this.m_labelVertexTolerance.Name = "m_labelVertexTolerance";
            this.m_labelVertexTolerance.Size = new System.Drawing.Size(101, 12);
            this.m_labelVertexTolerance.TabIndex = 4;
            this.m_labelVertexTolerance.Text = "VertexTolerance:";
            // 
            // m_textBoxVertexTolerance
            // 
            this.m_textBoxVertexTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxVertexTolerance.DecimalDigits = 22;
            this.m_textBoxVertexTolerance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxVertexTolerance.Location = new System.Drawing.Point(110, 74);
            this.m_textBoxVertexTolerance.MinValue = 0D;
            this.m_textBoxVertexTolerance.Name = "m_textBoxVertexTolerance";
            this.m_textBoxVertexTolerance.NeedLimitDecimalDigits = false;
            this.m_textBoxVertexTolerance.Size = new System.Drawing.Size(224, 21);
            this.m_textBoxVertexTolerance.TabIndex = 5;
            this.m_textBoxVertexTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxVertexTolerance.Value = 0D;
            // 
            // m_labelOvershootsTolerance
            // 
            this.m_labelOvershootsTolerance.AutoSize = true;
            this.m_labelOvershootsTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOvershootsTolerance.Location = new System.Drawing.Point(6, 23);
            this.m_labelOvershootsTolerance.Name = "m_labelOvershootsTolerance";
            this.m_labelOvershootsTolerance.Size = new System.Drawing.Size(125, 12);
            this.m_labelOvershootsTolerance.TabIndex = 0;
            this.m_labelOvershootsTolerance.Text = "OvershootsTolerance:";
            // 
            // m_groupBoxLinesIntersected
            // 
            this.m_groupBoxLinesIntersected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxLinesIntersected.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLinesIntersected.Controls.Add(this.m_comboBoxVertexFilterDataSet);
            this.m_groupBoxLinesIntersected.Controls.Add(this.m_buttonSQLExpression);
            this.m_groupBoxLinesIntersected.Controls.Add(this.m_labelFilterExpression);
            this.m_groupBoxLinesIntersected.Controls.Add(this.m_textBoxSQLExpression);
            this.m_groupBoxLinesIntersected.Controls.Add(this.m_labelNotCutting);
            this.m_groupBoxLinesIntersected.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_groupBoxLinesIntersected.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxLinesIntersected.Name = "m_groupBoxLinesIntersected";
            this.m_groupBoxLinesIntersected.Size = new System.Drawing.Size(339, 77);
            this.m_groupBoxLinesIntersected.TabIndex = 0;
            this.m_groupBoxLinesIntersected.TabStop = false;
            this.m_groupBoxLinesIntersected.Text = "LinesIntersected";
            // 
            // m_comboBoxVertexFilterDataSet
            // 
            this.m_comboBoxVertexFilterDataSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxVertexFilterDataSet.AutoDropDownHeight = false;
            this.m_comboBoxVertexFilterDataSet.AutoDropDownWidth = false;
            this.m_comboBoxVertexFilterDataSet.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxVertexFilterDataSet.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxVertexFilterDataSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxVertexFilterDataSet.FormattingEnabled = true;
            this.m_comboBoxVertexFilterDataSet.Information = "";
            this.m_comboBoxVertexFilterDataSet.IsFirstItemEmpty = false;
            this.m_comboBoxVertexFilterDataSet.Location = new System.Drawing.Point(120, 47);
            this.m_comboBoxVertexFilterDataSet.Name = "m_comboBoxVertexFilterDataSet";
            this.m_comboBoxVertexFilterDataSet.Size = new System.Drawing.Size(213, 22);
            this.m_comboBoxVertexFilterDataSet.TabIndex = 4;
            // 
            // m_buttonSQLExpression
            // 
            this.m_buttonSQLExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSQLExpression.Font = new System.Drawing.Font(this.Font.Name, 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_buttonSQLExpression.Location = new System.Drawing.Point(305, 20);
            this.m_buttonSQLExpression.Name = "m_buttonSQLExpression";
            this.m_buttonSQLExpression.Size = new System.Drawing.Size(28, 21);
            this.m_buttonSQLExpression.TabIndex = 2;
            this.m_buttonSQLExpression.Text = "...";
            this.m_buttonSQLExpression.UseVisualStyleBackColor = true;
            // 
            // m_labelFilterExpression
            // 
            this.m_labelFilterExpression.AutoSize = true;
            this.m_labelFilterExpression.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFilterExpression.Location = new System.Drawing.Point(7, 23);
            this.m_labelFilterExpression.Name = "m_labelFilterExpression";
            this.m_labelFilterExpression.Size = new System.Drawing.Size(107, 12);
            this.m_labelFilterExpression.TabIndex = 0;
            this.m_labelFilterExpression.Text = "FilterExpression:";
            // 
            // m_textBoxSQLExpression
            // 
            this.m_textBoxSQLExpression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSQLExpression.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxSQLExpression.Location = new System.Drawing.Point(120, 20);
            this.m_textBoxSQLExpression.Name = "m_textBoxSQLExpression";
            this.m_textBoxSQLExpression.Size = new System.Drawing.Size(185, 21);
            this.m_textBoxSQLExpression.TabIndex = 1;
            // 
            // m_labelNotCutting
            // 
            this.m_labelNotCutting.AutoSize = true;
            this.m_labelNotCutting.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNotCutting.Location = new System.Drawing.Point(7, 50);
            this.m_labelNotCutting.Name = "m_labelNotCutting";
            this.m_labelNotCutting.Size = new System.Drawing.Size(71, 12);
            this.m_labelNotCutting.TabIndex = 3;
            this.m_labelNotCutting.Text = "NotCutting:";
            // 
            // _FormTopologyProcessingSettings
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancle;
            this.ClientSize = new System.Drawing.Size(363, 240);
            this.Controls.Add(this.m_groupBoxLinesIntersected);
            this.Controls.Add(this.m_groupBoxTolerance);
            this.Controls.Add(this.m_buttonCancle);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormTopologyProcessingSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormTopologyProcessingOptions";
            this.m_groupBoxTolerance.ResumeLayout(false);
            this.m_groupBoxTolerance.PerformLayout();
            this.m_groupBoxLinesIntersected.ResumeLayout(false);
            this.m_groupBoxLinesIntersected.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
