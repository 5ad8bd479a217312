using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IBindGroupManager
    {
        void Clear();
        void Add(global::SuperMap.Desktop.IBindGroup bindGroup);
        void Remove(global::SuperMap.Desktop.IBindGroup bindGroup);
        int Count { get; }
        global::SuperMap.Desktop.IBindGroup this[int index] { get; }
    }
}
