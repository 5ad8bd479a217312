using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// A ribbon button that picks a colour; its command reads and sets the colour shown.
    /// </summary>
    public interface IColorButton : IBaseItem
    {
        Color Color { get; set; }
    }
}
