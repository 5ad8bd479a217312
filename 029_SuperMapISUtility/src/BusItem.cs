using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;
namespace SuperMap.IS.Utility
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInMicrosoftOrSystemNamespace", Justification = "SuperMap. It's safe to be here.")]
    [Serializable]
    public sealed class BusStopItem : ISerializable
    {
        public string Name;
        public int ID;
        public int InterChangeID;
        public MapCoord Location;
        public BusStopItem()
        {
            this.Location = new MapCoord();
        }
        /// <summary>
        /// 序列化对象时用于获取数据
        /// </summary>
        /// <param name="info">表示将被序列化或序列化的对象的全部数据</param>
        /// <param name="context">序列化上下文</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ID", ID);
            info.AddValue("IC", InterChangeID);
            info.AddValue("L", Location);
            info.AddValue("N", Name);
        }
        /// <summary>
        /// 用于序列化的构建函数
        /// </summary>
        /// <param name="info">表示将被序列化或序列化的对象的全部数据</param>
        /// <param name="context">序列化上下文</param>
        private BusStopItem(SerializationInfo info, StreamingContext context)
        {
            this.ID = info.GetInt32("ID");
            this.InterChangeID = info.GetInt32("IC");
            this.Location = (MapCoord)info.GetValue("L", typeof(MapCoord));
            this.Name = info.GetString("N");
        }
    }

    /// <summary>
    /// 公交线路搜索中，某条线路的相关信息
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInMicrosoftOrSystemNamespace", Justification = "SuperMap. It's safe to be here.")]
    [Serializable]
    public sealed class BusRoutingItem : ISerializable
    {
        /// <summary>
        /// 公交线路数组
        /// </summary>
        public BusLineItem[] BusLines;
        /// <summary>
        /// 线路的上行站点数组，按站序排序
        /// </summary>
        public BusStopItem[] UpStops;
        /// <summary>
        /// 线路的下行站点数组，按站序排序
        /// </summary>
        public BusStopItem[] DownStops;
        /// <summary>
        /// 公交路径的距离（单位：米）
        /// </summary>
        public double Distance;
        /// <summary>
        /// 公交路径的时间（单位：分钟）
        /// </summary>
        public double Time;
        /// <summary>
        /// 公交路径中每段的角度数组（单位:度）
        /// </summary>
        public double[] PartsAngle;
        /// <summary>
        /// 公交路径中每段的的距离数组（单位：米）
        /// </summary>
        public double[] PartsDistance;
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public BusRoutingItem()
        {
        }
        /// <summary>
        /// 序列化对象时用于获取数据
        /// </summary>
        /// <param name="info">表示将被序列化或序列化的对象的全部数据</param>
        /// <param name="context">序列化上下文</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("B", BusLines);
            info.AddValue("DS", DownStops);
            info.AddValue("U", UpStops);
            info.AddValue("D", this.Distance);
            info.AddValue("T", this.Time);
            info.AddValue("PA", this.PartsAngle);
            info.AddValue("PD", this.PartsDistance);
        }
        /// <summary>
        /// 用于序列化的构建函数
        /// </summary>
        /// <param name="info">表示将被序列化或序列化的对象的全部数据</param>
        /// <param name="context">序列化上下文</param>
        private BusRoutingItem(SerializationInfo info, StreamingContext context)
        {
            this.BusLines = (BusLineItem[])info.GetValue("B", typeof(BusLineItem[]));
            this.DownStops = (BusStopItem[])info.GetValue("DS", typeof(BusStopItem[]));
            this.UpStops = (BusStopItem[])info.GetValue("U", typeof(BusStopItem[]));
            this.Distance = info.GetDouble("D");
            this.Time = info.GetDouble("T");
            this.PartsAngle = (double[])info.GetValue("PA", typeof(double[]));
            this.PartsDistance = (double[])info.GetValue("PD", typeof(double[]));
        }
    }

    /// <summary>
    /// 公交换乘方案
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInMicrosoftOrSystemNamespace", Justification = "SuperMap. It's safe to be here.")]
    [Serializable]
    public sealed class BusSolutionItem : ISerializable
    {
        /// <summary>
        /// 路径数组
        /// </summary>
        public BusRoutingItem[] RoutingItems;
        /// <summary>
        /// 首起点站点数组
        /// </summary>
        public BusStopItem[] StartStops;
        /// <summary>
        /// 终止点站点数组
        /// </summary>
        public BusStopItem[] EndStops;
        /// <summary>
        /// 是否需要返回路径
        /// </summary>
        public bool ReturnRouting;
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public BusSolutionItem()
        {
        }
        /// <summary>
        /// 序列化对象时用于获取数据
        /// </summary>
        /// <param name="info">表示将被序列化或序列化的对象的全部数据</param>
        /// <param name="context">序列化上下文</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("E", this.EndStops);
            info.AddValue("RI", this.RoutingItems);
            info.AddValue("RR", this.ReturnRouting);
            info.AddValue("S", this.StartStops);
        }
        /// <summary>
        /// 用于序列化的构建函数
        /// </summary>
        /// <param name="info">表示将被序列化或序列化的对象的全部数据</param>
        /// <param name="context">序列化上下文</param>
        private BusSolutionItem(SerializationInfo info, StreamingContext context)
        {
            this.EndStops = (BusStopItem[])info.GetValue("E", typeof(BusStopItem[]));
            this.RoutingItems = (BusRoutingItem[])info.GetValue("RI", typeof(BusRoutingItem[]));
            this.ReturnRouting = info.GetBoolean("RR");
            this.StartStops = (BusStopItem[])info.GetValue("S", typeof(BusStopItem[]));
        }
    }

    /// <summary>
    /// 公交搜索参数
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInMicrosoftOrSystemNamespace", Justification = "SuperMap. It's safe to be here.")]
    [Serializable]
    public sealed class BusSolutionParam : ISerializable
    {
        /// <summary>
        /// 最大的公交换乘次数
        /// </summary>
        public int TransferTimes = 2;

        /// <summary>
        /// 最佳方案条件，true 代表最少时间，false 代表最优线路
        /// </summary>
        public bool Most = true;

        /// <summary>
        /// 期望返回公交路线数
        /// </summary>
        public int Expected = 5;
        /// <summary>
        /// 方案的排序模式
        /// </summary>
        public BusSolutionOrderMode OrderMode;
        /// <summary>
        /// 是否返回路线关联的站点
        /// </summary>
        public bool ReturnPoints;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public BusSolutionParam()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="transferTimes">最大的公交换乘次数</param>
        public BusSolutionParam(int transferTimes)
        {
            this.TransferTimes = transferTimes;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="transferTimes">最大的公交换乘次数</param>
        /// <param name="most">最佳方案条件，true 代表最少时间，false 代表最优线路</param>
        public BusSolutionParam(int transferTimes, bool most)
        {
            this.TransferTimes = transferTimes;
            this.Most = most;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="transferTimes">最大的公交换乘次数</param>
        /// <param name="most">最佳方案条件，true 代表最少时间，false 代表最优线路</param>
        /// <param name="expected">期望返回公交路线数</param>
        public BusSolutionParam(int transferTimes, bool most, int expected)
        {
            this.TransferTimes = transferTimes;
            this.Most = most;
            this.Expected = expected;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="transferTimes">最大的公交换乘次数</param>
        /// <param name="most">最佳方案条件，true 代表最少时间，false 代表最优线路</param>
        /// <param name="expected">期望返回公交路线数</param>
        /// <param name="orderMode">方案的排序模式</param>
        public BusSolutionParam(int transferTimes, bool most, int expected, BusSolutionOrderMode orderMode)
        {
            this.TransferTimes = transferTimes;
            this.Most = most;
            this.Expected = expected;
            this.OrderMode = orderMode;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="transferTimes">最大的公交换乘次数</param>
        /// <param name="most">最佳方案条件，true 代表最少时间，false 代表最优线路</param>
        /// <param name="expected">期望返回公交路线数</param>
        /// <param name="orderMode">方案的排序模式</param>
        /// <param name="returnPoints">是否返回路线关联的站点</param>
        public BusSolutionParam(int transferTimes, bool most, int expected, BusSolutionOrderMode orderMode, bool returnPoints)
        {
            this.TransferTimes = transferTimes;
            this.Most = most;
            this.Expected = expected;
            this.OrderMode = orderMode;
            this.ReturnPoints = returnPoints;
        }
        /// <summary>
        /// 序列化对象时用于获取数据
        /// </summary>
        /// <param name="info">表示将被序列化或序列化的对象的全部数据</param>
        /// <param name="context">序列化上下文</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("T", TransferTimes);
            info.AddValue("M", Most);
            info.AddValue("E", Expected);
            info.AddValue("O", OrderMode);
            info.AddValue("R", ReturnPoints);
        }

        /// <summary>
        /// 用于序列化的构建函数
        /// </summary>
        /// <param name="info">表示将被序列化或序列化的对象的全部数据</param>
        /// <param name="context">序列化上下文</param>
        private BusSolutionParam(SerializationInfo info, StreamingContext context)
        {
            this.TransferTimes = info.GetInt32("T");
            this.Most = info.GetBoolean("M");
            this.Expected = info.GetInt32("E");
            this.OrderMode = (BusSolutionOrderMode)info.GetValue("O", typeof(BusSolutionOrderMode));
            this.ReturnPoints = info.GetBoolean("R");
        }
    }

    /// <summary>
    /// 资源分配参数
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInMicrosoftOrSystemNamespace", Justification = "SuperMap. It's safe to be here.")]
    [Serializable]
    public class AllocateParam
    {
        /// <summary>
        /// 资源分配分析中用到的网络数据集参数
        /// </summary>
        public NetworkParams NetworkParams;
        /// <summary>
        /// 资源分配方式
        /// </summary>
        public AllocateType AllocateMode;
        /// <summary>
        /// 是否是从中心点开始分配【默认从各个中心点开始分配】
        /// </summary>
        public bool FromCenter = true;
        /// <summary>
        /// 是否要求允许过中心点,true：要求，false：不要求，【默认要求】
        /// </summary>
        public bool Connected = true;
        /// <summary>
        /// 返回的路由braches【线】的数据信息
        /// </summary>
        public DataReturnOption ResultRouteOption;
        /// <summary>
        /// 返回的中心【点】的数据信息
        /// </summary>
        public DataReturnOption ResultCenterOption;
        /// <summary>
        /// 返回的路由结点编号表的数据信息
        /// </summary>
        public DataReturnOption ResultCenterNodesTableOption;
        /// <summary>
        /// 返回的路由弧段编号表的数据信息
        /// </summary>
        public DataReturnOption ResultCenterEdgesTableOption;
    }
    /// <summary>
    /// 资源分配分析结果类
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInMicrosoftOrSystemNamespace", Justification = "SuperMap. It's safe to be here.")]
    [Serializable]
    public class AllocateResult
    {
        /// <summary>
        /// 分析结果
        /// </summary>
        public bool Succeed;
        /// <summary>
        /// 服务器提示消息
        /// </summary>
        public string Message;
        /// <summary>
        /// 返回的路由braches【线】的数据信息
        /// </summary>
        public DataResult ResultRouteData;
        /// <summary>
        /// 返回的中心【点】的数据信息
        /// </summary>
        public DataResult ResultCenterData;
        /// <summary>
        /// 返回的路由结点编号表的数据信息
        /// </summary>
        public DataResult ResultCenterNodesTableData;
        /// <summary>
        /// 返回的路由弧段编号表的数据信息
        /// </summary>
        public DataResult ResultCenterEdgesTableData;
    }
    /// <summary>
    /// 提供强类型的资源字符串
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        internal Resources()
        { }
        /// <summary>
        ///   获取此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("SuperMap.IS.Utility.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        /// <summary>
        ///   使用此强类型资源类
        ///   为所有资源查找执行
        ///   当前线程的 CurrentUICulture 属性。
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        ///<summary>
        ///  查找类似 初始化的安全描述符: [0x{0:X8}] {1} 的资源字符串。
        ///</summary>
        internal static string MemoryMappedCache_Des_InitSecurDes
        {
            get
            {
                return ResourceManager.GetString("MemoryMappedCache_Des_InitSecurDes", resourceCulture);
            }
        }
        ///<summary>
        ///  查找类似 获取数据错误，校验值与数据值不一致 的资源字符串。
        ///</summary>
        internal static string MemoryMappedCache_Des_lcData
        {
            get
            {
                return ResourceManager.GetString("MemoryMappedCache_Des_lcData", resourceCulture);
            }
        }
        ///<summary>
        ///  查找类似 实际结果秘钥: [0x{0:X8}] {1} 的资源字符串。
        ///</summary>
        internal static string MemoryMappedCache_Des_lckey
        {
            get
            {
                return ResourceManager.GetString("MemoryMappedCache_Des_lckey", resourceCulture);
            }
        }
        ///<summary>
        ///  查找类似 环境类型1:[0x{0:X8}] {1}
        ///     环境类型2:[0x{2:X8}] {3} 的资源字符串。
        ///</summary>
        internal static string MemoryMappedCache_Des_lcKeylog
        {
            get
            {
                return ResourceManager.GetString("MemoryMappedCache_Des_lcKeylog", resourceCulture);
            }
        }
        ///<summary>
        ///  查找类似 获取校验值失败，获取的应用程序密钥为空值,设置值:对应程序密钥:{0} 的资源字符串。
        ///</summary>
        internal static string MemoryMappedCache_Des_lcKeynull
        {
            get
            {
                return ResourceManager.GetString("MemoryMappedCache_Des_lcKeynull", resourceCulture);
            }
        }
        ///<summary>
        ///  查找与 MapViewFile 相同的本地化字符串。
        ///</summary>
        internal static string MemoryMappedCache_Des_MapViewFile
        {
            get
            {
                return ResourceManager.GetString("MemoryMappedCache_Des_MapViewFile", resourceCulture);
            }
        }
        ///<summary>
        ///  查找与 OpenFileMapping  相同的本地化字符串。
        ///</summary>
        internal static string MemoryMappedCache_Des_OpenFileMapping
        {
            get
            {
                return ResourceManager.GetString("MemoryMappedCache_Des_OpenFileMapping", resourceCulture);
            }
        }
        ///<summary>
        ///  查找与 setMapFile 相同的本地化字符串。
        ///</summary>
        internal static string MemoryMappedCache_Des_setMapFile
        {
            get
            {
                return ResourceManager.GetString("MemoryMappedCache_Des_setMapFile", resourceCulture);
            }
        }
        ///<summary>
        ///  查找类似 设定的安全描述符: [0x{0:X8}] {1} 的资源字符串。
        ///</summary>
        internal static string MemoryMappedCache_Des_SetSecurDes
        {
            get
            {
                return ResourceManager.GetString("MemoryMappedCache_Des_SetSecurDes", resourceCulture);
            }
        }
        ///<summary>
        ///  查找类似 调用WIN32 API：CreateMutex 失败，返回错误代码：{0} 的资源字符串。
        ///</summary>
        internal static string Mutex_Des_CreateMutex
        {
            get
            {
                return ResourceManager.GetString("Mutex_Des_CreateMutex", resourceCulture);
            }
        }
        ///<summary>
        ///  查找类似 调用 WIN32 API:ReleaseMutex 失败 {0}  的资源字符串。
        ///</summary>
        internal static string Mutex_Des_ReleaseMutex
        {
            get
            {
                return ResourceManager.GetString("Mutex_Des_ReleaseMutex", resourceCulture);
            }
        }
        ///<summary>
        ///  查找类似 调用 WIN32 API:WAIT 失败  WAIT_ABANDONED {0} 的资源字符串。
        ///</summary>
        internal static string Mutex_Des_WAITABANDONED
        {
            get
            {
                return ResourceManager.GetString("Mutex_Des_WAITABANDONED", resourceCulture);
            }
        }
        ///<summary>
        ///  查找类似 调用 WIN32 API:WAIT 失败  WAIT_TimeOut {0} 的资源字符串。
        ///</summary>
        internal static string Mutex_Des_WAITTimedout
        {
            get
            {
                return ResourceManager.GetString("Mutex_Des_WAITTimedout", resourceCulture);
            }
        }
        ///<summary>
        ///  查找类似 调用 WIN32 API:WAIT 失败  WAIT_Unexpected {0} 的资源字符串。
        ///</summary>
        internal static string Mutex_Des_WAITUnexpected
        {
            get
            {
                return ResourceManager.GetString("Mutex_Des_WAITUnexpected", resourceCulture);
            }
        }
        ///<summary>
        ///  查找类似 调用WIN32 API：CreateSemaphoreA 失败，返回错误代码：{0} 的资源字符串。
        ///</summary>
        internal static string Semaphore_Des_semaphore
        {
            get
            {
                return ResourceManager.GetString("Semaphore_Des_semaphore", resourceCulture);
            }
        }
        ///<summary>
        ///  查找类似 调用 WIN32 API：CloseHandle 失败 返回错误代码: {0} 的资源字符串。
        ///</summary>
        internal static string Semaphore_Des_SephoreClose
        {
            get
            {
                return ResourceManager.GetString("Semaphore_Des_SephoreClose", resourceCulture);
            }
        }
        ///<summary>
        ///  查找类似 调用WIN32 API：Semaphore 失败,返回错误代码：{0} 的资源字符串。
        ///</summary>
        internal static string Semaphore_Des_SephoreReleased
        {
            get
            {
                return ResourceManager.GetString("Semaphore_Des_SephoreReleased", resourceCulture);
            }
        }
        ///<summary>
        ///  查找类似 调用WIN32 API：Semaphore 失败 返回false,返回错误代码：{0} 的资源字符串。
        ///</summary>
        internal static string Semaphore_Des_SephoreReleasedFalse
        {
            get
            {
                return ResourceManager.GetString("Semaphore_Des_SephoreReleasedFalse", resourceCulture);
            }
        }
        ///<summary>
        ///  查找类似 调用WIN32 API：Wait 参数错误 返回错误代码：{0} 的资源字符串。
        ///</summary>
        internal static string Semaphore_Des_SephoreStateinvalid
        {
            get
            {
                return ResourceManager.GetString("Semaphore_Des_SephoreStateinvalid", resourceCulture);
            }
        }
        ///<summary>
        ///  查找类似 调用 WIN32 API:Semaphore 失败 返回的结果: {0} 的资源字符串。
        ///</summary>
        internal static string Semaphore_Des_takeSemaphoreError
        {
            get
            {
                return ResourceManager.GetString("Semaphore_Des_takeSemaphoreError", resourceCulture);
            }
        }
        ///<summary>
        ///  查找类似 调用 WIN32 API :Semaphore 失败 返回值，返回的错误代码: {0} 的资源字符串。
        ///</summary>
        internal static string Semaphore_Des_takeSephorelastError
        {
            get
            {
                return ResourceManager.GetString("Semaphore_Des_takeSephorelastError", resourceCulture);
            }
        }
        ///<summary>
        ///  查找与 WAIT_ABANDONED 相同的本地化字符串。
        ///</summary>
        internal static string Semaphore_Des_WAITABANDONED
        {
            get
            {
                return ResourceManager.GetString("Semaphore_Des_WAITABANDONED", resourceCulture);
            }
        }
        ///<summary>
        ///  查找类似 调用WIN32 API：Wait 失败 返回错误，返回错误代码：{0} 的资源字符串。
        ///</summary>
        internal static string Semaphore_Des_WAITUnexpected
        {
            get
            {
                return ResourceManager.GetString("Semaphore_Des_WAITUnexpected", resourceCulture);
            }
        }
    }
}
