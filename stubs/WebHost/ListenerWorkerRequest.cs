// Stands in for xsp4's worker request: one request of an HttpListener as ASP.NET reads it and the response ASP.NET writes back to it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Web;
using Microsoft.Win32.SafeHandles;

namespace WebHost
{
    internal sealed class ListenerWorkerRequest : HttpWorkerRequest
    {
        /// <summary>Extensions of the pages and handlers: the path after such a segment is its path info.</summary>
        private static readonly string[] HandlerExtensions = { ".aspx", ".ashx", ".asmx", ".axd" };
        private readonly HttpListenerContext context;
        private readonly string filePath;
        private readonly string pathInfo = string.Empty;

        public ListenerWorkerRequest(HttpListenerContext context)
        {
            this.context = context;
            string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
            filePath = path;
            for (int slash = path.IndexOf('/', 1); slash > 0; slash = path.IndexOf('/', slash + 1))
            {
                string segment = path.Substring(0, slash);
                if (Array.Exists(HandlerExtensions, e => segment.EndsWith(e, StringComparison.OrdinalIgnoreCase)))
                {
                    filePath = segment;
                    pathInfo = path.Substring(slash);
                    break;
                }
            }
        }

        public override string GetUriPath() { return filePath + pathInfo; }
        public override string GetFilePath() { return filePath; }
        public override string GetPathInfo() { return pathInfo; }
        public override string GetQueryString() { return context.Request.Url.Query.TrimStart('?'); }
        public override string GetRawUrl() { return context.Request.RawUrl; }
        public override string GetHttpVerbName() { return context.Request.HttpMethod; }
        public override string GetHttpVersion() { return "HTTP/" + context.Request.ProtocolVersion; }
        public override string GetRemoteAddress() { return context.Request.RemoteEndPoint.Address.ToString(); }
        public override int GetRemotePort() { return context.Request.RemoteEndPoint.Port; }
        public override string GetLocalAddress() { return context.Request.LocalEndPoint.Address.ToString(); }
        public override int GetLocalPort() { return context.Request.LocalEndPoint.Port; }
        public override string GetAppPath() { return HttpRuntime.AppDomainAppVirtualPath; }
        public override string GetAppPathTranslated() { return HttpRuntime.AppDomainAppPath; }
        public override string GetFilePathTranslated() { return MapPath(filePath); }

        public override string MapPath(string virtualPath)
        {
            string relative = virtualPath.Substring(Math.Min(virtualPath.Length, HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/').Length)).TrimStart('/');
            return Path.Combine(HttpRuntime.AppDomainAppPath, relative.Replace('/', Path.DirectorySeparatorChar));
        }

        public override string GetKnownRequestHeader(int index) { return context.Request.Headers[GetKnownRequestHeaderName(index)]; }
        public override string GetUnknownRequestHeader(string name) { return context.Request.Headers[name]; }

        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> headers = new List<string[]>();
            foreach (string name in context.Request.Headers.AllKeys)
            {
                if (GetKnownRequestHeaderIndex(name) < 0)
                {
                    headers.Add(new[] { name, context.Request.Headers[name] });
                }
            }
            return headers.ToArray();
        }

        public override int ReadEntityBody(byte[] buffer, int size) { return context.Request.InputStream.Read(buffer, 0, size); }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            context.Response.StatusCode = statusCode;
            context.Response.StatusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value) { SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value); }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            // The listener writes the length, type and connection headers itself.
            if (string.Equals(name, "Content-Length", StringComparison.OrdinalIgnoreCase))
                context.Response.ContentLength64 = long.Parse(value, CultureInfo.InvariantCulture);
            else if (string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase))
                context.Response.ContentType = value;
            else if (!string.Equals(name, "Transfer-Encoding", StringComparison.OrdinalIgnoreCase) && !string.Equals(name, "Connection", StringComparison.OrdinalIgnoreCase)
                && !string.Equals(name, "Keep-Alive", StringComparison.OrdinalIgnoreCase))
                context.Response.AppendHeader(name, value);
        }

        public override void SendResponseFromMemory(byte[] data, int length) { context.Response.OutputStream.Write(data, 0, length); }

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (FileStream file = File.OpenRead(filename))
                Send(file, offset, length);
        }

        public override void SendResponseFromFile(IntPtr handle, long offset, long length)
        {
            using (FileStream file = new FileStream(new SafeFileHandle(handle, false), FileAccess.Read))
                Send(file, offset, length);
        }

        private void Send(FileStream file, long offset, long length)
        {
            file.Seek(offset, SeekOrigin.Begin);
            byte[] buffer = new byte[64 * 1024];
            for (long left = length < 0 ? file.Length - offset : length; left > 0;)
            {
                int read = file.Read(buffer, 0, (int)Math.Min(buffer.Length, left));
                if (read <= 0)
                    break;
                context.Response.OutputStream.Write(buffer, 0, read);
                left -= read;
            }
        }

        public override void FlushResponse(bool finalFlush) { context.Response.OutputStream.Flush(); }
        public override void EndOfRequest() { context.Response.Close(); }
    }
}
