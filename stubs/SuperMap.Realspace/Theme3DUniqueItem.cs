// Stand-in for the engine's SuperMap.Realspace.Theme3DUniqueItem: one value of a 3D unique theme, held as set.
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Theme3DUniqueItem
    {
        public Theme3DUniqueItem() { IsVisible = true; }
        public Theme3DUniqueItem(Theme3DUniqueItem item)
        {
            Unique = item.Unique;
            Caption = item.Caption;
            Style = item.Style;
            IsVisible = item.IsVisible;
            IsModellingStyleEnabled = item.IsModellingStyleEnabled;
        }
        public string Unique { get; set; }
        public string Caption { get; set; }
        public GeoStyle3D Style { get; set; }
        public bool IsVisible { get; set; }
        public bool IsModellingStyleEnabled { get; set; }
    }
}
