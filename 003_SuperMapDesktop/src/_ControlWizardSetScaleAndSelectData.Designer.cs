namespace SuperMap.Desktop
{
    partial class _ControlWizardSetScaleAndSelectData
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_panelDatasource = new SuperMap.Desktop.UI.UIPanel();
            this.m_rangeBarVisibleScale = new SuperMap.Desktop.UI.RangeBar();
            this.m_dataGridViewSelectData = new System.Windows.Forms.DataGridView();
            this.m_columnDatasource = new SuperMap.Desktop.UI.DataGridViewComboBoxDatasourceColumn();
            this.m_labelVisibleScale = new SuperMap.Desktop.UI.UILabel();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_panelLevel = new SuperMap.Desktop._PanelLevels();
            this.m_columnDatasourceScale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_panelDatasource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewSelectData)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panelDatasource
            // 
            this.m_panelDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_panelDatasource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelDatasource.Controls.Add(this.m_rangeBarVisibleScale);
            this.m_panelDatasource.Controls.Add(this.m_dataGridViewSelectData);
            this.m_panelDatasource.Controls.Add(this.m_labelVisibleScale);
            this.m_panelDatasource.Location = new System.Drawing.Point(241, 0);
            this.m_panelDatasource.Name = "m_panelDatasource";
            this.m_panelDatasource.Size = new System.Drawing.Size(591, 483);
            this.m_panelDatasource.TabIndex = 8;
            // 
            // m_rangeBarVisibleScale
            // 
            this.m_rangeBarVisibleScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_rangeBarVisibleScale.BeginValue = 11;
            this.m_rangeBarVisibleScale.EndValue = 12;
            this.m_rangeBarVisibleScale.Increment = 1;
            this.m_rangeBarVisibleScale.Location = new System.Drawing.Point(133, 7);
            this.m_rangeBarVisibleScale.Maximum = 20;
            this.m_rangeBarVisibleScale.Minimum = 1;
            this.m_rangeBarVisibleScale.Name = "m_rangeBarVisibleScale";
            this.m_rangeBarVisibleScale.Size = new System.Drawing.Size(449, 23);
            this.m_rangeBarVisibleScale.TabIndex = 10;
            // 
            // m_dataGridViewSelectData
            // 
            this.m_dataGridViewSelectData.AllowUserToAddRows = false;
            this.m_dataGridViewSelectData.AllowUserToDeleteRows = false;
            this.m_dataGridViewSelectData.AllowUserToResizeColumns = false;
            this.m_dataGridViewSelectData.AllowUserToResizeRows = false;
            this.m_dataGridViewSelectData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewSelectData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridViewSelectData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewSelectData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewSelectData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewSelectData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnDatasourceScale,
            this.m_columnDatasource});
            this.m_dataGridViewSelectData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dataGridViewSelectData.Location = new System.Drawing.Point(3, 58);
            this.m_dataGridViewSelectData.MultiSelect = false;
            this.m_dataGridViewSelectData.Name = "m_dataGridViewSelectData";
            this.m_dataGridViewSelectData.RowHeadersVisible = false;
            this.m_dataGridViewSelectData.RowTemplate.Height = 23;
            this.m_dataGridViewSelectData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewSelectData.Size = new System.Drawing.Size(583, 420);
            this.m_dataGridViewSelectData.TabIndex = 9;
            // 
            // m_columnDatasource
            // 
            this.m_columnDatasource.HeaderText = "Datasource";
            this.m_columnDatasource.Name = "m_columnDatasource";
            // 
            // m_labelVisibleScale
            // 
            this.m_labelVisibleScale.AutoSize = true;
            this.m_labelVisibleScale.BackColor = System.Drawing.Color.Transparent;
            this.m_labelVisibleScale.Location = new System.Drawing.Point(8, 12);
            this.m_labelVisibleScale.Name = "m_labelVisibleScale";
            this.m_labelVisibleScale.Size = new System.Drawing.Size(113, 12);
            this.m_labelVisibleScale.TabIndex = 8;
            this.m_labelVisibleScale.Text = "VisibleScaleLevel:";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "DatasourceScale";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 294;
            // 
            // m_panelLevel
            // 
            this.m_panelLevel.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panelLevel.EndLevel = 0;
            this.m_panelLevel.Location = new System.Drawing.Point(0, 0);
            this.m_panelLevel.Name = "m_panelLevel";
            this.m_panelLevel.Size = new System.Drawing.Size(235, 483);
            this.m_panelLevel.StartLevel = 0;
            this.m_panelLevel.TabIndex = 9;
            // 
            // m_columnDatasourceScale
            // 
            this.m_columnDatasourceScale.HeaderText = "DatasourceScale";
            this.m_columnDatasourceScale.Name = "m_columnDatasourceScale";
            this.m_columnDatasourceScale.ReadOnly = true;
            // 
            // _ControlWizardSetScaleAndSelectData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panelLevel);
            this.Controls.Add(this.m_panelDatasource);
            this.Name = "_ControlWizardSetScaleAndSelectData";
            this.Size = new System.Drawing.Size(832, 483);
            this.m_panelDatasource.ResumeLayout(false);
            this.m_panelDatasource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewSelectData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIPanel m_panelDatasource;
        private System.Windows.Forms.DataGridView m_dataGridViewSelectData;
        private SuperMap.Desktop.UI.RangeBar m_rangeBarVisibleScale;
        private SuperMap.Desktop.UI.UILabel m_labelVisibleScale;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDatasourceScale;
        private SuperMap.Desktop.UI.DataGridViewComboBoxDatasourceColumn m_columnDatasource;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private _PanelLevels m_panelLevel;
    }
}
