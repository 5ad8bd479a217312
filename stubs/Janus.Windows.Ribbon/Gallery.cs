// Stand-in for Janus.Windows.Ribbon.Gallery: a ribbon gallery of items.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class Gallery : DropDownCommand
    {
    }
}
