// Stand-in for the engine's SuperMap.Data.DatasetImageCollectionInfo (what a new image collection dataset is made from): plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetImageCollectionInfo
    {
        public string Name { get; set; }
        public EncodeType EncodeType { get; set; }
        public BlockSizeOption BlockSizeOption { get; set; }
        public int BandCount { get; set; }
        public PixelFormat PixelFormat { get; set; }
    }
}
