/*
 * Shows help pages in an embedded WebBrowser next to a contents tree and an alphabetical index,
 * both built from .hhc and .hhk files found under ../Help and under each plugin's Helps folder.
 * GetXmlString rewrites the HTML-like text of those files until XmlDocument can parse it, and
 * LoadContent and LoadIndex turn the UL/OBJECT structure into TreeNodes and virtual ListView rows
 * that carry a HelpInfo. A page request comes from a tree or index selection, or from another
 * window through WM_COPYDATA, and goes to ShowURLAsyn. That method starts ShowURL on a worker
 * thread, which picks a local file or an online address and marshals navigation back through
 * ShowWeb. The flags m_isFormNode and m_isToNode stop a selection and the navigation it causes
 * from triggering each other again.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// All loaded help data lives in instance fields. LoadHelp fills them once, the first time the
    /// contents panel is shown, and m_alreadyLoaded records that.
    /// </summary>
    public class FormHelp : UIForm
    {
        #region 消息类型定义
        /// <summary>
        /// Win32 WM_COPYDATA message id. DefWndProc checks for it to receive help requests sent by
        /// other windows.
        /// </summary>
        private const int WM_COPYDATA = 0x4A;
        #endregion 消息类型定义

        #region 图标的全局标记
        /// <summary>
        /// 文件图标
        /// </summary>
        public const string g_FileIcon = "file.png";
        /// <summary>
        /// 文件选中图标
        /// </summary>
        public const string g_FileSelectIcon = "fileSelect.png";
        /// <summary>
        /// 文件夹图标
        /// </summary>
        public const string g_FolderIcon = "folder.png";
        /// <summary>
        /// 文件夹选中图标
        /// </summary>
        public const string g_FolderSelectIcon = "folderSelect.png";
        #endregion

        /// <summary>
        /// 获取超链接的属性
        /// </summary>
        private const string m_valueKey = "value";

        /// <summary>
        /// 帮助文件第一级属性名称
        /// </summary>
        private const string m_UL = @"UL";

        /// <summary>
        /// 帮助文件第二级属性名称
        /// </summary>
        private const string m_LI = @"OBJECT";

        /// <summary>
        /// 判断文件是否是html格式
        /// </summary>
        private const string m_Html = @"<html>";

        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private System.Windows.Forms.SplitContainer m_splitContainer;
        private UITabControl m_tabControl;
        private UITabPage m_tabPageContent;
        private UITabPage m_tabPageIndex;
        private System.Windows.Forms.ImageList m_imageList;
        private System.ComponentModel.IContainer components;
        private UITreeView m_contentTree;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.SplitContainer m_splitContainerIndex;
        private UITextBox m_searchIndex;
        /// <summary>
        /// The list runs in virtual mode, so its rows are the items in m_virualItems, supplied
        /// through RetrieveVirtualItem. The count comes from VirtualListSize, not from an Items
        /// collection that is filled.
        /// </summary>
        private System.Windows.Forms.ListView m_indexList;
        private UIToolStrip m_webToolbar;
        private System.Windows.Forms.ToolStripButton m_webBack;
        private System.Windows.Forms.ToolStripButton m_webForward;
        private System.Windows.Forms.ToolStripButton m_webRefresh;
        private System.Windows.Forms.ToolStripTextBox m_webURL;
        /// <summary>
        /// Ticks every 10 ms. m_timer_Tick then copies the browser's CanGoBack and CanGoForward
        /// onto the Back and Forward buttons.
        /// </summary>
        private System.Windows.Forms.Timer m_timer;
        /// <summary>
        /// Both the toolbar buttons and ShowWeb navigate this browser; ShowWeb is called from the
        /// worker thread and moves itself to the UI thread.
        /// </summary>
        private WebBrowser m_webBrowser;
        private System.Windows.Forms.ToolStripButton m_contextVisible;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        #region 定义私有变量
        /// <summary>
        /// 控件与帮助文件中内容的对应关系，一个对应着两部分内容
        /// 关键字为控件的全名（控件的命名空间+控件名）
        /// 值的第一部分是当前控件对应的帮助文档中第一级内容所在的文件夹
        /// 值的第二部分是当前控件对应的帮助文档中第二级内容的关键字属性，在url中进行了编码
        /// </summary>
        private Dictionary<string, string> m_controlsHelp = null;

        /// <summary>
        /// 标记是否已经加载过文档
        /// </summary>
        private bool m_alreadyLoaded = false;

        /// <summary>
        /// 记录当前的帮助信息
        /// </summary>
        private HelpInfo m_currentHelpInfo = null;

        /// <summary>
        /// 当前加载文档是否是帮助窗口发起的
        /// </summary>
        private bool m_isFormNode = false;

        /// <summary>
        /// 节点树的位置是否是帮助窗口发起的
        /// </summary>
        private bool m_isToNode = false;

        #endregion

        /// <summary>
        /// 控制url跳转的线程
        /// </summary>
        private System.Threading.Thread m_showUrlThread;

        /// <summary>
        /// 虚拟模式的ListView存储的数据
        /// </summary>
        private List<System.Windows.Forms.ListViewItem> m_virualItems;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds m_imageList and m_timer, so disposing it also stops the timer
            // ticks.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Required method for Designer support - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHelp));
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.m_splitContainer = new System.Windows.Forms.SplitContainer();
            this.m_tabControl = new UITabControl();
            this.m_tabPageContent = new UITabPage();
            this.m_contentTree = new UITreeView();
            this.m_imageList = new System.Windows.Forms.ImageList(this.components);
            this.m_tabPageIndex = new UITabPage();
            this.m_splitContainerIndex = new System.Windows.Forms.SplitContainer();
            this.m_searchIndex = new UITextBox();
            this.m_indexList = new System.Windows.Forms.ListView();
            this.m_webBrowser = new System.Windows.Forms.WebBrowser();
            this.m_webToolbar = new SuperMap.Desktop.UI.UIToolStrip();
            this.m_contextVisible = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_webBack = new System.Windows.Forms.ToolStripButton();
            this.m_webForward = new System.Windows.Forms.ToolStripButton();
            this.m_webRefresh = new System.Windows.Forms.ToolStripButton();
            this.m_webURL = new System.Windows.Forms.ToolStripTextBox();
            this.m_timer = new System.Windows.Forms.Timer(this.components);
            this.m_splitContainer.Panel1.SuspendLayout();
            this.m_splitContainer.Panel2.SuspendLayout();
            this.m_splitContainer.SuspendLayout();
            this.m_tabControl.SuspendLayout();
            this.m_tabPageContent.SuspendLayout();
            this.m_tabPageIndex.SuspendLayout();
            this.m_splitContainerIndex.Panel1.SuspendLayout();
            this.m_splitContainerIndex.Panel2.SuspendLayout();
            this.m_splitContainerIndex.SuspendLayout();
            this.m_webToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.m_splitContainer.Name = "m_splitContainer";
            // 
            // m_splitContainer.Panel1
            // 
            this.m_splitContainer.Panel1.Controls.Add(this.m_tabControl);
            // 
            // m_splitContainer.Panel2
            // 
            this.m_splitContainer.Panel2.Controls.Add(this.m_webBrowser);
            this.m_splitContainer.Panel2.Controls.Add(this.m_webToolbar);
            this.m_splitContainer.Size = new System.Drawing.Size(719, 469);
            this.m_splitContainer.SplitterDistance = 200;
            this.m_splitContainer.SplitterWidth = 2;
            this.m_splitContainer.TabIndex = 1;
            // 
            // m_tabControl
            // 
            this.m_tabControl.Controls.Add(this.m_tabPageContent);
            this.m_tabControl.Controls.Add(this.m_tabPageIndex);
            this.m_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabControl.ImageList = this.m_imageList;
            this.m_tabControl.Location = new System.Drawing.Point(0, 0);
            this.m_tabControl.Margin = new System.Windows.Forms.Padding(1);
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.SelectedIndex = 0;
            this.m_tabControl.Size = new System.Drawing.Size(196, 465);
            this.m_tabControl.TabIndex = 0;
            // 
            // m_tabPageContent
            // 
            this.m_tabPageContent.Controls.Add(this.m_contentTree);
            this.m_tabPageContent.ImageKey = "content.png";
            this.m_tabPageContent.Location = new System.Drawing.Point(4, 23);
            this.m_tabPageContent.Name = "m_tabPageContent";
            this.m_tabPageContent.Padding = new System.Windows.Forms.Padding(1);
            this.m_tabPageContent.Size = new System.Drawing.Size(188, 438);
            this.m_tabPageContent.TabIndex = 0;
            this.m_tabPageContent.Text = "Content";
            this.m_tabPageContent.UseVisualStyleBackColor = true;
            // 
            // m_contentTree
            // 
            this.m_contentTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_contentTree.FullRowSelect = true;
            this.m_contentTree.HideSelection = false;
            this.m_contentTree.ImageIndex = 0;
            this.m_contentTree.ImageList = this.m_imageList;
            this.m_contentTree.Location = new System.Drawing.Point(1, 1);
            this.m_contentTree.Name = "m_contentTree";
            this.m_contentTree.SelectedImageIndex = 0;
            this.m_contentTree.Size = new System.Drawing.Size(186, 436);
            this.m_contentTree.TabIndex = 0;
            this.m_contentTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_contentTree_AfterSelect);
            // 
            // m_imageList
            // 
            this.m_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageList.ImageStream")));
            this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imageList.Images.SetKeyName(0, "back.png");
            this.m_imageList.Images.SetKeyName(1, "content.png");
            this.m_imageList.Images.SetKeyName(2, "forword.png");
            this.m_imageList.Images.SetKeyName(3, "index.png");
            this.m_imageList.Images.SetKeyName(4, "refresh.png");
            this.m_imageList.Images.SetKeyName(5, "search.png");
            this.m_imageList.Images.SetKeyName(6, FormHelp.g_FileIcon);
            this.m_imageList.Images.SetKeyName(7, FormHelp.g_FileSelectIcon);
            this.m_imageList.Images.SetKeyName(8, FormHelp.g_FolderIcon);
            this.m_imageList.Images.SetKeyName(9, "");
            this.m_imageList.Images.SetKeyName(10, FormHelp.g_FolderSelectIcon);
            // 
            // m_tabPageIndex
            // 
            this.m_tabPageIndex.Controls.Add(this.m_splitContainerIndex);
            this.m_tabPageIndex.ImageKey = "index.png";
            this.m_tabPageIndex.Location = new System.Drawing.Point(4, 23);
            this.m_tabPageIndex.Name = "m_tabPageIndex";
            this.m_tabPageIndex.Padding = new System.Windows.Forms.Padding(1);
            this.m_tabPageIndex.Size = new System.Drawing.Size(188, 438);
            this.m_tabPageIndex.TabIndex = 1;
            this.m_tabPageIndex.Text = "Index";
            this.m_tabPageIndex.UseVisualStyleBackColor = true;
            // 
            // m_splitContainerIndex
            // 
            this.m_splitContainerIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitContainerIndex.IsSplitterFixed = true;
            this.m_splitContainerIndex.Location = new System.Drawing.Point(1, 1);
            this.m_splitContainerIndex.Name = "m_splitContainerIndex";
            this.m_splitContainerIndex.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_splitContainerIndex.Panel1
            // 
            this.m_splitContainerIndex.Panel1.Controls.Add(this.m_searchIndex);
            // 
            // m_splitContainerIndex.Panel2
            // 
            this.m_splitContainerIndex.Panel2.Controls.Add(this.m_indexList);
            this.m_splitContainerIndex.Size = new System.Drawing.Size(186, 436);
            this.m_splitContainerIndex.SplitterDistance = 25;
            this.m_splitContainerIndex.TabIndex = 1;
            // 
            // m_searchIndex
            // 
            this.m_searchIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_searchIndex.Location = new System.Drawing.Point(0, 0);
            this.m_searchIndex.Name = "m_searchIndex";
            this.m_searchIndex.Size = new System.Drawing.Size(186, 21);
            this.m_searchIndex.TabIndex = 0;
            this.m_searchIndex.TextChanged += new System.EventHandler(this.m_searchIndex_TextChanged);
            // 
            // m_indexList
            // 
            this.m_indexList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_indexList.FullRowSelect = true;
            this.m_indexList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_indexList.HideSelection = false;
            this.m_indexList.Location = new System.Drawing.Point(0, 0);
            this.m_indexList.MultiSelect = false;
            this.m_indexList.Name = "m_indexList";
            this.m_indexList.Size = new System.Drawing.Size(186, 407);
            this.m_indexList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.m_indexList.TabIndex = 1;
            this.m_indexList.UseCompatibleStateImageBehavior = false;
            this.m_indexList.View = System.Windows.Forms.View.Details;
            this.m_indexList.VirtualListSize = 100;
            this.m_indexList.VirtualMode = true;
            this.m_indexList.SelectedIndexChanged += new System.EventHandler(this.m_indexList_SelectedIndexChanged);
            // 
            // m_webBrowser
            // 
            this.m_webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_webBrowser.Location = new System.Drawing.Point(0, 30);
            this.m_webBrowser.MinimumSize = new System.Drawing.Size(20, 18);
            this.m_webBrowser.Name = "m_webBrowser";
            this.m_webBrowser.Size = new System.Drawing.Size(513, 435);
            this.m_webBrowser.TabIndex = 0;
            this.m_webBrowser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.m_webBrowser_Navigated);
            // 
            // m_webToolbar
            // 
            this.m_webToolbar.AutoSize = false;
            this.m_webToolbar.CanOverflow = false;
            this.m_webToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_webToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_contextVisible,
            this.toolStripSeparator1,
            this.m_webBack,
            this.m_webForward,
            this.m_webRefresh,
            this.m_webURL});
            this.m_webToolbar.Location = new System.Drawing.Point(0, 0);
            this.m_webToolbar.Name = "m_webToolbar";
            this.m_webToolbar.Size = new System.Drawing.Size(513, 30);
            this.m_webToolbar.TabIndex = 0;
            this.m_webToolbar.Text = "toolStrip1";
            this.m_webToolbar.SizeChanged += new System.EventHandler(this.m_webToolbar_SizeChanged);
            // 
            // m_contextVisible
            // 
            this.m_contextVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_contextVisible.Image = ((System.Drawing.Image)(resources.GetObject("m_contextVisible.Image")));
            this.m_contextVisible.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_contextVisible.Name = "m_contextVisible";
            this.m_contextVisible.Size = new System.Drawing.Size(23, 27);
            this.m_contextVisible.Text = "toolStripButton4";
            this.m_contextVisible.ToolTipText = "Display";
            this.m_contextVisible.Click += new System.EventHandler(this.m_contextVisible_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            this.toolStripSeparator1.Visible = false;
            // 
            // m_webBack
            // 
            this.m_webBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_webBack.Image = SuperMap.Desktop.Properties.HelperFormResources.back;
            this.m_webBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_webBack.Name = "m_webBack";
            this.m_webBack.Size = new System.Drawing.Size(23, 27);
            this.m_webBack.Text = "Back";
            this.m_webBack.Click += new System.EventHandler(this.m_webBack_Click);
            // 
            // m_webForward
            // 
            this.m_webForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_webForward.Image = SuperMap.Desktop.Properties.HelperFormResources.forword;
            this.m_webForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_webForward.Name = "m_webForward";
            this.m_webForward.Size = new System.Drawing.Size(23, 27);
            this.m_webForward.Click += new System.EventHandler(this.m_webForward_Click);
            // 
            // m_webRefresh
            // 
            this.m_webRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_webRefresh.Image = SuperMap.Desktop.Properties.HelperFormResources.refresh;
            this.m_webRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_webRefresh.Name = "m_webRefresh";
            this.m_webRefresh.Size = new System.Drawing.Size(23, 27);
            this.m_webRefresh.Text = "toolStripButton6";
            this.m_webRefresh.Click += new System.EventHandler(this.m_webRefresh_Click);
            // 
            // m_webURL
            // 
            this.m_webURL.AutoSize = false;
            this.m_webURL.Name = "m_webURL";
            this.m_webURL.Size = new System.Drawing.Size(600, 23);
            this.m_webURL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_webURL_KeyPress);
            // 
            // m_timer
            // 
            this.m_timer.Enabled = true;
            this.m_timer.Interval = 10;
            this.m_timer.Tick += new System.EventHandler(this.m_timer_Tick);
            // 
            // FormHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 469);
            this.Controls.Add(this.m_splitContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormHelp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SuperMap Desktop Help";
            this.m_splitContainer.Panel1.ResumeLayout(false);
            this.m_splitContainer.Panel2.ResumeLayout(false);
            this.m_splitContainer.ResumeLayout(false);
            this.m_tabControl.ResumeLayout(false);
            this.m_tabPageContent.ResumeLayout(false);
            this.m_tabPageIndex.ResumeLayout(false);
            this.m_splitContainerIndex.Panel1.ResumeLayout(false);
            this.m_splitContainerIndex.Panel1.PerformLayout();
            this.m_splitContainerIndex.Panel2.ResumeLayout(false);
            this.m_splitContainerIndex.ResumeLayout(false);
            this.m_webToolbar.ResumeLayout(false);
            this.m_webToolbar.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 构造方法
        /// </summary>
        public FormHelp()
        {
            // The designer setup has to run first so that every control field exists before the
            // handlers below reference it.
            this.InitializeComponent();
            this.m_alreadyLoaded = false;

            this.m_controlsHelp = new Dictionary<string, string>();
            // Holds the rows of the virtual index list. LoadIndexList appends to it and LoadIndex
            // sorts it after each help set.
            m_virualItems = new List<System.Windows.Forms.ListViewItem>();
            // The remaining setup runs in FormHelp_Load, where texts are localized from resources
            // and the extra events are hooked.
            this.Load += new EventHandler(FormHelp_Load);
        }

        void FormHelp_Load(object sender, EventArgs e)
        {
            // The window title is the application's message-box title followed by the localized
            // word for help.
            this.Text = SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle() + SuperMap.Desktop.Properties.CoreResources.String_MessageBox_Help;
            m_tabPageContent.Text = HelperFormResources.String_Content;
            m_tabPageIndex.Text = HelperFormResources.String_Index;
            m_webBack.Text = HelperFormResources.String_Back;
            m_webForward.Text = HelperFormResources.String_Forward;
            m_webRefresh.Text = HelperFormResources.String_Refresh;

            // Navigating is hooked here rather than in InitializeComponent. It cancels navigation
            // to URLs that contain a # and opens the contents panel instead.
            this.m_webBrowser.Navigating += new WebBrowserNavigatingEventHandler(m_webBrowser_Navigating);
            // Script errors in help pages are suppressed so they do not pop up error dialogs over
            // the help window.
            this.m_webBrowser.ScriptErrorsSuppressed = true;
            // Files dropped onto the browser do not replace the page being shown.
            this.m_webBrowser.AllowWebBrowserDrop = false;

            // 设置内容展开
            m_splitContainer.Panel1Collapsed = true;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;

            // m_indexList
            this.m_indexList.Columns.Add("", this.m_indexList.Width);
            // Virtual mode needs a size before any data exists. LoadIndex replaces this with the
            // real item count.
            this.m_indexList.VirtualListSize = 1;
            // Keeps the single header-less column as wide as the list, so index titles use the
            // full width.
            this.m_indexList.SizeChanged += new EventHandler(m_indexList_SizeChanged);
            // In virtual mode the ListView asks for rows through RetrieveVirtualItem, and
            // FindItemWithText is answered through SearchForVirtualItem.
            this.m_indexList.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(m_indexList_RetrieveVirtualItem);
            this.m_indexList.SearchForVirtualItem += new System.Windows.Forms.SearchForVirtualItemEventHandler(this.m_indexList_SearchForVirtualItem);

            // Expanding the contents panel changes Panel1's visibility. That is what triggers
            // LoadHelp, so help files are not read until the panel is first opened.
            this.m_splitContainer.Panel1.VisibleChanged += new EventHandler(Panel1_VisibleChanged);

            // The toggle button starts in its Display state to match the panel, which starts
            // collapsed.
            this.m_contextVisible.Text = HelperFormResources.String_DisplayContext;
            this.m_contextVisible.ToolTipText = HelperFormResources.String_DisplayContext;
            this.m_contextVisible.Image = HelperFormResources.Content_Display;

            // Both navigation-source flags start cleared. m_webBrowser_Navigated resets them again
            // after every completed navigation.
            this.m_isFormNode = false;
            this.m_isToNode = false;
        }

        void Panel1_VisibleChanged(object sender, EventArgs e)
        {
            // The event fires on both collapse and expand. Panel1Collapsed tells the two apart.
            if (!this.m_splitContainer.Panel1Collapsed)
            {
                // After the first successful load, m_alreadyLoaded makes this call skip the file
                // reading, so reopening only resyncs the selection.
                this.LoadHelp();
                this.m_contextVisible.Text = HelperFormResources.String_HideContext;
                this.m_contextVisible.ToolTipText = HelperFormResources.String_HideContext;
                this.m_contextVisible.Image = HelperFormResources.Content_Hide;
                // ShowTreeNode returns early while the panel is collapsed, so a page shown in that
                // state has no tree selection yet. This branch catches the tree up to it.
                if (m_currentHelpInfo != null && this.m_webBrowser.Url != null)
                {
                    // Url is null when nothing has navigated yet, so both m_currentHelpInfo and
                    // Url being set are used as the sign that a page was shown.
                    if (File.Exists(this.m_webBrowser.Url.LocalPath))
                        this.ShowTreeNode(this.m_webBrowser.Url.LocalPath, true);
                    else
                        this.ShowTreeNode(this.m_webBrowser.Url.OriginalString, false);
                }
            }
            else
            {
                // Collapsed again: the button goes back to offering to display the contents.
                this.m_contextVisible.Text = HelperFormResources.String_DisplayContext;
                this.m_contextVisible.ToolTipText = HelperFormResources.String_DisplayContext;
                this.m_contextVisible.Image = HelperFormResources.Content_Display;
            }
        }

        void m_indexList_SizeChanged(object sender, EventArgs e)
        {
            // Column 0 is the one added in FormHelp_Load. It is the only column, so it takes the
            // full list width.
            this.m_indexList.Columns[0].Width = this.m_indexList.Width;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Load"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // The Load event, and with it FormHelp_Load, is raised inside base.OnLoad.
            base.OnLoad(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            // All three steps share one try, so the first one that throws skips the ones after it.
            // The empty catch makes sure closing still reaches base.OnClosed.
            try
            {
                m_showUrlThread.Abort();
                m_webBrowser.Stop();
                m_webBrowser.Dispose();
            }
            catch
            { }

            base.OnClosed(e);
            // Kills the current process, which ends the whole application along with this window,
            // right after the base close handling.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// 定位控件
        /// </summary>
        /// <param name="helpInfo">帮助信息</param>
        private void LocateControl(HelpInfo helpInfo)
        {
            try
            {
                // Any exception from starting the load is swallowed, so a bad request arriving
                // through DefWndProc does not disturb message handling.
                ShowURLAsyn(helpInfo);
            }
            catch
            { }
        }

        /// <summary>
        /// 在目录树和索引列表中定位
        /// </summary>
        /// <param name="key"></param>
        private void SetContextLocation(string key)
        {
            // 定位目录树
            TreeNode result = this.GetContextNodeByUrl(key, this.m_contentTree.Nodes);
            // Only a match changes the tree selection; with no match the previous selection stays.
            if (result != null)
            {
                this.m_contentTree.SelectedNode = result;
            }

            // 定位索引
            string urlKey;
            // The first index entry whose Tag equals key is selected and the loop stops, so later
            // duplicates stay unselected.
            foreach (ListViewItem item in this.m_indexList.Items)
            {
                if (item.Tag != null)
                {
                    urlKey = item.Tag as string;
                    if (urlKey.Equals(key))
                    {
                        item.Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 在目录树中是否包含指定的url
        /// </summary>
        /// <param name="url"></param>
        /// <param name="nodes"></param>
        /// <returns></returns>
        private TreeNode GetContextNodeByUrl(string url, TreeNodeCollection nodes)
        {
            // Depth-first search: each node is tested before its children, and the first match
            // anywhere ends the walk.
            TreeNode node = null;
            string indexPath;
            foreach (TreeNode nd in nodes)
            {
                if (nd.Tag != null)
                {
                    indexPath = nd.Tag as string;
                    if (indexPath.Equals(url))
                    {
                        node = nd;
                        break;
                    }
                }
                // Descends into children even when the node itself did not match. A null from a
                // subtree lets the loop go on to the next sibling.
                if (nd.Nodes.Count > 0)
                {
                    node = this.GetContextNodeByUrl(url, nd.Nodes);
                    if (node != null)
                    {
                        break;
                    }
                }
            }

            // Null when neither this collection nor anything below it matches.
            return node;
        }

        /// <summary>
        /// 加载内容树和索引
        /// </summary>
        public void LoadHelp()
        {
            try
            {
                // Reading happens only while m_alreadyLoaded is false. Later calls fall through to
                // setting the flag again without touching the controls.
                if (!this.m_alreadyLoaded)
                {
                    this.m_contentTree.Nodes.Clear();
                    // The index list is virtual: its items are m_virualItems.
                    this.m_virualItems.Clear();
                    this.m_controlsHelp.Clear();

                    // Each immediate subdirectory of the Help folder is treated as one help set
                    // with its own .hhc and .hhk files.
                    string helpDirectory = CommonToolkit.PathWrap.GetFullPathName(@"../Help/");
                    if (Directory.Exists(helpDirectory))
                    {
                        string[] helpFullNames = Directory.GetDirectories(helpDirectory, "*",
                            SearchOption.TopDirectoryOnly);
                        // Each help set has its own try, so a malformed file in one set does not
                        // stop the next set from loading.
                        foreach (string dirFullName in helpFullNames)
                        {
                            //读取hhc文件--标签页“内容”
                            try
                            {
                                // Only the first .hhc found directly in the set's folder is used.
                                string[] hhc = Directory.GetFiles(dirFullName, "*.hhc",
                                    SearchOption.TopDirectoryOnly);
                                if (hhc != null && hhc.Length > 0)
                                {
                                    string hhcPath = hhc[0];
                                    // The set's folder becomes LocalRoot for every node from this
                                    // file, so page paths in the file are resolved against it
                                    // later in ShowURL.
                                    DirectoryInfo locationRootInfo = new DirectoryInfo(dirFullName);
                                    XmlDocument docContent = new XmlDocument();
                                    string contentPath = CommonToolkit.PathWrap.GetFullPathName(hhcPath);
                                    // GetXmlString turns the HTML-like text into XML. If the
                                    // result is still not well-formed, LoadXml throws and the
                                    // per-set catch skips this set.
                                    string strContent = this.GetXmlString(contentPath);
                                    docContent.LoadXml(strContent);
                                    // GetXmlString cut the text to start at <html>, so the first
                                    // child is the html element. Its UL children, or its body's,
                                    // are what LoadContent reads.
                                    XmlNode nodeContent = docContent.ChildNodes[0];
                                    //这里有可能会有body作为根元素存在
                                    XmlNode body = SuperMap.Desktop._Toolkit.GetChildNodeIgnoreCase(nodeContent, "body");
                                    if (body != null)
                                    {
                                        nodeContent = body;
                                    }
                                    // Help sets in the Help folder all use the global online
                                    // address as OnlineRoot. Plugin sets can override it below.
                                    this.LoadContent(nodeContent, locationRootInfo.FullName, _XMLTag.OnlineHelpAddress);
                                }

                                //读取hhk文件--标签页“索引”
                                string[] hhk = Directory.GetFiles(dirFullName, "*.hhk", SearchOption.TopDirectoryOnly);
                                if (hhk != null && hhk.Length > 0)
                                {
                                    // The index follows the same rules as the contents: first .hhk
                                    // only, and the same folder as LocalRoot.
                                    string hhkPath = hhk[0];
                                    DirectoryInfo locationRootInfo = new DirectoryInfo(dirFullName);
                                    XmlDocument docIndex = new XmlDocument();
                                    string indexPath = CommonToolkit.PathWrap.GetFullPathName(hhkPath);
                                    string strIndex = this.GetXmlString(indexPath);
                                    docIndex.LoadXml(strIndex);
                                    XmlNode nodeIndex = docIndex.ChildNodes[0];
                                    //这里有可能会有body作为根元素存在
                                    XmlNode body = SuperMap.Desktop._Toolkit.GetChildNodeIgnoreCase(nodeIndex, "body");
                                    if (body != null)
                                    {
                                        nodeIndex = body;
                                    }
                                    // LoadIndex sorts the whole accumulated list after each set,
                                    // so rows from every set stay in one sorted order.
                                    this.LoadIndex(nodeIndex, locationRootInfo.FullName, _XMLTag.OnlineHelpAddress);
                                }
                            }
                            catch
                            { }
                        }
                    }

                    // Plugins中的帮助信息
                    string pluginsDirectory = CommonToolkit.PathWrap.GetFullPathName(@"Plugins/");
                    DirectoryInfo directoryInfo = new DirectoryInfo(pluginsDirectory);
                    // If the Plugins folder does not exist, this throws to the outer catch.
                    // m_alreadyLoaded then stays false, so the next call clears everything and
                    // loads again.
                    DirectoryInfo[] subDirs = directoryInfo.GetDirectories("*", SearchOption.TopDirectoryOnly);
                    foreach (DirectoryInfo subDir in subDirs)
                    {
                        try
                        {
                            // Plugin help must sit in a Helps folder inside the plugin folder;
                            // plugins without one are skipped.
                            string helpDir = subDir.FullName + @"\Helps";
                            if (Directory.Exists(helpDir))
                            {
                                // Starts from the global online address, which the plugin's config
                                // may replace.
                                string onlineRoot = _XMLTag.OnlineHelpAddress;
                                // 读取在线帮助地址
                                string xmlPath = subDir.FullName + System.IO.Path.AltDirectorySeparatorChar + subDir.Name + ".config";
                                if (!File.Exists(xmlPath))
                                {
                                    string[] xmls = Directory.GetFiles(subDir.FullName, "*.config", SearchOption.TopDirectoryOnly);
                                    if (xmls.Length > 0)
                                    {
                                        xmlPath = xmls[0];
                                    }
                                }
                                if (File.Exists(xmlPath))
                                {
                                    XmlNode ConfigRootNode = CommonToolkit.XmlWrap.GetRootNode(xmlPath);
                                    // Only the helpOnlineRoot attribute on the config's root
                                    // element is read; without it the global address stays.
                                    XmlAttribute xmlAtt = ConfigRootNode.Attributes["helpOnlineRoot"];
                                    if (xmlAtt != null)
                                    {
                                        onlineRoot = xmlAtt.Value;
                                    }
                                }

                                //读取hhc文件--标签页“内容”
                                string[] hhc = Directory.GetFiles(helpDir, "*.hhc", SearchOption.TopDirectoryOnly);
                                if (hhc != null && hhc.Length > 0)
                                {
                                    string hhcPath = hhc[0];
                                    XmlDocument docContent = new XmlDocument();
                                    string contentPath = CommonToolkit.PathWrap.GetFullPathName(hhcPath);
                                    string strContent = this.GetXmlString(contentPath);
                                    docContent.LoadXml(strContent);
                                    XmlNode nodeContent = docContent.ChildNodes[0];
                                    XmlNode body = SuperMap.Desktop._Toolkit.GetChildNodeIgnoreCase(nodeContent, "body");
                                    if (body != null)
                                    {
                                        nodeContent = body;
                                    }
                                    // For plugins, LocalRoot is the Helps folder itself rather
                                    // than the plugin folder.
                                    this.LoadContent(nodeContent, helpDir, onlineRoot);
                                }

                                //读取hhk文件--标签页“索引”
                                string[] hhk = Directory.GetFiles(helpDir, "*.hhk", SearchOption.TopDirectoryOnly);
                                if (hhk != null && hhk.Length > 0)
                                {
                                    string hhkPath = hhk[0];
                                    XmlDocument docIndex = new XmlDocument();
                                    string indexPath = CommonToolkit.PathWrap.GetFullPathName(hhkPath);
                                    string strIndex = this.GetXmlString(indexPath);
                                    docIndex.LoadXml(strIndex);
                                    XmlNode nodeIndex = docIndex.ChildNodes[0];
                                    //这里有可能会有body作为根元素存在
                                    XmlNode body = SuperMap.Desktop._Toolkit.GetChildNodeIgnoreCase(nodeIndex, "body");
                                    if (body != null)
                                    {
                                        nodeIndex = body;
                                    }
                                    // Plugin index rows are merged and re-sorted together with
                                    // those already loaded.
                                    this.LoadIndex(nodeIndex, helpDir, onlineRoot);
                                }
                            }
                        }
                        catch
                        { }
                    }//end foreach
                }

                // Set even when some help sets failed, because their errors were caught per set.
                // Only an exception that reaches the outer catch leaves it false.
                this.m_alreadyLoaded = true;
            }
            catch
            { }
        }

        /// <summary>
        /// 解析HTML格式的字符串
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private string GetXmlString(string path)
        {
            // Stays null if reading or rewriting throws. Callers pass it on to LoadXml inside
            // their own try.
            string strReturn = null;
            try
            {
                string strTmpSource = string.Empty;
                using (FileStream fs = File.OpenRead(path))
                {
                    // The toolkit detects the encoding from the stream. Encoding.Default, the
                    // system ANSI code page, is the fallback.
                    Encoding encoding = SuperMap.Desktop._Toolkit.GetEncoding(fs);
                    if (encoding == null)
                    {
                        encoding = Encoding.Default;
                    }
                    // The true argument lets StreamReader follow a byte-order mark even if the
                    // chosen encoding differs.
                    StreamReader sr = new StreamReader(fs, encoding, true);
                    strTmpSource = sr.ReadToEnd();
                }

                // Everything before the first <html> or <HTML> is dropped, including any leading
                // doctype or comment lines that XmlDocument would not accept.
                int foundIndex = strTmpSource.IndexOf(m_Html);
                if (foundIndex < 0)
                {
                    foundIndex = strTmpSource.IndexOf(m_Html.ToUpper());
                }
                strTmpSource = strTmpSource.Substring(foundIndex);
                // Only the first meta tag is cut out, from <meta to its next >. Unclosed meta tags
                // are not valid XML.
                int startIndex = strTmpSource.IndexOf("<meta");
                if (startIndex < 0)
                {
                    startIndex = strTmpSource.IndexOf("<META");
                }
                if (startIndex >= 0)
                {
                    int endIndex = strTmpSource.IndexOf(">", startIndex);
                    strTmpSource = strTmpSource.Remove(startIndex, endIndex - startIndex + 1);
                }
                // Makes every tag that ends in a quote self-closing, so that <param name="Name"
                // value="Intro"> becomes <param name="Name" value="Intro"/> and parses as an empty
                // element.
                strTmpSource = strTmpSource.Replace("\">", "\"/>");
                // Undoes the previous replace for objects whose type ends in sitemap, such as
                // <OBJECT type="text/sitemap">, because those have closing tags and param
                // children.
                strTmpSource = strTmpSource.Replace("sitemap\"/>", "sitemap\">");
                // The site properties object is reopened the same way. The attribute value also
                // shrinks to properties; the loaders only look at UL and OBJECT element names, not
                // at this value.
                strTmpSource = strTmpSource.Replace("site properties\"/>", "properties\">");
                // li tags are removed because this format does not close them. Their OBJECT and UL
                // children then sit directly under the parent UL, which is where the loaders look.
                strTmpSource = strTmpSource.Replace("<li>", "");
                strTmpSource = strTmpSource.Replace("</li>", "");
                strTmpSource = strTmpSource.Replace("<LI>", "");
                strTmpSource = strTmpSource.Replace("</LI>", "");

                strReturn = strTmpSource;
            }
            catch
            { }

            return strReturn;
        }

        /// <summary>
        /// 解析点节点
        /// </summary>
        /// <param name="objectXml"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private string GetNodeInfo(XmlElement objectXml, out string key)
        {
            // Reads the value attribute of the first and the last child element. The first goes to
            // key and the last is returned. For params Name="Intro" and Local="intro.htm", key is
            // Intro and the result is intro.htm.
            string nodeName = string.Empty;
            key = string.Empty;
            try
            {
                if (objectXml.ChildNodes.Count > 1)
                {
                    // With two or more children, any middle children are skipped, for example a
                    // third param between the name and the path.
                    key = (objectXml.ChildNodes[0] as XmlElement).GetAttribute(m_valueKey);
                    nodeName = (objectXml.ChildNodes[objectXml.ChildNodes.Count - 1] as XmlElement).GetAttribute(m_valueKey);
                }
                else if (objectXml.ChildNodes.Count == 1)
                {
                    // A single child gives only a name, and the returned path stays empty.
                    key = (objectXml.ChildNodes[0] as XmlElement).GetAttribute(m_valueKey);
                }
            }
            catch
            { }

            // If a child is not an element, the cast gives null and the catch keeps whatever was
            // read before it.
            return nodeName;
        }

        /// <summary>
        /// 加载index，并添加到集合中
        /// </summary>
        /// <param name="nodeIndex"></param>
        /// <param name="rootFolder"></param>
        /// <param name="onlineRoot"></param>
        private void LoadIndex(XmlNode nodeIndex, string rootFolder, string onlineRoot)
        {
            try
            {
                try
                {
                    // Only UL elements directly under the root are read, and LoadIndexList reads
                    // only the OBJECTs directly inside them. Entries in nested ULs are not
                    // visited.
                    foreach (XmlNode nd1 in nodeIndex)
                    {
                        if ((nd1 is XmlElement) && (nd1.Name.ToLower().Equals(m_UL.ToLower())))
                        {
                            LoadIndexList(nd1, rootFolder, onlineRoot);
                        }
                    }

                    // 排序
                    this.m_virualItems.Sort(new ListViewItemComparer());
                    // VirtualListSize has to match the list length. RetrieveVirtualItem answers
                    // indexes past the end with blank rows.
                    this.m_indexList.VirtualListSize = m_virualItems.Count;
                }
                catch
                { }
            }
            catch
            { }
        }

        /// <summary>
        /// Flat pass: each OBJECT directly under the UL becomes one row. Text holds the entry
        /// title, Name holds the page path, and Tag holds a HelpInfo with the path and both roots.
        /// </summary>
        private void LoadIndexList(XmlNode ulNode, string rootFolder, string onlineRoot)
        {
            foreach (XmlNode node in ulNode)
            {
                if (node is XmlElement && node.Name.ToLower().Equals(m_LI.ToLower()))
                {
                    string nodeName = string.Empty;
                    string command = GetNodeInfo(node as XmlElement, out nodeName);
                    HelpInfo info = new HelpInfo();
                    info.IndexPath = command;
                    info.LocalRoot = rootFolder;
                    info.OnlineRoot = onlineRoot;

                    ListViewItem item = new ListViewItem();
                    // Name keeps the page path next to the title in Text. Index rows keep an empty
                    // path when the OBJECT has only a name.
                    item.Name = command;
                    item.Text = nodeName;
                    item.ImageIndex = 0;
                    item.Tag = info;

                    this.m_virualItems.Add(item);
                }
            }
        }

        /// <summary>
        /// 加载content，并添加到集合中
        /// </summary>
        /// <param name="nodeContent"></param>
        /// <param name="localRoot"></param>
        /// <param name="onlineRoot"></param>
        private void LoadContent(XmlNode nodeContent, string localRoot, string onlineRoot)
        {
            try
            {
                //开始读取"content"，作为根节点
                XmlNode rootNode = nodeContent;
                // Top-level UL elements all add to the tree's root collection, so several help
                // sets merge at the top level.
                foreach (XmlNode nd1 in rootNode.ChildNodes)
                {
                    //这些节点都应该是“UL”节点
                    if ((nd1 is XmlElement) && (nd1.Name.ToLower().Equals(m_UL.ToLower())))
                    {
                        this.SetTreeNodeInfo(nd1 as XmlElement, this.m_contentTree.Nodes, localRoot, onlineRoot);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 设置树节点
        /// </summary>
        /// <param name="ulXml"></param>
        /// <param name="parentNodes"></param>
        /// <param name="rootFolder"></param>
        /// <param name="onlineRoot"></param>
        private void SetTreeNodeInfo(XmlElement ulXml, TreeNodeCollection parentNodes, string rootFolder, string onlineRoot)
        {
            // Tracks the node of the most recent OBJECT, because in this format a UL that follows
            // an OBJECT holds that OBJECT's children.
            TreeNode subTreeNode = null;

            foreach (XmlNode xmlNode in ulXml.ChildNodes)
            {
                if (xmlNode is XmlElement)
                {
                    //nodeName是node里面的名称
                    //nodeCommand是node里面的path
                    if (xmlNode.Name.ToLower().Equals(m_LI.ToLower()))//"OBJECT"
                    {
                        //TreeNode类，用于显示树状菜单
                        string nodeName = string.Empty;
                        string nodeCommand = GetNodeInfo(xmlNode as XmlElement, out nodeName);
                        // A heading with no page path uses its name as IndexPath, so ShowURL still
                        // gets something to resolve.
                        if (string.IsNullOrEmpty(nodeCommand))
                        {
                            nodeCommand = nodeName;
                        }

                        HelpInfo info = new HelpInfo();
                        info.IndexPath = nodeCommand;
                        info.LocalRoot = rootFolder;
                        info.OnlineRoot = onlineRoot;

                        // Nodes are found by title at this level. An entry whose title already
                        // exists is merged into the existing node, which keeps the HelpInfo of the
                        // first set that added it, so sets that share a heading share one folder.
                        TreeNode[] result = parentNodes.Find(nodeName, false);
                        TreeNode newNode = null;
                        if (result.Length == 0)
                        {
                            // New nodes start with the file icons; a following UL switches them to
                            // folder icons.
                            newNode = parentNodes.Add(nodeName, nodeName, g_FileIcon, g_FileSelectIcon);
                            newNode.Tag = info;
                        }
                        else
                        {
                            newNode = result[0];
                        }
                        subTreeNode = newNode;
                    }
                    else if (xmlNode.Name.ToLower().Equals(m_UL.ToLower()))//"UL"
                    {
                        // If no OBJECT has appeared yet in this UL, the last node already in the
                        // parent collection gets the folder icons.
                        TreeNode parentNode = subTreeNode;
                        if (parentNode == null && parentNodes.Count > 0)
                        {
                            parentNode = parentNodes[parentNodes.Count - 1];
                        }
                        if (parentNode != null)
                        {
                            // 设置当前节点为文件夹图标（因为孩子节点不为空）
                            parentNode.ImageKey = g_FolderIcon;
                            parentNode.SelectedImageKey = g_FolderSelectIcon;
                        }
                        // Children are built under the node of the OBJECT that came just before
                        // this UL, one level deeper per nested UL.
                        this.SetTreeNodeInfo(xmlNode as XmlElement, subTreeNode.Nodes, rootFolder, onlineRoot);
                    }
                }
            }
        }

        /// <summary>
        /// 查找节点
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="path"></param>
        /// <param name="isLocal"></param>
        /// <returns></returns>
        private TreeNode FindNode(TreeNode parentNode, string path, bool isLocal)
        {
            // Depth-first match using HelpInfo.Equals(path, isLocal); a node is tested before its
            // children.
            TreeNode treeNode = null;

            try
            {
                // A node without a HelpInfo tag makes this throw. The catch then returns null for
                // that node and its whole subtree.
                HelpInfo info = parentNode.Tag as HelpInfo;
                if (info.Equals(path, isLocal))
                {
                    treeNode = parentNode;
                }
                else
                {
                    foreach (TreeNode node in parentNode.Nodes)
                    {
                        treeNode = this.FindNode(node, path, isLocal);
                        if (treeNode != null)
                        {
                            break;
                        }
                    }
                }
            }
            catch
            { }

            return treeNode;
        }

        /// <summary>
        /// 启用线程显示帮助文档URL
        /// </summary>
        /// <param name="helpInfo"></param>
        private void ShowURLAsyn(HelpInfo helpInfo)
        {
            try
            {
                // A request equal to the current one is dropped, so selecting the page already
                // shown starts no new load.
                if (this.m_currentHelpInfo == null || !this.m_currentHelpInfo.Equals(helpInfo))
                {
                    // Recorded before the worker starts, so an identical request that arrives
                    // while the page loads is already filtered out.
                    this.m_currentHelpInfo = helpInfo;

                    if (m_showUrlThread == null)
                    {
                        this.m_showUrlThread = CommonToolkit.ThreadWrap.CreateThread(new ParameterizedThreadStart(this.ShowURL));
                    }
                    else
                    {
                        // Before a new load, the current navigation stops and a worker still
                        // probing a URL is aborted, so only one ShowURL thread is active at a
                        // time.
                        this.m_webBrowser.Stop();
                        if (this.m_showUrlThread.IsAlive)
                            this.m_showUrlThread.Abort();
                        this.m_showUrlThread = CommonToolkit.ThreadWrap.CreateThread(new ParameterizedThreadStart(this.ShowURL));
                    }
                    // The HelpInfo travels as the thread argument, and ShowURL casts it back.
                    this.m_showUrlThread.Start(helpInfo);
                }
            }
            catch (Exception ex)
            {
                // Errors go as a stack trace to the application's output window, marked as
                // exceptions.
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 定位到指定的文件，例如".html"
        /// </summary>
        /// <param name="urlObj"></param>
        private void ShowURL(object urlObj)
        {
            try
            {
                // Runs on the worker thread. Controls are only reached through BeginInvoke, in
                // ShowWeb and in ValidWebURL.
                HelpInfo info = urlObj as HelpInfo;
                string path = string.Empty;
                // 1 marks an online page that responded. 0 and -1 both leave it to the final
                // check, which shows the welcome page when path is not an existing file.
                int success = 0;
                // Help types 0 and 3 try online first, and type 3 has no local fallback. Other
                // types try the local file first, and only type 1 then falls back to online.
                if (_XMLTag.g_nHelpType == 0 || _XMLTag.g_nHelpType == 3)
                {
                    // If LocalRoot is only a separator, IndexPath is used as the whole address.
                    // Otherwise OnlineRoot is prefixed, so root R and path a.htm give R + a.htm.
                    if (info.LocalRoot != System.IO.Path.DirectorySeparatorChar.ToString() && info.LocalRoot != System.IO.Path.AltDirectorySeparatorChar.ToString())
                    {
                        path = info.OnlineRoot + info.IndexPath;
                    }
                    else//检查帮助文件有效性
                    {
                        path = info.IndexPath;
                    }
                    //是网络文件
                    if (ValidWebURL(path))
                    {
                        success = 1;
                        this.ShowWeb(path, info);
                    }
                    else if (_XMLTag.g_nHelpType != 3)
                    {
                        success = -1;
                        // The local fallback joins LocalRoot and IndexPath. If that file is
                        // missing, nothing is shown here and the welcome check below takes over.
                        path = System.IO.Path.Combine(info.LocalRoot, info.IndexPath);
                        path = CommonToolkit.PathWrap.GetFullPathName(path);
                        if (System.IO.File.Exists(path))
                        {
                            this.ShowWeb(path, info);
                        }
                    }
                }
                else
                {
                    // Local-first branch: the same separator rule decides whether LocalRoot is
                    // joined in front of IndexPath.
                    if (info.LocalRoot != System.IO.Path.DirectorySeparatorChar.ToString() && info.LocalRoot != System.IO.Path.AltDirectorySeparatorChar.ToString())
                    {
                        path = System.IO.Path.Combine(info.LocalRoot, info.IndexPath);
                    }
                    else//检查帮助文件有效性
                    {
                        path = info.IndexPath;
                    }
                    path = CommonToolkit.PathWrap.GetFullPathName(path);
                    if (System.IO.File.Exists(path))
                    {
                        ShowWeb(path, info);
                    }
                    else if (_XMLTag.g_nHelpType == 1)
                    {
                        // Online fallback for type 1 only; other local-first types go straight to
                        // the welcome check.
                        path = info.OnlineRoot + info.IndexPath;
                        if (ValidWebURL(path))
                        {
                            success = 1;
                            this.ShowWeb(path, info);
                        }
                        else
                        {
                            success = -1;
                        }
                    }
                }
                // Shows the welcome page when no online page responded and the last tried path is
                // not a file. An online URL is never an existing file here, so a failed online
                // attempt ends in the welcome page.
                if (success != 1 && !System.IO.File.Exists(path))
                {
                    string welcomeHtml = SuperMap.Desktop.Properties.HelperFormResources.String_WelcomeURL;
                    welcomeHtml = CommonToolkit.PathWrap.GetFullPathName(welcomeHtml);
                    // The requested info is passed along, so m_currentHelpInfo names the requested
                    // page even though the welcome page is shown.
                    this.ShowWeb(welcomeHtml, info);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// 网络地址是否有效
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private bool ValidWebURL(string url)
        {
            // Returns false for any exception (bad URI, timeout, error status or no connection)
            // and true otherwise.
            bool result = true;

            //显示“正在加载”
            try
            {
                // Posts the loading page to the UI thread without waiting, so the blocking request
                // below runs while the browser shows it.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    this.m_isFormNode = true;
                    this.m_webBrowser.Url = new Uri(CommonToolkit.PathWrap.GetFullPathName(SuperMap.Desktop.Properties.HelperFormResources.String_WebLoadingURL));
                    this.m_isFormNode = false;
                });

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));
                // The 30-second timeout limits how long the worker blocks before ShowURL falls
                // back.
                request.Timeout = 30 * 1000;//30秒超时

                request.ServicePoint.Expect100Continue = false;

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // Closed right away, since only the fact that a response arrived matters; closing
                // also releases the connection.
                response.Close();
            }
            catch
            {
                result = false;
            }

            return result;
        }
        /// <summary>
        /// 显示帮助文档
        /// </summary>
        /// <param name="url"></param>
        private void ShowWeb(string url, HelpInfo helpInfo)
        {
            // Called from the worker thread, so it reposts itself to the UI thread, and the second
            // pass does the navigation.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate { this.ShowWeb(url, helpInfo); });
                return;
            }
            this.m_webBrowser.Navigate(url);
            // Updated on the UI thread after navigation starts, matching what ShowURLAsyn recorded
            // for this request.
            this.m_currentHelpInfo = helpInfo;
        }

        /// <summary>
        /// 在目录树和索引列表中定位
        /// </summary>
        /// <param name="path"></param>
        private void ShowTreeNode(string path, bool isLocal)
        {
            try
            {
                // Nothing is synced while the contents panel is hidden; Panel1_VisibleChanged
                // catches up when it reopens.
                if (this.m_splitContainer.Panel1Collapsed)
                {
                    return;
                }
                TreeNode findNode = null;

                // Roots are searched in order, so if several nodes match, the match in the
                // earliest root's subtree wins.
                foreach (TreeNode node in this.m_contentTree.Nodes)
                {
                    findNode = this.FindNode(node, path, isLocal);
                    if (findNode != null)
                    {
                        break;
                    }
                }

                if (findNode != null)
                {
                    // Only the direct parent is expanded here. EnsureVisible expands any remaining
                    // ancestors and scrolls the node into view.
                    if (findNode.Parent != null)
                    {
                        findNode.Parent.Expand();
                    }
                    findNode.EnsureVisible();
                    // Setting SelectedNode raises AfterSelect. When called from Navigated,
                    // m_isToNode is true, so that handler does not load the page a second time.
                    this.m_contentTree.SelectedNode = findNode;
                }
            }
            catch (System.Exception)
            {
            }
        }

        #region 控件事件
        /// <summary>
        /// 内容树节点选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_contentTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Skipped while Navigated is moving the selection. Otherwise each navigation would
                // select a node that starts another navigation.
                if (!m_isToNode)
                {
                    ShowURLAsyn(e.Node.Tag as HelpInfo);
                    // Marks the next completed navigation as started by the form, so Navigated
                    // leaves the tree selection where the user put it.
                    m_isFormNode = true;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 索引列表节点选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_indexList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isToNode)
                {
                    // In virtual mode FocusedItem is a row from m_virualItems, so its Tag is that
                    // row's HelpInfo. With no focused row, the exception is swallowed.
                    ShowURLAsyn(m_indexList.FocusedItem.Tag as HelpInfo);
                    m_isFormNode = true;
                }
            }
            catch
            { }
        }

        void m_indexList_SearchForVirtualItem(object sender, SearchForVirtualItemEventArgs e)
        {
            try
            {
                // Linear scan over the sorted rows for the first title that sorts at or after the
                // search text. Searching "map" in ["layer", "map view", "scene"] gives index 1.
                for (int i = 0; i < this.m_virualItems.Count; i++)
                {
                    // If every title sorts before the text, Index is left as it was and
                    // FindItemWithText finds nothing.
                    if (this.m_virualItems[i].Text.CompareTo(e.Text) >= 0)
                    {
                        e.Index = i;
                        break;
                    }
                }
            }
            catch
            { }
        }

        void m_indexList_RetrieveVirtualItem(object sender, System.Windows.Forms.RetrieveVirtualItemEventArgs e)
        {
            // Requests outside the list, possible while VirtualListSize and m_virualItems
            // disagree, get a blank row, because virtual mode needs a non-null Item.
            if (this.m_virualItems.Count > e.ItemIndex && e.ItemIndex >= 0)
            {
                e.Item = this.m_virualItems[e.ItemIndex];
                return;
            }
            e.Item = new ListViewItem();
        }
        /// <summary>
        /// 索引搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_searchIndex_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty search text leaves the current selection alone.
                if (this.m_searchIndex.Text.Length > 0)
                {
                    // On a virtual list, FindItemWithText is answered by
                    // m_indexList_SearchForVirtualItem with the lowered text.
                    ListViewItem foundItem = this.m_indexList.FindItemWithText(this.m_searchIndex.Text.ToLower());
                    if (foundItem != null)
                    {
                        // Estimates the rows that fit in the view: a 407-pixel list with 16-pixel
                        // rows gives 407 / 17 + 1 = 24.
                        int height = this.m_indexList.Height / (foundItem.Bounds.Height + 1) + 1;
                        int subItemIndex = this.m_indexList.Items.IndexOf(foundItem);
                        // Targets the row that many below the match, clamped to the last row. With
                        // 100 rows and 24 visible, a match at 10 targets 34 and a match at 90
                        // targets 99.
                        subItemIndex = this.m_indexList.Items.Count - 1 < subItemIndex + height ? this.m_indexList.Items.Count - 1 : subItemIndex + height;
                        // Scrolling down to a row past the match leaves the match nearer the top
                        // of the view than scrolling to the match itself would.
                        this.m_indexList.EnsureVisible(subItemIndex);
                        foundItem.Selected = true;
                        foundItem.Focused = true;
                    }
                }
            }
            catch
            { }
        }
        #endregion

        #region webBroser
        private void m_webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            string url = e.Url.ToString();
            // Any URL with a # after its first character is cancelled, and the contents panel is
            // opened instead.
            int index = url.IndexOf("#");
            if (index > 0)
            {
                if (this.m_splitContainer.Panel1Collapsed)
                {
                    this.m_splitContainer.Panel1Collapsed = false;
                }
                e.Cancel = true;
            }
        }

        private void m_webBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            try
            {
                try
                {
                    // The address box shows each completed URL, including the loading and welcome
                    // pages.
                    m_webURL.Text = m_webBrowser.Url.OriginalString;

                    // Navigations started by a tree or index selection are not synced back.
                    // Others, such as links inside a page or Back and Forward, move the tree
                    // selection to the new page.
                    if (!m_isFormNode)
                    {
                        // m_isToNode stays true while ShowTreeNode selects the node, so
                        // AfterSelect does not start another load.
                        m_isToNode = true;
                        // Local files are matched by their file path, and other URLs by their full
                        // original string.
                        if (File.Exists(this.m_webBrowser.Url.LocalPath))
                            this.ShowTreeNode(this.m_webBrowser.Url.LocalPath, true);
                        else
                            this.ShowTreeNode(this.m_webBrowser.Url.OriginalString, false);
                    }
                }
                catch
                { }
            }
            finally
            {
                // Both flags reset after every Navigated, so each mark covers only the next
                // completed navigation.
                m_isToNode = false;
                m_isFormNode = false;
            }
        }

        private void m_webURL_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter in the address box navigates straight to the typed text. No HelpInfo is
                // involved, so m_currentHelpInfo keeps the last help page.
                if (e.KeyChar == '\r')
                {
                    m_webBrowser.Navigate(this.m_webURL.Text);
                }
            }
            catch
            { }
        }

        private void m_webBack_Click(object sender, EventArgs e)
        {
            try
            {
                // History buttons pass straight to the browser, and any error from it is ignored.
                m_webBrowser.GoBack();
            }
            catch { }
        }

        private void m_webForward_Click(object sender, EventArgs e)
        {
            try
            {
                m_webBrowser.GoForward();
            }
            catch { }
        }

        private void m_webRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Reloads the page shown in the browser; a failure is ignored like the other
                // toolbar actions.
                m_webBrowser.Refresh();
            }
            catch { }
        }

        private void m_timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Polling keeps the buttons correct after any navigation, including those that
                // ShowWeb starts for the worker thread.
                m_webBack.Enabled = m_webBrowser.CanGoBack;
                m_webForward.Enabled = m_webBrowser.CanGoForward;
            }
            catch
            { }
        }
        #endregion

        #region 数据交换
        /// <summary>
        /// 重写WNDPROC函数
        /// </summary>
        /// <param name="m"></param>
        protected override void DefWndProc(ref Message m)
        {
            // Control.WndProc passes messages it does not handle, WM_COPYDATA among them, to
            // DefWndProc, so overriding here is enough to receive them.
            if (m.Msg == FormHelp.WM_COPYDATA)
            {
                //调用原函数时把消息传递给了COPYDATASTRUCT结构实例，发送方式是字符串方式，也就是CommandPos结构
                //此时才真正解析此消息，把返回值装成COPYDATASTRUCT结构实例，消息实际内容就在COPYDATASTRUCT
                //结构实例下的lpData变量中
                //在真正发送快速访问命令的过程中，发送快速访问控件的名称进入帮助窗口
                try
                {
                    // The default struct is the fallback if the unmarshaling below throws. Its
                    // lpData is then null, so the message goes on to base handling.
                    _XMLTag.DATASTRUCTCOPYSTRING stcInfo = new _XMLTag.DATASTRUCTCOPYSTRING();
                    try
                    {
                        stcInfo = (_XMLTag.DATASTRUCTCOPYSTRING)m.GetLParam(stcInfo.GetType());
                    }
                    catch
                    {
                        stcInfo = new _XMLTag.DATASTRUCTCOPYSTRING();
                    }
                    if (stcInfo.lpData != null && stcInfo.lpData.Length > 0)
                    {
                        // 解析进来的帮助信息
                        HelpInfo helpInfo = HelpInfo.Parse(stcInfo.lpData);
                        // An unparsable string still leads to a load: an empty HelpInfo gets the
                        // welcome page as IndexPath.
                        if (helpInfo == null)
                        {
                            helpInfo = new HelpInfo();
                        }
                        if (helpInfo.IndexPath == null || helpInfo.IndexPath.Length == 0)
                        {
                            helpInfo.IndexPath = HelperFormResources.String_WelcomeURL;
                        }
                        // LocateControl starts the load on a worker thread, so the message returns
                        // without waiting for any page.
                        this.LocateControl(helpInfo);
                    }
                    else
                    {
                        // A copy-data message with no text goes on to default handling.
                        base.DefWndProc(ref m);
                    }
                }
                catch
                { }
            }
            else
            {
                // All other messages go to the base window procedure unchanged.
                base.DefWndProc(ref m);
            }
        }
        #endregion

        private void m_webToolbar_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // The address box takes the toolbar width minus four button widths and 22 pixels:
                // a 513-pixel toolbar with 23-pixel buttons gives 513 - 92 - 22 = 399.
                this.m_webURL.Size = new Size(this.m_webToolbar.ClientSize.Width - this.m_webBack.Width * 4 - 22, this.m_webURL.Height);
                this.m_webURL.Invalidate();
            }
            catch
            { }
        }

        private void m_contextVisible_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggling raises Panel1_VisibleChanged, which loads help if needed and switches
                // this button's text and image.
                this.m_splitContainer.Panel1Collapsed = !this.m_splitContainer.Panel1Collapsed;
            }
            catch
            { }
        }
        private static DateTime m_prevTime = new DateTime();

        /// <summary>
        /// 自定义的ListView排序类，按text属性进行排序
        /// </summary>
        internal class ListViewItemComparer : IComparer<System.Windows.Forms.ListViewItem>
        {
            public int Compare(System.Windows.Forms.ListViewItem x, System.Windows.Forms.ListViewItem y)
            {
                // Culture-sensitive comparison of Text. SearchForVirtualItem uses the same
                // CompareTo, so its forward scan follows the order this sort produces.
                return x.Text.CompareTo(y.Text);
            }
        }
    }
}
