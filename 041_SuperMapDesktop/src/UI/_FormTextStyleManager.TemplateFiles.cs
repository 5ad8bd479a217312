/*
 * Backs the text style manager dialog. The preview checkboxes edit the GeoText held as element 0
 * of the preview map's tracking layer, and OK hands that element's TextStyle back through
 * m_textStyle. The rest manages the template library on disk: a folder tree under the
 * application's Templates\TextStyle\StyleTemplate directory is shown in the TreeView, and the
 * selected folder's subfolders and XML styles are shown in the ListView with drawn thumbnails.
 * Tree node Name and list item Tag hold full disk paths, so copy, paste and delete change both the
 * disk and the controls, and image index 0 marks folders. Copy stores its source in fields and
 * sets m_IsTreeView and m_IsListView; paste branches on those flags, and the items of one paste
 * share the m_bCancel, m_bAll, m_bCoexist and m_bReplace answers until the paste entry point
 * resets them. Most methods swallow exceptions, so a failure ends the method and keeps whatever it
 * had already changed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using SuperMap.UI.Controls;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Data;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.UI.Properties;


namespace SuperMap.Desktop.UI
{
    internal partial class _FormTextStyleManager : UIForm
    {
        #region 事件


        /// <summary>
        /// 点击【固定文本样式宽度】CheckBox时，更新当前预览的文本的固定大小
        /// 支持的功能有：从“固定大小”到“非固定大小”以及相反的时候，进行对应的属性显示更新以及数据更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxFixedSize_CheckedChanged(object sender, EventArgs e)
        {
            // Any exception ends the handler silently and keeps the changes made so far. One
            // example is a first tracking element that is not a GeoText, which makes the `as` cast
            // yield null.
            try
            {
                int iTrackingCount = m_mapControlPreView.Map.TrackingLayer.Count;
                // The Focused check makes the handler react only to user clicks. When code sets
                // Checked while the box has no focus, neither the preview nor the size range
                // changes. At least one preview element must exist.
                if (iTrackingCount > 0 && m_checkBoxFixedSize.Focused)
                {
                    double db = 0;
                    bool bChecked = m_checkBoxFixedSize.Checked;
                    GeoText geoText = m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;
                    //从“固定大小”到“非固定大小”，先获取“固定大小”时的数据
                    double dbCurrent = Convert.ToDouble(m_numericUpDownFontHeight.Value);
                    // The map height is turned back into a point size while the style still has
                    // its old IsSizeFixed value, so dbSize matches what the user was looking at
                    // before the switch.
                    double dbSize = SuperMap.Desktop.CommonToolkit.FontWrap.MapHeightToFontSize(geoText.TextStyle.FontHeight, GetAvaliableControl(), geoText.TextStyle.IsSizeFixed);
                    //字号，现在是字高转换为的字号，是FontUnit.Point的，比如14.66.
                    db = dbSize / m_heightToSizeRatio;
                    // Checked means a switch to fixed size. The cap is tested against the numeric
                    // box value, not db. With 255 or less, db stays dbSize / m_heightToSizeRatio.
                    // Above 255 it becomes 255, and FontHeight then gets 255 / 10.0 = 25.5.
                    if (bChecked)
                    {
                        //从非固定大小切换到固定大小的时候需要满足的条件：当前值小于255，最大值为255
                        if (dbCurrent > 255)
                        {
                            // Both controls are written back when capping, so the numeric height
                            // and the font size combo show the same limit: the combo gets 255 ×
                            // m_heightToSizeRatio, rounded to two decimals.
                            db = 255;
                            m_numericUpDownFontHeight.Value = Convert.ToDecimal(db);
                            m_comboBoxFontSize.Value = Math.Round(db * m_heightToSizeRatio, 2);
                        }
                        // Fixed size restricts the combo to (0, 255 × ratio], which matches the
                        // cap applied above.
                        m_comboBoxFontSize.NumericRangeType = ComboBoxNumeric.RangeType.LeftOpenedRightClosed;
                        m_comboBoxFontSize.MinValue = 0;
                        m_comboBoxFontSize.MaxValue = 255 * m_heightToSizeRatio;

                        // 更新当前预览的文本的大小为当前的数字字高
                        geoText.TextStyle.FontHeight = db / 10.0;

                    }
                    else
                    {
                        // Unfixed size removes the upper bound and opens both ends, so any
                        // positive size is accepted.
                        m_comboBoxFontSize.NumericRangeType = ComboBoxNumeric.RangeType.BothOpen;
                        m_comboBoxFontSize.MinValue = 0;
                        m_comboBoxFontSize.MaxValue = double.PositiveInfinity;

                        // The combo shows the size computed under the old fixed state.
                        // FontSizeToMapHeight converts that size back with bChecked false, so the
                        // text keeps its apparent size in the unfixed units.
                        m_comboBoxFontSize.Value = Math.Round(dbSize, 2);
                        //将从“固定大小”的数据更新到geoText.TextStyle并预览
                        geoText.TextStyle.FontHeight = SuperMap.Desktop.CommonToolkit.FontWrap.FontSizeToMapHeight(dbSize, GetAvaliableControl(), bChecked);
                    }
                    // IsSizeFixed is written only now, because MapHeightToFontSize above had to
                    // read the previous state.
                    geoText.TextStyle.IsSizeFixed = bChecked;

                    //根据“固定大小”控制文本样式宽度是否可以更改
                    m_numericUpDownFontWidth.Enabled = !m_checkBoxFixedSize.Checked;
                    // The width box is disabled while the size is fixed. The edited style is then
                    // redrawn in the preview.
                    MapControlPreView(geoText.TextStyle);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 点击【轮廓】checkBox时，更新当前预览的文本的轮廓线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxOutline_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int iTrackingCount = m_mapControlPreView.Map.TrackingLayer.Count;
                // Same guard as the fixed-size handler: the checkbox must have focus and a preview
                // element must exist.
                if (iTrackingCount > 0 && m_checkBoxOutline.Focused)
                {
                    bool bChecked = m_checkBoxOutline.Checked;
                    GeoText geoText = m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;
                    // The Outline flag mirrors the checkbox directly.
                    geoText.TextStyle.Outline = bChecked;
                    MapControlPreView(geoText.TextStyle);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 点击【不透明】checkBox时，更新当前预览的文本的背景是否不透明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxTransparent_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int iTrackingCount = m_mapControlPreView.Map.TrackingLayer.Count;
                if (iTrackingCount > 0 && m_checkBoxTransparent.Focused)
                {
                    bool bChecked = m_checkBoxTransparent.Checked;
                    GeoText geoText = m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;
                    // The checkbox state is inverted: checked clears BackOpaque and unchecked sets
                    // it.
                    geoText.TextStyle.BackOpaque = !bChecked;
                    MapControlPreView(geoText.TextStyle);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modally shown form. m_textStyle is not touched, so the
            // caller keeps its earlier value.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                int iTrackingCount = m_mapControlPreView.Map.TrackingLayer.Count;
                // If the tracking layer is empty, m_textStyle keeps its prior value and the dialog
                // still closes with OK.
                if (iTrackingCount > 0)
                {
                    GeoText geoText = m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;
                    this.m_textStyle = geoText.TextStyle;
                }
                // OK is set only when nothing above threw. After an exception the dialog stays
                // open.
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 创建文本样式树视图节点
        /// </summary>
        /// <returns></returns>
        private TreeNode GetTextStyleTemplateList()
        {
            // rootNode stays null if anything fails before it is built, and DesignTreeView passes
            // the result straight to Nodes.Add.
            TreeNode rootNode = null;
            try
            {
                //文本样式模板的默认保存路径
                string strPath = System.AppDomain.CurrentDomain.BaseDirectory + "..\\Templates\\TextStyle\\StyleTemplate\\";
                //清空记录文本样式模板的list
                m_listTextStyleFilePath.Clear();
                // GetDirectoryName on a path ending in a backslash returns that folder without the
                // trailing separator. That form is checked, created and stored as the root Name,
                // and child paths are later built as Name + "\\" + child.
                if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(strPath)) == false)
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(strPath));
                }
                // The path list was emptied above so that a rebuild does not duplicate entries. On
                // this node, image 0 is the folder icon, Name holds the disk path and Text the
                // display name.
                rootNode = new TreeNode();
                rootNode.ImageIndex = 0;
                rootNode.SelectedImageIndex = 0;
                //根节点的命名
                rootNode.Text = ControlsResources.String_RootNodeName;
                rootNode.Name = System.IO.Path.GetDirectoryName(strPath);
                // GetFullPath resolves the ".." segment, so the tooltip shows an absolute path.
                rootNode.ToolTipText = System.IO.Path.GetFullPath(strPath);
                //扫描文件夹以获取树节点
                ScanTextStyleFolder(strPath, rootNode);
                //展开树视图上的所有节点
                rootNode.Expand();
            }
            catch
            {
            }
            return rootNode;
        }
        /// <summary>
        /// 扫描文本样式模板文件夹，获取树视图节点以及存储文本样式xml文件路径
        /// </summary>
        /// <param name="strFolderName"></param>
        /// <param name="parentNode"></param>
        private void ScanTextStyleFolder(string strFolderName, TreeNode parentNode)
        {
            try
            {
                // The scan is depth-first: each visible subfolder becomes a child node and is
                // scanned completely before its next sibling, and only then are this folder's
                // files recorded. Hidden folders are skipped together with everything beneath
                // them. An error such as a denied folder stops this level, including its files,
                // but keeps the nodes already added.
                string[] dirs = System.IO.Directory.GetDirectories(strFolderName, "*.*", System.IO.SearchOption.TopDirectoryOnly); //获取strFolderName内部文件夹
                foreach (string dir in dirs)
                {
                    DirectoryInfo di = new DirectoryInfo(dir);
                    if ((di.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                    {
                        TreeNode node = new TreeNode();
                        // Name keeps the full path that paste, delete and new group build on. Only
                        // Text is shown to the user.
                        node.Name = dir;
                        node.Text = Path.GetFileNameWithoutExtension(dir);
                        //缺省分组样式命令为SystemTemplate，在树视图上面显示为“系统自带”
                        if (node.Text.Equals("SystemTemplate"))
                        {
                            // The match is exact and case-sensitive. Only the displayed text
                            // becomes the localized name; Name still holds the real
                            // "SystemTemplate" path.
                            string strName = ControlsResources.String_SystemTemplate;
                            node.Text = strName;
                        }
                        node.ToolTipText = System.IO.Path.GetFullPath(dir);
                        node.ImageIndex = 0;
                        node.SelectedImageIndex = 0;
                        parentNode.Nodes.Add(node);
                        ScanTextStyleFolder(dir, node); //递归查找子文件夹
                    }
                }

                // The "*.*" pattern returns every file, not only XML, so m_listTextStyleFilePath
                // can hold non-XML paths. GetAllFilesByFolderName is the one that filters to
                // *.xml.
                string[] files = System.IO.Directory.GetFiles(strFolderName, "*.*", System.IO.SearchOption.TopDirectoryOnly); //获取strFolderName内部文件
                foreach (string file in files)
                {
                    m_listTextStyleFilePath.Add(file);
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据选择的文件夹更新底部ListView容器中的显示内容，以树视图上单击文件夹时触发
        /// </summary>
        /// <param name="strFolderName"></param>
        private void UpdataListViewItems(string strFolderName)
        {
            try
            {
                // The list is rebuilt from scratch for the given folder: visible subfolders first,
                // then the XML styles that parse.
                m_listViewTextStyles.Items.Clear();
                ListViewItem item = null;
                string[] dirs = System.IO.Directory.GetDirectories(strFolderName, "*.*", System.IO.SearchOption.TopDirectoryOnly);  //获取strFolderName内部文件夹
                //将文件夹加入ListView
                foreach (string dir in dirs)
                {
                    DirectoryInfo di = new DirectoryInfo(dir);
                    // Hidden folders are skipped, the same rule ScanTextStyleFolder uses, so the
                    // list and the tree show the same folders.
                    if ((di.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                    {
                        string strTemplateName = GetTemplateName(dir);
                        //国际化以便在ListView上显示资源“系统自带”，用于对应为TreeView中“SystemTemplate”
                        if (strTemplateName.Equals("SystemTemplate"))
                        {
                            // The localized name is used so that a folder item shows the same text
                            // as its tree node. DeleteSelectedItems relies on this when it matches
                            // the two by text.
                            string strName = ControlsResources.String_SystemTemplate;
                            strTemplateName = strName;
                        }
                        item = new ListViewItem(strTemplateName);
                        // Tag holds the folder path. Image index 0 marks the item as a folder,
                        // which DeleteSelectedItems uses to choose between a recursive folder
                        // delete and a file delete.
                        item.Tag = dir;
                        item.ImageIndex = 0;
                        // The second column shows the selected tree node's text as the group.
                        // Without a selected node this throws and the rebuild stops.
                        item.SubItems.Add(m_treeViewTemplate.SelectedNode.Text);
                        m_listViewTextStyles.Items.Add(item);
                    }
                }
                //将文本样式加入ListView
                string[] arrFiles = GetAllFilesByFolderName(strFolderName);
                //将文本样式文件加入ListView中
                if (arrFiles.Length > 0)
                {
                    // One TextStyle is reused for every file. FromXML loads each file's content
                    // into it, and a file that fails to parse is left out. DrawTextStyleImage
                    // works on a copy, so its changes do not carry over to the next file.
                    TextStyle textStyle = new TextStyle();
                    foreach (string strFile in arrFiles)
                    {
                        // Each file is read whole as UTF-8 before it is parsed.
                        if (textStyle.FromXML(File.ReadAllText(strFile, System.Text.Encoding.UTF8)))
                        {
                            DrawTextStyleImage(strFile, textStyle);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 为ListView中的文本样式绘制图片
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="textStyle"></param>
        private void DrawTextStyleImage(string strName, TextStyle textStyle)
        {
            try
            {
                // A copy is modified so that the style object the caller reuses for the next file
                // stays as loaded.
                TextStyle tempTextStyle = new TextStyle(textStyle);
                // Rotation, width, alignment, fixed size and a height of 6 are forced, so every
                // thumbnail shows the same sample at the same scale whatever the template's own
                // geometry.
                tempTextStyle.Rotation = 0;
                tempTextStyle.FontWidth = 0;
                tempTextStyle.Alignment = TextAlignment.TopLeft;
                tempTextStyle.IsSizeFixed = true;
                if (tempTextStyle.FontHeight != 6)
                {
                    tempTextStyle.FontHeight = 6;
                }
                // The sample text "AaBb" is placed at (2, 10) and drawn top-left aligned into a
                // 52×32 bitmap.
                Point2D point = new Point2D(2, 10);
                TextPart textpart = new TextPart("AaBb", point);
                GeoText geoText = new GeoText(textpart, tempTextStyle);
                Bitmap bmp = new Bitmap(52, 32);
                Graphics g = Graphics.FromImage(bmp);
                Toolkit.Draw(geoText, new SuperMap.Data.Resources(), g);
                g.Dispose();
                // Each call adds one image to both lists. Both lists start with the folder image
                // at 0, so they stay the same length and an index read from the large list also
                // fits the small one. Each list scales the bitmap to its own ImageSize (32×32 or
                // 24×24).
                m_listViewLargeImageList.Images.Add(bmp);
                m_listViewSmallImageList.Images.Add(bmp);
                // The index is at least 1, so a style item never carries the folder index 0.
                int index = m_listViewLargeImageList.Images.Count - 1;

                string strTemplateName = GetTemplateName(strName);
                ListViewItem item = new ListViewItem(strTemplateName);
                item.ImageIndex = index;
                // Tag holds the full XML path, which copy, paste and delete read back.
                item.Tag = strName;
                item.SubItems.Add(m_treeViewTemplate.SelectedNode.Text);
                m_listViewTextStyles.Items.Add(item);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 根据文件夹名获取该文件夹路径中的文本样式XML文件
        /// </summary>
        /// <param name="strFolderName"></param>
        /// <returns></returns>
        private string[] GetAllFilesByFolderName(string strFolderName)
        {
            // The method returns null rather than an empty array when the folder cannot be read.
            // StickFileInDifferentFolder checks for that null.
            string[] arrFiles = null;
            try
            {
                // Only top-level *.xml files are returned, so styles in subfolders appear only
                // after navigating into that subfolder.
                arrFiles = Directory.GetFiles(strFolderName, "*.xml", SearchOption.TopDirectoryOnly);  //获取strFolderName内部文件
            }
            catch
            {
            }
            return arrFiles;
        }

        /// <summary>
        /// 设置ToolStrip上各按钮的图片
        /// </summary>
        private void InitializeToolStripImage()
        {
            try
            {
                // A resource lookup that throws stops the remaining assignments, and the rest of
                // the buttons keep their previous images.
                this.m_toolStripSplitButtonBack0ff.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Back;
                this.m_toolStripSplitButtonForward.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Forward;
                this.m_toolStripButtonLargeIcon.Image = ControlsResources.Image_arrange_Large;
                this.m_toolStripButtonSmallIcon.Image = ControlsResources.Image_arrange_Small;
                this.m_toolStripButtonList.Image = ControlsResources.Image_arrange_List;
                this.m_toolStripButtonDetails.Image = ControlsResources.Image_arrange_Detail;
                this.m_toolStripButtonWholeShow.Image = ControlsResources.Image_AllWnd;
                this.m_toolStripButtonHideLeft.Image = ControlsResources.Image_ViewAndDiscription;
                this.m_toolStripButtonHideBottom.Image = ControlsResources.Image_GroupAndView;
                this.m_toolStripButtonOnlyList.Image = ControlsResources.Image_LargeView;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 设计ListView，包括属性，图片、Columns等的设计
        /// </summary>
        private void DesignListView()
        {
            try
            {
                // 添加ListView相关属性和显示内容
                m_listViewLargeImageList = new ImageList();

                //大图标设计
                m_listViewLargeImageList.ImageSize = new Size(32, 32); //设置宽度和高度
                // The folder icon is added first so it sits at index 0, which folder items and
                // delete logic depend on. These image lists are replaced here, so this has to run
                // before any thumbnails are drawn.
                m_listViewLargeImageList.Images.Add(ControlsResources.Image_Folder32);
                m_listViewTextStyles.LargeImageList = m_listViewLargeImageList;
                m_listViewTextStyles.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;

                //小图标设计
                m_listViewSmallImageList = new ImageList();
                m_listViewSmallImageList.ImageSize = new Size(24, 24);
                // The small list gets the same folder image at index 0, so the small and large
                // indices line up.
                m_listViewSmallImageList.Images.Add(ControlsResources.Image_Folder32);
                m_listViewTextStyles.SmallImageList = m_listViewSmallImageList;
                m_listViewTextStyles.SmallImageList.ColorDepth = ColorDepth.Depth24Bit;
                //以“名称”、“所属分组”、“说明”单行显示即详细信息，需要在ListView.Column属性中添加
                ColumnHeader columnHeader1 = new ColumnHeader();
                // The columns are name, group and description. The second matches the one SubItem
                // that folder and style items add.
                columnHeader1.Width = 100;
                columnHeader1.Text = ControlsResources.String_GeometryPropertyTabularControl_DataGridViewColumnFieldName;
                ColumnHeader columnHeader2 = new ColumnHeader();
                columnHeader2.Width = 100;
                columnHeader2.Text = ControlsResources.String_BelongToGroup;
                ColumnHeader columnHeader3 = new ColumnHeader();
                columnHeader3.Width = 100;
                columnHeader3.Text = ControlsResources.String_ColumnHeaderText_Describe;
                m_listViewTextStyles.Columns.Add(columnHeader1);
                m_listViewTextStyles.Columns.Add(columnHeader2);
                m_listViewTextStyles.Columns.Add(columnHeader3);
                // Large icons are the initial view. The toolbar buttons set up in
                // InitializeToolStripImage switch between the views.
                m_listViewTextStyles.View = View.LargeIcon;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 设计树视图以展示树
        /// </summary>
        private void DesignTreeView()
        {
            try
            {
                //左侧树视图中文件夹图片设计
                m_TreeViewimageList = new ImageList();
                // The tree has one folder icon at index 0, used by every node. The root built by
                // GetTextStyleTemplateList is then added below.
                m_TreeViewimageList.Images.Add(ControlsResources.Image_Folder16);
                m_treeViewTemplate.ImageList = m_TreeViewimageList;
                m_treeViewTemplate.ImageList.ColorDepth = ColorDepth.Depth32Bit;
                //初始化树视图
                m_treeViewTemplate.Nodes.Add(GetTextStyleTemplateList());
            }
            catch
            {
            }
        }
        /// <summary>
        /// 存储所有的TreeNode，保存在List中
        /// </summary>
        /// <param name="treeNode"></param>
        private void ChildNodesRecursive(TreeNode treeNode)
        {
            try
            {
                // The traversal is pre-order: each node is added before its descendants. The list
                // is not cleared here, so a repeated call appends the nodes again.
                foreach (TreeNode node in treeNode.Nodes)
                {
                    m_allTreeviewTemplateNodes.Add(node);
                    ChildNodesRecursive(node);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 存储所有的TreeView中含有的TreeNode
        /// </summary>
        /// <param name="treeView"></param>
        private void RootNodesRecursive(TreeView treeView)
        {
            try
            {
                // Top-level nodes are added followed by their subtrees. A tree root→(A→A1, B)
                // yields the order root, A, A1, B.
                TreeNodeCollection rootNodeCollection = treeView.Nodes;
                foreach (TreeNode node in rootNodeCollection)
                {
                    m_allTreeviewTemplateNodes.Add(node);
                    ChildNodesRecursive(node);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 新建文本样式统一管理器中的一个节点，考虑如何防止更改名称，并通过“确定”对话框返回true给外部以处理新建节点
        /// </summary>
        private void NodeNewGroup()
        {
            try
            {
                // Without a selected node nothing is created.
                if (m_treeViewTemplate.SelectedNode != null)
                {
                    //先获取语言资源中调用该文本样式管理的窗体上的“新建分组”文本样式统一管理的名称
                    string strGroup = ControlsResources.String_TreeViewNodeName;
                    // The display names of the sibling nodes are collected so that
                    // GetValidGroupname can change strGroup by reference when it would clash.
                    List<string> listText = new List<string>();
                    for (int i = 0; i < m_treeViewTemplate.SelectedNode.Nodes.Count; i++)
                    {
                        listText.Add(m_treeViewTemplate.SelectedNode.Nodes[i].Text);
                    }
                    GetValidGroupname(listText, ref strGroup, 0);
                    // The new folder path is built from the parent node's Name, which holds its
                    // disk path, not from the parent's displayed text.
                    string strNodeName = m_treeViewTemplate.SelectedNode.Name + "\\" + strGroup;
                    DirectoryInfo directoryInfo = System.IO.Directory.CreateDirectory(strNodeName);
                    if (directoryInfo != null)
                    {
                        //在目录树中添加该目录下的所有文件和子目录
                        TreeNode tempTreeNode = new TreeNode(strGroup);
                        tempTreeNode.ImageIndex = 0;
                        tempTreeNode.Name = strNodeName;
                        tempTreeNode.ToolTipText = System.IO.Path.GetFullPath(strNodeName);
                        m_treeViewTemplate.SelectedNode.Nodes.Add(tempTreeNode);
                        m_treeViewTemplate.SelectedNode.Expand();

                        // The new folder is also shown in the list with the folder index 0 and its
                        // path in Tag, so it can be deleted or pasted like a scanned folder. This
                        // assumes the list currently shows the selected node's folder.
                        ListViewItem item = new ListViewItem(strGroup);
                        item.ImageIndex = 0;
                        item.Tag = strNodeName;
                        m_listViewTextStyles.Items.Add(item);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 将当前“树节点”的Text变为编辑状态
        /// </summary>
        private void NodeNameAfresh()
        {
            // LabelEdit has to be enabled before BeginEdit starts editing the label. There is no
            // try block, so with no selected node the exception reaches the caller.
            m_treeViewTemplate.LabelEdit = true;
            m_treeViewTemplate.SelectedNode.BeginEdit();

        }
        /// <summary>
        /// 复制树视图中的节点
        /// </summary>
        private void NodeCopy()
        {
            // Nothing is copied yet. NodeStickRelated later reads the recorded source path (Name)
            // and display text.
            m_strSelectCopyNodeName = m_treeViewTemplate.SelectedNode.Name;
            m_strSelectCopyNodeText = m_treeViewTemplate.SelectedNode.Text;
            m_copyStickNode = m_treeViewTemplate.SelectedNode;          //  把点中的树节点赋值到一个新的节点
            // Setting m_IsTreeView true and m_IsListView false marks the tree as the copy source.
            // ListViewCopy sets the opposite pair, so after either copy NodeStick and
            // ListViewStick choose the same paste branch.
            m_TreeViewboolean = true;
            m_IsTreeView = true;
            m_listViewboolean = true;
            m_IsListView = false;

        }
        /// <summary>
        /// 右键菜单中对树视图右侧面板上进行列表或大图标显示的项进行粘贴
        /// </summary>
        private void NodeStick()
        {
            try
            {
                // The branch depends on which copy command ran last, as recorded in m_IsTreeView.
                if (m_IsTreeView)
                {
                    //将树节点的子节点完全独立的、拷贝到一个树节点中
                    stickTreeNode();
                }
                else
                {
                    stickListViewItem();
                    //根据是否确认覆盖或者全部覆盖初始化变量
                    m_bCancel = false;
                    m_bAll = false;
                    m_bCoexist = true;
                    m_bReplace = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 将ListView右侧粘贴过来的TreeNode文件夹与该文件夹下的文本样式XML文件添加到唯一的TreeNode中
        /// </summary>
        /// <param name="newFilePath"></param>
        private void NodeStickRelated(string newFilePath)
        {
            try
            {
                // The copied folder is placed under the selected node's folder with its original
                // name. CopyDirectory first deletes a same-named folder there, so the copy
                // replaces it. NodeCopy must have run first to set the source path.
                CopyDirectory(m_strSelectCopyNodeName, m_treeViewTemplate.SelectedNode.Name);
                // A trailing separator is added before OpenTextStyleFile builds the new child
                // node. The list is then rebuilt from disk.
                string strFilePath = newFilePath + "\\";
                m_treeViewTemplate.SelectedNode.Nodes.Add(OpenTextStyleFile(strFilePath, m_strSelectCopyNodeText));
                UpdataListViewItems(m_treeViewTemplate.SelectedNode.Name);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 右键菜单中对树视图左侧面板上进行删除某一文件夹的操作
        /// </summary>
        private void NodeDelete()
        {
            try
            {
                // The displayed name is used only in the prompt. The deletion works on the node's
                // Name path.
                string strGroup = m_treeViewTemplate.SelectedNode.Text;
                string strMessage = ControlsResources.String_RemoveAction_Warning + string.Format(SuperMap.Desktop.Properties.CoreResources.String_RemoveGroup_Confirm, strGroup);
                string strCaption = ControlsResources.String_RemoveSymbolGroup;
                // Only a Yes answer deletes anything, and then the whole folder is deleted
                // recursively from disk.
                if (MessageBox.Show(strMessage, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    //传入参数false表示从树视图中删除文件夹及其中的所有文件和子文件夹
                    DeleteSelectedItems(false);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 将ListView右侧复制过来的文本样式文件xml粘贴到TreeNode的路径下
        /// </summary>
        /// <param name="item"></param>
        private void StickFileInSameFolder(ListViewItem item)
        {
            try
            {
                //如果右侧粘贴板与树视图所在的文件夹路径相同且右侧是文本样式文件，将名称进行处理后粘贴，并在ListView右侧显示出来
                string strNewFileName = item.Text;
                // Every name in the list is collected, folders included, so the pasted file cannot
                // take a name that a folder shows either.
                List<string> listText = new List<string>();
                for (int i = 0; i < m_listViewTextStyles.Items.Count; i++)
                {
                    listText.Add(m_listViewTextStyles.Items[i].Text);
                }
                GetValidGroupname(listText, ref strNewFileName, 0);
                string strNodeName = m_treeViewTemplate.SelectedNode.Name;
                // The destination is the selected node's folder, with the possibly adjusted name
                // plus ".xml".
                string strFileName = strNodeName + "\\" + strNewFileName + ".xml";
                // The list item reuses the source item's thumbnail index, so no new image is drawn
                // for the copy.
                ListViewItem stickItem = new ListViewItem(strNewFileName);
                stickItem.Tag = strFileName;
                stickItem.ImageIndex = item.ImageIndex;
                m_listViewTextStyles.Items.Add(stickItem);

                string strSourceName = item.Tag.ToString();
                string strDesName = stickItem.Tag.ToString();
                // The copy does not overwrite, and the name was made unique against the names the
                // list shows.
                File.Copy(strSourceName, strDesName);
                //模拟xml文件打开，修改xml文件的Name属性，不然prj中存的是copy前的xml
                ModifyTemplateName(strDesName);
                //新添加的xml文件路径需要被添加到文本样式xml文件路径的list中
                m_listTextStyleFilePath.Add(strFileName);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 将ListView右侧复制过来的文件复制粘贴到不同文件夹下
        /// </summary>
        /// <param name="item"></param>
        /// <param name="strFolderName"></param>
        private void StickFileInDifferentFolder(ListViewItem item, string strFolderName)
        {
            try
            {
                // Once an earlier item in the same paste has been cancelled, this and every later
                // item are skipped until the paste entry point resets m_bCancel.
                if (m_bCancel == false)
                {
                    string strNewFileName = item.Text;
                    string strFilePath = item.Tag.ToString();
                    List<string> listText = new List<string>();
                    bool bExist = false;
                    // Names are read from the target folder on disk, because that folder need not
                    // be the one the list shows.
                    string[] arrFileNames = GetAllFilesByFolderName(strFolderName);
                    //目标文件夹中的文件不为空的话，就需要判断重名；没有点击“全部替换”时确认是否要覆盖
                    if (arrFileNames != null && (arrFileNames.Length > 0))
                    {
                        foreach (string arrFileName in arrFileNames)
                        {
                            string strName = System.IO.Path.GetFileNameWithoutExtension(arrFileName);
                            // The comparison is an exact, case-sensitive match of the item text
                            // against the file name without ".xml". For example, "Title" matches
                            // "Title.xml".
                            if (strName == strNewFileName)
                            {
                                bExist = true;
                                //提示用户信息，表明已经有重名文件，以选择是否替换
                                string confirm = string.Format(ControlsResources.String_Tip_ChildFileAlreadyExist, strName);
                                //确认覆盖控制了变量m_bCancel
                                if (m_bAll == false)
                                {
                                    // When m_bAll is true the prompt is skipped, and the answers
                                    // already held in m_bCoexist and m_bReplace apply to this item
                                    // too.
                                    ConfirmFileReplace(confirm);
                                }
                            }
                        }
                    }
                    //如果点击了“取消复制”，则不执行下面语句
                    if (m_bCancel == false)
                    {
                        //如果“保留两者”或没有重名则获取copy过来的文件名称，并对名称进行处理，然后执行文件复制
                        if (m_bCoexist || !bExist)
                        {
                            // Keep-both, or no clash at all: the existing names on disk feed
                            // GetValidGroupname. Without a clash the name normally stays as it is;
                            // with a clash the copy receives an adjusted name.
                            if (arrFileNames != null && (arrFileNames.Length > 0))
                            {
                                foreach (string arrFileName in arrFileNames)
                                {
                                    string strName = System.IO.Path.GetFileNameWithoutExtension(arrFileName);
                                    listText.Add(strName);
                                }
                            }
                            //如果是选择保留两者，则获取有效命名。点击“全部替换”的时候不需要考虑文件夹中存在相同文件的情况。
                            GetValidGroupname(listText, ref strNewFileName, 0);
                            string strFileName = strFolderName + "\\" + strNewFileName + ".xml";
                            // The copy does not overwrite, and ModifyTemplateName then updates the
                            // template name stored inside the copied XML.
                            File.Copy(strFilePath, strFileName);
                            ModifyTemplateName(strFileName);
                            //进行xml拷贝后，在ListView中显示copy过来的xml的名称
                            UpdataListViewItems(m_treeViewTemplate.SelectedNode.Name);
                            //新添加的xml文件路径需要被添加到文本样式xml文件路径的list中
                            m_listTextStyleFilePath.Add(strFileName);
                        }
                        else if (m_bReplace)
                        {
                            // In the replace branch the original name is kept and the existing
                            // file is overwritten. If both m_bCoexist and m_bReplace are false
                            // after a clash, the item is skipped.
                            string strFileName = strFolderName + "\\" + strNewFileName + ".xml";
                            File.Copy(strFilePath, strFileName, true);
                            UpdataListViewItems(m_treeViewTemplate.SelectedNode.Name);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 将ListView右侧粘贴过来的TreeNode文件夹粘贴到右侧的面板中
        /// </summary>
        /// <param name="item"></param>
        private void StickFolderInSameFolder(ListViewItem item)
        {
            try
            {
                // The source is a folder shown in this same list, so a unique name is chosen among
                // the shown names, and the copy becomes a sibling instead of recursing into
                // itself.
                string newFolder = item.Text;
                List<string> listText = new List<string>();
                for (int i = 0; i < m_listViewTextStyles.Items.Count; i++)
                {
                    listText.Add(m_listViewTextStyles.Items[i].Text);
                }
                //如果右侧面板中存在相同名字的文件夹，也需要给与备命名，即“复制1”而不是相同的“复制”
                GetValidGroupname(listText, ref newFolder, 0);

                string strNodeName = m_treeViewTemplate.SelectedNode.Name;
                // The new folder is placed directly under the selected node's folder.
                string strFolderPath = strNodeName + "\\" + newFolder;
                ListViewItem stickItem = new ListViewItem(newFolder);
                stickItem.Tag = strFolderPath;
                stickItem.ImageIndex = item.ImageIndex;
                m_listViewTextStyles.Items.Add(stickItem);
                //拷贝文件夹
                CopyFolder(item.Tag.ToString(), strNodeName, newFolder);

                //还要将找到的xml文件分别添加到List和TreeView中
                string strFileName = strFolderPath + "\\";
                // The tree gets a node for the new folder, built from its path with a trailing
                // separator.
                m_treeViewTemplate.SelectedNode.Nodes.Add(OpenTextStyleFile(strFileName, newFolder));
            }
            catch
            {
            }
        }
        /// <summary>
        /// 将ListView右侧复制过来的文件夹复制粘贴到不同文件夹下
        /// </summary>
        /// <param name="item"></param>
        private void StickFolderInDifferentFolder(ListViewItem item)
        {
            try
            {
                //获取TreeNode的文件绝对路径
                string strNodeName = m_treeViewTemplate.SelectedNode.Name;
                // In the self-copy check below, the separator appended to the source path keeps a
                // folder whose name only starts with the source name from matching. Pasting
                // …\Group into …\Group2 is allowed, pasting into …\Group\Sub is refused, and case
                // is ignored.
                string strNewFolderName = item.Text;
                // Pasting a folder into itself or into one of its subfolders is refused. Copying
                // would recurse into the folder being created.
                if (item.Tag.ToString() == strNodeName || strNodeName.StartsWith(item.Tag.ToString() + "\\", StringComparison.OrdinalIgnoreCase))
                {
                    string strDescription = string.Format(ControlsResources.String_ErrorTip_CopySameFolder, strNewFolderName);
                    string strCaption = ControlsResources.String_Tip_PasteWrong;
                    MessageBox.Show(strDescription, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // A cancel from an earlier item in this paste skips the folder.
                    if (m_bCancel == false)
                    {
                        bool bExist = false;
                        //进行判断,如果当前右侧文件夹下含有相同的文件夹,则提出警示,选择是否覆盖
                        foreach (ListViewItem listViewItem in m_listViewTextStyles.Items)
                        {
                            // A clash counts only when a shown item has the same text and its Tag
                            // is an existing directory, so a style file with the same name does
                            // not count. This assumes the list shows the selected node's folder.
                            if ((listViewItem.Text == strNewFolderName) && System.IO.Directory.Exists(listViewItem.Tag.ToString()))
                            {
                                bExist = true;
                                if (m_bAll == false)
                                {
                                    string strConfirm = string.Format(ControlsResources.String_Tip_ChildFolderAlreadyExist, listViewItem.Text);
                                    ConfirmFileReplace(strConfirm);
                                }
                            }
                        }
                        if (m_bCancel == false)
                        {
                            if (m_bCoexist || !bExist)
                            {
                                List<string> listText = new List<string>();
                                for (int i = 0; i < m_listViewTextStyles.Items.Count; i++)
                                {
                                    listText.Add(m_listViewTextStyles.Items[i].Text);
                                }
                                // Keep-both, or no clash: the name is made unique among the shown
                                // items before the folder is copied under it.
                                GetValidGroupname(listText, ref strNewFolderName, 0);
                                string strFolderPath = strNodeName + "\\" + strNewFolderName;
                                string strFileName = strFolderPath + "\\";
                                //拷贝文件夹
                                CopyFolder(item.Tag.ToString(), strNodeName, strNewFolderName);

                                //需要将xml文件的路径添加到TreeView中
                                m_treeViewTemplate.SelectedNode.Nodes.Add(OpenTextStyleFile(strFileName, strNewFolderName));

                                // The list is rebuilt from disk, so the new folder appears with
                                // its final name.
                                UpdataListViewItems(m_treeViewTemplate.SelectedNode.Name);
                            }
                            else if (m_bReplace)
                            {
                                //替换文本样式模板,可以覆盖文件夹,这是直接删除了文件夹,因为文件夹中可能存在树视图的树节点,这些树节点会给删除不掉,所以直接使用静态方法进行覆盖.变相覆盖了文本样式模板
                                CopyDirectory(item.Tag.ToString(), strNodeName);
                                // CopyDirectory has just deleted and recopied the same-named
                                // folder on disk. The selected node's children are therefore
                                // cleared and rescanned so the tree matches the disk. The rescan
                                // also appends the scanned file paths to m_listTextStyleFilePath.
                                m_treeViewTemplate.SelectedNode.Nodes.Clear();
                                ScanTextStyleFolder(m_treeViewTemplate.SelectedNode.Name, m_treeViewTemplate.SelectedNode);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 将ListView右侧Copy操作的项存储在List<ListViewItem>中,以便粘贴
        /// </summary>
        private void CopyFileInListView()
        {
            try
            {
                // Each copy replaces the previous selection. The items are kept by reference, so
                // their Text, Tag and ImageIndex are still readable after the list view is
                // rebuilt.
                m_selectCopyItems = new List<ListViewItem>();
                foreach (ListViewItem listViewItem in m_listViewTextStyles.SelectedItems)
                {
                    m_selectCopyItems.Add(listViewItem);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 右键菜单中响应对主窗口右侧面板的Copy功能
        /// </summary>
        private void ListViewCopy()
        {
            try
            {
                CopyFileInListView();
                // Setting m_IsTreeView false and m_IsListView true marks the list as the copy
                // source. m_copyStickNode remembers the tree node that was selected when the copy
                // was made.
                m_IsTreeView = false;
                m_TreeViewboolean = true;
                m_copyStickNode = m_treeViewTemplate.SelectedNode;          //  把点中的树节点赋值到一个新的节点
                m_listViewboolean = true;
                m_IsListView = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 右键菜单中对树视图右侧面板上进行列表或大图标显示的项进行粘贴
        /// </summary>
        private void ListViewStick()
        {
            try
            {
                // The list branch runs when the last copy came from the list. Otherwise a tree
                // copy is pasted.
                if (m_IsListView)
                {
                    stickListViewItem();
                    //根据是否确认覆盖或者全部覆盖初始化变量
                    m_bCancel = false;
                    m_bAll = false;
                    m_bCoexist = true;
                    m_bReplace = true;
                }
                else    //复制的是树视图左侧的某一个或某个树视图节点
                {
                    stickTreeNode();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 右键菜单中对树视图右侧面板上进行删除某一或多个文件夹及其中的子文件夹和文件的操作
        /// </summary>
        private void ListViewDelte()
        {
            try
            {
                bool bFocus = true;
                // The system template is recognised by its localized display text, the name that
                // both the tree and the list show for the SystemTemplate folder.
                string strSystemTemplate = ControlsResources.String_SystemTemplate;
                string strWarning = ControlsResources.String_ForbidDeleteSystemTemplate;
                string strErrorInfo = ControlsResources.String_DeleteWrong;
                string strRemoveAction = ControlsResources.String_Tips_RemoveConfirm;
                //如果只选中了一项文件进行删除，则要进行状态的判断
                if (m_listViewTextStyles.SelectedItems.Count == 1)
                {
                    //如果选中的将要被删除的那一项是系统自带模板,则不执行任何操作
                    string strGroupText = m_listViewTextStyles.SelectedItems[0].Text;
                    // With a single selected item, the system template triggers only a warning and
                    // is never deleted. Any other item is deleted after the user confirms.
                    if (strGroupText == strSystemTemplate)
                    {
                        MessageBox.Show(strWarning, strErrorInfo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        string strMessage = ControlsResources.String_RemoveAction_Warning + string.Format(SuperMap.Desktop.Properties.CoreResources.String_RemoveSymbol_Confirm, strGroupText);
                        if (MessageBox.Show(strMessage, strRemoveAction, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            DeleteSelectedItems(true);
                        }
                    }
                }
                //如果选中的是多个文件进行删除,只要发现其中包含系统自带模板就不进行删除操作
                else if (m_listViewTextStyles.SelectedItems.Count > 1)
                {
                    // If several items are selected, the warning appears once for each system
                    // template found, and then nothing at all is deleted. With no selection
                    // neither branch runs.
                    foreach (ListViewItem listViewItem in m_listViewTextStyles.SelectedItems)
                    {
                        if (listViewItem.Text == strSystemTemplate)
                        {
                            MessageBox.Show(strWarning, strErrorInfo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            bFocus = false;
                        }
                    }
                    if (bFocus)
                    {
                        // The confirmation message includes the number of selected items.
                        int count = m_listViewTextStyles.SelectedItems.Count;
                        string strMessage = ControlsResources.String_RemoveAction_Warning + string.Format(SuperMap.Desktop.Properties.CoreResources.String_RemoveMultiSymbol_Confirm, count);
                        if (MessageBox.Show(strMessage, strRemoveAction, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            DeleteSelectedItems(true);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 删除ListViewItem或者TreeViewNode的响应事件
        /// </summary>
        /// <param name="bFromListView">是否从ListView删除节点</param>
        private void DeleteSelectedItems(bool bFromListView)
        {
            try
            {
                //删除的文件来自ListView
                if (bFromListView)
                {
                    //倒序进行ListView的item的移除,如果是树视图上的树节点，还要一同删除相应的TreeNode
                    for (int i = m_listViewTextStyles.SelectedItems.Count - 1; i >= 0; i--)
                    {
                        // Items are removed from the end backwards. Removing an item from Items
                        // also drops it from SelectedItems, so a forward walk would shift the
                        // remaining indices. For example, with a, b, c selected, c is removed at
                        // index 2 and then b at index 1.
                        ListViewItem item = m_listViewTextStyles.SelectedItems[i];
                        if (item != null)
                        {
                            //ListView中包含有文件夹类型的item,需要递归的删除文件夹下的文件
                            if (item.ImageIndex == 0)
                            {
                                //从硬盘上删除文件夹(递归方式)
                                DeleteFolderFromDisk(item.Tag.ToString());
                                //还需要从树视图中删除对应的节点
                                for (int j = 0; j < m_treeViewTemplate.SelectedNode.Nodes.Count; j++)
                                {
                                    // The matching child tree node is found by display text, which
                                    // equals the folder item's text because both use the same
                                    // localized naming.
                                    if (m_treeViewTemplate.SelectedNode.Nodes[j].Text.Equals(item.Text))
                                    {
                                        m_treeViewTemplate.SelectedNode.Nodes[j].Remove();
                                    }
                                }
                            }
                            //从硬盘上删除文件
                            else
                            {
                                // For a file, DeleteFileFromDisk also removes its path from
                                // m_listTextStyleFilePath.
                                DeleteFileFromDisk(item.Tag.ToString());
                            }
                            m_listViewTextStyles.Items.Remove(item);
                        }
                    }
                }
                //如果从TreeView删除节点
                else
                {
                    //只有一种情况，就是文件夹，直接从TreeView中删除该节点
                    TreeNode selectTreeNode = m_treeViewTemplate.SelectedNode;
                    // The tree branch deletes the folder at the node's Name path, then removes the
                    // node. The list view is not rebuilt here.
                    if (selectTreeNode != null)
                    {
                        //从硬盘上删除文件夹(递归方式)
                        DeleteFolderFromDisk(selectTreeNode.Name);
                        selectTreeNode.Remove();
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 根据文件路径名删除物理硬盘上的文件夹和文件夹中的子文件夹和文件
        /// </summary>
        /// <param name="strFolder"></param>
        private void DeleteFolderFromDisk(string strFolder)
        {
            try
            {
                // The folder is deleted recursively with all its contents. A missing folder leaves
                // nothing to do.
                if (System.IO.Directory.Exists(strFolder))
                {
                    System.IO.Directory.Delete(strFolder, true);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 根据文件路径名删除物理硬盘上的文件
        /// </summary>
        /// <param name="strFileName"></param>
        private void DeleteFileFromDisk(string strFileName)
        {
            try
            {
                if (System.IO.File.Exists(strFileName))
                {
                    // The path leaves the list only after the file itself is gone. The removal is
                    // an exact string match, so the path has to be in the same form in which it
                    // was stored.
                    System.IO.File.Delete(strFileName);
                    m_listTextStyleFilePath.Remove(strFileName);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取路径中最后一级文件夹名称的起始位置
        /// </summary>
        /// <param name="DirectoryPath"></param>
        /// <returns></returns>
        public int GetFolderName(string DirectoryPath)
        {
            // The scan runs backwards to the last backslash and returns the index just after it.
            // For example, "T\A\B" stops at index 3 and returns 4, so Substring(4) is "B".
            int current = 0;
            char[] chars = DirectoryPath.ToCharArray();
            for (int i = chars.Length - 1; i >= 0; i--)
            {
                current = i;
                if (chars[i] == '\\')
                {
                    break;
                }
            }
            return current + 1;
        }

        /// <summary>
        /// 将一个文件夹中的所有文件和文件夹复制粘贴到另一个文件夹下
        /// 注意，复制到的目标文件夹可能不存在，那么就要先在复制文件夹下建立相同文件夹
        /// </summary>
        /// <param name="DirectoryPath"></param>
        /// <param name="DirAddress"></param>
        public void CopyDirectory(string DirectoryPath, string DirAddress)
        {
            try
            {
                // Only the last segment of the source path names the copy. For example,
                // CopyDirectory("T\A", "T\B") produces T\B\A.
                string FolderName = DirectoryPath.Substring(GetFolderName(DirectoryPath));
                // An existing folder with that name is deleted and recreated, so the copy replaces
                // the folder rather than merging into it.
                if (System.IO.Directory.Exists(DirAddress + "\\" + FolderName))
                {
                    System.IO.Directory.Delete(DirAddress + "\\" + FolderName, true);
                    System.IO.Directory.CreateDirectory(DirAddress + "\\" + FolderName);
                }
                else
                {
                    System.IO.Directory.CreateDirectory(DirAddress + "\\" + FolderName);
                }
                //获取文件夹中的所有文件和文件夹
                DirectoryInfo thisOne = new DirectoryInfo(DirectoryPath);
                FileInfo[] Files = thisOne.GetFiles();
                DirectoryInfo[] ChildDirectories = thisOne.GetDirectories();
                //进行文件拷贝
                foreach (FileInfo file in Files)
                {
                    // The copy does not overwrite, which works because the target folder was just
                    // created empty.
                    File.Copy(DirectoryPath + "\\" + file.Name, DirAddress + "\\" + FolderName + "\\" + file.Name);
                }
                //进行文件夹拷贝
                foreach (DirectoryInfo directory in ChildDirectories)
                {
                    // Each subfolder is recopied inside the new folder by the same method, so the
                    // whole tree is reproduced level by level. An exception stops the remaining
                    // copies and keeps what has already been copied.
                    CopyDirectory(DirectoryPath + "\\" + directory.Name, DirAddress + "\\" + FolderName);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 将TreeView节点中含有的所有数据进行拷贝粘贴
        /// </summary>
        /// <param name="DirectoryPath"></param>
        /// <param name="DirAddress"></param>
        /// <param name="NewFolderName"></param>
        private void CopyFolder(string DirectoryPath, string DirAddress, string NewFolderName)
        {
            try
            {
                string FolderName = NewFolderName;
                // Unlike CopyDirectory, an explicit new name is used and an existing folder is not
                // removed first. CreateDirectory accepts an existing folder, so the copy merges
                // into it. For example, CopyFolder("T\A", "T\B", "A1") fills T\B\A1.
                System.IO.Directory.CreateDirectory(DirAddress + "\\" + FolderName);
                //获取文件夹中的所有文件和文件夹
                DirectoryInfo thisOne = new DirectoryInfo(DirectoryPath);
                FileInfo[] Files = thisOne.GetFiles();
                DirectoryInfo[] ChildDirectories = thisOne.GetDirectories();
                //进行文件拷贝
                foreach (FileInfo file in Files)
                {
                    // File.Copy without overwrite throws on a file that already exists, which ends
                    // the whole copy at that point.
                    File.Copy(DirectoryPath + "\\" + file.Name, DirAddress + "\\" + FolderName + "\\" + file.Name);
                }
                //进行文件夹拷贝
                foreach (DirectoryInfo directory in ChildDirectories)
                {
                    // Subfolders keep their own names inside the new folder, and only the top
                    // level is renamed.
                    CopyFolder(DirectoryPath + "\\" + directory.Name, DirAddress + "\\" + FolderName, directory.Name);
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
