// Stand-in for the members of SuperMap.Mapping.Map that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class Map
    {
        internal void Close(bool p0) { }
        // Builds the native map (the map of the control's window when there is one) and the map's wrappers over it.
        private void InitializeMap(global::SuperMap.Data.Workspace workspace, global::SuperMap.UI.MapControl mapControl)
        {
            m_pMap = (global::UGC.UGMap*)NativeObject.New();
            m_mapControl = mapControl;
            m_selfHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(this, global::System.Runtime.InteropServices.GCHandleType.Weak);
            // The native map knows its map (at the place where the native window keeps its control).
            *(IntPtr*)((byte*)m_pMap + 8) = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(m_selfHandle);
            Reset(workspace);
            m_trackingLayer = new TrackingLayer((global::UGC.UGTrackingLayer*)NativeObject.New());
            m_screenLayer = new ScreenLayer((global::UGC.UGDeviceTrackingLayer*)NativeObject.New());
            m_BkStyle = GeoStyle.CreateObjectsManagedInstance();
            m_clipRegion = new GeoRegion();
            m_prjCoordSys = new PrjCoordSys();
            m_gridsetting = new GridSetting(new InternalGridSetting(m_pMap, this));
            m_bookMarks = new BookMarks();
            m_overlapDisplayedOptions = MapOverlapDisplayedOptions.CreateUGCManagedInstance((global::UGC.UGMapOverlapDisplayedOptions*)NativeObject.New());
        }
        // Binds the map to its workspace and builds the wrappers of its layer collections over the native map.
        private void Reset(global::SuperMap.Data.Workspace workspace)
        {
            m_workspace = workspace;
            m_layers = new Layers(this);
            m_dynamicLayers = new DynamicLayers(this);
        }
        internal unsafe global::System.Drawing.Size GetMapClientSize(global::UGC.UGMap* p0) { return default; }
        internal void DisposeSelf() { }
        // View Entire shows the map's bounds whole (the desktop views a new map entire while its centre is still 0,0); bounds with no
        // area (records at a single point) are shown about their centre at one unit a pixel.
        public void ViewEntire()
        {
            Rectangle2D bounds = Bounds;
            global::System.Drawing.Size size = GetClientSize();
            ViewBounds = bounds.Width > 0 && bounds.Height > 0 || bounds == new Rectangle2D() ? bounds : new Rectangle2D(bounds.Center, new Size2D(size.Width, size.Height));
        }
        // The map as XML: each layer's dataset and datasource, whether it is visible and editable, its visible scales and its theme
        // (a unique theme with its expression, default style and items, a label theme), the top layer first; first its coordinate system.
        public string ToXML()
        {
            global::System.Xml.Linq.XElement crs = global::System.Xml.Linq.XElement.Parse(PrjCoordSys.ToXML());
            crs.Attribute(global::System.Xml.Linq.XNamespace.Xmlns + "sml").Remove(); // declared once, on the map: the element reads <sml:CoordinateReferenceSystem>
            global::System.Xml.Linq.XElement map = new global::System.Xml.Linq.XElement("Map", new global::System.Xml.Linq.XAttribute(global::System.Xml.Linq.XNamespace.Xmlns + "sml", crs.Name.Namespace), crs);
            for (int i = 0; i < Layers.Count; i++)
            {
                Dataset dataset = Layers[i].Dataset;
                map.Add(new global::System.Xml.Linq.XElement("Layer", new global::System.Xml.Linq.XAttribute("Dataset", dataset == null ? string.Empty : dataset.Name),
                    new global::System.Xml.Linq.XAttribute("Datasource", dataset == null || dataset.Datasource == null ? string.Empty : dataset.Datasource.Alias),
                    new global::System.Xml.Linq.XAttribute("Visible", Layers[i].IsVisible), new global::System.Xml.Linq.XAttribute("Editable", Layers[i].IsEditable),
                    new global::System.Xml.Linq.XAttribute("MinVisibleScale", Layers[i].MinVisibleScale), new global::System.Xml.Linq.XAttribute("MaxVisibleScale", Layers[i].MaxVisibleScale), ThemeXML(Layers[i].Theme)));
            }
            return map.ToString();
        }
        private static global::System.Xml.Linq.XElement ThemeXML(Theme theme)
        {
            ThemeUnique unique = theme as ThemeUnique;
            if (unique == null) { return theme is ThemeLabel ? new global::System.Xml.Linq.XElement("ThemeLabel") : null; }
            global::System.Xml.Linq.XElement element = new global::System.Xml.Linq.XElement("ThemeUnique", new global::System.Xml.Linq.XAttribute("Expression", unique.UniqueExpression ?? string.Empty),
                new global::System.Xml.Linq.XAttribute("DefaultStyleVisible", unique.IsDefaultStyleVisible), StyleXML("DefaultStyle", unique.DefaultStyle));
            for (int i = 0; i < unique.Count; i++)
            {
                element.Add(new global::System.Xml.Linq.XElement("Item", new global::System.Xml.Linq.XAttribute("Unique", unique[i].Unique), new global::System.Xml.Linq.XAttribute("Caption", unique[i].Caption),
                    new global::System.Xml.Linq.XAttribute("Visible", unique[i].IsVisible), StyleXML("Style", unique[i].Style)));
            }
            return element;
        }
        private static global::System.Xml.Linq.XElement StyleXML(string name, GeoStyle style)
        {
            return style == null ? null : new global::System.Xml.Linq.XElement(name, new global::System.Xml.Linq.XAttribute("MarkerSymbolID", style.MarkerSymbolID), new global::System.Xml.Linq.XAttribute("LineSymbolID", style.LineSymbolID),
                new global::System.Xml.Linq.XAttribute("FillSymbolID", style.FillSymbolID), new global::System.Xml.Linq.XAttribute("MarkerAngle", style.MarkerAngle));
        }
        private static GeoStyle ReadStyle(global::System.Xml.Linq.XElement element)
        {
            return element == null ? null : new GeoStyle { MarkerSymbolID = (int)element.Attribute("MarkerSymbolID"), LineSymbolID = (int)element.Attribute("LineSymbolID"), FillSymbolID = (int)element.Attribute("FillSymbolID"), MarkerAngle = (double)element.Attribute("MarkerAngle") };
        }
        private static Theme ReadTheme(global::System.Xml.Linq.XElement element)
        {
            if (element.Element("ThemeLabel") != null) { return new ThemeLabel(); }
            element = element.Element("ThemeUnique");
            if (element == null) { return null; }
            ThemeUnique unique = new ThemeUnique { UniqueExpression = (string)element.Attribute("Expression"), IsDefaultStyleVisible = (bool)element.Attribute("DefaultStyleVisible"), DefaultStyle = ReadStyle(element.Element("DefaultStyle")) };
            foreach (global::System.Xml.Linq.XElement item in element.Elements("Item"))
            {
                unique.Add(new ThemeUniqueItem((string)item.Attribute("Unique"), (string)item.Attribute("Caption"), ReadStyle(item.Element("Style"))) { IsVisible = (bool)item.Attribute("Visible") });
            }
            return unique;
        }
        internal void SetClientSize(global::System.Drawing.Size p0) { }
        // The layers of ToXML's text put back over the workspace's datasets with their themes and scales; a layer whose dataset the workspace no longer holds is left out.
        public bool FromXML(string p0, global::SuperMap.Data.WorkspaceVersion p1)
        {
            if (string.IsNullOrEmpty(p0))
            {
                return false;
            }
            Layers.Clear();
            foreach (global::System.Xml.Linq.XElement element in global::System.Xml.Linq.XElement.Parse(p0).Elements("Layer"))
            {
                Datasource datasource = m_workspace == null || m_workspace.Datasources == null ? null : m_workspace.Datasources[(string)element.Attribute("Datasource")];
                Dataset dataset = datasource == null ? null : datasource.Datasets[(string)element.Attribute("Dataset")];
                if (dataset != null)
                {
                    Layer layer = Layers.Add(dataset, ReadTheme(element), false);
                    layer.MinVisibleScale = (double?)element.Attribute("MinVisibleScale") ?? 0;
                    layer.MaxVisibleScale = (double?)element.Attribute("MaxVisibleScale") ?? 0;
                    // Read into the native layers as the engine's reader does, raising no change events.
                    global::UGC.UGChart.SetLayerVisible(layer.ugcHandle, (byte)((bool)element.Attribute("Visible") ? 1 : 0));
                    global::UGC.UGChart.SetLayerEditable((global::UGC.UGLayers*)m_pMap, layer.ugcHandle, (byte)((bool)element.Attribute("Editable") ? 1 : 0));
                }
            }
            IsModified = false;
            return true;
        }
        public bool EnsureVisible(global::SuperMap.Mapping.Layer p0, double p1) { return default; }
        public bool EnsureVisible(global::SuperMap.Data.Recordset p0, double p1) { return default; }
        public bool EnsureVisible(global::SuperMap.Data.Geometry p0, double p1) { return default; }
        private partial class InternalGridSetting
        {
            internal InternalGridSetting(global::UGC.UGMap* pMap, Map map)
            {
                m_pMapInternal = pMap;
                m_map = map;
                m_dashStyle = GeoStyle.CreateObjectsManagedInstance();
                m_solidStyle = GeoStyle.CreateObjectsManagedInstance();
            }
            public double HorizontalSpacing { get; set; }
            public double VerticalSpacing { get; set; }
        }
        public global::SuperMap.Data.Point2D LogicalToMap(global::SuperMap.Data.Point2D p0) { return default; }
        public global::SuperMap.Data.Point2D MapToLogical(global::SuperMap.Data.Point2D p0) { return default; }
        // Pixels and map units through the map's current view: the view bounds laid over the client area (while the view has no size,
        // one unit a pixel from the top left corner, y up).
        public global::System.Drawing.Point MapToPixel(global::SuperMap.Data.Point2D p0) { double sx, sy; Rectangle2D view = View(out sx, out sy); return new global::System.Drawing.Point((int)Math.Round((p0.X - view.Left) / sx), (int)Math.Round((view.Top - p0.Y) / sy)); }
        public global::SuperMap.Data.Point2D PixelToMap(global::System.Drawing.Point p0) { double sx, sy; Rectangle2D view = View(out sx, out sy); return new Point2D(view.Left + p0.X * sx, view.Top - p0.Y * sy); }
        private Rectangle2D View(out double sx, out double sy)
        {
            global::System.Drawing.Size size = GetClientSize();
            Rectangle2D view = ViewBounds;
            bool sized = view.Width > 0 && view.Height > 0 && size.Width > 0 && size.Height > 0;
            sx = sized ? view.Width / size.Width : 1;
            sy = sized ? view.Height / size.Height : 1;
            return sized ? view : new Rectangle2D(0, -size.Height, size.Width, 0);
        }
        internal static Map FromNative(global::UGC.UGMap* map)
        {
            IntPtr handle = *(IntPtr*)((byte*)map + 8);
            return handle == IntPtr.Zero ? null : global::System.Runtime.InteropServices.GCHandle.FromIntPtr(handle).Target as Map;
        }
        // The scale is a pixel's length on the screen (96 a inch) over the ground length it shows through the view (a degree taken
        // along the equator); a scale that is set sizes the view about its centre to the client area at that scale.
        private double MetresPerUnit { get { PrjCoordSys prj = m_prjCoordSys; return prj != null && (prj.CoordUnit == Unit.Degree || prj.Type == PrjCoordSysType.PCS_EARTH_LONGITUDE_LATITUDE) ? 6378137 * Math.PI / 180 : 1; } }
        internal double ViewScale
        {
            get { double sx, sy; View(out sx, out sy); return 0.0254 / 96 / (sx * MetresPerUnit); }
            set
            {
                global::System.Drawing.Size size = GetClientSize();
                double unit = 0.0254 / 96 / (value * MetresPerUnit);
                ViewBounds = new Rectangle2D(ViewBounds.Center, new Size2D(size.Width * unit, size.Height * unit));
            }
        }
        // The view is kept as it is set; its centre is the view's, and a centre that is set moves the view there.
        public global::SuperMap.Data.Point2D Center { get { return ViewBounds.Center; } set { Rectangle2D view = ViewBounds; ViewBounds = new Rectangle2D(value, new Size2D(view.Width, view.Height)); } }
        public global::SuperMap.Data.Rectangle2D ViewBounds { get; set; }
        public string Name { get; set; }
        // The map's bounds join those of its layers' datasets (a vector dataset's are its records', else the bounds it keeps); bounds that are set are kept.
        private Rectangle2D? m_bounds;
        public Rectangle2D Bounds
        {
            get
            {
                if (m_bounds != null) { return m_bounds.Value; }
                double left = double.MaxValue, bottom = double.MaxValue, right = double.MinValue, top = double.MinValue;
                Action<Rectangle2D> join = bounds => { left = Math.Min(left, bounds.Left); bottom = Math.Min(bottom, bounds.Bottom); right = Math.Max(right, bounds.Right); top = Math.Max(top, bounds.Top); };
                foreach (Layer layer in Layers)
                {
                    DatasetVector vector = layer.Dataset as DatasetVector;
                    if (vector != null && vector.Records.Count > 0)
                    {
                        foreach (var record in vector.Records)
                        {
                            GeoPoint point = record.Geometry as GeoPoint;
                            if (record.Geometry != null) { join(point != null ? new Rectangle2D(point.X, point.Y, point.X, point.Y) : record.Geometry.Bounds); }
                        }
                    }
                    else if (layer.Dataset != null && layer.Dataset.Bounds != new Rectangle2D()) { join(layer.Dataset.Bounds); }
                }
                return left > right ? new Rectangle2D() : new Rectangle2D(left, bottom, right, top);
            }
            set { m_bounds = value; }
        }
        // Opening a map of the workspace reads the XML that the workspace keeps under its name.
        public bool Open(string p0) { return m_workspace != null && m_workspace.Maps != null && m_workspace.Maps.IndexOf(p0) >= 0 && FromXML(m_workspace.Maps.GetMapXML(p0), default); }
        public double[] VisibleScales { get; set; } = new double[0];
        public string GetLastProfilingResult() { return string.Empty; }
        // Drawing the map to a file, picture or image dataset needs the engine's renderer: nothing is drawn (the picture of
        // a control's map is blank, of the control's size).
        public bool OutputMapToFile(string p0, global::SuperMap.Mapping.ImageType p1, int p2, global::SuperMap.Data.Rectangle2D p3, bool p4) { return false; }
        public global::System.Drawing.Bitmap OutputMapToBitmap() { return m_mapControl == null ? null : new global::System.Drawing.Bitmap(Math.Max(1, m_mapControl.Width), Math.Max(1, m_mapControl.Height)); }
        public global::SuperMap.Data.DatasetImage OutputMapToDatasetImage(global::SuperMap.Data.Datasource p0, string p1, double p2, global::SuperMap.Data.Rectangle2D p3, global::SuperMap.Data.EncodeType p4) { return null; }
        public global::SuperMap.Data.Rectangle2D CustomBounds { get; set; }
        // The map's resources are its workspace's (its symbol libraries); a map without a workspace holds none.
        private global::SuperMap.Data.Resources CreateResourcesWrapper() { return m_workspace != null && m_workspace.Resources != null ? m_workspace.Resources : new global::SuperMap.Data.Resources(); }
    }
}
