// Stand-in for Janus.Windows.ButtonBar.VisualStyle: the look of a button bar.
using System;
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{
    public enum VisualStyle
    {
    }
}
