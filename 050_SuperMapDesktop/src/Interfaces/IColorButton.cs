using System;
using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 颜色按钮: a ribbon or menu item that holds the colour the user picked.
    /// </summary>
    public interface IColorButton : IBaseItem
    {
        Color Color { get; set; }
    }
}
