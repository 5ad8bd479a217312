// Stand-in for Janus.Windows.Ribbon.LabelCommand: a label of a ribbon.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class LabelCommand : CommandBase
    {
    }
}
