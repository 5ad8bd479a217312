using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IRecentFileGroup
    {
        string Title { get; set; }
        bool Remove(string fullPath);
        int Count { get; }
        bool Insert(int index, string fullPath);
        void Add(string fullPath);
    }
}
