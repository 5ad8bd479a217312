/*
 * A user control showing one group heading in a label, reached through a Text property that hides
 * the base Text. On load the label gets a new font built from the control's font name and size
 * only. Theme changes recolor the background from the theme's button color.
 */
using System.Windows.Forms;
using System;

namespace SuperMap.Desktop.UI
{
	internal class _BackstageTabGroup : UIUserControl
	{
		private System.ComponentModel.IContainer components;
		private Label m_labelGroup;

		public string Text
		{
			get
			{
				return this.m_labelGroup.Text;
			}
			set
			{
				this.m_labelGroup.Text = value;
			}
		}

		public _BackstageTabGroup(string text)
		{
			InitializeComponent();

			this.m_labelGroup.Text = text;

			// 这里重新设置大小是为了解决DockStyle.Top有时test模式下width会变得很小
			this.Size = new System.Drawing.Size(2000, this.Size.Height);
		}

		private void _BackstageTabGroup_Load(object sender, EventArgs e)
		{
			// Only name and size are copied, so a style such as bold is not carried over.
			this.m_labelGroup.Font = new System.Drawing.Font(this.Font.Name, this.Font.Size);
		}

		protected override void OnChangeThemeStyle(ThemeStyle themeStyle)
		{
			try
			{
				// A null theme leaves the color unchanged.
				if (themeStyle == null)
				{
					return;
				}
				this.BackColor = themeStyle.PanelStyle.ControlRenderer.ButtonColor1;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.m_labelGroup = new Label();
			this.SuspendLayout();
			// 
			// m_labelGroup
			// 
			this.m_labelGroup.AutoSize = true;
			this.m_labelGroup.Location = new System.Drawing.Point(4, 4);
			this.m_labelGroup.Name = "m_labelGroup";
			this.m_labelGroup.Size = new System.Drawing.Size(41, 12);
			this.m_labelGroup.TabIndex = 0;
			this.m_labelGroup.Text = "label1";
			// 
			// _BackstageTabGroup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.m_labelGroup);
			this.Name = "_BackstageTabGroup";
			this.Size = new System.Drawing.Size(288, 24);
			this.Load += new EventHandler(this._BackstageTabGroup_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
