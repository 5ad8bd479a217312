// Stand-in for the engine's SuperMap.Data.DatasetGrid: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetGrid : Dataset
    {
        public PixelFormat PixelFormat { get; set; }
        public double MinValue { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public double MaxValue { get; set; }
        // Reading cells and their extremes needs the engine: the stand-in reads none.
        public double GetValue(int column, int row) { return 0; }
        public bool CalculateExtremum() { return false; }
        // Updating cells from another grid is the native engine's work: nothing is updated.
        public bool Update(DatasetGrid dataset) { return false; }
        public bool BuildPyramid() { return false; }
        public bool RemovePyramid() { return false; }
        public GeoRegion ClipRegion { get; set; }
        // Updating a pyramid needs the engine: the stand-in updates none.
        public bool UpdatePyramid(Rectangle2D bounds) { return false; }
        public Colors ColorTable { get; set; }
        public bool HasPyramid { get; set; }
        public double NoValue { get; set; }
        // Moving a grid needs the engine: the stand-in keeps its bounds.
        public bool SetGeoReference(Rectangle2D bounds) { return false; }
        // The cell (column, row) that holds the point, from the bounds and the cell count.
        public System.Drawing.Point XYToGrid(Point2D point) { return new System.Drawing.Point(Width == 0 ? 0 : (int)((point.X - Bounds.Left) / (Bounds.Width / Width)), Height == 0 ? 0 : (int)((Bounds.Top - point.Y) / (Bounds.Height / Height))); }
    }
}
