// Stand-in for Janus.Windows.Ribbon.TextBoxCommand: a text box of a ribbon.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class TextBoxCommand : CommandBase
    {
    }
}
