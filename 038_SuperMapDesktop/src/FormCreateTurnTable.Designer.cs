using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    partial class FormCreateTurnTable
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
            this.m_groupBoxSouceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonSetNodesFilter = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxFilter = new SuperMap.Desktop.UI.UITextBox();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelNodesFilter = new UILabel();
            this.m_labelDataset = new UILabel();
            this.m_labelDatasource = new UILabel();
            this.m_groupBoxResultData = new UIGroupBox();
            this.m_textBoxResultDataset = new UITextBox();
            this.m_labelResultDatasource = new UILabel();
            this.m_labelResultDataset = new UILabel();
            this.m_comboBoxResultDatasource = new ComboBoxDatasource();
            this.m_buttonCancel = new UIButton();
            this.m_buttonOK = new UIButton();
            this.m_groupBoxSouceData.SuspendLayout();
            this.m_groupBoxResultData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxSouceData
            // 
            this.m_groupBoxSouceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSouceData.Controls.Add(this.m_buttonSetNodesFilter);
            this.m_groupBoxSouceData.Controls.Add(this.m_textBoxFilter);
            this.m_groupBoxSouceData.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSouceData.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSouceData.Controls.Add(this.m_labelNodesFilter);
            this.m_groupBoxSouceData.Controls.Add(this.m_labelDataset);
            this.m_groupBoxSouceData.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxSouceData.Location = new System.Drawing.Point(12, 10);
            this.m_groupBoxSouceData.Name = "m_groupBoxSouceData";
            this.m_groupBoxSouceData.Size = new System.Drawing.Size(320, 109);
            this.m_groupBoxSouceData.TabIndex = 0;
            this.m_groupBoxSouceData.TabStop = false;
            this.m_groupBoxSouceData.Text = "AssignTurnTable";
            // 
            // m_buttonSetNodesFilter
            // 
            this.m_buttonSetNodesFilter.Location = new System.Drawing.Point(274, 75);
            this.m_buttonSetNodesFilter.Name = "m_buttonSetNodesFilter";
            this.m_buttonSetNodesFilter.Size = new System.Drawing.Size(35, 23);
            this.m_buttonSetNodesFilter.TabIndex = 6;
            this.m_buttonSetNodesFilter.Text = "...";
            this.m_buttonSetNodesFilter.UseVisualStyleBackColor = true;
            this.m_buttonSetNodesFilter.Click += new System.EventHandler(this.m_buttonSetNodesFilter_Click);
            // 
            // m_textBoxFilter
            // 
            this.m_textBoxFilter.Location = new System.Drawing.Point(117, 76);
            this.m_textBoxFilter.Name = "m_textBoxFilter";
            this.m_textBoxFilter.Size = new System.Drawing.Size(151, 21);
            this.m_textBoxFilter.TabIndex = 5;
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.AutoDropDownHeight = false;
            this.m_comboBoxSourceDataset.AutoDropDownWidth = false;
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.Information = "";
            this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(117, 50);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(192, 22);
            this.m_comboBoxSourceDataset.TabIndex = 3;
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.AutoDropDownHeight = false;
            this.m_comboBoxSourceDatasource.AutoDropDownWidth = false;
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(117, 23);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(192, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            // 
            // m_labelNodesFilter
            // 
            this.m_labelNodesFilter.AutoSize = true;
            this.m_labelNodesFilter.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNodesFilter.Location = new System.Drawing.Point(16, 80);
            this.m_labelNodesFilter.Name = "m_labelNodesFilter";
            this.m_labelNodesFilter.Size = new System.Drawing.Size(77, 12);
            this.m_labelNodesFilter.TabIndex = 4;
            this.m_labelNodesFilter.Text = "NodesFilter:";
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(16, 54);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(16, 26);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(12, 125);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(320, 80);
            this.m_groupBoxResultData.TabIndex = 1;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            // 
            // m_textBoxResultDataset
            // 
            this.m_textBoxResultDataset.Location = new System.Drawing.Point(117, 49);
            this.m_textBoxResultDataset.Name = "m_textBoxResultDataset";
            this.m_textBoxResultDataset.Size = new System.Drawing.Size(192, 21);
            this.m_textBoxResultDataset.TabIndex = 3;
            this.m_textBoxResultDataset.Text = "TurnTable";
            this.m_textBoxResultDataset.TextChanged += new System.EventHandler(this.m_textBoxResultDataset_TextChanged);
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(16, 24);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 0;
            this.m_labelResultDatasource.Text = "Datasource:";
            // 
            // m_labelResultDataset
            // 
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDataset.Location = new System.Drawing.Point(16, 52);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelResultDataset.TabIndex = 2;
            this.m_labelResultDataset.Text = "Dataset:";
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.AutoDropDownHeight = false;
            this.m_comboBoxResultDatasource.AutoDropDownWidth = false;
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Information = "";
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(117, 21);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(192, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(246, 215);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(165, 215);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // FormCreateTurnTable
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(344, 250);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_groupBoxResultData);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxSouceData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCreateTurnTable";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CreateTurnTablecs";
            this.Load += new System.EventHandler(this.FormCreateTurnTablecs_Load);
            this.m_groupBoxSouceData.ResumeLayout(false);
            this.m_groupBoxSouceData.PerformLayout();
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSouceData;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.UIButton m_buttonSetNodesFilter;
        private SuperMap.Desktop.UI.UITextBox m_textBoxFilter;
        private SuperMap.Desktop.UI.UILabel m_labelNodesFilter;
        private UIGroupBox m_groupBoxResultData;
        private UILabel m_labelResultDatasource;
        private UILabel m_labelResultDataset;
        private ComboBoxDatasource m_comboBoxResultDatasource;
        private UIButton m_buttonCancel;
        private UIButton m_buttonOK;
        private UITextBox m_textBoxResultDataset;
        private System.Windows.Forms.ErrorProvider m_errorProvider;
    }
}
