// Stand-in for the namespace SuperMap.UI.Objects, which ImportToolStripMenuItem.cs import(s) and of which nothing is called:
// the namespace stands in with this one empty type.
namespace SuperMap.UI.Objects
{
    internal static class UIObjectsNamespace
    {
    }
}
