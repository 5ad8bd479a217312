using SuperMap.Desktop.Properties;
namespace SuperMap.Desktop
{
    partial class FormExportFacilityAnalyst3DResult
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxEdgeData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultNameEdge = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_comboBoxDatasourceEdge = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxNodeData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxDatasetNameNode = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_comboBoxDatasourceNode = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelnodeResultName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelnodeDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxEdgeData.SuspendLayout();
            this.m_groupBoxNodeData.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxEdgeData
            // 
            this.m_groupBoxEdgeData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxEdgeData.Controls.Add(this.m_textBoxResultNameEdge);
            this.m_groupBoxEdgeData.Controls.Add(this.m_comboBoxDatasourceEdge);
            this.m_groupBoxEdgeData.Controls.Add(this.m_labelResultName);
            this.m_groupBoxEdgeData.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxEdgeData.Location = new System.Drawing.Point(13, 13);
            this.m_groupBoxEdgeData.Name = "m_groupBoxEdgeData";
            this.m_groupBoxEdgeData.Size = new System.Drawing.Size(297, 78);
            this.m_groupBoxEdgeData.TabIndex = 0;
            this.m_groupBoxEdgeData.TabStop = false;
            this.m_groupBoxEdgeData.Text = "edgeResultName";
            // 
            // m_textBoxResultNameEdge
            // 
            this.m_textBoxResultNameEdge.ComboboxDatasource = null;
            this.m_textBoxResultNameEdge.Datasoruce = null;
            this.m_textBoxResultNameEdge.Location = new System.Drawing.Point(95, 46);
            this.m_textBoxResultNameEdge.Name = "m_textBoxResultNameEdge";
            this.m_textBoxResultNameEdge.Size = new System.Drawing.Size(196, 21);
            this.m_textBoxResultNameEdge.TabIndex = 3;
            // 
            // m_comboBoxDatasourceEdge
            // 
            this.m_comboBoxDatasourceEdge.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasourceEdge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasourceEdge.FormattingEnabled = true;
            this.m_comboBoxDatasourceEdge.Location = new System.Drawing.Point(95, 18);
            this.m_comboBoxDatasourceEdge.Name = "m_comboBoxDatasourceEdge";
            this.m_comboBoxDatasourceEdge.Size = new System.Drawing.Size(196, 22);
            this.m_comboBoxDatasourceEdge.TabIndex = 2;
            // 
            // m_labelResultName
            // 
            this.m_labelResultName.AutoSize = true;
            this.m_labelResultName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultName.Location = new System.Drawing.Point(7, 49);
            this.m_labelResultName.Name = "m_labelResultName";
            this.m_labelResultName.Size = new System.Drawing.Size(89, 12);
            this.m_labelResultName.TabIndex = 1;
            this.m_labelResultName.Text = "edgeresultName";
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(7, 21);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(89, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "edgeDatasource";
            // 
            // m_groupBoxNodeData
            // 
            this.m_groupBoxNodeData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxNodeData.Controls.Add(this.m_textBoxDatasetNameNode);
            this.m_groupBoxNodeData.Controls.Add(this.m_comboBoxDatasourceNode);
            this.m_groupBoxNodeData.Controls.Add(this.m_labelnodeResultName);
            this.m_groupBoxNodeData.Controls.Add(this.m_labelnodeDatasource);
            this.m_groupBoxNodeData.Location = new System.Drawing.Point(13, 97);
            this.m_groupBoxNodeData.Name = "m_groupBoxNodeData";
            this.m_groupBoxNodeData.Size = new System.Drawing.Size(296, 83);
            this.m_groupBoxNodeData.TabIndex = 1;
            this.m_groupBoxNodeData.TabStop = false;
            this.m_groupBoxNodeData.Text = "nodeResultName";
            // 
            // m_textBoxDatasetNameNode
            // 
            this.m_textBoxDatasetNameNode.ComboboxDatasource = null;
            this.m_textBoxDatasetNameNode.Datasoruce = null;
            this.m_textBoxDatasetNameNode.Location = new System.Drawing.Point(95, 49);
            this.m_textBoxDatasetNameNode.Name = "m_textBoxDatasetNameNode";
            this.m_textBoxDatasetNameNode.Size = new System.Drawing.Size(195, 21);
            this.m_textBoxDatasetNameNode.TabIndex = 3;
            // 
            // m_comboBoxDatasourceNode
            // 
            this.m_comboBoxDatasourceNode.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasourceNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasourceNode.FormattingEnabled = true;
            this.m_comboBoxDatasourceNode.Location = new System.Drawing.Point(95, 21);
            this.m_comboBoxDatasourceNode.Name = "m_comboBoxDatasourceNode";
            this.m_comboBoxDatasourceNode.Size = new System.Drawing.Size(196, 22);
            this.m_comboBoxDatasourceNode.TabIndex = 2;
            // 
            // m_labelnodeResultName
            // 
            this.m_labelnodeResultName.AutoSize = true;
            this.m_labelnodeResultName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelnodeResultName.Location = new System.Drawing.Point(9, 51);
            this.m_labelnodeResultName.Name = "m_labelnodeResultName";
            this.m_labelnodeResultName.Size = new System.Drawing.Size(89, 12);
            this.m_labelnodeResultName.TabIndex = 1;
            this.m_labelnodeResultName.Text = "nodeResultName";
            // 
            // m_labelnodeDatasource
            // 
            this.m_labelnodeDatasource.AutoSize = true;
            this.m_labelnodeDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelnodeDatasource.Location = new System.Drawing.Point(9, 24);
            this.m_labelnodeDatasource.Name = "m_labelnodeDatasource";
            this.m_labelnodeDatasource.Size = new System.Drawing.Size(89, 12);
            this.m_labelnodeDatasource.TabIndex = 0;
            this.m_labelnodeDatasource.Text = "nodeDatasource";
            // 
            // buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(153, 186);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.m_buttonCancel.Location = new System.Drawing.Point(235, 186);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormExportFacilityAnalyst3DResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(321, 218);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxNodeData);
            this.Controls.Add(this.m_groupBoxEdgeData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExportFacilityAnalyst3DResult";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormExportFacilityAnalyst3DResult";
            this.Load += new System.EventHandler(this.FormExportFacilityAnalyst3DResult_Load);
            this.m_groupBoxEdgeData.ResumeLayout(false);
            this.m_groupBoxEdgeData.PerformLayout();
            this.m_groupBoxNodeData.ResumeLayout(false);
            this.m_groupBoxNodeData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxEdgeData;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxResultNameEdge;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasourceEdge;
        private SuperMap.Desktop.UI.UILabel m_labelResultName;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxNodeData;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxDatasetNameNode;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasourceNode;
        private SuperMap.Desktop.UI.UILabel m_labelnodeResultName;
        private SuperMap.Desktop.UI.UILabel m_labelnodeDatasource;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
    }
}
