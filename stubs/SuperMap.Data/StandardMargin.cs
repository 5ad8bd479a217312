// Stand-in for the engine's SuperMap.Data.StandardMargin: the settings of a standard map sheet's margin (scale, sheet
// name, bounds, the elements drawn and their text styles), kept as set. Working out a sheet's bounds from its name
// and scale, and drawing the margin into a dataset, need the native engine: bounds stay empty and no dataset is made.
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class StandardMargin
    {
        public enum MarginScaleType
        {
            Scale500 = 500,
            Scale1000 = 1000,
            Scale2000 = 2000,
            Scale5000 = 5000,
            Scale10000 = 10000,
            Scale25000 = 25000,
            Scale50000 = 50000,
            Scale100000 = 100000,
            Scale250000 = 250000,
            Scale500000 = 500000,
            Scale1000000 = 1000000,
        }

        public enum MarginLargeScaleSheetType
        {
            Scale50X50,
            Scale40X50,
            UserDefine,
        }

        public enum MarginLargeScaleCoordSysType
        {
            National,
            UserDefine,
        }

        public enum MarginKilometerGridType
        {
            SolidLine,
            Cross,
        }

        public enum MarginElementType
        {
            Scale,
            MapName,
            SheetName,
            Information,
            Annotations,
            Publisher,
            Grid,
            ThreeNorthGraph,
            SlopeBulb,
            SafeInfo,
            NeighborTable,
            NeightborMapName,
            NeighborSheetName,
            NeighborKilometerGrid,
            CornerMapName,
            CornerSheetName,
            BasicScale,
            TextScale,
            SeaSacle,
            DepthGauge,
            Altimeter,
        }

        // The text styles of the margin's texts.
        public class MarginStyle
        {
            public TextStyle Annotation { get; set; }
            public TextStyle SafeInfo { get; set; }
            public TextStyle SheetName { get; set; }
            public TextStyle MapName { get; set; }
            public TextStyle LongitudeAndLatitude { get; set; }
            public TextStyle Publisher { get; set; }
            public TextStyle Information { get; set; }
            public TextStyle BasicScale { get; set; }
            public TextStyle CornerMapName { get; set; }
            public TextStyle CornerSheetName { get; set; }
            public TextStyle NeighborMapNames { get; set; }
            public TextStyle NeighborSheetNames { get; set; }
            public TextStyle TextScale { get; set; }
        }

        // The offsets of the margin's texts from their places.
        public class MarginOffset
        {
            public Size2D Annotation { get; set; }
            public Size2D SafeInfo { get; set; }
            public Size2D Information { get; set; }
            public Size2D Publisher { get; set; }
            public Size2D BasicScale { get; set; }
            public Size2D TextScale { get; set; }
            public Size2D TopCenterMapName { get; set; }
            public Size2D TopCenterSheetName { get; set; }
            public Size2D TopLeftMapName { get; set; }
            public Size2D TopRightMapName { get; set; }
            public Size2D BottomLeftMapName { get; set; }
            public Size2D BottomRightMapName { get; set; }
            public Size2D TopLeftSheetName { get; set; }
            public Size2D TopRightSheetName { get; set; }
            public Size2D BottomLeftSheetName { get; set; }
            public Size2D BottomRightSheetName { get; set; }
        }

        private readonly Dictionary<MarginElementType, bool> m_elements = new Dictionary<MarginElementType, bool>();

        public StandardMargin(MarginScaleType scaleType)
        {
            ScaleType = scaleType;
            NeighborMapNames = new string[8];
            Information = new string[0];
            Annotation = new string[0];
            Style = new MarginStyle();
            Offset = new MarginOffset();
            Bounds = Rectangle2D.Empty;
        }

        public StandardMargin(MarginScaleType scaleType, MarginLargeScaleSheetType sheetType, Rectangle2D bounds)
            : this(scaleType)
        {
            LargeScaleSheetType = sheetType;
            Bounds = bounds;
        }

        // A copy of the margin's settings.
        public StandardMargin(StandardMargin margin)
        {
            foreach (System.Reflection.PropertyInfo property in typeof(StandardMargin).GetProperties())
            {
                if (property.CanWrite && property.GetIndexParameters().Length == 0)
                {
                    property.SetValue(this, property.GetValue(margin, null), null);
                }
            }
            foreach (KeyValuePair<MarginElementType, bool> element in margin.m_elements)
            {
                m_elements[element.Key] = element.Value;
            }
        }

        public StandardMargin(string mapName)
            : this(MarginScaleType.Scale1000000)
        {
            MapName = mapName;
        }

        public bool this[MarginElementType type]
        {
            get { bool shown; return m_elements.TryGetValue(type, out shown) && shown; }
            set { m_elements[type] = value; }
        }

        public MarginScaleType ScaleType { get; set; }
        public MarginLargeScaleSheetType LargeScaleSheetType { get; set; }
        public MarginLargeScaleCoordSysType LargeScaleCoordSysType { get; set; }
        public MarginKilometerGridType KilometerGridType { get; set; }
        public MarginStyle Style { get; set; }
        public MarginOffset Offset { get; set; }
        public Rectangle2D Bounds { get; set; }
        public PrjCoordSys PrjCoordSys { get; set; }
        public string MapName { get; set; }
        public string Publisher { get; set; }
        public string SafeInfo { get; set; }
        public string[] Information { get; set; }
        public string[] Annotation { get; set; }
        public string[] NeighborMapNames { get; set; }
        public int ZoneNumber { get; set; }
        public int SegmentCount { get; set; }
        public double OuterBoxLineWidth { get; set; }
        public double InsideSpace { get; set; }
        public double InformationRowSpace { get; set; }
        public double AnnotationRowSpace { get; set; }
        public double CrossLength { get; set; }
        public double KilometerGridHorizontalSpace { get; set; }
        public double KilometerGridVerticalSpace { get; set; }
        public double MagnetAngle { get; set; }
        public double MeridianAngle { get; set; }
        public double ContourInterval { get; set; }

        public static DatasetVector CreateStandardMarginDataset(Datasource datasource, string name, StandardMargin margin) { return null; }
    }
}
