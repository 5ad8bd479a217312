/*
 * Shows the XML files found under a root folder and its subfolders as a tree, and raises
 * ApplyTemplateFile with a file's path when a node without children is double-clicked.
 * Initialize(string) fills the nodes recursively, then sizes the control from the node count and
 * expands everything. Exceptions in filling, sizing and the double-click handler are swallowed.
 */
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    internal class _TreeViewTemplate : TreeView
    {

        public delegate void ApplyTemplateFileEventHandler(object sender, _ApplyTemplateFileEventArgs e);

        public event ApplyTemplateFileEventHandler ApplyTemplateFile;



        public _TreeViewTemplate()
        {
            this.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(_TreeViewTemplate_NodeMouseDoubleClick);
            this.ImageList = new System.Windows.Forms.ImageList();
            this.ImageList.ImageSize = new Size(16, 16);
            // The resource strings act as image keys, and nodes later select their icon through
            // those same keys; the images are scaled to 16x16.
            this.ImageList.Images.Add(CoreResources.String_TreeViewTemplate_TreeNodeXML, CoreResources.Image_FileXML24);
            this.ImageList.Images.Add(CoreResources.String_TreeViewTemplate_TreeNodeFoler, CoreResources.Image_Folder24);

        }

        private void _TreeViewTemplate_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Empty folder nodes also count as leaves, but they have no Tag, so the event then
                // carries a null path.
                if (e.Node.Nodes.Count == 0 && this.ApplyTemplateFile != null)
                {
                    this.ApplyTemplateFile(this, new _ApplyTemplateFileEventArgs(e.Node.Tag as string));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Files are added before subfolders at each level; a failure stops only the current
        /// folder, since each recursive call catches its own exceptions.
        /// </summary>
        private void BuildTreeView(TreeNodeCollection nodes, string root)
        {
            try
            {
                //根路径是否全路径。为了相对路径，转换成全路径。
                root = PathWrap.GetFullPathName(root);

                //加入当前path下的文件的节点
                string[] files = Directory.GetFiles(root, "*.xml");
                foreach (string file in files)
                {
                    TreeNode tn = new TreeNode(Path.GetFileNameWithoutExtension(file));
                    tn.Tag = file;
                    tn.ImageKey = CoreResources.String_TreeViewTemplate_TreeNodeXML;
                    tn.SelectedImageKey = tn.ImageKey;
                    nodes.Add(tn);
                }
                //加入当前path下的目录，遍历这些目录
                string[] dirs = Directory.GetDirectories(root);
                foreach (string dir in dirs)
                {
                    TreeNode tn = new TreeNode(Path.GetFileName(dir));
                    tn.ImageKey = CoreResources.String_TreeViewTemplate_TreeNodeFoler;
                    tn.SelectedImageKey = tn.ImageKey;
                    // The folder's children are filled before the folder node itself is attached.
                    BuildTreeView(tn.Nodes, dir);
                    nodes.Add(tn);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Does nothing at this level.
        /// </summary>
        public virtual void Initialize()
        {
        }
        protected void Initialize(string rootTemplate)
        {
            try
            {
                this.BuildTreeView(this.Nodes, rootTemplate);
                int count = this.GetNodeCount(true);
                // Each node counts for one 16-pixel image row, clamped to 185–485: 20 nodes give
                // 320, 40 nodes give 640 and become 485, and 5 nodes give 80 and become 185.
                int contentHeight = count * this.ImageList.ImageSize.Height;
                int height = 485;
                if (contentHeight < height)
                {
                    height = contentHeight;
                }
                if (height < 185)
                {
                    height = 185;
                }
                this.Size = new Size(300, height);
                this.ExpandAll();
            }
            catch
            {
            }
        }

   }
}
