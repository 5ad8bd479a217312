// Stand-in for Janus.Windows.Ribbon.ButtonCommand: a button of a ribbon.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class ButtonCommand : CommandBase
    {
    }
}
