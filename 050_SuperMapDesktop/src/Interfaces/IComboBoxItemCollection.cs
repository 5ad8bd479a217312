using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IComboBoxItemCollection
    {
        global::SuperMap.Desktop.IComboBoxItem Add(string text);
        int Count { get; }
        void Remove(global::SuperMap.Desktop.IComboBoxItem item);
        void Clear();
    }
}
