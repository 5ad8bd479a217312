// Stand-in for the engine's SuperMap.Data.JoinItem: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class JoinItem
    {
        public string ForeignTable { get; set; }
        public string Name { get; set; }
        public string JoinFilter { get; set; }
        public JoinType JoinType { get; set; }
    }
}
