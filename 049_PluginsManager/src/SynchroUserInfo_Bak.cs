/*
 * Shares login settings and user credentials with another desktop process through two files.
 * Reading happens only while a process with a given name is running. Settings come from a plain
 * XML config file. User data comes from a file that is Unicode-decoded, decrypted as a whole,
 * parsed as XML, and then each field is decrypted again. The writers rebuild both files from
 * _Config.Setting and _Config.User, using the same layering in reverse order. The readers fill
 * those same objects and the static IsDeskproLogin flag.
 */
using System.Xml;
using System.IO;
using System.Text;

namespace PluginsManager
{
	/// <summary>
	/// Desktop同步配置工具类
	/// </summary>
	class SynchroUserInfo_Bak
	{
		/// <summary>
		/// Desktop相对地址
		/// </summary>
		internal static string UserDataPath = "../Configuration/UserData.dat";
		internal static string UserConfigPath = "../Configuration/UserConfig.config";
		/// <summary>
		/// Attribute name and value placed on the root element of both files that are written.
		/// </summary>
		private const string g_AttributionXMLNamespace = "xmlns";
		private const string g_ValueXMLNamespace = "http://www.desktop.example/desktop";
        private static string ConfigRoot =  "configuration";
        private static string HostNode =  "Host";
        private static string IsSavePasswordNode = "IsSavePassword";
        private static string IsAutoLoginNode =  "IsAutoLogin";
        private static string IsLogin = "IsLogin";
        private static string SessionID = "SessionID";
        /// <summary>
        /// Set only by FromDeskproUser, and only when an IsLogin element exists; otherwise it keeps
        /// its earlier value.
        /// </summary>
        internal static bool IsDeskproLogin = false;
		#region 获取desktop用户配置
		/// <summary>
		/// 同步用户信息
		/// </summary>
		internal static void FromDeskproConfig()
		{
			// Both reads are skipped unless the process check succeeds, so the settings and user
			// stay unchanged.
			if (IsDeskproExist)
			{
				FromDeskproLoginSetting();
				FromDeskproUser();
			}
		}
		/// <summary>
		/// 同步登录设置
		/// </summary>
		private static void FromDeskproLoginSetting()
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, loading does not fetch external DTDs or entities.
				doc.XmlResolver = null;
				doc.Load(_Toolkit.GetFullPath(UserConfigPath));
				XmlNode xmlRoot = doc[ConfigRoot];
				// A missing or empty root leaves every setting untouched. A missing single element
				// leaves only that setting untouched.
				if (xmlRoot != null && xmlRoot.ChildNodes.Count > 0)
				{
					XmlNode xmlHost = xmlRoot[HostNode];
					if (xmlHost != null)
					{
						_Config.Setting.UrlRoot = xmlHost.InnerText.Trim();
					}
					XmlNode xmlChkSavePwd = xmlRoot[IsSavePasswordNode];
					if (xmlChkSavePwd != null)
					{
						string savePwd = xmlChkSavePwd.InnerText;
						// Trimmed, case-insensitive match: "True" or " TRUE " count as true, and
						// any other text, even empty, counts as false.
						if (string.Compare(savePwd.Trim(), "true", true) == 0)
							_Config.Setting.IsSavePassword = true;
						else
							_Config.Setting.IsSavePassword = false;
					}
					XmlNode xmlChkAutoLogin = xmlRoot[IsAutoLoginNode];
					if (xmlChkAutoLogin != null)
					{
						string autoLogin = xmlChkAutoLogin.InnerText;
						if (string.Compare(autoLogin.Trim(), "true", true) == 0)
							_Config.Setting.IsAutoLogin = true;
						else
							_Config.Setting.IsAutoLogin = false;
					}
				}
			}
			catch (System.Exception ex)
			{
				_Toolkit.OutputLog(ex);
			}
		}
		/// <summary>
		/// 同步用户信息
		/// </summary>
		private static void FromDeskproUser()
		{
			try
			{
				if (File.Exists(_Toolkit.GetFullPath(UserDataPath)))
				{
					using (FileStream fStream = new FileStream(_Toolkit.GetFullPath(UserDataPath), FileMode.Open, FileAccess.Read))
					{
						// Reads the whole file into one buffer whose length is converted to int.
						byte[] bytes = new byte[System.Convert.ToInt32(fStream.Length)];
						fStream.Read(bytes, 0, System.Convert.ToInt32(fStream.Length));
						// UTF-16 decoding, which matches the encoding ToDeskproUser uses when it
						// writes.
						string temp1 = Encoding.Unicode.GetString(bytes);
						// Removes only the outer encryption layer. Each element's text is still
						// encrypted and is decrypted on its own below.
						string temp2 = DES.Decrypt(temp1);
						XmlDocument doc = new XmlDocument();
						doc.XmlResolver = null;
						doc.LoadXml(temp2);
						XmlElement xmlUser = doc["User"];
						if (xmlUser != null && xmlUser.ChildNodes.Count > 0)
						{
							XmlElement xmlUserID = xmlUser["ID"];
							// ID, UserName and Password are used without null checks. If one is
							// missing, the code throws and ends in the general catch.
							_Config.User.ID = DES.Decrypt(xmlUserID.InnerText.Trim());
							XmlElement xmlUserName = xmlUser["UserName"];
							_Config.User.Name = DES.Decrypt(xmlUserName.InnerText.Trim());
							XmlElement xmlPassWord = xmlUser["Password"];
							_Config.User.PassWord = DES.Decrypt(xmlPassWord.InnerText.Trim());
							XmlNode xmlIsLogin = xmlUser[IsLogin];
							if (xmlIsLogin != null)
							{
								string sLogin = DES.Decrypt(xmlIsLogin.InnerText.Trim());
								if (string.Compare(sLogin.Trim(), "true", true) == 0)
									IsDeskproLogin = true;
								else
									IsDeskproLogin = false;
							}
							XmlNode xmlSessionID = xmlUser[SessionID];
							if (xmlSessionID != null)
							{
								_Config.User.Cookie = DES.Decrypt(xmlSessionID.InnerText.Trim());
							}
						}
					}
				}
			}
			catch (IOException ex)
			{
				// I/O failures are only logged, and the file is kept.
				_Toolkit.OutputLog(ex);
			}
			catch (System.Exception ex)
			{
				// Any other failure, such as a decrypt, parse or missing-element error, deletes
				// the data file before logging. The next read then finds no file and leaves the
				// user unchanged.
				File.Delete(_Toolkit.GetFullPath(UserDataPath));
				_Toolkit.OutputLog(ex);
			}
			
			
		}

		#endregion

		#region 写入desktop配置
		/// <summary>
		/// 写登录设置
		/// </summary>
		internal static void ToDeskproLoginSetting()
		{
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				XmlDeclaration xmlDeclare = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "");
				xmlDoc.AppendChild(xmlDeclare);
				XmlElement xmlRoot = xmlDoc.CreateElement(ConfigRoot);
				xmlRoot.SetAttribute(g_AttributionXMLNamespace, g_ValueXMLNamespace);
				xmlDoc.AppendChild(xmlRoot);
				//写Host
				XmlElement xmlHost = xmlDoc.CreateElement(HostNode);
				xmlHost.InnerText = _Config.Setting.UrlRoot;
				xmlRoot.AppendChild(xmlHost);
				//写IsSavePassword
				XmlElement xmlSavePwd = xmlDoc.CreateElement(IsSavePasswordNode);
				// bool.ToString writes "True" or "False", which the reader's case-insensitive
				// compare accepts.
				xmlSavePwd.InnerText = _Config.Setting.IsSavePassword.ToString();
				xmlRoot.AppendChild(xmlSavePwd);
				//写IsAutoLogin
				XmlElement xmlAutoLogin = xmlDoc.CreateElement(IsAutoLoginNode);
				xmlAutoLogin.InnerText = _Config.Setting.IsAutoLogin.ToString();
				xmlRoot.AppendChild(xmlAutoLogin);
				// Overwrites the whole config file with only these three settings.
				xmlDoc.Save(_Toolkit.GetFullPath(UserConfigPath));
			}
			catch (System.Exception ex)
			{
				_Toolkit.OutputLog(ex.Message);
			}
		}
		/// <summary>
		/// 同步用户信息
		/// </summary>
		internal static void ToDeskproUser()
		{
			try
			{
				if (_Config.User != null)
				{
					// Clears the password on the shared _Config.User object itself, so the
					// in-memory password is lost as well, not only the stored one.
					if (!_Config.Setting.IsSavePassword)
					{
						_Config.User.PassWord = string.Empty;
					}
					XmlDocument xmlDoc = new XmlDocument();
					XmlDeclaration xmlDeclare = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "");
					xmlDoc.AppendChild(xmlDeclare);
					XmlElement xmlRoot = xmlDoc.CreateElement("User");
					xmlRoot.SetAttribute(g_AttributionXMLNamespace, g_ValueXMLNamespace);
					xmlDoc.AppendChild(xmlRoot);
					//ModifiedBy
					XmlElement xmlModifiedBy = xmlDoc.CreateElement("ModifiedBy");
					// Written for the other program. FromDeskproUser never reads it back.
					xmlModifiedBy.InnerText = DES.Encrypt("PluginManager");
					xmlRoot.AppendChild(xmlModifiedBy);
					//ID
					XmlElement xmlID = xmlDoc.CreateElement("ID");
					xmlID.InnerText = DES.Encrypt(_Config.User.ID);
					xmlRoot.AppendChild(xmlID);
					//UserName
					XmlElement xmlName = xmlDoc.CreateElement("UserName");
					xmlName.InnerText = DES.Encrypt(_Config.User.Name);
					xmlRoot.AppendChild(xmlName);
					//Password
					XmlElement xmlPwd = xmlDoc.CreateElement("Password");
					xmlPwd.InnerText = DES.Encrypt(_Config.User.PassWord);
					xmlRoot.AppendChild(xmlPwd);
					//IsLogin
					XmlElement xmlIsLogin = xmlDoc.CreateElement("IsLogin");
					xmlIsLogin.InnerText = DES.Encrypt(_Config.User.IsLogin.ToString());
					xmlRoot.AppendChild(xmlIsLogin);
					//写SessionID
					XmlElement xmlSessionID = xmlDoc.CreateElement("SessionID");
					xmlSessionID.InnerText = DES.Encrypt(_Config.User.Cookie);
					xmlRoot.AppendChild(xmlSessionID);

					// InnerXml includes the XML declaration, so the encrypted text holds a
					// complete document.
					string strXml = xmlDoc.InnerXml;
					// 将加密过的字符串写入文件
					string txtBinart = DES.Encrypt(strXml);
					byte[] bytes = Encoding.Unicode.GetBytes(txtBinart);
					// FileMode.Create truncates any existing file before the new bytes are
					// written.
					using (FileStream fStream = new FileStream(_Toolkit.GetFullPath(UserDataPath), FileMode.Create))
					{
						fStream.Write(bytes, 0, bytes.Length);
					}
				}
			}
			catch (System.Exception ex)
			{
				_Toolkit.OutputLog(ex.Message);
			}
		}
		#endregion

		/// <summary>
		/// 登录相关方法
		/// </summary>
		internal static bool IsDeskproExist
		{
			get
			{
				bool isExist = false;
				try
				{
					// Case-insensitive match on process name. Any exception while enumerating is
					// swallowed and yields false.
					foreach (System.Diagnostics.Process p in System.Diagnostics.Process.GetProcesses())
					{
						if (string.Compare(p.ProcessName, "SuperMap iDesktop", true) == 0)
						{
							isExist = true;
							break;
						}
					}
				}
				catch
				{
				}
				return isExist;
			}
		}
    }
}
