using System;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// The colours and sizes a <see cref="UITabControl"/> draws its tabs with.
    /// </summary>
    public class TabStyleProvider
    {
        public Color BorderColor { get; set; }
        public Color BorderColorHot { get; set; }
        public Color BorderColorSelected { get; set; }
        public Color CloserColor { get; set; }
        public Color CloserColorActive { get; set; }
        public bool FocusTrack { get; set; }
        public bool HotTrack { get; set; }
        public ContentAlignment ImageAlign { get; set; }
        public float Opacity { get; set; }
        public int Overlap { get; set; }
        public Point Padding { get; set; }
        public int Radius { get; set; }
        public bool ShowTabCloser { get; set; }
        public Color TextColor { get; set; }
        public Color TextColorDisabled { get; set; }
        public Color TextColorSelected { get; set; }
    }
}
