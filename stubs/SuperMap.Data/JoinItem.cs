// Stand-in for the engine's SuperMap.Data.JoinItem: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class JoinItem
    {
        public string ForeignTable { get; set; }
    }
}
