using System.ComponentModel;

namespace SuperMap.Desktop
{
    partial class _FormDissolveAdditionalSetting
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_dataGridViewStatisticsFields = new System.Windows.Forms.DataGridView();
            this.SelectedField = new SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn();
            this.m_fieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_fieldType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_statisticMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_groupBoxOutputSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_routeEventsResultParamControl = new SuperMap.Desktop._RouteEventsResultParamControl();
            this.m_groupBoxStatisticsSetting = new SuperMap.Desktop.UI.UIGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewStatisticsFields)).BeginInit();
            this.m_groupBoxOutputSetting.SuspendLayout();
            this.m_groupBoxStatisticsSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(229, 327);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(148, 327);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_dataGridViewStatisticsFields
            // 
            this.m_dataGridViewStatisticsFields.AllowUserToAddRows = false;
            this.m_dataGridViewStatisticsFields.AllowUserToDeleteRows = false;
            this.m_dataGridViewStatisticsFields.AllowUserToResizeRows = false;
            this.m_dataGridViewStatisticsFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewStatisticsFields.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridViewStatisticsFields.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_dataGridViewStatisticsFields.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridViewStatisticsFields.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dataGridViewStatisticsFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewStatisticsFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectedField,
            this.m_fieldName,
            this.m_fieldType,
            this.m_statisticMode});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dataGridViewStatisticsFields.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_dataGridViewStatisticsFields.Location = new System.Drawing.Point(6, 20);
            this.m_dataGridViewStatisticsFields.Name = "m_dataGridViewStatisticsFields";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(this.Font.Name, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridViewStatisticsFields.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dataGridViewStatisticsFields.RowHeadersVisible = false;
            this.m_dataGridViewStatisticsFields.RowTemplate.Height = 23;
            this.m_dataGridViewStatisticsFields.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewStatisticsFields.Size = new System.Drawing.Size(286, 171);
            this.m_dataGridViewStatisticsFields.TabIndex = 1;
            // 
            // SelectedField
            // 
            this.SelectedField.FalseValue = "false";
            this.SelectedField.HeaderText = "";
            this.SelectedField.Name = "SelectedField";
            this.SelectedField.TrueValue = "true";
            this.SelectedField.Width = 40;
            this.SelectedField.HaveHeaderCheckBox = true;
            this.SelectedField.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // m_fieldName
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_fieldName.DefaultCellStyle = dataGridViewCellStyle4;
            this.m_fieldName.HeaderText = "FieldName";
            this.m_fieldName.Name = "m_fieldName";
            this.m_fieldName.ReadOnly = true;
            this.m_fieldName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // m_fieldType
            // 
            this.m_fieldType.HeaderText = "FieldType";
            this.m_fieldType.Name = "m_fieldType";
            // 
            // m_statisticMode
            // 
            this.m_statisticMode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_statisticMode.HeaderText = "StatisticsType";
            this.m_statisticMode.Name = "m_statisticMode";
            this.m_statisticMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_statisticMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_groupBoxOutputSetting
            // 
            this.m_groupBoxOutputSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxOutputSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxOutputSetting.Controls.Add(this.m_routeEventsResultParamControl);
            this.m_groupBoxOutputSetting.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxOutputSetting.Name = "m_groupBoxOutputSetting";
            this.m_groupBoxOutputSetting.Size = new System.Drawing.Size(298, 104);
            this.m_groupBoxOutputSetting.TabIndex = 0;
            this.m_groupBoxOutputSetting.TabStop = false;
            this.m_groupBoxOutputSetting.Text = "OutputEvents";
            // 
            // m_routeEventsResultParamControl
            // 
            this.m_routeEventsResultParamControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_routeEventsResultParamControl.Location = new System.Drawing.Point(6, 11);
            this.m_routeEventsResultParamControl.Name = "m_routeEventsResultParamControl";
            this.m_routeEventsResultParamControl.Size = new System.Drawing.Size(292, 87);
            this.m_routeEventsResultParamControl.TabIndex = 0;
            // 
            // m_groupBoxStatisticsSetting
            // 
            this.m_groupBoxStatisticsSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxStatisticsSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxStatisticsSetting.Controls.Add(this.m_dataGridViewStatisticsFields);
            this.m_groupBoxStatisticsSetting.Location = new System.Drawing.Point(12, 122);
            this.m_groupBoxStatisticsSetting.Name = "m_groupBoxStatisticsSetting";
            this.m_groupBoxStatisticsSetting.Size = new System.Drawing.Size(298, 197);
            this.m_groupBoxStatisticsSetting.TabIndex = 1;
            this.m_groupBoxStatisticsSetting.TabStop = false;
            this.m_groupBoxStatisticsSetting.Text = "StatisticsSetting";
            // 
            // _FormDissolveAdditionalSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(316, 362);
            this.Controls.Add(this.m_groupBoxStatisticsSetting);
            this.Controls.Add(this.m_groupBoxOutputSetting);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormDissolveAdditionalSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DissolveAdditionalSetting";
            this.Load += new System.EventHandler(this._FormDissolveAdditionalSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewStatisticsFields)).EndInit();
            this.m_groupBoxOutputSetting.ResumeLayout(false);
            this.m_groupBoxStatisticsSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private _RouteEventsResultParamControl m_routeEventsResultParamControl;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private System.Windows.Forms.DataGridView m_dataGridViewStatisticsFields;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxOutputSetting;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxStatisticsSetting;
        private SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn SelectedField;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_fieldName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_fieldType;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_statisticMode;
    }
}
