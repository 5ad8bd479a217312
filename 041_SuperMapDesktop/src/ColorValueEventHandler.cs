using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Handles the change of an item of a colour value collection.
    /// </summary>
    internal delegate void ColorValueEventHandler(object sender, ColorValueEventArgs e);
}
