/*
 * Runs a text style template manager dialog in which a tree view shows template groups and a list
 * view shows the styles of the selected group. Each tree node's Name holds that group's folder
 * path, so import and list refresh read and write files through it. Tree selection, a back/forward
 * history kept in m_historyNodes and m_currentIndex, and the two split-button drop-downs change
 * together. A MapControl previews the TextStyle set from outside. Most menu handlers pass work to
 * helper methods inside try/catch blocks that discard any exception, and closing the form clears
 * the lists and disposes the image lists and the preview control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.UI.Controls;
using SuperMap.Mapping;
using SuperMap.Layout;
using SuperMap.Data.Conversion;
using SuperMap.Realspace;
using System.Diagnostics;
using SuperMap.Desktop;
using SuperMap.Desktop.UI.Properties;


namespace SuperMap.Desktop.UI
{
    partial class _FormTextStyleManager:UIForm
    {
        /// <summary>
        /// Navigation history of visited tree nodes: the selected node is
        /// m_historyNodes[m_currentIndex - 1], and m_currentIndex 0 means the root node is
        /// selected.
        /// </summary>
        List<TreeNode> m_historyNodes = new List<TreeNode>();//用于导航到服树之间往返
        /// <summary>
        /// Flat list searched by the back/forward drop-down handlers to find a tree node whose Name
        /// matches a clicked history item.
        /// </summary>
        List<TreeNode> m_allTreeviewTemplateNodes = new List<TreeNode>();//用于导航到服树之间往返
        TreeNode m_copyStickNode = new TreeNode();//用于树结点的复制粘贴
        bool m_IsTreeView = true;
        bool m_IsListView = true;
        bool m_bCoexist = true;
        bool m_bReplace = true;
        double m_heightToSizeRatio = 0.283;
        /// <summary>
        /// InitializeComponent must run first because InitializeResources and the later setup steps
        /// write to controls the designer creates.
        /// </summary>
        public _FormTextStyleManager()
        {
            InitializeComponent();
            InitializeResources();
            m_listTextStyleFilePath = new List<string>();
            InitializeToolStripImage();
            DesignListView();
            DesignTreeView();

            // Drop-down picks on both split buttons go to handlers that look up the node by the
            // item's Name; plain clicks on the buttons step through the history instead.
            m_toolStripSplitButtonForward.DropDownItemClicked += new ToolStripItemClickedEventHandler(m_toolStripSplitButtonGoAhead_DropDownItemClicked);
            m_toolStripSplitButtonBack0ff.DropDownItemClicked +=new ToolStripItemClickedEventHandler(m_toolStripSplitButtonBack0ff_DropDownItemClicked);

            // The preview map is built here rather than in the designer and fills the preview
            // group box; Action Null and CustomAll interaction keep the user from drawing on or
            // panning it.
            m_mapControlPreView = new MapControl();
            m_errorProvider = new ErrorProvider();
            m_mapControlPreView.Dock = DockStyle.Fill;
            m_mapControlPreView.Action = SuperMap.UI.Action.Null;
            m_mapControlPreView.ShowPermissionLogo = false;
            m_mapControlPreView.InteractionMode = InteractionMode.CustomAll;
            this.m_groupBoxPreview.Controls.Add(m_mapControlPreView);

            // The font name combo lists every font family installed on the machine, by family
            // name.
            foreach (FontFamily family in FontFamily.Families)
            {
                m_comboBoxFontName.Items.Add(family.Name);
            }
            FillAlignmentInitialize(m_comboBoxAlignment);
            FillFontSizeInitialize(m_comboBoxFontSize);

            m_colorButtonForeColor.Click +=m_colorButtonForeColor_Click;
            m_colorButtonBackColor.Click +=m_colorButtonBackColor_Click;

            m_colorButtonForeColor.ColorChanged +=m_colorButtonForeColor_ColorChanged;
            m_colorButtonBackColor.ColorChanged +=m_colorButtonBackColor_ColorChanged;
            // Cleanup runs on FormClosed, after the form has closed, so nothing below may rely on
            // the preview control after that point.
            this.FormClosed += new FormClosedEventHandler(_FormTextStyleManager_FormClosed);

        }

        /// <summary>
        /// Empties and trims the lists, disposes the three image lists, then closes the preview map
        /// before disposing its control. Any exception stops the cleanup at that step and only its
        /// stack trace is written to the application output.
        /// </summary>
        void _FormTextStyleManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                #region 关闭该窗体变量初始化
                m_listTextStyleFilePath.Clear();
                m_listTextStyleFilePath.TrimExcess();
                //回收释放所有相关内存
                m_listViewLargeImageList.Dispose();
                m_listViewSmallImageList.Dispose();
                m_TreeViewimageList.Dispose();

                // m_selectCopyItems may never have been created if nothing was copied, hence the
                // null check.
                if (m_selectCopyItems != null)
                {
                    m_selectCopyItems.Clear();
                    m_selectCopyItems.TrimExcess();
                }
                m_historyNodes.Clear();
                m_historyNodes.TrimExcess();
                m_allTreeviewTemplateNodes.Clear();
                m_allTreeviewTemplateNodes.TrimExcess();

                // The map is closed before the control is disposed so the control no longer holds
                // an open map when it is torn down.
                m_mapControlPreView.Map.Close();
                m_mapControlPreView.Dispose();

                GC.Collect();
                #endregion
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Copies localized captions from the resource classes into every label, button and menu
        /// item. The catch discards errors, so if one resource lookup throws, every caption after
        /// it keeps its designer text.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = ControlsResources.String_TextStyleManager;
                this.m_toolStripLabelSymbolPath.Text = ControlsResources.String_Label_SymbolPath;
                this.m_toolStripLabelWindowLayout.Text = ControlsResources.String_Label_WndLayout;
                this.m_toolStripLabelIconStyle.Text = ControlsResources.String_Label_IconShowStyle;
                this.m_buttonOk.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;

                this.m_toolStripDropDownButtonFile.Text = ControlsResources.String_File;
                this.m_toolStripDropDownButtonEdit.Text = SuperMap.Desktop.Properties.CoreResources.String_Control_Edit;

                this.m_groupBoxPreview.Text = ControlsResources.String_Preview;
                this.m_groupBoxBasicInfo.Text = ControlsResources.String_GroupBox_BaseInfo;
                this.m_groupBoxFontEffect.Text = ControlsResources.String_GeometryPropertyTextControl_GroupBoxFontEffect;
                this.m_checkBoxBold.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxBold;
                this.m_checkBoxFixedSize.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxIsSizeFixed;
                this.m_checkBoxItalic.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxItalic;
                this.m_checkBoxOutline.Text = ControlsResources.String_Outline;
                this.m_checkBoxShadow.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxShadow;
                this.m_checkBoxStrikeout.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxStrikeout;
                this.m_checkBoxTransparent.Text = SuperMap.Desktop.Properties.CoreResources.String_BackOpaque;
                this.m_checkBoxUnderline.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxUnderline;
                //
                this.m_labelAlignment.Text = ControlsResources.String_GeometryPropertyTextControl_LabelAlinement;
                this.m_labelBackColor.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_BackColor;
                this.m_labelFontName.Text = ControlsResources.String_GeometryPropertyTextControl_LabelFontName;
                this.m_labelForeColor.Text = ControlsResources.String_Label_TextStyleForeColor;
                this.m_labelHeight.Text = ControlsResources.String_GeometryPropertyTextControl_LabelFontHeight;
                this.m_labelRotation.Text = ControlsResources.String_Label_SymbolAngle;
                this.m_labelFontSize.Text = ControlsResources.String_GeometryPropertyTextControl_LabelFontSize;
                this.m_labelWidth.Text = ControlsResources.String_GeometryPropertyTextControl_LabelFontWidth;

                this.m_toolStripSplitButtonBack0ff.Text = ControlsResources.String_Back;
                this.m_toolStripSplitButtonForward.Text = ControlsResources.String_Forward;
                this.m_toolStripButtonSmallIcon.Text = SuperMap.Desktop.Properties.Resources.String_ListView_SmallIcon;
                this.m_toolStripButtonLargeIcon.Text = SuperMap.Desktop.Properties.Resources.String_ListView_LargeIcon;
                this.m_toolStripButtonList.Text = SuperMap.Desktop.Properties.Resources.String_ListView_List;
                this.m_toolStripButtonDetails.Text = SuperMap.Desktop.Properties.Resources.String_ListView_Detail;
                this.m_toolStripButtonWholeShow.Text = ControlsResources.String_LayoutAll;
                this.m_toolStripButtonHideLeft.Text = ControlsResources.String_LayoutHideLeft;
                this.m_toolStripButtonHideBottom.Text = ControlsResources.String_LayoutHideBottom;
                this.m_toolStripButtonOnlyList.Text = ControlsResources.String_LayoutOnlyListView;


                this.m_ToolStripMenuItemNewGroup.Text = ControlsResources.String_NewGroup;
                this.m_ToolStripMenuItemCopy.Text = ControlsResources.String_Copy;
                this.m_ToolStripMenuItemPaste.Text = ControlsResources.String_Paste;
                this.m_ToolStripMenuItemDelete.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                this.m_ToolStripMenuItemRename.Text = ControlsResources.String_Rename;

                this.m_ToolStripMenuItemRootNodeNewGroup.Text = ControlsResources.String_NewGroup;
                this.m_ToolStripMenuItemRootNodeRename.Text = ControlsResources.String_Rename;
                this.m_ToolStripMenuItemRootNodePaste.Text = ControlsResources.String_Paste;
                this.m_ToolStripMenuItemRootNodeExport.Text = ControlsResources.String_Export;
                this.m_ToolStripMenuItemRootNodeImport.Text = ControlsResources.String_Import;


                this.m_ToolStripMenuItemChildNodeNewGroup.Text = ControlsResources.String_NewGroup;
                this.m_ToolStripMenuItemChildNodeRename.Text = ControlsResources.String_Rename;
                this.m_ToolStripMenuItemChildNodePaste.Text = ControlsResources.String_Paste;
                this.m_ToolStripMenuItemChildNodeExport.Text = ControlsResources.String_Export;
                this.m_ToolStripMenuItemChildNodeCopy.Text = ControlsResources.String_Copy;
                this.m_ToolStripMenuItemChildNodeDelete.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;

                this.m_ToolStripMenuItemListViewRename.Text = ControlsResources.String_Rename;
                this.m_ToolStripMenuItemListViewCopy.Text = ControlsResources.String_Copy;
                this.m_ToolStripMenuItemListViewPaste.Text = ControlsResources.String_Paste;
                this.m_ToolStripMenuItemListViewExport.Text = ControlsResources.String_Export;
                this.m_toolStripMenuItemListViewNewTextStyleTemplate.Text = ControlsResources.String_NewTextStyleTemplate;
                this.m_ToolStripMenuItemListViewDelete.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                this.m_toolStripMenuItemListViewModify.Text = ControlsResources.String_ModifySymbolOrGroup;

                this.m_ToolStripMenuItemListViewIconStyle.Text = ControlsResources.String_ShowStyle;
                this.m_ToolStripMenuItemListViewSmallIcon.Text = SuperMap.Desktop.Properties.Resources.String_ListView_SmallIcon;
                this.m_ToolStripMenuItemListViewLargeIcon.Text = SuperMap.Desktop.Properties.Resources.String_ListView_LargeIcon;
                this.m_ToolStripMenuItemListViewList.Text = SuperMap.Desktop.Properties.Resources.String_ListView_List;
                this.m_ToolStripMenuItemListViewDetails.Text = SuperMap.Desktop.Properties.Resources.String_ListView_Detail;

                this.m_ToolStripMenuItemOpenTextStyleFile.Text = ControlsResources.String_OpenTextStyleFile;
                this.m_ToolStripMenuItemCloseTextStyleFile.Text = ControlsResources.String_CloseTextStyleFile;
                this.m_ToolStripMenuItemImportTextStyleFile.Text = ControlsResources.String_ImportTextStyleFile;
                this.m_ToolStripMenuItemImportTextStyleFolder.Text = ControlsResources.String_ImportTextStyleFolder;
                this.m_ToolStripMenuItemImportSingleTextStyleFile.Text = ControlsResources.String_ImportSingleTextStyleFile;
                this.m_ToolStripMenuItemExportTextStyleFile.Text = ControlsResources.String_ExportTextStyleFile;
                this.m_ToolStripMenuItemExportTextStyleFolder.Text = ControlsResources.String_ExportTextStyleFolder;
                this.m_ToolStripMenuItemExportAppointTextStyleFile.Text = ControlsResources.String_ExportAppointTextStyleFile;
                this.m_ToolStripMenuItemExit.Text = ControlsResources.String_Exit;
                this.openFolderToolStripMenuItem.Text = ControlsResources.String_OpenContainFolder;
                this.openFolderToolStripMenuItem1.Text = ControlsResources.String_OpenContainFolder;
                this.openFolderToolStripMenuItem2.Text = ControlsResources.String_OpenContainFolder;
            }
            catch
            {
                // ignored
            }
        }
        /// <summary>
        /// 得到或设置当前的文本风格
        /// </summary>
        public SuperMap.Data.TextStyle TextStyle
        {
            // Returns the stored style as it is; edits in the dialog reach it only through code
            // that changes m_textStyle.
            get
            {
                return m_textStyle;
            }
            set
            {
                // A null value is stored but skips the editor and preview refresh, so the controls
                // keep showing the previous style.
                m_textStyle = value;

                if (m_textStyle != null)
                {
                    // The editor controls are filled from the style with m_mapControl passed in,
                    // which is null when a MapLayoutControl was set last.
                    textStyleInitialize(m_textStyle, m_mapControl);
                    MapControlPreView(m_textStyle);
                }
            }
        }
        /// <summary>
        /// MapControl,供Map演示化
        ///  使用一个单元格画图的 geometryPoint。
        /// </summary>
        public MapControl MapControl
        {
            get
            {
                return m_mapControl;
            }
            set
            {
                // The map and layout controls exclude each other: setting one clears the other, so
                // at most one host control is held at a time.
                m_mapControl = value;
                m_mapLayoutControl = null;
            }
        }

        /// <summary>
        /// 供letout使用一个单元格画图的 geometryPoint
        /// </summary>
        public MapLayoutControl MapLayoutControl
        {
            get
            {
                return m_mapLayoutControl;
            }
            set
            {
                // Clears m_mapControl for the same reason the MapControl setter clears this field.
                m_mapLayoutControl = value;
                m_mapControl = null;
            }
        }

        private void m_toolStripButtonLargeIcon_Click(object sender, EventArgs e)
        {
            // The four view buttons change only the list view's display mode; items and selection
            // stay as they are.
            m_listViewTextStyles.View = View.LargeIcon;
        }

        private void m_toolStripButtonSmallIcon_Click(object sender, EventArgs e)
        {
            m_listViewTextStyles.View = View.SmallIcon;
        }

        private void m_toolStripButtonList_Click(object sender, EventArgs e)
        {
            m_listViewTextStyles.View = View.List;
        }

        private void m_toolStripButtonDetails_Click(object sender, EventArgs e)
        {
            m_listViewTextStyles.View = View.Details;
        }

        /// <summary>
        /// Layout buttons combine two switches: whether the tree panel (Panel1) is collapsed and
        /// whether the basic info panel shows. Here both are shown.
        /// </summary>
        private void m_toolStripButtonWholeShow_Click(object sender, EventArgs e)
        {
            m_splitContainerParent.Panel1Collapsed = false;
            m_splitContainerParent.Panel2Collapsed = false;
            m_panelBasicInfo.Visible = true;
        }

        /// <summary>
        /// Hides the tree panel and keeps the basic info panel.
        /// </summary>
        private void m_toolStripButtonHideLeft_Click(object sender, EventArgs e)
        {
            m_splitContainerParent.Panel1Collapsed = true;
            m_splitContainerParent.Panel2Collapsed = false;
            m_panelBasicInfo.Visible = true;
        }

        /// <summary>
        /// Keeps the tree panel and hides the basic info panel.
        /// </summary>
        private void m_toolStripButtonHideBottom_Click(object sender, EventArgs e)
        {
            m_splitContainerParent.Panel1Collapsed = false;
            m_splitContainerParent.Panel2Collapsed = false;
            m_panelBasicInfo.Visible = false;
        }

        /// <summary>
        /// Hides both, leaving only the list view.
        /// </summary>
        private void m_toolStripButtonOnlyList_Click(object sender, EventArgs e)
        {
            m_splitContainerParent.Panel1Collapsed = true;
            m_splitContainerParent.Panel2Collapsed = false;
            m_panelBasicInfo.Visible = false;
        }

        /// <summary>
        /// Copy, paste, new group and rename pass straight to helpers; any exception is discarded
        /// with no message.
        /// </summary>
        private void m_ToolStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                NodeCopy();
            }
            catch
            {
            }

        }

        private void m_ToolStripMenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                NodeStick();
            }
            catch
            {
            }
        }

        private void m_ToolStripMenuItemNewGroup_Click(object sender, EventArgs e)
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
        /// Deletion is refused for the node whose text equals the system template name, checked
        /// first, and for any root node. Only other child nodes reach NodeDelete.
        /// </summary>
        private void m_ToolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode selectNode = m_treeViewTemplate.SelectedNode;
                string strMsg = ControlsResources.String_DeleteWrong;
                string strGroupName = ControlsResources.String_SystemTemplate;
                // The system template is recognised by its display text, so a renamed node would
                // no longer match this test.
                if (selectNode.Text == strGroupName)
                {
                    string strS = ControlsResources.String_ForbidDeleteSystemTemplate;
                    MessageBox.Show(strS, strMsg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else if (selectNode.Parent == null)
                {
                    string strS = ControlsResources.String_ForbidDeleteRootTemplate;
                    MessageBox.Show(strS, strMsg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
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

        private void m_ToolStripMenuItemRename_Click(object sender, EventArgs e)
        {
            try
            {
                NodeNameAfresh();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the Edit menu items from the selected node just before the menu opens. A root node
        /// never allows copy or delete, new group and rename are always on, and paste follows
        /// m_TreeViewboolean. With no selected node, the Parent access throws and the catch leaves
        /// the items as they were.
        /// </summary>
        private void m_toolStripDropDownButtonEdit_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                TreeNode selectNode = m_treeViewTemplate.SelectedNode;
                if (!m_TreeViewboolean)
                {
                    if (selectNode.Parent != null)
                    {
                        m_ToolStripMenuItemPaste.Enabled = false;
                        m_ToolStripMenuItemCopy.Enabled = true;
                        m_ToolStripMenuItemNewGroup.Enabled = true;
                        m_ToolStripMenuItemDelete.Enabled = true;
                        m_ToolStripMenuItemRename.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemPaste.Enabled = false;
                        m_ToolStripMenuItemCopy.Enabled = false;
                        m_ToolStripMenuItemNewGroup.Enabled = true;
                        m_ToolStripMenuItemDelete.Enabled = false;
                        m_ToolStripMenuItemRename.Enabled = true;
                    }
                }
                else
                {
                    if (selectNode.Parent != null)
                    {
                        m_ToolStripMenuItemPaste.Enabled = true;
                        m_ToolStripMenuItemCopy.Enabled = true;
                        m_ToolStripMenuItemNewGroup.Enabled = true;
                        m_ToolStripMenuItemDelete.Enabled = true;
                        m_ToolStripMenuItemRename.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemPaste.Enabled = true;
                        m_ToolStripMenuItemCopy.Enabled = false;
                        m_ToolStripMenuItemNewGroup.Enabled = true;
                        m_ToolStripMenuItemDelete.Enabled = false;
                        m_ToolStripMenuItemRename.Enabled = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the whole tree with a single root built from the chosen folder. Tree, list and
        /// recorded file paths are cleared first so nothing from the previous folder remains.
        /// </summary>
        private void m_ToolStripMenuItemOpenTextStyleFile_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderBrowDlg = new FolderBrowserDialog();
                folderBrowDlg.Description = ControlsResources.String_Tip_AppointOpeningTemplate;
                if (folderBrowDlg.ShowDialog() == DialogResult.OK)
                {
                    m_treeViewTemplate.Nodes.Clear();
                    m_listViewTextStyles.Items.Clear();
                    m_listTextStyleFilePath.Clear();

                    string folderPath = folderBrowDlg.SelectedPath;
                    // A trailing backslash is added so OpenTextStyleFile receives a folder path it
                    // can join file names onto.
                    string strFolderPath = folderPath + "\\";
                    // On a folder path this returns the last segment with any dot suffix removed;
                    // a folder named "Roads.old" gives the root label "Roads".
                    string strtFileName = Path.GetFileNameWithoutExtension(folderPath);
                    m_treeViewTemplate.Nodes.Add(OpenTextStyleFile(strFolderPath, strtFileName));
                    // The path box becomes editable only while a template folder is open; the
                    // close handler sets it back to read-only.
                    m_toolStripTextBoxTextStylePath.ReadOnly = false;
                    m_toolStripTextBoxTextStylePath.Clear();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the tree and list and disables both history buttons and the path box, so back or
        /// forward cannot be clicked with no tree loaded.
        /// </summary>
        private void m_ToolStripMenuItemCloseTextStyleFile_Click(object sender, EventArgs e)
        {
            try
            {
                m_treeViewTemplate.Nodes.Clear();
                m_listViewTextStyles.Items.Clear();
                m_listTextStyleFilePath.Clear();

                m_toolStripSplitButtonBack0ff.Enabled = false;
                m_toolStripSplitButtonForward.Enabled = false;
                m_toolStripTextBoxTextStylePath.Clear();
                m_toolStripTextBoxTextStylePath.ReadOnly = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies one chosen XML template into the selected node's folder unless a file with the
        /// same base name already sits directly in that folder. Without a selection it only warns.
        /// </summary>
        private void m_ToolStripMenuItemImportSingleTextStyleFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_treeViewTemplate.SelectedNode != null)
                {
                    bool isExist = false;
                    OpenFileDialog openFileDlg = new OpenFileDialog();
                    openFileDlg.Title = ControlsResources.String_Tip_ImportTemplate;
                    openFileDlg.Filter = string.Format("{0}(*.xml)|*.xml", ControlsResources.String_TextStyleTemplate);
                    if (openFileDlg.ShowDialog() == DialogResult.OK)
                    {
                        string strFilePath = openFileDlg.FileName; //获得文件路径
                        string strFileName = Path.GetFileNameWithoutExtension(strFilePath);
                        // The selected node's Name is used as the target folder path.
                        string PathTag = m_treeViewTemplate.SelectedNode.Name;
                        string strDirsOfSelectedFolder = PathTag + "\\";
                        string strFullNameOfTargetFile = PathTag + "\\" + strFileName + ".xml";//待新建文件全名

                        // Only the top level is searched, so a same-named file in a subfolder does
                        // not block the import.
                        string[] xmlfiles_targetFolder = Directory.GetFiles(strDirsOfSelectedFolder, "*.xml", SearchOption.TopDirectoryOnly);
                        //遍历判断选中的文件是否已存在与待存储文件夹内部;
                        foreach (string xmlFilePath in xmlfiles_targetFolder)
                        {
                            string strTargetFile = Path.GetFileNameWithoutExtension(xmlFilePath);
                            // Names are compared with ordinary case-sensitive string equality on
                            // the base names without extension.
                            if (strFileName == strTargetFile)
                            {
                                string strMsg = string.Format(ControlsResources.String_Tip_ChildFileAlreadyExist, strFileName);
                                string strTitle = ControlsResources.String_Tip_ImportWrong;
                                MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                isExist = true;
                                break;
                            }
                        }

                        if (!isExist)
                        {
                            // Copies without the overwrite flag, then refreshes the list from the
                            // folder and records the new file's full path.
                            File.Copy(strFilePath, strFullNameOfTargetFile);
                            UpdataListViewItems(m_treeViewTemplate.SelectedNode.Name);
                            m_listTextStyleFilePath.Add(strFullNameOfTargetFile);

                            string message = string.Format(ControlsResources.String_Tip_FileImportSucceed, strFileName);
                            MessageBox.Show(message, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK);

                        }
                    }
                }
                else
                {
                    string strTipMsg = ControlsResources.String_Tip_SelectImportMessage;
                    string strMsg = ControlsResources.String_Tip_ImportWrong;
                    MessageBox.Show(strTipMsg, strMsg,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                }
            }
            catch
            { }
        }

        private void m_ToolStripMenuItemImportTextStyleFolder_Click(object sender, EventArgs e)
        {
            try
            {
                ImportTextStyleFolder();
            }
            catch
            {
            }

        }

        private void m_ToolStripMenuItemExportTextStyleFolder_Click(object sender, EventArgs e)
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
        /// After the export returns, the four flags go back to their starting values: m_bCancel and
        /// m_bAll false, m_bCoexist and m_bReplace true as declared above. The next export then
        /// starts from the same state. If the export throws, the reset is skipped.
        /// </summary>
        private void m_ToolStripMenuItemExportAppointTextStyleFile_Click(object sender, EventArgs e)
        {
            try
            {
                ExportAppointTextStyleFile();
                m_bCancel = false;
                m_bAll = false;
                m_bCoexist = true;
                m_bReplace = true;
            }
            catch
            { }
        }

        private void m_ToolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Steps back one history entry. Example with history [A,B,C] and m_currentIndex 3 (C
        /// selected): the index becomes 2, B is selected, and C is put at the top of the forward
        /// drop-down. One more step gives 1 and selects A. A third gives 0, which selects the root
        /// and disables Back.
        /// </summary>
        private void m_toolStripSplitButtonBack0ff_ButtonClick(object sender, EventArgs e)
        {
            try
            {

                // Forward is enabled first because stepping back always leaves at least one entry
                // ahead.
                m_toolStripSplitButtonForward.Enabled = true;
                m_currentIndex--;
                if (m_currentIndex == 0)
                {
                    m_toolStripSplitButtonBack0ff.Enabled = false;
                    // Index 0 has no history entry, so the first root node stands for the start of
                    // the history.
                    m_treeViewTemplate.SelectedNode = m_treeViewTemplate.Nodes[0];
                }
                else
                {
                    m_treeViewTemplate.SelectedNode = m_historyNodes[m_currentIndex - 1];
                }
                // The top back item is removed while the node just left
                // (m_historyNodes[m_currentIndex], now one past the selection) moves to the top of
                // the forward list, so the two lists together still hold every entry.
                m_toolStripSplitButtonBack0ff.DropDownItems.RemoveAt(0);
                m_toolStripMenuItemhistory = new ToolStripMenuItem(m_historyNodes[m_currentIndex].FullPath);
                m_toolStripMenuItemhistory.Name = m_historyNodes[m_currentIndex].Name;
                m_toolStripSplitButtonForward.DropDownItems.Insert(0, m_toolStripMenuItemhistory);


            }
            catch
            {
            }
        }

        /// <summary>
        /// Steps forward one entry. From index 0 with [A,B,C] the index becomes 1 and A is
        /// selected. When the index reaches the history count (3), Forward is disabled because C is
        /// the last entry.
        /// </summary>
        private void m_toolStripSplitButtonForward_ButtonClick(object sender, EventArgs e)
        {
            try
            {
                m_toolStripSplitButtonBack0ff.Enabled = true;
                m_currentIndex++;
                if (m_currentIndex == m_historyNodes.Count)
                {
                    m_toolStripSplitButtonForward.Enabled = false;
                }
                // Setting SelectedNode raises AfterSelect, which refreshes the list view and the
                // path box for the new node.
                m_treeViewTemplate.SelectedNode = m_historyNodes[m_currentIndex - 1];
                m_toolStripMenuItemhistory = new ToolStripMenuItem(m_historyNodes[m_currentIndex - 1].FullPath);
                m_toolStripMenuItemhistory.Name = m_historyNodes[m_currentIndex - 1].Name;
                // The node moved to goes to the end of the back drop-down, and the first forward
                // item, which is the same node, is dropped.
                m_toolStripSplitButtonBack0ff.DropDownItems.Add(m_toolStripMenuItemhistory);
                m_toolStripSplitButtonForward.DropDownItems.RemoveAt(0);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Both drop-down handlers first call RootNodesRecursive, then select the first node in
        /// m_allTreeviewTemplateNodes whose Name equals the clicked item's Name, which the item got
        /// from a node's Name. m_currentIndex and the drop-down lists are left as they are.
        /// </summary>
        private void m_toolStripSplitButtonGoAhead_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                RootNodesRecursive(m_treeViewTemplate);
                foreach (TreeNode node in m_allTreeviewTemplateNodes)
                {
                    if (node.Name == e.ClickedItem.Name)
                    {
                        m_treeViewTemplate.SelectedNode = node;
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        private void m_toolStripSplitButtonBack0ff_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                RootNodesRecursive(m_treeViewTemplate);
                foreach (TreeNode node in m_allTreeviewTemplateNodes)
                {
                    if (node.Name == e.ClickedItem.Name)
                    {
                        m_treeViewTemplate.SelectedNode = node;
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// On a right click, selects the node under the cursor before choosing the context menu, so
        /// menu commands act on that node. Root and child nodes get different menus, and each
        /// menu's Paste item follows m_TreeViewboolean.
        /// </summary>
        private void m_treeViewTemplate_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                TreeNode itemNode = m_treeViewTemplate.GetNodeAt(e.X, e.Y);
                if (itemNode != null && e.Button == MouseButtons.Right) //用户点击右键时，在点击处显示菜单
                {
                    m_treeViewTemplate.SelectedNode = itemNode;
                    TreeNode selectNode = m_treeViewTemplate.SelectedNode;
                    if (m_TreeViewboolean)
                    {
                        if (selectNode.Parent != null)
                        {
                            m_ToolStripMenuItemChildNodePaste.Enabled = true;
                            m_treeViewTemplate.ContextMenuStrip = m_contextMenuStripChildNodesRelating;
                        }
                        else
                        {
                            m_ToolStripMenuItemRootNodePaste.Enabled = true;
                            m_treeViewTemplate.ContextMenuStrip = m_contextMenuStripRootNodeRelating;
                        }
                    }
                    else
                    {
                        if (selectNode.Parent != null)
                        {
                            m_ToolStripMenuItemChildNodePaste.Enabled = false;
                            m_treeViewTemplate.ContextMenuStrip = m_contextMenuStripChildNodesRelating;
                        }
                        else
                        {
                            m_ToolStripMenuItemRootNodePaste.Enabled = false;
                            m_treeViewTemplate.ContextMenuStrip = m_contextMenuStripRootNodeRelating;
                        }
                    }
                }
                else if (itemNode != null && e.Button == MouseButtons.Left && itemNode != m_treeViewTemplate.SelectedNode) //单独设置：用户点击左键，但不是当前选择节点时的导航
                {
                    // With both buttons enabled the user is in the middle of the history, so
                    // entries past m_currentIndex are dropped before the new node is added.
                    // Example: [A,B,C] at index 1 becomes [A], then [A,D] with index 2.
                    if (m_toolStripSplitButtonBack0ff.Enabled && m_toolStripSplitButtonForward.Enabled) //当后退向前都有光亮状态时
                    {
                        m_toolStripSplitButtonForward.DropDownItems.Clear();
                        m_historyNodes.RemoveRange(m_currentIndex, m_historyNodes.Count - m_currentIndex);
                        m_historyNodes.Add(itemNode);
                        m_currentIndex = m_historyNodes.Count;
                        m_toolStripSplitButtonBack0ff.Enabled = true;
                        InsertDropDownItemsInm_toolStripSplitButtonBack0ff(itemNode);
                    }
                    else if (!m_toolStripSplitButtonBack0ff.Enabled && m_toolStripSplitButtonForward.Enabled)
                    {
                        m_toolStripSplitButtonForward.DropDownItems.Clear();
                        m_historyNodes.Clear();
                        m_historyNodes.Add(itemNode);
                        m_currentIndex = 1;

                        m_toolStripSplitButtonBack0ff.Enabled = true;
                        InsertDropDownItemsInm_toolStripSplitButtonBack0ff(itemNode);

                    }
                    else
                    {
                        // Appending at the end of the history, the oldest entry is dropped once
                        // the count reaches 9, so at most 8 entries are kept: 8 entries plus one
                        // gives 9, and removing the first leaves 8.
                        m_historyNodes.Add(itemNode);
                        if (m_historyNodes.Count >= 9)
                        {
                            m_historyNodes.RemoveAt(0);
                        }
                        m_currentIndex = m_historyNodes.Count;
                        m_toolStripSplitButtonBack0ff.Enabled = true;

                        InsertDropDownItemsInm_toolStripSplitButtonBack0ff(itemNode);

                    }
                    // Any new click ends forward navigation, so Forward is always disabled after a
                    // recorded click.
                    m_toolStripSplitButtonForward.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The outer finally puts the wait cursor back even if the refresh fails. The inner catch
        /// discards errors such as a null SelectedNode, leaving the list and path box unchanged.
        /// </summary>
        private void m_treeViewTemplate_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    // The list is refilled from the folder path stored in the node's Name, and the
                    // path box shows the node's tree path, not the disk path.
                    UpdataListViewItems(m_treeViewTemplate.SelectedNode.Name);
                    m_toolStripTextBoxTextStylePath.Text = m_treeViewTemplate.SelectedNode.FullPath;
                }
                catch
                {
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Stops in-place renaming of the system template node, matched by its display text; all
        /// other nodes can be edited.
        /// </summary>
        private void m_treeViewTemplate_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                string strName = ControlsResources.String_SystemTemplate;//因为符号库名称"系统符号"已经定义
                 if (e.Node.Text.Equals(strName))
                {
                    e.CancelEdit = true;
                }
            }
            catch { }
        }
    }
}
