/*
 * Shows the symbol picker that sits inside a recently-used-symbol drop-down: a tiled list of
 * marker, line or fill symbols from the current resources, plus a button that opens the full
 * symbol library dialog. Setting Resouces, SymbolType or GeoStyle each calls Initialize, which
 * fills the list once a symbol type other than None and the resources are both set. The list is
 * rebuilt in a fixed order: groups first, then recently used symbols, then the library's root
 * group (with system symbols) and each child group. Picking a tile writes the symbol ID into the
 * held GeoStyle and GeoStyle3D, raises the change events and records the ID as recently used.
 * Closing the drop-down or destroying the list's handle disposes the tooltip and the list's image
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using _Button = System.Windows.Forms.Button;
using _Control = System.Windows.Forms.Control;
using _ListView = System.Windows.Forms.ListView;
using _Workspace = SuperMap.Data.Workspace;
using GeoStyle = SuperMap.Data.GeoStyle;
using GeoStyle3D = SuperMap.Data.GeoStyle3D;
using SuperMap.Desktop;
using Resources = SuperMap.Data.Resources;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 符号库控件
    /// </summary>
    internal class _ControlRegularSymbol : Control
    {
        #region 变量定义

        /// <summary>
        /// Drop-down that hosts this control; closing it is what triggers cleanup of the tooltip
        /// and image lists, and several handlers close it.
        /// </summary>
        private _RecentlySymbolPickerDropDown m_symbolPickerDropDown;
        private System.Windows.Forms.Button m_buttonManageLibrary;
        private PictureBox pictureBox1;

        /// <summary>
        /// geostyle
        /// </summary>
        private GeoStyle m_symbolGeoStyle;

        /// <summary>
        /// geostyle3d
        /// </summary>
        private GeoStyle3D m_symbolGeoStyle3D;

        /// <summary>
        /// Tiled list of symbols; every item is added through FillSymbolItemToListView, so each
        /// item's Tag is an int symbol ID and its ImageIndex points into the tile image list.
        /// </summary>
        private _SymbolListView m_listViewSymbol;

        /// <summary>
        /// 是否显示符号库中的3D符号
        /// </summary>
        private bool m_isShowSymbol3D;

        /// <summary>
        /// 是否显示符号库中的2D符号
        /// </summary>
        private bool m_isShowSymbol2D;

        private _Workspace m_workspace;
        private SuperMap.Data.Resources m_resources;
        /// <summary>
        /// Chooses which library (marker, line or fill) is listed; None keeps Initialize from
        /// filling the list.
        /// </summary>
        private _SymbolType m_symbolType;

        #endregion

        #region 事件定义

        /// <summary>
        /// 渲染风格改变事件
        /// </summary>
        public event GeoStyleChangedEventHandler GeoStyleChanged;

        /// <summary>
        /// 3D样式改变事件
        /// </summary>
        public event GeoStyle3DChangedEventHandler GeoStyle3DChanged;

        /// <summary>
        /// 符号库窗口打开事件
        /// </summary>
        internal event EventHandler SymbolLibrayOpening;

        /// <summary>
        /// 符号库窗口打开事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnSymbolLibrayOpening(object sender,EventArgs e)
        {
            // Raised only when someone has subscribed, so a drop-down with no listener does
            // nothing here.
            if (SymbolLibrayOpening != null)
            {
                SymbolLibrayOpening(sender, e);
            }
        }

        /// <summary>
        /// 是否显示符号库中的3D符号
        /// </summary>
        public bool IsShowSymbol3D
        {
            get
            {
                return m_isShowSymbol3D;
            }
            set
            {
                // Only stores the flag; the list is not rebuilt, so a change shows after the next
                // Initialize (from setting Resouces, SymbolType or GeoStyle).
                m_isShowSymbol3D = value;
            }
        }

        /// <summary>
        /// 是否显示符号库中的2D符号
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
        #endregion

        /// <summary>
        /// Owner-drawn tooltip for the tiles, shown from MouseMove and disposed when the drop-down
        /// closes or the list's handle is destroyed.
        /// </summary>
        private ToolTip m_toolTip = new ToolTip();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dropDown">所关联的dropDown</param>
        public _ControlRegularSymbol(_RecentlySymbolPickerDropDown dropDown)
        {
            // Must run first: it creates the list view and button that every following line
            // configures or subscribes to.
            InitializeComponent();
            m_symbolPickerDropDown = dropDown;

            m_isShowSymbol3D = true;
            m_isShowSymbol2D = true;


            // 初始化ToolTip
            m_toolTip.IsBalloon = false;
            m_toolTip.StripAmpersands = true;
            m_toolTip.UseAnimation = false;
            m_toolTip.UseFading = true;
            m_toolTip.OwnerDraw = true;
            m_toolTip.Draw += new DrawToolTipEventHandler(m_toolTip_Draw);

            // 事件绑定
            m_listViewSymbol.SymbolIDChanged += new SymbolIDChangedEventHandler(m_listViewSymbol_SymbolIDChanged);
            // Closing the list view closes the whole drop-down as well.
            m_listViewSymbol.SysmbolListViewClosed += new EventHandler(m_listViewSymbol_SysmbolListViewClosed);
            // Cleanup also runs when the list's window handle goes away, which can happen without
            // the drop-down's Closed event.
            m_listViewSymbol.HandleDestroyed += new EventHandler(m_listViewSymbol_HandleDestroyed);

            // 符号库列表控件Dock属性设置为None，避免高度为0的调整失败；
            m_listViewSymbol.Dock = DockStyle.None;

            // listViewSymbol左侧参考ColorPicker窗口
            m_listViewSymbol.Alignment = ListViewAlignment.Top;

            // 默认不使用VirtualMode
            m_listViewSymbol.VirtualMode = false;

            // The button text and image come from resources and replace the designer's placeholder
            // text.
            m_buttonManageLibrary.Image = SuperMap.Desktop.UI.Properties.ControlsResources.Image_SymbolDictionary;
            m_buttonManageLibrary.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_SymbolLibraryManager;

            // Overrides the designer's true, so tiles show only images; the symbol name and ID
            // appear in the tooltip from MouseMove instead.
            m_listViewSymbol.DisplaySymbolName = false;

            // 取消toolTip
            m_listViewSymbol.MouseLeave += new System.EventHandler(m_listViewSymbol_MouseLeave);

            // Cleanup is tied to the drop-down's Closed event, so the tooltip and images are
            // released each time the picker is dismissed.
            m_symbolPickerDropDown.Closed += new ToolStripDropDownClosedEventHandler(m_symbolPickerDropDown_Closed);
            this.m_buttonManageLibrary.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_listViewSymbol.Focus();
        }


        /// <summary>
        /// Maps the current symbol type to the function ID used for usage logging and exception
        /// output; a type with no case, such as None, returns default(FunctionID).
        /// </summary>
        private FunctionID FunID
        {
            get
            {
                FunctionID functionID = default(FunctionID);
                SymbolType curSymbolType = CommonToolkit.ToSymbolType(SymbolType);
                switch (curSymbolType)
                {
                    case SuperMap.Data.SymbolType.Marker:
                        functionID = FunctionID.RegularSymbol2DMarker;
                        break;
                    case SuperMap.Data.SymbolType.Line:
                        functionID = FunctionID.RegularSymbol2DLine;
                        break;
                    case SuperMap.Data.SymbolType.Fill:
                        functionID = FunctionID.RegularSymbol2DFill;
                        break;
                    case SuperMap.Data.SymbolType.Marker3D:
                        functionID = FunctionID.RegularSymbol3DMarker;
                        break;
                    case SuperMap.Data.SymbolType.Line3D:
                        functionID = FunctionID.RegularSymbol3DLine;
                        break;
                    case SuperMap.Data.SymbolType.Fill3D:
                        functionID = FunctionID.RegularSymbol3DFill;
                        break;
                }

                return functionID;
            }
        }

        /// <summary>
        /// Any exception from closing, for example on a drop-down that is already disposed, is
        /// ignored.
        /// </summary>
        void m_listViewSymbol_SysmbolListViewClosed(object sender, EventArgs e)
        {
            try
            {
                m_symbolPickerDropDown.Close();
            }
            catch
            {
            }
        }

        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            m_symbolPickerDropDown.Close();
        }

        private void m_symbolPickerDropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            try
            {
                // Releases the tooltip and the tile bitmaps, then forces a collection; failures
                // such as a second dispose, when HandleDestroyed also runs, are swallowed.
                this.m_toolTip.Dispose();
                this.m_listViewSymbol.DisposeAllImageLists();
                GC.Collect();
            }
            catch
            {

            }
        }

        private void m_listViewSymbol_HandleDestroyed(object sender, EventArgs e)
        {
            try
            {
                // Same cleanup as the drop-down Closed handler; either one may run first, and the
                // empty catch keeps the second run from throwing.
                this.m_toolTip.Dispose();
                this.m_listViewSymbol.DisposeAllImageLists();
                GC.Collect();
            }
            catch
            {

            }
        }

        private void m_listViewSymbol_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Deactivates the tooltip when the mouse leaves; MouseMove turns it back on once
                // the pointer is over empty list space.
                this.m_toolTip.Active = false;
            }
            catch
            {

            }
        }

        private void m_toolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            Bitmap bitmap;
            Graphics g;
            Rectangle r = e.Bounds;

            // Text is first drawn into an off-screen bitmap the size of the tooltip bounds, then
            // copied onto the tooltip surface in one call.
            bitmap = new Bitmap(r.Width, e.Bounds.Height);
            g = Graphics.FromImage(bitmap);

            g.FillRectangle(SystemBrushes.Info, e.Bounds);

            g.DrawString(e.ToolTipText, e.Font, SystemBrushes.InfoText, new Point(e.Bounds.Left, e.Bounds.Top));

            g.Dispose();

            // The bitmap is placed at the bounds' top-left corner of the tooltip's Graphics.
            e.Graphics.DrawImage(bitmap, new Point(e.Bounds.Left, e.Bounds.Top));

            bitmap.Dispose();
            e.Graphics.Dispose();
        }

        /// <summary>
        /// 初始化显示
        /// </summary>
        private void Initialize()
        {
            try
            {
                // Nothing is shown until both a symbol type and resources exist, so callers may
                // set Resouces and SymbolType in either order; the second setter does the fill.
                if (m_symbolType != _SymbolType.None && m_resources != null)
                {
                    m_listViewSymbol.Resources = m_resources;
                    m_listViewSymbol.SymbolType = m_symbolType;
                    // Tile view is needed because every image is taken from the TileImage list and
                    // sized with ImageType.TileImage.
                    m_listViewSymbol.ChangeViewType(View.Tile);

                    // When a style is present, the list view's current ID follows the style's ID
                    // for the same kind; for a None type the switch leaves it unchanged.
                    if (GeoStyle != null)
                    {
                        switch (m_symbolType)
                        {
                            case _SymbolType.Marker:
                                m_listViewSymbol.SymbolID = GeoStyle.MarkerSymbolID;
                                break;

                            case _SymbolType.Line:
                                m_listViewSymbol.SymbolID = GeoStyle.LineSymbolID;
                                break;

                            case _SymbolType.Fill:
                                m_listViewSymbol.SymbolID = GeoStyle.FillSymbolID;
                                break;

                            default:
                                break;
                        }
                    }

                    // 刷新列表显示
                    RefreshGroupedSymbols();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 符号的大小发生变化
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        public void m_listViewSymbol_SymbolIDChanged(Object sender, _SymbolIDChangedEventArgs e)
        {
            try
            {
                // Events fire only when the ID really differs, so picking the tile that is already
                // current raises nothing and does not touch the recent list.
                bool changed = false;

                //显示状态文本
                switch (m_symbolType)
                {
                    case _SymbolType.Marker:
                        {
                            // Compared before assigning; after the assignment the two values would
                            // always be equal.
                            changed = m_symbolGeoStyle.MarkerSymbolID != e.SymbolID;
                            m_symbolGeoStyle.MarkerSymbolID = e.SymbolID;

                            if (m_symbolGeoStyle3D != null)
                            {
                                // The symbol is looked up in the library for the current type;
                                // with no resources the property is null and the exception goes to
                                // the catch below.
                                Symbol symbol = this.SymbolLibrary.FindSymbol(e.SymbolID);
                                SymbolMarker3D marker3D = symbol as SymbolMarker3D;
                                SymbolMarker marker2D = symbol as SymbolMarker;
                                // IsMarker3D follows the picked symbol's kind: 3D marker gives
                                // true, 2D marker gives false, and when no symbol is found and the
                                // ID is 0 or below it is false; otherwise the flag is left as it
                                // was.
                                if (marker3D != null)
                                {
                                    m_symbolGeoStyle3D.IsMarker3D = true;
                                }
                                else if (marker2D != null)
                                {
                                    m_symbolGeoStyle3D.IsMarker3D = false;
                                }
                                else if (marker2D == null && m_symbolGeoStyle.MarkerSymbolID <= 0)
                                {
                                    m_symbolGeoStyle3D.IsMarker3D = false;
                                }
                                 
                                // The 3D style gets the same ID as the 2D style, whichever branch
                                // set IsMarker3D.
                                m_symbolGeoStyle3D.MarkerSymbolID = e.SymbolID;
                            }

                            break;
                        }
                    case _SymbolType.Line:
                        {
                            changed = m_symbolGeoStyle.LineSymbolID != e.SymbolID;
                            m_symbolGeoStyle.LineSymbolID = e.SymbolID;

                            if (m_symbolGeoStyle3D != null)
                            {
                                m_symbolGeoStyle3D.LineSymbolID = e.SymbolID;
                            }

                            break;
                        }
                    case _SymbolType.Fill:
                        {
                            changed = m_symbolGeoStyle.FillSymbolID != e.SymbolID;
                            m_symbolGeoStyle.FillSymbolID = e.SymbolID;

                            if (m_symbolGeoStyle3D != null)
                            {
                                m_symbolGeoStyle3D.FillSymbolID = e.SymbolID;
                            }

                            break;
                        }
                }
                // When both styles are held, both events fire and FillSelSymbolToRecentlyUsedList
                // is called twice with the same ID.
                if ((GeoStyle3DChanged != null) && (m_symbolGeoStyle3D != null) && changed)
                {
                    GeoStyle3DChanged(sender, new GeoStyle3DChangedEventArgs(m_symbolGeoStyle3D));
                    //将用过的符号加入最近使用的符号列表中
                    this.m_listViewSymbol.FillSelSymbolToRecentlyUsedList(e.SymbolID);
                }
                if (this.GeoStyleChanged != null && changed)
                {
                    this.GeoStyleChanged(sender, new SuperMap.UI.GeoStyleChangedEventArgs(m_symbolGeoStyle));
                    //将用过的符号加入最近使用的符号列表中
                    this.m_listViewSymbol.FillSelSymbolToRecentlyUsedList(e.SymbolID);
                }
            }
            catch (Exception ex)
            {
                // Exceptions, for example from a GeoStyle that was never set, are reported under
                // this type's function ID rather than thrown.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunID);
            }
        }

        /// <summary>
        /// 刷新符号颜色
        /// </summary>
        private void m_listViewSymbol_GeoStyleChanged(object sender, SuperMap.UI.GeoStyleChangedEventArgs e)
        {
            try
            {
                // Passes changes from the symbol library dialog on to this control's subscribers,
                // with the dialog as sender.
                if (this.GeoStyleChanged != null)
                {
                    this.GeoStyleChanged(sender, e);
                }
            }
            catch
            {

            }
        }

        private void m_listViewSymbol_GeoStyle3DChanged(object sender, GeoStyle3DChangedEventArgs e)
        {
            try
            {

                if (this.GeoStyle3DChanged != null)
                {
                    this.GeoStyle3DChanged(sender, e);
                }
            }
            catch
            {

            }
        }

        #region 参数设置

        /// <summary>
        /// 获取符号库
        /// </summary>
        internal SymbolLibrary SymbolLibrary
        {
            get
            {
                // Returns null when there are no resources or when the type is None or anything
                // else outside the three cases, so callers must expect null.
                SymbolLibrary symbolLib = null;
                if (m_resources != null)
                {
                    switch (m_symbolType)
                    {
                        case _SymbolType.Marker:
                            symbolLib = m_resources.MarkerLibrary;
                            break;

                        case _SymbolType.Line:
                            symbolLib = m_resources.LineLibrary;
                            break;

                        case _SymbolType.Fill:
                            symbolLib = m_resources.FillLibrary;
                            break;

                        default:
                            break;
                    }
                }

                return symbolLib;
            }
        }

        /// <summary>
        /// 初始化符号表
        /// </summary>
        private void InitialSymbolGroupTables()
        {
            try
            {
                // If the library is null the property access below throws, the exception is
                // swallowed and the existing groups stay as they were.
                SymbolLibrary curSymbolLib = SymbolLibrary;

                List<ListViewGroup> groupTable = new List<ListViewGroup>();
                String tableName = CoreResources.String_RecentlyUsedSymbol;
                // Group order is fixed: recently used first, then the root group, then each child
                // group in library order; items later find their group by this name.
                groupTable.Add(new ListViewGroup(tableName, tableName));

                // root分组
                tableName = curSymbolLib.RootGroup.Name;
                groupTable.Add(new ListViewGroup(tableName, tableName));

                for (int i = 0; i < curSymbolLib.RootGroup.ChildGroups.Count; i++)
                {
                    tableName = curSymbolLib.RootGroup.ChildGroups[i].Name;
                    groupTable.Add(new ListViewGroup(tableName, tableName));
                }

                // Existing groups are dropped before the new set goes in, so a rebuild never
                // leaves groups from the previous symbol type.
                m_listViewSymbol.Groups.Clear();
                m_listViewSymbol.Groups.AddRange(groupTable.ToArray());
            }
            catch
            {
            }
        }

        /// <summary>
        /// 刷新成组的符号
        /// </summary>
        private void RefreshGroupedSymbols()
        {
            try
            {
                // BeginUpdate stops repainting while hundreds of items and bitmaps may be added;
                // EndUpdate and Invalidate below repaint once.
                m_listViewSymbol.BeginUpdate();
                m_listViewSymbol.ReleaseAllImages();
                m_listViewSymbol.Items.Clear();
                // m_listViewItems is a second list kept beside Items; both are cleared here and
                // both are filled in FillSymbolItemToListView, so they stay in step.
                m_listViewSymbol.m_listViewItems.Clear();
                if (m_symbolType != _SymbolType.None)
                {
                    // Groups must exist before any item is filled, because
                    // FillSymbolItemToListView assigns each item to a group by name.
                    InitialSymbolGroupTables();

                    //添加最近使用符号列表
                    FillRecentlyUsedSymbol();
                    //FillCurLibrarySymbol方法会初始化m_listViewItems
                    FillCurLibrarySymbol();

                    m_listViewSymbol.EndUpdate();
                    m_listViewSymbol.Invalidate();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 绘制系统符号
        /// </summary>
        /// <param name="groupName"></param>
        private void DrawSystemMarkerSymbol(string groupName)
        {
            try
            {
                // Every tile uses the list view's tile size for the current type, so system and
                // library symbols line up.
                System.Drawing.Size bitmapSize = _SymbolListView.GetSize(ImageType.TileImage, m_symbolType);
                // System markers use IDs -1 and 0; the label adds one, so ID -1 becomes "System 0"
                // and ID 0 becomes "System 1".
                for (int i = -1; i < 1; ++i)
                {
                    Bitmap bitmap = _SymbolListView.DrawSystemMarkerSymbol(m_resources, CommonToolkit.GeoStyleWrap.DefaultGeoStyle, i, bitmapSize);
                    // The ID goes into the item's Tag; the name string is not stored on the item.
                    FillSymbolItemToListView(bitmap, i, "System " + (i + 1), groupName);

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 绘制线状符号
        /// </summary>
        private void DrawSysteLineSymbol(string groupName)
        {
            try
            {
                Bitmap bitmap = null;
                System.Drawing.Size bitmapSize = _SymbolListView.GetSize(ImageType.TileImage, m_symbolType);
                // Six system line symbols with IDs 0 to 5, labelled "System 0" to "System 5".
                for (int i = 0; i < 6; ++i)
                {
                    bitmap = _SymbolListView.DrawSystemLineSymbol(m_resources, CommonToolkit.GeoStyleWrap.DefaultGeoStyle, i, bitmapSize);
                    FillSymbolItemToListView(bitmap, i, "System " + i, groupName);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 绘制填充符号
        /// </summary>
        /// <param name="groupName"></param>
        private void DrawSystemFillSymbol(string groupName)
        {
            try
            {
                Bitmap bitmap = null;
                System.Drawing.Size bitmapSize = _SymbolListView.GetSize(ImageType.TileImage, m_symbolType);
                // Seven system fill symbols with IDs 0 to 6, labelled "System 0" to "System 6".
                for (int i = 0; i < 7; ++i)
                {
                    bitmap = _SymbolListView.DrawSystemFillSymbol(m_resources, CommonToolkit.GeoStyleWrap.DefaultGeoStyle, i, bitmapSize);
                    FillSymbolItemToListView(bitmap, i, "System " + i, groupName);
                }
            }
            catch
            {
            }
        }

        /// <param name="bitmap"></param>
        /// <param name="symbolID"></param>
        /// <param name="symbolName"></param>
        /// <param name="groupName"></param>
        private void FillSymbolItemToListView(Bitmap bitmap, int symbolID, string symbolName, string groupName)
        {
            try
            {
                // Bitmaps are appended to the list view's shared tile image list, which is
                // released again in ReleaseAllImages and DisposeAllImageLists.
                ImageList imageList = m_listViewSymbol.GetImageList(ImageType.TileImage);
                imageList.Images.Add(bitmap);
                int count = imageList.Images.Count;

                ListViewItem item = new ListViewItem();
                if (item != null)
                {
                    item.Tag = symbolID;
                    // The bitmap has just been appended, so its index is the new count minus one;
                    // with three images already present, the fourth gets index 3.
                    item.ImageIndex = count - 1;
                    // Looked up by name among the groups made in InitialSymbolGroupTables; a name
                    // with no group gives no group, and the item shows ungrouped.
                    item.Group = m_listViewSymbol.Groups[groupName];
                    m_listViewSymbol.Items.Add(item);
                    m_listViewSymbol.m_listViewItems.Add(item);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 获取当前的所有系统符号并显示出来
        /// </summary>
        /// <param name="groupName"></param>
        private void DrawSystemSymbol(string groupName)
        {
            try
            {
                // 填充系统库符号
                SymbolLibrary curSymbolLib = this.SymbolLibrary;
                // The concrete library class, not m_symbolType, decides which system set is drawn;
                // with a null library no case matches and nothing is drawn.
                if (curSymbolLib is SymbolMarkerLibrary)
                {
                    DrawSystemMarkerSymbol(groupName);
                }
                else if (curSymbolLib is SymbolLineLibrary)
                {
                    DrawSysteLineSymbol(groupName);
                }
                else if (curSymbolLib is SymbolFillLibrary)
                {
                    DrawSystemFillSymbol(groupName);
                }
            }
            catch
            {
            }
        }

        private void FillCurGroupSymbol(SymbolGroup sgroup)
        {
            try
            {
                SymbolLibrary curSymbolLib = SymbolLibrary;
                // With no GeoStyle the group stays empty, so the list only fills after GeoStyle
                // has been set.
                if (m_symbolGeoStyle == null)
                {
                    return;
                }

                //如果是rootgroup,判断是否需要绘制系统符号
                if (sgroup.Parent == null)
                {
                    // Only the root group (no parent) gets system symbols: all of them when 2D
                    // symbols are shown, otherwise just the one with ID 0, labelled "System 1".
                    if (m_isShowSymbol2D)
                    {
                        DrawSystemSymbol(sgroup.Name);
                    }
                    else
                    {
                        Size bitmapSize = _SymbolListView.GetSize(ImageType.TileImage, m_symbolType);
                        Bitmap sysbmp = null;
                        if (SymbolType == _SymbolType.Marker)
                        {
                            sysbmp =  _SymbolListView.DrawSystemMarkerSymbol(m_resources, CommonToolkit.GeoStyleWrap.DefaultGeoStyle, 0, bitmapSize);
                        }
                        else if (SymbolType == _SymbolType.Line)
                        {
                            sysbmp = _SymbolListView.DrawSystemLineSymbol(m_resources, CommonToolkit.GeoStyleWrap.DefaultGeoStyle, 0, bitmapSize);
                        }
                        else if (SymbolType == _SymbolType.Fill)
                        {
                            sysbmp = _SymbolListView.DrawSystemFillSymbol(m_resources, CommonToolkit.GeoStyleWrap.DefaultGeoStyle, 0, bitmapSize);
                        }
                        // If the type is none of the three, sysbmp stays null and the Images.Add
                        // call inside throws, which that method's catch swallows.
                        FillSymbolItemToListView(sysbmp, 0, "System 1", sgroup.Name);
                    }
                }

                Bitmap bitmap = null;
                Symbol symbol = null;

                // These are the vertices used to draw each preview shape, derived from the tile
                // size for the current type.
                Point2Ds point2Ds = SymbolBitmapSize();
                    GeoStyle tempStyle = CommonToolkit.GeoStyleWrap.DefaultGeoStyle;
                    // A default style carrying only the current ID for this type is used to draw
                    // every preview, so previews keep the default colours.
                    switch (SymbolType)
                    {
                        case _SymbolType.Marker:
                            tempStyle.MarkerSymbolID = m_symbolGeoStyle.MarkerSymbolID;
                            break;
                        case _SymbolType.Line:
                            tempStyle.LineSymbolID = m_symbolGeoStyle.LineSymbolID;
                            break;
                        case _SymbolType.Fill:
                            tempStyle.FillSymbolID = m_symbolGeoStyle.FillSymbolID;
                            break;
                    }

                for (int i = 0; i < sgroup.Count; ++i)
                {
                    symbol = sgroup[i];
                    // Hidden 3D or 2D symbols are skipped here only, before a bitmap is made, so
                    // they get neither an image slot nor an item.
                    if (!m_isShowSymbol3D && (symbol.Type == SuperMap.Data.SymbolType.Marker3D || symbol.Type == SuperMap.Data.SymbolType.Line3D || symbol.Type == SuperMap.Data.SymbolType.Fill3D))
                        continue;
                    if (!m_isShowSymbol2D && (symbol.Type == SuperMap.Data.SymbolType.Marker || symbol.Type == SuperMap.Data.SymbolType.Line || symbol.Type == SuperMap.Data.SymbolType.Fill))
                        continue;

                    Size bitmapSize = _SymbolListView.GetSize(ImageType.TileImage, m_symbolType);
                    // A bitmap is made for each symbol shown; for a large group this loop does
                    // most of the rendering work.
                    bitmap = _SymbolListView.SymbolToBitmap(symbol, bitmapSize, true, point2Ds, tempStyle);

                    FillSymbolItemToListView(bitmap, symbol.ID, symbol.Name, sgroup.Name);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据参数填充列表控件
        /// </summary>
        private void FillCurLibrarySymbol()
        {
            try
            {
                SymbolLibrary curSymbolLib = SymbolLibrary;
                // The three branches do the same work; root group first, then children in order,
                // matching the order of the groups made in InitialSymbolGroupTables.
                if (curSymbolLib is SymbolMarkerLibrary)
                {
                    FillCurGroupSymbol(curSymbolLib.RootGroup);
                    for (int i = 0; i < curSymbolLib.RootGroup.ChildGroups.Count; ++i)
                    {
                        FillCurGroupSymbol(curSymbolLib.RootGroup.ChildGroups[i]);
                    }
                }
                else if (curSymbolLib is SymbolLineLibrary)
                {
                    FillCurGroupSymbol(curSymbolLib.RootGroup);
                    for (int i = 0; i < curSymbolLib.RootGroup.ChildGroups.Count; ++i)
                    {
                        FillCurGroupSymbol(curSymbolLib.RootGroup.ChildGroups[i]);
                    }
                }
                else if (curSymbolLib is SymbolFillLibrary)
                {
                    FillCurGroupSymbol(curSymbolLib.RootGroup);
                    for (int i = 0; i < curSymbolLib.RootGroup.ChildGroups.Count; ++i)
                    {
                        FillCurGroupSymbol(curSymbolLib.RootGroup.ChildGroups[i]);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 判断当前控件选择符号是否是3D符号
        /// </summary>
        /// <param name="symbolID"></param>
        /// <returns></returns>
        private bool IsSymbol3D(int symbolID, SymbolLibrary symboLibrary)
        {
            bool returnValue = false;
            try
            {
                Symbol m_symbol = symboLibrary.FindSymbol(symbolID);
                if (m_symbol != null)
                {
                    if (m_symbol.Type == SuperMap.Data.SymbolType.Line3D
                     || m_symbol.Type == SuperMap.Data.SymbolType.Fill3D)
                    {
                        returnValue = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return returnValue;
        }

        /// <param name="symbolLib">当前符号库</param>
        /// <param name="groupTables"></param>
        /// <param name="systemSymbolCount"></param>
        /// <param name="listSymbolID"></param>
        private void DividItemsIntoGroup(SymbolLibrary symbolLib, ListViewGroupCollection groupTables, int systemSymbolCount, List<int> listSymbolID)
        {
            try
            {
                ListViewItem item = null;

                int i;
                int k = 0;
                for (i = 0; i < listSymbolID.Count; ++i)
                {
                    item = m_listViewSymbol.Items[i];
                    item.Group = groupTables[0];
                }

                for (i = 0; i < (symbolLib.RootGroup.Count + systemSymbolCount); ++i)
                {
                    try
                    {
                        item = m_listViewSymbol.Items[i + listSymbolID.Count];
                        item.Group = groupTables[1];
                    }
                    catch
                    {
                    }
                }

                k = symbolLib.RootGroup.Count + systemSymbolCount + listSymbolID.Count;
                for (int j = 0; j < symbolLib.RootGroup.ChildGroups.Count; ++j)
                {
                    for (i = 0; i < symbolLib.RootGroup.ChildGroups[j].Count; ++i)
                    {
                        item = m_listViewSymbol.Items[i + k];
                        item.Group = groupTables[j + 2];
                    }
                    k += symbolLib.RootGroup.ChildGroups[j].Count;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获得当前符号尺寸
        /// </summary>
        /// <returns></returns>
        private Point2Ds SymbolBitmapSize()
        {
            System.Drawing.Size bitmapSize = _SymbolListView.GetSize(ImageType.TileImage, m_symbolType);
            // Gives vertex points for drawing a preview, not a size; the tile size only scales
            // them.
            Point2Ds p2Ds = _SymbolListView.SymbolVertexs(this.SymbolType, bitmapSize);

            return p2Ds;
        }

        /// <summary>
        /// 根据参数填充最近使用的符号列表
        /// </summary>
        private void FillRecentlyUsedSymbol()
        {
            try
            {
                // IDs are copied out of the list view's lists for the current library kind, so
                // changes to those lists during the loop do not affect this pass.
                List<int> recentIDs = new List<int>();
                SymbolLibrary curSymbolLib = SymbolLibrary;
                if (curSymbolLib is SymbolMarkerLibrary)
                {
                    // The list is chosen by the concrete library class; with a null library no
                    // case matches and recentIDs stays empty.
                    recentIDs.AddRange(_SymbolListView.m_listRecentlySelMarkerSymbolID.ToArray());
                }
                else if (curSymbolLib is SymbolLineLibrary)
                {
                    recentIDs.AddRange(_SymbolListView.m_listRecentlySelLineSymbolID.ToArray());
                }
                else if (curSymbolLib is SymbolFillLibrary)
                {
                    recentIDs.AddRange(_SymbolListView.m_listRecentlySelFillSymbolID.ToArray());
                }

                Bitmap bitmap = null;
                Symbol symbol = null;

                //前景色设为整列表默认的前景色
                GeoStyle tempStyle = m_listViewSymbol.DefaultStyle;
                Point2Ds point2Ds = SymbolBitmapSize();
                for (int i = 0; i < recentIDs.Count; ++i)
                {
                    symbol = curSymbolLib.FindSymbol(recentIDs[i]);

                    // IDs no longer found in the library are skipped, so a recent list can show
                    // fewer tiles than it has IDs.
                    if (symbol != null)
                    {
                        //若不显示三维符号，则不列出
                        if (!m_isShowSymbol3D && (symbol.Type == SuperMap.Data.SymbolType.Marker3D || symbol.Type == SuperMap.Data.SymbolType.Line3D || symbol.Type == SuperMap.Data.SymbolType.Fill3D))
                            continue;
                        if (!m_isShowSymbol2D && (symbol.Type == SuperMap.Data.SymbolType.Marker || symbol.Type == SuperMap.Data.SymbolType.Line || symbol.Type == SuperMap.Data.SymbolType.Fill))
                            continue;

                        Size bitmapSize = _SymbolListView.GetSize(ImageType.TileImage, m_symbolType);
                        bitmap = _SymbolListView.SymbolToBitmap(symbol, bitmapSize, true, point2Ds, tempStyle);

                        // Each recent symbol also appears in its own library group, so the same ID
                        // can be the Tag of two items.
                        FillSymbolItemToListView(bitmap, recentIDs[i], symbol.Name, SuperMap.Desktop.Properties.CoreResources.String_RecentlyUsedSymbol);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 属性设置

        /// <summary>
        /// 工作空间设置
        /// </summary>
        public _Workspace Workspace
        {
            set
            {
                m_workspace = value;
            }
            get
            {
                return m_workspace;
            }
        }

        /// <summary>
        /// resource设置
        /// </summary>
        public Resources Resouces
        {
            set
            {
                // Assigning resources triggers a full reload when a symbol type is already set.
                m_resources = value;
                // 初始化状态
                Initialize();
            }
            get
            {
                return m_resources;
            }
        }

        /// <summary>
        /// symboltype设置
        /// </summary>
        public _SymbolType SymbolType
        {
            set
            {
                // Changing the type reloads with the matching library, groups and recent IDs.
                m_symbolType = value;
                // 初始化状态
                Initialize();
            }
            get
            {
                return m_symbolType;
            }
        }

        /// <summary>
        /// 显示模式
        /// </summary>
        public GeoStyle GeoStyle
        {
            set
            {
                // Initialize runs first so the items exist before the loop below selects the one
                // matching the style.
                m_symbolGeoStyle = value;
                // 初始化状态
                Initialize();

                //浏览默认渲染风格的符号
                if (m_symbolGeoStyle != null)
                {
                    // Sentinel kept for a None type; the loop then selects only an item whose Tag
                    // happens to equal it.
                    int symbolID = -9999;
                    if (m_symbolType == _SymbolType.Fill)
                    {
                        symbolID = m_symbolGeoStyle.FillSymbolID;
                    }
                    else if (m_symbolType == _SymbolType.Line)
                    {
                        symbolID = m_symbolGeoStyle.LineSymbolID;
                    }
                    else if (m_symbolType == _SymbolType.Marker)
                    {
                        symbolID = m_symbolGeoStyle.MarkerSymbolID;
                    }
                    // The old selection is cleared first, so a style whose ID is not listed leaves
                    // nothing selected.
                    m_listViewSymbol.SelectedIndices.Clear();

                    for (int i = 0; i < m_listViewSymbol.Items.Count; i++)
                    {
                        ListViewItem item = m_listViewSymbol.Items[i];
                        // The match is on the Tag set by FillSymbolItemToListView; because an ID
                        // can be both in the recent group and in a library group, more than one
                        // index can match.
                        if ((int)item.Tag == symbolID)
                        {
                            m_listViewSymbol.SelectedIndices.Add(i);
                        }
                    }
                }
            }
            get
            {
                return m_symbolGeoStyle;
            }
        }

        /// <summary>
        /// 三维渲染风格设置
        /// </summary>
        public GeoStyle3D GeoStyle3D
        {
            set
            {
                // Stored only, with no reload; it is used by the selection handler and decides
                // which style the library dialog edits.
                m_symbolGeoStyle3D = value;
            }
        }

        #endregion

        private void m_buttonManageLibrary_Click(object sender, EventArgs e)
        {
            SymbolDialog symDialog = null;

            try
            {
                // Records that this function was used, under the ID for the current 2D or 3D type.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunID);
                // The drop-down is closed before the modal dialog opens, so the two are never on
                // screen together.
                m_symbolPickerDropDown.Close();

                object symbol = null;
                // A 3D style, when one is held, is what the dialog edits; otherwise the 2D style
                // is passed.
                if (this.m_symbolGeoStyle3D != null)
                {
                    symbol = this.m_symbolGeoStyle3D;
                }
                else
                {
                    symbol = this.m_symbolGeoStyle;
                }
                //展示层调用方式自定义符号
                symDialog = SuperMap.Desktop.CommonToolkit.FormWrap.InitSymbolDialog(this.Resouces, CommonToolkit.ToSymbolType(this.SymbolType), symbol, true);
                // The dialog's own display type is saved here and put back after it closes, so the
                // filter set below only lasts for this showing.
                SuperMap.UI.DisplaySymbolType tmpDisplayType = symDialog.DisplaySymbolType;
                DisplaySymbolType displayType = DisplaySymbolType.All;
                // Only exactly one flag true narrows the filter: 2D only gives Only2DSymbol, 3D
                // only gives Only3DSymbol; both true and both false give All.
                if (IsShowSymbol2D && !IsShowSymbol3D)
                    displayType = DisplaySymbolType.Only2DSymbol;
                else if (!IsShowSymbol2D && IsShowSymbol3D)
                    displayType = DisplaySymbolType.Only3DSymbol;
                symDialog.DisplaySymbolType = displayType;
                if (this.m_symbolGeoStyle3D != null)
                {
                    // Only one forwarding handler is attached, matching the style passed to the
                    // dialog, so only one kind of change event reaches subscribers.
                    symDialog.GeoStyle3DChanged += m_listViewSymbol_GeoStyle3DChanged;
                }
                else
                {
                    symDialog.GeoStyleChanged += m_listViewSymbol_GeoStyleChanged;
                }

                // The most recently opened form owns the dialog and shows a wait cursor; if no
                // form is open, the dialog is not shown.
                if (System.Windows.Forms.Application.OpenForms.Count != 0)
                {
                    Form mainForm = System.Windows.Forms.Application.OpenForms[System.Windows.Forms.Application.OpenForms.Count - 1];
                    mainForm.Cursor = Cursors.WaitCursor;
                    symDialog.ShowDialog(mainForm);
                    mainForm.Cursor = Cursors.Default;
                }
                // Restored even when the user cancelled, but not when ShowDialog threw; the
                // finally block only removes handlers.
                symDialog.DisplaySymbolType = tmpDisplayType;

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunID);
            }
            finally
            {
                // Both handlers are removed whichever was added; removing one that was never
                // attached has no effect in C#.
                if (symDialog != null)
                {
                    symDialog.GeoStyle3DChanged -= m_listViewSymbol_GeoStyle3DChanged;
                    symDialog.GeoStyleChanged -= m_listViewSymbol_GeoStyleChanged;
                }
            }


        }

        private void m_listViewSymbol_MouseMove(object sender, MouseEventArgs e)
        {
            SymbolLibrary curSymbolLibrary = SymbolLibrary;
            // The hit test uses the sender as a ListView, while the point is converted with
            // m_listViewSymbol; this handler is attached only to that list view.
            var listView = sender as ListView;
            Point mousePoint = System.Windows.Forms.Control.MousePosition;
            mousePoint = m_listViewSymbol.PointToClient(mousePoint);

            ListViewHitTestInfo hitInfo = listView.HitTest(mousePoint.X, mousePoint.Y);
            ListViewItem item = hitInfo.Item;
            if (item != null)
            {
                // The tooltip is anchored at the hovered tile's bottom-left corner, just below it.
                Point location = new Point(item.Bounds.Left, item.Bounds.Bottom);
                string toolTip = string.Empty;
                // The Tag cast is valid because every item's Tag is an int ID set in
                // FillSymbolItemToListView.
                Symbol symbol = curSymbolLibrary.FindSymbol((int)(item.Tag));
                if (symbol != null)
                {
                    string templet = SuperMap.Desktop.Properties.CoreResources.String_SymbolName_Format;
                    toolTip = string.Format(templet, symbol.Name, item.Tag);
                }
                else // 用户找不到匹配的符号，使用符号 ID 来显示
                {
                    // With no library symbol for the ID, only the number is shown.
                    int symbolId = (int)(item.Tag);
                    if (SymbolType == _SymbolType.Marker)
                    {
                        // Marker IDs are shown one higher so that system markers -1 and 0 read as
                        // 0 and 1, the same numbers as their "System 0" and "System 1" labels;
                        // line and fill IDs are shown as they are.
                        symbolId++;
                    }
                    string strId = SuperMap.Desktop.Properties.CoreResources.String_SymbolID_Format;
                    toolTip = string.Format(strId, symbolId, item.Tag);
                }
                // Shown for three seconds; the return keeps the reset below from running while a
                // tile is hovered.
                m_toolTip.Show(toolTip, m_listViewSymbol, location, 3000);
                return;
            }
            // Over empty space the text is cleared and the tooltip reactivated, undoing the
            // deactivation made in MouseLeave.
            m_toolTip.SetToolTip(m_listViewSymbol, "");
            m_toolTip.Active = true;
        }

        #region 组件设计器

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; the tooltip and image
            // lists are released by the Closed and HandleDestroyed handlers.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Container for designer components; it stays null unless the designer adds one, which the
        /// null check in Dispose allows for.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonManageLibrary = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_listViewSymbol = new SuperMap.Desktop.UI._SymbolListView();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_buttonManageLibrary
            // 
            this.m_buttonManageLibrary.BackColor = System.Drawing.SystemColors.Control;
            this.m_buttonManageLibrary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_buttonManageLibrary.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.m_buttonManageLibrary.FlatAppearance.BorderSize = 0;
            this.m_buttonManageLibrary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_buttonManageLibrary.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.m_buttonManageLibrary.Location = new System.Drawing.Point(0, 332);
            this.m_buttonManageLibrary.Name = "m_buttonManageLibrary";
            this.m_buttonManageLibrary.Size = new System.Drawing.Size(275, 28);
            this.m_buttonManageLibrary.TabIndex = 6;
            this.m_buttonManageLibrary.Text = " MoreSymbol...";
            this.m_buttonManageLibrary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_buttonManageLibrary.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_buttonManageLibrary.UseVisualStyleBackColor = false;
            this.m_buttonManageLibrary.Click += new System.EventHandler(this.m_buttonManageLibrary_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pictureBox1.Location = new System.Drawing.Point(1, 331);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(273, 1);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // m_listViewSymbol
            // 
            this.m_listViewSymbol.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.m_listViewSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_listViewSymbol.BackColor = System.Drawing.Color.White;
            this.m_listViewSymbol.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_listViewSymbol.DisplaySymbolName = true;
            this.m_listViewSymbol.Filter = "";
            this.m_listViewSymbol.HideSelection = false;
            this.m_listViewSymbol.Location = new System.Drawing.Point(0, 0);
            this.m_listViewSymbol.MultiSelect = false;
            this.m_listViewSymbol.Name = "m_listViewSymbol";
            this.m_listViewSymbol.Resources = null;
            this.m_listViewSymbol.ShowItemToolTips = true;
            this.m_listViewSymbol.Size = new System.Drawing.Size(274, 328);
            this.m_listViewSymbol.SymbolGroup = null;
            this.m_listViewSymbol.SymbolID = -1;
            this.m_listViewSymbol.SymbolType = SuperMap.Desktop.UI._SymbolType.None;
            this.m_listViewSymbol.TabIndex = 2;
            this.m_listViewSymbol.UseCompatibleStateImageBehavior = false;
            this.m_listViewSymbol.VirtualMode = true;
            this.m_listViewSymbol.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_listViewSymbol_MouseMove);
            // 
            // _ControlRegularSymbol
            // 

            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_buttonManageLibrary);
            this.Controls.Add(this.m_listViewSymbol);
            this.Controls.Add(this.pictureBox1);
            this.Name = "_ControlRegularSymbol";
            this.Size = new System.Drawing.Size(275, 360);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
   
    }
}
