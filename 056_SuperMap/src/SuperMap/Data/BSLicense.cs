/*
 * Keeps one process-wide websocket connection to a BSLicense server and turns the features it
 * grants into the XML held in License.SpecifyLicenseXML. Login methods build the server URL and
 * open the connection. ConnectLicenses fetches XML for chosen feature IDs and remembers those IDs.
 * The Disconnected and Connected handlers use the remembered IDs to reload the license after the
 * connection drops. All state is static, so every caller shares one connection, URL and ID list,
 * and Login must come first because later calls reconnect to the last stored URL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Data;
using System.Threading;
namespace SuperMap.Data
{
    public class BSLicense
    {
        /// <summary>
        /// Null until the first OpenConnect succeeds, and null again after Logout or a disconnect.
        /// </summary>
        private static WebsocketLicenseTool m_websocketTool = null;
        /// <summary>
        /// Used both as the number of 100 ms polls per reconnect attempt and as the count of
        /// disconnect events after which the license is reset anyway.
        /// </summary>
        private static int RECONNECTTIMES = 10;
        private static int SLEEPTIME = 100;
        /// <summary>
        /// 3 * 60 * 1000 = 180000 ms, three minutes, waited before retrying Open after a failed
        /// reconnect.
        /// </summary>
        private static int RECONNSLEEPTIME = 3 * 60 * 1000;
        /// <summary>
        /// Counts disconnect events since the last reset; cleared when a reconnect succeeds or the
        /// count reaches RECONNECTTIMES.
        /// </summary>
        private static int m_reConnectTimes = 0;
        /// <summary>
        /// IDs from the last ConnectLicenses call, reused by ResetLicense to request the same
        /// features again.
        /// </summary>
        private static List<int> m_licenseIDs = new List<int>();
        /// <summary>
        /// Set when the disconnect handler retries Open, so the next Connected event reloads the
        /// license.
        /// </summary>
        private static bool m_reConnectLicense = false;
        private static string m_serverURL;
        /// <summary>
        /// {0} is the host and {1} the port.
        /// </summary>
        private static string BSLICENSE_SERVER_FORMAT = "ws://{0}:{1}/api/v1/external/websocket/heart/";
        
        public static BSLicenseInfoEventHadler  BSLicenseInfoOccurred;

        /// <summary>
        /// Messages are dropped when no handler is attached.
        /// </summary>
        internal static void SetInfoMsg(string msg)
        {
            if (BSLicenseInfoOccurred != null)
            {
                BSLicenseInfoOccurred(msg);
            }
        }
        /// <summary>
        /// 连接BSLicense服务
        /// </summary>
        /// <param name="host">BSLicense服务所在机器Host</param>
        /// <param name="port">BSLicense服务端口号</param>
        public static bool Login(string host, int port)
        {
            // Returns false only when opening the connection throws; the error text then goes to
            // EducationLicenseError.
            return OpenConnect(string.Format(BSLICENSE_SERVER_FORMAT, host, port));
        }

        /// <summary>
        /// 连接BSLicense服务
        /// </summary>
        /// <param name="host">BSLicense服务所在机器Host</param>
        public static bool Login(string host)
        {
            return OpenConnect(string.Format(BSLICENSE_SERVER_FORMAT, host, 9183));
        }

        /// <summary>
        /// 连接本地BSLicense服务
        /// </summary>
        public static bool LoginLocal()
        {
            return OpenConnect(string.Format(BSLICENSE_SERVER_FORMAT, "127.0.0.1", 9183));
        }

        /// <summary>
        /// 注销BSLicense服务(当前设置的BSLicense出现问题时调用)
        /// </summary>
        public static void Logout()
        {
            // Clears the active license XML before dropping the connection, so the process holds
            // no BSLicense license afterwards.
            SetLicense("");
            if (m_websocketTool != null)
            {
                // Handlers are detached before DisConnect, so any Disconnected event raised while
                // closing does not start the reconnect loop.
                m_websocketTool.Disconnected-= websocketTool_Disconnected;
                m_websocketTool.Connected -= websocketTool_Connected;
                m_websocketTool.DisConnect();
                m_websocketTool = null;
            }
        }
        
        /// <summary>
        /// 根据License ID来连接BSLicense许可
        /// </summary>
        /// <param name="licenseIDs">license ids.</param>
        public static int ConnectLicenses(int[] licenseIDs)
        {
            // Yields an empty string when licenseIDs is empty or the request fails; that empty XML
            // is still applied below and clears the current license.
            string xml = GetLicenseXML(licenseIDs);
            if (!string.IsNullOrWhiteSpace(xml))
            {
                SetInfoMsg("get license success!");
            }
            SetLicense(xml);
            // IDs are stored even when the request failed, so a later reconnect asks again for the
            // same features.
            m_licenseIDs.Clear();
            m_licenseIDs.AddRange(licenseIDs);
            // Always returns 0; success shows only through the info message and
            // License.SpecifyLicenseXML.
            return 0;
        }
        /// <summary>
        /// 连接BSLicense许可所有许可
        /// </summary>
        public static int ConnectAllLicenses()
        {
            return ConnectLicenses(GetLicenseIDs(GetBSLicenseInfos()));
        }
        /// <summary>
        /// 获得BSLicense可用许可信息
        /// </summary>
        public static List<BSLicenseInfo> GetBSLicenseInfos()
        {
            List<BSLicenseInfo> list = new List<BSLicenseInfo>();
            try
            {
                // Reopens the last URL if the connection was dropped; before any Login that URL is
                // still null.
                OpenConnect(m_serverURL);
                if (m_websocketTool != null && m_websocketTool.IsOpen)
                {

                    // An unopened connection or an exception yields the empty list, the same
                    // result as a server offering no features.
                    list = m_websocketTool.GetLicenseModules();
                }
            }
            catch (Exception e)
            {
                EducationLicenseError.SerLastError("get bslicense license infos error..." + e.Message);
            }
            return list;
        }
        /// <summary>
        /// Maps each info to its feature ID, keeping list order.
        /// </summary>
        public static int[] GetLicenseIDs(List<BSLicenseInfo> licenseInfos)
        {
            List<int> _licenseInfos = new List<int>();
            foreach (BSLicenseInfo licenseInfo in licenseInfos)
            {
                _licenseInfos.Add(licenseInfo.ID);
            }
            return _licenseInfos.ToArray();
        }
        private static bool OpenConnect(string serverURL)
        {
            bool conn = true;
            try
            {

                // An existing connection is reused only if it is open and points at the same URL;
                // otherwise it is replaced.
                if (m_websocketTool == null || !m_websocketTool.IsOpen || serverURL != m_websocketTool.URL)
                {
                    if (m_websocketTool != null)
                    {
                        // Logout also clears License.SpecifyLicenseXML, so switching or reopening
                        // drops the current license until it is fetched again.
                        Logout();
                    }
                    m_websocketTool = new WebsocketLicenseTool(serverURL);
                    m_websocketTool.Open();
                    m_websocketTool.Disconnected += websocketTool_Disconnected;
                    m_websocketTool.Connected += websocketTool_Connected;
                    // Recorded only after Open returns without throwing, so a failed attempt keeps
                    // the previous URL for later reconnects.
                    m_serverURL = serverURL;
                }
            }
            catch (Exception e)
            {
                EducationLicenseError.SerLastError("connect bslicense server error..." + e.Message);
                conn = false;
            }
            return conn;
        }
        private static void websocketTool_Disconnected(object sender, EventArgs e)
        {
            m_reConnectLicense = false;
            // Cleared first so OpenConnect builds a fresh tool instead of reusing the dropped one.
            m_websocketTool = null;
            OpenConnect(m_serverURL);
            // i starts at 1 and the loop breaks once it exceeds 10, so at most 10 sleeps of 100
            // ms, about one second, are spent polling.
            int i = 1;
            m_reConnectTimes++;
            while (!m_websocketTool.IsOpen)
            {
                if (i > RECONNECTTIMES)
                {
                    break;
                }
                i++;
                Thread.Sleep(SLEEPTIME);
               
            }
            // On the tenth counted disconnect ResetLicense runs even without a connection, which
            // applies an empty license and records an error.
            if (m_websocketTool.IsOpen || m_reConnectTimes == RECONNECTTIMES)
            {
                m_reConnectLicense = false;
                m_reConnectTimes = 0;
                ResetLicense();
             }
            else
            {
                if (!m_websocketTool.IsOpen && m_reConnectTimes < RECONNECTTIMES)
                {
                    // Blocks the thread that raised the event for the full three minutes.
                    Thread.Sleep(RECONNSLEEPTIME);
                    m_websocketTool.Open();
                    m_reConnectLicense = true;
                }
            }
            
        }
        private static void websocketTool_Connected(object sender, EventArgs e)
        {
            SetInfoMsg("connect license server!");
            // Only reconnects started by the disconnect handler reload the license; the first
            // connection from Login does not.
            if (m_reConnectLicense)
            {
                m_reConnectTimes = 0;
                ResetLicense();
                m_reConnectLicense = false;
            }
        }
        /// <summary>
        /// Fetches XML for the remembered IDs when connected, otherwise uses an empty string, and
        /// applies it only if it differs from the current XML.
        /// </summary>
        private static void ResetLicense()
        {
            try
            {
                string newLicense = string.Empty;
                if (m_websocketTool.IsOpen)
                {
                    newLicense = GetLicenseXML(m_licenseIDs.ToArray());
                }
                if (!License.SpecifyLicenseXML.Equals(newLicense))
                {
                    // An empty result means no connection or no XML from the server, and it still
                    // replaces the current license.
                    if (string.IsNullOrEmpty(newLicense))
                    {
                        EducationLicenseError.SerLastError("miss connect to bslicense server...");
                    }
                    SetLicense(newLicense);
                }
            }
            catch (Exception e)
            {
                EducationLicenseError.SerLastError("reset bslicense error..." + e.Message);
            }
        }

        private static string GetLicenseXML(int[] licenseIDs)
        {
            string licenseXml = string.Empty;
            try
            {
                OpenConnect(m_serverURL);
                // An empty ID array skips the request and leaves the result empty.
                if (licenseIDs.Length > 0)
                {
                    licenseXml = m_websocketTool.GetLicenseXML(licenseIDs);
                }
            }
            catch (Exception e)
            {
                EducationLicenseError.SerLastError("get bslicense xml error..." + e.Message);
            }
            return licenseXml;
        }

        private static void SetLicense(string lincese)
        {
            License.SpecifyLicenseXML = lincese;
        }

    }
}
