// Stand-in for Janus.Windows.Ribbon.VisualStyle: the look of a ribbon.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public enum VisualStyle
    {
    }
}
