/*
 * Wraps the blocking HTTP GET calls used to reach the web services, plus the rule for reading a
 * returned message code as success. Both fetch methods build an HttpWebRequest with a 30-second
 * timeout, read the whole body as UTF-8 and return it; the second also sends the shared user's
 * cookie. Neither throws: any error is written to the application output and an empty string comes
 * back, so callers cannot tell a failed request from an empty reply.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class WebAPI
    {
        /// <summary>
        /// 获取HTML返回值内容
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        internal static string GetWebContent(string url)
        {
            string strResult = string.Empty;
            try
            {

                // 创建一个 HttpWebRequest 对象
                var request = (HttpWebRequest)HttpWebRequest.Create(url);                
                // Timeout is in milliseconds, so 30000 gives GetResponse 30 seconds.
                request.Timeout = 30000;

                // 发送 http 请求,并接收http回话
                var response = (HttpWebResponse)request.GetResponse();

                // 获得http回话stream
                Stream receiveStream = response.GetResponseStream();

                // 使用UTF-8流编码读取http回话stream
                Encoding encodeing = Encoding.GetEncoding("UTF-8");
                var srStreamReader = new StreamReader(receiveStream, encodeing);

                // 从http回话stream中，读取HTML代码保存到strResult.
                strResult = srStreamReader.ReadToEnd();
                srStreamReader.Close();
                response.Close();

                // 释放内存
                request.Abort();
            }
            catch (WebException exNet)
            {
                // GetResponse raises WebException for timeouts, name-resolution failures and error
                // status codes; these are logged as information rather than as exceptions.
                Application.ActiveApplication.Output.Output(exNet.Message, InfoType.Information);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return strResult;
        }
        
        /// <summary>
        /// 获取HTML返回值内容，根据cookie
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        internal static string GetWebContentWithCookie(string url)
        {
            string strResult = string.Empty;
            try
            {

                // 创建一个 HttpWebRequest 对象
                var request = (HttpWebRequest)HttpWebRequest.Create(url);
                // The stored UserConfig.User.Cookie is sent verbatim as the Cookie header, so the
                // server receives exactly the string saved at login.
                request.Headers.Add(HttpRequestHeader.Cookie, UserConfig.User.Cookie);
                request.Timeout = 30000;

                // 发送 http 请求,并接收http回话
                var response = (HttpWebResponse)request.GetResponse();

                // 获得http回话stream
                Stream receiveStream = response.GetResponseStream();

                // 使用UTF-8流编码读取http回话stream
                Encoding encodeing = Encoding.GetEncoding("UTF-8");
                var srStreamReader = new StreamReader(receiveStream, encodeing);

                // 从http回话stream中，读取HTML代码保存到strResult.
                strResult = srStreamReader.ReadToEnd();
                srStreamReader.Close();
                response.Close();

                // 释放内存
                request.Abort();
            }
            catch (WebException exNet)
            {
                Application.ActiveApplication.Output.Output(exNet.Message, InfoType.Information);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return strResult;
        }

        /// <summary>
        /// 成功回带值为1000~2000
        /// </summary>
        /// <param name="msgID"></param>
        /// <returns></returns>
        public static bool IsSuccessResult(string msgID)
        {
            // For example, 1500 returns true, while 999 and 2000 return false; text that is not an
            // integer, including an empty string or null, returns true because only numeric codes
            // are range-checked.
            bool result = false;
            try
            {
                int msgIDNum = 0;
                bool isNumber = int.TryParse(msgID, out msgIDNum);
                //消息ID 成功为1000~1999
                if (isNumber)
                {
                    if (msgIDNum >= 1000 && msgIDNum < 2000)
                    {
                        result = true;
                    }
                }
                else
                {
                    // A non-numeric value counts as success, so a reply whose identifier is not a
                    // code at all is treated as successful.
                    result = true;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return result;
        }
    }
}
