// Stand-in for Janus.Windows.GridEX.VisualStyle: the look of a grid or its edit controls.
using System;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public enum VisualStyle
    {
    }
}
