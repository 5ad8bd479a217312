/*
 * Fetches license data from a platform service over a WebSocket. Open connects and attaches the
 * handlers. GetLicenseModules and GetLicenseXML then each send a prefixed request and poll a field
 * until the OnMessage handler fills it or the wait runs out. Messages are a command name, a
 * four-underscore separator and a JSON body. A license reply holds an AES payload whose last
 * sixteen characters are the key and whose rest is Base64 ciphertext. Open must succeed before
 * either request, or both return their empty result at once.
 */
using System.Collections.Generic;
using System;
using System.Text;
using System.Threading;
using System.Security.Cryptography;
namespace SuperMap.Data
{
    internal class WebsocketLicenseTool
    {
        /// <summary>
        /// 睡眠超时时间
        /// </summary>
        static int SLEEPMAXCOUNT = 30;
        /// <summary>
        /// 睡眠时间单位
        /// </summary>
        static int SLEEPTIME = 500;
        /// <summary>
        /// 加密key
        /// </summary>
        static int KEYCOUNT = 16;
        /// <summary>
        /// 加密向量
        /// </summary>
        static string KEYIV = "2019080220190802";
        /// <summary>
        /// 获取到的许可文件
        /// </summary>
        string m_licenseXML = string.Empty;
        /// <summary>
        /// 私有云模块许可集合
        /// </summary>
        List<BSLicenseInfo> m_privateCloudLicenses;
        /// <summary>
        /// 平台指定的环境IP和Port
        /// </summary>
        string m_url = string.Empty;
        /// <summary>
        /// WebSocket
        /// </summary>
        WebSocketSharp.WebSocket m_webSocket;

        /// <summary>
        /// 用于建立连接的URL
        /// </summary>
        public string URL
        {
            get { return m_url; }
        }

        /// <summary>
        /// when websocket is closed,this event will be triggered.
        /// </summary>
        public event EventHandler Disconnected;

        /// <summary>
        /// when websocket is opened,this event will be triggered.
        /// </summary>
        public event EventHandler Connected;

        /// <summary>
        /// 构造函数
        /// </summary>
        public WebsocketLicenseTool(string Url)
        {
            m_url = Url;
        }

