/*
 * A wizard step that lets the user pick the data to publish, either the current workspace or an
 * existing zip file, and writes that choice into the container's MapReleaseData when Save is
 * called. The constructors preselect the current workspace, fill the file box from the cache
 * directory, and call SetControlEnable. SetControlEnable enables options by login state and tells
 * the container whether the step may advance. LoadData restores the OnlyZip flag. Save initializes
 * the release data from the active workspace and the selected tree nodes, or from the chosen file
 * path.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// iMapRelease服务向导-选择数据
	/// </summary>
	internal class _ControlStepSelectData : _ControlStep
	{
		private System.ComponentModel.IContainer components;
		private Panel m_panel;
		private UIRadioButton m_radioButtonExistData;
		private UIRadioButton m_radioButtonCurrentData;
		private UILabel m_label;
		private UICheckBox m_checkBoxOnlyZip;
		private UITextBoxWithButton m_textBoxLocalData;

		// 当前工作空间数据
		public bool IsCurrentData
		{
			get
			{
				return m_radioButtonCurrentData.Checked;
			}
		}

		// 本地数据
		public string LocalData
		{
			get
			{
				return m_textBoxLocalData.Text;
			}
		}

		// 标题
		public override string StepTitle
		{
			get
			{
				return NetServicesResources.String_iMapRelease_StepSelectData;
			}
		}

		#region 构造函数

		/// <summary>
		/// Unlike the container constructor, this one leaves the file box's filter and initial
		/// directory at their designer values.
		/// </summary>
		public _ControlStepSelectData()
		{
			this.InitializeComponent();
			this.InitializeResources();

			// 默认
			m_radioButtonCurrentData.Checked = true;

			this.SetControlEnable();
			this.RefreshControl();
		}

		public _ControlStepSelectData(_FormMapReleaseWizard container)
			: base(container)
		{
			this.InitializeComponent();
			this.InitializeResources();

			// 默认
			m_radioButtonCurrentData.Checked = true;
			// The picker takes a single file, filtered by the resource filter, and opens in the
			// cache root that RefreshControl also scans.
			m_textBoxLocalData.MultiSelect = false;
			m_textBoxLocalData.Filter = NetServicesResources.String_iMapRelease_StepSelectData_Filter;
			m_textBoxLocalData.InitialDirectory = iMapReleaseData.CacheRootPathFull;

			// Current workspace is checked at this point, so the middle button flag is true even
			// while the file box is empty.
			this.SetControlEnable();
			this.RefreshControl();
		}

		#endregion
		private void InitializeResources()
		{
			m_label.Text = NetServicesResources.String_iMapRelease_StepSelectData_Label;
			m_radioButtonCurrentData.Text = NetServicesResources.String_iMapRelease_StepSelectData_RadioButtonCurrentWs;
			m_radioButtonExistData.Text = NetServicesResources.String_iMapRelease_StepSelectData_RadioButtonExistData;
			m_checkBoxOnlyZip.Text = NetServicesResources.String_iMapRelease_StepSelectData_CheckBoxOnlyZip;

		}
		/// <summary>
		/// Both radio buttons sit in the same panel, so this handler also runs when the user
		/// switches back to the current workspace; enable states refresh either way, but the file
		/// box is refilled only when existing data becomes selected.
		/// </summary>
		private void m_radioButtonExistData_CheckedChanged(object sender, EventArgs e)
		{
			this.SetControlEnable();

			if (m_radioButtonExistData.Checked)
			{
				this.RefreshControl();
			}
		}

		/// <summary>
		/// Without login, only the current-workspace path can be used: the existing-data radio, the
		/// file box and OnlyZip are all disabled. OnlyZip is editable only for current-workspace
		/// publishing, and the middle flag passed to the container is true when the current
		/// workspace is chosen or a file path has been entered.
		/// </summary>
		private void SetControlEnable()
		{
			m_checkBoxOnlyZip.Enabled = (UserConfig.User.IsLogin && m_radioButtonCurrentData.Checked);
			this.m_radioButtonExistData.Enabled = UserConfig.User.IsLogin;
			this.m_textBoxLocalData.Enabled = UserConfig.User.IsLogin && m_radioButtonExistData.Checked;

			this.Container.InvokeSetButtonsEnabled(true, IsCurrentData || !String.IsNullOrEmpty(LocalData), true);
		}

		/// <summary>
		/// Fills the box only while it is empty, so a path the user chose is never overwritten; it
		/// takes the first top-level *.zip in the cache root in the order GetFiles returns, e.g.
		/// with a.zip and b.zip present, whichever comes first in the array.
		/// </summary>
		private void RefreshControl()
		{
			// 默认取缓存目录下的数据
			if (String.IsNullOrEmpty(m_textBoxLocalData.Text))
			{
				DirectoryInfo directory = new DirectoryInfo(iMapReleaseData.CacheRootPathFull);
				if (directory.Exists)
				{
					FileInfo[] files = directory.GetFiles("*.zip", SearchOption.TopDirectoryOnly);
					if (files != null && files.Length > 0)
					{
						m_textBoxLocalData.Text = files[0].FullName;
					}
				}
			}
		}

		/// <summary>
		/// Without login, OnlyZip is forced to true; enable states are recomputed because login may
		/// have changed since construction.
		/// </summary>
		public override void LoadData()
		{
			m_checkBoxOnlyZip.Checked = UserConfig.User.IsLogin ? Container.MapReleaseData.OnlyZip : true;
			this.SetControlEnable();
		}

		public override bool Save()
		{
			bool result = false;
			if (IsCurrentData)
			{
                result = Container.MapReleaseData.InitializeByWorkspace(Application.ActiveApplication.Workspace);
                #region 从工作空间目录树中获取待发布的地图和场景
                // Map names come from selected nodes directly under the maps node; scenes are
                // gathered only when no map is selected, so a map selection takes precedence over
                // any selected scene.
                if (result)
				{
					WorkspaceControlManager workspaceManager = UI.CommonToolkit.GetWorkspaceManager();
					SuperMap.UI.WorkspaceTree workspaceTree = workspaceManager.WorkspaceTree;
					System.Collections.Generic.List<string> listMap = new System.Collections.Generic.List<string>();
					System.Collections.Generic.List<string> listScene = new System.Collections.Generic.List<string>();
					foreach (TreeNode treeNode in workspaceTree.SelectedNodes)
					{
						if (treeNode.Parent == workspaceTree.MapsNode)
						{
							listMap.Add(treeNode.Text);
						}
					}
					// 仅在地图为空时才获取场景
					if (listMap.Count==0)
					{
						foreach (TreeNode treeNode in workspaceTree.SelectedNodes)
						{
							if (treeNode.Parent == workspaceTree.ScenesNode)
							{
								listScene.Add(treeNode.Text);
							}
						}
					}
					
					#region 赋值
					// 目前地图和场景只取第一个
					if (listMap.Count > 0 || listScene.Count > 0 )
					{
                        // Both fields are cleared first so a stale value cannot remain; e.g.
                        // selecting maps "A" and "B" gives Map = "A", Scene = "". With nothing
                        // selected, the item keeps what InitializeByWorkspace set.
                        iMapReleaseItem item = Container.MapReleaseData.Preload.Item;
						item.Map = "";
						item.Scene = "";
						if (listMap.Count > 0)
						{
                            item.Map = listMap[0];
						}

                        if (listScene.Count > 0)
						{
                            item.Scene = listScene[0];
						}
					}
					#endregion
				}
                #endregion
			}
			else
			{
                // The path is passed as typed; SetControlEnable keeps the step from advancing
                // while it is empty.
                result = Container.MapReleaseData.InitializeByLocalData(LocalData);
			}

		    // OnlyZip is stored even when initialization failed.
		    Container.MapReleaseData.OnlyZip = m_checkBoxOnlyZip.Checked;
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both radio buttons are placed in m_panel, which makes them mutually exclusive; only the
		/// existing-data button has a CheckedChanged handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_label = new UILabel();
			this.m_panel = new Panel();
			this.m_checkBoxOnlyZip = new UICheckBox();
			this.m_textBoxLocalData = new UITextBoxWithButton();
			this.m_radioButtonExistData = new UIRadioButton();
			this.m_radioButtonCurrentData = new UIRadioButton();
			this.m_panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_label
			// 
			this.m_label.AutoSize = true;
			this.m_label.BackColor = Color.Transparent;
			this.m_label.Location = new Point(33, 16);
			this.m_label.Name = "m_label";
			this.m_label.Size = new Size(137, 12);
			this.m_label.TabIndex = 1;
			this.m_label.Text = "Please select the data";
			// 
			// m_panel
			// 
			this.m_panel.BorderStyle = BorderStyle.FixedSingle;
			this.m_panel.Controls.Add(this.m_checkBoxOnlyZip);
			this.m_panel.Controls.Add(this.m_textBoxLocalData);
			this.m_panel.Controls.Add(this.m_radioButtonExistData);
			this.m_panel.Controls.Add(this.m_radioButtonCurrentData);
			this.m_panel.Location = new Point(18, 48);
			this.m_panel.Name = "m_panel";
			this.m_panel.Size = new Size(513, 123);
			this.m_panel.TabIndex = 0;
			// 
			// m_checkBoxOnlyZip
			// 
			this.m_checkBoxOnlyZip.AutoSize = true;
			this.m_checkBoxOnlyZip.BackColor = Color.Transparent;
			this.m_checkBoxOnlyZip.Location = new Point(213, 27);
			this.m_checkBoxOnlyZip.Name = "m_checkBoxOnlyZip";
			this.m_checkBoxOnlyZip.Size = new Size(66, 16);
			this.m_checkBoxOnlyZip.TabIndex = 1;
			this.m_checkBoxOnlyZip.Text = "OnlyZip";
			this.m_checkBoxOnlyZip.UseVisualStyleBackColor = false;
			// 
			// m_textBoxLocalData
			// 
			this.m_textBoxLocalData.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.m_textBoxLocalData.Description = "";
			this.m_textBoxLocalData.FileDialogType = FileDialogType.OpenFile;
			this.m_textBoxLocalData.Filter = "";
			this.m_textBoxLocalData.InitialDirectory = null;
			this.m_textBoxLocalData.Location = new Point(213, 64);
			this.m_textBoxLocalData.MultiSelect = false;
			this.m_textBoxLocalData.Name = "m_textBoxLocalData";
			this.m_textBoxLocalData.Size = new Size(202, 21);
			this.m_textBoxLocalData.TabIndex = 3;
			this.m_textBoxLocalData.Title = "打开";
			// 
			// m_radioButtonExistData
			// 
			this.m_radioButtonExistData.AutoSize = true;
			this.m_radioButtonExistData.BackColor = Color.Transparent;
			this.m_radioButtonExistData.Location = new Point(70, 64);
			this.m_radioButtonExistData.Name = "m_radioButtonExistData";
			this.m_radioButtonExistData.Size = new Size(131, 16);
			this.m_radioButtonExistData.TabIndex = 2;
			this.m_radioButtonExistData.TabStop = true;
			this.m_radioButtonExistData.Text = "The exist zip data";
			this.m_radioButtonExistData.UseVisualStyleBackColor = false;
			this.m_radioButtonExistData.CheckedChanged += new EventHandler(this.m_radioButtonExistData_CheckedChanged);
			// 
			// m_radioButtonCurrentData
			// 
			this.m_radioButtonCurrentData.AutoSize = true;
			this.m_radioButtonCurrentData.BackColor = Color.Transparent;
			this.m_radioButtonCurrentData.Location = new Point(70, 26);
			this.m_radioButtonCurrentData.Name = "m_radioButtonCurrentData";
			this.m_radioButtonCurrentData.Size = new Size(125, 16);
			this.m_radioButtonCurrentData.TabIndex = 0;
			this.m_radioButtonCurrentData.TabStop = true;
			this.m_radioButtonCurrentData.Text = "Current workspace";
			this.m_radioButtonCurrentData.UseVisualStyleBackColor = false;
			// 
			// _ControlStepSelectData
			// 
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.m_label);
			this.Controls.Add(this.m_panel);
			this.Name = "_ControlStepSelectData";
			this.Size = new Size(566, 235);
			this.m_panel.ResumeLayout(false);
			this.m_panel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
