namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Handles the style buttons' StyleChanged event.
    /// </summary>
    public delegate void ButtonGeoStyleChangedEventHandler(object sender, ButtonGeoStyleChangedEventArgs e);
}
