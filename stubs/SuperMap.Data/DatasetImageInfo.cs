// Stand-in for the engine's SuperMap.Data.DatasetImageInfo: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetImageInfo
    {
        public string Name { get; set; }
        public BlockSizeOption BlockSizeOption { get; set; }
        public Rectangle2D Bounds { get; set; }
        public EncodeType EncodeType { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int BandCount { get; set; }
        public PixelFormat PixelFormat { get; set; }
    }
}
