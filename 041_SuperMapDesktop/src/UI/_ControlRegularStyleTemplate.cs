/*
 * Shows the XML style templates found under a folder as a tiled list inside a picker drop-down,
 * with a recently used group on top, and reports the picked file path through StylePathChanged.
 * Setting StyleTemplatePath triggers RefreshStyleTemplates, which rebuilds the groups, draws the
 * recent entries from static per-kind path lists and then walks the folder tree, parsing each file
 * as a 2D GeoStyle, a 3D GeoStyle3D or a TextStyle and turning it into a bitmap. Resouces,
 * SymbolType and the 2D/3D flags must be set before the path, because the refresh reads them all.
 * Picking an item checks that the file loads, raises the event and moves the path to the front of
 * the shared recent list. The manage button opens either a text style editor that restyles
 * selected texts on the active map or layout, or the template manager. Closing the owning
 * drop-down disposes the control, so each instance serves one opening.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Layout;
using SuperMap.Mapping;
using EditType = SuperMap.Data.EditType;
using Resources = SuperMap.Data.Resources;
namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Picker control whose lifetime is tied to its drop-down: it is built for one opening and torn
    /// down by the drop-down's Closed event.
    /// </summary>
    internal class _ControlRegularStyleTemplate : Control
    {
        /// <summary>
        /// Cap on each recent list. Once a list holds 8 paths, adding a path that is not yet listed
        /// drops the entry at index 7 before the new one goes in at the front.
        /// </summary>
        const int nRecentlySelSymbols = 8;
        /// <summary>
        /// These four lists are static, so every instance in the process reads and writes the same
        /// history, one list per symbol kind. The history survives the disposal of each drop-down
        /// and its control.
        /// </summary>
        public static List<string> m_listRecentlySelMarkerSymbolPath = new List<string>();
        public static List<string> m_listRecentlySelLineSymbolPath = new List<string>();
        public static List<string> m_listRecentlySelFillSymbolPath = new List<string>();
        public static List<string> m_listRecentlySelTextSymbolPath = new List<string>();
        /// <summary>
        /// Owning drop-down; its Closed event disposes this control, and the template-manager path
        /// closes it before opening the manager.
        /// </summary>
        _StyleTemplatePickerDropDown m_styleTemplatePickerDropDown;
        /// <summary>
        /// Holds one bitmap per list item. Each item's ImageIndex is the position its bitmap was
        /// added at, so images and items are cleared together on refresh to stay aligned.
        /// </summary>
        ImageList m_imageListDetail;
        /// <summary>
        /// Edge length set by SymbolType, 32 or 36; GetSize derives the drawing size from it.
        /// </summary>
        int m_detailImageSize;
        // 事件
        public event StylePathChangedEventHandler StylePathChanged;
        // 符号库路径
        string m_styleTemplatePath;
        /// <summary>
        /// Root folder scanned recursively for template files.
        /// </summary>
        public string StyleTemplatePath
        {
            get
            {
                return m_styleTemplatePath;
            }
            set
            {
                try
                {
                    // Null, empty or unchanged values are ignored, so assigning the same folder
                    // again does not rebuild the list. Any exception thrown by the refresh is
                    // swallowed here.
                    if (!string.IsNullOrEmpty(value)
                        && !value.Equals(m_styleTemplatePath))
                    {
                        m_styleTemplatePath = value;
                        RefreshStyleTemplates();
                    }
                }
                catch
                {
                    // ignore
                }
            }
        }
        /// <summary>
        /// Chooses whether files are parsed as GeoStyle3D and converted, or as plain GeoStyle.
        /// Refresh and selection both read it, so set it before StyleTemplatePath.
        /// </summary>
        public bool IsGeo3D
        {
            get
            {
                return m_isGeo3D;
            }
            set
            {
                m_isGeo3D = value;
            }
        }
        /// <summary>
        /// When false, files that parse as a 3D style are left out of the template group. The
        /// constructor starts it as true.
        /// </summary>
        public bool IsShowSymbol3D
        {
            get
            {
                return m_isShowSymbol3D;
            }
            set
            {
                m_isShowSymbol3D = value;
            }
        }

        /// <summary>
        /// When false, files that do not parse as a 3D style are left out of the template group.
        /// The constructor starts it as true.
        /// </summary>
        public bool IsShowSymbol2D
        {
            get
            {
                return m_isShowSymbol2D;
            }
            set
            {
                m_isShowSymbol2D = value;
            }
        }

        bool m_isGeo3D;
        bool m_isShowSymbol3D;
        bool m_isShowSymbol2D;
        // 符号对应的资源Resource
        Resources m_resources;
        ToolTip m_toolTip = new ToolTip();
        /// <summary>
        /// Maps a template file path to the name read from its TemplateName line. Only the text
        /// branch of FillStyleTemplates fills it, so hover tips appear only for text templates.
        /// </summary>
        Dictionary<string, string> m_tipDic = new Dictionary<string, string>();

        private IContainer components;
        private Button m_buttonManageLibrary;
        private ListView m_symbolTemplateList;
        private PictureBox pictureBox1;

        /// <summary>
        /// InitializeComponent must run first because the remaining steps configure the child
        /// controls it creates. The symbol kind starts as None, so the list stays empty until
        /// SymbolType and StyleTemplatePath are assigned.
        /// </summary>
        public _ControlRegularStyleTemplate(_StyleTemplatePickerDropDown dropDown)
        {
            this.InitializeComponent();
            m_styleTemplatePickerDropDown = dropDown;
            m_isShowSymbol3D = true;
            m_isShowSymbol2D = true;

            m_toolTip.IsBalloon = false;
            m_toolTip.StripAmpersands = true;
            m_toolTip.UseAnimation = false;
            m_toolTip.UseFading = true;
            // Owner drawing routes every tip through m_toolTip_Draw instead of the default
            // rendering.
            m_toolTip.OwnerDraw = true;
            m_toolTip.Draw += new DrawToolTipEventHandler(this.m_toolTip_Draw);

            m_symbolType = _SymbolType.None;
            m_resources = null;
            m_imageListDetail = new ImageList();
            m_imageListDetail.ColorDepth = ColorDepth.Depth24Bit;
            // Tile view draws item images from LargeImageList, which is why the image list is
            // attached there. Tile and image sizes are set later, per kind, by SymbolType.
            this.m_symbolTemplateList.View = View.Tile;
            this.m_symbolTemplateList.LargeImageList = m_imageListDetail;
            this.m_symbolTemplateList.LabelEdit = false;

            // The resource image and text replace the placeholder text that InitializeComponent
            // gave the button.
            m_buttonManageLibrary.Image = Properties.ControlsResources.Image_TemplateManager;
            m_buttonManageLibrary.Text = CoreResources.String_TemplateManager;
            m_symbolTemplateList.SelectedIndexChanged += new EventHandler(this.m_symbolTemplateList_SelectedIndexChanged);
            m_symbolTemplateList.MouseLeave += new EventHandler(this.m_listViewSymbol_MouseLeave);
            m_symbolTemplateList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_symbolTemplateList_MouseMove);

            this.m_buttonManageLibrary.Click += new EventHandler(this.m_buttonManageLibrary_Click);
            // Subscribing here ties the control's disposal to the drop-down closing.
            m_styleTemplatePickerDropDown.Closed += new ToolStripDropDownClosedEventHandler(this.m_styleTemplatePickerDropDown_Closed);
            m_buttonManageLibrary.BackColor = SystemColors.ButtonFace;

            m_symbolTemplateList.Focus();

        }

        /// <summary>
        /// Releases the tooltip, the separator line, the image list and the control itself once the
        /// drop-down closes, then forces a collection. The instance must not be reused afterwards.
        /// Failures are written to the application output with their stack trace.
        /// </summary>
        void m_styleTemplatePickerDropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            try
            {
                m_toolTip.Dispose();
                pictureBox1.Dispose();
                m_imageListDetail.Dispose();
                this.Dispose();
                GC.Collect();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            m_styleTemplatePickerDropDown.Close();
        }

        /// <summary>
        /// Deactivates the tooltip when the pointer leaves the list. MouseMove sets Active back to
        /// true when the pointer is over an item without a tip or over empty space.
        /// </summary>
        private void m_listViewSymbol_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                m_toolTip.Active = false;

            }
            catch
            {
                // ignore
            }
        }


        /// <summary>
        /// Paints the tip into an off-screen bitmap sized to the tip bounds, filling it with the
        /// system info colour and drawing the text in the info text colour. It then copies the
        /// bitmap to the tip surface in one draw.
        /// </summary>
        void m_toolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            Bitmap bitmap;
            Graphics graphics;
            Rectangle backRect = e.Bounds;
            bitmap = new Bitmap(backRect.Width, e.Bounds.Height);
            graphics = Graphics.FromImage(bitmap);
            graphics.FillRectangle(SystemBrushes.Info, e.Bounds);
            graphics.DrawString(e.ToolTipText, e.Font, SystemBrushes.InfoText,new PointF( e.Bounds.Left, e.Bounds.Top));
            graphics.Dispose();
            e.Graphics.DrawImage(bitmap, new Point(e.Bounds.Left, e.Bounds.Top));
            bitmap.Dispose();
            e.Graphics.Dispose();
        }
   

        /// <summary>
        /// Routes a chosen path to the recent list of the current kind. With None nothing is
        /// recorded, and any exception is swallowed.
        /// </summary>
        public void FillSelSymbolToRecentlyUsedList(string stylePath)
        {
            try
            {
                switch (m_symbolType)
                {
                    case _SymbolType.Marker:
                        FillCurrentSelSymbol(m_listRecentlySelMarkerSymbolPath, stylePath);
                        break;
                    case _SymbolType.Line:
                        FillCurrentSelSymbol(m_listRecentlySelLineSymbolPath, stylePath);
                        break;
                    case _SymbolType.Fill:
                        FillCurrentSelSymbol(m_listRecentlySelFillSymbolPath, stylePath);
                        break;
                    case _SymbolType.Text:
                        FillCurrentSelTextSymbol(m_listRecentlySelTextSymbolPath, stylePath);
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Records a marker, line or fill template only if its style resolves to a symbol in the
        /// current library or to a system symbol ID. A file that fails to parse yields a null
        /// style, for which GetSymbolID gives -1 and IsSystemSymbol gives false. When SymbolLibrary
        /// is null the lookup throws, and the catch drops the path.
        /// </summary>
        private void FillCurrentSelSymbol(List<string> m_listSymbolPath,string stylePath)
        {
            try
            {
                GeoStyle geoStyle = GetGeoStyleFromFile(stylePath,this.m_isGeo3D, this.m_symbolType);
                int symbolID = GetSymbolID(geoStyle, m_symbolType);
                Symbol symbol = SymbolLibrary.FindSymbol(symbolID);
                bool isSystemSymbol = IsSystemSymbol(m_symbolType, geoStyle);
                // Worked example: with 8 paths held and a new path chosen, RemoveAt(7) drops the
                // oldest and Insert puts the new one at index 0, keeping 8. If the path was
                // already at index 3, Remove leaves 7, no trim happens, and the path moves to the
                // front.
                if (symbol != null || isSystemSymbol)
                {
                    // 如果该填充在之前已存在最近列表，则移除
                    if (m_listSymbolPath.Contains(stylePath))
                    {
                        m_listSymbolPath.Remove(stylePath);
                    }
                    // 最近列表只保存8个符号样式
                    if (m_listSymbolPath.Count >= nRecentlySelSymbols)
                    {
                        m_listSymbolPath.RemoveAt(nRecentlySelSymbols - 1);
                    }
                    m_listSymbolPath.Insert(0, stylePath);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The text variant judges validity by the parse alone, with no library lookup. It applies
        /// the same move-to-front and cap-of-8 rule, then disposes the parsed style, which was
        /// needed only for the check.
        /// </summary>
        private void FillCurrentSelTextSymbol(List<string> m_listSymbolPath, string stylePath)
        {
            try
            {
                TextStyle textStyle = GetTextStyleFromFile(stylePath);
                if (textStyle != null)
                {
                    // 如果该填充在之前已存在最近列表，则移除
                    if (m_listSymbolPath.Contains(stylePath))
                    {
                        m_listSymbolPath.Remove(stylePath);
                    }
                    // 最近列表只保存8个符号样式
                    if (m_listSymbolPath.Count >= nRecentlySelSymbols)
                    {
                        m_listSymbolPath.RemoveAt(nRecentlySelSymbols - 1);
                    }
                    m_listSymbolPath.Insert(0, stylePath);
                    textStyle.Dispose();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reads the symbol ID field that matches the kind. Text and None give -1, and a null style
        /// throws inside the try before any assignment, so it also yields -1.
        /// </summary>
        public static int GetSymbolID(GeoStyle geoStyle, _SymbolType symbolType)
        {
            int geoSymbolID = -1;
            try
            {
                switch (symbolType)
                {
                    case _SymbolType.Marker:
                        geoSymbolID = geoStyle.MarkerSymbolID;
                        break;
                    case _SymbolType.Line:
                        geoSymbolID = geoStyle.LineSymbolID;
                        break;
                    case _SymbolType.Fill:
                        geoSymbolID = geoStyle.FillSymbolID;
                        break;
                    default:
                        break;
                }

            }
            catch
            {

            }
            return geoSymbolID;

        }
        /// <summary>
        /// Handles a pick. It takes the path from the first selected item's Tag and parses it as
        /// TextStyle or GeoStyle, depending on the kind, to confirm the file loads. Only when a
        /// handler is attached does it raise StylePathChanged and record the path as recently used.
        /// The event carries the list view, not this control, as sender.
        /// </summary>
        void m_symbolTemplateList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                string path = string.Empty;
                if (m_symbolTemplateList.SelectedItems.Count > 0)
                {
                    ListViewItem item = m_symbolTemplateList.SelectedItems[0];
                    if (null != item.Tag)
                    {
                        path = item.Tag as string;//获得路径
                        if (m_symbolType == _SymbolType.Text)
                        {
                            // The parsed style is only a load check; the event passes the path,
                            // and handlers load the style themselves.
                            TextStyle textStyle = GetTextStyleFromFile(path);
                            if (textStyle != null)//传出TextStyle数据
                            {
                                if (StylePathChanged != null)
                                {
                                    StylePathChanged(sender, new StylePathChangedEventArgs(path, m_symbolType));
                                    FillSelSymbolToRecentlyUsedList(path);
                                }

                            }

                        }
                        else
                        {
                            GeoStyle geoStyle = GetGeoStyleFromFile(path, this.m_isGeo3D, m_symbolType);
                            if (geoStyle != null)//传出geoStyle数据
                            {
                                if (StylePathChanged != null)
                                {
                                    StylePathChanged(sender, new StylePathChangedEventArgs(path, m_symbolType));
                                    FillSelSymbolToRecentlyUsedList(path);
                                }

                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        // GeoStyle 获取样式
        public static GeoStyle GetGeoStyleFromFile(string path, bool isGeo3D, _SymbolType symbolType)
        {
            // Overload for callers that do not need the 3D style; the out value is discarded.
            GeoStyle3D style3D = null;
            return GetGeoStyleFromFile(path, isGeo3D, symbolType, ref style3D);
        }

        /// <summary>
        /// Reads the file only if it exists and its extension is .xml in any letter case. In 2D
        /// mode the XML is parsed as GeoStyle; in 3D mode it is parsed into outStyle3D and
        /// converted, passing whether the kind is Marker. Returns null when the file is skipped,
        /// parsing fails or anything throws. In 3D mode outStyle3D is replaced by a new object even
        /// when parsing fails, so callers judge success by the return value.
        /// </summary>
        public static GeoStyle GetGeoStyleFromFile(string path, bool isGeo3D, _SymbolType symbolType,ref GeoStyle3D outStyle3D)
        {
            StreamReader sr = null;
            GeoStyle geoStyle = null;
            try
            {
                if (File.Exists(path) && Path.GetExtension(path).ToLower().Equals(".xml"))
                {
                    sr = new StreamReader(path);
                    string xml = sr.ReadToEnd();
                    if (!isGeo3D)
                    {
                        GeoStyle geoStyleFromFile = new GeoStyle();
                        if (geoStyleFromFile.FromXML(xml))
                        {
                            geoStyle = geoStyleFromFile;
                        }
                    }
                    else
                    {
                        outStyle3D = new GeoStyle3D();
                        if (outStyle3D.FromXML(xml))
                        {
                            geoStyle = CommonToolkit.GeoStyle3DToGeoStyle(outStyle3D, symbolType == _SymbolType.Marker);
                        }
                    }
                }
            }
            catch
            {
                // ignore
            }
            // Closing after the catch releases the reader whether or not parsing threw.
            if (sr != null)
            {
                sr.Close();
            }
            return geoStyle;
        }
        // textStyle 获取样式
        public static TextStyle GetTextStyleFromFile(string path)
        {
            // Applies the same existence and .xml checks as GetGeoStyleFromFile. Returns null on a
            // failed parse or on any exception.
            TextStyle textStyle = null;
            try
            {
                if (File.Exists(path) && Path.GetExtension(path).ToLower().Equals(".xml"))
                {
                    TextStyle Mystyle = new TextStyle();
                    if (Mystyle.FromXML(File.ReadAllText(path)))
                    {
                        textStyle = Mystyle;
                    }
                }
            }
            catch
            {
                // ignore
            }
            return textStyle;
        }
        /// <summary>
        /// Builds the groups in a fixed order: index 0 is the recently used group and index 1 is
        /// the template group titled for the kind. The fill methods rely on those indices. For
        /// marker, line and fill, one group per child of the library's root group follows, and the
        /// old groups are replaced only once the new set is complete.
        /// </summary>
        private void InitialSymbolGroupTables()
        {
            try
            {
                List<ListViewGroup> listviewGroup = new List<ListViewGroup>();
                string groupName = CoreResources.String_RecentUsedTemplate;
                listviewGroup.Add(new ListViewGroup(groupName, HorizontalAlignment.Left));
                groupName = GetTitle(m_symbolType);
                listviewGroup.Add(new ListViewGroup(groupName, HorizontalAlignment.Left));
                if (m_symbolType == _SymbolType.Fill || m_symbolType == _SymbolType.Line || m_symbolType == _SymbolType.Marker)
                {
                    SymbolLibrary library = this.SymbolLibrary;
                    for (int iChildren = 0; iChildren < library.RootGroup.ChildGroups.Count; iChildren++)
                    {
                        groupName = library.RootGroup.ChildGroups[iChildren].Name;
                        listviewGroup.Add(new ListViewGroup(groupName, HorizontalAlignment.Left));
                    }
                }
                m_symbolTemplateList.Groups.Clear();

                m_symbolTemplateList.Groups.AddRange(listviewGroup.ToArray());
            }
            catch
            {
                // ignore
            }
        }
        /// <summary>
        /// Title text per kind from the toolkit, keyed by the matching geometry type. None gives an
        /// empty string, and so does a failure inside the toolkit call.
        /// </summary>
        private string GetTitle(_SymbolType symbolType)
        {
            string title = string.Empty;
            try
            {
                switch (symbolType)
                {
                    case _SymbolType.Fill:
                        title = global::SuperMap.Desktop.CommonToolkit.UndefinedWrap.GetStyleTemplateString(SuperMap.Data.GeometryType.GeoRegion);
                        break;
                    case _SymbolType.Line:
                        title = global::SuperMap.Desktop.CommonToolkit.UndefinedWrap.GetStyleTemplateString(SuperMap.Data.GeometryType.GeoLine);
                        break;
                    case _SymbolType.Marker:
                        title = global::SuperMap.Desktop.CommonToolkit.UndefinedWrap.GetStyleTemplateString(SuperMap.Data.GeometryType.GeoPoint);
                        break;
                    case _SymbolType.Text:
                        title = global::SuperMap.Desktop.CommonToolkit.UndefinedWrap.GetStyleTemplateString(SuperMap.Data.GeometryType.GeoText);
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
            return title;
        }

        /// <summary>
        /// Rebuilds the list: it clears images and items, stops when the kind is None, then creates
        /// the groups, adds the recent items and scans the folder. Groups must exist before the
        /// fill methods run, because those index Groups[0] and Groups[1].
        /// </summary>
        private void RefreshStyleTemplates()
        {
            try
            {
                m_symbolTemplateList.BeginUpdate();
                m_imageListDetail.Images.Clear();
                m_symbolTemplateList.Items.Clear();
                if (m_symbolType == _SymbolType.None)
                {
                    return;
                }
                InitialSymbolGroupTables();
                FillRecentlyUsedTemplate();
                FillStyleTemplates(m_styleTemplatePath);
                m_symbolTemplateList.EndUpdate();
                m_symbolTemplateList.Invalidate();
            }
            catch
            {
                // ignore
            }
        }
        /// <summary>
        /// Adds the bitmap first and uses its position as the item's ImageIndex, so images and
        /// items stay aligned only while every item is added here. The path goes into Tag, which
        /// selection and hover read back. A null group leaves the item ungrouped.
        /// </summary>
        private void FillSymbolItemToListView(Bitmap bitmap, string stylePath, ListViewGroup group)
        {
            try
            {
                m_imageListDetail.Images.Add(bitmap);
                int index = m_imageListDetail.Images.Count - 1;

                ListViewItem listViewItem = new ListViewItem();
                if (listViewItem != null)
                {
                    listViewItem.Tag = stylePath;
                    listViewItem.ImageIndex = index;
                    m_symbolTemplateList.Items.Add(listViewItem);
                    if (group != null)
                    {

                        listViewItem.Group = group;

                    }

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Takes the text between the first '&gt;' and the last '&lt;' of a matching line. Example:
        /// for the line &lt;sml:TemplateName&gt;Road&lt;/sml:TemplateName&gt;, startIndex is 18 and
        /// the last '&lt;' is at 22, so Substring(18, 4) gives Road. A missing file or no matching
        /// line gives an empty string.
        /// </summary>
        private string GetTipFromFile(string filePath)
        {
            string tip = string.Empty;
            try
            {
                if (File.Exists(filePath))
                {
                    string[] allLines = File.ReadAllLines(filePath);
                    // The scan runs from the last line upward, so the last matching line in the
                    // file wins. A line must start with the tag itself, so leading whitespace
                    // prevents a match.
                    for (int j = allLines.Length - 1; j >= 0; j--)
                    {
                        if (allLines[j].StartsWith("<sml:TemplateName>", StringComparison.CurrentCultureIgnoreCase))
                        {
                            int startIndex = allLines[j].IndexOf('>') + 1;
                            tip = allLines[j].Substring(startIndex, allLines[j].LastIndexOf('<') - startIndex);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return tip;
        }
        /// <summary>
        /// Recursively scans a folder for files matching the resource pattern, and every file at
        /// any depth goes into the template group Groups[1]. A missing folder ends the scan
        /// silently. An exception stops the rest of the scan at this level, while a failure in a
        /// subfolder is caught inside its own call.
        /// </summary>
        private void FillStyleTemplates(string directory)
        {
            try
            {
                if (Directory.Exists(directory) == false)
                {
                    return;
                }
                string[] files = Directory.GetFiles(directory, CoreResources.String_TreeViewTemplate_FormatXML);
                Size imageSize = GetSize();

                if (m_symbolType == _SymbolType.Text)
                {
                    foreach (string filePath in files)
                    {
                        DirectoryInfo dr = new DirectoryInfo(filePath);
                        // Hidden files are skipped; their attributes are read through
                        // DirectoryInfo on the file path.
                        if ((dr.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                        {
                            // The template name is stored for the hover tip. Dictionary Add throws
                            // for a path already stored, and the catch then ends this level of the
                            // scan.
                            m_tipDic.Add(filePath, this.GetTipFromFile(filePath));

                            // The image is drawn at GetSize, which is 52 by 32 for text, and the
                            // image list then holds it at its own ImageSize.
                            FillSymbolItemToListView(_SymbolListView.DrawTextSymbol(GetTextStyleFromFile(filePath), GetSize()), filePath, m_symbolTemplateList.Groups[1]);
                        }

                    }

                    string[] directories = Directory.GetDirectories(directory);
                    foreach (string item in directories)
                    {
                        FillStyleTemplates(item);
                    }
                }
                else
                {
                    SymbolLibrary library = SymbolLibrary;
                    foreach (string filePath in files)
                    {
                        DirectoryInfo dr = new DirectoryInfo(filePath);
                        if ((dr.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                        {
                            //  这里符号转图片的时候指定了 符号最大值作为 图片大小
                            int nMaxSymbolSize = imageSize.Height > imageSize.Width ? imageSize.Height : imageSize.Width;
                            // 先判断文件是3D还是2D
                            GeoStyle3D geoStyle3D = null;
                            // geoStyle follows the IsGeo3D mode and fills geoStyle3D only in 3D
                            // mode. The second parse always tries 3D, whatever the mode, to
                            // classify the file for the 2D and 3D filters.
                            GeoStyle geoStyle = GetGeoStyleFromFile(filePath, this.m_isGeo3D, m_symbolType, ref geoStyle3D);
                            GeoStyle3D fileStyle3D = null;
                            bool isFile3D = GetGeoStyleFromFile(filePath, true, m_symbolType, ref fileStyle3D) != null;
                            // 判断2D模板是否显示
                            if (!this.m_isShowSymbol2D && !isFile3D)
                            {
                                // A file whose 3D parse fails counts as 2D and is skipped when 2D
                                // templates are hidden.
                                continue;
                            }
                            // 判断3D模板是否显示
                            if (!this.m_isShowSymbol3D && isFile3D)
                            {
                                // Example: with IsShowSymbol3D false, a file that parses as
                                // GeoStyle3D is skipped even in 2D mode.
                                continue;
                            }
                            int symbolID = GetSymbolID(geoStyle, m_symbolType);
                            Symbol symbol = library.FindSymbol(symbolID);
                            bool isSystemSymbol = IsSystemSymbol(m_symbolType, geoStyle);
                            Bitmap bitmap = null;
                            // A placemark is a 3D style that is not a model marker but names a
                            // marker image file. Both flags stay false outside 3D mode, because
                            // geoStyle3D is then null.
                            bool isplacemarkMarker3D = geoStyle3D != null && !geoStyle3D.IsMarker3D && !string.IsNullOrEmpty(geoStyle3D.MarkerFile);
                            bool isMarker3D = geoStyle3D != null && geoStyle3D.IsMarker3D;
                            // 对系统符号的绘制
                            if ((symbol != null && !isMarker3D) || (isSystemSymbol && !isplacemarkMarker3D))
                            {
                                // Ordinary case: a library symbol that is not a model marker, or a
                                // system ID that is not a placemark, is drawn by the shared
                                // list-view helper at the kind's size.
                                bitmap = _SymbolListView.DrawSymbol(m_resources, geoStyle, imageSize, m_symbolType);
                            }
                            else if (isSystemSymbol && isplacemarkMarker3D)
                            {
                                // 三维的placemark符号
                                bitmap = new Bitmap(nMaxSymbolSize, nMaxSymbolSize);
                                // The placemark image is loaded from its file and stretched to a
                                // square whose edge is the larger image dimension.
                                using (Graphics graphics = Graphics.FromImage(bitmap))
                                {
                                    graphics.DrawImage(new Bitmap(geoStyle3D.MarkerFile), new Rectangle(new Point(0, 0), new Size(nMaxSymbolSize, nMaxSymbolSize)));
                                }
                            }
                            else if (isMarker3D)
                            {
                                // 模型样式
                                bitmap = new Bitmap(nMaxSymbolSize, nMaxSymbolSize);
                                // A model marker is drawn by placing a point at the bitmap centre
                                // with a cloned style sized to fill the square; cloning leaves the
                                // parsed style unchanged. Example: for a marker, GetSize gives 32
                                // by 32, so the square is 32 and the point sits at 16,16.
                                GeoPoint geoPoint = new GeoPoint(nMaxSymbolSize / 2, nMaxSymbolSize / 2);
                                geoPoint.Style = geoStyle.Clone();
                                geoPoint.Style.MarkerSize = new Size2D(nMaxSymbolSize, nMaxSymbolSize);
                                symbol.Draw(bitmap, geoPoint);
                                geoPoint.Dispose();
                            }

                            // If no branch matched, bitmap is still null when it is handed over.
                            FillSymbolItemToListView(bitmap, filePath, m_symbolTemplateList.Groups[1]);
                        }

                    }

                    // Subfolders are scanned after this folder's own files, depth first, so their
                    // items follow this folder's items in the template group.
                    string[] directories = Directory.GetDirectories(directory);
                    foreach (string item in directories)
                    {
                        FillStyleTemplates(item);
                    }
                }


            }
            catch
            {
            }
        }

        public static bool IsSystemSymbol(_SymbolType symbolType, GeoStyle geoStyle)
        {
            bool isSystemSymbol = false;
            try
            {
                int geoSymbolID = -1;
                switch (symbolType)
                {
                    case _SymbolType.Fill:
                        geoSymbolID = geoStyle.FillSymbolID;
                        if (geoSymbolID >= 0 && geoSymbolID <= 6)
                        {
                            isSystemSymbol = true;
                        }
                        break;
                    case _SymbolType.Line:
                        geoSymbolID = geoStyle.LineSymbolID;
                        if (geoSymbolID >= 0 && geoSymbolID <= 5)
                        {
                            isSystemSymbol = true;
                        }
                        break;
                    case _SymbolType.Marker:
                        geoSymbolID = geoStyle.MarkerSymbolID;
                        if (geoSymbolID == 0)
                        {
                            isSystemSymbol = true;
                        }
                        break;
                    default:
                        break;
                }


            }
            catch
            {
            }
            return isSystemSymbol;

        }
        /// <summary>
        /// Adds the remembered paths of the current kind to the recent group Groups[0], newest
        /// first, working from a copy of the static list. For non-text kinds the list is picked by
        /// the library's runtime type. Entries whose style no longer resolves to a library or
        /// system symbol are left out of the view but stay in the shared list.
        /// </summary>
        private void FillRecentlyUsedTemplate()
        {
            try
            { //最近使用的Style
                List<string> m_listSymbolPath = new List<string>();
                if (m_symbolType == _SymbolType.Text)
                {
                    m_listSymbolPath.AddRange(m_listRecentlySelTextSymbolPath.ToArray());
                    Size imageSize = GetSize();
                    for (int i = 0; i < m_listSymbolPath.Count; i++)
                    {
                        FillSymbolItemToListView(_SymbolListView.DrawTextSymbol(GetTextStyleFromFile(m_listSymbolPath[i]), imageSize), m_listSymbolPath[i], m_symbolTemplateList.Groups[0]);
                    }
                }
                else
                {
                    SymbolLibrary library = SymbolLibrary;
                    if (library is SymbolMarkerLibrary)
                    {
                        m_listSymbolPath.AddRange(m_listRecentlySelMarkerSymbolPath.ToArray());
                    }
                    else if (library is SymbolLineLibrary)
                    {
                        m_listSymbolPath.AddRange(m_listRecentlySelLineSymbolPath.ToArray());
                    }
                    else if (library is SymbolFillLibrary)
                    {
                        m_listSymbolPath.AddRange(m_listRecentlySelFillSymbolPath.ToArray());
                    }
                    Size imageSize = GetSize();
                    for (int i = 0; i < m_listSymbolPath.Count; i++)
                    {
                        GeoStyle geoStyle = GetGeoStyleFromFile(m_listSymbolPath[i], this.m_isGeo3D, m_symbolType);
                        int symbolID = GetSymbolID(geoStyle, m_symbolType);
                        Symbol symbol = library.FindSymbol(symbolID);
                        bool isSystemSymbol = IsSystemSymbol(m_symbolType, geoStyle);
                        if (symbol != null || isSystemSymbol)
                        {
                            // Resouces returns the same m_resources that the template scan passes
                            // to the helper.
                            Bitmap bitmap = _SymbolListView.DrawSymbol(Resouces, geoStyle, imageSize, m_symbolType);
                            FillSymbolItemToListView(bitmap, m_listSymbolPath[i], m_symbolTemplateList.Groups[0]);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Symbol resources behind the libraries. For non-text kinds it must be set before
        /// StyleTemplatePath, because SymbolLibrary returns null without it.
        /// </summary>
        public Resources Resouces
        {
            get
            {
                return m_resources;
            }
            set
            {
                m_resources = value;
            }
        }

        /// <summary>
        /// Library for the current kind, taken from the resources. It is null for Text or None, or
        /// when no resources are set.
        /// </summary>
        public SymbolLibrary SymbolLibrary
        {
            get
            {
                SymbolLibrary library = null;
                if (m_resources != null)
                {
                    switch (m_symbolType)
                    {
                        case _SymbolType.Marker:
                            library = m_resources.MarkerLibrary;
                            break;
                        case _SymbolType.Line:
                            library = m_resources.LineLibrary;
                            break;
                        case _SymbolType.Fill:
                            library = m_resources.FillLibrary;
                            break;
                        default:
                            break;
                    }
                }
                return library;
            }
        }

        // 当前 symbol的类型
        _SymbolType m_symbolType;

        /// <summary>
        /// Changing the kind resizes images and tiles but does not reload the list, so assign it
        /// before the path.
        /// </summary>
        public _SymbolType SymbolType
        {
            get
            {
                return m_symbolType;
            }
            set
            {
                m_symbolType = value;
                //根据符号的类型，设置最合适的详细图片和列表的大小
                if (SymbolType == _SymbolType.Line)
                {
                    // Worked sizes: line uses 32, giving images of 64 by 32 and tiles of 76 by 34.
                    // Marker gives 32 by 32 images with 38 by 34 tiles, and fill and text give 36
                    // by 36 images with 42 by 38 tiles.
                    m_detailImageSize = 32;
                    m_imageListDetail.ImageSize = new Size(m_detailImageSize * 2, m_detailImageSize);
                    m_symbolTemplateList.TileSize = new Size(m_detailImageSize * 2 + 12, m_detailImageSize + 2);
                }
                else
                {
                    if (SymbolType == _SymbolType.Marker)
                    {
                        m_detailImageSize = 32;

                    }
                    else if (SymbolType == _SymbolType.Fill)
                    {
                        m_detailImageSize = 36;
                    }
                    else if (SymbolType == _SymbolType.Text)
                    {
                        m_detailImageSize = 36;
                    }
                    // For None, the edge left from the previous kind is reused.
                    m_imageListDetail.ImageSize = new Size(m_detailImageSize, m_detailImageSize);
                    m_symbolTemplateList.TileSize = new Size(m_detailImageSize + 6, m_detailImageSize + 2);
                }

            }
        }
        /// <summary>
        /// Size used when drawing each symbol: square for marker and fill, twice as wide as tall
        /// for line, a fixed 52 by 32 for text, and empty for None.
        /// </summary>
        private Size GetSize()
        {
            Size size = new Size();
            switch (m_symbolType)
            {
                case _SymbolType.Marker:
                case _SymbolType.Fill:
                    size = new Size(m_detailImageSize, m_detailImageSize);
                    break;
                case _SymbolType.Line:
                    size = new Size(m_detailImageSize * 2, m_detailImageSize);
                    break;
                case _SymbolType.Text:
                    size = new Size(2 * 26, 32);
                    break;
                default:
                    break;
            }
            return size;
        }
        /// <summary>
        /// Text kinds open the text style editor against the active map or layout and keep the
        /// drop-down open. Other kinds close the drop-down and open the template manager on the
        /// current folder with the same kind, resources and 2D/3D settings. Errors are sent to the
        /// application output.
        /// </summary>
        private void m_buttonManageLibrary_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_symbolType == _SymbolType.Text)
                {
                    // Records that the text style manager function was used before the dialog
                    // opens.
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.StyleTemplatePicker_TextSymbolLibraryManager);

                    Recordset selRecords = null;
                    try
                    {
                        IFormMap formMap = Application.ActiveForm as IFormMap;
                        IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                        // Map branch: when there is a selection, the dialog opens seeded with the
                        // first selected text's style, and on OK every selected GeoText gets the
                        // chosen style.
                        if (formMap != null && formMap.MapControl != null)//有选中对象直接进行修改
                        {
                            Selection[] m_selArray = formMap.MapControl.Map.FindSelection(true);
                            _FormTextStyleManager form = new _FormTextStyleManager();
                            if (m_selArray != null && m_selArray.Length > 0)
                            {
                                TextStyle textStyle = GetCurrrentStyle(formMap);
                                form.MapControl = formMap.MapControl;
                                form.TextStyle = textStyle;
                                if (form.ShowDialog(Application.ActiveForm as IWin32Window) == DialogResult.OK)
                                {
                                    textStyle = form.TextStyle;
                                    // The batch groups every change into one undoable step, closed
                                    // by BatchEnd after all selection layers are processed.
                                    formMap.MapControl.EditHistory.BatchBegin();
                                    foreach (Selection sel in m_selArray)
                                    {
                                        selRecords = sel.ToRecordset();
                                        selRecords.MoveFirst();
                                        while (!selRecords.IsEOF)
                                        {
                                            selRecords.Edit();
                                            Geometry geometry = selRecords.GetGeometry();
                                            if (geometry.Type == GeometryType.GeoText)
                                            {
                                                GeoText geoText = geometry as GeoText;
                                                // The record is added to the history before the
                                                // style changes, so undo restores the old text
                                                // style.
                                                formMap.MapControl.EditHistory.Add(EditType.Modify, selRecords, true);
                                                geoText.TextStyle = textStyle;
                                                selRecords.Edit();
                                                selRecords.SetGeometry(geometry);
                                                selRecords.Update();
                                                // Both branches advance the cursor, so the loop
                                                // reaches EOF even when the selection holds non-text
                                                // geometry.
                                                selRecords.MoveNext();
                                                geometry.Dispose();
                                            }
                                            else
                                            {
                                                geometry.Dispose();
                                                selRecords.MoveNext();
                                            }

                                        }

                                    }
                                    formMap.MapControl.EditHistory.BatchEnd();
                                    formMap.MapControl.Map.Refresh();
                                }
                            }
                            else
                            {
                                // With nothing selected the dialog still opens bound to the map,
                                // but no geometry is changed here.
                                form.MapControl = formMap.MapControl;
                                form.ShowDialog(Application.ActiveForm as IWin32Window);
                            }
                            form.Dispose();
                        }
                        else if (formLayout != null && formLayout.MapLayoutControl != null)
                        {
                            // Layout branch: the same flow, using the layout's selected element
                            // IDs instead of recordsets.
                            LayoutSelection m_selElements = formLayout.MapLayoutControl.MapLayout.Selection;
                            _FormTextStyleManager form = new _FormTextStyleManager();
                            if (m_selElements != null && m_selElements.Count > 0)
                            {
                                TextStyle textStyle = GetCurrrentStyle(formLayout);
                                form.MapLayoutControl = formLayout.MapLayoutControl;
                                form.TextStyle = textStyle;
                                if (form.ShowDialog(Application.ActiveForm as IWin32Window) == DialogResult.OK)
                                {
                                    textStyle = form.TextStyle;
                                    formLayout.MapLayoutControl.EditHistory.BatchBegin();
                                    for (int i = 0; i < m_selElements.Count; i++)
                                    {
                                        // SeekID positions the element cursor on each selected
                                        // element before GetGeometry reads it, and SetGeometry
                                        // writes back to the same element.
                                        formLayout.MapLayoutControl.MapLayout.Elements.SeekID(m_selElements[i]);
                                        Geometry geometry = formLayout.MapLayoutControl.MapLayout.Elements.GetGeometry();
                                        if (geometry.Type == GeometryType.GeoText)
                                        {
                                            GeoText geoText = geometry as GeoText;
                                            geoText.TextStyle = textStyle;
                                            formLayout.MapLayoutControl.MapLayout.Elements.SetGeometry(geoText);
                                            geometry.Dispose();
                                        }
                                        else
                                        {
                                            geometry.Dispose();
                                        }

                                    }
                                    formLayout.MapLayoutControl.EditHistory.BatchEnd();
                                    formLayout.MapLayoutControl.MapLayout.Refresh();
                                }
                            }
                            else
                            {
                                form.MapLayoutControl = formLayout.MapLayoutControl;
                                form.ShowDialog(Application.ActiveForm as IWin32Window);
                            }
                            form.Dispose();
                        }

                    }
                    catch (Exception ex)
                    {
                        Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.StyleTemplatePicker_TextSymbolLibraryManager);
                    }
                    if (selRecords != null)
                    {
                        selRecords.Dispose();
                        selRecords = null;
                    }
                    // Text handling ends here, with the drop-down left open and the template
                    // manager not used.
                    return;
                }
                // Closing first raises Closed, which disposes this control. The steps after it
                // read only plain fields and GetTitle, which stay usable.
                m_styleTemplatePickerDropDown.Close();
                _FormTemplateManager formTemplateManager = new _FormTemplateManager();
                // Previews in the manager are 64 by 48, or 64 by 32 for line.
                Size imageSize = new Size(64, 48);
                if (m_symbolType == _SymbolType.Line)
                {
                    imageSize = new Size(64, 32);
                }
                formTemplateManager.ImageSize = imageSize;
                formTemplateManager.TemplateFolderPath = m_styleTemplatePath;
                formTemplateManager.FormText = GetTitle(m_symbolType);
                formTemplateManager.SymbolType = m_symbolType;
                formTemplateManager.Resouces = m_resources;
                formTemplateManager.IsGeo3D = this.m_isGeo3D;
                formTemplateManager.IsShowSymbol3D = this.m_isShowSymbol3D;
                formTemplateManager.IsShowSymbol2D = this.m_isShowSymbol2D;
                formTemplateManager.IsDrawImage = true;
                formTemplateManager.ShowDialog(Application.ActiveForm as IWin32Window);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Hit-tests the pointer, converted from screen to list coordinates. An item with a stored
        /// tip shows it for 3000 ms at the item's bottom-left corner; otherwise the tip text is
        /// cleared and the tooltip reactivated after any MouseLeave.
        /// </summary>
        private void m_symbolTemplateList_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                ListView lv = sender as ListView;
                // 获得鼠标的位置
                Point p = Control.MousePosition;
                p = m_symbolTemplateList.PointToClient(p);
                ListViewHitTestInfo lvHt = lv.HitTest(p.X, p.Y);
                ListViewItem item = lvHt.Item;

                if (item != null)
                {
                    Point tipPoint = new Point(item.Bounds.Left, item.Bounds.Bottom);
                    string path = item.Tag as string;
                    if (!string.IsNullOrEmpty(path)
                        && File.Exists(path)
                        && m_tipDic.ContainsKey(path))
                    {
                        m_toolTip.Show(m_tipDic[path], this.m_symbolTemplateList, tipPoint, 3000);

                    }
                    else
                    {
                        // An empty tip with Active true shows nothing, but re-arms the tooltip
                        // that MouseLeave switched off.
                        m_toolTip.SetToolTip(this.m_symbolTemplateList, "");
                        m_toolTip.Active = true;
                    }


                }
                else
                {
                    m_toolTip.SetToolTip(this.m_symbolTemplateList, "");
                    m_toolTip.Active = true;
                }
            }
            catch
            {

                // ignore
            }
        }
        /// <summary>
        /// Maps point, region, line and text geometry to marker, fill, line and text; any other
        /// type gives None.
        /// </summary>
        public static _SymbolType GetSymbolType(GeometryType geometryType)
        {
            _SymbolType symbolType = _SymbolType.None;
            try
            {

                switch (geometryType)
                {
                    case GeometryType.GeoPoint:
                        symbolType = _SymbolType.Marker;
                        break;
                    case GeometryType.GeoRegion:
                        symbolType = _SymbolType.Fill;
                        break;
                    case GeometryType.GeoLine:
                        symbolType = _SymbolType.Line;
                        break;
                    case GeometryType.GeoText:
                        symbolType = _SymbolType.Text;
                        break;
                    default:
                        break;
                }

            }
            catch
            {
            }
            return symbolType;


        }
        /// <summary>
        ///  获取文本的风格
        /// </summary>
        private TextStyle GetCurrrentStyle(IFormLayout formLayout)
        {
            // Returns a new copy of the style of the first selected text element, or null when
            // none is selected or anything throws. The copy stays valid after the geometry is
            // disposed.
            TextStyle style = null;
            try
            {
                LayoutSelection m_selElements = formLayout.MapLayoutControl.MapLayout.Selection;
                if (m_selElements != null && m_selElements.Count > 0)
                {
                    for (int i = 0; i < m_selElements.Count; i++)
                    {
                        formLayout.MapLayoutControl.MapLayout.Elements.SeekID(m_selElements[i]);
                        Geometry geometry = formLayout.MapLayoutControl.MapLayout.Elements.GetGeometry();
                        if (geometry.Type == GeometryType.GeoText)
                        {
                            style = new TextStyle((geometry as GeoText).TextStyle);
                            geometry.Dispose();
                            break;
                        }
                        geometry.Dispose();
                    }

                }
            }
            catch
            {
            }
            return style;

        }
        /// <summary>
        ///  获取文本的风格
        /// </summary>
        private TextStyle GetCurrrentStyle(IFormMap formMap)
        {
            // The break leaves only the record loop, so each later selection layer is still
            // scanned and a text found there replaces the earlier style. The result is a copy of
            // the style of the first text in the last layer that has one, or null.
            TextStyle style = null;
            Recordset selRecords = null;
            try
            {
                Selection[] m_selArray = formMap.MapControl.Map.FindSelection(true);
                if (m_selArray != null && m_selArray.Length > 0)
                {
                    foreach (Selection sel in m_selArray)
                    {
                        selRecords = sel.ToRecordset();
                        selRecords.MoveFirst();
                        while (!selRecords.IsEOF)
                        {
                            Geometry geometry = selRecords.GetGeometry();
                            if (geometry.Type == GeometryType.GeoText)
                            {
                                style = new TextStyle((geometry as GeoText).TextStyle);
                                geometry.Dispose();
                                break;
                            }
                            geometry.Dispose();
                            selRecords.MoveNext();
                        }

                    }
                }
            }
            catch
            {
            }
            // Disposes the recordset of the last layer scanned.
            if (selRecords != null)
            {
                selRecords.Dispose();
                selRecords = null;
            }
            return style;
        }

        /// <summary>
        /// Disposes the component container when one exists and disposing is true, then defers to
        /// the base control.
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
        /// Lays out the list at the top at 257 by 328, a one-pixel separator at y 332 and the
        /// manage button docked at the bottom, 28 pixels high, inside a 258 by 360 control.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonManageLibrary = new Button();
            this.m_symbolTemplateList = new ListView();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_buttonManageLibrary
            // 
            this.m_buttonManageLibrary.BackColor = SystemColors.Control;
            this.m_buttonManageLibrary.Dock = DockStyle.Bottom;
            this.m_buttonManageLibrary.FlatAppearance.BorderColor = SystemColors.Control;
            this.m_buttonManageLibrary.FlatAppearance.BorderSize = 0;
            this.m_buttonManageLibrary.FlatStyle = FlatStyle.Flat;
            this.m_buttonManageLibrary.ImageAlign = ContentAlignment.TopLeft;
            this.m_buttonManageLibrary.Location = new Point(0, 332);
            this.m_buttonManageLibrary.Name = "m_buttonManageLibrary";
            this.m_buttonManageLibrary.Size = new Size(258, 28);
            this.m_buttonManageLibrary.TabIndex = 6;
            this.m_buttonManageLibrary.Text = " MoreSymbol...";
            this.m_buttonManageLibrary.TextAlign = ContentAlignment.MiddleLeft;
            this.m_buttonManageLibrary.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.m_buttonManageLibrary.UseVisualStyleBackColor = false;
            // 
            // m_symbolTemplateList
            // 
            this.m_symbolTemplateList.BackColor = Color.White;
            this.m_symbolTemplateList.BorderStyle = BorderStyle.None;
            this.m_symbolTemplateList.HideSelection = false;
            this.m_symbolTemplateList.Location = new Point(0, 0);
            this.m_symbolTemplateList.MultiSelect = false;
            this.m_symbolTemplateList.Name = "m_symbolTemplateList";
            this.m_symbolTemplateList.ShowItemToolTips = true;
            this.m_symbolTemplateList.Size = new Size(257, 328);
            this.m_symbolTemplateList.TabIndex = 8;
            this.m_symbolTemplateList.UseCompatibleStateImageBehavior = false;
            this.m_symbolTemplateList.View = View.Tile;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.pictureBox1.BackColor = SystemColors.GradientInactiveCaption;
            this.pictureBox1.Location = new Point(1, 332);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(258, 1);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // _ControlRegularStyleTemplate
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_buttonManageLibrary);
            this.Controls.Add(this.m_symbolTemplateList);
            this.Name = "_ControlRegularStyleTemplate";
            this.Size = new Size(258, 360);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
