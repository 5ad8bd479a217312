/*
 * Sets up and runs the layout window. Initilize builds the layout control, looks up the context
 * menus, and either creates a new layout or loads one from the workspace XML; only if that
 * succeeds does it call RegisterEvents to hook form, control, workspace and datasource events. The
 * mouse handlers share fields: a second single click on the same selected text starts
 * m_clickTimer, and if no double-click arrives first, the tick opens an in-place TextBox. In
 * text-input mode the TextBox opens at once, and textBox_LostFocus writes the result back. When
 * tracking ends, LayoutControl_Tracked runs the map, picture or along-line dialog, and
 * LayoutControl_ElementAdded then sets up the new element from the map name and ID those steps
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.Desktop.Properties;
using Rectangle = SuperMap.Data.Rectangle2D;
using DesktopResources = SuperMap.Desktop.Properties.LayoutViewResources;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    public partial class FormLayout
    {
        #region Events
        /// <summary>
        /// Subscribed inside RegisterEvents, which the constructor reaches through Initilize, so
        /// this still runs when the form is first shown.
        /// </summary>
        void FormLayout_Load(object sender, EventArgs e)
        {
            try
            {
                // The control's own scroll bars are hidden because the form's m_hScrollBar and
                // m_vScrollBar, driven by SetSrollValue, take their place.
                this.MapLayoutControl.IsHorizontalScrollbarVisible = false;
                this.MapLayoutControl.IsVerticalScrollbarVisible = false;
                Rectangle rect = this.MapLayoutControl.MapLayout.Bounds;
                // The target extent is the layout bounds grown by half their width and height on
                // each side: bounds spanning 0..100 horizontally become -50..150, and the same
                // applies vertically.
                m_targetRect = new Rectangle(rect.Left - rect.Width / 2, rect.Bottom - rect.Height / 2, rect.Right + rect.Width / 2, rect.Top + rect.Height / 2);
                SetSrollValue();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Each menu getter returns the instance looked up by key in Initilize; it is null if the
        /// menu manager had no matching _ContextMenu under that key.
        /// </summary>
        internal _ContextMenu FormLayoutContextMenu
        {
            get 
            { 
                return m_formLayoutContextMenu;
            }
        }

        internal _ContextMenu LayoutElementsContextMenu
        {
            get 
            { 
                return m_layoutElementsContextMenu;
            }
        }

        internal _ContextMenu LayoutGeometryContextMenu
        {
            get 
            { 
                return m_layoutGeometryContextMenu;
            }
        }

        internal _ContextMenu LayoutGeopictureContextMenu
        {
            get 
            { 
                return m_layoutGeopictureContextMenu;
            }
        }

        internal _ContextMenu LayoutTextObjContextMenu
        {
            get 
            { 
                return m_layoutTextObjContextMenu;
            }
        }

        internal _ContextMenu LayoutMapObjContextMenu
        {
            get 
            { 
                return m_layoutMapObjContextMenu;
            }
        }

        internal _ContextMenu LayoutMapLegendObjContextMenu
        {
            get
            {
                return m_layoutMapLegendObjContextMenu;
            }
        }

        internal _ContextMenu LayoutMapScaleObjContextMenu
        {
            get
            {
                return m_layoutMapScaleObjContextMenu;
            }
        }

        /// <summary>
        /// The property name ends in Map, the same suffix as the key Initilize uses to fetch this
        /// menu.
        /// </summary>
        internal _ContextMenu LayoutMapNorthArrowObjContextMenuMap
        {
            get
            {
                return m_layoutMapNorthArrowObjContextMenu;
            }
        }

        internal _ContextMenu LayoutGeoArtTextObjContextMenu
        {
            get
            {
                return m_layoutGeoArtTextObjContextMenu;
            }
        }

        internal TextStyle CurrentTextStyle
        {
            get
            {
                // Created lazily with a font height of 96 and a size that scales with the layout.
                // Assigning null makes the next read build a fresh default.
                if (m_currentTextStyle == null)
                {
                    m_currentTextStyle = new TextStyle();
                    m_currentTextStyle.FontHeight = 96;
                    // textBox_LostFocus and SetAlongLineText clone this style before applying it,
                    // so later edits to those texts leave this object unchanged.
                    m_currentTextStyle.IsSizeFixed = false;
                }
                return m_currentTextStyle;
            }
            set
            {
                m_currentTextStyle = value;
            }
        }


        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="strLayoutName"></param>
        private void Initilize(string strLayoutName)
        {
            try
            {
                // Must run first: it creates m_hScrollBar and m_vScrollBar, which the lines below
                // hide and link back to this form.
                this.InitializeComponent();               

                m_mapLayoutControl = new DesktopMapLayoutControl();
               
                // The layout is bound to the application's workspace before any name lookup or XML
                // load, and RegisterEvents later hooks events on this same workspace.
                this.MapLayoutControl.MapLayout.Workspace = Application.ActiveApplication.Workspace;
                this.Controls.Add(m_mapLayoutControl);
                m_hScrollBar.Visible = false;
                m_vScrollBar.Visible = false;

                m_mapLayoutControl.Dock = DockStyle.Fill;
                // Reorders the children so the layout control ends at index 0 with the two bars
                // behind it. WinForms docks from the highest index down, so the bars claim the
                // bottom and right edges before the fill control takes the rest.
                this.ResizeLayoutControl();

                // Each menu is fetched by key and cast with as, so a key with no entry, or one
                // holding another type, leaves that field null.
                _ContextMenuManager contextMenuManager = Application.ActiveApplication.MainForm.ContextMenuManager as _ContextMenuManager;
                m_formLayoutContextMenu = contextMenuManager["SuperMap.Desktop._FormLayout.FormLayoutContextMenu"] as _ContextMenu;
                m_layoutElementsContextMenu = contextMenuManager["SuperMap.Desktop._FormLayout.LayoutElementsContextMenu"] as _ContextMenu;
                m_layoutGeometryContextMenu = contextMenuManager["SuperMap.Desktop._FormLayout.LayoutGeometryContextMenu"] as _ContextMenu;
                m_layoutGeopictureContextMenu = contextMenuManager["SuperMap.Desktop._FormLayout.LayoutGeopictureContextMenu"] as _ContextMenu;
                m_layoutTextObjContextMenu = contextMenuManager["SuperMap.Desktop._FormLayout.LayoutTextObjContextMenu"] as _ContextMenu;
                m_layoutMapObjContextMenu = contextMenuManager["SuperMap.Desktop._FormLayout.LayoutMapObjContextMenu"] as _ContextMenu;
                m_layoutMapLegendObjContextMenu = contextMenuManager["SuperMap.Desktop._FormLayout.LayoutMapLegendObjContextMenu"] as _ContextMenu;
                m_layoutMapScaleObjContextMenu = contextMenuManager["SuperMap.Desktop._FormLayout.LayoutMapScaleObjContextMenu"] as _ContextMenu;
                m_layoutMapNorthArrowObjContextMenu = contextMenuManager["SuperMap.Desktop._FormLayout.LayoutMapNorthArrowObjContextMenuMap"] as _ContextMenu;
                m_layoutGeoArtTextObjContextMenu = contextMenuManager["SuperMap.Desktop._FormLayout.LayoutGeoArtTextObjContextMenu"] as _ContextMenu;

                // -1 means no element is remembered for the two-click text edit handled in
                // m_mapLayoutControl_MouseClick.
                m_geometryID = -1;

                m_hScrollBar.FormLayout = this;
                m_vScrollBar.FormLayout = this;

                // KeyPreview lets FormLayout_KeyDown see key presses before the focused child
                // control does.
                this.KeyPreview = true;
                bool bOpened = true;
                // A new layout is made when no name is given or the name is not in the workspace.
                // GetAvailableLayoutName supplies the name, and defaults are set for overlap,
                // antialiasing, ruler color and a zoom range of 0.1 to 4.0.
                if (strLayoutName.Length == 0 || Application.ActiveApplication.Workspace.Layouts.IndexOf(strLayoutName) == -1)
                {
                    strLayoutName = CommonToolkit.LayoutWrap.GetAvailableLayoutName(strLayoutName, false);
                    this.MapLayoutControl.MapLayout.Name = strLayoutName;
                    this.MapLayoutControl.MapLayout.IsOverlapDisplayed = false;
                    this.MapLayoutControl.MapLayout.IsLineAntialias = true;
                    this.MapLayoutControl.MapLayout.Ruler.BackColor = Color.FromArgb(235, 235, 235);
                    this.MapLayoutControl.MapLayout.MinZoomRatio = 0.1;
                    this.MapLayoutControl.MapLayout.MaxZoomRatio = 4.0;
                }
                else
                {
                    this.MapLayoutControl.MapLayout.Name = strLayoutName;
                    string strLayoutXml = Application.ActiveApplication.Workspace.Layouts.GetLayoutXML(this.MapLayoutControl.MapLayout.Name);
                    // The FromXML result decides whether the window opens. IsModified is cleared
                    // afterwards so that loading alone does not count as an unsaved change; a new
                    // layout keeps bOpened true.
                    bOpened = this.MapLayoutControl.MapLayout.FromXML(strLayoutXml);
                    this.MapLayoutControl.MapLayout.IsModified = false;
                }

                // Event hooks, the geometry property manager, the property dock registration and
                // the bookmarks are set up only for a layout that opened. On failure an error goes
                // to output and the form closes itself, leaving these fields unset.
                if (bOpened)
                {
                    this.Text = this.MapLayoutControl.MapLayout.Name;
                    this.RegisterEvents();
                    m_geometryPropertyManager = new _GeometryPropertyManager(this);
                    m_mapLayoutControl.UseWaitCursor = false;
                    // The dock is built before its control is cast, and RegisterEvent hands this
                    // form to the property container.
                    IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_MapLayoutPropertyContainer)];
                    dockbar.Build();
                    _MapLayoutPropertyContainer propertyContainer = dockbar.Control as _MapLayoutPropertyContainer;
                    propertyContainer.RegisterEvent(this);
                    this.MapLayoutControl.MapLayout.Refresh();
                    m_viewBookmark = new SuperMap.Desktop.UI._ViewBookmark();
                    m_viewBookmarkManager = new SuperMap.Desktop.UI.ViewBookmarkManager();
                }
                else
                {
                    string errorInfo = string.Format(DesktopResources.String_FormLayout_MessageBoxOpenLayoutError, this.MapLayoutControl.MapLayout.Name);
                    Application.ActiveApplication.Output.Output(errorInfo, InfoType.Error);
                    this.Close();
                }              

                this.WindowState = FormWindowState.Normal;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 注册数据集集合删除之前的事件
        /// </summary>
        /// <param name="datasets"></param>
        void RegistDatasetEvent(Datasets datasets)
        {
            // Called from Datasources_Opened and Datasources_Created, so datasets of datasources
            // that appear after RegisterEvents also report deletions to this form. Each call adds
            // one more subscription to the given collection.
            try
            {
                datasets.Deleting += new DatasetDeletingEventHandler(Datasets_Deleting);
                datasets.DeletingAll += new DatasetsDeletingAllEventHandler(Datasets_DeletingAll);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region
        public bool CustomGeometryPropertyManager
        {
            get 
            { 
                // True means the form currently has no built-in geometry property manager.
                return m_geometryPropertyManager == null;
            }
            set 
            { 
                // Setting false creates a manager only if none exists. Setting true unregisters
                // and drops the current one, so repeating either value has no further effect.
                if (value == false)
                {
                    if (m_geometryPropertyManager == null)
                    {
                        m_geometryPropertyManager = new _GeometryPropertyManager(this);
                    }
                }
                else
                {
                    if (m_geometryPropertyManager != null)
                    {
                        m_geometryPropertyManager.UnRegisterEvents();
                        m_geometryPropertyManager = null;
                    }
                }
            }
        }

        internal SuperMap.Desktop.UI.ViewBookmarkManager ViewBookmarkManager
        {
            get 
            {
                return m_viewBookmarkManager;
            }
        }

        internal SuperMap.Desktop.UI._ViewBookmark ViewBookmark
        {
            get 
            {
                return m_viewBookmark;
            }
        }

        /// <summary>
        /// 取当前的LayoutControl
        /// </summary>
        public DesktopMapLayoutControl MapLayoutControl
        {
            get
            {
                return m_mapLayoutControl;
            }
        }

        internal _GeometryPropertyManager GeometryPropertyManager
        {
            get
            {
                return m_geometryPropertyManager;
            }
        }

        internal bool IsHorizontalScrollBarVisible
        {
            get
            {
                return m_bIsHorizontalScrollBarVisible;
            }
            set
            {
                // Changing visibility moves the horizontal bar's height between the layout control
                // and the bar. Showing a 16-pixel bar over a 300-pixel-high control leaves 284,
                // and the vertical bar shrinks by the same 16 so the two bars do not overlap.
                // Setting the current value does nothing.
                Size size = m_mapLayoutControl.Size;
                if (m_bIsHorizontalScrollBarVisible != value)
                {
                    if (m_bIsHorizontalScrollBarVisible)
                    {
                        size.Height = size.Height + m_hScrollBar.Height;
                        m_vScrollBar.Height = m_vScrollBar.Height + m_hScrollBar.Height;
                    }
                    else
                    {
                        size.Height = size.Height - m_hScrollBar.Height;
                        m_vScrollBar.Height = m_vScrollBar.Height - m_hScrollBar.Height;
                    }
                    m_mapLayoutControl.Size = size;
                    m_bIsHorizontalScrollBarVisible = value;
                    m_hScrollBar.Visible = value;
                }
            }
        }

        internal bool IsVerticalScrollBarVisible
        {
            get
            {
                return m_bIsVerticalScrollBarVisible;
            }
            set
            {
                // Only the width changes here: showing the vertical bar takes its width from the
                // layout control, and hiding it gives that width back.
                Size size = m_mapLayoutControl.Size;
                if (m_bIsVerticalScrollBarVisible != value)
                {
                    if (m_bIsVerticalScrollBarVisible)
                    {
                        size.Width = size.Width + m_vScrollBar.Width;
                    }
                    else
                    {
                        size.Width = size.Width - m_vScrollBar.Width;
                    }
                    m_mapLayoutControl.Size = size;
                    m_bIsVerticalScrollBarVisible = value;
                    m_vScrollBar.Visible = value;
                }
            }
        }
        #endregion

        # region 事件注册和释放
        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                // Load is hooked during construction, before the form is shown, so FormLayout_Load
                // can set the scroll bars once the layout exists.
                this.Load += new EventHandler(FormLayout_Load);
                this.MapLayoutControl.MapLayout.Workspace.Layouts.Removing += new LayoutRemovingEventHandler(Layouts_Removing);
                this.MapLayoutControl.MapLayout.Workspace.Layouts.Renamed += new LayoutRenamedEventHandler(Layouts_Renamed);
                this.MapLayoutControl.MapLayout.Workspace.Closed += new WorkspaceClosedEventHandler(Workspace_Closed);
                this.FormClosing += new FormClosingEventHandler(FormLayout_FormClosing);
                this.FormClosed += new FormClosedEventHandler(FormLayout_FormClosed);
                this.Activated += new EventHandler(FormLayout_Activated);
                this.Deactivate += new EventHandler(FormLayout_Deactivate);
                // Created here, started only by m_mapLayoutControl_MouseClick; m_clickTimer_Tick
                // then decides between a single and a double click.
                m_clickTimer = new Timer();
                m_clickTimer.Tick += new EventHandler(m_clickTimer_Tick);
                this.m_mapLayoutControl.MouseDown += new MouseEventHandler(LayoutControl_MouseDown);
                this.m_mapLayoutControl.MouseClick += new MouseEventHandler(m_mapLayoutControl_MouseClick);
                this.m_mapLayoutControl.MouseDoubleClick += new MouseEventHandler(m_mapLayoutControl_MouseDoubleClick);
                this.m_mapLayoutControl.MouseUp += new MouseEventHandler(LayoutControl_MouseUp);
                this.m_mapLayoutControl.MouseMove += new MouseEventHandler(LayoutControl_MouseMove);
                this.KeyDown += new KeyEventHandler(FormLayout_KeyDown);
                this.MapLayoutControl.Tracked += new TrackedEventHandler(LayoutControl_Tracked);
                this.MapLayoutControl.LayoutActionChanged += new ActionChangedEventHandler(LayoutControl_ActionChanged);
                this.MapLayoutControl.ElementAdded += new ElementEventHandler(LayoutControl_ElementAdded);
                this.m_mapLayoutControl.ElementDeleting += new ElementEventHandler(m_mapLayoutControl_ElementDeleting);
                this.m_mapLayoutControl.ElementSelectChanged += new ElementSelectChangedEventHandler(m_mapLayoutControl_ElementSelectChanged);
                this.MapLayoutControl.MapLayout.Workspace.Datasources.Closing += new DatasourceClosingEventHandler(Datasources_Closing);
                this.MapLayoutControl.MapLayout.Workspace.Datasources.Opened += new DatasourceOpenedEventHandler(Datasources_Opened);
                this.MapLayoutControl.MapLayout.Workspace.Datasources.Created += new DatasourceCreatedEventHandler(Datasources_Created);
                this.m_mapLayoutControl.Paint += new PaintEventHandler(m_mapLayoutControl_Paint);

                // Datasources already open get their dataset deletion handlers now; those opened
                // or created later are covered by Datasources_Opened and Datasources_Created.
                foreach (Datasource datasource in this.MapLayoutControl.MapLayout.Workspace.Datasources)
                {
                    datasource.Datasets.Deleting += new DatasetDeletingEventHandler(Datasets_Deleting);
                    datasource.Datasets.DeletingAll += new DatasetsDeletingAllEventHandler(Datasets_DeletingAll);
                }
                // Enables dropping workspace tree nodes and files, checked and handled by
                // FormLayout_DragEnter, FormLayout_DragOver and FormLayout_DragDrop.
                this.AllowDrop = true;
                this.DragOver += new DragEventHandler(FormLayout_DragOver);
                this.DragDrop += new DragEventHandler(FormLayout_DragDrop);
                this.DragEnter += new DragEventHandler(FormLayout_DragEnter);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        //ClickTimer的timer事件处理函数
        void m_clickTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopped first so that each start of the timer gives exactly one tick.
                m_clickTimer.Stop();
                // m_isClickDouble is cleared when the timer starts and set by
                // m_mapLayoutControl_MouseDoubleClick. A double-click within the system
                // double-click time therefore cancels the in-place edit.
                if (!m_isClickDouble)
                {
                    System.Windows.Forms.TextBox txtBox = new System.Windows.Forms.TextBox();
                    txtBox.BackColor = m_mapLayoutControl.BackColor;
                    // No SeekID here: this reads the element cursor last positioned by SeekID,
                    // which m_mapLayoutControl_MouseClick set to the clicked text.
                    Geometry geometry = this.MapLayoutControl.MapLayout.Elements.GetGeometry();
                    GeoText geoText = geometry as GeoText;
                    this.MapLayoutControl.MapLayout.Selection.Clear();
                    this.MapLayoutControl.MapLayout.Refresh();
                    // Reset so that the next edit again needs two clicks on the same text.
                    m_geometryID = -1;

                    txtBox.Multiline = true;
                    double fSize = geoText.TextStyle.FontHeight;
                    bool bSize = geoText.TextStyle.IsSizeFixed;
                    // The text's layout font height is turned into a pixel size, taking
                    // IsSizeFixed into account, so the box text matches the drawn text at the
                    // current zoom.
                    double fs = CommonToolkit.FontWrap.MapHeightToFontSize(fSize, this.MapLayoutControl.MapLayout, bSize);
                    txtBox.Font = new System.Drawing.Font(geoText.TextStyle.FontName, (float)fs, GraphicsUnit.Pixel);
                    txtBox.TextChanged += new EventHandler(textBox_TextChanged);
                    txtBox.LostFocus += new EventHandler(textBox_LostFocus);
                    (Application.ActiveApplication.MainForm as FormBase).IsInputText = true;
                    txtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    // The box sits at the pixel position of the text's top-left bounds corner, in
                    // the form's client area because the box is added to the form's controls.
                    Point point = this.MapLayoutControl.MapLayout.LayoutToPixel(new Point2D(geometry.Bounds.Left, geometry.Bounds.Top));
                    txtBox.Location = point;
                    this.Controls.Add(txtBox);
                    txtBox.BringToFront();
                    m_geoText = geometry as GeoText;
                    // The box takes the current text, and the element's text is blanked and
                    // written back so only the box shows it while editing. textBox_LostFocus later
                    // stores the edited text through m_geoText and disposes the box.
                    if (m_geoText != null)
                    {
                        txtBox.Text = m_geoText[0].Text;
                        txtBox.Size = txtBox.PreferredSize;
                        //删掉要修改的文本，重绘
                        m_geoText[0].Text = "";
                        this.MapLayoutControl.MapLayout.Elements.SetGeometry(m_geoText);
                    }
                    txtBox.Focus();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //加载文本窗口之后，窗口的“DoubleClick”事件处理函数
        void m_mapLayoutControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only raises the flag that m_clickTimer_Tick checks before opening the edit box.
                m_isClickDouble = true;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //窗口的“MouseClick”事件处理函数，用于创建TextBox控件
        void m_mapLayoutControl_MouseClick(object sender, MouseEventArgs e)
        {
            // A box is created on every click, but only the text-input branch places it; the catch
            // block unhooks and disposes it if anything fails.
            System.Windows.Forms.TextBox txtBox = new System.Windows.Forms.TextBox();
            txtBox.BackColor = m_mapLayoutControl.BackColor;
            try
            {
                // Cleared on each click, so textBox_LostFocus edits an existing text only when
                // this click found one.
                m_geoText = null;
                // The two-click edit applies only to plain selection without a drag:
                // LayoutControl_MouseDown clears m_mousemove and LayoutControl_MouseMove sets it.
                if (m_mapLayoutControl.LayoutAction == Action.Select2
                    && m_mousemove == false)
                {
                    LayoutSelection ls = this.MapLayoutControl.MapLayout.Selection;
                    // Requires exactly one selected element and no map element active for in-map
                    // editing (ActiveGeoMapID of -1).
                    if (ls.Count == 1 && this.MapLayoutControl.ActiveGeoMapID == -1)
                    {
                        // The previous click's ID is kept for comparison. If the same text, with
                        // an ID above 0, was also hit on the last click, the timer starts with the
                        // system double-click time. Example: clicks on text 5 and then text 5
                        // start it, while text 5 and then text 8 only remember 8.
                        int tempGeometryID = m_geometryID;
                        m_geometryID = -1;
                        m_geometryID = ls[0];
                        this.MapLayoutControl.MapLayout.Elements.SeekID(ls[0]);
                        Geometry geometry = this.MapLayoutControl.MapLayout.Elements.GetGeometry();
                        if (geometry != null && geometry.Type == GeometryType.GeoText && tempGeometryID > 0 && tempGeometryID == m_geometryID)
                        {
                            m_isClickDouble = false;
                            m_mousemove = false;
                            m_clickTimer.Interval = System.Windows.Forms.SystemInformation.DoubleClickTime;
                            m_clickTimer.Start();
                        }
                    }
                    else
                    {
                        // Any other selection forgets the remembered element, so the edit sequence
                        // starts over.
                        m_geometryID = -1;
                    }
                }
                else
                {
                    m_geometryID = -1;
                }
                // Text-input mode opens an editing box at the cursor, either over a text found
                // there or for a new text.
                if (m_mapLayoutControl.LayoutAction == Action.InputText) /*按照文本上的文本的大小和字体来确定创建的txtBox控件的大小和字体*/
                {
                    this.MapLayoutControl.MapLayout.Selection.Clear();
                    this.MapLayoutControl.MapLayout.Refresh();
                    txtBox.Multiline = true;

                    // This 12-point font in the box's own family stays in use when the hit test
                    // returns elements but none of them is text.
                    txtBox.Font = new System.Drawing.Font(txtBox.Font.FontFamily, 12);
                    txtBox.TextChanged += new EventHandler(textBox_TextChanged);
                    txtBox.LostFocus += new EventHandler(textBox_LostFocus);
                    (Application.ActiveApplication.MainForm as FormBase).IsInputText = true;
                    // The cursor is converted from screen to form client coordinates, which the
                    // box uses as a child of the form; textBox_LostFocus converts its location
                    // back when placing a new text.
                    Point point = PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
                    Point2D point2D = this.MapLayoutControl.MapLayout.PixelToLayout(point);
                    // The tolerance is a thousandth of the layout width: layout bounds 2000 units
                    // wide give a tolerance of 2 units.
                    double pixelTolerance = this.MapLayoutControl.MapLayout.Bounds.Width / 1000;
                    LayoutSelection ls = this.MapLayoutControl.MapLayout.HitTest(point2D, pixelTolerance);
                    if (ls != null)
                    {
                        // All hits are scanned without stopping, so when several texts are hit,
                        // the last one becomes m_geoText and sets the box font.
                        for (int i = 0; i < ls.Count; i++)
                        {
                            this.MapLayoutControl.MapLayout.Elements.SeekID(ls[i]);
                            Geometry geometry = this.MapLayoutControl.MapLayout.Elements.GetGeometry();
                            if (geometry.Type == GeometryType.GeoText)
                            {
                                m_geoText = geometry as GeoText;
                                double fSize = m_geoText.TextStyle.FontHeight;
                                bool bSize = m_geoText.TextStyle.IsSizeFixed;
                                double fs = CommonToolkit.FontWrap.MapHeightToFontSize(fSize, this.MapLayoutControl.MapLayout, bSize);
                                txtBox.Font = new System.Drawing.Font(m_geoText.TextStyle.FontName, (float)fs, GraphicsUnit.Pixel);
                            }
                        }
                    }
                    else
                    {
                        // With no hit result, the box is sized from CurrentTextStyle and its
                        // preferred width is padded by 15 pixels.
                        double fSize = CurrentTextStyle.FontHeight;
                        bool bSize = CurrentTextStyle.IsSizeFixed;
                        double fs = CommonToolkit.FontWrap.MapHeightToFontSize(fSize, this.MapLayoutControl.MapLayout, bSize);
                        txtBox.Font = new System.Drawing.Font(CurrentTextStyle.FontName, (float)fs, GraphicsUnit.Pixel);
                        int width = txtBox.PreferredSize.Width + 15;
                        txtBox.Size = new Size(width, txtBox.PreferredSize.Height);
                    }
                    if (m_geoText != null)
                    {
                        // The box starts with the existing text. The element's text is then
                        // blanked and written back, so only the box shows it until
                        // textBox_LostFocus stores the edit.
                        txtBox.Text = m_geoText[0].Text;

                        /* *
                         * 修改为redrawGeometry之时删掉文本，将textbox的位置也改为文本左上角对应的屏幕上的点
                         */
                        point = this.MapLayoutControl.MapLayout.LayoutToPixel(new Point2D(m_geoText.Bounds.Left, m_geoText.Bounds.Top));

                        txtBox.Size = txtBox.PreferredSize;
                        //删掉要修改的文本，重绘

                        m_geoText[0].Text = "";
                        this.MapLayoutControl.MapLayout.Elements.SetGeometry(m_geoText);
                    }
                    txtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    // Placement happens after the text branch, so an existing text's corner
                    // overrides the cursor position.
                    txtBox.Location = point;
                    this.Controls.Add(txtBox);
                    txtBox.BringToFront();
                    txtBox.Focus();
                }
            }
            catch (System.Exception ex)
            {
                (Application.ActiveApplication.MainForm as FormBase).IsInputText = false;
                // On failure the box is unhooked and disposed the same way textBox_LostFocus does
                // it, and the main form leaves the text-input state.
                txtBox.LostFocus -= new EventHandler(textBox_LostFocus);
                txtBox.TextChanged -= new EventHandler(textBox_TextChanged);
                txtBox.Visible = false;
                txtBox.Dispose();
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //mapLayoutControl删除事件处理函数，当garbage时，清空之前所使用的geometrypropertyManager，防止之后计算矩形框时出现异常
        void m_mapLayoutControl_ElementDeleting(object sender, ElementEventArgs e)
        {
            try
            {
                // The property controls are cleared only when the property dock is visible.
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_MapLayoutPropertyContainer)];
                if (dockBar.Visible)
                {
                    _MapLayoutPropertyContainer propertyContainer = dockBar.Control as _MapLayoutPropertyContainer;
                    propertyContainer.ClearPropertyControls();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        internal bool IsSelectedText
        {
            get
            {
                // True only when the selected elements checked, starting from the first, are all
                // text or art text, as computed in m_mapLayoutControl_ElementSelectChanged.
                return m_isSelectedText;
            }
        }

        internal List<int> SelectTextIDs
        {
            get
            {
                // Created on first read so callers never see null.
                if (m_selectTextIDs == null)
                {
                    m_selectTextIDs = new List<int>();
                }
                return m_selectTextIDs;
            }
        }

        void m_mapLayoutControl_ElementSelectChanged(object sender, ElementSelectChangedEventArgs e)
        {
            try
            {
                LayoutSelection selection = this.MapLayoutControl.MapLayout.Selection;
                // If the first selected element is a map and no map is active for editing, its ID
                // and name are kept. LayoutControl_ElementAdded binds new north arrows, scales and
                // legends to them. Other selections leave the remembered map unchanged.
                if (selection.Count > 0 && this.MapLayoutControl.ActiveGeoMapID == -1)
                {
                    this.MapLayoutControl.MapLayout.Elements.SeekID(selection[0]);
                    Geometry geometry = this.MapLayoutControl.MapLayout.Elements.GetGeometry();
                    if (geometry != null && geometry.Type == GeometryType.GeoMap)
                    {
                        m_nSelectedMapID = (geometry as GeoMap).ID;
                        m_strSelectedMapName = (geometry as GeoMap).MapName;
                    }
                    if (geometry != null)
                    {
                        geometry.Dispose();
                    }
                }

                // Recomputed each time: the loop adds text and art-text IDs and stops at the first
                // other element, which also clears the flag. Example: selection [text 5, map 7,
                // text 9] ends with the flag false and the list [5]; an empty selection gives
                // false and an empty list.
                m_isSelectedText = false;
                SelectTextIDs.Clear();

                for (int i = 0; i < selection.Count; i++)
                {
                    int tempGeometryID = selection[i];
                    this.MapLayoutControl.MapLayout.Elements.SeekID(tempGeometryID);
                    Geometry geometry = this.MapLayoutControl.MapLayout.Elements.GetGeometry();
                    if (geometry is GeoText || geometry is GeoArtText)
                    {
                        m_isSelectedText = true;
                        SelectTextIDs.Add(tempGeometryID);
                    }
                    else
                    {
                        m_isSelectedText = false;
                    }
                    if (geometry != null)
                    {
                        geometry.Dispose();
                    }
                    if (m_isSelectedText == false)
                    {
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void FormLayout_KeyDown(object sender, KeyEventArgs e)
        {
            // Focus moves to the layout control whenever something is selected, so keys reach the
            // control.
            if (this.MapLayoutControl.MapLayout.Selection != null && this.MapLayoutControl.MapLayout.Selection.Count > 0)
            {
                this.m_mapLayoutControl.Focus();
            }

            // ESC 结束编辑布局状态
            if (e.KeyValue == 27)
            {
                // In print preview, Escape leaves the current action as it is.
                if (!this.MapLayoutControl.MapLayout.PrintPreview)
                {
                    m_mapLayoutControl.LayoutAction = Action.Select2;
                    this.MapLayoutControl.TrackMode = SuperMap.UI.TrackMode.Jump;
                }
            }

            // 快捷键 V
            if (e.KeyCode == Keys.V && !e.Control && !e.Alt && !e.Shift)
            {
                // V with no modifier zooms to the selection through GeometryViewEntire.
                GeometryViewEntire();
            }
        }

        /// <summary>
        /// 视图全图
        /// </summary>
        internal void GeometryViewEntire()
        {
            Geometry geometry = null;
            try
            {
                SuperMap.Data.Rectangle2D rect = SuperMap.Data.Rectangle2D.Empty;
                // The bounds of all selected elements are unioned: (0,0)-(10,10) and
                // (20,5)-(30,15) give (0,0)-(30,15), which becomes the view bounds.
                for (int i = 0; i < this.MapLayoutControl.MapLayout.Selection.Count; i++)
                {
                    this.MapLayoutControl.MapLayout.Elements.SeekID(this.MapLayoutControl.MapLayout.Selection[i]);
                    geometry = this.MapLayoutControl.MapLayout.Elements.GetGeometry();
                    if (i == 0)
                    {
                        rect = geometry.Bounds;
                    }
                    else
                    {
                        rect.Union(geometry.Bounds);
                    }
                }

                // With no selection the rectangle stays empty and the view is left unchanged.
                if (!rect.IsEmpty)
                {
                    this.MapLayoutControl.MapLayout.ViewBounds = rect;
                    this.MapLayoutControl.MapLayout.Refresh();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Releases the geometry last fetched in the loop, whether or not the loop threw.
            CommonToolkit.ReleaseGeometry(ref geometry);
        }

        // 注销已注册的事件
        private void UnRegisterEvents()
        {
            try
            {
                // Mirrors RegisterEvents. Each removal uses a new delegate for the same method and
                // target, which C# treats as equal to the one added.
                this.Load -= new EventHandler(FormLayout_Load);
                this.MapLayoutControl.MapLayout.Workspace.Layouts.Removing -= new LayoutRemovingEventHandler(Layouts_Removing);
                this.MapLayoutControl.MapLayout.Workspace.Layouts.Renamed -= new LayoutRenamedEventHandler(Layouts_Renamed);
                this.MapLayoutControl.MapLayout.Workspace.Closed -= new WorkspaceClosedEventHandler(Workspace_Closed);
                this.FormClosing -= new FormClosingEventHandler(FormLayout_FormClosing);
                this.FormClosed -= new FormClosedEventHandler(FormLayout_FormClosed);
                this.Activated -= new EventHandler(FormLayout_Activated);
                this.Deactivate -= new EventHandler(FormLayout_Deactivate);
                this.m_mapLayoutControl.MouseDown -= new MouseEventHandler(LayoutControl_MouseDown);
                this.m_mapLayoutControl.MouseUp -= new MouseEventHandler(LayoutControl_MouseUp);
                this.m_mapLayoutControl.MouseMove -= new MouseEventHandler(LayoutControl_MouseMove);
                this.m_mapLayoutControl.MouseClick -= new MouseEventHandler(m_mapLayoutControl_MouseClick);
                this.m_mapLayoutControl.MouseDoubleClick -= new MouseEventHandler(m_mapLayoutControl_MouseDoubleClick);
                this.MapLayoutControl.Tracked -= new TrackedEventHandler(LayoutControl_Tracked);
                this.MapLayoutControl.LayoutActionChanged -= new ActionChangedEventHandler(LayoutControl_ActionChanged);
                this.MapLayoutControl.ElementAdded -= new ElementEventHandler(LayoutControl_ElementAdded);
                this.m_mapLayoutControl.ElementDeleting -= new ElementEventHandler(m_mapLayoutControl_ElementDeleting);
                this.m_mapLayoutControl.ElementSelectChanged -= new ElementSelectChangedEventHandler(m_mapLayoutControl_ElementSelectChanged);
                this.MapLayoutControl.MapLayout.Workspace.Datasources.Closing -= new DatasourceClosingEventHandler(Datasources_Closing);
                this.MapLayoutControl.MapLayout.Workspace.Datasources.Opened -= new DatasourceOpenedEventHandler(Datasources_Opened);
                this.MapLayoutControl.MapLayout.Workspace.Datasources.Created -= new DatasourceCreatedEventHandler(Datasources_Created);

                // Only datasources currently in the workspace are unhooked here.
                foreach (Datasource datasource in this.MapLayoutControl.MapLayout.Workspace.Datasources)
                {
                    datasource.Datasets.Deleting -= new DatasetDeletingEventHandler(Datasets_Deleting);
                    datasource.Datasets.DeletingAll -= new DatasetsDeletingAllEventHandler(Datasets_DeletingAll);
                }
                this.AllowDrop = true;
                this.DragOver -= new DragEventHandler(FormLayout_DragOver);
                this.DragDrop -= new DragEventHandler(FormLayout_DragDrop);
                this.DragEnter -= new DragEventHandler(FormLayout_DragEnter);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void LayoutControl_Tracked(object sender, TrackedEventArgs e)
        {
            // Every finished track marks the layout as changed, whatever the action.
            m_mapLayoutControl.MapLayout.IsModified = true;//当选择状态改变时，设置Ismodified = true
            if (m_mapLayoutControl.LayoutAction == Action.InputText) //文本输入
            {
                // Text input is handled by m_mapLayoutControl_MouseClick and its TextBox, not by
                // the tracked shape.
                return;
            }
            else if (m_mapLayoutControl.LayoutAction == Action.AlongLineText) //沿线文本输入
            {
                // Only a compound result is passed on; SetAlongLineText changes its first part in
                // place.
                if (e.Geometry.Type == GeometryType.GeoCompound)
                {
                    this.SetAlongLineText(e.Geometry as GeoCompound);
                }
            }
            else
            {
                // In track mode the map dialog runs. The name it stores is read when
                // LayoutControl_ElementAdded handles the new map element.
                if ((MapLayoutControl.TrackMode == TrackMode.Track)) //弹出输入矩形框
                {
                    this.SetMap(e.Geometry as GeoMap);
                }
                else if (this.m_mapLayoutControl.CustomElementType == CustomElementType.Picture && this.MapLayoutControl.TrackMode == SuperMap.UI.TrackMode.Edit)//弹出选择图片框
                {
                    try
                    {
                        // SetPicture stores the chosen path in m_path, or an empty path if none
                        // was chosen; File.Exists then returns false and no picture is added.
                        this.SetPicture();//打开文件式获得文件的路径

                        GeoRegion geoRegion = e.Geometry as GeoRegion;
                        Rectangle2D rect = geoRegion.Bounds;
                        if (System.IO.File.Exists(m_path))
                        {
                            SuperMap.Data.GeoPicture picture = new GeoPicture(m_path, rect, 0);
                            // Original size keeps the tracked rectangle's left-bottom corner but
                            // uses the image's pixel width and height as layout units: at (10,20),
                            // a 640x480 image spans 10..650 by 20..500.
                            if (m_isPictureOriginSize == true)
                            {
                                Image image = Image.FromFile(m_path);
                                int width = image.Width;
                                Rectangle2D newRectangle = new Rectangle2D(new Point2D(rect.Left, rect.Bottom), image.Width, image.Height);
                                picture = new GeoPicture(m_path, newRectangle, 0);
                                image.Dispose();
                            }
                            this.MapLayoutControl.MapLayout.Elements.AddNew(picture);
                        }
                        //需要设置回来，要不然仍然处于track状态
                        this.m_mapLayoutControl.LayoutAction = Action.Select2;
                        this.MapLayoutControl.TrackMode = SuperMap.UI.TrackMode.Jump;
                        this.m_mapLayoutControl.CustomElementType = CustomElementType.Null;
                    }
                    catch (System.Exception ex)
                    {
                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                    }
                }
                else
                {
                    // Any other completed track is reported to usage statistics under the ID
                    // mapped from the current action.
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.FunctionID);
                }
            }
        }

        /// <summary>
        /// Maps the current layout action to the usage-statistics ID. Actions not listed give
        /// FunctionID.None.
        /// </summary>
        private FunctionID FunctionID
        {
            get
            {
                // Read by LayoutControl_Tracked when a track ends, so it reflects the action
                // active at that moment.
                SuperMap.Desktop.FunctionID functionID = SuperMap.Desktop.FunctionID.None;
                switch (this.m_mapLayoutControl.LayoutAction)
                {
                    case Action.CreateGrids:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreateGrid;
                        break;
                    case Action.CreateLegend:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreateLegend;
                        break;
                    case Action.CreateMap:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreateMap;
                        break;
                    case Action.CreateMapDynamic:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreateDynamicMap;
                        break;
                    case Action.CreateMapScale:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreateScale;
                        break;
                    case Action.CreateMultipath:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreateMulPathLines;
                        break;
                    case Action.CreateNorthArrow:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreateNorthArrow;
                        break;
                    case Action.CreateParallel:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreateParalleLines;
                        break;
                    case Action.CreatePic:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreatePic;
                        break;
                    case Action.CreatePolygon:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreatePolygon;
                        break;
                    case Action.CreatePolyline:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreatePolyLine;
                        break;
                    case Action.CreatePolyLineArrow:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreatePolylineWithArrow;
                        break;
                    case Action.CreateRectangle:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreateRectangle;
                        break;
                    case Action.CreateRoundRect:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreateRoundRect;
                        break;
                    case Action.CreateTextFit:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreateFitText;
                        break;
                    case Action.CreateParallelType:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreateTypeParalleLines;
                        break;
                    case Action.CreateRoundRectYBase:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreateRoundRectYBase;
                        break;
                    case Action.CreateLayoutCustomElement:
                        functionID = FunctionID.LayoutCreateCustomElement;
                        break;
                    case Action.CreatePoint:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreatePoint;
                        break;
                    case Action.CreateLine:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreateLine;
                        break;
                    case Action.CreateCircle:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreateCircle;
                        break;
                    case Action.CreateEllipse:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreateEllipse;
                        break;
                    case Action.CreateArc:
                        functionID = SuperMap.Desktop.FunctionID.LayoutCreateArc;
                        break;
                }
                return functionID;
            }
        }

        void LayoutControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
        }

        void LayoutControl_ElementAdded(object sender, ElementEventArgs e)
        {
            try
            {
                LayoutElements layoutElements = this.MapLayoutControl.MapLayout.Elements;
                // SeekID both moves the element cursor and reports whether the added ID exists; if
                // it does not, only the refresh and the selection event below happen.
                bool bUpdate = layoutElements.SeekID(e.ID);
                // Track mode here means a map element was just placed after SetMap ran.
                if (bUpdate && this.MapLayoutControl.TrackMode == SuperMap.UI.TrackMode.Track)  // 地图对象
                {
                    // 设置地图的显示范围
                    GeoMap geoMap = layoutElements.GetGeometry() as GeoMap;
                    if (geoMap != null)
                    {
                        // An empty name, left by a cancelled map dialog, deletes the new element
                        // and forgets the bound map ID.
                        if (m_strSelectedMapName.Length == 0)
                        {
                            layoutElements.SeekID(e.ID);
                            layoutElements.Delete();
                            m_nSelectedMapID = -1;
                        }
                        else
                        {
                            geoMap.MapName = m_strSelectedMapName;
                            string xml = Application.ActiveApplication.Workspace.Maps.GetMapXML(m_strSelectedMapName);
                            // The projection is cut out of the map XML. The substring starts at
                            // the opening CoordinateReferenceSystem tag and runs to the end of the
                            // closing tag, whose 32 characters the +32 covers.
                            int nElementPosBegin = xml.IndexOf("<sml:CoordinateReferenceSystem>");
                            int nElementPosEnd = xml.IndexOf("</sml:CoordinateReferenceSystem>");
                            string mapPcsXml = xml.Substring(nElementPosBegin, (nElementPosEnd - nElementPosBegin)+32);
                            PrjCoordSys mapPcs = new PrjCoordSys();
                            mapPcs.FromXML(mapPcsXml);
                            // Maps in a longitude/latitude system get a latitude-longitude grid;
                            // all others get a cross grid.
                            if (mapPcs.Type == PrjCoordSysType.LonLat)
                            {
                                geoMap.MapGrid.GridType = GeoMapGridType.GEOLATITUDELONGITUDEGRID;
                            }
                            else
                            {
                                geoMap.MapGrid.GridType = GeoMapGridType.GEOCROSS;
                            }
                            bUpdate = layoutElements.SetGeometry(geoMap);
                            // This new map becomes the one that later north arrows, scales and
                            // legends bind to.
                            m_nSelectedMapID = e.ID;
                        }
                    }
                    // Placing a map ends by returning to selection with jump tracking.
                    m_mapLayoutControl.LayoutAction = Action.Select2;
                    this.MapLayoutControl.TrackMode = SuperMap.UI.TrackMode.Jump;
                }
                else if (bUpdate)
                {
                    // 当添加地图图例, 指北针, 比例尺时(当前选中的图素不是地图图素)，自动选中上一个添加的地图
                    Geometry geometry = layoutElements.GetGeometry();
                    // North arrows and scales bind to m_nSelectedMapID, and legends to
                    // m_strSelectedMapName, both taken from the last selected or added map. Other
                    // element types are left unchanged and keep the current action.
                    switch (geometry.Type)
                    {
                        case GeometryType.GeoNorthArrow: // 指北针
                            GeoNorthArrow northArrow = geometry as GeoNorthArrow;
                            if (northArrow != null)
                            {
                                northArrow.BindingGeoMapID = m_nSelectedMapID;
                                layoutElements.SetGeometry(northArrow);
                            }
                            m_mapLayoutControl.LayoutAction = Action.Select2;
                            this.MapLayoutControl.TrackMode = SuperMap.UI.TrackMode.Jump;
                            break;
                        case GeometryType.GeoMapScale: // 比例尺
                            GeoMapScale mapScale = geometry as GeoMapScale;
                            if (mapScale != null)
                            {
                                mapScale.BindingGeoMapID = m_nSelectedMapID;
                                mapScale.TextStyle.BackColor = Color.White;
                                layoutElements.SetGeometry(mapScale);
                            }
                            m_mapLayoutControl.LayoutAction = Action.Select2;
                            this.MapLayoutControl.TrackMode = SuperMap.UI.TrackMode.Jump;
                            break;
                        case GeometryType.GeoLegend: // 图例
                            GeoLegend legend = geometry as GeoLegend;
                            if (legend != null)
                            {
                                legend.MapName = m_strSelectedMapName; ;
                                legend.ItemTextStyle.BackColor = Color.White;
                                legend.SubItemTextStyle.BackColor = Color.White;
                                legend.TitleStyle.BackColor = Color.White;
                                legend.Load(false);
                            }
                            layoutElements.SetGeometry(legend);
                            m_mapLayoutControl.LayoutAction = Action.Select2;
                            this.MapLayoutControl.TrackMode = SuperMap.UI.TrackMode.Jump;
                            break;
                    }
                }
                this.MapLayoutControl.MapLayout.Refresh();
                // Selection-changed is raised with the current count so that listeners update
                // after the addition.
                this.MapLayoutControl.OnElementSelectChanged(new ElementSelectChangedEventArgs(this.MapLayoutControl.MapLayout.Selection.Count));
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 创建沿线文本
        /// </summary>
        /// <param name="geoCompound"></param>
        private void SetAlongLineText(GeoCompound geoCompound)
        {
            try
            {
                // A null compound or a cancelled dialog leaves the tracked geometry unchanged.
                if (geoCompound != null)
                {
                    _FormAlongLineText dlg = new _FormAlongLineText();
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        GeoText geoText = geoCompound[0] as GeoText;
                        if (CurrentTextStyle != null)
                        {
                            // After the current style is cloned, rotation 0, font height 96 and a
                            // non-fixed size are forced, replacing those three values taken from
                            // CurrentTextStyle.
                            geoText.TextStyle = CurrentTextStyle.Clone();
                        }
                        geoText[0].Text = dlg.AlongText;
                        geoText.TextStyle.Rotation = 0;
                        geoText.TextStyle.FontHeight = 96;
                        geoText.TextStyle.IsSizeFixed = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 弹出窗体选择地图
        /// </summary>
        private void SetMap(GeoMap geoMap)
        {
            try
            {
                _FormMapSelect dlg = new _FormMapSelect();
                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string mapName = dlg.GetSelectedMapName();
                    // On OK the name is stored only when the tracked geometry is a map. Cancelling
                    // clears the name, which makes LayoutControl_ElementAdded delete the new map
                    // element.
                    if (geoMap != null)
                    {
                        m_strSelectedMapName = mapName;
                    }
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LayoutCreateLayoutMap);
                }
                else
                {
                    m_strSelectedMapName = string.Empty;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 弹出窗体选择图片
        /// </summary>
        private void SetPicture()
        {
            try
            {
                _FormPictureSelect dlg = new _FormPictureSelect();
                // The dialog opens with the last original-size choice; its result code is ignored
                // and only the returned path counts.
                dlg.IsOriginalSize = this.m_isPictureOriginSize;
                dlg.ShowDialog();
                if (dlg.Path != string.Empty)
                {
                    m_path = dlg.Path;
                    m_isPictureOriginSize = dlg.IsOriginalSize;
                }
                else
                {
                    // No path clears both values, so LayoutControl_Tracked adds no picture and the
                    // next dialog starts without original size.
                    m_path = string.Empty;
                    m_isPictureOriginSize = false;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region IForm
        public override bool CanSave
        {
            get
            {
                // Every layout window reports that it supports saving.
                return true;
            }
        }
        #endregion
    }
}
