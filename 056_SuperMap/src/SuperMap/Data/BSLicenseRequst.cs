/*
 * JSON request body that identifies the calling machine and process to the BSLicense server
 * together with the requested feature codes.
 */
using System;
using System.Runtime.Serialization;
using System.Diagnostics;
namespace SuperMap.Data
{
    [DataContract]
    internal class BSLicenseRequst
    {
        [DataMember(Name = "ip")]
        internal string IP
        {
            get;
            set;
        }

        [DataMember(Name = "pid")]
        internal int PID
        {
            get;
            set;
        }

        [DataMember(Name = "mac")]
        internal string MAC
        {
            get;
            set;
        }

        [DataMember(Name = "hostName")]
        internal string HostName
        {
            get;
            set;
        }

        [DataMember(Name = "productName")]
        internal string ProductName
        {
            get;
            set;
        }

        [DataMember(Name = "version")]
        internal string Version
        {
            get;
            set;
        }

        /// <summary>
        /// Serialized as "featureCodes" and sent exactly as given, so the caller decides how IDs
        /// are joined into the string.
        /// </summary>
        [DataMember(Name = "featureCodes")]
        internal string LicenseIDs
        {
            get;
            set;
        }

        /// <summary>
        /// Copies address, MAC and host name from machineInfo, takes the PID from the current
        /// process, and fixes product name and version to constant values.
        /// </summary>
        public BSLicenseRequst(MachineInfo machineInfo,string licenseIDs)
        {
            this.IP = machineInfo.IPAddr;
            this.PID = Process.GetCurrentProcess().Id;
            this.MAC = machineInfo.MACAddr;
            this.HostName = machineInfo.Name;
            this.LicenseIDs = licenseIDs;
            this.ProductName = "SuperMap iObjects";
            this.Version = "9D";
        }

    }
    
}
