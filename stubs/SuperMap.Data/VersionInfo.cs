// Stand-in for the engine's SuperMap.Data.VersionInfo: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class VersionInfo
    {
        public int ID { get; set; }
        public int ParentID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime CreatedTime { get; set; }
    }
}
