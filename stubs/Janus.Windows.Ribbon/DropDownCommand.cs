// Stand-in for Janus.Windows.Ribbon.DropDownCommand: a button of a ribbon that drops down its commands.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class DropDownCommand : ButtonCommand
    {
    }
}
