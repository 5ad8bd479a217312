// Stands in for DevAge.Drawing.ElementsDrawMode (DevAge library not available): whether a view's parts share the area side by side or all cover it.
namespace DevAge.Drawing
{
    internal enum ElementsDrawMode
    {
        Align,
        Covering
    }
}
