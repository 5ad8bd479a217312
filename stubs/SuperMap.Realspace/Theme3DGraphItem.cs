// Stand-in for the engine's SuperMap.Realspace.Theme3DGraphItem: one expression of a 3D chart theme, held as set.
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Theme3DGraphItem
    {
        public Theme3DGraphItem() { UniformStyle = new GeoStyle3D(); }
        public Theme3DGraphItem(Theme3DGraphItem item)
        {
            Caption = item.Caption;
            GraphExpression = item.GraphExpression;
            UniformStyle = item.UniformStyle;
        }
        public string Caption { get; set; }
        public string GraphExpression { get; set; }
        public GeoStyle3D UniformStyle { get; set; }
    }
}
