// Stands in for DevAge.Drawing.ControlDrawStyle (DevAge library not available): how a drawn part looks under the mouse.
namespace DevAge.Drawing
{
    internal enum ControlDrawStyle
    {
        Normal,
        Hot,
        Pressed,
        Disabled
    }
}
