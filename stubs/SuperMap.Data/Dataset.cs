// Stand-in for the engine's SuperMap.Data.Dataset: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Dataset
    {
        // As the engine's, every dataset carries a native handle that is not zero: a small zeroed block of its own.
        internal IntPtr ugcHandle { get; set; } = NewHandle();
        private static IntPtr NewHandle() { IntPtr block = System.Runtime.InteropServices.Marshal.AllocHGlobal(64); for (int i = 0; i < 64; i++) { System.Runtime.InteropServices.Marshal.WriteByte(block, i, 0); } return block; }
        public string Name { get; set; }
        public DatasetType Type { get; set; }
        public DatasetVector AsDatasetVector() { return this as DatasetVector; }
        public bool IsDisposed { get; set; }
        public bool IsReadOnly { get; set; }
        public Datasource Datasource { get; set; }
        public Rectangle2D Bounds { get; set; }
        public PrjCoordSys PrjCoordSys { get; set; }
        public bool HasPrjCoordSys { get { return PrjCoordSys != null; } }
        public bool IsOpen { get; set; }
        public void Close() { IsOpen = false; }
        public bool Open() { IsOpen = true; return true; }
        public event SteppedEventHandler Stepped;
        public EncodeType EncodeType { get; set; }
        public bool HasPyramid { get; set; }
        public string Description { get; set; }
        public bool HasVersion { get; set; }
        public string TableName { get; set; }
        public event DatasetClosingEventHandler Closing;
    }
}
