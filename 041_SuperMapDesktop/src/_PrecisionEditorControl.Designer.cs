namespace SuperMap.Desktop
{
	partial class _PrecisionEditorControl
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
			this.m_param = new System.Windows.Forms.Label();
			this.m_precisionEditorTextBox = new _PrecisionEditorTextBox();
			this.SuspendLayout();
			//
			// m_param
			//
			this.m_param.AutoSize = true;
			this.m_param.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_param.Location = new System.Drawing.Point(0, 0);
			this.m_param.Name = "m_param";
			this.m_param.Size = new System.Drawing.Size(35, 12);
			this.m_param.TabIndex = 0;
			this.m_param.Text = "长度:";
			//
			// m_precisionEditorTextBox
			//
			this.m_precisionEditorTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_precisionEditorTextBox.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_precisionEditorTextBox.Location = new System.Drawing.Point(35, 4);
			this.m_precisionEditorTextBox.Name = "m_precisionEditorTextBox";
			this.m_precisionEditorTextBox.Size = new System.Drawing.Size(93, 14);
			this.m_precisionEditorTextBox.TabIndex = 1;
			this.m_precisionEditorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// _PrecisionEditorControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.m_precisionEditorTextBox);
			this.Controls.Add(this.m_param);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "_PrecisionEditorControl";
			this.Size = new System.Drawing.Size(128, 18);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label m_param;
		private _PrecisionEditorTextBox m_precisionEditorTextBox;
	}
}
