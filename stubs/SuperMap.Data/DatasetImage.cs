// Stand-in for the engine's SuperMap.Data.DatasetImage: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetImage : Dataset
    {
        public int BandCount { get; set; }
        public bool BuildPyramid() { return false; }
        public bool RemovePyramid() { return false; }
        // Updating pixels from another image is the native engine's work: nothing is updated.
        public bool Update(DatasetImage dataset) { return false; }
        public GeoRegion ClipRegion { get; set; }
        public bool UpdatePyramid(Rectangle2D bounds) { return false; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool HasPyramid { get; set; }
        private readonly System.Collections.Generic.Dictionary<int, double> m_noData = new System.Collections.Generic.Dictionary<int, double>();
        public double GetNoData(int band) { double value; return m_noData.TryGetValue(band, out value) ? value : 0; }
        public void SetNoData(double value, int band) { m_noData[band] = value; }
        // Band formats are read from the image by the engine: the stand-in reports the default one.
        public PixelFormat GetPixelFormat(int band) { return default(PixelFormat); }
        // Moving an image needs the engine: the stand-in keeps its bounds.
        public bool SetGeoReference(Rectangle2D bounds) { return false; }
        // Band names are read from the image by the engine: the stand-in's bands have none.
        public string this[int band] { get { return string.Empty; } }
        // Pyramids need the engine: none is built.
        private readonly System.Collections.Generic.List<string> m_bandNames = new System.Collections.Generic.List<string>();
        // The name of the band at the index.
        // The pixel (column, row) that holds the point, from the bounds and the pixel count.
        public System.Drawing.Point XYToImage(Point2D point) { return new System.Drawing.Point(Width == 0 ? 0 : (int)((point.X - Bounds.Left) / (Bounds.Width / Width)), Height == 0 ? 0 : (int)((Bounds.Top - point.Y) / (Bounds.Height / Height))); }
        // Pixel values are read by the engine: the stand-in answers 0.
        public double GetValue(int column, int row, int band) { return 0; }
    }
}