        /// <summary>
        /// 打开连接
        /// </summary>
        public void Open()
        {
            // Makes Open a no-op while a socket exists; the close handler nulls the field, so a
            // later Open builds a new socket.
            if (m_webSocket == null)
            {
                m_webSocket = new WebSocketSharp.WebSocket(m_url);
                m_webSocket.OnMessage += webSocket_OnMessage;
                m_webSocket.OnClose += webSocket_OnClose;
                m_webSocket.OnOpen += m_webSocket_OnOpen;
                m_webSocket.OnError += webSocket_OnError;

                // Handlers are attached before connecting so OnOpen and errors raised while
                // connecting reach them.
                m_webSocket.Connect();
            }
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        private void webSocket_OnError(object sender, WebSocketSharp.ErrorEventArgs e)
        {
            System.Console.WriteLine(e.Message);
        }

        /// <summary>
        /// 判断是否打开状态
        /// </summary>
        public bool IsOpen { get { return m_webSocket != null && m_webSocket.IsAlive; } }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void DisConnect()
        {
            if (m_webSocket != null)
            {
                // Clearing the field after Close makes IsOpen false and lets Open reconnect.
                m_webSocket.Close();
                m_webSocket = null;
            }
        }

        /// <summary>
        /// List转换成string  
        /// </summary>
        /// <param name="lists">list</param>
        /// <param name="connChar">连接符</param>
        /// <returns>string</returns>  
        public static string ToStringEx(int[] lists, string connChar = ",")
        {
            // Joins the numbers with the connector, e.g. {5, 7} with "_" gives "5_7"; a null or
            // empty array gives an empty string.
            string str = string.Empty;
            if (lists != null)
            {
                foreach (var item in lists)
                {
                    str += item.ToString() + connChar;
                }
                // Each item appends a trailing connector, so the last one is cut off here.
                if (str.EndsWith(connChar))
                {
                    str = str.Remove(str.Length - connChar.Length);
                }
            }
            return str;
        }

        /// <summary>
        /// 获取许可模块
        /// </summary>
        /// <returns>许可模块集合</returns>
        public List<BSLicenseInfo> GetLicenseModules()
        {
            try
            {
                // Cleared so the loop below waits for a fresh reply rather than returning an
                // earlier list.
                m_privateCloudLicenses = null;
                if (IsOpen)
                {
                    // The product id is fixed; the reply arrives on the socket's thread through
                    // webSocket_OnMessage.
                    m_webSocket.Send("GETALLFEATURES____" + "{\"productId\":60009}");
                    int count = 0;
                    // Polls while the list is still null, at most 31 times (count 0 to 30) at 500
                    // ms each, about 15.5 seconds in all.
                    while (m_privateCloudLicenses == null && count <= SLEEPMAXCOUNT)
                    {
                        count++;
                        Thread.Sleep(SLEEPTIME);
                    }
                }
            }
            catch (Exception)
            {
            }
            // Null when the socket is not open, no reply came in time, or an exception was
            // swallowed.
            return m_privateCloudLicenses;
        }

        /// <summary>
        /// 获取许可
        /// </summary>
        /// <param name="licenseIDs">需要获取的模块集合</param>
        /// <returns>许可字符串</returns>
        public string GetLicenseXML(int[] licenseIDs)
        {
            try
            {
                // Reset so that only a reply to this request ends the wait.
                m_licenseXML = string.Empty;
                if (IsOpen && licenseIDs != null && licenseIDs.Length > 0)
                {
                    // The ids travel as one underscore-joined string, e.g. {3, 8, 12} becomes
                    // "3_8_12".
                    string featureId = ToStringEx(licenseIDs, "_");
                    if (!string.IsNullOrEmpty(featureId))
                    {
                        // The request pairs this machine's information with the requested feature
                        // ids and is sent as JSON.
                        BSLicenseRequst bSLicenseRequst = new BSLicenseRequst(MachineInfo.CurrentMachineInfo, featureId);
                        JsonConvertor<BSLicenseRequst> j = new JsonConvertor<BSLicenseRequst>();
                        string json = j.ObjectToJson(bSLicenseRequst);
                        m_webSocket.Send("APPLYLICENSE____" + json);
                    }
                    // Starting at 1 allows 30 waits of 500 ms, about 15 seconds, one fewer than
                    // GetLicenseModules.
                    int count = 1;
                    while (string.IsNullOrEmpty(m_licenseXML) && count <= SLEEPMAXCOUNT)
                    {
                        count++;
                        Thread.Sleep(SLEEPTIME);
                    }
                }
            }
            catch (Exception)
            {
            }
            // Empty string when the socket is closed, the ids are null or empty, or the wait timed
            // out.
            return m_licenseXML;
        }

        /// <summary>
        /// ClosedHandler
        /// </summary>
        private void webSocket_OnClose(object sender, WebSocketSharp.CloseEventArgs e)
        {
            // Clearing the field makes IsOpen false; polls already running still wait on their own
            // fields until timeout.
            m_webSocket = null;
            if (Disconnected != null)
            {
                Disconnected(sender, new EventArgs());
            }
        }

        private void m_webSocket_OnOpen(object sender, EventArgs e)
        {
            if (Connected != null)
            {
                // Subscribers receive a null sender and null arguments here, unlike Disconnected.
                Connected(null,null);
            }
        }
        
        /// <summary>
        /// MessageHandler
        /// </summary>
        private void webSocket_OnMessage(object sender, WebSocketSharp.MessageEventArgs e)
        {
            // Dispatch tests whether the whole message contains the command name, and
            // GETALLFEATURES is tested first.
            if (e.Data.Contains("GETALLFEATURES"))
            {
                // Splitting on the separator leaves the command in records[0] and the JSON body in
                // records[1].
                string[] records = e.Data.Split(new string[] { "____" }, StringSplitOptions.None);
                if (records.Length > 1)
                {
                    string json = records[1];
                    JsonConvertor<BSLicenseInfos> j = new JsonConvertor<BSLicenseInfos>();
                    BSLicenseInfos licenseInfos = j.JsonToObject(json);
                    // Assigning a non-null list is what ends the polling loop in
                    // GetLicenseModules.
                    m_privateCloudLicenses = new List<BSLicenseInfo>();
                    foreach (var newInfo in licenseInfos.LicenseInfos)
                    {
                        m_privateCloudLicenses.Add(newInfo);
                    }
                    return;
                }
            }
            else if (e.Data.Contains("APPLYLICENSE"))
            {
                // A reply without a separator leaves the field empty, so GetLicenseXML keeps
                // waiting until its timeout.
                string[] records = e.Data.Split(new string[] { "____" }, StringSplitOptions.None);
                m_licenseXML = string.Empty;
                if (records.Length > 1)
                {
                    JsonConvertor<BSLicenseResponse> j = new JsonConvertor<BSLicenseResponse>();
                    // Line breaks are stripped from the body before it is parsed as JSON.
                    string jsonString = records[1].Replace("\r\n", "");
                    BSLicenseResponse bSLicenseResponse = j.JsonToObject(jsonString);
                    string jsonResult = bSLicenseResponse.LicenseXml;
                    // Only a payload longer than sixteen characters is decrypted; shorter or empty
                    // ones pass through unchanged.
                    if (!string.IsNullOrEmpty(jsonResult) && jsonResult.Length > KEYCOUNT)
                    {
                        // For a 40-character payload, characters 24 to 39 are the key and
                        // characters 0 to 23 the Base64 ciphertext.
                        string key = jsonResult.Substring(jsonResult.Length - KEYCOUNT, KEYCOUNT);
                        jsonResult = jsonResult.Substring(0, jsonResult.Length - KEYCOUNT);
                        jsonResult = AESDecrypt(key, jsonResult);
                    }
                    // Assigning a non-empty string ends the polling in GetLicenseXML; an empty
                    // result lets it run to timeout.
                    m_licenseXML = jsonResult;
                    return;
                }
            }
        }

        /// <summary>
        /// aes解密
        /// </summary>
        /// <param name="key">密钥</param>
        /// <param name="decryptString">待解密字符串</param>
        /// <returns>解密结果</returns>
        internal static string AESDecrypt(string key, string decryptString)
        {
            // Starts as the input, so a failed decode or decrypt returns the ciphertext unchanged.
            string str = decryptString;
            try
            {
                if (!string.IsNullOrEmpty(decryptString))
                {
                    // The ciphertext is Base64; the key and the fixed IV are taken as UTF-8 bytes.
                    byte[] decryptData = Convert.FromBase64String(decryptString);
                    byte[] bKey = Encoding.UTF8.GetBytes(key);
                    byte[] bVector = Encoding.UTF8.GetBytes(KEYIV);
                    // Decrypts in CBC mode with 128-bit blocks and PKCS7 padding, in one
                    // TransformFinalBlock call over the whole buffer.
                    byte[] rece = new RijndaelManaged
                    {
                        BlockSize = 128,
                        KeySize = 256,
                        FeedbackSize = 128,
                        Padding = PaddingMode.PKCS7,
                        Key = bKey,//key
                        IV = bVector,
                        Mode = CipherMode.CBC
                    }.CreateDecryptor().TransformFinalBlock(decryptData, 0, decryptData.Length);
                    // The decrypted bytes are read back as UTF-8 text, giving the license XML.
                    str = Encoding.UTF8.GetString(rece);
                }
            }
            catch (Exception)
            {
            }
            return str;
        }
    }
}
