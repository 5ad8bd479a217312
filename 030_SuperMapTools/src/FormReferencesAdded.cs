/*
 * A dialog for picking SuperMap assemblies to reference, offered on three tabs. The first tab is a
 * list built by scanning the Bin folder of the Desktop path read from the current user's registry.
 * The second is a list of DLLs chosen in a file dialog or found in a typed folder, and the third
 * is a tree of earlier selections loaded from App.xml beside the executing assembly. The
 * constructor scans the registry path and reads the history; the Load handler then builds columns,
 * groups and tree nodes from that state. On OK, the checked items of the current tab become one
 * cached group, which is added to the front of the history in App.xml unless an equal group is
 * already stored.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection;
using SuperMap.Tools.Properties;

namespace SuperMap.Tools
{
	/// <summary>
	/// Description of FormReferencesAdded.
	/// </summary>
	public class FormReferencesAdded : Form
	{
        private IContainer components;
        private Button m_buttonCancel;        
        private Button m_buttonOK;
        private TabPage tabPageBrowse;
        private ListView listViewBrowse;
        private TextBox textBoxPath;
        private Label labelPath;
        private Button buttonBrowse;
        private TabPage tabPageHistory;
        private TreeView treeViewHistory;
        private TabPage tabPageRef;
        private ListView listViewReferece;
        private TabControl tabControl1;      
        /// <summary>
        /// Selection built on the first call to GetSelectedReferencesGroup and returned unchanged
        /// by every later call.
        /// </summary>
        private ReferenceInfoGroup m_selectRefGroup;
        /// <summary>
        /// Assemblies found by BuildSuperMapReferece in the registry-given Bin folder; the
        /// Reference tab is filled from this list on Load.
        /// </summary>
        public List<ReferenceInfo> m_SuperMapRefrences;
        /// <summary>
        /// Earlier selections read from the history node of App.xml, in stored order, which puts
        /// newest first because BuildHistory inserts at the front.
        /// </summary>
        private List<ReferenceInfoGroup> m_refHistoryList;
        /// <summary>
        /// Loaded App.xml; BuildHistory edits this document in memory and writes it back to
        /// m_xmlPath.
        /// </summary>
        private XmlDocument m_xmlDocument;
        private string m_xmlPath;

        /// <summary>
        /// Releases the designer container if one exists, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent        
        /// <summary>
        /// The pages are added to tabControl1 as Reference, Browse, Recent, which gives the
        /// SelectedIndex values 0, 1 and 2 that GetSelectedReferencesGroup switches on; the texts
        /// set here are replaced by InitializeResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.tabPageBrowse = new System.Windows.Forms.TabPage();
            this.listViewBrowse = new System.Windows.Forms.ListView();
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.labelPath = new System.Windows.Forms.Label();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.tabPageHistory = new System.Windows.Forms.TabPage();
            this.treeViewHistory = new System.Windows.Forms.TreeView();
            this.tabPageRef = new System.Windows.Forms.TabPage();
            this.listViewReferece = new System.Windows.Forms.ListView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageBrowse.SuspendLayout();
            this.tabPageHistory.SuspendLayout();
            this.tabPageRef.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(520, 297);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(437, 297);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // tabPageBrowse
            // 
            this.tabPageBrowse.Controls.Add(this.listViewBrowse);
            this.tabPageBrowse.Controls.Add(this.textBoxPath);
            this.tabPageBrowse.Controls.Add(this.labelPath);
            this.tabPageBrowse.Controls.Add(this.buttonBrowse);
            this.tabPageBrowse.Location = new System.Drawing.Point(4, 26);
            this.tabPageBrowse.Name = "tabPageBrowse";
            this.tabPageBrowse.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBrowse.Size = new System.Drawing.Size(584, 253);
            this.tabPageBrowse.TabIndex = 2;
            this.tabPageBrowse.Text = "Browse";
            this.tabPageBrowse.UseVisualStyleBackColor = true;
            // 
            // listViewBrowse
            // 
            this.listViewBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewBrowse.Location = new System.Drawing.Point(3, 43);
            this.listViewBrowse.Name = "listViewBrowse";
            this.listViewBrowse.Size = new System.Drawing.Size(578, 207);
            this.listViewBrowse.TabIndex = 12;
            this.listViewBrowse.UseCompatibleStateImageBehavior = false;
            this.listViewBrowse.View = System.Windows.Forms.View.Details;
            // 
            // textBoxPath
            // 
            this.textBoxPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPath.Location = new System.Drawing.Point(73, 14);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.Size = new System.Drawing.Size(434, 21);
            this.textBoxPath.TabIndex = 9;
            this.textBoxPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPath_KeyDown);
            this.textBoxPath.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxPath_PreviewKeyDown);
            // 
            // labelPath
            // 
            this.labelPath.AutoSize = true;
            this.labelPath.Location = new System.Drawing.Point(6, 17);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(59, 12);
            this.labelPath.TabIndex = 11;
            this.labelPath.Text = "Location:";
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowse.Location = new System.Drawing.Point(513, 12);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(67, 23);
            this.buttonBrowse.TabIndex = 10;
            this.buttonBrowse.Text = "Open...";
            this.buttonBrowse.UseVisualStyleBackColor = true;       
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);        
            // 
            // tabPageHistory
            // 
            this.tabPageHistory.Controls.Add(this.treeViewHistory);
            this.tabPageHistory.Location = new System.Drawing.Point(4, 26);
            this.tabPageHistory.Name = "tabPageHistory";
            this.tabPageHistory.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageHistory.Size = new System.Drawing.Size(584, 253);
            this.tabPageHistory.TabIndex = 1;
            this.tabPageHistory.Text = "Recent";
            this.tabPageHistory.UseVisualStyleBackColor = true;
            // 
            // treeViewHistory
            // 
            this.treeViewHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewHistory.Location = new System.Drawing.Point(3, 3);
            this.treeViewHistory.Name = "treeViewHistory";
            this.treeViewHistory.Size = new System.Drawing.Size(578, 247);
            this.treeViewHistory.TabIndex = 7;
            // 
            // tabPageRef
            // 
            this.tabPageRef.Controls.Add(this.listViewReferece);
            this.tabPageRef.Location = new System.Drawing.Point(4, 26);
            this.tabPageRef.Name = "tabPageRef";
            this.tabPageRef.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRef.Size = new System.Drawing.Size(584, 253);
            this.tabPageRef.TabIndex = 0;
            this.tabPageRef.Text = "Referece";
            this.tabPageRef.UseVisualStyleBackColor = true;
            // 
            // listViewReferece
            // 
            this.listViewReferece.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewReferece.Location = new System.Drawing.Point(3, 3);
            this.listViewReferece.Name = "listViewReferece";
            this.listViewReferece.Size = new System.Drawing.Size(578, 247);
            this.listViewReferece.TabIndex = 7;
            this.listViewReferece.UseCompatibleStateImageBehavior = false;
            this.listViewReferece.View = System.Windows.Forms.View.Details;           
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageRef);
            this.tabControl1.Controls.Add(this.tabPageBrowse);
            this.tabControl1.Controls.Add(this.tabPageHistory);
            this.tabControl1.ItemSize = new System.Drawing.Size(100, 22);
            this.tabControl1.Location = new System.Drawing.Point(3, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(592, 283);
            this.tabControl1.TabIndex = 8;
            // 
            // FormReferencesAdded
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(598, 327);
            this.Controls.Add(this.tabControl1);        
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReferencesAdded";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add SuperMap References";
            this.Load += new System.EventHandler(this.FormReferencesAdded_Load);
            this.tabPageBrowse.ResumeLayout(false);
            this.tabPageBrowse.PerformLayout();
            this.tabPageHistory.ResumeLayout(false);
            this.tabPageRef.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }        
        #endregion

        /// <summary>
        /// Builds the result once from whichever tab is selected at the first call, taking the Tag
        /// of each checked item; later calls return the cached group even if checks or the tab have
        /// changed, so the call made while handling OK fixes the result.
        /// </summary>
        public ReferenceInfoGroup GetSelectedReferencesGroup()
        {
            if (m_selectRefGroup == null)
            {
                m_selectRefGroup = new ReferenceInfoGroup();
                // ProjectName must be set before the first call, because the group keeps the value
                // it has at this moment.
                m_selectRefGroup.Name = ProjectName;

                switch (tabControl1.SelectedIndex)
                {
                    // Index 0 is the Reference tab, the first page added to tabControl1.
                    case 0:
                        {
                            foreach (ListViewItem item in listViewReferece.Items)
                            {
                                if (item.Checked)
                                {
                                    m_selectRefGroup.RefInfoList.Add(item.Tag as ReferenceInfo);
                                }
                            }
                        }
                        break;
                    case 1:
                        {
                            foreach (ListViewItem item in listViewBrowse.Items)
                            {
                                if (item.Checked)
                                {
                                    m_selectRefGroup.RefInfoList.Add(item.Tag as ReferenceInfo);
                                }
                            }
                        }
                        break;
                    // Only second-level nodes carry a ReferenceInfo Tag, so group nodes are walked
                    // but only their checked children are taken; a checked group whose children
                    // were unchecked afterwards adds nothing.
                    case 2:
                        {
                            foreach (TreeNode groupNode in treeViewHistory.Nodes)
                            {
                                foreach (TreeNode itemNode in groupNode.Nodes)
                                {
                                    if (itemNode.Checked)
                                    {
                                        m_selectRefGroup.RefInfoList.Add(itemNode.Tag as ReferenceInfo);
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        break;

                }
            }
            return m_selectRefGroup;
        }


        /// <summary>
        /// Names the selection group and is the prefix of the history element that BuildHistory
        /// writes.
        /// </summary>
        public string ProjectName { get; set; }


        /// <summary>
        /// Order matters: controls must exist before InitializeResources sets their text, and the
        /// history and scanned reference list must be loaded before the Load event fills the
        /// controls from them.
        /// </summary>
        public FormReferencesAdded()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            InitializeResources();

            ReadConfigration();

            BuildSuperMapReferece();
        }

        /// <summary>
        /// Replaces the designer texts with localized strings from the add-in's resources.
        /// </summary>
        private void InitializeResources()
        {
            this.Text = Tools.Properties.VSAddinResources.String_Title;
            m_buttonOK.Text = Tools.Properties.VSAddinResources.String_OK;
            m_buttonCancel.Text = Tools.Properties.VSAddinResources.String_Cancel;
            labelPath.Text = Tools.Properties.VSAddinResources.String_Location + ":";
            buttonBrowse.Text = Tools.Properties.VSAddinResources.String_Open;
            tabPageHistory.Text = Tools.Properties.VSAddinResources.String_History;
            tabPageBrowse.Text = Tools.Properties.VSAddinResources.String_Browse;
            tabPageRef.Text = Tools.Properties.VSAddinResources.String_Referece;
        }

        private void ReadConfigration()
        {
            // Any failure is swallowed. If App.xml is missing, unreadable, or has no
            // /configuration/history node, m_xmlDocument can be left unset and m_refHistoryList empty.
            m_refHistoryList = new List<ReferenceInfoGroup>();
            try
            {
                // 定制文件夹
                Assembly asm = Assembly.GetExecutingAssembly();
                // App.xml is looked for in the folder of the assembly holding this form, not in
                // the process's working directory.
                string localDirectory = Path.GetDirectoryName(asm.Location);  
                m_xmlPath = Path.Combine(localDirectory,"App.xml");
                m_xmlDocument = new XmlDocument();
                m_xmlDocument.Load(m_xmlPath);

                ReadReferenceHistory();
            }
            catch
            { }
        }


        /// <summary>
        /// Reads every assmbly element directly under /configuration into a new
        /// m_SuperMapRefrences, dropping entries whose file is no longer on disk; any list built
        /// earlier is replaced.
        /// </summary>
        private void ReadSuperMapReference()
        {
            // 读取
            XmlNode rootNode = m_xmlDocument.SelectSingleNode("/configuration");

            m_SuperMapRefrences = new List<ReferenceInfo>();
            ReferenceInfo refInfo = null;
            foreach (XmlNode child in rootNode.ChildNodes)
            {  
                if (child.Name == "assmbly")
                {
                    refInfo = BuildRefInfoFromXMLNode(child);

                    if (File.Exists(refInfo.Location))
                    {
                        m_SuperMapRefrences.Add(refInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Each child element of the history node becomes one group; inside a group only assmbly
        /// elements become entries and other children are ignored.
        /// </summary>
        private void ReadReferenceHistory()
        {
            // 读取
            XmlNode rootNode = m_xmlDocument.SelectSingleNode("/configuration/history");

            m_refHistoryList = new List<ReferenceInfoGroup>();
            ReferenceInfo refInfo = null;
            foreach (XmlNode groupNode in rootNode.ChildNodes)
            {
                ReferenceInfoGroup group = new ReferenceInfoGroup();
                // This is the element name written by BuildHistory, e.g. "MyProj_at_..." with the
                // time appended, decoded back from its XML name.
                group.Name = XmlConvert.DecodeName(groupNode.Name);

                foreach (XmlNode child in groupNode.ChildNodes)
                {
                    if (child.Name == "assmbly")
                    {
                        refInfo = BuildRefInfoFromXMLNode(child);
                        // History entries are kept whether or not their file still exists, unlike
                        // in ReadSuperMapReference.
                        group.RefInfoList.Add(refInfo);
                    }
                }

                m_refHistoryList.Add(group);
            }
        }

        /// <summary>
        /// The controls are filled on Load, after the constructor has read all the data they show.
        /// </summary>
        private void FormReferencesAdded_Load(object sender, EventArgs e)
        {
            InitializeControls();
        }

        /// <summary>
        /// Both list views get the same three columns (name, version, location), so items from
        /// either list look alike; only the Reference list uses groups.
        /// </summary>
        private void InitializeControls()
        {
            #region 引用列表
          
            listViewReferece.Columns.Add(Tools.Properties.VSAddinResources.String_Name, 220, HorizontalAlignment.Left);
            listViewReferece.Columns.Add(Tools.Properties.VSAddinResources.String_Version, 80, HorizontalAlignment.Left);
            listViewReferece.Columns.Add(Tools.Properties.VSAddinResources.String_Location, 550, HorizontalAlignment.Left);
            listViewReferece.ShowItemToolTips = true;
            listViewReferece.ShowGroups = true;
            listViewReferece.CheckBoxes = true;

            RefreshListViewRefrence();
            #endregion

            #region 浏览
           
            listViewBrowse.Columns.Add(Tools.Properties.VSAddinResources.String_Name, 220, HorizontalAlignment.Left);
            listViewBrowse.Columns.Add(Tools.Properties.VSAddinResources.String_Version, 80, HorizontalAlignment.Left);
            listViewBrowse.Columns.Add(Tools.Properties.VSAddinResources.String_Location, 550, HorizontalAlignment.Left);
            listViewBrowse.ShowItemToolTips = true;
            listViewBrowse.CheckBoxes = true;
            #endregion

            #region 历史
           
            treeViewHistory.CheckBoxes = true;
            // Checking a group node checks or unchecks all of its entries through the handler
            // below.
            treeViewHistory.AfterCheck += new TreeViewEventHandler(treeViewHistory_AfterCheck);

            RefreshHistoryTreeView();
            #endregion
        }

        /// <summary>
        /// Only a top-level group node spreads its state to its children; toggling a child leaves
        /// its group's check unchanged.
        /// </summary>
        private void treeViewHistory_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Parent == null)
            {
                // Detached while the children are set, so each child.Checked assignment does not
                // call this handler again; it is reattached afterwards.
                treeViewHistory.AfterCheck -= new TreeViewEventHandler(treeViewHistory_AfterCheck);

                foreach (TreeNode child in e.Node.Nodes)
                {
                    child.Checked = e.Node.Checked;
                }

                treeViewHistory.AfterCheck += new TreeViewEventHandler(treeViewHistory_AfterCheck);
            }
        }

        /// <summary>
        /// Puts each scanned reference in a list group titled by its folder, with one group per
        /// distinct folder, and sends OnlyInProject references to the default group with a check.
        /// For example, D:\Lib\Bin\SuperMap.Data.dll and D:\Lib\Bin\SuperMap.Mapping.dll share one
        /// group titled D:\Lib\Bin.
        /// </summary>
        private void RefreshListViewRefrence()
        {
            // 根据目录分组
            Dictionary<string, ListViewGroup> groupByPath = new Dictionary<string, ListViewGroup>();

            // 默认分组
            ListViewGroup defaultGroup = new ListViewGroup(Tools.Properties.VSAddinResources.String_OutOfPath);
            listViewReferece.Groups.Add(defaultGroup);

            // The default group is stored under the key "Default", while folder groups are keyed
            // by their full directory path.
            groupByPath["Default"] = defaultGroup;

            foreach (ReferenceInfo refInfo in m_SuperMapRefrences)
            {
                ListViewItem item = new ListViewItem();
                item.Text = refInfo.Name;
                // Subitems are added in column order: version, then location.
                item.SubItems.Add(refInfo.Version);
                item.SubItems.Add(refInfo.Location);


                if (refInfo.OnlyInProject)
                {
                    item.Group = groupByPath["Default"];
                    item.Checked = true;
                }
                else
                {
                    string path = Path.GetDirectoryName(refInfo.Location);

                    if (!groupByPath.ContainsKey(path))
                    {
                        ListViewGroup onelevelGroup = new ListViewGroup(path);
                        listViewReferece.Groups.Add(onelevelGroup);

                        groupByPath[path] = onelevelGroup;
                        item.Group = onelevelGroup;
                    }
                    else
                    {
                        item.Group = groupByPath[path];
                    }
                }
           
                item.ToolTipText = BuildTooltipText(refInfo);
                item.Tag = refInfo;
                listViewReferece.Items.Add(item);

                // The other references start checked only when both Selected and Resolved are set;
                // OnlyInProject items were already checked above.
                if (refInfo.Selected && refInfo.Resolved)
                { 
                    item.Checked = true;
                }
            }
        }

        /// <summary>
        /// Builds one root node per history group and one child per reference, labelled
        /// "name,version,location" and tagged with its ReferenceInfo for
        /// GetSelectedReferencesGroup.
        /// </summary>
        private void RefreshHistoryTreeView()
        {
            foreach (ReferenceInfoGroup refGroup in m_refHistoryList)
            {
                TreeNode groupNode = new TreeNode(refGroup.Name);
                foreach (ReferenceInfo refInfo in refGroup.RefInfoList)
                { 
                    StringBuilder strBuilder = new StringBuilder();
                    strBuilder.Append(refInfo.Name);
                    strBuilder.Append(",");
                    strBuilder.Append(refInfo.Version);
                    strBuilder.Append(",");
                    strBuilder.Append(refInfo.Location);
            
                    TreeNode node = new TreeNode(strBuilder.ToString());
                    node.Tag = refInfo;
                    groupNode.Nodes.Add(node);
                }
                
                treeViewHistory.Nodes.Add(groupNode);
            }
        }

        /// <summary>
        /// Reads the Desktop folder from the registry and scans its Bin subfolder; with no registry
        /// value the list stays empty and the Reference tab shows nothing.
        /// </summary>
        private void BuildSuperMapReferece()
        {
            m_SuperMapRefrences = new List<ReferenceInfo>();
            string desktopPath = GetDesktopRegisterPath();
            if (!string.IsNullOrEmpty(desktopPath))
            {
                AddSuperMapReferece(Path.Combine(desktopPath, "Bin"));
            }
        }

        /// <summary>
        /// Lists SuperMap.Desktop.*.dll files first and then the remaining SuperMap.*.dll files,
        /// with no file listed twice. With SuperMap.Desktop.Core.dll and SuperMap.Data.dll in the
        /// folder, the first search finds Core and the second finds both. Core is then removed from
        /// the second list, so the result is Core then Data. Only the top folder is searched, and a
        /// missing or empty path adds nothing.
        /// </summary>
        private void AddSuperMapReferece(string objPath)
        {
            if (!string.IsNullOrEmpty(objPath) && Directory.Exists(objPath))
            {
                // 获取Desktop的引用
                string[] desktopAsmList = Directory.GetFiles(objPath, "SuperMap.Desktop.*.dll", SearchOption.TopDirectoryOnly);
                // 其他引用
                string[] AsmList = Directory.GetFiles(objPath, "SuperMap.*.dll", SearchOption.TopDirectoryOnly);

                List<string> otherAsmFiles = new List<string>();
                otherAsmFiles.AddRange(AsmList);

                // Desktop的引用 先添加
                foreach(string file in desktopAsmList)
                {
                    // Both arrays come from Directory.GetFiles on the same folder, so a Desktop
                    // file appears in both as the same string and IndexOf finds it.
                    int index = otherAsmFiles.IndexOf(file);
                    if (index != -1)
                    {
                        otherAsmFiles.RemoveAt(index);
                    }

                    if (File.Exists(file))
                    {
                        m_SuperMapRefrences.Add(BuildRefInfoFromFile(file));
                    }
                }

                //其他引用
                foreach (string file in otherAsmFiles)
                {                   
                    if (File.Exists(file))
                    {
                        m_SuperMapRefrences.Add(BuildRefInfoFromFile(file));
                    }
                }
            }
        }


        /// <summary>
        /// History is saved before the dialog closes; the GetSelectedReferencesGroup call inside
        /// BuildHistory fixes the result the caller reads afterwards.
        /// </summary>
        void m_buttonOK_Click(object sender, EventArgs e)
        {
            BuildHistory();

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Saves the current selection as a new history group unless it is empty or a stored group
        /// IsEquals it.
        /// </summary>
        private void BuildHistory()
        {
             ReferenceInfoGroup refInfoGroup = GetSelectedReferencesGroup();

            // 没有选中时，不保存
            if (refInfoGroup.RefInfoList.Count <= 0)
            {
                return;
            }

            int sameGroupCount = 0;
            foreach (ReferenceInfoGroup tempGroup in m_refHistoryList)
            {
                if (tempGroup.IsEquals(refInfoGroup))
                {
                    sameGroupCount++;
                }
            }

            // 最简单的字符串连接
            if (sameGroupCount < 1)
            {
                 // Without a history node nothing is written, so App.xml must already contain
                 // /configuration/history.
                 XmlNode rootNode = m_xmlDocument.SelectSingleNode("/configuration/history");
                if (rootNode == null)
                {
                    return;
                }

                // The name is ProjectName, then "_at_", then the date as year-month-day, then "_"
                // and the hour, minute and second joined with no separator or padding; the time
                // 9:05:07 adds "957".
                DateTime currDate = DateTime.Now;
                StringBuilder xmlNodeName = new StringBuilder();
                xmlNodeName.Append(ProjectName);
                xmlNodeName.Append("_at_");
                xmlNodeName.Append(currDate.Year.ToString());
                xmlNodeName.Append("-");
                xmlNodeName.Append(currDate.Month.ToString());
                xmlNodeName.Append("-");
                xmlNodeName.Append(currDate.Day.ToString());
                xmlNodeName.Append("_");
                xmlNodeName.Append(currDate.Hour.ToString());
                xmlNodeName.Append(currDate.Minute.ToString());
                xmlNodeName.Append(currDate.Second.ToString());

                // EncodeLocalName escapes characters not allowed in an XML element name, such as
                // spaces or a leading digit, and ReadReferenceHistory decodes them back for
                // display.
                XmlElement groupNode =  m_xmlDocument.CreateElement(XmlConvert.EncodeLocalName(xmlNodeName.ToString()));
                foreach (ReferenceInfo refInfo in refInfoGroup.RefInfoList)
                {                
                    groupNode.AppendChild(BuildXMLNodeFromRefInfo(refInfo));
                }

                // Inserted first, so the newest group is read and shown first.
                rootNode.InsertBefore(groupNode, rootNode.FirstChild);

                // Writes the whole document back to the file it was loaded from.
                m_xmlDocument.Save(m_xmlPath);
            }
        }

        /// <summary>
        /// Lets the user pick several SuperMap DLLs; the folder of the first file is shown in the
        /// path box, and all picked files replace the Browse list.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "SuperMap.*.dll | SuperMap.*.dll";
            openFileDialog.Multiselect = true;
            openFileDialog.AutoUpgradeEnabled = true;
           
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            // Cancelling, or confirming with no file picked, leaves the path box and the Browse
            // list unchanged.
            if (openFileDialog.ShowDialog() == DialogResult.OK
                && openFileDialog.FileNames.Length > 0)
            {
                string fileName = openFileDialog.FileNames[0];

                string path = Path.GetDirectoryName(fileName);


                textBoxPath.Text = path;

                AddRefByBrowsePath(openFileDialog.FileNames, path);
            }

        }

        /// <summary>
        /// Replaces the Browse list with one checked item per file. Files whose name contains
        /// Desktop show their own product version. The others show the version of
        /// SuperMap.Desktop.Core.dll in selectPath, or an empty string if that file is absent.
        /// </summary>
        private void AddRefByBrowsePath(string[] selectFiles, string selectPath)
        {
            listViewBrowse.Items.Clear();

            // Looked up once for the folder, since every non-Desktop file uses the same value.
            string versionDesktop = GetDesktopVersion(selectPath);

            for (int i = 0; i < selectFiles.Length; i++)
            {
                string file = selectFiles[i];

                ListViewItem item = new ListViewItem();

                string refName = Path.GetFileNameWithoutExtension(file);

                item.Text = refName;
                item.SubItems.Add(refName.Contains("Desktop") ? GetVersion(file) : versionDesktop);
                item.SubItems.Add(file);
            
                // The Tag is built separately by BuildRefInfoFromFile, which applies the same
                // version rule using the file's own folder.
                ReferenceInfo refInfo = BuildRefInfoFromFile(file);

                item.Tag = refInfo;

                item.ToolTipText = BuildTooltipText(refInfo);
                // Browsed items start checked, so OK on this tab takes all of them unless the user
                // unchecks some.
                item.Checked = true;
                listViewBrowse.Items.Add(item);
            }

            listViewBrowse.Sort();
        }

        /// <summary>
        /// Marks Enter as an input key so the text box receives it in KeyDown instead of the form
        /// treating it as a dialog key for the OK button.
        /// </summary>
        private void textBoxPath_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// On Enter with an existing folder typed in, lists that folder's top-level SuperMap.*.dll
        /// files; if none are found, the Browse list keeps its items.
        /// </summary>
        private void textBoxPath_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter
                && !string.IsNullOrEmpty(textBoxPath.Text)
                && Directory.Exists(textBoxPath.Text))
            {
                // 最简单的判断
                string[] AsmList = Directory.GetFiles(textBoxPath.Text, "SuperMap.*.dll", SearchOption.TopDirectoryOnly);
                if (AsmList.Length > 0)
                { 
                    AddRefByBrowsePath(AsmList, textBoxPath.Text);
                }
            }
        }

        #region STAFF        

        /// <summary>
        /// Name is the file name without its extension (SuperMap.Data for SuperMap.Data.dll), and
        /// Version follows the same Desktop rule as AddRefByBrowsePath.
        /// </summary>
        public static ReferenceInfo BuildRefInfoFromFile(string file)
        {
            ReferenceInfo refInfo =  new ReferenceInfo();

            string refName = Path.GetFileNameWithoutExtension(file);
            refInfo.Name = refName;
            refInfo.Version = refName.Contains("Desktop") ? GetVersion(file) : GetDesktopVersion(Path.GetDirectoryName(file));
            refInfo.Location = file;

            return refInfo;
        }

        /// <summary>
        /// Reads the name, location and version attributes that BuildXMLNodeFromRefInfo writes;
        /// each of the three must be present on the element.
        /// </summary>
        private static ReferenceInfo BuildRefInfoFromXMLNode(XmlNode child)
        {
            ReferenceInfo refInfo = new ReferenceInfo();
            string property = child.Attributes["name"].InnerText;
            refInfo.Name = property;
            property = child.Attributes["location"].InnerText;
            refInfo.Location = property;
            property = child.Attributes["version"].InnerText;
            refInfo.Version = property;

            return refInfo;
        }


        /// <summary>
        /// The element is created through m_xmlDocument, so it belongs to that document; its name
        /// must match the one ReadReferenceHistory and ReadSuperMapReference test for.
        /// </summary>
        private XmlNode BuildXMLNodeFromRefInfo(ReferenceInfo refInfo)
        {
            XmlElement childNode = m_xmlDocument.CreateElement("assmbly");
            XmlAttribute attri = m_xmlDocument.CreateAttribute("name");
            attri.InnerText = refInfo.Name;
            childNode.SetAttributeNode(attri);

            attri = m_xmlDocument.CreateAttribute("location");
            attri.InnerText = refInfo.Location;
            childNode.SetAttributeNode(attri);

            attri = m_xmlDocument.CreateAttribute("version");
            attri.InnerText = refInfo.Version;
            childNode.SetAttributeNode(attri);

            return childNode;
        }

        /// <summary>
        /// Produces the lines "Name:value" and "Version:value", then a "Location:" line followed by
        /// the path on its own line, then an optional description.
        /// </summary>
        private static string BuildTooltipText(ReferenceInfo refInfo)
        {
            StringBuilder strBuilder = new StringBuilder();


            strBuilder.Append(Tools.Properties.VSAddinResources.String_Name);
            strBuilder.Append(":");
            strBuilder.AppendLine(refInfo.Name);

            strBuilder.Append(Tools.Properties.VSAddinResources.String_Version);
            strBuilder.Append(":");
            strBuilder.AppendLine(refInfo.Version);

            strBuilder.Append(Tools.Properties.VSAddinResources.String_Location);
            strBuilder.AppendLine(":");
            strBuilder.AppendLine(refInfo.Location);

            BuildRefereceDescription(refInfo, strBuilder);

            return strBuilder.ToString();
        }

        /// <summary>
        /// Looks up a per-assembly description by resource key, so SuperMap.Data gives
        /// String_Description_SuperMap_Data. A missing key yields null and nothing is added; a
        /// found text is used as a format string, with {0} replaced by a line break.
        /// </summary>
        private static void BuildRefereceDescription(ReferenceInfo refInfo, StringBuilder strBuiler)
        {
            string key = "String_Description_" + refInfo.Name.Replace(".", "_");

            string description = Tools.Properties.VSAddinResources.ResourceManager.GetObject(key) as string;
            if (!string.IsNullOrEmpty(description))
            {
                strBuiler.Append(Tools.Properties.VSAddinResources.String_Descripion);
                strBuiler.Append(":");
                strBuiler.AppendFormat(description, Environment.NewLine);    
            }
        }

        /// <summary>
        /// 获取在path环境变量中所有的SuperMap安装目录
        /// </summary>
        /// <returns></returns>
        private static List<string> GetDesktopPath()
        {
            List<string> pathList = new List<string>();

            string pathEnvVariables = Environment.GetEnvironmentVariable("path");

            // A PATH entry counts when it holds SuperMap.Desktop.Core.dll; matching entries are
            // kept as written, in PATH order.
            string[] pathEnvList = pathEnvVariables.Split(';');

            for (int i = 0; i < pathEnvList.Length; i++)
            {
                string file = Path.Combine(pathEnvList[i], "SuperMap.Desktop.Core.dll");
                if (File.Exists(file))
                {
                    pathList.Add(pathEnvList[i]);
                }
            }

            return pathList;
        }

        /// <summary>
        /// Reads InstallLocation from the uninstall key with a fixed GUID under the local machine
        /// hive. If either key is missing, a call on null throws and is caught, so the result stays
        /// empty. If the key exists without the value, the result is null.
        /// </summary>
        private static string GetDesktopInstalledPath()
        {
            string path = string.Empty;

            try
            {
                RegistryKey registryKeyUninstall = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall");
                RegistryKey registryKeyGuid = registryKeyUninstall.OpenSubKey("{6875829A-4CAC-4518-835C-56AC70E79B30}");
                try
                {
                    path = registryKeyGuid.GetValue("InstallLocation") as string;
                }
                catch
                { }
            
                registryKeyGuid.Close();
                registryKeyUninstall.Close();
            }
            catch
            { }

            return path;
        }

        /// <summary>
        /// Reads the Desktop path from a current-user key and value whose names come from
        /// resources. The result stays empty when the key is missing or opening it fails, and is
        /// null when the key exists without the value.
        /// </summary>
        private static string GetDesktopRegisterPath()
        {
            string path = string.Empty;

            try
            {
                RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(VSAddinResources.String_Registry_SubKey,true);
                if (registryKey != null)
                { 
                     path = registryKey.GetValue(VSAddinResources.String_Registry_CurrentVersionPathKey) as string;
                }
            }
            catch
            { }

            return path;
        }

        /// <summary>
        /// Version of SuperMap.Desktop.Core.dll in the given folder, used for every non-Desktop
        /// assembly there; empty when that file is not present.
        /// </summary>
        private static string GetDesktopVersion(string path)
        {
            string version = string.Empty;

            string refFile = Path.Combine(path, "SuperMap.Desktop.Core.dll");
            if (File.Exists(refFile))
            {
                version = GetVersion(refFile);
            }

            return version;
        }

        private static string GetVersion(string file)
        {
            string version = string.Empty;
            if (File.Exists(file))
            {
                FileVersionInfo ver = FileVersionInfo.GetVersionInfo(file);
                version = ver.ProductVersion.Replace(", ", ".");
            }

            return version;
        }
        #endregion
        
    }
}
