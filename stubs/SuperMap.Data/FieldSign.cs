// Stand-in for the engine's SuperMap.Data.FieldSign: the roles that a field plays in a network dataset.
using System;

namespace SuperMap.Data
{
    public enum FieldSign
    {
        ID,
        NodeID,
        FNodeID,
        TNodeID,
        EdgeID,
    }
}
