// Stand-in for Janus.Windows.ButtonBar.ButtonBarView: whether a group shows large or small items.
using System;
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{
    public enum ButtonBarView
    {
    }
}
