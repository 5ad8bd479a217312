using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Handles the event raised before the way child forms are shown changes.
    /// </summary>
    public delegate void MdiFormTypeChangingHandler(object sender, MdiFormTypeChangingEvenArgs e);
}
