// Stand-in for the GIS engine's PathGuideItem (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class PathGuideItem
    {
        public int ID { get; set; }
        public int Index { get; set; }
        public bool IsEdge { get; set; }
        public bool IsStop { get; set; }
        public string Name { get; set; }
        public double Length { get; set; }
        public double Weight { get; set; }
        public double Distance { get; set; }
        public SideType SideType { get; set; }
        public TurnType TurnType { get; set; }
        public Rectangle2D Bounds { get; set; }
        public Geometry GuideLine { get; set; }
    }
}
