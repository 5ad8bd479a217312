// Stand-in for Janus.Windows.Ribbon.CommandBox: a ribbon box laying out its commands in a row or column.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class CommandBox : CommandBase
    {
    }
}
