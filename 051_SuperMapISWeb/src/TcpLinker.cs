using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using SuperMap.IS.ServiceInterface;

namespace SuperMap.IS.Web
{
    /// <summary>
    /// 实例化远程对象的类，构造客户端的远程连接。
    /// </summary>
    /// <remarks>实例化远程对象的类，构造客户端的远程连接。</remarks>
    /// <example>
    /// <code>
    /// const string strUrl = "supermap://127.0.0.1:7913/maps";//使用TCP协议连接ISCore服务
    /// TcpLinker tcpLinker = TcpLinker.Create(strUrl, "127.0.0.1", 7913);//实例化远程连接对象
    /// tcpLinker.MapNames//获取服务端地图名集合，ISCore支持一个服务下发布多个地图
    /// </code>
    /// </example>
    public class TcpLinker : Linker
    {
        #region 构造函数
        /// <summary>
        /// Remoting proxies created on first use and then reused.
        /// </summary>
        private IServicePool servicePool;
        private ISpatialServer serverBroker;

        /// <summary>
        /// Proxy cache keyed by service name; the type argument is not part of the key.
        /// </summary>
        private readonly Dictionary<string,IService> services;
        private readonly string serverAddress;
        private readonly int serverPort;

        /// <summary>
        /// 初始化<see cref="TcpLinker"/>的实例
        /// </summary>
        /// <param name="url">tcp协议地址</param>
        /// <param name="address">地址</param>
        /// <param name="port">端口</param>
        protected TcpLinker(string url, string address, int port)
            : base(url)
        {
            this.serverAddress = address;
            this.serverPort = port;
            this.services = new Dictionary<string, IService>();
        }

        /// <summary>
        /// 创建<see cref="TcpLinker"/>的实例
        /// </summary>
        /// <param name="url">tcp协议地址</param>
        /// <param name="address">地址</param>
        /// <param name="port">端口</param>
        public static TcpLinker Create(string url, string address, int port)
        {
            return new TcpLinker(url, address, port);
        }
        #endregion

        #region 属性


        /// <summary>
        /// 取得服务器地址。
        /// </summary>
        /// <remarks>
        /// 服务器地址 OR IP 地址。
        /// </remarks>
        public string ServerAddress
        {
            get { return this.serverAddress; }
        }

        /// <summary>
        /// 取得远程端口号。
        /// </summary>
        /// <remarks>
        /// 远程端口号。
        /// </remarks>
        public int ServerPort
        {
            get { return this.serverPort; }
        }

        /// <summary>
        /// 取服务池。
        /// </summary>
        /// <remarks>
        /// ISCore服务池。
        /// </remarks>
        public IServicePool ServicePool
        {
            get
            {
                if (this.servicePool == null)
                {
                    // Activator.GetObject only builds a .NET Remoting proxy; nothing is contacted
                    // until a member is called, so the result is not null for a bad URL.
                    this.servicePool = (IServicePool)Activator.GetObject(typeof(IServicePool), base.RequestUrl);
                }
                return this.servicePool;
            }
        }

        /// <summary>
        /// ISCore服务端发布的所有地图名称（可以发布多个）。
        /// </summary>
        /// <remarks>
        /// ISCore服务端发布的所有地图名称（可以发布多个）。
        /// </remarks>
        public override string[] MapNames
        {
            get
            {
                if (this.serverBroker == null)
                {
                    // The proxy is cached, but Maps is fetched from the server on every read.
                    this.serverBroker = GetService<ISpatialServer>("SpatialServer");
                }
                base.MapNames = this.serverBroker.Maps;
                return base.MapNames;
            }
            protected set
            {
                base.MapNames = value;
            }
        }

        /// <summary>
        /// 根据服务类型和服务名称获取远程服务的代理
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="serviceName">服务名称</param>
        /// <returns>代理</returns>
        public T GetService<T>(string serviceName) where T : IService
        {
            IService service;
            // A second call with the same name but another T returns the cached proxy and the cast
            // on return can fail.
            if (!this.services.TryGetValue(serviceName, out service))
            {
                string address = "tcp://" + this.serverAddress + ":" + serverPort + "/" + serviceName;
                service = (IService)Activator.GetObject(typeof(T), address);
                this.services[serviceName] = service;
            }
            return (T)service;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 检查 ISCore 服务是否可用。
        /// </summary>
        /// <remarks>
        /// 检查 ISCore 服务是否可用。
        /// </remarks>
        /// <returns>正常返回 true；否则返回 false。</returns>
        public override bool Ping()
        {
            // This check does not contact the server; a failed call to an unreachable server
            // is reported as false.
            if (this.ServicePool == null)
            {
                return false;
            }
            string[] strNames;
            try
            {
                strNames = this.ServicePool.ValidateService();
            }
            catch (Exception)
            {
                return false;
            }
            if (strNames == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断当前对象与指定对象是否相等
        /// </summary>
        /// <param name="obj">要比较的指定对象</param>
        /// <returns>返回是否相等</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            return this.Equals(obj as TcpLinker);
        }

        /// <summary>
        /// Two linkers are equal when their RequestUrl matches, regardless of address or port.
        /// </summary>
        public bool Equals(TcpLinker linker)
        {
            if (ReferenceEquals(this, linker))
            {
                return true;
            }
            if (linker == null)
            {
                return false;
            }
            if (linker.RequestUrl != this.RequestUrl)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 返回当前对象的哈希码
        /// </summary>
        /// <returns>返回哈希码</returns>
        public override int GetHashCode()
        {
            // Hashes the same RequestUrl that Equals compares, keeping both consistent for
            // dictionary use.
            if (this.RequestUrl == null)
            {
                return 0;
            }
            return this.RequestUrl.GetHashCode();
        }

        /// <summary>
        /// 返回当前字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return base.RequestUrl;
        }
        #endregion
    }
}
