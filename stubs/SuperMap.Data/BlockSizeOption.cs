// Stand-in for the engine's SuperMap.Data.BlockSizeOption: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum BlockSizeOption
    {
        BS_64,
        BS_128,
        BS_256,
        BS_512,
        BS_1024,
        BS64 = BS_64,
        BS128 = BS_128,
        BS256 = BS_256,
        BS512 = BS_512,
        BS1024 = BS_1024,
    }
}
