// Stand-in for Janus.Windows.ButtonBar.ButtonBar: a bar of groups, each showing its items, raising their clicks.
using System;
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{
    public class ButtonBar : Control
    {
    }
}
