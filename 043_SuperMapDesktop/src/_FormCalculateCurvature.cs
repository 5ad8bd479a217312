/*
 * Shows a dialog that computes curvature grids from a grid dataset and writes them into a chosen
 * target datasource. The source datasource combo drives the dataset combo, which lists only grids.
 * The Z factor and three result-name boxes are checked as the user types, through a shared
 * ErrorProvider, and SetControlsEnabled enables OK only when every check passes. On OK,
 * ApplySetting copies the control values into fields, and DoAnalyse reads those fields and runs
 * CalculationTerrain.CalculateCurvature through a progress form. The progress form also lets the
 * user cancel through the Stepped event. The output grids then get a white-to-black color table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 计算曲率对话框
    /// </summary>
    internal class _FormCalculateCurvature : SuperMap.Desktop.UI.UIForm
    {
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UILabel m_labelAverageCurvature;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDataset;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTargetData;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UILabel m_labelTargetDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxTargetDatasource;
        private SuperMap.Desktop.UI.UITextBox m_textBoxAverageCurvature;
        private SuperMap.Desktop.UI.UITextBox m_textBoxProfileCurvature;
        private SuperMap.Desktop.UI.UITextBox m_textBoxPlanCurvature;
        private SuperMap.Desktop.UI.UILabel m_labelPlanCurvature;
        private SuperMap.Desktop.UI.UILabel m_labelProfileCurvature;
        private SuperMap.Desktop.UI.UILabel m_labelZFactor;
        /// <summary>
        /// The designer sets this to a lower bound of 0 (RangeType.Minimum) with a default of 1,
        /// and SetControlsEnabled reads its CurrentErrorType.
        /// </summary>
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxZFactor;
        /// <summary>
        /// Replaced on each OK click and read by CalculationTerrain_Stepped, which reports progress
        /// to it and checks it for cancellation.
        /// </summary>
        private FormProgressAsyn<DatasetGrid> m_progressForm;
        private ErrorProvider m_errorProvider;
        /// <summary>
        /// These fields are the inputs DoAnalyse passes to the calculation. ApplySetting fills them
        /// just before the run, and Initialize and the target-datasource handler also update some
        /// of them.
        /// </summary>
        private DatasetGrid m_datasetGrid;
        private Datasource m_targetDatasource;
        private double m_zFactor;
        /// <summary>
        /// The result names are also stored by the name boxes' TextChanged and Validated handlers,
        /// but only while the box shows no error, so each holds the last accepted name.
        /// </summary>
        private string m_averageCurvature;
        private string m_profileCurvature;
        private string m_planCurvature;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }


        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.m_labelAverageCurvature = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxTargetData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelPlanCurvature = new SuperMap.Desktop.UI.UILabel();
            this.m_labelProfileCurvature = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxPlanCurvature = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxProfileCurvature = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxAverageCurvature = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelTargetDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxTargetDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelZFactor = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxZFactor = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxTargetData.SuspendLayout();
            this.m_groupBoxSourceData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelAverageCurvature
            // 
            this.m_labelAverageCurvature.AutoSize = true;
            this.m_labelAverageCurvature.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAverageCurvature.Location = new System.Drawing.Point(6, 53);
            this.m_labelAverageCurvature.Name = "m_labelAverageCurvature";
            this.m_labelAverageCurvature.Size = new System.Drawing.Size(107, 12);
            this.m_labelAverageCurvature.TabIndex = 5;
            this.m_labelAverageCurvature.Text = "AverageCurvature:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(114, 20);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(159, 22);
            this.m_comboBoxDatasource.TabIndex = 2;
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(6, 24);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 1;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.Location = new System.Drawing.Point(114, 48);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.Size = new System.Drawing.Size(159, 22);
            this.m_comboBoxDataset.TabIndex = 4;
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(6, 52);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 3;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_groupBoxTargetData
            // 
            this.m_groupBoxTargetData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxTargetData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTargetData.Controls.Add(this.m_labelPlanCurvature);
            this.m_groupBoxTargetData.Controls.Add(this.m_labelProfileCurvature);
            this.m_groupBoxTargetData.Controls.Add(this.m_textBoxPlanCurvature);
            this.m_groupBoxTargetData.Controls.Add(this.m_textBoxProfileCurvature);
            this.m_groupBoxTargetData.Controls.Add(this.m_textBoxAverageCurvature);
            this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDatasource);
            this.m_groupBoxTargetData.Controls.Add(this.m_comboBoxTargetDatasource);
            this.m_groupBoxTargetData.Controls.Add(this.m_labelAverageCurvature);
            this.m_groupBoxTargetData.Location = new System.Drawing.Point(12, 125);
            this.m_groupBoxTargetData.Name = "m_groupBoxTargetData";
            this.m_groupBoxTargetData.Size = new System.Drawing.Size(279, 132);
            this.m_groupBoxTargetData.TabIndex = 2;
            this.m_groupBoxTargetData.TabStop = false;
            this.m_groupBoxTargetData.Text = "TargetData";
            // 
            // m_labelPlanCurvature
            // 
            this.m_labelPlanCurvature.AutoSize = true;
            this.m_labelPlanCurvature.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPlanCurvature.Location = new System.Drawing.Point(6, 106);
            this.m_labelPlanCurvature.Name = "m_labelPlanCurvature";
            this.m_labelPlanCurvature.Size = new System.Drawing.Size(89, 12);
            this.m_labelPlanCurvature.TabIndex = 9;
            this.m_labelPlanCurvature.Text = "PlanCurvature:";
            // 
            // m_labelProfileCurvature
            // 
            this.m_labelProfileCurvature.AutoSize = true;
            this.m_labelProfileCurvature.BackColor = System.Drawing.Color.Transparent;
            this.m_labelProfileCurvature.Location = new System.Drawing.Point(6, 80);
            this.m_labelProfileCurvature.Name = "m_labelProfileCurvature";
            this.m_labelProfileCurvature.Size = new System.Drawing.Size(107, 12);
            this.m_labelProfileCurvature.TabIndex = 7;
            this.m_labelProfileCurvature.Text = "ProfileCurvature:";
            // 
            // m_textBoxPlanCurvature
            // 
            this.m_textBoxPlanCurvature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPlanCurvature.Location = new System.Drawing.Point(114, 102);
            this.m_textBoxPlanCurvature.Name = "m_textBoxPlanCurvature";
            this.m_textBoxPlanCurvature.Size = new System.Drawing.Size(159, 21);
            this.m_textBoxPlanCurvature.TabIndex = 10;
            // 
            // m_textBoxProfileCurvature
            // 
            this.m_textBoxProfileCurvature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxProfileCurvature.Location = new System.Drawing.Point(114, 75);
            this.m_textBoxProfileCurvature.Name = "m_textBoxProfileCurvature";
            this.m_textBoxProfileCurvature.Size = new System.Drawing.Size(159, 21);
            this.m_textBoxProfileCurvature.TabIndex = 8;
            // 
            // m_textBoxAverageCurvature
            // 
            this.m_textBoxAverageCurvature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxAverageCurvature.Location = new System.Drawing.Point(114, 48);
            this.m_textBoxAverageCurvature.Name = "m_textBoxAverageCurvature";
            this.m_textBoxAverageCurvature.Size = new System.Drawing.Size(159, 21);
            this.m_textBoxAverageCurvature.TabIndex = 6;
            // 
            // m_labelTargetDatasource
            // 
            this.m_labelTargetDatasource.AutoSize = true;
            this.m_labelTargetDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDatasource.Location = new System.Drawing.Point(6, 24);
            this.m_labelTargetDatasource.Name = "m_labelTargetDatasource";
            this.m_labelTargetDatasource.Size = new System.Drawing.Size(107, 12);
            this.m_labelTargetDatasource.TabIndex = 1;
            this.m_labelTargetDatasource.Text = "TargetDatasource:";
            // 
            // m_comboBoxTargetDatasource
            // 
            this.m_comboBoxTargetDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxTargetDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTargetDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetDatasource.FormattingEnabled = true;
            this.m_comboBoxTargetDatasource.Location = new System.Drawing.Point(114, 20);
            this.m_comboBoxTargetDatasource.Name = "m_comboBoxTargetDatasource";
            this.m_comboBoxTargetDatasource.Size = new System.Drawing.Size(159, 22);
            this.m_comboBoxTargetDatasource.TabIndex = 2;
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_labelZFactor);
            this.m_groupBoxSourceData.Controls.Add(this.m_textBoxZFactor);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelDataset);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(279, 107);
            this.m_groupBoxSourceData.TabIndex = 1;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // m_labelZFactor
            // 
            this.m_labelZFactor.AutoSize = true;
            this.m_labelZFactor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelZFactor.Location = new System.Drawing.Point(6, 81);
            this.m_labelZFactor.Name = "m_labelZFactor";
            this.m_labelZFactor.Size = new System.Drawing.Size(53, 12);
            this.m_labelZFactor.TabIndex = 5;
            this.m_labelZFactor.Text = "ZFactor:";
            // 
            // m_textBoxZFactor
            // 
            this.m_textBoxZFactor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxZFactor.DecimalDigits = ((short)(22));
            this.m_textBoxZFactor.Location = new System.Drawing.Point(114, 76);
            this.m_textBoxZFactor.MaxValue = 2147483647D;
            this.m_textBoxZFactor.MinValue = 0D;
            this.m_textBoxZFactor.Name = "m_textBoxZFactor";
            this.m_textBoxZFactor.RangeType = SuperMap.Desktop.RangeType.Minimum;
            this.m_textBoxZFactor.Size = new System.Drawing.Size(159, 21);
            this.m_textBoxZFactor.TabIndex = 6;
            this.m_textBoxZFactor.Text = "1";
            this.m_textBoxZFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxZFactor.Value = 1D;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(216, 263);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(135, 263);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // _FormCalculateCurvature
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(303, 293);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.Controls.Add(this.m_groupBoxTargetData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormCalculateCurvature";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CalculateCurvature";
            this.m_groupBoxTargetData.ResumeLayout(false);
            this.m_groupBoxTargetData.PerformLayout();
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// The calls must run in this order. InitializeResources puts default names into the boxes
        /// before any handlers are attached. Initialize attaches the handlers and then renames the
        /// outputs, which fires the TextChanged handlers.
        /// </summary>
        public _FormCalculateCurvature()
        {
            try
            {
                InitializeComponent();
                InitializeResources();
                // Must exist before Initialize, because the TextChanged handlers fired by
                // InitializeResultData call GetError and Clear on it.
                m_errorProvider = new System.Windows.Forms.ErrorProvider();
                Initialize();
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, and construction stops at the failing step, so
                // the dialog can open with controls partly set up.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        private void Initialize()
        {
            m_comboBoxTargetDatasource.IncludeReadOnly = false;
            // Binds the dataset list to whatever datasource the source combo already selects;
            // later changes are handled by m_comboBoxDatasource_SelectedIndexChanged.
            m_comboBoxDataset.Datasource = m_comboBoxDatasource.SelectedDatasource;
            m_comboBoxDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
            // Handlers are attached before InitializeResultData so that its renames reach the
            // TextChanged handlers. No box has focus during construction, so no error is set and
            // each generated name is stored in its field.
            RegisterEvents();

            InitializeResultData();
            // Takes the initial selections; ApplySetting reads them again at OK time, so these
            // values only matter until then.
            m_datasetGrid = m_comboBoxDataset.SelectedDataset as DatasetGrid;
            m_targetDatasource = m_comboBoxTargetDatasource.SelectedDatasource;
        }

        /// <summary>
        /// OK 按钮事件
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Must run before DoWork so DoAnalyse works on the current control values rather
                // than on values cached by earlier events.
                ApplySetting();
                m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<DatasetGrid>(this.Text, true);
                // A null result from the run (failure, cancel, or an exception caught in
                // DoAnalyse) leaves the dialog open with no refresh, so the user can change
                // settings and retry.
                if (m_progressForm.DoWork(DoAnalyse) != null)
                {
                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_comboBoxTargetDatasource.SelectedDatasource);
                    // Setting DialogResult on a modal form closes it, so the dialog closes only
                    // after a non-null result.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #region InitializeResources
        private void InitializeResources()
        {
            try
            {
                this.Text = SpatialAnalystResources.String_Form_CalculateCurvature;
                m_groupBoxSourceData.Text = Resources.String_GroupBox_SourceData;
                m_groupBoxTargetData.Text = Resources.String_GroupBox_TargetData;
                m_labelDatasource.Text = Resources.String_Label_Datasource;
                m_labelDataset.Text = Resources.String_Label_Dataset;
                m_labelZFactor.Text = SpatialAnalystResources.String_Label_ZFactor;
                m_labelTargetDatasource.Text = Resources.String_Label_Datasource;
                m_labelAverageCurvature.Text = SpatialAnalystResources.String_Label_AverageCurvatureDataset;
                m_labelProfileCurvature.Text = SpatialAnalystResources.String_Label_ProfileCurvatureDataset;
                m_labelPlanCurvature.Text = SpatialAnalystResources.String_Label_PlanCurvatureDataset;
                // These are the default result names. No handlers are attached yet, so nothing is
                // validated here; InitializeResultData later replaces them with names available in
                // the target datasource.
                m_textBoxAverageCurvature.Text = "AverageCurvature";
                m_textBoxProfileCurvature.Text = "ProfileCurvature";
                m_textBoxPlanCurvature.Text = "PlanCurvature";
                m_buttonOK.Text = Resources.String_Button_OK;
                m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }
        #endregion

        #region RegisterEvents
        /// <summary>
        /// The OK click is attached only here and not in the designer, so OK does nothing until
        /// this runs. Cancel also has DialogResult.Cancel set in the designer.
        /// </summary>
        private void RegisterEvents()
        {
            this.Text = SpatialAnalystResources.String_Form_CalculateCurvature;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            this.m_textBoxZFactor.TextChanged += new System.EventHandler(this.m_textBoxZFactor_TextChanged);
            this.m_comboBoxTargetDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTargetDatasource_SelectedIndexChanged);
            this.m_textBoxAverageCurvature.TextChanged += new System.EventHandler(this.m_textBoxAverageCurvature_TextChanged);
            this.m_textBoxAverageCurvature.Validated += new System.EventHandler(this.m_textBoxAverageCurvature_Validated);
            this.m_textBoxProfileCurvature.TextChanged += new System.EventHandler(this.m_textBoxProfileCurvature_TextChanged);
            this.m_textBoxProfileCurvature.Validated += new EventHandler(this.m_textBoxProfileCurvature_Validated);
            this.m_textBoxPlanCurvature.TextChanged += new System.EventHandler(this.m_textBoxPlanCurvature_TextChanged);
            this.m_textBoxPlanCurvature.Validated += new System.EventHandler(this.m_textBoxPlanCurvature_Validated);
            this.m_buttonOK.Click += new System.EventHandler(m_buttonOK_Click);
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
        }
        #endregion

        /// <summary>
        /// Cancel 按钮事件
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private DatasetGrid DoAnalyse()
        {
            DatasetGrid result = null;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SPATIALANALYST_FUNCTION_ID_CALCULATECURVATURE);
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Stepped is attached on the class, not on an instance, so the handler is added
                // right before the call and removed in the finally block. Otherwise it would pile
                // up across runs and keep this form attached.
                CalculationTerrain.Stepped += new SteppedEventHandler(CalculationTerrain_Stepped);
                // The average name is passed in, and the returned grid is the one coloured just
                // below. The profile and plan grids are fetched afterwards by name from the target
                // datasource.
                result = CalculationTerrain.CalculateCurvature(m_datasetGrid, m_zFactor, m_targetDatasource, m_averageCurvature, m_profileCurvature, m_planCurvature);
                if (result != null)
                {
                    result.ColorTable = GetColorTable();
                }
                // An empty profile or plan name is skipped here, and so is a name that does not
                // resolve to a DatasetGrid in the target datasource.
                if (!string.IsNullOrEmpty(m_profileCurvature))
                {
                    DatasetGrid profileDataset = m_targetDatasource.Datasets[m_profileCurvature] as DatasetGrid;
                    if (profileDataset != null)
                    {
                        profileDataset.ColorTable = GetColorTable();
                    }
                }
                if (!string.IsNullOrEmpty(m_planCurvature))
                {
                    DatasetGrid planDataset = m_targetDatasource.Datasets[m_planCurvature] as DatasetGrid;
                    if (planDataset != null)
                    {
                        planDataset.ColorTable = GetColorTable();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // After an exception, result keeps whatever value it had when the exception was
                // thrown. If CalculateCurvature itself throws, that is null; if a later
                // color-table step throws, it is the grid already returned.
                Application.ActiveApplication.Output.Output(ex, InfoType.Error, FunctionID.SPATIALANALYST_FUNCTION_ID_CALCULATECURVATURE);
            }
            finally
            {
                CalculationTerrain.Stepped -= new SteppedEventHandler(CalculationTerrain_Stepped);
            }
            return result;
        }

        #region 控件事件
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinds only on a real change, so reselecting the same datasource does not reload
            // the dataset list.
            if (m_comboBoxDataset.Datasource != m_comboBoxDatasource.SelectedDatasource)
            {
                m_comboBoxDataset.Datasource = m_comboBoxDatasource.SelectedDatasource;
            }
            SetControlsEnabled();
        }

        private void m_textBoxZFactor_TextChanged(object sender, EventArgs e)
        {
            SetControlsEnabled();
        }

        private void m_comboBoxTargetDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the target changes, all result names are regenerated against the new
            // datasource's existing datasets.
            if (m_comboBoxTargetDatasource.SelectedDatasource != m_targetDatasource)
            {
                m_targetDatasource = m_comboBoxTargetDatasource.SelectedDatasource;
                InitializeResultData();
            }
            SetControlsEnabled();
        }

        private void m_textBoxAverageCurvature_TextChanged(object sender, EventArgs e)
        {
            m_textBoxAverageCurvature.Text.Trim();
            // The duplicate check runs only when the name is not illegal. Clear removes errors
            // from every box, not just this one, before the duplicate check may set a new error
            // here.
            if (!SetDatasetNameIllegalError(m_comboBoxTargetDatasource.SelectedDatasource, m_textBoxAverageCurvature))
            {
                m_errorProvider.Clear();
                SetDatasetNameEqualError(m_textBoxAverageCurvature);
            }
            SetControlsEnabled();
            // The field changes only when this box ends with no error, so an invalid entry leaves
            // the last accepted name in m_averageCurvature.
            if (string.IsNullOrEmpty(m_errorProvider.GetError(m_textBoxAverageCurvature)))
            {
                m_averageCurvature = m_textBoxAverageCurvature.Text.Trim();
            }
        }

        private void m_textBoxAverageCurvature_Validated(object sender, EventArgs e)
        {
            // When the box still shows an error, the text is reverted to the last accepted name.
            // For example, typing a name that is not available and then leaving the box restores
            // the previous name, and every error icon is then cleared.
            if (string.IsNullOrEmpty(m_errorProvider.GetError(m_textBoxAverageCurvature)))
            {
                m_averageCurvature = m_textBoxAverageCurvature.Text.Trim();
            }
            m_textBoxAverageCurvature.Text = m_averageCurvature;
            m_errorProvider.Clear();
        }

        private void m_textBoxProfileCurvature_TextChanged(object sender, EventArgs e)
        {
            // Unlike the average box, an empty profile name is accepted. It clears all errors and
            // is not checked for availability, and CheckDatasetNamesEqual does not treat two empty
            // optional names as a clash.
            if (!string.IsNullOrEmpty(m_textBoxProfileCurvature.Text))
            {
                if (!SetDatasetNameIllegalError(m_comboBoxTargetDatasource.SelectedDatasource, m_textBoxProfileCurvature))
                {
                    m_errorProvider.Clear();
                    SetDatasetNameEqualError(m_textBoxProfileCurvature);
                }
            }
            else
            {
                m_errorProvider.Clear();
                SetControlsEnabled();
            }
            if (string.IsNullOrEmpty(m_errorProvider.GetError(m_textBoxProfileCurvature)))
            {
                m_profileCurvature = m_textBoxProfileCurvature.Text.Trim();
            }
        }

        private void m_textBoxProfileCurvature_Validated(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_errorProvider.GetError(m_textBoxProfileCurvature)))
            {
                m_profileCurvature = m_textBoxProfileCurvature.Text.Trim();
            }
            m_textBoxProfileCurvature.Text = m_profileCurvature;
            m_errorProvider.Clear();
        }

        private void m_textBoxPlanCurvature_TextChanged(object sender, EventArgs e)
        {
            // Same rules as the profile box: an empty plan name is accepted without the
            // availability or duplicate checks.
            if (!string.IsNullOrEmpty(m_textBoxPlanCurvature.Text))
            {
                if (!SetDatasetNameIllegalError(m_comboBoxTargetDatasource.SelectedDatasource, m_textBoxPlanCurvature))
                {
                    m_errorProvider.Clear();
                    SetDatasetNameEqualError(m_textBoxPlanCurvature);
                }
            }
            else
            {
                m_errorProvider.Clear();
                SetControlsEnabled();
            }
            if (string.IsNullOrEmpty(m_errorProvider.GetError(m_textBoxPlanCurvature)))
            {
                m_planCurvature = m_textBoxPlanCurvature.Text.Trim();
            }
        }

        private void m_textBoxPlanCurvature_Validated(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_errorProvider.GetError(m_textBoxPlanCurvature)))
            {
                m_planCurvature = m_textBoxPlanCurvature.Text.Trim();
            }
            m_textBoxPlanCurvature.Text = m_planCurvature;
            m_errorProvider.Clear();
        }
        #endregion

        #region EventHandle
        /// <summary>
        /// Runs for each step of the calculation and forwards its message, percentage and remaining
        /// time to the progress form.
        /// </summary>
        private void CalculationTerrain_Stepped(object sender, SuperMap.Data.SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                {
                    // A step above 100 percent is dropped, and it returns before the cancel check
                    // below, so that step cannot cancel the run.
                    if (e.Percent > 100)
                    {
                        return;
                    }
                    m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }

                // Setting Cancel stops the calculation when there is no progress form or when the
                // user pressed cancel on it.
                if (null == m_progressForm || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// 计算结果数据集名称是否有相同
        /// </summary>
        private bool CheckDatasetNamesEqual()
        {
            // Compares the trimmed names from the boxes, not the stored fields, so it sees what is
            // on screen even when that text has an error.
            bool result = false;
            string resultName1 = m_textBoxAverageCurvature.Text.Trim();
            string resultName2 = m_textBoxProfileCurvature.Text.Trim();
            string resultName3 = m_textBoxPlanCurvature.Text.Trim();
            // Names are compared case-insensitively in the current culture, so "Curv" and "curv"
            // clash. Profile and plan clash only when non-empty, but the average pairs have no
            // empty guard, so an empty average and an empty profile also count as equal.
            if (string.Equals(resultName1, resultName2, StringComparison.CurrentCultureIgnoreCase) ||
                string.Equals(resultName1, resultName3, StringComparison.CurrentCultureIgnoreCase) ||
                (string.Equals(resultName2, resultName3, StringComparison.CurrentCultureIgnoreCase) && !string.IsNullOrEmpty(resultName2)))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 设置数据集名称合法性提示
        /// </summary>
        private bool SetDatasetNameIllegalError(Datasource datasource, UITextBox textBox)
        {
            bool result = false;
            // Only a focused box is checked, so text set by code while another control has focus
            // is never flagged. It returns false when unchecked or when the name is available.
            if (textBox.Focused && datasource != null)
            {
                if (!datasource.Datasets.IsAvailableDatasetName(textBox.Text.Trim()))
                {
                    m_errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
                    m_errorProvider.SetError(textBox, SpatialAnalystResources.String_ResultDatasetName_Illegal);
                    result = true;
                }
                else
                {
                    // Clears the errors on all three boxes, not only this one.
                    m_errorProvider.Clear();
                }
            }
            // Called on every path so the OK button reflects the errors just set or cleared.
            SetControlsEnabled();
            return result;
        }

        /// <summary>
        /// 设置数据集名称重复性提示
        /// </summary>
        private void SetDatasetNameEqualError(UITextBox textBox)
        {
            if (textBox.Focused)
            {
                // Uses the same illegal-name message as SetDatasetNameIllegalError, so the user
                // sees one message for both cases.
                if (CheckDatasetNamesEqual())
                {
                    m_errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
                    m_errorProvider.SetError(textBox, SpatialAnalystResources.String_ResultDatasetName_Illegal);
                }
                else
                {
                    m_errorProvider.Clear();
                }
            }
            SetControlsEnabled();
        }

        /// <summary>
        /// 应用设置
        /// </summary>
        private void ApplySetting()
        {
            // Reads every input again from the controls. The name fields take Text as shown,
            // untrimmed, overwriting what the TextChanged and Validated handlers stored.
            m_datasetGrid = m_comboBoxDataset.SelectedDataset as DatasetGrid;
            m_zFactor = m_textBoxZFactor.Value;
            m_targetDatasource = m_comboBoxTargetDatasource.SelectedDatasource;
            m_averageCurvature = m_textBoxAverageCurvature.Text;
            m_profileCurvature = m_textBoxProfileCurvature.Text;
            m_planCurvature = m_textBoxPlanCurvature.Text;
        }

        /// <summary>
        /// 设定是否可用
        /// </summary>
        private void SetControlsEnabled()
        {
            bool isCanUse = false;
            // OK is enabled only when the Z factor text is normal, a source grid and a target
            // datasource are selected, and none of the three name boxes shows an error.
            if ((m_textBoxZFactor.CurrentErrorType == TextBoxNumeric.ErrorType.NormalText) && m_comboBoxDataset.SelectedDataset != null && m_comboBoxTargetDatasource.SelectedDatasource != null &&
                string.IsNullOrEmpty(m_errorProvider.GetError(m_textBoxAverageCurvature)) &&
                string.IsNullOrEmpty(m_errorProvider.GetError(m_textBoxProfileCurvature)) &&
                string.IsNullOrEmpty(m_errorProvider.GetError(m_textBoxPlanCurvature)))
            {
                isCanUse = true;
            }
            m_buttonOK.Enabled = isCanUse;
        }

        /// <summary>
        /// 初始化结果数据
        /// </summary>
        private void InitializeResultData()
        {
            // With no target datasource selected, the names are left unchanged.
            Datasource defaultDatasource = m_comboBoxTargetDatasource.SelectedDatasource;
            if (defaultDatasource != null)
            {
                string averageCurvature = m_textBoxAverageCurvature.Text.Trim();
                if (!string.IsNullOrEmpty(averageCurvature))
                {
                    // Each non-empty name first loses a trailing underscore-and-digits suffix in
                    // GetDefaultDatasetName, and the result goes to GetAvailableDatasetName of the
                    // target. Setting Text fires the matching TextChanged handler.
                    m_textBoxAverageCurvature.Text = defaultDatasource.Datasets.GetAvailableDatasetName(GetDefaultDatasetName(averageCurvature));
                }
                // The profile and plan checks test the raw Text, while the average is trimmed
                // before its check, so a whitespace-only profile or plan name still goes through
                // this path.
                if (!string.IsNullOrEmpty(m_textBoxProfileCurvature.Text))
                {
                    averageCurvature = m_textBoxProfileCurvature.Text.Trim();
                    m_textBoxProfileCurvature.Text = defaultDatasource.Datasets.GetAvailableDatasetName(GetDefaultDatasetName(averageCurvature));
                }
                if (!string.IsNullOrEmpty(m_textBoxPlanCurvature.Text))
                {
                    averageCurvature = m_textBoxPlanCurvature.Text.Trim();
                    m_textBoxPlanCurvature.Text = defaultDatasource.Datasets.GetAvailableDatasetName(GetDefaultDatasetName(averageCurvature));
                }
            }
        }

        /// <summary>
        /// 获取默认数据名
        /// </summary>
        private string GetDefaultDatasetName(string name)
        {
            // Returns the input unchanged when it is null or empty, or when anything throws.
            string result = name;
            try
            {
                if (!string.IsNullOrEmpty(result))
                {
                    bool findVaildData = false;
                    // 去掉后面的数字
                    int j = result.Length - 1;
                    // Scans from the end. Each digit moves j back one place together with i, and
                    // any other character moves only i, so j equals i only while every character
                    // seen is a digit. Once a non-digit appears, j stays ahead of i for the rest
                    // of the scan.
                    for (int i = result.Length - 1; i >= 0; i--)
                    {
                        char charToCheck = result[i];
                        if ((charToCheck >= '0' && charToCheck <= '9'))
                        {
                            j--;
                        }
                        else if (charToCheck == '_')
                        {
                            // An underscore reached with only digits after it marks a suffix to
                            // strip. Otherwise the scan stops and the name is kept. A name with no
                            // underscore is scanned to its start and stays unchanged.
                            if (j != i)
                            {
                                break;
                            }
                            findVaildData = true;
                            break;
                        }
                    }
                    if (findVaildData)
                    {
                        // Trace for "Plan_12": j steps 6→5→4 over "2" and "1", the underscore is
                        // at i=4 equal to j, and the result is "Plan". "ab1_" becomes "ab1", and
                        // "_5" becomes an empty string.
                        result = result.Substring(0, j);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
            return result;
        }

        /// <summary>
        /// 获取颜色表
        /// </summary>
        private Colors GetColorTable()
        {
            // 创建从白色到黑色的32段渐变
            Colors colors = Colors.MakeGradient(32, new Color[] { Color.White, Color.Black });
            return colors;
        }

        #endregion
    }
}
