namespace SuperMap.Desktop
{
    partial class DatasetImagePropertyMultiBandInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView m_dataGridViewMultiBandInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnBandIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnBandName;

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
            this.m_dataGridViewMultiBandInfo = new System.Windows.Forms.DataGridView();
            this.m_ColumnBandIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnBandName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewMultiBandInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dataGridViewMultiBandInfo
            // 
            this.m_dataGridViewMultiBandInfo.AllowUserToAddRows = false;
            this.m_dataGridViewMultiBandInfo.AllowUserToDeleteRows = false;
            this.m_dataGridViewMultiBandInfo.AllowUserToResizeRows = false;
            this.m_dataGridViewMultiBandInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewMultiBandInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewMultiBandInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewMultiBandInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnBandIndex,
            this.m_ColumnBandName});
            this.m_dataGridViewMultiBandInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_dataGridViewMultiBandInfo.Location = new System.Drawing.Point(0, 0);
            this.m_dataGridViewMultiBandInfo.Name = "m_dataGridViewMultiBandInfo";
            this.m_dataGridViewMultiBandInfo.RowHeadersVisible = false;
            this.m_dataGridViewMultiBandInfo.RowTemplate.Height = 23;
            this.m_dataGridViewMultiBandInfo.Size = new System.Drawing.Size(158, 131);
            this.m_dataGridViewMultiBandInfo.TabIndex = 0;
            // 
            // m_ColumnBandIndex
            // 
            this.m_ColumnBandIndex.HeaderText = "BandIndex";
            this.m_ColumnBandIndex.Name = "m_ColumnBandIndex";
            this.m_ColumnBandIndex.ReadOnly = true;
            this.m_ColumnBandIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnBandIndex.Width = 50;
            // 
            // m_ColumnBandName
            // 
            this.m_ColumnBandName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_ColumnBandName.HeaderText = "BandName";
            this.m_ColumnBandName.Name = "m_ColumnBandName";
            this.m_ColumnBandName.ReadOnly = true;
            // 
            // DatasetImagePropertyMultiBandInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_dataGridViewMultiBandInfo);
            this.Name = "DatasetImagePropertyMultiBandInfo";
            this.Size = new System.Drawing.Size(158, 131);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewMultiBandInfo)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
