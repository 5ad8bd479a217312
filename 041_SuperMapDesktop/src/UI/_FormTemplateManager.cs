/*
 * Shows a dialog that lists the style templates stored under a root folder and keeps that folder
 * in step with what the user does in the tree: renaming, deleting, dragging a template between
 * folders, creating folders and assigning an icon image. OnLoad calls FillTreeView, which adds a
 * folder node for each visible subfolder, with that subfolder's templates under it, and then the
 * templates in the root itself. Each template's icon is either drawn from its style through the
 * symbol library or loaded from an image file of the same name. Nodes and the image list share
 * keys: a template node's Name is its path relative to the root (for example "Roads\Road"), its
 * icon is stored under that same key, every folder node uses the key "Folder", and Tag holds the
 * extension of the template's image file. m_dragNode carries the node being acted on between the
 * click, drag, drop and assign-image handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Desktop.Properties;
using System.IO;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 模板管理器窗口
    /// </summary>
    internal class _FormTemplateManager : UIForm
    {
        /// <summary>
        /// Root folder that holds the templates. An empty value makes FillTreeView add nothing, and
        /// every rename, delete, move and new-folder path is built from it.
        /// </summary>
        private string m_templateFolderPath;
        /// <summary>
        /// When true, icons are drawn from each template's style. Rename, delete and move then skip
        /// the image file that sits beside the XML file, and a name clash in Rename is not checked.
        /// </summary>
        private bool m_isDrawImage;
        /// <summary>
        /// Passed on to the helper that reads a style from a template file; this class does not
        /// read it anywhere else.
        /// </summary>
        private bool m_isGeo3D;
        /// <summary>
        /// Picks which library SymbolLibrary returns and tells the drawing helpers what kind of
        /// symbol to render. It stays None until a caller sets it.
        /// </summary>
        private _SymbolType m_symbolType;
        private SuperMap.Data.Resources m_resources;
        /// <summary>
        /// Node that the current drag, drop or assign-image action works on. It is set on load, on
        /// click, on mouse move and by the assign-image button, and reset to the selected node
        /// after each drop.
        /// </summary>
        private TreeNode m_dragNode;
        /// <summary>
        /// Node highlighted by the previous DragOver. It is kept so its colours can be reset on the
        /// next DragOver or on the drop.
        /// </summary>
        private TreeNode m_preDragOverNode;
        /// <summary>
        /// Prefix that OnLoad puts in front of the localized title text.
        /// </summary>
        private string m_formText;
        /// <summary>
        /// Set by GetSameNameImage when it finds an image file. GetFilesNode copies it into the new
        /// node's Tag and then clears it, so the value is consumed by the template currently being
        /// added.
        /// </summary>
        private string m_imageFileExtension;
        /// <summary>
        /// Read once in OnLoad to show or hide the assign-image button.
        /// </summary>
        private bool m_isVisibleAppoint;
        private Size m_imageListSize;
        /// <summary>
        /// Drag gate for MouseMove. BeforeLabelEdit clears it, and the next left-button move only
        /// sets it back instead of starting a drag.
        /// </summary>
        private bool m_isDrag;

        /// <summary>
        /// Owns the image list created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UITreeView m_treeViewTemplate;
        private UIButton m_buttonRename;
        private UIButton m_buttonRemove;
        private UIButton m_buttonCancel;
        /// <summary>
        /// Keyed icon store shared with the tree. Template icons are keyed by node Name and folder
        /// icons by "Folder", so every rename or move must also re-key the entry here.
        /// </summary>
        private ImageList m_imageListTemplate;
        private UIButton m_buttonNewFolder;
        private UIButton m_buttonAppointImage;

        /// <summary>
        /// 获取或设置当前显示的样式公式文件夹
        /// </summary>
        /// <value></value>
        /// <returns>当前显示的样式公式文件夹的完整路径</returns>
        public string TemplateFolderPath
        {
            // Only read by OnLoad and the file handlers. A change made after the form has loaded
            // does not refill the tree.
            get
            {
                return this.m_templateFolderPath;
            }
            set
            {
                this.m_templateFolderPath = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值指示当前列表是否显示图片
        /// </summary>
        /// <value></value>
        /// <returns>true表示显示图片，false恰恰相反</returns>
        public bool IsDrawImage
        {
            // Read while the tree is filled and again by rename, delete and move, which use it to
            // decide whether a companion image file exists.
            get
            {
                return this.m_isDrawImage;
            }
            set
            {
                this.m_isDrawImage = value;
            }
        }

        /// <summary>
        /// 获取或设置是否存在Geo3D文件
        /// </summary>
        public bool IsGeo3D
        {
            get
            {
                return this.m_isGeo3D;
            }
            set
            {
                this.m_isGeo3D = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值指示显示3D符号
        /// </summary>
        public bool IsShowSymbol3D
        {
            get { return m_isShowSymbol3D; }
            set { m_isShowSymbol3D = value; }
        }

        /// <summary>
        /// 获取或设置一个值，该值指示是否显示2D符号
        /// </summary>
        public bool IsShowSymbol2D
        {
            get { return m_isShowSymbol2D; }
            set { m_isShowSymbol2D = value; }
        }

        /// <summary>
        /// Filters used by GetFilesNode in drawn-image mode. When one is false, templates whose
        /// file yields a style of that dimension are left out of the tree.
        /// </summary>
        private bool m_isShowSymbol3D;
        private bool m_isShowSymbol2D;
        /// <summary>
        /// 获取或设置符号类型（点符号，线符号，面符号）
        /// </summary>
        public _SymbolType SymbolType
        {
            get
            {
                return this.m_symbolType;
            }
            set
            {
                this.m_symbolType = value;
            }
        }

        /// <summary>
        ///   获取或设置当前使用的资源
        /// </summary>
        public SuperMap.Data.Resources Resouces
        {
            get
            {
                return this.m_resources;
            }
            set
            {
                this.m_resources = value;
            }
        }

        /// <summary>
        /// 当前使用的符号库
        /// </summary>
        public SymbolLibrary SymbolLibrary
        {
            get
            {
                // Returns null unless Resouces is set and SymbolType is Marker, Fill or Line.
                // GetFilesNode calls FindSymbol on this value in drawn-image mode, so those two
                // properties must be set before the form loads.
                SymbolLibrary symbolLibrary = null;

                if (this.m_resources != null && this.m_symbolType != _SymbolType.None)
                {
                    switch (this.m_symbolType)
                    {
                        case _SymbolType.Marker:
                            symbolLibrary = this.m_resources.MarkerLibrary;
                            break;
                        case _SymbolType.Fill:
                            symbolLibrary = this.m_resources.FillLibrary;
                            break;
                        case _SymbolType.Line:
                            symbolLibrary = this.m_resources.LineLibrary;
                            break;
                        default:
                            break;
                    }
                }
                return symbolLibrary;
            }
        }

        /// <summary>
        /// 窗口Text部分头
        /// </summary>
        public string FormText
        {
            set 
            { 
                // A null value is ignored, so the prefix stays at its last value, which is empty
                // by default.
                if(value!=null)
                {
                    this.m_formText = value; 
                }
            }
        }

        /// <summary>
        /// 当前样式模板是否可以指定图片
        /// </summary>
        public bool IsVisibleAppoint
        {
            set
            {
                // Has an effect only when set before the form loads, because OnLoad is the only
                // reader.
                this.m_isVisibleAppoint = value;
            }
        }

        /// <summary>
        /// 图标尺寸
        /// </summary>
        public Size ImageSize
        {
            set
            {
                // Sizes the icons that are built later, so set it before the form loads. The image
                // list rejects widths and heights outside its allowed range; that error is
                // swallowed after m_imageListSize has already taken the new value.
                try
                {
                    this.m_imageListSize = value;
                    this.m_imageListTemplate.ImageSize = this.m_imageListSize;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormTemplateManager()
        {
            try
            {
                // InitializeComponent must run first because InitializeResource writes to the
                // buttons it creates.
                this.InitializeComponent();
                this.InitializeResource();

                this.m_isShowSymbol2D = true;
                this.m_isShowSymbol3D = true;
                this.m_templateFolderPath = string.Empty;
                this.m_formText = string.Empty;
                this.m_dragNode = null;
                this.m_preDragOverNode = null;
                this.m_imageFileExtension = string.Empty;
                // The tree needs this list to resolve the ImageKey strings that GetFilesNode and
                // GetFoldersNode assign.
                this.m_treeViewTemplate.ImageList = this.m_imageListTemplate;
                this.m_isVisibleAppoint = false;
                // Starts true so the first left-button drag can begin without a label edit having
                // run first.
                this.m_isDrag = true;
                // 设置图片透明
                this.m_imageListTemplate.ColorDepth = ColorDepth.Depth32Bit;

                // With None, the SymbolLibrary property returns null until a caller chooses a
                // type.
                this.m_symbolType = _SymbolType.None;
            }
            catch (System.Exception ex)
            {
                // A failure is logged with its stack trace to the application's output and the
                // half-built form is still returned.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResource()
        {
            // Replaces the designer's placeholder button captions with localized strings.
            this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Close;
            this.m_buttonNewFolder.Text = CoreResources.String_NewFolder;
            this.m_buttonRemove.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
            this.m_buttonRename.Text = Properties.ControlsResources.String_Rename;
            this.m_buttonAppointImage.Text = CoreResources.String_AppointImage;
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // base.OnLoad raises the Load event, so handlers subscribed to it run before the
                // tree is filled.
                base.OnLoad(e);

                // The window title is the optional FormText prefix followed by the localized name
                // of the manager.
                this.Text = this.m_formText + CoreResources.String_FormTemplateManager;

                // 填充TreeView
                this.FillTreeView();
                // Has to follow FillTreeView, because button state depends on the node that
                // FillTreeView selects.
                this.ButtonEnabled();

                // Both branches apply the flag. The hidden case also disables the button, so the
                // Enabled value set by ButtonEnabled above is overridden.
                if (this.m_isVisibleAppoint)
                {
                    this.m_buttonAppointImage.Visible = this.m_isVisibleAppoint;
                }
                else
                {
                    this.m_buttonAppointImage.Visible = this.m_isVisibleAppoint;
                    this.m_buttonAppointImage.Enabled = false;
                }

                // Seeds the shared node with the initial selection so the drop and assign-image
                // handlers have a node before the user clicks anything.
                this.m_dragNode = this.m_treeViewTemplate.SelectedNode;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 按钮是否可用
        /// </summary>
        private void ButtonEnabled()
        {
            try
            {
                // With no nodes or no selection, the three node-specific buttons are disabled. The
                // new-folder and close buttons are not touched here.
                if (this.m_treeViewTemplate.Nodes == null || this.m_treeViewTemplate.Nodes.Count == 0 || this.m_treeViewTemplate.SelectedNode == null)
                {
                    this.m_buttonAppointImage.Enabled = false;
                    this.m_buttonRemove.Enabled = false;
                    this.m_buttonRename.Enabled = false;
                }
                else if (this.m_treeViewTemplate.SelectedNode != null)
                {
                    this.m_buttonRemove.Enabled = true;
                    this.m_buttonRename.Enabled = true;

                    // Folder nodes cannot take an image, so the assign-image button is enabled
                    // only for template nodes.
                    if (this.m_treeViewTemplate.SelectedNode.ImageKey == "Folder")
                    {
                        this.m_buttonAppointImage.Enabled = false;
                    }
                    else
                    {
                        this.m_buttonAppointImage.Enabled = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充TreeView
        /// </summary>
        private void FillTreeView()
        {
            try
            {
                // Folder nodes are added before root templates, so the first node, which is
                // selected below, is the first visible subfolder when there is one.
                if (this.m_templateFolderPath != string.Empty && Directory.Exists(this.m_templateFolderPath))
                {
                    this.GetFoldersNode(this.m_templateFolderPath, string.Empty);
                    this.GetFilesNode(this.m_templateFolderPath, string.Empty, null);
                }

                // 默认选中第一个节点
                if (this.m_treeViewTemplate.Nodes != null && this.m_treeViewTemplate.Nodes.Count > 0)
                {
                    // Selecting a node here is what lets ButtonEnabled enable Remove and Rename
                    // right after loading.
                    this.m_treeViewTemplate.SelectedNode = this.m_treeViewTemplate.Nodes[0];
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取一个文件夹路径下的所有子文件夹（递归方式查找）
        /// </summary>
        /// <param name="path">遍历的文件夹路径</param>
        /// <param name="parentKey">node节点的名称</param>
        private void GetFoldersNode(string path, string parentKey)
        {
            try
            {
                if (Directory.Exists(path))
                {
                    // Only the direct subfolders of the root are listed. Each one gets a
                    // root-level node, and its templates are added beneath it.
                    string[] directorys = Directory.GetDirectories(path);
                    if (directorys != null && directorys.Length > 0)
                    {
                        for (int i = 0; i < directorys.Length; i++)
                        {
                            // 排除隐藏文件夹
                            DirectoryInfo directoryInfo = new DirectoryInfo(directorys[i]);
                            // Folders marked Hidden are skipped, together with the templates
                            // inside them.
                            if ((directoryInfo.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                            {
                                Image image = CoreResources.Image_TemplateFolderS;
                                string folderName = Path.GetFileName(directorys[i]);
                                string key = "Folder";
                                string treeViewKey = string.Empty;
                                // Each visible folder adds its own copy of the folder icon under
                                // the shared key "Folder". Nodes refer to the icon by that key,
                                // not by an index.
                                this.m_imageListTemplate.Images.Add(key, image.Clone() as Image);
                                // A folder node uses the folder name as both its Name and its
                                // Text, for example "Roads".
                                TreeNode node = this.m_treeViewTemplate.Nodes.Add(folderName, folderName, key, key);
                                // The image list holds a clone, so the image fetched from the
                                // resources can be disposed right away.
                                image.Dispose();

                                // Full path of the subfolder, for example root\Roads, whose
                                // templates become children of this node.
                                string newpath = path + Path.DirectorySeparatorChar + folderName;

                                // FillTreeView passes an empty parentKey, so the key is just the
                                // folder name. A non-empty parentKey would give, for example,
                                // "Group\Roads".
                                if (parentKey != null && parentKey != string.Empty)
                                {
                                    treeViewKey = parentKey + Path.DirectorySeparatorChar + folderName;
                                }
                                else
                                {
                                    treeViewKey = folderName;
                                }

                                // Only templates are listed inside a subfolder. Folders nested
                                // below it are not read, so the tree has at most two levels.
                                this.GetFilesNode(newpath, treeViewKey, node);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取文件夹下的所有符合条件的文件
        /// </summary>
        /// <param name="path">要搜索的文件夹路径</param>
        /// <param name="parentKey">节点前面的信息</param>
        private void GetFilesNode(string path, string parentKey, TreeNode node)
        {
            try
            {
                if (Directory.Exists(path))
                {
                    // 只显示带*.xml为扩展名的文件
                    string[] files = Directory.GetFiles(path, CoreResources.String_TreeViewTemplate_FormatXML);
                    string[] imageFiles = Directory.GetFiles(path);
                    if (files != null && files.Length > 0)
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            // 排除隐藏文件
                            DirectoryInfo directoryInfo = new DirectoryInfo(files[i]);
                            if ((directoryInfo.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                            {
                                //文件名字
                                string text = Path.GetFileNameWithoutExtension(files[i]);
                                string key = text;
                                Image image = null;

                                // Drawn-image mode renders the style into a bitmap. The other mode
                                // looks for an image file of the same name beside the template.
                                if (m_isDrawImage)
                                {
                                    // 可能是感兴趣的模板
                                    GeoStyle3D style3D = null;
                                    // 获取当前感兴趣的模板
                                    GeoStyle style = _ControlRegularStyleTemplate.GetGeoStyleFromFile(files[i], m_isGeo3D, m_symbolType, ref style3D);

                                    // For example, with IsShowSymbol3D false, any template whose
                                    // file yields a 3D style is skipped and gets no node.
                                    if ((!m_isShowSymbol2D && style != null) || (!m_isShowSymbol3D && style3D != null))
                                        continue;

                                    // The symbol id is looked up in the library chosen by
                                    // SymbolType. A null result means the style refers to no
                                    // library symbol.
                                    int nSymbolID = _ControlRegularStyleTemplate.GetSymbolID(style, m_symbolType);
                                    //从符号库种获取符号
                                    Symbol symbol = SymbolLibrary.FindSymbol(nSymbolID);
                                    // 判断是否是系统符号
                                    bool isSystemSymbol = _ControlRegularStyleTemplate.IsSystemSymbol(m_symbolType, style);

                                    Bitmap bmp = null;

                                    // Uses the shorter side of the icon size, so a 32x24 list
                                    // draws markers inside a 24x24 square.
                                    int size = (m_imageListTemplate.ImageSize.Height < m_imageListTemplate.ImageSize.Width) ? m_imageListTemplate.ImageSize.Height : m_imageListTemplate.ImageSize.Width;

                                    // isMarker2D means a 3D style that is not a 3D marker but
                                    // names a marker image file. isMarker3D means a 3D style
                                    // flagged as a 3D marker.
                                    bool isMarker2D = style3D != null && !style3D.IsMarker3D && !string.IsNullOrEmpty(style3D.MarkerFile);
                                    bool isMarker3D = style3D != null && style3D.IsMarker3D;

                                    // && binds tighter than ||, so this is (symbol found and not a
                                    // 3D marker) or (system symbol and not a file marker). For
                                    // example, a plain 2D style with a library symbol takes this
                                    // branch, while a system 3D style with a marker file goes to
                                    // the file-drawing branch.
                                    if (symbol != null && !isMarker3D || (isSystemSymbol && !isMarker2D))
                                    {
                                        // 对System符号，生成对应风格的符号图片
                                        bmp = _SymbolListView.DrawSymbol(m_resources, style, this.m_imageListTemplate.ImageSize, this.m_symbolType);
                                    }
                                    else
                                    {
                                        // A system symbol reaches this point only when it has a
                                        // marker file. That file is drawn scaled into the size x
                                        // size square at the top-left of a bitmap the size of the
                                        // list.
                                        if (isSystemSymbol)
                                        {
                                            if (isMarker2D)
                                            {
                                                bmp = new Bitmap(m_imageListTemplate.ImageSize.Width, m_imageListTemplate.ImageSize.Height);
                                                using (Graphics g = Graphics.FromImage(bmp))
                                                {
                                                    g.DrawImage(new Bitmap(style3D.MarkerFile), new Rectangle(new Point(0, 0), new System.Drawing.Size(size, size)));
                                                }
                                            }
                                        }
                                        else if (isMarker3D && symbol != null)
                                        {
                                            // A 3D marker that has a library symbol is drawn
                                            // centred on a point whose cloned style has its marker
                                            // size forced to the square, for example 16x16 in a
                                            // 16x16 list.
                                            bmp = new Bitmap(m_imageListTemplate.ImageSize.Width, m_imageListTemplate.ImageSize.Height);
                                            using (GeoPoint geoPoint = new GeoPoint(m_imageListTemplate.ImageSize.Width / 2, m_imageListTemplate.ImageSize.Height / 2))
                                            {
                                                geoPoint.Style = style.Clone();
                                                geoPoint.Style.MarkerSize = new Size2D(size, size);
                                                symbol.Draw(bmp, geoPoint);
                                            }
                                        }
                                    }
                                    // bmp stays null when no branch applies, for example a
                                    // non-system style with no library symbol. The template then
                                    // gets no icon and no node.
                                    image = bmp;
                                }
                                else
                                {
                                    // 模板列表与指定的图片是可置换使用的
                                    image = GetSameNameImage(path, text);
                                }

                                // 把文件加入到图片列表，供TreeView显示
                                if (parentKey != null && parentKey != string.Empty)
                                {
                                    // A template in a subfolder gets the key "Roads\Road", while
                                    // one in the root stays "Road". The key becomes both the node
                                    // Name and the image key.
                                    text = parentKey + Path.DirectorySeparatorChar + text;
                                }

                                if (image != null)
                                {
                                    // The list stores a clone. The original, which may hold a file
                                    // loaded from disk, is disposed at the end of this iteration.
                                    this.m_imageListTemplate.Images.Add(text, image.Clone() as Image);
                                }


                                // 指定的路径并不都是模板列表的根目录
                                TreeNode treeNode = null;
                                // A node is added only when an icon exists under this key, so a
                                // template for which no icon could be drawn or found is not shown.
                                if (this.m_imageListTemplate.Images.ContainsKey(text))
                                {
                                    if (node != null)
                                    {
                                        // The arguments are Name = relative key, Text = display
                                        // name, and the relative key again for the normal and
                                        // selected icons.
                                        treeNode = node.Nodes.Add(text, key, text, text);
                                    }
                                    else
                                    {
                                        treeNode = this.m_treeViewTemplate.Nodes.Add(text, key, text, text);
                                    }
                                }

                                // 对图片文件，在该节点的Tag属性中记录它们的扩展名
                                if (treeNode != null && this.m_imageFileExtension != string.Empty)
                                {
                                    treeNode.Tag = this.m_imageFileExtension;
                                    this.m_imageFileExtension = string.Empty;
                                }

                                if (image != null)
                                {
                                    // Disposing the original also releases the lock that
                                    // Image.FromFile keeps on an image file, which lets that file
                                    // be renamed or moved later.
                                    image.Dispose();
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        ///获取同名的图片对象
        /// </summary>
        /// <param name="path"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private Image GetSameNameImage(string path, string name)
        {
            Image image = null;
            try
            {
                List<string> imageExtensions = new List<string>();
                // Extensions are tried in this order. The loop does not stop at a match, so when
                // "Road.png" and "Road.bmp" both exist the .bmp is the one loaded and recorded.
                imageExtensions.Add(".png");
                imageExtensions.Add(".tif");
                imageExtensions.Add(".tiff");
                imageExtensions.Add(".gif");
                imageExtensions.Add(".jpg");
                imageExtensions.Add(".jpeg");
                imageExtensions.Add(".bmp");

                string route = path + Path.DirectorySeparatorChar + name;
                foreach (string extension in imageExtensions)
                {
                    string file = route + extension;
                    if (File.Exists(file))
                    {
                        // Image.FromFile keeps the file open until the image is disposed.
                        // GetFilesNode disposes it after cloning it into the list.
                        image = Image.FromFile(file);
                        // Passes the found extension back to GetFilesNode through the shared field
                        // rather than through the return value.
                        this.m_imageFileExtension = extension;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // If loading fails, the method returns the image from an earlier match, or null,
                // and the extension field keeps its last value.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return image;
        }

        /// <summary>
        /// 重命名按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonRename_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_treeViewTemplate.SelectedNode != null)
                {
                    // BeginEdit raises BeforeLabelEdit, which sets up the AfterLabelEdit handler
                    // that performs the rename on disk.
                    this.m_treeViewTemplate.LabelEdit = true;
                    TreeNode selectedNode = this.m_treeViewTemplate.SelectedNode;
                    selectedNode.BeginEdit();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 从键盘显示开始编辑节点标签
        /// 根据重命名节点的情况判断是否需要重命名相应的文件或文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_treeViewTemplate_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                if (this.m_treeViewTemplate.SelectedNode != null)
                {
                    // The handler is attached once per edit and removes itself when it first runs,
                    // so each edit is handled once.
                    this.m_treeViewTemplate.AfterLabelEdit += new NodeLabelEditEventHandler(m_treeViewTemplate_AfterLabelEdit);
                    this.m_treeViewTemplate.LabelEdit = true;
                    // Stops the left-button mouse move that comes with an edit from starting a
                    // drag. MouseMove sets the flag back afterwards.
                    this.m_isDrag = false;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 用户已完成编辑节点标签。
        /// 根据重命名节点的情况判断是否需要重命名相应的文件或文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_treeViewTemplate_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                (sender as TreeView).AfterLabelEdit -= new NodeLabelEditEventHandler(m_treeViewTemplate_AfterLabelEdit);

                    // The label is null when the edit is cancelled and equal to Text when nothing
                    // changed. In both cases nothing is touched on disk.
                    if (e.Label != null && e.Label != e.Node.Text)
                    {
                        // 1.重命名父节点，也是文件夹
                        if (e.Node.Parent == null && e.Node.ImageKey == "Folder")
                        {
                            // Rename moves the directory and updates the Name of the folder and
                            // its children. If it fails, the edit is cancelled and the old label
                            // stays.
                            if (this.Rename(this.m_templateFolderPath, e.Label, e.Node, false))
                            {
                                // 重命名根文件夹时，连同它内部的所有文件夹内容都要重命名
                                if (e.Node.Nodes != null && e.Node.Nodes.Count > 0)
                                {
                                    // Children have new Names such as "NewFolder\Road", so their
                                    // icon entries are re-keyed to match.
                                    this.ChangeImageKey(e.Node);
                                }
                            }
                            else
                            {
                                e.CancelEdit = true;
                            }
                        }
                        // 2.重命名根节点下的文件（根节点的组成部分）
                        else if (e.Node.Parent == null)
                        {
                            // 判定存储在哪个文件夹下，是否需要修改T文件的路径
                            if (this.Rename(this.m_templateFolderPath, e.Label, e.Node, true))
                            {
                                this.ChangeImageKey(e.Node);
                            }
                            else
                            {
                                e.CancelEdit = true;
                            }
                        }
                        // 3.重命名非根节点（根节点下的文件）
                        else
                        {
                            // A template inside a folder: its files live in root\<parent folder
                            // text>.
                            string FolderPath = this.m_templateFolderPath + Path.DirectorySeparatorChar + e.Node.Parent.Text;

                            if (this.Rename(FolderPath, e.Label, e.Node, true))
                            {
                                this.ChangeImageKey(e.Node);
                            }
                            else
                            {
                                e.CancelEdit = true;
                            }
                        }
                        // Rename writes the final text itself, with spaces stripped. If that
                        // differs from the typed label, for example "My Road" saved as "MyRoad",
                        // cancelling stops the tree from applying the typed label.
                        if (e.Label != e.Node.Text)
                        {
                            e.CancelEdit = true;
                        }
                    }
                
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 模板重命名
        /// </summary>
        /// <param name="path">当前重命名模板文件或文件夹所在的上一个文件夹的完整路径</param>
        /// <param name="newName">文件或文件夹重命名后的名称</param>
        /// <param name="node">TreeView的重命名节点</param>
        /// <param name="isRenameFile">判断是否重命名文件,true则重命名文件,false重命名文件夹</param>
        /// <returns></returns>
        private bool Rename(string path, string newName, TreeNode node, bool isRenameFile)
        {
            bool rename = false;
            try
            {
                // The node's Text still holds the old name, because the tree applies the new label
                // only after this event returns.
                string oldName = node.Text;
                if (newName != null && newName.Length > 0)
                {
                    // 不允许文件号夹的名称包含空格
                    newName = newName.Replace(" ", "");

                    // If the name is unchanged after stripping, nothing happens and false is
                    // returned, so the caller cancels the edit.
                    if (newName != oldName)
                    {
                        if (isRenameFile)
                        {
                            string extension = string.Empty;
                            if (node.Tag != null)
                            {
                                // Tag holds the image extension set while filling the tree or by
                                // the assign-image button. Without a Tag the extension stays
                                // empty.
                                extension = node.Tag.ToString();
                            }
                            // 存储模板的文件夹是否已经存在相同名称的模板
                            string existFile = path + Path.DirectorySeparatorChar + newName + extension;
                            // A clash only blocks the rename when icons come from image files. The
                            // user is told, and the node keeps its old text.
                            if (File.Exists(existFile) && !this.m_isDrawImage)
                            {
                                string message = string.Format(CoreResources.String_FieldExist, newName);
                                if (MessageBox.Show(message) == DialogResult.OK)
                                {
                                    node.Text = oldName;
                                }
                            }
                            else
                            {
                                // If a file is moved, the node takes the new name and its Name key
                                // is rebuilt from its position in the tree.
                                if (this.RenameFilesOrFolder(path, oldName, newName, extension, isRenameFile))
                                {
                                    node.Text = newName;
                                    rename = true;
                                    this.ChangeNodeKey(node, isRenameFile);
                                }
                                else
                                {
                                    node.Text = oldName;
                                }
                            }
                        }
                        else
                        {
                            // 选择是根文件夹,还是根文件夹下的文件
                            string existFile = path + Path.DirectorySeparatorChar + newName;
                            if (Directory.Exists(existFile))
                            {
                                node.Text = newName;
                                string message = string.Format(CoreResources.String_FolderExist, newName);
                                if (MessageBox.Show(message) == DialogResult.OK)
                                {
                                    node.Text = oldName;
                                }
                            }
                            else
                            {
                                // Folders have no extension. On success, ChangeNodeKey also
                                // rewrites the Name of every child.
                                if (this.RenameFilesOrFolder(path, oldName, newName, string.Empty, isRenameFile))
                                {
                                    node.Text = newName;
                                    rename = true;
                                    this.ChangeNodeKey(node, isRenameFile);
                                }
                                else
                                {
                                    node.Text = oldName;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // 重命名的名称为空或不释有效字符，则保留原名称
                    node.Text = oldName;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return rename;
        }

        /// <summary>
        /// 重命名模板文件或文件夹
        /// </summary>
        /// <param name="path">当前重命名模板文件或文件夹所在的上一个文件夹的完整路径</param>
        /// <param name="oldName">原始文件或文件夹名字</param>
        /// <param name="newName">文件或文件夹重命名后的名称</param>
        /// <param name="isRenameFile">判断是否重命名文件,true则重命名文件,false重命名文件夹</param>
        /// <returns></returns>
        private bool RenameFilesOrFolder(string path, string oldName, string newName, string extension, bool isRenameFile)
        {
            bool rename = false;
            try
            {
                // 修改文件
                if (isRenameFile)
                {
                    string filePath = path + Path.DirectorySeparatorChar;
                    string tifFile = filePath + oldName + extension;
                    // The template's XML path is built from a resource suffix, while the image
                    // path uses the extension from the node's Tag.
                    string xmlFile = filePath + oldName + CoreResources.String_ThemeTemplateFileTypeXML;
                    // 修改FillTemplate模板的图片
                    if (!this.m_isDrawImage && File.Exists(tifFile))    
                    {
                        string newTifFilePath = filePath + newName + extension;
                        File.Move(tifFile, newTifFilePath);

                        // The result is true when either file moved, so a template that has only
                        // an XML file still counts as renamed.
                        rename = true;
                    }
                    // 修改Xml模板的xml文件
                    if (File.Exists(xmlFile))
                    {
                        string newXMLFilePath = filePath + newName + CoreResources.String_ThemeTemplateFileTypeXML;
                        File.Move(xmlFile, newXMLFilePath);

                        rename = true;
                    }
                }
                // 修改文件夹
                else
                {
                    string folderPath = path + Path.DirectorySeparatorChar + oldName;
                    if (Directory.Exists(folderPath))
                    {
                        string newName2 = path + Path.DirectorySeparatorChar + newName;
                        // File.Move and Directory.Move throw when the destination already exists.
                        // That exception, like any other, is logged and makes the result false.
                        Directory.Move(folderPath, newName2);

                        rename = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                rename = false;
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return rename;
        }

        /// <summary>
        /// 节点的图片的key值修改
        /// </summary>
        /// <param name="node">Node节点</param>
        private void ChangeImageKey(TreeNode node)
        {
            try
            {
                // For a folder, each child's icon is re-keyed. A node without children is re-keyed
                // itself unless it is a folder, so an empty folder changes nothing.
                if (node.Nodes != null && node.Nodes.Count > 0)
                {
                    foreach (TreeNode childNode in node.Nodes)
                    {
                        this.ChangeFileImageKey(childNode);
                    }
                }
                else
                {
                    if (node.ImageKey != null && node.ImageKey != "Folder")
                    {
                        this.ChangeFileImageKey(node);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 节点的文件图片的key值修改
        /// </summary>
        /// <param name="node"></param>
        private void ChangeFileImageKey(TreeNode node)
        {
            try
            {
                // Before the call, ImageKey still holds the old key and Name already holds the new
                // one, set by ChangeNodeKey.
                string oldKey = node.ImageKey;// 模板没重命名前的key值
                string newKey = node.Name;// 模板重命名后的key值
                int index = this.m_imageListTemplate.Images.IndexOfKey(oldKey);
                // For example, when "Road" is renamed to "Street", the list entry "Road" becomes
                // "Street" and the node points at it. If the old key is not found, the node is
                // left unchanged.
                if (index > -1)
                {
                    this.m_imageListTemplate.Images.SetKeyName(index, newKey);
                    node.ImageKey = newKey;
                    node.SelectedImageKey = newKey;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        ///修改节点Name属性
        /// </summary>
        /// <param name="node">修改的节点</param>
        /// <param name="isRenameFile">判断是否重命名文件,true则重命名文件,false重命名文件夹</param>
        private void ChangeNodeKey(TreeNode node, bool isRenameFile)
        {
            try
            {
                if (isRenameFile)
                {
                    // 重命名根节点的xml,不改变节点的name属性值
                    if (node.Parent == null)
                    {
                        // A root template is keyed by its own name, for example "Street".
                        node.Name = node.Text;
                    }
                    // 重命名根节点下的tif
                    else
                    {
                        // A template inside a folder is keyed as folder\name, for example
                        // "Roads\Street", which matches the keys GetFilesNode built.
                        node.Name = node.Parent.Text + Path.DirectorySeparatorChar + node.Text;
                    }
                }
                else
                {
                    // A renamed folder takes its new text as its Name, and each child's Name is
                    // rebuilt under it. The children's icons are re-keyed separately by
                    // ChangeImageKey.
                    node.Name = node.Text;
                    if (node.Nodes != null && node.Nodes.Count > 0)
                    {
                        foreach (TreeNode childNode in node.Nodes)
                        {
                            childNode.Name = node.Text + Path.DirectorySeparatorChar + childNode.Text;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除选中节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_treeViewTemplate.SelectedNode != null)
                {
                    TreeNode selNode = this.m_treeViewTemplate.SelectedNode;
                    string selName = selNode.Text;
                    string messageString = string.Format(CoreResources.String_StyleTemplateRemove, selName);

                    // Nothing is deleted unless the user answers OK in the warning box.
                    DialogResult result = MessageBox.Show(this, messageString, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (result == DialogResult.OK)
                    {
                        //移除选中节点
                        this.Remove(selNode, selName);
                        // After the removal the selection may be gone or moved, so the button
                        // state is recomputed.
                        this.ButtonEnabled();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除选中节点
        /// </summary>
        /// <param name="node">选中的Node节点</param>
        /// <param name="selName">选中的Node节点的名字</param>
        private void Remove(TreeNode node, string selName)
        {
            try
            {
                // The image key is the only thing that tells folder nodes apart from template
                // nodes.
                if (node.ImageKey == "Folder")
                {
                    this.RemoveFolder(node, selName);
                }
                else
                {
                    this.RemoveFiles(node, selName);
                }
                // Repaints the tree after nodes and icon entries have been removed.
                this.m_treeViewTemplate.Refresh();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新选中节点的图片
        /// </summary>
        private void RefreshSelectedNodeImage()
        {
            try
            {
                if (this.m_treeViewTemplate.SelectedNode != null)
                {
                    // After a removal the tree selects another node. Its selected icon is set to
                    // its normal icon so the picture stays the same when it is highlighted.
                    this.m_treeViewTemplate.SelectedNode.SelectedImageKey = this.m_treeViewTemplate.SelectedNode.ImageKey;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 移除文件夹
        /// </summary>
        /// <param name="node">选中的Node节点</param>
        /// <param name="selName">选中的Node节点的名字</param>
        private void RemoveFolder(TreeNode node, string selName)
        {
            try
            {
                // Only root-level folders exist in the tree, so the directory is always looked up
                // directly under the template root.
                string filePath = this.m_templateFolderPath + Path.DirectorySeparatorChar + selName;

                if (node.Nodes != null && node.Nodes.Count > 0)
                {
                    // RemoveFiles detaches each child from node.Nodes, so the loop runs backwards
                    // to keep the remaining indices valid.
                    for (int i = node.Nodes.Count - 1; i >= 0; i--)
                    {
                        TreeNode childNode = node.Nodes[i];
                        this.RemoveFiles(childNode, childNode.Text);
                    }
                }

                if (Directory.Exists(filePath))
                {
                    // Files the tree did not know about, such as hidden templates, are deleted one
                    // by one, and a failed delete is skipped.
                    string[] files = Directory.GetFiles(filePath);
                    if (files != null && files.Length > 0)
                    {
                        foreach (string file in files)
                        {
                            try
                            {
                                File.Delete(file);
                            }
                            catch
                            {
                            }
                        }
                    }
                    // Directory.Delete without the recursive flag throws when anything is left
                    // inside. The outer catch then skips node.Remove, so the folder node stays.
                    Directory.Delete(filePath);
                }
                node.Remove();
                this.RefreshSelectedNodeImage();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 移除文件
        /// </summary>
        /// <param name="node">选中的Node节点</param>
        /// <param name="selName">选中的Node节点的名字</param>
        private void RemoveFiles(TreeNode node, string selName)
        {
            try
            {

                // 根节点下的文件
                if (node.Parent == null)
                {
                    // Root template: deletes root\name plus the XML suffix.
                    string file = this.m_templateFolderPath + Path.DirectorySeparatorChar + selName + CoreResources.String_ThemeTemplateFileTypeXML;
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                    }
                    if (!this.m_isDrawImage)
                    {
                        // Tag holds the image extension. A null Tag adds nothing to the string, so
                        // the check then targets a file with no extension.
                        string fileTif = this.m_templateFolderPath + Path.DirectorySeparatorChar + selName + node.Tag;
                        if (File.Exists(fileTif))
                        {
                            File.Delete(fileTif);
                        }
                    }
                    // The node keeps its Name after being detached, so the icon entry can still be
                    // removed with it.
                    node.Remove();
                    if (this.m_imageListTemplate.Images.ContainsKey(node.Name))
                    {
                        this.m_imageListTemplate.Images.RemoveByKey(node.Name);
                    }
                    this.RefreshSelectedNodeImage();
                }
                else
                {
                    // 非根节点文件根据模板的种类（xml|Template）进行删除
                    string file = this.m_templateFolderPath + Path.DirectorySeparatorChar + node.Parent.Text + Path.DirectorySeparatorChar + selName + CoreResources.String_ThemeTemplateFileTypeXML;
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                    }
                    if (!this.m_isDrawImage)
                    {
                        string fileTif = this.m_templateFolderPath + Path.DirectorySeparatorChar + node.Parent.Text + Path.DirectorySeparatorChar + selName + node.Tag;
                        if (File.Exists(fileTif))
                        {
                            File.Delete(fileTif);
                        }
                    }
                    node.Remove();
                    if (this.m_imageListTemplate.Images.ContainsKey(node.Name))
                    {
                        this.m_imageListTemplate.Images.RemoveByKey(node.Name);
                    }
                    this.RefreshSelectedNodeImage();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 点击取消按钮关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing with Cancel matches the DialogResult the designer gives this button.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 鼠标点击节点事件触发
        /// 点击节点，获取点击节点的图片key值,并使节点获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_treeViewTemplate_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // A click makes the clicked node the one a later drop acts on.
                this.m_dragNode = e.Node;
                // The node is selected, and its selected icon set, only when its icon key exists
                // in the list.
                if (this.m_imageListTemplate.Images.ContainsKey(e.Node.ImageKey))
                {
                    this.m_imageListTemplate.Images.IndexOfKey(e.Node.ImageKey);

                    this.m_treeViewTemplate.SelectedNode = e.Node;
                    e.Node.SelectedImageKey = e.Node.ImageKey;
                }

                // 点击文件夹,展开折叠它
                if (e.Node.Nodes != null && e.Node.Nodes.Count > 0)
                {
                    if (e.Node.IsExpanded)
                    {
                        e.Node.Collapse();
                    }
                    else
                    {
                        e.Node.Expand();
                    }
                }

                // Button state follows the new selection, for example the assign-image button is
                // disabled when a folder is clicked.
                this.ButtonEnabled();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 按住鼠标拖动节点移入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_treeViewTemplate_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // 按住左键拖动
                if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
                {
                    // 在修改节点重命名就会回到此函数，所以要有判断,否则有些bug
                    if (this.m_isDrag)
                    {
                        this.m_dragNode = this.m_treeViewTemplate.GetNodeAt(e.Location);
                        // Only template nodes can be dragged; folders stay where they are.
                        if (this.m_dragNode != null && this.m_dragNode.ImageKey != "Folder")
                        {
                            this.BeginDragDrop();
                        }
                    }
                    else
                    {
                        this.m_isDrag = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 拖动节点人执行
        /// </summary>
        private void BeginDragDrop()
        {
            try
            {
                // DoDragDrop does not return until the drop ends, so DragOver and DragDrop run
                // inside this call with m_dragNode already set.
                this.m_treeViewTemplate.DoDragDrop(this.m_dragNode, DragDropEffects.Move);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 执行TreeView拖放事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_treeViewTemplate_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // 清除上一次高亮显示的放置目标节点
                if (this.m_preDragOverNode != null)
                {
                    // Resets the highlight that DragOver left on the last hovered node.
                    this.m_preDragOverNode.BackColor = Color.Empty;
                    this.m_preDragOverNode.ForeColor = Color.Black;
                }

                // 取出当前进行放置操作的节点
                Point point = new Point(e.X, e.Y);
                // The drag arguments carry screen coordinates, which GetNodeAt needs as client
                // coordinates.
                point = this.m_treeViewTemplate.PointToClient(point);
                TreeNode aimNode = this.m_treeViewTemplate.GetNodeAt(point);

                // 源路径，即模板存储的原始路径
                string sourcePath = this.m_templateFolderPath;
                // 目标路径，即模板要放置的路径
                string targetPath = this.m_templateFolderPath;

                // 当拖动模板非根节点时，这设置模板的原始路径
                if (this.m_dragNode.Parent != null)
                {
                    // For example, a template in Roads is read from root\Roads.
                    sourcePath = sourcePath + Path.DirectorySeparatorChar + this.m_dragNode.Parent.Text;
                }

                // aimNode放置目标节点是文件夹的情况
                if (aimNode != null && aimNode.ImageKey == "Folder")
                {
                    // 控制文件只能从文件夹->文件夹;文件夹->根文件夹;根文件夹->文件夹;根文件夹->根文件夹，四中情况进行移动
                    // 文件节点一节不能拖动到同一父节点的目标节点下
                    // 文件节点一节不能存储到根文件夹下
                    if ((this.m_dragNode.Parent != null && this.m_dragNode.Parent != aimNode) || this.m_dragNode.Parent == null)
                    {
                        targetPath = this.m_templateFolderPath + Path.DirectorySeparatorChar + aimNode.Text;

                        // 判断目标文件夹是否已存在要放置的文件
                        bool isExistNode = false;
                        // 文件夹移到文件夹
                        if (aimNode.Nodes != null && aimNode.Nodes.Count > 0)
                        {
                            // A name clash is detected by display text among the target folder's
                            // children.
                            foreach (TreeNode childNode in aimNode.Nodes)
                            {
                                if (childNode.Text == this.m_dragNode.Text)
                                {
                                    isExistNode = true;
                                    break;
                                }
                            }
                        }
                        if (isExistNode)
                        {
                            // Asks whether to replace the existing template. If the user agrees,
                            // the existing one is deleted before the move.
                            this.NodeIsExist(aimNode, sourcePath, targetPath);
                        }
                        else
                        {
                            // 节点放置,并移动相对应的文件
                            this.DoDrag(this.m_dragNode, aimNode);

                            string extension = string.Empty;
                            if (this.m_dragNode.Tag != null)
                            {
                                extension = this.m_dragNode.Tag.ToString();
                            }
                            this.MoveFiles(sourcePath, targetPath, this.m_dragNode.Text, extension);
                        }

                        // 放置操作之后，选择放置到的模板
                        if (this.m_treeViewTemplate.SelectedNode == aimNode)
                        {
                            // Sets the tree's default selected image key to the folder icon when
                            // the target folder is also the selected node.
                            this.m_treeViewTemplate.SelectedImageKey = aimNode.ImageKey;
                        }
                    }
                }

                // 源节点从文件夹中移出来放到根节点的情况
                else if (aimNode == null && this.m_dragNode.Parent != null)
                {
                    // 判断根文件夹下是否存在要移动的文件
                    bool isExist = false;
                    if (this.m_treeViewTemplate.Nodes != null && this.m_treeViewTemplate.Nodes.Count > 0)
                    {
                        // Every root node is checked by text, folders included, so a folder with
                        // the same name also counts as a clash.
                        foreach (TreeNode childNode in this.m_treeViewTemplate.Nodes)
                        {
                            if (childNode.Text == this.m_dragNode.Text)
                            {
                                isExist = true;
                                break;
                            }
                        }
                    }
                    // 根文件夹存在要拖拽的文件的情况下的提示及操作
                    if (isExist)
                    {
                        this.NodeIsExist(null, sourcePath, targetPath);
                    }
                    else
                    {
                        // 文件移到根文件夹
                        this.DoDrag(this.m_dragNode, null);

                        string extension = string.Empty;
                        if (this.m_dragNode.Tag != null)
                        {
                            extension = this.m_dragNode.Tag.ToString();
                        }
                        this.MoveFiles(sourcePath, targetPath, this.m_dragNode.Text, extension);
                    }
                }

                // 没拖动节点之后选择节点的图片key替换
                this.m_dragNode = this.m_treeViewTemplate.SelectedNode;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 节点的文件存在的情况下提示用户要责怪文件
        /// </summary>
        /// <param name="newParentNode">新的父节点</param>
        /// <param name="oldPath">源路径</param>
        /// <param name="newPath">目标路径</param>
        private void NodeIsExist(TreeNode newParentNode, string oldPath, string newPath)
        {
            try
            {
                string name = this.m_dragNode.Text;
                string message = string.Format(CoreResources.String_FileIsExist, name);

                // Answering No leaves both templates where they were.
                if (MessageBox.Show(message, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // 取出替代的文件
                    TreeNode targetNode = null;

                    // 根据放置目标节点去查找重名节点
                    if (newParentNode != null)
                    {
                        // Looks for a node with the same text in the target folder, or in the root
                        // when no folder is given.
                        foreach (TreeNode childNode in newParentNode.Nodes)
                        {
                            if (childNode.Text == name)
                            {
                                targetNode = childNode;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (TreeNode childNode in this.m_treeViewTemplate.Nodes)
                        {
                            if (childNode.Text == name)
                            {
                                targetNode = childNode;
                                break;
                            }
                        }
                    }

                    // 找到放置目标节点及源节点并执行文件节点移动和删除操作
                    if (targetNode != null)
                    {
                        // The existing template and its files are deleted first, so the moves
                        // below do not run into an existing destination file.
                        this.Remove(targetNode, name);

                        // 执行另存为操作
                        this.DoDrag(this.m_dragNode, newParentNode);
                        string extension = string.Empty;
                        if (this.m_dragNode.Tag != null)
                        {
                            extension = this.m_dragNode.Tag.ToString();
                        }
                        this.MoveFiles(oldPath, newPath, this.m_dragNode.Text, extension);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 拖动节点操作
        /// </summary>
        /// <param name="dragNode">拖动节点</param>
        /// <param name="aimNode">放置目标节点</param>
        private void DoDrag(TreeNode dragNode, TreeNode aimNode)
        {
            try
            {
                // The clone keeps the Text, Name, ImageKey and Tag, so the old keys are still
                // there for re-keying after the move.
                TreeNode cloneNode = dragNode.Clone() as TreeNode;
                TreeNode tempNode = null;

                dragNode.Remove();

                if (aimNode != null)
                {
                    // In a folder, the clone takes the old node's place. At the root, the detached
                    // original is added back instead.
                    int index = aimNode.Nodes.Add(cloneNode);
                    tempNode = aimNode.Nodes[index];
                }
                else
                {
                    int index = this.m_treeViewTemplate.Nodes.Add(dragNode);
                    tempNode = this.m_treeViewTemplate.Nodes[index];
                }

                // 修改节点的name属性
                this.ChangeNodeKey(tempNode, true);
                // 修改节点的ImageKey属性
                this.ChangeFileImageKey(tempNode);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 文件移动
        /// </summary>
        /// <param name="oldPath">源文件路径</param>
        /// <param name="newPath">目标文件路径</param>
        /// <param name="fileName">选中文件名称</param>
        private void MoveFiles(string oldPath, string newPath, string fileName, string extension)
        {
            try
            {
                // The first pair of paths is the template XML, which is moved whenever it exists.
                string oldTifFile = oldPath + Path.DirectorySeparatorChar + fileName + CoreResources.String_ThemeTemplateFileTypeXML;
                string newTifFile = newPath + Path.DirectorySeparatorChar + fileName + CoreResources.String_ThemeTemplateFileTypeXML;
                if (File.Exists(oldTifFile))
                {
                    File.Move(oldTifFile, newTifFile);
                }

                // The image file, named with the Tag extension, is moved only when icons come from
                // image files.
                if (!this.m_isDrawImage)
                {
                    string oldFile = oldPath + Path.DirectorySeparatorChar + fileName + extension;
                    string newFile = newPath + Path.DirectorySeparatorChar + fileName + extension;
                    if (File.Exists(oldFile))
                    {
                        File.Move(oldFile, newFile);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        ///  获取所选节点并且将鼠标滑动到的位置作为要放置的目标节点的位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_treeViewTemplate_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Any drag entering the tree is accepted as a move. The drop handler works from
                // m_dragNode, not from the dragged data.
                e.Effect = DragDropEffects.Move;//拖动节点放置的方式
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 节点放置目标的鼠标高亮显示控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_treeViewTemplate_DragLeave(object sender, EventArgs e)
        {
            try
            {
                // Repaints the tree when the drag leaves it.
                this.m_treeViewTemplate.Invalidate();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 鼠标移动阻止事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_treeViewTemplate_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // 清除上一次高亮显示的放置目标节点
                if (this.m_preDragOverNode != null)
                {
                    // Only one node is highlighted at a time: the previous one is reset before the
                    // one under the cursor is coloured.
                    this.m_preDragOverNode.BackColor = Color.Empty;
                    this.m_preDragOverNode.ForeColor = Color.Black;
                }

                Point point = new Point(e.X, e.Y);
                // Screen coordinates from the drag are turned into client coordinates for
                // GetNodeAt.
                point = this.m_treeViewTemplate.PointToClient(point);
                TreeNode newNode = this.m_treeViewTemplate.GetNodeAt(point);

                Color color = Color.FromArgb(51, 153, 255);
                if (newNode != null)
                {
                    newNode.BackColor = color;
                    newNode.ForeColor = Color.White;
                }

                // Stored even when null, so an empty spot leaves nothing to reset next time.
                m_preDragOverNode = newNode;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 新建文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonNewFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // Tries the plain localized name first. While a folder with that name exists, it
                // tries the numbered format with 2, 3 and so on.
                string name = CoreResources.String_NewFolder;
                string newFolderPath = this.m_templateFolderPath + Path.DirectorySeparatorChar + name;
                int index = 1;
                while (Directory.Exists(newFolderPath))
                {
                    index++;
                    name = string.Format(CoreResources.String_NewFolder_Number, index);
                    newFolderPath = this.m_templateFolderPath + Path.DirectorySeparatorChar + name;
                }

                if (!Directory.Exists(newFolderPath))
                {
                    try
                    {
                        // A failure to create the folder is logged. The existence check below then
                        // skips adding a node.
                        Directory.CreateDirectory(newFolderPath);
                    }
                    catch (System.Exception ex)
                    {
                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                    }

                }
                if (Directory.Exists(newFolderPath))
                {
                    string key = "Folder";
                    // The folder icon is added only when missing, for example when the tree
                    // started with no folders.
                    if (!this.m_imageListTemplate.Images.ContainsKey(key))
                    {
                        Image image = CoreResources.Image_TemplateFolderS;
                        this.m_imageListTemplate.Images.Add(key, image.Clone() as Image);
                        image.Dispose();
                    }
                    TreeNode newNode = new TreeNode();
                    // The new folder is added as a root node after any existing root templates,
                    // with its name as both Name and Text.
                    newNode = this.m_treeViewTemplate.Nodes.Add(name, name, key);
                    this.m_treeViewTemplate.SelectedNode = newNode;
                    this.m_treeViewTemplate.SelectedNode.SelectedImageKey = key;

                    // 让TreeView获得焦点，以便他能捕获键盘事件
                    this.m_treeViewTemplate.Focus();
                }
                this.ButtonEnabled();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 指定图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonAppointImage_Click(object sender, EventArgs e)
        {
            try
            {
                // Makes the selected node the one that the helper methods below read.
                this.m_dragNode = this.m_treeViewTemplate.SelectedNode;
                // 选中项不能是文件夹
                if (this.m_dragNode != null && this.m_dragNode.ImageKey != "Folder")
                {
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    // The file filter comes from a resource string. Only one image can be picked.
                    openFileDialog.Filter = CoreResources.String_ImageExtensionInTemplate;
                    openFileDialog.FilterIndex = 0;
                    openFileDialog.Multiselect = false;
                    openFileDialog.Title = CoreResources.String_AppointImage;

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // 选中图片的路径
                        string tempFile = openFileDialog.FileName;
                        // 选中图片的扩展名
                        string extension = Path.GetExtension(tempFile);
                        // 获取老图片存储的根路径
                        string oldFileopenFilePath = this.GetOldImageRootPath();
                        // 获取当前模板源图片的完整路径（路径＋文件名＋扩展名）
                        string oldFileopenFilePath1 = oldFileopenFilePath + this.m_dragNode.Text + extension;

                        // Choosing the file that is already in place does nothing.
                        if (tempFile != oldFileopenFilePath1)
                        {
                            // 移除老图片文件
                            this.RemoveImageFile(oldFileopenFilePath);
                            if (File.Exists(tempFile))
                            {
                                // The copy overwrites any existing file of that name, so the same
                                // extension can be chosen again.
                                File.Copy(tempFile, oldFileopenFilePath1, true);
                            }
                            if (File.Exists(oldFileopenFilePath1))
                            {
                                // The image is loaded from the copy, cloned into the list under
                                // the node's Name, and the node's Tag takes the new extension for
                                // later renames and moves.
                                Image image = Image.FromFile(oldFileopenFilePath1);
                                this.m_imageListTemplate.Images.Add(this.m_dragNode.Name, image.Clone() as Image);
                                this.m_dragNode.ImageKey = this.m_dragNode.Name;
                                this.m_dragNode.SelectedImageKey = this.m_dragNode.ImageKey;
                                this.m_dragNode.Tag = extension;
                                if (image != null)
                                {
                                    // Disposing releases the file lock that Image.FromFile holds,
                                    // so the copy can later be renamed, moved or deleted.
                                    image.Dispose();
                                    image = null;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除图片文件
        /// </summary>
        /// <param name="rootPath">路径</param>
        private void RemoveImageFile(string rootPath)
        {
            try
            {
                if (this.m_dragNode != null)
                {
                    string File = string.Empty;

                    // Tag holds the extension, so the path is, for example, root\Roads\Road.png.
                    File = rootPath + this.m_dragNode.Text + this.m_dragNode.Tag;

                    if (System.IO.File.Exists(File))
                    {
                        System.IO.File.Delete(File);
                        // The icon entry is removed only when the old file existed and was
                        // deleted.
                        if (this.m_imageListTemplate.Images.ContainsKey(this.m_dragNode.ImageKey))
                        {
                            this.m_imageListTemplate.Images.RemoveByKey(this.m_dragNode.ImageKey);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取老图片的存储路径
        /// </summary>
        /// <returns>老图片的存储路径</returns>
        private string GetOldImageRootPath()
        {
            string rootPath = string.Empty;

            try
            {
                if (this.m_dragNode != null)
                {
                    // 非根节点下的文件
                    if (this.m_dragNode.Parent != null)
                    {
                        // The path ends with a separator so callers can append name and extension
                        // directly. It stays empty when there is no current node.
                        rootPath = this.m_templateFolderPath + Path.DirectorySeparatorChar + this.m_dragNode.Parent.Text + Path.DirectorySeparatorChar;
                    }
                    else
                    {
                        rootPath = this.m_templateFolderPath + Path.DirectorySeparatorChar;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return rootPath;
        }

        private void m_treeViewTemplate_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete reuses the remove handler, including its confirmation box.
            if (e.KeyCode == Keys.Delete)
            {
                this.m_buttonRemove_Click(null, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the image list it owns.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and connects the tree's drag, click, edit and key
        /// events. The 8-bit colour depth set here is changed to 32-bit by the constructor, and
        /// Close is both the accept and cancel button, so Enter and Esc both close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_treeViewTemplate = new UITreeView();
            this.m_imageListTemplate = new ImageList(this.components);
            this.m_buttonRename = new UIButton();
            this.m_buttonRemove = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_buttonNewFolder = new UIButton();
            this.m_buttonAppointImage = new UIButton();
            this.SuspendLayout();
            // 
            // m_treeViewTemplate
            // 
            this.m_treeViewTemplate.AllowDrop = true;
            this.m_treeViewTemplate.HideSelection = false;
            this.m_treeViewTemplate.ImageIndex = 0;
            this.m_treeViewTemplate.ImageList = this.m_imageListTemplate;
            this.m_treeViewTemplate.LabelEdit = true;
            this.m_treeViewTemplate.Location = new Point(12, 12);
            this.m_treeViewTemplate.Name = "m_treeViewTemplate";
            this.m_treeViewTemplate.SelectedImageIndex = 0;
            this.m_treeViewTemplate.ShowRootLines = false;
            this.m_treeViewTemplate.Size = new System.Drawing.Size(407, 434);
            this.m_treeViewTemplate.TabIndex = 1;
            this.m_treeViewTemplate.DragLeave += new EventHandler(this.m_treeViewTemplate_DragLeave);
            this.m_treeViewTemplate.DragDrop += new DragEventHandler(this.m_treeViewTemplate_DragDrop);
            this.m_treeViewTemplate.MouseMove += new MouseEventHandler(this.m_treeViewTemplate_MouseMove);
            this.m_treeViewTemplate.DragEnter += new DragEventHandler(this.m_treeViewTemplate_DragEnter);
            this.m_treeViewTemplate.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.m_treeViewTemplate_NodeMouseClick);
            this.m_treeViewTemplate.BeforeLabelEdit += new NodeLabelEditEventHandler(this.m_treeViewTemplate_BeforeLabelEdit);
            this.m_treeViewTemplate.KeyDown += new KeyEventHandler(this.m_treeViewTemplate_KeyDown);
            this.m_treeViewTemplate.DragOver += new DragEventHandler(this.m_treeViewTemplate_DragOver);
            // 
            // m_imageListTemplate
            // 
            this.m_imageListTemplate.ColorDepth = ColorDepth.Depth8Bit;
            this.m_imageListTemplate.ImageSize = new System.Drawing.Size(16, 16);
            this.m_imageListTemplate.TransparentColor = Color.Transparent;
            // 
            // m_buttonRename
            // 
            this.m_buttonRename.Location = new Point(93, 452);
            this.m_buttonRename.Name = "m_buttonRename";
            this.m_buttonRename.Size = new System.Drawing.Size(75, 23);
            this.m_buttonRename.TabIndex = 3;
            this.m_buttonRename.Text = "Rename";
            this.m_buttonRename.UseVisualStyleBackColor = true;
            this.m_buttonRename.Click += new EventHandler(this.m_buttonRename_Click);
            // 
            // m_buttonRemove
            // 
            this.m_buttonRemove.Location = new Point(174, 452);
            this.m_buttonRemove.Name = "m_buttonRemove";
            this.m_buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.m_buttonRemove.TabIndex = 4;
            this.m_buttonRemove.Text = "Remove";
            this.m_buttonRemove.UseVisualStyleBackColor = true;
            this.m_buttonRemove.Click += new EventHandler(this.m_buttonRemove_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(344, 452);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Close";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonNewFolder
            // 
            this.m_buttonNewFolder.Location = new Point(12, 452);
            this.m_buttonNewFolder.Name = "m_buttonNewFolder";
            this.m_buttonNewFolder.Size = new System.Drawing.Size(75, 23);
            this.m_buttonNewFolder.TabIndex = 2;
            this.m_buttonNewFolder.Text = "NewFolder";
            this.m_buttonNewFolder.UseVisualStyleBackColor = true;
            this.m_buttonNewFolder.Click += new EventHandler(this.m_buttonNewFolder_Click);
            // 
            // m_buttonAppointImage
            // 
            this.m_buttonAppointImage.Location = new Point(255, 452);
            this.m_buttonAppointImage.Name = "m_buttonAppointImage";
            this.m_buttonAppointImage.Size = new System.Drawing.Size(75, 23);
            this.m_buttonAppointImage.TabIndex = 5;
            this.m_buttonAppointImage.Text = "AppointImage";
            this.m_buttonAppointImage.UseVisualStyleBackColor = true;
            this.m_buttonAppointImage.Click += new EventHandler(this.m_buttonAppointImage_Click);
            // 
            // _FormTemplateManager
            // 
            this.AcceptButton = this.m_buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(431, 487);
            this.Controls.Add(this.m_buttonAppointImage);
            this.Controls.Add(this.m_buttonNewFolder);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonRemove);
            this.Controls.Add(this.m_buttonRename);
            this.Controls.Add(this.m_treeViewTemplate);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormTemplateManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ThemeTemplateManager";
            this.ResumeLayout(false);
        }
    }
}
