/*
 * Holds the display pieces for the three-dimensional visibility analysis: a tree node that carries
 * an analyst instance, a cache of 2D and 3D drawing styles, and two plain records for observed
 * points and barrier points. VisibilityStyle builds each style on its first read from a resource
 * string or an image file under the application base directory, stores it in a static field and
 * hands back that same object on every later read. The 2D point styles all go through
 * GetSymbolMarker, which turns a resource string into a recoloured SymbolMarker. The record
 * classes only hold coordinates, a grid value and a height offset, with no checks on the values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维分析实例的结点对象
    /// </summary>
    class AnalystInstanceTreeNode : TreeNode
    {
        #region Constructor

        /// <summary>
        /// Sets both image keys to "Item" so the node shows the same icon whether or not it is
        /// selected, then stores the analyst instance given by the caller.
        /// </summary>
        public AnalystInstanceTreeNode(String text, RealspaceAnalystInstance analystInstance)
            : base(text)
        {
            InitializeComponent();

            this.ImageKey = "Item";
            this.SelectedImageKey = "Item";

            this.m_analystInstance = analystInstance;
        }

        #endregion

        #region 公共属性
        private RealspaceAnalystInstance m_analystInstance;
        /// <summary>
        /// Read and write with no checks, so a null instance can be stored and read back.
        /// </summary>
        public RealspaceAnalystInstance AnalystInstance
        {
            get
            {
                return m_analystInstance;
            }
            set
            {
                m_analystInstance = value;
            }
        }

        #endregion

        #region 公用方法

        /// <summary>
        /// Builds a new node from the current Text and the same analyst instance reference.
        /// base.Clone is not called, so only what the constructor sets (text, the two "Item" image
        /// keys, the instance) is carried over, and child nodes and Tag are not.
        /// </summary>
        public override object Clone()
        {
            AnalystInstanceTreeNode analystTreeNode = new AnalystInstanceTreeNode(this.Text, m_analystInstance);
            return analystTreeNode;
        }


        #endregion

        #region Component Designer Code
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Only creates the container; no components are added to it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }
        #endregion
    }

    /// <summary>
    /// 可视域分析各种绘制样式
    /// </summary>
    class VisibilityStyle
    {
        #region 静态字段

        /// <summary>
        /// Each of these static fields stays null until its property is first read, then keeps the
        /// built style for the rest of the process.
        /// </summary>
        private static GeoStyle m_fromViewPoint = null;//可视域分析中漫游起始点的显示样式
        private static GeoStyle m_toViewPoint = null;//可视域分析中漫游终止点的显示样式
        private static GeoStyle m_barrierPoint = null;//可视域分析障碍点的显示样式
        private static GeoStyle m_visibleLine = null;//可视域分析中可视线的显示样式
        private static GeoStyle m_notVisibleLine = null;//可视域分析中非可视线的显示样式

        //选中的可视域分析漫游点和终止点
        //选中的可视域分析中漫游起始点GeoStyle
        private static GeoStyle m_selectedFromViewPoint = null;
        //选中的可视域分析中漫游终止点GeoStyle
        private static GeoStyle m_selectedToViewPoint = null;

        //三维样式
        private static GeoStyle3D m_fromViewPoint3D = null;
        private static GeoStyle3D m_toViewPoint3D = null;
        private static GeoStyle3D m_barrierPoint3D = null;
        private static GeoStyle3D m_visibleLine3D = null;
        private static GeoStyle3D m_notVisibleLine3D = null;
        //三维样式
        private static GeoStyle3D m_selectedFromViewPoint3D = null;
        private static GeoStyle3D m_selectedToViewPoint3D = null;

        //模型矢量的样式
        private static GeoStyle3D m_modelStyle = null;
        #endregion

        #region 公共属性


        /// <summary>
        /// Lazily built and cached; every caller gets the same GeoStyle, so changing a property on
        /// the returned object changes it for all later users.
        /// </summary>
        internal static GeoStyle FromViewPoint
        {
            get
            {
                if (m_fromViewPoint == null)
                {
                    SymbolMarker marker = new SymbolMarker();
                    // The marker comes fully built from GetSymbolMarker, with dark grey parts.
                    marker = VisibilityStyle.GetSymbolMarker("FromViewPoint");

                    m_fromViewPoint = new GeoStyle();
                    m_fromViewPoint.SetSymbolMarker(marker);
                    // Width 4.3 and height 7. SelectedFromViewPoint uses the same size, so
                    // switching between the two keeps the marker the same size.
                    m_fromViewPoint.MarkerSize = new Size2D(4.3, 7);
                }

                return m_fromViewPoint;
            }
        }

        /// <summary>
        /// The 3D counterpart takes its marker from a PNG file, not from a symbol string, so the
        /// file must exist at that path when the style is first read.
        /// </summary>
        internal static GeoStyle3D FromViewPoint3D
        {
            get
            {
                if (m_fromViewPoint3D == null)
                {
                    m_fromViewPoint3D = new GeoStyle3D();
                    m_fromViewPoint3D.MarkerFile = CommonToolkit.PathWrap.GetFullPathName(AppDomain.CurrentDomain.BaseDirectory + "../Resources/SpatialAnalyst/Icon/SpatialAnalyst/FromViewPoint3D.png");
                    m_fromViewPoint3D.LineWidth = 1;
                    m_fromViewPoint3D.MarkerScale = 1.4;
                    m_fromViewPoint3D.MarkerSize = 10;
                    // An anchor of (0.5, 0) puts the image's horizontal centre at the point, with
                    // the anchor on the image's bottom edge.
                    m_fromViewPoint3D.MarkerAnchorPoint = new Point2D(0.5, 0);
                    // Absolute altitude, while BarrierPoint3D and the line styles are placed
                    // relative to the ground.
                    m_fromViewPoint3D.AltitudeMode = AltitudeMode.Absolute;
                }

                return m_fromViewPoint3D;
            }
        }

        internal static GeoStyle ToViewPoint
        {
            get
            {
                if (m_toViewPoint == null)
                {
                    SymbolMarker marker = new SymbolMarker();
                    marker = VisibilityStyle.GetSymbolMarker("ToViewPoint");
                    // The base point is set after GetSymbolMarker returns, so it only affects this
                    // style. FromViewPoint keeps the default base point.
                    Point2D pt = new Point2D(0.2, 1);
                    marker.BasePoint = pt;

                    m_toViewPoint = new GeoStyle();
                    m_toViewPoint.SetSymbolMarker(marker);
                    // Narrower than SelectedToViewPoint (4 against 4.3), so the selected end
                    // marker is slightly wider.
                    m_toViewPoint.MarkerSize = new Size2D(4, 7);
                }

                return m_toViewPoint;
            }
        }

        /// <summary>
        /// Built the same way as FromViewPoint3D with its own image; the scale, size, anchor and
        /// altitude settings all match.
        /// </summary>
        internal static GeoStyle3D ToViewPoint3D
        {
            get
            {
                if (m_toViewPoint3D == null)
                {
                    m_toViewPoint3D = new GeoStyle3D();
                    m_toViewPoint3D.MarkerFile = CommonToolkit.PathWrap.GetFullPathName(AppDomain.CurrentDomain.BaseDirectory + "../Resources/SpatialAnalyst/Icon/SpatialAnalyst/ToViewPoint3D.png");
                    m_toViewPoint3D.LineWidth = 1;
                    m_toViewPoint3D.MarkerScale = 1.4;
                    m_toViewPoint3D.MarkerSize = 10;
                    m_toViewPoint3D.MarkerAnchorPoint = new Point2D(0.5, 0);
                    m_toViewPoint3D.AltitudeMode = AltitudeMode.Absolute;
                }

                return m_toViewPoint3D;
            }
        }

        /// <summary>
        /// Square 4 by 4 marker whose parts GetSymbolMarker colours pure red.
        /// </summary>
        internal static GeoStyle BarrierPoint
        {
            get
            {
                if (m_barrierPoint == null)
                {
                    SymbolMarker marker = new SymbolMarker();
                    marker = VisibilityStyle.GetSymbolMarker("BarrierPoint");

                    m_barrierPoint = new GeoStyle();
                    m_barrierPoint.SetSymbolMarker(marker);
                    m_barrierPoint.MarkerSize = new Size2D(4, 4);
                }

                return m_barrierPoint;
            }
        }

        /// <summary>
        /// Scale 1 and anchor (0, 0), unlike the 1.4 scale and centred anchor used for the start
        /// and end points.
        /// </summary>
        internal static GeoStyle3D BarrierPoint3D
        {
            get
            {
                if (m_barrierPoint3D == null)
                {
                    m_barrierPoint3D = new GeoStyle3D();
                    m_barrierPoint3D.MarkerFile = CommonToolkit.PathWrap.GetFullPathName(AppDomain.CurrentDomain.BaseDirectory + "../Resources/SpatialAnalyst/Icon/SpatialAnalyst/BarrierPoint3D.png");
                    m_barrierPoint3D.LineWidth = 1;
                    m_barrierPoint3D.MarkerScale = 1;
                    m_barrierPoint3D.MarkerSize = 10;
                    m_barrierPoint3D.MarkerAnchorPoint = new Point2D(0, 0);
                    // Relative to ground, so the marker follows the terrain height rather than a
                    // fixed altitude.
                    m_barrierPoint3D.AltitudeMode = AltitudeMode.RelativeToGround;
                }

                return m_barrierPoint3D;
            }
        }

        /// <summary>
        /// Line style with no symbol marker; the marker size is set anyway. It shares its colour
        /// with VisibleLine3D.
        /// </summary>
        internal static GeoStyle VisibleLine
        {
            get
            {
                if (m_visibleLine == null)
                {
                    m_visibleLine = new GeoStyle();
                    m_visibleLine.LineColor = System.Drawing.Color.FromArgb(38, 200, 101);
                    m_visibleLine.LineWidth = 0.5;
                    m_visibleLine.MarkerSize = new Size2D(4, 4);
                }

                return m_visibleLine;
            }
        }

        /// <summary>
        /// The same colour and width as VisibleLine, so the 2D and 3D results look alike.
        /// </summary>
        internal static GeoStyle3D VisibleLine3D
        {
            get
            {
                if (m_visibleLine3D == null)
                {
                    m_visibleLine3D = new GeoStyle3D();
                    m_visibleLine3D.LineColor = System.Drawing.Color.FromArgb(38, 200, 101);
                    m_visibleLine3D.LineWidth = 0.5;
                    m_visibleLine3D.MarkerSize = 1;
                    // A plain number here, where the 2D style takes a Size2D.
                    m_visibleLine3D.AltitudeMode = AltitudeMode.RelativeToGround;
                }

                return m_visibleLine3D;
            }
        }

        /// <summary>
        /// The same width and marker size as VisibleLine; only the colour differs, which keeps the
        /// two results apart.
        /// </summary>
        internal static GeoStyle NotVisibleLine
        {
            get
            {
                if (m_notVisibleLine == null)
                {
                    m_notVisibleLine = new GeoStyle();
                    m_notVisibleLine.LineColor = System.Drawing.Color.FromArgb(232, 62, 4);
                    m_notVisibleLine.LineWidth = 0.5;
                    m_notVisibleLine.MarkerSize = new Size2D(4, 4);
                }

                return m_notVisibleLine;
            }
        }

        /// <summary>
        /// The 3D match for NotVisibleLine, with the same colour and width.
        /// </summary>
        internal static GeoStyle3D NotVisibleLine3D
        {
            get
            {
                if (m_notVisibleLine3D == null)
                {
                    m_notVisibleLine3D = new GeoStyle3D();
                    m_notVisibleLine3D.LineColor = System.Drawing.Color.FromArgb(232, 62, 4);
                    m_notVisibleLine3D.LineWidth = 0.5;
                    m_notVisibleLine3D.MarkerSize = 1;
                    m_notVisibleLine3D.AltitudeMode = AltitudeMode.RelativeToGround;
                }

                return m_notVisibleLine3D;
            }
        }

        /// <summary>
        /// Uses the same symbol string as FromViewPoint; only the blue colour set in
        /// GetSymbolMarker marks it as selected.
        /// </summary>
        internal static GeoStyle SelectedFromViewPoint
        {
            get
            {
                if (m_selectedFromViewPoint == null)
                {
                    SymbolMarker marker = new SymbolMarker();
                    marker = VisibilityStyle.GetSymbolMarker("SelectedFromViewPoint");

                    m_selectedFromViewPoint = new GeoStyle();
                    m_selectedFromViewPoint.SetSymbolMarker(marker);
                    m_selectedFromViewPoint.MarkerSize = new Size2D(4.3, 7);
                }

                return m_selectedFromViewPoint;
            }
        }

        /// <summary>
        /// Repeats the ToViewPoint steps: the same symbol string, the base point set afterwards to
        /// (0.2, 1), but every part blue and a width of 4.3.
        /// </summary>
        internal static GeoStyle SelectedToViewPoint
        {
            get
            {
                if (m_selectedToViewPoint == null)
                {
                    SymbolMarker marker = new SymbolMarker();
                    marker = VisibilityStyle.GetSymbolMarker("SelectedToViewPoint");
                    marker.BasePoint = new Point2D(0.2, 1);
                    m_selectedToViewPoint = new GeoStyle();
                    m_selectedToViewPoint.SetSymbolMarker(marker);
                    m_selectedToViewPoint.MarkerSize = new Size2D(4.3, 7);
                }

                return m_selectedToViewPoint;
            }
        }

        /// <summary>
        /// A separate image with scale 1 and anchor x 0.4, so it does not line up exactly with
        /// FromViewPoint3D at scale 1.4 and anchor x 0.5.
        /// </summary>
        internal static GeoStyle3D SelectedFromViewPoint3D
        {
            get
            {
                if (m_selectedFromViewPoint3D == null)
                {
                    m_selectedFromViewPoint3D = new GeoStyle3D();
                    m_selectedFromViewPoint3D.MarkerFile = CommonToolkit.PathWrap.GetFullPathName(AppDomain.CurrentDomain.BaseDirectory + "../Resources/SpatialAnalyst/Icon/SpatialAnalyst/SelectFromViewPoint3D.png");
                    m_selectedFromViewPoint3D.LineWidth = 1;
                    m_selectedFromViewPoint3D.MarkerScale = 1;
                    m_selectedFromViewPoint3D.MarkerSize = 10;
                    m_selectedFromViewPoint3D.MarkerAnchorPoint = new Point2D(0.4, 0);
                    m_selectedFromViewPoint3D.AltitudeMode = AltitudeMode.Absolute;
                }

                return m_selectedFromViewPoint3D;
            }
        }

        /// <summary>
        /// Anchor x of 0.355, where the other selected point uses 0.4; the rest of the settings
        /// match SelectedFromViewPoint3D.
        /// </summary>
        internal static GeoStyle3D SelectedToViewPoint3D
        {
            get
            {
                if (m_selectedToViewPoint3D == null)
                {
                    m_selectedToViewPoint3D = new GeoStyle3D();
                    m_selectedToViewPoint3D.MarkerFile = CommonToolkit.PathWrap.GetFullPathName(AppDomain.CurrentDomain.BaseDirectory + "../Resources/SpatialAnalyst/Icon/SpatialAnalyst/SelectToViewPoint3D.png");
                    m_selectedToViewPoint3D.LineWidth = 1;
                    m_selectedToViewPoint3D.MarkerScale = 1;
                    m_selectedToViewPoint3D.MarkerSize = 10;
                    m_selectedToViewPoint3D.MarkerAnchorPoint = new Point2D(0.355, 0);
                    m_selectedToViewPoint3D.AltitudeMode = AltitudeMode.Absolute;
                }

                return m_selectedToViewPoint3D;
            }
        }

        /// <summary>
        /// A style for 3D model markers, with no marker file or colour set here.
        /// </summary>
        internal static GeoStyle3D ModelStyle
        {
            get
            {
                if (m_modelStyle == null)
                {
                    m_modelStyle = new GeoStyle3D();
                    // Marker size not fixed, so the model scales with the scene rather than
                    // staying a fixed size on screen.
                    m_modelStyle.IsMarkerSizeFixed = false;
                    // The same factor of 100 on all three axes keeps the model's proportions.
                    m_modelStyle.Marker3DScaleX = 100;
                    m_modelStyle.Marker3DScaleY = 100;
                    m_modelStyle.Marker3DScaleZ = 100;
                    m_modelStyle.AltitudeMode = AltitudeMode.RelativeToGround;
                }

                return m_modelStyle;
            }
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// Builds a SymbolMarker for one of five style keys. It picks a colour and a symbol
        /// resource string, loads the string into a GeoCompound, splits it into separate
        /// geometries, gives each its own fill and line style, then rebuilds a compound and turns
        /// it into the marker using that compound's bounds.
        /// </summary>
        private static SymbolMarker GetSymbolMarker(string pointStyle)
        {
            SymbolMarker point = new SymbolMarker();

            GeoCompound symbol = new GeoCompound();

            System.Drawing.Color markerColor = new System.Drawing.Color();

            //获取符号图形字符串
            String XmlStr = "";
            // Each Selected key reuses the symbol string of its unselected key and only changes
            // the colour to blue, so a selected marker has the same shape as its normal one.
            switch (pointStyle) {
                case "FromViewPoint":
                    //（1）可视域分析中漫游起始点的IconHeader.FromViewPoint
                    markerColor = System.Drawing.Color.FromArgb(30, 30, 30);
                XmlStr = Properties.SpatialAnalystResources.String_FromViewPoint;
                break;
            case "ToViewPoint":
                //（2）可视域分析中漫游终止点的IconHeader.ToViewPoint
                markerColor = System.Drawing.Color.FromArgb(0, 0, 0);

                XmlStr = Properties.SpatialAnalystResources.String_ToViewPoint;
                break;
            case "BarrierPoint":
                //（3）可视域分析障碍点的IconHeader.BarrierPoint
                markerColor = System.Drawing.Color.FromArgb(255, 0, 0);
                XmlStr = Properties.SpatialAnalystResources.String_BarrierPoint;
                break;
            case "SelectedFromViewPoint":
                //（4）选中的可视域分析中漫游起始点的IconHeader.SelectedFromViewPoint
                markerColor = System.Drawing.Color.FromArgb(0, 0, 255);
                XmlStr = Properties.SpatialAnalystResources.String_FromViewPoint;
                break;
            case "SelectedToViewPoint":
                //（5）选中的可视域分析中漫游结束点的IconHeader.SelectedToViewPoint
                markerColor = System.Drawing.Color.FromArgb(0, 0, 255);
                XmlStr = Properties.SpatialAnalystResources.String_ToViewPoint;
                break;
            
            }
            // The string is parsed as the symbol's geometry.
            symbol.FromXML(XmlStr);
            List<Geometry> symbolGeometry = new List<Geometry>();
            // Dividing turns the compound into one geometry per part, so each part can be given
            // its own colour below.
            symbolGeometry.AddRange(symbol.Divide(true));
            //调整样式，
            GeoCompound geoCompound = new GeoCompound();
            // Example: if ToViewPoint divides into three parts, part 0 is filled and outlined red
            // with the default line width, and parts 1 and 2 are black with line width 0.3.
            for (int i = 0; i < symbolGeometry.Count; i++)
            {
                GeoStyle geoStyle = new GeoStyle();
                // The red first part applies only to the plain "ToViewPoint" key, not to
                // "SelectedToViewPoint", which is blue throughout.
                if (i == 0 && pointStyle == "ToViewPoint")
                {
                    geoStyle.FillForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
                    geoStyle.LineColor = System.Drawing.Color.FromArgb(255, 0, 0);
                }
                else
                {
                    geoStyle.FillForeColor = markerColor;
                    geoStyle.LineColor = markerColor;
                    geoStyle.LineWidth = 0.3;
                }
                // Each part gets a fresh GeoStyle, so no style object is shared between parts.
                symbolGeometry[i].Style = geoStyle;
                geoCompound.AddPart(symbolGeometry[i]);
            }

            // The rebuilt compound's own bounds set the marker's extent, so the recoloured parts
            // keep their positions relative to each other.
            point.FromGeometry(geoCompound, geoCompound.Bounds);

            return point;
        }

        #endregion
    }

    /// <summary>
    /// 视口分析结果结构体
    /// </summary>
    class VisibilityAnalystData
    {
        #region 构造函数

        /// <summary>
        /// The default is an observer at (0, 0) with no added height and a grid value of -9999
        /// until one is set.
        /// </summary>
        public VisibilityAnalystData()
        {
            m_x = 0;
            m_y = 0;
            m_appendHeight = 0;
            m_role = VisibilityRole.Observer;
            m_gridValue = -9999;
        }

        /// <summary>
        /// The grid value comes before the added height in the parameter list, the reverse of the
        /// property order below, so callers must pass them in this order.
        /// </summary>
        public VisibilityAnalystData(double x, double y, double gridValue, double appendHeight, VisibilityRole role)
        {
            m_x = x;
            m_y = y;
            m_appendHeight = appendHeight;
            m_role = role;
            m_gridValue = gridValue;
        }

        #endregion

        #region 公共属性

        private double m_x;//结点的X坐标
        public double X
        {
            get
            {
                return m_x;
            }
            set
            {
                m_x = value;
            }
        }

        private double m_y;//结点的Y坐标
        public double Y
        {
            get
            {
                return m_y;
            }
            set
            {
                m_y = value;
            }
        }

        private double m_gridValue;//结点的栅格值
        public double GridValue
        {
            get
            {
                return m_gridValue;
            }
            set
            {
                m_gridValue = value;
            }
        }

        private double m_appendHeight;//附加高程
        public double AppendHeight
        {
            get
            {
                return m_appendHeight;
            }
            set
            {
                m_appendHeight = value;
            }
        }

        /// <summary>
        /// Only this role field sets these records apart from VisibilityBarrierPoint.
        /// </summary>
        private VisibilityRole m_role;//视点的角色
        public VisibilityRole Role
        {
            get
            {
                return m_role;
            }
            set
            {
                m_role = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// 视口分析障碍点的结构体
    /// </summary>
    class VisibilityBarrierPoint
    {
        #region 构造函数

        /// <summary>
        /// Defaults match VisibilityAnalystData: origin, zero height change and a grid value of
        /// -9999.
        /// </summary>
        public VisibilityBarrierPoint()
        {
            m_x = 0;
            m_y = 0;
            m_alterHeight = 0;
            m_gridValue = -9999;
        }

        /// <summary>
        /// As in VisibilityAnalystData, the grid value is the third argument and the height change
        /// the fourth.
        /// </summary>
        public VisibilityBarrierPoint(double x, double y, double gridValue, double alterHeight)
        {
            m_x = x;
            m_y = y;
            m_alterHeight = alterHeight;
            m_gridValue = gridValue;
        }

        #endregion

        #region 公共属性

        private double m_x;//结点的X坐标
        public double X
        {
            get
            {
                return m_x;
            }
            set
            {
                m_x = value;
            }
        }

        private double m_y;//结点的Y坐标
        public double Y
        {
            get
            {
                return m_y;
            }
            set
            {
                m_y = value;
            }
        }
        
        private double m_gridValue;//结点的栅格值
        public double GridValue
        {
            get
            {
                return m_gridValue;
            }
            set
            {
                m_gridValue = value;
            }
        }

        /// <summary>
        /// Stored as given, with no range check, so negative or zero values are kept.
        /// </summary>
        private double m_alterHeight;//调整高度
        public double AlterHeight
        {
            get
            {
                return m_alterHeight;
            }
            set
            {
                m_alterHeight = value;
            }
        }

        #endregion
    }
}
