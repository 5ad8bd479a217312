/*
 * Shows a dialog that computes and draws a histogram, either for a numeric field of a point
 * dataset or for a grid dataset, and can save the drawing as an image. Each constructor builds the
 * controls and creates the analyst and the builder. It then fills the datasource, dataset, field
 * and function combos and copies the initial selections into the public properties. Events are
 * registered last. After that, control events write into those properties. Their setters store
 * values in m_analyst.Setting and call the On...Changed methods, which reuse or recompute the
 * shared m_result only while auto-calculate is on and a result already exists. The OK button and
 * Analyst() always recompute from the controls. m_result is disposed when the form closes.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Dataset, field name, segment count and function type have no fields of their own here; the
    /// public properties read and write them through m_analyst.Setting.
    /// </summary>
    internal class _FormHistogram : UIForm
    {
        /// <summary>
        /// No shown code assigns this container, so the null check in Dispose is what keeps that
        /// call from failing.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// ÏÔÊ¾½á¹ûµÄÍ¼Æ¬¿Ø¼ş
        /// </summary>
        private PictureBox m_pictureBoxHistogram;
        private UILabel m_labelSegmentCount;
        /// <summary>
        /// Integer-only box with a designer minimum of 2 and a default of 10; the vector
        /// constructor overwrites the default with the analyst's own segment count.
        /// </summary>
        private TextBoxNumeric m_textBoxSegmentCount;
        private UILabel m_labelFunctionType;
        private UIComboBox m_comboBoxFunctionType;
        private UICheckBox m_checkBoxShowStatisticInfo;
        private ComboBoxDatasource m_comboBoxDatasource;
        private UILabel m_labelDatasource;
        private ComboBoxDataset m_comboBoxDataset;
        private UILabel m_labelDataset;
        private UIComboBox m_comboBoxFieldName;
        private UILabel m_labelFieldName;
        private UIButton m_buttonSaveAsPicture;
        private UIGroupBox m_groupBoxParameterSetting;
        private UIGroupBox m_groupBoxSourceData;
        private UIButton m_buttonCancel;
        private UIButton m_buttonOK;
        /// <summary>
        /// The designer never checks this box, so m_autoCaculate starts false and setting changes
        /// are only stored until OK or Analyst() runs.
        /// </summary>
        private UICheckBox m_checkBoxAutoCaculate;

        /// <summary>
        /// Ö±·½Í¼·ÖÎöµÄ·ÖÎöÆ÷
        /// </summary>
        internal HistogramAnalyst m_analyst;
        /// <summary>
        /// Ö±·½Í¼·ÖÎöµÄ½á¹û
        /// </summary>
        private HistogramAnalystResult m_result;
        /// <summary>
        /// Ö±·½Í¼µÄ»æÖÆÆ÷
        /// </summary>
        private HistogramBuilder m_builder;

        /// <summary>
        /// Datasource to analyze
        /// </summary>
        private Datasource m_currentDatasource;
		private int m_nSegmentCount;

        /// <summary>
        /// ÊÇ·ñ×Ô¶¯¼ÆËã½á¹û
        /// </summary>
        private bool m_autoCaculate;

        /// <summary>
        /// Disposes the designer container, if any, before the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the English texts are placeholders that InitializeResources replaces.
        /// Cancel carries DialogResult.Cancel and is the CancelButton, so it closes the dialog. OK
        /// has no DialogResult, so clicking it computes without closing.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_pictureBoxHistogram = new PictureBox();
            this.m_labelSegmentCount = new UILabel();
            this.m_textBoxSegmentCount = new TextBoxNumeric();
            this.m_labelFunctionType = new UILabel();
            this.m_comboBoxFunctionType = new UIComboBox();
            this.m_checkBoxShowStatisticInfo = new UICheckBox();
            this.m_comboBoxDatasource = new ComboBoxDatasource();
            this.m_labelDatasource = new UILabel();
            this.m_comboBoxDataset = new ComboBoxDataset();
            this.m_labelDataset = new UILabel();
            this.m_comboBoxFieldName = new UIComboBox();
            this.m_labelFieldName = new UILabel();
            this.m_buttonSaveAsPicture = new UIButton();
            this.m_groupBoxParameterSetting = new UIGroupBox();
            this.m_groupBoxSourceData = new UIGroupBox();
            this.m_buttonCancel = new UIButton();
            this.m_buttonOK = new UIButton();
            this.m_checkBoxAutoCaculate = new UICheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxHistogram)).BeginInit();
            this.m_groupBoxParameterSetting.SuspendLayout();
            this.m_groupBoxSourceData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pictureBoxHistogram
            // 
            this.m_pictureBoxHistogram.BackColor = System.Drawing.SystemColors.Window;
            this.m_pictureBoxHistogram.Location = new System.Drawing.Point(12, 12);
            this.m_pictureBoxHistogram.Name = "m_pictureBoxHistogram";
            this.m_pictureBoxHistogram.Size = new System.Drawing.Size(784, 346);
            this.m_pictureBoxHistogram.TabIndex = 0;
            this.m_pictureBoxHistogram.TabStop = false;
            // 
            // m_labelSegmentCount
            // 
            this.m_labelSegmentCount.AutoSize = true;
            this.m_labelSegmentCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSegmentCount.Location = new System.Drawing.Point(7, 23);
            this.m_labelSegmentCount.Name = "m_labelSegmentCount";
            this.m_labelSegmentCount.Size = new System.Drawing.Size(65, 12);
            this.m_labelSegmentCount.TabIndex = 1;
            this.m_labelSegmentCount.Text = "itemcount:";
            // 
            // m_textBoxSegmentCount
            // 
            this.m_textBoxSegmentCount.DecimalDigits = 22;
            this.m_textBoxSegmentCount.Location = new System.Drawing.Point(72, 19);
            this.m_textBoxSegmentCount.MaxValue = 2147483647D;
            this.m_textBoxSegmentCount.MinValue = 2D;
            this.m_textBoxSegmentCount.Name = "m_textBoxSegmentCount";
            this.m_textBoxSegmentCount.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxSegmentCount.TabIndex = 2;
            this.m_textBoxSegmentCount.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxSegmentCount.Value = 10D;
            this.m_textBoxSegmentCount.ValueType = TextBoxNumeric.NumericType.Integer;
            // 
            // m_labelFunctionType
            // 
            this.m_labelFunctionType.AutoSize = true;
            this.m_labelFunctionType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFunctionType.Location = new System.Drawing.Point(7, 49);
            this.m_labelFunctionType.Name = "m_labelFunctionType";
            this.m_labelFunctionType.Size = new System.Drawing.Size(71, 12);
            this.m_labelFunctionType.TabIndex = 3;
            this.m_labelFunctionType.Text = "changefunc:";
            // 
            // m_comboBoxFunctionType
            // 
            this.m_comboBoxFunctionType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFunctionType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxFunctionType.FormattingEnabled = true;
            this.m_comboBoxFunctionType.Location = new System.Drawing.Point(72, 46);
            this.m_comboBoxFunctionType.Name = "m_comboBoxFunctionType";
            this.m_comboBoxFunctionType.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxFunctionType.TabIndex = 4;
            // 
            // m_checkBoxShowStatisticInfo
            // 
            this.m_checkBoxShowStatisticInfo.AutoSize = true;
            this.m_checkBoxShowStatisticInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowStatisticInfo.Checked = true;
            this.m_checkBoxShowStatisticInfo.CheckState = CheckState.Checked;
            this.m_checkBoxShowStatisticInfo.Location = new System.Drawing.Point(211, 22);
            this.m_checkBoxShowStatisticInfo.Name = "m_checkBoxShowStatisticInfo";
            this.m_checkBoxShowStatisticInfo.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxShowStatisticInfo.TabIndex = 5;
            this.m_checkBoxShowStatisticInfo.Text = "showmessage";
            this.m_checkBoxShowStatisticInfo.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(72, 20);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(121, 22);
            this.m_comboBoxDatasource.TabIndex = 7;
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(7, 23);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 6;
            this.m_labelDatasource.Text = "datasource:";
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDataset.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.Location = new System.Drawing.Point(72, 48);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.Size = new System.Drawing.Size(121, 22);
            this.m_comboBoxDataset.TabIndex = 9;
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(7, 51);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 8;
            this.m_labelDataset.Text = "dataset:";
            // 
            // m_comboBoxFieldName
            // 
            this.m_comboBoxFieldName.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFieldName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxFieldName.FormattingEnabled = true;
            this.m_comboBoxFieldName.Location = new System.Drawing.Point(256, 48);
            this.m_comboBoxFieldName.Name = "m_comboBoxFieldName";
            this.m_comboBoxFieldName.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxFieldName.TabIndex = 11;
            // 
            // m_labelFieldName
            // 
            this.m_labelFieldName.AutoSize = true;
            this.m_labelFieldName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFieldName.Location = new System.Drawing.Point(209, 51);
            this.m_labelFieldName.Name = "m_labelFieldName";
            this.m_labelFieldName.Size = new System.Drawing.Size(41, 12);
            this.m_labelFieldName.TabIndex = 10;
            this.m_labelFieldName.Text = "field:";
            // 
            // m_buttonSaveAsPicture
            // 
            this.m_buttonSaveAsPicture.Location = new System.Drawing.Point(211, 44);
            this.m_buttonSaveAsPicture.Name = "m_buttonSaveAsPicture";
            this.m_buttonSaveAsPicture.Size = new System.Drawing.Size(134, 23);
            this.m_buttonSaveAsPicture.TabIndex = 14;
            this.m_buttonSaveAsPicture.Text = "SaveAsImage";
            this.m_buttonSaveAsPicture.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxParameterSetting
            // 
            this.m_groupBoxParameterSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxParameterSetting.Controls.Add(this.m_labelSegmentCount);
            this.m_groupBoxParameterSetting.Controls.Add(this.m_buttonSaveAsPicture);
            this.m_groupBoxParameterSetting.Controls.Add(this.m_textBoxSegmentCount);
            this.m_groupBoxParameterSetting.Controls.Add(this.m_labelFunctionType);
            this.m_groupBoxParameterSetting.Controls.Add(this.m_comboBoxFunctionType);
            this.m_groupBoxParameterSetting.Controls.Add(this.m_checkBoxShowStatisticInfo);
            this.m_groupBoxParameterSetting.Location = new System.Drawing.Point(410, 368);
            this.m_groupBoxParameterSetting.Name = "m_groupBoxParameterSetting";
            this.m_groupBoxParameterSetting.Size = new System.Drawing.Size(386, 78);
            this.m_groupBoxParameterSetting.TabIndex = 2;
            this.m_groupBoxParameterSetting.TabStop = false;
            this.m_groupBoxParameterSetting.Text = "ParameterSetting";
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxFieldName);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelFieldName);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 368);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(386, 78);
            this.m_groupBoxSourceData.TabIndex = 1;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(721, 454);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonOK.Location = new System.Drawing.Point(640, 454);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxAutoCaculate
            // 
            this.m_checkBoxAutoCaculate.AutoSize = true;
            this.m_checkBoxAutoCaculate.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAutoCaculate.Location = new System.Drawing.Point(12, 459);
            this.m_checkBoxAutoCaculate.Name = "m_checkBoxAutoCaculate";
            this.m_checkBoxAutoCaculate.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxAutoCaculate.TabIndex = 3;
            this.m_checkBoxAutoCaculate.Text = "AutoCaculate";
            this.m_checkBoxAutoCaculate.UseVisualStyleBackColor = true;
            // 
            // _FormHistogram
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(808, 487);
            this.Controls.Add(this.m_checkBoxAutoCaculate);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.Controls.Add(this.m_groupBoxParameterSetting);
            this.Controls.Add(this.m_pictureBoxHistogram);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormGraphHistogram";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "GraphHistogram";
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxHistogram)).EndInit();
            this.m_groupBoxParameterSetting.ResumeLayout(false);
            this.m_groupBoxParameterSetting.PerformLayout();
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region construct
        /// <summary>
        /// ¹¹Ôì·½·¨
        /// </summary>
        public _FormHistogram(DatasetVector dataset, string fieldName)
        {
            // Any exception below is written to the output window and leaves the form only partly
            // initialized, because later steps are skipped.
            try
            {
                //Ê×ÈÈÏÔÊ¾ResourceµÄÄÚÈİ
                this.InitializeResources();

                //³õÊ¼»¯·ÖÎöÆ÷
                this.m_analyst = new HistogramAnalyst();
                //³õÊ¼»¯»æÖÆÆ÷
                this.m_builder = new HistogramBuilder(this.m_pictureBoxHistogram);
                //³õÊ¼»¯Êı¾İ·½·¨
                this.InitializeFunctionType(this.m_analyst.Setting.FunctionType);

                //³õÊ¼»¯Êı¾İÔ´
                this.InitializeDatasource(dataset);

                // Replaces the designer default of 10 with the analyst setting's count, so the box
                // and the setting start equal.
                this.m_textBoxSegmentCount.Value = this.m_analyst.Setting.SegmentCount;

                // Read before anything else uses AutoCaculate; with the designer default this is
                // false, so the property assignments below only store values and never analyse.
                this.m_autoCaculate = this.m_checkBoxAutoCaculate.Checked;
                // Runs before RegisterEvents, so selecting indices in the dataset combo here fires
                // none of this form's handlers.
                this.SelectDataset(dataset);
                // Picks the field whose item name equals fieldName; if none matches, the first
                // numeric field chosen by InitializeFieldName stays selected.
                for (int i = 0; i < this.m_comboBoxFieldName.Items.Count; i++)
                {
                    ComboBoxItem fieldItem = this.m_comboBoxFieldName.Items[i] as ComboBoxItem;
                    if (fieldItem != null && String.Equals(fieldItem.Name, fieldName))
                    {
                        this.m_comboBoxFieldName.SelectedIndex = i;
                        break;
                    }
                }

                // Copies the final control state into the settings through the setters; with
                // auto-calculate off and no result yet, the change methods do nothing beyond
                // storing.
                this.Dataset = this.m_comboBoxDataset.SelectedDataset;
                this.FieldName = this.m_comboBoxFieldName.Text;
                this.SegmentCount = (int)this.m_textBoxSegmentCount.Value;
                this.FunctionType = (FunctionType)this.m_comboBoxFunctionType.SelectedItem;
                // Pushes the checkbox state, checked by default, into the builder, since the
                // ShowStatisticInfo setter always forwards.
                this.ShowStatisticInfo = m_checkBoxShowStatisticInfo.Checked;

                //×¢²áÏà¹ØÊÂ¼ş
                this.RegisterEvents();
            }
            catch (Exception exception)
            {
                // Only the stack trace is logged, not the exception message.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// ¹¹Ôì·½·¨
        /// </summary>
        public _FormHistogram(DatasetGrid dataset)
        {
            // Same sequence as the vector constructor, but there is no field to preselect and the
            // segment count keeps the designer default.
            try
            {
                //Ê×ÈÈÏÔÊ¾ResourceµÄÄÚÈİ
                this.InitializeResources();

                // Read from the unchecked designer box, so the property assignments further down
                // only store values.
                this.m_autoCaculate = this.m_checkBoxAutoCaculate.Checked;
                // The Point and Grid types are assigned to the combo before InitializeDatasource
                // gives it a datasource.
                this.m_comboBoxDataset.DatasetTypes = new DatasetType[] { DatasetType.Point, DatasetType.Grid };
                //³õÊ¼»¯·ÖÎöÆ÷
                this.m_analyst = new HistogramAnalyst();
                //³õÊ¼»¯»æÖÆÆ÷
                this.m_builder = new HistogramBuilder(this.m_pictureBoxHistogram);
                //³õÊ¼»¯Êı¾İ·½·¨
                this.InitializeFunctionType(this.m_analyst.Setting.FunctionType);
                //³õÊ¼»¯Êı¾İÔ´
                this.InitializeDatasource(dataset);
                
                // For a grid the as-cast in SelectDataset yields null, so the field list is
                // cleared and FieldName becomes the empty combo text.
                this.SelectDataset(dataset);

                this.Dataset = this.m_comboBoxDataset.SelectedDataset;
                this.FieldName = this.m_comboBoxFieldName.Text;
                // Uses the textbox's designer value of 10, because this constructor does not copy
                // the analyst's segment count into the box.
                this.SegmentCount = (int)this.m_textBoxSegmentCount.Value;
                this.FunctionType = (FunctionType)this.m_comboBoxFunctionType.SelectedItem;
                this.ShowStatisticInfo = m_checkBoxShowStatisticInfo.Checked;

                //×¢²áÏà¹ØÊÂ¼ş
                this.RegisterEvents();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Builds the controls through InitializeComponent, so both constructors must call this
        /// first; every later step touches the controls it creates.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.InitializeComponent();
                // Overwrites the designer placeholder texts with localized strings; Cancel, OK and
                // AutoCaculate keep their designer text.
                this.Text = SpatialAnalystResources.String_GraphHistogram;
                this.m_labelFieldName.Text = SpatialAnalystResources.String_Label_Field;
                this.m_labelDataset.Text = Resources.String_Label_Dataset;
                this.m_labelDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_checkBoxShowStatisticInfo.Text = SpatialAnalystResources.String_ShowResultMessage;
                this.m_labelFunctionType.Text = SpatialAnalystResources.String_Label_ChangeFunc;
                this.m_labelSegmentCount.Text = SpatialAnalystResources.String_Label_ItemCount;
                this.m_groupBoxSourceData.Text = Resources.String_GroupBox_SourceData;
                this.m_groupBoxParameterSetting.Text = Resources.String_GroupBox_ParamSetting;
                this.m_buttonSaveAsPicture.Text = SpatialAnalystResources.String_SaveAsImage;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// ×¢²áÏà¹ØÊÂ¼ş
        /// </summary>
        private void RegisterEvents()
        {
            // Called once, at the end of each constructor; calling it again would subscribe every
            // handler twice and double each recompute.
            this.m_comboBoxDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxDatasource_SelectedIndexChanged);
            this.m_comboBoxDataset.SelectedIndexChanged += new EventHandler(m_comboBoxDataset_SelectedIndexChanged);
            this.m_comboBoxFieldName.SelectedIndexChanged += new EventHandler(m_comboBoxFieldName_SelectedIndexChanged);
            this.m_textBoxSegmentCount.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxSegmentCount_ValueChanged);
            this.m_comboBoxFunctionType.SelectedIndexChanged += new EventHandler(m_comboBoxFunctionType_SelectedIndexChanged);
            this.m_checkBoxShowStatisticInfo.CheckedChanged += new EventHandler(m_checkBoxShowStatisticInfo_CheckedChanged);
            this.m_buttonSaveAsPicture.Click += new EventHandler(m_buttonSaveAsPicture_Click);
            this.m_checkBoxAutoCaculate.CheckedChanged += new EventHandler(m_checkBoxAutoCaculate_CheckedChanged);
            this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
            this.FormClosed += new FormClosedEventHandler(_FormGraphHistogram_FormClosed);
        }

        /// <summary>
        /// Dataset
        /// </summary>
        public Dataset Dataset
        {
            get
            {
                // The analyst setting is the single store for the dataset, so the setter,
                // ApplyAnalystSetting and the getter all agree.
                return this.m_analyst.Setting.Dataset;
            }
            set
            {
                // Only a differing value stores and calls OnDatasetChanged; assigning the same
                // dataset again is a no-op.
                if (this.m_analyst.Setting.Dataset != value)
                {
                    Dataset oldValue = this.m_analyst.Setting.Dataset;
                    this.m_analyst.Setting.Dataset = value;
                    this.OnDatasetChanged(value, oldValue);
                }
            }
        }
        /// <summary>
        /// FieldName
        /// </summary>
        public string FieldName
        {
            get
            {
                return this.m_analyst.Setting.FieldName;
            }
            set
            {
                // String != compares by value, so reselecting the same field name does not trigger
                // OnFieldNameChanged.
                if (this.m_analyst.Setting.FieldName != value)
                {
                    string oldValue = this.m_analyst.Setting.FieldName;
                    this.m_analyst.Setting.FieldName = value;
                    this.OnFieldNameChanged(value, oldValue);
                }
            }
        }
        /// <summary>
        /// SegmentCount
        /// </summary>
        public int SegmentCount
        {
            get
            {
                return this.m_analyst.Setting.SegmentCount;
            }
            set
            {
                if (this.m_analyst.Setting.SegmentCount != value)
                {
                    int oldValue = this.m_analyst.Setting.SegmentCount;
                    this.m_analyst.Setting.SegmentCount = value;

                    // Passes the value read back from the setting rather than the argument, so the
                    // change method sees what the setting actually holds.
                    this.OnSegmentCountChanged(this.m_analyst.Setting.SegmentCount, oldValue);
                }
            }
        }
        /// <summary>
        /// ÏÔÊ¾Í³¼ÆĞÅÏ¢
        /// </summary>
        public bool ShowStatisticInfo
        {
            get
            {
                return this.m_builder.ShowStatisticInfo;
            }
            set
            {
                // No equality check: every assignment sets the builder flag and, with
                // auto-calculate on, redraws.
                this.OnShowStatisticInfoChanged(value, this.m_builder.ShowStatisticInfo);
            }
        }
        /// <summary>
        /// ×Ô¶¯¼ÆËã
        /// </summary>
        public bool AutoCaculate
        {
            get
            {
                return this.m_autoCaculate;
            }

            set
            {
                // Only a real toggle runs OnAutoCaculateChanged, which is where a first auto
                // result can be produced.
                if (this.m_autoCaculate != value)
                {
                    bool oldValue = this.m_autoCaculate;
                    this.m_autoCaculate = value;
                    this.OnAutoCaculateChanged(this.m_autoCaculate, oldValue);
                }
            }
        }

        /// <summary>
        /// ±ä»»º¯Êı
        /// </summary>
        public FunctionType FunctionType
        {
            get
            {
                return this.m_analyst.Setting.FunctionType;
            }
            set
            {
                // Only a new function type reaches OnFunctionTypeChanged, which transforms the
                // existing result in place.
                if (this.m_analyst.Setting.FunctionType != value)
                {
                    FunctionType oldValue = this.m_analyst.Setting.FunctionType;
                    this.m_analyst.Setting.FunctionType = value;
                    this.OnFunctionTypeChanged(value, oldValue);
                }
            }
        }
        #endregion

        #region ÊôĞÔ±ä¸ü

        /// <summary>
        /// ×Ô¶¯¼ÆËã·¢Éú¸Ä±äÊ±Ö´ĞĞµÄ²Ù×÷¡£
        /// </summary>
        /// <param name="newValue"></param>
        /// <param name="oldValue"></param>
        private void OnAutoCaculateChanged(bool newValue, bool oldValue)
        {
            // Turning auto-calculate off does nothing; the last result and drawing stay as they
            // are.
            if (this.AutoCaculate)
            {
                // With no result yet, the settings are refreshed from the controls and a result is
                // computed, then the method returns before the builder update below.
                if (this.m_result == null)
                {
                    this.ApplyAnalystSetting();
                    this.m_result = this.m_analyst.Analyst();
                    return;
                }
                else
                {
                    // A full recompute is needed when the result belongs to another dataset, or,
                    // for point data, to another field; grid results ignore the field name.
                    if (!ReferenceEquals(this.m_result.Dataset, this.Dataset) ||
                        this.m_result.Dataset.Type == DatasetType.Point && this.m_result.FieldName != this.FieldName)
                    {
                        this.m_result = this.m_analyst.Analyst();
                        this.m_builder.Update(this.m_result, this.ShowStatisticInfo);
                    }
                    else
                    {
                        // The result matches the data, so it is reused and only reshaped to the
                        // current function and segment count.
                        bool bTransform = false;
                        bool bUpdateSegmentInfo = false;
                        // A function change sets both flags, so the transformed values are always
                        // re-segmented, even when the segment count is unchanged.
                        if (this.m_result.FunctionType != this.FunctionType)
                        {
                            bTransform = true;
                            bUpdateSegmentInfo = true;
                        }

                        // Example: the result has 10 segment infos and SegmentCount is 20, so
                        // UpdateSegmentInfos(20) runs; a null array also forces it.
                        if (null == this.m_result.SegmentInfos || this.m_result.SegmentInfos.Length != this.SegmentCount)
                        {
                            bUpdateSegmentInfo = true;
                        }

                        // The transform runs before re-segmenting, so the segments are built from
                        // the transformed values.
                        if (bTransform)
                        {
                            this.m_result.Transform(this.FunctionType);
                        }
                       
                        if (bUpdateSegmentInfo)
                        {
                            this.m_result.UpdateSegmentInfos(this.SegmentCount);
                        }

                        // Redraws in both reuse cases, even when neither flag was set.
                        this.m_builder.Update(this.m_result, this.ShowStatisticInfo);
                    }
                }
            }
        }

        /// <summary>
        /// DataSet ¸ü¸Ä
        /// </summary>
        /// <param name="newValue"></param>
        private void OnDatasetChanged(Data.Dataset newValue, Data.Dataset oldValue)
        {
            // Recomputes only when auto-calculate is on and a result already exists; the first
            // result comes from OK, Analyst() or turning auto-calculate on.
            if (this.AutoCaculate && this.m_result != null && !ReferenceEquals(this.m_result.Dataset, this.Dataset))
            {
                this.ApplyAnalystSetting();
                this.m_result = this.m_analyst.Analyst();
                this.m_builder.Update(this.m_result, this.ShowStatisticInfo);
            }
        }
        /// <summary>
        /// ×Ö¶Î¸ü¸Ä
        /// </summary>
        /// <param name="newValue"></param>
        private void OnFieldNameChanged(string newValue, string oldValue)
        {
            // The field only matters for point datasets, so a field change on a grid result never
            // recomputes.
            if (this.AutoCaculate && this.m_result != null &&
                this.m_result.Dataset.Type == DatasetType.Point &&
                !String.Equals(this.m_result.FieldName, this.FieldName))
            {
                this.ApplyAnalystSetting();
                this.m_result = this.m_analyst.Analyst();
                this.m_builder.Update(this.m_result, this.ShowStatisticInfo);
            }
        }

        /// <summary>
        /// ·Ö¶Î¸ü¸Ä
        /// </summary>
        /// <param name="newValue"></param>
        /// <param name="oldValue"></param>
        private void OnSegmentCountChanged(int newValue, int oldValue)
        {
            // Re-segments the existing result without rerunning the analysis; the count check
            // avoids work when the result already has newValue segments.
            if (this.AutoCaculate && this.m_result != null &&
                (this.m_result.SegmentInfos == null || this.m_result.SegmentInfos.Length != newValue))
            {
                this.m_result.UpdateSegmentInfos(newValue);
                this.m_builder.Update(this.m_result, this.ShowStatisticInfo);
            }
        }

        /// <summary>
        /// ÏÔÊ¾Í³¼ÆĞÅÏ¢
        /// </summary>
        /// <param name="newValue"></param>
        private void OnShowStatisticInfoChanged(bool newValue, bool oldValue)
        {
            // The builder flag is stored even with auto-calculate off, so the next drawing from OK
            // or Analyst() uses it.
            this.m_builder.ShowStatisticInfo = newValue;

            if (this.AutoCaculate)
            {
                this.m_builder.Update(this.m_result, this.m_builder.ShowStatisticInfo);
            }
        }
        /// <summary>
        /// ¹¦ÄÜ¸Ä±ä
        /// </summary>
        /// <param name="newValue"></param>
        /// <param name="oldValue"></param>
        private void OnFunctionTypeChanged(FunctionType newValue, FunctionType oldValue)
        {
            // Transforms the current result and re-segments it with the stored count, instead of
            // rerunning the analysis.
            if (this.AutoCaculate && this.m_result != null && this.m_result.FunctionType != newValue)
            {
                this.m_result.Transform(newValue);
                this.m_result.UpdateSegmentInfos(this.m_analyst.Setting.SegmentCount);

                this.m_builder.Update(this.m_result, this.ShowStatisticInfo);
            }
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// ·Ö¶Î¸öÊıÌõ¼ş¸Ä±äÊÂ¼ş
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxSegmentCount_ValueChanged(object sender, EventArgs e)
        {
            // The box's minimum is 2, but this guard also keeps zero or negative text values out
            // of the setting.
            if (this.m_textBoxSegmentCount.Value > 0)
            {
                this.SegmentCount = (int)this.m_textBoxSegmentCount.Value;
            }

            // The OK button's state depends on the textbox error type, so enablement is refreshed
            // on every edit.
            this.SetControlsEnabled();
        }

        /// <summary>
        /// ×Ô¶¯¼ÆËã½á¹û¸Ä±äÊÂ¼ş
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxAutoCaculate_CheckedChanged(object sender, EventArgs e)
        {
            // Goes through the property, so checking the box can compute a result at once through
            // OnAutoCaculateChanged.
            this.AutoCaculate = this.m_checkBoxAutoCaculate.Checked;
            this.SetControlsEnabled();
        }

        /// <summary>
        /// Runs the analysis with the current settings.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Always recomputes from the controls, whatever the auto-calculate state, and leaves
            // the dialog open.
            this.ApplyAnalystSetting();
            this.m_result = this.m_analyst.Analyst();
            this.m_builder.Update(this.m_result, this.ShowStatisticInfo);
        }

        #endregion

        #region Íâ²¿½Ó¿Ú

        /// <summary>
        /// Runs the analysis with the current settings and draws the result.
        /// </summary>
        public void Analyst()
        {
			// Same steps as the OK handler, for callers outside the form: copy control values into
			// the setting, analyse, redraw.
			this.ApplyAnalystSetting();
			this.m_result = this.m_analyst.Analyst();

			this.m_builder.Update(this.m_result, this.ShowStatisticInfo);

		}

		/// <summary>
		/// OnLoad
		/// </summary>
		/// <param name="e"></param> 
		protected override void OnLoad(EventArgs e)
        {
            // Runs after base loading so that, for example, Save starts disabled until the picture
            // box has an image.
            base.OnLoad(e);
            this.SetControlsEnabled();
        }

        /// <summary>
        /// FormClosed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _FormGraphHistogram_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Exceptions while disposing are swallowed so that closing cannot fail.
            try
            {
                if (this.m_result != null)
                {
                    // m_result is the only analysis object this form disposes; the analyst and
                    // builder are left alone.
                    this.m_result.Dispose();
                }
                //ÊÍ·Å×ÊÔ´
                System.GC.Collect();
            }
            catch
            {
            }
        }
        #endregion

        #region ±ä»»º¯Êı

        /// <summary>
        /// ±ä»»º¯Êı¸ü¸Ä
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxFunctionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The combo holds boxed FunctionType values from InitializeFunctionType, so the
                // cast fails only when nothing is selected; that exception is logged by the catch.
                this.FunctionType = (FunctionType)this.m_comboBoxFunctionType.SelectedItem;
                this.SetControlsEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// ÏÔÊ¾Í³¼ÆĞÅÏ¢
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxShowStatisticInfo_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The setter has no change check, so each toggle redraws when auto-calculate is
                // on.
                this.ShowStatisticInfo = this.m_checkBoxShowStatisticInfo.Checked;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Datasource combo box SelectedIndexChanged.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An EventArgs that contains the event data.</param>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Compared by reference before overwriting m_currentDatasource, so the check sees
                // the previous selection.
                bool datasourceChanged = !ReferenceEquals(this.m_currentDatasource, this.m_comboBoxDatasource.SelectedDatasource);
                this.m_currentDatasource = m_comboBoxDatasource.SelectedDatasource;
                // Reloading only while the combo has focus limits the reload to changes made there
                // by the user; m_currentDatasource is updated either way.
                if (this.m_comboBoxDatasource.Focused && datasourceChanged)
                {
                    this.InitializeDataset(this.m_currentDatasource);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Dataset combo box SelectedIndexChanged.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An EventArgs that contains the event data.</param>
        private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a vector dataset can supply fields, so a grid selection disables the field
                // combo.
                SuperMap.Data.DatasetVector datasetVector = m_comboBoxDataset.SelectedDataset as SuperMap.Data.DatasetVector;
                this.m_comboBoxFieldName.Enabled = (datasetVector != null);
                // InitializeFieldName selects the first field, which can fire the field handler
                // and change FieldName before this.Dataset is assigned on the next line.
                this.InitializeFieldName(datasetVector);
                this.Dataset = this.m_comboBoxDataset.SelectedDataset;
                this.SetControlsEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Field combo box SelectedIndexChanged.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxFieldName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null selected item, or item data that is not a FieldInfo, throws here; the
                // catch reports it.
                this.FieldName = (((this.m_comboBoxFieldName.SelectedItem as ComboBoxItem)
                    .Data as SuperMap.Data.FieldInfo).Name);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Saves the histogram as an image.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonSaveAsPicture_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens until a histogram has been drawn into the picture box.
                if (this.m_pictureBoxHistogram.Image != null)
                {
                    SaveFileDialog saveFormImage = new SaveFileDialog();
                    saveFormImage.FileName = SpatialAnalystResources.String_ImageName;
                    saveFormImage.Title = this.m_buttonSaveAsPicture.Text;
                    saveFormImage.Filter = SpatialAnalystResources.String_SaveAsImageFilter;
                    if (saveFormImage.ShowDialog() == DialogResult.OK)
                    {
                        string fileName = saveFormImage.FileName;
                        this.m_pictureBoxHistogram.Image.Save(fileName);
                    }
                }
            }
            catch (Exception exception)
            {
                // Unlike the other handlers, this one logs only the message, with no info type.
                Application.ActiveApplication.Output.Output(exception.Message);
            }
        }

        #endregion

        #region Initialization
        /// <summary>
        /// Fills the function type combo box.
        /// </summary>
        /// <param name="defaultFunctionType">The function type selected by default.</param>
        private void InitializeFunctionType(FunctionType defaultFunctionType)
        {
            try
            {
                // Clears first, so calling this again does not duplicate entries; every
                // FunctionType enum value is listed once.
                this.m_comboBoxFunctionType.Items.Clear();
                Array functionTypes = Enum.GetValues(typeof(FunctionType));
                foreach (FunctionType functionType in functionTypes)
                {
                    this.m_comboBoxFunctionType.Items.Add(functionType);
                }
                // A boxed enum value is matched by value, so the default becomes the selected
                // item.
                this.m_comboBoxFunctionType.SelectedItem = defaultFunctionType;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Initializes the datasource.
        /// </summary>
        /// <param name="activeDataset">The active dataset.</param>
        private void InitializeDatasource(Dataset activeDataset)
        {
            try
            {
                // Priority: the dataset's own datasource, then the first active datasource, then
                // none.
                if (activeDataset != null)
                {
					this.m_currentDatasource = activeDataset.Datasource;
				}
                else if (Application.ActiveDatasources != null && Application.ActiveDatasources.Length > 0)
                {
					this.m_currentDatasource = Application.ActiveDatasources[0];
                }
                else
                {
                    this.m_currentDatasource = null;
                }

                // The combo and m_currentDatasource are set together so the datasource handler's
                // reference check starts from a matching state.
                this.m_comboBoxDatasource.SelectedDatasource = this.m_currentDatasource; 
                this.InitializeDataset(this.m_currentDatasource);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Initializes the datasets of the datasource.
        /// </summary>
        /// <param name="datasource">Datasource.</param>
        private void InitializeDataset(Datasource datasource)
        {
            try
            {
                // With a null datasource the combo stays empty, SelectedDataset is null, and the
                // field list below is cleared.
                this.m_comboBoxDataset.Items.Clear();
                if (datasource != null)
                {
                    this.m_comboBoxDataset.Datasource = datasource;
                }
                this.InitializeFieldName(this.m_comboBoxDataset.SelectedDataset as DatasetVector);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Selects the given dataset in the dataset combo box and refreshes the field list.
        /// </summary>
        /// <param name="dataset">Dataset.</param>
        private void SelectDataset(Dataset dataset)
        {
            // Kept so that the selection can be restored when the dataset is not in the list.
            int originalIndex = this.m_comboBoxDataset.SelectedIndex;
            bool found = false;
            // Selects each index in turn and compares by reference. Example: with three items and
            // the dataset at index 1, it stops at 1; if the dataset is absent it visits 0 to 2 and
            // then restores the original index.
            for (int i = 0; i < this.m_comboBoxDataset.Items.Count; i++)
            {
                this.m_comboBoxDataset.SelectedIndex = i;
                if (ReferenceEquals(this.m_comboBoxDataset.SelectedDataset, dataset))
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                this.m_comboBoxDataset.SelectedIndex = originalIndex;
            }
            // Refreshes the fields for whatever is selected after the search; non-vector datasets
            // give null and an empty list.
            this.InitializeFieldName(this.m_comboBoxDataset.SelectedDataset as DatasetVector);
        }

        /// <summary>
        /// Initializes the numeric fields of the dataset.
        /// </summary>
        /// <param name="dataset">Dataset.</param>
        private void InitializeFieldName(SuperMap.Data.DatasetVector dataset)
        {
            try
            {
                // Cleared first, so any dataset that is not a point dataset leaves the combo
                // empty.
                this.m_comboBoxFieldName.Items.Clear();

                // Only point datasets contribute fields; other vector types yield an empty list.
                if (dataset != null && dataset.Type == DatasetType.Point)
                {
                    foreach (SuperMap.Data.FieldInfo fieldInfo in dataset.FieldInfos)
                    {
                        // Only the six integer and floating-point field types are offered, because
                        // the histogram needs numeric values.
                        if (fieldInfo.Type == FieldType.Byte || fieldInfo.Type == FieldType.Int16 || fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Int64 || fieldInfo.Type == FieldType.Single || fieldInfo.Type == FieldType.Double)
                        {
                            ComboBoxItem comboBoxItem = new ComboBoxItem();
                            // The FieldInfo is kept as item data for the field handler; Name is
                            // what the constructor's lookup matches on.
                            comboBoxItem.Data = fieldInfo;
                            comboBoxItem.Name = fieldInfo.Name;
                            this.m_comboBoxFieldName.Items.Add(comboBoxItem);
                        }
                    }
                }

                // Selecting the first field fires the field handler once events are registered,
                // keeping FieldName in step with the list.
                if (this.m_comboBoxFieldName.Items.Count > 0)
                {
                    this.m_comboBoxFieldName.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Ó¦ÓÃ·ÖÎöÉèÖÃ¡£
        /// </summary>
        private void ApplyAnalystSetting()
        {
            // Reads the controls directly and writes the setting without going through the
            // properties, so no change method runs here.
            m_analyst.Setting.Dataset = this.m_comboBoxDataset.SelectedDataset;
            // For a grid dataset the field combo is empty, so an empty name is stored.
            m_analyst.Setting.FieldName = this.m_comboBoxFieldName.Text;
            m_analyst.Setting.SegmentCount = (int)this.m_textBoxSegmentCount.Value;
            // The function type comes from the property, which already reads this same setting.
            m_analyst.Setting.FunctionType = this.FunctionType;
        }

        /// <summary>
        /// Checks the values of the controls.
        /// </summary>
        private HistogramUIControlValuesCheckResult CheckUIControlValues()
        {
            HistogramUIControlValuesCheckResult isValid = null;
            List<string> messages = new List<string>();
            Dataset dataset = this.m_comboBoxDataset.SelectedDataset;
            return isValid;
        }
        #endregion

        #region Controls state

        /// <summary>
        /// Sets the enabled state of the controls.
        /// </summary>
        private void SetControlsEnabled()
        {
            // The null check is covered by the type test; the field combo is enabled only for
            // vector datasets.
            this.m_comboBoxFieldName.Enabled = this.m_comboBoxDataset.SelectedDataset != null && this.m_comboBoxDataset.SelectedDataset is SuperMap.Data.DatasetVector;
            // Saving is possible only after a histogram image exists.
            this.m_buttonSaveAsPicture.Enabled = (this.m_pictureBoxHistogram.Image != null);
            // OK needs a selected dataset and a segment count that the numeric box reports as
            // error-free.
            this.m_buttonOK.Enabled = (this.m_comboBoxDataset.SelectedDataset != null && this.m_textBoxSegmentCount.CurrentErrorType == TextBoxNumeric.ErrorType.NoError);
        }
        #endregion
    }
}
