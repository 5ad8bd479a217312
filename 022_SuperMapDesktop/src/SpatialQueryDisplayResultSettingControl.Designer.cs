namespace SuperMap.Desktop
{
    partial class SpatialQueryDisplayResultSettingControl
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxDisplayResult = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxShowResultInScene = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxShowResultInMap = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxShowResultInTabular = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxDisplayResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxDisplayResult
            // 
            this.m_groupBoxDisplayResult.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDisplayResult.Controls.Add(this.m_checkBoxShowResultInScene);
            this.m_groupBoxDisplayResult.Controls.Add(this.m_checkBoxShowResultInMap);
            this.m_groupBoxDisplayResult.Controls.Add(this.m_checkBoxShowResultInTabular);
            this.m_groupBoxDisplayResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_groupBoxDisplayResult.Location = new System.Drawing.Point(0, 0);
            this.m_groupBoxDisplayResult.Name = "m_groupBoxDisplayResult";
            this.m_groupBoxDisplayResult.Size = new System.Drawing.Size(277, 94);
            this.m_groupBoxDisplayResult.TabIndex = 5;
            this.m_groupBoxDisplayResult.TabStop = false;
            this.m_groupBoxDisplayResult.Text = "DisplayResult";
            // 
            // m_checkBoxShowResultInScene
            // 
            this.m_checkBoxShowResultInScene.AutoSize = true;
            this.m_checkBoxShowResultInScene.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowResultInScene.Location = new System.Drawing.Point(19, 74);
            this.m_checkBoxShowResultInScene.Name = "m_checkBoxShowResultInScene";
            this.m_checkBoxShowResultInScene.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxShowResultInScene.TabIndex = 2;
            this.m_checkBoxShowResultInScene.Text = "ShowResultInScene";
            this.m_checkBoxShowResultInScene.UseVisualStyleBackColor = true;
            this.m_checkBoxShowResultInScene.CheckStateChanged += new System.EventHandler(this.m_checkBoxShowResultInScene_CheckStateChanged);
            // 
            // m_checkBoxShowResultInMap
            // 
            this.m_checkBoxShowResultInMap.AutoSize = true;
            this.m_checkBoxShowResultInMap.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowResultInMap.Location = new System.Drawing.Point(19, 48);
            this.m_checkBoxShowResultInMap.Name = "m_checkBoxShowResultInMap";
            this.m_checkBoxShowResultInMap.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxShowResultInMap.TabIndex = 1;
            this.m_checkBoxShowResultInMap.Text = "ShowResultInMap";
            this.m_checkBoxShowResultInMap.UseVisualStyleBackColor = true;
            this.m_checkBoxShowResultInMap.CheckStateChanged += new System.EventHandler(this.m_checkBoxShowResultInMap_CheckStateChanged);
            // 
            // m_checkBoxShowResultInTabular
            // 
            this.m_checkBoxShowResultInTabular.AutoSize = true;
            this.m_checkBoxShowResultInTabular.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowResultInTabular.Location = new System.Drawing.Point(19, 22);
            this.m_checkBoxShowResultInTabular.Name = "m_checkBoxShowResultInTabular";
            this.m_checkBoxShowResultInTabular.Size = new System.Drawing.Size(138, 16);
            this.m_checkBoxShowResultInTabular.TabIndex = 0;
            this.m_checkBoxShowResultInTabular.Text = "ShowResultInTabular";
            this.m_checkBoxShowResultInTabular.UseVisualStyleBackColor = true;
            this.m_checkBoxShowResultInTabular.CheckStateChanged += new System.EventHandler(this.m_checkBoxShowResultInTabular_CheckStateChanged);
            // 
            // SpatialQueryDisplayResultSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxDisplayResult);
            this.Name = "SpatialQueryDisplayResultSetting";
            this.Size = new System.Drawing.Size(277, 94);
            this.m_groupBoxDisplayResult.ResumeLayout(false);
            this.m_groupBoxDisplayResult.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxDisplayResult;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowResultInScene;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowResultInMap;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowResultInTabular;
    }
}
