/*
 * Wraps the static CloudLicense service for a game-engine host. Login sets the product type, signs
 * in and caches the credentials that Logout later reuses. GetLicenseNum fetches the available
 * formal licenses into a shared static array, and the per-index getters read that array, so
 * GetLicenseNum must run before them. Connect and ConnectTrial get license XML, formal by ID or
 * trial, and pass it to a native PluginGameEngine entry point, returning its integer result.
 */
using System;
using System.Runtime.InteropServices;
using SuperMap.Data;
using SuperMap.Licence.NonelementContract;
using SuperMap.Licence.NamedPipe;
namespace SuperMap.Data
{
    public class CloudLicenses
    {
        /// <summary>
        /// Set together with m_Password only after a successful login. Logout sends both, so before
        /// any successful login it sends null values.
        /// </summary>
        private static string m_User;
        private static string m_Password;
        /// <summary>
        /// Filled by GetLicenseNum_GameEngine and replaced on every call to it. It stays null
        /// before that call, or when the service returns null.
        /// </summary>
        private static FormalLicenseInfo[] m_LicenseInfos;
        private static void Main(string[] args)
        {
            ConnectCloudLicense();
        }
        private static void ConnectCloudLicense()
        {
        }
        /// <summary>
        /// Write-only; the value is forwarded straight to CloudLicense.ProductType and is not
        /// stored here.
        /// </summary>
        public static ProductType ProductType
        {
            set { CloudLicense.ProductType = value; }
        }
        private static bool IsTest
        {
            set
            {
                CloudLicense.IsTest = value;
            }
        }
        /// <summary>
        /// A null or empty ID selects the trial path. For example, ReturnLicense() cancels the
        /// trial license, while ReturnLicense("A1") cancels the formal license "A1".
        /// </summary>
        public static bool ReturnLicense(string licID = "")
        {
            if (string.IsNullOrEmpty(licID))
            {
                return CloudLicense.CancelTrialLicense();
            }
            else
            {
                return CloudLicense.CancelFormalLicense(licID);
            }
        }
        private static void CloudLicense_CloudLicenseLogined(object sender, EventArgs e)
        {
            Console.WriteLine("CloudLicense login success!");
        }
        private static void CloudLicense_CloudLicenseLogining(CloudLicense.CloudLicenseLoginingEventArgs args)
        {
            // Prints the login progress percentage and the step title that the service reports.
            Console.WriteLine(string.Format("CloudLicense logining...Precent:{0}%, message:{1}", args.Precent, args.Title));
        }

        private static void CloudLicenseErrorOccurred(string msg)
        {
            Console.WriteLine(msg);
        }
        /// <summary>
        /// Holds the native import. Its isFormal flag tells the library whether the XML is a formal
        /// license (true) or a trial license (false).
        /// </summary>
        private struct ExternApi
        {
            [DllImport("PluginGameEngine", EntryPoint = "CloudLicense_SpecifyLicenseXML")]
            internal static extern int CloudLicense_SpecifyLicenseXML(string XML, bool isFormal);
        }

        #region GameEngine接口
        /// <summary>
        /// 登录
        /// </summary>
        public static bool Login(string user,string password,int productType)
        {
            return Login_GameEngine(user, password, productType);
        }

        internal static bool Login_GameEngine(string user, string password, int productType)
        {
            // The int is cast without a range check, so values that are not defined in ProductType
            // still pass through to CloudLicense.
            ProductType= (ProductType)productType;
            bool result= CloudLicense.Login(user, password);
            // Credentials are cached only on success, so a failed login keeps those from the last
            // successful one.
            if(result)
            {
                m_User = user;
                m_Password = password;
            }
            return result;
        }
        /// <summary>
        /// 获取许可数量
        /// </summary>
        public static int GetLicenseNum()
        {
            return GetLicenseNum_GameEngine();
        }
        internal static int GetLicenseNum_GameEngine()
        {
            m_LicenseInfos = CloudLicense.GetAvailLicenseInfos();
            // -1 marks a failed fetch, so the caller can tell it apart from a successful fetch
            // with zero licenses (0).
            if (m_LicenseInfos == null)
            {
                return -1;
            }
            return m_LicenseInfos.Length;
        }
        /// <summary>
        /// 此方法取得当前许可ID
        /// </summary>
        public static string GetLicenseID(int num)
        {
            return GetLicenseID_GameEngine(num);
        }
        internal static string GetLicenseID_GameEngine(int num)
        {
            // While the array is unset, each getter returns a placeholder text instead of
            // throwing. A num outside 0..Length-1 still throws IndexOutOfRangeException.
            if (m_LicenseInfos == null)
            {
                return "ID is null";
            }
            return m_LicenseInfos[num].ID;
        }
        /// <summary>
        /// 此方法取得当前许可剩余时间
        /// </summary>
        public static string GetLicenseRemainDays(int num)
        {
            return GetLicenseRemainDays_GameEngine(num);
        }
        internal static string GetLicenseRemainDays_GameEngine(int num)
        {
            if (m_LicenseInfos == null)
            {
                return "RemainDays is null";
            }
            // Numeric fields are turned into strings so that every getter has the same string
            // return type.
            return m_LicenseInfos[num].RemainDays.ToString();
        }
        /// <summary>
        /// 此方法取得当前许可开通的版本
        /// </summary>
        public static string GetLicenseVersion(int num)
        {
            return GetLicenseVersion_GameEngine(num);
        }
        internal static string GetLicenseVersion_GameEngine(int num)
        {
            if (m_LicenseInfos == null)
            {
                return "Version is null";
            }
            return m_LicenseInfos[num].Version;
        }
        /// <summary>
        /// 此方法取得当前ID创建的用户ID
        /// </summary>
        public static string GetLicenseUserId(int num)
        {
            return GetLicenseUserId_GameEngine(num);
        }
        internal static string GetLicenseUserId_GameEngine(int num)
        {
            if (m_LicenseInfos == null)
            {
                return "UserId is null";
            }
            return m_LicenseInfos[num].UserID.ToString();
        }
        /// <summary>
        /// 此方法注销
        /// </summary>
        public static void Logout()
        {
            Logout_GameEngine();
        }
        internal static void Logout_GameEngine()
        {
            // Reuses the credentials cached by Login_GameEngine rather than taking them as
            // arguments.
            CloudLicense.Logout(m_User, m_Password);
        }
        /// <summary>
        /// 此方法链接许可服务器
        /// </summary>
        public static int Connect(string LicID)
        {
            return Connect_GameEngine(LicID);
        }
        internal static int Connect_GameEngine(string LicID)
        {
            // Fetches the XML for the given license ID and passes it to the native call with
            // isFormal set to true. The native return code comes back unchanged.
            return CloudLicenses.ExternApi.CloudLicense_SpecifyLicenseXML(CloudLicense.GetLicenseXML(LicID), true);
        }

        /// <summary>
        /// 此方法链接试用许可
        /// </summary>
        public static int ConnectTrial()
        {
            return ConnectTrial_GameEngine();
        }
        internal static int ConnectTrial_GameEngine()
        {
            TrialLicPostResponseData trialLicPostResponseData=CloudLicense.GetTrialLicense();
            // A null trial response returns -1 before the native call. Otherwise the call gets the
            // trial License text with isFormal set to false.
            if(trialLicPostResponseData==null)
            {
                return -1;
            }
            return CloudLicenses.ExternApi.CloudLicense_SpecifyLicenseXML(trialLicPostResponseData.License, false);
        }

        #endregion
    }

    public enum ProductType
    {
        /// <summary>
        /// 游戏引擎
        /// </summary>
        GameEngine = 63000,
    }
}
