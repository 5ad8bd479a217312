/*
 * A dialog for choosing a folder and file names, which turns them into full .xml paths for
 * favorite projected coordinate systems. The caller assigns TreeNodeFolder, whose folder-only copy
 * fills the drop-down tree and becomes the default target, and FileNames, which fills the name
 * box. The New Folder button reloads the favorites from disk, asks _FormNewCreateFolder for a
 * folder, grafts the result into the copied tree and selects it. Add joins the selected node's Tag
 * with each name plus ".xml" into FullPathNames and closes with OK. TreeNodeFolder must be set
 * first, or Add and New Folder fail silently on null nodes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    internal partial class _FormAddPrjCoordSysToFavorite : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Holds one folder image at index 0, which every copied node uses for ImageIndex and
        /// SelectedImageIndex.
        /// </summary>
        private ImageList m_imagelist;
        /// <summary>
        /// Target folder for Add; its Tag is used as the directory path. It is set by
        /// TreeNodeFolder, by AfterSelect and by New Folder.
        /// </summary>
        private TreeNode m_SelTreeNode;

        /// <summary>
        /// Assigned only in m_buttonNewFolder_Click, and only after a new node has been grafted in,
        /// so once true it stays true.
        /// </summary>
        private bool m_bCreatNewFolder;
        /// <summary>
        /// Root of the folder-only copy shown in the drop-down; GetTreeNodeByTag searches it to
        /// find the parent of a new folder.
        /// </summary>
        private TreeNode m_favoriteFolder;
        private TreeNode m_treeNodeFolder;
        /// <summary>
        /// One entry per file; Add appends ".xml" to each entry.
        /// </summary>
        private List<string> m_strFileNames;
        /// <summary>
        /// Filled only by Add, so it stays empty until Add runs.
        /// </summary>
        private List<string> m_strFullPathNames;

        public bool CreatNewFolder
        {
            get
            {
                return m_bCreatNewFolder;
            }
        }

        /// <summary>
        /// Replaces the designer captions with resource strings; any lookup failure is swallowed
        /// and leaves the designer text.
        /// </summary>
        private void InitializeControlsText()
        {
            try
            {
                this.m_labelName.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Label_Name;
                this.m_labelCreatePosition.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Label_CreatePosition;
                this.m_buttonNewFolder.Text = SuperMap.Desktop.Properties.CoreResources.String_NewFolder;
                this.m_buttonAddFavorite.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Add;
                this.m_buttonCancleAdd.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
                this.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_AddFavorite;
            }
            catch
            { 
            }
        }

        /// <summary>
        /// InitializeComponent must run first because it creates the controls used below.
        /// </summary>
        public _FormAddPrjCoordSysToFavorite()
        {
            InitializeComponent();

            InitializeControlsText();


            m_treeNodeFolder = null;
            m_strFullPathNames = new List<string>();
            m_strFileNames = new List<string>();

            m_favoriteFolder = null;
            m_SelTreeNode = null;

            m_imagelist = new ImageList();
            m_imagelist.Images.Add(SuperMap.Desktop.UI.Properties.ControlsResources.Image_Folder16);
            // The list is attached before any nodes are added, so their ImageIndex 0 resolves to
            // the folder image.
            this.m_treeViewComboBoxFolder.TreeView.ImageList = m_imagelist;
            this.m_treeViewComboBoxFolder.TreeView.AfterSelect += new TreeViewEventHandler(TreeView_AfterSelect);
        }

        /// <summary>
        /// A null value is ignored. It copies the nodes instead of adding the caller's ones,
        /// because a WinForms TreeNode already in one tree cannot be added to another.
        /// </summary>
        public TreeNode TreeNodeFolder
        {
            set
            {
                if (value != null)
                {
                    m_treeNodeFolder = value;
                    m_favoriteFolder = new TreeNode();
                    m_favoriteFolder.Tag = m_treeNodeFolder.Tag;
                    m_favoriteFolder.Text = m_treeNodeFolder.Text;
                    m_favoriteFolder.ImageIndex = 0;
                    m_favoriteFolder.SelectedImageIndex = 0;
                    GetTreeNodeFolder(m_favoriteFolder, m_treeNodeFolder.Nodes);
                    m_treeViewComboBoxFolder.TreeView.Nodes.Add(m_favoriteFolder);
                    m_treeViewComboBoxFolder.TreeView.ExpandAll();
                    // Setting SelectedNode raises AfterSelect; the next line sets m_SelTreeNode
                    // directly, so Add has a target even if the user never opens the drop-down.
                    this.m_treeViewComboBoxFolder.TreeView.SelectedNode = m_favoriteFolder;
                    m_SelTreeNode = m_favoriteFolder;
                }
            }
        }

        public string[] FileNames
        {
            get
            {
                return this.m_strFileNames.ToArray();
            }
            // With {"a","b"}, the box is disabled and shows a multi-file caption; with
            // {"Beijing54"}, it shows that name and stays editable. A null value makes AddRange
            // throw, and an empty array makes m_strFileNames[0] throw; neither is caught here.
            set
            {
                this.m_strFileNames.Clear();
                this.m_strFileNames.AddRange(value);
                if (m_strFileNames.Count > 1)
                {
                    this.m_textBoxFileName.Enabled = false;
                    this.m_textBoxFileName.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_AddMultiFiles;
                }
                else
                {
                    this.m_textBoxFileName.Enabled = true;
                    this.m_textBoxFileName.Text = m_strFileNames[0];
                }
            }
        }
        public string[] FullPathNames
        {
            get
            {
                return this.m_strFullPathNames.ToArray();
            }
        }

        /// <summary>
        /// Keeps m_SelTreeNode in step with the user's choice in the drop-down tree.
        /// </summary>
        void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                m_SelTreeNode = e.Node;
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Recursively copies into treeNode only the children that look like folders, and gives
        /// each copy the folder image. Any exception, such as a null Tag, stops the copy at that
        /// point and leaves the nodes copied so far.
        /// </summary>
        private void GetTreeNodeFolder(TreeNode treeNode, TreeNodeCollection nodes)
        {
            try
            {
                TreeNode treeNodeTemp;
                foreach (TreeNode node in nodes)
                {
                    // A node counts as a folder if it has children or its Tag has no extension:
                    // "C:\Fav\Sub" is copied, and a childless "C:\Fav\a.xml" is skipped.
                    if (node.Nodes.Count > 0 || (System.IO.Path.GetExtension(node.Tag.ToString())).Length == 0)
                    {
                        treeNodeTemp = new TreeNode();
                        treeNodeTemp.Tag = node.Tag;
                        treeNodeTemp.Text = node.Text;
                        treeNodeTemp.ImageIndex = 0;
                        treeNodeTemp.SelectedImageIndex = 0;
                        treeNode.Nodes.Add(treeNodeTemp);
                        GetTreeNodeFolder(treeNodeTemp, node.Nodes);
                    }
                }
            }
            catch
            { 
            }
        }

        private void m_buttonNewFolder_Click(object sender, EventArgs e)
        {
            try
            {
                _FormNewCreateFolder formNewCreateFolder = new _FormNewCreateFolder();
                // The tree is reloaded from disk rather than reusing the caller's tree, and a
                // folder-only copy of it is handed to the folder dialog.
                m_treeNodeFolder = _LoadMyFavoritePrjCoordSys.GetMyFavoritePrjCoordSysListFromDisk();
                TreeNode treeNodeTemp = new TreeNode();
                treeNodeTemp.Tag = m_treeNodeFolder.Tag;
                treeNodeTemp.Text = m_treeNodeFolder.Text;
                treeNodeTemp.ImageIndex = 0;
                treeNodeTemp.SelectedImageIndex = 0;
                GetTreeNodeFolder(treeNodeTemp, m_treeNodeFolder.Nodes);
                formNewCreateFolder.TreeNodeFolder = treeNodeTemp;
                if (formNewCreateFolder.ShowDialog() == DialogResult.OK)
                {
                    m_SelTreeNode = new TreeNode();
                    m_SelTreeNode.Tag = formNewCreateFolder.NewTreeNode.Tag;
                    m_SelTreeNode.Text = formNewCreateFolder.NewTreeNode.Text;
                    m_SelTreeNode.ImageIndex = 0;
                    m_SelTreeNode.SelectedImageIndex = 0;
                    string strNewPathName = m_SelTreeNode.Tag.ToString();
                    // The parent is found by exact string match on the directory part of the new
                    // Tag. "C:\Fav\Sub\New" looks for a node tagged "C:\Fav\Sub". If none matches,
                    // Add throws, the exception is swallowed and CreatNewFolder is not set.
                    string strPathName = System.IO.Path.GetDirectoryName(strNewPathName);
                    TreeNode parentTreeNode = GetTreeNodeByTag(m_favoriteFolder, strPathName);
                    parentTreeNode.Nodes.Add(m_SelTreeNode);
                    this.m_treeViewComboBoxFolder.TreeView.SelectedNode = m_SelTreeNode;
                    m_bCreatNewFolder = true;
                }
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Depth-first, preorder search that returns the first node whose Tag string equals
        /// strPathName, or null. The comparison is case-sensitive and ordinal, so a trailing
        /// separator prevents a match.
        /// </summary>
        private TreeNode GetTreeNodeByTag(TreeNode rootNode, string strPathName)
        {
            TreeNode findNode = null;
            try
            {
                if (rootNode.Tag.ToString().Equals(strPathName))
                {
                    findNode = rootNode;
                }
                else
                {
                    for (int i = 0; i < rootNode.Nodes.Count; i++)
                    {
                        if (rootNode.Nodes[i].Tag.ToString().Equals(strPathName))
                        {
                            findNode = rootNode.Nodes[i];
                            break;
                        }
                        else
                        {
                            findNode = GetTreeNodeByTag(rootNode.Nodes[i], strPathName);
                            if (findNode != null)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch
            { 
            }
            return findNode;
        }

        private void m_textBoxFileName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only typing counts. When the FileNames setter assigns Text, the box is not
                // focused, so the list keeps all the names it was given.
                if (m_textBoxFileName.Focused)
                {
                    m_strFileNames.Clear();
                    m_strFileNames.Add(m_textBoxFileName.Text);
                }
            }
            catch
            {
            }
        }

        private void m_buttonAddFavorite_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < m_strFileNames.Count; i++)
                {
                    // Tag "C:\Fav" and name "Beijing54" give "C:\Fav\Beijing54.xml". If
                    // m_SelTreeNode is null, the first iteration throws, nothing is added and the
                    // dialog stays open.
                    string strFullName = m_SelTreeNode.Tag.ToString() + "\\" + m_strFileNames[i] + ".xml";
                    m_strFullPathNames.Add(strFullName);
                }
                // Setting DialogResult closes a modal dialog; with no file names, it closes with
                // OK and FullPathNames stays empty.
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


    }
}
