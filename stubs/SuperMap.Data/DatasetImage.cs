// Stand-in for the engine's SuperMap.Data.DatasetImage: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetImage : Dataset
    {
        public int BandCount { get; set; }
        // Pyramids need the engine: none is built.
        public bool HasPyramid { get; set; }
        public bool BuildPyramid() { return false; }
        public int Width { get; set; }
        public int Height { get; set; }
        private readonly System.Collections.Generic.List<string> m_bandNames = new System.Collections.Generic.List<string>();
        // The name of the band at the index.
        public string this[int index] { get { return index < m_bandNames.Count ? m_bandNames[index] : string.Empty; } }
    }
}
