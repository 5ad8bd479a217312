using System;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Handles an event of a button bar group.
    /// </summary>
    public delegate void ButtonBarGroupEventHandler(object sender, ButtonBarGroupEventArgs e);
}
