/*
 * Holds the signed-in user. ID and Cookie are kept in memory only. Name and password are stored in
 * the form returned by DES.Encrypt and decrypted on every read. SerializeToFile writes a header,
 * then the stored name and password, and clears the password first unless IsSavePassword is set.
 * SerializeFromFile reads the same three strings in the same order and rejects files with a
 * different header.
 */
using System;
using System.Text;
using System.IO;

namespace PluginsManager
{
    /// <summary>
    /// 用户类
    /// </summary>
    [Serializable]
    internal class User
    {
        /// <summary>
        /// Written first and compared on load to reject files in some other format.
        /// </summary>
        private const string FileHeader = "PluginsManager.User";

        /// <summary>
        /// 构造函数
        /// </summary>
        public User()
        {
            m_id = string.Empty;
            m_cookie = string.Empty;
            m_name = string.Empty;
        }


        /// <summary>
        /// 是否已登录
        /// </summary>
        internal bool IsLogin
        {
            // A user loaded from file has no cookie, because the cookie is never written, so
            // IsLogin stays false until a cookie is set.
            get { return (Cookie != null && Cookie.Length>0); }
           
        }

        /// <summary>
        /// 用户唯一标识
        /// </summary>
        internal string ID
        {
            get 
            {
                // The getters turn null into an empty string, so callers always get a non-null
                // value even after null is assigned.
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
        /// 用户名
        /// </summary>
        internal string Name
        {
            get
            {
                if (m_name == null)
                {
                    m_name = string.Empty;
                }
                // m_name holds the encrypted form. Each read decrypts it again.
                return DES.Decrypt(m_name);
            }
            set
            {
                m_name = DES.Encrypt(value);
            }
        }

        /// <summary>
        /// 注册获得Cookie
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
        /// 密码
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
        /// 将用户类序列化至文件中
        /// </summary>
        /// <param name="user">用户</param>
        /// <param name="filePath">文件路径</param>
        internal static void SerializeToFile(User user, string filePath)
        {
            try
            {
                if (user != null)
                {
                    if (!_Config.Setting.IsSavePassword)
                    {
                        // Clearing goes through the setter, so m_passWord stores the encrypted
                        // form of an empty string. This also changes the caller's User object, not
                        // only the file.
                        user.PassWord = string.Empty;
                    }

                    //序列化到文件中
                    using (FileStream stream = File.Create(_Toolkit.GetFullPath(filePath)))
                    using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8))
                    {
                        // BinaryWriter.Write(string) writes a length prefix followed by the UTF-8
                        // bytes. The read side must use the same order: header, name, password.
                        writer.Write(FileHeader);
                        writer.Write(user.m_name ?? string.Empty);
                        writer.Write(user.m_passWord ?? string.Empty);
                    }
                }

            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }

        }

        /// <summary>
        /// 根据文件反序列化用户
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <returns>用户</returns>
        internal static User SerializeFromFile(string filePath)
        {
            User user = null;
            try
            {
                // When the file is missing, the method returns null.
                if (File.Exists(_Toolkit.GetFullPath(filePath)))
                {
                    //从文件中反序列化
                    using (FileStream inputStream = new FileStream(_Toolkit.GetFullPath(filePath), FileMode.Open, FileAccess.Read))
                    using (BinaryReader reader = new BinaryReader(inputStream, Encoding.UTF8))
                    {
                        // A wrong header throws InvalidDataException, and a truncated file throws
                        // EndOfStreamException. Both reach the catch below.
                        if (reader.ReadString() != FileHeader)
                        {
                            throw new InvalidDataException();
                        }
                        User readUser = new User();
                        readUser.m_name = reader.ReadString();
                        readUser.m_passWord = reader.ReadString();
                        user = readUser;
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure, File.Delete is called on filePath as given, and user stays null.
                // If the delete itself throws, that exception leaves the method.
                File.Delete(filePath);

                _Toolkit.OutputLog(ex);
            }
            return user;
        }
        /// <summary>
        /// SerializeToFile also skips these fields, so ID and Cookie never reach the file.
        /// </summary>
        [NonSerialized]
        private string m_id;

        private string m_name;

        [NonSerialized]
        private string m_cookie;

        private string m_passWord;
    }



}
