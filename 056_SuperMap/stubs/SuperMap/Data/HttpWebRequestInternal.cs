// Stand-in for the engine's SuperMap.Data.HttpWebRequestInternal: one HTTP request to a licence service, its body
// and its answer written as JSON through the request and response data contracts.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace SuperMap.Data
{
    internal class HttpWebRequestInternal
    {
        private readonly string m_url;
        private readonly IDictionary<string, string> m_headers;
        private readonly HttpRequestMethod m_method;
        private readonly string m_contentType;
        private readonly bool m_keepAlive;
        private readonly int m_timeout;

        internal HttpWebRequestInternal(string url, IDictionary<string, string> headers, HttpRequestMethod method,
            string contentType, bool keepAlive, int timeout)
        {
            m_url = url;
            m_headers = headers;
            m_method = method;
            m_contentType = contentType;
            m_keepAlive = keepAlive;
            m_timeout = timeout;
        }

        // Sends the request with no body and reads the answer.
        internal TResponse GetResponse<TResponse>()
        {
            return Send<TResponse>(null);
        }

        internal TResponse SendData<TData, TResponse>(TData data)
        {
            return Send<TResponse>(new JsonConvertor<TData>().ObjectToJson(data));
        }

        private TResponse Send<TResponse>(string body)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(m_url);
            request.Method = m_method.ToString();
            request.ContentType = m_contentType;
            request.KeepAlive = m_keepAlive;
            request.Timeout = m_timeout;
            if (m_headers != null)
            {
                foreach (KeyValuePair<string, string> header in m_headers)
                {
                    request.Headers[header.Key] = header.Value;
                }
            }
            if (m_method != HttpRequestMethod.GET && m_method != HttpRequestMethod.HEAD)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(body ?? string.Empty);
                request.ContentLength = bytes.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return new JsonConvertor<TResponse>().JsonToObject(reader.ReadToEnd());
            }
        }
    }
}
