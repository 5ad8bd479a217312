/*
 * Takes the default values 0, 1 and 2 for node, edge or both.
 */
namespace SuperMap.Desktop
{
    internal enum NeededGeometryType
    {
        Node,
        Edge,
        All
    }
}
