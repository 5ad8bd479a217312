/*
 * Keeps the signed-in user's ID, name, password and session cookie, runs login and logoff, and
 * saves or restores that user to a file. Name and password are held only in their DES.Encrypt form
 * and turned back by the getters, while ID and cookie are held as given. SerializeToFile builds an
 * XML document whose root holds a marker node and each field as DES.Encrypt text. It then runs the
 * whole XML through DES.Encrypt again and writes it as UTF-16 bytes, and the three readers undo
 * those steps in reverse order. Login fetches the login URL and, on a positive check, stores the
 * ID and cookie on UserConfig.User and raises LoggedIn; Logoff clears the cookie and raises
 * LoggedOff.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Xml;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;
using PluginsManager;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 用户类,有ID和用户名
    /// </summary>
    internal class User
    {
        /// <summary>
        /// 用户登录操作
        /// </summary>
        public event EventHandler LoggedIn;

        /// <summary>
        /// 用户注销操作
        /// </summary>
        public event EventHandler LoggedOff;

        private string m_id;
        private string m_name;
        /// <summary>
        /// Session cookie. A non-empty value is the only thing IsLogin checks.
        /// </summary>
        private string m_cookie;
        /// <summary>
        /// Holds the DES.Encrypt result rather than the plain text, as m_name does. The constructor
        /// leaves it null, and the getter swaps null for an empty string before DES.Decrypt.
        /// </summary>
        private string m_passWord;

        /// <summary>
        /// 用户构造函数
        /// </summary>
        public User()
        {
            this.m_id = string.Empty;
            this.m_cookie = string.Empty;
            this.m_name = string.Empty;
        }

        /// <summary>
        /// 获取用户是否已登录
        /// </summary>
        internal bool IsLogin
        {
            get
            {
                // Login state comes from the cookie alone. Login sets it and Logoff empties it, so
                // ID or name may still be filled while logged off.
                return m_cookie != null && m_cookie.Length > 0;
            }
        }
        /// <summary>
        /// 获取当前登录用户ID
        /// </summary>
        internal string ID
        {
            get
            {
                if (m_id == null)
                {
                    m_id = string.Empty;
                }
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        /// <summary>
        /// 获取当前登录用户名
        /// </summary>
        internal string Name
        {
            get
            {
                if (m_name == null)
                {
                    m_name = string.Empty;
                }
                // The stored form is the encrypted text, so each read decrypts and each write
                // encrypts. Assigning a value that is already encrypted would encrypt it twice.
                return DES.Decrypt(m_name);
            }
            set
            {
                m_name = DES.Encrypt(value);
            }
        }

        /// <summary>
        /// 获取当前登录用户Cookie
        /// </summary>
        internal string Cookie
        {
            get
            {
                if (m_cookie == null)
                {
                    m_cookie = string.Empty;
                }
                return m_cookie;
            }
            set
            {
                m_cookie = value;
            }
        }

        /// <summary>
        /// 获取用户密码
        /// </summary>
        internal string PassWord
        {
            get
            {
                if (m_passWord == null)
                {
                    m_passWord = string.Empty;
                }
                return DES.Decrypt(m_passWord);                
            }
            set
            {
                m_passWord = DES.Encrypt(value);
            }
        }

        /// <summary>
        /// 把User对象中的数据序列化到指定的文件
        /// </summary>
        /// <param name="user">User对象</param>
        /// <param name="filePath">文件存储路径</param>
        internal static void SerializeToFile(User user, string filePath)
        {
            try
            {
                if (user != null)
                {
                    // 若不允许记住密码就把密码设为空
                    if (!UserConfig.IsSavePassword)
                    {
                        // This clears the password on the caller's own object, not just in the
                        // file, so later reads of PassWord on it no longer give the old password.
                        user.PassWord = string.Empty;
                    }

                    //初始化XmlDocument
                    var xmldoc = new XmlDocument();
                    XmlDeclaration dec = xmldoc.CreateXmlDeclaration("1.0", "utf-8", "");
                    xmldoc.AppendChild(dec);
                    XmlElement xmlElementRoot = xmldoc.CreateElement("User");
                    xmlElementRoot.SetAttribute("xmlns", "http://www.vendor.example/desktop");
                    xmldoc.AppendChild(xmlElementRoot);

                    //添加ModifiedBy字段，用于验证用户节点是否被修改过
                    XmlElement xeUser = xmldoc.CreateElement("ModifiedBy");
                    // Marker that GetModifiedState decrypts and returns. That method's default,
                    // used when the file or node is absent, is the same plain text.
                    xeUser.InnerText = DES.Encrypt("Deskpro");
                    xmlElementRoot.AppendChild(xeUser);

                    //添加user节点
                    //添加ID节点
                    XmlElement xeUserId = xmldoc.CreateElement("ID");
                    // Each value is encrypted here on top of the whole-document encryption below,
                    // which is why every reader calls DES.Decrypt on each node.
                    xeUserId.InnerText = DES.Encrypt(user.ID);
                    xmlElementRoot.AppendChild(xeUserId);

                    //添加UserName节点
                    XmlElement xeUserLock = xmldoc.CreateElement("UserName");
                    // user.Name yields plain text through its getter, so this node holds the name
                    // encrypted once rather than the stored m_name.
                    xeUserLock.InnerText = DES.Encrypt(user.Name);
                    xmlElementRoot.AppendChild(xeUserLock);

                    //添加Password节点
                    XmlElement xeUserPassWord = xmldoc.CreateElement("Password");
                    xeUserPassWord.InnerText = DES.Encrypt(user.PassWord);
                    xmlElementRoot.AppendChild(xeUserPassWord);

                    //添加IsLogin节点
                    XmlElement xeIsLogin = xmldoc.CreateElement("IsLogin");
                    // IsLogin is written, but none of the readers here load it. After loading, the
                    // login state comes from SessionID through Cookie.
                    xeIsLogin.InnerText = DES.Encrypt(user.IsLogin.ToString());
                    xmlElementRoot.AppendChild(xeIsLogin);

                    //添加SessionID节点
                    XmlElement xeSessionId = xmldoc.CreateElement("SessionID");
                    xeSessionId.InnerText = DES.Encrypt(user.Cookie.ToString());
                    xmlElementRoot.AppendChild(xeSessionId);

                    //加密节点内容
                    string xmlContent = xmldoc.InnerXml;
                    // The whole XML string is encrypted as one unit, so the file is not readable
                    // XML, and readers must decrypt before LoadXml.
                    string descXmlContent = DES.Encrypt(xmlContent);
                    // UTF-16 little-endian bytes with no byte-order mark. The readers decode with
                    // the same Encoding.Unicode, and any other encoding on either side would break
                    // the round trip.
                    byte[] bytes = Encoding.Unicode.GetBytes(descXmlContent);

                    // FileMode.Create truncates an existing file, so each save replaces the
                    // previous one.
                    using (var stream = new FileStream(filePath, FileMode.Create))
                    {
                        stream.Write(bytes, 0, bytes.Length);
                    } 
                }
            }
            catch (Exception exception)
            {
                // A failure is only logged with its stack trace and is not rethrown, so callers
                // cannot tell a failed save from a good one.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 从序列化的文件把数据反序列化到User对象
        /// </summary>
        /// <param name="filePath">文件存储路径</param>
        /// <returns>User对象</returns>
        internal static User SerializeFromFile(string filePath)
        {
            User userResult = null;
            try
            {
                // A missing file returns null without logging anything.
                if (File.Exists(PathWrap.GetFullPathName(filePath)))
                {
                    using (var fileStream = new FileStream(PathWrap.GetFullPathName(filePath), FileMode.Open, FileAccess.Read))
                    {
                        // Convert.ToInt32 throws for files of 2 GB or more. That throw lands in
                        // the catch block, which deletes the file.
                        var bytes = new byte[Convert.ToInt32(fileStream.Length)];
                        fileStream.Read(bytes, 0, Convert.ToInt32(fileStream.Length));
                        string descXmlContent = Encoding.Unicode.GetString(bytes);
                        string xmlContent = DES.Decrypt(descXmlContent);

                        //读取xml
                        var xmldoc = new XmlDocument();
                        xmldoc.LoadXml(xmlContent);

                        XmlElement xmlNodeUser = xmldoc["User"];

                        // A root with no children also yields null. A root that has children but
                        // lacks ID, UserName, Password or SessionID throws NullReferenceException
                        // on InnerText, and the file is then deleted.
                        if (xmlNodeUser != null && xmlNodeUser.ChildNodes.Count > 0)
                        {
                            userResult = new User();

                            //加载ID
                            XmlElement xeUserId = xmlNodeUser["ID"];
                            // Each node was encrypted per field on save, so decrypting gives plain
                            // text, which the Name and PassWord setters then encrypt again for
                            // storage.
                            userResult.ID = DES.Decrypt(xeUserId.InnerText.Trim());

                            //加载Name
                            XmlElement xeUserName = xmlNodeUser["UserName"];
                            userResult.Name = DES.Decrypt(xeUserName.InnerText.Trim());

                            //加载Password
                            XmlElement xePassword = xmlNodeUser["Password"];
                            userResult.PassWord = DES.Decrypt(xePassword.InnerText.Trim());

                            //加载cookie
                            XmlElement xeSessionID = xmlNodeUser["SessionID"];
                            // Restoring the cookie makes IsLogin true again whenever a non-empty
                            // SessionID was saved, without contacting the server.
                            userResult.Cookie = DES.Decrypt(xeSessionID.InnerText.Trim());
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // A file that cannot be read, decrypted or parsed is removed, so the next load
                // finds no saved user instead of failing again.
                File.Delete(filePath);
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return userResult;
        }

        /// <summary>
        /// 相应EULA内容显示，是否取消注册信息
        /// </summary>
        /// <param name="filePath">文件存储路径</param>
        /// <returns>User对象</returns>
        internal static User SerializeNewUserFromFile(string filePath)
        {
            // Same read path as SerializeFromFile, but only the name and password are loaded. ID
            // and cookie stay empty from the constructor, so the returned user is not logged in.
            User userResult = null;
            try
            {
                if (File.Exists(PathWrap.GetFullPathName(filePath)))
                {
                    using (var fileStream = new FileStream(PathWrap.GetFullPathName(filePath), FileMode.Open, FileAccess.Read))
                    {
                        var bytes = new byte[Convert.ToInt32(fileStream.Length)];
                        fileStream.Read(bytes, 0, Convert.ToInt32(fileStream.Length));
                        string descXmlContent = Encoding.Unicode.GetString(bytes);
                        string xmlContent = DES.Decrypt(descXmlContent);

                        //读取xml
                        var xmldoc = new XmlDocument();
                        xmldoc.LoadXml(xmlContent);

                        XmlElement xmlNodeUser = xmldoc["User"];

                        if (xmlNodeUser != null && xmlNodeUser.ChildNodes.Count > 0)
                        {
                            userResult = new User();

                            //加载Name
                            XmlElement xeUserName = xmlNodeUser["UserName"];
                            userResult.Name = DES.Decrypt(xeUserName.InnerText.Trim());

                            //加载Password
                            XmlElement xePassword = xmlNodeUser["Password"];
                            userResult.PassWord = DES.Decrypt(xePassword.InnerText.Trim());
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                File.Delete(filePath);
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return userResult;
        }

        /// <summary>
        /// 判断用户节点是否被修改过。此路径由 UserConfig.s_UserConfigFile 确定
        /// </summary>
        /// <param name="filePath">文件存储路径</param>
        /// <returns></returns>
        internal static string GetModifiedState(string filePath)
        {
            // Returned both when the file is missing and when reading fails. Only a readable file
            // with a ModifiedBy node can return something else.
            string result = "Deskpro";

            try
            {
                if (File.Exists(PathWrap.GetFullPathName(filePath)))
                {
                    using (var fileStream = new FileStream(PathWrap.GetFullPathName(filePath), FileMode.Open, FileAccess.Read))
                    {
                        var bytes = new byte[Convert.ToInt32(fileStream.Length)];
                        fileStream.Read(bytes, 0, Convert.ToInt32(fileStream.Length));
                        string descXmlContent = Encoding.Unicode.GetString(bytes);
                        string xmlContent = DES.Decrypt(descXmlContent);

                        //读取xml
                        var xmldoc = new XmlDocument();
                        xmldoc.LoadXml(xmlContent);

                        XmlElement xmlNodeUser = xmldoc["User"];

                        if (xmlNodeUser != null && xmlNodeUser.ChildNodes.Count > 0)
                        {
                            //加载ModifiedBy
                            XmlElement xeUserName = xmlNodeUser["ModifiedBy"];
                            // A root with children but no ModifiedBy node throws on InnerText and
                            // falls back to the default. Unlike the other readers, this method
                            // leaves the file in place.
                            result = DES.Decrypt(xeUserName.InnerText.Trim());
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 处理用户登录业务
        /// </summary>
        internal ResponseMessage Login()
        {
            // Stays null if building the URL or fetching fails. Because it is assigned before
            // parsing, a non-null result can still come back after a later step throws.
            ResponseMessage result = null;
            try
            {
                // The Name and PassWord getters give plain text, which GetLoginURL encrypts again
                // before putting it into the URL.
                string url = User.GetLoginURL(this.Name, this.PassWord);
                string loginResult = WebAPI.GetWebContent(url);
                result = new ResponseMessage(loginResult);
                if (result.IsSuccess)
                {
                    var xmldoc = new XmlDocument();
                    xmldoc.InnerXml = loginResult;
                    // Index 1 expects the response to start with an XML declaration at index 0,
                    // followed by the root element. For a declaration then <result>…</result>,
                    // ChildNodes[1] is the result element.
                    XmlNode xmlResult = xmldoc.ChildNodes[1];
                    string check = xmlResult["check"].InnerText;
                    // bool.Parse accepts only true or false text, ignoring case. Any other value
                    // throws FormatException, which the general catch logs.
                    if (bool.Parse(check))
                    {
                        // ID and cookie go to the shared UserConfig.User, not to this instance. If
                        // this is a different User object, its own IsLogin stays false.
                        UserConfig.User.ID = xmlResult["message"].InnerText;
                        // The check is a substring search over the whole response, so any
                        // occurrence of the word takes this branch, which then needs a cookie
                        // element.
                        if (loginResult.Contains("cookie"))//解决请求需要验证cookie的Exit问题
                        {
                            UserConfig.User.Cookie = xmlResult["cookie"].InnerText;
                        }
                        else
                        {
                            // When the first reply has no cookie, the same login URL is requested
                            // a second time, and the cookie is read from the result root of that
                            // reply.
                            string cookie = WebAPI.GetWebContent(url);
                            if (cookie.Length > 0)
                            {
                                var xmldocCookie = new XmlDocument();
                                xmldocCookie.InnerXml = cookie;
                                XmlNode xmlCookier = xmldocCookie["result"];
                                UserConfig.User.Cookie = xmlCookier["cookie"].InnerText;
                            }
                        }
                        // LoggedIn is raised only after the ID and cookie are set, so handlers see
                        // the user as logged in.
                        if (this.LoggedIn != null)
                        {
                            this.LoggedIn(this, new EventArgs());
                        }
                        Application.ActiveApplication.Output.Output(string.Format(
                            CoreResources.String_UserLogin_Success, Name));
                    }
                }
            }
            catch (WebException exNet)
            {
                // Network errors are logged as information with their message only, and the method
                // returns whatever result was set before the failure.
                Application.ActiveApplication.Output.Output(exNet.Message, InfoType.Information);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 用户注销处理业务
        /// </summary>
        internal ResponseMessage Logoff()
        {
            // Emptying the cookie is what turns IsLogin false. No server request is made here, and
            // the ID, name and password are kept.
            this.Cookie = string.Empty;
            if (this.LoggedOff != null)
            {
                this.LoggedOff(this, new EventArgs());
            }
            // A fixed response code is returned whatever the previous state was.
            return new ResponseMessage("1001");
        }

        /// <summary>
        /// 构造登时URL
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        internal static string GetLoginURL(string userName, string password)
        {
            // The CommonURL.LoginURL format string receives the encrypted name as argument 0 and
            // the encrypted password as argument 1.
            return string.Format(CommonURL.LoginURL, DES.Encrypt(userName), DES.Encrypt(password));
        }

        /// <summary>
        /// 构造注销URL
        /// </summary>
        /// <returns></returns>
        internal static string GetLogoffURL()
        {
            // Returns the configured address unchanged; Logoff does not call this method.
            return CommonURL.LogoffURL;
        }

        /// <summary>
        /// 构造注册URL
        /// </summary>
        /// <returns></returns>
        internal static string GetRegisterURL()
        {
            return CommonURL.RegisterURL;
        }

        /// <summary>
        /// 构造找回密码URL
        /// </summary>
        /// <returns></returns>
        internal static string GetPasswordURL()
        {
            return CommonURL.GetPasswordURL;
        }
    }
}
