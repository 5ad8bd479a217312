// Stand-in for the engine's SuperMap.Data.CollectionItemInfo: one item of an image or grid collection dataset; plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class CollectionItemInfo
    {
        public string Alias { get; set; }
        public bool IsFileType { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
        public string Path { get; set; }
        public string ErrorInfo { get; set; }
    }
}
