// Stand-in for the engine's SuperMap.Data.Recordset: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Recordset
    {
        public DatasetVector Dataset { get; set; }
    }
}
