using System;
using System.ComponentModel;
using SuperMap.UI;

namespace SuperMap.Desktop
{	
	internal partial class _SceneDrawParticleOptionsControl : SuperMap.Desktop.UI.UIUserControl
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
			this.m_checkBoxKeyBoardParameterInput = new SuperMap.Desktop.UI.UICheckBox();
			this.m_groupBoxEditSetting = new SuperMap.Desktop.UI.UIGroupBox();
			this.SuspendLayout();
			// 
			// m_checkBoxKeyBoardParameterInput
			// 
			this.m_checkBoxKeyBoardParameterInput.AutoSize = true;
			this.m_checkBoxKeyBoardParameterInput.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxKeyBoardParameterInput.Location = new System.Drawing.Point(15, 13);
			this.m_checkBoxKeyBoardParameterInput.Name = "m_checkBoxKeyBoardParameterInput";
			this.m_checkBoxKeyBoardParameterInput.Size = new System.Drawing.Size(156, 16);
			this.m_checkBoxKeyBoardParameterInput.TabIndex = 5;
			this.m_checkBoxKeyBoardParameterInput.Text = "ParameterEdit(Shift+P)";
			this.m_checkBoxKeyBoardParameterInput.UseVisualStyleBackColor = true;
			this.m_checkBoxKeyBoardParameterInput.CheckedChanged += new System.EventHandler(this.m_checkBoxKeyBoardParameterInput_CheckedChanged);
			// 
			// m_groupBoxEditSetting
			// 
			this.m_groupBoxEditSetting.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_groupBoxEditSetting.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxEditSetting.Location = new System.Drawing.Point(129, 45);
			this.m_groupBoxEditSetting.Name = "m_groupBoxEditSetting";
			this.m_groupBoxEditSetting.Size = new System.Drawing.Size(32, 10);
			this.m_groupBoxEditSetting.TabIndex = 6;
			this.m_groupBoxEditSetting.TabStop = false;
			this.m_groupBoxEditSetting.Text = "EditSetting";
			this.m_groupBoxEditSetting.Visible = false;
			// 
			// _SceneDrawParticleOptionsControl
			// 

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_checkBoxKeyBoardParameterInput);
			this.Controls.Add(this.m_groupBoxEditSetting);
			this.Name = "_SceneDrawParticleOptionsControl";
			this.Size = new System.Drawing.Size(181, 41);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxKeyBoardParameterInput;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxEditSetting;		
    }
}
