// Stand-in for Janus.Windows.GridEX.InheritableBoolean: a yes/no setting that can take its parent's value.
using System;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public enum InheritableBoolean
    {
    }
}
