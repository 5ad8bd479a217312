using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IComboBoxItemCollection : System.Collections.IEnumerable, System.Collections.IEnumerator
    {
        global::SuperMap.Desktop.IComboBoxItem Add(string text);
        int Count { get; }
        global::SuperMap.Desktop.IComboBoxItem this[string name] { get; }
        void Remove(global::SuperMap.Desktop.IComboBoxItem item);
        void Clear();
        void Add(global::SuperMap.Desktop.IComboBoxItem item);
        global::SuperMap.Desktop.IComboBoxItem this[int index] { get; }
        void Insert(int index, global::SuperMap.Desktop.IComboBoxItem item);
        void RemoveAt(int index);
        bool Contains(string text);
        void AddRange(global::SuperMap.Desktop.IComboBoxItem[] items);
    }
}
