/*
 * JSON reply from the BSLicense server carrying feature IDs, license XML and IPs, each kept as a
 * raw string.
 */
using System.Runtime.Serialization;
namespace SuperMap.Data
{
    [DataContract]
    internal class BSLicenseResponse
    {

        [DataMember(Name = "featureIds")]
        internal string FeatureIds
        {
            get;
            set;
        }

        [DataMember(Name = "licenseXml")]
        internal string LicenseXml
        {
            get;
            set;
        }

        [DataMember(Name = "ips")]
        internal string Ips
        {
            get;
            set;
        }
      
    }
}
