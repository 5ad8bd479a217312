// Stand-in for Janus.Windows.ButtonBar.GroupCancelEventArgs: names the group about to be selected, which a handler can cancel.
using System.ComponentModel;

namespace Janus.Windows.ButtonBar
{

    public class GroupCancelEventArgs : CancelEventArgs
    {
        public GroupCancelEventArgs(ButtonBarGroup group)
        {
            Group = group;
        }

        public ButtonBarGroup Group { get; private set; }
    }
}
