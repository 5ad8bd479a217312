/*
 * Tree view of 3D template XML files under a folder, where double-clicking a file raises an event
 * carrying its path. Initialize(root) builds the tree recursively, sizes the control to its node
 * count and expands it. The parameterless Initialize is an empty virtual for derived classes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using SuperMap.Desktop.Properties;
using System.Drawing;

namespace SuperMap.Desktop
{ 
    /// <summary>
    /// 应用三维模板文件的事件参数
    /// </summary>   
    internal class _ApplyTemplate3DFileEventArgs : EventArgs
    {
        /// <summary>
        /// Full path of the template file, taken from the node's Tag.
        /// </summary>
        private string m_fileName;

        public _ApplyTemplate3DFileEventArgs(string templateFile)
        {
            m_fileName = templateFile;
        }

        public string TemplateFileName
        {
            get
            {
                return m_fileName;
            }
        }
    }

    /// <summary>
    /// 三维模板的TreeView
    /// </summary>    
    internal class _TreeViewTemplate3D : TreeView
    {

        /// <summary>
        /// 三维模板的委托
        /// </summary>
        public delegate void ApplyTemplateFileEventHandler(object sender, _ApplyTemplate3DFileEventArgs e);
        /// <summary>
        /// Raised when a file node is double-clicked, carrying that file's path.
        /// </summary>
        public event ApplyTemplateFileEventHandler ApplyTemplateFile;

        /// <summary>
        /// 三维模板初始化
        /// </summary>
        public _TreeViewTemplate3D()
        {
            NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(_TreeViewTemplate_NodeMouseDoubleClick);

            ImageList = new ImageList();
            ImageList.ImageSize = new Size(32, 32);
            // Images are keyed so that nodes can pick them by ImageKey.
            ImageList.Images.Add("XML", RealspaceViewResources.Image_FILEXML16);
            ImageList.Images.Add("FOLDER", RealspaceViewResources.Image_Folder16);
        }
        /// <summary>
        /// NodeMouseDoubleClick 事件处理程序
        /// </summary>
        private void _TreeViewTemplate_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Only leaf nodes with a Tag raise the event; folder nodes have no Tag, so an
                // empty folder is ignored too.
                if (e.Node.Nodes.Count == 0 && e.Node.Tag != null && ApplyTemplateFile != null)
                {
                    ApplyTemplateFile(this, new _ApplyTemplate3DFileEventArgs(e.Node.Tag as String));
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 建立TreeView
        /// </summary>
        private void BuildTreeView(TreeNodeCollection nodes, String root)
        {
            // 加入xml文件
            String[] xmls = System.IO.Directory.GetFiles(root, "*.xml", System.IO.SearchOption.TopDirectoryOnly);
            // Files are added before subfolders, each named without its extension and tagged with
            // its full path.
            foreach (String xml in xmls)
            {
                TreeNode node = new TreeNode(Path.GetFileNameWithoutExtension(xml));
                node.Tag = xml;
                node.ImageKey = "XML";
                node.SelectedImageKey = node.ImageKey;
                nodes.Add(node);
            }

            // 加入所有子目录
            {
                String[] dirs = System.IO.Directory.GetDirectories(root);
                foreach (String dir in dirs)
                {
                    TreeNode node = new TreeNode(Path.GetFileName(dir));
                    node.ImageKey = "FOLDER";
                    node.SelectedImageKey = node.ImageKey;
                    // Subfolders are filled recursively before their node is added, so every
                    // folder arrives fully populated.
                    BuildTreeView(node.Nodes, dir);
                    nodes.Add(node);
                }
            }
        }
        protected void Initialize(String rootTemplate)
        {
            // Any failure while building, such as a missing root folder, is swallowed and leaves
            // whatever was already built.
            try
            {
                BuildTreeView(this.Nodes, rootTemplate);
                // Counts all nodes, nested ones included.
                int nNodeCount = GetNodeCount(true);
                // Height is one image row per node, clamped between 185 and 485: 3 nodes give 96,
                // raised to 185; 10 give 320; 20 give 640, cut to 485.
                int nHeight = nNodeCount * ImageList.ImageSize.Height;
                int nMaxHeight = 485; // 最大可能高度
                if (nHeight < nMaxHeight)
                {
                    nMaxHeight = nHeight;
                }
                if (nMaxHeight < 185)
                {
                    nMaxHeight = 185;
                }
                this.Size = new Size(300, nMaxHeight);
                ExpandAll();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 模板树初始化
        /// </summary>
        public virtual void Initialize()
        {
        }
    }
}
