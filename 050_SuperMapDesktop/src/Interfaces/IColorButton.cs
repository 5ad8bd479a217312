using System;
using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// A ribbon or status bar button that holds a colour the user picks; its action reads the colour.
    /// </summary>
    public interface IColorButton
    {
        Color Color { get; set; }
    }
}
