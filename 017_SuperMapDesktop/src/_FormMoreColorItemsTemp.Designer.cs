namespace SuperMap.Desktop
{
	partial class _FormMoreColorItemsTemp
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
			this.m_buttonOk = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_labelCount = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxCount = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.SuspendLayout();
			// 
			// m_buttonOk
			// 
			this.m_buttonOk.Location = new System.Drawing.Point(73, 33);
			this.m_buttonOk.Name = "m_buttonOk";
			this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOk.TabIndex = 0;
			this.m_buttonOk.Text = "确定";
			this.m_buttonOk.UseVisualStyleBackColor = true;
			this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(154, 33);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 0;
			this.m_buttonCancel.Text = "取消";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			// 
			// m_labelCount
			// 
			this.m_labelCount.AutoSize = true;
			this.m_labelCount.Location = new System.Drawing.Point(12, 9);
			this.m_labelCount.Name = "m_labelCount";
			this.m_labelCount.Size = new System.Drawing.Size(35, 12);
			this.m_labelCount.TabIndex = 1;
			this.m_labelCount.Text = "级数:";
			// 
			// m_textBoxCount
			// 
			this.m_textBoxCount.Value = 0D;
			this.m_textBoxCount.Location = new System.Drawing.Point(71, 6);
			this.m_textBoxCount.Name = "m_textBoxCount";
			this.m_textBoxCount.Size = new System.Drawing.Size(158, 21);
			this.m_textBoxCount.TabIndex = 2;
			// 
			// _FormMoreColorItemsTemp
			// 
			this.AcceptButton = this.m_buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(240, 64);
			this.Controls.Add(this.m_textBoxCount);
			this.Controls.Add(this.m_labelCount);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormMoreColorItemsTemp";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Batch";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private SuperMap.Desktop.UI.UIButton m_buttonOk;
		private SuperMap.Desktop.UI.UIButton m_buttonCancel;
		private SuperMap.Desktop.UI.UILabel m_labelCount;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxCount;
	}
}
