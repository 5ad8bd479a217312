using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
	internal partial class _WorkspaceInfoOracle
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private UILabel m_labelServer;
		private UILabel m_labelDatabase;
		private UILabel m_labelUser;
		private UILabel m_labelPassword;
		private UITextBox m_textBoxDatabase;
		private UITextBox m_textBoxUser;
		private UITextBox m_textBoxPassword;
		private UILabel m_labelName;
		private UIComboBox m_comboBoxWorkspaceName;
		private UIComboBox m_comboBoxServer;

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
			this.m_labelServer = new SuperMap.Desktop.UI.UILabel();
			this.m_labelDatabase = new SuperMap.Desktop.UI.UILabel();
			this.m_labelUser = new SuperMap.Desktop.UI.UILabel();
			this.m_labelPassword = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxDatabase = new SuperMap.Desktop.UI.UITextBox();
			this.m_textBoxUser = new SuperMap.Desktop.UI.UITextBox();
			this.m_textBoxPassword = new SuperMap.Desktop.UI.UITextBox();
			this.m_labelName = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxWorkspaceName = new SuperMap.Desktop.UI.UIComboBox();
			this.m_comboBoxServer = new SuperMap.Desktop.UI.UIComboBox();
			this.SuspendLayout();
			// 
			// m_labelServer
			// 
			this.m_labelServer.AutoSize = true;
			this.m_labelServer.BackColor = System.Drawing.Color.Transparent;
			this.m_labelServer.Location = new System.Drawing.Point(4, 9);
			this.m_labelServer.Name = "m_labelServer";
			this.m_labelServer.Size = new System.Drawing.Size(47, 12);
			this.m_labelServer.TabIndex = 0;
			this.m_labelServer.Text = "Server:";
			// 
			// m_labelDatabase
			// 
			this.m_labelDatabase.AutoSize = true;
			this.m_labelDatabase.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDatabase.Location = new System.Drawing.Point(4, 34);
			this.m_labelDatabase.Name = "m_labelDatabase";
			this.m_labelDatabase.Size = new System.Drawing.Size(83, 12);
			this.m_labelDatabase.TabIndex = 2;
			this.m_labelDatabase.Text = "databaseName:";
			// 
			// m_labelUser
			// 
			this.m_labelUser.AutoSize = true;
			this.m_labelUser.BackColor = System.Drawing.Color.Transparent;
			this.m_labelUser.Location = new System.Drawing.Point(4, 59);
			this.m_labelUser.Name = "m_labelUser";
			this.m_labelUser.Size = new System.Drawing.Size(59, 12);
			this.m_labelUser.TabIndex = 4;
			this.m_labelUser.Text = "userName:";
			// 
			// m_labelPassword
			// 
			this.m_labelPassword.AutoSize = true;
			this.m_labelPassword.BackColor = System.Drawing.Color.Transparent;
			this.m_labelPassword.Location = new System.Drawing.Point(4, 84);
			this.m_labelPassword.Name = "m_labelPassword";
			this.m_labelPassword.Size = new System.Drawing.Size(59, 12);
			this.m_labelPassword.TabIndex = 6;
			this.m_labelPassword.Text = "password:";
			// 
			// m_textBoxDatabase
			// 
			this.m_textBoxDatabase.Location = new System.Drawing.Point(105, 32);
			this.m_textBoxDatabase.Name = "m_textBoxDatabase";
			this.m_textBoxDatabase.Size = new System.Drawing.Size(390, 21);
			this.m_textBoxDatabase.TabIndex = 3;
			// 
			// m_textBoxUser
			// 
			this.m_textBoxUser.Location = new System.Drawing.Point(105, 57);
			this.m_textBoxUser.Name = "m_textBoxUser";
			this.m_textBoxUser.Size = new System.Drawing.Size(390, 21);
			this.m_textBoxUser.TabIndex = 5;
			this.m_textBoxUser.TextChanged += new System.EventHandler(this.m_textBoxUser_TextChanged);
			// 
			// m_textBoxPassword
			// 
			this.m_textBoxPassword.Location = new System.Drawing.Point(105, 81);
			this.m_textBoxPassword.Name = "m_textBoxPassword";
			this.m_textBoxPassword.Size = new System.Drawing.Size(390, 21);
			this.m_textBoxPassword.TabIndex = 7;
			this.m_textBoxPassword.UseSystemPasswordChar = true;
			// 
			// m_labelName
			// 
			this.m_labelName.AutoSize = true;
			this.m_labelName.BackColor = System.Drawing.Color.Transparent;
			this.m_labelName.Location = new System.Drawing.Point(4, 109);
			this.m_labelName.Name = "m_labelName";
			this.m_labelName.Size = new System.Drawing.Size(89, 12);
			this.m_labelName.TabIndex = 8;
			this.m_labelName.Text = "workspaceName:";
			// 
			// m_comboBoxWorkspaceName
			// 
			this.m_comboBoxWorkspaceName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.m_comboBoxWorkspaceName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_comboBoxWorkspaceName.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxWorkspaceName.FormattingEnabled = true;
			this.m_comboBoxWorkspaceName.Location = new System.Drawing.Point(105, 107);
			this.m_comboBoxWorkspaceName.Name = "m_comboBoxWorkspaceName";
			this.m_comboBoxWorkspaceName.Size = new System.Drawing.Size(390, 20);
			this.m_comboBoxWorkspaceName.TabIndex = 9;
			this.m_comboBoxWorkspaceName.DropDown += new System.EventHandler(this.m_comboBoxWorkspaceName_DropDown);
			this.m_comboBoxWorkspaceName.TextChanged += new System.EventHandler(this.m_comboBoxWorkspaceName_TextChanged);
			// 
			// m_comboBoxServer
			// 
			this.m_comboBoxServer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_comboBoxServer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_comboBoxServer.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxServer.FormattingEnabled = true;
			this.m_comboBoxServer.Location = new System.Drawing.Point(105, 6);
			this.m_comboBoxServer.Name = "m_comboBoxServer";
			this.m_comboBoxServer.Size = new System.Drawing.Size(390, 20);
			this.m_comboBoxServer.TabIndex = 1;
			this.m_comboBoxServer.DropDown += new System.EventHandler(this.m_comboBoxServer_DropDown);
			this.m_comboBoxServer.TextChanged += new System.EventHandler(this.m_comboBoxServer_TextChanged);
			// 
			// _WorkspaceInfoOracle
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.m_comboBoxServer);
			this.Controls.Add(this.m_comboBoxWorkspaceName);
			this.Controls.Add(this.m_labelName);
			this.Controls.Add(this.m_textBoxPassword);
			this.Controls.Add(this.m_textBoxUser);
			this.Controls.Add(this.m_textBoxDatabase);
			this.Controls.Add(this.m_labelPassword);
			this.Controls.Add(this.m_labelUser);
			this.Controls.Add(this.m_labelDatabase);
			this.Controls.Add(this.m_labelServer);
			this.Name = "_WorkspaceInfoOracle";
			this.Size = new System.Drawing.Size(497, 134);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
