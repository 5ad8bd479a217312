using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Handles the event raised before a child form is saved.
    /// </summary>
    public delegate void BeforeSaveEventHandler(object sender, BeforeSaveEventArgs e);
}
