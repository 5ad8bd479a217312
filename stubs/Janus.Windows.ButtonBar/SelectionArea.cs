// Stand-in for Janus.Windows.ButtonBar.SelectionArea: what part of an item shows it selected.
using System;
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{
    public enum SelectionArea
    {
    }
}
