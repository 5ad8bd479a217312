// Stand-in for Janus.Windows.Common.ToolTipPopUpEventArgs: the tip about to pop up, which a handler can cancel.
using System.ComponentModel;

namespace Janus.Windows.Common
{
    public class ToolTipPopUpEventArgs : CancelEventArgs
    {
        public ToolTipPopUpEventArgs(SuperTipSettings toolTipSettings)
        {
            ToolTipSettings = toolTipSettings;
        }

        public SuperTipSettings ToolTipSettings { get; private set; }
    }
}
