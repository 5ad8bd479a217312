namespace SuperMap.Desktop
{
    partial class _FormPipeLayerSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxSymbolSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxLineWidth = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelLineWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLineSymbol = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMarkerSymbol = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxLineSymbol = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_comboBoxMarkerSymbol = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_groupBoxMarkerRotate = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxMarkerRotateZ = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_comboBoxMarkerRotateY = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_comboBoxMarkerRotateX = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_labelMarkerRotateZ = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMarkerRotateY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMarkerRotateX = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxMarkerScale = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxMarkerScaleZ = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_comboBoxMarkerScaleY = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_comboBoxMarkerScaleX = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_labelScaleZ = new SuperMap.Desktop.UI.UILabel();
            this.m_labelScaleX = new SuperMap.Desktop.UI.UILabel();
            this.m_labelScaleY = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSymbolSetting.SuspendLayout();
            this.m_groupBoxMarkerRotate.SuspendLayout();
            this.m_groupBoxMarkerScale.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(338, 205);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 5;
            this.m_buttonOK.Text = "OK ";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(419, 205);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_groupBoxSymbolSetting
            // 
            this.m_groupBoxSymbolSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSymbolSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSymbolSetting.Controls.Add(this.m_textBoxLineWidth);
            this.m_groupBoxSymbolSetting.Controls.Add(this.m_labelLineWidth);
            this.m_groupBoxSymbolSetting.Controls.Add(this.m_labelLineSymbol);
            this.m_groupBoxSymbolSetting.Controls.Add(this.m_labelMarkerSymbol);
            this.m_groupBoxSymbolSetting.Controls.Add(this.m_comboBoxLineSymbol);
            this.m_groupBoxSymbolSetting.Controls.Add(this.m_comboBoxMarkerSymbol);
            this.m_groupBoxSymbolSetting.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSymbolSetting.Name = "m_groupBoxSymbolSetting";
            this.m_groupBoxSymbolSetting.Size = new System.Drawing.Size(482, 75);
            this.m_groupBoxSymbolSetting.TabIndex = 1;
            this.m_groupBoxSymbolSetting.TabStop = false;
            this.m_groupBoxSymbolSetting.Text = "SymbolSetting";
            // 
            // m_textBoxLineWidth
            // 
            this.m_textBoxLineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLineWidth.DecimalDigits = 22;
            this.m_textBoxLineWidth.Location = new System.Drawing.Point(92, 46);
            this.m_textBoxLineWidth.MinValue = 0D;
            this.m_textBoxLineWidth.Name = "m_textBoxLineWidth";
            this.m_textBoxLineWidth.RangeType = RangeType.MinEqual;
            this.m_textBoxLineWidth.Size = new System.Drawing.Size(140, 21);
            this.m_textBoxLineWidth.TabIndex = 6;
            this.m_textBoxLineWidth.Text = "0.3";
            this.m_textBoxLineWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLineWidth.Value = 0.3D;
            // 
            // m_labelLineWidth
            // 
            this.m_labelLineWidth.AutoSize = true;
            this.m_labelLineWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineWidth.Location = new System.Drawing.Point(12, 50);
            this.m_labelLineWidth.Name = "m_labelLineWidth";
            this.m_labelLineWidth.Size = new System.Drawing.Size(65, 12);
            this.m_labelLineWidth.TabIndex = 5;
            this.m_labelLineWidth.Text = "LineWidth:";
            // 
            // m_labelLineSymbol
            // 
            this.m_labelLineSymbol.AutoSize = true;
            this.m_labelLineSymbol.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineSymbol.Location = new System.Drawing.Point(255, 24);
            this.m_labelLineSymbol.Name = "m_labelLineSymbol";
            this.m_labelLineSymbol.Size = new System.Drawing.Size(35, 12);
            this.m_labelLineSymbol.TabIndex = 3;
            this.m_labelLineSymbol.Text = "Line:";
            // 
            // m_labelMarkerSymbol
            // 
            this.m_labelMarkerSymbol.AutoSize = true;
            this.m_labelMarkerSymbol.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerSymbol.Location = new System.Drawing.Point(12, 24);
            this.m_labelMarkerSymbol.Name = "m_labelMarkerSymbol";
            this.m_labelMarkerSymbol.Size = new System.Drawing.Size(47, 12);
            this.m_labelMarkerSymbol.TabIndex = 1;
            this.m_labelMarkerSymbol.Text = "Marker:";
            // 
            // m_comboBoxLineSymbol
            // 
            this.m_comboBoxLineSymbol.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxLineSymbol.Dataset = null;
            this.m_comboBoxLineSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLineSymbol.FieldTypes = new SuperMap.Data.FieldType[0];
            this.m_comboBoxLineSymbol.FormattingEnabled = true;
            this.m_comboBoxLineSymbol.IncludeSystemFields = true;
            this.m_comboBoxLineSymbol.IsFirstItemEmpty = false;
            this.m_comboBoxLineSymbol.Location = new System.Drawing.Point(335, 20);
            this.m_comboBoxLineSymbol.Name = "m_comboBoxLineSymbol";
            this.m_comboBoxLineSymbol.Size = new System.Drawing.Size(141, 20);
            this.m_comboBoxLineSymbol.SuggestFieldNames = new string[0];
            this.m_comboBoxLineSymbol.TabIndex = 4;
            // 
            // m_comboBoxMarkerSymbol
            // 
            this.m_comboBoxMarkerSymbol.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxMarkerSymbol.Dataset = null;
            this.m_comboBoxMarkerSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMarkerSymbol.FieldTypes = new SuperMap.Data.FieldType[0];
            this.m_comboBoxMarkerSymbol.FormattingEnabled = true;
            this.m_comboBoxMarkerSymbol.IncludeSystemFields = true;
            this.m_comboBoxMarkerSymbol.IsFirstItemEmpty = false;
            this.m_comboBoxMarkerSymbol.Location = new System.Drawing.Point(92, 20);
            this.m_comboBoxMarkerSymbol.Name = "m_comboBoxMarkerSymbol";
            this.m_comboBoxMarkerSymbol.Size = new System.Drawing.Size(140, 20);
            this.m_comboBoxMarkerSymbol.SuggestFieldNames = new string[0];
            this.m_comboBoxMarkerSymbol.TabIndex = 2;
            // 
            // m_groupBoxMarkerRotate
            // 
            this.m_groupBoxMarkerRotate.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxMarkerRotate.Controls.Add(this.m_comboBoxMarkerRotateZ);
            this.m_groupBoxMarkerRotate.Controls.Add(this.m_comboBoxMarkerRotateY);
            this.m_groupBoxMarkerRotate.Controls.Add(this.m_comboBoxMarkerRotateX);
            this.m_groupBoxMarkerRotate.Controls.Add(this.m_labelMarkerRotateZ);
            this.m_groupBoxMarkerRotate.Controls.Add(this.m_labelMarkerRotateY);
            this.m_groupBoxMarkerRotate.Controls.Add(this.m_labelMarkerRotateX);
            this.m_groupBoxMarkerRotate.Location = new System.Drawing.Point(13, 93);
            this.m_groupBoxMarkerRotate.Name = "m_groupBoxMarkerRotate";
            this.m_groupBoxMarkerRotate.Size = new System.Drawing.Size(238, 106);
            this.m_groupBoxMarkerRotate.TabIndex = 3;
            this.m_groupBoxMarkerRotate.TabStop = false;
            this.m_groupBoxMarkerRotate.Text = "MarkerRotate";
            // 
            // m_comboBoxMarkerRotateZ
            // 
            this.m_comboBoxMarkerRotateZ.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxMarkerRotateZ.Dataset = null;
            this.m_comboBoxMarkerRotateZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMarkerRotateZ.FieldTypes = new SuperMap.Data.FieldType[0];
            this.m_comboBoxMarkerRotateZ.FormattingEnabled = true;
            this.m_comboBoxMarkerRotateZ.IncludeSystemFields = true;
            this.m_comboBoxMarkerRotateZ.IsFirstItemEmpty = false;
            this.m_comboBoxMarkerRotateZ.Location = new System.Drawing.Point(91, 72);
            this.m_comboBoxMarkerRotateZ.Name = "m_comboBoxMarkerRotateZ";
            this.m_comboBoxMarkerRotateZ.Size = new System.Drawing.Size(141, 20);
            this.m_comboBoxMarkerRotateZ.SuggestFieldNames = new string[0];
            this.m_comboBoxMarkerRotateZ.TabIndex = 9;
            // 
            // m_comboBoxMarkerRotateY
            // 
            this.m_comboBoxMarkerRotateY.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxMarkerRotateY.Dataset = null;
            this.m_comboBoxMarkerRotateY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMarkerRotateY.FieldTypes = new SuperMap.Data.FieldType[0];
            this.m_comboBoxMarkerRotateY.FormattingEnabled = true;
            this.m_comboBoxMarkerRotateY.IncludeSystemFields = true;
            this.m_comboBoxMarkerRotateY.IsFirstItemEmpty = false;
            this.m_comboBoxMarkerRotateY.Location = new System.Drawing.Point(91, 46);
            this.m_comboBoxMarkerRotateY.Name = "m_comboBoxMarkerRotateY";
            this.m_comboBoxMarkerRotateY.Size = new System.Drawing.Size(141, 20);
            this.m_comboBoxMarkerRotateY.SuggestFieldNames = new string[0];
            this.m_comboBoxMarkerRotateY.TabIndex = 8;
            // 
            // m_comboBoxMarkerRotateX
            // 
            this.m_comboBoxMarkerRotateX.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxMarkerRotateX.Dataset = null;
            this.m_comboBoxMarkerRotateX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMarkerRotateX.FieldTypes = new SuperMap.Data.FieldType[0];
            this.m_comboBoxMarkerRotateX.FormattingEnabled = true;
            this.m_comboBoxMarkerRotateX.IncludeSystemFields = true;
            this.m_comboBoxMarkerRotateX.IsFirstItemEmpty = false;
            this.m_comboBoxMarkerRotateX.Location = new System.Drawing.Point(91, 20);
            this.m_comboBoxMarkerRotateX.Name = "m_comboBoxMarkerRotateX";
            this.m_comboBoxMarkerRotateX.Size = new System.Drawing.Size(141, 20);
            this.m_comboBoxMarkerRotateX.SuggestFieldNames = new string[0];
            this.m_comboBoxMarkerRotateX.TabIndex = 7;
            // 
            // m_labelMarkerRotateZ
            // 
            this.m_labelMarkerRotateZ.AutoSize = true;
            this.m_labelMarkerRotateZ.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerRotateZ.Location = new System.Drawing.Point(12, 77);
            this.m_labelMarkerRotateZ.Name = "m_labelMarkerRotateZ";
            this.m_labelMarkerRotateZ.Size = new System.Drawing.Size(17, 12);
            this.m_labelMarkerRotateZ.TabIndex = 5;
            this.m_labelMarkerRotateZ.Text = "Z:";
            // 
            // m_labelMarkerRotateY
            // 
            this.m_labelMarkerRotateY.AutoSize = true;
            this.m_labelMarkerRotateY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerRotateY.Location = new System.Drawing.Point(12, 50);
            this.m_labelMarkerRotateY.Name = "m_labelMarkerRotateY";
            this.m_labelMarkerRotateY.Size = new System.Drawing.Size(17, 12);
            this.m_labelMarkerRotateY.TabIndex = 3;
            this.m_labelMarkerRotateY.Text = "Y:";
            // 
            // m_labelMarkerRotateX
            // 
            this.m_labelMarkerRotateX.AutoSize = true;
            this.m_labelMarkerRotateX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerRotateX.Location = new System.Drawing.Point(12, 24);
            this.m_labelMarkerRotateX.Name = "m_labelMarkerRotateX";
            this.m_labelMarkerRotateX.Size = new System.Drawing.Size(17, 12);
            this.m_labelMarkerRotateX.TabIndex = 1;
            this.m_labelMarkerRotateX.Text = "X:";
            // 
            // m_groupBoxMarkerScale
            // 
            this.m_groupBoxMarkerScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxMarkerScale.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxMarkerScale.Controls.Add(this.m_comboBoxMarkerScaleZ);
            this.m_groupBoxMarkerScale.Controls.Add(this.m_comboBoxMarkerScaleY);
            this.m_groupBoxMarkerScale.Controls.Add(this.m_comboBoxMarkerScaleX);
            this.m_groupBoxMarkerScale.Controls.Add(this.m_labelScaleZ);
            this.m_groupBoxMarkerScale.Controls.Add(this.m_labelScaleX);
            this.m_groupBoxMarkerScale.Controls.Add(this.m_labelScaleY);
            this.m_groupBoxMarkerScale.Location = new System.Drawing.Point(257, 93);
            this.m_groupBoxMarkerScale.Name = "m_groupBoxMarkerScale";
            this.m_groupBoxMarkerScale.Size = new System.Drawing.Size(238, 106);
            this.m_groupBoxMarkerScale.TabIndex = 4;
            this.m_groupBoxMarkerScale.TabStop = false;
            this.m_groupBoxMarkerScale.Text = "MarkerScale";
            // 
            // m_comboBoxMarkerScaleZ
            // 
            this.m_comboBoxMarkerScaleZ.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxMarkerScaleZ.Dataset = null;
            this.m_comboBoxMarkerScaleZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMarkerScaleZ.FieldTypes = new SuperMap.Data.FieldType[0];
            this.m_comboBoxMarkerScaleZ.FormattingEnabled = true;
            this.m_comboBoxMarkerScaleZ.IncludeSystemFields = true;
            this.m_comboBoxMarkerScaleZ.IsFirstItemEmpty = false;
            this.m_comboBoxMarkerScaleZ.Location = new System.Drawing.Point(91, 72);
            this.m_comboBoxMarkerScaleZ.Name = "m_comboBoxMarkerScaleZ";
            this.m_comboBoxMarkerScaleZ.Size = new System.Drawing.Size(141, 20);
            this.m_comboBoxMarkerScaleZ.SuggestFieldNames = new string[0];
            this.m_comboBoxMarkerScaleZ.TabIndex = 12;
            // 
            // m_comboBoxMarkerScaleY
            // 
            this.m_comboBoxMarkerScaleY.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxMarkerScaleY.Dataset = null;
            this.m_comboBoxMarkerScaleY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMarkerScaleY.FieldTypes = new SuperMap.Data.FieldType[0];
            this.m_comboBoxMarkerScaleY.FormattingEnabled = true;
            this.m_comboBoxMarkerScaleY.IncludeSystemFields = true;
            this.m_comboBoxMarkerScaleY.IsFirstItemEmpty = false;
            this.m_comboBoxMarkerScaleY.Location = new System.Drawing.Point(91, 46);
            this.m_comboBoxMarkerScaleY.Name = "m_comboBoxMarkerScaleY";
            this.m_comboBoxMarkerScaleY.Size = new System.Drawing.Size(141, 20);
            this.m_comboBoxMarkerScaleY.SuggestFieldNames = new string[0];
            this.m_comboBoxMarkerScaleY.TabIndex = 11;
            // 
            // m_comboBoxMarkerScaleX
            // 
            this.m_comboBoxMarkerScaleX.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxMarkerScaleX.Dataset = null;
            this.m_comboBoxMarkerScaleX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMarkerScaleX.FieldTypes = new SuperMap.Data.FieldType[0];
            this.m_comboBoxMarkerScaleX.FormattingEnabled = true;
            this.m_comboBoxMarkerScaleX.IncludeSystemFields = true;
            this.m_comboBoxMarkerScaleX.IsFirstItemEmpty = false;
            this.m_comboBoxMarkerScaleX.Location = new System.Drawing.Point(91, 20);
            this.m_comboBoxMarkerScaleX.Name = "m_comboBoxMarkerScaleX";
            this.m_comboBoxMarkerScaleX.Size = new System.Drawing.Size(141, 20);
            this.m_comboBoxMarkerScaleX.SuggestFieldNames = new string[0];
            this.m_comboBoxMarkerScaleX.TabIndex = 10;
            // 
            // m_labelScaleZ
            // 
            this.m_labelScaleZ.AutoSize = true;
            this.m_labelScaleZ.BackColor = System.Drawing.Color.Transparent;
            this.m_labelScaleZ.Location = new System.Drawing.Point(12, 77);
            this.m_labelScaleZ.Name = "m_labelScaleZ";
            this.m_labelScaleZ.Size = new System.Drawing.Size(17, 12);
            this.m_labelScaleZ.TabIndex = 5;
            this.m_labelScaleZ.Text = "Z:";
            // 
            // m_labelScaleX
            // 
            this.m_labelScaleX.AutoSize = true;
            this.m_labelScaleX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelScaleX.Location = new System.Drawing.Point(12, 24);
            this.m_labelScaleX.Name = "m_labelScaleX";
            this.m_labelScaleX.Size = new System.Drawing.Size(17, 12);
            this.m_labelScaleX.TabIndex = 1;
            this.m_labelScaleX.Text = "X:";
            // 
            // m_labelScaleY
            // 
            this.m_labelScaleY.AutoSize = true;
            this.m_labelScaleY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelScaleY.Location = new System.Drawing.Point(12, 50);
            this.m_labelScaleY.Name = "m_labelScaleY";
            this.m_labelScaleY.Size = new System.Drawing.Size(17, 12);
            this.m_labelScaleY.TabIndex = 3;
            this.m_labelScaleY.Text = "Y:";
            // 
            // _FormPipeLayerSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(507, 238);
            this.Controls.Add(this.m_groupBoxMarkerScale);
            this.Controls.Add(this.m_groupBoxMarkerRotate);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxSymbolSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormPipeLayerSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormPipeLayerSetting";
            this.Load += new System.EventHandler(this._FormTraceSingle_Load);
            this.m_groupBoxSymbolSetting.ResumeLayout(false);
            this.m_groupBoxSymbolSetting.PerformLayout();
            this.m_groupBoxMarkerRotate.ResumeLayout(false);
            this.m_groupBoxMarkerRotate.PerformLayout();
            this.m_groupBoxMarkerScale.ResumeLayout(false);
            this.m_groupBoxMarkerScale.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSymbolSetting;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxMarkerRotate;
        private SuperMap.Desktop.UI.UILabel m_labelMarkerRotateZ;
        private SuperMap.Desktop.UI.UILabel m_labelMarkerRotateY;
        private SuperMap.Desktop.UI.UILabel m_labelMarkerRotateX;
        private SuperMap.Desktop.UI.UILabel m_labelMarkerSymbol;
        private SuperMap.Desktop.UI.ComboBoxField m_comboBoxMarkerSymbol;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxMarkerScale;
        private SuperMap.Desktop.UI.UILabel m_labelScaleZ;
        private SuperMap.Desktop.UI.UILabel m_labelScaleX;
        private SuperMap.Desktop.UI.UILabel m_labelScaleY;
        private SuperMap.Desktop.UI.UILabel m_labelLineSymbol;
        private SuperMap.Desktop.UI.ComboBoxField m_comboBoxLineSymbol;
        private SuperMap.Desktop.UI.ComboBoxField m_comboBoxMarkerRotateZ;
        private SuperMap.Desktop.UI.ComboBoxField m_comboBoxMarkerRotateY;
        private SuperMap.Desktop.UI.ComboBoxField m_comboBoxMarkerRotateX;
        private SuperMap.Desktop.UI.ComboBoxField m_comboBoxMarkerScaleZ;
        private SuperMap.Desktop.UI.ComboBoxField m_comboBoxMarkerScaleY;
        private SuperMap.Desktop.UI.ComboBoxField m_comboBoxMarkerScaleX;
        private SuperMap.Desktop.UI.UILabel m_labelLineWidth;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxLineWidth;
    }
}
