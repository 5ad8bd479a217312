// Stands in for the engine's buffer radius unit (SuperMap.Analyst.SpatialAnalyst.BufferRadiusUnit); the plugin spells some names two ways, both stand.
namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum BufferRadiusUnit
    {
        Meter,
        Millimeter,
        Centimeter,
        Decimeter,
        Kilometer,
        Inch,
        Foot,
        Yard,
        Mile,
        MiliMeter = Millimeter,
        Milimeter = Millimeter,
        CentiMeter = Centimeter,
        DeciMeter = Decimeter,
        KiloMeter = Kilometer
    }
}
