namespace SuperMap.Desktop
{
    /// <summary>
    /// The map window's drawing modes (_DrawState.DrawMode, the index of the draw mode box): a mode above None draws precisely.
    /// </summary>
    internal static class DrawMode
    {
        internal const int None = 0;
        internal const int Track = 1;
        internal const int Center = 2;
    }
}
