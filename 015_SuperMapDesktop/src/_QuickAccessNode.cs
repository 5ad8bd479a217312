namespace SuperMap.Desktop
{
    /// <summary>
    /// Tree node for the quick access bar, which the root node keeps a place for.
    /// </summary>
    internal class _QuickAccessNode : _CustomizeNodeBase
    {
    }
}
