// Stand-in for Janus.Windows.Ribbon.OfficeColorScheme: the colour scheme of a ribbon.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public enum OfficeColorScheme
    {
    }
}
