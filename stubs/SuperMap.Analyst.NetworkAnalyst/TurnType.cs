// Stand-in for the GIS engine's TurnType (SuperMap.Analyst.NetworkAnalyst), which no part holds: the values that part 038 names.
namespace SuperMap.Analyst.NetworkAnalyst
{
    public enum TurnType
    {
        End,
        Left,
        Right,
        Ahead,
        Back,
        None
    }
}
