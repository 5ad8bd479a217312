// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.SolarRadiationParameter that no file holds: the settings part 043's
// solar radiation form reads and writes, kept as set (the native block holds nothing). The defaults: a Z factor of 1, half
// the light let through, the whole day of the first day of the year, an hour and a day as the steps.
namespace SuperMap.Analyst.SpatialAnalyst
{
    public partial class SolarRadiationParameter
    {
        public double ZFactor { get; set; } = 1;
        public double Transmittance { get; set; } = 0.5;
        public double Latitude { get; set; }
        public double HourStart { get; set; }
        public double HourEnd { get; set; } = 24;
        public double HourInterval { get; set; } = 1;
        public int DayStart { get; set; } = 1;
        public int DayEnd { get; set; } = 1;
        public int DayInterval { get; set; } = 1;
        public SolarTimeMode TimeMode { get; set; }
    }

    public static partial class SolarRadiation
    {
        // The licence check runs first; the radiation would need the native engine, so it answers with no result.
        public static SolarRadiationResult AreaSolarRadiation(SuperMap.Data.DatasetGrid sourceDataset, SolarRadiationParameter parameter, SuperMap.Data.Datasource targetDatasource, string totalDatasetName, string directDatasetName, string diffuseDatasetName, string durationDatasetName)
        {
            VerifyLicense();
            return null;
        }
    }

    // The time spans part 043's solar radiation form offers: one day, or days through the year.
    public enum SolarTimeMode
    {
        SingleDay,
        EntireYear
    }
}
