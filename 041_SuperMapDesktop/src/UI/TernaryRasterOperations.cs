namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// The raster operation codes that BitBlt takes.
    /// </summary>
    internal enum TernaryRasterOperations
    {
        /// <summary>
        /// Copies the source straight to the destination.
        /// </summary>
        SRCCOPY = 0x00CC0020
    }
}
