namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 根据不同参数返回图像的类型
    /// </summary>
    public enum ImageReturnType
    {
        /// <summary><para>GetImage 请求返回 URL。</para></summary>
        ReturnUrl = 0,

        /// <summary><para>GetImage 请求返回二进制流。</para></summary>
        ReturnBinaryData = 1,

        /// <summary><para>GetImage 请求返回 JSON 描述，不经地图缓存。</para></summary>
        JSON = 2,

        /// <summary><para>GetImage 请求不返回图像。</para></summary>
        NoImage = 3
    }
}
