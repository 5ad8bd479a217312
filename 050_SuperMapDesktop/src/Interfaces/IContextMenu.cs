using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IContextMenu
    {
        string ID { get; }
        bool Visible { get; set; }
        void Show(Control control, int x, int y);
        IContextMenuItemCollection Items { get; }
    }
}
