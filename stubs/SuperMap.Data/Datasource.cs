// Stand-in for the engine's SuperMap.Data.Datasource: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Datasource
    {
        public bool IsReadOnly { get; set; }
        public object Datasets { get; set; }
        public object EngineType { get; set; }
        public object ConnectionInfo { get; set; }
        public object Alias { get; set; }
        public object RootGroup { get; set; }
    }
}
