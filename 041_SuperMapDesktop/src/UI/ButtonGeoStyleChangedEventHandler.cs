using System;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Handles the change of the style a style button shows.
    /// </summary>
    public delegate void ButtonGeoStyleChangedEventHandler(object sender, ButtonGeoStyleChangedEventArgs e);
}
