/*
 * Lets the user browse a symbol library by group and pick one symbol, reported as an integer ID.
 * Setting SymbolLibrary hands the library to the nested SymbolListView and builds a tree of the
 * root group and its direct child groups. Selecting a tree node calls RefreshList, which passes
 * that node's group to the list view, where each symbol becomes one icon, with system default
 * entries first in the root group. Clicking an icon sets the list view's SymbolID, whose change
 * event this control re-raises. The ID is stored in a GeoStyle field chosen by library type, so
 * SymbolLibrary must be set before SymbolID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    internal partial class SymbolListControl :UIUserControl
    {
       
        /// <summary>
        /// 符号选择改变
        /// </summary>
        internal event SymbolIDChangedEventHandler SymbolIDChanged;

        /// <summary>
        /// The AfterSelect hook is added after InitializeComponent. Every node selection then
        /// rebuilds the list, including the one the SymbolLibrary setter makes in code.
        /// </summary>
        public SymbolListControl()
        {
            InitializeComponent();
            m_treeViewSymbolGroup.AfterSelect += new TreeViewEventHandler(m_treeViewSymbolGroup_AfterSelect);
           
        }

        /// <summary>
        /// 选择分组后，符号刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_treeViewSymbolGroup_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.RefreshList();
        }

        /// <summary>
        /// Re-raises the list view's event with the list view itself as sender, so handlers see the
        /// inner control as the source rather than this control.
        /// </summary>
        private void m_symbolListView_SymbolIDChanged(object sender, _SymbolIDChangedEventArgs e)
        {
            if (this.SymbolIDChanged != null)
            {
                this.SymbolIDChanged(sender, e);
            }
        }

        /// <summary>
        /// Shows the group attached to the selected tree node, or the root group when no node is
        /// selected. In that case the null SelectedNode makes the inner block throw, and the
        /// swallowed exception leaves group at the root. If the library is null, reading RootGroup
        /// throws and the outer catch turns the whole call into a no-op.
        /// </summary>
        public void RefreshList()
        {
            try
            {
                SuperMap.Data.SymbolGroup group = m_symbolListView.SymbolLibrary.RootGroup;

                try  // 考虑到treeListNode可能为null,所以加上try catch 
                {
                    TreeNode treeListNode = m_treeViewSymbolGroup.SelectedNode;
                    // A node whose Tag is not a SymbolGroup gives null here. The list view has
                    // already cleared its items when the fill step then throws on the null group,
                    // and the outer catch swallows it, so the list ends up empty.
                    group = treeListNode.Tag as SuperMap.Data.SymbolGroup;
                }
                catch
                {
                }

                m_symbolListView.RefreshList(group);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pass-through to the list view. Setting it does not select or scroll to the matching item
        /// until the next RefreshList. For a line, marker or fill library it raises SymbolIDChanged
        /// only when the stored ID changes.
        /// </summary>
        public int SymbolID
        {
            get
            {
                return m_symbolListView.SymbolID;
            }
            set
            {
                
                m_symbolListView.SymbolID = value; 
              
            }
        }

        /// <summary>
        /// Null when no item in the currently listed group carries the selected ID, for example
        /// after switching to a group that does not hold that symbol.
        /// </summary>
        public System.Drawing.Bitmap SymbolBitmap
        {
            get
            {
                return m_symbolListView.SymbolBitmap;
            }
        }

        /// <summary>
        /// Adds one node per direct child of parentGroup and tags it with that group, so
        /// RefreshList can read the group back from the selected node. Children of those children
        /// are not walked, so the tree holds only the root and one level below it.
        /// </summary>
        private void FillSymbolGroup(SuperMap.Data.SymbolGroup parentGroup, TreeNode parentNode)
        {
            TreeNode childNode = null;
            foreach (SuperMap.Data.SymbolGroup group in parentGroup.ChildGroups)
            {

                childNode = parentNode.Nodes.Add(group.Name);
                childNode.Tag = group;
            }
        }

        public SuperMap.Data.SymbolLibrary SymbolLibrary
        {
            get
            {
                return m_symbolListView.SymbolLibrary;
            }
            set
            {
                try { 
                // The library goes to the list view before the tree is rebuilt, because selecting
                // rootNode below fires AfterSelect and then RefreshList, which reads the library
                // back from the list view.
                m_symbolListView.SymbolLibrary = value;
                m_treeViewSymbolGroup.Nodes.Clear();
                // A null value makes this line throw. The catch then leaves the tree empty, while
                // the list view holds null and keeps its old items.
                SuperMap.Data.SymbolGroup rootGroup = m_symbolListView.SymbolLibrary.RootGroup;
                TreeNode rootNode = m_treeViewSymbolGroup.Nodes.Add(rootGroup.Name);
                rootNode.Tag = rootGroup;
                FillSymbolGroup(rootGroup, rootNode);
                // Selecting the root in code raises AfterSelect, so this assignment is what fills
                // the list with the root group's symbols.
                m_treeViewSymbolGroup.SelectedNode = rootNode;
                m_treeViewSymbolGroup.ExpandAll();
              
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 从ListView派生的符号显示列表控件
        /// </summary>
        private class SymbolListView : ListView
        {
            /// <summary>
            /// Icons are kept at 32x32 in 24-bit colour. One GeoStyle, with 28x28 markers, 1-unit
            /// lines and blue-on-white fills, is used both to render every preview and to hold the
            /// selected ID. The owning control's designer code later sets Alignment to Top,
            /// replacing the Left set here.
            /// </summary>
            public SymbolListView()
            {
                try
                {
                    m_imageList = new ImageList();
                    m_imageList.ImageSize = new Size(32, 32);
                    m_imageList.ColorDepth = ColorDepth.Depth24Bit;

                    this.Dock = DockStyle.Fill;
                    this.LargeImageList = m_imageList;
                    this.BorderStyle = BorderStyle.None;
                    this.MultiSelect = false;
                    this.LabelEdit = false;
                    this.HideSelection = false;
                    this.Alignment = ListViewAlignment.Left;
                    this.View = View.LargeIcon;
                    m_symbolLibrary = null;


                    m_geoStyle = new SuperMap.Data.GeoStyle();
                    m_geoStyle.MarkerSize = new SuperMap.Data.Size2D(28, 28);
                    m_geoStyle.LineWidth = 1;
                    m_geoStyle.FillBackColor = Color.White;
                    m_geoStyle.FillForeColor = Color.Blue;
                }
                catch
                {
                }
            }


            /// <summary>
            /// 符号选择改变时发生
            /// </summary>
            public event SymbolIDChangedEventHandler SymbolIDChanged;
           

            /// <summary>
            /// 当前选择的符号ID
            /// </summary>
            public int SymbolID
            {
                /*
                 * 获取符号的GeoStyle中对应的ID
                 */
                get
                {
                    // Reads whichever of the three ID fields matches the library's type. With a
                    // null library, or one of another type, it returns 0.
                    int id = 0;
                    if (m_symbolLibrary is SuperMap.Data.SymbolLineLibrary)
                    {
                        id = m_geoStyle.LineSymbolID;
                    }
                    else if (m_symbolLibrary is SuperMap.Data.SymbolMarkerLibrary)
                    {
                        id = m_geoStyle.MarkerSymbolID;
                    }
                    else if (m_symbolLibrary is SuperMap.Data.SymbolFillLibrary)
                    {
                        id = m_geoStyle.FillSymbolID;
                    }

                    return id;
                }

                /*
                 * 设置当前的符号ID
                 */
                set
                {
                    // Starts as true, so with a null or unrecognised library every assignment
                    // raises the event even though no field is written.
                    bool isSymbolChanged = true;
                    if (m_symbolLibrary is SuperMap.Data.SymbolLineLibrary)
                    {
                        isSymbolChanged = m_geoStyle.LineSymbolID != value;              // 这里主要考虑到OnClick事件重复的问题。
                        m_geoStyle.LineSymbolID = value;
                    }
                    else if (m_symbolLibrary is SuperMap.Data.SymbolMarkerLibrary)
                    {
                        isSymbolChanged = m_geoStyle.MarkerSymbolID != value;
                        m_geoStyle.MarkerSymbolID = value;
                    }
                    else if (m_symbolLibrary is SuperMap.Data.SymbolFillLibrary)
                    {
                        isSymbolChanged = m_geoStyle.FillSymbolID != value;
                        m_geoStyle.FillSymbolID = value;
                    }

                    // The event is raised only after the field holds the new value, so a handler
                    // that reads SymbolID sees the new ID.
                    if (isSymbolChanged && this.SymbolIDChanged != null)
                    {
                        this.SymbolIDChanged(this, new _SymbolIDChangedEventArgs(value));
                    }
                }
            }

            /// <summary>
            /// 当前对话框中当前符号的Bitmap
            /// </summary>
            public System.Drawing.Bitmap SymbolBitmap
            {
                get
                {
                    System.Drawing.Bitmap bitmap = null;
                    try
                    {

                        // Items are matched by their Tag, which is the symbol ID stored when the
                        // list was filled. If nothing matches, index stays -1, Images[-1] throws,
                        // and the catch returns null.
                        int index = -1;
                        foreach (ListViewItem item in this.Items)
                        {
                            if (item.Tag != null && Convert.ToInt32(item.Tag) == this.SymbolID)
                            {
                                index = item.ImageIndex;
                                break;
                            }
                        }
                        // Copies the image, so the bitmap given to the caller does not depend on
                        // the image list, which is cleared on the next refresh.
                        bitmap = new System.Drawing.Bitmap(m_imageList.Images[index]);
                    }
                    catch
                    {
                    }

                    return bitmap;
                }
            }

            /// <summary>
            /// 刷新组控件
            /// </summary>
            public void RefreshList(SuperMap.Data.SymbolGroup symbolGroup)
            {
                // Items and images are cleared together. Each fill method takes an item's
                // ImageIndex from Images.Count - 1 right after adding its image, so the two lists
                // stay paired.
                this.Items.Clear();
                m_imageList.Images.Clear();
                m_symbolGroup = symbolGroup;

                // With a null library, or one of another type, no fill method runs and the list
                // stays empty.
                if (m_symbolLibrary is SuperMap.Data.SymbolLineLibrary)
                {
                    this.FillLineSymbol(m_symbolGroup);
                }
                else if (m_symbolLibrary is SuperMap.Data.SymbolMarkerLibrary)
                {
                    this.FillMarkerSymbol(m_symbolGroup);
                }
                else if (m_symbolLibrary is SuperMap.Data.SymbolFillLibrary)
                {
                    this.FillFillSymbol(m_symbolGroup);
                }

                try
                {
                    // Clearing and re-adding the selection goes through OnSelectedIndexChanged.
                    // Setting the same ID again there raises no SymbolIDChanged, because the
                    // setter compares before raising.
                    this.SelectedIndices.Clear();
                    // IndexOf gives the ID's position among the group's own symbols. It does not
                    // count the default items that the fill methods put first in the root group.
                    int index = m_symbolGroup.IndexOf(this.SymbolID);
                    if (index >= 0)
                    {
                        // In the root group the list starts with default items: 1 for markers, 6
                        // for lines and 7 for fills. The group position is shifted by that count.
                        // For example, a line symbol at group position 2 sits at list index 2 + 6
                        // = 8.
                        if (m_symbolGroup == m_symbolLibrary.RootGroup && m_symbolLibrary is SuperMap.Data.SymbolMarkerLibrary)
                        {
                            index++;
                        }
                        else if (m_symbolGroup == m_symbolLibrary.RootGroup && m_symbolLibrary is SuperMap.Data.SymbolLineLibrary)
                        {
                            index += 6;    
                        }
                        else if (m_symbolGroup == m_symbolLibrary.RootGroup && m_symbolLibrary is SuperMap.Data.SymbolFillLibrary)
                        {
                            index += 7;                  
                        }
                        this.SelectedIndices.Add(index);
                        this.EnsureVisible(index);
                    }
                    else
                    {
                        // When the group does not hold the ID, the ID itself is used as the list
                        // position. This matches the root group's default items, whose Tag equals
                        // their position (0 to 5 for lines, 0 to 6 for fills, 0 for markers). A
                        // position beyond the list throws, and the catch leaves nothing selected.
                        this.SelectedIndices.Add(this.SymbolID);
                        this.EnsureVisible(this.SymbolID);
                    }
                    System.GC.Collect();  // 防止ImageList的对象不释放
                }
                catch
                {
                }
            }

            /// <summary>
            /// 改变事件
            /// </summary>
            /// <param name="e"></param>
            protected override void OnSelectedIndexChanged(EventArgs e)
            {
                // Turns a selection into SymbolID, which stores the ID and raises SymbolIDChanged.
                // A deselection, where the count is 0, changes nothing, so the previous ID is
                // kept.
                try
                {
                    base.OnSelectedIndexChanged(e);

                    if (this.SelectedIndices.Count > 0)
                    {
                        // Items without a Tag are resolved by their position in the group. Every
                        // item the fill methods below create gets a Tag, so for those the ID comes
                        // from the Tag branch.
                        if (this.SelectedItems[0].Tag == null)
                        {
                            int index = this.SelectedIndices[0] ;
                            this.SymbolID = m_symbolGroup[index].ID;
                        } 
                        else
                        {
                            this.SymbolID = Convert.ToInt32(this.SelectedItems[0].Tag);
                        }

                    }
                }
                catch
                {
                }
            }

            

            /// <summary>
            /// 符号库对象，一般情况下是指SymbolMarkerLibrary，SymbolLineLibrary，SymbolFillLibrary其中之一
            /// </summary>
            public SuperMap.Data.SymbolLibrary SymbolLibrary
            {
                get
                {
                    return m_symbolLibrary;
                }
                set
                {
                    // Setting the library does not refresh the list. RefreshList must still be
                    // called with a group, which the outer control does through tree selection.
                    m_symbolLibrary = value;
                }
            }

            /// <summary>
            /// 用线符号库的符号填充当前列表
            /// </summary>
            /// <param name="symbolGroup">组对象</param>
            private void FillLineSymbol(SuperMap.Data.SymbolGroup symbolGroup)
            {
                // Line previews are drawn along a horizontal segment from (0,8) to (31,8). In the
                // root group, six default entries with IDs 0 to 5 are first rendered through the
                // workspace resources. After them comes one entry per group symbol, drawn by the
                // symbol itself.
                Bitmap image = null;
                SuperMap.Data.GeoLine geoLine = new SuperMap.Data.GeoLine();
                SuperMap.Data.Point2Ds pnts = new SuperMap.Data.Point2Ds();
                pnts.Add(new SuperMap.Data.Point2D(0, 8));
                pnts.Add(new SuperMap.Data.Point2D(31, 8));
                geoLine.AddPart(pnts);
                geoLine.Style = m_geoStyle;
                geoLine.Style.LineWidth = 0.3;
                ListViewItem item = null;

                // Add Default Symbol
                if (m_symbolLibrary.RootGroup == symbolGroup)
                {
                    for (int index = 0; index < 6; index++)
                    {
                        image = new Bitmap(32, 32);
                        Graphics graphics = Graphics.FromImage(image);
                        geoLine.Style.LineSymbolID = index;      // Default Symbol id is index;
                        geoLine.Style.FillBackOpaque = true;
                        SuperMap.Data.Workspace workspace = SuperMap.Desktop.Application.ActiveApplication.Workspace;
                        SuperMap.Data.Toolkit.Draw(geoLine, workspace.Resources, graphics);
                        graphics.Dispose();

                        m_imageList.Images.Add(image);
                        int imageIndex = m_imageList.Images.Count - 1;
                        item = this.Items.Add("System " + index.ToString());
                        item.Tag = geoLine.Style.LineSymbolID;
                        item.ImageIndex = imageIndex;
                    }
                }

                // Add custom symbols
                SuperMap.Data.SymbolLine symbolLine = null;
                for (int index = 0; index < symbolGroup.Count; index++)
                {
                    symbolLine = symbolGroup[index] as SuperMap.Data.SymbolLine;
                    image = new Bitmap(32, 16);
                    symbolLine.Draw(image, geoLine);

                    m_imageList.Images.Add(image);
                    int imageIndex = m_imageList.Images.Count - 1;
                    item = this.Items.Add(symbolLine.Name);
                    item.Tag = symbolGroup[index].ID;
                    item.ImageIndex = imageIndex;
                }
            }

            /// <summary>
            /// 用点符号库的符号填充当前列表
            /// </summary>
            /// <param name="symbolGroup">组对象</param>
            private void FillMarkerSymbol(SuperMap.Data.SymbolGroup symbolGroup)
            {
                Bitmap image = null;
                // Markers are previewed at point (16,16), the centre of a 32x32 bitmap. The root
                // group gets one default entry, with ID 0, ahead of the group's own symbols.
                SuperMap.Data.GeoPoint geoLine = new SuperMap.Data.GeoPoint(16, 16);
                geoLine.Style = m_geoStyle;
                SuperMap.Data.SymbolMarker m_Markder = null;

                ListViewItem item = null;

                // 增加系统默认符号
                if (m_symbolLibrary.RootGroup == symbolGroup)
                {
                    image = new Bitmap(32, 32);
                    Graphics graphics = Graphics.FromImage(image);
                    geoLine.Style.MarkerSymbolID = 0;
                    geoLine.Style.MarkerSize = new SuperMap.Data.Size2D(1, 1);      // 让0符号为系统默认点
                    SuperMap.Data.Workspace workspace = SuperMap.Desktop.Application.ActiveApplication.Workspace;
                    SuperMap.Data.Toolkit.Draw(geoLine, workspace.Resources, graphics);
                    graphics.Dispose();

                    m_imageList.Images.Add(image);
                    int imageIndex = m_imageList.Images.Count - 1;
                    item = this.Items.Add("System_marker");
                    item.Tag = geoLine.Style.MarkerSymbolID;
                    item.ImageIndex = imageIndex;
                }

                // 增加所有用户符号
                for (int i = symbolGroup.Count, j = 0; j < i; j++)
                {
                    m_Markder = symbolGroup[j] as SuperMap.Data.SymbolMarker;
                    image = new Bitmap(32, 32);

                    m_Markder.Draw(image, geoLine);     // 新绘制方法
                    m_imageList.Images.Add(image);
                    int imageIndex = m_imageList.Images.Count - 1;
                    item = this.Items.Add(m_Markder.Name);
                    item.Tag = symbolGroup[j].ID;
                    item.ImageIndex = imageIndex;
                }
            }

            /// <summary>
            /// 用面符号库的符号填充当前列表
            /// </summary>
            /// <param name="symbolGroup">组对象</param>
            private void FillFillSymbol(SuperMap.Data.SymbolGroup symbolGroup)
            {
                // Fill previews are drawn inside a closed square from (0,0) to (31,31). In the
                // root group, seven default entries with IDs 0 to 6 come first, each drawn with
                // the same LineSymbolID for the outline.
                SuperMap.Data.GeoRegion geoRegion = new SuperMap.Data.GeoRegion();
                SuperMap.Data.Point2Ds pnts = new SuperMap.Data.Point2Ds();
                pnts.Add(new SuperMap.Data.Point2D(0, 0));
                pnts.Add(new SuperMap.Data.Point2D(0, 31));
                pnts.Add(new SuperMap.Data.Point2D(31, 31));
                pnts.Add(new SuperMap.Data.Point2D(31, 0));
                pnts.Add(new SuperMap.Data.Point2D(0, 0));
                geoRegion.AddPart(pnts);
                geoRegion.Style = m_geoStyle;
                Bitmap image = null;
                ListViewItem item = null;
                SuperMap.Data.SymbolFill symbolFill = null;

                // Add Default Symbol
                if (m_symbolLibrary.RootGroup == symbolGroup)
                {
                    for (int index = 0; index < 7; index++)
                    {
                        image = new Bitmap(32, 16);
                        Graphics graphics = Graphics.FromImage(image);
                        geoRegion.Style.FillSymbolID = index;

                        geoRegion.Style.LineSymbolID = 5;
                        SuperMap.Data.Workspace workspace = SuperMap.Desktop.Application.ActiveApplication.Workspace;
                        SuperMap.Data.Toolkit.Draw(geoRegion, workspace.Resources, graphics);
                        graphics.Dispose();
                        m_imageList.Images.Add(image);

                        int imageIndex = m_imageList.Images.Count - 1;
                        item = this.Items.Add("System " + index.ToString());
                        item.Tag = geoRegion.Style.FillSymbolID;
                        item.ImageIndex = imageIndex;
                    }
                }

                // Add Custom Symbol
                for (int index = 0, count = symbolGroup.Count; index < count; index++)
                {
                    symbolFill = symbolGroup[index] as SuperMap.Data.SymbolFill;
                    image = new Bitmap(32, 32);

                    symbolFill.Draw(image, geoRegion);   // 新绘制方法
                    m_imageList.Images.Add(image);

                    int imageIndex = m_imageList.Images.Count - 1;
                    item = this.Items.Add(symbolFill.Name);
                    item.Tag = symbolGroup[index].ID;
                    item.ImageIndex = imageIndex;
                }
            }
      
            /// <summary>
            /// Used by all three fill methods for drawing, and also the store for the selected ID
            /// through its LineSymbolID, MarkerSymbolID or FillSymbolID field.
            /// </summary>
            private SuperMap.Data.GeoStyle m_geoStyle;     // 用于绘制符号的GeoStyle
            private ImageList m_imageList;                 // 符号库的列表
            /// <summary>
            /// The group currently listed. OnSelectedIndexChanged and the selection step of
            /// RefreshList resolve positions against it.
            /// </summary>
            private SuperMap.Data.SymbolGroup m_symbolGroup;     // 显示当前分组的内容
            private SuperMap.Data.SymbolLibrary m_symbolLibrary; // 符号库对象

           
        }

       
       
    }
}
