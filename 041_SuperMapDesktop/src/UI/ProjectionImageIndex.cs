namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Positions of the projection pictures in SetProjectionControl's image lists (m_imageList16, m_imageList32).
    /// </summary>
    internal enum ProjectionImageIndex
    {
        GeoCoordSysImage = 2,
        PrjCoordSysImage = 3,
        GroupImage = 4,
    }
}
