/*
 * Builds a rectangular map-sheet grid over a longitude/latitude extent and writes it into a new
 * region dataset, with a text "Code" field for each cell. On load the dialog fills the scale and
 * bounds choices. Picking a scale proposes a dataset name. Picking the China bounds locks the four
 * edge boxes to fixed values, while the custom choice unlocks them. OK runs CreateSubdivision
 * inside a progress form, which raises the private Stepped event for each cell so the progress
 * form can show the percentage and request cancellation. GetInterval must run before GetMapBounds
 * and GetIndexOfScale, because all three share the interval fields it fills.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    internal class _FormSubdivision : UIForm
    {
        private System.ComponentModel.IContainer components = null;
        private UIGroupBox m_groupBoxParamSetting;
        private UILabel m_labelDataScale;
        private UIGroupBox m_groupBoxResultData;
        private UIComboBox m_comboBoxScale;
        private UIComboBox m_comboBoxBounds;
        private UILabel m_labelBounds;
        private UILabel m_labelResultDataset;
        private ComboBoxDatasource m_comboBoxTarDatasource;
        private UILabel m_labelResultDatasource;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private TextBoxDatasetName m_textBoxTarDataset;
        private TextBoxNumeric m_textBoxTop;
        private TextBoxNumeric m_textBoxRight;
        private TextBoxNumeric m_textBoxBottom;
        private TextBoxNumeric m_textBoxLeft;
        private UILabel m_labelTop;
        private UILabel m_labelRight;
        private UILabel m_labelBottom;
        private UILabel m_labelLeft;

        /// <summary>
        /// Cell width in degrees for the selected scale. It is zero until GetInterval fills it at
        /// the start of CreateSubdivision, and it is read by GetMapBounds, GetIndexOfScale and the
        /// grid loop.
        /// </summary>
        private double m_longtitudeInterval;
        /// <summary>
        /// Cell height in degrees, filled and read on the same path as the longitude interval.
        /// </summary>
        private double m_latitudeInterval;
        /// <summary>
        /// Progress dialog created on each OK click; the Stepped handler reads it to update
        /// progress and to detect cancellation, and treats null as a cancel.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;

        public _FormSubdivision()
        {
            InitializeComponent();

            // All four edge boxes share one handler, which keeps left ≤ right and bottom ≤ top by
            // moving the opposite box's limit, then re-evaluates the OK button.
            m_textBoxBottom.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(TextBox_ValueChanged);
            m_textBoxTop.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(TextBox_ValueChanged);
            m_textBoxLeft.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(TextBox_ValueChanged);
            m_textBoxRight.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(TextBox_ValueChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_groupBoxParamSetting = new UIGroupBox();
            this.m_textBoxLeft = new TextBoxNumeric();
            this.m_textBoxTop = new TextBoxNumeric();
            this.m_textBoxRight = new TextBoxNumeric();
            this.m_textBoxBottom = new TextBoxNumeric();
            this.m_labelTop = new UILabel();
            this.m_labelRight = new UILabel();
            this.m_labelBottom = new UILabel();
            this.m_labelLeft = new UILabel();
            this.m_comboBoxBounds = new UIComboBox();
            this.m_labelBounds = new UILabel();
            this.m_comboBoxScale = new UIComboBox();
            this.m_labelDataScale = new UILabel();
            this.m_groupBoxResultData = new UIGroupBox();
            this.m_textBoxTarDataset = new TextBoxDatasetName();
            this.m_labelResultDataset = new UILabel();
            this.m_comboBoxTarDatasource = new ComboBoxDatasource();
            this.m_labelResultDatasource = new UILabel();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_groupBoxParamSetting.SuspendLayout();
            this.m_groupBoxResultData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxParamSetting
            // 
            this.m_groupBoxParamSetting.BackColor = Color.Transparent;
            this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxLeft);
            this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxTop);
            this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxRight);
            this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxBottom);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelTop);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelRight);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelBottom);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelLeft);
            this.m_groupBoxParamSetting.Controls.Add(this.m_comboBoxBounds);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelBounds);
            this.m_groupBoxParamSetting.Controls.Add(this.m_comboBoxScale);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelDataScale);
            this.m_groupBoxParamSetting.Location = new Point(13, 13);
            this.m_groupBoxParamSetting.Name = "m_groupBoxParamSetting";
            this.m_groupBoxParamSetting.Size = new Size(288, 182);
            this.m_groupBoxParamSetting.TabIndex = 0;
            this.m_groupBoxParamSetting.TabStop = false;
            this.m_groupBoxParamSetting.Text = "ParamSetting";
            // 
            // m_textBoxLeft
            // 
            this.m_textBoxLeft.DecimalDigits = 22;
            this.m_textBoxLeft.Location = new Point(94, 72);
            this.m_textBoxLeft.Name = "m_textBoxLeft";
            this.m_textBoxLeft.Size = new Size(183, 21);
            this.m_textBoxLeft.TabIndex = 5;
            this.m_textBoxLeft.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxLeft.Value = 0D;
            // 
            // m_textBoxTop
            // 
            this.m_textBoxTop.DecimalDigits = 22;
            this.m_textBoxTop.Location = new Point(94, 100);
            this.m_textBoxTop.Name = "m_textBoxTop";
            this.m_textBoxTop.Size = new Size(183, 21);
            this.m_textBoxTop.TabIndex = 7;
            this.m_textBoxTop.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxTop.Value = 0D;
            // 
            // m_textBoxRight
            // 
            this.m_textBoxRight.DecimalDigits = 22;
            this.m_textBoxRight.Location = new Point(94, 127);
            this.m_textBoxRight.Name = "m_textBoxRight";
            this.m_textBoxRight.Size = new Size(183, 21);
            this.m_textBoxRight.TabIndex = 9;
            this.m_textBoxRight.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxRight.Value = 0D;
            // 
            // m_textBoxBottom
            // 
            this.m_textBoxBottom.DecimalDigits = 22;
            this.m_textBoxBottom.Location = new Point(94, 154);
            this.m_textBoxBottom.Name = "m_textBoxBottom";
            this.m_textBoxBottom.Size = new Size(183, 21);
            this.m_textBoxBottom.TabIndex = 11;
            this.m_textBoxBottom.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxBottom.Value = 0D;
            // 
            // m_labelTop
            // 
            this.m_labelTop.AutoSize = true;
            this.m_labelTop.BackColor = Color.Transparent;
            this.m_labelTop.Location = new Point(10, 103);
            this.m_labelTop.Name = "m_labelTop";
            this.m_labelTop.Size = new Size(29, 12);
            this.m_labelTop.TabIndex = 6;
            this.m_labelTop.Text = "Top:";
            // 
            // m_labelRight
            // 
            this.m_labelRight.AutoSize = true;
            this.m_labelRight.BackColor = Color.Transparent;
            this.m_labelRight.Location = new Point(10, 130);
            this.m_labelRight.Name = "m_labelRight";
            this.m_labelRight.Size = new Size(41, 12);
            this.m_labelRight.TabIndex = 8;
            this.m_labelRight.Text = "Right:";
            // 
            // m_labelBottom
            // 
            this.m_labelBottom.AutoSize = true;
            this.m_labelBottom.BackColor = Color.Transparent;
            this.m_labelBottom.Location = new Point(10, 157);
            this.m_labelBottom.Name = "m_labelBottom";
            this.m_labelBottom.Size = new Size(47, 12);
            this.m_labelBottom.TabIndex = 10;
            this.m_labelBottom.Text = "Bottom:";
            // 
            // m_labelLeft
            // 
            this.m_labelLeft.AutoSize = true;
            this.m_labelLeft.BackColor = Color.Transparent;
            this.m_labelLeft.Location = new Point(10, 75);
            this.m_labelLeft.Name = "m_labelLeft";
            this.m_labelLeft.Size = new Size(35, 12);
            this.m_labelLeft.TabIndex = 4;
            this.m_labelLeft.Text = "Left:";
            // 
            // m_comboBoxBounds
            // 
            this.m_comboBoxBounds.BackColor = SystemColors.Window;
            this.m_comboBoxBounds.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxBounds.FormattingEnabled = true;
            this.m_comboBoxBounds.Location = new Point(94, 46);
            this.m_comboBoxBounds.Name = "m_comboBoxBounds";
            this.m_comboBoxBounds.Size = new Size(183, 20);
            this.m_comboBoxBounds.TabIndex = 3;
            this.m_comboBoxBounds.SelectedIndexChanged += new EventHandler(this.m_comboBoxBounds_SelectedIndexChanged);
            // 
            // m_labelBounds
            // 
            this.m_labelBounds.AutoSize = true;
            this.m_labelBounds.BackColor = Color.Transparent;
            this.m_labelBounds.Location = new Point(10, 49);
            this.m_labelBounds.Name = "m_labelBounds";
            this.m_labelBounds.Size = new Size(47, 12);
            this.m_labelBounds.TabIndex = 2;
            this.m_labelBounds.Text = "Bounds:";
            // 
            // m_comboBoxScale
            // 
            this.m_comboBoxScale.BackColor = SystemColors.Window;
            this.m_comboBoxScale.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxScale.FormattingEnabled = true;
            this.m_comboBoxScale.Location = new Point(94, 20);
            this.m_comboBoxScale.Name = "m_comboBoxScale";
            this.m_comboBoxScale.Size = new Size(183, 20);
            this.m_comboBoxScale.TabIndex = 1;
            this.m_comboBoxScale.SelectedIndexChanged += new EventHandler(this.m_comboBoxScale_SelectedIndexChanged);
            // 
            // m_labelDataScale
            // 
            this.m_labelDataScale.AutoSize = true;
            this.m_labelDataScale.BackColor = Color.Transparent;
            this.m_labelDataScale.Location = new Point(10, 23);
            this.m_labelDataScale.Name = "m_labelDataScale";
            this.m_labelDataScale.Size = new Size(41, 12);
            this.m_labelDataScale.TabIndex = 0;
            this.m_labelDataScale.Text = "Scale:";
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.BackColor = Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxTarDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxTarDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultData.Location = new Point(13, 201);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new Size(288, 76);
            this.m_groupBoxResultData.TabIndex = 1;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            // 
            // m_textBoxTarDataset
            // 
            this.m_textBoxTarDataset.Location = new Point(94, 48);
            this.m_textBoxTarDataset.Name = "m_textBoxTarDataset";
            this.m_textBoxTarDataset.Size = new Size(183, 21);
            this.m_textBoxTarDataset.TabIndex = 3;
            this.m_textBoxTarDataset.TextChanged += new EventHandler(this.m_textBoxTarDataset_TextChanged);
            // 
            // m_labelResultDataset
            // 
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.BackColor = Color.Transparent;
            this.m_labelResultDataset.Location = new Point(10, 51);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new Size(53, 12);
            this.m_labelResultDataset.TabIndex = 2;
            this.m_labelResultDataset.Text = "Dataset:";
            // 
            // m_comboBoxTarDatasource
            // 
            this.m_comboBoxTarDatasource.BackColor = SystemColors.Window;
            this.m_comboBoxTarDatasource.FormattingEnabled = true;
            this.m_comboBoxTarDatasource.Location = new Point(94, 22);
            this.m_comboBoxTarDatasource.Name = "m_comboBoxTarDatasource";
            this.m_comboBoxTarDatasource.Size = new Size(183, 20);
            this.m_comboBoxTarDatasource.TabIndex = 1;
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = Color.Transparent;
            this.m_labelResultDatasource.Location = new Point(10, 25);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 0;
            this.m_labelResultDatasource.Text = "Datasource:";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.DialogResult = DialogResult.Cancel;
            this.m_buttonOK.Location = new Point(145, 283);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(226, 283);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // _FormSubdivision
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(313, 313);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxResultData);
            this.Controls.Add(this.m_groupBoxParamSetting);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormSubdivision";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "_FormSubdivision";
            this.Load += new EventHandler(this._FormSubdivision_Load);
            this.m_groupBoxParamSetting.ResumeLayout(false);
            this.m_groupBoxParamSetting.PerformLayout();
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.ResumeLayout(false);
        }

        private void TextBox_ValueChanged(object sender, EventArgs e)
        {
            // Each branch narrows the partner box's range to the edited value, e.g. typing 100
            // into Left makes 100 the lowest value Right accepts.
            if (sender.Equals(m_textBoxLeft))
            {
                m_textBoxRight.MinValue = m_textBoxLeft.Value;
            }
            else if (sender.Equals(m_textBoxRight))
            {
                m_textBoxLeft.MaxValue = m_textBoxRight.Value;
            }
            else if (sender.Equals(m_textBoxBottom))
            {
                m_textBoxTop.MinValue = m_textBoxBottom.Value;
            }
            else if (sender.Equals(m_textBoxTop))
            {
                m_textBoxBottom.MaxValue = m_textBoxTop.Value;
            }
            CheckButtonEnabled();
        }

        private void _FormSubdivision_Load(object sender, EventArgs e)
        {
            // The order matters: FillControl configures the datasource combo before
            // InitializeScale selects a scale, because the scale handler reads the selected
            // datasource to propose a dataset name; InitializeBoundsType then selects China last,
            // overwriting the edge values FillControl wrote.
            this.InitializeResources();
            this.FillControl();
            this.InitializeScale();
            this.InitializeBoundsType();
            // Final check once all defaults and ranges are in place.
            this.CheckButtonEnabled();
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, false);

                // Subscribes the handler that relays each Stepped event raised by
                // CreateSubdivision to this click's progress form.
                this.Stepped += new SteppedEventHandler(_FormSubdivision_Stepped);

                // DoWork runs CreateSubdivision and yields its result; the workspace tree for the
                // target datasource is refreshed only when the grid was written completely, which
                // is false after a cancel or a caught exception.
                if (m_progressForm.DoWork(CreateSubdivision))
                {
                    UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxTarDatasource.SelectedDatasource);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Set in finally, so the dialog closes with OK after success, cancellation or a
                // caught exception alike.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void _FormSubdivision_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (this.m_progressForm != null)
                {
                    // Passes title, message and percent through unchanged.
                    this.m_progressForm.UpdateProgress(e.Title, e.Message, e.Percent);
                }

                // Cancellation flows back through the same event args: CreateSubdivision reads
                // e.Cancel right after raising the event, so a missing progress form stops the
                // work just as the user's cancel does.
                if (this.m_progressForm == null || this.m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxBounds_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast expects a selected ComboBoxItem holding a BoundsType, which
            // InitializeBoundsType provides.
            if ((BoundsType)((this.m_comboBoxBounds.SelectedItem as ComboBoxItem).Data) == BoundsType.China)
            {
                // These preset values match the China rectangle in GetBounds, which
                // CreateSubdivision uses instead of the boxes when China is selected.
                this.m_textBoxLeft.Value = 73.55;
                this.m_textBoxBottom.Value = 3.85;
                this.m_textBoxRight.Value = 135.084;
                this.m_textBoxTop.Value = 53.55;
                // Read-only blocks edits while the preset applies; the Custom branch only unlocks
                // the boxes and keeps whatever values they hold.
                this.m_textBoxBottom.ReadOnly = true;
                this.m_textBoxLeft.ReadOnly = true;
                this.m_textBoxRight.ReadOnly = true;
                this.m_textBoxTop.ReadOnly = true;
            }
            else
            {
                this.m_textBoxBottom.ReadOnly = false;
                this.m_textBoxLeft.ReadOnly = false;
                this.m_textBoxRight.ReadOnly = false;
                this.m_textBoxTop.ReadOnly = false;
            }
        }

        private void m_comboBoxScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The base name comes from the scale, e.g. S10000 gives "Subdivision_R_1W".
                string avaliableDatasetName = GetAvaliableDatasetName((MappingDataScale)((this.m_comboBoxScale.SelectedItem) as ComboBoxItem).Data);
                Datasource tarDs = this.m_comboBoxTarDatasource.SelectedDatasource;
                
                if (tarDs != null)
                {
                    // The datasource's Datasets turns the base name into an available one; with no
                    // datasource selected the name box is left unchanged.
                    this.m_textBoxTarDataset.Text = tarDs.Datasets.GetAvailableDatasetName(avaliableDatasetName);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        #region 内部公共方法

        /// <summary>
        /// 获取可用的数据集名称
        /// </summary>
        /// <param name="scale"></param>
        /// <returns></returns>
        private string GetAvaliableDatasetName(MappingDataScale scale)
        {
            // The switch appends a suffix for S1000000 through S10000; S5000 and any other value
            // fall to default and keep the bare base name.
            string avaliableDatasetName = "Subdivision_R";

            try
            {
                switch (scale)
                {
                    case MappingDataScale.S1000000:
                        avaliableDatasetName = avaliableDatasetName + "_100W";
                        break;
                    case MappingDataScale.S500000:
                        avaliableDatasetName = avaliableDatasetName + "_50W";
                        break;
                    case MappingDataScale.S250000:
                        avaliableDatasetName = avaliableDatasetName + "_25W";
                        break;
                    case MappingDataScale.S100000:
                        avaliableDatasetName = avaliableDatasetName + "_10W";
                        break;
                    case MappingDataScale.S50000:
                        avaliableDatasetName = avaliableDatasetName + "_5W";
                        break;
                    case MappingDataScale.S25000:
                        avaliableDatasetName = avaliableDatasetName + "_2W5";
                        break;
                    case MappingDataScale.S10000:
                        avaliableDatasetName = avaliableDatasetName + "_1W";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return avaliableDatasetName;
        }

        #endregion 内部公共方法

        #region 内部私有方法

        /// <summary>
        /// 填充控件可用属性
        /// </summary>
        private void FillControl()
        {
            try
            {
                // Restricts the target list to writable datasources and binds the name box to it,
                // so the name box can check names against the chosen datasource.
                this.m_comboBoxTarDatasource.AutoDropDownWidth = true;
                this.m_comboBoxTarDatasource.AutoSelectActiveDatasource = true;
                this.m_comboBoxTarDatasource.IncludeReadOnly = false;
                this.m_textBoxTarDataset.ComboboxDatasource = m_comboBoxTarDatasource;

                // The default name and edges describe a 1:10,000 grid over 118–124 E, 18–54 N; the
                // scale handler may later replace the name with an available one.
                this.m_textBoxTarDataset.Text = "Subdivision_R_1W";
                this.m_textBoxLeft.Value = 118;
                this.m_textBoxBottom.Value = 18;
                this.m_textBoxRight.Value = 124;
                this.m_textBoxTop.Value = 54;

                // Longitude is bounded to -180..180, and the left/right limits are cross-linked to
                // the current values, as TextBox_ValueChanged does on each later edit.
                this.m_textBoxLeft.MinValue = -180;
                this.m_textBoxLeft.MaxValue = this.m_textBoxRight.Value;
                this.m_textBoxRight.MinValue = this.m_textBoxLeft.Value;
                this.m_textBoxRight.MaxValue = 180;

                this.m_textBoxBottom.MaxValue = this.m_textBoxRight.Value;
                // Bottom cannot go below 0 and Top is capped at 88, so custom extents stay in the
                // northern hemisphere.
                this.m_textBoxBottom.MinValue = 0;
                this.m_textBoxTop.MinValue = this.m_textBoxBottom.Value;
                this.m_textBoxTop.MaxValue = 88;
                this.CheckButtonEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化控件资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = AssistanceResources.String_Title_Subdivision;
                this.m_groupBoxParamSetting.Text = Resources.String_GroupBox_ParamSetting;
                this.m_labelDataScale.Text = AssistanceResources.String_Label_Scale;
                this.m_labelBounds.Text = AssistanceResources.String_Label_BoundsType;
                this.m_labelBottom.Text = Resources.String_Label_Bottom;
                this.m_labelRight.Text = Resources.String_Label_Right;
                this.m_labelLeft.Text = Resources.String_Label_Left;
                this.m_labelTop.Text = Resources.String_Label_Top;
                this.m_groupBoxResultData.Text = Resources.String_GroupBox_ResultData;
                this.m_labelResultDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelResultDataset.Text = Resources.String_Label_Dataset;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化比例尺可选项
        /// </summary>
        private void InitializeScale()
        {
            try
            {
                this.m_comboBoxScale.Items.Clear();
                this.m_comboBoxScale.Items.Add(new ComboBoxItem() { Data = MappingDataScale.S1000000, Name = "1:100万" });
                this.m_comboBoxScale.Items.Add(new ComboBoxItem() { Data = MappingDataScale.S500000, Name = "1:50万" });
                this.m_comboBoxScale.Items.Add(new ComboBoxItem() { Data = MappingDataScale.S250000, Name = "1:25万" });
                this.m_comboBoxScale.Items.Add(new ComboBoxItem() { Data = MappingDataScale.S100000, Name = "1:10万" });
                this.m_comboBoxScale.Items.Add(new ComboBoxItem() { Data = MappingDataScale.S50000, Name = "1:5万" });
                this.m_comboBoxScale.Items.Add(new ComboBoxItem() { Data = MappingDataScale.S25000, Name = "1:2.5万" });
                this.m_comboBoxScale.Items.Add(new ComboBoxItem() { Data = MappingDataScale.S10000, Name = "1:1万" });
                this.m_comboBoxScale.Items.Add(new ComboBoxItem() { Data = MappingDataScale.S5000, Name = "1:5000" });
                // Index 6 is S10000 (the eighth item is S5000); selecting it runs
                // m_comboBoxScale_SelectedIndexChanged to propose the matching name.
                this.m_comboBoxScale.SelectedIndex = 6;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化范围可选项
        /// </summary>
        private void InitializeBoundsType()
        {
            try
            {
                this.m_comboBoxBounds.Items.Clear();
                this.m_comboBoxBounds.Items.Add(new ComboBoxItem() { Data = BoundsType.China, Name = "全国范围" });
                this.m_comboBoxBounds.Items.Add(new ComboBoxItem() { Data = BoundsType.Custom, Name = "自定义" });
                // Index 0 selects China, which locks the edge boxes to the preset through
                // m_comboBoxBounds_SelectedIndexChanged.
                this.m_comboBoxBounds.SelectedIndex = 0;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据数据尺度获取对应的比例尺所选择的数目
        /// </summary>
        /// <param name="dataScale"></param>
        /// <returns></returns>
        private int GetItemCountByScale(MappingDataScale dataScale)
        {
            // Each count equals both the rows in a 4° band and the columns in a 6° band at that
            // scale, e.g. S10000: 4 / (1/24) = 96 and 6 / 0.0625 = 96. S1000000 stays 0;
            // CreateSubdivision never asks for it, because the 1:1,000,000 code has no row or
            // column part.
            int count = 0;

            switch (dataScale)
            {
                case MappingDataScale.S500000:
                    count = 2;
                    break;
                case MappingDataScale.S250000:
                    count = 4;
                    break;
                case MappingDataScale.S100000:
                    count = 12;
                    break;
                case MappingDataScale.S50000:
                    count = 24;
                    break;
                case MappingDataScale.S25000:
                    count = 48;
                    break;
                case MappingDataScale.S10000:
                    count = 96;
                    break;
                case MappingDataScale.S5000:
                    count = 192;
                    break;
                default:
                    break;
            }
            return count;
        }

        /// <summary>
        /// 获取给定的数值需要比例尺的哪一部分
        /// </summary>
        /// <param name="currentIndexOf100W"></param>
        /// <param name="currentPosition"></param>
        /// <param name="isLongtitude"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        private int GetIndexOfScale(int currentIndexOf100W, double currentPosition, bool isLongtitude, MappingDataScale scale)
        {
            int result = 0;
            
            // Reads the interval fields, so GetInterval must already have run for the same scale.
            double interval = isLongtitude ? m_longtitudeInterval : m_latitudeInterval;
            double scaleInterval = isLongtitude ? 6 : 4;
            // Longitude is shifted by 180 to make it non-negative, as in GetIndexOfScale100W,
            // while latitude is used as is.
            currentPosition = isLongtitude ? currentPosition + 180 : currentPosition;
            // Subtracts the start of the enclosing 1:1,000,000 sheet, leaving the offset inside
            // that sheet.
            currentPosition = currentPosition - (currentIndexOf100W - 1) * scaleInterval;
            // One-based position inside the sheet; e.g. at 1:10,000, longitude 118 lies in sheet
            // 50, which starts at 294 after the shift, so the offset is 298 − 294 = 4, 4 / 0.0625
            // = 64, and the result is 65.
            result = (int)Math.Truncate(currentPosition / interval) + 1;
            // Latitude positions count down from the top of the sheet: cell centre 18.0208 in
            // sheet 5 (start 16) gives offset 2.0208, and 2.0208 / (1/24) truncates to 48, so 49
            // from the bottom and 96 − 49 + 1 = 48 from the top.
            result = isLongtitude ? result : (GetItemCountByScale(scale) - result + 1);
            
            return result;
        }

        /// <summary>
        /// 获取比例尺的对应的代码
        /// </summary>
        /// <param name="scale"></param>
        /// <returns></returns>
        private string GetScaleCode(MappingDataScale scale)
        {
            // S1000000 has no case and yields the empty string; CreateSubdivision only calls this
            // for the other scales.
            string code = string.Empty;

            try
            {
                switch (scale)
                {
                    case MappingDataScale.S500000:
                        code = "B";
                        break;
                    case MappingDataScale.S250000:
                        code = "C";
                        break;
                    case MappingDataScale.S100000:
                        code = "D";
                        break;
                    case MappingDataScale.S50000:
                        code = "E";
                        break;
                    case MappingDataScale.S25000:
                        code = "F";
                        break;
                    case MappingDataScale.S10000:
                        code = "G";
                        break;
                    case MappingDataScale.S5000:
                        code = "H";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return code;
        }

        /// <summary>
        /// 获取指定编码的字符
        /// </summary>
        /// <param name="asciiCode"></param>
        /// <returns></returns>
        private string GetChar(int asciiCode)
        {
            string result = string.Empty;
            // Codes outside 0..255 give an empty string instead of a character.
            if (asciiCode >= 0 && asciiCode <= 255)
            {
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                byte[] byteArray = new byte[] { (byte)asciiCode };
                result = asciiEncoding.GetString(byteArray);
            }

            return result;
        }

        /// <summary>
        /// 获取比例尺为1:100万的索引
        /// </summary>
        /// <param name="num"></param>
        /// <param name="isLongitude"></param>
        /// <returns></returns>
        private int GetIndexOfScale100W(double num, bool isLongitude)
        {
            // The sheet size at 1:1,000,000 is 6° of longitude by 4° of latitude, matching
            // GetInterval.
            int interval = isLongitude ? 6 : 4;
            num = isLongitude ? num + 180 : num;
            // Truncates to whole degrees before integer division, e.g. longitude 118 → 298 / 6 =
            // 49 → 50, and latitude 18.02 → 18 / 4 = 4 → 5.
            int firstIndex = ((int)Math.Truncate(num) / interval) + 1;

            return firstIndex;
        }
        
        /// <summary>
        /// 检查确定按钮是否可用
        /// </summary>
        private void CheckButtonEnabled()
        {
            try
            {
                // OK is enabled only when all four edge boxes report no error, a target datasource
                // is selected and the dataset name box is not in error.
                if (this.m_textBoxLeft.CurrentErrorType == TextBoxNumeric.ErrorType.NO_ERROR &&
                    this.m_textBoxRight.CurrentErrorType == TextBoxNumeric.ErrorType.NO_ERROR &&
                    this.m_textBoxTop.CurrentErrorType == TextBoxNumeric.ErrorType.NO_ERROR &&
                    this.m_textBoxBottom.CurrentErrorType == TextBoxNumeric.ErrorType.NO_ERROR &&
                    this.m_comboBoxTarDatasource.SelectedDatasource != null &&
                   !this.m_textBoxTarDataset.IsError)
                {
                    this.m_buttonOK.Enabled = true;
                }
                else
                {
                    this.m_buttonOK.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取指定比例尺下的经纬度的间隔
        /// </summary>
        /// <param name="mapScale"></param>
        /// <param name="longtitudeInterval"></param>
        /// <param name="latitudeInterval"></param>
        private void GetInterval(MappingDataScale mapScale, ref double longtitudeInterval, ref double latitudeInterval)
        {
            try
            {
                // Each finer scale divides the previous cell; the latitude values written as 8/n
                // are 1/3, 1/6, 1/12, 1/24 and 1/48 degree. Values not listed fall to default and
                // leave both ref arguments as they were.
                switch (mapScale)
                {
                    case MappingDataScale.S1000000:
                        longtitudeInterval = 6;
                        latitudeInterval = 4;
                        break;
                    case MappingDataScale.S500000:
                        longtitudeInterval = 3;
                        latitudeInterval = 2;
                        break;
                    case MappingDataScale.S250000:
                        longtitudeInterval = 1.5;
                        latitudeInterval = 1;
                        break;
                    case MappingDataScale.S100000:
                        longtitudeInterval = 0.5;
                        latitudeInterval = (8.0 / 24);
                        break;
                    case MappingDataScale.S50000:
                        longtitudeInterval = 0.25;
                        latitudeInterval = (8.0 / 48);
                        break;
                    case MappingDataScale.S25000:
                        longtitudeInterval = 0.125;
                        latitudeInterval = (8.0 / 96);
                        break;
                    case MappingDataScale.S10000:
                        longtitudeInterval = 0.0625;
                        latitudeInterval = (8.0 / 192);
                        break;
                    case MappingDataScale.S5000:
                        longtitudeInterval = 0.03125;
                        latitudeInterval = (8.0 / 384);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取指定类型的范围值
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private Rectangle2D GetBounds(BoundsType type)
        {
            Rectangle2D bounds = new Rectangle2D(0, 0, 0, 0);

            try
            {
                if (type == BoundsType.China)
                {
                    // The same rectangle the China handler shows in the edge boxes; the argument
                    // order is left, bottom, right, top.
                    bounds = new Rectangle2D(73.550000, 3.850000, 135.084000, 53.550000);
                }
                else
                {
                    // Custom bounds read the edge boxes directly.
                    bounds = new Rectangle2D(this.m_textBoxLeft.Value, this.m_textBoxBottom.Value, this.m_textBoxRight.Value, this.m_textBoxTop.Value);
                }

            }
            catch
            {
            }

            // If building the rectangle throws, the empty catch leaves the zero rectangle created
            // first.
            return bounds;
        }

        /// <summary>
        /// 获取给定值在地图中的范围
        /// </summary>
        /// <param name="position"></param>
        /// <param name="isLongtitude"></param>
        /// <param name="isStartPoint"></param>
        /// <returns></returns>
        private double GetMapBounds(double position, bool isLongtitude, bool isStartPoint)
        {
            double result = 0;
            try
            {
                double interval = isLongtitude ? m_longtitudeInterval : m_latitudeInterval;

                // The start snaps down to a cell boundary and the end moves to the next boundary
                // above: at interval 6, left 73.55 → 12 × 6 = 72 and right 135.084 → (22 + 1) × 6
                // = 138.
                if (isStartPoint)
                {
                    result = Math.Truncate(position * 1.0 / interval) * interval;
                }
                else
                {
                    // The +1 applies even when the position already sits on a boundary, so right =
                    // 120 at interval 6 becomes 126, adding one more column.
                    result = (Math.Truncate(position * 1.0 / interval) + 1) * interval;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 创建分幅网格
        /// </summary>
        /// <returns></returns>
        private bool CreateSubdivision()
        {
            // Returns true only when every cell was written and the batch committed; cancellation
            // and any caught exception return false.
            bool bo = false;

            try
            {
                Datasource tarDs = this.m_comboBoxTarDatasource.SelectedDatasource;
                string tarDsName = this.m_textBoxTarDataset.Text;
                DatasetVectorInfo dsvInfo = new DatasetVectorInfo(tarDsName, DatasetType.Region);
                // Creates the region dataset under the name from the text box and adds the text
                // Code field that each cell record fills.
                Dataset ds = tarDs.Datasets.Create(dsvInfo);
                (ds as DatasetVector).FieldInfos.Add(new FieldInfo() { Name = "Code", Type = FieldType.Text });
                ds.PrjCoordSys.Type = PrjCoordSysType.EarthLongitudeLatitude;
                ds.PrjCoordSys.GeoCoordSys.Type = GeoCoordSysType.GCS_UNKOWN_UNUSUAL_MERIDIAN;

                MappingDataScale scale = (MappingDataScale)((this.m_comboBoxScale.SelectedItem) as ComboBoxItem).Data;
                // Must come before the GetMapBounds calls and the loops, which all read the
                // interval fields it sets.
                GetInterval(scale, ref m_longtitudeInterval, ref m_latitudeInterval);
                BoundsType bType = (BoundsType)((this.m_comboBoxBounds.SelectedItem) as ComboBoxItem).Data;
                Rectangle2D bounds = GetBounds(bType);

                // Expands the requested rectangle outward to whole cells, e.g. China at
                // 1:1,000,000 becomes 72..138 by 0..56.
                double left = GetMapBounds(bounds.Left, true, true);
                double right = GetMapBounds(bounds.Right, true, false);
                double bottom = GetMapBounds(bounds.Bottom, false, true);
                double top = GetMapBounds(bounds.Top, false, false);

                Recordset rst = (ds as DatasetVector).GetRecordset(true, CursorType.Static);
                // Records are added in one batch, which Batch.Update commits on both the finished
                // and the cancelled path.
                rst.Batch.Begin();


                #region 进度条信息

                // Columns times rows, each ratio rounded by Convert.ToInt32; China at 1:1,000,000
                // gives 66/6 = 11 by 56/4 = 14, i.e. 154 cells. Used only for progress.
                int totalCount = Convert.ToInt32(((right - left) * 1.0 / m_longtitudeInterval)) * Convert.ToInt32((top - bottom) * 1.0 / m_latitudeInterval);
                int currentCount = 0;
                bool isCancel = false;

                #endregion 进度条信息

                // Columns run west to east and, inside each column, rows run south to north.
                for (double lon = left; lon < right; lon = lon + m_longtitudeInterval)
                {
                    // Stopping half a cell below top keeps repeated float addition of non-exact
                    // intervals such as 1/24 from producing one extra row just under top.
                    for (double lat = bottom; lat < top - m_latitudeInterval / 2; lat = lat + m_latitudeInterval)
                    {
                        Point2D p1 = new Point2D(lon, lat);
                        Point2D p2 = new Point2D(lon + m_longtitudeInterval, lat);
                        Point2D p3 = new Point2D(lon + m_longtitudeInterval, lat + m_latitudeInterval);
                        Point2D p4 = new Point2D(lon, lat + m_latitudeInterval);
                        // The ring repeats its first point to close the cell rectangle.
                        Point2D p5 = p1;

                        Point2Ds points = new Point2Ds(new Point2D[] { p1, p2, p3, p4, p5 });
                        GeoRegion geoRegion = new GeoRegion(points);

                        string mapStr = string.Empty;
                        // Latitude lookups use the cell centre, so rounding in the accumulated lat
                        // cannot drop the index into the row or sheet below; longitude uses the
                        // left edge.
                        int firstIndex_100w_lat = GetIndexOfScale100W(lat + m_latitudeInterval / 2, false);
                        int firstIndex_100w_lon = GetIndexOfScale100W(lon, true);

                        // Row letter from the sheet index via ASCII: index 5 → 69 → "E".
                        string firstStr = GetChar(firstIndex_100w_lat + 64);
                        // Column number padded to two digits, e.g. 7 → "07".
                        string sencondStr = firstIndex_100w_lon >= 10 ? firstIndex_100w_lon.ToString() : "0" + firstIndex_100w_lon.ToString();

                        // At 1:1,000,000 the code is just the letter and the column, e.g. "E50".
                        if (scale == MappingDataScale.S1000000)
                        {
                            mapStr = firstStr + sencondStr;
                        }
                        else
                        {
                            // Row and column of the cell inside its 1:1,000,000 sheet, each
                            // one-based.
                            int l_result = GetIndexOfScale(firstIndex_100w_lat, lat + m_latitudeInterval / 2, false, scale);
                            int lo_result = GetIndexOfScale(firstIndex_100w_lon, lon, true, scale);

                            string l_resultStr = l_result.ToString();
                            // Both positions are zero-padded to three digits; values of 100 and
                            // up, such as 192 at 1:5,000, are used as they are.
                            if (l_result < 10)
                            {
                                l_resultStr = "00" + l_resultStr;
                            }
                            else if(l_result >= 10 && l_result < 100)
                            {
                                l_resultStr = "0" + l_resultStr;
                            }

                            string lo_resultStr = lo_result.ToString();
                            if (lo_result < 10)
                            {
                                lo_resultStr = "00" + lo_resultStr;
                            }
                            else if(lo_result >= 10 && lo_result < 100)
                            {
                                lo_resultStr = "0" + lo_resultStr;
                            }

                            // The full code is sheet letter, two-digit column, scale letter,
                            // three-digit row and three-digit column, e.g. the cell at 118 E, 18 N
                            // at 1:10,000 becomes "E50G048065".
                            mapStr = firstStr + sencondStr + GetScaleCode(scale) + l_resultStr + lo_resultStr;
                        }

                        Dictionary<string, object> dicRecord = new Dictionary<string, object>();
                        dicRecord.Add("Code", mapStr);
                        // Stores the geometry with its code; the region object is released right
                        // after being added.
                        rst.AddNew(geoRegion, dicRecord);
                        CommonToolkit.ReleaseGeometry(ref geoRegion);

                        #region 更新进度
                        currentCount++;
                        // Clamps so the percent never exceeds 100 if the loops produce more cells
                        // than totalCount predicted.
                        if (currentCount > totalCount)
                        {
                            currentCount = totalCount;
                        }
                        // The ratio is rounded to two decimals before scaling, e.g. 77 of 154 →
                        // 0.5 → 50.
                        int percent = Convert.ToInt32(Math.Round(currentCount * 1.0 / totalCount, 2) * 100);
                        SteppedEventArgs eArgs = new SteppedEventArgs(percent, new TimeSpan(0, 0, 0, 0), this.Text, string.Format(AssistanceResources.String_Message_CreateDivision, tarDsName, percent), "");
                        // The event runs its handlers before returning, so eArgs.Cancel already
                        // holds the progress form's answer when it is read below.
                        OnStepped(this, eArgs);

                        if (eArgs.Cancel)
                        {
                            isCancel = true;
                            break;
                        }
                        #endregion
                    }

                    // On cancel, the partial records are committed, then the whole dataset is
                    // deleted by name from the currently selected datasource and the recordset is
                    // released.
                    if (isCancel)
                    {
                        rst.Batch.Update();
                        
                        Datasource currentDs = this.m_comboBoxTarDatasource.SelectedDatasource;
                        currentDs.Datasets.Delete(tarDsName);
                        if (rst != null)
                        {
                            CommonToolkit.ReleaseRecordset(ref rst);
                        }
                        bo = false;
                        break;
                    }
                }

                // Reached without cancellation only when both loops ran to the end; commits the
                // batch and reports success.
                if (!isCancel)
                {
                    rst.Batch.Update();
                    if (rst != null)
                    {
                        CommonToolkit.ReleaseRecordset(ref rst);
                    }
                    bo = true;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return bo;
        }


        #endregion 内部私有方法

        /// <summary>
        /// Re-checks OK whenever the dataset name changes, so a name the box flags as an error
        /// disables it.
        /// </summary>
        private void m_textBoxTarDataset_TextChanged(object sender, EventArgs e)
        {
            CheckButtonEnabled();
        }

        #region Stepped事件

        /// <summary>
        /// 步程进度发生改变的委托
        /// </summary>
        private event SteppedEventHandler Stepped;

        /// <summary>
        /// 处理步程改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnStepped(object sender, SteppedEventArgs e)
        {
            // With no subscriber the event is skipped and eArgs.Cancel stays as SteppedEventArgs
            // created it, so the loop keeps running.
            if (this.Stepped != null)
            {
                Stepped(sender, e);
            }
        }

        #endregion Stepped事件
    }
}
