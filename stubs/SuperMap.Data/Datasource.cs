// Stand-in for the engine's SuperMap.Data.Datasource: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Datasource
    {
        public bool IsReadOnly { get; set; }
        // The native datasource this object wraps; none stands behind it here.
        internal IntPtr ugcHandle { get; set; }
        public Datasets Datasets { get; } = new Datasets();
    }
}
