// Stand-in for Janus.Windows.Ribbon.TabCancelEventHandler: handles an event of a tab that can be cancelled.
using System;

namespace Janus.Windows.Ribbon
{
    public delegate void TabCancelEventHandler(object sender, TabCancelEventArgs e);
}
