// Stand-in for the engine's SuperMap.Data.SpatialIndexType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum SpatialIndexType
    {
        None,
        RTree,
        QTree,
        MultiLevelGrid,
        Tile,
    }
}
