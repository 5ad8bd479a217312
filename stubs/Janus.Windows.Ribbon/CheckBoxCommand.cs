// Stand-in for Janus.Windows.Ribbon.CheckBoxCommand: a check box of a ribbon.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class CheckBoxCommand : CommandBase
    {
    }
}
