namespace SuperMap.Desktop
{
	partial class _ControlTextureManager
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSideTexture;
        private SuperMap.Desktop.UI.UILabel m_labelSideTextureFile;
        private SuperMap.Desktop.UI.UILabel m_labelSideTilingV;
        private SuperMap.Desktop.UI.UILabel m_labelSideTilingU;
        private SuperMap.Desktop.UI.UILabel m_labelSideRepeatMode;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTopTeture;
        private SuperMap.Desktop.UI.UILabel m_labelTopTilingV;
        private SuperMap.Desktop.UI.UILabel m_labelTopTilingU;
        private SuperMap.Desktop.UI.UILabel m_labelTopRepeatMode;
        private SuperMap.Desktop.UI.UILabel m_labelTopTextureFile;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxKeepSideUVScale;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxKeepTopUVScale;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxSideTilingV;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxSideTilingU;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxSideRepeatMode;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxSideTextureFile;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxTopTilingV;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxTopTilingU;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxTopRepeatMode;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxTopTextureFile;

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
            this.m_groupBoxSideTexture = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxSideTilingV = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxSideTilingU = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxSideRepeatMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxSideTextureFile = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxKeepSideUVScale = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelSideTilingV = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSideTilingU = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSideRepeatMode = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSideTextureFile = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxTopTeture = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxTopTilingV = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxTopTilingU = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxTopRepeatMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxTopTextureFile = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxKeepTopUVScale = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelTopTilingV = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTopTilingU = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTopRepeatMode = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTopTextureFile = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSideTexture.SuspendLayout();
            this.m_groupBoxTopTeture.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxSideTexture
            // 
            this.m_groupBoxSideTexture.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.m_groupBoxSideTexture.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSideTexture.Controls.Add( this.m_comboBoxSideTilingV );
            this.m_groupBoxSideTexture.Controls.Add( this.m_comboBoxSideTilingU );
            this.m_groupBoxSideTexture.Controls.Add( this.m_comboBoxSideRepeatMode );
            this.m_groupBoxSideTexture.Controls.Add( this.m_comboBoxSideTextureFile );
            this.m_groupBoxSideTexture.Controls.Add( this.m_checkBoxKeepSideUVScale );
            this.m_groupBoxSideTexture.Controls.Add( this.m_labelSideTilingV );
            this.m_groupBoxSideTexture.Controls.Add( this.m_labelSideTilingU );
            this.m_groupBoxSideTexture.Controls.Add( this.m_labelSideRepeatMode );
            this.m_groupBoxSideTexture.Controls.Add( this.m_labelSideTextureFile );
            this.m_groupBoxSideTexture.Location = new System.Drawing.Point( 15, 12 );
            this.m_groupBoxSideTexture.Name = "m_groupBoxSideTexture";
            this.m_groupBoxSideTexture.Size = new System.Drawing.Size( 278, 154 );
            this.m_groupBoxSideTexture.TabIndex = 0;
            this.m_groupBoxSideTexture.TabStop = false;
            this.m_groupBoxSideTexture.Text = "SideTexture";
            // 
            // m_comboBoxSideTilingV
            // 
            this.m_comboBoxSideTilingV.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.m_comboBoxSideTilingV.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSideTilingV.FormattingEnabled = true;
            this.m_comboBoxSideTilingV.Location = new System.Drawing.Point( 106, 101 );
            this.m_comboBoxSideTilingV.Name = "m_comboBoxSideTilingV";
            this.m_comboBoxSideTilingV.Size = new System.Drawing.Size( 166, 20 );
            this.m_comboBoxSideTilingV.TabIndex = 3;
            this.m_comboBoxSideTilingV.TextChanged += new System.EventHandler( this.m_comboBoxSideTilingV_TextChanged );
            // 
            // m_comboBoxSideTilingU
            // 
            this.m_comboBoxSideTilingU.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.m_comboBoxSideTilingU.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSideTilingU.FormattingEnabled = true;
            this.m_comboBoxSideTilingU.Location = new System.Drawing.Point( 106, 75 );
            this.m_comboBoxSideTilingU.Name = "m_comboBoxSideTilingU";
            this.m_comboBoxSideTilingU.Size = new System.Drawing.Size( 166, 20 );
            this.m_comboBoxSideTilingU.TabIndex = 2;
            this.m_comboBoxSideTilingU.TextChanged += new System.EventHandler( this.m_comboBoxSideTilingU_TextChanged );
            // 
            // m_comboBoxSideRepeatMode
            // 
            this.m_comboBoxSideRepeatMode.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.m_comboBoxSideRepeatMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSideRepeatMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSideRepeatMode.FormattingEnabled = true;
            this.m_comboBoxSideRepeatMode.Location = new System.Drawing.Point( 106, 49 );
            this.m_comboBoxSideRepeatMode.Name = "m_comboBoxSideRepeatMode";
            this.m_comboBoxSideRepeatMode.Size = new System.Drawing.Size( 166, 20 );
            this.m_comboBoxSideRepeatMode.TabIndex = 1;
            this.m_comboBoxSideRepeatMode.SelectedIndexChanged += new System.EventHandler( this.m_comboBoxSideRepeatMode_SelectedIndexChanged );
            // 
            // m_comboBoxSideTextureFile
            // 
            this.m_comboBoxSideTextureFile.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.m_comboBoxSideTextureFile.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSideTextureFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSideTextureFile.FormattingEnabled = true;
            this.m_comboBoxSideTextureFile.Location = new System.Drawing.Point( 106, 23 );
            this.m_comboBoxSideTextureFile.Name = "m_comboBoxSideTextureFile";
            this.m_comboBoxSideTextureFile.Size = new System.Drawing.Size( 166, 20 );
            this.m_comboBoxSideTextureFile.TabIndex = 0;
            this.m_comboBoxSideTextureFile.SelectedIndexChanged += new System.EventHandler( this.m_comboBoxSideTextureFile_SelectedIndexChanged );
            // 
            // m_checkBoxKeepSideUVScale
            // 
            this.m_checkBoxKeepSideUVScale.AutoSize = true;
            this.m_checkBoxKeepSideUVScale.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxKeepSideUVScale.Location = new System.Drawing.Point( 8, 130 );
            this.m_checkBoxKeepSideUVScale.Name = "m_checkBoxKeepSideUVScale";
            this.m_checkBoxKeepSideUVScale.Size = new System.Drawing.Size( 114, 16 );
            this.m_checkBoxKeepSideUVScale.TabIndex = 4;
            this.m_checkBoxKeepSideUVScale.Text = "KeepSideUVScale";
            this.m_checkBoxKeepSideUVScale.UseVisualStyleBackColor = true;
            this.m_checkBoxKeepSideUVScale.CheckedChanged += new System.EventHandler( this.m_checkBoxKeepSideUVScale_CheckedChanged );
            // 
            // m_labelSideTilingV
            // 
            this.m_labelSideTilingV.AutoSize = true;
            this.m_labelSideTilingV.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSideTilingV.Location = new System.Drawing.Point( 6, 104 );
            this.m_labelSideTilingV.Name = "m_labelSideTilingV";
            this.m_labelSideTilingV.Size = new System.Drawing.Size( 77, 12 );
            this.m_labelSideTilingV.TabIndex = 3;
            this.m_labelSideTilingV.Text = "SideTilingV:";
            // 
            // m_labelSideTilingU
            // 
            this.m_labelSideTilingU.AutoSize = true;
            this.m_labelSideTilingU.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSideTilingU.Location = new System.Drawing.Point( 6, 78 );
            this.m_labelSideTilingU.Name = "m_labelSideTilingU";
            this.m_labelSideTilingU.Size = new System.Drawing.Size( 77, 12 );
            this.m_labelSideTilingU.TabIndex = 2;
            this.m_labelSideTilingU.Text = "SideTilingU:";
            // 
            // m_labelSideRepeatMode
            // 
            this.m_labelSideRepeatMode.AutoSize = true;
            this.m_labelSideRepeatMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSideRepeatMode.Location = new System.Drawing.Point( 6, 52 );
            this.m_labelSideRepeatMode.Name = "m_labelSideRepeatMode";
            this.m_labelSideRepeatMode.Size = new System.Drawing.Size( 95, 12 );
            this.m_labelSideRepeatMode.TabIndex = 1;
            this.m_labelSideRepeatMode.Text = "SideRepeatMode:";
            // 
            // m_labelSideTextureFile
            // 
            this.m_labelSideTextureFile.AutoSize = true;
            this.m_labelSideTextureFile.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSideTextureFile.Location = new System.Drawing.Point( 6, 26 );
            this.m_labelSideTextureFile.Name = "m_labelSideTextureFile";
            this.m_labelSideTextureFile.Size = new System.Drawing.Size( 101, 12 );
            this.m_labelSideTextureFile.TabIndex = 0;
            this.m_labelSideTextureFile.Text = "SideTextureFile:";
            // 
            // m_groupBoxTopTeture
            // 
            this.m_groupBoxTopTeture.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.m_groupBoxTopTeture.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTopTeture.Controls.Add( this.m_comboBoxTopTilingV );
            this.m_groupBoxTopTeture.Controls.Add( this.m_comboBoxTopTilingU );
            this.m_groupBoxTopTeture.Controls.Add( this.m_comboBoxTopRepeatMode );
            this.m_groupBoxTopTeture.Controls.Add( this.m_comboBoxTopTextureFile );
            this.m_groupBoxTopTeture.Controls.Add( this.m_checkBoxKeepTopUVScale );
            this.m_groupBoxTopTeture.Controls.Add( this.m_labelTopTilingV );
            this.m_groupBoxTopTeture.Controls.Add( this.m_labelTopTilingU );
            this.m_groupBoxTopTeture.Controls.Add( this.m_labelTopRepeatMode );
            this.m_groupBoxTopTeture.Controls.Add( this.m_labelTopTextureFile );
            this.m_groupBoxTopTeture.Location = new System.Drawing.Point( 15, 172 );
            this.m_groupBoxTopTeture.Name = "m_groupBoxTopTeture";
            this.m_groupBoxTopTeture.Size = new System.Drawing.Size( 278, 156 );
            this.m_groupBoxTopTeture.TabIndex = 1;
            this.m_groupBoxTopTeture.TabStop = false;
            this.m_groupBoxTopTeture.Text = "TopTeture";
            // 
            // m_comboBoxTopTilingV
            // 
            this.m_comboBoxTopTilingV.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.m_comboBoxTopTilingV.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTopTilingV.FormattingEnabled = true;
            this.m_comboBoxTopTilingV.Location = new System.Drawing.Point( 106, 97 );
            this.m_comboBoxTopTilingV.Name = "m_comboBoxTopTilingV";
            this.m_comboBoxTopTilingV.Size = new System.Drawing.Size( 166, 20 );
            this.m_comboBoxTopTilingV.TabIndex = 3;
            this.m_comboBoxTopTilingV.TextChanged += new System.EventHandler( this.m_comboBoxTopTilingV_TextChanged );
            // 
            // m_comboBoxTopTilingU
            // 
            this.m_comboBoxTopTilingU.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.m_comboBoxTopTilingU.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTopTilingU.FormattingEnabled = true;
            this.m_comboBoxTopTilingU.Location = new System.Drawing.Point( 106, 71 );
            this.m_comboBoxTopTilingU.Name = "m_comboBoxTopTilingU";
            this.m_comboBoxTopTilingU.Size = new System.Drawing.Size( 166, 20 );
            this.m_comboBoxTopTilingU.TabIndex = 2;
            this.m_comboBoxTopTilingU.TextChanged += new System.EventHandler( this.m_comboBoxTopTilingU_TextChanged );
            // 
            // m_comboBoxTopRepeatMode
            // 
            this.m_comboBoxTopRepeatMode.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.m_comboBoxTopRepeatMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTopRepeatMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTopRepeatMode.FormattingEnabled = true;
            this.m_comboBoxTopRepeatMode.Location = new System.Drawing.Point( 106, 45 );
            this.m_comboBoxTopRepeatMode.Name = "m_comboBoxTopRepeatMode";
            this.m_comboBoxTopRepeatMode.Size = new System.Drawing.Size( 166, 20 );
            this.m_comboBoxTopRepeatMode.TabIndex = 1;
            this.m_comboBoxTopRepeatMode.SelectedIndexChanged += new System.EventHandler( this.m_comboBoxTopRepeatMode_SelectedIndexChanged );
            // 
            // m_comboBoxTopTextureFile
            // 
            this.m_comboBoxTopTextureFile.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.m_comboBoxTopTextureFile.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTopTextureFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTopTextureFile.FormattingEnabled = true;
            this.m_comboBoxTopTextureFile.Location = new System.Drawing.Point( 106, 19 );
            this.m_comboBoxTopTextureFile.Name = "m_comboBoxTopTextureFile";
            this.m_comboBoxTopTextureFile.Size = new System.Drawing.Size( 166, 20 );
            this.m_comboBoxTopTextureFile.TabIndex = 0;
            this.m_comboBoxTopTextureFile.SelectedIndexChanged += new System.EventHandler( this.m_comboBoxTopTextureFile_SelectedIndexChanged );
            // 
            // m_checkBoxKeepTopUVScale
            // 
            this.m_checkBoxKeepTopUVScale.AutoSize = true;
            this.m_checkBoxKeepTopUVScale.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxKeepTopUVScale.Location = new System.Drawing.Point( 8, 129 );
            this.m_checkBoxKeepTopUVScale.Name = "m_checkBoxKeepTopUVScale";
            this.m_checkBoxKeepTopUVScale.Size = new System.Drawing.Size( 108, 16 );
            this.m_checkBoxKeepTopUVScale.TabIndex = 4;
            this.m_checkBoxKeepTopUVScale.Text = "KeepTopUVScale";
            this.m_checkBoxKeepTopUVScale.UseVisualStyleBackColor = true;
            this.m_checkBoxKeepTopUVScale.CheckedChanged += new System.EventHandler( this.m_checkBoxKeepTopUVScale_CheckedChanged );
            // 
            // m_labelTopTilingV
            // 
            this.m_labelTopTilingV.AutoSize = true;
            this.m_labelTopTilingV.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTopTilingV.Location = new System.Drawing.Point( 6, 100 );
            this.m_labelTopTilingV.Name = "m_labelTopTilingV";
            this.m_labelTopTilingV.Size = new System.Drawing.Size( 71, 12 );
            this.m_labelTopTilingV.TabIndex = 3;
            this.m_labelTopTilingV.Text = "TopTilingV:";
            // 
            // m_labelTopTilingU
            // 
            this.m_labelTopTilingU.AutoSize = true;
            this.m_labelTopTilingU.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTopTilingU.Location = new System.Drawing.Point( 6, 74 );
            this.m_labelTopTilingU.Name = "m_labelTopTilingU";
            this.m_labelTopTilingU.Size = new System.Drawing.Size( 71, 12 );
            this.m_labelTopTilingU.TabIndex = 2;
            this.m_labelTopTilingU.Text = "TopTilingU:";
            // 
            // m_labelTopRepeatMode
            // 
            this.m_labelTopRepeatMode.AutoSize = true;
            this.m_labelTopRepeatMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTopRepeatMode.Location = new System.Drawing.Point( 6, 48 );
            this.m_labelTopRepeatMode.Name = "m_labelTopRepeatMode";
            this.m_labelTopRepeatMode.Size = new System.Drawing.Size( 89, 12 );
            this.m_labelTopRepeatMode.TabIndex = 1;
            this.m_labelTopRepeatMode.Text = "TopRepeatMode:";
            // 
            // m_labelTopTextureFile
            // 
            this.m_labelTopTextureFile.AutoSize = true;
            this.m_labelTopTextureFile.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTopTextureFile.Location = new System.Drawing.Point( 6, 22 );
            this.m_labelTopTextureFile.Name = "m_labelTopTextureFile";
            this.m_labelTopTextureFile.Size = new System.Drawing.Size( 95, 12 );
            this.m_labelTopTextureFile.TabIndex = 0;
            this.m_labelTopTextureFile.Text = "TopTextureFile:";
            // 
            // _ControlTextureManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add( this.m_groupBoxTopTeture );
            this.Controls.Add( this.m_groupBoxSideTexture );
            this.Name = "_ControlTextureManager";
            this.Size = new System.Drawing.Size( 309, 351 );
            this.m_groupBoxSideTexture.ResumeLayout( false );
            this.m_groupBoxSideTexture.PerformLayout();
            this.m_groupBoxTopTeture.ResumeLayout( false );
            this.m_groupBoxTopTeture.PerformLayout();
            this.ResumeLayout( false );

        }
        #endregion
    }
}
