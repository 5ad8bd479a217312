/*
 * Handles the user events of the text style manager, which shows a tree of template folders on
 * disk and a list of what the selected folder holds; each tree node's Name and each list item's
 * Tag hold a folder or file path. Menu items and keys route rename, delete, copy, paste, import,
 * export and new-group requests to shared helpers, and label edits move the matching folder or
 * file with Directory.Move or File.Move before the node or item is updated. Selecting or editing a
 * template loads its XML into a TextStyle. Each style control writes its change into the GeoText
 * stored first in the preview map's tracking layer, then redraws it through MapControlPreView.
 * Most handlers swallow exceptions in an empty catch.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.UI;
using SuperMap.Data;
using System.IO;
using SuperMap.Mapping;
using SuperMap.Desktop.UI.Properties;
using Environment = System.Environment;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 文本风格管理器类
	/// </summary>
	internal partial class _FormTextStyleManager : UIForm
	{
        #region 事件
     
        /// <summary>
        /// Renames a template group folder to match its edited tree label, where the node's Name is
        /// the folder path. Sibling nodes are searched so that two groups under one parent never
        /// share a caption. Root nodes cannot be renamed. The code reads the edited node as e.Node
        /// but renames SelectedNode, so it relies on the edited node being the selected one.
        /// </summary>
        private void m_treeViewTemplate_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			try
			{
				// e.Label is null when the edit ends without a changed label, so nothing is
				// checked or moved then.
				if ( e.Label != null )
				{
					TreeNode nodeRename = m_treeViewTemplate.SelectedNode;
					TreeNodeCollection tNodeRename;
					bool bOk = true;//bOk等于true时，"结点改名"合法
					string strCaption = ControlsResources.String_ErrorWhenRename;

					if ( e.Node.Parent != null )
					{
						// Only siblings are compared, so the same caption may still appear under
						// another parent.
						tNodeRename = e.Node.Parent.Nodes;//获取该节点父节点的所有孩子节点
						foreach ( TreeNode node in tNodeRename )
						{
							if ( (node != e.Node) && node.Text == e.Label )
							{
								string strIllegalRename = string.Format(ControlsResources.String_NewGroupNameExist_Rename, nodeRename.Text, node.Text);
								MessageBox.Show(strIllegalRename, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								e.CancelEdit = true;
								bOk = false;
								break;
							}
						}
						if ( bOk ) //可以重命名
						{
							// The new path is the parent's folder path plus the label; for
							// example, a parent with Name "A\\B" and the label "C" gives
							// "A\\B\\C".
							string newPath = nodeRename.Parent.Name + "\\" + e.Label;
							// The folder is moved before the tooltip changes, so if the move
							// throws, the edit is cancelled and the tooltip keeps the old path.
							try
							{
								Directory.Move(nodeRename.Name, newPath);
							}
							catch ( Exception ex )
							{
								MessageBox.Show(ex.Message, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								e.CancelEdit = true;
								return;
							}
							nodeRename.Name = newPath;

							// The current directory is switched to the application base folder for
							// the GetFullPath call, so a relative node path resolves against that
							// folder. It is then restored so other code that uses relative paths
							// is not affected.
							string tempDirectory = Environment.CurrentDirectory;
							Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
							m_treeViewTemplate.SelectedNode.ToolTipText = Path.GetFullPath(newPath);
							Environment.CurrentDirectory = tempDirectory;
						}
					}
					else
					{
						string strRootNodeNoRename = ControlsResources.String_Tip_ForbidRenameRootNode;
						MessageBox.Show(strRootNodeNoRename, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						e.CancelEdit = true;
					}
				}
			}
			catch
			{
			}
		}

        /// <summary>
        /// Root and child context menus share these helpers, and each handler discards any
        /// exception, so a failing helper shows no error from the menu.
        /// </summary>
        private void m_ToolStripMenuItemRootNodeNewGroup_Click(object sender, EventArgs e)
        {
			try
			{
				NodeNewGroup();
			}
			catch
			{
			}
        }

        private void m_ToolStripMenuItemRootNodeRename_Click(object sender, EventArgs e)
        {
			try
			{
				NodeNameAfresh();
			}
			catch
			{
			}
        }

        private void m_ToolStripMenuItemRootNodePaste_Click(object sender, EventArgs e)
        {
			try
			{
				NodeStick();
			}
			catch
			{
			}
        }

        private void m_ToolStripMenuItemRootNodeExport_Click(object sender, EventArgs e)
        {
			try
			{
				ExportTextStyleFolder();
			}
			catch
			{
			}
        }

        private void m_ToolStripMenuItemRootNodeImport_Click(object sender, EventArgs e)
        {
			try
			{
				ImportTextStyleFolder();
			}
			catch
			{
			}
        }

        private void m_ToolStripMenuItemChildNodeRename_Click(object sender, EventArgs e)
        {
			try
			{
				NodeNameAfresh();
			}
			catch
			{
			}
        }

        private void m_ToolStripMenuItemChildNodeNewGroup_Click(object sender, EventArgs e)
        {
			try
			{
				NodeNewGroup();
			}
			catch
			{
			}
        }

        /// <summary>
        /// Deleting is refused for the system template group and for a root node, in that order, so
        /// a root whose caption equals the system template text gets the system-template message.
        /// The Delete key in the tree handler repeats the same checks.
        /// </summary>
        private void m_ToolStripMenuItemChildNodeDelete_Click(object sender, EventArgs e)
        {
			try
			{
				TreeNode node = m_treeViewTemplate.SelectedNode;
				string strSysTemplate = ControlsResources.String_SystemTemplate;
				string strDeleteWrong = ControlsResources.String_DeleteWrong;

				if ( node.Text == strSysTemplate )
				{
					string strSystemTemplateGroup = ControlsResources.String_ForbidDeleteSystemTemplate;
					MessageBox.Show(strSystemTemplateGroup, strDeleteWrong, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else if ( node.Parent == null )
				{
					string strRootNodeGroup = ControlsResources.String_ForbidDeleteRootTemplate;
					MessageBox.Show(strRootNodeGroup, strDeleteWrong, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					NodeDelete();
				}
			}
			catch
			{
			}
        }

        private void m_ToolStripMenuItemChildNodeCopy_Click(object sender, EventArgs e)
        {
			try
			{
				NodeCopy();
			}
			catch
			{
			}
        }

        private void m_ToolStripMenuItemChildNodePaste_Click(object sender, EventArgs e)
        {
			try
			{
				NodeStick();
			}
			catch
			{
			}
        }

        private void m_ToolStripMenuItemChildNodeExport_Click(object sender, EventArgs e)
        {
			try
			{
				ExportTextStyleFolder();
			}
			catch
			{
			}
        }

        /// <summary>
        /// On a right click, the list's context menu is set and its items are enabled to match the
        /// selection. Item commands such as copy, delete, rename, export and modify need a selected
        /// item, while creating a new template is offered only when nothing is selected. Paste
        /// follows m_listViewboolean alone: for example, with no selection and m_listViewboolean
        /// true, only Paste and New Template are enabled.
        /// </summary>
        private void m_listViewTextStyles_MouseUp(object sender, MouseEventArgs e)
        {
			try
			{
				if ( e.Button == MouseButtons.Right )
				{
					m_listViewTextStyles.ContextMenuStrip = m_contextMenuStripListViewRelating;
                    if (m_listViewTextStyles.SelectedItems.Count > 0)
                    {
                        if (m_listViewboolean)
                        {
                            m_ToolStripMenuItemListViewCopy.Enabled = true;
                            m_ToolStripMenuItemListViewDelete.Enabled = true;
                            m_ToolStripMenuItemListViewRename.Enabled = true;
                            m_ToolStripMenuItemListViewPaste.Enabled = true;
                            m_ToolStripMenuItemListViewExport.Enabled = true;
                            m_toolStripMenuItemListViewNewTextStyleTemplate.Enabled = false;
                            m_toolStripMenuItemListViewModify.Enabled = true; 
                        }
                        else
                        {
                            m_ToolStripMenuItemListViewCopy.Enabled = true;
                            m_ToolStripMenuItemListViewDelete.Enabled = true;
                            m_ToolStripMenuItemListViewRename.Enabled = true;
                            m_ToolStripMenuItemListViewPaste.Enabled = false;
                            m_ToolStripMenuItemListViewExport.Enabled = true;
                            m_toolStripMenuItemListViewNewTextStyleTemplate.Enabled = false;
                            m_toolStripMenuItemListViewModify.Enabled = true;
                        }
                    }
                    else
                    {
                        if (m_listViewboolean)
                        {
                            m_ToolStripMenuItemListViewCopy.Enabled = false;
                            m_ToolStripMenuItemListViewDelete.Enabled = false;
                            m_ToolStripMenuItemListViewRename.Enabled = false;
                            m_ToolStripMenuItemListViewPaste.Enabled = true;
                            m_ToolStripMenuItemListViewExport.Enabled = false;
                            m_toolStripMenuItemListViewNewTextStyleTemplate.Enabled = true;
                            m_toolStripMenuItemListViewModify.Enabled = false; 
                        }
                        else
                        {
                            m_ToolStripMenuItemListViewCopy.Enabled = false;
                            m_ToolStripMenuItemListViewDelete.Enabled = false;
                            m_ToolStripMenuItemListViewRename.Enabled = false;
                            m_ToolStripMenuItemListViewPaste.Enabled = false;
                            m_ToolStripMenuItemListViewExport.Enabled = false;
                            m_toolStripMenuItemListViewNewTextStyleTemplate.Enabled = true;
                            m_toolStripMenuItemListViewModify.Enabled = false;    
                        }
                    }
				}
			}
			catch
			{
			}
        }

        /// <summary>
        /// The wait cursor is reset in finally, so it returns to normal even when there is no
        /// selected item and SelectedItems[0] throws.
        /// </summary>
        private void m_listViewTextStyles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                string tag = m_listViewTextStyles.SelectedItems[0].Tag.ToString();
                if (e.Button == MouseButtons.Left)
                {
                    // Only folder items react to a double click: the list reloads with that
                    // folder's contents, and the tree node whose Name equals the folder path
                    // becomes selected. File items are ignored.
                    if (Directory.Exists(tag))
                    {
                        UpdataListViewItems(tag);
                        //树------------------------------
                        RootNodesRecursive(m_treeViewTemplate);
                        foreach (TreeNode nex in m_allTreeviewTemplateNodes)
                        {
                            if (nex.Name == tag)
                            {
                                m_treeViewTemplate.SelectedNode = nex;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Cancelling before the edit starts stops the system template item from being renamed, so
        /// AfterLabelEdit never sees it.
        /// </summary>
        private void m_listViewTextStyles_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
			try
			{
				ListViewItem itemRename = m_listViewTextStyles.Items[e.Item];

				//系统模板不允许改名
				if ( itemRename.Text.Equals(ControlsResources.String_SystemTemplate) )
				{
					e.CancelEdit = true;
				}
			}
			catch
			{
			}
        }

        /// <summary>
        /// Renames a template file or folder to match its edited list label, using the selected
        /// tree node's folder as the target directory. A null or empty label cancels the edit, and
        /// so does a label that is already used by another item in the list.
        /// </summary>
        private void m_listViewTextStyles_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
			try
			{
				if ( !String.IsNullOrEmpty(e.Label) )
				{
					ListViewItem itemRename = m_listViewTextStyles.Items[e.Item];
					string strOriginalName = itemRename.Text;
					string tag = itemRename.Tag.ToString(); 

					string strCaption = ControlsResources.String_ErrorWhenRename;
					bool bCancel = false;

					//判断重命名的新名称是否和已存在的模板风格名称重复
					foreach ( ListViewItem itemNex in m_listViewTextStyles.Items )
					{
						// The edited item is skipped by its index, so keeping its own current name
						// does not count as a duplicate.
						if ( (itemNex.Index != e.Item) && (itemNex.Text == e.Label) )
						{
							string strTextStyle = string.Format(ControlsResources.String_NewTextStyleNameExist_Rename, strOriginalName, itemNex.Text);
							MessageBox.Show(strTextStyle, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							e.CancelEdit = true;
							bCancel = true;
							break;
						}
					}

					if ( !bCancel )
					{
						// A file item becomes "<folder>\\<label>.xml"; for example, in the folder
						// "G", item "A" at "G\\A.xml" relabelled "B" moves to "G\\B.xml".
						// ModifyTemplateName then receives the new path, and the Tag follows so
						// later reads find the file.
						if ( File.Exists(tag) )
						{
							string dictionaryTemp = m_treeViewTemplate.SelectedNode.Name;
							string pathTemp = dictionaryTemp + "\\" + e.Label + ".xml";
							try
							{
								File.Move(tag, pathTemp);
							}
							catch ( Exception ex )
							{
								MessageBox.Show(ex.Message, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								e.CancelEdit = true;
								return;
							}

							ModifyTemplateName(pathTemp);

							itemRename.Tag = pathTemp;
						}
						//文件夹列表项改名
						else if ( Directory.Exists(tag) )
						{
							string dictionaryTemp = m_treeViewTemplate.SelectedNode.Name;
							string strFolderRenameTemp = dictionaryTemp + "\\" + e.Label;
							try
							{
								Directory.Move(tag, strFolderRenameTemp);
							}
							catch ( Exception ex )
							{
								MessageBox.Show(ex.Message, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								e.CancelEdit = true;
								return;
							}

							itemRename.Tag = strFolderRenameTemp;//移动文件夹后更新其标签

							//同步更新树结点
							foreach ( TreeNode nod in m_treeViewTemplate.SelectedNode.Nodes )
							{
								if ( nod.Text.Equals(strOriginalName) )
								{
									nod.Text = e.Label;
									nod.Name = strFolderRenameTemp;
								}
							}
						}
					}
				}
				else//文本为空时
				{
					e.CancelEdit = true;
				}
			}
			catch
			{
			}
        }

        /// <summary>
        /// The four view handlers only switch the list's display mode and keep no other state.
        /// </summary>
        private void m_ToolStripMenuItemListViewSmallIcon_Click(object sender, EventArgs e)
        {
            m_listViewTextStyles.View = View.SmallIcon;
        }

        private void m_ToolStripMenuItemListViewLargeIcon_Click(object sender, EventArgs e)
        {
            m_listViewTextStyles.View = View.LargeIcon;
        }

        private void m_ToolStripMenuItemListViewList_Click(object sender, EventArgs e)
        {
            m_listViewTextStyles.View = View.List;
        }

        private void m_ToolStripMenuItemListViewDetails_Click(object sender, EventArgs e)
        {
            m_listViewTextStyles.View = View.Details;
        }

        private void m_ToolStripMenuItemListViewDelete_Click(object sender, EventArgs e)
        {
			try
			{
				ListViewDelte();
			}
			catch
			{
			}
        }

        /// <summary>
        /// LabelEdit is turned on first because ListViewItem.BeginEdit works only while the list
        /// allows label editing.
        /// </summary>
        private void m_ToolStripMenuItemListViewRename_Click(object sender, EventArgs e)
        {
            m_listViewTextStyles.LabelEdit = true;
            m_listViewTextStyles.SelectedItems[0].BeginEdit();
        }

        private void m_ToolStripMenuItemListViewCopy_Click(object sender, EventArgs e)
        {
			try
			{
				ListViewCopy();
			}
			catch
			{
			}
        }

        private void m_ToolStripMenuItemListViewPaste_Click(object sender, EventArgs e)
        {
			try
			{
				ListViewStick();
			}
			catch
			{
			}
        }

        private void m_ToolStripMenuItemListViewExport_Click(object sender, EventArgs e)
        {
			try
			{
				// The four merge flags are reset only after the export returns without throwing,
				// so the next export starts from these defaults.
				ExportAppointTextStyleFile();
				m_bCancel = false;
				m_bAll = false;
				m_bCoexist = true;//双方重复时，用于FormMerge窗口的“共存”设置
				m_bReplace = true;//双方重复时，用于FormMerge窗口的“替代”设置
			}
			catch
			{
			}
        }

        /// <summary>
        /// Creates a new template in the selected tree node's folder from a style the user sets in
        /// the style dialog. Cancelling the dialog writes nothing.
        /// </summary>
        private void m_toolStripMenuItemListViewNewTextStyleTemplate_Click(object sender, EventArgs e)
        {
			try
			{
				TextStyle textStyleTemp = new TextStyle();
				_FormSetTextStyle form = new _FormSetTextStyle();
				form.MapControl = m_mapControl;
				form.TextStyle = textStyleTemp;

				if ( form.ShowDialog() == DialogResult.OK )
				{
					string strTextStyleTemplateName = ControlsResources.String_TextStyleListViewItemName;
					// The names of the current list items are passed so that GetValidGroupname can
					// change the default name by reference before it becomes the file name.
					List<string> names = new List<string>();
					for ( int index = 0; index < m_listViewTextStyles.Items.Count; index++ )
					{
						names.Add(m_listViewTextStyles.Items[index].Text);
					}

					GetValidGroupname(names, ref strTextStyleTemplateName, 0);
					string DictionaryTemp = m_treeViewTemplate.SelectedNode.Name;
					string PathTemp = DictionaryTemp + "\\" + strTextStyleTemplateName + ".xml";

					textStyleTemp = form.TextStyle;
					// StreamWriter writes UTF-8 by default, which matches the Encoding.UTF8 used
					// when templates are read back.
					StreamWriter document = new StreamWriter(PathTemp);
					document.Write(textStyleTemp.ToXML());
					document.Close();

					//生成新模板文件后修改ListView
					NewTextStyleTemplate(PathTemp, textStyleTemp);
					MapControlPreView(textStyleTemp);

					textStyleInitialize(textStyleTemp, m_mapControl);
				}
			}
			catch
			{
			}
        }

        /// <summary>
        /// Edits the selected template file in the style dialog and overwrites that same file on
        /// OK, then refreshes the item's image, the preview and the panel. A selected folder gets a
        /// warning instead of the dialog.
        /// </summary>
        private void m_toolStripMenuItemListViewModify_Click(object sender, EventArgs e)
        {
			try
			{
				TextStyle textStyleTemp = new TextStyle();

				ListViewItem itemModify = m_listViewTextStyles.SelectedItems[0];
				//判断选择的文本风格模板是否是属性xml文件
				if ( File.Exists(itemModify.Tag.ToString()) )
				{
					textStyleTemp.FromXML(File.ReadAllText(itemModify.Tag.ToString(), Encoding.UTF8));
					_FormSetTextStyle form = new _FormSetTextStyle();
					form.MapControl = m_mapControl;
					form.TextStyle = textStyleTemp;
					if ( form.ShowDialog() == DialogResult.OK )
					{
						textStyleTemp = form.TextStyle;
						string strPath = itemModify.Tag.ToString();
						StreamWriter document = new StreamWriter(strPath);
						document.Write(textStyleTemp.ToXML());
						document.Close();

						modifyImage(textStyleTemp, itemModify);
						MapControlPreView(textStyleTemp);
						textStyleInitialize(textStyleTemp, m_mapControl);
					}
				}
				else
				{
					string strTip = ControlsResources.String_Tip_SelectModifyTemplate;
					string strCaption = ControlsResources.String_Tip_ModifyWrong;
					MessageBox.Show(strTip, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

			}
			catch
			{
			}
        }

        private void m_treeViewTemplate_KeyDown(object sender, KeyEventArgs e)
        {
			try
			{
				// Delete and F2 act only without modifier keys. The Ctrl shortcuts test only
				// Control, so Ctrl+Shift+C, for example, still copies.
				if ( !e.Control && !e.Shift && !e.Alt )
				{
					if ( e.KeyCode == Keys.Delete )//删除
					{
						TreeNode node = m_treeViewTemplate.SelectedNode;
						string strSysTemplate = ControlsResources.String_SystemTemplate;
						string strDeleteWrong = ControlsResources.String_DeleteWrong;

						if ( node.Text == strSysTemplate )
						{
							string strSystemTemplateGroup = ControlsResources.String_ForbidDeleteSystemTemplate;
							MessageBox.Show(strSystemTemplateGroup, strDeleteWrong, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						else if ( node.Parent == null )
						{
							string strRootNodeGroup = ControlsResources.String_ForbidDeleteRootTemplate;
							MessageBox.Show(strRootNodeGroup, strDeleteWrong, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						else
						{
							NodeDelete();
						}
					}
					else if ( e.KeyCode == Keys.F2 )//重命名
					{
						NodeNameAfresh();
					}
				}
				else if ( e.Control && (e.KeyCode == Keys.F) )//搜索
				{
					SearchTextStyle();
				}
				else if ( e.Control && (e.KeyCode == Keys.C) )//复制
				{
					NodeCopy();
				}
				else if ( e.Control && (e.KeyCode == Keys.V) )//粘贴
				{
					NodeStick();
				}
			}
			catch
			{
			}
        }

        /// <summary>
        /// Mirrors the tree's key handling for list items: Delete, F2 rename, Ctrl+F search, and
        /// Ctrl+C and Ctrl+V copy and paste.
        /// </summary>
        private void m_listViewTextStyles_KeyDown(object sender, KeyEventArgs e)
        {
			try
			{
				if ( !e.Control && !e.Shift && !e.Alt )
				{
					if ( e.KeyCode == Keys.Delete )
					{
						ListViewDelte();
					}
					else if ( e.KeyCode == Keys.F2 )
					{
						m_listViewTextStyles.LabelEdit = true;
						m_listViewTextStyles.SelectedItems[0].BeginEdit();
					}
				}
				else if ( e.Control && (e.KeyCode == Keys.F) )
				{
					SearchTextStyle();
				}
				else if ( e.Control && (e.KeyCode == Keys.C) )
				{
					ListViewCopy();
				}
				else if ( e.Control && (e.KeyCode == Keys.V) )
				{
					ListViewStick();
				}
			}
			catch
			{
			}
        }

        /// <summary>
        /// This event fires for both selecting and deselecting. The handler reads the first
        /// selected item rather than e.Item and does nothing once no item is selected.
        /// </summary>
        private void m_listViewTextStyles_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
			try
			{
				//显示文本风格设置界面
				TextStyle style = new TextStyle();
				if ( m_listViewTextStyles.SelectedItems.Count > 0 )
				{
					string path = m_listViewTextStyles.SelectedItems[0].Tag.ToString();
					// The panel and preview are updated only for a file whose XML FromXML accepts;
					// folders and files it rejects leave the current display as it is.
					if ( File.Exists(path) && style.FromXML(File.ReadAllText(path, Encoding.UTF8)) )
					{
						//设置面板初始化
						textStyleInitialize(style, m_mapControl);
						MapControlPreView(style);
					}
				}
			}
			catch
			{
			}
        }

        /// <summary>
        /// Each style control edits the GeoText stored first in the preview tracking layer and
        /// redraws it. The Focused check means only a change made while the control has focus is
        /// applied, so values set from code while another control has focus do not rewrite the
        /// style.
        /// </summary>
        private void m_comboBoxFontName_SelectedIndexChanged(object sender, EventArgs e)
        {
			try
			{
				int count = m_mapControlPreView.Map.TrackingLayer.Count;
				if ( count > 0 )
				{
					if ( m_comboBoxFontName.Focused )
					{
						string fontName = m_comboBoxFontName.SelectedItem.ToString();

						GeoText geoText = m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;

						geoText.TextStyle.FontName = fontName;
						MapControlPreView(geoText.TextStyle);
					}
				}
			}
			catch
			{
			}
        }

        /// <summary>
        /// Keeps the font size box, the font height box and the style's map height in step. A
        /// positive size is converted to a map height with FontWrap, using IsSizeFixed, and the
        /// height box gets size divided by m_heightToSizeRatio; for example, with a ratio of 2, a
        /// size of 12 shows a height of 6. When the size is not above zero, the box is reset to the
        /// size derived from the style's current height, rounded to 2 places. Text that cannot be
        /// parsed as a number throws and is swallowed.
        /// </summary>
        private void m_comboBoxFontSize_ValueChanged(object sender, EventArgs e)
        {
			try
			{
				if ( m_comboBoxFontSize.Focused )
				{
					int count = m_mapControlPreView.Map.TrackingLayer.Count;
					if ( count > 0 )
					{
						GeoText geoText = m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;

						double dFontHeight = Convert.ToDouble(m_numericUpDownFontHeight.Value);

						double dFontHeightOrg = 0.0;
						if ( Convert.ToDouble(m_comboBoxFontSize.Text) > 0 )
						{
							double size = m_comboBoxFontSize.Value;

							dFontHeightOrg = FontWrap.FontSizeToMapHeight(size, this.GetAvaliableControl(), geoText.TextStyle.IsSizeFixed);
							// The height box and the style are changed only while the size box
							// reports no error.
							if ( m_comboBoxFontSize.CurrentErrorType == ComboBoxNumeric.ErrorType.ET_NONE )
							{
								m_errorProvider.Clear();
								m_numericUpDownFontHeight.Value = Convert.ToDecimal(size/m_heightToSizeRatio);
								geoText.TextStyle.FontHeight = dFontHeightOrg;
								MapControlPreView(geoText.TextStyle);
							}
						}
						else
						{
							double size = FontWrap.MapHeightToFontSize(geoText.TextStyle.FontHeight, this.GetAvaliableControl(), geoText.TextStyle.IsSizeFixed);
							m_comboBoxFontSize.Value = Math.Round(size, 2);
						}
					}

					CheckButtonOKEnabled();
				}
			}
			catch
			{
			}
        }

        private void m_comboBoxAlignment_SelectedIndexChanged(object sender, EventArgs e)
        {
			try
			{
				int count = m_mapControlPreView.Map.TrackingLayer.Count;
				if ( count > 0 )
				{
					if ( m_comboBoxAlignment.Focused )
					{
						GeoText geoText = m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;

						geoText.TextStyle.Alignment = (TextAlignment)( (ComboBoxItem)( m_comboBoxAlignment.SelectedItem ) ).Data;
						MapControlPreView(geoText.TextStyle);
					}
				}
			}
			catch
			{
			}
        }

        private void m_numericUpDownRotation_ValueChanged(object sender, EventArgs e)
        {
			try
			{
				int count = m_mapControlPreView.Map.TrackingLayer.Count;
				if ( count > 0 )
				{
					if ( m_numericUpDownRotation.Focused )
					{
						double rotation = Convert.ToDouble(m_numericUpDownRotation.Value);
						GeoText geoText = m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;

						geoText.TextStyle.Rotation = rotation;
						MapControlPreView(geoText.TextStyle);
					}
				}
			}
			catch
			{
			}
        }

        /// <summary>
        /// Validates the typed font height and, when it is valid, derives the font size from it and
        /// writes it to the style. The tooltip lists the number type, the decimal places and the
        /// allowed range.
        /// </summary>
        private void m_numericUpDownFontHeight_TextChanged(object sender, EventArgs e)
        {
			try
			{
				if ( m_numericUpDownFontHeight.Focused )
				{
					int count = m_mapControlPreView.Map.TrackingLayer.Count;
					if ( count > 0 )
					{
						GeoText geoText = m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;

						double dFontHeight = Convert.ToDouble(m_numericUpDownFontHeight.Text);

						string strEnter = "\r\n";
						string strNumberTypeFormat = string.Format(ControlsResources.String_NumberType, ControlsResources.String_NumberType_Double) + strEnter;
						string strDecimalFormat = string.Format(ControlsResources.String_DecimalPlaces, m_numericUpDownFontHeight.DecimalPlaces) + strEnter;
						string strNumberRange = ControlsResources.String_NumberRange + "(0 , 255]";
						string strToolTip = strNumberTypeFormat + strDecimalFormat + strNumberRange;

						if ( dFontHeight > 0 )
						{
							// The upper limit of 255 applies only to fixed-size text; for example,
							// 300 is rejected when IsSizeFixed is true and accepted when it is
							// false.
							if(geoText.TextStyle.IsSizeFixed && dFontHeight>255)
							{
								strToolTip = ControlsResources.String_ToolTip + ControlsResources.String_MoreThanMax + "\r\n\r\n" + strToolTip;
								m_errorProvider.SetIconAlignment(m_numericUpDownFontHeight,ErrorIconAlignment.MiddleLeft);
								m_errorProvider.SetError(m_numericUpDownFontHeight,strToolTip);
							}
							else
							{
								m_errorProvider.Clear();
								// The size is the height multiplied by m_heightToSizeRatio, the
								// inverse of the size handler's division, so each box can be
								// derived from the other.
								double size = dFontHeight* m_heightToSizeRatio;
								m_comboBoxFontSize.Value = Math.Round(size, 2);
								double dHeight = FontWrap.FontSizeToMapHeight(size, this.GetAvaliableControl(), geoText.TextStyle.IsSizeFixed);
								geoText.TextStyle.FontHeight = dHeight;
							}
							// The preview is redrawn even when the height was rejected, in which
							// case it shows the unchanged style.
							MapControlPreView(geoText.TextStyle);
						}
						else
						{
							// A height of zero or less is always rejected. The range shown is (0,
							// 255] for fixed-size text and (0, +infinity) otherwise.
							if(geoText.TextStyle.IsSizeFixed)
							{
								strToolTip = ControlsResources.String_ToolTip + ControlsResources.String_LessThanMin + "\r\n\r\n" + strToolTip;
							}
							else
							{
								strNumberRange = ControlsResources.String_NumberRange + "(0 , +" + ControlsResources.String_Number_Infinity + ")";
								strToolTip = strNumberTypeFormat + strDecimalFormat + strNumberRange;
								strToolTip = ControlsResources.String_ToolTip + ControlsResources.String_LessThanMin + "\r\n\r\n" + strToolTip;
							}
							m_errorProvider.SetIconAlignment(m_numericUpDownFontHeight,ErrorIconAlignment.MiddleLeft);
							m_errorProvider.SetError(m_numericUpDownFontHeight,strToolTip);
						}
					}

					CheckButtonOKEnabled();
				}
			}
			catch
			{
			}
        }

        private void m_numericUpDownFontWidth_ValueChanged(object sender, EventArgs e)
        {
			try
			{
				int count = m_mapControlPreView.Map.TrackingLayer.Count;
				if ( count > 0 )
				{
					if ( m_numericUpDownFontWidth.Focused )
					{
						double fontWidth = Convert.ToDouble(m_numericUpDownFontWidth.Value);
						GeoText geoText = m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;
						geoText.TextStyle.FontWidth = fontWidth;
						MapControlPreView(geoText.TextStyle);
					}
				}
			}
			catch
			{
			}
        }

        /// <summary>
        /// Unlike the other style controls, the colour handlers have no Focused check, so colours
        /// set from code also reach the preview.
        /// </summary>
        private void m_colorButtonForeColor_ColorChanged(object sender, EventArgs e)
        {
			try
			{
				int count = m_mapControlPreView.Map.TrackingLayer.Count;
				if ( count > 0 )
				{
					GeoText geoText = m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;

					geoText.TextStyle.ForeColor = m_colorButtonForeColor.Color;
					MapControlPreView(geoText.TextStyle);
				}
			}
			catch
			{
			}
        }

        private void m_colorButtonBackColor_ColorChanged(object sender, EventArgs e)
        {
			try
			{
				int count = m_mapControlPreView.Map.TrackingLayer.Count;
				if ( count > 0 )
				{
					GeoText geoText = m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;

					geoText.TextStyle.BackColor = m_colorButtonBackColor.Color;
					MapControlPreView(geoText.TextStyle);
				}
			}
			catch
			{
			}
        }

        /// <summary>
        /// When the form is hosted in a ToolStripDropDown, a click on a colour button turns off the
        /// host's AutoClose so it stays open; nothing here turns it back on.
        /// </summary>
        private void m_colorButtonBackColor_Click(object sender, EventArgs e)
        {
			try
			{
				ToolStripDropDown tsDrop = this.Parent as ToolStripDropDown;
				if ( tsDrop != null )
				{
					tsDrop.AutoClose = false;
				}
			}
			catch
			{
			}
        }

        private void m_colorButtonForeColor_Click(object sender, EventArgs e)
        {
			try
			{
				ToolStripDropDown tsDrop = this.Parent as ToolStripDropDown;
				if ( tsDrop != null )
				{
					tsDrop.AutoClose = false;
				}
			}
			catch
			{
			}
        }

        /// <summary>
        /// The bold, strikeout, underline and shadow boxes follow the same pattern: each copies its
        /// checked state into the matching TextStyle flag and redraws the preview.
        /// </summary>
        private void m_checkBoxBold_CheckedChanged(object sender, EventArgs e)
        {
			try
			{
				int count = m_mapControlPreView.Map.TrackingLayer.Count;
				if ( count > 0 )
				{
					if ( m_checkBoxBold.Focused )
					{
						bool isChecked = m_checkBoxBold.Checked;
						GeoText geoText = m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;

						geoText.TextStyle.Bold = isChecked;
						MapControlPreView(geoText.TextStyle);
					}
				}
			}
			catch
			{
			}
        }

        private void m_checkBoxStrikeout_CheckedChanged(object sender, EventArgs e)
        {
			try
			{
				int count = m_mapControlPreView.Map.TrackingLayer.Count;
				if ( count > 0 )
				{
					if ( m_checkBoxStrikeout.Focused )
					{
						bool isChecked = m_checkBoxStrikeout.Checked;
						GeoText geoText = m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;

						geoText.TextStyle.Strikeout = isChecked;
						MapControlPreView(geoText.TextStyle);
					}
				}
			}
			catch
			{
			}
        }

        private void m_checkBoxItalic_CheckedChanged(object sender, EventArgs e)
        {
			try
			{
				int count = m_mapControlPreView.Map.TrackingLayer.Count;
				if ( m_checkBoxItalic.Focused && m_checkBoxItalic.Focused )
				{
					bool isChecked = m_checkBoxItalic.Checked;
					GeoText geoText = m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;

					geoText.TextStyle.Italic = isChecked;
					MapControlPreView(geoText.TextStyle);
				}
			}
			catch
			{
			}
        }

        private void m_checkBoxUnderline_CheckedChanged(object sender, EventArgs e)
        {
			try
			{
				int count = m_mapControlPreView.Map.TrackingLayer.Count;
				if ( count > 0 )
				{
					if ( m_checkBoxUnderline.Focused )
					{
						bool isChecked = m_checkBoxUnderline.Checked;
						GeoText geoText = m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;

						geoText.TextStyle.Underline = isChecked;
						MapControlPreView(geoText.TextStyle);
					}
				}
			}
			catch
			{
			}
        }

        private void m_checkBoxShadow_CheckedChanged(object sender, EventArgs e)
        {
			try
			{
				int count = m_mapControlPreView.Map.TrackingLayer.Count;
				if ( count > 0 )
				{
					if ( m_checkBoxShadow.Focused )
					{
						bool isChecked = m_checkBoxShadow.Checked;
						GeoText geoText = m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;

						geoText.TextStyle.Shadow = isChecked;
						MapControlPreView(geoText.TextStyle);
					}
				}
			}
			catch
			{
			}
        }
        #endregion
    }
}
