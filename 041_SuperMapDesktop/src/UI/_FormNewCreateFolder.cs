/*
 * Dialog that creates a subdirectory under a folder picked from a tree drop-down. The caller
 * assigns TreeNodeFolder, a root node whose Tag holds a directory path; that node starts selected,
 * and later selections are tracked in m_SelTreeNode. Create joins the selected node's Tag with the
 * typed name, creates the directory if it is missing, and builds a matching tree node that the
 * caller reads back through NewTreeNode after an OK result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
	internal class _FormNewCreateFolder : UIForm
	{
		private ImageList m_imagelist;

		/// <summary>
		/// Node the new folder will be created under; the path is taken from its Tag.
		/// </summary>
		private TreeNode m_SelTreeNode;

		private TreeNode m_treeNodeFolder;

		private string m_strFullPathName;

		private TreeNode m_newTreeNode;

		private IContainer components;

		private UILabel m_labelFoldername;

		private UITextBox m_textBoxFolderName;

		private ComboBoxTreeView m_treeViewComboBoxFolder;

		private UILabel m_labelCreatePosition;

		private UIButton m_buttonCancleAdd;

		private UIButton m_buttonCreateFolder;

		public TreeNode TreeNodeFolder
		{
			get
			{
				return this.m_treeNodeFolder;
			}
			set
			{
				// A null value is ignored. Each non-null assignment adds another root node to the
				// drop-down's tree.
				if (value != null)
				{
					this.m_treeNodeFolder = value;
					this.m_treeViewComboBoxFolder.TreeView.Nodes.Add(this.m_treeNodeFolder);
					this.m_treeViewComboBoxFolder.TreeView.ExpandAll();
					this.m_treeViewComboBoxFolder.TreeView.SelectedNode = this.m_treeNodeFolder;
					this.m_SelTreeNode = this.m_treeNodeFolder;
				}
			}
		}

		public string FullPathName
		{
			get
			{
				return this.m_strFullPathName;
			}
		}

		public TreeNode NewTreeNode
		{
			get
			{
				return this.m_newTreeNode;
			}
		}

		public _FormNewCreateFolder()
		{
			this.InitializeComponent();
			this.m_labelFoldername.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_FolderName;
			this.m_labelCreatePosition.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Label_CreatePosition;
			this.m_buttonCancleAdd.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
			this.m_buttonCreateFolder.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Button_Creat;
			this.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_CreateFolder;
			this.m_treeNodeFolder = null;
			this.m_SelTreeNode = null;
			this.m_strFullPathName = string.Empty;
			this.m_newTreeNode = null;
			this.m_imagelist = new ImageList();
			this.m_imagelist.Images.Add(SuperMap.Desktop.UI.Properties.ControlsResources.Image_Folder16);
			this.m_treeViewComboBoxFolder.TreeView.ImageList = this.m_imagelist;
			// Keeps m_SelTreeNode in step with the user's choice in the drop-down tree.
			this.m_treeViewComboBoxFolder.TreeView.AfterSelect += new TreeViewEventHandler(this.TreeView_AfterSelect);
		}

		private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				this.m_SelTreeNode = e.Node;
			}
			catch
			{
			}
		}

		private void m_buttonCreateFolder_Click(object sender, EventArgs e)
		{
			try
			{
				// If no node is selected or its Tag is null, the exception is swallowed and the
				// dialog stays open with no result set.
				string parentPath = this.m_SelTreeNode.Tag.ToString();
				string folderPath = parentPath + "\\" + this.m_textBoxFolderName.Text;
				// When the folder already exists, no node is built but the result is still OK, so
				// callers must check NewTreeNode for null.
				if (!Directory.Exists(folderPath))
				{
					Directory.CreateDirectory(folderPath);
					this.m_newTreeNode = new TreeNode();
					this.m_newTreeNode.Text = this.m_textBoxFolderName.Text;
					this.m_newTreeNode.Tag = folderPath;
					// Index 0 is the single folder image added to the image list in the
					// constructor.
					this.m_newTreeNode.ImageIndex = 0;
					this.m_newTreeNode.SelectedImageIndex = 0;
				}
				this.DialogResult = DialogResult.OK;
			}
			catch
			{
			}
		}

		private void m_buttonCancleAdd_Click(object sender, EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.Cancel;
			}
			catch
			{
			}
		}

		private void m_textBoxFolderName_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// The Create button is disabled whenever the name box is empty.
				if (this.m_textBoxFolderName.Text.Length == 0)
				{
					this.m_buttonCreateFolder.Enabled = false;
				}
				else
				{
					this.m_buttonCreateFolder.Enabled = true;
				}
			}
			catch
			{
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
			this.m_labelFoldername = new UILabel();
			this.m_textBoxFolderName = new UITextBox();
			this.m_labelCreatePosition = new UILabel();
			this.m_buttonCancleAdd = new UIButton();
			this.m_buttonCreateFolder = new UIButton();
			this.m_treeViewComboBoxFolder = new ComboBoxTreeView();
			base.SuspendLayout();
			this.m_labelFoldername.AutoSize = true;
			this.m_labelFoldername.Location = new Point(9, 9);
			this.m_labelFoldername.Name = "m_labelFoldername";
			this.m_labelFoldername.Size = new Size(71, 12);
			this.m_labelFoldername.TabIndex = 0;
			this.m_labelFoldername.Text = "FolderName:";
			this.m_textBoxFolderName.Location = new Point(110, 6);
			this.m_textBoxFolderName.Name = "m_textBoxFolderName";
			this.m_textBoxFolderName.Size = new Size(168, 21);
			this.m_textBoxFolderName.TabIndex = 1;
			this.m_textBoxFolderName.TextChanged += new EventHandler(this.m_textBoxFolderName_TextChanged);
			this.m_labelCreatePosition.AutoSize = true;
			this.m_labelCreatePosition.Location = new Point(9, 39);
			this.m_labelCreatePosition.Name = "m_labelCreatePosition";
			this.m_labelCreatePosition.Size = new Size(95, 12);
			this.m_labelCreatePosition.TabIndex = 5;
			this.m_labelCreatePosition.Text = "CreatePosition:";
			this.m_buttonCancleAdd.DialogResult = DialogResult.Cancel;
			this.m_buttonCancleAdd.Location = new Point(205, 62);
			this.m_buttonCancleAdd.Name = "m_buttonCancleAdd";
			this.m_buttonCancleAdd.Size = new Size(75, 23);
			this.m_buttonCancleAdd.TabIndex = 9;
			this.m_buttonCancleAdd.Text = "Cancle";
			this.m_buttonCancleAdd.UseVisualStyleBackColor = true;
			this.m_buttonCancleAdd.Click += new EventHandler(this.m_buttonCancleAdd_Click);
			this.m_buttonCreateFolder.Location = new Point(124, 62);
			this.m_buttonCreateFolder.Name = "m_buttonCreateFolder";
			this.m_buttonCreateFolder.Size = new Size(75, 23);
			this.m_buttonCreateFolder.TabIndex = 8;
			this.m_buttonCreateFolder.Text = "Create";
			this.m_buttonCreateFolder.UseVisualStyleBackColor = true;
			this.m_buttonCreateFolder.Click += new EventHandler(this.m_buttonCreateFolder_Click);
			this.m_treeViewComboBoxFolder.DrawMode = DrawMode.OwnerDrawFixed;
			this.m_treeViewComboBoxFolder.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_treeViewComboBoxFolder.FormattingEnabled = true;
			this.m_treeViewComboBoxFolder.Location = new Point(110, 34);
			this.m_treeViewComboBoxFolder.Name = "m_treeViewComboBoxFolder";
			this.m_treeViewComboBoxFolder.Size = new Size(169, 22);
			this.m_treeViewComboBoxFolder.TabIndex = 6;
			base.AcceptButton = this.m_buttonCreateFolder;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = this.m_buttonCancleAdd;
			base.ClientSize = new Size(285, 91);
			base.Controls.Add(this.m_buttonCancleAdd);
			base.Controls.Add(this.m_buttonCreateFolder);
			base.Controls.Add(this.m_treeViewComboBoxFolder);
			base.Controls.Add(this.m_labelCreatePosition);
			base.Controls.Add(this.m_textBoxFolderName);
			base.Controls.Add(this.m_labelFoldername);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "_FormNewCreateFolder";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			base.SizeGripStyle = SizeGripStyle.Hide;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "CreateFolder";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
