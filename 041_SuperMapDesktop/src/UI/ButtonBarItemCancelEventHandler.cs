using System;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Handles an event of a button bar item that can be cancelled.
    /// </summary>
    public delegate void ButtonBarItemCancelEventHandler(object sender, ButtonBarItemCancelEventArgs e);
}
