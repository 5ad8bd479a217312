/*
 * Dialog that asks for a new scene name and returns OK only for a name that is non-empty,
 * well-formed and free. TextChanged checks the text as the user types, showing an error icon and
 * disabling OK for an empty or malformed name. The OK click then checks whether the name is free
 * and keeps the dialog open when it is not. Callers prefill the box through SceneName, and Load
 * selects that text so typing replaces it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	class _FormRenameScene : SuperMap.Desktop.UI.UIForm
	{
		#region 窗口部件
		private System.ComponentModel.IContainer components;
		private SuperMap.Desktop.UI.UILabel m_labelSceneName;
		private SuperMap.Desktop.UI.UITextBox m_textBoxSceneName;
		private SuperMap.Desktop.UI.UIButton m_buttonCertain;
		private SuperMap.Desktop.UI.UIButton m_buttonCancel;
		private SuperMap.Data.Scenes m_scenes = null;
		private System.Windows.Forms.ErrorProvider m_errorProvider;
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 窗口设计器生成的代码

		private void InitializeComponent()
		{
			this.m_labelSceneName = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxSceneName = new SuperMap.Desktop.UI.UITextBox();
			this.m_buttonCertain = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.SuspendLayout();
			// 
			// m_labelSceneName
			// 
			this.m_labelSceneName.AutoSize = true;
			this.m_labelSceneName.Location = new System.Drawing.Point(19, 8);
			this.m_labelSceneName.Name = "m_labelSceneName";
			this.m_labelSceneName.Size = new System.Drawing.Size(59, 12);
			this.m_labelSceneName.TabIndex = 0;
			this.m_labelSceneName.Text = "SceneName";
			// 
			// m_textBoxSceneName
			// 
			this.m_textBoxSceneName.Location = new System.Drawing.Point(17, 24);
			this.m_textBoxSceneName.Name = "m_textBoxSceneName";
			this.m_textBoxSceneName.Size = new System.Drawing.Size(311, 21);
			this.m_textBoxSceneName.TabIndex = 1;
			this.m_textBoxSceneName.TextChanged+=new EventHandler(m_textBoxSceneName_TextChanged);
                        
			// 
			// m_buttonCertain
			// 
			this.m_buttonCertain.Location = new System.Drawing.Point(190, 54);
			this.m_buttonCertain.Name = "m_buttonCertain";
			this.m_buttonCertain.Size = new System.Drawing.Size(70, 22);
			this.m_buttonCertain.TabIndex = 2;
			this.m_buttonCertain.Text = "OK";
			this.m_buttonCertain.UseVisualStyleBackColor = true;
			this.m_buttonCertain.Click += new System.EventHandler(this.m_buttonCertain_Click);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(266, 54);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(63, 22);
			this.m_buttonCancel.TabIndex = 3;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
			// 
			// _FormRenameScene
			// 
			this.AcceptButton = this.m_buttonCertain;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(341, 82);
			this.Controls.Add(this.m_labelSceneName);
			this.Controls.Add(this.m_textBoxSceneName);
			this.Controls.Add(this.m_buttonCertain);
			this.Controls.Add(this.m_buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(347, 107);
			this.Name = "_FormRenameScene";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "_FormRenameScene";
			this.Load += new System.EventHandler(this._FormSaveAsLayout_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region 属性
		public string SceneName
		{
			get
			{
				return this.m_textBoxSceneName.Text;
			}
			set
			{
				// Assigning the text raises TextChanged, so a prefilled name is checked at once.
				try
				{
					this.m_textBoxSceneName.Text = value;
				}
				catch
				{}
			}
		}

		public SuperMap.Data.Scenes Scenes
		{
			get
			{
				return m_scenes;
			}
			set
			{
				try
				{
					m_scenes = value;
				}
				catch
				{}
			}
		}
		#endregion
		

		#region 构造函数
		public _FormRenameScene()
		{
			InitializeComponent();
			
			
			this.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_FormRenameScene_Title;
			this.m_labelSceneName.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_FormRenameScene_labelSceneName;
			this.m_buttonCertain.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
			this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;

			// The TextChanged handler uses this provider, so it has to exist before SceneName is
			// first set.
			this.m_errorProvider = new ErrorProvider();
		}
		#endregion


		#region
		private void m_buttonCertain_Click(object sender, EventArgs e)
		{
			// Setting None first keeps the dialog open when the name is rejected; pressing Enter
			// also comes here because this button is the AcceptButton.
			this.DialogResult = System.Windows.Forms.DialogResult.None;

			// The name counts as free only when the toolkit call returns it unchanged, and any
			// other result shows the name-exists error.
			if (CommonToolkit.SceneWrap.GetAvailableSceneName(m_textBoxSceneName.Text, false).Equals(this.m_textBoxSceneName.Text))
			{
                this.DialogResult = DialogResult.OK;
			}
			else
			{
				string message = string.Format(SuperMap.Desktop.Properties.RealspaceViewResources.String_SaveAsScene_ExistName,this.m_textBoxSceneName.Text);
                MessageBox.Show(message, SuperMap.Desktop.Properties.CommonResources.String_Error,MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}


		private void m_buttonCancel_Click(object sender, EventArgs e)
		{ 
			// The button's DialogResult is Cancel, so callers receive Cancel when the dialog
			// closes.
			this.Close();
		}

		private void _FormSaveAsLayout_Load(object sender, EventArgs e)
		{
			this.m_textBoxSceneName.SelectAll();
		}
		#endregion

		private void m_textBoxSceneName_TextChanged(object sender, EventArgs e)
		{
			string name = this.m_textBoxSceneName.Text;
			// The empty check comes first, so an empty box shows the empty-name message rather
			// than the illegal-name one.
			if (name.Length==0)
			{
				this.m_errorProvider.SetError(this.m_textBoxSceneName, SuperMap.Desktop.Properties.RealspaceViewResources.String_FormRenameScene_EmptyName);
				this.m_errorProvider.SetIconAlignment(this.m_textBoxSceneName, ErrorIconAlignment.MiddleLeft);
				this.m_buttonCertain.Enabled = false;
			}
			else if (!_Toolkit.IsLawName(name, false))
			{
                this.m_errorProvider.SetError(this.m_textBoxSceneName,SuperMap.Desktop.Properties.RealspaceViewResources.String_SaveMap_MessageSceneNameIsNotLaw);
				this.m_errorProvider.SetIconAlignment(this.m_textBoxSceneName,ErrorIconAlignment.MiddleLeft);
				this.m_buttonCertain.Enabled = false;				
			}
			else
			{
				// A valid name clears every error icon and enables OK again.
				this.m_errorProvider.Clear();
				this.m_buttonCertain.Enabled = true;
			}
		}
	}
}
