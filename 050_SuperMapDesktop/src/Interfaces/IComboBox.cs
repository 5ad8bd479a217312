using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IComboBox
    {
        IComboBoxItemCollection Items { get; }
        string SelectedText { get; set; }
        global::SuperMap.Desktop.TextType TextType { get; set; }
        event global::System.EventHandler DropDown;
        int SelectedIndex { get; set; }
        event global::System.EventHandler TextChanged;
        global::SuperMap.Desktop.IComboBoxItem SelectedItem { get; set; }
    }
}
