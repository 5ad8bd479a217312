// Stand-in for the engine's SuperMap.Data.CollectionItemInfo: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    /// <summary>
    /// One image or grid of an image or grid collection dataset: its name, alias, file path, order and whether it is a file.
    /// </summary>
    public class CollectionItemInfo
    {
        public CollectionItemInfo()
        {
        }

        public CollectionItemInfo(string name, string alias, string path, int order, bool isFileType)
        {
            Name = name;
            Alias = alias;
            Path = path;
            Order = order;
            IsFileType = isFileType;
        }

        public string Alias { get; set; }
        public bool IsFileType { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
        public string Path { get; set; }
        public string ErrorInfo { get; set; }
    }
}
