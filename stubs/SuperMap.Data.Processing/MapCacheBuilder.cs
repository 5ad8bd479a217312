// Stand-in for the GIS engine's SuperMap.Data.Processing.MapCacheBuilder: a map's tile cache, its settings kept as set.
// ComputeOutputScales gives the map's visible scales, else levels from one tile over the bounds, each twice the last;
// Build writes the cache folder <OutputFolder>/<CacheName> with a folder per scale (named by its denominator) and
// the configuration file <CacheName>.sci (the settings, bounds and scales as XML) that FromConfigFile reads back.
// Drawing the tiles needs the native renderer, so no picture is written.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using SuperMap.Data.TileStorage;
using SuperMap.Mapping;

namespace SuperMap.Data.Processing
{
    public class MapCacheBuilder : IDisposable
    {
        private const double MetersPerPixel = 0.0254 / 96;
        private Dictionary<double, string> m_outputScaleCaptions = new Dictionary<double, string>();

        public Map Map { get; set; }
        public string CacheName { get; set; }
        public string OutputFolder { get; set; }
        public string Password { get; set; }
        public StorageType StorageType { get; set; }
        public MapCacheVersion Version { get; set; } = MapCacheVersion.Version50;
        public MapTileType TileType { get; set; }
        public TileFormat TileFormat { get; set; }
        public CacheImageSize ImageSize { get; set; } = CacheImageSize.Size256;
        public int ImageCompress { get; set; } = 75;
        public bool IsTransparent { get; set; }
        public bool IsFillMargin { get; set; }
        public Rectangle2D Bounds { get; set; }
        public Rectangle2D IndexBounds { get; set; }
        public GeoRegion ClipRegion { get; set; }
        public TileStorageConnection ConnectionInfo { get; set; } = new TileStorageConnection();
        public event SteppedEventHandler Stepped;

        public Dictionary<double, string> OutputScaleCaptions
        {
            get { return m_outputScaleCaptions; }
            set { m_outputScaleCaptions = value ?? new Dictionary<double, string>(); }
        }

        public void ComputeOutputScales()
        {
            m_outputScaleCaptions.Clear();
            if (Map != null && Map.IsVisibleScalesEnabled && Map.VisibleScales.Length > 0)
            {
                foreach (double scale in Map.VisibleScales)
                {
                    m_outputScaleCaptions[scale] = string.Empty;
                }
                return;
            }
            double width = Math.Max(Bounds.Right - Bounds.Left, Bounds.Top - Bounds.Bottom) * MetersPerUnit();
            if (width <= 0)
            {
                return;
            }
            // From one tile over the bounds down to 1:1000, at most 20 levels.
            double scale0 = (int)ImageSize * MetersPerPixel / width;
            for (int level = 0; level < 20 && scale0 * Math.Pow(2, level) <= 0.001; level++)
            {
                m_outputScaleCaptions[scale0 * Math.Pow(2, level)] = string.Empty;
            }
        }

        // The scale of each global level: the earth's equator over 2^level tiles; the caption is the level.
        public Dictionary<double, string> GlobalLevelToScale(int[] levels)
        {
            Dictionary<double, string> result = new Dictionary<double, string>();
            foreach (int level in levels)
            {
                result[(int)ImageSize * Math.Pow(2, level) * MetersPerPixel / (2 * Math.PI * 6378137)] = level.ToString(CultureInfo.InvariantCulture);
            }
            return result;
        }

        public bool Build()
        {
            return Build(true);
        }

        public bool BuildWithoutConfigFile()
        {
            return Build(false);
        }

        private bool Build(bool writeConfigFile)
        {
            if (string.IsNullOrEmpty(OutputFolder) || string.IsNullOrEmpty(CacheName) || m_outputScaleCaptions.Count == 0)
            {
                return false;
            }
            string folder = Path.Combine(OutputFolder, CacheName);
            int done = 0;
            foreach (double scale in m_outputScaleCaptions.Keys)
            {
                Directory.CreateDirectory(Path.Combine(folder, Math.Round(1 / scale).ToString(CultureInfo.InvariantCulture)));
                done++;
                if (Stepped != null)
                {
                    SteppedEventArgs e = new SteppedEventArgs(done * 100 / m_outputScaleCaptions.Count, 0, CacheName, scale.ToString(CultureInfo.InvariantCulture), string.Empty);
                    Stepped(this, e);
                    if (e.Cancel)
                    {
                        return false;
                    }
                }
            }
            return !writeConfigFile || ToConfigFile(Path.Combine(folder, CacheName + ".sci"));
        }

