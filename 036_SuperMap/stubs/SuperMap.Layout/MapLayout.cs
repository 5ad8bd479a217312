// Stand-in for the engine's SuperMap.Layout.MapLayout: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Layout
{
    public class MapLayout
    {
        public global::SuperMap.Data.Point2D Center { get; set; }
        public void Refresh() { }
        public Workspace Workspace { get; set; }
        public void ZoomToPaper() { }
        public LayoutElements Elements { get; } = new LayoutElements();
        public global::SuperMap.Data.Point2D LogicalToLayout(global::SuperMap.Data.Point2D p0) { return default; }
        public global::SuperMap.Data.Point2D LayoutToLogical(global::SuperMap.Data.Point2D p0) { return default; }
        // Pixels and layout units through the layout's view laid over the client area of the window that shows it (while either has
        // no size, one unit a pixel from the top left corner, y up).
        internal global::System.Windows.Forms.Control m_window;
        public global::System.Drawing.Point LayoutToPixel(global::SuperMap.Data.Point2D p0) { double sx, sy; Rectangle2D view = View(out sx, out sy); return new global::System.Drawing.Point((int)Math.Round((p0.X - view.Left) / sx), (int)Math.Round((view.Top - p0.Y) / sy)); }
        public global::SuperMap.Data.Point2D PixelToLayout(global::System.Drawing.Point p0) { double sx, sy; Rectangle2D view = View(out sx, out sy); return new Point2D(view.Left + p0.X * sx, view.Top - p0.Y * sy); }
        private Rectangle2D View(out double sx, out double sy)
        {
            global::System.Drawing.Size size = m_window == null ? global::System.Drawing.Size.Empty : m_window.ClientSize;
            Rectangle2D view = ViewBounds;
            bool sized = view.Width > 0 && view.Height > 0 && size.Width > 0 && size.Height > 0;
            sx = sized ? view.Width / size.Width : 1;
            sy = sized ? view.Height / size.Height : 1;
            return sized ? view : new Rectangle2D(0, -size.Height, size.Width, 0);
        }
        public bool IsModified { get; set; }
        public string Name { get; set; }
        public LayoutSelection Selection { get; } = new LayoutSelection();
        // The paper, ruler and ruler lines over the one native layout of this layout, which keeps their settings.
        private unsafe global::UGC.UGLayout* m_pUGLayout = global::UGC.UGLayout.New();
        public unsafe Paper Paper { get { return m_paper ?? (m_paper = new Paper(m_pUGLayout)); } }
        private Paper m_paper;
        public MapLayout() { }
        public MapLayout(Workspace workspace) { Workspace = workspace; }
        public GeoStyle BackgroundStyle { get; set; } = new GeoStyle();
        public global::SuperMap.Data.Rectangle2D Bounds { get; set; }
        public global::SuperMap.Data.Rectangle2D ViewBounds { get; set; }
        public void Dispose() { }
        // The layout as XML: its paper's orientation and size (the elements' geometry is the native engine's to write: it is left out).
        public string ToXML() { return new global::System.Xml.Linq.XElement("Layout", new global::System.Xml.Linq.XAttribute("Orientation", Paper.Orientation), new global::System.Xml.Linq.XAttribute("Size", Paper.Size)).ToString(); }
        // The paper of ToXML's text put back, the orientation first as the size keeps it.
        public bool FromXML(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return false;
            }
            global::System.Xml.Linq.XElement layout = global::System.Xml.Linq.XElement.Parse(xml);
            Paper.Orientation = (PaperOrientation)Enum.Parse(typeof(PaperOrientation), (string)layout.Attribute("Orientation"));
            Paper.Size = (PaperSize)Enum.Parse(typeof(PaperSize), (string)layout.Attribute("Size"));
            return true;
        }
        public bool LoadTemplate(string fileName) { return false; }
        public bool SaveAsTemplate(string fileName) { return false; }
        // Opens a layout that the workspace holds, by name.
        public bool Open(string name) { if (Workspace == null || Workspace.Layouts.IndexOf(name) < 0) { return false; } Name = name; return FromXML(Workspace.Layouts.GetXML(name)); }
        // The elements whose bounds come within the tolerance of the point, bottom first.
        public LayoutSelection HitTest(global::SuperMap.Data.Point2D point, double tolerance) { LayoutSelection hit = new LayoutSelection(); Elements.Meeting(new Rectangle2D(point.X - tolerance, point.Y - tolerance, point.X + tolerance, point.Y + tolerance)).ForEach(hit.Add); return hit; }
        public int HorizontalPaperCount { get; set; } = 1;
        public int VerticalPaperCount { get; set; } = 1;
        public global::System.Drawing.Size ImageSize { get; set; }
        public bool IsLineAntialias { get; set; }
        public bool IsOverlapDisplayed { get; set; }
        public double ZoomRatio { get; set; } = 1.0;
        public double MaxZoomRatio { get; set; } = 4.0;
        public double MinZoomRatio { get; set; } = 0.1;
        public void ZoomToPaperWidth() { }
        public void ZoomToPaperHeight() { }
        public bool PrintPreview { get; set; }
        public Printer Printer { get; } = new Printer();
        // The layout drawn into a picture of ImageSize: no native layout draws on it, so it stays blank.
        public global::System.Drawing.Bitmap OutputLayoutToBitmap() { return new global::System.Drawing.Bitmap(Math.Max(1, ImageSize.Width), Math.Max(1, ImageSize.Height)); }
        public unsafe Ruler Ruler { get { return m_ruler ?? (m_ruler = new Ruler(m_pUGLayout)); } }
        private Ruler m_ruler;
        public unsafe RulerSetting RulerSetting { get { return m_rulerSetting ?? (m_rulerSetting = new RulerSetting(m_pUGLayout)); } }
        private RulerSetting m_rulerSetting;
        public unsafe RulerLines RulerLines { get { if (m_rulerLines == null) { m_rulerLines = new RulerLines(m_pUGLayout); m_rulerLines.InitializeList(); } return m_rulerLines; } }
        private RulerLines m_rulerLines;
        // Raised by the layout after it draws; with no native engine behind it, the stand-in never draws.
        public event global::SuperMap.UI.MapLayoutDrawnEventHandler Drawn;
    }
}
