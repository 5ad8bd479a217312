/*
 * Fetches a license from an education license server over HTTP and installs it. Login first posts
 * to the given server to get a list of server IPs. It then posts this machine's product id,
 * version, MAC address and host name to each IP in turn until one replies, and passes the returned
 * license text to License.SpecifyLicenseXML. Progress and success are raised as static events,
 * while failures go to EducationLicenseError and make Login return false. MachineInfo and
 * SoftwareInfo gather machine and product details and cache them in static fields, and the
 * remaining data-contract classes map the JSON request and response bodies.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;


namespace SuperMap.Data
{
    public delegate void EducationLicenseErrorOccurredEventHadler(string msg);

    public class EducationLicense
    {
        public delegate void EducationLicenseLoginingHandler(EducationLicenseLoginingEventArgs args);
        /// <summary>
        /// Read once, when the class is first used, from the EducationLicenseServer application
        /// setting, with the built-in address as the fallback when the key is absent. Login(string)
        /// also compares against it to choose its error message.
        /// </summary>
        private static string DEFAULT_EDULIC_SERVER_URL = System.Configuration.ConfigurationManager.AppSettings["EducationLicenseServer"] ?? "https://eduserver.example:9583";
        //{0}：许可服务器地址
        private static string EDULIC_GET_IP_URL = "{0}/edu/api/v1/external/eduServer";
        //{0}：许可服务器IP地址
        private static string EDULIC_GET_LICENCE_URL = "{0}/edu/api/v1/external/licenseFile";
        
        /// <summary>
        /// Carries one progress step. Login raises 0 at the start and 100 after the license is
        /// installed, and ConnectEduServer raises 50 once the server list arrives. The internal
        /// constructor limits creation to this assembly.
        /// </summary>
        public class EducationLicenseLoginingEventArgs
        {
            internal EducationLicenseLoginingEventArgs(string title, int precent)
            {
                this.Title = title;
                this.Precent = precent;
            }

            public string Title { get; set; }
            public int Precent { get; set; }
        }
        /// <summary>
        /// 教育许可服务器登录过程中
        /// </summary>
        public static event EducationLicenseLoginingHandler EducationLicenseLogining;

        private static void OnEducationLicenseLogining(string title, int precent)
        {
            // Without this check, raising the event with no subscriber would throw a
            // NullReferenceException.
            if(EducationLicenseLogining != null)
            {
                EducationLicenseLogining(new EducationLicenseLoginingEventArgs(title, precent));
            }
        }

        /// <summary>
        /// 登录成功时
        /// </summary>
        public static  event EventHandler EducationLicenseLogined;
        /// <summary>
        /// 触发教育许可登录成功时间
        /// </summary>
        private static void OnEducationLicenseLogined()
        {
            if (EducationLicenseLogined != null)
            {
                // Raised with a null sender and null arguments, so handlers must not read either.
                EducationLicenseLogined(null, null);
            }
        }

        /// <summary>
        /// 登录许可中心
        /// </summary>
        /// <returns></returns>
        public static bool Login()
        {
            // Uses the default server address: the EducationLicenseServer setting, else the built-in one.
            return Login(DEFAULT_EDULIC_SERVER_URL);
        }

        /// <summary>
        /// 登录许可中心
        /// </summary>
        /// <param name="eduLicenseServer">许可服务器地址</param>
        /// <returns></returns>
        public static bool Login(string eduLicenseServer)
        {
            // Stays false unless a non-blank license was received and installed; every other path
            // leaves it false.
            bool result = false; 

            try
            {
                OnEducationLicenseLogining("Login begin...", 0);

                ResponseEduLicenseParams responseParams = ConnectEduServer(eduLicenseServer);
                // A reply whose data field is null, empty or whitespace counts as no license.
                if (responseParams != null && !string.IsNullOrWhiteSpace(responseParams.LincenseContent))
                {
                    // The license is installed before the 100 percent progress and the success
                    // event fire, so handlers already find it in place.
                    SetLicense(responseParams.LincenseContent);
                    OnEducationLicenseLogining("Get education license sucessed...", 100);
                    OnEducationLicenseLogined();
                    result = true; 
                }
                else if(String.Compare(eduLicenseServer, DEFAULT_EDULIC_SERVER_URL, true) == 0)
                {
                    // The comparison ignores letter case, so the default address typed in a
                    // different case still gets this message.
                    EducationLicenseError.SerLastError("SuperMap education license server has no license...");
                }
                else
                {
                    EducationLicenseError.SerLastError("Education license server " + eduLicenseServer + " can not find license, please check IP ...");
                }
            }
            catch (Exception ex)
            {
                // Exceptions become an error message and a false result; nothing propagates to the
                // caller.
                EducationLicenseError.SerLastError("Login SuperMap education license server failed..." + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Passes an empty string to SetLicense and returns true without any further check.
        /// </summary>
        public static bool Logout()
        {
            SetLicense("");
            return true;
        }

        /// <summary>
        /// Runs a two-step lookup. The first POST asks eduLicenseServer for the license server IPs,
        /// then each IP is tried in list order with a second POST carrying this machine's details.
        /// The first non-null reply is returned. The result is null if the list request fails, if
        /// its message differs from the fixed success text, if the list is null, or if no IP
        /// replies.
        /// </summary>
        private static ResponseEduLicenseParams ConnectEduServer(string eduLicenseServer)
        {
            ResponseEduLicenseParams licResult = null;
            try
            {
                HttpWebRequestInternal httpIP = new HttpWebRequestInternal(string.Format(EDULIC_GET_IP_URL,eduLicenseServer), null, HttpRequestMethod.POST,
                    ContentTypes.ApplicationJson, true, 10000);
                ResponseEduServiceIP respIP = httpIP.GetResponse<ResponseEduServiceIP>();
                // The list is used only when the message equals the fixed success text exactly;
                // any other message skips all license requests.
                if (respIP != null && respIP.Message.Equals("成功") && respIP.IPs != null)
                {
                    OnEducationLicenseLogining("Found " + respIP.IPs.Count + " SuperMap education license server...", 50);
                    foreach(string serverIP in respIP.IPs)
                    {
                        string eduLicenseRequestUrl = string.Format(EDULIC_GET_LICENCE_URL, serverIP);
                        // The first access gathers and caches machine details, and later
                        // iterations reuse the same object.
                        MachineInfo mch = MachineInfo.CurrentMachineInfo;
                       
                        // The cached MAC is dash-separated and the dashes are stripped here, e.g.
                        // 00-1A-2B-3C-4D-5E is sent as 001A2B3C4D5E.
                        EduLicenseParams paramCurrent = new EduLicenseParams { ProductId = "60009", MAC = mch.MACAddr.Replace("-",""),
                                                                               Version = "9D", HostName = mch.Name };
                        HttpWebRequestInternal httpLicense = new HttpWebRequestInternal(eduLicenseRequestUrl, null, HttpRequestMethod.POST,
                                                                 ContentTypes.ApplicationJson, true, 10000);
                        licResult = httpLicense.SendData<EduLicenseParams, ResponseEduLicenseParams>(paramCurrent);
                        // Any non-null reply ends the loop, even one whose data is blank. In that
                        // case Login reports no license rather than trying the next IP.
                        if (licResult != null)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are recorded here and null is returned. Login then records its own
                // no-license message as well.
                EducationLicenseError.SerLastError("Login SuperMap education license server failed..." + ex.Message);
            }

            return licResult;
        }

        /// <summary>
        /// This is the single place where license text is installed: Login passes the received text
        /// and Logout passes an empty string.
        /// </summary>
        private static void SetLicense(string lincese)
        {
            License.SpecifyLicenseXML = lincese;
        }

    }

    #region 固定的参数类
    /// <summary>
    /// Holds details of the current machine, with the DataMember names as the JSON keys;
    /// ConnectEduServer reads Name and MACAddr.
    /// </summary>
    [DataContract]
    class MachineInfo
    {
        #region Properties
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "ipAddr")]
        public string IPAddr { get; set; }

        [DataMember(Name = "macAddr")]
        public string MACAddr { get; set; }

        [DataMember(Name = "osName")]
        public string OSName { get; set; }

        [DataMember(Name = "osArch")]
        public string OSArch { get; set; }

        [DataMember(Name = "des")]
        public string Des { get; set; }

        /// <summary>
        /// Filled on first access and then returned unchanged for the rest of the process, so
        /// adapter or OS changes after that point are not seen.
        /// </summary>
        public static MachineInfo CurrentMachineInfo
        {
            get
            {
                if(g_MachineInfo == null)
                {
                    GetMachineInfo();
                }
                return g_MachineInfo;
            }
        }

        #endregion

        private static MachineInfo g_MachineInfo = null;
        private static void GetMachineInfo()
        {
            g_MachineInfo = new MachineInfo();

            g_MachineInfo.Name = System.Net.Dns.GetHostName();

            IPHostEntry ipHostEntry = Dns.GetHostEntry(g_MachineInfo.Name);
            // Takes the last address that the host name resolves to.
            g_MachineInfo.IPAddr = ipHostEntry.AddressList[ipHostEntry.AddressList.Length - 1].ToString();

            System.Management.ManagementClass MgtClass;
            MgtClass = new System.Management.ManagementClass("Win32_NetworkAdapterConfiguration");
            System.Management.ManagementObjectCollection MgtCollection = MgtClass.GetInstances();
            foreach (System.Management.ManagementObject obj in MgtCollection)
            {
                //IP is enabled
                if (obj["IPEnabled"].ToString() == "True")
                {
                    // Only the first adapter whose IPEnabled is True is used. Its colon-separated
                    // MAC becomes dash-separated, e.g. 00:1A:2B:3C:4D:5E gives 00-1A-2B-3C-4D-5E.
                    System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(":");
                    string src = obj["MacAddress"].ToString();
                    g_MachineInfo.MACAddr = r.Replace(src, "-");
                    break;
                }
            }

            // Reflects the operating system rather than the process, so a 32-bit process on 64-bit
            // Windows reports x64.
            if (System.Environment.Is64BitOperatingSystem)
            {
                g_MachineInfo.OSArch = "x64";
            }
            else
            {
                g_MachineInfo.OSArch = "x86";
            }

            PlatformID platform_id = System.Environment.OSVersion.Platform;
            int nMajor = System.Environment.OSVersion.Version.Major;
            int nMinor = System.Environment.OSVersion.Version.Minor;

            // Maps Windows NT versions 6.0 to 6.3 and 5.2 to names, e.g. 6.1 gives Windows7. Any
            // other version or platform leaves OSName null.
            if (platform_id == PlatformID.Win32NT)
            {
                if (nMajor == 6)
                {
                    if (nMinor == 1)
                    {
                        g_MachineInfo.OSName = "Windows7";
                    }
                    else if (nMinor == 2)
                    {
                        g_MachineInfo.OSName = "Windows8";
                    }
                    else if (nMinor == 3)
                    {
                        g_MachineInfo.OSName = "Windows8.1";
                    }
                    else if (nMinor == 0)
                    {
                        g_MachineInfo.OSName = "Windows vista";
                    }
                }
                else if (nMajor == 5 && nMinor == 2)
                {
                    g_MachineInfo.OSName = "WindowsXP";
                }
            }

            g_MachineInfo.Des = "";
        }
    }

    /// <summary>
    /// Holds product details, cached on first access the same way as MachineInfo.
    /// </summary>
    [DataContract]
    class SoftwareInfo
    {
        #region Properties
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "productType")]
        public string ProductType { get; set; }

        [DataMember(Name = "version")]
        public string Version { get; set; }

        [DataMember(Name = "arch")]
        public string Arch { get; set; }

        [DataMember(Name = "versionDetail")]
        public string VersionDetail { get; set; }

        [DataMember(Name = "des")]
        public string Description { get; set; }

        public static SoftwareInfo CurrentSoftwareInfo
        {
            get
            {
                if(g_SoftwareInfo == null)
                {
                    GetSoftwareInfo();
                }
                return g_SoftwareInfo;
            }
        }
        #endregion

        private static SoftwareInfo g_SoftwareInfo = null;
        /// <summary>
        /// Every value is a fixed literal except ProductType, which is read from
        /// CloudLicense.UGO_TYPE_DEFINE.
        /// </summary>
        private static void GetSoftwareInfo()
        {
            g_SoftwareInfo = new SoftwareInfo();
            g_SoftwareInfo.Name = "SuperMap iObjects .NET";
            g_SoftwareInfo.ProductType = CloudLicense.UGO_TYPE_DEFINE;
            g_SoftwareInfo.VersionDetail = "RS.ProductionVersion";
            g_SoftwareInfo.Version = "8C";
            g_SoftwareInfo.Description = String.Empty;
        }
    }
    #endregion

    #region 教育许可特征参数
    /// <summary>
    /// JSON body of the per-IP license request that ConnectEduServer builds.
    /// </summary>
    [DataContract]
    class EduLicenseParams
    {
        [DataMember(Name = "productId")]
        public string ProductId { get; set; }

        [DataMember(Name = "version")]
        public string Version { get; set; }

        [DataMember(Name = "mac")]
        public string MAC { get; set; }

        [DataMember(Name = "hostName")]
        public string HostName { get; set; }
    }
    #endregion

    #region 教育许可证返回参数
    /// <summary>
    /// Reply to the per-IP request, with the license text under the data key. Des is private, but
    /// data-contract serialization still handles members marked DataMember.
    /// </summary>
    [DataContract]
    class ResponseEduLicenseParams
    {
        [DataMember(Name = "message")]
        public string Message { get; set; }

        [DataMember(Name = "des")]
        string Des { get; set; }

        [DataMember(Name = "data")]
        public string LincenseContent { get; set; }

        [DataMember(Name = "validity")]
        public string Validity { get; set; }
    }

    /// <summary>
    /// Reply to the first request in ConnectEduServer: its message must match the fixed success
    /// text, and ips lists the servers to try.
    /// </summary>
    [DataContract]
    class ResponseEduServiceIP
    {
        [DataMember(Name = "message")]
        public string Message { get; set; }

        [DataMember(Name = "des")]
        public string Description { get; set; }

        [DataMember(Name = "ips")]
        public List<string> IPs { get; set; }
    }
    #endregion
 
}
