/*
 * A help window that reads the contents (.hhc) and index (.hhk) files in each subfolder of the
 * help directory, builds a contents tree and an index list from them, and shows the pages in an
 * embedded web browser. DesktopHelp is the entry point. It calls LoadHelp, which reads the files
 * only once, then shows the form and asks LocateControl for the page that belongs to the control
 * under the cursor. ShowURL chooses between a local and an online address according to the help
 * mode, falls back to the welcome page, and passes the result to ShowWeb. A keyboard hook, the
 * thread-modal events and the FormClosing handler decide when the window appears, hides or
 * reappears; a user close only hides the form, so the loaded tree and list are kept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Holds the loaded contents tree and index list across show and hide cycles, because
    /// FormClosing cancels user closes.
    /// </summary>
    internal class _FormHelp : UIForm
    {
        /// <summary>
        /// Image keys given to tree nodes; they must match the keys set on m_imageList in
        /// InitializeComponent (indices 6, 7, 8 and 10).
        /// </summary>
        public const string g_FileIcon = "file.png";
        public const string g_FileSelectIcon = "fileSelect.png";
        public const string g_FolderIcon = "folder.png";
        public const string g_FolderSelectIcon = "folderSelect.png";
        /// <summary>
        /// Attribute read from each child element of an entry in GetNodeInfo; the first child gives
        /// the display name and the last gives the page path.
        /// </summary>
        const string m_valueKey = "value";
        const string m_UL = "UL";
        /// <summary>
        /// After GetXmlString strips the li tags, each entry is an OBJECT element placed directly
        /// in its UL. Both names are compared case-insensitively.
        /// </summary>
        const string m_LI = "OBJECT";
        /// <summary>
        /// GetXmlString cuts the file at this marker, or at its upper-case form, so that the XML
        /// parser starts at the root element.
        /// </summary>
        const string m_Html = "<html>";
        private IContainer components;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private SplitContainer m_splitContainer;
        private UITabControl m_tabControl;
        private UITabPage m_tabPageContent;
        private UITabPage m_tabPageIndex;
        private ImageList m_imageList;
        private UITreeView m_contentTree;
        private ToolStripSeparator toolStripSeparator3;
        private SplitContainer m_splitContainerIndex;
        private UITextBox m_searchIndex;
        private ListView m_indexList;
        private SplitContainer m_splitContainerWeb;
        private UIToolStrip m_webToolbar;
        private ToolStripButton m_webBack;
        private ToolStripButton m_webForward;
        private ToolStripButton m_webRefresh;
        private WebBrowser m_webBrowser;
        private ToolStripTextBox m_webURL;
        private System.Windows.Forms.Timer m_timer;
        private ToolStripButton toolStripButtonSet;
        /// <summary>
        /// Cleared on every full reload in LoadHelp.
        /// </summary>
        private Dictionary<string, string> m_controlsHelp;
        /// <summary>
        /// Set after the first LoadHelp pass even if some folders failed, so later calls do not
        /// read the files again. It stays false if listing the help folder itself throws, so the
        /// next call retries.
        /// </summary>
        private bool m_alreadyLoaded;
        private EventHandler WeakGotFocusDelegate;
        private EventHandler WeakLostFocusDelegate;
        /// <summary>
        /// True between EnterThreadModal and LeaveThreadModal; DesktopHelp uses it to show the form
        /// with ShowDialog while another modal loop is running.
        /// </summary>
        private bool m_inThreadModal = false;
        /// <summary>
        /// Records that the form was visible when a modal loop began, so LeaveThreadModal can show
        /// it again.
        /// </summary>
        private bool m_isVisible = false;
        /// <summary>
        /// Static, so the 100 ms repeat check in DesktopHelp applies across instances; DateTime(0)
        /// means no lookup has happened yet.
        /// </summary>
        private static DateTime m_prevTime = new DateTime(0);
        /// <summary>
        /// Width of the tab panel saved just before DocumentCompleted collapses it, and used to
        /// restore it.
        /// </summary>
        private int m_width;
        private List<int> m_temp = new List<int>();

        public _FormHelp()
        {
            InitializeComponent();
            m_alreadyLoaded = false;
            m_controlsHelp = new Dictionary<string, string>();

            // The focus handlers are attached through WeakEventHandler, and each one carries a
            // lambda that detaches it from the same main-form event.
            Form mainForm = (Application.ActiveApplication.MainForm as Form);
            WeakGotFocusDelegate = new EventHandler(this.MainForm_GotFocus);
            WeakLostFocusDelegate = new EventHandler(this.MainForm_LostFocus);
            mainForm.GotFocus += new WeakEventHandler(WeakGotFocusDelegate) { RemoveDelegateCode = (weakEventHandler) => { mainForm.GotFocus -= weakEventHandler; } };
            mainForm.LostFocus += new WeakEventHandler(WeakLostFocusDelegate) { RemoveDelegateCode = (weakEventHandler) => { mainForm.LostFocus -= weakEventHandler; } };

            this.m_indexList.AutoArrange = false;

            this.Text = SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle();
            this.toolStripButtonSet.Text = HelperResources.String_Options;
            this.toolStripButtonSet.Click += new EventHandler(toolStripButtonSet_Click);
            // The hook runs on key events application-wide, not just while this form has focus;
            // see CommonToolkit_HookKeyboard.
            CommonToolkit.KeyboardWrap.HookKeyboard += new CommonToolkit.KeyboardWrap.HookKeyboardEventHandler(CommonToolkit_HookKeyboard);
            this.m_tabPageContent.Text = HelperResources.String_Content;
            this.m_tabPageIndex.Text = HelperResources.String_Index;
            this.m_webBack.Text = HelperResources.String_Back;
            this.m_webForward.Text = HelperResources.String_Forward;
            this.m_webRefresh.Text = HelperResources.String_Refresh;

            this.m_webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.m_webBrowser_DocumentCompleted);
            // A minimum size of zero is needed so that m_webBrowser_DocumentCompleted can set
            // SplitterDistance to 0 when it collapses the left panel.
            this.m_splitContainer.Panel1MinSize = 0;
            this.m_webBrowser.ScriptErrorsSuppressed = true;

            // These handlers hide the form when a modal loop starts and show it again when the
            // loop ends.
            System.Windows.Forms.Application.EnterThreadModal += new EventHandler(Application_EnterThreadModal);
            System.Windows.Forms.Application.LeaveThreadModal += new EventHandler(Application_LeaveThreadModal);

            System.Windows.Forms.Application.AddMessageFilter(new MessageFilter() { m_formHelp = this });
        }

        /// <summary>
        /// Passes every message on unchanged, since PreFilterMessage always returns false; it keeps
        /// only a reference back to the form.
        /// </summary>
        private class MessageFilter : IMessageFilter
        {
            internal _FormHelp m_formHelp;

            public bool PreFilterMessage(ref Message m)
            {
                return false;
            }
        }

        /// <summary>
        /// The form is shown again only if EnterThreadModal hid it, meaning it is not visible now
        /// but m_isVisible was set. The flag is then reset so the next modal loop starts fresh.
        /// </summary>
        private void Application_LeaveThreadModal(object sender, EventArgs e)
        {
            m_inThreadModal = false;

            if (!this.Visible && m_isVisible)
            {
                base.Show();
            }

            m_isVisible = false;
        }

        /// <summary>
        /// Close goes through _FormHelp_FormClosing, which cancels a UserClosing close and hides
        /// the form instead, so it can be shown again on leave.
        /// </summary>
        private void Application_EnterThreadModal(object sender, EventArgs e)
        {
            m_inThreadModal = true;

            if (this.Visible)
            {
                m_isVisible = true;
                Close();
            }
        }

        /// <summary>
        /// Opens help when the key's virtual-key code is 112 and one of this application's forms is
        /// in the foreground. It returns IntPtr.Zero in every case.
        /// </summary>
        private IntPtr CommonToolkit_HookKeyboard(int code, KeyMessage message, KBDLLHOOKSTRUCT param)
        {
            Form mainForm = Application.ActiveApplication.MainForm as Form;

            if (IntThisApplicatin() && param.vkCode == 112)
            {
                DesktopHelp();
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// Compares the foreground window handle with the handle of each form in
        /// Application.OpenForms. It returns true on the first match and false when another process
        /// owns the foreground window.
        /// </summary>
        private bool IntThisApplicatin()
        {
            bool isIn = false;

            IntPtr forForm = GetForegroundWindow();

            foreach (Form form in System.Windows.Forms.Application.OpenForms)
            {
                if (form.Handle.ToInt32() == forForm.ToInt32())
                {
                    isIn = true;
                    break;
                }
            }

            return isIn;
        }

        /// <summary>
        /// The help entry is taken from the control under the mouse cursor, with its URL built as
        /// LocalRoot plus IndexPath. ShowURL runs with location true to load and select the page.
        /// The URL is then switched to forward slashes for SetContextLocation, because tags are
        /// stored with the platform separator: "Help\a.htm" becomes "Help/a.htm". Any exception is
        /// written to the output as a stack trace.
        /// </summary>
        private void LocateControl()
        {
            try
            {
                //找到指定位置的控件
                string url = string.Empty;
                HelpInfo helpInfo = _Toolkit.GetControlURL(new Point(Cursor.Position.X, Cursor.Position.Y));

                url = helpInfo.LocalRoot + helpInfo.IndexPath;

                ShowURL(url, true);
                url = url.Replace(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
                this.SetContextLocation(url);

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 定位到当前控件的帮助文档
        /// </summary>
        /// <param name="url"></param>
        private void SetContextLocation(string url)
        {
            TreeNode node = this.GetContextNodeByUrl(url, this.m_contentTree.Nodes);
            if (node != null)
            {
                this.m_contentTree.SelectedNode = node;
            }

            foreach (ListViewItem item in this.m_indexList.Items)
            {
                if (item.Tag != null)
                {
                    string itemUrl = item.Tag.ToString().Replace(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
                    if (itemUrl.Equals(url))
                    {
                        item.Selected = true;

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first, in document order: a node's own tag is checked before its children. The
        /// first match is returned, or null if nothing matches.
        /// </summary>
        private TreeNode GetContextNodeByUrl(string url, TreeNodeCollection nodes)
        {
            TreeNode contextNode = null;

            foreach (TreeNode childNode in nodes)
            {
                if (childNode.Tag != null)
                {
                    string childUrl = childNode.Tag.ToString().Replace(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);

                    if (childUrl.Equals(url))
                    {
                        contextNode = childNode;

                        break;
                    }
                }

                if (childNode.Nodes.Count > 0)
                {
                    contextNode = GetContextNodeByUrl(url, childNode.Nodes);
                    if (contextNode != null)
                    {
                        break;
                    }
                }
            }

            return contextNode;
        }

        /// <summary>
        /// The three try blocks are independent, so a load failure still lets the form show and the
        /// lookup run.
        /// </summary>
        public void DesktopHelp()
        {

            try
            {
                LoadHelp();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            try
            {
                if (!this.Visible)
                {
                    //查找激活窗口。
                    Form mainForm = null;
                    // The form that owns the foreground window is activated first, so that the
                    // help window is shown over it.
                    IntPtr intPtr = GetForegroundWindow();

                    foreach (Form form in System.Windows.Forms.Application.OpenForms)
                    {
                        if (form.Handle.ToInt32() == intPtr.ToInt32())
                        {
                            mainForm = form;
                            break;
                        }
                    }

                    mainForm.Activate();


                    // Inside another modal loop the form is shown with ShowDialog, and a 500 ms
                    // one-shot timer calls Close on it through timer_Tick.
                    if (this.m_inThreadModal)
                    {
                        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                        timer.Interval = 500;
                        timer.Tick += new EventHandler(timer_Tick);
                        timer.Start();

                        this.ShowDialog();
                    }

                    this.Show();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            try
            {
                // A lookup is skipped if it follows the previous call by less than 100 ms, and
                // every call resets the clock. For calls at 0, 50 and 120 ms, only the call at 0
                // runs LocateControl: 50-0 and 120-50 are both under 100.
                if (_FormHelp.m_prevTime.CompareTo(new DateTime(0)) == 0)
                {
                    this.LocateControl();
                    _FormHelp.m_prevTime = DateTime.Now;
                }
                else if ((DateTime.Now - _FormHelp.m_prevTime).TotalMilliseconds >= 100)
                {
                    this.LocateControl();
                    _FormHelp.m_prevTime = DateTime.Now;
                }
                else
                {
                    _FormHelp.m_prevTime = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Makes the timer started in DesktopHelp fire only once: it detaches this handler and
        /// stops the timer before closing the form.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer timer = sender as System.Windows.Forms.Timer;

            timer.Tick -= new EventHandler(timer_Tick);

            timer.Stop();

            Close();
        }

        /// <summary>
        /// On every paint, writes the title of the active form, or a notice that there is none, to
        /// the output at Warn level.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (Form.ActiveForm == null)
            {
                Application.ActiveApplication.Output.Output("Form.ActiveForm is null", InfoType.Warn);
            }
            else
            {
                Application.ActiveApplication.Output.Output(string.Format("Form.ActiveForm is {0}", Form.ActiveForm.Text), InfoType.Warn);
            }
        }

        /// <summary>
        /// Each top-level subfolder of ../Help/ is read on its own, and its folder name becomes the
        /// prefix of every URL it contributes. A failure in one folder is logged and the next
        /// folder is still read.
        /// </summary>
        public void LoadHelp()
        {
            try
            {
                if (!this.m_alreadyLoaded)
                {
                    this.m_contentTree.Nodes.Clear();
                    this.m_indexList.Items.Clear();
                    this.m_controlsHelp.Clear();
                    // 取得help目录路径
                    string helpPath = CommonToolkit.PathWrap.GetFullPathName("../Help/");
                    string[] subDirectorys = Directory.GetDirectories(helpPath, "*", SearchOption.TopDirectoryOnly);
                    foreach (var dir in subDirectorys)
                    {
                        try
                        {
                            // content
                            string[] hhcFiles = Directory.GetFiles(dir, "*.hhc", SearchOption.TopDirectoryOnly);
                            if (hhcFiles != null && hhcFiles.Length > 0)
                            {
                                // Only the first .hhc and the first .hhk returned for a folder are
                                // read.
                                string hhcFile = hhcFiles[0];
                                DirectoryInfo directory = new DirectoryInfo(dir);

                                // Xml文档
                                XmlDocument doc = new XmlDocument();
                                // 完全路径
                                string fullPath = CommonToolkit.PathWrap.GetFullPathName(hhcFile);

                                string xmlString = GetXmlString(fullPath);

                                doc.LoadXml(xmlString);

                                // The first child is the root element of the cleaned text;
                                // LoadContent and LoadIndex read only UL elements directly under
                                // it.
                                XmlNode node = doc.ChildNodes[0];
                                LoadContent(node, directory.Name);
                            }

                            // index
                            string[] hhkFiles = Directory.GetFiles(dir, "*.hhk", SearchOption.TopDirectoryOnly);
                            if (hhkFiles != null && hhkFiles.Length > 0)
                            {
                                string hhkFile = hhkFiles[0];
                                DirectoryInfo directory = new DirectoryInfo(dir);

                                // Xml文档
                                XmlDocument doc = new XmlDocument();
                                // 完全路径
                                string fullPath = CommonToolkit.PathWrap.GetFullPathName(hhkFile);

                                string xmlString = this.GetXmlString(fullPath);

                                doc.LoadXml(xmlString);

                                XmlNode node = doc.ChildNodes[0];
                                LoadIndex(node, directory.Name);
                            }
                        }
                        catch (Exception ex)
                        {
                            Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                        }
                    }
                }

                this.m_alreadyLoaded = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Turns the HTML-style help file into parseable XML. If neither marker is found,
        /// Substring(-1) throws, the exception is logged and null is returned, and LoadXml then
        /// fails inside LoadHelp's per-folder catch.
        /// </summary>
        private string GetXmlString(string path)
        {
            string xmlString = null;
            try
            {
                // 读取xml格式内容
                string allContents = File.ReadAllText(path);

                // 找到一个正确的xml起始标签
                int nIndex = allContents.IndexOf(m_Html);
                if (nIndex < 0)
                {
                    nIndex = allContents.IndexOf(m_Html.ToUpper());
                }
                allContents = allContents.Substring(nIndex);

                // 因为html和xml的标签不能起冲突，所以这里我们手动进行替换，保证xml的标签的正确性，避免解析失败
                allContents = allContents.Replace("\">", "\"/>");
                // These two lines reopen the tags that hold child elements. <OBJECT
                // type="text/sitemap"> returns to its original form, and "site properties" also
                // loses the word "site ".
                allContents = allContents.Replace("sitemap\"/>", "sitemap\">");
                allContents = allContents.Replace("site properties\"/>", "properties\">");
                // Removing li tags leaves each OBJECT as a direct child of its UL, which is what
                // SetTreeNodeInfo and LoadIndexList expect.
                allContents = allContents.Replace("<li>", "");
                allContents = allContents.Replace("</li>", "");
                allContents = allContents.Replace("<LI>", "");
                allContents = allContents.Replace("</LI>", "");

                xmlString = allContents;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return xmlString;
        }

        /// <summary>
        /// With two or more children, the key is the value attribute of the first child and the
        /// result is the value attribute of the last child. For example, values "Intro" then
        /// "intro.htm" give key "Intro" and return "intro.htm". With one child only the key is set;
        /// with none, both are empty.
        /// </summary>
        private string GetNodeInfo(XmlElement objectXml, out string key)
        {
            string result = string.Empty;
            key = string.Empty;
            try
            {
                if (objectXml.ChildNodes.Count > 1)
                {
                    key = (objectXml.ChildNodes[0] as XmlElement).GetAttribute(m_valueKey);
                    result = (objectXml.ChildNodes[objectXml.ChildNodes.Count - 1] as XmlElement).GetAttribute(m_valueKey);
                }
                else if (objectXml.ChildNodes.Count == 1)
                {
                    key = (objectXml.ChildNodes[0] as XmlElement).GetAttribute(m_valueKey);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// parentNode tracks the most recent OBJECT, so a UL that follows it becomes that node's
        /// children. For UL[OBJECT A, UL[OBJECT B]], A gets folder icons and B is added under A
        /// with file icons.
        /// </summary>
        private void SetTreeNodeInfo(XmlElement ulXml, TreeNodeCollection parentNodes, string folderName)
        {
            TreeNode parentNode = null;

            foreach (XmlNode node in ulXml)
            {
                if (node is XmlElement)
                {
                    if (node.Name.ToLower().Equals(m_LI.ToLower()))
                    {
                        string itemName = string.Empty;
                        string url = GetNodeInfo(node as XmlElement, out itemName);
                        // An entry with a page gets the tag folder + separator + page. An entry
                        // without one keeps its own name as tag, so it acts as a category.
                        if (url != string.Empty)
                        {
                            url = folderName + Path.DirectorySeparatorChar + url;
                        }
                        else
                        {
                            //没有url时显示种类
                            url = itemName;
                        }

                        // Find matches on the node key, which is the item name, and searches only
                        // this level. Entries with the same name, including top-level ones from
                        // different help folders, merge into the first node and keep its tag.
                        TreeNode[] treenodesArray = parentNodes.Find(itemName, false);
                        TreeNode treeNode = null;
                        if (treenodesArray.Length == 0)
                        {
                            treeNode = parentNodes.Add(itemName, itemName, g_FileIcon, g_FileSelectIcon);
                            treeNode.Tag = url;
                        }
                        else
                        {
                            treeNode = treenodesArray[0];
                        }

                        parentNode = treeNode;
                    }
                    else if (node.Name.ToLower().Equals(m_UL.ToLower()))
                    {
                        TreeNode currentNode = parentNode;
                        // If no OBJECT came before the UL, the folder icon goes to the last node
                        // already in the collection.
                        if (currentNode == null && parentNodes.Count > 0)
                        {
                            currentNode = parentNodes[parentNodes.Count - 1];
                        }

                        if (currentNode != null)
                        {
                            currentNode.ImageKey = g_FolderIcon;
                            currentNode.SelectedImageKey = g_FolderSelectIcon;
                        }

                        this.SetTreeNodeInfo(node as XmlElement, parentNode.Nodes, folderName);
                    }
                }
            }
        }

        /// <summary>
        /// The inner catch discards errors during the walk without logging, so the list keeps
        /// whatever items were added before a failure.
        /// </summary>
        private void LoadIndex(XmlNode nodeIndex, string folderName)
        {
            try
            {
                try
                {
                    foreach (XmlNode childArray in nodeIndex)
                    {
                        if (childArray is XmlElement)
                        {
                            if (childArray.Name.ToLower().Equals(m_UL.ToLower()))
                            {
                                LoadIndexList(childArray, folderName);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Only direct OBJECT children are read; nested lists are not visited. Each item is keyed
        /// and tagged with the folder-prefixed URL, so an entry with no page gets a tag of just the
        /// folder and a separator. Ascending sorting on the list orders the items by their text.
        /// </summary>
        private void LoadIndexList(XmlNode ulNode, string folderName)
        {
            foreach (XmlNode node in ulNode)
            {
                if (node is XmlElement)
                {
                    if (node.Name.ToLower().Equals(m_LI.ToLower()))
                    {
                        string itemName = string.Empty;
                        string url = GetNodeInfo(node as XmlElement, out itemName);
                        url = folderName + Path.DirectorySeparatorChar + url;

                        ListViewItem item = this.m_indexList.Items.Add(url, itemName, 0);
                        item.Tag = url;
                    }
                }
            }
        }

        /// <summary>
        /// Each UL directly under the root is added at the top level of the shared contents tree.
        /// </summary>
        private void LoadContent(XmlNode nodeContent, string folderName)
        {
            try
            {
                XmlNode node = nodeContent;
                foreach (XmlNode childProperty in node.ChildNodes)
                {
                    if (childProperty is XmlElement)
                    {
                        if (childProperty.Name.ToLower().Equals(m_UL.ToLower()))
                        {
                            SetTreeNodeInfo(childProperty as XmlElement, this.m_contentTree.Nodes, folderName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// A user close is cancelled and the form is hidden, so the loaded content is kept; closes
        /// for other reasons go ahead. A modal form in the foreground is then invalidated so that
        /// it repaints.
        /// </summary>
        private void _FormHelp_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();

                IntPtr intPtr = GetForegroundWindow();

                foreach (Form form in System.Windows.Forms.Application.OpenForms)
                {
                    if (form.Handle.ToInt32() == intPtr.ToInt32() && form.Modal)
                    {
                        form.Invalidate();
                        break;
                    }
                }
            }
        }

        private void _FormHelp_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Preorder search on exact tag equality. A non-string tag never matches, and any exception
        /// ends the search with null.
        /// </summary>
        private TreeNode FindNode(TreeNode parentNode, string url)
        {
            TreeNode finded = null;
            try
            {
                string tag = parentNode.Tag as string;
                if (url.Equals(tag))
                {
                    finded = parentNode;
                }
                else
                {
                    foreach (TreeNode it in parentNode.Nodes)
                    {
                        finded = FindNode(it, url);
                        if (finded != null)
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {
            }

            return finded;
        }

        /// <summary>
        /// In Online mode the online address is tried first and the local file second. In the other
        /// modes the local file comes first, with an online try only for OnlineAndLocal. If the
        /// last address tried is neither reachable nor an existing file, the welcome page is shown;
        /// the check against the welcome URL stops the recursion.
        /// </summary>
        private void ShowURL(object tag, bool location)
        {
            try
            {
                string url = tag as string;
                //根据当前帮助模式确定加载方式
                if (_XMLTag.g_nHelpType == (int)UIHelpType.Online)
                {
                    url = _XMLTag.OnlineHelpAddress + url;
                    if (ValidWebURL(url))
                    {
                        ShowWeb(url, tag, location);
                    }
                    else if (_XMLTag.g_nHelpType != (int)UIHelpType.LocalAndOnline)
                    {
                        url =  CommonToolkit.PathWrap.GetFullPathName(tag as string);
                        if (File.Exists(url))
                        {
                            ShowWeb(url, tag, location);
                        }
                    }
                }
                else
                {
                    url = CommonToolkit.PathWrap.GetFullPathName(tag as string);
                    if (File.Exists(url))
                    {
                        ShowWeb(url, tag, location);
                    }
                    else if (_XMLTag.g_nHelpType == (int)UIHelpType.OnlineAndLocal)
                    {
                        url = _XMLTag.OnlineHelpAddress + tag;
                        if (ValidWebURL(url))
                        {
                            ShowWeb(url, tag, location);
                        }
                    }
                }

                if (!(ValidWebURL(url) || File.Exists(url)))
                {
                    if (!HelperResources.String_WelcomeURL.Equals(tag))
                    {
                        ShowURL(HelperResources.String_WelcomeURL, location);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Sends a real, synchronous request. Any exception, including an HTTP error status or an
        /// address whose request is not an HttpWebRequest, gives false, and an error response is
        /// closed. Expect100Continue is process-wide, so its previous value is restored afterwards.
        /// </summary>
        private bool ValidWebURL(string url)
        {
            bool valid = true;
            bool expect = ServicePointManager.Expect100Continue;
            try
            {
                HttpWebRequest httpWeb = (HttpWebRequest)HttpWebRequest.Create(new Uri(url));

                ServicePointManager.Expect100Continue = false;
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWeb.GetResponse();
                httpWebResponse.Close();
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    ex.Response.Close();
                }
                valid = false;
            }
            catch
            {
                valid = false;
            }

            ServicePointManager.Expect100Continue = expect;
            return valid;
        }

        /// <summary>
        /// Navigates, then looks for the node whose tag equals the original tag, not the resolved
        /// address. Only with location true is it expanded into view and selected. That selection
        /// raises AfterSelect, which calls ShowURL with location false, so no further selection
        /// follows.
        /// </summary>
        private void ShowWeb(string url, object tag, bool location)
        {
            this.m_webBrowser.Url = new Uri(url);

            //查找帮助文档
            TreeNode find = null;
            foreach (TreeNode parentNode in this.m_contentTree.Nodes)
            {
                find = this.FindNode(parentNode, tag as string);
                if (find != null)
                {
                    break;
                }
            }
            //定位

            if (find != null)
            {
                if (location)
                {
                    if (find.Parent != null)
                    {
                        find.Parent.Expand();
                    }
                    find.EnsureVisible();
                    this.m_contentTree.SelectedNode = find;
                }
            }
        }

        private void m_webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            string url = this.m_webBrowser.Url.ToString();
            // A '#' after the first character collapses the left panel: for example, ".../a.htm#x"
            // collapses it and ".../a.htm" restores it. The width is saved first, then forced to 1
            // and hidden with the splitter at 0.
            int nIndex = url.IndexOf("#");
            if (nIndex > 0)
            {
                if (this.m_tabControl.Visible)
                {
                    this.m_splitContainer.SplitterWidth = 1;
                    this.m_width = this.m_tabControl.Width;
                    this.m_tabControl.Width = 1;
                    this.m_tabControl.MaximumSize = new Size(1, this.m_tabControl.Height);
                    this.m_tabControl.Visible = false;
                    this.m_splitContainer.SplitterDistance = 0;
                }
            }
            else
            {
                if (!this.m_tabControl.Visible)
                {
                    this.m_splitContainer.SplitterWidth = 4;
                    // If no width was ever saved, the panel is restored at 300 pixels.
                    if (this.m_width == 0)
                    {
                        this.m_width = 300;
                    }
                    this.m_tabControl.MaximumSize = Size.Empty;
                    this.m_tabControl.Width = this.m_width;
                    this.m_splitContainer.SplitterDistance = this.m_width;
                    this.m_tabControl.Visible = true;
                }
            }
        }

        /// <summary>
        /// A node with no page carries its name as tag, and ShowURL treats that name like any other
        /// path.
        /// </summary>
        private void m_contentTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                this.ShowURL(e.Node.Tag, false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_indexList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_indexList.SelectedItems.Count > 0)
                {
                    this.ShowURL(this.m_indexList.SelectedItems[0].Tag, false);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_searchIndex_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The list is scrolled past the match so the found item appears near the top. For
                // a height of 500 and an item height of 16, bottomcount is 500/17+1 = 30; a match
                // at index 10 makes index 40 visible, clamped to Count-1. Selecting the item
                // raises SelectedIndexChanged and loads the page.
                if (this.m_searchIndex.Text.Length > 0)
                {
                    this.m_indexList.SelectedItems.Clear();
                    ListViewItem item = this.m_indexList.FindItemWithText(this.m_searchIndex.Text.ToLower());
                    if (item != null)
                    {
                        int bottomcount = this.m_indexList.Height / (item.Bounds.Height + 1) + 1;
                        int index = this.m_indexList.Items.IndexOf(item);
                        index = ((this.m_indexList.Items.Count - 1) < (index + bottomcount)) ? this.m_indexList.Items.Count - 1 : index + bottomcount;
                        this.m_indexList.EnsureVisible(index);
                        item.Selected = true;
                        item.Focused = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_webBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            try
            {
                // Keeps the address box in step with every navigation, including the back, forward
                // and link clicks.
                this.m_webURL.Text = this.m_webBrowser.Url.OriginalString;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_webURL_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter navigates to the typed address; an address that is not a valid Uri throws,
                // and the error is logged.
                if (e.KeyChar == '\r')
                {
                    this.m_webBrowser.Url = new Uri(this.m_webURL.Text);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_splitContainerWeb_Panel1_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Leaves 150 pixels for the toolbar buttons: a 513-pixel panel gives a 363-pixel
                // address box.
                this.m_webURL.Size = new Size(this.m_splitContainerWeb.Panel1.Width - 150, this.m_webURL.Height);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        [DllImport("user32.dll", EntryPoint = "GetCursorPos", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetCursorPos(IntPtr lpPoint);

        /// <summary>
        /// Used to find which window is in front when opening help, checking the hook, and handling
        /// close.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        private void _FormHelp_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Navigation errors from the three toolbar buttons are ignored.
        /// </summary>
        private void m_webBack_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_webBrowser.GoBack();
            }
            catch
            {
            }
        }

        private void m_webForward_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_webBrowser.GoForward();
            }
            catch
            {
            }
        }

        private void m_webRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_webBrowser.Refresh();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs every 10 ms (enabled in InitializeComponent) so that the Back and Forward buttons
        /// track the browser history.
        /// </summary>
        private void m_timer_Tick(object sender, EventArgs e)
        {
            try
            {
                this.m_webBack.Enabled = this.m_webBrowser.CanGoBack;
                this.m_webForward.Enabled = this.m_webBrowser.CanGoForward;
            }
            catch
            {
            }
        }

        private void MainForm_GotFocus(object sender, EventArgs e)
        {
        }

        private void MainForm_LostFocus(object sender, EventArgs e)
        {

        }

        private void toolStripButtonSet_Click(object sender, EventArgs e)
        {
        }

        private void m_search_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the image list and timer, which are registered in components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The image list keys set here at indices 6, 7, 8 and 10 must match the icon constants.
        /// The constructor later overrides Panel1MinSize and the localized texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormHelp));
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.m_splitContainer = new SplitContainer();
            this.m_tabControl = new UITabControl();
            this.m_tabPageContent = new UITabPage();
            this.m_contentTree = new UITreeView();
            this.m_imageList = new ImageList(this.components);
            this.m_tabPageIndex = new UITabPage();
            this.m_splitContainerIndex = new SplitContainer();
            this.m_searchIndex = new UITextBox();
            this.m_indexList = new ListView();
            this.m_splitContainerWeb = new SplitContainer();
            this.m_webToolbar = new UIToolStrip();
            this.m_webBack = new ToolStripButton();
            this.m_webForward = new ToolStripButton();
            this.m_webRefresh = new ToolStripButton();
            this.m_webURL = new ToolStripTextBox();
            this.toolStripButtonSet = new ToolStripButton();
            this.m_webBrowser = new WebBrowser();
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
            this.m_splitContainerWeb.Panel1.SuspendLayout();
            this.m_splitContainerWeb.Panel2.SuspendLayout();
            this.m_splitContainerWeb.SuspendLayout();
            this.m_webToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.BorderStyle = BorderStyle.Fixed3D;
            this.m_splitContainer.Dock = DockStyle.Fill;
            this.m_splitContainer.Location = new Point(0, 0);
            this.m_splitContainer.Name = "m_splitContainer";
            this.m_splitContainer.Panel1.Controls.Add(this.m_tabControl);
            this.m_splitContainer.Panel2.Controls.Add(this.m_splitContainerWeb);
            this.m_splitContainer.Size = new Size(730, 569);
            this.m_splitContainer.SplitterDistance = 209;
            this.m_splitContainer.TabIndex = 1;
            // 
            // m_tabControl
            // 
            this.m_tabControl.Controls.Add(this.m_tabPageContent);
            this.m_tabControl.Controls.Add(this.m_tabPageIndex);
            this.m_tabControl.Dock = DockStyle.Fill;
            this.m_tabControl.ImageList = this.m_imageList;
            this.m_tabControl.Location = new Point(0, 0);
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.SelectedIndex = 0;
            this.m_tabControl.Size = new Size(205, 565);
            this.m_tabControl.TabIndex = 0;
            // 
            // m_tabPageContent
            // 
            this.m_tabPageContent.Controls.Add(this.m_contentTree);
            this.m_tabPageContent.ImageKey = "content.png";
            this.m_tabPageContent.Location = new Point(4, 23);
            this.m_tabPageContent.Name = "m_tabPageContent";
            this.m_tabPageContent.Padding = new Padding(3);
            this.m_tabPageContent.Size = new Size(197, 538);
            this.m_tabPageContent.TabIndex = 0;
            this.m_tabPageContent.Text = "Content";
            this.m_tabPageContent.UseVisualStyleBackColor = true;
            // 
            // m_contentTree
            // 
            this.m_contentTree.Dock = DockStyle.Fill;
            this.m_contentTree.FullRowSelect = true;
            this.m_contentTree.HideSelection = false;
            this.m_contentTree.ImageIndex = 0;
            this.m_contentTree.ImageList = this.m_imageList;
            this.m_contentTree.Location = new Point(3, 3);
            this.m_contentTree.Name = "m_contentTree";
            this.m_contentTree.SelectedImageIndex = 0;
            this.m_contentTree.Size = new Size(191, 532);
            this.m_contentTree.TabIndex = 0;
            this.m_contentTree.AfterSelect += new TreeViewEventHandler(this.m_contentTree_AfterSelect);
            // 
            // m_imageList
            // 
            this.m_imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("m_imageList.ImageStream")));
            this.m_imageList.TransparentColor = Color.Transparent;
            this.m_imageList.Images.SetKeyName(0, "back.png");
            this.m_imageList.Images.SetKeyName(1, "content.png");
            this.m_imageList.Images.SetKeyName(2, "forword.png");
            this.m_imageList.Images.SetKeyName(3, "index.png");
            this.m_imageList.Images.SetKeyName(4, "refresh.png");
            this.m_imageList.Images.SetKeyName(5, "search.png");
            this.m_imageList.Images.SetKeyName(6, g_FileIcon);
            this.m_imageList.Images.SetKeyName(7, g_FileSelectIcon);
            this.m_imageList.Images.SetKeyName(8, g_FolderIcon);
            this.m_imageList.Images.SetKeyName(9, "");
            this.m_imageList.Images.SetKeyName(10, g_FolderSelectIcon);
            // 
            // m_tabPageIndex
            // 
            this.m_tabPageIndex.Controls.Add(this.m_splitContainerIndex);
            this.m_tabPageIndex.ImageKey = "index.png";
            this.m_tabPageIndex.Location = new Point(4, 23);
            this.m_tabPageIndex.Name = "m_tabPageIndex";
            this.m_tabPageIndex.Padding = new Padding(3);
            this.m_tabPageIndex.Size = new Size(197, 538);
            this.m_tabPageIndex.TabIndex = 1;
            this.m_tabPageIndex.Text = "Index";
            this.m_tabPageIndex.UseVisualStyleBackColor = true;
            // 
            // m_splitContainerIndex
            // 
            this.m_splitContainerIndex.Dock = DockStyle.Fill;
            this.m_splitContainerIndex.IsSplitterFixed = true;
            this.m_splitContainerIndex.Location = new Point(3, 3);
            this.m_splitContainerIndex.Name = "m_splitContainerIndex";
            this.m_splitContainerIndex.Orientation = Orientation.Horizontal;
            this.m_splitContainerIndex.Panel1.Controls.Add(this.m_searchIndex);
            this.m_splitContainerIndex.Panel2.Controls.Add(this.m_indexList);
            this.m_splitContainerIndex.Size = new Size(191, 532);
            this.m_splitContainerIndex.SplitterDistance = 26;
            this.m_splitContainerIndex.TabIndex = 1;
            // 
            // m_searchIndex
            // 
            this.m_searchIndex.Dock = DockStyle.Fill;
            this.m_searchIndex.Location = new Point(0, 0);
            this.m_searchIndex.Name = "m_searchIndex";
            this.m_searchIndex.Size = new Size(191, 21);
            this.m_searchIndex.TabIndex = 0;
            this.m_searchIndex.TextChanged += new EventHandler(this.m_searchIndex_TextChanged);
            // 
            // m_indexList
            // 
            this.m_indexList.Dock = DockStyle.Fill;
            this.m_indexList.FullRowSelect = true;
            this.m_indexList.HeaderStyle = ColumnHeaderStyle.None;
            this.m_indexList.HideSelection = false;
            this.m_indexList.Location = new Point(0, 0);
            this.m_indexList.MultiSelect = false;
            this.m_indexList.Name = "m_indexList";
            this.m_indexList.Size = new Size(191, 502);
            this.m_indexList.Sorting = SortOrder.Ascending;
            this.m_indexList.TabIndex = 1;
            this.m_indexList.UseCompatibleStateImageBehavior = false;
            this.m_indexList.View = View.SmallIcon;
            this.m_indexList.SelectedIndexChanged += new EventHandler(this.m_indexList_SelectedIndexChanged);
            // 
            // m_splitContainerWeb
            // 
            this.m_splitContainerWeb.Dock = DockStyle.Fill;
            this.m_splitContainerWeb.IsSplitterFixed = true;
            this.m_splitContainerWeb.Location = new Point(0, 0);
            this.m_splitContainerWeb.Name = "m_splitContainerWeb";
            this.m_splitContainerWeb.Orientation = Orientation.Horizontal;
            this.m_splitContainerWeb.Panel1.Controls.Add(this.m_webToolbar);
            this.m_splitContainerWeb.Panel1.SizeChanged += new EventHandler(this.m_splitContainerWeb_Panel1_SizeChanged);
            this.m_splitContainerWeb.Panel2.Controls.Add(this.m_webBrowser);
            this.m_splitContainerWeb.Size = new Size(513, 565);
            this.m_splitContainerWeb.SplitterDistance = 26;
            this.m_splitContainerWeb.TabIndex = 0;
            // 
            // m_webToolbar
            // 
            this.m_webToolbar.GripStyle = ToolStripGripStyle.Hidden;
            this.m_webToolbar.Items.AddRange(new ToolStripItem[] {
            this.m_webBack,
            this.m_webForward,
            this.m_webRefresh,
            this.m_webURL,
            this.toolStripButtonSet});
            this.m_webToolbar.Location = new Point(0, 0);
            this.m_webToolbar.Name = "m_webToolbar";
            this.m_webToolbar.Size = new Size(513, 25);
            this.m_webToolbar.TabIndex = 0;
            this.m_webToolbar.Text = "toolStrip1";
            // 
            // m_webBack
            // 
            this.m_webBack.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_webBack.Image = HelperResources.back;
            this.m_webBack.ImageTransparentColor = Color.Magenta;
            this.m_webBack.Name = "m_webBack";
            this.m_webBack.Size = new Size(23, 22);
            this.m_webBack.Text = "Back";
            this.m_webBack.Click += new EventHandler(this.m_webBack_Click);
            // 
            // m_webForward
            // 
            this.m_webForward.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_webForward.Image = HelperResources.forword;
            this.m_webForward.ImageTransparentColor = Color.Magenta;
            this.m_webForward.Name = "m_webForward";
            this.m_webForward.Size = new Size(23, 22);
            this.m_webForward.Click += new EventHandler(this.m_webForward_Click);
            // 
            // m_webRefresh
            // 
            this.m_webRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_webRefresh.Image = HelperResources.refresh;
            this.m_webRefresh.ImageTransparentColor = Color.Magenta;
            this.m_webRefresh.Name = "m_webRefresh";
            this.m_webRefresh.Size = new Size(23, 22);
            this.m_webRefresh.Text = "toolStripButton6";
            this.m_webRefresh.Click += new EventHandler(this.m_webRefresh_Click);
            // 
            // m_webURL
            // 
            this.m_webURL.Name = "m_webURL";
            this.m_webURL.Size = new Size(375, 25);
            this.m_webURL.KeyPress += new KeyPressEventHandler(this.m_webURL_KeyPress);
            // 
            // toolStripButtonSet
            // 
            this.toolStripButtonSet.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSet.Image = ((Image)(resources.GetObject("toolStripButtonSet.Image")));
            this.toolStripButtonSet.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonSet.Name = "toolStripButtonSet";
            this.toolStripButtonSet.Size = new Size(27, 22);
            this.toolStripButtonSet.Text = "set";
            // 
            // m_webBrowser
            // 
            this.m_webBrowser.Dock = DockStyle.Fill;
            this.m_webBrowser.Location = new Point(0, 0);
            this.m_webBrowser.MinimumSize = new Size(20, 18);
            this.m_webBrowser.Name = "m_webBrowser";
            this.m_webBrowser.Size = new Size(513, 535);
            this.m_webBrowser.TabIndex = 0;
            this.m_webBrowser.Navigated += new WebBrowserNavigatedEventHandler(this.m_webBrowser_Navigated);
            // 
            // m_timer
            // 
            this.m_timer.Enabled = true;
            this.m_timer.Interval = 10;
            this.m_timer.Tick += new EventHandler(this.m_timer_Tick);
            // 
            // _FormHelp
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(730, 569);
            this.Controls.Add(this.m_splitContainer);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "_FormHelp";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SuperMap Desktop Help";
            this.Load += new EventHandler(this._FormHelp_Load);
            this.SizeChanged += new EventHandler(this._FormHelp_SizeChanged);
            this.FormClosing += new FormClosingEventHandler(this._FormHelp_FormClosing);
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
            this.m_splitContainerWeb.Panel1.ResumeLayout(false);
            this.m_splitContainerWeb.Panel1.PerformLayout();
            this.m_splitContainerWeb.Panel2.ResumeLayout(false);
            this.m_splitContainerWeb.ResumeLayout(false);
            this.m_webToolbar.ResumeLayout(false);
            this.m_webToolbar.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
