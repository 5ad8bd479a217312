// Stand-in for Janus.Windows.ButtonBar.DragMode: how items of a button bar can be dragged.
using System;
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{
    public enum DragMode
    {
    }
}
