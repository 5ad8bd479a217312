// Stand-in for Janus.Windows.GridEX.OfficeColorScheme: the colour scheme of a grid or its edit controls.
using System;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public enum OfficeColorScheme
    {
    }
}
