using System.Web;

namespace SuperMap.IS.Ajax
{
    /// <summary>
    /// 把一个 ASP.NET 请求接收为 IHttpContext。
    /// </summary>
    internal interface IHandler
    {
        IHttpContext Receive(HttpContext context);
    }
}
