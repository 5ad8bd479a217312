using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Handles the event raised after the way child forms are shown changed.
    /// </summary>
    public delegate void MdiFormTypeChangedHandler(object sender, MdiFormTypeChangedEvenArgs e);
}
