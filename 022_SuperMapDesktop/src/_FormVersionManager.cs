/*
 * Lists the writable OraclePlus and SQLPlus datasources of the active workspace and shows the
 * selected one's versions as a tree. From there the user can create a version, make one current,
 * change a version's name or description, or delete one. Load fills the combo box and then calls
 * FillVersionTree, which starts at the root version and recurses through GetChildVersions. Each
 * version name is recorded twice: in a name list that is passed to the settings dialog, and in a
 * name-to-node dictionary. The create, modify and delete methods call the version manager first
 * and only then update the tree, the list and the dictionary, so all three stay keyed by version
 * name. Most methods wrap their work in a try with an empty catch and report results through the
 * application output.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using vmAnalyst = SuperMap.Data;
using SuperMap.UI;
using System.Drawing;

namespace SuperMap.Desktop
{
    internal partial class _FormVersionManager : System.Windows.Forms.Form
    {
        /// <summary>
        /// Assigned by FillVersionTree when the selected datasource has a version manager. It stays
        /// null until then, and a later fill that finds no manager leaves the previous value in
        /// place.
        /// </summary>
        private vmAnalyst.VersionManager m_versionManager;  //工作版本管理器
        /// <summary>
        /// Names of all versions currently in the tree. It is handed to the settings dialog as
        /// ExsitedVersionName and kept in step with m_dicVersionTree.
        /// </summary>
        private List<string> m_listVersionNames;       //版本名称数组
        /// <summary>
        /// Maps each version name to its tree node. Dictionary.Add throws on a repeated key, so a
        /// second version with the same name ends that level of the fill inside its empty catch.
        /// </summary>
        private Dictionary<string, TreeNode> m_dicVersionTree;  //保存版本树

        #region 窗口初始化和销毁
        public _FormVersionManager()
        {
            InitializeComponent();  //窗体初始化
            //下面是执行的额外的初始化工作
            #region 初始化成员变量
            m_versionManager = null;
            // Both collections are created once here and afterwards only cleared or edited, so the
            // other methods use them without null checks.
            m_listVersionNames = new List<string>();
            m_dicVersionTree = new Dictionary<string, TreeNode>();
            #endregion

            //为版本树添加事件
            m_treeViewVersion.DrawNode += new DrawTreeNodeEventHandler(m_treeViewVersion_DrawNode);
        }

        //修改树控件TreeView 节点被选中时的背景色和前景色
        void m_treeViewVersion_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // The designer sets DrawMode to OwnerDrawText, so this handler paints only the
            // selected node, as white text on a blue fill over e.Bounds. Other nodes are left to
            // default drawing through DrawDefault. Together with HideSelection set to false, the
            // selection stays visible after the tree loses focus.
            try
            {
                //当前节点是否被选中
                if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected)
                {
                    //被选中，设置背景色
                    e.Graphics.FillRectangle(new SolidBrush(Color.Blue), e.Bounds);
                    //设置字体颜色以及文字显示位置并绘制文字
                    e.Graphics.DrawString(e.Node.Text, this.m_treeViewVersion.Font, new SolidBrush(Color.White), e.Bounds.Location);
                }
                else
                {
                    //如果未被选中则使用默认颜色进行绘制
                    e.DrawDefault = true;
                }
            }
            catch
            {
            }
        }

        //加载窗口
        private void _FormVersionManager_Load(object sender, EventArgs e)
        {
            try
            {
                vmAnalyst.Datasource datasource = null;
                // Defaults to 0, so the first listed datasource is selected unless one matches the
                // active datasource.
                int nIndex = 0;
                m_comboBoxDatasource.Items.Clear();

                int i;
                for (i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
                {
                    datasource = Application.ActiveApplication.Workspace.Datasources[i];
                    // Only these two engine types are listed, and of those only the writable ones.
                    if (datasource.EngineType == vmAnalyst.EngineType.OraclePlus || datasource.EngineType == vmAnalyst.EngineType.SQLPlus)
                    {
                        if (datasource.IsReadOnly == false)
                        {
                            m_comboBoxDatasource.Add(datasource);
                            // The active datasource is used only if there is one and it is
                            // writable. A match on alias records the position just added. Example:
                            // the workspace holds A (another engine), B (SQLPlus) and C
                            // (OraclePlus), and C is active. The combo holds B and C, and nIndex
                            // becomes 2 - 1 = 1.
                            if (Application.ActiveDatasources.Length > 0 && !Application.ActiveDatasources[0].IsReadOnly)
                            {
                                if (datasource.Alias.Equals(Application.ActiveDatasources[0].Alias))
                                {
                                    nIndex = m_comboBoxDatasource.Items.Count - 1;
                                }
                            }
                        }
                    }

                }
                //检测下拉框是否为空
                if (m_comboBoxDatasource.Items.Count > 0)
                {
                    // This raises SelectedIndexChanged, but that handler refills only when the
                    // combo has focus. The explicit call below is the one that builds the tree on
                    // load.
                    m_comboBoxDatasource.SelectedIndex = nIndex;
                }
                //时间选择组件为不可用
                m_dateTimePicker.Enabled = false;
                FillVersionTree();
            }
            catch
            { }
        }
        #endregion

        //填充工作版本树
        private void FillVersionTree()
        {
            try
            {
                // All three stores are cleared together, so names and nodes from a previously
                // selected datasource do not linger.
                m_treeViewVersion.Nodes.Clear();
                m_dicVersionTree.Clear();
                m_listVersionNames.Clear();

                vmAnalyst.Datasource datasoure = m_comboBoxDatasource.SelectedDatasource;
                // With no selected datasource, or no version manager on it, the tree is left
                // empty.
                if (datasoure != null && datasoure.VersionManager != null)
                {
                    // This must be assigned before any node is selected below, because AfterSelect
                    // reads CurrentVersion and RootVersion through this field.
                    m_versionManager = datasoure.VersionManager;
                    vmAnalyst.VersionInfo rootInfo = m_versionManager.RootVersion;
                    TreeNode rootNode = new TreeNode(rootInfo.Name);
                    rootNode.Tag = rootInfo;
                    m_treeViewVersion.Nodes.Add(rootNode);
                    //保存版本名称
                    m_listVersionNames.Add(rootInfo.Name);
                    m_dicVersionTree.Add(rootInfo.Name, rootNode);
                    //选中当前版本
                    if (m_versionManager.CurrentVersion.Name.Equals(rootInfo.Name))
                    {
                        // Setting SelectedNode raises AfterSelect, which fills the info panel and
                        // sets whether deletion is enabled for the current version.
                        m_treeViewVersion.SelectedNode = rootNode;
                    }

                    //得到根版本的子版本
                    GetChildVersions(rootNode, rootInfo);

                    //默认展开根节点下的子版本
                    rootNode.Expand();
                }
            }
            catch
            { }
        }
        //得到子版本
        private void GetChildVersions(TreeNode parentNode, vmAnalyst.VersionInfo parentInfo)
        {
            try
            {
                // The tree is built depth first. For each child, the node is added, its name is
                // recorded, it is selected if it is the current version, and then its own children
                // are fetched by its ID. An exception at any point ends the loop for that level
                // and leaves a partial tree.
                vmAnalyst.VersionInfo[] childInfos = m_versionManager.GetChildVersions(parentInfo.ID);
                foreach (vmAnalyst.VersionInfo childVerInfo in childInfos)
                {
                    TreeNode childNode = new TreeNode(childVerInfo.Name);
                    childNode.Tag = childVerInfo;
                    parentNode.Nodes.Add(childNode);
                    //保存版本名称
                    m_listVersionNames.Add(childVerInfo.Name);
                    m_dicVersionTree.Add(childVerInfo.Name, childNode);

                    //选中当前版本
                    if (m_versionManager.CurrentVersion.Name.Equals(childVerInfo.Name))
                    {
                        m_treeViewVersion.SelectedNode = childNode;
                    }

                    GetChildVersions(childNode, childVerInfo);
                   
                }
               
            }
            catch
            { }
        }

        #region 版本管理的功能函数
        /// <summary>
        /// Returns true only when the version manager returned a version and a node carrying the
        /// parent name was found in the dictionary.
        /// </summary>
        private bool CreateVersion()
        {
            bool bCreateSuccessed = false;
            try
            {
                //得到选中的父版本
                string strParentName = string.Empty;
                // The parent name stays empty when nothing is selected or the node has no Tag. The
                // dialog then receives an empty parent.
                TreeNode selectedNode = m_treeViewVersion.SelectedNode;
                if (selectedNode != null && selectedNode.Tag!=null)
                {
                    strParentName = (selectedNode.Tag as vmAnalyst.VersionInfo).Name;
                }
                //显示创建版本设置窗口
                _FormCreatVersionSetting formCreateVersionSetting = new _FormCreatVersionSetting();
                // The dialog gets the proposed parent and all existing names. Its ParentName is
                // read back after OK, because the user may have chosen a different parent.
                formCreateVersionSetting.ParentName = strParentName;
                formCreateVersionSetting.ExsitedVersionName = m_listVersionNames.ToArray();
                if (formCreateVersionSetting.ShowDialog() == DialogResult.OK)
                {
                    //得到版本信息并创建版本
                    string strVersion = formCreateVersionSetting.VersionName;
                    strParentName = formCreateVersionSetting.ParentName;
                    string strDes = formCreateVersionSetting.Description;
                    //创建版本
                    vmAnalyst.VersionInfo verInfo=m_versionManager.CreateVersion(strVersion, strParentName, strDes);
                    string strMsg = string.Empty;
                    if (verInfo != null)
                    {
                        //查找父版本树节点
                        TreeNode parentNode = null;
                        // This finds the parent node by comparing each key with the parent name
                        // from the dialog. It gives the same result as a direct dictionary lookup.
                        foreach (KeyValuePair<string, TreeNode> pair in m_dicVersionTree)
                        {
                            if (pair.Key.Equals(strParentName))
                            {
                                parentNode = pair.Value;
                                break;
                            }
                        }

                        // The new node, list entry and dictionary key are added only under a
                        // parent node that was found. Otherwise the failure message is written.
                        if (parentNode != null)
                        {
                            TreeNode node = new TreeNode(strVersion);
                            node.Tag = verInfo;
                            parentNode.Nodes.Add(node);
                            //展开父版本节点
                            parentNode.Expand();

                            //保存版本节点
                            m_listVersionNames.Add(strVersion);
                            m_dicVersionTree.Add(strVersion, node);
                            bCreateSuccessed = true;
                        }
                    }
                    if (bCreateSuccessed)
                    {
                        strMsg = string.Format("创建“{0}”版本成功。", strVersion);
                    }
                    else
                    {
                        strMsg = string.Format("创建“{0}”版本失败。", strVersion);
                    }
                    Application.ActiveApplication.Output.Output(strMsg);
                }
            }
            catch
            { }
            return bCreateSuccessed;
        }

        private bool SetCurrentVersion()
        {
            bool bSetSuccessed = false;
            try
            {
                //得到选中的版本并设置为当前版本
                TreeNode selectedNode = m_treeViewVersion.SelectedNode;
                if (selectedNode != null)
                {
                    // The node's Tag holds the VersionInfo that FillVersionTree, CreateVersion or
                    // ModifyVersionInfo stored in it. Switching uses its ID, not its name.
                    vmAnalyst.VersionInfo info = selectedNode.Tag as vmAnalyst.VersionInfo;

                    bSetSuccessed = m_versionManager.SwitchVersion(info.ID);
                    string strMsg = string.Empty;
                    if (bSetSuccessed)
                    {
                        // After a successful switch, the datasource's node in the workspace tree
                        // is relabelled with the new current version name.
                        UpdataDatasourceNodeText(info.Name);
                        strMsg = string.Format("设置“{0}”为当前版本成功。", info.Name);
                        // The map is refreshed only when the active form is a map form and a
                        // datasource is selected.
                        IFormMap formMap = Application.ActiveForm as IFormMap;
                        SuperMap.Data.Datasource datasource = m_comboBoxDatasource.SelectedDatasource;
                        if (formMap != null && datasource != null)
                        {
                            //遍历显示在地图控件中的数据集
                            List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                            // Layers are matched to the selected datasource by dataset name alone.
                            // Map.Refresh is called once for each matching layer, so several
                            // matches cause several refreshes.
                            for (int i = 0; i < layers.Count; i++)
                            {
                                if (datasource.Datasets.Contains(layers[i].Dataset.Name))
                                {
                                    formMap.MapControl.Map.Refresh();
                                }
                            }
                        }
                        //不能删除当前版本
                        m_buttonDelVersion.Enabled = false;
                    }
                    else
                    {
                        strMsg = string.Format("设置“{0}”为当前版本失败。", info.Name);
                    }

                    Application.ActiveApplication.Output.Output(strMsg);
                }
            }
            catch
            { }

            return bSetSuccessed;
        }

        //修改数据源节点的文本
        private void UpdataDatasourceNodeText(string strVersionName)
        {
            // Walks the datasource nodes of the workspace tree and relabels the first one whose
            // alias matches the selected datasource. Example: alias "db1" and version "v2" give
            // the text "db1(v2)".
            try
            {
                //得到树中相应的数据源孩子节点
                SuperMap.Desktop.UI.WorkspaceControlManager workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceControl != null && workspaceControl.WorkspaceTree != null)
                {
                    foreach (TreeNode childNode in workspaceControl.WorkspaceTree.DatasourcesNode.Nodes)
                    {
                        TreeNodeBase tnd = childNode as TreeNodeBase;
                        if ((tnd.GetData() as SuperMap.Data.Datasource).Alias.Equals(m_comboBoxDatasource.SelectedDatasource.Alias))
                        {
                            //修改当前数据源显示的名称
                            childNode.Text = string.Format("{0}({1})", m_comboBoxDatasource.SelectedDatasource.Alias, strVersionName);
                            break;
                        }
                    }
                }
            }
            catch
            { }
        }

        private bool ModifyVersionInfo()
        {
            bool bModifySuccessed = false;
            try
            {
                //修改选中版本的版本信息
                TreeNode selectedNode = m_treeViewVersion.SelectedNode;
                if (selectedNode != null && selectedNode.Tag != null)
                {
                    vmAnalyst.VersionInfo info = selectedNode.Tag as vmAnalyst.VersionInfo;
                    // For the root version, the lookup by ParentID is expected to return null. The
                    // dialog then gets an empty parent name.
                    vmAnalyst.VersionInfo parentInfo = m_versionManager.GetVersionInfo(info.ParentID);
                    //显示创建版本设置窗口
                    _FormCreatVersionSetting formCreateVersionSetting = new _FormCreatVersionSetting();
                    // The settings dialog is reused in edit mode, prefilled with the version's
                    // current name, description and parent, plus the existing names.
                    formCreateVersionSetting.CreateVersion = false;
                    if (parentInfo != null)
                    {
                        formCreateVersionSetting.ParentName = parentInfo.Name;
                    }
                    else
                    {
                        formCreateVersionSetting.ParentName = string.Empty;
                    }
                    formCreateVersionSetting.VersionName = info.Name;
                    formCreateVersionSetting.Description = info.Description;
                    formCreateVersionSetting.ExsitedVersionName = m_listVersionNames.ToArray();
                    if (formCreateVersionSetting.ShowDialog() == DialogResult.OK)
                    {
                        string strName = formCreateVersionSetting.VersionName;
                        string strDes = formCreateVersionSetting.Description;
                        //修改版本
                        if (!strName.Equals(info.Name) || !string.Equals(strDes, info.Description))
                        {
                            vmAnalyst.VersionInfo verInfo = null;
                            try
                            {
                                // An exception here is written to the output and leaves verInfo
                                // null, so the failure message follows.
                                verInfo = m_versionManager.UpdateVersionInfo(info.ID, strName, strDes);
                            }
                            catch (Exception ex)
                            {
                                Application.ActiveApplication.Output.Output(ex.Message);
                            }
                            
                            string strMsg = string.Empty;
                            if (verInfo != null)
                            {
                                strMsg = string.Format("修改“{0}”版本信息成功。", info.Name);
                                // The old name is compared with the current version name. Renaming
                                // the current version therefore also relabels its datasource node
                                // in the workspace tree.
                                if (info.Name.Equals(m_versionManager.CurrentVersion.Name))
                                {
                                    UpdataDatasourceNodeText(strName);
                                }

                                //树中的版本名称也改变
                                selectedNode.Text = strName;
                                // Dictionary keys cannot be renamed, so the old name is removed
                                // and the new one is added in both stores. The node keeps its
                                // position in the tree.
                                selectedNode.Tag = verInfo;
                                m_dicVersionTree.Remove(info.Name);
                                m_dicVersionTree.Add(strName, selectedNode);
                                m_listVersionNames.Remove(info.Name);
                                m_listVersionNames.Add(strName);

                                //更新信息面板
                                UpdataInfoControlMessage(verInfo);
                            }
                            else
                            {
                                strMsg = string.Format("修改“{0}”版本信息失败。", info.Name);
                            }
                            Application.ActiveApplication.Output.Output(strMsg);
                        }
                    }
                }
            }
            catch
            { }

            return bModifySuccessed;
        }

        /// <summary>
        /// Removes the names of every descendant of CurrentNode, keyed by node Text. Text equals
        /// the version name because nodes are always created and renamed with it. The node itself
        /// is left for the caller to remove.
        /// </summary>
        private void ReMoveVersionFromArray(TreeNode CurrentNode)
        {
            try
            {
                foreach (TreeNode childNode in CurrentNode.Nodes)
                {
                    m_dicVersionTree.Remove(childNode.Text);
                    m_listVersionNames.Remove(childNode.Text);
                    ReMoveVersionFromArray(childNode);
                }
            }
            catch
            { }
        }

        private bool DeleteVersion()
        {
            bool bDeleteSuccessed = false;
            try
            {
                TreeNode deleteNode = m_treeViewVersion.SelectedNode;
                if (deleteNode != null)
                {
                    vmAnalyst.VersionInfo info = deleteNode.Tag as vmAnalyst.VersionInfo;

                    // Deletion is irreversible, so it needs an explicit Yes in the warning box.
                    // Any other answer leaves everything unchanged.
                    string strMsg = string.Format("版本一旦删除将不可恢复，确定要删除“{0}”版本吗？", info.Name);
                    DialogResult result = MessageBox.Show(strMsg, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result == DialogResult.Yes)
                    {
                        try
                        {
                            //删除版本
                            bDeleteSuccessed = m_versionManager.DeleteVersion(info.ID);
                        }
                        catch (Exception ex)
                        {
                            // An exception is shown to the user and leaves bDeleteSuccessed false,
                            // so the failure message is written next.
                            MessageBox.Show(ex.Message);
                        }

                        if (bDeleteSuccessed)
                        {
                            // Names are removed from the stores before the node is detached.
                            // deleteNode.Remove then drops the node's whole subtree from the tree
                            // view.
                            m_dicVersionTree.Remove(info.Name);
                            m_listVersionNames.Remove(info.Name);
                            ReMoveVersionFromArray(deleteNode);
                            deleteNode.Remove();

                            strMsg = string.Format("删除“{0}”版本成功。", info.Name);
                        }
                        else
                        {
                            strMsg = string.Format("删除“{0}”版本失败。", info.Name);
                        }

                        Application.ActiveApplication.Output.Output(strMsg);
                    }
                }
            }
            catch
            { }
            return bDeleteSuccessed;
        }

        #endregion
        //数据源改变
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Refilling only while the combo has focus limits it to changes made by the user.
                // The programmatic selection during Load does not trigger a refill here.
                if (m_comboBoxDatasource.Focused)
                {
                    FillVersionTree();
                }
            }
            catch
            { }
        }
        //更新版本信息面板
        private void UpdataInfoControlMessage(vmAnalyst.VersionInfo info)
        {
            try
            {
                // The fields are set in this order, so if setting the date fails (for example, a
                // value outside the picker's range) the earlier fields keep their new values.
                m_textBoxVersionID.Text = info.ID.ToString();
                m_textBoxVersionName.Text = info.Name;
                m_textBoxDescription.Text = info.Description;
                m_dateTimePicker.Value = info.CreatedTime;
            }
            catch
            { }
        }

        //版本树选中节点改变
        private void m_treeViewVersion_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode node = e.Node;
                // Nodes without a Tag are ignored, leaving the panel and the delete controls as
                // they were.
                if (node != null && node.Tag != null)
                {
                    vmAnalyst.VersionInfo info = node.Tag as vmAnalyst.VersionInfo;
                    UpdataInfoControlMessage(info);
                    //如果不是当前版本则删除按钮可用
                    if (info.Name.Equals(m_versionManager.CurrentVersion.Name) ||
                        info.Name.Equals(m_versionManager.RootVersion.Name))
                    {
                        m_buttonDelVersion.Enabled = false;
                        m_ToolStripMenuItemDelVersion.Enabled = false;
                    }
                    else
                    {
                        m_buttonDelVersion.Enabled = true;
                        m_ToolStripMenuItemDelVersion.Enabled = true;
                    }
                }
            }
            catch
            { }
        }
        
        #region 版本管理窗口的界面事件响应
        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void m_buttonCreateVersion_Click(object sender, EventArgs e)
        {
            CreateVersion();
        }

        private void m_buttonSetCurVersion_Click(object sender, EventArgs e)
        {
            SetCurrentVersion();
        }

        private void m_buttonModifyVersion_Click(object sender, EventArgs e)
        {
            ModifyVersionInfo();
        }

        private void m_buttonDelVersion_Click(object sender, EventArgs e)
        {
            DeleteVersion();
        }
        #endregion

        //鼠标在版本树控件上右键点击则选中该节点
        private void m_treeViewVersion_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // GetNodeAt returns null over empty space, so a right-click there leaves the
                // selection unchanged. A right-click on a node selects it, so the context-menu
                // commands act on that node.
                TreeNode res = m_treeViewVersion.GetNodeAt(e.X, e.Y);
                if (res != null && e.Button == MouseButtons.Right)
                {
                    m_treeViewVersion.SelectedNode = res;
                }
            }
            catch
            {
            }
        }     

    }
}
