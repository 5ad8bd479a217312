// Stand-in for the engine's SuperMap.Realspace.Theme3DRangeItem: one range of a 3D range theme, held as set.
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Theme3DRangeItem
    {
        public Theme3DRangeItem() { IsVisible = true; }
        public Theme3DRangeItem(double start, double end, GeoStyle3D style, string caption) : this()
        {
            Start = start;
            End = end;
            Style = style;
            Caption = caption;
        }
        public Theme3DRangeItem(Theme3DRangeItem item) : this(item.Start, item.End, item.Style, item.Caption)
        {
            IsVisible = item.IsVisible;
            IsModellingStyleEnabled = item.IsModellingStyleEnabled;
        }
        public double Start { get; set; }
        public double End { get; set; }
        public string Caption { get; set; }
        public GeoStyle3D Style { get; set; }
        public bool IsVisible { get; set; }
        public bool IsModellingStyleEnabled { get; set; }
    }
}
