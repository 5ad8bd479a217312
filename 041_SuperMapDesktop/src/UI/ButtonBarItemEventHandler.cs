using System;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Handles an event of a button bar item.
    /// </summary>
    public delegate void ButtonBarItemEventHandler(object sender, ButtonBarItemEventArgs e);
}
