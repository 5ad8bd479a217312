/*
 * Describes where a map is served: map name, machine name, application server name, IP and port,
 * published to WCF callers through DataMember properties. Outside callers can only read these
 * properties; their setters are protected. Three constructors fill the fields: all five values, a
 * copy of another instance, or IP and port only. IsValid does not return a stored flag; each read
 * recomputes it from the five fields.
 */
using System.Runtime.Serialization;

namespace SuperMap.IS.ServiceInterface
{
    /// <summary>
    /// 地图服务器连接类
    /// </summary>
    [DataContract]
    public class MapAppLinker
    {
        // 名称
        private string mapName = null;

        // 计算机名称
        private string machineName = null;

        /// <summary>
        /// Protected, like appIP, appPort and useable, so derived types can assign it directly; it
        /// backs AppServerName.
        /// </summary>
        protected string appName = null;
        // 服务器地址
        protected string appIP = null;

        // 端口号
        protected int appPort = 0;

        /// <summary>
        /// 可用状态
        /// </summary>   
        protected bool useable = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mapName"></param>
        /// <param name="machineName"></param>
        /// <param name="appName"></param>
        /// <param name="appIP"></param>
        /// <param name="port"></param>
        public MapAppLinker(string mapName, string machineName, string appName, string appIP, int port)
        {
            // 初始化属性
            this.mapName = mapName;
            this.machineName = machineName;
            this.appName = appName;
            this.appIP = appIP;
            this.appPort = port;
        }

        /// <summary>
        /// 复制构造函数
        /// </summary>
        /// <param name="mapAppLinker"></param>
        public MapAppLinker(MapAppLinker mapAppLinker)
        {
            // 初始化属性
            this.mapName = mapAppLinker.mapName;
            // useable is not copied, but the copy still reports the same validity because IsValid
            // recomputes it from the copied fields.
            this.machineName = mapAppLinker.machineName;
            this.appName = mapAppLinker.appName;
            this.appIP = mapAppLinker.appIP;
            this.appPort = mapAppLinker.appPort;
        }


        /// <summary>
        /// 构造函数
        /// 地图不确定，仅知道 IP 和 端口
        /// </summary>
        /// <param name="appIP"></param>
        /// <param name="port"></param>
        public MapAppLinker(string appIP, int port)
        {
            //初始化属性
            this.appIP = appIP;
            // mapName, machineName and appName stay null here, so IsValid reads false until a
            // derived type or deserialization fills them in.
            this.appPort = port;
        }

        /// <summary>
        /// 地图名称
        /// </summary>
        [DataMember]
        public string MapName
        {
            get { return this.mapName; }
            // The protected setter still lets DataContractSerializer assign the value when
            // deserializing.
            protected set { this.mapName = value; }
        }


        /// <summary>
        /// 地图所在服务器的计算机名
        /// </summary>
        [DataMember]
        public string MachineName
        {
            get { return this.machineName; }
            protected set { this.machineName = value; }
        }

        /// <summary>
        /// 应用服务器名称
        /// </summary>
        [DataMember]
        public string AppServerName
        {
            get { return this.appName; }
            protected set { this.appName = value; }
        }


        /// <summary>
        /// 地图IP
        /// </summary>
        [DataMember]
        public string AppServerIP
        {
            get { return this.appIP; }
            protected set { this.appIP = value; }
        }


        /// <summary>
        /// 地图端口
        /// </summary>
        [DataMember]
        public int AppServerPort
        {
            get { return this.appPort; }
            protected set { this.appPort = value; }
        }

        /// <summary>
        /// 该连接的可用性
        /// </summary>
        [DataMember]
        public bool IsValid
        {
            get
            {
                // Valid only when all four strings are non-null and non-empty and the port is
                // non-zero; a negative port passes. Example: a full set of names with port 0 gives
                // false, and the same set with port 8080 gives true.
                if (this.mapName != null && this.mapName.Length > 0 &&
                    this.machineName != null && this.machineName.Length > 0 &&
                    this.appName != null && this.appName.Length > 0 &&
                    this.appIP != null && this.appIP.Length > 0 &&
                    this.appPort != 0)
                {
                    // Each read of the getter also overwrites useable, so the field holds the
                    // result of the most recent check.
                    this.useable = true;
                }
                else
                {
                    this.useable = false;
                }

                return this.useable;
            }
            // A value stored here is replaced at the next read, because the getter never consults
            // useable before recomputing it.
            protected set
            {
                this.useable = value;
            }
        }
    }
}
