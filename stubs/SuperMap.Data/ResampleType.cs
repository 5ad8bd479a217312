// Stand-in for the engine's SuperMap.Data.ResampleType: plain, only the members that callers use.
namespace SuperMap.Data
{
    public enum ResampleType
    {
        Bend,
        Generalize,
        RTBend = Bend,
        RTGeneral = Generalize,
        // Corner keeping (part 032's building resample).
        Angle
    }
}
