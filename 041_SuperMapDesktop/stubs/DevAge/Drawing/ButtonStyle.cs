// Stands in for DevAge.Drawing.ButtonStyle (DevAge library not available): how a drawn button looks.
namespace DevAge.Drawing
{
    internal enum ButtonStyle
    {
        Normal,
        Hot,
        Pressed,
        Disabled,
        Focus,
        NormalDefault
    }
}
