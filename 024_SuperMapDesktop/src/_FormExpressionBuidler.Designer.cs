namespace SuperMap.Desktop
{
    partial class _FormExpressionBuidler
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.m_expressionBuilder = new SuperMap.Desktop.UI.ExpressionBuilder();
            this.uiLabel1 = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTable = new SuperMap.Desktop.UI.UILabel();
            this.uiLabel3 = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxFileds = new SuperMap.Desktop.UI.UIComboBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_expressionBuilder
            // 
            this.m_expressionBuilder.DisplayText = "";
            this.m_expressionBuilder.Location = new System.Drawing.Point(12, 49);
            this.m_expressionBuilder.Name = "m_expressionBuilder";
            this.m_expressionBuilder.NeedChangeCursorPostation = true;
            this.m_expressionBuilder.NeedRefreshFormat = false;
            this.m_expressionBuilder.SimpleAnchor = true;
            this.m_expressionBuilder.Size = new System.Drawing.Size(322, 264);
            this.m_expressionBuilder.TabIndex = 0;
            // 
            // uiLabel1
            // 
            this.uiLabel1.AutoSize = true;
            this.uiLabel1.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel1.Location = new System.Drawing.Point(12, 9);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(83, 12);
            this.uiLabel1.TabIndex = 1;
            this.uiLabel1.Text = "Select * From";
            // 
            // m_labelTable
            // 
            this.m_labelTable.AutoSize = true;
            this.m_labelTable.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTable.Location = new System.Drawing.Point(101, 9);
            this.m_labelTable.Name = "m_labelTable";
            this.m_labelTable.Size = new System.Drawing.Size(59, 12);
            this.m_labelTable.TabIndex = 2;
            this.m_labelTable.Text = "tableName";
            // 
            // uiLabel3
            // 
            this.uiLabel3.AutoSize = true;
            this.uiLabel3.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel3.Location = new System.Drawing.Point(12, 30);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(41, 12);
            this.uiLabel3.TabIndex = 2;
            this.uiLabel3.Text = "Where:";
            // 
            // m_comboBoxFileds
            // 
            this.m_comboBoxFileds.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFileds.FormattingEnabled = true;
            this.m_comboBoxFileds.Location = new System.Drawing.Point(140, 27);
            this.m_comboBoxFileds.Name = "m_comboBoxFileds";
            this.m_comboBoxFileds.Size = new System.Drawing.Size(191, 20);
            this.m_comboBoxFileds.TabIndex = 3;
            this.m_comboBoxFileds.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFileds_SelectedIndexChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(175, 319);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(256, 319);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // _FormExpressionBuidler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 356);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_comboBoxFileds);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.m_labelTable);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.m_expressionBuilder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormExpressionBuidler";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormExpressionBuidler";
            this.Load += new System.EventHandler(this._FormExpressionBuidler_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private SuperMap.Desktop.UI.ExpressionBuilder m_expressionBuilder;
        private SuperMap.Desktop.UI.UILabel uiLabel1;
        private SuperMap.Desktop.UI.UILabel m_labelTable;
        private SuperMap.Desktop.UI.UILabel uiLabel3;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFileds;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
    }
}
