/*
 * Hands out Linker objects for map services from one shared instance, either directly or through a
 * cluster balancer. A port of 10000 or above marks a balancer. For those, a WCF IClusterService
 * channel is made from a ChannelFactory cached per URL and asked which app server to use, and a
 * ServicePool URL is built from the answer. Lower ports name the service pool itself. Single
 * Linkers are cached in Repository under that URL and reused. Array overloads try addresses in the
 * order from Utility.GetRandomOrderedNumbers until one succeeds. A user token can be bound to a
 * cached Linker so that later calls with it return that Linker.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using SuperMap.IS.ServiceInterface;

namespace SuperMap.IS.Web
{
    /// <summary>
    /// MapServer程序访问分发器。
    /// </summary>
    public class ClientAppBalancer : IDisposable
    {
        /// <summary>
        /// 获取或设置 MapServer 程序分发器实例。
        /// </summary>
        public static ClientAppBalancer Instance
        {
            // Returns the instance created during static initialisation unless a derived type has
            // replaced it.
            get { return s_instance; }
            // Only derived types can swap in another instance, since the constructor is protected
            // as well.
            protected set { s_instance = value; }
        }

        /// <summary>
        /// ClientAppBalancer对象的静态实例。
        /// </summary>
        private static ClientAppBalancer s_instance = new ClientAppBalancer();
        /// <summary>
        /// Send timeout in seconds, used by every overload that takes no timeout. The
        /// single-address ConnectRemoteService also uses it when given zero or less; the other
        /// timeout overloads pass their value on unchanged.
        /// </summary>
        private const int c_defaultTimeout = 10; //s

        //与发布了集群负载均衡器服务相连的客户通信通道
        //发布了Balancer服务的服务器，是集群服务，如果不是服务集群，可以看作是访问的Service服务池的IP和端口与balancer服务器的IP和端口一致
        /// ignore
        protected IClusterService AppBalancer;

        /// ignore
        protected string RemotedObjectUri;

        /// ignore
        protected readonly string BalancerService = "BalancerService";

        // 服务器端的应用程序服务池入口
        /// ignore
        protected readonly string ServicePoolService="ServicePool";

        /// ignore
        protected Dictionary<string, Linker> Repository = new Dictionary<string, Linker>();

	    /// <summary>
	    /// Guards Repository, m_bindedLinkerKeys and m_channelFactories, which all callers of the
	    /// shared Instance read and write.
	    /// </summary>
	    private readonly object m_lockTarget = new object();
        /// <summary>
        /// Maps a registered user token to the Repository key (the bound Linker's RequestUrl).
        /// RegisterUserToken fills it and the token overloads of ConnectRemoteService read it.
        /// </summary>
        private readonly Dictionary<string, string> m_bindedLinkerKeys = new Dictionary<string, string>();

        //Key是MapServiceUrl，用缓存的ChannelFactory可以提高效率
        private readonly Dictionary<string, ChannelFactory<IClusterService>> m_channelFactories =
            new Dictionary<string, ChannelFactory<IClusterService>>();

        /// ignore
        protected ClientAppBalancer()
        {

        }

        /// <summary>
        /// 从远程服务（管理器）获取一个可操作的Linker对象。
        /// </summary>
        /// <param name="protocol">服务访问协议类型。</param>
        /// <param name="address">待访问服务器的IP地址。</param>
        /// <param name="port">待访问服务器的服务端口。</param>
        /// <param name="mapName">待访问地图的名称。</param>
        /// <returns>一个可操作的Linker对象。</returns>
        public Linker ConnectRemoteService(RemotingProtocol protocol, string address, int port, string mapName)
        {
            // Forwards with the default timeout; the timeout overload decides from the port
            // whether to ask a balancer or connect directly.
            return ConnectRemoteService(protocol, address, port, mapName, c_defaultTimeout);
        }

        /// <summary>
        /// 从远程服务（管理器）获取一个可操作的Linker对象。
        /// </summary>
        /// <param name="protocol">服务访问协议类型。</param>
        /// <param name="addresses">待访问服务器的IP地址数组。</param>
        /// <param name="port">待访问服务器的服务端口。</param>
        /// <param name="mapName">待访问地图的名称。</param>
        /// <returns> 一个可操作的Linker对象。</returns>
        public Linker ConnectRemoteService(RemotingProtocol protocol, string[] addresses, int port, string mapName)
        {
            // Forwards with the default timeout to the array overload, which tries each address
            // until one yields a Linker.
            return ConnectRemoteService(protocol, addresses, port, mapName, c_defaultTimeout);
        }

        /// <summary>
        /// 从远程服务（管理器）获取Linker对象。
        /// </summary>
        /// <param name="protocol">服务访问协议类型。</param>
        /// <param name="address">待访问服务器的IP地址。</param>
        /// <param name="port">待访问服务器的服务端口。</param>
        /// <param name="mapName">待访问地图的名称。</param>
        /// <returns> Linker对象。</returns>
        public Linker[] ConnectRemoteServices(RemotingProtocol protocol, string address, int port, string mapName)
        {
            // Forwards with the default timeout. Unlike ConnectRemoteService, the result is a
            // fresh array of Linkers that is never cached.
            return ConnectRemoteServices(protocol, address, port, mapName, c_defaultTimeout);
        }

        /// <summary>
        /// 从远程服务（管理器）获取Linker对象。
        /// </summary>
        /// <param name="protocol">服务访问协议类型。</param>
        /// <param name="addresses">待访问服务器的IP地址。</param>
        /// <param name="port">待访问服务器的服务端口。</param>
        /// <param name="mapName">待访问地图的名称。</param>
        /// <returns> Linker对象。</returns>
        public Linker[] ConnectRemoteServices(RemotingProtocol protocol, string[] addresses, int port, string mapName)
        {

            // Forwards with the default timeout to the array overload, which stops at the first
            // address returning a non-null array.
            return ConnectRemoteServices(protocol, addresses, port, mapName, c_defaultTimeout);
        }

        /// <summary>
        /// 获取远程服务器上所有可用的地图。
        /// </summary>
        /// <param name="protocol">服务访问协议类型。</param>
        /// <param name="address">服务器的IP地址。</param>
        /// <param name="port">服务器的服务端口。</param>
        /// <returns> 远程服务器中可用的地图数组。</returns>
        public string[] GetRemoteMapList(RemotingProtocol protocol, string address, int port)
        {
        	// Forwards with the default timeout to the single-address map list lookup.
        	return GetRemoteMapList(protocol, address, port, c_defaultTimeout);
        }

        /// <summary>
        /// 获取远程服务器上所有可用的地图。
        /// </summary>
        /// <param name="protocol">服务访问协议类型。</param>
        /// <param name="addresses">服务器的IP地址。</param>
        /// <param name="port">服务器的服务端口。</param>
        /// <returns> 远程服务器中可用的地图数组。</returns>
        public string[] GetRemoteMapList(RemotingProtocol protocol,string[] addresses, int port)
        {
            // A null or empty array throws, whereas the single-address overload returns null for
            // an empty address.
            if (addresses == null || addresses.Length == 0)
                throw new ArgumentNullException(Resources.ClientAppBalancer_Des_ArguNullEx);

            // orders[i] picks which address is tried at step i, so the first server asked varies
            // between calls.
            int[] orders = Utility.GetRandomOrderedNumbers(addresses.Length);//负载均衡
            string[] Maps = null;
            for (int i = 0; i < addresses.Length; i++)//负载均衡
            {
                // An empty or null list moves on to the next address but is still kept, so if no
                // address yields maps the last attempt's value comes back. The first non-empty
                // list ends the search. Example: A gives an empty array and B gives {"World"}, so
                // the result is {"World"}.
                string[] maps = GetRemoteMapList(protocol,addresses[orders[i]], port);
                if (maps == null || maps.Length == 0)
                {
                    Maps = maps;
                    continue;
                }
                Maps = maps;
                break;
            }
            return Maps;
        }
        /// <summary>
        /// Makes a new channel from the cached factory on every call. The caller owns it and must
        /// Close it, or Abort it on failure, as every caller here does.
        /// </summary>
        private IClusterService GetClusterService(RemotingProtocol protocol, string hostandport, int sendTimeout)
        {
            ChannelFactory<IClusterService> channelFactory = GetChannelFactory(protocol, hostandport, sendTimeout);
            return channelFactory.CreateChannel();
        }

        private ChannelFactory<IClusterService> GetChannelFactory(RemotingProtocol protocol, string hostandport, int sendTimeout)
        {
            // Starts the rebuild count at zero.
            return GetChannelFactory(protocol, hostandport, sendTimeout, 0);
        }

        private ChannelFactory<IClusterService> GetChannelFactory(RemotingProtocol protocol, string hostandport, int sendTimeout, int retryTimes)
        {
            string serverUrl = string.Empty;
            bool isHttp = false;
            // Every protocol other than Http gets a net.tcp endpoint.
            switch (protocol)
            {
                case RemotingProtocol.Http:
                    isHttp = true;
                    serverUrl = "http://" + hostandport + "/" + BalancerService;
                    break;
                case RemotingProtocol.Tcp:
                    serverUrl = "net.tcp://" + hostandport + "/" + BalancerService;
                    break;
                default:
                    serverUrl = "net.tcp://" + hostandport + "/" + BalancerService;
                    break;
            }

            // Overwritten on every call, so it holds the balancer URL of the latest request.
            RemotedObjectUri = serverUrl;
            ChannelFactory<IClusterService> channelFactory;
            // The lookup and the inner re-check both run under the same reentrant lock, so each
            // URL gets at most one cached factory.
            lock (m_lockTarget)
            if (!m_channelFactories.TryGetValue(serverUrl, out channelFactory))
            {
                lock (m_lockTarget)
                {
                    if (!m_channelFactories.TryGetValue(serverUrl, out channelFactory))
                    {
                        // Bindings use no security and the caller's send timeout in seconds. The
                        // timeout is fixed when the factory is first made, so a later call for the
                        // same URL with another timeout reuses the first factory and its timeout.
                        var endPoint = new EndpointAddress(serverUrl);
                        if (isHttp)
                        {
                            var httpBinding = new BasicHttpBinding();
                            httpBinding.Security.Mode = BasicHttpSecurityMode.None;
                            httpBinding.SendTimeout = TimeSpan.FromSeconds(sendTimeout);
                            channelFactory = new ChannelFactory<IClusterService>(httpBinding, endPoint);
                        }
                        else
                        {
                            var netTcpBinding = new NetTcpBinding();
                            netTcpBinding.Security.Mode = SecurityMode.None;
                            netTcpBinding.SendTimeout = TimeSpan.FromSeconds(sendTimeout);
                            // The TCP binding also raises its connection limit to 1024.
                            netTcpBinding.MaxConnections = 1024;
                            channelFactory = new ChannelFactory<IClusterService>(netTcpBinding, endPoint);
                        }
                        m_channelFactories.Add(serverUrl, channelFactory);
                    }

                }
            }
            // A factory that is Created, Opening or Opened is returned. A Closing, Closed or
            // Faulted one is dropped from the cache and rebuilt through recursion. Once retryTimes
            // reaches 3 the factory is returned whatever its state, which ends the recursion.
            if (retryTimes >= 3 || channelFactory.State == CommunicationState.Created || channelFactory.State == CommunicationState.Opening || channelFactory.State == CommunicationState.Opened)
            {
                return channelFactory;
            }
            else
            {
                lock (m_lockTarget)
                {
                    // Removing the stale entry lets the recursive call create and cache a new
                    // factory for the URL.
                    m_channelFactories.Remove(serverUrl);
                }
                return GetChannelFactory(protocol, hostandport, sendTimeout, retryTimes + 1);
            }
        }

        /// <summary>
        /// With no token, or a token that is not bound, this connects by address as usual. Below
        /// port 10000 the bound Linker is returned without contacting any server. For a balancer
        /// port, the bound Linker is kept only while the balancer still lists a node with the same
        /// RequestUrl.
        /// </summary>
        internal Linker ConnectRemoteService(RemotingProtocol protocol, string address, int port, string mapName,
            string registeredUserToken, int sendTimeout)
        {
            if (string.IsNullOrEmpty(registeredUserToken)) 
                return ConnectRemoteService(protocol, address, port, mapName, sendTimeout);

            string bindedLinkerKey;
            bool binded;
            lock (m_lockTarget)
                binded = m_bindedLinkerKeys.TryGetValue(registeredUserToken, out bindedLinkerKey);
            if (!binded) 
                return ConnectRemoteService(protocol, address, port, mapName, sendTimeout);

            Linker linker;
            lock (m_lockTarget)
                linker = Repository[bindedLinkerKey];
            System.Diagnostics.Trace.Assert(linker != null);
            if (port >= 10000)
            {
                // Asks the balancer for every node serving mapName and compares by RequestUrl. A
                // null list, meaning the balancer failed or listed nothing, returns null rather
                // than the bound Linker.
                Linker[] linkers = ConnectRemoteServices(protocol, address, port, mapName, sendTimeout);
                if (linkers == null) 
                    return null;
                foreach (var item in linkers)
                {
                    System.Diagnostics.Trace.Assert(item != null);
                    if (linker.RequestUrl == item.RequestUrl)
                        return linker;
                }
                // The bound node is no longer listed, so a node is chosen anew. The token binding
                // itself is left unchanged.
                return ConnectRemoteService(protocol, address, port, mapName, sendTimeout);
            }
            return linker;
        }

        internal Linker ConnectRemoteService(RemotingProtocol protocol, string address, int port, string mapName, string registeredUserToken)
        {
            // Forwards with the default timeout.
            return ConnectRemoteService(protocol, address, port, mapName, registeredUserToken, c_defaultTimeout);
        }

        /// <summary>
        /// Tries each address through the token overload in the order from
        /// Utility.GetRandomOrderedNumbers. Any exception for one address is swallowed and the next
        /// is tried; null means no address gave a Linker.
        /// </summary>
        internal Linker ConnectRemoteService(RemotingProtocol protocol, string[] addresses, int port, string mapName, string registeredUserToken,int sendTimeout)
        {
            if(addresses==null||addresses.Length==0)
                throw new ArgumentNullException("addresses");

            int[] orders = Utility.GetRandomOrderedNumbers(addresses.Length);//负载均衡
            for (int i = 0; i < addresses.Length; i++)//负载均衡
            {
                try
                {
                    Linker linker = ConnectRemoteService(protocol,addresses[orders[i]], port, mapName, registeredUserToken, sendTimeout);
                    if (linker != null)
                        return linker;
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        internal Linker ConnectRemoteService(RemotingProtocol protocol, string[] addresses, int port, string mapName, string registeredUserToken)
        {
            // Forwards with the default timeout.
            return ConnectRemoteService(protocol, addresses, port, mapName, registeredUserToken, c_defaultTimeout);
        }

        /// <summary>
        /// Binds a token to a Linker already cached in Repository under its RequestUrl. Binding the
        /// same pair again does nothing. Binding the token to another cached Linker replaces the
        /// old binding.
        /// </summary>
        internal void RegisterUserToken(string userTokenToRegister, Linker linkerToBind)
        {
            if (string.IsNullOrEmpty(userTokenToRegister)) 
                throw new ArgumentNullException("userTokenToRegister");
            if (linkerToBind == null) 
                throw new ArgumentNullException("linkerToBind");
            if (string.IsNullOrEmpty(linkerToBind.RequestUrl)) 
                throw new ArgumentException("the linkerToBind.RequestUrl is empty", "linkerToBind");
            
            lock (m_lockTarget)
            {
                string existedBindedLinkerKey;
                if (m_bindedLinkerKeys.TryGetValue(userTokenToRegister, out existedBindedLinkerKey) &&
                    existedBindedLinkerKey == linkerToBind.RequestUrl)
                    return;

                // The key must already be present, because the token overloads read
                // Repository[key] without checking.
                string linkerKey = linkerToBind.RequestUrl;
                if (!Repository.ContainsKey(linkerKey)) 
                    throw new ArgumentException("linkerToBind");
                m_bindedLinkerKeys[userTokenToRegister] = linkerKey;
            }
        }

        /// <summary>
        /// A null or empty token throws; a token that was never registered is ignored.
        /// </summary>
        internal void UnRegisterUserToken(string registeredUserToken)
        {
            if (string.IsNullOrEmpty(registeredUserToken)) 
                throw new ArgumentNullException("registeredUserToken");
            lock (m_lockTarget)
            {
                if (!m_bindedLinkerKeys.ContainsKey(registeredUserToken)) 
                    return;
                m_bindedLinkerKeys.Remove(registeredUserToken);
            }
        }

        /// <summary>
        /// 远程连接服务器
        /// </summary>
        /// <param name="protocol">服务访问协议类型。</param>
        /// <param name="address">待访问服务器的IP地址。</param>
        /// <param name="port">待访问服务器的服务端口。</param>
        /// <param name="mapName">待访问地图的名称。</param>
        /// <param name="sendTimeout">读取响应消息的时间间隔，单位为秒，小于0时采用系统默认值10秒。</param>
        /// <returns> 一个可操作的Linker对象。</returns>
        public Linker ConnectRemoteService(RemotingProtocol protocol, string address, int port, string mapName, int sendTimeout)
        {
            // An empty address gives null rather than an exception, so the array overload simply
            // moves on to the next address.
            if (string.IsNullOrEmpty(address))
                return null;

            // A null mapName is sent to the balancer as an empty string.
            if (mapName == null)
            {
                mapName = string.Empty;
            }

            string ip;
            int mapAppPort;
            string mapAppServerHostAndPort = string.Empty;
            string balancerHostAndPort = string.Empty;
            balancerHostAndPort = address + ":" + port;
            // Zero or negative timeouts become the 10-second default before any factory is built.
            if (sendTimeout <= 0)
                sendTimeout = c_defaultTimeout;

            // Port 10000 or above: address:port is a balancer, asked which app server hosts
            // mapName. Otherwise address:port is the service pool itself.
            if (port >= 10000)
            {
                MapAppLinker info = null;
                IClusterService clusterService = GetClusterService(protocol, balancerHostAndPort, sendTimeout);
                try
                {
                    // Close releases the channel after a reply. Communication and timeout errors
                    // are absorbed with Abort, which leaves info null, so the method returns null.
                    // Any other exception is rethrown after Abort.
                    info = clusterService.GetMapAppLinker(mapName);
                    ((ICommunicationObject)clusterService).Close();
                }
                catch (CommunicationException)
                {
                    ((ICommunicationObject)clusterService).Abort();
                }
                catch (TimeoutException)
                {
                    ((ICommunicationObject)clusterService).Abort();
                }
                catch (Exception)
                {
                    ((ICommunicationObject)clusterService).Abort();
                    throw;
                }
                if (info != null)
                {
                    ip = info.AppServerIP;
                    mapAppPort = info.AppServerPort;
                    // Example: a reply with AppServerIP "host" and AppServerPort 8000 gives
                    // "host:8000".
                    mapAppServerHostAndPort = info.AppServerIP + ":" + info.AppServerPort;
                }
                else
                    return null;
            }
            else
            {
                ip = address;
                mapAppPort = port;
                mapAppServerHostAndPort = balancerHostAndPort;
            }
            //将服务池地址作为键储存到字典中

            string serviceLoc;
            switch (protocol)
            {
                case RemotingProtocol.Http:
                    serviceLoc = "http://" + mapAppServerHostAndPort + "/" + ServicePoolService;
                    break;
                case RemotingProtocol.Tcp:
                    serviceLoc = "tcp://" + mapAppServerHostAndPort + "/" + ServicePoolService;
                    break;
                default:
                    serviceLoc = "tcp://" + mapAppServerHostAndPort + "/" + ServicePoolService;
                    break;
            }

            // The full URL, not host:port, becomes the Repository key, so one server reached over
            // Http and over Tcp gets two entries.
            mapAppServerHostAndPort = serviceLoc;

            // Lookup and insert share one lock, so concurrent callers for the same URL receive the
            // same Linker.
            lock (m_lockTarget)
            {
                if (Repository.ContainsKey(mapAppServerHostAndPort))
                    return Repository[mapAppServerHostAndPort];

                Linker linker;
                switch (protocol)
                {

                    case RemotingProtocol.Http:
                        linker = HttpLinker.Create(serviceLoc);
                        break;
                    case RemotingProtocol.Tcp:
                        // TcpLinker also receives the resolved ip and port as separate values.
                        linker = TcpLinker.Create(serviceLoc, ip, mapAppPort);
                        break;
                    default:
                        linker = TcpLinker.Create(serviceLoc, ip, mapAppPort);
                        break;
                }

                Repository.Add(mapAppServerHostAndPort, linker);
                return linker;
            }
        }

        /// <summary>
        /// 远程连接服务器
        /// </summary>
        /// <param name="protocol">服务访问协议类型。</param>
        /// <param name="addresses">待访问服务器的IP地址。</param>
        /// <param name="port">待访问服务器的服务端口。</param>
        /// <param name="mapName">待访问地图的名称。</param>
        /// <param name="sendTimeout">读取响应消息的时间间隔，单位为秒，小于0时采用系统默认值10秒。</param>
        /// <returns> 一个可操作的Linker对象。</returns>
        public Linker ConnectRemoteService(RemotingProtocol protocol, string[] addresses, int port, string mapName, int sendTimeout)
        {
            // A null or empty array throws, while an empty single address only yields null.
            if (addresses == null || addresses.Length == 0)
                throw new ArgumentNullException("addresses");

            #region 数组随机切换方式：

            // The first non-null Linker wins, and null means every address failed. Exceptions
            // other than communication and timeout errors from the balancer call are not caught
            // here.
            int[] orders = Utility.GetRandomOrderedNumbers(addresses.Length);//负载均衡
            for (int i = 0; i < addresses.Length; i++)//负载均衡
            {
                Linker linker = ConnectRemoteService(protocol, addresses[orders[i]], port, mapName, sendTimeout);
                if (linker != null)
                {
                    return linker;
                }
            }

            #endregion

            return null;
        }

        /// <summary>
        /// 获取远程服务器地图
        /// </summary>
        /// <param name="protocol">服务访问协议类型。</param>
        /// <param name="address">待访问服务器的IP地址。</param>
        /// <param name="port">待访问服务器的服务端口。</param>
        /// <param name="mapName">待访问地图的名称。</param>
        /// <param name="sendTimeout">读取响应消息的时间间隔，单位为秒，小于0时采用系统默认值10秒。</param>
        /// <returns> Linker对象。</returns>
        public Linker[] ConnectRemoteServices(RemotingProtocol protocol, string address, int port, string mapName, int sendTimeout)
        {
            // Builds a new Linker for every node on each call and never stores them in Repository.
            // The timeout is passed on as given, with no default applied.
            if (address == null || address.Length == 0)
                throw new ArgumentNullException(Resources.ClientAppBalancer_Des_ArguNullEx);

            string[] ips;
            int[] mapAppPorts;
            string[] mapAppServerHostsAndPorts;
            string balancerHostAndPort = string.Empty;
            balancerHostAndPort = address + ":" + port;
            if (port >= 10000)
            {
                MapAppLinker[] infos = null;
                IClusterService clusterService = GetClusterService(protocol, balancerHostAndPort, sendTimeout);
                try
                {
                    // ListMapAppLinker returns every node for mapName, with failures handled as in
                    // the single-node path. A null or empty node list makes the method return
                    // null.
                    infos = clusterService.ListMapAppLinker(mapName);//获取集群后台管理的mapname地图的节点
                    ((ICommunicationObject)clusterService).Close();
                }
                catch (CommunicationException)
                {
                    ((ICommunicationObject)clusterService).Abort();
                }
                catch (TimeoutException)
                {
                    ((ICommunicationObject)clusterService).Abort();
                }
                catch (Exception)
                {
                    ((ICommunicationObject)clusterService).Abort();
                    throw;
                }
                if (infos != null && infos.Length > 0)
                {
                    ips = new string[infos.Length];
                    mapAppPorts = new int[infos.Length];
                    mapAppServerHostsAndPorts = new string[infos.Length];
                    for (int i = 0; i < infos.Length; i++)
                    {
                        ips[i] = infos[i].AppServerIP;
                        mapAppPorts[i] = infos[i].AppServerPort;
                        // The port is formatted with the invariant culture, so the host:port text
                        // does not depend on the server's locale.
                        mapAppServerHostsAndPorts[i] = infos[i].AppServerIP + ":" + Convert.ToString(infos[i].AppServerPort, System.Globalization.NumberFormatInfo.InvariantInfo);
                    }
                }
                else
                    return null;
            }
            else
            {
                ips = new string[] { address };
                mapAppPorts = new int[] { port };
                mapAppServerHostsAndPorts = new string[] { balancerHostAndPort };
            }
            lock (m_lockTarget)
            {
                // clients[i] follows the order of the balancer's reply; a direct port yields
                // exactly one Linker.
                var clients = new Linker[mapAppServerHostsAndPorts.Length];
                for (int i = 0; i < mapAppServerHostsAndPorts.Length; i++)
                {
                    //将服务池地址作为键储存到字典中
                    string serviceLoc;
                    switch (protocol)
                    {
                        case RemotingProtocol.Http:
                            serviceLoc = "http://" + mapAppServerHostsAndPorts[i] + "/" + ServicePoolService;

                            clients[i] = HttpLinker.Create(serviceLoc);
                            break;
                        case RemotingProtocol.Tcp:
                            serviceLoc = "tcp://" + mapAppServerHostsAndPorts[i] + "/" + ServicePoolService;

                            clients[i] = TcpLinker.Create(serviceLoc, ips[i], mapAppPorts[i]);
                            break;
                        default:
                            serviceLoc = "tcp://" + mapAppServerHostsAndPorts[i] + "/" + ServicePoolService;

                            clients[i] = TcpLinker.Create(serviceLoc, ips[i], mapAppPorts[i]);
                            break;
                    }
                }
                return clients;
            }
        }

        /// <summary>
        /// 远程连接服务器
        /// </summary>
        /// <param name="protocol">服务访问协议类型。</param>
        /// <param name="addresses">待访问服务器的IP地址。</param>
        /// <param name="port">待访问服务器的服务端口。</param>
        /// <param name="mapName">待访问地图的名称。</param>
        /// <param name="sendTimeout">读取响应消息的时间间隔，单位为秒，小于0时采用系统默认值10秒。</param>
        /// <returns> Linker对象。</returns>
        public Linker[] ConnectRemoteServices(RemotingProtocol protocol, string[] addresses, int port, string mapName, int sendTimeout)
        {
            if (addresses == null || addresses.Length == 0)
                throw new ArgumentNullException(Resources.ClientAppBalancer_Des_ArguNullEx);

            // The first address whose call returns a non-null array ends the search; null means
            // none answered.
            int[] orders = Utility.GetRandomOrderedNumbers(addresses.Length);//负载均衡

            Linker[] linkers = null;
            for (int i = 0; i < addresses.Length; i++)//负载均衡
            {
                linkers = ConnectRemoteServices(protocol, addresses[orders[i]], port, mapName, sendTimeout);
                if (linkers == null)
                {
                    continue;
                }
                break;
            }
            return linkers;
        }

        /// <summary>
        /// 获取远程服务器上所有可用的地图
        /// </summary>
        /// <param name="protocol">服务访问协议类型。</param>
        /// <param name="address">服务器的IP地址。</param>
        /// <param name="port">服务器的服务端口。</param>
        /// <param name="sendTimeout">读取响应消息的时间间隔，单位为秒，小于0时采用系统默认值10秒。</param>
        /// <returns> 远程服务器中可用的地图数组。</returns>
        public string[] GetRemoteMapList(RemotingProtocol protocol, string address, int port, int sendTimeout)
        {
            // Balancer ports ask GetClusterServerInfo. Lower ports connect through
            // ConnectRemoteService with an empty map name and read Linker.MapNames, which also
            // caches that Linker in Repository. An empty address returns null.
            string[] mapNames = null;
            if (address == null || address.Length == 0)
                return null;

            string balancerHostAndPort = address + ":" + port;
            if (port >= 10000)
            {
                IClusterService clusterService = GetClusterService(protocol, balancerHostAndPort, sendTimeout);
                try
                {
                    // Failure handling matches the other balancer calls: communication and timeout
                    // errors leave mapNames null, and anything else is rethrown.
                    mapNames = clusterService.GetClusterServerInfo();
                    ((ICommunicationObject)clusterService).Close();
                }
                catch (CommunicationException)
                {
                    ((ICommunicationObject)clusterService).Abort();
                }
                catch (TimeoutException)
                {
                    ((ICommunicationObject)clusterService).Abort();
                }
                catch (Exception)
                {
                    ((ICommunicationObject)clusterService).Abort();
                    throw;
                }
            }
            else
            {
                var linker = ConnectRemoteService(protocol, address, port, string.Empty, sendTimeout);
                if (linker != null)
                {
                    mapNames = linker.MapNames;
                }
            }
            // Failed calls and servers with no maps both end here as an empty array.
            if (mapNames == null)
                mapNames = new string[0];
            return mapNames;
        }

        /// <summary>
        /// 获取远程服务器上所有可用的地图
        /// </summary>
        /// <param name="protocol">服务访问协议类型。</param>
        /// <param name="addresses">服务器的IP地址。</param>
        /// <param name="port">服务器的服务端口。</param>
        /// <param name="sendTimeout">读取响应消息的时间间隔，单位为秒，小于0时采用系统默认值10秒。</param>
        /// <returns> 远程服务器中可用的地图数组。</returns>
        public string[] GetRemoteMapList(RemotingProtocol protocol, string[] addresses, int port, int sendTimeout)
        {
            // Same search as the default-timeout array overload, with the timeout passed through
            // to each address.
            if (addresses == null || addresses.Length == 0)
                throw new ArgumentNullException(Resources.ClientAppBalancer_Des_ArguNullEx);

            int[] orders = Utility.GetRandomOrderedNumbers(addresses.Length);//负载均衡
            string[] Maps = null;
            for (int i = 0; i < addresses.Length; i++)//负载均衡
            {
                string[] maps = GetRemoteMapList(protocol, addresses[orders[i]], port, sendTimeout);
                if (maps == null || maps.Length == 0)
                {
                    Maps = maps;
                    continue;
                }
                Maps = maps;
                break;
            }
            return Maps;
        }

        /// <summary>
        /// Closes every cached channel factory and aborts any whose Close throws. The entries stay
        /// in the dictionary, and the shared Instance keeps pointing to this object.
        /// </summary>
        void IDisposable.Dispose()
        {
            foreach (var pair in m_channelFactories)
            {
                try
                {
                    pair.Value.Close();
                }
                catch
                {
                    pair.Value.Abort();
                }
            }
        }
    }
}
