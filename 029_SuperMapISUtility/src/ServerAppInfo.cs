/*
 * Describes one hosted application server process: its identity, network endpoint, hosted maps,
 * start-up and status settings, and its automatic restart and repair schedules. It offers two
 * textual forms. Encode and Decode write and parse a string of Key=value; pairs. Serialize and
 * Deserialize wrap SOAP serialization, and Deserialize first scans the XML so that ServerAppInfo
 * and ServerStatus are the only CLR types it may name. Several getters supply defaults when a
 * field is unset, and some setters ignore empty or non-existent values, so going through the
 * properties is not the same as using the fields.
 */
namespace SuperMap.IS.Utility
{
    using System;
    using System.Runtime.Serialization;
    using System.Security;
    using System.Security.Permissions;
    using System.IO;

    [Serializable]
    public class ServerAppInfo : ISerializable
    {
        /// <summary>
        /// Backs the ID property. Encode writes it under the ID key, and serialization stores it
        /// under key ID.
        /// </summary>
        private int processID;
        private string name;
        private string appCategory;
        /// <summary>
        /// The explicit false is the same as the bool default.
        /// </summary>
        private bool autoStart = false;
        /// <summary>
        /// While this is null, PrimaryChannel falls back to the name field.
        /// </summary>
        private string primaryChannel;
        private string ipAddress;
        private int port;
        /// <summary>
        /// While this is null, the Assembly getter returns a default full path instead.
        /// </summary>
        private string assemblyPath;
        private string managerServiceObject;
        /// <summary>
        /// Serialization stores this enum, and the deserializing constructor reads it back as an
        /// Int32 and casts it.
        /// </summary>
        private ServerStatus status;

        /// <summary>
        /// Set only through MachineName or copied from another instance; nothing in this class
        /// fills it from the local machine.
        /// </summary>
        private string machineName;

        /// <summary>
        /// AppServer托管的Map
        /// </summary>
        private string[] maps;
        /// <summary>
        /// 应用程序是否启用了自动重启
        /// </summary>
        private bool autoRestartEnabled;
        /// <summary>
        /// 自动重启时间间隔
        /// </summary>
        private TimeSpan autoRestartInterval;
        /// <summary>
        /// 自动重启基准时间
        /// </summary>
        private DateTime autoRestartBaseTime;
        /// <summary>
        /// 自动重启是否为调试模式
        /// </summary>
        private bool autoRestartDebug;
        /// <summary>
        /// 是否启用自动修复
        /// </summary>
        private bool autoRepairEnabled;
        /// <summary>
        /// 自动修复的时间间隔
        /// </summary>
        private TimeSpan autoRepairInterval;
        /// <summary>
        /// 自动修复的基准时间
        /// </summary>
        private DateTime autoRepairBaseTime;
        /// <summary>
        /// 是否为调试模式
        /// </summary>
        private bool autoRepairDebug;

