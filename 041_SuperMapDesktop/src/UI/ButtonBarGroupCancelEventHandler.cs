using System;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Handles an event of a button bar group that can be cancelled.
    /// </summary>
    public delegate void ButtonBarGroupCancelEventHandler(object sender, ButtonBarGroupCancelEventArgs e);
}
