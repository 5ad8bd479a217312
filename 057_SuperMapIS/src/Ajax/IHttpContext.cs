namespace SuperMap.IS.Ajax
{
    /// <summary>
    /// 一次请求的上下文：读取请求参数，写回结果。
    /// </summary>
    internal interface IHttpContext
    {
        IHttpRequest Request { get; set; }

        void Write(string result);
    }
}
