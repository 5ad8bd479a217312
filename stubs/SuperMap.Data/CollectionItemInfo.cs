// Stand-in for the engine's SuperMap.Data.CollectionItemInfo: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    /// <summary>
    /// One image or grid of an image or grid collection dataset: its name, alias, file path, order and whether it is a file.
    /// </summary>
    public class CollectionItemInfo
    {
        public CollectionItemInfo(string name, string alias, string path, int order, bool isFileType)
        {
            Name = name;
            Alias = alias;
            Path = path;
            Order = order;
            IsFileType = isFileType;
        }

        public string Name { get; private set; }
        public string Alias { get; private set; }
        public string Path { get; private set; }
        public int Order { get; private set; }
        public bool IsFileType { get; private set; }
    }
}
