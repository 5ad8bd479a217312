// Stand-in for Janus.Windows.Ribbon.BackstageTab: a tab of the ribbon's start menu showing a control.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class BackstageTab : CommandBase
    {
    }
}
