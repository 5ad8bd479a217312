using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// A ribbon button that picks a colour: the commands read and set its colour.
    /// </summary>
    public interface IColorButton
    {
        global::System.Drawing.Color Color { get; set; }
    }
}
