// Stand-in for Janus.Windows.ButtonBar.OfficeColorScheme: the colour scheme of a button bar.
using System;
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{
    public enum OfficeColorScheme
    {
    }
}
