namespace SuperMap.IS.Ajax
{
    /// <summary>
    /// 一次请求的参数，按名称读取；XHR 与 JSONP 请求各有实现。
    /// </summary>
    internal interface IHttpRequest
    {
        string this[string key] { get; }
    }
}
