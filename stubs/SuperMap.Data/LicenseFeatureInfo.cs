// Stand-in for the engine's SuperMap.Data.LicenseFeatureInfo: what a connected licence reports.
using System;

namespace SuperMap.Data
{
    public class LicenseFeatureInfo
    {
        public bool IsTrial { get; set; }
        public DateTime ExpiredTime { get; set; }
    }
}
