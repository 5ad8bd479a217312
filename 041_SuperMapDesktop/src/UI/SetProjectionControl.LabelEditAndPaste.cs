/*
 * Handles renaming, copying, pasting, deleting, editing and selecting coordinate systems, their
 * groups and favorite files in the tree and list view of the projection browser. Geographic and
 * projected systems live in two nested dictionaries, keyed by group name and then by coordinate
 * system caption. They are mirrored row by row in m_listViewItems, which backs the virtual list
 * view through VirtualListSize, and _ProjectionLoad writes them to the XML file. Favorites differ:
 * their list rows and tree nodes carry a disk path in Tag. Copy fills m_listCurItemsSelected and
 * clears m_listCurNode, and paste reads both buffers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;
using SuperMap.UI;
using Environment = System.Environment;

namespace SuperMap.Desktop.UI
{
	internal partial class SetProjectionControl : UIUserControl
	{
		/// <summary>
		/// Renames or creates a favorite entry, using the node's Tag as its disk path. When the
		/// edited node is m_CurNode, the file or folder is renamed on disk, and the node changes
		/// only if that succeeds. Otherwise the node is treated as a new folder, which is created
		/// unless a folder with that name already exists. In the call shown in
		/// m_treeView_AfterLabelEdit, the label is never null or empty.
		/// </summary>
		private void m_treeViewfavorite_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			try
			{
				TreeNode treeNode = e.Node;
				if (e.Label.Length > 0)
				{
					string fileName = e.Label;
					bool isFile = false;
					// A tag with an extension marks a file, so the saved name gets ".xml" added.
					// For example, label "Local" on a node tagged "C:\Fav\a.xml" under "C:\Fav"
					// gives "C:\Fav\Local.xml".
					if (Path.GetExtension(treeNode.Tag.ToString()).Length > 0)
					{
						fileName += ".xml";
						isFile = true;
					}
					string newPath = treeNode.Parent.Tag + "\\" + fileName;
					if (m_CurNode == treeNode)
					{
						bool renamed = false;
						// The third argument tells the folder rename whether the tree node has
						// children.
						renamed = ((!isFile) ? ReNameFolderOnDisk(m_CurNode.Tag.ToString(), newPath, e.Node.Nodes.Count > 0) : ReNameFileOnDisk(m_CurNode.Tag.ToString(), newPath));
						if (renamed)
						{
							string oldText = treeNode.Text;
							treeNode.Tag = newPath;
							treeNode.ToolTipText = newPath;
							treeNode.Text = e.Label;
							// The list shows the children of the selected tree node, so the
							// renamed entry has a row only when its parent is selected. Only the
							// first row whose text matches the old name is updated.
							if (m_treeView.SelectedNode == m_CurNode.Parent)
							{
								for (int i = 0; i < m_listViewItems.Count; i++)
								{
									if (m_listViewItems[i].Text == oldText)
									{
										m_listViewItems[i].Text = e.Label;
										// The virtual list view draws from m_listViewItems, so it
										// is redrawn to show the changed text.
										m_listView.Invalidate();
										break;
									}
								}
							}
						}
						else
						{
							// A failed rename on disk cancels the edit, so the node keeps its old
							// label.
							e.CancelEdit = true;
						}
					}
					else if (Directory.Exists(newPath))
					{
						e.CancelEdit = true;
					}
					else
					{
						// A node other than m_CurNode is taken as a freshly added folder: the
						// label becomes the folder name and the directory is created.
						Directory.CreateDirectory(newPath);
						treeNode.Text = e.Label;
						treeNode.Tag = newPath;
						treeNode.ToolTipText = newPath;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Applies a list view label edit in one of three ways. Rows with a Tag are favorites and
		/// are renamed on disk. While m_NewNode and m_CurNode are set, the edit names a newly added
		/// group. Any other row is a coordinate system or group rename, passed to the two rename
		/// helpers.
		/// </summary>
		private void m_listView_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			try
			{
				if (e.Label.Length == 0)
				{
					return;
				}
				// The edited row is found through the first selected index, not through e.Item.
				ListViewItem listViewItem = m_listViewItems[m_listView.SelectedIndices[0]];
				if (listViewItem.Tag != null)
				{
					string fileName = e.Label;
					string path = listViewItem.Tag as string;
					string newPath = string.Empty;
					bool renamed = false;
					// An existing file at the row's path marks a favorite file; anything else is
					// handled as a folder.
					if (File.Exists(path))
					{
						fileName += ".xml";
						// The new path is built in the folder of the selected tree node, because
						// the list shows that folder's contents.
						newPath = m_treeView.SelectedNode.Tag + "\\" + fileName;
						renamed = ReNameFileOnDisk(path, newPath);
						if (renamed)
						{
							m_listViewItems[m_listView.SelectedIndices[0]].Text = e.Label;
							m_listViewItems[m_listView.SelectedIndices[0]].Tag = newPath;
						}
					}
					else
					{
						newPath = m_treeView.SelectedNode.Tag + "\\" + fileName;
						TreeNode currentTreeNodeByName = GetCurrentTreeNodeByName(m_treeView.SelectedNode, listViewItem.Text);
						bool hasChildren = currentTreeNodeByName.Nodes.Count > 0;
						renamed = ReNameFolderOnDisk(path, newPath, hasChildren);
						if (renamed)
						{
							m_listViewItems[m_listView.SelectedIndices[0]].Text = e.Label;
							m_listViewItems[m_listView.SelectedIndices[0]].Tag = newPath;
							// The matching tree node gets the new text and path only when the
							// folder has no children; otherwise only the list row changes here.
							if (!hasChildren)
							{
								currentTreeNodeByName.Text = e.Label;
								currentTreeNodeByName.Tag = newPath;
							}
						}
					}
					if (!renamed)
					{
						e.CancelEdit = true;
					}
					return;
				}
				Dictionary<string, ProjectionParamsArry> dictionary = null;
				if (m_NewNode != null && m_CurNode != null)
				{
					Dictionary<string, Dictionary<string, ProjectionParamsArry>> coorSysGroups = null;
					// The text of m_CurNode picks the geographic or projected group dictionary
					// that receives the new group.
					if (m_CurNode.Text == ControlsResources.String_GeoCoordSys)
					{
						coorSysGroups = m_geoDictionary;
					}
					if (m_CurNode.Text == ControlsResources.String_PrjCoorSys)
					{
						coorSysGroups = m_prjDictionary;
					}
					// A unique name adds an empty group under that key and turns list editing off.
					// A duplicate resets the node to the new-folder caption and restarts editing,
					// so the user must pick another name.
					if (!coorSysGroups.ContainsKey(e.Label))
					{
						ListViewItem editedItem = m_listViewItems[e.Item];
						editedItem.Text = e.Label;
						dictionary = new Dictionary<string, ProjectionParamsArry>();
						coorSysGroups.Add(e.Label, dictionary);
						m_NewNode.Text = e.Label;
						m_listView.LabelEdit = false;
					}
					else
					{
						m_NewNode.Text = CoreResources.String_NewFolder;
						m_NewNode.BeginEdit();
					}
					// Clearing m_NewNode ends new-group mode, so later edits take the rename path.
					m_listView.VirtualListSize = m_listViewItems.Count;
					m_listView.Invalidate();
					m_NewNode = null;
				}
				else
				{
					// Both rename helpers receive the same event; this method doesn't decide which
					// one applies.
					ListViewReNameCoorSysSelected(e);
					ListViewReNameCoorSysGroupSelected(e);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Sends a tree label edit to the favorites handler when the node's Name is the favorites
		/// string, and otherwise to the group rename. A null label (edit left unchanged) or an
		/// empty label cancels the edit and turns tree editing off.
		/// </summary>
		private void m_treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			try
			{
				if (e.Label != null && e.Label.Length != 0)
				{
					if (e.Node.Name.Length > 0 && e.Node.Name.Equals(ControlsResources.String_Favorite))
					{
						m_treeViewfavorite_AfterLabelEdit(sender, e);
					}
					else
					{
						TreeViewReNameGroup(e);
					}
				}
				else if (string.IsNullOrEmpty(e.Label))
				{
					e.CancelEdit = true;
					m_treeView.LabelEdit = false;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Makes strName unique among the keys by adding "_n". Start with index 0. For example, if
		/// "Group" and "Group_1" both exist, the first call gives "Group_1". The next call strips
		/// "_1" and tries "Group_2", which is free, so the recursion stops.
		/// </summary>
		private void GetValidGroupname(Dictionary<string, Dictionary<string, ProjectionParamsArry>> dictionary, ref string strName, int index)
		{
			try
			{
				if (dictionary.ContainsKey(strName))
				{
					if (index > 0)
					{
						// The previous suffix is removed by its length, which grows with the
						// number of digits: "_9" is two characters and "_10" three. This relies on
						// strName ending with the suffix added by the previous call.
						strName = strName.Remove(strName.Length - ("_" + index).Length);
					}
					index++;
					strName = strName + "_" + index;
					GetValidGroupname(dictionary, ref strName, index);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Works like GetValidGroupname, but on the coordinate system captions in one group. Both
		/// paste methods call it with index 0 before adding a copied entry.
		/// </summary>
		private void GetValidCoordSysname(Dictionary<string, ProjectionParamsArry> dictionary, ref string strName, int index)
		{
			try
			{
				if (dictionary.ContainsKey(strName))
				{
					if (index > 0)
					{
						strName = strName.Remove(strName.Length - ("_" + index).Length);
					}
					index++;
					strName = strName + "_" + index;
					GetValidCoordSysname(dictionary, ref strName, index);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Renames a group under the geographic or projected root. The parent node's text picks
		/// both the dictionary and the XML caption tag. The group's inner dictionary is re-keyed,
		/// and every entry's GroupCaption is set to the new name. The XML file is then updated and
		/// saved.
		/// </summary>
		private void TreeViewReNameGroup(NodeLabelEditEventArgs e)
		{
			try
			{
				string oldName = m_CurNode.Text;
				Dictionary<string, Dictionary<string, ProjectionParamsArry>> dictionary = null;
				string captionTag = string.Empty;
				if (m_CurNode.Parent.Text == ControlsResources.String_GeoCoordSys)
				{
					dictionary = m_geoDictionary;
					captionTag = "sml:PJGeoGroupCaption";
				}
				if (m_CurNode.Parent.Text == ControlsResources.String_PrjCoorSys)
				{
					dictionary = m_prjDictionary;
					captionTag = "sml:PJGroupCaption";
				}
				// The inner dictionary is fetched before the Add and Remove, so the same object
				// moves to the new key.
				Dictionary<string, ProjectionParamsArry> groupDictionary = dictionary[oldName];
				// A name already in use cancels the edit. This includes typing the unchanged old
				// name, which is also a key.
				if (!dictionary.ContainsKey(e.Label))
				{
					foreach (KeyValuePair<string, ProjectionParamsArry> item in groupDictionary)
					{
						groupDictionary[item.Key].GroupCaption = e.Label;
					}
					dictionary.Add(e.Label, groupDictionary);
					dictionary.Remove(oldName);
					// The group has a list row only while its root node is selected in the tree.
					if (m_CurNode.Parent == m_treeView.SelectedNode)
					{
						m_listView.FindItemWithText(oldName).Text = e.Label;
					}
					m_CurNode.Text = e.Label;
					_ProjectionLoad.ModifiedGroupNameToXml(captionTag, oldName, e.Label);
					_ProjectionLoad.SaveXml(m_strFileFullName);
				}
				else
				{
					e.CancelEdit = true;
				}
				// Keeps the path box in step when the renamed group is the selected node.
				if (m_treeView.SelectedNode == m_CurNode)
				{
					m_toolStripTextBoxPath.Text = m_CurNode.FullPath;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Pastes whole copied groups from m_listCurNode into the selected group. Only groups under
		/// a root with the same text as the selected group's root are used. Each of their
		/// coordinate systems is rebuilt, moved into the target group with a unique caption, and
		/// added to the dictionary, the XML file and the list. Image index 6 marks geographic rows
		/// and 7 projected ones.
		/// </summary>
		private void pasteCoorSysByFullGroupCopy()
		{
			try
			{
				for (int i = 0; i < m_listCurNode.Count; i++)
				{
					TreeNode treeNode = m_listCurNode[i];
					// Copied groups under the other root are skipped, so geographic and projected
					// systems are never mixed.
					if (m_treeView.SelectedNode.Parent.Text != treeNode.Parent.Text)
					{
						continue;
					}
					int imageIndex = 0;
					Dictionary<string, ProjectionParamsArry> copyGroupCoorSys = GetCopyGroupCoorSys(treeNode);
					ListViewItem listViewItem = null;
					foreach (KeyValuePair<string, ProjectionParamsArry> item in copyGroupCoorSys)
					{
						// A new ProjectionParamsArry is built from the source entry and then given
						// the target group's caption.
						ProjectionParamsArry projectionParamsArry = new ProjectionParamsArry(item.Value);
						projectionParamsArry.GroupCaption = m_treeView.SelectedNode.Text;
						if (treeNode.Parent.Text == ControlsResources.String_GeoCoordSys)
						{
							// A clashing caption gets a suffix first. For example, "Beijing"
							// becomes "Beijing_1" when "Beijing" is already in the target group.
							if (m_geoDictionary[m_treeView.SelectedNode.Text].ContainsKey(projectionParamsArry.CoorSysCaption))
							{
								string strName = projectionParamsArry.CoorSysCaption;
								GetValidCoordSysname(m_geoDictionary[m_treeView.SelectedNode.Text], ref strName, 0);
								projectionParamsArry.CoorSysCaption = strName;
							}
							m_geoDictionary[m_treeView.SelectedNode.Text].Add(projectionParamsArry.CoorSysCaption, projectionParamsArry);
							_ProjectionLoad.AddProjectionToXml("sml:PJGeoCoordSysDefines", projectionParamsArry, m_strFileFullName);
							imageIndex = 6;
						}
						if (treeNode.Parent.Text == ControlsResources.String_PrjCoorSys)
						{
							if (m_prjDictionary[m_treeView.SelectedNode.Text].ContainsKey(projectionParamsArry.CoorSysCaption))
							{
								string strName = projectionParamsArry.CoorSysCaption;
								GetValidCoordSysname(m_prjDictionary[m_treeView.SelectedNode.Text], ref strName, 0);
								projectionParamsArry.CoorSysCaption = strName;
							}
							m_prjDictionary[m_treeView.SelectedNode.Text].Add(projectionParamsArry.CoorSysCaption, projectionParamsArry);
							_ProjectionLoad.AddProjectionToXml("sml:PJCoordSysDefines", projectionParamsArry, m_strFileFullName);
							imageIndex = 7;
						}
						listViewItem = new ListViewItem(projectionParamsArry.CoorSysCaption, imageIndex);
						// Subitem 1 holds the root caption and subitem 2 the group caption. The
						// modify handler reads the group from subitem 2, and the selection handler
						// reads subitem 1 to recognise coordinate system rows.
						listViewItem.SubItems.Add(treeNode.Parent.Text);
						listViewItem.SubItems.Add(projectionParamsArry.GroupCaption);
						m_listViewItems.Add(listViewItem);
					}
				}
				// The virtual list size is synced once, after every row has been added.
				m_listView.VirtualListSize = m_listViewItems.Count;
				m_listView.Invalidate();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Pastes single coordinate systems copied into m_listCurItemsSelected. Each copied entry
		/// maps to the root node it came from. It is pasted only when that root is the same node as
		/// the selected group's parent, and it goes through the same rename, add and XML steps as
		/// group paste.
		/// </summary>
		private void pasteCoorSysBySelectedItems()
		{
			try
			{
				ProjectionParamsArry projectionParamsArry = null;
				ListViewItem listViewItem = null;
				int imageIndex = 0;
				foreach (KeyValuePair<ProjectionParamsArry, TreeNode> item in m_listCurItemsSelected)
				{
					// This check compares node references, while group paste compares root texts.
					if (m_treeView.SelectedNode.Parent != item.Value)
					{
						continue;
					}
					projectionParamsArry = new ProjectionParamsArry(item.Key);
					projectionParamsArry.GroupCaption = m_treeView.SelectedNode.Text;
					if (m_treeView.SelectedNode.Parent.Text == ControlsResources.String_GeoCoordSys)
					{
						if (m_geoDictionary[m_treeView.SelectedNode.Text].ContainsKey(projectionParamsArry.CoorSysCaption))
						{
							string strName = projectionParamsArry.CoorSysCaption;
							GetValidCoordSysname(m_geoDictionary[m_treeView.SelectedNode.Text], ref strName, 0);
							projectionParamsArry.CoorSysCaption = strName;
						}
						m_geoDictionary[m_treeView.SelectedNode.Text].Add(projectionParamsArry.CoorSysCaption, projectionParamsArry);
						_ProjectionLoad.AddProjectionToXml("sml:PJGeoCoordSysDefines", projectionParamsArry, m_strFileFullName);
						imageIndex = 6;
					}
					if (m_treeView.SelectedNode.Parent.Text == ControlsResources.String_PrjCoorSys)
					{
						if (m_prjDictionary[m_treeView.SelectedNode.Text].ContainsKey(projectionParamsArry.CoorSysCaption))
						{
							string strName = projectionParamsArry.CoorSysCaption;
							GetValidCoordSysname(m_prjDictionary[m_treeView.SelectedNode.Text], ref strName, 0);
							projectionParamsArry.CoorSysCaption = strName;
						}
						m_prjDictionary[m_treeView.SelectedNode.Text].Add(projectionParamsArry.CoorSysCaption, projectionParamsArry);
						_ProjectionLoad.AddProjectionToXml("sml:PJCoordSysDefines", projectionParamsArry, m_strFileFullName);
						imageIndex = 7;
					}
					listViewItem = new ListViewItem(projectionParamsArry.CoorSysCaption, imageIndex);
					listViewItem.SubItems.Add(m_treeView.SelectedNode.Parent.Text);
					listViewItem.SubItems.Add(projectionParamsArry.GroupCaption);
					m_listViewItems.Add(listViewItem);
				}
				m_listView.VirtualListSize = m_listViewItems.Count;
				m_listView.Invalidate();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Runs group paste and then item paste. A copy from the list clears both buffers, so after
		/// a list copy only the copied items are pasted.
		/// </summary>
		private void m_toolStripMenuItemListViewPaste_Click(object sender, EventArgs e)
		{
			try
			{
				pasteCoorSysByFullGroupCopy();
				pasteCoorSysBySelectedItems();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Fills the paste buffer from the selected list rows. Each row's caption is looked up in
		/// the current group dictionary, and the entry is mapped to the root node above the
		/// selected group. m_listCurNode is cleared so that no group paste follows.
		/// </summary>
		private void CopySelectedItemsToMemory()
		{
			try
			{
				m_listCurItemsSelected.Clear();
				m_listCurNode.Clear();
				Dictionary<string, ProjectionParamsArry> coorSysDictionary = GetCoorSysDictionary();
				ProjectionParamsArry projectionParamsArry = null;
				for (int i = 0; i < m_listView.SelectedIndices.Count; i++)
				{
					string coorSysName = m_listViewItems[m_listView.SelectedIndices[i]].Text;
					projectionParamsArry = coorSysDictionary[coorSysName];
					m_listCurItemsSelected.Add(projectionParamsArry, m_treeView.SelectedNode.Parent);
				}
			}
			catch
			{
			}
		}

		private void m_toolStripMenuItemListViewCopy_Click(object sender, EventArgs e)
		{
			try
			{
				CopySelectedItemsToMemory();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Deletes the selected coordinate systems after confirmation. m_nType picks the XML
		/// caption tag: 0 for geographic, 1 for projected. Each row is removed from the group
		/// dictionary, the backing list and the XML, and the file is saved at the end. For example,
		/// deleting rows 2 and 5 of 8 leaves 6 rows, and row 2 (formerly row 3) becomes selected.
		/// </summary>
		private void DelCoorSysFromListView()
		{
			try
			{
				if (GetDialogResult() != DialogResult.Yes)
				{
					return;
				}
				string coorSysName = string.Empty;
				Dictionary<string, ProjectionParamsArry> dictionary = null;
				dictionary = GetCoorSysDictionary();
				if (dictionary == null)
				{
					return;
				}
				string captionTag = string.Empty;
				if (m_nType == 0)
				{
					captionTag = "sml:PJGeoCoordSysCaption";
				}
				if (m_nType == 1)
				{
					captionTag = "sml:PJCoordSysCaption";
				}
				string groupName = m_treeView.SelectedNode.Text;
				int lowestIndex = 0;
				// The loop runs from the highest selected index down, so removing a row does not
				// shift the indices still to be processed. When it ends, lowestIndex holds the lowest
				// selected index.
				for (int i = m_listView.SelectedIndices.Count - 1; i >= 0; i--)
				{
					lowestIndex = m_listView.SelectedIndices[i];
					coorSysName = m_listViewItems[m_listView.SelectedIndices[i]].Text;
					dictionary.Remove(coorSysName);
					m_listViewItems.RemoveAt(m_listView.SelectedIndices[i]);
					_ProjectionLoad.DeleteProjectionFromXml(captionTag, groupName, coorSysName);
				}
				m_listView.VirtualListSize = m_listViewItems.Count;
				m_listView.Invalidate();
				m_listView.SelectedIndices.Clear();
				// When the deleted rows were at the end, lowestIndex lies past the last row and
				// nothing is reselected. For example, deleting rows 6 and 7 of 8 gives lowestIndex
				// 6 with only 6 rows left.
				if (m_listViewItems.Count - 1 >= lowestIndex && lowestIndex > -1)
				{
					m_listView.SelectedIndices.Add(lowestIndex);
					m_listViewItems[lowestIndex].Selected = true;
					// The selection handler is called directly, so the description and toolbar
					// match the new selection.
					m_listView_SelectedIndexChanged(null, null);
				}
				_ProjectionLoad.SaveXml(m_strFileFullName);
			}
			catch
			{
			}
		}

		private void m_toolStripMenuItemListViewDel_Click(object sender, EventArgs e)
		{
			try
			{
				DelCoorSysFromListView();
			}
			catch
			{
			}
		}

		private void m_toolStripMenuItemListViewCreate_Click(object sender, EventArgs e)
		{
			try
			{
				// The root above the selected group picks a geographic or projected create dialog
				// for m_CurNode.
				if (m_treeView.SelectedNode.Parent.Text == ControlsResources.String_GeoCoordSys)
				{
					CreateGeoCoorSys(m_CurNode);
				}
				if (m_treeView.SelectedNode.Parent.Text == ControlsResources.String_PrjCoorSys)
				{
					CreatePrjCoorSys(m_CurNode);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Edits one geographic coordinate system in a dialog. The entry is filled from the
		/// geographic part of m_prjCoordSys, and GeoTypeCode is set to -1 before the dialog opens.
		/// On OK, the row text, the dictionary key, the shown information and the XML entry all
		/// follow the caption the dialog leaves in the entry.
		/// </summary>
		private void ModifyGeoCoordSys(string strGroupName, string strCoorSysName)
		{
			try
			{
				ProjectionParamsArry projectionParamsArry = null;
				projectionParamsArry = m_geoDictionary[strGroupName][strCoorSysName];
				_ProjectionLoad.GetGeoCoordSysparams(m_prjCoordSys.GeoCoordSys, projectionParamsArry);
				projectionParamsArry.GeoTypeCode = -1;
				_FormGeoCoordinateSystem _FormGeoCoordinateSystem = new _FormGeoCoordinateSystem(m_geoDictionary, projectionParamsArry);
				if (_FormGeoCoordinateSystem.ShowDialog() == DialogResult.OK)
				{
					m_listViewItems[m_listView.SelectedIndices[0]].Text = projectionParamsArry.CoorSysCaption;
					// Removing and then adding re-keys the entry when its caption changed, and
					// also works when it did not.
					m_geoDictionary[strGroupName].Remove(strCoorSysName);
					m_geoDictionary[strGroupName].Add(projectionParamsArry.CoorSysCaption, projectionParamsArry);
					m_prjCoordSys = GetSelectedPrjCoordSys(m_listViewItems[m_listView.SelectedIndices[0]]);
					ShowProjectionInformation(m_prjCoordSys, m_listViewItems[m_listView.SelectedIndices[0]].Text);
					// The XML entry is replaced by deleting the old caption and adding the current
					// parameters.
					_ProjectionLoad.DeleteProjectionFromXml("sml:PJGeoCoordSysCaption", strGroupName, strCoorSysName);
					_ProjectionLoad.AddProjectionToXml("sml:PJGeoCoordSysDefines", projectionParamsArry, m_strFileFullName);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Edits one projected coordinate system the same way. CoorSysTypeCode is set to -1 only
		/// after the dialog returns OK.
		/// </summary>
		private void ModifyPrjCoordSys(string strGroupName, string strCoorSysName)
		{
			try
			{
				ProjectionParamsArry projectionParamsArry = null;
				projectionParamsArry = m_prjDictionary[strGroupName][strCoorSysName];
				_FormUserDefineCoordinateSystem _FormUserDefineCoordinateSystem = new _FormUserDefineCoordinateSystem(m_geoDictionary, projectionParamsArry);
				if (_FormUserDefineCoordinateSystem.ShowDialog() == DialogResult.OK)
				{
					m_listViewItems[m_listView.SelectedIndices[0]].Text = projectionParamsArry.CoorSysCaption;
					m_prjDictionary[strGroupName].Remove(strCoorSysName);
					projectionParamsArry.CoorSysTypeCode = -1;
					m_prjDictionary[strGroupName].Add(projectionParamsArry.CoorSysCaption, projectionParamsArry);
					m_prjCoordSys = GetSelectedPrjCoordSys(m_listViewItems[m_listView.SelectedIndices[0]]);
					ShowProjectionInformation(m_prjCoordSys, m_listViewItems[m_listView.SelectedIndices[0]].Text);
					_ProjectionLoad.DeleteProjectionFromXml("sml:PJCoordSysCaption", strGroupName, strCoorSysName);
					_ProjectionLoad.AddProjectionToXml("sml:PJCoordSysDefines", projectionParamsArry, m_strFileFullName);
				}
			}
			catch
			{
			}
		}

		private void m_toolStripMenuItemModify_Click(object sender, EventArgs e)
		{
			try
			{
				// Only a single selection can be modified. The group name comes from subitem 2 of
				// the row.
				if (m_listView.SelectedIndices.Count == 1)
				{
					ListViewItem listViewItem = m_listViewItems[m_listView.SelectedIndices[0]];
					string groupName = listViewItem.SubItems[2].Text;
					string coorSysName = m_listViewItems[m_listView.SelectedIndices[0]].Text;
					if (m_treeView.SelectedNode.Parent.Text == ControlsResources.String_GeoCoordSys)
					{
						ModifyGeoCoordSys(groupName, coorSysName);
					}
					if (m_treeView.SelectedNode.Parent.Text == ControlsResources.String_PrjCoorSys)
					{
						ModifyPrjCoordSys(groupName, coorSysName);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Turns list editing on and starts editing the first selected row;
		/// m_listView_AfterLabelEdit handles the result.
		/// </summary>
		private void m_toolStripMenuItemListViewReName_Click(object sender, EventArgs e)
		{
			try
			{
				m_listView.LabelEdit = true;
				m_listViewItems[m_listView.SelectedIndices[0]].BeginEdit();
			}
			catch
			{
			}
		}

		private void m_listView_MouseClick(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Picks a 128-pixel image by the node's text: geographic, projected, or the distance image
		/// for any other node.
		/// </summary>
		private Image GetSketchMapLargeImage(TreeNode treeNode)
		{
			Image result = null;
			try
			{
				if (treeNode.Text.Equals(ControlsResources.String_GeoCoordSys))
				{
					result = ControlsResources.Image_GeoCoordSysFile128;
				}
				else if (treeNode.Text.Equals(ControlsResources.String_PrjCoorSys))
				{
					result = ControlsResources.Image_PrjCoordSysFile128;
				}
				else
				{
					result = ControlsResources.Image_DistanceFile128;
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// For a single selection, shows the coordinate system's parameters and sets m_bEnable. For
		/// several rows, shows only their count. Under the non-earth and coordinate-system nodes,
		/// list editing is then turned off.
		/// </summary>
		private void ShowSelectedPrjCoordInfo(ListViewItem listViewItem, int nCount)
		{
			try
			{
				if (listViewItem == null)
				{
					return;
				}
				string rootCaption = listViewItem.SubItems[1].Text;
				string groupCaption = listViewItem.SubItems[2].Text;
				if (nCount == 1)
				{
					m_prjCoordSys = GetSelectedPrjCoordSys(listViewItem);
					ShowProjectionInformation(m_prjCoordSys, m_listViewItems[m_listView.SelectedIndices[0]].Text);
					m_bEnable = true;
				}
				else
				{
					TreeNode parent = m_treeView.SelectedNode.Parent;
					if (parent == null)
					{
						ShowSelectedFolderInfo(string.Empty, nCount, ControlsResources.Image_PrjCoordSysFile128);
					}
					else
					{
						Image sketchMapLargeImage = GetSketchMapLargeImage(parent);
						ShowSelectedFolderInfo(string.Empty, nCount, sketchMapLargeImage);
					}
				}
				if (m_treeView.SelectedNode.Text == ControlsResources.String_NoneEarth || m_treeView.SelectedNode.Text == ControlsResources.String_CoordSystem)
				{
					m_listView.LabelEdit = false;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Handles a selected favorite row. A file is loaded as the current coordinate system and
		/// shown, and Apply follows m_bSelectedData. A folder shows folder information and the
		/// open-file button instead.
		/// </summary>
		private void ShowFavoriteItemInfo(ListViewItem listViewItem, int nCount)
		{
			try
			{
				m_toolStripButtonAddtofavorite.Visible = false;
				m_toolStripButtonNewCoordSys.Visible = false;
				m_toolStripButtonNewGroup.Visible = true;
				string path = listViewItem.Tag as string;
				if (File.Exists(path))
				{
					m_toolStripButtonOpenFile.Visible = false;
					m_toolStripButtonApply.Visible = m_bSelectedData;
					m_prjCoordSys = PrjCoordSysWrap.GetPrjCoordSysFromFile(path);
					ShowProjectionInformation(m_prjCoordSys, listViewItem.Text);
					m_bEnable = true;
				}
				else
				{
					m_toolStripButtonApply.Visible = false;
					m_toolStripButtonOpenFile.Visible = true;
					ShowSelectedFolderInfo(listViewItem.Text, 0, ControlsResources.Image_Folder128);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Rebuilds the description and toolbar state after each selection change. State is reset
		/// first. Favorite rows, coordinate system rows (non-empty root caption) and folder or
		/// group rows are then handled separately. Later blocks override button visibility set by
		/// earlier ones, so their order matters. Finally SelectIndexChanged is raised.
		/// </summary>
		private void m_listView_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Clears the previous selection's text, coordinate system and flags, so nothing
				// stale survives when no branch below sets them.
				m_textBoxDescription.Text = string.Empty;
				m_bEnable = false;
				m_toolStripMenuItemDelete.Enabled = false;
				m_listView.LabelEdit = true;
				m_prjCoordSys = null;
				int count = m_listView.SelectedIndices.Count;
				if (count > 0)
				{
					ListViewItem listViewItem = m_listViewItems[m_listView.SelectedIndices[0]];
					if (listViewItem.Tag != null)
					{
						if (count > 1)
						{
							m_toolStripButtonAddtofavorite.Visible = false;
							m_toolStripButtonNewCoordSys.Visible = false;
							m_toolStripButtonOpenFile.Visible = false;
							m_toolStripButtonApply.Visible = false;
						}
						ShowFavoriteItemInfo(listViewItem, count);
					}
					else
					{
						string rootCaption = listViewItem.SubItems[1].Text;
						// An empty root caption marks a folder or group row rather than a
						// coordinate system.
						if (rootCaption.Length != 0)
						{
							ShowSelectedPrjCoordInfo(listViewItem, count);
						}
						else
						{
							Image image_Folder = null;
							image_Folder = ((!m_treeView.SelectedNode.Text.Equals(ControlsResources.String_NoneEarth)) ? ControlsResources.Image_Folder128 : ControlsResources.Image_DistanceFile128);
							if (count == 1)
							{
								ShowSelectedFolderInfo(listViewItem.Text, count, image_Folder);
							}
							else
							{
								ShowSelectedFolderInfo(string.Empty, count, image_Folder);
							}
						}
					}
				}
				else
				{
					if (m_treeView.SelectedNode.Name.Equals(ControlsResources.String_Favorite))
					{
						m_toolStripButtonAddtofavorite.Visible = false;
						m_toolStripButtonNewCoordSys.Visible = false;
						m_toolStripButtonOpenFile.Visible = false;
						m_toolStripButtonApply.Visible = false;
					}
					// With nothing selected, the description shows the selected node's name and
					// its total row count.
					ShowSelectedFolderInfo(m_treeView.SelectedNode.Text, m_listViewItems.Count, ControlsResources.Image_Folder128);
				}
				if (!m_treeView.SelectedNode.Name.Equals(ControlsResources.String_Favorite))
				{
					// Outside favorites, a selection under a node other than the non-earth and
					// coordinate-system nodes gets buttons set from whether a coordinate system
					// was resolved. Apply also needs m_bSelectedData.
					if (!m_treeView.SelectedNode.Text.Equals(ControlsResources.String_NoneEarth) && m_treeView.SelectedNode.Text != ControlsResources.String_CoordSystem && count > 0)
					{
						PrjCoordSys prjCoordSys = null;
						ListViewItem selectedItem = m_listViewItems[m_listView.SelectedIndices[0]];
						if (selectedItem != null)
						{
							prjCoordSys = GetSelectedPrjCoordSys(selectedItem);
						}
						m_toolStripButtonAddtofavorite.Visible = prjCoordSys != null;
						m_toolStripButtonNewCoordSys.Visible = m_prjCoordSys != null;
						m_toolStripButtonOpenFile.Visible = (m_prjCoordSys == null && count == 1);
						m_toolStripButtonApply.Visible = (m_prjCoordSys != null && m_bSelectedData);
						m_toolStripButtonNewGroup.Visible = (m_prjCoordSys == null);
						m_toolStripMenuItemDelete.Enabled = true;
					}
					else
					{
						m_toolStripButtonAddtofavorite.Visible = false;
						m_toolStripButtonNewCoordSys.Visible = false;
						m_toolStripButtonOpenFile.Visible = false;
						m_toolStripButtonApply.Visible = false;
						m_toolStripButtonNewGroup.Visible = false;
						m_toolStripMenuItemDelete.Enabled = false;
					}
					// Under the non-earth node, a single selection builds m_prjCoordSys from the
					// row text here.
					GetNoneEarthPrjCoordSys(m_prjCoordSys);
					m_toolStripButtonAddtofavorite.Enabled = m_ToolStripMenuItemAddSelToFavorite.Enabled;
				}
				// Runs last, so it decides the result: a root node allows only a new group, and a
				// group under a root allows only a new coordinate system.
				if (m_treeView.SelectedNode.Text == ControlsResources.String_GeoCoordSys || m_treeView.SelectedNode.Text == ControlsResources.String_PrjCoorSys)
				{
					m_toolStripButtonNewGroup.Visible = true;
					m_toolStripButtonNewCoordSys.Visible = false;
				}
				if (m_treeView.SelectedNode.Parent != null && (m_treeView.SelectedNode.Parent.Text == ControlsResources.String_GeoCoordSys || m_treeView.SelectedNode.Parent.Text == ControlsResources.String_PrjCoorSys))
				{
					m_toolStripButtonNewCoordSys.Visible = true;
					m_toolStripButtonNewGroup.Visible = false;
				}
				if (m_treeView.SelectedNode.Text == ControlsResources.String_CoordSystem && count == 1)
				{
					m_toolStripButtonOpenFile.Visible = true;
				}
				else if (m_treeView.SelectedNode.Text.Equals(ControlsResources.String_NoneEarth) && count == 1)
				{
					m_toolStripButtonApply.Visible = m_bSelectedData;
				}
				if (SelectIndexChanged != null)
				{
					SelectIndexChanged(this, new EventArgs());
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Under the non-earth node with exactly one selected row, builds a NonEarth coordinate
		/// system whose unit comes from the row text through UnitWrap, and sets m_bEnable.
		/// </summary>
		private void GetNoneEarthPrjCoordSys(PrjCoordSys prjCoorSys)
		{
			try
			{
				if (m_treeView.SelectedNode.Text == ControlsResources.String_NoneEarth && m_listView.SelectedIndices.Count == 1)
				{
					m_bEnable = true;
					ListViewItem listViewItem = m_listViewItems[m_listView.SelectedIndices[0]];
					string distanceUnit = listViewItem.Text;
					m_prjCoordSys = new PrjCoordSys(PrjCoordSysType.NonEarth);
					m_prjCoordSys.CoordUnit = UnitWrap.GetDistanceUnitType(distanceUnit);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds the text from the title, a line break and the labelled parameters. It is written
		/// to the description only for types other than NonEarth, so for those the box keeps the
		/// text it had before.
		/// </summary>
		private void ShowProjectionInformation(PrjCoordSys prjCoorSys, string strTile)
		{
			try
			{
				string[] inforLabels = GetInforLabels(prjCoorSys);
				string title = strTile;
				title += Environment.NewLine;
				string information = _LoadMyFavoritePrjCoordSys.SetInformation(title, inforLabels, prjCoorSys);
				if (prjCoorSys.Type != PrjCoordSysType.NonEarth)
				{
					m_textBoxDescription.Text = information;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Writes the name, a line break and, when nCount is 1 or more, the count followed by the
		/// object-number text. For example, "Group" with 3 gives "Group", a line break, then "3"
		/// and that text.
		/// </summary>
		private void ShowSelectedFolderInfo(string strFolderName, int nCount, Image image)
		{
			try
			{
				string description = strFolderName;
				description += Environment.NewLine;
				if (nCount >= 1)
				{
					description = description + nCount + ControlsResources.String_ObjectNumber;
				}
				m_textBoxDescription.Text = description;
			}
			catch
			{
			}
		}
	}
}
