namespace SuperMap.IS.Web
{
    /// <summary>
    /// 远程连接的基类：保存服务池的请求地址和服务端发布的地图名称。
    /// </summary>
    public class Linker
    {
        private readonly string requestUrl;
        private string[] mapNames;

        /// <summary>
        /// 初始化没有请求地址的 <see cref="Linker"/> 实例。
        /// </summary>
        protected Linker()
        {
        }

        /// <summary>
        /// 使用服务池的请求地址初始化 <see cref="Linker"/> 实例。
        /// </summary>
        /// <param name="url">服务池的请求地址</param>
        protected Linker(string url)
        {
            this.requestUrl = url;
        }

        /// <summary>
        /// 创建指向指定地址的 <see cref="Linker"/> 实例。
        /// </summary>
        /// <param name="url">服务池的请求地址</param>
        public static Linker Create(string url)
        {
            return new Linker(url);
        }

        /// <summary>
        /// 取得服务池的请求地址，它也是负载均衡器中该连接的键。
        /// </summary>
        public string RequestUrl
        {
            get { return this.requestUrl; }
        }

        /// <summary>
        /// 服务端发布的地图名称；基类只返回最后一次设置的值。
        /// </summary>
        public virtual string[] MapNames
        {
            get { return this.mapNames; }
            protected set { this.mapNames = value; }
        }

        /// <summary>
        /// 检查服务是否可用；基类不知道如何联系服务，总是返回 false。
        /// </summary>
        public virtual bool Ping()
        {
            return false;
        }
    }
}
