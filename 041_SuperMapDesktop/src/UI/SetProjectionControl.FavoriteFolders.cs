/*
 * Drives the favorites tree and list of a projection-setting control: right-click menus, new
 * folders, deleting and renaming files and folders on disk, and applying a coordinate system read
 * from a favorite file. Tree nodes and list items hold a full disk path in their Tag, and a path
 * with an extension is treated as a file while one without is a folder. Mouse-up stores the
 * right-clicked node in m_currentFavoriteNode, which Expand, Apply and the tree branch of New
 * Folder read, while the delete, rename and key handlers act on m_CurNode, and m_bFromListView
 * picks the list or the tree as the target. The list is virtual, so each change to m_listViewItems
 * is followed by resetting VirtualListSize and Invalidate. Most handlers swallow any exception in
 * an empty catch, so a failure leaves earlier steps done and shows nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI {
	internal partial class SetProjectionControl : UIUserControl {

		/// <summary>
		/// Hides the FView menu item on every mouse-up, but sets up the rest of the menu only for a
		/// right-click that lands on a node of m_treeView.
		/// </summary>
		private void m_treeViewfavorite_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			try {
				TreeNode node = m_treeView.GetNodeAt(e.X, e.Y);
				this.m_ToolStripMenuItemFView.Visible = false;
				if (e.Button == System.Windows.Forms.MouseButtons.Right) {
					bool bGroup = false;
					string strTag = string.Empty;
					if (node != null) {
						this.m_ToolStripMenuItemExportPrjInfoFromFavorite.Visible = false;
						m_ToolStripMenuItemDelFromDisk.Enabled = true;
						this.m_ToolStripMenuItemReNameDiskFile.Enabled = true;

						// The highlight is set here and is not cleared in this handler.
						node.BackColor = Color.LightBlue;
						// A non-empty extension marks a file node, so a Tag like "C:\fav\a.xml"
						// gives ".xml" and takes the file branch, while a folder path gives "" and
						// takes the else branch.
						strTag = System.IO.Path.GetExtension(node.Tag.ToString());
						if (strTag.Length > 0) {
							m_ToolStripMenuItemExpand.Visible = false;
							this.toolStripSeparator2.Visible = true;
							m_ToolStripMenuItemNewFolder.Visible = true;
							this.m_ToolStripMenuItemDelFromDisk.Visible = true;
							this.m_ToolStripMenuItemReNameDiskFile.Visible = true;
						} else {
							m_ToolStripMenuItemExpand.Visible = true;
							m_ToolStripMenuItemExpand.Enabled = true;
							//设置单级展开节点开关名称
							if (node.Nodes.Count > 0) {
								if (!node.IsExpanded) {
									m_ToolStripMenuItemExpand.Text = ControlsResources.String_Expand;
								} else {
									m_ToolStripMenuItemExpand.Text = ControlsResources.String_Collapse;
								}
							} else {
								m_ToolStripMenuItemExpand.Enabled = false;
							}
							// The root favorites node keeps New Folder, Delete and Rename hidden,
							// so it can't be removed or renamed from this menu.
							if (!node.Text.Equals(ControlsResources.String_MyFavorite)) {
								bGroup = true;
							}
							this.toolStripSeparator2.Visible = bGroup;
							m_ToolStripMenuItemNewFolder.Visible = bGroup;
							this.m_ToolStripMenuItemDelFromDisk.Visible = bGroup;
							this.m_ToolStripMenuItemReNameDiskFile.Visible = bGroup;
						}
						//当前选择的坐标系节点
						m_currentFavoriteNode = node;
					}
				}
			} catch {
			}
		}

		private void m_ToolStripMenuItemExpand_Click(object sender, EventArgs e) {
			try {
				// Toggles the node stored by the last right-click. If none was stored yet, the
				// access throws and is swallowed.
				if (m_currentFavoriteNode.IsExpanded) {
					m_currentFavoriteNode.Collapse();
				} else {
					m_currentFavoriteNode.Expand();
				}
			} catch {
			}
		}
		private void m_ToolStripMenuItemApply_Click(object sender, EventArgs e) {
			try {
				// Reads the coordinate system from the file at the node's path. The event is
				// raised only when reading gave a result and someone subscribed.
				m_prjCoordSys = SuperMap.Desktop.CommonToolkit.PrjCoordSysWrap.GetPrjCoordSysFromFile(m_currentFavoriteNode.Tag.ToString());
				if (m_prjCoordSys != null && ApplySelectedPrjCoordSys != null) {
					ApplySelectedPrjCoordSys(this, e);
				}
			} catch {
			}
		}
		//取得一个有效的文件夹名字
		private void GetValidFolderName(string strPath, ref string strFoldername, int nIndex) {
			// Returns through the ref argument a folder name that doesn't exist under strPath,
			// adding "_n" and recursing until a free name is found. Call with nIndex 0. Example:
			// "New Folder" exists, so it tries "New Folder_1". That exists too, so "_1" is
			// stripped and "New Folder_2" is tried.
			try {
				string strFullpath = strPath + @"\" + strFoldername;
				if (System.IO.Directory.Exists(strFullpath)) {
					if (nIndex > 0) {//把上一次加进的无效的名称去掉
						// The length removed follows nIndex, so at 10 the three characters "_10"
						// are stripped before "_11" is added.
						strFoldername = strFoldername.Remove(strFoldername.Length - ("_" + nIndex.ToString()).Length);
					}
					nIndex++;//这里这么处理可以避免使用getValidFoldername里面的if控制子文件名称，造成不增加子文件名的情况
					strFoldername = strFoldername + "_" + nIndex.ToString();
					GetValidFolderName(strPath, ref strFoldername, nIndex);
				}
			} catch {
			}
		}
		/// <summary>
		/// Creates the directory on disk as well as the node. The node gets the folder image index
		/// 4, the same one the list items use, and the favorites context menu.
		/// </summary>
		private TreeNode GetNewTreeNode(string strname, string strTag) {
			TreeNode newTreeNode = new TreeNode();
			try {
				newTreeNode.Text = strname;
				newTreeNode.Tag = strTag;
				System.IO.Directory.CreateDirectory(strTag);
				newTreeNode.ToolTipText = strTag;
				newTreeNode.ImageIndex = 4;
				newTreeNode.SelectedImageIndex = 4;
				newTreeNode.Name = ControlsResources.String_Favorite;
				newTreeNode.ContextMenuStrip = m_contextMenuStripFavorite;
			} catch {
			}
			return newTreeNode;
		}
		private void m_ToolStripMenuItemNewFolder_Click(object sender, EventArgs e) {
			try {
				// From the list view the folder goes under the selected tree node. From the tree
				// it goes under the right-clicked node, or under that node's parent when it is a
				// file.
				if (m_bFromListView) {
					string strFoldername = CoreResources.String_NewFolder;
					GetValidFolderName(m_treeView.SelectedNode.Tag.ToString(), ref strFoldername, 0);
					string strPathName = m_treeView.SelectedNode.Tag + @"\" + strFoldername;
					//界面对象
					ListViewItem item = new ListViewItem(strFoldername, 4);
					item.SubItems.Add("");
					item.SubItems.Add("");
					item.Tag = strPathName;
					m_listViewItems.Add(item);
					// The virtual list shows only VirtualListSize items, so it must grow with
					// m_listViewItems before the new item can be seen.
					m_listView.VirtualListSize = m_listViewItems.Count;
					m_listView.Invalidate();
					m_listView.EnsureVisible(m_listViewItems.Count - 1);

					TreeNode newFolderNode = GetNewTreeNode(strFoldername, strPathName);
					m_treeView.SelectedNode.Nodes.Add(newFolderNode);
					// Only enables label editing on the tree; no edit is started on the new node.
					newFolderNode.TreeView.LabelEdit = true;
				} else {
					TreeNode node = null;
					if (System.IO.Path.GetExtension(m_currentFavoriteNode.Tag.ToString()).Length > 0) {
						node = m_currentFavoriteNode.Parent;
					} else {
						node = m_currentFavoriteNode;
					}
					string strFoldername = CoreResources.String_NewFolder;
					GetValidFolderName(node.Tag.ToString(), ref strFoldername, 0);
					string strPathName = node.Tag.ToString() + @"\" + strFoldername;
					TreeNode newFolderNode = GetNewTreeNode(strFoldername, strPathName);
					node.Nodes.Add(newFolderNode);
					node.Expand();
					//将添加的节点设置为编辑状态
					newFolderNode.TreeView.LabelEdit = true;
					// The list is updated only when the selected tree node is m_CurNode.
					if (m_treeView.SelectedNode == m_CurNode) {
						ListViewItem item = new ListViewItem(strFoldername, 4);
						item.SubItems.Add("");
						item.SubItems.Add("");
						item.Tag = strPathName;
						m_listViewItems.Add(item);
						m_listView.VirtualListSize = m_listViewItems.Count;
						m_listView.Invalidate();
					}
				}
			} catch {
			}
		}
		//提示后，删除文件或文件夹
		private bool DelectFileOrFolderFormDisk(string strPathname) {
			// Asks for confirmation on every call. A path that is not an existing file is deleted
			// as a directory with all its contents. Returns true only when the user chose Yes and
			// the delete did not throw.
			bool bResult = false;
			try {
				if (GetDialogResult() == DialogResult.Yes) {
					if (System.IO.File.Exists(strPathname)) {
						System.IO.File.Delete(strPathname);
					} else {
						//连文件夹中得文件都删了
						System.IO.Directory.Delete(strPathname, true);
					}
					bResult = true;
				}
			} catch {
			}
			return bResult;
		}
		//从列表和磁盘中删除
		private void m_ToolStripMenuItemDelFromDisk_Click(object sender, EventArgs e) {
			try {
				//先提示
				if (m_bFromListView) {
					// Walks the selected indices from highest to lowest so RemoveAt doesn't shift
					// items still to be handled. Each item gets its own confirmation prompt.
					for (int n = m_listView.SelectedIndices.Count - 1; n >= 0; n--) {
						int idx = m_listView.SelectedIndices[n];
						string strPathName = m_listViewItems[idx].Tag as string;
						if (DelectFileOrFolderFormDisk(strPathName)) {
							// The matching tree child is found by the item's display text under
							// the selected tree node.
							TreeNode curNodeGroup = GetCurrentTreeNodeByName(m_treeView.SelectedNode, m_listViewItems[idx].Text);
							if (curNodeGroup != null) {
								curNodeGroup.Remove();
							}
							m_listViewItems.RemoveAt(idx);
						}
					}
					m_listView.VirtualListSize = m_listViewItems.Count;
					m_listView.Invalidate();
				} else {
					// If the deleted node is the one the list shows, the whole list is cleared;
					// otherwise only the list item whose text matches the node's text is removed.
					string strFilename = m_CurNode.Tag.ToString();
					if (DelectFileOrFolderFormDisk(strFilename)) {
						if (m_treeView.SelectedNode == m_CurNode) {
							m_listViewItems.Clear();
							m_listView.VirtualListSize = m_listViewItems.Count;
							m_listView.Invalidate();
						} else {
							for (int n = 0; n < m_listView.Items.Count; n++) {
								if (m_listView.Items[n].Text == m_CurNode.Text) {
									m_listViewItems.RemoveAt(n);
									m_listView.VirtualListSize = m_listViewItems.Count;
									m_listView.Invalidate();
									break;
								}
							}
						}
						m_CurNode.Remove();
					}
				}
			} catch {
			}
		}
		//重命名硬盘中物理文件
		private void m_ToolStripMenuItemReNameDiskFile_Click(object sender, EventArgs e) {
			try {
				// Only starts label editing, on the first selected list item or on m_CurNode. The
				// change on disk is not made here.
				if (m_bFromListView) {
					m_listView.LabelEdit = true;
					m_listViewItems[m_listView.SelectedIndices[0]].BeginEdit();
				} else {
					this.m_treeView.LabelEdit = true;
					m_CurNode.BeginEdit();
				}
			} catch {
			}
		}
		//重命名硬盘中的文件
		private bool ReNameFileOnDisk(string strOldName, string strNewName) {
			bool bResult = false;
			try {
				// Refuses to overwrite: nothing moves unless the source file exists and the target
				// does not.
				if (System.IO.File.Exists(strOldName) && !System.IO.File.Exists(strNewName)) {
					System.IO.File.Move(strOldName, strNewName);
					bResult = true;
				}
			} catch {
			}
			return bResult;
		}
		//重命名硬盘中的目录
		private bool ReNameFolderOnDisk(string strOldName, string strNewName, bool bRefresh) {
			bool bResult = false;
			try {
				// Same rule for directories. With bRefresh the whole favorites tree is removed and
				// rebuilt, so node references held from before point at nodes no longer in the
				// tree.
				if (System.IO.Directory.Exists(strOldName) && !System.IO.Directory.Exists(strNewName)) {
					System.IO.Directory.Move(strOldName, strNewName);
					if (bRefresh) {
						m_treeView.Nodes.Remove(m_favoriteFolder);
						InitializeMyFavoriteTree();
					}
					bResult = true;
				}
			} catch {
			}
			return bResult;
		}
		//重命名操作
		private void m_treeViewfavorite_KeyDown(object sender, KeyEventArgs e) {
			try {
				// Only unmodified Delete and F2 are handled, and neither works on the root
				// favorites node. Ctrl+F or Ctrl+F3 moves focus to the search box.
				if (!e.Control && !e.Shift && !e.Alt) {
					if (e.KeyCode == Keys.Delete && !m_CurNode.Text.Equals(ControlsResources.String_MyFavorite)) {
						string strPathname = m_CurNode.Tag as string;
						// Deletes on disk, then removes the tree node and the matching list items.
						if (DelectFileOrFolderFormDisk(strPathname)) {
							if (m_treeView.SelectedNode == m_CurNode) {
								m_listViewItems.Clear();
							} else {
								// Removes only the first list item whose text matches the node's
								// text.
								for (int n = 0; n < m_listViewItems.Count; n++) {
									if (m_listViewItems[n].Text == m_CurNode.Text) {
										m_listViewItems.RemoveAt(n);
										break;
									}
								}
							}
							m_listView.VirtualListSize = m_listViewItems.Count;
							m_listView.Invalidate();
							m_CurNode.Remove();
						}
					}
					if (e.KeyCode == Keys.F2 && !m_CurNode.Text.Equals(ControlsResources.String_MyFavorite)) {
						m_treeViewfavorite.LabelEdit = true;
						m_CurNode.BeginEdit();
					}
				} else if (e.Control) {
					if (e.KeyCode == Keys.F || e.KeyCode == Keys.F3) {
						m_toolStripTextBoxSearch.Focus();
					}
				}
			} catch {
			}
		}
		private void m_treeView_BeforeSelect(object sender, TreeViewCancelEventArgs e) {
		}
		/// <summary>
		/// With a path on the selected node, a folder is created under it in both list and tree; a
		/// node without a Tag falls back to the create-group handler.
		/// </summary>
		private void m_toolStripButtonNewGroup_Click(object sender, EventArgs e) {
			try {
				if (m_treeView.SelectedNode.Tag != null) {
					string strFoldername = CoreResources.String_NewFolder;
					GetValidFolderName(m_treeView.SelectedNode.Tag.ToString(), ref strFoldername, 0);
					string strPathName = m_treeView.SelectedNode.Tag + @"\" + strFoldername;
					ListViewItem item = new ListViewItem(strFoldername, 4);
					item.SubItems.Add("");
					item.SubItems.Add("");
					item.Tag = strPathName;
					m_listViewItems.Add(item);
					m_listView.VirtualListSize = m_listViewItems.Count;
					m_listView.Invalidate();
					//在树结构中创建
					TreeNode newFolderNode = GetNewTreeNode(strFoldername, strPathName);
					m_treeView.SelectedNode.Nodes.Add(newFolderNode);
					newFolderNode.TreeView.LabelEdit = true;
				} else {
					m_ToolStripMenuItemCreateGroup_Click(sender, e);
				}
			} catch {
			}
		}
		private void m_toolStripButtonNewCoordSys_Click(object sender, EventArgs e) {
			try {
				// Uses the same handler as the list view's create command.
				m_toolStripMenuItemListViewCreate_Click(sender, e);
			} catch {
			}
		}
		private void m_toolStripButtonApply_Click(object sender, EventArgs e) {
			try {
				// Applies only after a selection has set m_bSelectedData, a coordinate system is
				// loaded, a subscriber exists and the user confirms.
				if (m_bSelectedData && m_prjCoordSys != null && ApplySelectedPrjCoordSys != null) {
					string strMessage = ControlsResources.String_message_Apply;
					if (MessageBox.Show(strMessage, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo) == DialogResult.Yes) {
						ApplySelectedPrjCoordSys(this, e);
					}
				}
			} catch {
			}
		}
		private DialogResult GetDialogResult() {
			// Shows a Yes/No warning and returns the button chosen. Callers go ahead only on Yes.
			DialogResult result = DialogResult.No;
			string strMessage = ControlsResources.String_DelSelectedItem_Warning;
			string strCaption = CommonToolkit.GetMessageBoxTitle();
			result = MessageBox.Show(strMessage, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			return result;
		}
		private void m_textBoxDescription_TextChanged(object sender, EventArgs e) {
		}
		private void m_treeViewfavorite_AfterSelect(object sender, TreeViewEventArgs e) {
		}
		protected override void Dispose(bool disposing) {
			// Designer components are disposed only on an explicit dispose, and the base class is
			// always called after.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
