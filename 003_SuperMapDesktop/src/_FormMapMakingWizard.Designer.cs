namespace SuperMap.Desktop
{
	internal partial class _FormMapMakingWizard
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
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonNext = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonBack = new SuperMap.Desktop.UI.UIButton();
            this.m_panelWizard = new SuperMap.Desktop.UI.UIPanel();
            this.SuspendLayout();
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(744, 498);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(90, 23);
            this.m_buttonCancel.TabIndex = 1;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonNext
            // 
            this.m_buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonNext.Location = new System.Drawing.Point(623, 498);
            this.m_buttonNext.Name = "m_buttonNext";
            this.m_buttonNext.Size = new System.Drawing.Size(90, 23);
            this.m_buttonNext.TabIndex = 1;
            this.m_buttonNext.Text = "Next ＞";
            this.m_buttonNext.UseVisualStyleBackColor = true;
            this.m_buttonNext.Click += new System.EventHandler(this.m_buttonNext_Click);
            // 
            // m_buttonBack
            // 
            this.m_buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonBack.Location = new System.Drawing.Point(527, 498);
            this.m_buttonBack.Name = "m_buttonBack";
            this.m_buttonBack.Size = new System.Drawing.Size(90, 23);
            this.m_buttonBack.TabIndex = 1;
            this.m_buttonBack.Text = "＜ Back";
            this.m_buttonBack.UseVisualStyleBackColor = true;
            this.m_buttonBack.Click += new System.EventHandler(this.m_buttonBack_Click);
            // 
            // m_panelWizard
            // 
            this.m_panelWizard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelWizard.BackColor = System.Drawing.Color.Transparent;
            this.m_panelWizard.Location = new System.Drawing.Point(7, 7);
            this.m_panelWizard.Name = "m_panelWizard";
            this.m_panelWizard.Size = new System.Drawing.Size(832, 483);
            this.m_panelWizard.TabIndex = 0;
            // 
            // _FormMapMakingWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(844, 529);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonNext);
            this.Controls.Add(this.m_buttonBack);
            this.Controls.Add(this.m_panelWizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormMapMakingWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "MapMakingWizard";
            this.Load += new System.EventHandler(this.MapMakingWizard_Load);
            this.ResumeLayout(false);

		}

		#endregion

		private SuperMap.Desktop.UI.UIPanel m_panelWizard;
		private SuperMap.Desktop.UI.UIButton m_buttonBack;
		private SuperMap.Desktop.UI.UIButton m_buttonNext;
		private SuperMap.Desktop.UI.UIButton m_buttonCancel;
	}
}
