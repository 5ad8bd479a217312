/*
 * Acts as the client-side entry point for map browsing, querying, measuring, editing and analysis
 * on a remote map server reached over .NET remoting TCP. Nearly every public call follows the same
 * path. It reads the current MapParam from the session container, or fetches a server default. It
 * picks a remote service proxy through a TcpLinker cached under a key built from map name and user
 * token. It makes the remote call, then writes the returned map state back into the session and
 * the history lists. Ports of 10000 or above switch to a balancer-driven path in which several
 * linkers can serve one map, and some operations are broadcast to all of them. Most calls turn
 * RemotingException into null, false, -1 or -1000, while connection failures from GetTcpLinker
 * surface as ServerException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SuperMap.IS.Utility;
using SuperMap.IS.Web;
using System.Runtime.Remoting.Channels;
using SuperMap.IS.ServiceInterface;
using System.Globalization;
using System.Runtime.Remoting;
using System.Runtime.Serialization;
using System.Web.Caching;

namespace SuperMap.IS.Web
{
	/// <summary>
	/// 该类对应地图浏览和编辑功能，通过该类可以进行地图浏览、还原、恢复、放大、缩小、平移、漫游、量算、地图导航、查询分析、空间分析等功能。
    /// <para>
    /// 作用：用于地图的浏览，查询，量算，对地图进行放大，缩小，平移，漫游，分析等操作。
    /// </para>
	/// </summary>
	public class TcpMap : IMap
	{
		// 服务名称，由iSer后台静态设置，其他应用程序不应使用它们
		protected static readonly string RemoteMapServiceObject;
		/// <summary>
		/// Holds a remote object name; the static constructor fills them. Each one equals an
		/// interface name minus its leading letter, which is how GetRemoteService derives object
		/// URIs.
		/// </summary>
		protected static readonly string RemoteDataServiceObject;
		protected static readonly string RemoteSpatialAnalystServiceObject;
		protected static readonly string RemoteNetworkAnalystServiceObject;
        protected static readonly string RemoteCustomServiceObject;
        protected static readonly string RemoteAppServiceObject;
        protected static readonly string RemoteMetadataServiceObject;
        protected static readonly string RemoteAnalyst3DServiceObject;
        protected static readonly string RemoteCoordTransformationServiceObject;
        protected static readonly string RemoteGridAnalystServiceObject;

		// 当前的MapParam 和MapImage的键
		private string m_sessionKey = "SMISMapSessionKey";
		/// <summary>
		/// Session keys for the map parameter, the two history lists and the linker dictionary.
		/// Before the first SessionKey assignment these defaults have no prefix; the setter
		/// rebuilds all four as SessionKey plus suffix.
		/// </summary>
		private string m_mapParamSessionKey = "_SMMapParam";
		private string m_historyListSessionKey = "_SMHistoryList";
		private string m_keepHistoryListSessionKey = "_SMKeepHistoryList";
        private string m_linkersSessionKey = "_SMLinkers";

		/// <summary>
		/// Cached copy of the session's current MapParam so repeated reads skip the container
		/// lookup. SessionContainer and SessionKey reset it to null so the next read reloads from
		/// the new location.
		/// </summary>
		private SuperMap.IS.Utility.MapParam m_currentMapParam;
		/// <summary>
		/// Any IDictionary, typically ASP.NET session state. It holds the map param, both history
		/// lists and the linker dictionary. When it is null, history is off and map state lives
		/// only in m_currentMapParam.
		/// </summary>
		private IDictionary m_sessionContainer;
		/// <summary>
		/// Capacity used when the history lists are created in the session. HistoryLength keeps it
		/// aligned with the live list's MaxLength.
		/// </summary>
		private int m_historyMaxLength;
		/// <summary>
		/// Back/forward list driven by ViewPrevious and ViewNext. It receives only results that
		/// carry an image, via AddMapImageToHistory.
		/// </summary>
		private HistoryList m_historyList;
        /// <summary>
        /// Second list that receives every saved MapImage, with or without an image.
        /// GetLastMapParam reads it to recover the last state per map name.
        /// </summary>
        private HistoryList m_keepHistoryList;
		/// <summary>
		/// Last result passed to SaveValidMapImage. SaveStatusToHistory pushes it into history by
		/// hand, and ViewPrevious/ViewNext clear it.
		/// </summary>
		private MapImage m_currentMapImage;

        /// <summary>
        /// Linker chosen by the most recent GetTcpLinker call, whether it was cached or newly
        /// connected. CheckUserTokenToRegisterLinker binds a user token to this server.
        /// </summary>
        private TcpLinker m_linker;
        /// <summary>
        /// Linker cache keyed by the strings GetTcpLinker builds. It is bound lazily to the session
        /// entry under m_linkersSessionKey, or held per instance without a container.
        /// </summary>
        private SerializableTcpLinkerDictionary<string, TcpLinker> m_linkers;

		/// <summary>
		/// Set by the single-string constructor when the address has no comma. Every connect call
		/// tests this before m_addresses, so at most one of the two is used.
		/// </summary>
		private string m_address;
		/// <summary>
		/// Address list for multi-address setups, filled from a comma-separated string or from an
		/// array constructor. Entries are trimmed.
		/// </summary>
		private string[] m_addresses;
		private static readonly Highlight s_notHighlight;

		/// <summary>
		/// TCP port of the server. Besides connecting, it selects the mode: 10000 and above takes
		/// the balancer and cluster branches throughout the class.
		/// </summary>
		private int m_port;

		private const string c_splitWord = ",";
		/// <summary>
		/// Prefix for process-wide HttpRuntime.Cache keys. It is built as "SMTcpMap_" plus
		/// address(es), ":" and port, e.g. "SMTcpMap_hostA,hostB:8600". Every instance pointing at
		/// the same endpoint therefore shares cached map names and default params.
		/// </summary>
		private string m_preKey = "SMTcpMap_";
		/// <summary>
		/// When true, SaveValidMapImage adds each result to history automatically. When false, only
		/// SaveStatusToHistory adds entries.
		/// </summary>
		private bool m_autoSaveHistory = true;

		/// <summary>
		/// Fills the service names and the shared no-highlight object once per AppDomain, before
		/// any instance exists.
		/// </summary>
		static TcpMap()
		{
			// 初始化静态字段
			RemoteMapServiceObject = "MapService";
			RemoteDataServiceObject = "DataService";
			RemoteSpatialAnalystServiceObject = "SpatialAnalystService";
			RemoteNetworkAnalystServiceObject = "NetworkAnalystService";
            RemoteCustomServiceObject = "CustomService";
            RemoteAppServiceObject = "SpatialServer";
            RemoteMetadataServiceObject = "MetadataService";
            RemoteAnalyst3DServiceObject = "Analyst3DService";
            RemoteCoordTransformationServiceObject = "CoordTransformationService";
            RemoteGridAnalystServiceObject = "GridAnalystService";

			// Built once and shared by all instances, so code paths that receive it must only read
			// it.
			s_notHighlight = new Highlight();
			s_notHighlight.HighlightResult = false;
		}

        /// <summary>
        /// Leaves address and port unset (port 0, non-cluster) and m_preKey at its bare prefix. It
        /// exists for derived types that set state themselves.
        /// </summary>
        protected TcpMap()
        {
        }

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="linker">已经连接的linker</param>
		protected TcpMap(TcpLinker linker)
			: this(linker.ServerAddress, linker.ServerPort)
		{
            // Chains to the (address, port) constructor so the cache prefix comes from the
            // linker's endpoint. The linker becomes m_linker but is not put into Linkers, so the
            // first GetTcpLinker call still connects and overwrites m_linker.
            m_linker = linker;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="address">ISS的TCP监听地址</param>
		/// <param name="port">ISS的TCP监听端口</param>
		protected TcpMap(string address, int port)
            : this(address, port, null)
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="address">ISS的监听地址，多个地址之间用逗号分隔</param>
		/// <param name="port">ISS的TCP监听端口</param>
        /// <param name="sessionContainer">会话状态容器</param>
        protected TcpMap(string address, int port, IDictionary sessionContainer)
		{
			// A comma marks a list. The string is split, empty pieces between adjacent commas are
			// dropped and each piece is trimmed, e.g. "hostA, hostB," gives ["hostA","hostB"].
			if (address.Contains(c_splitWord))
			{
                string[] addAr = address.Split(new string[] { c_splitWord }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < addAr.Length; i++)
                {
                    addAr[i] = addAr[i].Trim();
                }
                m_addresses = addAr;
			}
			else
			{
				// Without a comma the address is stored untrimmed as the single target.
				m_address = address;
			}

			m_port = port;

            m_sessionContainer = sessionContainer;

			// The cache prefix uses whichever address form was stored. A list is rejoined with a
			// bare comma, so "hostA, hostB" and "hostA,hostB" share cache entries.
			if (!string.IsNullOrEmpty(m_address))
			{
				m_preKey += m_address;
			}
			else if (m_addresses != null)
			{
				m_preKey += string.Join(c_splitWord, m_addresses);
			}

			// The port closes the prefix, e.g. "SMTcpMap_hostA:8600". Two instances differing only
			// in port therefore never share cached map names.
			m_preKey += ":" + m_port;
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="addresses">ISS的TCP监听地址数组</param>
		/// <param name="port">ISS的TCP监听端口</param>
        protected TcpMap(string[] addresses, int port)
            : this(addresses, port, null)
		{
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="addresses">ISS的TCP监听地址数组</param>
		/// <param name="port">ISS的TCP监听端口</param>
        /// <param name="sessionContainer">会话状态容器</param>
        protected TcpMap(string[] addresses, int port, IDictionary sessionContainer)
		{
            // Trims the caller's array elements in place and keeps a reference to that same array
            // rather than a new one.
            for (int i = 0; i < addresses.Length; i++)
            {
                addresses[i] = addresses[i].Trim();
            }
            m_addresses = addresses;

			m_port = port;

            m_sessionContainer = sessionContainer;

			// m_address is never set by this constructor, so only the join branch can run here. It
			// is kept parallel to the string constructor.
			if (!string.IsNullOrEmpty(m_address))
			{
				m_preKey += m_address;
			}
			else if (m_addresses != null)
			{
				m_preKey += string.Join(c_splitWord, m_addresses);
			}

			m_preKey += ":" + m_port;
		}

		/// <summary>
		/// 已重载，构造一个 SuperMap.IS.Web.TcpMap 的实例。
		/// </summary>
		/// <param name="address">ISS服务的TCP监听地址</param>
		/// <param name="port">ISS服务的TCP监听端口</param>
		/// <param name="sessionContainer">会话状态容器</param>
		public static TcpMap Create(string address, int port, IDictionary sessionContainer)
		{
			// Returns null instead of throwing for a null or empty address, so callers must check
			// the result.
			if (string.IsNullOrEmpty(address))
			{
				return null;
			}

			return new TcpMap(address, port, sessionContainer);
		}

		/// <summary>
		/// 已重载，构造一个 SuperMap.IS.Web.TcpMap 的实例。
		/// </summary>
		/// <param name="address">ISS服务的TCP监听地址</param>
		/// <param name="port">ISS服务的TCP监听端口</param>
		public static TcpMap Create(string address, int port)
		{
			// Same as the three-argument form with no session container, which means no history
			// and no shared linker cache.
			return Create(address, port, null);
		}
		/// <summary>
		/// 已重载，构造一个 SuperMap.IS.Web.TcpMap 的实例。
		/// </summary>
		/// <param name="addresses">ISS服务的TCP监听地址数组</param>
		/// <param name="port">ISS服务的TCP监听端口</param>
		/// <param name="sessionContainer">会话状态容器</param>
		public static TcpMap Create(string[] addresses, int port, IDictionary sessionContainer)
		{
			// A null or empty array yields null. A non-empty array with blank entries is still
			// accepted.
			if (addresses == null || addresses.Length == 0)
			{
				return null;
			}

			return new TcpMap(addresses, port, sessionContainer);
		}

		/// <summary>
		/// 已重载，构造一个 SuperMap.IS.Web.TcpMap 的实例。
		/// </summary>
		/// <param name="addresses">ISS服务的TCP监听地址数组</param>
		/// <param name="port">ISS服务的TCP监听端口</param>
		public static TcpMap Create(string[] addresses, int port)
		{
			return Create(addresses, port, null);
		}

        /// <summary>
        /// Wraps an already-connected linker. Reached only from inside the assembly.
        /// </summary>
        internal static TcpMap Create(TcpLinker tcpLinker)
        {
            return new TcpMap(tcpLinker);
        }

		#region IMap成员实现

		/// <summary>
		/// 获取或设置是否自动将地图状态保存到历史记录中。
		/// </summary>
		public bool AutoSaveHistory
		{
			get
			{
				return m_autoSaveHistory;
			}
			set
			{
				m_autoSaveHistory = value;
			}
		}

		/// <summary>
		/// 获取或设置使用TcpMap的应用程序有关的会话状态容器。
		/// </summary>
		public IDictionary SessionContainer
		{
			get
			{
				return m_sessionContainer;
			}
			set
			{
                // Only a real change to another container resets state. Assigning the same
                // container keeps the cached param and linkers.
                if (m_sessionContainer != value)
                {
                    m_sessionContainer = value;
                    // Setting null keeps the cached MapParam and linker dictionary in memory, so
                    // the instance continues with its last state.
                    if (m_sessionContainer != null)
                    {
                        // Clearing these forces GetMapParamFromSession and Linkers to reload from
                        // the new container on next use. m_historyList and m_keepHistoryList are
                        // left as they are.
                        m_currentMapParam = null;
                        m_linkers = null;
                    }
                }
			}
		}

		/// <summary>
		/// 获取或设置存放 TcpMap 会话信息的键名。
		/// </summary>
		public string SessionKey
		{
			get
			{
				return m_sessionKey;
			}
			set
			{
                // Setting SessionKey to "A" gives "A_SMMapParam", "A_SMHistoryList",
                // "A_SMKeepHistoryList" and "A_SMLinkers". Several TcpMap instances can thus keep
                // separate state in one session.
                if (m_sessionKey != value)
                {
                    m_sessionKey = value;
                    // All four keys change together so param, history and linker entries always
                    // share one prefix.
                    m_mapParamSessionKey = value + "_SMMapParam";
                    m_historyListSessionKey = value + "_SMHistoryList";
                    m_keepHistoryListSessionKey = value + "_SMKeepHistoryList";
                    m_linkersSessionKey = value + "_SMLinkers";
                    m_currentMapParam = null;
                    m_linkers = null;
                }
			}
		}

		/// <summary>
		/// 记录历史的长度。
		/// </summary>
		public int HistoryLength
		{
			// Reading goes through HistoryList, which may create and store a new list in the
			// session as a side effect when a container is set.
			get
			{
				// A live list's MaxLength wins over the stored field, so the value reflects what
				// the session list actually uses.
				if (HistoryList != null)
				{
					m_historyMaxLength = HistoryList.MaxLength;
				}
				return m_historyMaxLength;
			}
			set
			{
				// Updates the live list when one exists and always stores the value for lists
				// created later.
				if (HistoryList != null)
				{
					HistoryList.MaxLength = value;
				}
				m_historyMaxLength = value;
			}
		}

		/// <summary>
		/// Lazy accessor. While no container is set it stays null and retries CreateHistoryList on
		/// every access.
		/// </summary>
		private HistoryList HistoryList
		{
			get
			{
				if (m_historyList == null)
				{
					CreateHistoryList();
				}
				return m_historyList;
			}
		}

        /// <summary>
        /// Lazy accessor for the keep-history list, with the same retry-while-null behaviour as
        /// HistoryList.
        /// </summary>
        private HistoryList KeepHistoryList
        {
            get
            {
                if (m_keepHistoryList == null)
                {
                    CreateKeepHistoryList();
                }
                return m_keepHistoryList;
            }
        }

        /// <summary>
        /// Returns the linker cache. With a container, the dictionary lives in the session so
        /// linkers picked in one request are reused by later TcpMap instances of the same session.
        /// </summary>
        private Dictionary<string, TcpLinker> Linkers
        {
            get
            {
                if (m_linkers == null)
                {
                    if (m_sessionContainer != null)
                    {
                        // A non-null session entry of another type makes this cast throw
                        // InvalidCastException.
                        m_linkers = (SerializableTcpLinkerDictionary<string, TcpLinker>)m_sessionContainer[m_linkersSessionKey];
                        // First use in this session: create the dictionary and store it so later
                        // requests find the same object.
                        if (m_linkers == null)
                        {
                            m_linkers = new SerializableTcpLinkerDictionary<string, TcpLinker>();
                            m_sessionContainer[m_linkersSessionKey] = m_linkers;
                        }
                    }
                    else
                    {
                        // Without a container the cache is private to this instance and disappears
                        // with it.
                        m_linkers = new SerializableTcpLinkerDictionary<string, TcpLinker>();
                    }
                }

                return m_linkers;
            }
        }

        /// <summary>
        /// Gets one proxy per server able to serve mapName, for operations that must reach every
        /// server, such as cache clearing or weight updates. Any exception is rethrown as a
        /// ServerException that names the endpoint and map.
        /// </summary>
        internal List<T> GetRemoteServices<T>(string mapName) where T : IService
        {
            List<T> services = new List<T>();
            try
            {
                // Below port 10000 there is a single server, so the list holds exactly one proxy.
                if (m_port < 10000)
                {
                    // Empty map name and no first-only flag give the empty linker key, shared by
                    // all non-cluster calls.
                    T service = GetRemoteService<T>(string.Empty, string.Empty, false);//非集群模式下，总是获取第一个
                    services.Add(service);
                    return services;
                }

                // The balancer returns every linker serving mapName. The single-address form is
                // tried first.
                Linker[] linkers = null;
                if (!string.IsNullOrEmpty(m_address))
                {
                    linkers = ClientAppBalancer.Instance.ConnectRemoteServices(RemotingProtocol.Tcp, m_address, m_port, mapName);
                }
                else if (m_addresses != null)
                {
                    linkers = ClientAppBalancer.Instance.ConnectRemoteServices(RemotingProtocol.Tcp, m_addresses, m_port, mapName);
                }

                // Returns null, not an empty list, when the balancer gives nothing or no address
                // is set.
                if (linkers == null)
                {
                    return null;
                }

                // The foreach casts each Linker to TcpLinker, so any other Linker subtype would
                // throw InvalidCastException.
                foreach (TcpLinker linker in linkers)
                {
                    // The object URI is the interface name without its first letter, e.g.
                    // IMapService gives "MapService" and ISpatialServer gives "SpatialServer".
                    string objUri = typeof(T).Name.Substring(1);
                    T service = linker.GetService<T>(objUri);
                    services.Add(service);
                }

                return services;
            }
            catch (Exception ex)
            {
                // ServerException here is the private helper method below, which builds the
                // exception that is then thrown.
                throw ServerException(ex, mapName);
            }
        }

        internal T GetRemoteService<T>(MapParam mapParam) where T : IService
        {
            return GetRemoteService<T>(mapParam, false);
        }

        /// <summary>
        /// Chooses the routing for a request that carries map state. In cluster mode a param with
        /// map name, user ID and a HistoryIndex above -1 is routed to the server bound to that
        /// user; otherwise the map name alone decides.
        /// </summary>
        internal T GetRemoteService<T>(MapParam mapParam, bool getFirstOnly) where T : IService
        {
            // Outside cluster mode every argument is ignored and the shared empty-key linker is
            // used.
            if (m_port >= 10000)
            {
                // A null param goes to the first server for the empty map name, ignoring the
                // caller's getFirstOnly.
                if (mapParam == null)
                {
                    return GetRemoteService<T>(string.Empty, string.Empty, getFirstOnly);
                }

                // Same condition CheckUserTokenToRegisterLinker uses to register a token, so a
                // user whose token was registered comes back to the same server.
                if (!string.IsNullOrEmpty(mapParam.MapName) && (mapParam.UserToken != null) && (!string.IsNullOrEmpty(mapParam.UserToken.UserID)) &&
                    (mapParam.TrackingLayer != null) && (mapParam.TrackingLayer.HistoryIndex > -1))
                {
                    // getFirstOnly is forced false here because GetTcpLinker rejects a non-empty
                    // token combined with first-only.
                    string userToken = mapParam.UserToken.UserID;
                    return GetRemoteService<T>(mapParam.MapName, userToken, false);
                }

                // Map name alone: the linker key is "_" + map name, plus "_smFirstOnly" when
                // getFirstOnly is true.
                return GetRemoteService<T>(mapParam.MapName, string.Empty, getFirstOnly);
            }

            // 非集群模式下，getFirstOnly总为true，且userToken为空
            return GetRemoteService<T>(string.Empty, string.Empty, false);
        }

        /// <summary>
        /// No map name: routed like GetRemoteService(string.Empty, false). Non-cluster mode ignores
        /// the flag, and cluster mode uses the "_" key.
        /// </summary>
        internal T GetRemoteService<T>() where T : IService
        {
            return GetRemoteService<T>(string.Empty, false);
        }

        /// <summary>
        /// An empty map name switches to first-only. A named map uses the per-map linker chosen by
        /// the balancer.
        /// </summary>
        internal T GetRemoteService<T>(string mapName) where T : IService
        {
            if (string.IsNullOrEmpty(mapName))
            {
                return GetRemoteService<T>(mapName, true);
            }
            return GetRemoteService<T>(mapName, false);
        }

        /// <summary>
        /// Map-name form without a user token.
        /// </summary>
        internal T GetRemoteService<T>(string mapName, bool getFirstOnly) where T : IService
        {
            return GetRemoteService<T>(mapName, string.Empty, getFirstOnly);
        }

        /// <summary>
        /// Virtual so derived types can change routing. The default(T) branch is reached only if an
        /// override of GetTcpLinker returns null, because the base version throws instead.
        /// </summary>
        protected virtual T GetRemoteService<T>(string mapName, string userToken, bool getFirstOnly) where T : IService
        {
            // May connect to the server and cache a new linker, and always updates m_linker.
            TcpLinker linker = GetTcpLinker(mapName, userToken, getFirstOnly);
            if (linker == null)
            {
                return default(T);
            }

            // Same URI rule as in GetRemoteServices: interface name minus its leading letter.
            string objUri = typeof(T).Name.Substring(1);
            T service = linker.GetService<T>(objUri);

            return service;
        }

        /// <summary>
        /// Returns a cached linker for the key built from mode, map, first-only flag and token,
        /// connecting through the balancer on a miss. Cluster keys look like "_World_smFirstOnly",
        /// "_World_u1" or "_World". Every non-cluster call uses the key "".
        /// </summary>
        protected virtual TcpLinker GetTcpLinker(string mapName, string userToken, bool getFirstOnly)
        {
            // Enforces that a token-routed call never asks for the first server, because both
            // would claim one key suffix.
            if (getFirstOnly && !(string.IsNullOrEmpty(userToken)))
            {
                throw new ArgumentException("getFirstOnly shouble be false when userToken is not empty", "getFirstOnly");
            }

            // Normalising null to empty keeps the key and balancer arguments consistent, e.g. null
            // and "" both give key "_".
            if (mapName == null)
            {
                mapName = string.Empty;
            }
            // Starts empty so non-cluster mode keeps the single key "" for all maps and tokens.
            string mapLinkerKey = string.Empty;

            if (m_port >= 10000)
            {
                // The leading "_" separates cluster keys from the non-cluster key "", even for an
                // empty map name.
                mapLinkerKey = mapLinkerKey + "_" + mapName;

                if (getFirstOnly)
                {
                    // First-only gets its own suffix so it never collides with the balancer-chosen
                    // linker for the same map.
                    mapLinkerKey += "_smFirstOnly";
                }
                else if (!(string.IsNullOrEmpty(userToken)))
                {
                    // With token "u1" and map "World" the key is "_World_u1", one linker per user
                    // and map.
                    mapLinkerKey = mapLinkerKey + "_" + userToken;
                }
            }

            // Cache hit: no network call, and the cached linker is reused for the life of the
            // dictionary.
            if (!Linkers.TryGetValue(mapLinkerKey, out TcpLinker linker))
            {
                // First-only asks the balancer for all linkers serving the map and keeps element
                // 0.
                if (getFirstOnly)
                {
					// Single-address form is tried first, then the list, matching the other
					// connect calls.
					Linker[] linkers = null;
                if (!string.IsNullOrEmpty(m_address))
                {
                    linkers = ClientAppBalancer.Instance.ConnectRemoteServices(RemotingProtocol.Tcp, m_address, m_port, mapName);
                }
                else if (m_addresses != null)
                {
                    linkers = ClientAppBalancer.Instance.ConnectRemoteServices(RemotingProtocol.Tcp, m_addresses, m_port, mapName);
                }

				if (linkers != null)
				{
					// Takes the first entry of the returned array and casts it to TcpLinker.
					linker = (TcpLinker)linkers[0];
				}
				}
				else
				{
                    // Otherwise the balancer picks one linker for this map and token, which is how
                    // a registered token is steered to its server.
                    if (!string.IsNullOrEmpty(m_address))
                    {
                        linker = (TcpLinker)ClientAppBalancer.Instance.ConnectRemoteService(RemotingProtocol.Tcp, m_address, m_port, mapName, userToken);
                    }
                    else if (m_addresses != null)
                    {
                        linker = (TcpLinker)ClientAppBalancer.Instance.ConnectRemoteService(RemotingProtocol.Tcp, m_addresses, m_port, mapName, userToken);
                    }
				}

                // A failed connect is not cached, so the next call tries again. The exception
                // carries no inner exception.
                if (linker == null)
                {
                    throw ServerException(null, mapName);
                }

                // Stored through the Linkers property, so with a container the entry lands in the
                // session dictionary.
                Linkers[mapLinkerKey] = linker;
            }

            // Updated on cache hits too, so the user-token registration that follows a call
            // targets the server that just served it.
            m_linker = linker;

            return linker;
        }

        /// <summary>
        /// Binds a user token to the server that produced this result so later token-routed calls
        /// come back to it. It runs only in cluster mode, when a linker exists and the returned
        /// param has a user ID and HistoryIndex above -1.
        /// </summary>
        private void CheckUserTokenToRegisterLinker(MapImage mapImage)
        {
            if ((m_port >= 10000) && (m_linker != null) && (mapImage != null) && (mapImage.ReturnMapParam != null) && (mapImage.ReturnMapParam.TrackingLayer != null)
                && (mapImage.ReturnMapParam.TrackingLayer.HistoryIndex > -1) && (mapImage.ReturnMapParam.UserToken != null)
                && !(string.IsNullOrEmpty(mapImage.ReturnMapParam.UserToken.UserID)))
            {
                // Registration goes to the shared balancer singleton, so it affects routing for
                // every TcpMap in the process.
                ClientAppBalancer.Instance.RegisterUserToken(mapImage.ReturnMapParam.UserToken.UserID, m_linker);
            }
        }

		/// <summary>
		/// 获取地图服务器中所有可用的地图名称。
		/// </summary>
		public string[] GetMapNames()
		{
            //将地图列表缓存5秒，地图列表并不随时变化
            string key = m_preKey + "_MapNames";
			// Insert with NoAbsoluteExpiration and a TimeSpan gives a sliding expiration. The list
			// lives until 5 seconds pass without a read, not 5 seconds from creation.
			string[] names = (string[])System.Web.HttpRuntime.Cache[key];
			if (names == null)
			{
                try
                {
                    // Cluster mode asks the balancer for the list. Otherwise the SpatialServer
                    // object's Maps property is read from the single server.
                    if (m_port >= 10000)
                    {
                        // 新集群模式
                        if (!string.IsNullOrEmpty(m_address))
                        {
                            names = ClientAppBalancer.Instance.GetRemoteMapList(RemotingProtocol.Tcp, m_address, m_port);
                        }
                        else if (m_addresses != null)
                        {
                            names = ClientAppBalancer.Instance.GetRemoteMapList(RemotingProtocol.Tcp, m_addresses, m_port);
                        }
                    }
                    else
                    {
                        // Uses the empty-key linker and the "SpatialServer" URI derived from
                        // ISpatialServer.
                        ISpatialServer appServer = GetRemoteService<ISpatialServer>();
                        if (appServer != null)
                        {
                            names = appServer.Maps;
                        }
                    }
                }
                catch (System.Runtime.Remoting.RemotingException re)
                {
                    // Only remoting and socket failures are translated here. Other exceptions pass
                    // through unchanged.
                    throw new ServerException("Server Not Ready", re);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    throw new ServerException("Unable to connect map service", se);
                }
				// A null result becomes a fresh empty array so callers can iterate, and it is not
				// cached.
				if (names == null)
				{
					return new string[0];
				}

				// Empty lists are not cached, so a server that has no maps yet is asked again on
				// the next call.
				if (names.Length > 0)
				{
					System.Web.HttpRuntime.Cache.Insert(key, names, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromSeconds(5));
				}
			}
			return names;
		}

		/// <summary>
		/// 将当前的地图视图状态添加到历史记录中。
		/// </summary>
		public void SaveStatusToHistory()
		{
			// Does nothing while automatic saving is on, because SaveValidMapImage already added
			// the same image.
			if (!m_autoSaveHistory)
			{
				// 此操作只有当关闭自动保存历史记录时才有效
				AddMapImageToHistory(m_currentMapImage);
			}
		}
		#region 与History相关的方法

        /// <summary>
        /// 创建一个HistoryList实例用于存储历史
        /// </summary>
        protected void CreateHistoryList()
        {
            // Creates the back/forward list in the session on first use or reuses the stored one.
            // Without a container the list stays null and history features return null.
            if (m_sessionContainer != null)
            {
                // 如果Session上没有historyList，则创建一个，反之，设置SessionContainer
                if (m_sessionContainer[m_historyListSessionKey] == null)
                {
                    HistoryList newHistoryList;
                    // Capacity is at least 1: with HistoryLength never set (0) or negative, the
                    // list holds one entry.
                    if (m_historyMaxLength <= 0)
                    {
                        newHistoryList = new HistoryList(1);
                    }
                    else
                    {
                        newHistoryList = new HistoryList(m_historyMaxLength);
                    }
                    m_sessionContainer[m_historyListSessionKey] = newHistoryList;
                }
                // Always reads back from the container so an instance shares the list another
                // instance already stored. An entry of another type yields null.
                m_historyList = m_sessionContainer[m_historyListSessionKey] as HistoryList;
            }
            else
            {
                // No container means no history.
                m_historyList = null;
            }
        }

        /// <summary>
        /// 将MapImage对象加入历史列表 
        /// </summary>
        /// <param name="mapImage">返回的mapImage对象</param>
        protected void AddMapImageToHistory(MapImage mapImage)
        {
            // Results without a returned param cannot be replayed, so they are ignored.
            if (mapImage == null || mapImage.ReturnMapParam == null)
            {
                return;
            }

            // Touching both properties creates the lists when a container exists. Both are null
            // only without one.
            if (HistoryList == null && KeepHistoryList == null)
            {
                return;
            }

            // Both lists receive this same new MapImage instance built from the result.
            MapImage newMapImage = new MapImage(mapImage);

            // The back/forward list only takes entries that can be redrawn. The keep list below
            // takes all of them.
            if (HistoryList != null)
            {
                // 不保存图片信息
                if (newMapImage.ReturnMapParam.ReturnImage)
                {
                    // An entry qualifies with a map URL or non-empty binary image data. A result
                    // that requested an image but got neither is skipped.
                    if (!(string.IsNullOrEmpty(newMapImage.MapUrl)) || ((newMapImage.MapBinaryData != null) && (newMapImage.MapBinaryData.Length > 0)))
                    {
                        // HistoryList.Add decides trimming and cursor handling against MaxLength.
                        HistoryList.Add(newMapImage);
                    }
                }
            }

            // Runs for results without images too, so GetLastMapParam can still find the state.
            if (KeepHistoryList != null)
            {
                KeepHistoryList.Add(newMapImage);
            }
        }

        /// <summary>
        /// 返回上次的地图状态
        /// </summary>
        /// <returns>返回上次的MapImage对象</returns>
        public MapImage ViewPrevious()
        {
            // Cleared first so a following SaveStatusToHistory cannot push a stale image, even
            // when no history exists.
            m_currentMapImage = null;
            if (HistoryList == null)
            {
                return null;
            }

            // Moves the list cursor back one step, and returns null at the start of the list.
            SuperMap.IS.Utility.MapImage mi = this.HistoryList.Previous();
            if (mi == null)
            {
                return null;
            }
            // The caller gets a new MapImage built from the stored entry, not the stored object.
            MapImage result = new MapImage(mi);
            // The restored view becomes the session state so the next zoom or pan starts from it.
            // It is not added to history again.
            SaveMapParamToSession(result.ReturnMapParam);

            return result;
        }

        /// <summary>
        /// 返回下一个的地图状态
        /// </summary>
        /// <returns>返回下一个的MapImage对象</returns>
        public MapImage ViewNext()
        {
            // Mirrors ViewPrevious, moving the cursor forward.
            m_currentMapImage = null;
            if (HistoryList == null)
            {
                return null;
            }

            SuperMap.IS.Utility.MapImage mi = this.HistoryList.Next();
            if (mi == null)
            {
                return null;
            }
            MapImage result = new MapImage(mi);
            SaveMapParamToSession(result.ReturnMapParam);

            return result;
        }
		#endregion

		#region 与KeepHistory相关的方法

        /// <summary>
        /// 开启用于存储历史数据的KeepHistory
        /// </summary>
        private void CreateKeepHistoryList()
        {
            // Creates the keep list in the session on first use or reuses the stored one. Without
            // a container m_keepHistoryList simply stays null.
            if (m_sessionContainer != null)
            {
                // 如果Session上没有KeepHistoryList，则创建一个
                if (m_sessionContainer[m_keepHistoryListSessionKey] == null)
                {
                    // Unlike CreateHistoryList, the capacity is passed unclamped, including 0 when
                    // HistoryLength was never set.
                    HistoryList newKeepHistoryList = new HistoryList(m_historyMaxLength);
                    m_sessionContainer[m_keepHistoryListSessionKey] = newKeepHistoryList;
                }
                // Read back from the container, so all instances sharing a session and key share
                // the list.
                m_keepHistoryList = m_sessionContainer[m_keepHistoryListSessionKey] as HistoryList;
            }
        }
		#endregion

		#region 与MapImage相关的方法

		/// <summary>
		/// 根据指定有意义的地图参数，获取该地图的地图信息。
		/// </summary>
		/// <param name="mapParam">地图参数</param>
		/// <returns>地图信息。</returns>
		public MapImage GetMapImage(MapParam mapParam)
		{
			// Typical browse flow: the InvokingMapService hook may adjust or cancel the request.
			// The remote call runs only when the hook agrees. InvokedMapService then saves the
			// result to session and history.
			try
			{
                MapImage ret = null;

                // mapParam is passed by ref, so an override can replace the object that is sent
                // and stored.
                bool invokeResult = InvokingMapService(ref mapParam);
                if (invokeResult)
                {
                    // Routed by the param itself, so a user token in it can select that user's
                    // server.
                    ret = GetRemoteService<IMapService>(mapParam).GetMapImage(mapParam);
                }
                else
                {
                    // A cancelled call still returns a MapImage whose ReturnMapParam is the
                    // possibly changed param, with no image.
                    ret = new MapImage();
                    ret.ReturnMapParam = mapParam;
                }

                // The second argument tells the hook the call was cancelled. The base
                // implementation saves either way.
                InvokedMapService(ref ret, !invokeResult);

                return ret;
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return null;
		}

        /// <summary>
        /// 根据指定有意义的地图参数以及图片分辨率DPI，获取该地图的地图信息。
        /// <para>
        /// 功能：在不更改地图参数条件下，获取高清图片，该方法相对开销较小，效率较高。
        /// </para>
        /// </summary>
        /// <param name="mapParam">地图参数</param>
        /// <param name="imageDpi">图片分辨率DPI，0表示按照地图当前视口的分辨率返回地图</param>
        /// <returns>地图信息。</returns>
        public MapImage GetMapImage(MapParam mapParam, int imageDpi)
        {
            
            try
            {
                // No hooks, no session save and no history, so fetching a high-DPI image leaves
                // the current view state untouched.
                MapImage ret = GetRemoteService<IMapService>(mapParam).GetMapImage(mapParam, imageDpi);
               
                return ret;               
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
                
            }
            return null;
        }

		/// <summary>
		/// 获取当前的地图视口范围内使用缓存的地图图像。
		/// </summary>
		/// <returns>地图图像对象。</returns>
		public MapImage GetCachedMapImage(MapParam mapParam)
		{
            try
            {
                MapImage ret = null;

                bool invokeResult = InvokingMapService(ref mapParam);
                if (invokeResult)
                {
                    // Same flow as GetMapImage, asking the server for the cached rendering
                    // instead.
                    ret = GetRemoteService<IMapService>(mapParam).GetCachedMapImage(mapParam);
                }
                else
                {
                    ret = new MapImage();
                    ret.ReturnMapParam = mapParam;
                }

                InvokedMapService(ref ret, !invokeResult);

                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
		}

        /// <summary>
        /// 检测当前地图视口范围内（包含避让参数）的地图缓存是否存在（含切片数据可用性检测）
        /// </summary>
        /// <param name="mapParam">地图参数</param>
        /// <returns>true:地图缓存存在，false:地图缓存不存在</returns>
        public bool CheckCachedMapImage(MapParam mapParam)
        {
            // Stays false on remoting failure, so the caller cannot tell a missing cache from an
            // unreachable server.
            bool result = false;

            try
            {
                result = GetRemoteService<IMapService>(mapParam).CheckCachedMapImage(mapParam);
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return result;
        }

		/// <summary>
		/// 默认视图打开地图，用于首次打开一幅地图。
		/// </summary>
		/// <returns>地图图像对象。</returns>
		public MapImage GetDefaultMapImage()
		{
			try
			{
                // Empty map name with first-only: the server's default map from the first linker.
                MapImage ret = GetRemoteService<IMapService>(string.Empty, true).GetDefaultMapImage();

                // The default view replaces the session param and enters history, so it becomes
                // the starting point for later calls.
                InvokedMapService(ref ret, false);

				return ret;
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return null;
		}

		/// <summary>
		/// 指定窗口大小、地图名称，进行地图初始化。
		/// </summary>
		/// <param name="mapName">地图名称。</param>
		/// <param name="mapWidth">地图宽度，以像素为单位。</param>
		/// <param name="mapHeight">地图高度，以像素为单位。</param>
		/// <returns>地图图像对象。</returns>
		public MapImage GetDefaultMapImage(string mapName, int mapWidth, int mapHeight)
		{
			try
			{
                // Map name given, so routing uses the per-map linker and not first-only.
                MapImage ret = GetRemoteService<IMapService>(mapName).GetDefaultMapImage(mapName, mapWidth, mapHeight);

                InvokedMapService(ref ret, false);

				return ret;
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return null;
		}

		/// <summary>
		/// 指定地图宽度、高度和图层名称，查看图层中地物的全图对象。当图层为空或者为地图的名称时，就是查看地图全图。这时候的使用方法就等同于 ViewEntire() 调用。
		/// </summary>
		/// <param name="mapName">地图名称。</param>
		/// <param name="layerName">图层名称。</param>
		/// <param name="mapWidth">视图地图宽度，以像素为单位。</param>
		/// <param name="mapHeight">视图地图高度，以像素为单位。</param>
		/// <returns>地图图像对象。</returns>
		public MapImage ViewEntire(string mapName, string layerName, int mapWidth, int mapHeight)
		{
			// Non-positive sizes return null before any network call.
			if (mapWidth <= 0 || mapHeight <= 0)
			{
				return null;
			}

			try
			{
                // The result becomes the current state through InvokedMapService.
                MapImage ret = GetRemoteService<IMapService>(mapName).ViewEntire(mapName, layerName, mapWidth, mapHeight);

                InvokedMapService(ref ret, false);

				return ret;
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return null;
		}

		/// <summary>
		/// 按照 layerName 指定的对象计算并显示其全图。
		/// </summary>
		/// <param name="layerName">对象的名字。</param>
		/// <returns>地图图像对象。</returns>
		public MapImage ViewEntire(string layerName)
		{
			try
			{
                MapImage ret = null;
                // Uses the session state (or a server default when none exists) as the base view.
                MapParam mapParam = GetMapParamFromSession();

                // No InvokingMapService call here, so overrides of that hook do not see this
                // request.
                ret = GetRemoteService<IMapService>(mapParam).ViewEntire(layerName, mapParam);

                InvokedMapService(ref ret, false);

				return ret;
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return null;
		}

		/// <summary>
        /// 按指定的视图四边界的地理坐标范围进行地图浏览，其中矩形像素区域大小与地图显示区域大小无关，即可以远大于或小于前视图范围。
		/// </summary>
		/// <param name="mapRect">地图视图区域四边界的地理坐标的地图矩形。。</param>
		/// <returns>地图图像对象。</returns>
		public MapImage ViewByBounds(MapRect mapRect)
		{
			try
			{
                MapImage ret = null;
                // The rectangle is used as given, without a null check, unlike ZoomIn.
                MapParam mapParam = GetMapParamFromSession();

                // The hook sees and may replace the session param before it is sent.
                bool invokeResult = InvokingMapService(ref mapParam);
                if (invokeResult)
                {
                    ret = GetRemoteService<IMapService>(mapParam).ViewByBounds(mapRect, mapParam);
                }
                else
                {
                    ret = new MapImage();
                    ret.ReturnMapParam = mapParam;
                }

                InvokedMapService(ref ret, !invokeResult);

				return ret;
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return null;
		}

		/// <summary>
        /// 按指定的视图四边界的屏幕坐标范围进行地图浏览，其中矩形像素区域大小与地图显示区域大小无关，即可以远大于或小于前视图范围。
		/// </summary>
		/// <param name="pixelRect">表示地图视图区域屏幕像素矩形。</param>
		/// <returns>地图图像对象。</returns>
		public MapImage ViewByBounds(PixelRect pixelRect)
		{
			// Both corners are needed to convert the rectangle, so a partial rectangle returns
			// null.
			if (pixelRect == null || pixelRect.LeftTop == null || pixelRect.RightBottom == null)
			{
				return null;
			}

			try
			{
				MapParam param = GetMapParamFromSession();
				// Converts the screen rectangle to map coordinates using the current view's bounds
				// and size.
				MapRect mapRect = Convertor.PixelRectToMapRect(pixelRect, param);

				// Delegates, so the hook and session saving run once, inside ViewByBounds.
				return ViewByBounds(mapRect);
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return null;
		}

		/// <summary>
		/// 按指定的视图四边界的地理坐标范围进行地图浏览，其中矩形像素区域大小与地图显示区域大小无关，即可以远大于或小于前视图范围。
		/// </summary>
		/// <param name="mapRect">地图视图区域四边界的地理坐标的地图矩形。。</param>
		/// <returns>地图图像对象。</returns>
		public MapImage ZoomIn(MapRect mapRect)
		{
			// Validates both corners, then performs the same remote ViewByBounds call as the
			// map-rectangle overload.
			if (mapRect == null || mapRect.LeftBottom == null || mapRect.RightTop == null)
			{
				return null;
			}

			try
			{
                MapImage ret = null;
                MapParam mapParam = GetMapParamFromSession();

                bool invokeResult = InvokingMapService(ref mapParam);
                if (invokeResult)
                {
                    // Zooming in is the server's ViewByBounds on the given rectangle.
                    ret = GetRemoteService<IMapService>(mapParam).ViewByBounds(mapRect, mapParam);
                }
                else
                {
                    ret = new MapImage();
                    ret.ReturnMapParam = mapParam;
                }

                InvokedMapService(ref ret, !invokeResult);

				return ret;
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return null;
		}

		/// <summary>
		/// 按指定的视图四边界的屏幕坐标范围进行地图浏览，其中矩形像素区域大小与地图显示区域大小无关，即可以远大于或小于前视图范围。
		/// </summary>
		/// <param name="pixelRect">表示地图视图区域屏幕像素矩形。</param>
		/// <returns>地图图像对象。</returns>
		public MapImage ZoomIn(PixelRect pixelRect)
		{
			if (pixelRect == null || pixelRect.LeftTop == null || pixelRect.RightBottom == null)
			{
				return null;
			}

			try
			{
                MapImage ret = null;
                MapParam mapParam = GetMapParamFromSession();
				// Converted before the hook runs, so the rectangle reflects the view as it was
				// before any hook change.
				MapRect mapRect = Convertor.PixelRectToMapRect(pixelRect, mapParam);

                bool invokeResult = InvokingMapService(ref mapParam);
                if (invokeResult)
                {
                    ret = GetRemoteService<IMapService>(mapParam).ViewByBounds(mapRect, mapParam);
                }
                else
                {
                    ret = new MapImage();
                    ret.ReturnMapParam = mapParam;
                }

                InvokedMapService(ref ret, !invokeResult);

				return ret;
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return null;
		}

		/// <summary>
		/// 根据指定矩形重置地图视图。
		/// </summary>
		/// <param name="mapRect">作为重置地图视图基准的矩形。</param>
		/// <returns>地图图像对象。</returns>
		public MapImage ZoomOut(MapRect mapRect)
		{
			// Zooms out around the rectangle's centre, scaled by how much of the current view the
			// rectangle covers.
			if (mapRect == null || mapRect.LeftBottom == null || mapRect.RightTop == null)
			{
				return null;
			}

			try
			{
                MapImage ret = null;
                MapParam mapParam = GetMapParamFromSession();
				MapCoord center = mapRect.Center;
				// Math.Abs tolerates rectangles given with reversed corners. The view bounds are
				// used as stored.
				double ratioX = Math.Abs(mapRect.Width) / mapParam.ViewBounds.Width;
				double ratioY = Math.Abs(mapRect.Height) / mapParam.ViewBounds.Height;

				// The larger axis ratio wins. View 1000×500 with a rectangle 250×250 gives 0.25
				// and 0.5, so 0.5 is sent.
				double ratio = ratioX > ratioY ? ratioX : ratioY;

                // The ratio is computed from the param before the hook, which can still replace
                // it.
                bool invokeResult = InvokingMapService(ref mapParam);
                if (invokeResult)
                {
                    // Zoom is sent the rectangle centre and ratio, not the rectangle itself.
                    ret = GetRemoteService<IMapService>(mapParam).Zoom(center, ratio, mapParam);
                }
                else
                {
                    ret = new MapImage();
                    ret.ReturnMapParam = mapParam;
                }

                InvokedMapService(ref ret, !invokeResult);

				return ret;
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return null;
		}

		/// <summary>
		/// 根据指定的矩形重置地图视图。
		/// </summary>
		/// <param name="pixelRect">作为地图视图重置基准的矩形。</param>
		/// <returns>地图图像对象。</returns>
		public MapImage ZoomOut(PixelRect pixelRect)
		{
			if (pixelRect == null || pixelRect.LeftTop == null || pixelRect.RightBottom == null)
			{
				return null;
			}

			try
			{
                MapImage ret = null;
                MapParam mapParam = GetMapParamFromSession();
				// Same computation as the map-rectangle overload after converting pixels to map
				// coordinates with the current view.
				MapRect mapRect = Convertor.PixelRectToMapRect(pixelRect, mapParam);
				MapCoord center = mapRect.Center;
				double ratioX = Math.Abs(mapRect.Width) / mapParam.ViewBounds.Width;
				double ratioY = Math.Abs(mapRect.Height) / mapParam.ViewBounds.Height;

				double ratio = ratioX > ratioY ? ratioX : ratioY;

                bool invokeResult = InvokingMapService(ref mapParam);
                if (invokeResult)
                {
                    ret = GetRemoteService<IMapService>(mapParam).Zoom(center, ratio, mapParam);
                }
                else
                {
                    ret = new MapImage();
                    ret.ReturnMapParam = mapParam;
                }

                InvokedMapService(ref ret, !invokeResult);

				return ret;
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return null;
		}

        /// <summary>
        /// 根据视图中心点和视图比例尺进行地图浏览。
        /// </summary>
        /// <param name="center">视图中心点</param>
        /// <param name="scale">输入的视图比例尺</param>
        /// <returns>地图图像对象。</returns>
        public MapImage ViewByScale(MapCoord center, double scale)
        {
            try
            {
                MapImage ret = null;
                MapParam mapParam = GetMapParamFromSession();

                bool invokeResult = InvokingMapService(ref mapParam);
                if (invokeResult)
                {
                    // Same hook and save flow, with centre and scale as given.
                    ret = GetRemoteService<IMapService>(mapParam).ViewByScale(center, scale, mapParam);
                }
                else
                {
                    ret = new MapImage();
                    ret.ReturnMapParam = mapParam;
                }

                InvokedMapService(ref ret, !invokeResult);

                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

		/// <summary>
		/// 按指定比例放大或缩小地图。
		/// </summary>
		/// <param name="center">程序定位的地图地理坐标。</param>
		/// <param name="ratio">地图现有视图按此比率放大。</param>
		/// <returns>地图图像对象。</returns>
		public MapImage Zoom(MapCoord center, double ratio)
		{
			try
			{
                MapImage ret = null;
                MapParam mapParam = GetMapParamFromSession();

                bool invokeResult = InvokingMapService(ref mapParam);
                if (invokeResult)
                {
                    // Centre and ratio are passed through unchecked. Only the pixel overload
                    // rejects a ratio of zero or less.
                    ret = GetRemoteService<IMapService>(mapParam).Zoom(center, ratio, mapParam);
                }
                else
                {
                    ret = new MapImage();
                    ret.ReturnMapParam = mapParam;
                }

                InvokedMapService(ref ret, !invokeResult);

				return ret;
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return null;
		}

		/// <summary>
		/// 按指定比例放大或缩小地图。
		/// </summary>
		/// <param name="ratio">地图现有视图按此比率放大。</param>
		/// <returns>地图图像对象。</returns>
		public MapImage Zoom(double ratio)
		{
			try
			{
                MapImage ret = null;
                MapParam mapParam = GetMapParamFromSession();

                bool invokeResult = InvokingMapService(ref mapParam);
                if (invokeResult)
                {
                    // Reads Center after the hook, so a hook that moves the view also moves the
                    // zoom centre.
                    ret = GetRemoteService<IMapService>(mapParam).Zoom(mapParam.Center, ratio, mapParam);
                }
                else
                {
                    ret = new MapImage();
                    ret.ReturnMapParam = mapParam;
                }

                InvokedMapService(ref ret, !invokeResult);

				return ret;
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return null;
		}

		/// <summary>
		/// 按指定比例放大或缩小地图。
		/// </summary>
		/// <param name="center">程序定位的地图屏幕坐标。</param>
		/// <param name="ratio">地图现有视图按此比率放大。</param>
		/// <returns>地图图像对象。</returns>
		public MapImage Zoom(PixelCoord center, double ratio)
		{
			// Rejects a missing centre or a non-positive ratio before converting.
			if (center == null || ratio <= 0)
			{
				return null;
			}

			try
			{
				MapParam param = GetMapParamFromSession();
				// The pixel is converted with the current session view, then the map-coordinate
				// overload applies the hook and saving.
				MapCoord mapCoord = Convertor.PixelCoordToMapCoord(center, param);

				return Zoom(mapCoord, ratio);
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return null;
		}

		/// <summary>
		/// 根据指定的偏移量在视图范围内移动地图。
		/// </summary>
		/// <param name="offsetX">地图屏幕横坐标偏移量;正值向右偏移，负值向左偏移。</param>
		/// <param name="offsetY">地图屏幕纵坐标偏移量;正值向上偏移，负值向下偏移。</param>
		/// <returns>地图图像对象。</returns>
		public MapImage Pan(double offsetX, double offsetY)
		{
			try
			{
                MapImage ret = null;
                MapParam mapParam = GetMapParamFromSession();

                bool invokeResult = InvokingMapService(ref mapParam);
                if (invokeResult)
                {
                    // Offsets are map distances. The server interprets their sign.
                    ret = GetRemoteService<IMapService>(mapParam).Pan(offsetX, offsetY, mapParam);
                }
                else
                {
                    ret = new MapImage();
                    ret.ReturnMapParam = mapParam;
                }

                InvokedMapService(ref ret, !invokeResult);

				return ret;
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return null;
		}

		/// <summary>
		/// 根据指定的偏移量在视图范围内移动地图，该方法供客户端直接操作时调用。
		/// </summary>
		/// <param name="offsetX">地图屏幕横坐标偏移量，单位为：像素。</param>
		/// <param name="offsetY">地图屏幕纵坐标偏移量，单位为：像素。</param>
		/// <returns>地图图像对象。</returns>
		public MapImage PanByPixel(int offsetX, int offsetY)
		{
			try
			{
                MapParam mapParam = GetMapParamFromSession();
                // Pixel distance is scaled to a map distance with the current view.
                double mapOffsetX = Convertor.PixelDistanceToMapDistance(offsetX, mapParam);
                // Y is negated and is the only call given the extra true argument. A screen drag
                // of +10 pixels becomes a negative map Y offset.
                double mapOffsetY = -Convertor.PixelDistanceToMapDistance(offsetY, mapParam, true);
                // Delegates so the hook, session save and history run once.
                return Pan(mapOffsetX, mapOffsetY);
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return null;
		}

        /// <summary>
        /// 根据传入的点数组，进行测距，同时，返回一个地图图像。
        /// </summary>
        /// <param name="mapCoords">地图坐标数组。</param>
        /// <param name="highlight">高亮显示设置。</param>
        /// <returns>量算结果对象。</returns>
        public MeasureResult MeasureDistance(MapCoord[] mapCoords, Highlight highlight)
        {
            // A distance needs at least two points, so a null, empty or single-point array returns
            // null.
            if (mapCoords == null || mapCoords.Length <= 1)
            {
                return null;
            }

            try
            {
                MapParam mapParamForBackup = null;
                // With highlighting fully off, the submitted param is a stripped copy. The backup
                // keeps the session's original settings for restoring afterwards.
                MapParam param = GetMapParamToSubmit(highlight, out mapParamForBackup);
                // The submitted param also drives routing, so a stripped copy routes the same as
                // the original.
                MeasureResult ret = GetRemoteService<IMapService>(param).MeasureDistance(mapCoords, highlight, param);

                // Restores ReturnImage, ReturnLayers and Layers in the returned param so the
                // session does not inherit the stripped values.
                ResetMapParam(ref ret, mapParamForBackup);
                // The returned view becomes the session state and, with auto-save on, a history
                // entry.
                SaveValidMapImage(ret, highlight);

                return ret;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

		/// <summary>
		/// 根据传入的点数组，进行测距，同时，返回一个地图图像。
		/// </summary>
		/// <param name="mapCoords">地图坐标数组。</param>
		/// <param name="isHighlight">是否高亮显示结果。</param>
		/// <returns>量算结果对象。</returns>
        [Obsolete]
		public MeasureResult MeasureDistance(MapCoord[] mapCoords, bool isHighlight)
		{
            // Both highlight flags take the boolean, so false requests a result without a rendered
            // image.
            Highlight highlight = new Highlight(isHighlight, isHighlight);
            return MeasureDistance(mapCoords, highlight);
		}

		/// <summary>
		/// 根据传入的点数组，进行测距，同时，返回一个地图图像。 
		/// </summary>
		/// <param name="mapCoords">地图坐标数组。</param>
		/// <returns>量算结果对象。</returns>
		public MeasureResult MeasureDistance(MapCoord[] mapCoords)
		{
			// Calls the obsolete overload with true, which means full highlighting.
			return MeasureDistance(mapCoords, true);
		}

        /// <summary>
        /// 根据传入的点数组，进行测距，同时，返回一个地图图像。
        /// </summary>
        /// <param name="pixelCoords">PixelCoord[]，屏幕点位对象数组。</param>
        /// <param name="highlight">高亮显示设置。</param>
        /// <returns>量算结果对象。</returns>
        public MeasureResult MeasureDistance(PixelCoord[] pixelCoords, Highlight highlight)
        {
            // Converts screen points with the current view and then follows the map-coordinate
            // path.
            if (pixelCoords == null || pixelCoords.Length <= 1)
            {
                return null;
            }

            try
            {
                MapParam mapParam = GetMapParamFromSession();
                // Each pixel point becomes a map coordinate using the same session view.
                MapCoord[] mapCoords = Convertor.PixelCoordToMapCoord(pixelCoords, mapParam);
                return MeasureDistance(mapCoords, highlight);
            }
            catch (RemotingException)
            {
            }

            return null;
        }

		/// <summary>
		/// 根据传入的点数组，进行测距，同时，返回一个地图图像。
		/// </summary>
		/// <param name="pixelCoords">PixelCoord[]，屏幕点位对象数组。</param>
		/// <param name="isHighlight">是否高亮显示结果。</param>
		/// <returns>量算结果对象。</returns>
        [Obsolete]
		public MeasureResult MeasureDistance(PixelCoord[] pixelCoords, bool isHighlight)
		{
            Highlight highlight = new Highlight(isHighlight, isHighlight);
            return MeasureDistance(pixelCoords, highlight);
		}

		/// <summary>
		/// 根据传入的点数组，进行测距，同时，返回一个地图图像。
		/// </summary>
		/// <param name="pixelCoords">PixelCoord[]，屏幕点位对象数组。</param>
		/// <returns>量算结果对象。</returns>
		public MeasureResult MeasureDistance(PixelCoord[] pixelCoords)
		{
			return MeasureDistance(pixelCoords, true);
		}

        /// <summary>
        /// 根据传入的点数组，进行面积量测，同时，返回一个地图图像。
        /// </summary>
        /// <param name="mapCoords">多边形坐标数组</param>
        /// <param name="highlight">高亮显示设置</param>
        /// <returns>量算结果对象</returns>
        public MeasureResult MeasureArea(MapCoord[] mapCoords, Highlight highlight)
        {
            // An area needs at least three vertices, so fewer return null.
            if (mapCoords == null || mapCoords.Length <= 2)
            {
                return null;
            }

            try
            {
                MapParam mapParamForBackup = null;
                // Same submit, restore and save sequence as MeasureDistance.
                MapParam param = GetMapParamToSubmit(highlight, out mapParamForBackup);
                MeasureResult ret = GetRemoteService<IMapService>(param).MeasureArea(mapCoords, highlight, param);

                ResetMapParam(ref ret, mapParamForBackup);
                SaveValidMapImage(ret, highlight);

                return ret;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

		/// <summary>
		/// 根据传入的点数组，进行面积量测，同时，返回一个地图图像。
		/// </summary>
		/// <param name="mapCoords">多边形坐标数组</param>
		/// <param name="isHighlight">是否高亮显示结果</param>
		/// <returns>量算结果对象</returns>
        [Obsolete]
		public MeasureResult MeasureArea(MapCoord[] mapCoords, bool isHighlight)
		{
            Highlight highlight = new Highlight(isHighlight, isHighlight);
            return MeasureArea(mapCoords, highlight);
		}

		/// <summary>
		/// 根据传入的点数组，进行面积量测，同时，返回一个地图图像。
		/// </summary>
		/// <param name="mapCoords">多边形坐标数组</param>
		/// <returns>量算结果对象</returns>
		public MeasureResult MeasureArea(MapCoord[] mapCoords)
		{
			// Defaults to full highlighting through the obsolete boolean overload.
			return MeasureArea(mapCoords, true);
		}

        /// <summary>
        /// 根据传入的点数组，进行面积量测，同时，返回一个地图图像。
        /// </summary>
        /// <param name="pixelCoords">屏幕点位对象数组</param>
        /// <param name="highlight">高亮显示设置</param>
        /// <returns>量算结果对象</returns>
        public MeasureResult MeasureArea(PixelCoord[] pixelCoords, Highlight highlight)
        {
            // Three-point minimum checked before converting.
            if (pixelCoords == null || pixelCoords.Length <= 2)
            {
                return null;
            }

            try
            {
                MapParam mapParam = GetMapParamFromSession();
                MapCoord[] mapCoords = Convertor.PixelCoordToMapCoord(pixelCoords, mapParam);
                return MeasureArea(mapCoords, highlight);
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

		/// <summary>
		/// 根据传入的点数组，进行面积量测，同时，返回一个地图图像。
		/// </summary>
		/// <param name="pixelCoords">屏幕点位对象数组</param>
		/// <param name="isHighlight">是否高亮显示结果</param>
		/// <returns>量算结果对象</returns>
        [Obsolete]
		public MeasureResult MeasureArea(PixelCoord[] pixelCoords, bool isHighlight)
		{
            Highlight highlight = new Highlight(isHighlight, isHighlight);
            return MeasureArea(pixelCoords, highlight);
		}

		/// <summary>
		/// 根据传入的点数组，进行面积量测，同时，返回一个地图图像。
		/// </summary>
		/// <param name="pixelCoords">屏幕点位对象数组</param>
		/// <returns>量算结果对象</returns>
		public MeasureResult MeasureArea(PixelCoord[] pixelCoords)
		{
			return MeasureArea(pixelCoords, true);
		}

		/// <summary>
        /// 根据传入的概览地图对象，获取在这幅概览图上当前地图的范围显示。
		/// </summary>
		/// <param name="overview">包含当前地图的概览地图对象。</param>
		/// <returns>地图的概览图像对象。</returns>
		public Overview GetOverview(Overview overview)
		{
			try
			{
                // A null overview is sent as is, routed to the empty map name.
                string mapName = string.Empty;
                if (overview != null)
                {
                    mapName = overview.MapName;
                }
                // The overview result is returned without touching session or history.
                Overview ret = GetRemoteService<IMapService>(mapName).GetOverview(overview);

				return ret;
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return null;
		}

		/// <summary>
		/// 返回符号图例数组
		/// </summary>
		/// <param name="mapParam">MapParam类型的地图参数</param>
		/// <param name="isNeedTitle">是否需要返回标题符号图例</param>
		/// <param name="bgColorValue">背景颜色值</param>
		/// <param name="foreColorValue">前景颜色值</param>
		/// <param name="picWidth">图片宽度</param>
		/// <returns>mapControl.MapUrl返回各个标题、符号图例的地址</returns>
		public string GetLegend(MapParam mapParam, bool isNeedTitle, int bgColorValue, int foreColorValue,
			int picWidth)
		{
			try
			{
				// Read-only call routed by the given param. Session state is unchanged.
				return GetRemoteService<IMapService>(mapParam).GetLegend(mapParam, isNeedTitle, bgColorValue,
					foreColorValue, picWidth);
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return null;
		}

		/// <summary>
		/// 返回符号图例数组
		/// </summary>
		/// <param name="mapParam">MapParam类型的地图参数</param>
		/// <param name="isNeedTitle">是否需要返回标题符号图例</param>
		/// <param name="bgColorValue">背景颜色值</param>
		/// <param name="foreColorValue">前景颜色值</param>
		/// <returns>mapControl.MapUrl返回各个标题、符号图例的地址</returns>
		public string GetLegend(MapParam mapParam, bool isNeedTitle, int bgColorValue, int foreColorValue)
		{
			try
			{
				return GetRemoteService<IMapService>(mapParam).GetLegend(mapParam, isNeedTitle, bgColorValue, foreColorValue);
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return null;
		}

		/// <summary>
		/// 根据传入的参数获取相关的资源的地址。
		/// </summary>
		/// <param name="mapName">地图名称</param>
		/// <param name="resourceParam">获取资源参数</param>
		/// <returns>资源的地址</returns>
		public string GetResource(string mapName, ResourceParam resourceParam)
		{
			// Returns an empty string rather than null, both for missing input and on remoting
			// failure.
			if (resourceParam == null)
			{
				return string.Empty;
			}

			try
			{
				string res = GetRemoteService<IMapService>(mapName).GetResource(resourceParam);

				return res;
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return string.Empty;
		}

		/// <summary>
		/// 获取跟踪图层图片。
		/// </summary>
		/// <returns>跟踪图层图片。</returns>
		public string GetTrackingLayerImage()
		{
			try
			{
				// Works on the session param object itself, not a copy.
				MapParam param = GetMapParamFromSession();
				// Saves the flag so the session object can be put back after forcing an image.
				bool oldReturnImage = param.ReturnImage;
				// Forces an image for this call, because a tracking-layer image is the point of
				// the request.
				param.ReturnImage = true;
				string res = GetRemoteService<IMapService>(param).GetTrackingLayerImage(param);
				// Restores the flag on the shared session object after the call.
				param.ReturnImage = oldReturnImage;

				return res;
			}
			catch (System.Runtime.Remoting.RemotingException)
			{
			}

			return string.Empty;
		}

        /// <summary>
        /// 获取几何对象图片
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="geometryParam">几何对象参数</param>
        /// <returns>几何对象图片</returns>
        public GeometryImage GetGeometryImage(string mapName, GeometryParam geometryParam)
        {
            try
            {
                // Read-only call routed by map name.
                GeometryImage res = GetRemoteService<IMapService>(mapName).GetGeometryImage(mapName, geometryParam);
                return res;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

		#endregion

        #region 与Query相关的方法

        /// <summary>
        /// Uses the extended submit helper, which also inspects per-layer highlight settings before
        /// deciding to skip rendering.
        /// </summary>
        public ResultSet QueryBySql(QueryParam queryParam)
        {
            if (queryParam == null)
            {
                return null;
            }

            try
            {
                MapParam mapParamForBackup = null;
                // When the query names layers, any layer that wants highlighting keeps the image
                // even if the query-level highlight is off.
                MapParam param = GetMapParamToSubmitEx(queryParam, out mapParamForBackup);
                ResultSet ret = GetRemoteService<IDataService>(param).QuerySql(queryParam, param);

                // The backup's image and layer settings go back into the returned param before it
                // is saved.
                ResetMapParam(ref ret, mapParamForBackup);
                // The result's map becomes the current view and, with auto-save on, a history
                // entry.
                SaveValidMapImage(ret, queryParam);

                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// Uses the basic submit helper, so only queryParam.Highlight decides whether rendering is
        /// skipped.
        /// </summary>
        public ResultSet Find(QueryParam queryParam)
        {
            if (queryParam == null)
            {
                return null;
            }

            try
            {
                MapParam mapParamForBackup = null;
                MapParam param = GetMapParamToSubmit(queryParam, out mapParamForBackup);
                ResultSet ret = GetRemoteService<IDataService>(param).Find(queryParam, param);

                ResetMapParam(ref ret, mapParamForBackup);
                SaveValidMapImage(ret, queryParam);

                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 指定屏幕点及距离范围，以此距离为半径查找地图指定图层中地物的信息。
        /// </summary>
        /// <param name="queryPoint">要查询地理对象的屏幕坐标。</param>
        /// <param name="pixelDistance">屏幕距离，用于确定以 mapDistance 指定的距离范围内的地理对象。</param>
        /// <param name="queryParam">查询参数。</param>
        /// <returns>纯地图查询分析结果集对象。</returns>
        public ResultSet QueryByDistance(PixelCoord queryPoint, int pixelDistance, QueryParam queryParam)
        {
            // A distance of zero is allowed; only negative values are rejected.
            if (queryPoint == null || pixelDistance < 0 || queryParam == null)
            {
                return null;
            }

            try
            {
                MapParam mapParam = GetMapParamFromSession();
                // Converts the query point with the current view.
                MapCoord mapCoord = Convertor.PixelCoordToMapCoord(queryPoint, mapParam);
                // Converts the pixel radius to a map radius with the same view scale.
                double mapDistance = Convertor.PixelDistanceToMapDistance(pixelDistance, mapParam);
                return QueryByDistance(mapCoord, mapDistance, queryParam);
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 指定地图地理坐标点及距离范围，以此距离为半径查找地图指定图层中地物的信息。
        /// </summary>
        /// <param name="queryPoint">要查询地理对象的地图坐标</param>
        /// <param name="mapDistance">地图距离，用于确定以此距离范围内的几何对象</param>
        /// <param name="queryParam">查询参数</param>
        /// <returns>纯地图查询分析结果集对象。</returns>
        public ResultSet QueryByDistance(MapCoord queryPoint, double mapDistance, QueryParam queryParam)
        {
            if (queryPoint == null || mapDistance < 0 || queryParam == null)
            {
                return null;
            }

            try
            {
                MapParam mapParamForBackup = null;
                // Layer-aware submit helper, as in QueryBySql.
                MapParam param = GetMapParamToSubmitEx(queryParam, out mapParamForBackup);

                ResultSet ret = GetRemoteService<IDataService>(param).QueryByDistance(
                    queryPoint, mapDistance, queryParam, param);

                ResetMapParam(ref ret, mapParamForBackup);
                SaveValidMapImage(ret, queryParam);

                return ret;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 查找指定坐标点周围最近的几何对象，容限的单位是：PIXEL。
        /// </summary>
        /// <param name="pixelCoord">查询所依据的地图屏幕坐标</param>
        /// <param name="tolerance">缓冲容限，用于确定屏幕坐标 pixelCoord 周围的屏幕距离</param>
        /// <param name="queryParam">查询参数</param>
        /// <returns>纯地图查询分析结果集对象。</returns>
        [Obsolete]
        public ResultSet FindNearest(PixelCoord pixelCoord, double tolerance, QueryParam queryParam)
        {
            if (pixelCoord == null || tolerance < 0 || queryParam == null)
            {
                return null;
            }

            try
            {
                MapParam mapParam = GetMapParamFromSession();
                // Converts only the point. The tolerance is handed on as given.
                MapCoord mapCoord = Convertor.PixelCoordToMapCoord(pixelCoord, mapParam);
                return FindNearest(mapCoord, tolerance, queryParam);
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 查找指定坐标点周围最近的几何对象，容限的单位是：PIXEL。
        /// </summary>
        /// <param name="pixelCoord">查询所依据的地图屏幕坐标</param>
        /// <param name="pixelTolerance">搜索范围，指地图屏幕上的距离</param>
        /// <param name="queryParam">查询参数</param>
        /// <returns>纯地图查询分析结果集对象。</returns>
        public ResultSet FindNearest(PixelCoord pixelCoord, int pixelTolerance, QueryParam queryParam)
        {
            if (pixelCoord == null || pixelTolerance < 0 || queryParam == null)
            {
                return null;
            }

            try
            {
                MapParam mapParam = GetMapParamFromSession();
                MapCoord mapCoord = Convertor.PixelCoordToMapCoord(pixelCoord, mapParam);
                // The pixel tolerance becomes a map distance before the map-coordinate search.
                double mapDistance = Convertor.PixelDistanceToMapDistance(pixelTolerance, mapParam);
                return FindNearest(mapCoord, mapDistance, queryParam);
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 查找指定坐标点周围最近的几何对象
        /// </summary>
        /// <param name="mapCoord">查询所依据的地图地理坐标</param>
        /// <param name="maxDistance">搜索范围,以地图单位（暂时不支持设置以屏幕单位为单位）</param>
        /// <param name="queryParam">查询参数</param>
        /// <returns>纯地图查询分析结果集对象。</returns>
        public ResultSet FindNearest(MapCoord mapCoord, double maxDistance, QueryParam queryParam)
        {
            if (mapCoord == null || maxDistance < 0 || queryParam == null)
            {
                return null;
            }

            try
            {
                MapParam mapParamForBackup = null;
                MapParam param = GetMapParamToSubmit(queryParam, out mapParamForBackup);

                ResultSet ret = GetRemoteService<IDataService>(param).FindNearest(mapCoord, maxDistance, queryParam, param);

                ResetMapParam(ref ret, mapParamForBackup);
                SaveValidMapImage(ret, queryParam);

                return ret;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        public ResultSet FindNearestWithBounds(PixelCoord pixelCoord, int pixelTolerance, QueryParam queryParam)
        {
            if (pixelCoord == null || pixelTolerance < 0 || queryParam == null)
            {
                return null;
            }

            try
            {
                // Same conversion as FindNearest with a pixel tolerance, routed to the
                // bounds-returning variant.
                MapParam mapParam = GetMapParamFromSession();
                MapCoord mapCoord = Convertor.PixelCoordToMapCoord(pixelCoord, mapParam);
                double mapDistance = Convertor.PixelDistanceToMapDistance(pixelTolerance, mapParam);
                return FindNearestWithBounds(mapCoord, mapDistance, queryParam);
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        public ResultSet FindNearestWithBounds(MapCoord mapCoord, double maxDistance, QueryParam queryParam)
        {
            if (mapCoord == null || maxDistance < 0 || queryParam == null)
            {
                return null;
            }

            try
            {
                MapParam mapParamForBackup = null;
                // Basic submit helper, so per-layer highlight settings are not consulted.
                MapParam param = GetMapParamToSubmit(queryParam, out mapParamForBackup);

                ResultSet ret = GetRemoteService<IDataService>(param).FindNearestWithBounds(mapCoord, maxDistance, queryParam, param);

                ResetMapParam(ref ret, mapParamForBackup);
                SaveValidMapImage(ret, queryParam);

                return ret;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据指定的坐标点查询地物，查询时会首先判断给定的地图坐标点是否落于查询图层的地物单元中。如果这样，将该地物作为返回的结果集，否则，
        /// 会以给定的地图坐标为中心，以传入的容限为半径绘制一个圆，此时，与该圆相交的所有地物将作为返回的结果集。
        /// </summary>
        /// <param name="mapCoord">要查询地理对象的地图坐标</param>
        /// <param name="tolerance">条件点的缓冲半径，即以指定的地图坐标作圆心的圆的半径，对于判断与该参数无关的地物元素，该参数可以忽略</param>
        /// <param name="queryParam">查询参数</param>
        /// <returns>纯地图查询分析结果集对象。</returns>
        public ResultSet QueryByPoint(MapCoord mapCoord, double tolerance, QueryParam queryParam)
        {
            if (mapCoord == null || tolerance < 0 || queryParam == null)
            {
                return null;
            }

            try
            {
                MapParam mapParamForBackup = null;
                MapParam param = GetMapParamToSubmitEx(queryParam, out mapParamForBackup);

                // The remote call is the same QueryByDistance used above, with the tolerance as
                // the radius.
                ResultSet ret = GetRemoteService<IDataService>(param).QueryByDistance(mapCoord, tolerance, queryParam, param);

                ResetMapParam(ref ret, mapParamForBackup);
                SaveValidMapImage(ret, queryParam);

                return ret;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// Builds a line geometry from the points and runs a geometry query with the given mode.
        /// </summary>
        public ResultSet QueryByLine(MapCoord[] mapCoords, QueryParam queryParam, SpatialQueryMode mode)
        {
            if (mapCoords == null || queryParam == null)
            {
                return null;
            }

            try
            {
                // Geometry construction is local. Only QueryByGeometry reaches the server.
                Geometry geometry = Geometry.FromMapCoords(mapCoords, FeatureType.LINE);
                return QueryByGeometry(geometry, queryParam, mode);
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        public ResultSet QueryByRect(MapRect mapRect, QueryParam queryParam)
        {
            // The default mode is EdgeTouchOrAreaIntersect.
            return QueryByRect(mapRect, queryParam, SpatialQueryMode.EdgeTouchOrAreaIntersect);
        }

        public ResultSet QueryByRect(MapRect mapRect, QueryParam queryParam, SpatialQueryMode mode)
        {
            if (mapRect == null || queryParam == null)
            {
                return null;
            }

            try
            {
                // The rectangle becomes a geometry so one remote path serves every shape.
                Geometry geometry = Geometry.FromMapRect(mapRect);
                return QueryByGeometry(geometry, queryParam, mode);
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        public ResultSet QueryByPolygon(MapCoord[] mapCoords, QueryParam queryParam, SpatialQueryMode mode)
        {
            if (mapCoords == null || queryParam == null)
            {
                return null;
            }

            try
            {
                // Points become a region geometry. Validating the polygon is left to Geometry and
                // the server.
                Geometry geometry = Geometry.FromMapCoords(mapCoords, FeatureType.REGION);
                return QueryByGeometry(geometry, queryParam, mode);
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据指定的几何对象及空间查询模式查找地图指定图层中地物的信息。
        /// </summary>
        /// <param name="geometry">查询所依据的几何对象</param>
        /// <param name="queryParam">查询参数</param>
        /// <param name="mode">空间查询模式</param>
        /// <returns>纯地图查询分析结果集对象。</returns>
        public ResultSet QueryByGeometry(Geometry geometry, QueryParam queryParam, SpatialQueryMode mode)
        {
            if (geometry == null || queryParam == null)
            {
                return null;
            }

            try
            {
                MapParam mapParamForBackup = null;
                // Layer-aware submit helper, as in the SQL and distance queries.
                MapParam param = GetMapParamToSubmitEx(queryParam, out mapParamForBackup);

                ResultSet ret = GetRemoteService<IDataService>(param).QueryByGeometry(geometry, queryParam, mode, param);

                ResetMapParam(ref ret, mapParamForBackup);
                SaveValidMapImage(ret, queryParam);

                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 查询指定对象的属性。
        /// </summary>
        /// <param name="mapName">要查询对象所属地图名。</param>
        /// <param name="layerName">要查询对象所属图层名。</param>
        /// <param name="id">要查询对象的 SmID。</param>
        /// <returns>属性数组。</returns>
        public Entity GetEntity(string mapName, string layerName, int id)
        {
            try
            {
                // Plain lookup. Session and history are not touched.
                Entity entity = GetRemoteService<IDataService>(mapName).GetEntity(mapName, layerName, id);
                return entity;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 查询制定对象的属性列表。
        /// </summary>
        /// <param name="mapName">要查询对象所属地图名。</param>
        /// <param name="layerName">要查询对象所属图层名。</param>
        /// <param name="ids">要查询对象的 SmID 数组。</param>
        /// <returns>对象数组。</returns>
        public Entity[] GetEntities(string mapName, string layerName, int[] ids)
        {
            // Lookup by ID array, with no session change.
            try
            {
                Entity[] entities = GetRemoteService<IDataService>(mapName).GetEntities(mapName, layerName, ids);
                return entities;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 查询指定对象的属性。
        /// </summary>
        /// <param name="mapName">要查询对象所属地图名。</param>
        /// <param name="layerName">要查询对象所属图层名。</param>
        /// <param name="condition">要查询对象的查询条件。</param>
        /// <returns>对象数组。</returns>
        public Entity[] GetEntities(string mapName, string layerName, string condition)
        {
            // Lookup by condition, with no session change.
            try
            {
                Entity[] entities = GetRemoteService<IDataService>(mapName).GetEntities(mapName, layerName, condition);
                return entities;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        #endregion

        #region 与NetworkAnalyst相关的方法

        /// <summary>
        /// 根据指定的参数进行最近设施分析。
        /// </summary>
        /// <param name="eventPoint">当前位置地图地理坐标。</param>
        /// <param name="proximityParam">用于设置最近设施分析的参数。</param>
        /// <returns>最近设施分析的结果。</returns>
        public ProximityResult ClosestFacility(MapCoord eventPoint, ProximityParam proximityParam)
        {
            // Only the parameter object is checked. The event point goes to the server as given.
            if (proximityParam == null)
            {
                return null;
            }

            try
            {
                MapParam mapParamForBackup = null;
                // The submit param follows proximityParam.Highlight, or the no-highlight object
                // when it is null.
                MapParam param = GetMapParamToSubmit(proximityParam, out mapParamForBackup);

                ProximityResult ret =
                    GetRemoteService<INetworkAnalystService>(param).ClosestFacility(eventPoint, proximityParam, param);

                ResetMapParam(ref ret, mapParamForBackup);
                SaveValidMapImage(ret);

                return ret;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据传入的用于查找最佳路线的参数进行路径分析。
        /// </summary>
        /// <param name="keyPoints">查找最佳路线的关键点（比如起点、终点等，至少两个）。</param>
        /// <param name="routeParam">用于设置路径分析的参数。</param>
        /// <returns>路径分析的结果。</returns>
        public RouteResult FindPath(MapCoord[] keyPoints, RouteParam routeParam)
        {
            if (keyPoints == null || routeParam == null)
            {
                return null;
            }

            try
            {
                MapParam mapParamForBackup = null;
                // Submit and restore sequence driven by routeParam.Highlight.
                MapParam param = GetMapParamToSubmit(routeParam, out mapParamForBackup);

                RouteResult ret = GetRemoteService<INetworkAnalystService>(param).FindPath(keyPoints, routeParam, param);

                ResetMapParam(ref ret, mapParamForBackup);
                SaveValidMapImage(ret);

                return ret;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 当要分析的网络是基于几何网络的时候，可以传入查找最佳路线的关键点。
        /// </summary>
        /// <param name="keyPoints">查找最佳路线的关键点（比如起点、终点等，至少两个）。</param>
        /// <param name="routeParam">用于设置路径分析的参数</param>
        /// <returns>路径分析的结果。</returns>
        public RouteResult FindPath(PixelCoord[] keyPoints, RouteParam routeParam)
        {
            if (keyPoints == null || routeParam == null)
            {
                return null;
            }

            try
            {
                MapParam param = GetMapParamFromSession();
                // Key points are converted with the current view, then the map-coordinate overload
                // runs.
                MapCoord[] mapCoords = Convertor.PixelCoordToMapCoord(keyPoints, param);
                return FindPath(mapCoords, routeParam);
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 用于路径分析。如果要分析的网络是基于拓扑图层，关键点用点对象的 ID 来进行标识，用这个 ID 传入地理坐标点。关键点类型为 int[] 类型。
        /// </summary>
        /// <param name="keyIDs">查找最佳路线的关键点（比如起点、终点等，至少两个）。</param>
        /// <param name="routeParam">用于设置路径分析的参数</param>
        /// <returns>路径分析的结果。</returns>
        public RouteResult FindPath(int[] keyIDs, RouteParam routeParam)
        {
            // ID routing needs at least two key nodes, so shorter arrays return null.
            if (keyIDs == null || keyIDs.Length < 2 || routeParam == null)
            {
                return null;
            }

            try
            {
                MapParam mapParamForBackup = null;
                MapParam param = GetMapParamToSubmit(routeParam, out mapParamForBackup);

                RouteResult ret = GetRemoteService<INetworkAnalystService>(param).FindPath(keyIDs, routeParam, param);

                ResetMapParam(ref ret, mapParamForBackup);
                SaveValidMapImage(ret);

                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        #endregion
        #region 与SpatialAnalyst相关的方法

        /// <summary>
        /// 根据传入的缓冲区分析参数与查询参数获取查询结果集对象。
        /// </summary>
        /// <param name="bufferParam">缓冲区分析参数对象。</param>
        /// <param name="queryParam">查询条件参数对象。</param>
        /// <returns>返回一个ResultSet类型的结果集，其地图设置情况与缓冲区分析参数中的BufferResultSetting类型所指定的地图信息一致</returns>
        [Obsolete]
        public ResultSet BufferQuery(BufferParam bufferParam, QueryParam queryParam)
        {
            try
            {
                MapParam mapParamForBackup = null;
                // Submit param chosen from queryParam's highlight, and bufferParam passed as
                // given.
                MapParam param = GetMapParamToSubmit(queryParam, out mapParamForBackup);
                ResultSet ret = GetRemoteService<ISpatialAnalystService>(param).BufferQuery(bufferParam, queryParam, param);

                ResetMapParam(ref ret, mapParamForBackup);
                SaveValidMapImage(ret);

                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据传入的缓冲区分析参数与查询参数及是否需要高亮单独显示缓冲区域的标志获取查询结果集对象。
        /// </summary>
        /// <param name="bufferParam">缓冲区分析参数对象。</param>
        /// <param name="queryParam">查询条件参数对象。</param>
        /// <param name="bufferSourceHighlight">是否高亮显示缓冲区域的标志。</param>
        /// <returns>消息返回一个ResultSet类型的结果集，其地图设置情况与缓冲区分析参数中的BufferResultSetting类型所指定的地图信息一致。
        /// 如果bufferSourceHighlight为true，则BufferResultSetting属性信息无效，缓冲区域会高亮显示在底图上</returns>
        [Obsolete]
        public ResultSet BufferQuery(BufferParam bufferParam, QueryParam queryParam, Highlight bufferSourceHighlight)
        {
            try
            {
                MapParam mapParamForBackup = null;
                MapParam param = GetMapParamToSubmit(queryParam, out mapParamForBackup);
                // The extra Highlight goes to the server and does not influence the submit param.
                ResultSet ret = GetRemoteService<ISpatialAnalystService>(param).BufferQuery(bufferParam, queryParam, param, bufferSourceHighlight);

                ResetMapParam(ref ret, mapParamForBackup);
                SaveValidMapImage(ret);

                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据传入的几何对象与缓冲区查询参数获取查询结果集对象。
        /// </summary>
        /// <param name="geometries">几何对象数组</param>
        /// <param name="bufferQueryParam">缓冲区查询参数</param>
        /// <returns>返回一个BufferQueryResult类型的结果集，如果查询结果集显示到地图，则bufferQueryResult.ResultSet.bMapImageBackgroundTransparent为true，
        /// 否则为false</returns>
        public BufferQueryResult BufferQuery(Geometry[] geometries, BufferQueryParam bufferQueryParam)
        {
            try
            {
                MapParam mapParamForBackup = null;
                // The nested QueryParam decides whether rendering is skipped.
                MapParam param = GetMapParamToSubmit(bufferQueryParam.QueryParam, out mapParamForBackup);
                BufferQueryResult bufferQueryResult = GetRemoteService<ISpatialAnalystService>(param).BufferQuery(geometries, bufferQueryParam, param);

                // Restore and save only when a result came back. A null BufferQueryResult is
                // returned as is.
                if (bufferQueryResult != null)
                {
                    // Passes the ResultSet field by ref, and the helper restores the flags on its
                    // map result.
                    ResetMapParam(ref bufferQueryResult.ResultSet, mapParamForBackup);
                    SaveValidMapImage(bufferQueryResult.ResultSet);
                }

                return bufferQueryResult;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据传入的图层与缓冲区查询参数获取查询结果集对象。
        /// </summary>
        /// <param name="layer">图层对象，即基于该图层的点、线或面进行缓冲区查询</param>
        /// <param name="bufferQueryParam">缓冲区查询参数</param>
        /// <returns>返回一个BufferQueryResult类型的结果集，如果查询结果集显示到地图，则bufferQueryResult.ResultSet.bMapImageBackgroundTransparent为true，
        /// 否则为false</returns>
        public BufferQueryResult BufferQuery(QueryLayer layer, BufferQueryParam bufferQueryParam)
        {
            try
            {
                MapParam mapParamForBackup = null;
                MapParam param = GetMapParamToSubmit(bufferQueryParam.QueryParam, out mapParamForBackup);
                BufferQueryResult bufferQueryResult = GetRemoteService<ISpatialAnalystService>(param).BufferQuery(layer, bufferQueryParam, param);

                if (bufferQueryResult != null)
                {
                    ResetMapParam(ref bufferQueryResult.ResultSet, mapParamForBackup);
                    SaveValidMapImage(bufferQueryResult.ResultSet);
                }

                return bufferQueryResult;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }


        /// <summary>
        /// Chooses the param sent with an analysis call. With a non-null highlight whose two flags
        /// are both off, a copy is sent with image and layers stripped so the server skips
        /// rendering. Otherwise the session object itself is sent. A null highlight counts as
        /// highlighting.
        /// </summary>
        private MapParam GetMapParamToSubmit(Highlight highlight, out MapParam mapParamForBackup)
        {
            // May fetch a default param from the server when the session has none.
            MapParam param = GetMapParamFromSession();
            // The backup is built before any stripping so ResetMapParam can put back the original
            // values.
            mapParamForBackup = new MapParam(param);

            MapParam result = null;
            // Both flags must be off to skip rendering. One true flag keeps the full session
            // param.
            if (highlight != null && !highlight.HighlightQueryArea && !highlight.HighlightResult)
            {
                if (param != null)
                {
                    // Strips a new object so the session param keeps its layers and image flag.
                    result = new MapParam(param);
                    result.ReturnLayers = false;
                    result.Layers = null;
                }
                else
                {
                    // Fallback when no session param could be obtained.
                    result = new MapParam();
                }
                // 不返回当前视图的图像
                result.ReturnImage = false;
            }
            else
            {
                // The session object is sent and its reference may end up in the result.
                result = param;
            }

            return result;
        }

        private MapParam GetMapParamToSubmit(QueryParam queryParam, out MapParam mapParamForBackup)
        {
            if (queryParam == null)
            {
                return GetMapParamToSubmit(s_notHighlight, out mapParamForBackup);
            }
            // Otherwise the query's Highlight decides, which may itself be null and then counts as
            // highlighting.
            return GetMapParamToSubmit(queryParam.Highlight, out mapParamForBackup);
        }

        /// <summary>
        /// Like the QueryParam helper, but when the query targets specific layers, a highlight
        /// request on any layer keeps rendering on.
        /// </summary>
        private MapParam GetMapParamToSubmitEx(QueryParam queryParam, out MapParam mapParamForBackup)
        {
            if (queryParam == null)
            {
                return GetMapParamToSubmit(s_notHighlight, out mapParamForBackup);
            }

            // IsAllLayer or an empty layer list falls through to the plain query-level decision at
            // the end.
            if (!queryParam.IsAllLayer && queryParam.Layers != null && queryParam.Layers.Length > 0)
            {
                // Backup taken before the decision, matching the other helper.
                MapParam param = GetMapParamFromSession();
                mapParamForBackup = new MapParam(param);

                MapParam result = null;

                bool hightlight = false;
                for (int i = 0; i < queryParam.Layers.Length; i++)
                {
                    // One layer with either flag set is enough. For layers with flags (off,off)
                    // and (off,result), the second sets hightlight and stops the loop.
                    if (queryParam.Layers[i].Highlight != null && (queryParam.Layers[i].Highlight.HighlightQueryArea || queryParam.Layers[i].Highlight.HighlightResult))
                    {
                        hightlight = true;
                        break;
                    }
                }

                // Rendering is skipped only when no layer asks for it and the query-level
                // highlight exists with both flags off.
                if (!hightlight && (queryParam.Highlight != null) && !queryParam.Highlight.HighlightQueryArea && !queryParam.Highlight.HighlightResult)
                {
                    if (param != null)
                    {
                        result = new MapParam(param);
                        result.ReturnLayers = false;
                        result.Layers = null;
                    }
                    else
                    {
                        result = new MapParam();
                    }
                    // 不返回当前视图的图像
                    result.ReturnImage = false;
                }
                else
                {
                    // The session param is sent unchanged so the server renders the highlight.
                    result = param;
                }

                return result;
            }

            // All-layer or layer-less queries use the simpler helper.
            return GetMapParamToSubmit(queryParam.Highlight, out mapParamForBackup);
        }

        /// <summary>
        /// Proximity variant: the param's Highlight decides, and a null param counts as
        /// highlighting off.
        /// </summary>
        private MapParam GetMapParamToSubmit(ProximityParam proximityParam, out MapParam mapParamForBackup)
        {
            if (proximityParam == null)
            {
                return GetMapParamToSubmit(s_notHighlight, out mapParamForBackup);
            }
            return GetMapParamToSubmit(proximityParam.Highlight, out mapParamForBackup);
        }

        /// <summary>
        /// Route variant with the same rule as the proximity helper.
        /// </summary>
        private MapParam GetMapParamToSubmit(RouteParam routeParam, out MapParam mapParamForBackup)
        {
            if (routeParam == null)
            {
                return GetMapParamToSubmit(s_notHighlight, out mapParamForBackup);
            }
            return GetMapParamToSubmit(routeParam.Highlight, out mapParamForBackup);
        }

        /// <summary>
        /// Writes the session's original image and layer settings into the returned param. A
        /// stripped copy sent for an analysis call thus never replaces them in the session.
        /// </summary>
        private static void ResetMapParam(MapImage mapResult, MapParam mapParamForBackup)
        {
            // Image flag restored first. Layers below are assigned from the backup by reference.
            mapResult.ReturnMapParam.ReturnImage = mapParamForBackup.ReturnImage;
            mapResult.ReturnMapParam.ReturnLayers = mapParamForBackup.ReturnLayers;
            mapResult.ReturnMapParam.Layers = mapParamForBackup.Layers;
        }

        /// <summary>
        /// Null-safe wrapper: the restore is skipped when the result, its map result, its param or
        /// the backup is missing.
        /// </summary>
        private static void ResetMapParam(ref MeasureResult measureResult, MapParam mapParamForBackup)
        {
            // Each link in the chain is checked so partial results from the server cannot throw
            // here.
            if (measureResult != null && measureResult.MapResult != null && measureResult.MapResult.ReturnMapParam != null && mapParamForBackup != null)
            {
                ResetMapParam(measureResult.MapResult, mapParamForBackup);
            }
        }

        /// <summary>
        /// ResultSet counterpart with the same null guards.
        /// </summary>
        private static void ResetMapParam(ref ResultSet resultSet, MapParam mapParamForBackup)
        {
            if (resultSet != null && resultSet.MapResult != null && resultSet.MapResult.ReturnMapParam != null && mapParamForBackup != null)
            {
                ResetMapParam(resultSet.MapResult, mapParamForBackup);
            }
        }

        private static void ResetMapParam(ref ProximityResult proximityResult, MapParam mapParamForBackup)
        {
            if (proximityResult != null && proximityResult.MapResult != null && proximityResult.MapResult.ReturnMapParam != null && mapParamForBackup != null)
            {
                ResetMapParam(proximityResult.MapResult, mapParamForBackup);
            }
        }

        private static void ResetMapParam(ref RouteResult routeResult, MapParam mapParamForBackup)
        {
            if (routeResult != null && routeResult.MapResult != null && routeResult.MapResult.ReturnMapParam != null && mapParamForBackup != null)
            {
                ResetMapParam(routeResult.MapResult, mapParamForBackup);
            }
        }

        #endregion

        #region 与公共交通相关的方法
        /// <summary>
        /// 模糊查找指定站点
        /// </summary>
        /// <param name="fuzzyStopName">模糊站点名</param>
        /// <returns>返回含有指定模糊站点的站点数组</returns>
        public BusStopItem[] FuzzyFindStop(string fuzzyStopName)
        {
            // Bus lookups send the session param but leave session and history unchanged.
            try
            {
                MapParam param = GetMapParamFromSession();
                BusStopItem[] busStopItems = GetRemoteService<INetworkAnalystService>(param).FuzzyFindStop(fuzzyStopName, param);

                return busStopItems;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 模糊查找指定公交线
        /// </summary>
        /// <param name="fuzzyBusLineName">模糊公交线名</param>
        /// <returns>返回含有指定模糊公交线的公交线数组</returns>
        public BusLineItem[] FuzzyFindBusLine(string fuzzyBusLineName)
        {
            try
            {
                MapParam param = GetMapParamFromSession();
                BusLineItem[] busLineItems = GetRemoteService<INetworkAnalystService>(param).FuzzyFindBusLine(fuzzyBusLineName, param);

                return busLineItems;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据站点 ID 查询所有经过该站点的公交线。
        /// </summary>
        /// <param name="interchangeID">站点 ID</param>
        /// <returns>返回查询的公交线结果数组</returns>
        public BusLineItem[] GetBusLinesByStopID(int interchangeID)
        {
            // Negative stop IDs return null without a remote call.
            if (interchangeID < 0)
            {
                return null;
            }

            try
            {
                MapParam param = GetMapParamFromSession();
                BusLineItem[] busLineItems = GetRemoteService<INetworkAnalystService>(param).GetBusLinesByStopID(interchangeID, param);

                return busLineItems;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据站点名称查询所有经过该站点的公交线。
        /// </summary>
        /// <param name="stopName">站点名称</param>
        /// <returns>返回查询的公交线结果数组</returns>
        public BusLineItem[] GetBusLinesByStopName(string stopName)
        {
            try
            {
                MapParam param = GetMapParamFromSession();
                BusLineItem[] busLineItems = GetRemoteService<INetworkAnalystService>(param).GetBusLinesByStopName(stopName, param);

                return busLineItems;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 获取公交线记录的所有信息。
        /// </summary>
        /// <param name="buslineID">公交线ID</param>
        /// <returns>返回查询的公交线记录</returns>
        public BusLineItem GetBusLine(int buslineID)
        {
            try
            {
                MapParam param = GetMapParamFromSession();
                BusLineItem busLineItem = GetRemoteService<INetworkAnalystService>(param).GetBusLine(buslineID, param);

                return busLineItem;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 获取站点记录的所有信息。
        /// </summary>
        /// <param name="busStopID">站点ID</param>
        /// <returns>返回查询的站点记录</returns>
        public BusStopItem GetBusStop(int busStopID)
        {
            try
            {
                MapParam param = GetMapParamFromSession();
                BusStopItem busStopItem = GetRemoteService<INetworkAnalystService>(param).GetBusStop(busStopID, param);

                return busStopItem;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 获取公交线上某个方向的站点数组。
        /// </summary>
        /// <param name="buslineID">公交线ID</param>
        /// <param name="bForward">公交线方向 true 为正向，false为反向</param>
        /// <returns>返回查询的站点记录数组</returns>
        public BusStopItem[] GetFollowingStops(int buslineID, bool bForward)
        {
            if (buslineID < 0)
            {
                return null;
            }

            try
            {
                MapParam param = GetMapParamFromSession();
                BusStopItem[] busStopItems = GetRemoteService<INetworkAnalystService>(param).GetFollowingStops(buslineID, bForward, param);

                return busStopItems;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据传入的个点获取所有行程方案
        /// </summary>
        /// <param name="ids">个点ID数组</param>
        /// <param name="busSolutionParam">行程方案查询参数</param>
        /// <returns>返回个点之间的行程方案</returns>
        public BusSolutionItem[] GetBusSolution(int[] ids, BusSolutionParam busSolutionParam)
        {
            // Requires at least two stops, all IDs non-negative and Expected of at least 1. IDs
            // [3,7,9] give two results, for (3,7) and (7,9).
            if (ids == null || ids.Length < 2 ||  busSolutionParam.Expected < 1)
            {
                return null;
            }

            // Any negative ID rejects the whole request before connecting.
            for (int i = 0; i < ids.Length; i++)
            {
                if (ids[i] < 0)
                {
                    return null;
                }
            }
            try
            {
                MapParam param = GetMapParamFromSession();
                // One proxy is fetched and reused for every leg.
                INetworkAnalystService analystService = GetRemoteService<INetworkAnalystService>(param);
                // One slot per consecutive pair, so n stops give n−1 solutions.
                BusSolutionItem[] routingItems = new BusSolutionItem[ids.Length - 1];
                for (int i = 1; i < ids.Length; i++)
                {
                    // Leg i−1 runs from stop i−1 to stop i, and the legs are sent in order.
                    routingItems[i - 1] = analystService.GetBusSolution(ids[i - 1], ids[i], busSolutionParam, param);
                }

                return routingItems;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据传入的站点名获取包含指定站点的所有行程方案。
        /// </summary>
        /// <param name="texts">站点名称数组</param>
        /// <param name="busSolutionParam">行程方案查询参数</param>
        /// <returns>返回个点之间的行程方案</returns>
        public BusSolutionItem[] GetBusSolution(string[] texts, BusSolutionParam busSolutionParam)
        {
            // Same rules for names: at least two, none null or empty.
            if (texts == null || texts.Length < 2 || busSolutionParam.Expected < 1)
            {
                return null;
            }

            for (int i = 0; i < texts.Length; i++)
            {
                if (string.IsNullOrEmpty(texts[i]))
                {
                    return null;
                }
            }
            try
            {
                MapParam param = GetMapParamFromSession();
                INetworkAnalystService analystService = GetRemoteService<INetworkAnalystService>(param);
                // One solution per adjacent name pair.
                BusSolutionItem[] routingItems = new BusSolutionItem[texts.Length - 1];
                for (int i = 1; i < texts.Length; i++)
                {
                    routingItems[i - 1] = analystService.GetBusSolution(texts[i - 1], texts[i], busSolutionParam, param);
                }

                return routingItems;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据传入的地理坐标获取个点之间所有行程方案
        /// </summary>
        /// <param name="points">一组地理坐标数组</param>
        /// <param name="tolerance">缓冲半径</param>
        /// <param name="busSolutionParam">行程方案查询参数</param>
        /// <returns>返回个点之间的行程方案</returns>
        public BusSolutionItem[] GetBusSolution(MapCoord[] points, double tolerance, BusSolutionParam busSolutionParam)
        {
            // Coordinate variant: a tolerance of zero is allowed, negative values are not.
            if (points == null || points.Length < 2 || tolerance < 0 || busSolutionParam.Expected < 1)
            {
                return null;
            }

            try
            {
                MapParam param = GetMapParamFromSession();
                INetworkAnalystService analystService = GetRemoteService<INetworkAnalystService>(param);
                // Each leg searches stops within the tolerance around both end points.
                BusSolutionItem[] routingItems = new BusSolutionItem[points.Length - 1];
                for (int i = 1; i < points.Length; i++)
                {
                    routingItems[i - 1] = analystService.GetBusSolution(points[i - 1], points[i], tolerance, busSolutionParam, param);
                }

                return routingItems;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据传入的行程方案数据结构和样式显示行程方案，显示的地图图像包含地图底图、行走图层阴影、城市交通图层三种数据，
        /// 其中行走部分将根据行程方案记录的行走方式显示不同的颜色。
        /// </summary>
        /// <param name="routing">行程方案</param>
        /// <param name="stopStyle">站点样式</param>
        /// <param name="lineStyle">线路样式</param>
        /// <returns>返回当前视图范围的图像结果</returns>
        public MapImage ShowRouting(BusRoutingItem routing, Style stopStyle, Style lineStyle)
        {
            if (routing == null)
            {
                return null;
            }

            try
            {
                MapParam param = GetMapParamFromSession();
                MapImage mapImage = GetRemoteService<INetworkAnalystService>(param).ShowRouting(routing, stopStyle, lineStyle, param);
                // The rendered routing becomes the session view and, with auto-save on, a history
                // entry.
                InvokedMapService(ref mapImage, false);

                return mapImage;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 显示公交线。
        /// </summary>
        /// <param name="lineSmID">线路的ID（SmID）</param>
        /// <param name="lineStyle">线路样式</param>
        /// <returns>返回当前视图范围的图像结果</returns>
        public MapImage ShowBusLine(int lineSmID, Style lineStyle)
        {
            try
            {
                MapParam param = GetMapParamFromSession();
                MapImage mapImage = GetRemoteService<INetworkAnalystService>(param).ShowBusLine(lineSmID, lineStyle, param);
                InvokedMapService(ref mapImage, false);

                return mapImage;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 显示站点。
        /// </summary>
        /// <param name="stopSmID">站点ID（SmID）</param>
        /// <param name="stopStyle">站点样式</param>
        /// <returns>返回当前视图范围的图像结果</returns>
        public MapImage ShowBusStop(int stopSmID, Style stopStyle)
        {
            if (stopSmID < 0)
            {
                return null;
            }

            try
            {
                MapParam param = GetMapParamFromSession();
                MapImage mapImage = GetRemoteService<INetworkAnalystService>(param).ShowBusStop(stopSmID, stopStyle, param);
                InvokedMapService(ref mapImage, false);

                return mapImage;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 设置指定公交线路优先，含有该线路的公交方案优先推荐
        /// </summary>
        /// <param name="buslineSmID">公交线ID</param>
        /// <param name="priority">程度优先系数，取值范围为0~10，0为最优先</param>
        /// <returns>调用操作是否成功,true则成功，false不成功或出现异常</returns>
        public bool UpdateBusLinePriority(int buslineSmID, int priority)
        {
            // Priority goes to every server serving the current map so all nodes rank lines the
            // same way.
            if (buslineSmID < 0)
            {
                return false;
            }

            try
            {
                MapParam param = GetMapParamFromSession();
                // Starts true so the result is the AND of every server's answer.
                bool ret = true;
                // The map name comes from the session param, which may first be fetched from the
                // server.
                string mpName = GetOperateMapName();
                List<INetworkAnalystService> analystServices = GetRemoteServices<INetworkAnalystService>(mpName);
                foreach (INetworkAnalystService analyst in analystServices)
                {
                    // &= on bools evaluates both sides, so every server is updated even after one
                    // returns false.
                    ret &= analyst.UpdateBusLinePriority(buslineSmID, priority, param);
                }

                return ret;
            }
            catch (RemotingException)
            {
            }

            return false;
        }

        /// <summary>
        /// 设置指定的公交线路优先，含有该线路的公交方案优先推荐
        /// </summary>
        /// <param name="buslineSmIDs">公交线ID数组</param>
        /// <param name="priority">程度优先系数，取值范围为0~10，0为最优先</param>
        /// <returns>调用操作是否成功,true则成功，false不成功或出现异常</returns>
        public bool UpdateBusLinesPriority(int[] buslineSmIDs, int priority)
        {
            // A null array returns false without contacting any server.
            if (buslineSmIDs == null)
            {
                return false;
            }

            try
            {
                MapParam param = GetMapParamFromSession();
                bool ret = true;
                string mpName = GetOperateMapName();
                List<INetworkAnalystService> analystServices = GetRemoteServices<INetworkAnalystService>(mpName);
                foreach (INetworkAnalystService analyst in analystServices)
                {
                    ret &= analyst.UpdateBusLinesPriority(buslineSmIDs, priority, param);
                }

                return ret;
            }
            catch (RemotingException)
            {
            }

            return false;
        }
        #endregion

        #region 与WebProcessing相关的方法

        /// <summary>
        /// 动态分析节点权值（存储节点间开销）
        /// <para>将站点ID，起始点线路ID，目标点线路ID，权值信息传给网络分析</para>
        /// </summary>
        /// <param name="mapName">地图名</param>
        /// <param name="networkParams">网络分析参数对象</param>
        /// <param name="nodeID">节点ID</param>
        /// <param name="fromEdgeID">起始点的边ID</param>
        /// <param name="toEdgeID">目标点的边ID</param>
        /// <param name="weight">所要存储的权值</param>
        /// <returns>当前权值</returns>
        public double UpdateNodeWeight(string mapName, NetworkParams networkParams, int nodeID, int fromEdgeID, int toEdgeID, double weight)
        {
            try
            {
                // Stays 0 if no service is returned.
                double ret = 0;
                // Broadcast: each server stores the same weight.
                List<INetworkAnalystService> analystServices = GetRemoteServices<INetworkAnalystService>(mapName);
                foreach (INetworkAnalystService analystService in analystServices)
                {
                    double tempRet = analystService.UpdateNodeWeight(mapName, networkParams, nodeID, fromEdgeID, toEdgeID, weight);
                    // Each assignment overwrites the last, so the value reported is the last
                    // server's.
                    ret = tempRet;
                }

                return ret;
            }
            catch (RemotingException)
            {
            }
            return 0;
        }

        /// <summary>
        /// 动态分析节点权值（存储节点间开销）
        /// <para>将多个站点ID，起始点线路ID，目标点线路ID，权值信息传给网络分析</para>
        /// </summary>
        /// <param name="mapName">地图名</param>
        /// <param name="networkParams">网络分析参数对象</param>
        /// <param name="nodeIDs">节点ID数组</param>
        /// <param name="fromEdgeIDs">起始点的边ID数组</param>
        /// <param name="toEdgeIDs">目标点的边ID数组</param>
        /// <param name="weights">所要存储的权值数组</param>
        /// <returns>当前权值</returns>
        public double[] UpdateNodeWeight(string mapName, NetworkParams networkParams, int[] nodeIDs, int[] fromEdgeIDs, int[] toEdgeIDs, double[] weights)
        {
            try
            {
                // Null unless at least one server answers.
                double[] ret = null;
                List<INetworkAnalystService> analystServices = GetRemoteServices<INetworkAnalystService>(mapName);
                foreach (INetworkAnalystService analystService in analystServices)
                {
                    // As with the single weight, the last server's array wins.
                    ret = analystService.UpdateNodeWeight(mapName, networkParams, nodeIDs, fromEdgeIDs, toEdgeIDs, weights);
                }

                return ret;
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 动态分析边权值（存储边开销）
        /// <para>将边ID，起始点，目标点以及权值信息传送给网络分析</para>
        /// </summary>
        /// <param name="mapName">地图名</param>
        /// <param name="networkParams">网络分析参数对象</param>
        /// <param name="edgeID">边ID</param>
        /// <param name="fromNodeID">起始点的节点ID</param>
        /// <param name="toNodeID">目标点的节点ID</param>
        /// <param name="weight">所要存储的权值</param>
        /// <returns>当前权值</returns>
        public double UpdateEdgeWeight(string mapName, NetworkParams networkParams, int edgeID, int fromNodeID, int toNodeID, double weight)
        {
            try
            {
                // Edge variant of the node broadcast. The last server's value is returned.
                double ret = 0;
                List<INetworkAnalystService> analystServices = GetRemoteServices<INetworkAnalystService>(mapName);
                foreach (INetworkAnalystService analystService in analystServices)
                {
                    double tempRet = analystService.UpdateEdgeWeight(mapName, networkParams, edgeID, fromNodeID, toNodeID, weight);
                    ret = tempRet;
                }

                return ret;
            }
            catch (RemotingException)
            {
            }
            return 0;
        }

        
        /// <summary>
        /// 动态分析边权值（存储边开销）
        /// <para>将若干边ID，起始点，目标点以及权值信息传送给网络分析</para>
        /// </summary>
        /// <param name="mapName">地图名</param>
        /// <param name="networkParams">网络分析参数对象</param>
        /// <param name="edgeIDs">边ID数组</param>
        /// <param name="fromNodeIDs">起始点的节点ID数组</param>
        /// <param name="toNodeIDs">目标点的节点ID数组</param>
        /// <param name="weights">所要存储的权值数组</param>
        /// <returns>当前权值</returns>
        public double[] UpdateEdgeWeight(string mapName, NetworkParams networkParams, int[] edgeIDs, int[] fromNodeIDs, int[] toNodeIDs, double[] weights)
        {
            try
            {
                // Batch edge update. Every server receives it and the last server's array is
                // returned.
                double[] ret = null;
                List<INetworkAnalystService> analystServices = GetRemoteServices<INetworkAnalystService>(mapName);
                foreach (INetworkAnalystService analystService in analystServices)
                {
                    ret = analystService.UpdateEdgeWeight(mapName, networkParams, edgeIDs, fromNodeIDs, toNodeIDs, weights);
                }

                return ret;
            }
            catch (RemotingException)
            {
            }
            return null;
        }
        #endregion
        #region SpatialAnalyst相关的方法

        /// <summary>
        /// 基于地理对象的空间操作。。
        /// </summary>
        /// <param name="source">源数据地理对象。</param>
        /// <param name="param">参数数据地理对象。</param>
        /// <param name="operation">空间操作类型。</param>
        /// <returns>地理对象。</returns>
        public Geometry SpatialOperate(Geometry source, Geometry param, SpatialOperationType operation)
        {
            // No try block: remoting failures reach the caller. It uses the non-cluster key or the
            // "_" key.
            return GetRemoteService<ISpatialAnalystService>().SpatialOperate(source, param,operation);
        }

        /// <summary>
        /// 高级 GIS 功能——叠加分析。
        /// </summary>
        /// <param name="param">覆盖操作参数对象。</param>
        /// <returns>矢量叠加查询结果</returns>
        public OverlayResult OverlayAnalyst(OverlayParam param)
        {
            try
            {
                string mapName = GetOperateMapName();
                // First-only routing, so overlays for a map always go to the same first server.
                OverlayResult ret = GetRemoteService<ISpatialAnalystService>(mapName, true).OverlayAnalyst(mapName, param);

                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }
        #endregion
        /// <summary>
        /// 通过添加图层名参数给数据集进行加锁。
        /// </summary>
        public string LockLayer(string mapName, string layerName, string clientID)
        {
            try
            {
                // First-only routing, so locks and unlocks for a map go to the same server.
                string ret = GetRemoteService<IDataService>(mapName, true).LockLayer(mapName, layerName, clientID);
                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }
        /// <summary>
        /// 通过添加图层名参数给数据集进行解锁。        
        /// 注意：此方法只负责数据集的解锁的流程，不对数据集所关联的地图数据制作缓存。
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="layerName">图层名称</param>
        /// <param name="userID">用户ID</param>
        /// <returns>操作是否成功</returns>
        public bool UnlockLayer(string mapName, string layerName, string userID)
        {
            try
            {
                // Same first-only routing as LockLayer.
                bool ret = GetRemoteService<IDataService>(mapName, true).UnlockLayer(mapName, layerName, userID);
                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return false;
        }

        #region EditData相关的方法
        /// <summary>
        /// 进行地物添加的操作。（空间编辑方法--添加）
        /// 注意：地物添加时会将可编辑图层中所给的属性字段设置为数据集中存在的字段，否则会被忽略掉。并且有些数据库默认属性
        /// 允许为空，数据库是不会默认添加小于或等于 0 的代表字符内容的数值，进行添加时会抛出异常提示。
        /// 如果处于集群模式下并且存在地图浏览缓存，添加地物相当于修改数据集，现有浏览缓存会失效，会重新生成需要时间
        /// （依赖底图内容，一般5至200毫秒）。集群模式下，如果使用TcpMap类，客户端当前操作的服务器结点会立刻生成，
        /// 新数据立刻可见；集群内其他服务器结点，可以异步更新。
        /// 如果需要立刻获取添加后的新数据的浏览缓存，处于集群模式下可以调用集群常用功能类ClusterUtil.TryMakeCache方法
        /// 以尝试通知其他服务器结点重建缓存；使用非集群模式，确保所有地图(即数据集)都没有其他用户使用时，
        /// 可以使用 StopMap和PrepareMap 方法清除以前地图浏览缓存。
        /// </summary>
        /// <param name="mapName">地图名参数</param>
        /// <param name="layerName">图层名参数</param>
        /// <param name="targetEntities">目标地物</param>
        /// <param name="userID">用户 ID </param>
        /// <returns>操作的结果（编辑结果对象 EditResult 。EditResult的Bounds可以获取所添加地物的范围）。</returns>
        public EditResult AddEntity(string mapName, string layerName, Entity[] targetEntities, string userID)
        {
            try
            {
                // Edits go to the map's first-only server.
                IDataService dataService = GetRemoteService<IDataService>(mapName, true);
                EditResult ret = dataService.AddEntity(mapName, layerName, targetEntities, userID);
                // In cluster mode, clears the edited bounds from the other nodes' caches.
                UpdateCacheInClusterMode(mapName, ret);
                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 进行地物修改的操作。（空间编辑方法--修改）
        /// 注意：地物修改时会将可编辑图层中所给的属性字段设置为数据集中存在的字段，否则会被忽略掉。并且有些数据库默认属性允许为空，数据库是不会默认添加小于或等于 0 的代表字符内容的数值，进行修改时会抛出异常提示。
        /// 如果处于集群模式下并且存在地图浏览缓存，修改地物相当于修改数据集，现有浏览缓存会失效，会重新生成需要时间（依赖底图内容，一般200至3000毫秒）。集群模式下，如果使用TcpMap类，客户端当前操作的服务器结点会立刻生成，新数据立刻可见；集群内其他服务器结点，可以异步更新。如果需要立刻获取添加后的新数据的浏览缓存，处于集群模式下可以调用集群常用功能类 ClusterUtil.TryMakeCache方法以尝试通知其他服务器结点重建缓存；使用非集群模式，确保所有地图(即数据集)都没有其他用户使用时，可以使用StopMap和PrepareMap方法清除以前地图浏览缓存。
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="layerName">图层名称，当图层名称各目标对象不一致时，以目标对象所各自在的图层为准进行修改。</param>
        /// <param name="targetEntities">目标地物，被编辑的对象只能是该链接所指向的数据集中的对象。当所给的目标对象在某图层中不存在时，将忽略所给对象所带的属性信息和形状。并且传入的对象中不能包含子对象，如果包含，则被忽略。 注意：该参数不得为null。</param>
        /// <param name="userID">用户 ID,用于限制哪些用户可以修改此地物。</param>
        /// <returns>操作的结果（编辑结果对象 EditResult 。EditResult的Bounds可以获取所修改地物的范围）。</returns>
        public EditResult UpdateEntity(string mapName, string layerName, Entity[] targetEntities, string userID)
        {
            try
            {
                // Same edit then cache-clear flow as AddEntity.
                IDataService ds = GetRemoteService<IDataService>(mapName, true);
                EditResult ret = ds.UpdateEntity(mapName, layerName, targetEntities, userID);
                UpdateCacheInClusterMode(mapName, ret);
                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 进行地物删除的操作。
        /// 如果处于集群模式下并且存在地图浏览缓存，删除地物相当于修改数据集，现有浏览缓存会失效，会重新生成需要时间（依赖底图内容，一般200至3000毫秒）。集群模式下，如果使用TcpMap类，客户端当前操作的服务器结点会立刻生成，新数据立刻可见；集群内其他服务器结点，可以异步更新。如果需要立刻获取添加后的新数据的浏览缓存，处于集群模式下可以调用集群常用功能类 ClusterUtil.TryMakeCache方法以尝试通知其他服务器结点重建缓存；使用非集群模式，确保所有地图(即数据集)都没有其他用户使用时，可以使用StopMap和PrepareMap方法清除以前地图浏览缓存。
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="layerName">图层名称，再编辑时当图层名不同时，以被删除地物实际所在的图层为准进行编辑删除。</param>
        /// <param name="IDs">要被删除地物的SmID。注意：该参数不能为 null。</param>
        /// <param name="userID">用户 ID ，用于限制哪些用户可以删除该地物。</param>
        /// <returns>操作的结果，包含了删除的地物范围 编辑结果对象 EditResult 。EditResult的Bounds可以获取所删除地物的范围）。</returns>
        public EditResult DeleteEntity(string mapName, string layerName, int[] IDs, string userID)
        {
            try
            {
                // Deletion also clears the affected bounds on other cluster nodes.
                IDataService ds = GetRemoteService<IDataService>(mapName, true);
                EditResult ret = ds.DeleteEntity(mapName, layerName, IDs, userID);
                UpdateCacheInClusterMode(mapName, ret);
                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        #region 与DatasetsOperation相关的方法

        /// <summary>
        /// 根据传入的参数进行数据集的复制操作。
        /// </summary>
        /// <param name="copyDatasetParam">复制数据集参数类。</param>
        /// <param name="userID">用户ID 。</param>
        /// <returns>操作结果类。</returns>
        public DatasetOperateResult CopyDataset(CopyDatasetParam copyDatasetParam, string userID)
        {
            try
            {
                // The operating map is the one in the current session param.
                string mapName = GetOperateMapName();
                IDataService ds = GetRemoteService<IDataService>(mapName, true);
                DatasetOperateResult ret = ds.CopyDataset(mapName, copyDatasetParam, userID);
                // Cache clearing runs only when the result carries Bounds.
                UpdateCacheInClusterMode(mapName, ret);
                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据传入的参数进行数据集的复制操作,并指定另存数据集的名称及编码方式。
        /// </summary>
        /// <param name="copyDatasetParam">复制数据集参数类。</param>
        /// <param name="resultDatasetCopyParam">另存的数据集的参数类。</param>
        /// <param name="userID">用户ID 。</param>
        /// <returns>操作结果类。</returns>
        public DatasetOperateResult CopyDataset(CopyDatasetParam copyDatasetParam, ResultDatasetCopyParam resultDatasetCopyParam, string userID)
        {
            try
            {
                string mapName = GetOperateMapName();
                IDataService ds = GetRemoteService<IDataService>(mapName, true);
                // Unlike the two-argument overload, no cluster cache step follows this call.
                DatasetOperateResult ret = ds.CopyDataset(mapName, copyDatasetParam, resultDatasetCopyParam, userID);

                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 创建数据集。
        /// </summary>
        /// <param name="createDatasetParam">创建数据集类。</param>
        /// <param name="userID">用户ID 。</param>
        /// <returns>操作结果类。</returns>
        public DatasetOperateResult CreateDataset(CreateDatasetParam createDatasetParam, string userID)
        {
            try
            {
                string mapName = GetOperateMapName();
                IDataService ds = GetRemoteService<IDataService>(mapName, true);
                // Creating a dataset may report bounds, which are then cleared on other nodes.
                DatasetOperateResult ret = ds.CreateDataset(mapName, createDatasetParam, userID);
                UpdateCacheInClusterMode(mapName, ret);
                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据传入的参数进行数据集的删除操作。
        /// </summary>
        /// <param name="dataset">要删除的数据集。</param>
        /// <param name="userID">用户ID 。</param>
        /// <returns>操作结果类。</returns>
        public DatasetOperateResult DeleteDataset(string dataset, string userID)
        {
            try
            {
                string mapName = GetOperateMapName();
                IDataService ds = GetRemoteService<IDataService>(mapName, true);
                // Same cache step after deletion.
                DatasetOperateResult ret = ds.DeleteDataset(mapName, dataset, userID);
                UpdateCacheInClusterMode(mapName, ret);
                return ret;
            }
            catch (RemotingException)
            {
            }

            return null;
        }
        #endregion
        #region 与ExternalTable相关的方法

        /// <summary>
        /// 根据传入的参数获取外部表字段信息。
        /// </summary>
        /// <param name="strTableName">表名</param>
        /// <param name="datasourceName">数据源名称</param>
        /// <returns>GetFieldsResult类。</returns>
        public GetFieldsResult GetExternalTableFieldInfos(string strTableName, string datasourceName)
        {
            try
            {
                string mapName = GetOperateMapName();
                // Lookups on external tables also use the first-only server.
                IDataService ds = GetRemoteService<IDataService>(mapName, true);
                GetFieldsResult ret = ds.GetExternalTableFieldInfos(strTableName, datasourceName);

                return ret;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据传入的参数获取外部数据集中的表名。
        /// </summary>
        /// <param name="datasourceName">数据源名称</param>
        /// <returns>GetExternalTableNamesResult类。</returns>
        public GetExternalTableNamesResult GetExternalTableNames(string datasourceName)
        {
            try
            {
                // First-only lookup of table names.
                string mapName = GetOperateMapName();
                IDataService ds = GetRemoteService<IDataService>(mapName, true);
                GetExternalTableNamesResult ret = ds.GetExternalTableNames(datasourceName);

                return ret;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据传入的参数添加外部表。
        /// </summary>
        /// <param name="strTableName">要添加的表名</param>
        /// <param name="strDTName">查询表指定的表名</param>
        /// <param name="datasourceName">数据源名称</param>
        /// <param name="userID">用户ID 。</param>
        /// <returns>操作结果类。</returns>
        public ExternalTableOperatorResult AddExternalTable(string strTableName, string strDTName, string datasourceName, string userID)
        {
            try
            {
                // First-only routing for adding a table, with no cache step.
                string mapName = GetOperateMapName();
                IDataService ds = GetRemoteService<IDataService>(mapName, true);
                ExternalTableOperatorResult ret = ds.AddExternalTable(strTableName, strDTName, datasourceName, userID);

                return ret;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据传入的参数移出外部表。
        /// </summary>
        /// <param name="strDTName">要从数据集中删除的外部表名称</param>
        /// <param name="datasourceName">数据源名称</param>
        /// <param name="userID">用户ID 。</param>
        /// <returns>操作结果类。</returns>
        public ExternalTableOperatorResult RemoveExternalTable(string strDTName, string datasourceName, string userID)
        {
            try
            {
                // First-only routing for removal.
                string mapName = GetOperateMapName();
                IDataService ds = GetRemoteService<IDataService>(mapName, true);
                ExternalTableOperatorResult ret = ds.RemoveExternalTable(strDTName, datasourceName, userID);

                return ret;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据传入的参数将外部表注册到服务器。
        /// </summary>
        /// <param name="strDTName">要注册到服务器的外部表名</param>
        /// <param name="datasourceName">数据源名称</param>
        /// <param name="bCreateSmID">是否自动增加字段</param>
        /// <param name="userID">用户ID 。</param>
        /// <returns>操作结果类。</returns>
        public ExternalTableOperatorResult RegisterExternalTable(string strDTName, string datasourceName, bool bCreateSmID, string userID)
        {
            try
            {
                // First-only routing for registration.
                string mapName = GetOperateMapName();
                IDataService ds = GetRemoteService<IDataService>(mapName, true);
                ExternalTableOperatorResult ret = ds.RegisterExternalTable(strDTName, datasourceName, bCreateSmID, userID);

                return ret;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据传入的参数将外部表从服务器中取消注册。
        /// </summary>
        /// <param name="strDTName">要从服务器中取消注册的外部表名</param>
        /// <param name="datasourceName">数据源名称</param>
        /// <param name="userID">用户ID 。</param>
        /// <returns>操作结果类。</returns>
        public ExternalTableOperatorResult UnRegisterExternalTable(string strDTName, string datasourceName, string userID)
        {
            // No try block, unlike its siblings: a RemotingException reaches the caller.
            string mapName = GetOperateMapName();
            IDataService ds = GetRemoteService<IDataService>(mapName, true);
            ExternalTableOperatorResult ret = ds.UnRegisterExternalTable(strDTName, datasourceName, userID);

            return ret;
        }
        #endregion
        #region 与FieldsOperation相关的方法

        /// <summary>
        /// 根据传入的参数进行字段的复制操作。
        /// </summary>
        /// <param name="dataset">数据集。</param>
        /// <param name="sourceFieldName">要复制的字段。</param>
        /// <param name="targetFieldName">目标字段。</param>
        /// <param name="userID">用户ID 。</param>
        /// <returns>操作结果类。</returns>
        public FieldOperateResult CopyField(string dataset, string sourceFieldName, string targetFieldName, string userID)
        {
            try
            {
                string mapName = GetOperateMapName();
                IDataService ds = GetRemoteService<IDataService>(mapName, true);
                // Field operations are sent with the session's map name.
                FieldOperateResult ret = ds.CopyField(mapName, dataset, sourceFieldName, targetFieldName, userID);
                // Bounds from a field change are cleared on other cluster nodes.
                UpdateCacheInClusterMode(mapName, ret);
                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据传入的参数进行字段的创建操作。
        /// </summary>
        /// <param name="dataset">数据集。</param>
        /// <param name="field">要创建的字段信息。</param>
        /// <param name="overwriteIfExists">当在字段名属性所指定的字段在数据集中已经存在时，是否覆盖已经存在的字段。</param>
        /// <param name="userID">用户ID 。</param>
        /// <returns>操作结果类。</returns>
        public FieldOperateResult CreateField(string dataset,Field field, bool overwriteIfExists, string userID)
        {
            try
            {
                string mapName = GetOperateMapName();
                IDataService ds = GetRemoteService<IDataService>(mapName, true);
                // Same cache step after creating a field.
                FieldOperateResult ret = ds.CreateField(mapName, dataset, field, overwriteIfExists, userID);
                UpdateCacheInClusterMode(mapName, ret);
                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据传入的参数进行字段的删除操作。
        /// </summary>
        /// <param name="dataset">数据集。</param>
        /// <param name="fieldName">要删除的字段的名称。</param>
        /// <param name="userID">用户ID 。</param>
        /// <returns>操作结果类。</returns>
        public FieldOperateResult DeleteField(string dataset, string fieldName, string userID)
        {
            try
            {
                string mapName = GetOperateMapName();
                IDataService ds = GetRemoteService<IDataService>(mapName, true);
                // Same cache step after deleting a field.
                FieldOperateResult ret = ds.DeleteField(mapName, dataset, fieldName, userID);
                UpdateCacheInClusterMode(mapName, ret);
                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据传入的参数设置字段信息。
        /// </summary>
        /// <param name="dataset">数据集。</param>
        /// <param name="fieldName">要设置的字段的名称。</param>
        /// <param name="field">Field 类的对象。</param>
        /// <param name="userID">用户ID 。</param>
        /// <returns>操作结果类。</returns>
        public FieldOperateResult SetField(string dataset, string fieldName, Field field, string userID)
        {
            try
            {
                string mapName = GetOperateMapName();
                IDataService ds = GetRemoteService<IDataService>(mapName, true);
                // Same cache step after changing field settings.
                FieldOperateResult ret = ds.SetField(mapName, dataset, fieldName, field, userID);
                UpdateCacheInClusterMode(mapName, ret);
                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 根据传入的参数进行更新字段信息。
        /// </summary>
        /// <param name="dataset">数据集。</param>
        /// <param name="fieldName">要更新值的字段的名称。</param>
        /// <param name="expression">更新值的表达式。</param>
        /// <param name="filter">过滤条件。</param>
        /// <param name="userID">用户ID 。</param>
        /// <returns>操作结果类。</returns>
        public FieldOperateResult UpdateFieldValues(string dataset, string fieldName, string expression, string filter, string userID)
        {
            try
            {
                string mapName = GetOperateMapName();
                IDataService ds = GetRemoteService<IDataService>(mapName, true);
                // Same cache step after a bulk value update.
                FieldOperateResult ret = ds.UpdateFieldValues(mapName, dataset, fieldName, expression, filter, userID);
                UpdateCacheInClusterMode(mapName, ret);
                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }
        #endregion

        /// <summary>
        /// 在集群模式下，增删改地物数据会生成当前范围的地图缓存，其他结点需要清除这部分的旧地图缓存，否则会出现超时。
        /// 如果增删改地物后，需要立刻将地图缓存生成完全，否则底图浏览会延迟显示编辑的数据，则需要为集群内其他服务器结点生成缓存。
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="editResult">编辑结果</param>
        private void UpdateCacheInClusterMode(string mapName, EditResult editResult)
        {
            // Outside cluster mode, or with no bounds in the result, nothing is cleared.
            if (!(m_port >= 10000) || editResult == null || editResult.Bounds == null)
            {
                return;
            }

            UpdateCacheInClusterMode(mapName, editResult.Bounds);
        }

        private void UpdateCacheInClusterMode(string mapName, DatasetOperateResult result)
        {
            // Same guard for dataset operations.
            if (!(m_port >= 10000) || result == null || result.Bounds == null)
            {
                return;
            }

            UpdateCacheInClusterMode(mapName, result.Bounds);
        }

        private void UpdateCacheInClusterMode(string mapName, FieldOperateResult result)
        {
            // Same guard for field operations.
            if (!(m_port >= 10000) || result == null || result.Bounds == null)
            {
                return;
            }

            UpdateCacheInClusterMode(mapName, result.Bounds);
        }

        /// <summary>
        /// 清除集群内其他服务器结点上指定范围的地图缓存
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="clearBounds">要清除缓存的范围</param>
        private void UpdateCacheInClusterMode(string mapName, MapRect clearBounds)
        {
            // Clears clearBounds on every server for the map except the one the edit went through,
            // which the summary comment says has already rebuilt its cache.
            if (!(m_port >= 10000) || clearBounds == null)
            {
                return;
            }

            // Accumulates the AND of ClearCache answers, but this private method returns nothing.
            bool result = true;
            // All proxies for the map, one per linker from the balancer.
            List<IMapService> mapServices = GetRemoteServices<IMapService>(mapName);
            // The first-only proxy, which is where the edit was sent.
            IMapService mapService = GetRemoteService<IMapService>(mapName, true);
            foreach (IMapService service in mapServices)
            {
                // Skips a proxy only when it is the same reference as the first-only one.
                if (service != mapService)
                {
                    result &= service.ClearCache(mapName, clearBounds);
                }
            }
        }

        /// <summary>
        /// 根据传入的EPSG编码获得SuperMap的编码。
        /// </summary>
        /// <param name="nEPSGCode">EPSG的编码</param>
        /// <returns>整型，为SuperMap的坐标投影编码；如果出现异常，则返回-1000。</returns>
        public int EPSGToSuperMap(int nEPSGCode)
        {
            try
            {
                // First-only routing with the session map name.
                string mapName = GetOperateMapName();
                IDataService ds = GetRemoteService<IDataService>(mapName, true);
                int ret = ds.EPSGToSuperMap(nEPSGCode);

                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            // -1000 marks a remoting failure, as the doc comment states.
            return -1000;
        }

        /// <summary>
        /// 根据传入的SuperMap的编码得到EPSG的编码。
        /// </summary>
        /// <param name="nSuperMapCode">SuperMap的编码</param>
        /// <returns>整型，为EPSG编码，如果出现异常，则返回-1000。</returns>
        public int SuperMapToEPSG(int nSuperMapCode)
        {
            try
            {
                // Same routing and -1000 fallback as EPSGToSuperMap.
                string mapName = GetOperateMapName();
                IDataService ds = GetRemoteService<IDataService>(mapName, true);
                int ret = ds.SuperMapToEPSG(nSuperMapCode);

                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return -1000;
        }
        /// <summary>
        /// 重新连接数据源。当数据库已经断开连接，再调用该方法，该方法会使所有断开连接的数据库重新连接。
        /// </summary>
        /// <returns>操作是否成功，如果成功返回 true 否则返回 false。</returns>
        public bool ConnectDatasources()
        {
            try
            {
                bool ret = true;
                // Every server is asked to reconnect so data stays available on all nodes.
                List<IDataService> dataServices = GetRemoteServices<IDataService>(string.Empty);
                foreach (IDataService ds in dataServices)
                {
                    // Non-short-circuit AND: every server is tried even after a failure.
                    ret &= ds.ConnectDatasources();
                }

                return ret;
            }
            catch (RemotingException)
            {
            }

            return false;
        }

        /// <summary>
        /// 获取字段。
        /// </summary>
        /// <param name="dataset">数据集。</param>
        /// <param name="fieldName">字段的名称。</param>
        /// <returns>GetFieldResult 类的对象。</returns>
        public GetFieldResult GetFieldInfo(string dataset, string fieldName)
        {
            try
            {
                string mapName = GetOperateMapName();
                // Read-only, so it uses the per-map linker rather than first-only.
                IDataService ds = GetRemoteService<IDataService>(mapName);

                return ds.GetFieldInfo(mapName, dataset, fieldName);
            }
            catch (RemotingException)
            {
            }


            return null;
        }

        /// <summary>
        /// 字段统计。
        /// </summary>
        /// <param name="statisticsQueryParam">字段统计参数</param>
        /// <returns>纯地图查询分析结果集对象。</returns>
        public ResultSet StatisticsQuery(StatisticsQueryParam statisticsQueryParam)
        {
            // Null returns null before any query is built.
            if (statisticsQueryParam == null)
            {
                return null;
            }

            try
            {
                // Builds a one-layer SQL query with no highlight and no geometry so only the
                // aggregate comes back.
                QueryParam queryParam = new QueryParam();
                // Both flags off, so the query-level highlight asks for no rendering.
                queryParam.Highlight = new Highlight(false,false);
                queryParam.HasGeometry = false;
                queryParam.IsAllLayer = false;
                // Targets exactly the named layer with the given where clause.
                queryParam.Layers = new QueryLayer[1];
                queryParam.Layers[0] = new QueryLayer();
                queryParam.Layers[0].Name = statisticsQueryParam.LayerName;
                queryParam.Layers[0].WhereClause = statisticsQueryParam.WhereClause;
                queryParam.Layers[0].ReturnFields = new string[1];
                // Wraps the field in an SQL aggregate: mode Sum with field "POP" gives "SUM(POP)".
                switch (statisticsQueryParam.StatisticMode)
                {
                    case StatisticMode.Avg:
                        queryParam.Layers[0].ReturnFields[0] = "AVG(" + statisticsQueryParam.FieldName + ")";
                        break;
                    case StatisticMode.Count:
                        queryParam.Layers[0].ReturnFields[0] = "COUNT(" + statisticsQueryParam.FieldName + ")";
                        break;
                    case StatisticMode.Max:
                        queryParam.Layers[0].ReturnFields[0] = "MAX(" + statisticsQueryParam.FieldName + ")";
                        break;
                    case StatisticMode.Min:
                        queryParam.Layers[0].ReturnFields[0] = "MIN(" + statisticsQueryParam.FieldName + ")";
                        break;
                    case StatisticMode.Stdev:
                        queryParam.Layers[0].ReturnFields[0] = "STDEV(" + statisticsQueryParam.FieldName + ")";
                        break;
                    case StatisticMode.Sum:
                        queryParam.Layers[0].ReturnFields[0] = "SUM(" + statisticsQueryParam.FieldName + ")";
                        break;
                    case StatisticMode.Var:
                        queryParam.Layers[0].ReturnFields[0] = "VAR(" + statisticsQueryParam.FieldName + ")";
                        break;
                    // Unknown modes fall back to an average.
                    default:
                        queryParam.Layers[0].ReturnFields[0] = "AVG(" + statisticsQueryParam.FieldName + ")";
                        break;
                }

                // Goes through QueryBySql. If the new layer's own Highlight is null or off, the
                // submit helper strips image and layers from the param.
                ResultSet resultSet = QueryBySql(queryParam);

                return resultSet;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }

            return null;
        }
        /// <summary>
        /// 打开数据源。
        /// </summary>
        /// <param name="datasourceParam">数据源参数对象。</param>
        /// <returns>操作是否成功，如果成功返回 true 否则返回 false。</returns>
        public bool OpenDatasource(DatasourceParam datasourceParam)
        {
            // No try block and first-only routing with no map name.
            IDataService ds = GetRemoteService<IDataService>(string.Empty, true);
            return ds.OpenDatasource(datasourceParam);
        }

        /// <summary>
        /// 关闭数据源。
        /// </summary>
        /// <param name="alias">数据源别名。</param>
        /// <returns>操作是否成功，如果成功返回 true 否则返回 false。</returns>
        public bool CloseDatasource(string alias)
        {
            // Same routing as OpenDatasource, with exceptions passed to the caller.
            IDataService ds = GetRemoteService<IDataService>(string.Empty, true);
            return ds.CloseDatasource(alias);
        }

        /// <summary>
        /// 刷新数据源。
        /// </summary>
        /// <returns>操作是否成功，如果成功返回 true 否则返回 false。</returns>
        public bool RefreshDatasource()
        {
            // Same routing, refreshing only the first server.
            IDataService ds = GetRemoteService<IDataService>(string.Empty, true);
            return ds.RefreshDatasource();
        }

        #endregion

        #region 与空间编辑相关的方法
        /// <summary>
        /// 清除地图所有高亮地物。
        /// </summary>
        /// <returns>被清除的的地图图像对象。</returns>
        public MapImage ClearHighlight()
        {
            try
            {
                MapImage ret = null;
                // Defaults to true when no param exists, so the returned value is then set to keep
                // highlighting.
                bool keepHighlight = true;
                // The session param object is changed directly below.
                MapParam param = this.GetMapParamFromSession();
                if (param != null)
                {
                    // Assumes the param has a TrackingLayer, which is read without a null check.
                    keepHighlight = param.TrackingLayer.KeepHighlight;
                    // Turning off KeepHighlight for this request lets the server draw without the
                    // stored highlights.
                    param.TrackingLayer.KeepHighlight = false;//暂时不保持高亮
                }
                // Sends the whole session param, so the view stays and only the highlights go.
                ret = GetRemoteService<IMapService>(param).GetMapImage(param);
                if (ret != null)
                {
                    //返回结果恢复Highlight属性值
                    ret.ReturnMapParam.TrackingLayer.KeepHighlight = keepHighlight;
                    // Saving replaces the session param with the returned one, whose KeepHighlight
                    // was set back just before.
                    InvokedMapService(ref ret, false);
                }
                return ret;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 将地图地理分类信息转换为大地坐标坐标信息
        /// </summary>
        /// <param name="mapCoords">需要转换的地理分类坐标信息</param>
        /// <param name="pjCoordSysType">地理坐标投影类型</param>
        /// <returns>返回大地坐标信息，如果没有转换成功则为null</returns>
        public LatLong[] MapCoordToLatLongCoord(MapCoord[] mapCoords, PJCoordSysType pjCoordSysType)
        {
            try
            {
                // No map name and no first-only flag: the non-cluster key or "_".
                LatLong[] latLongs = GetRemoteService<IMapService>().MapCoordToLatLongCoord(mapCoords, pjCoordSysType);

                return latLongs;
            }
            catch (RemotingException)
            {
            }

            return null;
        }

        /// <summary>
        /// 将地图大地坐标信息转换为地理分类坐标信息
        /// </summary>
        /// <param name="latLongs">需要转换的大地坐标信息</param>
        /// <param name="pjCoordSysType">地理坐标投影类型</param>
        /// <returns>返回地理分类坐标信息，如果没有转换成功则为null</returns>
        public MapCoord[] LatLongCoordToMapCoord(LatLong[] latLongs, PJCoordSysType pjCoordSysType)
        {
            try
            {
                // Same routing as the reverse conversion.
                MapCoord[] mapCoords = GetRemoteService<IMapService>().LatLongCoordToMapCoord(latLongs, pjCoordSysType);

                return mapCoords;
            }
            catch (RemotingException)
            {
            }

            return null;
        }
        #endregion

        #region Custom相关的方法
        /// <summary>
        /// 自定义的地图浏览功能方法的调用。
        /// </summary>
        /// <param name="mapParam">地图参数，地图浏览的绝大部分服务通过此类型的对象参数进行接收，包含了各种条件的描述。如果为空，随意调用某个地图获取默认地图参数。
        /// CustomParam的CustomParam属性也可以加入相关地图参数</param>
        /// <param name="addToHistory">是否将返回的MapImage对象添加到历史列表</param>
        /// <param name="saveMapStatus">是否将结果的MapImage对象的ReturnMapParam属性作为当前地图参数加入Session</param>
        /// <returns>返回地图图像对象</returns>
        public MapImage CustomInvoke(MapParam mapParam, bool addToHistory, bool saveMapStatus)
        {
            // No try block. Remoting failures propagate, unlike the browse methods.
            MapImage ret = GetRemoteService<ICustomService>(mapParam).CustomInvoke(mapParam);
            // AddMapImageToHistory ignores null results and results without a param.
            if (addToHistory)
            {
                // 通过CustomInvoke后，可能地图状态已经发生变化，需要将其保存到历史列表中
                AddMapImageToHistory(ret);
            }
            // Saving is optional so callers can run custom calls without moving the current view.
            if (saveMapStatus && ret != null)
            {
                SaveMapParamToSession(ret.ReturnMapParam);
            }
            // Even without saving, a result carrying a user token is registered with the server
            // that produced it.
            if (ret != null)
            {
                CheckUserTokenToRegisterLinker(ret);
            }

            return ret;
        }

        /// <summary>
        /// 带自定义参数的地图浏览功能方法的调用。
        /// </summary>
        /// <param name="customParam">自定义操作扩展参数对象,使用此参数可以方便的扩展原有框架中的地图操作</param>
        /// <param name="addToHistory">是否将结果的MapImage对象加入历史列表</param>
        /// <param name="saveMapStatus">是否将结果的MapImage对象的ReturnMapParam属性作为当前地图参数加入Session</param>
        /// <returns>返回自定义操作的结果对象</returns>
        public CustomResult CustomInvoke(CustomParam customParam, bool addToHistory, bool saveMapStatus)
        {
            MapParam mapParam = null;
            if (customParam != null)
            {
                mapParam = customParam.MapParam;
            }
            // A null customParam is passed through, and routing then uses the null-param rule.
            CustomResult ret = GetRemoteService<ICustomService>(mapParam).CustomInvoke(customParam);
            // History gets the MapResult, which AddMapImageToHistory skips when null.
            if (addToHistory && ret != null)
            {
                // 通过CustomInvoke后，可能地图状态已经发生变化，需要将其保存到历史列表中
                AddMapImageToHistory(ret.MapResult);
            }
            // Needs a map result to have a param to store.
            if (saveMapStatus && ret != null && ret.MapResult != null)
            {
                SaveMapParamToSession(ret.MapResult.ReturnMapParam);
            }
            // Token registration works on the map result, as in the MapParam overload.
            if (ret != null && ret.MapResult != null)
            {
                CheckUserTokenToRegisterLinker(ret.MapResult);
            }

            return ret;
        }
        #endregion

        #region  与缓存相关的方法

        /// <summary>
        /// 清除当前地图的缓存。
        /// </summary>
        /// <returns>是否成功</returns>
        public bool ClearCache()
        {
            // Starts true, so the result is the AND across all servers.
            bool result = true;

            // Empty map name: every server for the balancer's default list. No try block.
            List<IMapService> mapServices = GetRemoteServices<IMapService>(string.Empty);
            foreach (IMapService service in mapServices)
            {
                // Every server is called even after a false.
                result &= service.ClearCache();
            }

            return result;
        }

        /// <summary>
        /// 清除指定地图的缓存。
        /// </summary>
        /// <param name="mapName">要清除缓存的地图的名称</param>
        /// <returns>是否成功</returns>
        public bool ClearCache(string mapName)
        {
            bool result = true;

            // Only servers for the named map are cleared.
            List<IMapService> mapServices = GetRemoteServices<IMapService>(mapName);
            foreach (IMapService service in mapServices)
            {
                result &= service.ClearCache(mapName);
            }

            return result;
        }

        /// <summary>
        /// 清除指定地图指定范围的缓存。
        /// </summary>
        /// <param name="mapName">要清除缓存的地图的名称</param>
        /// <param name="clearBounds">要清除缓存的范围</param>
        /// <returns>是否成功</returns>
        public bool ClearCache(string mapName, MapRect clearBounds)
        {
            bool result = true;

            // Clears the given bounds on every server, including the one the last edit used.
            List<IMapService> mapServices = GetRemoteServices<IMapService>(mapName);
            foreach (IMapService service in mapServices)
            {
                result &= service.ClearCache(mapName, clearBounds);
            }

            return result;
        }

        /// <summary>
        /// 获得缓存使用的参考范围
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="tileWidth">切片宽度</param>
        /// <param name="tileHeight">切片高度</param>
        /// <returns>返回使用的MapRect</returns>
        public MapRect GetCachedReferBounds(string mapName, int tileWidth, int tileHeight)
        {
            // With no name given, the first map reported by GetMapNames is used, which may be
            // cached for a few seconds.
            if (string.IsNullOrEmpty(mapName))
            {
                string[] names = GetMapNames();
                if (names == null || names.Length == 0)
                {
                    return null;
                }
                // Order follows the server or balancer list.
                mapName = names[0];
            }

            // No try block. The result is the server's reference bounds for that tile size.
            return GetRemoteService<IMapService>(mapName).GetCachedReferBounds(mapName, tileWidth, tileHeight);
        }
        #endregion

        #region 与SessionContainer历史相关的方法

        /// <summary>
        /// 用指定的结果重设mapImage和返回给客户端的信息
        /// </summary>
        /// <param name="mapImage">请求后返回的MapImage对象</param>
        private void SaveValidMapImage(MapImage mapImage)
        {
            // Central save step: remembers the image, makes its param the session state, adds
            // history when auto-save is on and registers a user token. A null image clears
            // m_currentMapImage and stops there.
            m_currentMapImage = mapImage;
            // A null result leaves the session param and history unchanged.
            if (mapImage != null)
            {
                // The returned param replaces the session param, so the next operation starts from
                // this view.
                SaveMapParamToSession(mapImage.ReturnMapParam);
                // With auto-save off, SaveStatusToHistory can push m_currentMapImage later.
                if (m_autoSaveHistory)
                {
                    AddMapImageToHistory(mapImage);
                }
            }
            // Runs with null too. The checker ignores a null image.
            CheckUserTokenToRegisterLinker(mapImage);
        }

        /// <summary>
        /// 用指定的结果重设mapImage和返回给客户端的信息
        /// </summary>
        /// <param name="proximityResult">最近设施分析结果</param>
        private void SaveValidMapImage(ProximityResult proximityResult)
        {
            // Unwraps the map result. A null MapResult reaches the base overload and clears
            // m_currentMapImage.
            if (proximityResult != null)
            {
                SaveValidMapImage(proximityResult.MapResult);
            }
        }

        /// <summary>
        /// 用指定的结果重设mapImage和返回给客户端的信息
        /// </summary>
        /// <param name="analystResult">路径分析结果</param>
        private void SaveValidMapImage(RouteResult analystResult)
        {
            // Same unwrapping for route results.
            if (analystResult != null)
            {
                SaveValidMapImage(analystResult.MapResult);
            }
        }

        /// <summary>
        /// 用指定的结果重设mapImage和返回给客户端的信息
        /// </summary>
        /// <param name="resultSet">查询结果</param>
        private void SaveValidMapImage(ResultSet resultSet)
        {
            // Same unwrapping for result sets.
            if (resultSet != null)
            {
                SaveValidMapImage(resultSet.MapResult);
            }
        }

        /// <summary>
        /// 用指定的结果重设mapImage和返回给客户端的信息
        /// </summary>
        /// <param name="resultSet">查询结果</param>
        /// <param name="queryParam">查询参数</param>
        private void SaveValidMapImage(ResultSet resultSet, QueryParam queryParam)
        {
            // Checks MapResult first, so a result set without a map leaves m_currentMapImage
            // untouched.
            if (resultSet != null && resultSet.MapResult != null)
            {
                SaveValidMapImage(resultSet.MapResult);
            }
        }

        /// <summary>
        /// 用指定的结果重设mapImage和返回给客户端的信息
        /// </summary>
        /// <param name="measureResult">量算结果</param>
        /// <param name="highlight">高亮显示设置</param>
        private void SaveValidMapImage(MeasureResult measureResult, Highlight highlight)
        {
            // Same guard for measure results: no map, no change.
            if (measureResult != null && measureResult.MapResult != null)
            {
                SaveValidMapImage(measureResult.MapResult);
            }
        }
        #endregion

        #region 与地图状态相关的方法

        /// <summary>
        /// 为页面提供获取最后一次地图参数方法
        /// </summary>
        /// <returns>返回获取当前的地图参数</returns>
        public MapParam GetCurrentMapParam()
        {
            // Lazily loads from the container, as GetMapParamFromSession does.
            if (m_currentMapParam == null && this.m_sessionContainer != null)
            {
                m_currentMapParam = this.m_sessionContainer[m_mapParamSessionKey] as MapParam;
            }

            // Unlike GetMapParamFromSession, a missing param becomes an empty MapParam without
            // asking the server.
            if (m_currentMapParam == null)
            {
                m_currentMapParam = new MapParam();
                // The empty param is stored so the next read returns the same object.
                SaveMapParamToSession(m_currentMapParam);
            }

            return m_currentMapParam;
        }

        /// <summary>
        /// 获取当前的地图图像参数。
        /// </summary>
        /// <returns>返回当前的图像参数</returns>
        public MapImage GetCurrentMapImage()
        {
            // Returns the history cursor's entry, not m_currentMapImage, and null when there is no
            // container.
            return GetMapImageFromSession();
        }

        /// <summary>
        /// 为页面设置当前地图参数方法
        /// </summary>
        /// <param name="mapParam">要设置为当前的地图参数</param>
        public void SetCurrentMapParam(MapParam mapParam)
        {
            // Stores the given reference as is; a null is rejected by SaveMapParamToSession
            // without change.
            SaveMapParamToSession(mapParam);
        }

        /// <summary>
        /// 获取指定地图名称的最后一次地图参数
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <returns>返回获取当前的地图参数</returns>
        public MapParam GetLastMapParam(string mapName)
        {
            // Reads the container directly instead of the property, so this query never creates a
            // keep list.
            if (m_sessionContainer != null && m_sessionContainer[m_keepHistoryListSessionKey] != null)
            {
                // A direct cast, so an entry of another type under that key throws.
                HistoryList hist = (HistoryList)m_sessionContainer[m_keepHistoryListSessionKey];
                // The list finds the last state it recorded for that map name.
                MapParam ret = hist.GetLastMapParam(mapName);

                return ret;
            }

            return null;
        }

        /// <summary>
        /// 将当前地图参数存入Session中
        /// </summary>
        /// <param name="mapParam">MapParam对象</param>
        /// <returns>操作是否成功</returns>
        protected virtual bool SaveMapParamToSession(MapParam mapParam)
        {
            // Null is rejected, leaving the current state as it was.
            if (mapParam == null)
            {
                return false;
            }

            // Stores the same reference in both places, so later changes to the object show in
            // both.
            if (m_sessionContainer != null)
            {
                // Written under the prefixed key, so SessionKey decides which entry changes.
                m_sessionContainer[m_mapParamSessionKey] = mapParam;
                m_currentMapParam = mapParam;
                return true;
            }
            else
            {
                // Without a container the param is still kept in memory for this instance.
                m_currentMapParam = mapParam;
                // Returns false because nothing was written to a session, even though the field
                // changed.
                return false;
            }
        }

        /// <summary>
        /// 从Session中获取MapParam对象
        /// </summary>
        /// <returns>返回获取的MapParam对象</returns>
        protected virtual SuperMap.IS.Utility.MapParam GetMapParamFromSession()
        {
            // Lookup order: field cache, then the container, then a server default. The same
            // object is returned each time, so changes made by callers change session state.
            if (m_currentMapParam == null && m_sessionContainer != null)
            {
                m_currentMapParam = m_sessionContainer[m_mapParamSessionKey] as MapParam;
            }

            // Neither source had a param, so the server's default for the empty map name is
            // fetched.
            if (m_currentMapParam == null)
            {
                // May go to the server, and throws ServerException on remoting failure.
                m_currentMapParam = GetDefaultMapParam(string.Empty);
                // Stored so later calls in this session reuse it instead of asking the server
                // again.
                SaveMapParamToSession(m_currentMapParam);
            }

            // May still be null if the server gave no default.
            return m_currentMapParam;
        }


        /// <summary>
        /// 获取当前地图图像参数
        /// </summary>
        /// <returns>返回获取的MapImage对象</returns>
        protected virtual SuperMap.IS.Utility.MapImage GetMapImageFromSession()
        {
            // Goes through the property, which may create the list in the session.
            if (HistoryList != null)
            {
                return HistoryList.Current();
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region 底层TcpLinker管理方法

        /// <summary>
        /// Hook run before browse calls. The default keeps the param and allows the call. An
        /// override may replace the param or return false to skip the server and return the param
        /// unchanged.
        /// </summary>
        protected virtual bool InvokingMapService(ref MapParam mapParam)
        {
            // Always true in the base class, so the cancelled branches never run without an
            // override.
            return true;
        }

        /// <summary>
        /// Array form: the hook runs only on the first element and the call is always allowed.
        /// </summary>
        protected virtual bool InvokingMapService(ref MapParam[] mapParams)
        {
            if (mapParams != null && mapParams.Length > 0)
            {
                // Passing an array element by ref lets the hook replace that slot.
                InvokingMapService(ref mapParams[0]);
            }
            return true;
        }

        /// <summary>
        /// Hook run after browse calls. The base ignores the cancelled flag and saves the result,
        /// so even a cancelled call's param becomes the session state.
        /// </summary>
        protected virtual void InvokedMapService(ref MapImage mapImage, bool invokingCancelled)
        {
            // All session, history and token handling for browse results goes through here.
            SaveValidMapImage(mapImage);
        }

        /// <summary>
        /// Array form: saves each element in order, so the last one ends up as the session state.
        /// </summary>
        protected virtual void InvokedMapService(ref MapImage[] mapImages, bool invokingCancelled)
        {
            if (mapImages == null)
            {
                return;
            }
            // Each element goes through the full save; null elements only clear m_currentMapImage.
            for (int i = 0; i < mapImages.Length; i++)
            {
                SaveValidMapImage(mapImages[i]);
            }
        }
        #endregion

        #region GridAnalyst相关的方法

        /// <summary>
        /// 基于格网数据集的内插方法
        /// </summary>
        /// <param name="param">插值参数。指定进行内差运算需要传入的一些参数。插值的过程，实际上是求解未知采样点的属性值。</param>
        /// <returns>用覆盖格网点（采样点）信息描述结果的点数据集</returns>
        public InterpolateResult Interpolate(InterpolateParam param)
        {
            try
            {
                // 将结果保存到数据集
                string mapName = GetOperateMapName();
                // First-only routing, so grid results are written on one server for the map.
                IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName, true);

                // The result is returned as is. Session and history are unchanged.
                InterpolateResult ret = gridAnalystService.Interpolate(mapName, param);

                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 扩大统计指定数据集像素面积最大的值，并将其聚合生成面数据集。
        /// </summary>
        /// <param name="param">聚合图像参数</param>
        /// <returns>聚合结果对象</returns>
        public GeneralizeResult Aggregate(AggregateParam param)
        {
            try
            {
                // 将结果保存到数据集
                string mapName = GetOperateMapName();
                // First-only, like the other grid operations that write datasets.
                IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName, true);

                GeneralizeResult ret = gridAnalystService.Aggregate(mapName, param);

                return ret;
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 根据指定的重分类参数对图像指定区域的分类重新赋值。
        /// </summary>
        /// <param name="param">重分类参数</param>
        /// <returns>重分类结果对象</returns>
        public GeneralizeResult Reclass(ReclassParam param)
        {
            try
            {
                // 将结果保存到数据集
                string mapName = GetOperateMapName();
                // First-only routing for reclassification.
                IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName, true);

                GeneralizeResult ret = gridAnalystService.Reclass(mapName, param);

                return ret;
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 对格网数据集或者点数据集中数值按照一定的参考矩形进行替换。
        /// </summary>
        /// <param name="param">替换参数对象</param>
        /// <returns>替换结果对象</returns>
        public GeneralizeResult Replace(ReplaceParam param)
        {
            try
            {
                // 将结果保存到数据集
                string mapName = GetOperateMapName();
                // First-only routing for replacement.
                IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName, true);

                GeneralizeResult ret = gridAnalystService.Replace(mapName, param);

                return ret;
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 对图层中数据进行重采样，以实现图像数据格网化。
        /// </summary>
        /// <param name="param">重采样参数对象</param>
        /// <returns>重采样结果对象</returns>
        public GeneralizeResult Resample(ResampleParam param)
        {
            try
            {
                // 将结果保存到数据集
                string mapName = GetOperateMapName();
                // First-only routing for resampling.
                IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName, true);

                GeneralizeResult ret = gridAnalystService.Resample(mapName, param);

                return ret;
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 基于格网数据集生成等值线面数据集
        /// </summary>
        /// <param name="gridDataset">格网数据集名称</param>
        /// <param name="param">参数，若为null，使用默认设置</param>
        /// <returns>等值线结果对象</returns>
        public IsoLineResult IsoLine(string gridDataset, IsoLineParam param)
        {
            try
            {
                // The map comes from the session param.
                string mapName = GetOperateMapName();

                // Defaults to saving, so a null param also counts as a write.
                bool saveToDS = true;
                // Only an explicit SaveResultToDataset of false turns saving off.
                if ((param != null) && (!param.SaveResultToDataset))
                {
                    saveToDS = false;
                }
                // The save flag is the first-only flag: writing runs on the first server, and a
                // non-saving run may use the balancer's per-map choice.
                IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName, saveToDS);
                IsoLineResult ret = gridAnalystService.IsoLine(mapName, gridDataset, param);

                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 利用插值方法由点数据集生成等值线面数据集。内插方法指定的插值方法将应用于点数据集，
        /// 生成置格网数据集，接下来该格网数据集继续由内部方法生成等值线面数据集
        /// </summary>
        /// <param name="pointDataset">输入的点数据集的名称</param>
        /// <param name="pointValueField">点数据集中指定的数据字段名称</param>
        /// <param name="interpolateType">插值方法</param>
        /// <param name="gridResolution">内插用的格网分辨率</param>
        /// <param name="param">等值线生成分析参数</param>
        /// <returns>等值线面结果对象</returns>
        public IsoLineResult IsoLine(string pointDataset, string pointValueField, InterpolateType interpolateType, double gridResolution,
            IsoLineParam param)
        {
            try
            {
                // Same map source and save rule as the grid IsoLine.
                string mapName = GetOperateMapName();

                bool saveToDS = true;
                if ((param != null) && (!param.SaveResultToDataset))
                {
                    saveToDS = false;
                }
                // Routing follows whether the result is saved.
                IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName, saveToDS);
                IsoLineResult ret = gridAnalystService.IsoLine(mapName, pointDataset, pointValueField, interpolateType, gridResolution, param);

                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 由一已知的点数据生成等值线面数据集
        /// </summary>
        /// <param name="pointPositions">点数据的地理坐标数组</param>
        /// <param name="pointValues">点数据值的数组，该数值数组中的对象与点对象通过数组索引一一对应</param>
        /// <param name="interpolateType">插值方法</param>
        /// <param name="gridResolution">内插用的格网分辨率</param>
        /// <param name="param">等值线生成分析参数</param>
        /// <returns>等值线面结果对象</returns>
        public IsoLineResult IsoLine(MapCoord[] pointPositions, double[] pointValues, InterpolateType interpolateType, double gridResolution,
            IsoLineParam param)
        {
            try
            {
                // Third IsoLine overload with the same save-based routing.
                string mapName = GetOperateMapName();

                bool saveToDS = true;
                if ((param != null) && (!param.SaveResultToDataset))
                {
                    saveToDS = false;
                }
                IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName, saveToDS);
                IsoLineResult ret = gridAnalystService.IsoLine(mapName, pointPositions, pointValues, interpolateType, gridResolution, param);

                return ret;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 对格网数据集按指定的区域进行裁剪操作。
        /// </summary>
        /// <param name="clipParam">裁剪格网影像参数</param>
        /// <returns>裁剪结果对象</returns>
        public GridClipResult GridClip(GridClipParam clipParam)
        {
            try
            {
                // The map name for a clip comes from the session.
                string mapName = GetOperateMapName();
                // First-only because the clip writes a result.
                IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName, true);
                GridClipResult ret = gridAnalystService.GridClip(mapName, clipParam);

                return ret;
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 根据指定的数据集，生成等值区域。
        /// </summary>
        /// <param name="param">等值区域构建参数</param>
        /// <returns>等值区域构建结果</returns>
        public IsoRegionResult IsoRegion(IsoRegionParam param)
        {
            try
            {
                // 将结果保存到数据集
                string mapName = GetOperateMapName();
                // First-only routing for region generation.
                IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName, true);

                IsoRegionResult ret = gridAnalystService.IsoRegion(mapName, param);

                return ret;
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 根据点数据集和指定的插值参数生成等值区域。
        /// </summary>
        /// <param name="pointDataset">点数据集名称</param>
        /// <param name="pointValueField">点数据集字段名称</param>
        /// <param name="interpolateParam">插值参数</param>
        /// <param name="param">参数参数设置</param>
        /// <returns>等值区域构建结果</returns>
        public IsoRegionResult IsoRegion(string pointDataset, string pointValueField, InterpolateParam interpolateParam, IsoRegionParam param)
        {
            try
            {
                string mapName = GetOperateMapName();
                // First-only routing for the point-dataset variant.
                IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName, true);
                IsoRegionResult ret = gridAnalystService.IsoRegion(mapName, pointDataset, pointValueField, interpolateParam, param);

                return ret;
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 根据点坐标和点值以及插值参数，生成等值区域。
        /// </summary>
        /// <param name="pointPositions">点坐标数组</param>
        /// <param name="pointValues">点值数组</param>
        /// <param name="interpolateParam">插值参数</param>
        /// <param name="param">参数参数设置</param>
        /// <returns>等值区域构建结果</returns>
        public IsoRegionResult IsoRegion(MapCoord[] pointPositions, double[] pointValues, InterpolateParam interpolateParam, IsoRegionParam param)
        {
            try
            {
                string mapName = GetOperateMapName();
                // First-only routing for the coordinate variant.
                IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName, true);
                IsoRegionResult ret = gridAnalystService.IsoRegion(mapName, pointPositions, pointValues, interpolateParam, param);

                return ret;
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 对两个格网数据集进行比较操作。
        /// </summary>
        /// <param name="gridCompareParam">格网比较参数</param>
        /// <returns>比较结果结果对象</returns>
        public GridCompareResult GridCompare(GridCompareParam gridCompareParam)
        {
            try
            {
                string mapName = GetOperateMapName();
                // First-only routing for grid comparison.
                IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName, true);
                GridCompareResult ret = gridAnalystService.GridCompare(mapName, gridCompareParam);

                return ret;
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 邻域统计。
        /// </summary>
        /// <param name="neighbourStatisticsParam">邻域统计参数</param>
        /// <returns>邻域统计结果</returns>
        public NeighbourStatisticsResult NeighbourStatistics(NeighbourStatisticsParam neighbourStatisticsParam)
        {
            try
            {
                string mapName = GetOperateMapName();
                // First-only routing for neighbourhood statistics.
                IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName, true);
                return gridAnalystService.NeighbourStatistics(mapName, neighbourStatisticsParam);
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 叠加统计。
        /// </summary>
        /// <param name="overlayStatisticsParam">叠加统计参数</param>
        /// <returns>叠加统计结果</returns>
        public OverlayStatisticsResult OverlayStatistics(OverlayStatisticsParam overlayStatisticsParam)
        {
            try
            {
                string mapName = GetOperateMapName();
                // First-only routing for overlay statistics.
                IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName, true);
                return gridAnalystService.OverlayStatistics(mapName, overlayStatisticsParam);
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 栅格运算。
        /// </summary>
        /// <param name="gridExecuteParam">栅格运算参数</param>
        /// <returns>栅格运算结果</returns>
        public GridExecuteResult GridExecute(GridExecuteParam gridExecuteParam)
        {
            try
            {
                string mapName = GetOperateMapName();
                // First-only routing for grid execution.
                IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName, true);
                return gridAnalystService.GridExecute(mapName, gridExecuteParam);
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 获取格网数据集位置的像素值。
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="layerName">图层名称，必须为栅格数据集图层</param>
        /// <param name="position">格网数据集中的位置坐标</param>
        /// <returns>格网数据集对应位置的像素值，如果出现异常，则返回 -1</returns>
        public int GetGridPixelValue(string mapName, string layerName, MapCoord position)
        {
            try
            {
                // Reads use per-map routing, not first-only.
                IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName);
                return gridAnalystService.GetGridPixelValue(mapName, layerName, position);
            }
            catch (RemotingException)
            {
            }
            // -1 marks a remoting failure and can also be a real pixel value.
            return -1;
        }

        /// <summary>
        /// 设置格网数据集位置的像素值。
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="layerName">图层名称 ，必须为栅格数据集图层</param>
        /// <param name="position">格网数据集中的位置坐标</param>
        /// <param name="value">格网数据集位置的像素值</param>
        /// <returns>格网数据集对应位置的像素值</returns>
        public int SetGridPixelValue(string mapName, string layerName, MapCoord position, int value)
        {
            try
            {
                // Writes use first-only routing, unlike GetGridPixelValue.
                IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName, true);
                return gridAnalystService.SetGridPixelValue(mapName, layerName, position, value);
            }
            catch (RemotingException)
            {
            }
            return -1;
        }

        /// <summary>
        /// 获取格网数据集位置的数值。
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="layerName">图层名称</param>
        /// <param name="position">格网数据集中的位置坐标</param>
        /// <returns>格网数据集对应位置的数值，如果出现异常，则返回 -1</returns>
        public double GetGridValue(string mapName, string layerName, MapCoord position)
        {
            try
            {
                // Read with per-map routing.
                IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName);
                return gridAnalystService.GetGridValue(mapName, layerName, position);
            }
            catch (RemotingException)
            {
            }
            // -1 on failure, which can also be a real cell value.
            return -1;
        }

        /// <summary>
        /// 设置格网数据集位置的数值。
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="layerName">图层名称 </param>
        /// <param name="position">格网数据集中的位置坐标</param>
        /// <param name="value">格网数据集位置的数值</param>
        /// <returns>格网数据集对应位置的数值</returns>
        public double SetGridValue(string mapName, string layerName, MapCoord position, double value)
        {
            try
            {
                // Write with first-only routing.
                IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName, true);
                return gridAnalystService.SetGridValue(mapName, layerName, position, value);
            }
            catch (RemotingException)
            {
            }
            return -1;
        }

        /// <summary>
        /// 栅格转矢量操作。
        /// </summary>
        /// <param name="rasterToVectorParam">栅格转矢量参数</param>
        /// <returns>返回栅格转矢量结果</returns>
        public RasterToVectorResult RasterToVector(RasterToVectorParam rasterToVectorParam)
        {
            // No try block: remoting failures reach the caller.
            string mapName = GetOperateMapName();
            IGridAnalystService gridAnalystService = GetRemoteService<IGridAnalystService>(mapName, true);

            return gridAnalystService.RasterToVector(mapName, rasterToVectorParam);
        }

        /// <summary>
        /// 进行服务范围查询，结果为各中心向外指定的范围。
        /// </summary>
        /// <param name="centerPoints">中心点地理坐标数组</param>
        /// <param name="serviceRanges">服务范围大小，单位与网络边的权值单位一致，数值数组中的对象与中心点通过数组索引一一对应</param>
        /// <param name="isFromSite">指定方向。当为true时，从中心点向外查，否则相反。仅对有向图有效</param>
        /// <param name="notOverlap">指定是否允许结果重叠。当值为true时采用分水岭算法</param>
        /// <param name="resultRouteName">查询结果路由将要保存的名称。不允许为null</param>
        /// <param name="serviceAreaName">服务区域的名称。不允许为null</param>
        /// <param name="networkParams">网络分析参数对象</param>
        /// <returns>操作是否成功，成功时返回true，否则返回
        /// 操作是否完成。由于该操作是一个较为耗时的操作，并且是非常规的同步操作，需要通过该返回值来表示该操作是否已经完全完成</returns>
        public bool ServiceArea(MapCoord[] centerPoints, double[] serviceRanges, bool isFromSite, bool notOverlap, string resultRouteName, string serviceAreaName, NetworkParams networkParams)
        {
            try
            {
                // 最终要保存到数据集中，故必须在主数据集上操作
                string mapName = GetOperateMapName();
                // First-only, in line with the comment above about saving into the dataset.
                INetworkAnalystService analystService = GetRemoteService<INetworkAnalystService>(mapName, true);

                return analystService.ServiceArea(centerPoints, serviceRanges, isFromSite, notOverlap, resultRouteName, serviceAreaName, networkParams, mapName);
            }
            catch (RemotingException)
            {
            }
            return false;
        }

        /// <summary>
        /// 进行服务范围查询，结果为各中心向外指定的范围。
        /// </summary>
        /// <param name="centerIDs">中心点ID数组</param>
        /// <param name="serviceRanges">服务范围大小，单位与网络边的权值单位一致，数值数组中的对象与中心点通过数组索引一一对应</param>
        /// <param name="isFromSite">指定方向。当为true时，从中心点向外查，否则相反。仅对有向图有效</param>
        /// <param name="notOverlap">指定是否允许结果重叠。当值为true时采用分水岭算法</param>
        /// <param name="resultRouteName">查询结果路由将要保存的名称。不允许为null</param>
        /// <param name="serviceAreaName">服务区域的名称。不允许为null</param>
        /// <param name="networkParams">网络分析参数对象</param>
        /// <returns>操作是否成功，成功时返回true，否则返回
        /// 操作是否完成。由于该操作是一个较为耗时的操作，并且是非常规的同步操作，需要通过该返回值来表示该操作是否已经完全完成</returns>
        public bool ServiceArea(int[] centerIDs, double[] serviceRanges, bool isFromSite, bool notOverlap, string resultRouteName, string serviceAreaName, NetworkParams networkParams)
        {
            try
            {
                // Same first-only routing for the ID-based overload.
                string mapName = GetOperateMapName();
                INetworkAnalystService analystService = GetRemoteService<INetworkAnalystService>(mapName, true);

                return analystService.ServiceArea(centerIDs, serviceRanges, isFromSite, notOverlap, resultRouteName, serviceAreaName, networkParams, mapName);
            }
            catch (RemotingException)
            {
            }
            return false;
        }


        /// <summary>
        /// 根据指定点，按照流向算法将进行追踪分析，返回上游。
        /// </summary>
        /// <param name="streamParam">流域分析参数</param>
        /// <returns>追踪分析结果</returns>
        public StreamResult UpStream(StreamParam streamParam)
        {
            try
            {
                // First-only routing for the upstream trace.
                string mapName = GetOperateMapName();
                INetworkAnalystService analystService = GetRemoteService<INetworkAnalystService>(mapName, true);
                return analystService.UpStream(mapName, streamParam);
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 根据指定点，按照流向算法将进行追踪分析，返回下游。
        /// </summary>
        /// <param name="streamParam">流域分析参数</param>
        /// <returns>追踪分析结果</returns>
        public StreamResult DownStream(StreamParam streamParam)
        {
            try
            {
                // First-only routing for the downstream trace.
                string mapName = GetOperateMapName();
                INetworkAnalystService analystService = GetRemoteService<INetworkAnalystService>(mapName, true);
                return analystService.DownStream(mapName, streamParam);
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 根据事件表生成新的线或点数据集。
        /// </summary>
        /// <param name="param">从事件表生成目标对象参数</param>
        /// <returns>结果数据集名称</returns>
        public string GenerateGeometryByEventTable(GenerateGeometryByEventTableParam param)
        {
            try
            {
                // The map name only selects the server; the remote call receives just the param.
                string mapName = GetOperateMapName();
                INetworkAnalystService analystService = GetRemoteService<INetworkAnalystService>(mapName, true);
                return analystService.GenerateGeometryByEventTable(param);
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 进行物流分析，结果为地图视图，显示每个中心点为一组时，到达目标点的路径。
        /// </summary>
        /// <param name="centerIDs">站点ID数组，可以为以点为单位的数组</param>
        /// <param name="targetIDs">目标点ID数组，必须为以点为单位的数组</param>
        /// <param name="totalMinCost">为true则总花费最小，反之则每个到目标点的花费最小</param>
        /// <param name="routeParam">路径分析参数对象</param>
        /// <returns>返回结果对象，包含当前地图的地图（MapResult显示结果）、权费用（totalCost）等</returns>
        public LogisticsResult Logistics(int[] centerIDs, int[] targetIDs, bool totalMinCost, RouteParam routeParam)
        {
            try
            {
                // Sends the session view so the server can render results into it.
                MapParam param = GetMapParamFromSession();
                // The MapParam overload with first-only: in cluster mode a token-bearing param
                // still goes to its user's server.
                INetworkAnalystService analystService = GetRemoteService<INetworkAnalystService>(param, true);
                LogisticsResult ret = analystService.Logistics(centerIDs, targetIDs, totalMinCost, routeParam, param);

                // Saves the map result whenever a result came back. A null map result clears
                // m_currentMapImage.
                if (ret != null)
                {
                    SaveValidMapImage(ret.MapResult);
                }

                return ret;
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        /// <summary>
        /// 进行物流分析，结果为地图视图，显示每个中心点为一组时，到达目标点的路径。
        /// </summary>
        /// <param name="centerPoints">站点地理坐标数组，可以为以点为单位的数组</param>
        /// <param name="targetPoints">目标点地理坐标数组，必须为以点为单位的数组</param>
        /// <param name="totalMinCost">为true则总花费最小，反之则每个到目标点的花费最小</param>
        /// <param name="routeParam">路径分析参数对象</param>
        /// <returns>返回结果对象，包含当前地图的地图（MapResult显示结果）、权费用（totalCost）等</returns>
        public LogisticsResult Logistics(MapCoord[] centerPoints, MapCoord[] targetPoints, bool totalMinCost, RouteParam routeParam)
        {
            try
            {
                // Same routing and save flow as the ID-based Logistics.
                MapParam param = GetMapParamFromSession();
                INetworkAnalystService analystService = GetRemoteService<INetworkAnalystService>(param, true);
                LogisticsResult ret = analystService.Logistics(centerPoints, targetPoints, totalMinCost, routeParam, param);
                if (ret != null)
                {
                    SaveValidMapImage(ret.MapResult);
                }

                return ret;
            }
            catch (RemotingException)
            {
            }
            return null;
        }


        /// <summary>
        /// 进行资源分配分析。
        /// </summary>
        /// <param name="allocateParam">资源分配分析参数</param>
        /// <returns>资源分配分析结果。</returns>
        public AllocateResult Allocate(AllocateParam allocateParam)
        {
            try
            {
                MapParam param = GetMapParamFromSession();
                INetworkAnalystService analystService = GetRemoteService<INetworkAnalystService>(param, true);
                // Sends the session view but does not save the returned state.
                AllocateResult ret = analystService.Allocate(allocateParam, param);

                return ret;
            }
            catch (RemotingException)
            {
            }
            return null;
        }


        /// <summary>
        /// 选址分配分析。
        /// 选址分配分析中，利用加载的网络，调整设置分析参数，最后利用网络分析服务类中的选址分配方法，返回分析的结果LocationsAllocateResult类，通过该对象，
        /// 可以获取分析后的总开销，和对应于每个站点的需求站点结合，这样就得到每个站点的开销。
        /// </summary>
        /// <param name="locationsAllocateParam">用于配置选址分配分析的参数</param>
        /// <returns>选址分配分析结果。</returns>
        public LocationsAllocateResult LocationsAllocate(LocationsAllocateParam locationsAllocateParam)
        {
            try
            {
                // Routing as in Allocate, with the result returned without saving.
                MapParam param = GetMapParamFromSession();
                INetworkAnalystService analystService = GetRemoteService<INetworkAnalystService>(param, true);
                LocationsAllocateResult ret = analystService.LocationsAllocate(locationsAllocateParam, param);

                return ret;
            }
            catch (RemotingException)
            {
            }
            return null;
        }

        #endregion
        #region 与EditData相关的方法
        /// <summary>
        /// 获得工作空间的信息（包括数据源和所包含的地图）。
        /// </summary>
        /// <returns>返回工作空间信息类。</returns>
        public Workspace GetWorkspaceInfo()
        {
            // No try block. First-only routing with the session map.
            string mapName = GetOperateMapName();
            IDataService ds = GetRemoteService<IDataService>(mapName, true);

            return ds.GetWorkspaceInfo(mapName);
        }

        /// <summary>
        /// 获得数据集的信息。
        /// </summary>
        /// <param name="datasource">数据源。</param>
        /// <param name="dataset">数据集。</param>
        /// <returns>返回数据集信息类。</returns>
        public Dataset GetDatasetInfo(Datasource datasource, Dataset dataset)
        {
            // Same routing as GetWorkspaceInfo.
            string mapName = GetOperateMapName();
            IDataService ds = GetRemoteService<IDataService>(mapName, true);

            return ds.GetDatasetInfo(datasource, dataset, mapName);
        }
        #endregion

        #region 三维分析相关的方法
        /// <summary>
        /// 进行淹没分析
        /// </summary>
        /// <param name="floodParam">淹没分析参数类。</param>
        /// <returns>淹没分析结果。</returns>
        public FloodResult Flood(FloodParam floodParam)
        {
            // No try block. Sends the session view.
            MapParam param = GetMapParamFromSession();
            // Routing by param without first-only, so token routing or the per-map linker applies.
            IAnalyst3DService analystService = GetRemoteService<IAnalyst3DService>(param);

            FloodResult ret = analystService.Flood(floodParam, param);

            // A result without a map image leaves session state alone.
            if (ret != null && ret.MapResult != null)
            {
                // The view is saved only when the result is highlighted, so a plain flood analysis
                // leaves the current view as it was.
                if (floodParam.Highlight != null && floodParam.Highlight.HighlightResult)
                {
                    SaveValidMapImage(ret.MapResult);
                }
            }

            return ret;
        }

        /// <summary>
        /// 进行土方填挖分析
        /// </summary>
        /// <param name="cutFillParam">土方填挖分析参数类。</param>
        /// <returns>土方填挖分析结果。</returns>
        public CutFillResult CutFill(CutFillParam cutFillParam)
        {
            string mapName = GetOperateMapName();
            // Writing analyses use first-only routing.
            IAnalyst3DService analystService = GetRemoteService<IAnalyst3DService>(mapName, true);

            return analystService.CutFill(mapName, cutFillParam);
        }

        /// <summary>
        /// 进行可视域分析
        /// </summary>
        /// <param name="calculateViewShedParam">可视域分析参数类。</param>
        /// <returns>可视域分析结果。</returns>
        public CalculateViewShedResult CalculateViewShed(CalculateViewShedParam calculateViewShedParam)
        {
            // First-only routing for viewshed.
            string mapName = GetOperateMapName();
            IAnalyst3DService analystService = GetRemoteService<IAnalyst3DService>(mapName, true);

            return analystService.CalculateViewShed(mapName, calculateViewShedParam);
        }

        /// <summary>
        /// 进行坡向分析
        /// </summary>
        /// <param name="aspectParam">坡向分析参数类。</param>
        /// <returns>坡向分析结果。</returns>
        public AspectResult Aspect(AspectParam aspectParam)
        {
            // First-only routing for aspect.
            string mapName = GetOperateMapName();
            IAnalyst3DService analystService = GetRemoteService<IAnalyst3DService>(mapName, true);

            return analystService.Aspect(mapName, aspectParam);

        }

        /// <summary>
        /// 进行坡度分析
        /// </summary>
        /// <param name="slopeParam">坡度分析参数类</param>
        /// <returns>坡度分析结果。</returns>
        public SlopeResult Slope(SlopeParam slopeParam)
        {
            // First-only routing for slope.
            string mapName = GetOperateMapName();
            IAnalyst3DService analystService = GetRemoteService<IAnalyst3DService>(mapName, true);

            return analystService.Slope(mapName, slopeParam);

        }


        /// <summary>
        /// 进行表面积分析
        /// </summary>
        /// <param name="surfaceAreaParam">表面积分析参数类</param>
        /// <returns>表面积分析结果。</returns>
        public SurfaceAreaResult SurfaceArea(SurfaceAreaParam surfaceAreaParam)
        {
            string mapName = GetOperateMapName();
            // Measurement-only analyses use per-map routing, not first-only.
            IAnalyst3DService analystService = GetRemoteService<IAnalyst3DService>(mapName);

            return analystService.SurfaceArea(mapName, surfaceAreaParam);

        }

        /// <summary>
        /// 进行表面长度分析
        /// </summary>
        /// <param name="surfaceLengthParam">表面长度分析参数类</param>
        /// <returns>表面长度分析结果。</returns>
        public SurfaceLengthResult SurfaceLength(SurfaceLengthParam surfaceLengthParam)
        {
            // Per-map routing, like SurfaceArea.
            string mapName = GetOperateMapName();
            IAnalyst3DService analystService = GetRemoteService<IAnalyst3DService>(mapName);

            return analystService.SurfaceLength(mapName, surfaceLengthParam);

        }

        /// <summary>
        /// 进行通视分析
        /// </summary>
        /// <param name="isVisibleParam">IsVisible分析参数类。</param>
        /// <returns>通视分析结果。</returns>
        public IsVisibleResult IsVisible(IsVisibleParam isVisibleParam)
        {
            // Per-map routing for the visibility check.
            string mapName = GetOperateMapName();
            IAnalyst3DService analystService = GetRemoteService<IAnalyst3DService>(mapName);

            return analystService.IsVisible(mapName, isVisibleParam);

        }

        /// <summary>
        /// 进行表面剖面分析
        /// </summary>
        /// <param name="surfaceProfileParam">表面剖面分析参数类</param>
        /// <returns>表面剖面分析结果。</returns>
        public SurfaceProfileResult SurfaceProfile(SurfaceProfileParam surfaceProfileParam)
        {
            // Per-map routing for profiles.
            string mapName = GetOperateMapName();
            IAnalyst3DService analystService = GetRemoteService<IAnalyst3DService>(mapName);

            return analystService.SurfaceProfile(mapName, surfaceProfileParam);

        }

        /// <summary>
        /// 进行集水区分析
        /// </summary>
        /// <param name="basinParam">集水区分析参数类</param>
        /// <returns>集水区分析结果。</returns>
        public BasinResult Basin(BasinParam basinParam)
        {
            // First-only routing for basin analysis.
            string mapName = GetOperateMapName();
            IAnalyst3DService analystService = GetRemoteService<IAnalyst3DService>(mapName, true);

            return analystService.Basin(mapName, basinParam);

        }

        /// <summary>
        /// 进行水域分析
        /// </summary>
        /// <param name="waterShedParam">水域分析参数类</param>
        /// <returns>水域分析结果。</returns>
        public WaterShedResult WaterShed(WaterShedParam waterShedParam)
        {
            // First-only routing for watershed analysis.
            string mapName = GetOperateMapName();
            IAnalyst3DService analystService = GetRemoteService<IAnalyst3DService>(mapName, true);

            return analystService.WaterShed(mapName, waterShedParam);

        }
        /// <summary>
        /// 进行填挖洼地分析
        /// </summary>
        /// <param name="fillSinkParam">填挖洼地分析参数类</param>
        /// <returns>填挖洼地分析结果。</returns>
        public FillSinkResult FillSink(FillSinkParam fillSinkParam)
        {
            // First-only routing for sink filling.
            string mapName = GetOperateMapName();
            IAnalyst3DService analystService = GetRemoteService<IAnalyst3DService>(mapName, true);

            return analystService.FillSink(mapName, fillSinkParam);

        }

        /// <summary>
        /// 进行水流方向分析
        /// </summary>
        /// <param name="flowDirectionParam">水流方向分析参数类</param>
        /// <returns>水流方向分析结果。</returns>
        public FlowDirectionResult FlowDirection(FlowDirectionParam flowDirectionParam)
        {
            // First-only routing for flow direction.
            string mapName = GetOperateMapName();
            IAnalyst3DService analystService = GetRemoteService<IAnalyst3DService>(mapName, true);

            return analystService.FlowDirection(mapName, flowDirectionParam);

        }

        /// <summary>
        /// 进行水流累积量分析
        /// </summary>
        /// <param name="flowAccumulationParam">水流累积量分析参数类</param>
        /// <returns>水流累积量分析结果。</returns>
        public FlowAccumulationResult FlowAccumulation(FlowAccumulationParam flowAccumulationParam)
        {
            // First-only routing for flow accumulation.
            string mapName = GetOperateMapName();
            IAnalyst3DService analystService = GetRemoteService<IAnalyst3DService>(mapName, true);

            return analystService.FlowAccumulation(mapName, flowAccumulationParam);

        }
        #endregion

        #region 与坐标转换服务相关的方法
        /// <summary>
        /// 坐标转换接口
        /// </summary>
        /// <param name="coords">待转换的地图坐标数组</param>
        /// <param name="sourceCoordSys">源投影坐标系</param>
        /// <param name="targetCoordSys">目标投影坐标系</param>
        /// <returns>转换后的地图坐标数组</returns>
        public MapCoord[] CoordTransformate(MapCoord[] coords, PJCoordSys sourceCoordSys, PJCoordSys targetCoordSys)
        {

            try
            {
                // Any server: the non-cluster key or "_".
                MapCoord[] mapCoords = GetRemoteService<ICoordTransformationService>().Transformate(coords, sourceCoordSys, targetCoordSys);

                return mapCoords;
            }
            catch (RemotingException)
            {
            }

            return null;
        }
        #endregion

        #region 与专题图相关的方法

        #region 点密度专题图
        /// <summary>
        /// 制作默认的点专题图对象。
        /// </summary>
        /// <param name="layerName">图层名</param>
        /// <param name="expression">计算值的数据表达式</param>
        /// <param name="colorSet">专题图颜色方案</param>
        /// <returns>点专题图对象</returns>
        public DotDensityTheme MakeDefaultDotDensityTheme(string layerName, string expression, ColorGradientType colorSet)
        {
            // Missing layer or expression returns null before any remote call.
            if (string.IsNullOrEmpty(layerName) || string.IsNullOrEmpty(expression))
            {
                return null;
            }

            // No try block. Per-map routing with the session map.
            string mapName = GetOperateMapName();
            DotDensityTheme result = GetRemoteService<IMapService>(mapName).MakeDefaultDotDensityTheme(mapName, layerName, expression, colorSet);

            return result;
        }
        #endregion

        #region 等级符号专题图
        /// <summary>
        /// 制作默认的等级符号专题图对象
        /// </summary>
        /// <param name="layerName">图层名</param>
        /// <param name="expression">计算值的数据表达式</param>
        /// <param name="colorSet">专题图颜色方案</param>
        /// <returns>等级符号专题图对象</returns>
        public GraduatedSymbolTheme MakeDefaultGraduatedSymbolTheme(string layerName, string expression, ColorGradientType colorSet)
        {
            // Same guard and routing as the dot density theme.
            if (string.IsNullOrEmpty(layerName) || string.IsNullOrEmpty(expression))
            {
                return null;
            }

            string mapName = GetOperateMapName();
            GraduatedSymbolTheme result = GetRemoteService<IMapService>(mapName).MakeDefaultGraduatedSymbolTheme(mapName, layerName, expression, colorSet);

            return result;
        }
        #endregion

        #region 统计专题图
        /// <summary>
        /// 通过该方法制作指定的统计专题图
        /// </summary>
        /// <param name="layerName">图层名</param>
        /// <param name="expressions">计算值的数据表达式</param>
        /// <param name="colorSet">专题图颜色方案</param>
        /// <returns>统计专题图对象</returns> 
        public GraphTheme MakeDefaultGraphTheme(string layerName, string[] expressions, ColorGradientType colorSet)
        {
            // Needs a layer and at least one expression.
            if (string.IsNullOrEmpty(layerName) || expressions == null || expressions.Length <= 0)
            { return null; }

            string mapName = GetOperateMapName();
            GraphTheme result = GetRemoteService<IMapService>(mapName).MakeDefaultGraphTheme(mapName, layerName, expressions, colorSet);

            return result;
        }
        #endregion

        #region 分段专题图
        /// <summary>
        /// 制作默认的分段专题图
        /// </summary>
        /// <param name="layerName">图层名</param>
        /// <param name="expression">计算值的数据表达式</param>
        /// <param name="breakCount">分段数</param>
        /// <param name="colorSet">专题图颜色方案</param>
        /// <returns>分段专题图对象</returns>
        public RangeTheme MakeDefaultRangeTheme(string layerName, string expression, int breakCount, ColorGradientType colorSet)
        {
            // breakCount is passed through unchecked.
            if (string.IsNullOrEmpty(layerName) || string.IsNullOrEmpty(expression))
            {
                return null;
            }

            string mapName = GetOperateMapName();
            RangeTheme result = GetRemoteService<IMapService>(mapName).MakeDefaultRangeTheme(mapName, layerName, expression, breakCount, colorSet);

            return result;
        }
        #endregion

        #region 单值专题图
        /// <summary>
        ///  制作默认的单值专题图
        /// </summary>
        /// <param name="layerName">图层名</param>
        /// <param name="expression">计算值的数据表达式</param>
        /// <param name="colorSet">专题图颜色方案</param>
        /// <param name="startSmID">起始 SmID</param>
        /// <param name="expectCount">预期值个数</param>
        /// <returns>单值专题图对象</returns>
        public UniqueTheme MakeDefaultUniqueTheme(string layerName, string expression, ColorGradientType colorSet, int startSmID, int expectCount)
        {
            // startSmID and expectCount are passed as given.
            if (string.IsNullOrEmpty(layerName) || string.IsNullOrEmpty(expression))
            {
                return null;
            }

            string mapName = GetOperateMapName();
            UniqueTheme result = GetRemoteService<IMapService>(mapName).MakeDefaultUniqueTheme(mapName, layerName, expression, colorSet, startSmID, expectCount);

            return result;
        }
        #endregion

        #region 栅格分段专题图
        /// <summary>
        /// 制作默认的栅格专题图
        /// </summary>
        /// <param name="layerName">图层名</param>
        /// <param name="breakCount">分段数</param>
        /// <param name="colorSet">专题图颜色方案</param>
        /// <returns>栅格分段专题图对象</returns>
        public GridRangeTheme MakeDefaultGridRangeTheme(string layerName, int breakCount, ColorGradientType colorSet)
        {
            // Only the layer name is required here.
            if (string.IsNullOrEmpty(layerName))
            {
                return null;
            }

            string mapName = GetOperateMapName();
            GridRangeTheme result = GetRemoteService<IMapService>(mapName).MakeDefaultGridRangeTheme(mapName, layerName, breakCount, colorSet);

            return result;
        }
        #endregion
        #endregion


        /// <summary>
        /// 生成指定服务器连接失败的异常
        /// </summary>
        private ServerException ServerException(Exception innerException, string mapName)
        {
            // Builds a ServerException whose message names the endpoint, the map and the inner
            // exception text. The address string is empty when neither address field is set.
            string address = string.Empty;
            // Single address: "hostA:8600".
            if (!string.IsNullOrEmpty(m_address))
            {
                address = m_address + ":" + m_port;
            }
            else if (m_addresses != null && m_addresses.Length > 0)
            {
                // List form joined with ", ": "hostA, hostB:8600". The port appears once, after
                // the last address.
                address = string.Join(", ", m_addresses) + ":" + m_port;
            }

            // The resource string receives the address, the map name and the inner exception's
            // ToString, or an empty string.
            return new ServerException(string.Format(CultureInfo.CurrentCulture,
                Resources.FailedConnectingService, address,
                mapName, innerException != null ? innerException.ToString() : string.Empty));
        }

        private string GetOperateMapName()
        {
            // Empty when no session param exists.
            string mapName = string.Empty;
            // May contact the server to build a default param, so even "local" operations can
            // throw ServerException.
            MapParam mapParam = this.GetMapParamFromSession();
            if (mapParam != null)
            {
                mapName = mapParam.MapName;
            }

            return mapName;
        }


        /// <summary>
        /// 根据指定的地图名称获取该地图的默认的MapParam对象
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <returns>MapParam对象</returns>
        private MapParam GetDefaultMapParam(string mapName)
        {
            // Key per endpoint and map, e.g. "SMTcpMap_hostA:8600_DefaultMapParam_World", shared
            // by every instance in the process.
            string key = m_preKey + "_DefaultMapParam_" + mapName;

            // A cached value is reused without contacting the server.
            MapParam result = System.Web.HttpRuntime.Cache[key] as MapParam;
            if (result == null)
            {
                try
                {
                    // First-only routing, so the default comes from the map's first server.
                    IMapService service = GetRemoteService<IMapService>(mapName, true);
                    // Width and height of -1 are passed to the server for the default view.
                    MapImage mapImage = service.GetDefaultMapImage(mapName, -1, -1);
                    if (mapImage != null && mapImage.ReturnMapParam != null)
                    {
                        // The returned param is cached, and the session gets a new MapParam built
                        // from it.
                        result = mapImage.ReturnMapParam;
                        // Sliding 15-second expiration: frequent reads keep the entry alive
                        // longer.
                        System.Web.HttpRuntime.Cache.Insert(
                            key,
                            result,
                            null,
                            System.Web.Caching.Cache.NoAbsoluteExpiration,
                            TimeSpan.FromSeconds(15));
                    }
                }
                catch (RemotingException re)
                {
                    // Only remoting failures are wrapped. A null image or param leaves result null
                    // and nothing is cached.
                    throw ServerException(re, mapName);
                }
            }

            // A new instance per caller, so the cached object itself is never handed out.
            if (result != null)
            {
                // Built with the MapParam copy constructor.
                return new MapParam(result);
            }

            return null;
        }

        #endregion

        // 可序列化到Session中的TcpLinker字典
        [Serializable]
        private class SerializableTcpLinkerDictionary<TKey, TValue> : Dictionary<TKey, TValue>, ISerializable
        {
            /// <summary>
            /// Private nested dictionary type used for the linker cache. Marked [NonSerialized];
            /// its contents are written and read as parallel "keys" and "values" arrays by the
            /// ISerializable members below.
            /// </summary>
            [NonSerialized]
            public IDictionary<string, TcpLinker> dictionary;

            /// <summary>
            /// Creates the field dictionary empty. The base dictionary is created empty too.
            /// </summary>
            public SerializableTcpLinkerDictionary()
            {
                dictionary = new Dictionary<string, TcpLinker>();
            }

            /// <summary>
            /// Deserialization constructor: rebuilds the field dictionary from the two arrays
            /// written by GetObjectData.
            /// </summary>
            private SerializableTcpLinkerDictionary(SerializationInfo info, StreamingContext context)
            {
                // The field is null at this point because no field initializer runs before this
                // body.
                if (dictionary == null)
                {
                    dictionary = new Dictionary<string, TcpLinker>();
                }
                // The arrays are read by name, matching the names GetObjectData writes.
                string[] keys = (string[])info.GetValue("keys", typeof(string[]));
                TcpLinker[] values = (TcpLinker[])info.GetValue("values", typeof(TcpLinker[]));
                // Null, empty or length-mismatched arrays leave the dictionary empty instead of
                // pairing keys with the wrong linkers.
                if (keys == null || keys.Length == 0 || values == null || values.Length == 0 || keys.Length != values.Length)
                {
                    return;
                }
                // Add throws ArgumentException if the array holds a duplicate key.
                for (int i = 0; i < keys.Length; i++)
                {
                    dictionary.Add(keys[i], values[i]);
                }
            }

            /// <summary>
            /// Writes the field dictionary as two arrays. An empty or null dictionary is written as
            /// two null arrays, which the constructor reads back as empty.
            /// </summary>
            void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
            {
                // Null arrays are still written, so the constructor's GetValue calls always find
                // both names.
                if (dictionary == null || dictionary.Count == 0)
                {
                    info.AddValue("keys", null, typeof(string[]));
                    info.AddValue("values", null, typeof(TcpLinker[]));
                    return;
                }
                // Both arrays are sized to Count so keys and values line up by index.
                string[] keys = new string[dictionary.Count];
                TcpLinker[] values = new TcpLinker[dictionary.Count];
                // Dictionary's Keys and Values enumerate in the same order, so keys[i] pairs with
                // values[i].
                dictionary.Keys.CopyTo(keys, 0);
                dictionary.Values.CopyTo(values, 0);
                info.AddValue("keys", keys, typeof(string[]));
                info.AddValue("values", values, typeof(TcpLinker[]));
            }
        }
	}
}
