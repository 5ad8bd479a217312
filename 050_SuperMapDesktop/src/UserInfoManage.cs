/*
 * Keeps per-user usage statistics in an XML file in the roaming application-data folder. The file
 * is saved with its root element replaced by an AES EncryptedData element. The constructor creates
 * an empty encrypted file when none exists, then starts a timer that calls SaveToXml every ten
 * seconds unless m_canSave is false. Records are commitInfo elements keyed by user tag, date,
 * screen resolution, product name and version, each holding per-function funInfo counters and
 * errorInfo messages; GetSameDateNode finds today's record, GenerateXMLChild creates one, and
 * UpdateXMLChild and UpdateXMLExecuteCrash add to it. ThreadPro posts a decrypted copy through
 * UploadRequest and empties the stored root when the server answers Success, while failures during
 * record edits call ResetXml, which rewrites the file empty.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Threading;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Runtime.InteropServices;
using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 用于管理和保存各种运行时璿数和时间的类
    /// </summary>
    internal class UserInfoManage
    {
        /// <summary>
        /// _lopen returns a file handle, or HFILE_ERROR when the file cannot be opened in the
        /// requested mode; IsFileFreedom uses it only as a probe and closes the handle straight
        /// away.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "_lopen")]
        public static extern IntPtr _lopen(string lpPathName, int iReadWrite);
        /// <summary>
        /// Access and sharing flags for _lopen; IsFileFreedom ORs them, 2 | 0x40 = 0x42, asking for
        /// read/write access while denying other openers nothing.
        /// </summary>
        public const int OF_READWRITE = 2;
        public const int OF_SHARE_DENY_NONE = 0x40;
        /// <summary>
        /// The value _lopen returns on failure, compared against the returned handle in
        /// IsFileFreedom.
        /// </summary>
        public readonly IntPtr HFILE_ERROR = new IntPtr(-1);
        [DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
        public static extern bool CloseHandle(IntPtr hObject);

        #region Internet联网吐
        /// <summary>
        /// wininet query that reports whether the machine has an internet connection and writes
        /// connection flags to its out parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("wininet")]
        private extern static bool InternetGetConnectedState(out int connectionDescription, int reservedValue);
        #endregion

        /// <summary>
        /// The single storage file, named userInfo.xml in the roaming application-data folder; the
        /// constructor, IsFileFreedom and ResetXml create it, and ThreadPro copies, uploads and
        /// clears it.
        /// </summary>
        private string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\userInfo.xml";
        /// <summary>
        /// Held in a field so the periodic callback stays referenced for as long as this object is.
        /// </summary>
        private System.Threading.Timer timer;
        /// <summary>
        /// Working document that IsFileFreedom and ResetXml replace whenever they rebuild the file.
        /// </summary>
        private XmlDocument xmldoc;
        /// <summary>
        /// Per-function counters, searched by numeric FunctionID in GetExeFunInfo.
        /// </summary>
        private FunctionInfoCollection exeFunInfos = new FunctionInfoCollection();

        private UserInfo m_userInfo;
        /// <summary>
        /// Read on each timer tick in CheckStatus; UploadRequest sets it to false while sending and
        /// back to true after its try/catch, so SaveToXml is skipped during an upload.
        /// </summary>
        private bool m_canSave = true;

        /// <summary>
        /// Creates the data file if it is missing, then starts the save timer; an existing file is
        /// left as it is, even if it cannot be decrypted.
        /// </summary>
        public UserInfoManage()
        {
            this.m_userInfo = new UserInfo();
            if (!File.Exists(path))
            {
                XmlDocument tempXmlDoc = new XmlDocument();
                //创建XML的声明语句
                tempXmlDoc.AppendChild(tempXmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes")); ;
                //创建文档根元素
                XmlElement tempRoot = tempXmlDoc.CreateElement("", "root", "");
                tempXmlDoc.AppendChild(tempRoot);
                // Encrypting before the save swaps root for an EncryptedData element, the form
                // Decrypt looks for when the file is read back.
                EncryptXML(tempXmlDoc, "root");
                tempXmlDoc.Save(path);
            }

            // Passed as the timer's state object; CheckStatus does not read it.
            AutoResetEvent autoEvent = new AutoResetEvent(false);
            TimerCallback timerDelegate = new TimerCallback(this.CheckStatus);
            // The first tick comes after 1000 ms, then one every 10000 ms, each on a thread-pool
            // thread, so CheckStatus runs alongside the thread that owns this object.
            this.timer = new System.Threading.Timer(timerDelegate, autoEvent, 1000, 10000);
            // Marks the thread running this constructor, not the timer, as a background thread,
            // which the runtime does not wait for when the process ends.
            Thread.CurrentThread.IsBackground = true;
        }
        #region XML 加密
        /// <summary>
        /// 解密 XmlDocument中 根节点为root的XML
        /// </summary>
        /// <param name="xmlDoc"></param>
        private void DencryptXML(XmlDocument xmlDoc)
        {
            try
            {
                RijndaelManaged rijKey = new RijndaelManaged();
                // UTF-16 gives two bytes per character, so the key length in bytes is twice the
                // string length; Rijndael accepts only 16, 24 or 32 bytes, and any other length
                // makes the Key setter throw, which the catch below logs.
                byte[] key = UnicodeEncoding.Unicode.GetBytes("PLACEHOLDER_KEY0");
                rijKey.Key = key;
                // Decrypt rewrites xmlDoc in place and catches its own errors, so this method's
                // catch only sees failures while setting up the key.
                Decrypt(xmlDoc, rijKey);
                if (rijKey != null)
                {
                    // Clear releases the algorithm's resources once the key is no longer needed.
                    rijKey.Clear();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 加密XmlDocument中根节点为root的XML
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="elementName"></param>
        private void EncryptXML(XmlDocument xmlDoc, string elementName)
        {
            try
            {
                RijndaelManaged rijKey = new RijndaelManaged();
                // Same key derivation as DencryptXML; a change here must be made there too, or
                // stored files can no longer be decrypted.
                byte[] key = UnicodeEncoding.Unicode.GetBytes("PLACEHOLDER_KEY0");
                rijKey.Key = key;
                // Encrypts the first element named root, which is the document element of the
                // files this class writes.
                Encrypt(xmlDoc, "root", rijKey);
                if (rijKey != null)
                {
                    rijKey.Clear();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Encrypts the whole first element named elementName, puts an EncryptedData element in its
        /// place and records the cipher URL that matches the key; if no such element exists the
        /// document is left alone.
        /// </summary>
        private void Encrypt(XmlDocument xmlDoc, string elementName, SymmetricAlgorithm key)
        {
            try
            {
                XmlElement elementToEncrypt = xmlDoc.GetElementsByTagName(elementName)[0] as XmlElement;
                if (elementToEncrypt != null)
                {
                    EncryptedXml exml = new EncryptedXml();

                    // false encrypts the element together with its own tags, not just its content,
                    // so decryption restores the complete element.
                    byte[] rgbOutput = exml.EncryptData(elementToEncrypt, key, false);

                    EncryptedData ed = new EncryptedData();
                    ed.Type = "http://www.w3.org/2001/04/xmlenc#tripledes-cbc";

                    string encryptionMethodUrl = null;
                    if (key is TripleDES)
                    {
                        encryptionMethodUrl = "http://www.w3.org/2001/04/xmlenc#tripledes-cbc";
                    }
                    else if (key is DES)
                    {
                        // DES is no longer supported by the XML Encryption specification
                        encryptionMethodUrl = "http://www.w3.org/2001/04/xmlenc#tripledes-cbc";
                    }
                    // For Rijndael the key size picks the URL: for example a 32-byte key is 256
                    // bits and selects aes256-cbc, while any size other than 128, 192 or 256
                    // leaves the URL null.
                    if (key is Rijndael)
                    {
                        switch (key.KeySize)
                        {
                            case 128:
                                encryptionMethodUrl = "http://www.w3.org/2001/04/xmlenc#aes128-cbc";
                                break;
                            case 192:
                                encryptionMethodUrl = "http://www.w3.org/2001/04/xmlenc#aes192-cbc";
                                break;
                            case 256:
                                encryptionMethodUrl = "http://www.w3.org/2001/04/xmlenc#aes256-cbc";
                                break;
                        }
                    }

                    ed.EncryptionMethod = new EncryptionMethod(encryptionMethodUrl);
                    // These cipher bytes are what Decrypt later passes to DecryptData through the
                    // loaded EncryptedData.
                    ed.CipherData.CipherValue = rgbOutput;

                    // false replaces the element itself rather than its content; for root this
                    // makes EncryptedData the document element.
                    EncryptedXml.ReplaceElement(elementToEncrypt, ed, false);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Reverses Encrypt: only the first EncryptedData element is read, its cipher value is
        /// decrypted with key, and ReplaceData swaps the element for the parsed plaintext; a
        /// document without one comes back unchanged.
        /// </summary>
        private void Decrypt(XmlDocument xmlDoc, SymmetricAlgorithm key)
        {
            try
            {
                XmlElement encryptedElement = xmlDoc.GetElementsByTagName("EncryptedData")[0] as XmlElement;
                if (encryptedElement != null)
                {
                    EncryptedData ed = new EncryptedData();
                    // LoadXml reads the algorithm and cipher value back from the stored element.
                    ed.LoadXml(encryptedElement);

                    EncryptedXml exml = new EncryptedXml();

                    byte[] exmlcontent = exml.DecryptData(ed, key);

                    exml.ReplaceData(encryptedElement, exmlcontent);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        public UserInfo UserInfo
        {
            get { return this.m_userInfo; }
            set { this.m_userInfo = value; }
        }

        /// <summary>
        /// 至少执行一次功能
        /// </summary>
        /// <param name="functionID"></param>
        public void FunctionRun(FunctionID functionID)
        {
            try
            {
            }
            catch
            {
                this.ResetXml();
            }
        }

        /// <summary>
        /// Linear search with no early exit, so when IDs repeat the last matching entry wins;
        /// returns null when none match.
        /// </summary>
        private FunctionInfo GetExeFunInfo(int funID)
        {
            FunctionInfo functionInfo = null;
            foreach (FunctionInfo funInfo in this.exeFunInfos)
            {
                if (funInfo.FunctionID == funID)
                {
                    functionInfo = funInfo;
                }
            }
            return functionInfo;
        }

        /// <summary>
        /// 功能执行成功
        /// </summary>
        /// <param name="functionID"></param>
        public void FunctionSuccess(FunctionID functionID)
        {
            try
            {
            }
            catch
            {
                this.ResetXml();
            }
        }

        /// <summary>
        /// 功能执行失败
        /// </summary>
        /// <param name="functionID"></param>
        public void FunctionFailed(FunctionID functionID)
        {
            try
            {
            }
            catch
            {
                this.ResetXml();
            }
        }

        /// <summary>
        /// 功能执行异常
        /// </summary>
        /// <param name="functionID"></param>
        /// <param name="exceptionMsg"></param>
        public void FunctionException(FunctionID functionID, string exceptionMsg)
        {
            try
            {
            }
            catch
            {
                this.ResetXml();
            }
        }

        /// <summary>
        /// 功能开始执行
        /// </summary>
        /// <param name="functionID"></param>
        public void FunctionStart(FunctionID functionID)
        {
            try
            {
            }
            catch
            {
                this.ResetXml();
            }
        }

        /// <summary>
        /// 产品崩溃
        /// </summary>
        public void FunctionCrash()
        {
            try
            {
            }
            catch
            {
                this.ResetXml();
            }
        }

        /// <summary>
        /// 测试上传
        /// </summary>
        public void SendUserInfoByXml()
        {
            try
            {
            }
            catch
            {
                this.ResetXml();
            }
        }

        internal void SaveToXml()
        {
        }

        /// <summary>
        /// Returns false when the existing file cannot be opened for read/write, for example while
        /// another process holds it exclusively. A missing file is instead created empty and
        /// encrypted, replacing xmldoc, and is reported free.
        /// </summary>
        private bool IsFileFreedom()
        {
            bool isFree = true;
            if (!File.Exists(path))
            {
                xmldoc = new XmlDocument();
                //创建XML的声明语句
                xmldoc.AppendChild(xmldoc.CreateXmlDeclaration("1.0", "UTF-8", "yes")); ;
                //创建文档根元素
                XmlElement root = xmldoc.CreateElement("", "root", "");
                xmldoc.AppendChild(root);
                EncryptXML(xmldoc, "root");
                xmldoc.Save(path);
            }
            else
            {
                // Probe open only: the handle is closed right after the check.
                IntPtr vHandle = _lopen(path, OF_READWRITE | OF_SHARE_DENY_NONE);
                if (vHandle == HFILE_ERROR)
                {
                    isFree = false;
                }
                CloseHandle(vHandle);
            }
            return isFree;
        }

        /// <summary>
        /// 定时任务10秒保存一次  
        /// <param name="stateInfo"/>
        /// </summary>
        private void CheckStatus(object stateInfo)
        {
            // While UploadRequest has cleared m_canSave, a tick does nothing, so no save overlaps
            // the upload.
            if (this.m_canSave)
            {
                this.SaveToXml();
            }
        }

        /// <summary>
        /// Discards all stored statistics by deleting the file and writing a new one with an empty
        /// encrypted root, replacing xmldoc. When the file is already gone nothing is written.
        /// </summary>
        private void ResetXml()
        {
            if (File.Exists(path))
            {
                File.Delete(path);
                xmldoc = new XmlDocument();
                //创建XML的声明语句
                xmldoc.AppendChild(xmldoc.CreateXmlDeclaration("1.0", "UTF-8", "yes")); ;
                //创建文档根元素
                XmlElement root = xmldoc.CreateElement("", "root", "");
                xmldoc.AppendChild(root);
                EncryptXML(xmldoc, "root");
                xmldoc.Save(path);
            }
        }

        /// <summary>
        /// 本地崩溃了，记录崩溃信息
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <param name="sameDateNode"></param>
        private void UpdateXMLExecuteCrash(XmlDocument xmldoc, XmlElement sameDateNode)
        {
            // Counts a crash for each function in this record that still carries an Executing
            // marker, meaning UpdateXMLChild has not yet removed it, then adds the number counted
            // to the record's own ExecuteCrash total.
            try
            {
                int exeCrash = 0;
                int sum = 0;
                // The foreach casts each child to XmlElement; a text or comment child throws, and
                // the catch resets the whole file.
                foreach (XmlElement childNode in sameDateNode.ChildNodes)
                {
                    // Children without a parsable ExecuteCrash, such as errorInfo elements, and
                    // funInfo elements without a marker are skipped.
                    if (Int32.TryParse(childNode.GetAttribute("ExecuteCrash"), out exeCrash) && childNode.ChildNodes.Count > 0)
                    {
                        exeCrash += 1;
                        childNode.SetAttribute("ExecuteCrash", exeCrash.ToString());
                        int exeTimes = 0;

                        // The child counts toward sum only if ExecuteTimes also parses; its own
                        // ExecuteCrash has already been raised either way.
                        if (Int32.TryParse(childNode.GetAttribute("ExecuteTimes"), out exeTimes))
                        {
                            exeTimes += 1;
                            childNode.SetAttribute("ExecuteTimes", exeTimes.ToString());
                            if (childNode.ChildNodes.Count > 0)
                            {
                                // Removing the marker keeps a second call from counting the same
                                // run again. Example: a marked child with ExecuteCrash 0 and
                                // ExecuteTimes 3 ends with 1 and 4.
                                childNode.RemoveChild(childNode.ChildNodes[0]);
                            }
                            sum++;
                        }
                    }
                }
                // The record total changes only when it already has a parsable ExecuteCrash
                // attribute; for example 5 plus two marked children gives 7.
                if (sum > 0)
                {
                    if (Int32.TryParse(sameDateNode.GetAttribute("ExecuteCrash"), out exeCrash))
                    {
                        exeCrash += sum;
                        sameDateNode.SetAttribute("ExecuteCrash", exeCrash.ToString());
                    }
                }
            }
            catch
            {
                ResetXml();
            }
        }

        /// <summary>
        /// Returns a file name only, not a path: userInfo.xml if that is free in the folder,
        /// otherwise the first free name among userInfo_1.xml, userInfo_2.xml and so on. On an
        /// error the catch logs it and the last name tried is returned.
        /// </summary>
        private string GetAvaliableFileName(string path)
        {
            string fileName = "userInfo.xml";
            try
            {
                FileInfo fileInfo = new FileInfo(System.IO.Path.Combine(path, fileName));
                int index = 0;
                while (fileInfo.Exists)
                {
                    index++;
                    fileName = "userInfo_" + index + ".xml";
                    fileInfo = new FileInfo(System.IO.Path.Combine(path, fileName));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return fileName;
        }

        /// <summary>
        /// Uploads a decrypted copy of the data file and, when the server accepts it, clears the
        /// stored records so they are not sent twice; does nothing when the file is missing.
        /// </summary>
        private void ThreadPro()
        {
            if (File.Exists(path))
            {
                string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                // The main file exists and sits in this same folder as userInfo.xml, so the copy
                // always gets a numbered name.
                string fileName = GetAvaliableFileName(folderPath);
                string tempPath = System.IO.Path.Combine(folderPath, fileName);
                File.Copy(path, tempPath);
                XmlDocument doc = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities the file refers
                // to.
                doc.XmlResolver = null;
                doc.Load(tempPath);
                DencryptXML(doc);
                // The copy is written back as plain text; only this copy is uploaded, and it is
                // deleted afterward.
                doc.Save(tempPath);
                // 1 means the server's first response line was Success; any other result leaves
                // the main file as it is.
                if (UploadRequest(CommonURL.UserInfoURL, tempPath, fileName, null) == 1)
                {
                    XmlElement root = null;
                    XmlDocument tempDoc = new XmlDocument();
                    tempDoc.XmlResolver = null;
                    // The main file is decrypted first so that RemoveAll acts on the real root
                    // rather than on the EncryptedData element.
                    tempDoc.Load(path);
                    DencryptXML(tempDoc);
                    root = tempDoc.DocumentElement;
                    // RemoveAll drops the root's attributes and every commitInfo record; the empty
                    // root is then encrypted and saved.
                    root.RemoveAll();
                    EncryptXML(tempDoc, "root");
                    tempDoc.Save(path);
                }
                // The plain-text copy is deleted whether or not the upload was accepted.
                File.Delete(tempPath);
            }
        }

        /// <summary>
        /// Finds today's record for this user, screen, product and version; returns null when none
        /// matches or when reading fails, and logs the failure.
        /// </summary>
        private XmlElement GetSameDateNode(XmlElement root)
        {
            XmlElement sameDateNode = null;
            try
            {
                string userName = UserConfig.UserTag.ToLower().Trim();
                // GenerateXMLChild also uses ToShortDateString, so a record matches only on the
                // day it was created and under the same date format.
                string date = DateTime.Now.Date.ToShortDateString().ToLower().Trim();
                string resolutionRatio = this.GetResolutionRatio().ToLower().Trim();

                // Starts from the enterprise name; the license flags in DesktopType can change it
                // to the standard or advanced name.
                string productName = "Desktop_Enterprise";//方便桌面自识别
                // 判断版本
                if ((CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Desktop_iDesktopStandard) == LicenseType.Desktop_iDesktopStandard)
                {
                    productName = "Desktop_Standard";
                }
                else if ((CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Desktop_iDesktopStandard) == LicenseType.Desktop_iDesktopAdvance)
                {
                    productName = "Desktop_Advanced";
                }
                string version = SuperMap.Desktop.Properties.CoreResources.String_ProductVersion;
                // Keeps only the text between the full-width colon and the first '('; for a string
                // shaped like label：X (Y) this gives 'X ', trimmed below to 'X'. If either mark is
                // missing, the whole string is used.
                int start = version.IndexOf("：");
                int end = version.IndexOf("(");
                if (start != -1 && end != -1)
                {
                    version = version.Substring(start + 1, end - start - 1);
                }
                version = version.ToLower().Trim();
                // A child that is not an element fails the cast; the failure is logged and null is
                // returned.
                foreach (XmlElement node in root.ChildNodes)
                {
                    string userNameTemp = node.GetAttribute("UserName").ToLower().Trim();
                    string dateTemp = node.GetAttribute("Date").ToLower().Trim();
                    string resolutionRatioTemp = node.GetAttribute("ResolutionRatio").ToLower().Trim();
                    string productNameTemp = node.GetAttribute("ProductName").Trim();
                    string versionTemp = node.GetAttribute("Version").ToLower().Trim();
                    // All five fields are compared after trimming and without regard to case, so
                    // stored values that differ only in case or surrounding spaces still match;
                    // the first match wins.
                    if (userName.Equals(userNameTemp) && date.Equals(dateTemp) && resolutionRatio.Equals(resolutionRatioTemp)
                        && productName.Equals(productNameTemp, StringComparison.OrdinalIgnoreCase) && version.Equals(versionTemp))
                    {
                        sameDateNode = node;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return sameDateNode;
        }

        /// <summary>
        /// Merges one FunctionInfo into a record. An existing funInfo with the same FunctionID
        /// either gets its counters increased or, when info.isExecuting, only gets an Executing
        /// marker; if none exists, a new funInfo is added for positive IDs. Record totals rise by
        /// the same amounts, error messages become a new errorInfo child, and any exception resets
        /// the whole file.
        /// </summary>
        private void UpdateXMLChild(XmlDocument xmldoc, XmlElement sameDateNode, FunctionInfo info)
        {
            try
            {
                bool isContain = false;
                // Matching reads only the FunctionID attribute, so the first child carrying that
                // ID is taken, whether it is funInfo or errorInfo.
                foreach (XmlElement childNode in sameDateNode.ChildNodes)
                {
                    string functionID = childNode.GetAttribute("FunctionID").ToLower().Trim();
                    if (info.FunctionID.ToString().ToLower().Trim().Equals(functionID))
                    {
                        // A start only marks the function as running, and the marker is added once
                        // however many starts arrive; counters are merged when info reports a run
                        // that is not executing.
                        if (info.isExecuting)
                        {
                            if (childNode.ChildNodes.Count == 0)
                            {
                                XmlElement Executing = xmldoc.CreateElement("Executing");
                                childNode.AppendChild(Executing);
                            }
                        }
                        else
                        {
                            // Each counter is added to both the function and the record, but only
                            // where the stored attribute parses as a number and only when info's
                            // value is positive.
                            if (info.ClickTimes > 0)
                            {
                                int clickTimes = 0;
                                if (int.TryParse(childNode.GetAttribute("ClickTimes"), out clickTimes))
                                {
                                    clickTimes += info.ClickTimes;
                                    childNode.SetAttribute("ClickTimes", clickTimes.ToString());
                                }
                                if (int.TryParse(sameDateNode.GetAttribute("ClickTimes"), out clickTimes))
                                {
                                    clickTimes += info.ClickTimes;
                                    sameDateNode.SetAttribute("ClickTimes", clickTimes.ToString());
                                }
                            }
                            if (info.ExecuteTimes > 0)
                            {
                                int exeTimes = 0;
                                if (int.TryParse(childNode.GetAttribute("ExecuteTimes"), out exeTimes))
                                {
                                    exeTimes += info.ExecuteTimes;
                                    childNode.SetAttribute("ExecuteTimes", exeTimes.ToString());
                                }
                                if (int.TryParse(sameDateNode.GetAttribute("ExecuteTimes"), out exeTimes))
                                {
                                    exeTimes += info.ExecuteTimes;
                                    sameDateNode.SetAttribute("ExecuteTimes", exeTimes.ToString());
                                }
                            }
                            if (info.ExecuteSuccess > 0)
                            {
                                int exeSuccess = 0;
                                if (int.TryParse(childNode.GetAttribute("ExecuteSuccess"), out exeSuccess))
                                {
                                    // A stored value of 0 or below is replaced rather than added
                                    // to: stored -1 with 2 new successes gives 2, and stored 3
                                    // gives 5.
                                    if (exeSuccess > 0)
                                    {
                                        exeSuccess += info.ExecuteSuccess;
                                    }
                                    else
                                    {
                                        exeSuccess = info.ExecuteSuccess;
                                    }
                                    childNode.SetAttribute("ExecuteSuccess", exeSuccess.ToString());
                                }
                                if (int.TryParse(sameDateNode.GetAttribute("ExecuteSuccess"), out exeSuccess))
                                {
                                    if (exeSuccess > 0)
                                    {
                                        exeSuccess += info.ExecuteSuccess;
                                    }
                                    else
                                    {
                                        exeSuccess = info.ExecuteSuccess;
                                    }
                                    sameDateNode.SetAttribute("ExecuteSuccess", exeSuccess.ToString());
                                }
                            }
                            if (info.ExecuteFailed > 0)
                            {
                                int exeFailed = 0;
                                if (int.TryParse(childNode.GetAttribute("ExecuteFailed"), out exeFailed))
                                {
                                    exeFailed += info.ExecuteFailed;
                                    childNode.SetAttribute("ExecuteFailed", exeFailed.ToString());
                                }
                                if (int.TryParse(sameDateNode.GetAttribute("ExecuteFailed"), out exeFailed))
                                {
                                    exeFailed += info.ExecuteFailed;
                                    sameDateNode.SetAttribute("ExecuteFailed", exeFailed.ToString());
                                }
                            }
                            if (info.ExecuteException > 0)
                            {
                                int exeException = 0;
                                if (int.TryParse(childNode.GetAttribute("ExecuteException"), out exeException))
                                {
                                    exeException += info.ExecuteException;
                                    childNode.SetAttribute("ExecuteException", exeException.ToString());
                                }
                                if (int.TryParse(sameDateNode.GetAttribute("ExecuteException"), out exeException))
                                {
                                    exeException += info.ExecuteException;
                                    sameDateNode.SetAttribute("ExecuteException", exeException.ToString());
                                }
                            }
                            // Total time is summed and rounded to two decimals, for example 1.234
                            // + 0.5 = 1.734, stored as 1.73.
                            double totalTime = 0;
                            if (double.TryParse(childNode.GetAttribute("TotalTime"), out totalTime))
                            {
                                totalTime += info.TotalTime;
                                totalTime = Math.Round(totalTime, 2);
                                childNode.SetAttribute("TotalTime", totalTime.ToString());
                                // Removing the Executing marker here ends the running state; this
                                // happens only when TotalTime parses, so a node without that
                                // attribute keeps its marker.
                                if (childNode.ChildNodes.Count > 0)
                                {
                                    childNode.RemoveChild(childNode.ChildNodes[0]);
                                }
                            }
                            double maxTime = 0;
                            if (double.TryParse(childNode.GetAttribute("MaxTime"), out maxTime))
                            {
                                // A stored 0 counts as unset and is overwritten even by 0;
                                // otherwise only a larger positive time replaces it. Times are
                                // kept per function, not on the record.
                                if ((maxTime < info.MaxTime && info.MaxTime > 0) || maxTime == 0)
                                {
                                    childNode.SetAttribute("MaxTime", Math.Round(info.MaxTime, 2).ToString());
                                }
                            }
                            double minTime = 0;
                            if (double.TryParse(childNode.GetAttribute("MinTime"), out minTime))
                            {
                                // The mirror of MaxTime: stored 3.5 with a new 1.2 gives 1.2, and
                                // a new 0 is ignored unless the stored value is 0.
                                if ((minTime > info.MinTime && info.MinTime > 0) || minTime == 0)
                                {
                                    childNode.SetAttribute("MinTime", Math.Round(info.MinTime, 2).ToString());
                                }
                            }
                        }
                        isContain = true;
                        break;
                    }
                }
                // A new funInfo is added only for IDs above 0 and takes info's counters and times
                // unrounded; the record totals are raised below, but not its crash count or times.
                if (!isContain && info.FunctionID > 0)
                {
                    XmlElement funInfo = xmldoc.CreateElement("funInfo");
                    funInfo.SetAttribute("FunctionID", info.FunctionID.ToString());
                    funInfo.SetAttribute("ClickTimes", info.ClickTimes.ToString());
                    funInfo.SetAttribute("ExecuteTimes", info.ExecuteTimes.ToString());
                    funInfo.SetAttribute("ExecuteSuccess", info.ExecuteSuccess.ToString());
                    funInfo.SetAttribute("ExecuteFailed", info.ExecuteFailed.ToString());
                    funInfo.SetAttribute("ExecuteException", info.ExecuteException.ToString());
                    funInfo.SetAttribute("ExecuteCrash", info.ExecuteCrash.ToString());
                    funInfo.SetAttribute("TotalTime", info.TotalTime.ToString());
                    funInfo.SetAttribute("MaxTime", info.MaxTime.ToString());
                    funInfo.SetAttribute("MinTime", info.MinTime.ToString());
                    if (info.isExecuting && funInfo.ChildNodes.Count == 0)
                    {
                        XmlElement Executing = xmldoc.CreateElement("Executing");
                        funInfo.AppendChild(Executing);
                    }
                    sameDateNode.AppendChild(funInfo);
                    // Record totals follow the same parse-and-add rules used for an existing
                    // function.
                    if (info.ClickTimes > 0)
                    {
                        int clickTimes = 0;
                        if (int.TryParse(sameDateNode.GetAttribute("ClickTimes"), out clickTimes))
                        {
                            clickTimes += info.ClickTimes;
                            sameDateNode.SetAttribute("ClickTimes", clickTimes.ToString());
                        }
                    }
                    if (info.ExecuteTimes > 0)
                    {
                        int exeTimes = 0;
                        if (int.TryParse(sameDateNode.GetAttribute("ExecuteTimes"), out exeTimes))
                        {
                            exeTimes += info.ExecuteTimes;
                            sameDateNode.SetAttribute("ExecuteTimes", exeTimes.ToString());
                        }
                    }
                    if (info.ExecuteSuccess > 0)
                    {
                        int exeSuccess = 0;
                        if (int.TryParse(sameDateNode.GetAttribute("ExecuteSuccess"), out exeSuccess))
                        {
                            if (exeSuccess > 0)
                            {
                                exeSuccess += info.ExecuteSuccess;
                            }
                            else
                            {
                                exeSuccess = info.ExecuteSuccess;
                            }
                            sameDateNode.SetAttribute("ExecuteSuccess", exeSuccess.ToString());
                        }
                    }
                    if (info.ExecuteFailed > 0)
                    {
                        int exeFailed = 0;
                        if (int.TryParse(sameDateNode.GetAttribute("ExecuteFailed"), out exeFailed))
                        {
                            exeFailed += info.ExecuteFailed;
                            sameDateNode.SetAttribute("ExecuteFailed", exeFailed.ToString());
                        }
                    }
                    if (info.ExecuteException > 0)
                    {
                        int exeException = 0;
                        if (int.TryParse(sameDateNode.GetAttribute("ExecuteException"), out exeException))
                        {
                            exeException += info.ExecuteException;
                            sameDateNode.SetAttribute("ExecuteException", exeException.ToString());
                        }
                    }
                }
                // Each call that carries a message appends a new errorInfo, so repeated errors for
                // one function add separate entries; a null message throws and ends in the reset.
                if (!info.ExceptionMsg.Equals(string.Empty) || !info.CrashMsg.Equals(string.Empty))
                {
                    XmlElement errorInfo = xmldoc.CreateElement("errorInfo");
                    errorInfo.SetAttribute("FunctionID", info.FunctionID.ToString());
                    errorInfo.SetAttribute("ExceptionMsg", info.ExceptionMsg);
                    errorInfo.SetAttribute("CrashMsg", info.CrashMsg);
                    sameDateNode.AppendChild(errorInfo);
                }
            }
            catch
            {
                ResetXml();
            }
        }

        /// <summary>
        /// Appends a new commitInfo record to root. It holds one funInfo built from info, record
        /// totals taken from the same counters, and the key attributes (user, date, resolution,
        /// product, version) that GetSameDateNode compares. Negative IDs are ignored, while 0 is
        /// accepted.
        /// </summary>
        private void GenerateXMLChild(XmlDocument xmldoc, XmlElement root, FunctionInfo info)
        {
            try
            {
                if (info.FunctionID < 0)
                {
                    return;
                }
                XmlElement commitInfo = xmldoc.CreateElement("commitInfo");
                XmlElement funInfo = xmldoc.CreateElement("funInfo");
                funInfo.SetAttribute("FunctionID", info.FunctionID.ToString());
                funInfo.SetAttribute("ClickTimes", info.ClickTimes.ToString());
                funInfo.SetAttribute("ExecuteTimes", info.ExecuteTimes.ToString());
                funInfo.SetAttribute("ExecuteSuccess", info.ExecuteSuccess.ToString());
                funInfo.SetAttribute("ExecuteFailed", info.ExecuteFailed.ToString());
                funInfo.SetAttribute("ExecuteException", info.ExecuteException.ToString());
                funInfo.SetAttribute("ExecuteCrash", info.ExecuteCrash.ToString());
                funInfo.SetAttribute("TotalTime", info.TotalTime.ToString());
                funInfo.SetAttribute("MaxTime", info.MaxTime.ToString());
                funInfo.SetAttribute("MinTime", info.MinTime.ToString());
                if (info.isExecuting && funInfo.ChildNodes.Count == 0)
                {
                    XmlElement Executing = xmldoc.CreateElement("Executing");
                    funInfo.AppendChild(Executing);
                }
                commitInfo.AppendChild(funInfo);

                // Stored untrimmed and in the original case; GetSameDateNode trims and lowercases
                // both sides, so lookups still match.
                commitInfo.SetAttribute("UserName", UserConfig.UserTag);
                commitInfo.SetAttribute("Date", DateTime.Now.Date.ToShortDateString());
                commitInfo.SetAttribute("ClickTimes", info.ClickTimes.ToString());
                commitInfo.SetAttribute("ExecuteTimes", info.ExecuteTimes.ToString());
                commitInfo.SetAttribute("ExecuteSuccess", info.ExecuteSuccess.ToString());
                commitInfo.SetAttribute("ExecuteFailed", info.ExecuteFailed.ToString());
                commitInfo.SetAttribute("ExecuteException", info.ExecuteException.ToString());
                commitInfo.SetAttribute("ResolutionRatio", this.GetResolutionRatio());

                // The same product and version derivation as in GetSameDateNode; the two must stay
                // identical, or records written here will not be found again.
                string productName = "Desktop_Enterprise";//方便桌面自识别
                // 判断版本
                if ((CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Desktop_iDesktopStandard) == LicenseType.Desktop_iDesktopStandard)
                {
                    productName = "Desktop_Standard";
                }
                else if ((CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Desktop_iDesktopStandard) == LicenseType.Desktop_iDesktopAdvance)
                {
                    productName = "Desktop_Advanced";
                }
                string version = SuperMap.Desktop.Properties.CoreResources.String_ProductVersion;
                int start = version.IndexOf("：");
                int end = version.IndexOf("(");
                if (start != -1 && end != -1)
                {
                    version = version.Substring(start + 1, end - start - 1);
                }
                commitInfo.SetAttribute("ProductName", productName);
                commitInfo.SetAttribute("Version", version);

                root.AppendChild(commitInfo);
                // Only ClickTimes is zeroed, so those clicks are not counted again when info is
                // merged next; info's other counters are left unchanged.
                info.ClickTimes = 0;
            }
            catch
            {
                ResetXml();
            }
        }

        /// <summary>
        /// Primary screen size as width*height, for example 1920*1080; it is part of the record
        /// key, so a changed resolution starts a new record.
        /// </summary>
        private string GetResolutionRatio()
        {
            int pixelX, pixelY;
            Rectangle bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            pixelX = bounds.Width;
            pixelY = Screen.PrimaryScreen.Bounds.Height;
            return pixelX.ToString() + "*" + pixelY.ToString();
        }

        /// <summary>
        /// 上传的函数
        /// </summary>
        /// <param name="address">服务器的地址</param>
        /// <param name="fileNamePath">文件进来的路径</param>
        /// <param name="saveName">文件保存过去时的名字</param>
        /// <param name="progressBar">进度条</param>
        /// <returns>0为失败 1为成功</returns>
        private int UploadRequest(string address, string fileNamePath, string saveName, ProcessBase progressBar)
        {
            //临界开始
            this.m_canSave = false;
            // Posts the file as multipart/form-data and returns 1 only when the first response
            // line is Success, otherwise 0; m_canSave has just been cleared to pause timer saves.
            int result = 0;
            if (!File.Exists(fileNamePath))
                return result;
            FileStream fs = new FileStream(fileNamePath, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);
            try
            {
                // The boundary must not occur in the file bytes, or the server would split the
                // part early.
                string boundary = "-------------" + DateTime.Now.Ticks.ToString("x");
                // Closing bytes written after the file data; their length is part of
                // ContentLength.
                byte[] endbytes = Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
                StringBuilder builder = new StringBuilder();//往服务器传参的字符串流
                builder.Append("--");
                builder.Append(boundary);
                builder.Append("\r\n");
                builder.Append("Content-Disposition:form-data;name=\"");
                builder.Append("file");
                builder.Append("\";filename=\"");
                builder.Append(saveName);
                builder.Append("\"");
                builder.Append("\r\n");
                builder.Append("Content-Type:");
                builder.Append("application/octet-stream");
                builder.Append("\r\n");
                builder.Append("\r\n");
                string parameter = builder.ToString();
                byte[] parameterByte = UTF8Encoding.UTF8.GetBytes(parameter);
                //借助一个网络请求对象，请求的服务器地址
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(new Uri(address));
                webRequest.Method = "POST";
                // With buffering off, the body streams straight to the connection, which is why
                // ContentLength is set before GetRequestStream.
                webRequest.AllowWriteStreamBuffering = false;//去掉是为了更好精度的计算进度值
                // Five minutes, in milliseconds.
                webRequest.Timeout = 300000;
                webRequest.ContentType = "multipart/form-data;boundary=" + boundary;
                // This must equal the bytes written below; for example a 10,000-byte file with a
                // 150-byte header and a 40-byte trailer declares 10,190.
                long totalbytes = fs.Length + parameterByte.Length + endbytes.Length;//文件的的总长度
                long filebytes = fs.Length;//文件的总长度
                webRequest.ContentLength = totalbytes;//请求的Http包体的实际长度
                // The file is sent in 4096-byte chunks; for example 10,000 bytes go out as 4096,
                // 4096 and 1808.
                int bufferLen = 1024 * 4;
                byte[] sendbytes = new byte[bufferLen];
                //开始上传，记录上传开始的时间
                long tranByteSum = 0;
                DateTime start = DateTime.Now;
                // The first chunk is read before the request stream opens, but the header is still
                // written first, so the body order is header, file, trailer.
                int readByteOnce = r.Read(sendbytes, 0, bufferLen);
                Stream stream = webRequest.GetRequestStream();
                stream.Write(parameterByte, 0, parameterByte.Length);
                while (readByteOnce > 0)
                {
                    stream.Write(sendbytes, 0, readByteOnce);
                    tranByteSum += readByteOnce;
                    TimeSpan useTime = DateTime.Now - start;
                    readByteOnce = r.Read(sendbytes, 0, bufferLen);
                }
                stream.Write(endbytes, 0, endbytes.Length);
                stream.Close();
                // GetResponse waits for the server's reply, bounded by Timeout.
                WebResponse response = webRequest.GetResponse();
                Stream responseStream = response.GetResponseStream();
                StreamReader sr = new StreamReader(responseStream);
                String content = "";
                //开始获取返回值
                content = sr.ReadLine();
                responseStream.Close();
                sr.Close();
                fs.Close();
                // Only a first line of exactly Success counts; Error or any other text leaves
                // result at 0.
                if (content == "Success") result = 1;
                else if (content == "Error") result = 0;
            }
            catch
            {
                // Any network or file failure returns 0, and the file stream is closed here.
                result = 0;
                fs.Close();
            }
            // Timer saves resume once the request has finished, whether it succeeded or not.
            this.m_canSave = true;
            return result;
        }
    }
}