        public bool ToConfigFile(string fileName)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("MapCache");
            document.AppendChild(root);
            string[][] values =
            {
                new[] { "CacheName", CacheName }, new[] { "Version", Version.ToString() }, new[] { "TileType", TileType.ToString() },
                new[] { "TileFormat", TileFormat.ToString() }, new[] { "ImageSize", ImageSize.ToString() },
                new[] { "ImageCompress", ImageCompress.ToString(CultureInfo.InvariantCulture) }, new[] { "IsTransparent", IsTransparent.ToString() },
                new[] { "IsFillMargin", IsFillMargin.ToString() }, new[] { "StorageType", StorageType.ToString() },
                new[] { "Bounds", ToText(Bounds) }, new[] { "IndexBounds", ToText(IndexBounds) }
            };
            foreach (string[] value in values)
            {
                root.AppendChild(document.CreateElement(value[0])).InnerText = value[1];
            }
            XmlElement scales = (XmlElement)root.AppendChild(document.CreateElement("Scales"));
            foreach (KeyValuePair<double, string> pair in m_outputScaleCaptions)
            {
                XmlElement scale = (XmlElement)scales.AppendChild(document.CreateElement("Scale"));
                scale.SetAttribute("Caption", pair.Value);
                scale.InnerText = pair.Key.ToString("R", CultureInfo.InvariantCulture);
            }
            document.Save(fileName);
            return true;
        }

        public bool FromConfigFile(string fileName)
        {
            XmlDocument document = new XmlDocument();
            try
            {
                document.Load(fileName);
            }
            catch (Exception)
            {
                return false;
            }
            XmlElement root = document.DocumentElement;
            if (root == null || root.Name != "MapCache")
            {
                return false;
            }
            CacheName = root["CacheName"].InnerText;
            Version = (MapCacheVersion)Enum.Parse(typeof(MapCacheVersion), root["Version"].InnerText);
            TileType = (MapTileType)Enum.Parse(typeof(MapTileType), root["TileType"].InnerText);
            TileFormat = (TileFormat)Enum.Parse(typeof(TileFormat), root["TileFormat"].InnerText);
            ImageSize = (CacheImageSize)Enum.Parse(typeof(CacheImageSize), root["ImageSize"].InnerText);
            ImageCompress = int.Parse(root["ImageCompress"].InnerText, CultureInfo.InvariantCulture);
            IsTransparent = bool.Parse(root["IsTransparent"].InnerText);
            IsFillMargin = bool.Parse(root["IsFillMargin"].InnerText);
            StorageType = (StorageType)Enum.Parse(typeof(StorageType), root["StorageType"].InnerText);
            Bounds = FromText(root["Bounds"].InnerText);
            IndexBounds = FromText(root["IndexBounds"].InnerText);
            m_outputScaleCaptions.Clear();
            foreach (XmlElement scale in root["Scales"].ChildNodes)
            {
                m_outputScaleCaptions[double.Parse(scale.InnerText, CultureInfo.InvariantCulture)] = scale.GetAttribute("Caption");
            }
            return true;
        }

        public void Dispose()
        {
        }

        private double MetersPerUnit()
        {
            PrjCoordSys prjCoordSys = Map == null ? null : Map.PrjCoordSys;
            if (prjCoordSys == null)
            {
                return 1;
            }
            switch (prjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude ? Unit.Degree : prjCoordSys.CoordUnit)
            {
                case Unit.Degree: return 2 * Math.PI * 6378137 / 360;
                case Unit.Kilometer: return 1000;
                case Unit.Mile: return 1609.344;
                case Unit.Foot: return 0.3048;
                case Unit.Yard: return 0.9144;
                case Unit.Inch: return 0.0254;
                case Unit.Decimeter: return 0.1;
                case Unit.Centimeter: return 0.01;
                case Unit.Millimeter: return 0.001;
                default: return 1;
            }
        }

        private static string ToText(Rectangle2D r)
        {
            return string.Join(",", new[] { r.Left, r.Bottom, r.Right, r.Top }.Select(v => v.ToString("R", CultureInfo.InvariantCulture)));
        }

        private static Rectangle2D FromText(string text)
        {
            double[] v = text.Split(',').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            return new Rectangle2D(v[0], v[1], v[2], v[3]);
        }
    }
}
