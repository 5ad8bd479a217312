// Stand-in for the engine's SuperMap.Data.DatasetVector: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetVector : Dataset
    {
    }
}
