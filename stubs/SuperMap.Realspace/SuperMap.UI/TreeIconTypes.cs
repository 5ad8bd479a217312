// Stand-in for the engine's SuperMap.UI.TreeIconTypes: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    [Flags]
    public enum TreeIconTypes
    {
        None = 0,
        TypeIcon = 1,
        VisibilityIcon = 2,
        EditableIcon = 4,
        SelectableIcon = 8,
        SnappableIcon = 16,
        NodeIcon = 32,
        CheckBox = 64,
        CheckCaption = 128,
        BtnTree = 256,
        Visible = 512,
        Editable = 1024,
        Selectable = 2048,
        Snapable = 4096
    }
}
