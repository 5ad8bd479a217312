/*
 * Shows the symbols of one symbol group from a marker, line or fill library as a virtual-mode
 * ListView, drawing a preview bitmap for each symbol and keeping the chosen symbol ID in a shared
 * GeoStyle. Setting Resources and SymbolType first lets the SymbolLibrary property resolve and
 * sizes the image lists. Setting SymbolGroup or Filter, or calling ChangeViewType, then runs
 * RefreshSymbolList: it clears the images and items, adds the built-in "System n" entries for a
 * root group, then adds one entry for each group symbol that matches the regex filter. Each item
 * keeps its symbol ID in Tag, and a selection writes that ID into the style through SymbolID,
 * which raises SymbolIDChanged. Static drawing helpers render previews for other callers as well,
 * and three static lists keep the recently used IDs for each symbol type.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SuperMap.Data;
using System.Text.RegularExpressions;
using StringAlignment = System.Drawing.StringAlignment;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 系统符号发布 ListView
    /// </summary>
    /// <seealso cref="System.Windows.Forms.ListView" />
    internal class _SymbolListView : ListView
    {
        /// <summary>
        /// Raised by the SymbolID setter after the style's ID field for the current symbol type has
        /// been written; the event arguments carry the new ID.
        /// </summary>
        public event SymbolIDChangedEventHandler SymbolIDChanged;
        /// <summary>
        /// Pixel edge of the large icons; line symbols use twice this width, so a large line
        /// preview is 96 by 48.
        /// </summary>
        private const int LargeImageSize = 48;
        private const int SmallImageSize = 32;
        private const int DetailImageSize = 32;
        /// <summary>
        /// Upper bound on the length of each recently-used list kept by FillCurrentSelSymbol.
        /// </summary>
        private const int nRecentlySelSymbols = 8;
        // 三种视图类型的ImageList
        private ImageList m_imageListLarge;
        private ImageList m_imageListSmall;
        private ImageList m_imageListDetail;
        //记录原始符号
        //用于在ListView窗体一出来就选中原始符号并能看到原始符号
        public int m_OriginSelID;
        /// <summary>
        /// Backing store for virtual mode. VirtualListSize is set from its count, and the selection
        /// handlers index it with SelectedIndices, so its order must match the ListView positions
        /// exactly.
        /// </summary>
        public List<ListViewItem> m_listViewItems;
        /// <summary>
        /// These lists are static, so the recent marker, line and fill IDs are shared by every
        /// instance of this view. Each list is kept newest first and capped at nRecentlySelSymbols.
        /// </summary>
        public static List<int> m_listRecentlySelMarkerSymbolID = new List<int>();
        public static List<int> m_listRecentlySelLineSymbolID = new List<int>();
        public static List<int> m_listRecentlySelFillSymbolID = new List<int>();
        // 绘制符号时使用的风格
        private GeoStyle m_geoStyle;

        #region "构造函数和图像相关函数"
        /// <summary>
        /// Maps an image type to its square edge in pixels: 48 for large, 32 for small, detail and
        /// tile. An image type not listed in the switch leaves the result at 0.
        /// </summary>
        internal static int GetImageSize(ImageType imageType)
        {
            int iSize = 0;
            switch (imageType)
            {
                case ImageType.LargeImage:
                    iSize = LargeImageSize;
                    break;
                case ImageType.SmallImage:
                    iSize = SmallImageSize;
                    break;
                case ImageType.DetailImage:
                case ImageType.TileImage:
                    iSize = DetailImageSize;
                    break;
            }

            return iSize;
        }

        //系统符号链库窗口关闭
        public event EventHandler SysmbolListViewClosed;

        //系统符号库构造函数
        public _SymbolListView()
        {
            // Any failure while the lists or the control are being set up is swallowed, so the
            // control can be left partly initialized.
            try
            {
                // Initialize Class Member Variables.
                this.m_curSymbolGroup = null;
                this.m_filter = String.Empty;
                this.m_symbolType = _SymbolType.None;
                // Create ImageLists
                this.m_imageListLarge = new ImageList();
                // 24-bit images of 48 by 48; the SymbolType setter later widens these lists for
                // line symbols.
                this.m_imageListLarge.ImageSize = new Size(_SymbolListView.LargeImageSize, _SymbolListView.LargeImageSize);
                this.m_imageListLarge.ColorDepth = ColorDepth.Depth24Bit;

                this.m_imageListSmall = new ImageList();
                // Same 32 pixels as SmallImageSize, written as a literal here and in the detail
                // list below.
                this.m_imageListSmall.ImageSize = new Size(32, 32);
                this.m_imageListSmall.ColorDepth = ColorDepth.Depth24Bit;

                this.m_imageListDetail = new ImageList();
                this.m_imageListDetail.ImageSize = new Size(32, 32);
                this.m_imageListDetail.ColorDepth = ColorDepth.Depth24Bit;

                // Initialize the ListView
                this.LargeImageList = this.m_imageListLarge;
                // Only the large and small lists are attached here; m_imageListDetail is attached
                // by ChangeViewType for the details, list and tile views.
                this.SmallImageList = this.m_imageListSmall;
                this.MultiSelect = true;
                this.LabelEdit = false;
                this.HideSelection = false;
                this.Alignment = ListViewAlignment.Left;
                this.View = View.LargeIcon;
                // Initialize the Style
                this.m_resources = null;
                // The shared style that the list previews are drawn with, and whose marker, line
                // and fill symbol ID fields hold the current selection.
                this.m_geoStyle = CommonToolkit.GeoStyleWrap.DefaultGeoStyle;
                // In virtual mode the items are not held in the Items collection; the count comes
                // from VirtualListSize and the item data from m_listViewItems.
                this.VirtualMode = true;
                this.m_listViewItems = new List<ListViewItem>();
                this.m_displaySymbolName = true;

                // A double click raises SysmbolListViewClosed, but only when something is
                // selected.
                this.MouseDoubleClick += new MouseEventHandler(_SymbolListView_MouseDoubleClick);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 默认GeoStyle
        /// </summary>
        public GeoStyle DefaultStyle
        {
            get
            {
                // Returns the shared style itself, so the caller sees the selected IDs and any
                // sizes written into it while previews were drawn.
                return m_geoStyle;
            }
        }

        /// <summary>
        /// 符号ID
        /// </summary>
        public int SymbolID
        {
            get
            {
                // Returns -1 when no symbol type is set; otherwise it reads the style's ID field
                // that matches the current type.
                int id = -1;
                switch (m_symbolType)
                {
                    case _SymbolType.Marker:
                        id = m_geoStyle.MarkerSymbolID;
                        break;

                    case _SymbolType.Line:
                        id = m_geoStyle.LineSymbolID;
                        break;

                    case _SymbolType.Fill:
                        id = m_geoStyle.FillSymbolID;
                        break;
                }

                return id;
            }
            set
            {
                //  当 SymbolID（符号所对应的ID）与原值不一致时触发事件
                bool bEvent = false;

                // Writes only the ID field for the current type. With type None nothing is written
                // and no event is raised.
                switch (m_symbolType)
                {
                    case _SymbolType.Marker:
                        // A value of 0 is written and reported even when it is unchanged, so
                        // selecting symbol 0 again still raises SymbolIDChanged; any other
                        // unchanged value is ignored.
                        if (m_geoStyle.MarkerSymbolID != value || value == 0)
                        {
                            m_geoStyle.MarkerSymbolID = value;
                            bEvent = true;
                        }
                        break;

                    case _SymbolType.Line:
                        if (m_geoStyle.LineSymbolID != value || value == 0)
                        {
                            m_geoStyle.LineSymbolID = value;
                            bEvent = true;
                        }
                        break;

                    case _SymbolType.Fill:
                        if (m_geoStyle.FillSymbolID != value || value == 0)
                        {
                            m_geoStyle.FillSymbolID = value;
                            bEvent = true;
                        }
                        break;
                }
                // The event is raised once for each effective write, after the style already holds
                // the new ID, so handlers can read DefaultStyle or SymbolID.
                if (bEvent && SymbolIDChanged != null)
                {
                    this.SymbolIDChanged(this, new _SymbolIDChangedEventArgs(value));
                }
            }
        }

        //将所选择的符号添加到最近使用符号的集合中
        public void FillSelSymbolToRecentlyUsedList(int symbolID)
        {
            try
            {
                // Picks the recent list for the current type; with type None the ID is not
                // recorded, and every error is swallowed.
                switch (m_symbolType)
                {
                    case _SymbolType.Marker:
                        FillCurrentSelSymbol(m_listRecentlySelMarkerSymbolID, symbolID);
                        break;

                    case _SymbolType.Line:
                        FillCurrentSelSymbol(m_listRecentlySelLineSymbolID, symbolID);
                        break;

                    case _SymbolType.Fill:
                        FillCurrentSelSymbol(m_listRecentlySelFillSymbolID, symbolID);
                        break;
                }
            }
            catch
            {
            }
        }

        //补足最近使用的符号集合函数
        private void FillCurrentSelSymbol(List<int> m_listSymbolID, int symbolID)
        {
            try
            {
                // An ID is recorded only when the current library finds it. SymbolLibrary is null
                // while Resources or SymbolType is unset; the exception that follows is swallowed,
                // and nothing is recorded.
                Symbol symbol = SymbolLibrary.FindSymbol(symbolID);
                if (symbol != null)
                {
                    // An existing copy is removed first, so a repeated ID moves to the front
                    // instead of appearing twice.
                    if (m_listSymbolID.Contains(symbolID))
                        m_listSymbolID.Remove(symbolID);
                    // Drops the oldest entry so the list stays at eight. Example: with eight IDs
                    // and a new ID, index 7 is removed and the new ID is inserted at 0, which
                    // leaves eight. When the ID was already present, the Remove above has already
                    // made room.
                    if (m_listSymbolID.Count >= nRecentlySelSymbols)
                        m_listSymbolID.RemoveAt(nRecentlySelSymbols - 1);
                    m_listSymbolID.Insert(0, symbolID);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据要求获取已经存在的 ImageList
        /// 不要轻易调用此函数
        /// </summary>
        /// <param name="imageType">需要获取的 ImageList 类型</param>
        /// <returns></returns>
        internal ImageList GetImageList(ImageType imageType)
        {
            // Tile shares the detail list; an image type not listed returns null.
            ImageList iList = null;
            try
            {
                switch (imageType)
                {
                    case ImageType.LargeImage:
                        iList = this.m_imageListLarge;
                        break;
                    case ImageType.SmallImage:
                        iList = this.m_imageListSmall;
                        break;
                    case ImageType.DetailImage:
                    case ImageType.TileImage:
                        iList = this.m_imageListDetail;
                        break;
                }
            }
            catch
            {
            }
            return iList;
        }

        /// <summary>
        /// 为所有显示符号创建图片
        /// </summary>
        private void BuildImageList(ImageType imageType)
        {
            // Only fetches the list for the type; it adds no images.
            this.GetImageList(imageType);
        }

        /// <summary>
        /// 获取符号图片
        /// </summary>
        /// <param name="imageType">图片类型</param>
        /// <returns></returns>
        public Bitmap GetSymbolBitmap(ImageType imageType)
        {
            Bitmap bitmap = null;
            try
            {
                // The image is looked up at the current ID's position in the library's root group,
                // not at the matching item's ImageIndex.
                ImageList imageList = this.GetImageList(imageType);

                // 获取符号ID，得到索引值
                int nIndex = SymbolLibrary.RootGroup.IndexOf(this.SymbolID);

                // 如果 ImageList 中没有图片，则建立图片
                if (imageList.Images.Count == 0)
                {
                    this.BuildImageList(imageType);
                }
                // new Bitmap(Image) gives the caller a separate bitmap. If the list is still empty
                // or the index is out of range, the indexer throws and the method returns null.
                bitmap = new Bitmap(imageList.Images[nIndex]);
            }
            catch
            {
            }

            return bitmap;
        }
        #endregion

        /// <summary>
        /// 更新 ListView 控件的显示
        /// </summary>
        public void UpdateSymbolImage()
        {
            try
            {
                // 所选符号的索引值
                int iIndex = -1;
                // Finds the image slot of the item whose Tag holds the current ID. Tag is a boxed
                // int, so Equals compares the values.
                foreach (ListViewItem item in m_listViewItems)
                {
                    // Group items carry a SymbolGroup in Tag and never match an ID.
                    if (item.Tag != null && item.Tag.Equals(this.SymbolID))
                    {
                        iIndex = item.ImageIndex;
                        break;
                    }
                }
                // The current ID is looked up in the library for the current type, so Resources
                // and SymbolType must already be set.
                Symbol symbol = SymbolLibrary.FindSymbol(this.SymbolID);
                // Stops when the current ID has no item in the current list, for example because
                // it was filtered out, or when the library does not find it.
                if (iIndex < 0 || symbol == null)
                {
                    return;
                }

                // A list is redrawn only if it already holds images, because RefreshSymbolList
                // fills only the list for the current view.
                if (m_imageListLarge.Images.Count > 0)
                {
                    Bitmap bmp;

                    int iSize = _SymbolListView.GetImageSize(ImageType.LargeImage);

                    Size size = new Size(iSize, iSize);
                    // Line previews are twice as wide as they are tall, which matches the widened
                    // image lists set by SymbolType; for example, 96 by 48 for large icons.
                    if (m_symbolType == _SymbolType.Line)
                    {
                        size = new Size(iSize * 2, iSize);
                    }

                    // Redrawn with m_geoStyle through the list-sizing overload, so the preview
                    // follows the style's current colours and settings.
                    bmp = _SymbolListView.SymbolToBitmap(symbol, m_geoStyle, size, true);

                    // Replacing the image in place at iIndex keeps every item's ImageIndex valid.
                    m_imageListLarge.Images[iIndex] = bmp;
                }

                // Same redraw for the small list, at 32 pixels, or 64 by 32 for lines.
                if (m_imageListSmall.Images.Count > 0)
                {
                    int iSize = _SymbolListView.GetImageSize(ImageType.SmallImage);

                    Size size = new Size(iSize, iSize);
                    if (m_symbolType == _SymbolType.Line)
                    {
                        size = new Size(iSize * 2, iSize);
                    }

                    m_imageListSmall.Images[iIndex] = _SymbolListView.SymbolToBitmap(symbol, m_geoStyle, size, true);
                }

                // Same redraw for the detail list that the details, list and tile views use.
                if (m_imageListDetail.Images.Count > 0)
                {
                    int iSize = _SymbolListView.GetImageSize(ImageType.DetailImage);

                    Size size = new Size(iSize, iSize);
                    if (m_symbolType == _SymbolType.Line)
                    {
                        size = new Size(iSize * 2, iSize);
                    }

                    m_imageListDetail.Images[iIndex] = _SymbolListView.SymbolToBitmap(symbol, m_geoStyle, size, true);
                }

                // Repaints so the new image shows at once.
                this.Invalidate();
            }
            catch
            {
            }
        }

        #region 符号分组相关函数
        // 当前符号分组
        private SymbolGroup m_curSymbolGroup;

        /// <summary>
        /// 获取或设置符号组
        /// </summary>
        public SymbolGroup SymbolGroup
        {
            // Returns the group that is on display, which may be null before a group has been
            // assigned.
            get { return m_curSymbolGroup; }
            // A rebuild happens only when a different group object is assigned; assigning the same
            // group again does nothing, so call RefreshSymbolList to force a rebuild.
            set
            {
                // 如果对象不相同，重新建立对象
                if (m_curSymbolGroup != value)
                {
                    m_curSymbolGroup = value;
                    OnSymbolGroupChanged();
                }
            }
        }

        /// <summary>
        /// 重新初始化符号列表
        /// </summary>
        private void OnSymbolGroupChanged()
        {
            try
            {
                this.RefreshSymbolList();
            }
            catch
            {
            }
        }
        #endregion

        #region 文本框过滤
        private string m_filter;

        /// <summary>
        /// 符号过滤器，用于过滤只符合正则表达式的符号
        /// </summary>
        public string Filter
        {
            // The constructor sets the filter to an empty string, which means no filtering.
            get { return m_filter; }
            set
            {
                bool bEvent = false;
                // Null is ignored and keeps the old filter, and an equal string causes no rebuild.
                // Any other string, including an empty one, replaces the filter and rebuilds the
                // list.
                if (value != null && !value.Equals(m_filter))
                {
                    m_filter = value;
                    bEvent = true;
                }
                if (bEvent)
                    this.OnFilterChanged();
            }
        }

        /// <summary>
        /// 过滤字符串改变时调用
        /// </summary>
        private void OnFilterChanged()
        {
            // The filter is applied only while the list is rebuilt, so a change always goes
            // through a full refresh.
            this.RefreshSymbolList();
        }

        /// <summary>
        /// 刷新显示的符号列表
        /// </summary>
        public void RefreshSymbolList()
        {
            try
            {
                // Uses the image type of the current View, so after a view change the list must be
                // refreshed, as ChangeViewType does.
                this.RefreshSymbolList(m_curSymbolGroup, this.m_filter, this.GetProperImageType());
            }
            catch
            {
            }
        }
        #endregion
        #region "加载系统符号"
        //刷新ListView
        private void RefreshSymbolList(SymbolGroup symbolGroup, string strFilter, ImageType imageType)
        {
            // The steps run in order: clear the images and items, rebuild them, size the virtual
            // list, then restore the selection of m_OriginSelID.
            try
            {
                // 清除所有的图片和 ListViewItem
                this.m_imageListLarge.Images.Clear();
                // The lists of all three view types are cleared, not only the list for the current
                // view, so UpdateSymbolImage later finds only the rebuilt one filled.
                this.m_imageListSmall.Images.Clear();
                this.m_imageListDetail.Images.Clear();
                this.m_listViewItems.Clear();
                // VirtualListSize drops to 0 before the item list is rebuilt, so the control is
                // not asked for positions that no longer exist.
                this.VirtualListSize = 0;

                // Forces a garbage collection after the old images are dropped.
                GC.Collect();

                // 在 ListView 上一次只显示一个符号组的图片
                this.m_curSymbolGroup = symbolGroup;
                // The field is set again here because this private overload can be called with any
                // group.
                this.FillCurGroupSymbol(this.m_curSymbolGroup, strFilter, imageType);

                // Exposes exactly the items just built; symbols the filter rejected have no item.
                this.VirtualListSize = this.m_listViewItems.Count;
                this.SelectedIndices.Clear();
                // Selects the first item whose Tag equals m_OriginSelID and scrolls it into view;
                // if no item matches, nothing stays selected.
                for (int i = 0; i < this.Items.Count; i++)
                {
                    if (this.Items[i].Tag.Equals(m_OriginSelID))
                    {
                        this.SelectedIndices.Add(i);
                        this.EnsureVisible(i);
                        break;
                    }
                }
                // The focused item follows the restored selection, so keyboard navigation starts
                // there.
                if (this.SelectedIndices.Count > 0)
                    this.FocusedItem = this.Items[this.SelectedIndices[0]];
            }
            catch
            {
            }
        }

        /// <summary>
        /// 生成符号草图时所使用的点
        /// </summary>
        /// <param name="symbolType">符号类型</param>
        /// <param name="size">符号大小</param>
        /// <returns></returns>
        internal static Point2Ds SymbolVertexs(_SymbolType symbolType, Size size)
        {
            // Builds the sample geometry in the bitmap's pixel coordinates; type None returns
            // null.
            Point2Ds points = null;
            try
            {
                switch (symbolType)
                {
                    case _SymbolType.Marker:
                        // Marker: a single point at the centre, computed with integer halves; a 48
                        // by 48 bitmap gives (24, 24).
                        points = new Point2Ds(new Point2D[] { 
                                                new Point2D(size.Width/2, size.Height/2) });
                        break;

                    case _SymbolType.Line:
                        // Line: a horizontal segment across the full width at mid height; a 96 by
                        // 48 bitmap gives (0, 24) to (96, 24).
                        points = new Point2Ds();
                        points.Add(new Point2D(0, size.Height / 2));
                        points.Add(new Point2D(size.Width, size.Height / 2));
                        break;

                    case _SymbolType.Fill:
                        // Fill: a closed ring, inset by 2 pixels at the top and left and by 3 at
                        // the bottom and right, with the first point repeated to close it. A 32 by
                        // 32 bitmap gives (2,2), (2,29), (29,29), (29,2), (2,2).
                        points = new Point2Ds(new Point2D[] { 
                                                new Point2D(2, 2), 
                                                new Point2D(2, size.Height-3), 
                                                new Point2D(size.Width-3, size.Height-3),  
                                                new Point2D(size.Width-3, 2),
                                                new Point2D(2, 2) });
                        break;
                }
            }
            catch
            {
            }
            return points;
        }

        /// <summary>
        /// 获取符号的类型
        /// </summary>
        /// <param name="symbol">符号</param>
        /// <returns></returns>
        internal static _SymbolType GetSymbolType(Symbol symbol)
        {
            // 3D markers are grouped with markers. Any other symbol, including null, gives None.
            _SymbolType symbolType = _SymbolType.None;
            try
            {
                if (symbol is SymbolMarker || symbol is SymbolMarker3D)
                {
                    symbolType = _SymbolType.Marker;
                }
                else if (symbol is SymbolLine)
                {
                    symbolType = _SymbolType.Line;
                }
                else if (symbol is SymbolFill)
                {
                    symbolType = _SymbolType.Fill;
                }
            }
            catch
            {
            }

            return symbolType;
        }

        /// <summary>
        /// 通过符号和Style绘制符号
        /// </summary>
        /// <param name="symbol">符号</param>
        /// <param name="geoStyle">GeoStyle</param>
        /// <param name="isSymbol">是否是系统符号</param>
        /// <param name="size">大小</param>
        /// <returns></returns>
        internal static Bitmap SymbolToBitmap(Symbol symbol, GeoStyle geoStyle, Size size, bool isSymbol)
        {
            // Derives the type from the symbol itself and chooses the matching sample points, so
            // callers do not pass points.
            Bitmap bitmap = null;
            try
            {
                // 获取当前符号类型
                _SymbolType symbolType = GetSymbolType(symbol);

                // 获取显示符号的图片的点串
                Point2Ds points = SymbolVertexs(symbolType, size);

                // A failure in either helper leaves the result null.
                bitmap = _SymbolListView.SymbolToBitmap(symbol, size, isSymbol, points, geoStyle);
            }
            catch
            {
            }
            return bitmap;
        }

        /// <summary>
        /// Draws the preview through Toolkit.Draw with a Resources object instead of symbol.Draw.
        /// FillCurGroupSymbol uses it for line symbols when Resources is set.
        /// </summary>
        internal static Bitmap SymbolToBitmap(Symbol symbol, GeoStyle geoStyle, Size size, Resources resource)
        {
            // The bitmap is created before the try, so a blank bitmap of the requested size is
            // returned even when drawing fails.
            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            try
            {
                // 获取当前符号类型
                _SymbolType symbolType = GetSymbolType(symbol);

                // 获取显示符号的图片的点串
                Point2Ds points = SymbolVertexs(symbolType, size);

                // Converts the height to millimetres: pixels divided by dots per inch, times 25.4.
                // Example at 96 dpi: 48 / 96 * 25.4 = 12.7 mm.
                double verticalTemp = size.Height / bitmap.VerticalResolution * 25.4;
                // A width larger than the bitmap height in millimetres is clamped to that height.
                // A smaller width is scaled by pixels per millimetre, so with 12.7 mm and 48
                // pixels a width of 1 becomes about 3.78.
                if (geoStyle.LineWidth > verticalTemp)
                {
                    geoStyle.LineWidth = verticalTemp;
                }
                else
                {
                    geoStyle.LineWidth = geoStyle.LineWidth / verticalTemp * size.Height;
                }

                // The sample points are wrapped in a GeoLine so that Toolkit.Draw can render them
                // with the style.
                GeoLine l = new GeoLine();
                l.AddPart(points);
                l.Style = geoStyle;
                // The geometry's style is set for opaque fill background, a 0.1 line width and the
                // symbol's ID as line symbol, so this overload suits line symbols.
                l.Style.FillBackOpaque = true;
                l.Style.LineWidth = 0.1;
                l.Style.LineSymbolID = symbol.ID;
                // This Graphics is used only for the background fill and is disposed after the
                // draw.
                Graphics graphics = Graphics.FromImage(bitmap);
                // Painting the bitmap with the window colour first makes the preview match the
                // list background.
                graphics.FillRectangle(new SolidBrush(SystemColors.Window), new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                // Toolkit draws onto the bitmap itself, not through the Graphics above.
                Toolkit.Draw(l, resource, bitmap);
                graphics.Dispose();
            }
            catch
            {
            }
            return bitmap;
        }

        /// <summary>
        /// 通过符号和Style绘制符号
        /// </summary>
        /// <param name="symbol">符号</param>
        /// <param name="isSymbol">是否是系统符号</param>
        /// <param name="size">大小</param>
        /// <param name="points">符号的点串</param>
        /// <param name="geoStyle">geoStyle</param>
        /// <returns></returns>
        internal static Bitmap SymbolToBitmap(Symbol symbol,
            Size size, bool isSymbol, Point2Ds points, GeoStyle geoStyle)
        {
            // The bitmap is created before the try, so a blank bitmap of the requested size comes
            // back even when drawing fails.
            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            try
            {
                // 绘制背景
                bool drawBorder = (symbol is SymbolFill);
                // Fill previews get a one-pixel border; every preview gets the inner
                // window-coloured frame.
                _SymbolListView.DrawBackground(bitmap, drawBorder);

                // 使用默认的 Style 绘制符号
                double smallerSize = size.Width > size.Height ? size.Height : size.Width;
                // isSymbol selects list-preview sizing. False, as DrawSymbol passes, scales the
                // style's own size to fit the bitmap.
                if (isSymbol)
                {
                    if (symbol is SymbolMarker)
                    {
                        SymbolMarker marker = symbol as SymbolMarker;
                        // A marker made of a single icon or bitmap stroke is drawn at half the
                        // smaller side, and other markers fill that side. Example: a 48 by 48
                        // bitmap gives 24 for an icon marker and 48 for the others.
                        if (marker.Count == 1 && (marker[0].Type == StrokeType.Icon || marker[0].Type == StrokeType.Bitmap))
                        {
                            geoStyle.MarkerSize = new Size2D(smallerSize / 2, smallerSize / 2);
                        }
                        else
                        {
                            geoStyle.MarkerSize = new Size2D(smallerSize, smallerSize);
                        }
                    }
                    else if (symbol is SymbolMarker3D)
                    {
                        // 3D markers always use the full smaller side.
                        geoStyle.MarkerSize = new Size2D(smallerSize, smallerSize);
                    }
                }
                else
                {
                    //将大小设置为比符号列表显示的符号稍大一点的大小
                    double horizontalTemp = size.Width / bitmap.HorizontalResolution * 25.4;
                    // Both sides are converted to millimetres. smallerSize becomes the smaller of
                    // the two, and max becomes the pixel length of that same side.
                    double verticalTemp = size.Height / bitmap.VerticalResolution * 25.4;
                    smallerSize = horizontalTemp > verticalTemp ? verticalTemp : horizontalTemp;
                    // Example for 96 by 48 at 96 dpi: horizontal 25.4 mm, vertical 12.7 mm, so
                    // smallerSize is 12.7 and max is 48.
                    double max = horizontalTemp > verticalTemp ? size.Height : size.Width;
                    if (symbol is SymbolMarker)
                    {
                        // A marker larger than the bitmap's smaller side in millimetres is shrunk
                        // to fill that side in pixels.
                        if (geoStyle.MarkerSize.Width > smallerSize || geoStyle.MarkerSize.Height > smallerSize)
                        {
                            geoStyle.MarkerSize = new Size2D(max, max);
                        }
                        else
                        {
                            double max1 = geoStyle.MarkerSize.Width > geoStyle.MarkerSize.Height ? geoStyle.MarkerSize.Width : geoStyle.MarkerSize.Height;
                            // Otherwise the marker's larger dimension is scaled from millimetres
                            // to pixels: with smallerSize 12.7 and max 48, a 6.35 mm marker
                            // becomes 24 pixels square.
                            double size1 = max1 / smallerSize * max;
                            geoStyle.MarkerSize = new Size2D(size1, size1);
                        }
                    }

                    else if (symbol is SymbolLine)
                    {
                        // Same clamp and rescale as in the Resources overload, based on the height
                        // only; for example, 0.5 mm on 12.7 mm and 48 pixels becomes about 1.89.
                        if (geoStyle.LineWidth > verticalTemp)
                        {
                            geoStyle.LineWidth = verticalTemp;
                        }
                        else
                        {
                            geoStyle.LineWidth = geoStyle.LineWidth / verticalTemp * size.Height;
                        }
                    }
                }

                // Draws with the adjusted style over the background. An exception leaves whatever
                // was already drawn on the bitmap.
                symbol.Draw(bitmap, points, geoStyle);
            }
            catch
            {
            }
            return bitmap;
        }

        /// <summary>
        /// 将当前符号组的符号填充到ListView
        /// </summary>
        /// <param name="symbolGroup">符号组</param>
        /// <param name="strFilter">过滤字符串</param>
        /// <param name="imageType">图片类型</param>
        private void FillCurGroupSymbol(SymbolGroup symbolGroup, string strFilter, ImageType imageType)
        {
            try
            {
                // The style's marker size starts at the image edge in pixels, for example 48 for
                // large icons, before any preview is drawn.
                int iSize = _SymbolListView.GetImageSize(imageType);
                m_geoStyle.MarkerSize = new Size2D(iSize, iSize);

                // 根分组中先添加系统符号
                if (symbolGroup.Parent == null)
                {
                    // System entries come before the group symbols, so in a root group they take
                    // the first image indices and item positions.
                    this.DrawSystemSymbol(strFilter, imageType);
                }

                // Each preview bitmap is handed to FillSymbolItemToListView, which disposes it.
                Bitmap bmp = null;
                Symbol symbol = null;
                Size size = new Size(iSize, iSize);
                // Line symbols get a preview twice as wide as it is tall.
                if (m_symbolType == _SymbolType.Line)
                {
                    size = new Size(iSize * 2, iSize);
                }

                // Each symbol's bitmap is drawn before the filter is checked.
                for (int i = 0; i < symbolGroup.Count; i++)
                {
                    symbol = symbolGroup[i];
                    // The Resources-based drawing is used only for line symbols, and only when
                    // Resources is set.
                    if (symbol is SymbolLine && this.Resources != null)
                    {
                        // A clone is passed because that overload rewrites LineWidth and other
                        // fields of the style it receives.
                        bmp = _SymbolListView.SymbolToBitmap(symbol, m_geoStyle.Clone(), size, this.Resources);
                    }
                    else
                    {
                        // Other symbols, and line symbols when Resources is unset, are drawn with
                        // the shared m_geoStyle and list sizing.
                        bmp = _SymbolListView.SymbolToBitmap(symbol, m_geoStyle, size, true);
                    }

                    if (strFilter != null && strFilter.Length > 0)
                    {
                        // The filter is a case-insensitive regular expression searched anywhere in
                        // the name, so "arr" matches "Arrow 1". An invalid pattern throws; the
                        // catch below then ends the loop, and only the items added so far remain.
                        MatchCollection mc = Regex.Matches(symbol.Name, strFilter,
                            RegexOptions.IgnoreCase);
                        if (mc != null && mc.Count != 0)
                        {
                            this.FillSymbolItemToListView(bmp, symbol.ID, symbol.Name, symbolGroup.Name, imageType);
                        }
                    }
                    else
                    {
                        // With no filter, every symbol in the group gets an item.
                        this.FillSymbolItemToListView(bmp, symbol.ID, symbol.Name, symbolGroup.Name, imageType);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 将符号图片和信息添加到ListView的项集合中
        /// </summary>
        private void FillSymbolItemToListView(Bitmap bitmap, int symbolID, string symbolName, string groupName, ImageType imageType)
        {
            try
            {
                // Images are appended, so this image lands at the last position of the list.
                ImageList iList = this.GetImageList(imageType);
                iList.Images.Add(bitmap);
                // The item's ImageIndex is the slot just filled; earlier items keep theirs.
                int iIndex = iList.Images.Count - 1;

                ListViewItem lvi = new ListViewItem();
                lvi.ImageIndex = iIndex;
                // Tag holds the ID boxed as an int; UpdateSymbolImage, RefreshSymbolList and
                // OnSelectedIndexChanged read it back.
                lvi.Tag = symbolID;
                // With names hidden the label is empty, but the tooltip still shows the name.
                if (m_displaySymbolName)
                {
                    lvi.Text = symbolName;
                }
                lvi.ToolTipText = symbolName;
                // The sub items give the Details view its type, group and ID columns, in that
                // order.
                lvi.SubItems.Add(SuperMap.Desktop.Properties.CoreResources.String_Charset_Symbol);
                lvi.SubItems.Add(groupName);
                lvi.SubItems.Add(symbolID.ToString());
                // Items are appended in drawing order, which fixes their virtual positions.
                m_listViewItems.Add(lvi);

                // The bitmap is disposed here once added, so callers must not use it afterwards.
                if (bitmap != null)
                {
                    bitmap.Dispose();
                }
            }
            catch
            {
            }
        }

        //根据符号库类型绘制系统符号到ListView
        private void DrawSystemSymbol(string strFilter, ImageType imageType)
        {
            try
            {
                // The library type alone decides which built-in entries are added; with no
                // library, none are added.
                if (this.SymbolLibrary is SymbolMarkerLibrary)
                {
                    this.DrawSystemMarkerSymbol(strFilter, imageType);
                }
                else if (this.SymbolLibrary is SymbolLineLibrary)
                {
                    this.DrawSystemLineSymbol(strFilter, imageType);
                }
                else if (this.SymbolLibrary is SymbolFillLibrary)
                {
                    this.DrawSystemFillSymbol(strFilter, imageType);
                }
            }
            catch
            {
            }
        }

        //绘制线型符号到ListView
        private void DrawSystemLineSymbol(string strFilter, ImageType imageType)
        {
            try
            {
                Bitmap bmp = null;

                // 为了保证作出的符号不会铺满整个ListView，将符号的大小设置为比ListView上显示的大些
                Size size = _SymbolListView.GetSize(imageType, this.m_symbolType);

                // 获取并存储所有的系统符号
                for (int x = 0; x < 6; x++)
                {
                    // Built-in line IDs 0 to 5 are listed as "System 0" to "System 5", and the
                    // filter is matched against that name.
                    if (strFilter != null && strFilter.Length > 0)
                    {
                        String strPattern = strFilter;
                        MatchCollection mc = Regex.Matches("System " + x.ToString(), strPattern,
                            RegexOptions.IgnoreCase);
                        if (mc != null && mc.Count != 0)
                        {
                            bmp = _SymbolListView.DrawSystemLineSymbol(this.m_resources, this.m_geoStyle, x, size);
                            this.FillSymbolItemToListView(bmp, x, "System " + x.ToString(), this.SymbolLibrary.RootGroup.Name, imageType);
                        }
                    }
                    else
                    {
                        // The Tag and the ID are the loop value itself, so the built-in entries
                        // select IDs 0 to 5.
                        bmp = _SymbolListView.DrawSystemLineSymbol(this.m_resources, this.m_geoStyle, x, size);
                        // 如果图片有效，填充到 ListView 控件中
                        this.FillSymbolItemToListView(bmp, x, "System " + x.ToString(), this.SymbolLibrary.RootGroup.Name, imageType);
                    }
                }
            }
            catch
            {
            }
        }
        //绘制线型符号
        internal static Bitmap DrawSystemLineSymbol(Resources resources, GeoStyle geoStyle, int lineID, Size size)
        {
            // Returns null for IDs outside 0 to 5.
            Bitmap bmp = null;

            #region CheckArgs
            bool isError = false;
            // The flag is set only for IDs 0 to 5, and only then is a bitmap drawn.
            if (lineID >= 0 && lineID < 6)
            {
                isError = true;
            }
            #endregion

            if (isError)
            {
                GeoLine gl = new GeoLine();
                try
                {
                    try
                    {
                        // The points come from the Line sample, a horizontal segment at mid
                        // height.
                        Point2Ds p2ds = new Point2Ds(_SymbolListView.SymbolVertexs(_SymbolType.Line, size));
                        gl.AddPart(p2ds);
                        gl.Style = geoStyle;

                        // The bitmap is created inside the inner try. A failure before this line
                        // returns null; a later failure returns a partly drawn bitmap.
                        bmp = new Bitmap(size.Width, size.Height);
                        //如果是NULL符号，则特殊处理
                        if (lineID == 5)
                        {
                            // ID 5 is shown as red NULL text instead of a drawn line.
                            Rectangle rect = new Rectangle(0, 0, size.Width, size.Height);
                            _SymbolListView.DrawBackground(bmp, false);
                            Graphics graphics = Graphics.FromImage(bmp);
                            _SymbolListView.DrawNULLText(graphics, rect);
                            graphics.Dispose();
                        }
                        else
                        {
                            // The line symbol ID is set on a style constructed from the caller's
                            // style, not on the caller's style object itself.
                            gl.Style = new GeoStyle(geoStyle);
                            _SymbolListView.DrawBackground(bmp, false);
                            Graphics graphics = Graphics.FromImage(bmp);
                            gl.Style.LineSymbolID = lineID;
                            gl.Style.FillBackOpaque = true;
                            // Toolkit draws the sample line through the Graphics, using the given
                            // resources to resolve the ID.
                            Toolkit.Draw(gl, resources, graphics);
                            graphics.Dispose();
                        }
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    // Once created, the GeoLine is disposed on every path.
                    if (gl != null)
                    {
                        gl.Dispose();
                    }
                }
            }

            return bmp;
        }

        /// <summary>
        /// 绘制符号图片的背景
        /// </summary>
        /// <param name="bmp">位图</param>
        /// <param name="drawBorder">是否绘制边框</param>
        internal static void DrawBackground(Bitmap bmp, bool drawBorder)
        {
            // Draws only frames; the rest of the bitmap is left as it is.
            try
            {
                Graphics graphics = Graphics.FromImage(bmp);
                Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
                // The border is one pixel wide and drawn one pixel short of the width and height,
                // so it stays inside the bitmap.
                if (drawBorder)
                {
                    graphics.DrawRectangle(SystemPens.ActiveBorder, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);
                }

                // A 2-pixel window-coloured frame one pixel in; on 32 by 32 the rectangle is (1,
                // 1, 29, 29).
                Rectangle innerRect = new Rectangle(1, 1, bmp.Width - 3, bmp.Height - 3);
                Pen pen = new Pen(SystemBrushes.Window, 2f);
                graphics.DrawRectangle(pen, innerRect);
                graphics.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 在指定区域内绘制 NULL 文本
        /// </summary>
        /// <param name="graphics">Graphics 对象</param>
        /// <param name="rect">绘制区域</param>
        internal static void DrawNULLText(Graphics graphics, Rectangle rect)
        {
            try
            {
                // Centres the text both ways within rect.
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                // Clears everything inside a one-pixel margin, so a border drawn earlier stays
                // visible.
                graphics.FillRectangle(SystemBrushes.Window, rect.Left + 1, rect.Top + 1, rect.Width - 2, rect.Height - 2);
                // The text uses the dialog font in red.
                graphics.DrawString("NULL", SystemFonts.DialogFont, Brushes.Red, rect, format);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 绘制系统文本符号
        /// </summary>
        /// <param name="textStyle">文本风格</param>
        /// <param name="size">大小</param>
        /// <returns></returns>
        internal static Bitmap DrawTextSymbol(TextStyle textStyle, Size size)
        {
            Bitmap bmp = null;
            try
            {
                // A null style returns null.
                if (textStyle != null)
                {
                    TextStyle style = textStyle;
                    style.Rotation = 0;
                    style.FontWidth = 0;
                    style.Alignment = TextAlignment.TopLeft;
                    style.IsSizeFixed = true;

                    // The height is fixed at 6, together with zero rotation and width, top-left
                    // alignment and fixed size, so every sample is drawn the same way.
                    if (style.FontHeight != 6)
                    {
                        style.FontHeight = 6;
                    }

                    // The sample text "AaBb" is anchored at (2, 10) in bitmap pixels.
                    Point2D p = new Point2D(2, 10);
                    TextPart textPart = new TextPart("AaBb", p);
                    GeoText geoText = new GeoText(textPart, style);
                    bmp = new Bitmap(size.Width, size.Height);
                    Graphics graphics = Graphics.FromImage(bmp);
                    // Draws with the active application's workspace resources; this method takes
                    // no resources argument.
                    Toolkit.Draw(geoText, Application.ActiveApplication.Workspace.Resources, graphics);
                    graphics.Dispose();
                    geoText.Dispose();
                }
            }
            catch (Exception e)
            {
                // Unlike the other helpers, this method writes its failures to the application
                // output as exceptions.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return bmp;
        }

        /// <summary>
        /// 绘制填充符号到ListView
        /// </summary>
        /// <param name="strFilter"></param>
        /// <param name="imageType"></param>
        private void DrawSystemFillSymbol(string strFilter, ImageType imageType)
        {
            try
            {
                Bitmap bmp = null;
                // 为了保证作出的符号不会铺满整个ListView，将符号的大小设置为比ListView上显示的大些
                Size size = _SymbolListView.GetSize(imageType, this.m_symbolType);

                // 获取并存储所有的系统符号
                for (int x = 0; x < 7; x++)
                {
                    // Built-in fill IDs 0 to 6 are listed as "System 0" to "System 6", filtered by
                    // that name.
                    if (strFilter != null && strFilter.Length > 0)
                    {
                        String strPattern = strFilter;
                        MatchCollection mc = Regex.Matches("System " + x.ToString(), strPattern,
                            RegexOptions.IgnoreCase);
                        if (mc != null && mc.Count != 0)
                        {
                            // The system fill helper draws with the shared style passed here; it
                            // sets the symbol IDs only on its own region style.
                            bmp = _SymbolListView.DrawSystemFillSymbol(this.m_resources, this.m_geoStyle, x, size);
                            this.FillSymbolItemToListView(bmp, x, "System " + x.ToString(), this.SymbolLibrary.RootGroup.Name, imageType);
                        }
                    }
                    else
                    {
                        // With no filter, all seven built-in fills get items tagged with IDs 0 to
                        // 6.
                        bmp = _SymbolListView.DrawSystemFillSymbol(this.m_resources, this.m_geoStyle, x, size);

                        // 如果图片有效，填充到 ListView 控件中
                        this.FillSymbolItemToListView(bmp, x, "System " + x.ToString(), this.SymbolLibrary.RootGroup.Name, imageType);
                    }
                }
            }
            catch
            {
            }
        }
        //绘制标记符号到ListView
        private void DrawSystemMarkerSymbol(string strFilter, ImageType imageType)
        {
            try
            {
                // The loop runs once for each of the two built-in marker IDs, -1 and 0.
                bool bFound = false;
                // 获取并存储所有的系统符号
                for (int iLoop = -1; iLoop < 1; iLoop++)
                {
                    // The entries for IDs -1 and 0 are named one number higher, "System 0" and
                    // "System 1".
                    string strName = "System " + (iLoop + 1).ToString();
                    if (strFilter != null && strFilter.Length > 0)
                    {
                        String strPattern = strFilter;
                        MatchCollection mc = Regex.Matches(strName, strPattern,
                            RegexOptions.IgnoreCase);
                        if (mc != null && mc.Count != 0)
                            bFound = true;
                    }
                    else
                    {
                        bFound = true;
                    }

                    // Only a matching entry gets a size computed, a preview drawn and an item
                    // added.
                    if (bFound)
                    {
                        // 为了保证作出的符号不会铺满整个ListView，将符号的大小设置为比ListView上显示的大些
                        Size size = _SymbolListView.GetSize(imageType, this.m_symbolType);

                        // A clone of the style is passed because the helper sets MarkerSymbolID
                        // and MarkerSize on the style it receives.
                        Bitmap bitmap = _SymbolListView.DrawSystemMarkerSymbol(this.m_resources, this.m_geoStyle.Clone(), iLoop, size);
                        // The Tag is the ID, -1 or 0, not the number shown in the name.
                        FillSymbolItemToListView(bitmap, iLoop, strName, this.SymbolLibrary.RootGroup.Name, imageType);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Draws one marker with the given ID at the bitmap centre, on top of the background frame.
        /// </summary>
        internal static Bitmap DrawSystemMarkerSymbol(SuperMap.Data.Resources resources, GeoStyle geoStyle, int id, Size size)
        {
            Bitmap bmp = null;
            #region 绘制内置符号
            try
            {
                //创建点对象
                GeoPoint geoPoint = new GeoPoint(size.Width / 2, size.Height / 2);
                try
                {
                    try
                    {
                        // The ID is written into the style it receives before the size is chosen.
                        geoStyle.MarkerSymbolID = id;
                        // IDs -1 and 0 are always drawn at a fixed 3 by 3 size.
                        if (id == -1 || id == 0)//针对内置小方块进行特殊处理
                        {
                            geoStyle.MarkerSize = new Size2D(3, 3);
                        }
                        else
                        {
                            // Other markers are limited by the smaller side. A marker larger on
                            // either axis is set to the full width and height, for example 96 by
                            // 48 on a line-sized bitmap.
                            int width = size.Width > size.Height ? size.Height : size.Width;
                            if (geoStyle.MarkerSize.Width > width || geoStyle.MarkerSize.Height > width)
                            {
                                // 如果设置的符号超出范围，将符号设置为指定范围内
                                geoStyle.MarkerSize = new Size2D(size.Width, size.Height);
                            }
                        }

                        #region ListView绘制
                        // The point gets a style constructed from the adjusted one.
                        geoPoint.Style = new GeoStyle(geoStyle);
                        bmp = new Bitmap(size.Width, size.Height);
                        // The frame is drawn before the marker, so the marker is painted on top of
                        // it.
                        _SymbolListView.DrawBackground(bmp, false);
                        Graphics graphics1 = Graphics.FromImage(bmp);
                        graphics1.FillRectangle(new SolidBrush(Color.FromArgb(0, 0, 0, 0)), new Rectangle(0, 0, bmp.Width, bmp.Height));
                        // Drawn through Toolkit onto the Graphics, using the given resources.
                        Toolkit.Draw(geoPoint, resources, graphics1);
                        graphics1.Dispose();
                        #endregion
                    }
                    catch
                    { }
                }
                finally
                {
                    // The point is disposed whether drawing succeeds or fails.
                    if (geoPoint != null)
                    {
                        geoPoint.Dispose();
                    }
                }
            }
            catch
            {
            }
            #endregion
            return bmp;
        }

        /// <summary>
        /// 按符号类型将当前风格的符号绘制到位图
        /// </summary>
        /// <param name="resources">资源对象</param>
        /// <param name="geoStyle">绘制时使用的style对象</param>
        /// <param name="size">绘制位图的大小</param>
        /// <param name="symbolType">符号类型</param>
        internal static Bitmap DrawSymbol(SuperMap.Data.Resources resources, GeoStyle geoStyle, Size size, _SymbolType symbolType)
        {
            Bitmap bmp = null;
            try
            {
                // Fill, line and marker each read their own ID field from the style. Built-in IDs
                // go to the dedicated helpers, and other IDs are looked up in the matching library
                // of the resources.
                int iSymbolID = 0;
                if (symbolType == _SymbolType.Fill)
                {
                    iSymbolID = geoStyle.FillSymbolID;
                    // Fill IDs 0 to 6 are built-in.
                    if (iSymbolID >= 0 && iSymbolID < 7)
                    {
                        //如果符号ID在系统符号范围内，则调用特殊的函数绘制，加快效率。
                        bmp = _SymbolListView.DrawSystemFillSymbol(resources, geoStyle, iSymbolID, size);
                    }
                    else
                    {
                        //如果不是系统符号，则调用常规的绘制方法。
                        Symbol symbol = resources.FillLibrary.FindSymbol(iSymbolID);
                        geoStyle.LineSymbolID = 5;//NULL样式
                        // isSymbol false keeps the style's own size, rescaled to the bitmap. If
                        // the lookup finds nothing, the draw throws and only the background frame
                        // is returned.
                        bmp = _SymbolListView.SymbolToBitmap(symbol, geoStyle, size, false);
                    }
                }
                else if (symbolType == _SymbolType.Line)
                {
                    iSymbolID = geoStyle.LineSymbolID;
                    // Line IDs 0 to 5 are built-in.
                    if (iSymbolID >= 0 && iSymbolID < 6)
                    {
                        //如果符号ID在系统符号范围内，则调用特殊的函数绘制，加快效率。
                        bmp = _SymbolListView.DrawSystemLineSymbol(resources, geoStyle, iSymbolID, size);
                    }
                    else
                    {
                        //如果不是系统符号，则调用常规的绘制方法。
                        Symbol symbol = resources.LineLibrary.FindSymbol(iSymbolID);
                        // Line widths from the style are clamped and rescaled to the bitmap height
                        // inside SymbolToBitmap.
                        bmp = _SymbolListView.SymbolToBitmap(symbol, geoStyle, size, false);
                    }
                }
                else if (symbolType == _SymbolType.Marker)
                {
                    iSymbolID = geoStyle.MarkerSymbolID;
                    // Only 0 and -1 count as built-in markers.
                    if (iSymbolID == 0 || iSymbolID == -1)
                    {
                        //如果符号ID在系统符号范围内，则调用特殊的函数绘制，加快效率。
                        bmp = _SymbolListView.DrawSystemMarkerSymbol(resources, geoStyle, iSymbolID, size);
                    }
                    else
                    {
                        //如果不是系统符号，则调用常规的绘制方法。
                        Symbol symbol = resources.MarkerLibrary.FindSymbol(iSymbolID);
                        // Marker sizes from the style are rescaled from millimetres to pixels
                        // inside SymbolToBitmap.
                        bmp = _SymbolListView.SymbolToBitmap(symbol, geoStyle, size, false);
                    }
                }
            }
            catch
            {

            }
            return bmp;
        }

        //绘制填充符号到ListView
        internal static Bitmap DrawSystemFillSymbol(Resources resources, GeoStyle geoStyle, int fillID, Size size)
        {
            Bitmap bmp = null;

            #region CheckArgs
            bool isError = false;
            // Same gate as in the line helper: a bitmap is drawn only for IDs 0 to 6, otherwise
            // null is returned.
            if (fillID >= 0 && fillID < 7)
            {
                isError = true;
            }
            #endregion

            if (isError)
            {
                // The region is created before the try and disposed in the finally block below.
                GeoRegion gr = new GeoRegion();
                try
                {
                    try
                    {
                        // Uses the inset rectangle ring from SymbolVertexs.
                        Point2Ds p2ds = new Point2Ds(_SymbolListView.SymbolVertexs(_SymbolType.Fill, size));
                        gr.AddPart(p2ds);
                        gr.Style = new GeoStyle(geoStyle);

                        //如果是NULL符号，则特殊处理
                        if (fillID == 1)
                        {
                            // ID 1 is shown as NULL text inside the border instead of a drawn
                            // fill.
                            bmp = new Bitmap(size.Width, size.Height);
                            // Fill previews get the one-pixel border as well.
                            _SymbolListView.DrawBackground(bmp, true);
                            Graphics graphics = Graphics.FromImage(bmp);
                            Rectangle rect = new Rectangle(0, 0, size.Width, size.Height);
                            _SymbolListView.DrawNULLText(graphics, rect);
                            graphics.Dispose();
                        }
                        else//绘制ListView
                        {
                            bmp = new Bitmap(size.Width, size.Height);
                            _SymbolListView.DrawBackground(bmp, true);
                            Graphics graphics = Graphics.FromImage(bmp);
                            // These settings go on the region's style, which was constructed from
                            // the caller's style above.
                            gr.Style.FillSymbolID = fillID;
                            // The outline is set to line ID 5, the ID the line helper also shows
                            // as NULL.
                            gr.Style.LineSymbolID = 5;
                            Toolkit.Draw(gr, resources, graphics);
                            graphics.Dispose();
                        }
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    if (gr != null)
                    {
                        gr.Dispose();
                    }
                }
            }
            return bmp;
        }

        /// <summary>
        /// 根据图片类型和符号类型获取符号图片的大小
        /// </summary>
        /// <param name="imageType">图片类型</param>
        /// <param name="symbolType">符号类型</param>
        /// <returns></returns>
        public static Size GetSize(ImageType imageType, _SymbolType symbolType)
        {
            // Unlike GetImageSize, returns a Size and widens it for lines. An image type not
            // listed gives 0 by 0.
            Size size = new Size();
            try
            {
                int iSize = 0;
                // Example: LargeImage with Line gives 96 by 48; SmallImage with Fill gives 32 by
                // 32.
                switch (imageType)
                {
                    case ImageType.SmallImage:
                    case ImageType.DetailImage:
                    case ImageType.TileImage:
                        iSize = 32;
                        break;
                    case ImageType.LargeImage:
                        iSize = LargeImageSize;
                        break;
                }

                size = new Size(iSize, iSize);
                // Only line symbols double the width; markers and fills stay square.
                if (symbolType == _SymbolType.Line)
                {
                    size = new Size(iSize * 2, iSize);
                }
            }
            catch
            {
            }
            return size;
        }
        #endregion

        /// <summary>
        /// 根据视图类型获取对应的图片类型
        /// </summary>
        /// <param name="viewType">视图类型</param>
        /// <returns>图片类型</returns>
        internal static ImageType GetProperImageType(View viewType)
        {
            // Large is the default for any view not listed.
            ImageType imageType = ImageType.LargeImage;
            switch (viewType)
            {
                case View.LargeIcon:
                    imageType = ImageType.LargeImage;
                    break;
                case View.SmallIcon:
                    imageType = ImageType.SmallImage;
                    break;
                // The details, list and tile views share the detail image type.
                case View.Details:
                case View.List:
                case View.Tile:
                    imageType = ImageType.DetailImage;
                    break;
            }
            return imageType;
        }

        /// <summary>
        /// 获取当前视图对应的图片类型
        /// </summary>
        /// <returns>图片类型</returns>
        private ImageType GetProperImageType()
        {
            return GetProperImageType(this.View);
        }

        /// <summary>
        /// 切换ListView的视图类型
        /// </summary>
        /// <param name="view">视图类型</param>
        internal void ChangeViewType(View view)
        {
            // Each branch attaches the list for the new view and then refreshes, because images
            // exist only for the type they were built for.
            switch (view)
            {
                case View.LargeIcon:
                    this.View = View.LargeIcon;
                    // The large icon view reads its images from LargeImageList.
                    this.LargeImageList = this.m_imageListLarge;
                    this.RefreshSymbolList();
                    break;
                case View.SmallIcon:
                    this.View = View.SmallIcon;
                    this.SmallImageList = this.m_imageListSmall;
                    this.RefreshSymbolList();
                    break;
                case View.Details:
                case View.List:
                    this.View = view;
                    // The details and list views take their icons from SmallImageList, so the
                    // detail list is attached there.
                    this.SmallImageList = this.m_imageListDetail;
                    this.RefreshSymbolList();
                    break;
                case View.Tile:
                    this.View = view;
                    // The tile view takes its icons from LargeImageList, so the detail list is
                    // attached there.
                    this.LargeImageList = this.m_imageListDetail;
                    int iSize = _SymbolListView.GetImageSize(ImageType.TileImage);
                    if (this.SymbolType == _SymbolType.Line)
                    {
                        this.TileSize = new Size(iSize * 2 + 12, iSize + 2);
                    }
                    else
                    {
                        this.TileSize = new Size(iSize + 6, iSize + 2);
                    }
                    this.RefreshSymbolList();
                    break;
            }
        }

        #region "ListView控件"
        #region 控件公共属性

        // Symbol library
        public SymbolLibrary SymbolLibrary
        {
            get
            {
                SymbolLibrary symbolLibrary = null;
                // Null when Resources is unset or the type is None, so callers that use it must
                // set both first.
                if (m_resources != null && this.m_symbolType != _SymbolType.None)
                {
                    switch (this.m_symbolType)
                    {
                        case _SymbolType.Marker:
                            symbolLibrary = m_resources.MarkerLibrary;
                            break;

                        case _SymbolType.Line:
                            symbolLibrary = m_resources.LineLibrary;
                            break;

                        case _SymbolType.Fill:
                            symbolLibrary = m_resources.FillLibrary;
                            break;
                    }
                }

                return symbolLibrary;
            }
        }

        private Resources m_resources;

        /// <summary>
        /// 获取或设置Resources
        /// </summary>
        public Resources Resources
        {
            // Returns the stored object; the system preview helpers draw with it.
            get
            {
                return m_resources;
            }
            set
            {
                // Setting resources does not refresh the list; call RefreshSymbolList afterwards.
                m_resources = value;
            }
        }

        // 当前符号类型改变时，将重新初始化符号列表
        private _SymbolType m_symbolType;

        /// <summary>
        /// 当前符号类型
        /// </summary>
        public _SymbolType SymbolType
        {
            get { return m_symbolType; }
            set
            {
                // The setter does not refresh; it only stores the type and, for lines, widens the
                // images.
                m_symbolType = value;
                if (m_symbolType == _SymbolType.Line)
                {
                    // Line images are twice as wide as they are tall: 96 by 48 for large, 64 by 32
                    // for small and detail, which matches the sizes GetSize returns.
                    m_imageListLarge.ImageSize = new Size(96, _SymbolListView.LargeImageSize);
                    m_imageListSmall.ImageSize = new Size(64, 32);
                    m_imageListDetail.ImageSize = new Size(64, 32);
                }
            }
        }


        #endregion

        protected override void OnSizeChanged(EventArgs e)
        {
            // Repaints the whole control on resize, before the base handler runs.
            this.Invalidate();
            base.OnSizeChanged(e);
        }

        #region 释放图片空间相关函数
        /// <summary>
        /// 释放一种 视图类型 的所有图片
        /// </summary>
        /// <param name="imageList">所要释放的ImageList</param>
        internal void ReleaseAllImages(ImageList imageList)
        {
            try
            {
                // Each image is disposed before the list is cleared.
                foreach (Image im in imageList.Images)
                {
                    im.Dispose();
                }

                imageList.Images.Clear();
            }
            catch
            { }
        }

        /// <summary>
        /// 释放三种 视图类型 的所有图片
        /// </summary>
        internal void ReleaseAllImages()
        {
            // Empties all three lists, while the lists themselves stay usable.
            this.ReleaseAllImages(this.m_imageListLarge);
            this.ReleaseAllImages(this.m_imageListSmall);
            this.ReleaseAllImages(this.m_imageListDetail);
        }

        /// <summary>
        /// 释放三种 ImageList 的所有资源
        /// </summary>
        internal void DisposeAllImageLists()
        {
            // After this call the lists can no longer be used; call it only when the control is
            // finished.
            this.m_imageListLarge.Dispose();
            this.m_imageListSmall.Dispose();
            this.m_imageListDetail.Dispose();

            // Forces a garbage collection after the lists are released.
            GC.Collect();
        }
        #endregion

        #region 填充分组信息到ListView控件中
        /// <summary>
        /// 添加符号分组到 ListView 控件
        /// </summary>
        /// <param name="symbolGroup">符号组</param>
        private void FillSymbolGroup(SymbolGroup symbolGroup, string strFilter, ImageType imageType)
        {
            try
            {
                ListViewItem lvi = null;
                // All group items use image 0 of this list.
                ImageList iList = this.GetImageList(imageType);
                for (int iLoop = 0; iLoop < symbolGroup.ChildGroups.Count; iLoop++)
                {
                    // One copy of the group image is appended for each child group, whether or not
                    // that group passes the filter.
                    iList.Images.Add(UI.Properties.ControlsResources.Image_Resources_Normal);
                    // The same case-insensitive regex as for symbols is applied to the group name.
                    if (strFilter != null && strFilter.Length > 0)
                    {
                        String strPattern = strFilter;
                        MatchCollection mc = Regex.Matches(symbolGroup.ChildGroups[iLoop].Name, strPattern,
                            RegexOptions.IgnoreCase);
                        if (mc != null && mc.Count != 0)
                        {
                            lvi = new ListViewItem();
                            lvi.Text = symbolGroup.ChildGroups[iLoop].Name;
                            // Tag holds the SymbolGroup object, not an ID.
                            lvi.Tag = symbolGroup.ChildGroups[iLoop];
                            lvi.ImageIndex = 0;
                            lvi.SubItems.Add(SuperMap.Desktop.Properties.CoreResources.String_SymbolGroup);
                        }
                    }
                    else
                    {
                        lvi = new ListViewItem();
                        lvi.Text = symbolGroup.ChildGroups[iLoop].Name;
                        lvi.Tag = symbolGroup.ChildGroups[iLoop];
                        lvi.ImageIndex = 0;
                        lvi.SubItems.Add(SuperMap.Desktop.Properties.CoreResources.String_SymbolGroup);
                    }
                    if (lvi != null)
                        m_listViewItems.Add(lvi);
                }
            }
            catch
            {
            }
        }
        #endregion
        #endregion

        //系统符号库ListView的DoubleClick打开符号库
        private void _SymbolListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The event is raised only when at least one item is selected, and its arguments
                // are null.
                if (this.SelectedIndices.Count > 0)
                {
                    if (SysmbolListViewClosed != null)
                    {
                        this.SysmbolListViewClosed(this, null);
                    }
                }
            }
            catch
            {
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            try
            {
                // Base handlers run before SymbolID changes, so they see the old ID.
                base.OnSelectedIndexChanged(e);
                // Sets a fixed dark red text colour on every selection change.
                this.ForeColor = Color.FromArgb(125, 0, 0);
                // Only the first selected index counts, although MultiSelect is on.
                if (SelectedIndices.Count > 0)
                {
                    // A null Tag falls back to the current group's symbol at the same list
                    // position.
                    if (m_listViewItems[SelectedIndices[0]].Tag == null)
                    {
                        int iIndex = SelectedIndices[0];
                        this.SymbolID = m_curSymbolGroup[iIndex].ID;
                    }
                    else
                    {
                        // A Tag that holds an ID is converted and written through SymbolID, which
                        // updates the style and raises SymbolIDChanged.
                        this.SymbolID = Convert.ToInt32(m_listViewItems[SelectedIndices[0]].Tag);
                    }
                }
            }
            catch
            {
            }
        }

        #region 属性
        /// <summary>
        /// Controls whether new items show the symbol name as their label; it is read while items
        /// are built, so a change takes effect at the next refresh.
        /// </summary>
        private bool m_displaySymbolName;

        public bool DisplaySymbolName
        {
            get { return m_displaySymbolName; }
            set { m_displaySymbolName = value; }
        }

        #endregion
    }
}
