// Stand-in for Janus.Windows.ButtonBar.GroupEventArgs: names the group that an event happened to.
using System;

namespace Janus.Windows.ButtonBar
{

    public class GroupEventArgs : EventArgs
    {
        public GroupEventArgs(ButtonBarGroup group)
        {
            Group = group;
        }

        public ButtonBarGroup Group { get; private set; }
    }
}
