using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    partial class _FormAddDatasetGrid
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
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_checkBoxAddAsTerrainLayer = new UICheckBox();
            this.m_checkBoxAddAsImagelayer = new UICheckBox();
            this.groupBox1 = new UIGroupBox();
            this.m_checkBoxSetBatch = new UICheckBox();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(257, 70);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 0;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(338, 70);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 0;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxAddAsTerrainLayer
            // 
            this.m_checkBoxAddAsTerrainLayer.AutoSize = true;
            this.m_checkBoxAddAsTerrainLayer.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAddAsTerrainLayer.Checked = true;
            this.m_checkBoxAddAsTerrainLayer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxAddAsTerrainLayer.Location = new System.Drawing.Point(12, 12);
            this.m_checkBoxAddAsTerrainLayer.Name = "m_checkBoxAddAsTerrainLayer";
            this.m_checkBoxAddAsTerrainLayer.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxAddAsTerrainLayer.TabIndex = 0;
            this.m_checkBoxAddAsTerrainLayer.Text = "AddAsTerrainLayer";
            this.m_checkBoxAddAsTerrainLayer.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxAddAsImagelayer
            // 
            this.m_checkBoxAddAsImagelayer.AutoSize = true;
            this.m_checkBoxAddAsImagelayer.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAddAsImagelayer.Location = new System.Drawing.Point(12, 34);
            this.m_checkBoxAddAsImagelayer.Name = "m_checkBoxAddAsImagelayer";
            this.m_checkBoxAddAsImagelayer.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxAddAsImagelayer.TabIndex = 1;
            this.m_checkBoxAddAsImagelayer.Text = "AddAsImageLayer";
            this.m_checkBoxAddAsImagelayer.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Location = new System.Drawing.Point(10, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(403, 2);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // m_checkBoxSetBatch
            // 
            this.m_checkBoxSetBatch.AutoSize = true;
            this.m_checkBoxSetBatch.Location = new System.Drawing.Point(12, 74);
            this.m_checkBoxSetBatch.Name = "m_checkBoxSetBatch";
            this.m_checkBoxSetBatch.Size = new System.Drawing.Size(234, 16);
            this.m_checkBoxSetBatch.TabIndex = 3;
            this.m_checkBoxSetBatch.Text = "AllGridsOrImagesExcuteThisOperation";
            this.m_checkBoxSetBatch.UseVisualStyleBackColor = true;
            // 
            // _FormAddDatasetGrid
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(425, 105);
            this.Controls.Add(this.m_checkBoxSetBatch);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_checkBoxAddAsImagelayer);
            this.Controls.Add(this.m_checkBoxAddAsTerrainLayer);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormAddDatasetGrid";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormAddDatasetGrid";
            this.Load += new System.EventHandler(this._FormAddDatasetGrid_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UICheckBox m_checkBoxAddAsTerrainLayer;
        private UICheckBox m_checkBoxAddAsImagelayer;
        private UIGroupBox groupBox1;
        private UICheckBox m_checkBoxSetBatch;
    }
}
