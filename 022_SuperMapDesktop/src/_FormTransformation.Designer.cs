namespace SuperMap.Desktop
{
    partial class _FormTransformation
    {
        private System.ComponentModel.IContainer components = null;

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
            this.m_splitContainerTotal = new System.Windows.Forms.SplitContainer();
            this.m_splitContainerMapControl = new System.Windows.Forms.SplitContainer();
            this.m_dataGridViewInfo = new System.Windows.Forms.DataGridView();
            this.m_columnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnOriginalX = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.m_columnOriginalY = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.m_columnReferX = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.m_columnReferY = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.m_columnResidualX = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.m_columnResidualY = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.m_columnResidualTotal = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.m_columnLocked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_splitContainerTotal.Panel1.SuspendLayout();
            this.m_splitContainerTotal.Panel2.SuspendLayout();
            this.m_splitContainerTotal.SuspendLayout();
            this.m_splitContainerMapControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // m_splitContainerTotal
            // 
            this.m_splitContainerTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitContainerTotal.Location = new System.Drawing.Point(0, 0);
            this.m_splitContainerTotal.Name = "m_splitContainerTotal";
            this.m_splitContainerTotal.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.m_splitContainerTotal.Panel1.Controls.Add(this.m_splitContainerMapControl);
            this.m_splitContainerTotal.Panel2.Controls.Add(this.m_dataGridViewInfo);
            this.m_splitContainerTotal.Size = new System.Drawing.Size(579, 558);
            this.m_splitContainerTotal.SplitterDistance = 480;
            this.m_splitContainerTotal.TabIndex = 0;
            // 
            // m_splitContainerMapControl
            // 
            this.m_splitContainerMapControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitContainerMapControl.Location = new System.Drawing.Point(0, 0);
            this.m_splitContainerMapControl.Name = "m_splitContainerMapControl";
            this.m_splitContainerMapControl.Size = new System.Drawing.Size(579, 409);
            this.m_splitContainerMapControl.SplitterDistance = 315;
            this.m_splitContainerMapControl.TabIndex = 0;
            // 
            // m_dataGridViewInfo
            // 
            this.m_dataGridViewInfo.AllowUserToAddRows = false;
            this.m_dataGridViewInfo.AllowUserToDeleteRows = false;
            this.m_dataGridViewInfo.AllowUserToResizeRows = false;
            this.m_dataGridViewInfo.BackgroundColor = System.Drawing.Color.White;
            this.m_dataGridViewInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnIndex,
            this.m_columnOriginalX,
            this.m_columnOriginalY,
            this.m_columnReferX,
            this.m_columnReferY,
            this.m_columnResidualX,
            this.m_columnResidualY,
            this.m_columnResidualTotal,
            this.m_columnLocked});
            this.m_dataGridViewInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dataGridViewInfo.Location = new System.Drawing.Point(0, 0);
            this.m_dataGridViewInfo.Name = "m_dataGridViewInfo";
            this.m_dataGridViewInfo.RowHeadersVisible = false;
            this.m_dataGridViewInfo.RowTemplate.Height = 23;
            this.m_dataGridViewInfo.Size = new System.Drawing.Size(579, 145);
            this.m_dataGridViewInfo.TabIndex = 0;
            // 
            // m_columnIndex
            // 
            this.m_columnIndex.HeaderText = "Index";
            this.m_columnIndex.Name = "m_columnIndex";
            this.m_columnIndex.ReadOnly = true;
            this.m_columnIndex.Width = 60;
            this.m_columnIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnOriginalX
            // 
            this.m_columnOriginalX.HeaderText = "resourceX";
            this.m_columnOriginalX.Name = "m_columnResourceX";
            this.m_columnOriginalX.ReadOnly = true;
            this.m_columnOriginalX.Width = 120;
            this.m_columnOriginalX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnOriginalY
            // 
            this.m_columnOriginalY.HeaderText = "resourceY";
            this.m_columnOriginalY.Name = "m_ColumnResourceY";
            this.m_columnOriginalY.ReadOnly = true;
            this.m_columnOriginalY.Width = 120;
            this.m_columnOriginalY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnReferX
            // 
            this.m_columnReferX.HeaderText = "TargetX";
            this.m_columnReferX.Name = "m_columnTargetX";
            this.m_columnReferX.ReadOnly = true;
            this.m_columnReferX.Width = 120;
            this.m_columnReferX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnReferY
            // 
            this.m_columnReferY.HeaderText = "TargetY";
            this.m_columnReferY.Name = "m_ColumnTargetY";
            this.m_columnReferY.ReadOnly = true;
            this.m_columnReferY.Width = 120;
            this.m_columnReferY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnResidualX
            // 
            this.m_columnResidualX.HeaderText = "ResidualX";
            this.m_columnResidualX.Name = "m_ColumnResidualX";
            this.m_columnResidualX.ReadOnly = true;
            this.m_columnResidualX.Width = 120;
            this.m_columnResidualX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnResidualY
            // 
            this.m_columnResidualY.HeaderText = "ResidualY";
            this.m_columnResidualY.MinimumWidth = 30;
            this.m_columnResidualY.Name = "m_columnResidualY";
            this.m_columnResidualY.ReadOnly = true;
            this.m_columnResidualY.Width = 120;
            this.m_columnResidualY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnResidualTotal
            // 
            this.m_columnResidualTotal.HeaderText = "ResidualTotal";
            this.m_columnResidualTotal.MinimumWidth = 30;
            this.m_columnResidualTotal.Name = "m_columnResidualTotal";
            this.m_columnResidualTotal.ReadOnly = true;
            this.m_columnResidualTotal.Width = 120;
            this.m_columnResidualTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnLocked
            // 
            this.m_columnLocked.HeaderText = "LockedEdit";
            this.m_columnLocked.MinimumWidth = 30;
            this.m_columnLocked.Name = "m_columnLocked";
            this.m_columnLocked.Width = 60;
            this.m_columnLocked.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _FormTransformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 558);
            this.Controls.Add(this.m_splitContainerTotal);
            this.Name = "_TransformationForm";
            this.Text = "_TransformationForm";
            this.m_splitContainerTotal.Panel1.ResumeLayout(false);
            this.m_splitContainerTotal.Panel2.ResumeLayout(false);
            this.m_splitContainerTotal.ResumeLayout(false);
            this.m_splitContainerMapControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewInfo)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer m_splitContainerTotal;
        private System.Windows.Forms.SplitContainer m_splitContainerMapControl;
        private System.Windows.Forms.DataGridView m_dataGridViewInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnIndex;
        private SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn m_columnOriginalX;
        private SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn m_columnOriginalY;
        private SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn m_columnReferX;
        private SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn m_columnReferY;
        private SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn m_columnResidualX;
        private SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn m_columnResidualY;
        private SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn m_columnResidualTotal;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnLocked;
    }
}
