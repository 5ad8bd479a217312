// Stand-in for the engine's SuperMap.Data.DatasetImageCollection: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetImageCollection : Dataset
    {
        public bool Remove(string p0) { return default; }
        // The items of the collection; without the native engine none is read, so it holds none.
        public CollectionItemInfo[] GetItemInfos() { return new CollectionItemInfo[0]; }
    }
}