        /// <summary>
        /// 将应用程序发布信息编码为字符串.
        /// </summary>
        /// <param name="appInfo">应用程序发布信息.</param>        
        public static string Encode(ServerAppInfo appInfo)
        {
            // Builds Key=value; pairs in a fixed order. Values are read through the property
            // getters, so an unset Name is generated and stored by this call, and an unset
            // assembly path or category comes out as its default. Base times, ID and Port use the
            // invariant culture, and the other values use AppendFormat's default formatting.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.AppendFormat("AppCategory={0};", appInfo.AppCategory);
            builder.AppendFormat("AssemblyPath={0};", appInfo.Assembly);
            // Booleans are written as True or False, which Decode reads back with bool.TryParse.
            builder.AppendFormat("AutoRestartEnabled={0};", appInfo.AutoRestartEnabled);
            builder.AppendFormat("AutoRestartInterval={0};", appInfo.AutoRestartInterval);
            // Base times use the invariant culture so that Decode's invariant DateTime.TryParse
            // can read them on a machine with a different culture.
            builder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "AutoRestartBaseTime={0};", appInfo.AutoRestartBaseTime);
            builder.AppendFormat("AutoRepairEnabled={0};", appInfo.AutoRepairEnabled);
            builder.AppendFormat("AutoRepairInterval={0};", appInfo.AutoRepairInterval);
            builder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "AutoRepairBaseTime={0};", appInfo.AutoRepairBaseTime);
            builder.AppendFormat("AutoStart={0};", appInfo.AutoStart);
            builder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "ID={0};", appInfo.ID);
            builder.AppendFormat("IpAddress={0};", appInfo.IpAddress);
            builder.AppendFormat("MachineName={0};", appInfo.MachineName);
            // The key must match Decode's case label character for character, or Decode drops the
            // value.
            builder.AppendFormat("ManagerServiceOject={0};", appInfo.RemoteManagerService);
            // Each map name is followed by a comma. For example, maps World and Roads give
            // MapList=World,Roads,; and Decode drops the empty trailing entry. With no maps the
            // pair is MapList=; which Decode turns into an empty array rather than null.
            System.Text.StringBuilder mapList = new System.Text.StringBuilder();
            if (appInfo.Maps != null)
            {
                for (int i = 0; i < appInfo.Maps.Length; i++)
                {
                    mapList.AppendFormat("{0},", appInfo.Maps[i]);
                }
            }
            builder.AppendFormat("MapList={0};", mapList.ToString());
            builder.AppendFormat("Name={0};", appInfo.Name);
            builder.AppendFormat("PrimaryChannel={0};", appInfo.PrimaryChannel);
            builder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "Port={0};", appInfo.Port);
            // The status is written as its enum member name.
            builder.AppendFormat("ServerStatus={0};", appInfo.Status);

            return builder.ToString();
        }

        /// <summary>
        /// 将编码之后的应用程序发布信息字符串还原为应用程序发布信息实例.
        /// </summary>
        /// <param name="message">编码后的发布信息</param>
        public static ServerAppInfo Decode(string message)
        {
            //将字符串解码，返回一个ServerAppInfo对象
            string[] info = message.Split(';');
            // Starts from a fresh instance and fills only the keys it recognizes. Unknown keys are
            // skipped, pairs may come in any order, and missing keys keep their defaults.
            ServerAppInfo appInfo = new ServerAppInfo();
            for (int i = 0; i < info.Length; i++)
            {
                // The string's final ';' leaves an empty last entry. It splits to a single empty
                // name that matches no case, so prop[1] is never read for it.
                string[] prop = info[i].Split('=');
                string name = prop[0];
                switch (name)
                {
                    case "ID":
                        // ID, Port and AutoStart use Parse and throw on malformed text. The
                        // auto-restart and auto-repair values use TryParse and keep their defaults
                        // when parsing fails.
                        appInfo.ID = int.Parse(prop[1], System.Globalization.NumberFormatInfo.InvariantInfo);
                        break;
                    case "Name":
                        // The Name setter ignores an empty value, so Name=; leaves the name unset,
                        // and the getter will later generate one.
                        appInfo.Name = prop[1];
                        break;
                    case "AppCategory":
                        appInfo.AppCategory = prop[1];
                        break;
                    case "AutoStart":
                        appInfo.AutoStart = Boolean.Parse(prop[1]);
                        break;
                    case "PrimaryChannel":
                        appInfo.PrimaryChannel = prop[1];
                        break;
                    case "IpAddress":
                        // Assigns the field directly, which has the same effect as the IpAddress
                        // setter.
                        appInfo.ipAddress = prop[1];
                        break;
                    case "Port":
                        appInfo.Port = int.Parse(prop[1], System.Globalization.NumberFormatInfo.InvariantInfo);
                        break;
                    case "AssemblyPath":
                        // Goes through the Assembly setter, so the path is kept only if that file
                        // exists on the machine doing the decoding. Otherwise the getter later
                        // returns the default path.
                        appInfo.Assembly = prop[1];
                        break;
                    case "ManagerServiceOject":
                        appInfo.RemoteManagerService = prop[1];
                        break;
                    case "ServerStatus":
                        // ignoreCase is true, so any casing of a member name parses, while an
                        // unknown name makes Enum.Parse throw ArgumentException.
                        appInfo.Status = (ServerStatus)Enum.Parse(typeof(ServerStatus), prop[1], true);
                        break;
                    case "MachineName":
                        appInfo.MachineName = prop[1];
                        break;
                    case "MapList":
                        string map = prop[1];
                        // RemoveEmptyEntries drops the empty piece left by the comma Encode
                        // appends after every name.
                        string[] maps = map.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        appInfo.Maps = maps;
                        break;
                    case "AutoRestartEnabled":
                        bool isAutoRestartEnabled;
                        if (bool.TryParse(prop[1], out isAutoRestartEnabled))
                        {
                            appInfo.AutoRestartEnabled = isAutoRestartEnabled;
                        }
                        break;
                    case "AutoRestartInterval":
                        TimeSpan autoRestartInterval;
                        if (TimeSpan.TryParse(prop[1], out autoRestartInterval))
                        {
                            appInfo.AutoRestartInterval = autoRestartInterval;
                        }
                        break;
                    case "AutoRestartBaseTime":

                        DateTime autoRestartBaseTime;
                        // Parsed with invariant date format info, matching the invariant
                        // formatting that Encode uses for the base times.
                        if (DateTime.TryParse(prop[1], System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None, out autoRestartBaseTime))
                        {
                            appInfo.AutoRestartBaseTime = autoRestartBaseTime;
                        }
                        break;
                    case "AutoRestartDebug":
                        bool isAutoRestartDebug;
                        if (bool.TryParse(prop[1], out isAutoRestartDebug))
                        {
                            appInfo.AutoRestartDebug = isAutoRestartDebug;
                        }
                        break;
                    case "AutoRepairEnabled":
                        bool isAutoRepairEnabled;
                        if (bool.TryParse(prop[1], out isAutoRepairEnabled))
                        {
                            appInfo.AutoRepairEnabled = isAutoRepairEnabled;
                        }
                        break;
                    case "AutoRepairInterval":
                        TimeSpan autoRepairInterval;
                        if (TimeSpan.TryParse(prop[1], out autoRepairInterval))
                        {
                            appInfo.AutoRepairInterval = autoRepairInterval;
                        }
                        break;
                    case "AutoRepairBaseTime":
                        DateTime autoRepairBaseTime;
                        if (DateTime.TryParse(prop[1], System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None, out autoRepairBaseTime))
                        {
                            appInfo.AutoRepairBaseTime = autoRepairBaseTime;
                        }
                        break;
                    case "AutoRepairDebug":
                        bool isAutoRepairDebug;
                        if (bool.TryParse(prop[1], out isAutoRepairDebug))
                        {
                            appInfo.AutoRepairDebug = isAutoRepairDebug;
                        }
                        break;
                }
            }
            return appInfo;
        }

        /// <summary>
        /// ${utilitytype_serverappinfo_constructor_none_D}
        /// </summary>
        public ServerAppInfo() { }

        /// <summary>
        /// ${utilitytype_serverappinfo_param_appinfo_D}
        /// </summary>
         /// <param name="appInfo">${utilitytype_serverappinfo_param_appinfo_param_appinfo}</param>
       /// <exception cref="System.ArgumentNullException">${utilitytype_serverappinfo_param_appinfo_EE_null}</exception>
        public ServerAppInfo(ServerAppInfo appInfo)
        {
            // Copies identity, endpoint, maps and status through the getters, so a default Name,
            // Assembly or AppCategory value of appInfo becomes a stored value in the copy. The
            // maps array is shared rather than cloned, so changing an element through one instance
            // shows in the other. appInfo must not be null.
            appCategory = appInfo.AppCategory;
            assemblyPath = appInfo.Assembly;
            autoStart = appInfo.AutoStart;
            ipAddress = appInfo.IpAddress;
            processID = appInfo.ID;
            maps = appInfo.maps;
            managerServiceObject = appInfo.RemoteManagerService;
            machineName = appInfo.machineName;
            name = appInfo.Name;
            port = appInfo.Port;
            primaryChannel = appInfo.PrimaryChannel;
            status = appInfo.Status;
        }

        /// <summary>
        /// ${utilitytype_serverappinfo_region_ISerializable_D}
        /// </summary>
        /// <param name="info">${utilitytype_serverappinfo_param_info_param_info}</param>
         /// <param name="context">${utilitytype_serverappinfo_param_context_context}</param>
        /// <exception cref="System.ArgumentNullException">${utilitytype_serverappinfo_GetObjectData_EE_null}</exception>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes twenty entries, and each key must match the deserializing constructor below.
            // Category, assembly path and name are written from the raw fields, so unset values
            // stay null instead of being replaced by the getter defaults.
            info.AddValue("AC", appCategory);
            info.AddValue("AP", assemblyPath);
            info.AddValue("ARE", this.AutoRestartEnabled);
            info.AddValue("ARI", this.AutoRestartInterval);
            info.AddValue("ARB", this.AutoRestartBaseTime);
            info.AddValue("ARD", this.AutoRestartDebug);
            info.AddValue("ARPE", this.AutoRepairEnabled);
            info.AddValue("ARPI", this.AutoRepairInterval);
            info.AddValue("ARPB", this.AutoRepairBaseTime);
            info.AddValue("ARPD", this.AutoRepairDebug);
            info.AddValue("AS", autoStart);
            info.AddValue("ID", processID);
            info.AddValue("IP", ipAddress);
            info.AddValue("Maps", maps);
            info.AddValue("MN", machineName);
            info.AddValue("MS", managerServiceObject);
            info.AddValue("N", name);
            info.AddValue("P", port);
            info.AddValue("PC", primaryChannel);
            info.AddValue("S", status);
        }

        /// <summary>
        /// ${utilitytype_serverappinfo_method_none_return}
        /// </summary>
         /// <param name="info">${utilitytype_serverappinfo_param_info_serverappinfo.None.param1}</param>
         /// <param name="context">${utilitytype_serverappinfo_param_context_serverappinfo.None.param2}</param>
        protected ServerAppInfo(SerializationInfo info, StreamingContext context)
        {
            // Reads back every key written above, so a stream that is missing any of them makes
            // the SerializationInfo getters throw.
            appCategory = info.GetString("AC");
            assemblyPath = info.GetString("AP");
            this.AutoRestartEnabled = info.GetBoolean("ARE");
            this.AutoRestartInterval = (TimeSpan)info.GetValue("ARI", typeof(TimeSpan));
            this.AutoRestartBaseTime = (DateTime)info.GetValue("ARB", typeof(DateTime));
            this.AutoRestartDebug = info.GetBoolean("ARD");
            this.AutoRepairEnabled = info.GetBoolean("ARPE");
            this.AutoRepairInterval = (TimeSpan)info.GetValue("ARPI", typeof(TimeSpan));
            this.AutoRepairBaseTime = (DateTime)info.GetValue("ARPB", typeof(DateTime));
            this.AutoRepairDebug = info.GetBoolean("ARPD");
            autoStart = info.GetBoolean("AS");
            processID = info.GetInt32("ID");
            ipAddress = info.GetString("IP");
            maps = (string[])info.GetValue("Maps", typeof(string[]));
            machineName = info.GetString("MN");
            managerServiceObject = info.GetString("MS");
            name = info.GetString("N");
            port = info.GetInt32("P");
            primaryChannel = info.GetString("PC");
            // The status was stored as an enum value. It is read here as an Int32 and cast back to
            // ServerStatus.
            status = (ServerStatus)info.GetInt32("S");
        }
        
        /// <summary>
        /// <para>${utilitytype_serverappinfo_method_serialize_D}</para>
        /// </summary>
        /// <param name="appInfo">
        /// <para>${utilitytype_serverappinfo_method_serialize_param_appInfo}</para>
        /// </param>
        /// <returns>
        /// <para>${utilitytype_serverappinfo_method_serialize_R}</para>
        /// </returns>
        public static string Serialize(ServerAppInfo appInfo)
        {
            // A null appInfo writes nothing into the stream, so the method returns an empty
            // string.
            using (MemoryStream ms = new MemoryStream())
            {
                if (appInfo != null)
                {
                    System.Runtime.Serialization.Formatters.Soap.SoapFormatter bf = new System.Runtime.Serialization.Formatters.Soap.SoapFormatter();
                    bf.Serialize(ms, appInfo);
                }
                byte[] bytes = ms.ToArray();
                // The SOAP bytes are UTF-8 XML and are returned as that text. Deserialize turns
                // text starting with '<' back into UTF-8 bytes; other text is read as UTF-16.
                return System.Text.Encoding.UTF8.GetString(bytes);
            }
        }
        /// <summary>
        /// <para>${utilitytype_serverappinfo_method_deserialize_D}</para>
        /// </summary>
        /// <param name="strAppInfo">
        /// <para>${utilitytype_serverappinfo_method_deserialize_param_strAppInfo}</para>
        /// </param>
        /// <returns>
        /// <para>${utilitytype_serverappinfo_method_deserialize_R}</para>
        /// </returns>
        public static ServerAppInfo Deserialize(string strAppInfo)
        {
            // Null input returns null. The bytes are passed through CheckSoapTypes before the
            // formatter sees them, and any rejected type name stops the call with
            // SerializationException.
            if (strAppInfo == null)
                return null;
            byte[] bytes = strAppInfo.StartsWith("<", StringComparison.Ordinal)
                ? System.Text.Encoding.UTF8.GetBytes(strAppInfo)
                : System.Text.Encoding.Unicode.GetBytes(strAppInfo);
            CheckSoapTypes(bytes);
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                ms.Position = 0;
                System.Runtime.Serialization.Formatters.Soap.SoapFormatter bf = new System.Runtime.Serialization.Formatters.Soap.SoapFormatter();
                // If the root object is not a ServerAppInfo, this cast throws
                // InvalidCastException.
                return (ServerAppInfo)bf.Deserialize(ms);
            }
        }

        /// <summary>
        /// Walks every XML element. It checks the element's own namespace and name, then the value
        /// of each type or arrayType attribute, which has the form prefix:name. LookupNamespace
        /// resolves the prefix. With no colon, colon is -1, so the empty prefix is looked up and
        /// Substring(colon + 1) takes the whole value as the name.
        /// </summary>
        private static void CheckSoapTypes(byte[] soap)
        {
            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new MemoryStream(soap)))
            {
                while (reader.Read())
                {
                    if (reader.NodeType != System.Xml.XmlNodeType.Element)
                    {
                        continue;
                    }
                    CheckSoapType(reader.NamespaceURI, reader.LocalName);
                    while (reader.MoveToNextAttribute())
                    {
                        // Attributes with any other local name are not inspected.
                        if (reader.LocalName == "type" || reader.LocalName == "arrayType")
                        {
                            string value = reader.Value;
                            int colon = value.IndexOf(':');
                            string ns = reader.LookupNamespace(colon < 0 ? string.Empty : value.Substring(0, colon));
                            CheckSoapType(ns, value.Substring(colon + 1));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks only names in namespaces under the CLR SOAP prefix; other namespaces return at
        /// once. A CLR name passes only if it equals ServerAppInfo or ServerStatus and its
        /// namespace starts with the nsassem form of that type's own namespace. Anything else
        /// throws SerializationException carrying the name.
        /// </summary>
        private static void CheckSoapType(string ns, string name)
        {
            if (ns == null || !ns.StartsWith("http://schemas.microsoft.com/clr/", StringComparison.Ordinal))
            {
                return;
            }
            // Array sizes are trimmed from arrayType values. For example, ServerStatus[2] has its
            // bracket at index 12 and becomes ServerStatus, which is then matched like a plain
            // name.
            int bracket = name.IndexOf('[');
            if (bracket >= 0)
            {
                name = name.Substring(0, bracket);
            }
            foreach (Type type in new Type[] { typeof(ServerAppInfo), typeof(ServerStatus) })
            {
                // The trailing '/' stops a namespace that only begins with the same text, such as
                // one with extra letters after it, from matching.
                if (name == type.Name && ns.StartsWith("http://schemas.microsoft.com/clr/nsassem/" + type.Namespace + "/", StringComparison.Ordinal))
                {
                    return;
                }
            }
            throw new SerializationException(name);
        }

        /// <summary>
        /// 获取或设置一个值，该值表示是否自动启动应用程序.
        /// </summary>
        public bool AutoStart
        {
            get
            {
                return autoStart;
            }
            set
            {
                autoStart = value;
            }
        }
        /// <summary>
        /// ${utilitytype_serverappinfo_Property_par_name_D}
        /// </summary>
        public string Name
        {
            get
            {
                // On the first read with no name, this stores a name built from a fixed prefix and
                // a random number. Later reads, Encode and the copy constructor all see that same
                // value, but GetObjectData writes the field, so a name that was never read is
                // serialized as null.
                if (string.IsNullOrEmpty(name))
                {
                    name = "SmisAppServer: " + new Random().Next();
                }
                return name;
            }
            set
            {
                // Null or empty values are ignored, and the previous name is kept.
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }
                name = value;
            }
        }

        /// <summary>
        /// ${utilitytype_serverappinfo_Property_par_maps_D}
        /// </summary>
        public string[] Maps
        {
            get
            {
                return maps;
            }
            set
            {
                maps = value;
            }
        }

        /// <summary>
        /// 获取或设置应用程序管理程序主通道的名称.
        /// </summary>
        public string PrimaryChannel
        {
            get
            {
                // Falls back to the name field, not the Name property. When both are unset this
                // returns null and no name is generated.
                if (primaryChannel == null)
                {
                    return name;
                }
                else
                {
                    return primaryChannel;
                }
            }
            set
            {
                // Null or empty values are ignored, so once set, the channel cannot be cleared
                // back to the name fallback through this property.
                if (value == null || value.Length == 0)
                {
                    return;
                }
                primaryChannel = value;
            }
        }

        /// <summary>
        /// 获取或设置应用程序的程序集路径.
        /// </summary>
        public string Assembly
        {
            get
            {
                // An unset path defaults to a fixed executable file name, which Path.GetFullPath
                // resolves against the current directory, so the result depends on where the
                // process is running.
                if (assemblyPath == null)
                {
                    return Path.GetFullPath("SuperMap.IS.AppServer.exe");
                }
                else
                {
                    return assemblyPath;
                }
            }
            set
            {
                // A value naming a file that does not exist, including null, is ignored without
                // error, and the previous path is kept.
                if (System.IO.File.Exists(value)) { assemblyPath = value; }
            }
        }

        /// <summary>
        /// 获取或设置应用程序管理程序主通道的IP地址.
        /// </summary>
        public string IpAddress
        {
            get
            {
                return ipAddress;
            }
            set
            {
                ipAddress = value;
            }
        }

        /// <summary>
        /// <para>获取或设置应用程序管理程序主通道的端口.</para>
        /// </summary>
        public int Port
        {
            get
            {
                return port;
            }
            set
            {
                // Port is not range-checked here. Encode writes it with the invariant culture, and
                // Decode parses it with invariant number info.
                port = value;
            }
        }

        /// <summary>
        /// ${utilitytype_serverappinfo_Property_par_RemoteManagerService_D}
        /// </summary>
        public string RemoteManagerService
        {
            get
            {
                return managerServiceObject;
            }
            set
            {
                managerServiceObject = value;
            }
        }

        /// <summary>
        /// <para>获取或设置应用程序的类型.</para>
        /// </summary>
        public string AppCategory
        {
            get
            {
                // Null falls back to a fixed default category, while an empty string is returned
                // as it is.
                if (appCategory == null)
                {
                    return "MapServer";
                }

                return appCategory;
            }
            set
            {
                // There is no check here. Setting null brings back the default through the getter.
                appCategory = value;
            }
        }

        /// <summary>
        /// 获取应用程序的进程ID.
        /// </summary>
        public int ID
        {
            get
            {
                return processID;
            }
            set
            {
                // Any integer is accepted. Decode fills this from the ID key, and serialization
                // stores it under key ID.
                processID = value;
            }
        }

        /// <summary>
        /// 获取或设置应用程序的当前状态.
        /// </summary>
        public ServerStatus Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        /// <summary>
        /// 获取应用程序运行所在的机器名.
        /// </summary>
        public string MachineName
        {
            get
            {
               return this.machineName;
            }
            set
            {
                this.machineName = value;
            }
        }
 
        /// <summary>
        /// <para>获取或设置一个值，指示是否对出错的应用程序自动重启.</para>
        /// </summary>
        public bool AutoRestartEnabled
        {
            get
            {
                return this.autoRestartEnabled;
            }
            set
            {
                this.autoRestartEnabled = value;
            }
        }
        /// <summary>
        /// 获取或设置自动重启时间间隔.
        /// </summary>
        public TimeSpan AutoRestartInterval
        {
            get
            {
                return this.autoRestartInterval;
            }
            set
            {
                this.autoRestartInterval = value;
            }
        }

        /// <summary>
        /// 获取或设置自动重启基准时间
        /// </summary>
        public DateTime AutoRestartBaseTime
        {
            get
            {
                return this.autoRestartBaseTime;
            }
            set
            {
                this.autoRestartBaseTime = value;
            }
        }

        /// <summary>
        /// <para>获取或设置一个值，指示是否自动重启应用程序的调试模式。</para>
        /// </summary>
        public bool AutoRestartDebug
        {
            get
            {
                return this.autoRestartDebug;
            }
            set
            {
                this.autoRestartDebug = value;
            }
        }

        /// <summary>
        /// <para>获取或设置一个值，指示是否自动修复或重启应用程序.</para>
        /// </summary>
        public bool AutoRepairEnabled
        {
            get
            {
                return this.autoRepairEnabled;
            }
            set
            {
                this.autoRepairEnabled = value;
            }
        }

        /// <summary>
        /// <para>获取或设置自动修复的时间间隔。</para>
        /// </summary>
        public TimeSpan AutoRepairInterval
        {
            get
            {
                return this.autoRepairInterval;
            }
            set
            {
                this.autoRepairInterval = value;
            }
        }

        /// <summary>
        /// <para>获取或设置自动修复的基准时间。</para>
        /// </summary>
        public DateTime AutoRepairBaseTime
        {
            get
            {
                return this.autoRepairBaseTime;
            }
            set
            {
                this.autoRepairBaseTime = value;
            }
        }
        /// <summary>
        /// <para>获取或设置一个值，指示是否自动修复或重启应用程序的调试模式。</para>
        /// </summary>
        public bool AutoRepairDebug
        {
            get
            {
                return this.autoRepairDebug;
            }
            set
            {
                this.autoRepairDebug = value;
            }
        }
      }
}
