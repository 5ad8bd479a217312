/*
 * A dialog that takes a grid dataset and a table of 32 value-to-color stops, calls
 * CalculationTerrain.CalculateOrthoImage, and writes the resulting image dataset into a chosen
 * datasource. The Load event runs Initialize, which builds an evenly spaced color table over the
 * grid's value range and proposes a free result name. The combo-box handlers keep the dataset
 * list, the name and the color values in step with the selections. On OK the choices are checked
 * and copied into fields, then DoAnalyse runs through a progress form whose cancel state the
 * Stepped handler passes back to the analysis.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Analyst.SpatialAnalyst;
    using SuperMap.Data;
    using SuperMap.Desktop.Properties;
    using SuperMap.Desktop.UI;
    using SuperMap.UI.Controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Resources = SuperMap.Desktop.Properties.Resources;

    public class FormOrthoImage : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Number of color stops in the default table (32); Initialize spaces the stops across 31
        /// intervals to match this count.
        /// </summary>
        private const int m_defaultColorCount = 0x20;
        private SuperMap.Desktop.UI.UIButton m_uiButtonCancel;
        private SuperMap.Desktop.UI.UIButton m_uiButtonColorTable;
        private SuperMap.Desktop.UI.UIButton m_uiButtonOK;
        private SuperMap.Desktop.UI.ColorButton m_uiButtonNoValueColor;
        private SuperMap.Desktop.UI.UIGroupBox m_uiGroupBoxParams;
        private SuperMap.Desktop.UI.UILabel m_uiLabelColorTable;
        /// <summary>
        /// Value-to-color table shared by Initialize, the color table dialog,
        /// UpdateColorTableValues and DoAnalyse, which converts it to a ColorDictionary for the
        /// analysis.
        /// </summary>
        private ColorValueCollection m_colors;
        /// <summary>
        /// Source grid, target datasource and name are copied from the controls in
        /// m_uiButtonOK_Click so that DoAnalyse reads fixed values rather than the controls.
        /// </summary>
        private SuperMap.Data.DatasetGrid m_sourceDataset;
        private SuperMap.Data.Datasource m_targetDatasource;
        private string m_targetDatasetName;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxTargetDatasource;
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTargetData;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelTargetDatasetName;
        private SuperMap.Desktop.UI.UILabel m_labelTargetDatasource;
        private SuperMap.Desktop.UI.UILabel m_uiLabelNoValueColor;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxTargetDatasetName;
        private System.Drawing.Color m_noValueColor;
        /// <summary>
        /// Set once the user accepts the color table dialog; after that, a new source dataset no
        /// longer rescales the stop values.
        /// </summary>
        private bool m_userChangedColorTable;
        /// <summary>
        /// Created in m_uiButtonOK_Click and read by CalculationTerrain_Stepped; while it is null,
        /// any progress step cancels the analysis.
        /// </summary>
        private FormProgressAsyn<SuperMap.Data.DatasetImage> m_progressForm;
        private static System.Drawing.Color m_defaultNoValueColor = System.Drawing.Color.White;

        public FormOrthoImage()
        {
            this.InitializeComponent();
            this.m_userChangedColorTable = false;
            // Initialize runs on Load rather than here, after InitializeComponent has created the
            // combo boxes and wired their handlers.
            this.Load += new System.EventHandler(this.FormOrthoImage_Load);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs the ortho-image analysis and returns the new image dataset, or null when it throws.
        /// The exception is only logged, so m_uiButtonOK_Click sees null and reports failure. The
        /// handler is attached to the static Stepped event only for the length of the call. The
        /// finally block detaches it even after an error, so later analyses do not call this form.
        /// Removing a new delegate works because delegates with the same target and method compare
        /// equal. The target name goes through GetAvailableDatasetName again just before the call.
        /// </summary>
        private SuperMap.Data.DatasetImage DoAnalyse()
        {
            SuperMap.Data.DatasetImage resultData = null;
            try
            {
                SuperMap.Analyst.SpatialAnalyst.CalculationTerrain.Stepped += new SteppedEventHandler(this.CalculationTerrain_Stepped);
                resultData = SuperMap.Analyst.SpatialAnalyst.CalculationTerrain.CalculateOrthoImage(this.m_sourceDataset, this.m_colors.ToColorDictionary(), this.m_uiButtonNoValueColor.Color, this.m_targetDatasource, this.m_targetDatasource.Datasets.GetAvailableDatasetName(this.m_targetDatasetName));
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.calculateColorArchive);
            }
            finally
            {
                SuperMap.Analyst.SpatialAnalyst.CalculationTerrain.Stepped -= new SteppedEventHandler(this.CalculationTerrain_Stepped);
            }
            return resultData;
        }

        /// <summary>
        /// Relays each analysis step to the progress form and returns the user's cancel request
        /// through e.Cancel. If no progress form exists, the step is cancelled as well. Exceptions
        /// here are logged as a stack trace so they do not escape into the analysis.
        /// </summary>
        private void CalculationTerrain_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (this.m_progressForm != null)
                {
                    this.m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }
                if ((this.m_progressForm == null) || this.m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void FormOrthoImage_Load(object sender, System.EventArgs e)
        {
            this.Initialize();
        }

        private void InitializeComponent()
        {
            this.m_groupBoxTargetData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxTargetDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_comboBoxTargetDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelTargetDatasetName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTargetDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_uiGroupBoxParams = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_uiButtonColorTable = new SuperMap.Desktop.UI.UIButton();
            this.m_uiLabelColorTable = new SuperMap.Desktop.UI.UILabel();
            this.m_uiButtonNoValueColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_uiLabelNoValueColor = new SuperMap.Desktop.UI.UILabel();
            this.m_uiButtonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_uiButtonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxTargetData.SuspendLayout();
            this.m_groupBoxSourceData.SuspendLayout();
            this.m_uiGroupBoxParams.SuspendLayout();
            base.SuspendLayout();
            this.m_groupBoxTargetData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTargetData.Controls.Add(this.m_textBoxTargetDatasetName);
            this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDatasetName);
            this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDatasource);
            this.m_groupBoxTargetData.Controls.Add(this.m_comboBoxTargetDatasource);
            this.m_groupBoxTargetData.Location = new System.Drawing.Point(12, 0x61);
            this.m_groupBoxTargetData.Name = "m_groupBoxTargetData";
            this.m_groupBoxTargetData.Size = new System.Drawing.Size(0xfc, 0x52);
            this.m_groupBoxTargetData.TabIndex = 1;
            this.m_groupBoxTargetData.TabStop = false;
            this.m_groupBoxTargetData.Text = "TargetData";
            this.m_textBoxTargetDatasetName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_textBoxTargetDatasetName.ComboboxDatasource = this.m_comboBoxTargetDatasource;
            this.m_textBoxTargetDatasetName.Datasoruce = null;
            this.m_textBoxTargetDatasetName.Location = new System.Drawing.Point(0x69, 0x30);
            this.m_textBoxTargetDatasetName.Name = "m_textBoxTargetDatasetName";
            this.m_textBoxTargetDatasetName.Size = new System.Drawing.Size(0x8d, 0x15);
            this.m_textBoxTargetDatasetName.TabIndex = 3;
            this.m_comboBoxTargetDatasource.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_comboBoxTargetDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTargetDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetDatasource.FormattingEnabled = true;
            this.m_comboBoxTargetDatasource.IncludeReadOnly = false;
            this.m_comboBoxTargetDatasource.Location = new System.Drawing.Point(0x69, 20);
            this.m_comboBoxTargetDatasource.Name = "m_comboBoxTargetDatasource";
            this.m_comboBoxTargetDatasource.Size = new System.Drawing.Size(0x8d, 0x16);
            this.m_comboBoxTargetDatasource.TabIndex = 1;
            this.m_comboBoxTargetDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTargetDatasource_SelectedIndexChanged);
            this.m_labelTargetDatasetName.AutoSize = true;
            this.m_labelTargetDatasetName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDatasetName.Location = new System.Drawing.Point(11, 0x33);
            this.m_labelTargetDatasetName.Name = "m_labelTargetDatasetName";
            this.m_labelTargetDatasetName.Size = new System.Drawing.Size(0x4d, 12);
            this.m_labelTargetDatasetName.TabIndex = 2;
            this.m_labelTargetDatasetName.Text = "DatasetName:";
            this.m_labelTargetDatasource.AutoSize = true;
            this.m_labelTargetDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDatasource.Location = new System.Drawing.Point(11, 0x17);
            this.m_labelTargetDatasource.Name = "m_labelTargetDatasource";
            this.m_labelTargetDatasource.Size = new System.Drawing.Size(0x47, 12);
            this.m_labelTargetDatasource.TabIndex = 0;
            this.m_labelTargetDatasource.Text = "Datasource:";
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(0xfc, 0x4f);
            this.m_groupBoxSourceData.TabIndex = 0;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(11, 0x34);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(0x35, 12);
            this.m_labelSourceDataset.TabIndex = 2;
            this.m_labelSourceDataset.Text = "Dataset:";
            this.m_comboBoxSourceDataset.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DrawMode = DrawMode.OwnerDrawVariable;
            this.m_comboBoxSourceDataset.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(0x69, 0x31);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(0x8d, 0x16);
            this.m_comboBoxSourceDataset.TabIndex = 3;
            this.m_comboBoxSourceDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDataset_SelectedIndexChanged);
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(11, 0x18);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(0x47, 12);
            this.m_labelSourceDatasource.TabIndex = 0;
            this.m_labelSourceDatasource.Text = "Datasource:";
            this.m_comboBoxSourceDatasource.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(0x69, 20);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(0x8d, 0x16);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            this.m_uiGroupBoxParams.BackColor = System.Drawing.Color.Transparent;
            this.m_uiGroupBoxParams.Controls.Add(this.m_uiButtonColorTable);
            this.m_uiGroupBoxParams.Controls.Add(this.m_uiLabelColorTable);
            this.m_uiGroupBoxParams.Controls.Add(this.m_uiButtonNoValueColor);
            this.m_uiGroupBoxParams.Controls.Add(this.m_uiLabelNoValueColor);
            this.m_uiGroupBoxParams.Location = new System.Drawing.Point(270, 12);
            this.m_uiGroupBoxParams.Name = "m_uiGroupBoxParams";
            this.m_uiGroupBoxParams.Size = new System.Drawing.Size(0xe3, 0xa7);
            this.m_uiGroupBoxParams.TabIndex = 2;
            this.m_uiGroupBoxParams.TabStop = false;
            this.m_uiGroupBoxParams.Text = "Parameters";
            this.m_uiButtonColorTable.Location = new System.Drawing.Point(100, 0x31);
            this.m_uiButtonColorTable.Name = "m_uiButtonColorTable";
            this.m_uiButtonColorTable.Size = new System.Drawing.Size(0x79, 0x17);
            this.m_uiButtonColorTable.TabIndex = 5;
            this.m_uiButtonColorTable.Text = "...";
            this.m_uiButtonColorTable.UseVisualStyleBackColor = true;
            this.m_uiButtonColorTable.Click += new System.EventHandler(this.m_uiButtonColorTable_Click);
            this.m_uiLabelColorTable.AutoSize = true;
            this.m_uiLabelColorTable.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelColorTable.Location = new System.Drawing.Point(11, 0x36);
            this.m_uiLabelColorTable.Name = "m_uiLabelColorTable";
            this.m_uiLabelColorTable.Size = new System.Drawing.Size(0x53, 12);
            this.m_uiLabelColorTable.TabIndex = 4;
            this.m_uiLabelColorTable.Text = "Color Tables:";
            this.m_uiButtonNoValueColor.AlphaEnabled = false;
            this.m_uiButtonNoValueColor.Color = System.Drawing.Color.Empty;
            this.m_uiButtonNoValueColor.Location = new System.Drawing.Point(100, 20);
            this.m_uiButtonNoValueColor.Name = "m_uiButtonNoValueColor";
            this.m_uiButtonNoValueColor.ShowOtherColor = false;
            this.m_uiButtonNoValueColor.Size = new System.Drawing.Size(0x79, 0x17);
            this.m_uiButtonNoValueColor.TabIndex = 3;
            this.m_uiButtonNoValueColor.Text = "...";
            this.m_uiButtonNoValueColor.UseVisualStyleBackColor = true;
            this.m_uiLabelNoValueColor.AutoSize = true;
            this.m_uiLabelNoValueColor.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelNoValueColor.Location = new System.Drawing.Point(11, 0x19);
            this.m_uiLabelNoValueColor.Name = "m_uiLabelNoValueColor";
            this.m_uiLabelNoValueColor.Size = new System.Drawing.Size(0x59, 12);
            this.m_uiLabelNoValueColor.TabIndex = 2;
            this.m_uiLabelNoValueColor.Text = "NoValue Color:";
            this.m_uiButtonOK.DialogResult = DialogResult.OK;
            this.m_uiButtonOK.Location = new System.Drawing.Point(0x155, 0xb9);
            this.m_uiButtonOK.Name = "m_uiButtonOK";
            this.m_uiButtonOK.Size = new System.Drawing.Size(0x4b, 0x17);
            this.m_uiButtonOK.TabIndex = 3;
            this.m_uiButtonOK.Text = "OK";
            this.m_uiButtonOK.UseVisualStyleBackColor = true;
            this.m_uiButtonOK.Click += new System.EventHandler(this.m_uiButtonOK_Click);
            this.m_uiButtonCancel.DialogResult = DialogResult.Cancel;
            this.m_uiButtonCancel.Location = new System.Drawing.Point(0x1a6, 0xb9);
            this.m_uiButtonCancel.Name = "m_uiButtonCancel";
            this.m_uiButtonCancel.Size = new System.Drawing.Size(0x4b, 0x17);
            this.m_uiButtonCancel.TabIndex = 4;
            this.m_uiButtonCancel.Text = "Cancel";
            this.m_uiButtonCancel.UseVisualStyleBackColor = true;
            base.AcceptButton = this.m_uiButtonOK;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.m_uiButtonCancel;
            base.ClientSize = new System.Drawing.Size(0x1fd, 220);
            base.Controls.Add(this.m_uiButtonCancel);
            base.Controls.Add(this.m_uiButtonOK);
            base.Controls.Add(this.m_uiGroupBoxParams);
            base.Controls.Add(this.m_groupBoxTargetData);
            base.Controls.Add(this.m_groupBoxSourceData);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormOrthoImage";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FormOrthoImage";
            this.m_groupBoxTargetData.ResumeLayout(false);
            this.m_groupBoxTargetData.PerformLayout();
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.m_uiGroupBoxParams.ResumeLayout(false);
            this.m_uiGroupBoxParams.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with localized strings. Both dataset labels
        /// use the same resource.
        /// </summary>
        protected override void LocalizeResources()
        {
            base.LocalizeResources();
            this.m_groupBoxSourceData.Text = Resources.String_GroupBox_SourceData;
            this.m_labelSourceDatasource.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Label_Datasource;
            this.m_labelSourceDataset.Text = Resources.String_Label_Dataset;
            this.m_groupBoxTargetData.Text = Resources.String_GroupBox_ResultData;
            this.m_labelTargetDatasource.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Label_Datasource;
            this.m_labelTargetDatasetName.Text = Resources.String_Label_Dataset;
            this.m_uiGroupBoxParams.Text = Resources.String_GroupBox_ParamSetting;
            this.m_uiLabelNoValueColor.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Label_NoColor_Color;
            this.m_uiLabelColorTable.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Label_ColorTable;
            this.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_FormText_OrthoImage;
            this.m_uiButtonOK.Text = Resources.String_Button_OK;
            this.m_uiButtonCancel.Text = Resources.String_Button_Cancel;
        }

        /// <summary>
        /// Re-evaluated on each idle pass: OK is enabled only while a source dataset is selected
        /// and the name box reports no error. Any exception while reading the controls leaves the
        /// button state as it was.
        /// </summary>
        protected override void OnIdle()
        {
            base.OnIdle();
            try
            {
                this.m_uiButtonOK.Enabled = (this.m_comboBoxSourceDataset.SelectedDataset != null) && !this.m_textBoxTargetDatasetName.IsError;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Limits the source list to grid datasets and binds it to the selected source datasource
        /// before reading the selected grid.
        /// </summary>
        private void Initialize()
        {
            this.m_comboBoxSourceDataset.DatasetTypes = new SuperMap.Data.DatasetType[] { SuperMap.Data.DatasetType.Grid };
            this.m_comboBoxSourceDataset.Datasource = this.m_comboBoxSourceDatasource.SelectedDatasource;
            SuperMap.Data.DatasetGrid selectedDataset = this.m_comboBoxSourceDataset.SelectedDataset as SuperMap.Data.DatasetGrid;
            this.m_colors = new ColorValueCollection(m_defaultColorCount);
            List<ColorScheme> allColorSchemes = ComboBoxColorScheme.GetAllColorSchemes();
            // A negative index from the name lookup is clamped to 0, so the first scheme is used
            // when no scheme of that name is found.
            int index = Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName("DefaultGrid"), 0);
            SuperMap.Data.Colors colorsFromType = allColorSchemes[index].MakeColors(m_defaultColorCount);
            // Fallback range used when no grid is selected.
            double maxValue = 8844.0;
            double minValue = -12000.0;
            if (selectedDataset != null)
            {
                maxValue = selectedDataset.MaxValue;
                minValue = selectedDataset.MinValue;
            }
            for (int i = 0; i < m_defaultColorCount; i++)
            {
                // Stop i gets value min + (max − min)/31 · i, so the first stop is min and the
                // 32nd is max. With the fallback range the step is 20844/31 ≈ 672.39, giving
                // −12000, −11327.61, … up to 8844.
                ColorValue colorValue = new ColorValue(colorsFromType[i], minValue + (((maxValue - minValue) / 31.0) * i));
                this.m_colors.Add(colorValue);
            }
            this.m_uiButtonNoValueColor.Color = m_defaultNoValueColor;
            SuperMap.Data.Datasource selectedDatasource = this.m_comboBoxTargetDatasource.SelectedDatasource;
            if (selectedDatasource != null)
            {
                // Asks the datasource for a name based on "OrthoImage" that is free in it. With no
                // datasource the plain base name is used.
                this.m_textBoxTargetDatasetName.Text = selectedDatasource.Datasets.GetAvailableDatasetName("OrthoImage");
            }
            else
            {
                this.m_textBoxTargetDatasetName.Text = "OrthoImage";
            }
            // Links the name box to the target combo and datasource, presumably the context its
            // IsError state, read by OnIdle, depends on.
            this.m_textBoxTargetDatasetName.ComboboxDatasource = this.m_comboBoxTargetDatasource;
            this.m_textBoxTargetDatasetName.Datasoruce = this.m_comboBoxTargetDatasource.SelectedDatasource;
        }

        /// <summary>
        /// Rebinds the dataset list to the newly chosen datasource. This changes the selected
        /// dataset, which in turn can rescale the color table.
        /// </summary>
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.m_comboBoxSourceDataset.Datasource = this.m_comboBoxSourceDatasource.SelectedDatasource;
        }

        /// <summary>
        /// Rescales the stop values to the new grid's range only while the user has not set the
        /// table through the dialog.
        /// </summary>
        private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this.m_userChangedColorTable)
            {
                this.UpdateColorTableValues();
            }
        }

        /// <summary>
        /// Re-checks the current name against the new datasource. If that datasource already holds
        /// a dataset of that name, an available variant replaces the text.
        /// </summary>
        private void m_comboBoxTargetDatasource_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SuperMap.Data.Datasource selectedDatasource = this.m_comboBoxTargetDatasource.SelectedDatasource;
            if (selectedDatasource != null)
            {
                this.m_textBoxTargetDatasetName.Text = selectedDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxTargetDatasetName.Text);
            }
        }

        /// <summary>
        /// Opens the color table editor, seeded with the selected grid's range (or the fallback
        /// range) and the current stops. The stored table is replaced only when the editor returns
        /// OK, and only then is m_userChangedColorTable set.
        /// </summary>
        private void m_uiButtonColorTable_Click(object sender, System.EventArgs e)
        {
            FormColorTable table = new FormColorTable();
            double maxValue = 8844.0;
            double minValue = -12000.0;
            SuperMap.Data.DatasetGrid selectedDataset = this.m_comboBoxSourceDataset.SelectedDataset as SuperMap.Data.DatasetGrid;
            if (selectedDataset != null)
            {
                maxValue = selectedDataset.MaxValue;
                minValue = selectedDataset.MinValue;
            }
            table.Initialize(minValue, maxValue);
            table.ColorTable.AddRange(this.m_colors.ToArray());
            if (table.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.m_colors.Clear();
                this.m_colors.Add(table.ColorTable.ToColorDictionary());
                this.m_userChangedColorTable = true;
            }
            table.Dispose();
            System.GC.Collect();
        }

        /// <summary>
        /// Validates the source grid, target datasource and dataset name in that order, logging
        /// each failure. Setting DialogResult to None keeps the dialog open so the user can correct
        /// the input. When all three pass, it stores them, runs DoAnalyse under a cancellable
        /// progress form and logs success or failure with name@alias. On success it refreshes the
        /// workspace tree and closes the dialog with OK. The finally block restores the cursor on
        /// every path.
        /// </summary>
        private void m_uiButtonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.calculateColorArchive);
                this.m_sourceDataset = this.m_comboBoxSourceDataset.SelectedDataset as SuperMap.Data.DatasetGrid;
                if (this.m_sourceDataset == null)
                {
                    Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.SpatialAnalystResources.String_MSG_SourceDataset_FetchFailed);
                    base.DialogResult = System.Windows.Forms.DialogResult.None;
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.calculateColorArchive);
                }
                else
                {
                    this.m_targetDatasource = this.m_comboBoxTargetDatasource.SelectedDatasource;
                    if (this.m_targetDatasource == null)
                    {
                        Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.SpatialAnalystResources.String_MSG_ResultDatasource_FetchFailed);
                        base.DialogResult = System.Windows.Forms.DialogResult.None;
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.calculateColorArchive);
                    }
                    else
                    {
                        this.m_targetDatasetName = this.m_textBoxTargetDatasetName.Text;
                        // The name is checked here as well as by the name box, because OnIdle only
                        // disables OK and the datasource may have changed since the text was set.
                        if (!this.m_targetDatasource.Datasets.IsAvailableDatasetName(this.m_targetDatasetName))
                        {
                            string format = string.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_MapClip_DatasetNameErrorOne, this.m_targetDatasetName + "@" + this.m_targetDatasource.Alias);
                            Application.ActiveApplication.Output.Output(format);
                            base.DialogResult = System.Windows.Forms.DialogResult.None;
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.calculateColorArchive);
                        }
                        else
                        {
                            this.m_noValueColor = this.m_uiButtonNoValueColor.Color;
                            SuperMap.Data.ColorDictionary colors = this.m_colors.ToColorDictionary();
                            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                            this.m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<SuperMap.Data.DatasetImage>(this.Text, true);
                            // DoAnalyse reads only the fields set above, plus the color table and
                            // no-value color, which are unchanged while the progress form is
                            // shown.
                            SuperMap.Data.DatasetImage image = this.m_progressForm.DoWork(new Func<SuperMap.Data.DatasetImage>(this.DoAnalyse));
                            string format = (image == null) ? SuperMap.Desktop.Properties.SpatialAnalystResources.String_MSG_CreateOrthoImage_Failed : SuperMap.Desktop.Properties.SpatialAnalystResources.String_MSG_CreateOrthoImage_Successed;
                            string message = string.Format(format, this.m_targetDatasetName + "@" + this.m_targetDatasource.Alias);
                            Application.ActiveApplication.Output.Output(message);
                            if (image != null)
                            {
                                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.calculateColorArchive);
                            }
                            else
                            {
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.calculateColorArchive);
                            }
                            if (image != null)
                            {
                                SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_targetDatasource);
                                base.DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.calculateColorArchive);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Spreads the existing stops evenly from the selected grid's minimum to its maximum while
        /// keeping their colors. With n stops the step is (max − min)/(n − 1). For example, 32
        /// stops over 0…310 give the values 0, 10, 20, … 310. With fewer than two stops nothing
        /// changes. With no grid selected, reading MaxValue throws and the empty catch leaves the
        /// values as they were.
        /// </summary>
        private void UpdateColorTableValues()
        {
            try
            {
                SuperMap.Data.DatasetGrid selectedDataset = this.m_comboBoxSourceDataset.SelectedDataset as SuperMap.Data.DatasetGrid;
                double maxValue = selectedDataset.MaxValue;
                double minValue = selectedDataset.MinValue;
                int divisions = this.m_colors.Count - 1;
                if (divisions > 0)
                {
                    double step = (maxValue - minValue) / ((double)divisions);
                    for (int i = 0; i < this.m_colors.Count; i++)
                    {
                        double newValue = minValue + (step * i);
                        this.m_colors.SetValue(i, newValue);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
