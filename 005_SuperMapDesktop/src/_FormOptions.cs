/*
 * A dialog edits how help is sourced (online first, local first, or local only) and the online
 * help server address. The caller sets HelpSourceOption, which checks the matching radio button.
 * Each radio button's CheckedChanged handler writes its mode back into the same field, so reading
 * the property afterwards gives the user's last choice. OK stores the server text straight into
 * _XMLTag.OnlineHelpAddress and returns DialogResult.OK, while Cancel closes without touching it.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Security.Permissions;
	using System.Windows.Forms;
	using SuperMap.Desktop.Properties;

	public class _FormOptions : SuperMap.Desktop.UI.UIForm
	{
		/// <summary>
		/// 需要使用设计器变量。
		/// </summary>
		private int m_helpSourceOption = 0; // 帮助源模式
		private System.ComponentModel.IContainer components = null;
		private SuperMap.Desktop.UI.UIGroupBox groupBox;
		private SuperMap.Desktop.UI.UIRadioButton radioButtonOnlyLocation;
		private SuperMap.Desktop.UI.UIRadioButton radioButtonLocationFirst;
		private SuperMap.Desktop.UI.UIRadioButton radioButtonOnlineFirst;
		private SuperMap.Desktop.UI.UILabel labelServer;
		private SuperMap.Desktop.UI.UIButton buttonOk;
		private SuperMap.Desktop.UI.UIButton buttonCancel;
		private SuperMap.Desktop.UI.UITextBox textBoxServer;

		public _FormOptions()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			this.InitializeComponent();
			// 设置语言
			this.Text = HelperResources.String_OptionsTitle;
			this.groupBox.Text = HelperResources.String_HelpGroup;
			this.radioButtonOnlineFirst.Text = HelperResources.String_HelpOnlineFirst;
			this.radioButtonLocationFirst.Text = HelperResources.String_HelpLocationFirst;
			this.radioButtonOnlyLocation.Text = HelperResources.String_HelpOnlyLocation;
			this.labelServer.Text = HelperResources.String_HelpServer;
			this.buttonOk.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
			this.buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
			// The box is filled from the shared address when the form is built, and edits reach
			// that address only through the OK handler.
			this.textBoxServer.Text = _XMLTag.OnlineHelpAddress;
			// 使Ok按钮获得焦点
			this.buttonOk.Focus();
		}

		/// <summary>
		/// 获得或设置帮助源选项
		/// </summary>
		internal int HelpSourceOption
		{
			get
			{
				return m_helpSourceOption;
			}
			set
			{
				// Any value other than the online-first or local-first codes checks the local-only
				// button; if that button was not already checked, its handler then replaces the
				// stored value, so setting 7 ends with the local-only code instead of 7.
				m_helpSourceOption = value;
				// 设置选中
				if (m_helpSourceOption == (int)_HelpSourceOption.OnlineFirst)//在线优先
				{
					this.radioButtonOnlineFirst.Checked = true;
				}
				else if (m_helpSourceOption == (int)_HelpSourceOption.LocationFirst)//本地优先
				{
					this.radioButtonLocationFirst.Checked = true;
				}
				else//仅本地
				{
					this.radioButtonOnlyLocation.Checked = true;
				}
			}
		}

		/// <summary>
		/// 设置Ok点击事件
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			// Only the address needs saving here, because the radio button handlers have already
			// updated the help option field.
			_XMLTag.OnlineHelpAddress = this.textBoxServer.Text;
			this.Close();
		}

		/// <summary>
		/// 设置Cancel点击事件
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// Escape also ends up here, since the form's CancelButton clicks this button.
			this.Close();
		}

		/// <summary>
		/// 设置在线帮助选择时间--在线优先
		/// </summary>
		private void radioButtonOnlineFirst_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioButtonOnlineFirst.Checked)
			{
				m_helpSourceOption = (int)_HelpSourceOption.OnlineFirst;
			}
		}

		/// <summary>
		/// 设置在线帮助选项事件--本地优先
		/// </summary>
		private void radioButtonLocationFirst_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioButtonLocationFirst.Checked)
			{
				m_helpSourceOption = (int)_HelpSourceOption.LocationFirst;
			}
		}

		/// <summary>
		/// 设置在线帮助选项事件--仅本地
		/// </summary>
		private void radioButtonOnlyLocation_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioButtonOnlyLocation.Checked)
			{
				m_helpSourceOption = (int)_HelpSourceOption.OnlyLocation;
			}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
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
			this.groupBox = new SuperMap.Desktop.UI.UIGroupBox();
			this.radioButtonOnlyLocation = new SuperMap.Desktop.UI.UIRadioButton();
			this.radioButtonLocationFirst = new SuperMap.Desktop.UI.UIRadioButton();
			this.radioButtonOnlineFirst = new SuperMap.Desktop.UI.UIRadioButton();
			this.labelServer = new SuperMap.Desktop.UI.UILabel();
			this.buttonOk = new SuperMap.Desktop.UI.UIButton();
			this.buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.textBoxServer = new SuperMap.Desktop.UI.UITextBox();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			//
			// groupBox
			//
			this.groupBox.Controls.Add(this.radioButtonOnlyLocation);
			this.groupBox.Controls.Add(this.radioButtonLocationFirst);
			this.groupBox.Controls.Add(this.radioButtonOnlineFirst);
			this.groupBox.Location = new System.Drawing.Point(13, 13);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(255, 92);
			this.groupBox.TabIndex = 0;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "groupBox";
			//
			// radioButtonOnlyLocation
			//
			this.radioButtonOnlyLocation.AutoSize = true;
			this.radioButtonOnlyLocation.Location = new System.Drawing.Point(6, 68);
			this.radioButtonOnlyLocation.Name = "radioButtonOnlyLocation";
			this.radioButtonOnlyLocation.Size = new System.Drawing.Size(95, 16);
			this.radioButtonOnlyLocation.TabIndex = 5;
			this.radioButtonOnlyLocation.TabStop = true;
			this.radioButtonOnlyLocation.Text = "OnlyLocation";
			this.radioButtonOnlyLocation.UseVisualStyleBackColor = true;
			this.radioButtonOnlyLocation.CheckedChanged += new System.EventHandler(this.radioButtonOnlyLocation_CheckedChanged);
			//
			// radioButtonLocationFirst
			//
			this.radioButtonLocationFirst.AutoSize = true;
			this.radioButtonLocationFirst.Location = new System.Drawing.Point(6, 43);
			this.radioButtonLocationFirst.Name = "radioButtonLocationFirst";
			this.radioButtonLocationFirst.Size = new System.Drawing.Size(101, 16);
			this.radioButtonLocationFirst.TabIndex = 4;
			this.radioButtonLocationFirst.TabStop = true;
			this.radioButtonLocationFirst.Text = "LocationFirst";
			this.radioButtonLocationFirst.UseVisualStyleBackColor = true;
			this.radioButtonLocationFirst.CheckedChanged += new System.EventHandler(this.radioButtonLocationFirst_CheckedChanged);
			//
			// radioButtonOnlineFirst
			//
			this.radioButtonOnlineFirst.AutoSize = true;
			this.radioButtonOnlineFirst.Location = new System.Drawing.Point(6, 18);
			this.radioButtonOnlineFirst.Name = "radioButtonOnlineFirst";
			this.radioButtonOnlineFirst.Size = new System.Drawing.Size(89, 16);
			this.radioButtonOnlineFirst.TabIndex = 3;
			this.radioButtonOnlineFirst.TabStop = true;
			this.radioButtonOnlineFirst.Text = "OnlineFirst";
			this.radioButtonOnlineFirst.UseVisualStyleBackColor = true;
			this.radioButtonOnlineFirst.CheckedChanged += new System.EventHandler(this.radioButtonOnlineFirst_CheckedChanged);
			//
			// labelServer
			//
			this.labelServer.AutoSize = true;
			this.labelServer.Location = new System.Drawing.Point(12, 108);
			this.labelServer.Name = "labelServer";
			this.labelServer.Size = new System.Drawing.Size(41, 12);
			this.labelServer.TabIndex = 1;
			this.labelServer.Text = "Server";
			//
			// buttonOk
			//
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(103, 154);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			//
			// buttonCancel
			//
			this.buttonCancel.Location = new System.Drawing.Point(192, 154);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			//
			// textBoxServer
			//
			this.textBoxServer.Location = new System.Drawing.Point(19, 124);
			this.textBoxServer.Name = "textBoxServer";
			this.textBoxServer.Size = new System.Drawing.Size(248, 21);
			this.textBoxServer.TabIndex = 6;
			//
			// _FormOptions
			//
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(279, 199);
			this.Controls.Add(this.textBoxServer);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.labelServer);
			this.Controls.Add(this.groupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormOptions";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "_FormOptions";
			this.groupBox.ResumeLayout(false);
			this.groupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
