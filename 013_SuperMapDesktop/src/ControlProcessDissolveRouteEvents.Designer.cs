#pragma warning disable 1591

namespace SuperMap.Desktop
{
    partial class ControlProcessDissolveRouteEvents
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_fieldType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_groupBoxDissolveSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelSelectDissolveFields = new SuperMap.Desktop.UI.UILabel();
            this.m_dataGridViewDissolveFields = new System.Windows.Forms.DataGridView();
            this.m_selected = new SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn();
            this.m_fieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_textBoxDissolveTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelDissolveTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDissolveType = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDissolveType = new ComboBoxEventDissolveType();
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelTargetDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxTargetDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelTargetDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTargetDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_groupBoxInputParameter = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_routeEventsParameterControl = new _RouteEventsParameterControl();
            this.m_buttonAdditionalSetting = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxDissolveSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDissolveFields)).BeginInit();
            this.m_groupBoxResultData.SuspendLayout();
            this.m_groupBoxInputParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_fieldType
            // 
            this.m_fieldType.HeaderText = "fieldType";
            this.m_fieldType.Name = "m_fieldType";
            // 
            // m_groupBoxDissolveSetting
            // 
            this.m_groupBoxDissolveSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxDissolveSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDissolveSetting.Controls.Add(this.m_labelSelectDissolveFields);
            this.m_groupBoxDissolveSetting.Controls.Add(this.m_dataGridViewDissolveFields);
            this.m_groupBoxDissolveSetting.Controls.Add(this.m_textBoxDissolveTolerance);
            this.m_groupBoxDissolveSetting.Controls.Add(this.m_labelDissolveTolerance);
            this.m_groupBoxDissolveSetting.Controls.Add(this.m_labelDissolveType);
            this.m_groupBoxDissolveSetting.Controls.Add(this.m_comboBoxDissolveType);
            this.m_groupBoxDissolveSetting.Location = new System.Drawing.Point(12, 187);
            this.m_groupBoxDissolveSetting.Name = "m_groupBoxDissolveSetting";
            this.m_groupBoxDissolveSetting.Size = new System.Drawing.Size(367, 245);
            this.m_groupBoxDissolveSetting.TabIndex = 1;
            this.m_groupBoxDissolveSetting.TabStop = false;
            this.m_groupBoxDissolveSetting.Text = "DissolveSetting";
            // 
            // m_labelSelectDissolveFields
            // 
            this.m_labelSelectDissolveFields.AutoSize = true;
            this.m_labelSelectDissolveFields.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSelectDissolveFields.Location = new System.Drawing.Point(6, 72);
            this.m_labelSelectDissolveFields.Name = "m_labelSelectDissolveFields";
            this.m_labelSelectDissolveFields.Size = new System.Drawing.Size(137, 12);
            this.m_labelSelectDissolveFields.TabIndex = 4;
            this.m_labelSelectDissolveFields.Text = "SelectDissolveFields:S";
            // 
            // m_dataGridViewDissolveFields
            // 
            this.m_dataGridViewDissolveFields.AllowUserToAddRows = false;
            this.m_dataGridViewDissolveFields.AllowUserToDeleteRows = false;
            this.m_dataGridViewDissolveFields.AllowUserToResizeRows = false;
            this.m_dataGridViewDissolveFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewDissolveFields.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridViewDissolveFields.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_dataGridViewDissolveFields.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewDissolveFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewDissolveFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_selected,
            this.m_fieldName,
            this.m_fieldType});
            this.m_dataGridViewDissolveFields.Location = new System.Drawing.Point(6, 87);
            this.m_dataGridViewDissolveFields.Name = "m_dataGridViewDissolveFields";
            this.m_dataGridViewDissolveFields.RowHeadersVisible = false;
            this.m_dataGridViewDissolveFields.RowTemplate.Height = 23;
            this.m_dataGridViewDissolveFields.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewDissolveFields.Size = new System.Drawing.Size(353, 152);
            this.m_dataGridViewDissolveFields.TabIndex = 5;
            // 
            // m_selected
            // 
            this.m_selected.FalseValue = "false";
            this.m_selected.HaveHeaderCheckBox = true;
            this.m_selected.HeaderText = "";
            this.m_selected.Name = "m_selected";
            this.m_selected.ReadOnly = true;
            this.m_selected.Width = 50;
            this.m_selected.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_selected.TrueValue = "true";
            // 
            // m_fieldName
            // 
            this.m_fieldName.HeaderText = "fieldName";
            this.m_fieldName.Name = "m_fieldName";
            // 
            // m_textBoxDissolveTolerance
            // 
            this.m_textBoxDissolveTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDissolveTolerance.DecimalDigits = 22;
            this.m_textBoxDissolveTolerance.Location = new System.Drawing.Point(126, 41);
            this.m_textBoxDissolveTolerance.MinValue = 0D;
            this.m_textBoxDissolveTolerance.Name = "m_textBoxDissolveTolerance";
            this.m_textBoxDissolveTolerance.Size = new System.Drawing.Size(233, 21);
            this.m_textBoxDissolveTolerance.TabIndex = 3;
            this.m_textBoxDissolveTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxDissolveTolerance.Value = 0D;
            // 
            // m_labelDissolveTolerance
            // 
            this.m_labelDissolveTolerance.AutoSize = true;
            this.m_labelDissolveTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDissolveTolerance.Location = new System.Drawing.Point(6, 45);
            this.m_labelDissolveTolerance.Name = "m_labelDissolveTolerance";
            this.m_labelDissolveTolerance.Size = new System.Drawing.Size(113, 12);
            this.m_labelDissolveTolerance.TabIndex = 2;
            this.m_labelDissolveTolerance.Text = "DissolveTolerance:";
            // 
            // m_labelDissolveType
            // 
            this.m_labelDissolveType.AutoSize = true;
            this.m_labelDissolveType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDissolveType.Location = new System.Drawing.Point(6, 19);
            this.m_labelDissolveType.Name = "m_labelDissolveType";
            this.m_labelDissolveType.Size = new System.Drawing.Size(83, 12);
            this.m_labelDissolveType.TabIndex = 0;
            this.m_labelDissolveType.Text = "DissolveType:";
            // 
            // m_comboBoxDissolveType
            // 
            this.m_comboBoxDissolveType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDissolveType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDissolveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDissolveType.FormattingEnabled = true;
            this.m_comboBoxDissolveType.Information = "";
            this.m_comboBoxDissolveType.Location = new System.Drawing.Point(126, 15);
            this.m_comboBoxDissolveType.Name = "m_comboBoxDissolveType";
            this.m_comboBoxDissolveType.SelectedEventDissolveType = SuperMap.Analyst.SpatialAnalyst.EventDissolveType.EventConcatenate;
            this.m_comboBoxDissolveType.Size = new System.Drawing.Size(233, 20);
            this.m_comboBoxDissolveType.Sorted = true;
            this.m_comboBoxDissolveType.TabIndex = 1;
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_labelTargetDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxTargetDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelTargetDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxTargetDataset);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(12, 438);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(368, 72);
            this.m_groupBoxResultData.TabIndex = 2;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            // 
            // m_labelTargetDatasource
            // 
            this.m_labelTargetDatasource.AutoSize = true;
            this.m_labelTargetDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDatasource.Location = new System.Drawing.Point(6, 20);
            this.m_labelTargetDatasource.Name = "m_labelTargetDatasource";
            this.m_labelTargetDatasource.Size = new System.Drawing.Size(107, 12);
            this.m_labelTargetDatasource.TabIndex = 0;
            this.m_labelTargetDatasource.Text = "TargetDatasource:";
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
            this.m_comboBoxTargetDatasource.Information = "";
            this.m_comboBoxTargetDatasource.Location = new System.Drawing.Point(127, 15);
            this.m_comboBoxTargetDatasource.Name = "m_comboBoxTargetDatasource";
            this.m_comboBoxTargetDatasource.Size = new System.Drawing.Size(233, 22);
            this.m_comboBoxTargetDatasource.TabIndex = 1;
            // 
            // m_labelTargetDataset
            // 
            this.m_labelTargetDataset.AutoSize = true;
            this.m_labelTargetDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDataset.Location = new System.Drawing.Point(6, 47);
            this.m_labelTargetDataset.Name = "m_labelTargetDataset";
            this.m_labelTargetDataset.Size = new System.Drawing.Size(89, 12);
            this.m_labelTargetDataset.TabIndex = 2;
            this.m_labelTargetDataset.Text = "TargetDataset:";
            // 
            // m_textBoxTargetDataset
            // 
            this.m_textBoxTargetDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTargetDataset.ComboboxDatasource = null;
            this.m_textBoxTargetDataset.Datasoruce = null;
            this.m_textBoxTargetDataset.Location = new System.Drawing.Point(127, 43);
            this.m_textBoxTargetDataset.Name = "m_textBoxTargetDataset";
            this.m_textBoxTargetDataset.Size = new System.Drawing.Size(233, 21);
            this.m_textBoxTargetDataset.TabIndex = 3;
            // 
            // m_groupBoxInputParameter
            // 
            this.m_groupBoxInputParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxInputParameter.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxInputParameter.Controls.Add(this.m_routeEventsParameterControl);
            this.m_groupBoxInputParameter.Location = new System.Drawing.Point(12, 3);
            this.m_groupBoxInputParameter.Name = "m_groupBoxInputParameter";
            this.m_groupBoxInputParameter.Size = new System.Drawing.Size(367, 178);
            this.m_groupBoxInputParameter.TabIndex = 0;
            this.m_groupBoxInputParameter.TabStop = false;
            this.m_groupBoxInputParameter.Text = "InputSetting";
            // 
            // m_routeEventsParameterControl
            // 
            this.m_routeEventsParameterControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_routeEventsParameterControl.Location = new System.Drawing.Point(6, 8);
            this.m_routeEventsParameterControl.Name = "m_routeEventsParameterControl";
            this.m_routeEventsParameterControl.Size = new System.Drawing.Size(361, 170);
            this.m_routeEventsParameterControl.TabIndex = 0;
            // 
            // m_buttonAdditionalSetting
            // 
            this.m_buttonAdditionalSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonAdditionalSetting.Location = new System.Drawing.Point(298, 517);
            this.m_buttonAdditionalSetting.Name = "m_buttonAdditionalSetting";
            this.m_buttonAdditionalSetting.Size = new System.Drawing.Size(73, 23);
            this.m_buttonAdditionalSetting.TabIndex = 3;
            this.m_buttonAdditionalSetting.Text = "AdditionalSetting...";
            this.m_buttonAdditionalSetting.UseVisualStyleBackColor = true;
            this.m_buttonAdditionalSetting.Click += new System.EventHandler(this.m_buttonAdditionalSetting_Click);
            // 
            // ControlProcessDissolveRouteEvents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxDissolveSetting);
            this.Controls.Add(this.m_groupBoxResultData);
            this.Controls.Add(this.m_groupBoxInputParameter);
            this.Controls.Add(this.m_buttonAdditionalSetting);
            this.Name = "ControlProcessDissolveRouteEvents";
            this.Size = new System.Drawing.Size(390, 543);
            this.Load += new System.EventHandler(this._FormDissolveRouteEvents_Load);
            this.m_groupBoxDissolveSetting.ResumeLayout(false);
            this.m_groupBoxDissolveSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDissolveFields)).EndInit();
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.m_groupBoxInputParameter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private _RouteEventsParameterControl m_routeEventsParameterControl;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_fieldType;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxDissolveSetting;
        private SuperMap.Desktop.UI.UILabel m_labelSelectDissolveFields;
        private System.Windows.Forms.DataGridView m_dataGridViewDissolveFields;
        private SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn m_selected;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_fieldName;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxDissolveTolerance;
        private SuperMap.Desktop.UI.UILabel m_labelDissolveTolerance;
        private SuperMap.Desktop.UI.UILabel m_labelDissolveType;
        private ComboBoxEventDissolveType m_comboBoxDissolveType;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultData;
        private SuperMap.Desktop.UI.UILabel m_labelTargetDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxTargetDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelTargetDataset;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxTargetDataset;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxInputParameter;
        private SuperMap.Desktop.UI.UIButton m_buttonAdditionalSetting;
    }
}
#pragma warning restore 1591
