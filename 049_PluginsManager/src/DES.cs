/*
 * Encrypts and decrypts strings with DES, using the class's fixed key and IV, UTF-8 for text and
 * Base64 for ciphertext, so that Decrypt reverses Encrypt. Both methods return their own input
 * unchanged when anything throws, so a caller gets a string back in every case and cannot tell a
 * failure from a result just by looking at it.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PluginsManager
{
    /// <summary>
    /// DES加密解密
    /// </summary>
    internal static class DES
    {
        /// <summary>
        /// The IV shared by both methods; Encrypt and Decrypt must use the same bytes, or
        /// decryption yields garbage or a padding error.
        /// </summary>
        private static byte[] Keys = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// Key text; its UTF-8 bytes must come to exactly eight bytes, because CreateEncryptor and
        /// CreateDecryptor reject a DES key of any other length.
        /// </summary>
        private static string keys2 = "CHANGEME";

        /// <summary>
        /// 加密字符串
        /// </summary>
        /// <param name="encryptString">待加密的字符串</param>
        /// <returns>加密后的字符串，失败时返回原字符串</returns>
        internal static string Encrypt(string encryptString)
        {
            CryptoStream cryptoStream = null;
            MemoryStream memoryStream = null;
            try
            {
                // A key string shorter than eight characters makes Substring throw, and the catch
                // then returns the plain input.
                byte[] rgbKey = Encoding.UTF8.GetBytes(keys2.Substring(0, 8));
                byte[] rgbIV = Keys;
                byte[] inputBytes = Encoding.UTF8.GetBytes(encryptString);
                DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
                memoryStream = new MemoryStream();
                cryptoStream = new CryptoStream(memoryStream, provider.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cryptoStream.Write(inputBytes, 0, inputBytes.Length);
                // FlushFinalBlock writes the padded last block; with the provider's default PKCS7
                // padding, a 5-byte input becomes 8 bytes (12 Base64 characters) and an 8-byte
                // input becomes 16 bytes (24 characters).
                cryptoStream.FlushFinalBlock();
                return Convert.ToBase64String(memoryStream.ToArray());
            }
            catch
            {
                return encryptString;
            }
            finally
            {
                if (memoryStream != null)
                {
                    memoryStream.Close();
                }
                if (cryptoStream != null)
                {
                    cryptoStream.Close();
                }
            }
        }

        /// <summary>
        /// 解密字符串
        /// </summary>
        /// <param name="decryptString">待解密的字符串</param>
        /// <returns>解密后的字符串，失败时返回原字符串</returns>
        internal static string Decrypt(string decryptString)
        {
            CryptoStream cryptoStream = null;
            MemoryStream memoryStream = null;
            try
            {
                // Null or empty input returns an empty string without creating any crypto objects.
                if (!string.IsNullOrEmpty(decryptString))
                {
                    byte[] rgbKey = Encoding.UTF8.GetBytes(keys2);
                    byte[] rgbIV = Keys;
                    // Text that is not valid Base64 throws here, and a wrong key or damaged data
                    // throws at FlushFinalBlock; in either case the catch returns the input text.
                    byte[] inputBytes = Convert.FromBase64String(decryptString);
                    DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
                    memoryStream = new MemoryStream();
                    cryptoStream = new CryptoStream(memoryStream, provider.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                    cryptoStream.Write(inputBytes, 0, inputBytes.Length);
                    cryptoStream.FlushFinalBlock();
                    return Encoding.UTF8.GetString(memoryStream.ToArray());
                }
                return string.Empty;
            }
            catch
            {
                return decryptString;
            }
            finally
            {
                if (memoryStream != null)
                {
                    memoryStream.Close();
                }
                if (cryptoStream != null)
                {
                    cryptoStream.Close();
                }
            }
        }
    }
}
