/*
 * Settings panel for a unique-values theme, with a combo box for the colour field and a
 * colour-scheme picker, each beside a label. The designer layout is built first, then the scheme
 * label gets its localized text while the field label keeps its designer text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	public class _ThemeUniqueFourColorsProperty : UIUserControl
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region 控件定义
		private UILabel m_labelColorField;
		private UIComboBox m_comboBoxColorField;
		private UILabel m_labelColorScheme;
		private SuperMap.Desktop.UI.ComboBoxColorScheme m_comboBoxColorGradient;
		#endregion

		#region 组件设计器生成的代码
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.m_labelColorField = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxColorField = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelColorScheme = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxColorGradient = new SuperMap.Desktop.UI.ComboBoxColorScheme();
			this.SuspendLayout();
			// 
			// m_labelColorField
			// 
			this.m_labelColorField.AutoSize = true;
			this.m_labelColorField.Location = new System.Drawing.Point(3, 6);
			this.m_labelColorField.Name = "m_labelColorField";
			this.m_labelColorField.Size = new System.Drawing.Size(71, 12);
			this.m_labelColorField.TabIndex = 0;
			this.m_labelColorField.Text = "ColorField:";
			// 
			// m_comboBoxColorField
			// 
			this.m_comboBoxColorField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxColorField.FormattingEnabled = true;
			this.m_comboBoxColorField.Location = new System.Drawing.Point(86, 3);
			this.m_comboBoxColorField.Name = "m_comboBoxColorField";
			this.m_comboBoxColorField.Size = new System.Drawing.Size(160, 20);
			this.m_comboBoxColorField.TabIndex = 1;
			// 
			// m_labelColorScheme
			// 
			this.m_labelColorScheme.AutoSize = true;
			this.m_labelColorScheme.Location = new System.Drawing.Point(3, 32);
			this.m_labelColorScheme.Name = "m_labelColorScheme";
			this.m_labelColorScheme.Size = new System.Drawing.Size(77, 12);
			this.m_labelColorScheme.TabIndex = 5;
			this.m_labelColorScheme.Text = "ColorScheme:";
			// 
			// m_comboBoxColorGradient
			// 
			this.m_comboBoxColorGradient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxColorGradient.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxColorGradient.DropDownHeight = 312;
			this.m_comboBoxColorGradient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxColorGradient.FormattingEnabled = true;
			this.m_comboBoxColorGradient.IntegralHeight = false;
			this.m_comboBoxColorGradient.IsTouchSelectIndexChanged = true;
			this.m_comboBoxColorGradient.Location = new System.Drawing.Point(86, 29);
			this.m_comboBoxColorGradient.MaxDropDownItems = 4;
			this.m_comboBoxColorGradient.Name = "m_comboBoxColorGradient";
			this.m_comboBoxColorGradient.SelectedColorScheme = null;
			this.m_comboBoxColorGradient.Size = new System.Drawing.Size(160, 22);
			this.m_comboBoxColorGradient.TabIndex = 6;
			// 
			// _ThemeUniqueFourColorsProperty
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.m_labelColorScheme);
			this.Controls.Add(this.m_comboBoxColorGradient);
			this.Controls.Add(this.m_comboBoxColorField);
			this.Controls.Add(this.m_labelColorField);
			this.Name = "_ThemeUniqueFourColorsProperty";
			this.Size = new System.Drawing.Size(249, 339);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#endregion

		/// <summary>
		/// InitializeComponent must run first, because it creates the label whose text is set
		/// afterwards.
		/// </summary>
		public _ThemeUniqueFourColorsProperty()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			//国际化

			this.m_labelColorScheme.Text = MapViewResources.String_Label_ColorScheme;
		}
	}
}
