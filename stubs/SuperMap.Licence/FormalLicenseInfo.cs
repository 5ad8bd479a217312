// Stand-in for the licence library's SuperMap.Licence.NonelementContract.FormalLicenseInfo: one formal cloud licence
// as the cloud licence client lists it (part 056's CloudLicenses reads its ID, remaining days, version and user).
namespace SuperMap.Licence.NonelementContract
{
    public class FormalLicenseInfo
    {
        public string ID { get; set; }

        public int RemainDays { get; set; }

        public string Version { get; set; }

        public string UserID { get; set; }
    }
}
