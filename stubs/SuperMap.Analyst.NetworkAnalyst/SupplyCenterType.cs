// Stand-in for the GIS engine's SupplyCenterType (SuperMap.Analyst.NetworkAnalyst), which no part holds: the values that part 038 names.
namespace SuperMap.Analyst.NetworkAnalyst
{
    public enum SupplyCenterType
    {
        Null,
        OptionalCenter,
        FixedCenter,
        OPTIONALCENTER = OptionalCenter,
        FIXEDCENTER = FixedCenter
    }
}
