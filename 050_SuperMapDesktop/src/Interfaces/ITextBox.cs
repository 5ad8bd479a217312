using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface ITextBox
    {
        bool ReadOnly { get; set; }
        event global::System.EventHandler TextChanged;
        string Text { get; set; }
        global::SuperMap.Desktop.TextType TextType { get; set; }
    }
}
