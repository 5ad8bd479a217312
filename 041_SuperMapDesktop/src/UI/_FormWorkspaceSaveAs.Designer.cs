using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
	internal partial class _FormWorkspaceSaveAs
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private ListView m_listViewWorkspaceType;
		private UIButton m_buttonSave;
		private UIButton m_buttonCancel;
		private SplitContainer m_splitContainer;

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
            this.m_listViewWorkspaceType = new System.Windows.Forms.ListView();
            this.m_buttonSave = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_splitContainer = new System.Windows.Forms.SplitContainer();
            this.m_splitContainer.Panel1.SuspendLayout();
            this.m_splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_listViewWorkspaceType
            // 
            this.m_listViewWorkspaceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listViewWorkspaceType.FullRowSelect = true;
            this.m_listViewWorkspaceType.HideSelection = false;
            this.m_listViewWorkspaceType.Location = new System.Drawing.Point(0, 0);
            this.m_listViewWorkspaceType.MultiSelect = false;
            this.m_listViewWorkspaceType.Name = "m_listViewWorkspaceType";
            this.m_listViewWorkspaceType.ShowItemToolTips = true;
            this.m_listViewWorkspaceType.Size = new System.Drawing.Size(156, 167);
            this.m_listViewWorkspaceType.TabIndex = 0;
            this.m_listViewWorkspaceType.UseCompatibleStateImageBehavior = false;
            this.m_listViewWorkspaceType.View = System.Windows.Forms.View.List;
            this.m_listViewWorkspaceType.SelectedIndexChanged += new System.EventHandler(this.m_listViewWorkspaceType_SelectedIndexChanged);
            // 
            // m_buttonSave
            // 
            this.m_buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonSave.Location = new System.Drawing.Point(299, 182);
            this.m_buttonSave.Name = "m_buttonSave";
            this.m_buttonSave.Size = new System.Drawing.Size(75, 21);
            this.m_buttonSave.TabIndex = 1;
            this.m_buttonSave.Text = "Save";
            this.m_buttonSave.UseVisualStyleBackColor = true;
            this.m_buttonSave.Click += new System.EventHandler(this.m_buttonSave_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(380, 182);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 21);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_splitContainer.Location = new System.Drawing.Point(10, 7);
            this.m_splitContainer.Name = "m_splitContainer";
            // 
            // m_splitContainer.Panel1
            // 
            this.m_splitContainer.Panel1.Controls.Add(this.m_listViewWorkspaceType);
            this.m_splitContainer.Size = new System.Drawing.Size(448, 167);
            this.m_splitContainer.SplitterDistance = 156;
            this.m_splitContainer.TabIndex = 0;
            // 
            // _FormWorkspaceSaveAs
            // 
            this.AcceptButton = this.m_buttonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(466, 209);
            this.Controls.Add(this.m_splitContainer);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(474, 225);
            this.Name = "_FormWorkspaceSaveAs";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WorkspaceSaveAs";
            this.m_splitContainer.Panel1.ResumeLayout(false);
            this.m_splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
