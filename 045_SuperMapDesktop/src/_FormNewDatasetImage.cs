/*
 * A dialog that collects the settings for a new image dataset and creates it in a chosen
 * datasource. The Load handler sets the display texts, picks a default datasource, fills the
 * encode-type and block-size lists and writes default values. Only after those defaults are
 * written does it attach change handlers. From then on, edits to the bounds or the X/Y resolution
 * recompute the read-only row and column counts through GetPixelCount. Each such edit also re-runs
 * CheckButtonEnabled, which gates OK. The OK handler builds a DatasetImageInfo from the controls,
 * calls Datasets.Create, gives every band a no-data value and logs the outcome.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Designer-built form; all behaviour hangs off the Load and OK click handlers that
	/// InitializeComponent wires up.
	/// </summary>
	public class _FormNewDatasetImage : SuperMap.Desktop.UI.UIForm
	{
		private System.ComponentModel.IContainer components = null;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxBaseInfo;

		private SuperMap.Desktop.UI.UIComboBox m_comboBoxEncodeType;
		private SuperMap.Desktop.UI.UILabel m_labelEndodeType;
		private SuperMap.Desktop.UI.UILabel m_labelDatasource;
		private SuperMap.Desktop.UI.UILabel m_labelName;
		private SuperMap.Desktop.UI.UILabel m_labelPixelFormat;
		private SuperMap.Desktop.UI.UIButton m_buttonCancel;
		private SuperMap.Desktop.UI.UIButton m_buttonOK;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxProperty;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxRatio;
		private SuperMap.Desktop.UI.UILabel m_labelRatio;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxRatioInfo;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRatioY;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRatioX;
		private SuperMap.Desktop.UI.UILabel m_labelRatioY;
		private SuperMap.Desktop.UI.UILabel m_labelRatioX;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxHeight;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxWidth;
		private SuperMap.Desktop.UI.UILabel m_labelWidth;
		private SuperMap.Desktop.UI.UILabel m_labelHeight;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxBounds;
		private SuperMap.Desktop.UI.UILabel m_labelTop;
		private SuperMap.Desktop.UI.UILabel m_labelRight;
		private SuperMap.Desktop.UI.UILabel m_labelBottom;
		/// <summary>
		/// Holds the top edge of the bounds; paired with m_textBoxBottom through MinValue/MaxValue
		/// so top never falls below bottom.
		/// </summary>
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxtTop;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRight;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxBottom;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxLeft;
		private SuperMap.Desktop.UI.UILabel m_labelLeft;
		private SuperMap.Desktop.UI.UINumericUpDown m_numericUpDownBandCount;
		private SuperMap.Desktop.UI.UILabel m_labelBandCount;
		private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxName;
		private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
		private SuperMap.Desktop.UI.ComboBoxPixelFormat m_comboBoxPixelFormat;

		/// <summary>
		/// Disposes the designer container only when called from Dispose() and the container
		/// exists, then lets the base form release its controls.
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
		/// Lays out four group boxes in a 2×2 grid above the OK/Cancel buttons and wires the Load
		/// and OK Click handlers. Cancel needs no handler because its DialogResult and the form's
		/// CancelButton close the dialog. The English texts set here are replaced by
		/// InitializeResource on load.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_groupBoxBaseInfo = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_textBoxName = new SuperMap.Desktop.UI.TextBoxDatasetName();
			this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_comboBoxEncodeType = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelEndodeType = new SuperMap.Desktop.UI.UILabel();
			this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
			this.m_labelName = new SuperMap.Desktop.UI.UILabel();
			this.m_labelPixelFormat = new SuperMap.Desktop.UI.UILabel();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_groupBoxProperty = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_comboBoxPixelFormat = new SuperMap.Desktop.UI.ComboBoxPixelFormat();
			this.m_numericUpDownBandCount = new SuperMap.Desktop.UI.UINumericUpDown();
			this.m_labelBandCount = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxRatio = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelRatio = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxRatioInfo = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_textBoxRatioY = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxRatioX = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_labelRatioY = new SuperMap.Desktop.UI.UILabel();
			this.m_labelRatioX = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxHeight = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxWidth = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_labelWidth = new SuperMap.Desktop.UI.UILabel();
			this.m_labelHeight = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxBounds = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_labelTop = new SuperMap.Desktop.UI.UILabel();
			this.m_labelRight = new SuperMap.Desktop.UI.UILabel();
			this.m_labelBottom = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxtTop = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxRight = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxBottom = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxLeft = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_labelLeft = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxBaseInfo.SuspendLayout();
			this.m_groupBoxProperty.SuspendLayout();
			this.m_groupBoxRatioInfo.SuspendLayout();
			this.m_groupBoxBounds.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupBoxBaseInfo
			// 
			this.m_groupBoxBaseInfo.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxBaseInfo.Controls.Add(this.m_textBoxName);
			this.m_groupBoxBaseInfo.Controls.Add(this.m_comboBoxDatasource);
			this.m_groupBoxBaseInfo.Controls.Add(this.m_comboBoxEncodeType);
			this.m_groupBoxBaseInfo.Controls.Add(this.m_labelEndodeType);
			this.m_groupBoxBaseInfo.Controls.Add(this.m_labelDatasource);
			this.m_groupBoxBaseInfo.Controls.Add(this.m_labelName);
			this.m_groupBoxBaseInfo.Location = new System.Drawing.Point(12, 12);
			this.m_groupBoxBaseInfo.Name = "m_groupBoxBaseInfo";
			this.m_groupBoxBaseInfo.Size = new System.Drawing.Size(291, 108);
			this.m_groupBoxBaseInfo.TabIndex = 0;
			this.m_groupBoxBaseInfo.TabStop = false;
			this.m_groupBoxBaseInfo.Text = "BaseInfo:";
			// 
			// m_textBoxName
			// 
			this.m_textBoxName.Location = new System.Drawing.Point(100, 20);
			this.m_textBoxName.Name = "m_textBoxName";
			this.m_textBoxName.Size = new System.Drawing.Size(185, 21);
			this.m_textBoxName.TabIndex = 1;
			// 
			// m_comboBoxDatasource
			// 
			this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDatasource.FormattingEnabled = true;
			this.m_comboBoxDatasource.Location = new System.Drawing.Point(100, 50);
			this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
			this.m_comboBoxDatasource.Size = new System.Drawing.Size(185, 20);
			this.m_comboBoxDatasource.TabIndex = 3;
			// 
			// m_comboBoxEncodeType
			// 
			this.m_comboBoxEncodeType.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.m_comboBoxEncodeType.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxEncodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxEncodeType.FormattingEnabled = true;
			this.m_comboBoxEncodeType.Location = new System.Drawing.Point(99, 80);
			this.m_comboBoxEncodeType.Name = "m_comboBoxEncodeType";
			this.m_comboBoxEncodeType.Size = new System.Drawing.Size(185, 20);
			this.m_comboBoxEncodeType.TabIndex = 5;
			// 
			// m_labelEndodeType
			// 
			this.m_labelEndodeType.AutoSize = true;
			this.m_labelEndodeType.BackColor = System.Drawing.Color.Transparent;
			this.m_labelEndodeType.Location = new System.Drawing.Point(6, 81);
			this.m_labelEndodeType.Name = "m_labelEndodeType";
			this.m_labelEndodeType.Size = new System.Drawing.Size(71, 12);
			this.m_labelEndodeType.TabIndex = 4;
			this.m_labelEndodeType.Text = "EncodeType:";
			// 
			// m_labelDatasource
			// 
			this.m_labelDatasource.AutoSize = true;
			this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDatasource.Location = new System.Drawing.Point(6, 53);
			this.m_labelDatasource.Name = "m_labelDatasource";
			this.m_labelDatasource.Size = new System.Drawing.Size(89, 12);
			this.m_labelDatasource.TabIndex = 2;
			this.m_labelDatasource.Text = "TarDatasource:";
			// 
			// m_labelName
			// 
			this.m_labelName.AutoSize = true;
			this.m_labelName.BackColor = System.Drawing.Color.Transparent;
			this.m_labelName.Location = new System.Drawing.Point(6, 24);
			this.m_labelName.Name = "m_labelName";
			this.m_labelName.Size = new System.Drawing.Size(77, 12);
			this.m_labelName.TabIndex = 0;
			this.m_labelName.Text = "DatasetName:";
			// 
			// m_labelPixelFormat
			// 
			this.m_labelPixelFormat.AutoSize = true;
			this.m_labelPixelFormat.BackColor = System.Drawing.Color.Transparent;
			this.m_labelPixelFormat.Location = new System.Drawing.Point(6, 53);
			this.m_labelPixelFormat.Name = "m_labelPixelFormat";
			this.m_labelPixelFormat.Size = new System.Drawing.Size(77, 12);
			this.m_labelPixelFormat.TabIndex = 2;
			this.m_labelPixelFormat.Text = "PixelFormat:";
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(524, 272);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 5;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOK.Location = new System.Drawing.Point(443, 272);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 4;
			this.m_buttonOK.Text = "Ok";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			// 
			// m_groupBoxProperty
			// 
			this.m_groupBoxProperty.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxProperty.Controls.Add(this.m_comboBoxPixelFormat);
			this.m_groupBoxProperty.Controls.Add(this.m_numericUpDownBandCount);
			this.m_groupBoxProperty.Controls.Add(this.m_labelBandCount);
			this.m_groupBoxProperty.Controls.Add(this.m_comboBoxRatio);
			this.m_groupBoxProperty.Controls.Add(this.m_labelRatio);
			this.m_groupBoxProperty.Controls.Add(this.m_labelPixelFormat);
			this.m_groupBoxProperty.Location = new System.Drawing.Point(308, 12);
			this.m_groupBoxProperty.Name = "m_groupBoxProperty";
			this.m_groupBoxProperty.Size = new System.Drawing.Size(291, 108);
			this.m_groupBoxProperty.TabIndex = 2;
			this.m_groupBoxProperty.TabStop = false;
			this.m_groupBoxProperty.Text = "ValueInfo:";
			// 
			// m_comboBoxPixelFormat
			// 
			this.m_comboBoxPixelFormat.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxPixelFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxPixelFormat.FormattingEnabled = true;
			this.m_comboBoxPixelFormat.Location = new System.Drawing.Point(100, 50);
			this.m_comboBoxPixelFormat.Name = "m_comboBoxPixelFormat";
			this.m_comboBoxPixelFormat.Size = new System.Drawing.Size(185, 20);
			this.m_comboBoxPixelFormat.TabIndex = 3;
			// 
			// m_numericUpDownBandCount
			// 
			this.m_numericUpDownBandCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_numericUpDownBandCount.Increment = 1;
			this.m_numericUpDownBandCount.Location = new System.Drawing.Point(99, 76);
			this.m_numericUpDownBandCount.Maximum = 100;
			this.m_numericUpDownBandCount.Minimum = 0;
			this.m_numericUpDownBandCount.Name = "m_numericUpDownBandCount";
			this.m_numericUpDownBandCount.Size = new System.Drawing.Size(185, 22);
			this.m_numericUpDownBandCount.TabIndex = 5;
			// 
			// m_labelBandCount
			// 
			this.m_labelBandCount.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.m_labelBandCount.AutoSize = true;
			this.m_labelBandCount.BackColor = System.Drawing.Color.Transparent;
			this.m_labelBandCount.Location = new System.Drawing.Point(5, 80);
			this.m_labelBandCount.Name = "m_labelBandCount";
			this.m_labelBandCount.Size = new System.Drawing.Size(65, 12);
			this.m_labelBandCount.TabIndex = 4;
			this.m_labelBandCount.Text = "BandCount:";
			// 
			// m_comboBoxRatio
			// 
			this.m_comboBoxRatio.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.m_comboBoxRatio.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxRatio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxRatio.FormattingEnabled = true;
			this.m_comboBoxRatio.Location = new System.Drawing.Point(100, 21);
			this.m_comboBoxRatio.Name = "m_comboBoxRatio";
			this.m_comboBoxRatio.Size = new System.Drawing.Size(185, 20);
			this.m_comboBoxRatio.TabIndex = 1;
			// 
			// m_labelRatio
			// 
			this.m_labelRatio.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.m_labelRatio.AutoSize = true;
			this.m_labelRatio.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRatio.Location = new System.Drawing.Point(6, 24);
			this.m_labelRatio.Name = "m_labelRatio";
			this.m_labelRatio.Size = new System.Drawing.Size(65, 12);
			this.m_labelRatio.TabIndex = 0;
			this.m_labelRatio.Text = "BlockSize:";
			// 
			// m_groupBoxRatioInfo
			// 
			this.m_groupBoxRatioInfo.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxRatioInfo.Controls.Add(this.m_textBoxRatioY);
			this.m_groupBoxRatioInfo.Controls.Add(this.m_textBoxRatioX);
			this.m_groupBoxRatioInfo.Controls.Add(this.m_labelRatioY);
			this.m_groupBoxRatioInfo.Controls.Add(this.m_labelRatioX);
			this.m_groupBoxRatioInfo.Controls.Add(this.m_textBoxHeight);
			this.m_groupBoxRatioInfo.Controls.Add(this.m_textBoxWidth);
			this.m_groupBoxRatioInfo.Controls.Add(this.m_labelWidth);
			this.m_groupBoxRatioInfo.Controls.Add(this.m_labelHeight);
			this.m_groupBoxRatioInfo.Location = new System.Drawing.Point(11, 126);
			this.m_groupBoxRatioInfo.Name = "m_groupBoxRatioInfo";
			this.m_groupBoxRatioInfo.Size = new System.Drawing.Size(291, 133);
			this.m_groupBoxRatioInfo.TabIndex = 1;
			this.m_groupBoxRatioInfo.TabStop = false;
			this.m_groupBoxRatioInfo.Text = "Propperty:";
			// 
			// m_textBoxRatioY
			// 
			this.m_textBoxRatioY.DecimalDigits = 22;
			this.m_textBoxRatioY.Location = new System.Drawing.Point(101, 48);
			this.m_textBoxRatioY.Name = "m_textBoxRatioY";
			this.m_textBoxRatioY.Size = new System.Drawing.Size(185, 21);
			this.m_textBoxRatioY.TabIndex = 3;
			this.m_textBoxRatioY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxRatioY.Value = 0D;
			// 
			// m_textBoxRatioX
			// 
			this.m_textBoxRatioX.DecimalDigits = 22;
			this.m_textBoxRatioX.Location = new System.Drawing.Point(101, 19);
			this.m_textBoxRatioX.Name = "m_textBoxRatioX";
			this.m_textBoxRatioX.Size = new System.Drawing.Size(185, 21);
			this.m_textBoxRatioX.TabIndex = 1;
			this.m_textBoxRatioX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxRatioX.Value = 0D;
			// 
			// m_labelRatioY
			// 
			this.m_labelRatioY.AutoSize = true;
			this.m_labelRatioY.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRatioY.Location = new System.Drawing.Point(6, 51);
			this.m_labelRatioY.Name = "m_labelRatioY";
			this.m_labelRatioY.Size = new System.Drawing.Size(47, 12);
			this.m_labelRatioY.TabIndex = 2;
			this.m_labelRatioY.Text = "RatioY:";
			// 
			// m_labelRatioX
			// 
			this.m_labelRatioX.AutoSize = true;
			this.m_labelRatioX.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRatioX.Location = new System.Drawing.Point(7, 24);
			this.m_labelRatioX.Name = "m_labelRatioX";
			this.m_labelRatioX.Size = new System.Drawing.Size(47, 12);
			this.m_labelRatioX.TabIndex = 0;
			this.m_labelRatioX.Text = "RatioX:";
			// 
			// m_textBoxHeight
			// 
			this.m_textBoxHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxHeight.BackColor = System.Drawing.SystemColors.Control;
			this.m_textBoxHeight.DecimalDigits = 22;
			this.m_textBoxHeight.Location = new System.Drawing.Point(99, 74);
			this.m_textBoxHeight.Name = "m_textBoxHeight";
			this.m_textBoxHeight.ReadOnly = true;
			this.m_textBoxHeight.Size = new System.Drawing.Size(186, 21);
			this.m_textBoxHeight.TabIndex = 5;
			this.m_textBoxHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxHeight.Value = 0D;
			// 
			// m_textBoxWidth
			// 
			this.m_textBoxWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxWidth.BackColor = System.Drawing.SystemColors.Control;
			this.m_textBoxWidth.DecimalDigits = 22;
			this.m_textBoxWidth.Location = new System.Drawing.Point(99, 101);
			this.m_textBoxWidth.Name = "m_textBoxWidth";
			this.m_textBoxWidth.ReadOnly = true;
			this.m_textBoxWidth.Size = new System.Drawing.Size(185, 21);
			this.m_textBoxWidth.TabIndex = 7;
			this.m_textBoxWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxWidth.Value = 0D;
			// 
			// m_labelWidth
			// 
			this.m_labelWidth.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.m_labelWidth.AutoSize = true;
			this.m_labelWidth.BackColor = System.Drawing.Color.Transparent;
			this.m_labelWidth.Location = new System.Drawing.Point(5, 104);
			this.m_labelWidth.Name = "m_labelWidth";
			this.m_labelWidth.Size = new System.Drawing.Size(41, 12);
			this.m_labelWidth.TabIndex = 6;
			this.m_labelWidth.Text = "Width:";
			// 
			// m_labelHeight
			// 
			this.m_labelHeight.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.m_labelHeight.AutoSize = true;
			this.m_labelHeight.BackColor = System.Drawing.Color.Transparent;
			this.m_labelHeight.Location = new System.Drawing.Point(5, 77);
			this.m_labelHeight.Name = "m_labelHeight";
			this.m_labelHeight.Size = new System.Drawing.Size(47, 12);
			this.m_labelHeight.TabIndex = 4;
			this.m_labelHeight.Text = "Height:";
			// 
			// m_groupBoxBounds
			// 
			this.m_groupBoxBounds.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxBounds.Controls.Add(this.m_labelTop);
			this.m_groupBoxBounds.Controls.Add(this.m_labelRight);
			this.m_groupBoxBounds.Controls.Add(this.m_labelBottom);
			this.m_groupBoxBounds.Controls.Add(this.m_textBoxtTop);
			this.m_groupBoxBounds.Controls.Add(this.m_textBoxRight);
			this.m_groupBoxBounds.Controls.Add(this.m_textBoxBottom);
			this.m_groupBoxBounds.Controls.Add(this.m_textBoxLeft);
			this.m_groupBoxBounds.Controls.Add(this.m_labelLeft);
			this.m_groupBoxBounds.Location = new System.Drawing.Point(308, 126);
			this.m_groupBoxBounds.Name = "m_groupBoxBounds";
			this.m_groupBoxBounds.Size = new System.Drawing.Size(291, 133);
			this.m_groupBoxBounds.TabIndex = 3;
			this.m_groupBoxBounds.TabStop = false;
			this.m_groupBoxBounds.Text = "Bounds:";
			// 
			// m_labelTop
			// 
			this.m_labelTop.AutoSize = true;
			this.m_labelTop.BackColor = System.Drawing.Color.Transparent;
			this.m_labelTop.Location = new System.Drawing.Point(6, 104);
			this.m_labelTop.Name = "m_labelTop";
			this.m_labelTop.Size = new System.Drawing.Size(29, 12);
			this.m_labelTop.TabIndex = 6;
			this.m_labelTop.Text = "Top:";
			// 
			// m_labelRight
			// 
			this.m_labelRight.AutoSize = true;
			this.m_labelRight.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRight.Location = new System.Drawing.Point(6, 77);
			this.m_labelRight.Name = "m_labelRight";
			this.m_labelRight.Size = new System.Drawing.Size(41, 12);
			this.m_labelRight.TabIndex = 4;
			this.m_labelRight.Text = "Right:";
			// 
			// m_labelBottom
			// 
			this.m_labelBottom.AutoSize = true;
			this.m_labelBottom.BackColor = System.Drawing.Color.Transparent;
			this.m_labelBottom.Location = new System.Drawing.Point(6, 50);
			this.m_labelBottom.Name = "m_labelBottom";
			this.m_labelBottom.Size = new System.Drawing.Size(47, 12);
			this.m_labelBottom.TabIndex = 2;
			this.m_labelBottom.Text = "Bottom:";
			// 
			// m_textBoxtTop
			// 
			this.m_textBoxtTop.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.m_textBoxtTop.DecimalDigits = 22;
			this.m_textBoxtTop.Location = new System.Drawing.Point(100, 101);
			this.m_textBoxtTop.Name = "m_textBoxtTop";
			this.m_textBoxtTop.Size = new System.Drawing.Size(185, 21);
			this.m_textBoxtTop.TabIndex = 7;
			this.m_textBoxtTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxtTop.Value = 0D;
			// 
			// m_textBoxRight
			// 
			this.m_textBoxRight.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.m_textBoxRight.DecimalDigits = 22;
			this.m_textBoxRight.Location = new System.Drawing.Point(100, 74);
			this.m_textBoxRight.Name = "m_textBoxRight";
			this.m_textBoxRight.Size = new System.Drawing.Size(185, 21);
			this.m_textBoxRight.TabIndex = 5;
			this.m_textBoxRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxRight.Value = 0D;
			// 
			// m_textBoxBottom
			// 
			this.m_textBoxBottom.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.m_textBoxBottom.DecimalDigits = 22;
			this.m_textBoxBottom.Location = new System.Drawing.Point(100, 47);
			this.m_textBoxBottom.Name = "m_textBoxBottom";
			this.m_textBoxBottom.Size = new System.Drawing.Size(185, 21);
			this.m_textBoxBottom.TabIndex = 3;
			this.m_textBoxBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxBottom.Value = 0D;
			// 
			// m_textBoxLeft
			// 
			this.m_textBoxLeft.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.m_textBoxLeft.DecimalDigits = 22;
			this.m_textBoxLeft.Location = new System.Drawing.Point(100, 20);
			this.m_textBoxLeft.Name = "m_textBoxLeft";
			this.m_textBoxLeft.Size = new System.Drawing.Size(185, 21);
			this.m_textBoxLeft.TabIndex = 1;
			this.m_textBoxLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxLeft.Value = 0D;
			// 
			// m_labelLeft
			// 
			this.m_labelLeft.AutoSize = true;
			this.m_labelLeft.BackColor = System.Drawing.Color.Transparent;
			this.m_labelLeft.Location = new System.Drawing.Point(6, 23);
			this.m_labelLeft.Name = "m_labelLeft";
			this.m_labelLeft.Size = new System.Drawing.Size(35, 12);
			this.m_labelLeft.TabIndex = 0;
			this.m_labelLeft.Text = "Left:";
			// 
			// _FormNewDatasetImage
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(607, 307);
			this.Controls.Add(this.m_groupBoxBaseInfo);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_groupBoxProperty);
			this.Controls.Add(this.m_groupBoxRatioInfo);
			this.Controls.Add(this.m_groupBoxBounds);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormNewDatasetImage";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "NewDatasetImage";
			this.Load += new System.EventHandler(this._FormNewDatasetImage_Load);
			this.m_groupBoxBaseInfo.ResumeLayout(false);
			this.m_groupBoxBaseInfo.PerformLayout();
			this.m_groupBoxProperty.ResumeLayout(false);
			this.m_groupBoxProperty.PerformLayout();
			this.m_groupBoxRatioInfo.ResumeLayout(false);
			this.m_groupBoxRatioInfo.PerformLayout();
			this.m_groupBoxBounds.ResumeLayout(false);
			this.m_groupBoxBounds.PerformLayout();
			this.ResumeLayout(false);
		}

		//无值数据
		double m_defaultNoData = -9999;
		/// <summary>
		/// 数据集创建类
		/// </summary>
		public _FormNewDatasetImage()
		{
			InitializeComponent();
			// Must come after InitializeComponent, which creates the pixel-format combo; it tells
			// that combo to work with the Image dataset type.
			m_comboBoxPixelFormat.DatasetType = DatasetType.Image;
		}
		/// <summary>
		/// 初始化界面显示。
		/// </summary>
		private void InitializeResource()
		{
			// Replaces designer texts with localized resources. If one resource lookup throws, the
			// stack trace is logged and the labels after it keep their designer text.
			try
			{
				this.Text = DataEditorResources.String_NewDatasetImage;
				m_groupBoxBaseInfo.Text = DataEditorResources.String_NewDatasetBase;
				m_labelName.Text = DataEditorResources.String_NewDatasetName;
				m_labelDatasource.Text = Resources.String_Label_TargetDatasource;
				m_labelEndodeType.Text = Resources.String_Label_EncodeType;
				m_labelPixelFormat.Text = Resources.String_Label_PixelFormat;
				m_labelBandCount.Text = Resources.String_Label_BandCount;


				m_groupBoxRatioInfo.Text = DataEditorResources.String_NewDataset_RatioInfo;
				m_labelRatio.Text = DataEditorResources.String_NewDatasetBlockSizeOption;
				m_labelHeight.Text = Resources.String_Label_RowNum;
				m_labelWidth.Text = Resources.String_Label_ColumnNum;
				m_labelRatioX.Text = Resources.String_Label_ResolutionX;
				m_labelRatioY.Text = Resources.String_Label_ResolutionY;

				m_groupBoxBounds.Text = DataEditorResources.String_NewDatasetBounds;
				m_labelTop.Text = DataEditorResources.String_NewDatasetTop;
				m_labelLeft.Text = DataEditorResources.String_NewDatasetLeft;
				m_labelRight.Text = DataEditorResources.String_NewDatasetRight;
				m_labelBottom.Text = DataEditorResources.String_NewDatasetBottom;

				m_groupBoxProperty.Text = DataEditorResources.String_NewDatasetProperty;

				m_buttonOK.Text = Resources.String_Button_OK;
				m_buttonCancel.Text = Resources.String_Button_Cancel;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}


		/// <summary>
		/// 为对应的控件添加值
		/// </summary>
		private void FillControl()
		{
			// Writes the defaults while no change handlers are attached, so these assignments
			// trigger no recalculation. The bounds are ±250 on both axes, giving a 500-unit
			// extent, with 500 rows and 500 columns. Both resolution values come out as 1.0.
			try
			{
				m_textBoxName.ComboboxDatasource = m_comboBoxDatasource;
				m_textBoxName.Text = "New_Image";
				m_textBoxLeft.Value = -250;
				m_textBoxRight.Value = 250;
				m_textBoxtTop.Value = 250;
				m_textBoxBottom.Value = -250;

				// Cross-limits keep left ≤ right and bottom ≤ top; m_TextBox_ValueChanged moves
				// these limits whenever a bound changes.
				m_textBoxLeft.MaxValue = m_textBoxRight.Value;
				m_textBoxRight.MinValue = m_textBoxLeft.Value;
				m_textBoxtTop.MinValue = m_textBoxBottom.Value;
				m_textBoxBottom.MaxValue = m_textBoxtTop.Value;

				m_textBoxWidth.Value = 500;
				m_textBoxHeight.Value = 500;
				m_numericUpDownBandCount.Value = 1;
				// The band count starts at 1 and from here on cannot drop below 1.
				m_numericUpDownBandCount.Minimum = 1;
				// Row and column counts are treated as unsigned integers, which matches the int
				// casts in the OK handler.
				m_textBoxHeight.ValueType = TextBoxNumeric.NumericType.UInt;
				m_textBoxWidth.ValueType = TextBoxNumeric.NumericType.UInt;
				m_textBoxRatioX.MinValue = 0;
				// RangeType.Greater makes a resolution of exactly 0 an error, so OK stays disabled
				// until a positive value is entered.
				m_textBoxRatioX.RangeType = RangeType.Greater;
				m_textBoxRatioY.MinValue = 0;
				m_textBoxRatioY.RangeType = RangeType.Greater;
				// The extent is 250 - (-250) = 500 and the column count is 500, so GetRatio(500,
				// 500) returns 1.0; the Y axis gives the same.
				m_textBoxRatioX.Value = GetRatio(Convert.ToInt32(m_textBoxRight.Value - m_textBoxLeft.Value), m_textBoxWidth.Value);
				m_textBoxRatioY.Value = GetRatio(Convert.ToInt32(m_textBoxtTop.Value - m_textBoxBottom.Value), m_textBoxHeight.Value);
				m_textBoxWidth.MinValue = 1;
				m_textBoxHeight.MinValue = 1;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 初始化encodeType 下拉列表的内容 和默认选中的项
		/// </summary>
		private void InitializeEncodeType()
		{
			try
			{
				// The list is cleared before adding, so calling this again does not duplicate
				// entries. Each item's Data is cast back to EncodeType in the OK handler.
				m_comboBoxEncodeType.Items.Clear();
				m_comboBoxEncodeType.Items.Add(new ComboBoxItem() { Data = EncodeType.None, Name = Resources.String_EncodeType_None });
				m_comboBoxEncodeType.Items.Add(new ComboBoxItem() { Data = EncodeType.DCT, Name = Resources.String_EncodeType_DCT });
				m_comboBoxEncodeType.Items.Add(new ComboBoxItem() { Data = EncodeType.SGL, Name = Resources.String_EncodeType_SGL });
				m_comboBoxEncodeType.Items.Add(new ComboBoxItem() { Data = EncodeType.PNG, Name = Resources.String_EncodeType_PNG});
				m_comboBoxEncodeType.Items.Add(new ComboBoxItem() { Data = EncodeType.LZW, Name = Resources.String_EncodeType_LZW });
				// Index 0 makes EncodeType.None the default.
				m_comboBoxEncodeType.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		///初始化主数据库
		/// </summary>
		private void InitializeDatasource()
		{
			try
			{
				// Acts only when the combo already has a selection and at least one active
				// datasource exists. In that case the first active datasource replaces the
				// selection if it is writable; otherwise the combo keeps its current choice.
				if (m_comboBoxDatasource.SelectedIndex != -1 && Application.ActiveDatasources != null && Application.ActiveDatasources.Length > 0)
				{
					Datasource datasource = Application.ActiveDatasources[0];
					if (!datasource.IsReadOnly)
					{
						m_comboBoxDatasource.SelectedDatasource = datasource;
					}
					
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 初始化初始化模式下拉列表的内容 和默认选中的项
		/// </summary>
		private void InitializeBlockSize()
		{
			try
			{
				m_comboBoxRatio.Items.Clear();
				m_comboBoxRatio.Items.Add(new ComboBoxItem() { Data = BlockSizeOption.BS64, Name = DataEditorResources.String_BlockSizeOption_BS_64 });
				m_comboBoxRatio.Items.Add(new ComboBoxItem() { Data = BlockSizeOption.BS128, Name = DataEditorResources.String_BlockSizeOption_BS_128 });
				m_comboBoxRatio.Items.Add(new ComboBoxItem() { Data = BlockSizeOption.BS256, Name = DataEditorResources.String_BlockSizeOption_BS_256 });
				m_comboBoxRatio.Items.Add(new ComboBoxItem() { Data = BlockSizeOption.BS512, Name = DataEditorResources.String_BlockSizeOption_BS_512 });
				m_comboBoxRatio.Items.Add(new ComboBoxItem() { Data = BlockSizeOption.BS1024, Name = DataEditorResources.String_BlockSizeOption_BS_1024 });
				// Index 2 selects BlockSizeOption.BS256 as the default.
				m_comboBoxRatio.SelectedIndex = 2;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 注册事件
		/// </summary>
		private void RegistEvent()
		{
			try
			{
				// The resolution boxes recompute the column or row count. All four bound boxes
				// share one handler that tells the sender apart. The name box only re-checks the
				// OK button. The width and height boxes get no handler because they are read-only
				// and only ever computed.
				m_textBoxRatioX.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxRatioX_ValueChanged);
				m_textBoxRatioY.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxRatioY_ValueChanged);
				m_textBoxBottom.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
				m_textBoxtTop.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
				m_textBoxLeft.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
				m_textBoxRight.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
				m_textBoxName.TextChanged += new EventHandler(m_textBoxName_TextChanged);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}


		/// <summary>
		/// 解除事件
		/// </summary>
		private void UnRegistEvent()
		{
			try
			{
				// Removing a delegate that was never added is a no-op in C#, so the width and
				// height lines do nothing harmful.
				m_textBoxBottom.ValueChanged -= new TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
				m_textBoxtTop.ValueChanged -= new TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
				m_textBoxLeft.ValueChanged -= new TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
				m_textBoxRight.ValueChanged -= new TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
				m_textBoxWidth.ValueChanged -= new TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
				m_textBoxHeight.ValueChanged -= new TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
				m_textBoxName.TextChanged -= new EventHandler(m_textBoxName_TextChanged);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}


		/// <summary>
		///控制OK按钮是否可用 
		/// </summary>
		private void CheckButtonEnabled()
		{
			try
			{
				// OK is enabled only when all eight numeric boxes report ErrorType.OK and the name
				// box has no error. A single bad field, such as a left bound above the right one,
				// disables it.
				if (m_textBoxBottom.CurrentErrorType != TextBoxNumeric.ErrorType.OK ||
					m_textBoxtTop.CurrentErrorType != TextBoxNumeric.ErrorType.OK ||
					m_textBoxRight.CurrentErrorType != TextBoxNumeric.ErrorType.OK ||
					m_textBoxLeft.CurrentErrorType != TextBoxNumeric.ErrorType.OK ||
					m_textBoxWidth.CurrentErrorType != TextBoxNumeric.ErrorType.OK ||
					m_textBoxHeight.CurrentErrorType != TextBoxNumeric.ErrorType.OK ||
					m_textBoxRatioX.CurrentErrorType != TextBoxNumeric.ErrorType.OK ||
					m_textBoxRatioY.CurrentErrorType != TextBoxNumeric.ErrorType.OK||m_textBoxName.IsError)
				{
					m_buttonOK.Enabled = false;
				}
				else
				{
					m_buttonOK.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 获取比例尺
		/// </summary>
		/// <param name="pixelCount">行列数</param>
		/// <param name="bounds">范围大小</param>
		/// <returns></returns>
		private double GetRatio(int pixelCount, double bounds)
		{
			// Returns 0 when pixelCount is 0 instead of dividing. For example, bounds 500 and
			// pixelCount 250 give 2.0.
			double ratio = 0;
			try
			{
				if (pixelCount != 0)
				{
					ratio = bounds * 1.0 / pixelCount;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return ratio;
		}
		/// <summary>
		/// 获取行列数
		/// </summary>
		/// <param name="bounds">范围大小</param>
		/// <param name="ratio">比例尺</param>
		/// <returns></returns>
		private int GetPixelCount(double bounds, double ratio)
		{
			// Falls back to 500 when ratio is 0. Convert.ToInt32 rounds to the nearest integer,
			// with halves going to the even neighbour. For example, 500 / 3 = 166.67 becomes 167,
			// and 2.5 becomes 2. A quotient too large for int throws OverflowException, which is
			// logged, and the method returns 500.
			int pixelCount = 500;
			try
			{
				if (ratio != 0)
				{
					pixelCount = Convert.ToInt32(bounds / ratio);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return pixelCount;
		}


		private void m_textBoxName_TextChanged(object sender, EventArgs e)
		{
			CheckButtonEnabled();
		}
		private void m_TextBox_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// A left change raises the right box's minimum. The column count is recomputed
				// only if the right value still passes that check. Example: with left moved from
				// -250 to -100, right at 250 and RatioX at 1, the width becomes 350.
				if (sender.Equals(m_textBoxLeft))
				{
					m_textBoxRight.MinValue = m_textBoxLeft.Value;
					if (m_textBoxRight.CurrentErrorType == TextBoxNumeric.ErrorType.OK)
					{
						m_textBoxWidth.Value = GetPixelCount(m_textBoxRight.Value - m_textBoxLeft.Value, m_textBoxRatioX.Value);
					}
				}
				else if (sender.Equals(m_textBoxRight))
				{
					m_textBoxLeft.MaxValue = m_textBoxRight.Value;
					if (m_textBoxLeft.CurrentErrorType == TextBoxNumeric.ErrorType.OK)
					{
						m_textBoxWidth.Value = GetPixelCount(m_textBoxRight.Value - m_textBoxLeft.Value, m_textBoxRatioX.Value);
					}
					
				}
				else if (sender.Equals(m_textBoxtTop))
				{
					// The same pattern on the vertical axis. A top change lowers the bottom box's
					// maximum, and the row count is refreshed only if the bottom value is still
					// valid.
					m_textBoxBottom.MaxValue = m_textBoxtTop.Value;
					if (m_textBoxBottom.CurrentErrorType == TextBoxNumeric.ErrorType.OK)
					{
						m_textBoxHeight.Value = GetPixelCount(m_textBoxtTop.Value - m_textBoxBottom.Value, m_textBoxRatioY.Value);
					}
				}
				else if (sender.Equals(m_textBoxBottom))
				{
					m_textBoxtTop.MinValue = m_textBoxBottom.Value;
					if (m_textBoxtTop.CurrentErrorType == TextBoxNumeric.ErrorType.OK)
					{
						m_textBoxHeight.Value = GetPixelCount(m_textBoxtTop.Value - m_textBoxBottom.Value, m_textBoxRatioY.Value);
					}
					
				}
				// Runs for every bound change, including those where the pixel count was skipped
				// because the opposite bound is now invalid.
				CheckButtonEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		private void m_textBoxRatioY_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Recomputes rows from the current vertical extent without checking bound
				// validity. With an extent of 500 and RatioY at 2, the height becomes 250.
				m_textBoxHeight.Value = GetPixelCount(m_textBoxtTop.Value - m_textBoxBottom.Value, m_textBoxRatioY.Value);
				CheckButtonEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		private void m_textBoxRatioX_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// The horizontal counterpart: with an extent of 500 and RatioX at 0.5, the width
				// becomes 1000.
				m_textBoxWidth.Value = GetPixelCount(m_textBoxRight.Value - m_textBoxLeft.Value, m_textBoxRatioX.Value);
				CheckButtonEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		private void _FormNewDatasetImage_Load(object sender, EventArgs e)
		{
			try
			{
				// The order matters: the lists and default values must be in place before
				// RegistEvent. Otherwise FillControl's assignments would fire the recalculation
				// handlers on half-initialized controls.
				InitializeResource();
				InitializeDatasource();

				InitializeEncodeType();
				InitializeBlockSize();

				FillControl();
				RegistEvent();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				// Reports the start of the function before any work, so a start entry is recorded
				// even if reading the controls throws.
				Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.newDatasetImage);
				this.Cursor = Cursors.WaitCursor;
				//获得参数
				Datasource desDatasource = m_comboBoxDatasource.SelectedDatasource;
				string name = m_textBoxName.Text;
				// If a combo has no selection, the `as` cast yields null and reading Data throws.
				// The catch block then logs that exception.
				EncodeType encodeType = (EncodeType)(m_comboBoxEncodeType.SelectedItem as ComboBoxItem).Data;
				PixelFormat pixelFormat = (PixelFormat)(m_comboBoxPixelFormat.SelectedItem as ComboBoxItem).Data;
				BlockSizeOption blockSizeOption = (BlockSizeOption)(m_comboBoxRatio.SelectedItem as ComboBoxItem).Data;
				// Rectangle2D is built as left, bottom, right, top, that is the lower-left corner
				// followed by the upper-right corner.
				Rectangle2D bounds = new Rectangle2D(m_textBoxLeft.Value, m_textBoxBottom.Value, m_textBoxRight.Value, m_textBoxtTop.Value);
				// The casts are safe in practice because these boxes hold UInt values that
				// GetPixelCount computed as ints.
				int height = (int)m_textBoxHeight.Value;
				int width = (int)m_textBoxWidth.Value;
				int bandcount = m_numericUpDownBandCount.Value;

				DatasetImageInfo datasetInfo = new DatasetImageInfo();
				datasetInfo.BlockSizeOption = blockSizeOption;
				datasetInfo.Bounds = bounds;
				datasetInfo.EncodeType = encodeType;
				datasetInfo.Name = name;
				datasetInfo.Width = width;
				datasetInfo.Height = height;
				datasetInfo.BandCount = bandcount;
				datasetInfo.PixelFormat = pixelFormat;
				// Create returns null when the dataset cannot be made, and the else branch handles
				// that case.
				DatasetImage datasetImage = desDatasource.Datasets.Create(datasetInfo);
				if (datasetImage != null)
				{
					// Every band of the new dataset gets m_defaultNoData (-9999) as its no-data
					// value.
					for (int i = 0; i < datasetImage.BandCount; i++)
					{
						datasetImage.SetNoData(m_defaultNoData, i);
					}
					Application.ActiveApplication.Output.Output(String.Format(DataEditorResources.String_NewDatasetSuccess, name));
					Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.newDatasetImage);
				}
				else
				{
					Application.ActiveApplication.Output.Output(String.Format(DataEditorResources.String_NewDatasetFaild, name));
					Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.newDatasetImage);
				}
			}
			catch (Exception ex)
			{
				// Logs the exception together with the function id.
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception,FunctionID.newDatasetImage);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				// Runs on success, failure and exception alike, so the dialog always closes with
				// OK and restores the cursor after any attempt.
				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
