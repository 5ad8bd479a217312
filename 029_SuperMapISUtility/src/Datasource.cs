/*
 * Describes a workspace, its datasources, their datasets and the map sheets of sheeted datasets,
 * along with the parameters and result of copying or creating a dataset, all as public fields
 * passed between client and server. A Workspace holds a list of Datasource, each Datasource holds
 * a list of Dataset, and each Dataset holds a list of Sheet. Serializing a workspace walks that
 * tree, and each nested object is written through its own GetObjectData. Every type here except
 * DatasourceParam implements ISerializable by hand: GetObjectData stores each field under a short
 * key and a private constructor reads the same keys back, so the two must be changed together.
 */
using System;
using System.Drawing;
using SuperMap.IS.Utility;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 用于打开数据源的参数
    /// </summary>
    [Serializable]
    public class DatasourceParam
    {
        /// <summary>
        /// 数据源名称
        /// </summary>
        public string Name;

        /// <summary>
        /// 数据源别名
        /// </summary>
        public string Alias;

        /// <summary>
        /// 数据源引擎类型
        /// </summary>
        public DataEngineType Type;

        /// <summary>
        /// 数据源是否只读
        /// </summary>
        public bool ReadOnly;

        /// <summary>
        /// 是否在事务模式下操作数据集
        /// </summary>
        public bool Transacted;

        /// <summary>
        /// 是否以独占方式打开数据源
        /// </summary>
        public bool Exclusive;

        /// <summary>
        /// 加密数据源是否加密，默认ture表示加密
        /// </summary>
        public Boolean Encrypt = true;

        /// <summary>
        /// 加密数据源的密码
        /// </summary>
        public string Password;
    }

    /// <summary>
    /// <para>代表工作空间，其中保存数据源、地图等信息。</para>
    /// </summary>
    [Serializable]
    public sealed class Workspace: ISerializable
    {
        /// <summary>
        /// 工作空间文件路径
        /// </summary>
        public string Path;

        /// <summary>
        /// 已经打开的数据源。
        /// </summary>
        public List<Datasource> Datasources;

        /// <summary>
        /// 已经打开的地图。
        /// </summary>
        public List<string> Maps;

        /// <summary>
        /// 用于客户端自定义信息的保存。
        /// </summary>
        public string CustomInfo;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Workspace()
        {
        }

        #region ISerializable 成员

        /// <summary>
        /// The formatter calls this while writing. It is an explicit interface member, so callers
        /// reach it only through ISerializable. Keys belong to this one SerializationInfo, so the
        /// letters P and C here do not clash with the same letters used by Datasource or Dataset.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("P", this.Path);
            // The whole list is stored as one value, and its Datasource elements are written by
            // their own GetObjectData. A null list is stored as null.
            info.AddValue("D", this.Datasources);
            info.AddValue("M", this.Maps);
            info.AddValue("C", this.CustomInfo);

        }

        /// <summary>
        /// The formatter uses this deserialization constructor even though it is private. Each Get
        /// call looks up a key written by GetObjectData. If a key is absent, for example in data
        /// written with a different key set, the call throws a SerializationException rather than
        /// leaving the field at its default.
        /// </summary>
        private Workspace(SerializationInfo info, StreamingContext context)
        {
            this.Path = info.GetString("P");
            // GetValue returns object, so the list is cast back. A list stored as null comes back
            // as null, and the cast still succeeds.
            this.Datasources = (List<Datasource>)info.GetValue("D", typeof(List<Datasource>));
            this.Maps = (List<String>)info.GetValue("M", typeof(List<String>));
            this.CustomInfo = info.GetString("C");
        }

        #endregion
    }

    /// <summary>
    /// <para>数据源对象。</para>
    /// </summary>
    [Serializable]
    public class Datasource : ISerializable
    {
        /// <summary>
        /// 来自ConfigSever的数据库ID。
        /// </summary>
        public int ID;

        /// <summary>
        /// 数据源名称。
        /// </summary>
        public string Name;

        /// <summary>
        /// 数据源的别名。数据源的 Name 属性和 Alias 属性都可以
        /// 访问数据源，Name 是存放于引擎的，为数据源服务提供名称，
        /// 而 Alias 属于当前工作空间范围，只有相应的工作空间才可以
        /// 操作，两者都是唯一的。 
        /// </summary>
        public string Alias;

        /// <summary>
        /// 数据源投影信息对象。数据源投影信息对象中定义了内部数据集的地理投影信息，主要
        /// 包括椭球体、大地测量基准面以及投影方式等。 
        /// </summary>
        public MapCoordsSys CoordsSys;

        /// <summary>
        /// 数据源对象包含的所有数据集名称。
        /// </summary>
        public List<Dataset> Datasets;

        /// <summary>
        /// 获取数据源的引擎类型
        /// </summary>
        public DataEngineType EngineType;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Datasource()
        {
        }

        #region ISerializable 成员

        /// <summary>
        /// Writes six values under one-letter keys that the private constructor below reads back.
        /// The order of the AddValue calls does not matter because reads are by name, but adding
        /// the same key twice throws.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("I", this.ID);
            info.AddValue("N", this.Name);
            info.AddValue("A", this.Alias);
            info.AddValue("C", this.CoordsSys);
            info.AddValue("D", this.Datasets);
            info.AddValue("E", this.EngineType);
        }

        /// <summary>
        /// Reads ID with GetInt32, and reads the reference and enum fields with GetValue and a
        /// cast. Each key must match one written in GetObjectData.
        /// </summary>
        private Datasource(SerializationInfo info, StreamingContext context)
        {
            this.ID = info.GetInt32("I");
            this.Name = info.GetString("N");
            this.Alias = info.GetString("A");
            this.CoordsSys = (MapCoordsSys)info.GetValue("C", typeof(MapCoordsSys));
            this.Datasets = (List<Dataset>)info.GetValue("D", typeof(List<Dataset>));
            // The engine type was added as a boxed enum, so it is read with GetValue and the enum
            // type, then unboxed by the cast.
            this.EngineType = (DataEngineType)info.GetValue("E", typeof(DataEngineType));
        }

        #endregion
    }

    /// <summary>
    /// <para>数据集信息。Dataset 是同名、同属性表结构的地理对象集合，与其他数据集存储于同一个
    /// Datasource。一个数据集中数据是同类的，矢量数据集都有空间位置信息和属性信息。</para>
    /// </summary>
    [Serializable]
    public class Dataset : ISerializable
    {
        
        /// <summary>
        /// <para>与配置服务器（ConfigServer）关联的数据集 ID，只有来自数据集的信息该属性才具有实际意义。 </para>
        /// </summary>
        public int ID;

        /// <summary>
        /// 数据集名称。
        /// </summary>
        public string Name;

        /// <summary>
        /// 数据集类型是否是矢量数据集。
        /// </summary>
        public bool Vector;

        /// <summary>
        /// 数据集类型。
        /// </summary>
        public LayerType Type;

        /// <summary>
        /// 数据集的范围。
        /// </summary>
        public MapRect Bounds;

        /// <summary>
        /// 数据集Z坐标的最大值
        /// </summary>
        public double MaxZ;

        /// <summary>
        /// 数据集Z坐标的最小值
        /// </summary>
        public double MinZ;

        /// <summary>
        /// 数据集数据表的字段名。
        /// </summary>
        public string[] Fields;

        /// <summary>
        /// 数据集各字段的类型。
        /// </summary>
        public FieldType[] FieldTypes;

        /// <summary>
        /// 矢量数据集是否是分幅数据集
        /// </summary>
        public bool Sheeted;

        /// <summary>
        /// 矢量数据集的分幅子集
        /// </summary>
        public List<Sheet> Sheets;

        /// <summary>
        /// 投影
        /// </summary>
        public PJCoordSys PJCoordSys;

        /// <summary>
        /// 投影是否可用
        /// </summary>
        public bool PJCoordSysEnabled;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Dataset()
        {
        }

        #region ISerializable 成员

        /// <summary>
        /// Writes thirteen values. The keys mix short codes with full names such as Sheeted and
        /// MaxZ. P holds the PJCoordSysEnabled flag while PJ holds the projection object itself, so
        /// keep the two apart when editing.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("I", this.ID);
            info.AddValue("N", this.Name);
            info.AddValue("B", this.Bounds);
            info.AddValue("F", this.Fields);
            info.AddValue("FT", this.FieldTypes);
            info.AddValue("V", this.Vector);
            info.AddValue("T", this.Type);
            info.AddValue("Sheeted", this.Sheeted);
            info.AddValue("Sheets", this.Sheets);
            info.AddValue("MaxZ", this.MaxZ);
            info.AddValue("MinZ", this.MinZ);
            info.AddValue("PJ", this.PJCoordSys);
            info.AddValue("P", this.PJCoordSysEnabled);
        }

        /// <summary>
        /// Reads all thirteen keys without checking MemberCount, so there is no fallback for data
        /// that lacks a key such as PJ or P. A new field needs its key added on both sides, and
        /// data written without that key will then fail to load.
        /// </summary>
        private Dataset(SerializationInfo info, StreamingContext context)
        {
            this.ID = info.GetInt32("I");
            this.Name = info.GetString("N");
            this.Bounds = (MapRect)info.GetValue("B", typeof(MapRect));
            this.Fields = (string[])info.GetValue("F", typeof(string[]));
            this.FieldTypes = (FieldType[])info.GetValue("FT", typeof(FieldType[]));
            // Booleans and doubles have typed getters and need no cast. Enums, arrays and lists go
            // through GetValue with the target type.
            this.Vector = info.GetBoolean("V");
            this.Type = (LayerType)info.GetValue("T", typeof(LayerType));
            this.Sheeted = info.GetBoolean("Sheeted");
            // Sheets is read whether or not Sheeted is set, so a dataset that is not sheeted still
            // round-trips whatever list or null it held.
            this.Sheets = (List<Sheet>)info.GetValue("Sheets", typeof(List<Sheet>));
            this.MaxZ = info.GetDouble("MaxZ");
            this.MinZ = info.GetDouble("MinZ");
            this.PJCoordSys = (PJCoordSys)info.GetValue("PJ", typeof(PJCoordSys));
            this.PJCoordSysEnabled = info.GetBoolean("P");
        }

        #endregion
    }

    /// <summary>
    /// <para>分幅数据集内的矩形子数据集</para>
    /// </summary>
    [Serializable]
    public class Sheet : ISerializable
    {
        /// <summary>
        /// 分幅子数据集的标识符
        /// </summary>
        public int ID;

        /// <summary>
        /// 分幅子数据集的名称
        /// </summary>
        public string Name;

        /// <summary>
        /// 分幅子数据集的范围
        /// </summary>
        public MapRect Bounds;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Sheet()
        {
        }

        #region ISerializable 成员

        /// <summary>
        /// Stores the three sheet fields under I, N and B, the same letters Dataset uses for its
        /// ID, Name and Bounds.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("I", this.ID);
            info.AddValue("N", this.Name);
            info.AddValue("B", this.Bounds);
        }

        private Sheet(SerializationInfo info, StreamingContext context)
        {
            this.ID = info.GetInt32("I");
            this.Name = info.GetString("N");
            this.Bounds = (MapRect)info.GetValue("B", typeof(MapRect));
        }

        #endregion
    }

    /// <summary>
    /// 复制数据集的参数。
    /// </summary>
    [Serializable]
    public class CopyDatasetParam : ISerializable
    {
        /// <summary>
        /// 作为参数的数据集名字。
        /// </summary>
        public string SourceDataset;

        /// <summary>
        /// 对复制后DT文件的压缩设置
        /// </summary>
        public EncodedType EncodedType;

        /// <summary>
        /// 复制后生成的结果数据集名称。
        /// </summary>
        public string ResultDataset;

        /// <summary>
        /// 如果指定名称的结果数据集存在，是否覆盖之。
        /// </summary>
        public bool OverwriteIfExists;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public CopyDatasetParam()
        {
        }

        #region ISerializable 成员

        /// <summary>
        /// The private constructor below reads back the keys SD, E, RD and OIE. EncodedType is
        /// added as a boxed enum.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("SD", this.SourceDataset);
            info.AddValue("E", this.EncodedType);
            info.AddValue("RD", this.ResultDataset);
            info.AddValue("OIE", this.OverwriteIfExists);

        }

        private CopyDatasetParam(SerializationInfo info, StreamingContext context)
        {
            this.SourceDataset = info.GetString("SD");
            this.EncodedType = (EncodedType)info.GetValue("E", typeof(EncodedType));
            this.ResultDataset = info.GetString("RD");
            this.OverwriteIfExists = info.GetBoolean("OIE");
        }

        #endregion
    }
    
    /// <summary>
    /// 创建数据集的参数。
    /// </summary>
    [Serializable]
    public class CreateDatasetParam : ISerializable
    {
        /// <summary>
        /// 数据集名称。
        /// </summary>
        public string Dataset;

        /// <summary>
        /// 对复制后DT文件的压缩设置
        /// </summary>
        public EncodedType EncodedType;

        /// <summary>
        /// 创建数据集的类型。只支持Point、Line、Region、Text四种类型。
        /// </summary>
        public LayerType LayerType;

        /// <summary>
        /// 数据集的范围。
        /// </summary>
        public MapRect Bounds;

        /// <summary>
        /// 数据集中字符串的编码方式。
        /// </summary>
        public Charset Charset;

        /// <summary>
        /// 如果指定名称的结果数据集存在，是否覆盖之。
        /// </summary>
        public bool OverwriteIfExists;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public CreateDatasetParam()
        {
        }

        #region ISerializable 成员

        /// <summary>
        /// Follows the same pattern as CopyDatasetParam: D is the dataset name, L the layer type
        /// and C the charset, while E and OIE match the copy parameters.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("D", this.Dataset);
            info.AddValue("E", this.EncodedType);
            info.AddValue("L", this.LayerType);
            info.AddValue("B", this.Bounds);
            info.AddValue("C", this.Charset);
            info.AddValue("OIE", this.OverwriteIfExists);

        }

        private CreateDatasetParam(SerializationInfo info, StreamingContext context)
        {
            this.Dataset = info.GetString("D");
            this.EncodedType = (EncodedType)info.GetValue("E", typeof(EncodedType));
            this.LayerType = (LayerType)info.GetValue("L", typeof(LayerType));
            this.Bounds = (MapRect)info.GetValue("B", typeof(MapRect));
            this.Charset = (Charset)info.GetValue("C", typeof(Charset));
            this.OverwriteIfExists = info.GetBoolean("OIE");
        }

        #endregion
    }

    /// <summary>
    /// 数据集创建或复制结果的返回类。
    /// </summary>
    [Serializable]
    public class DatasetOperateResult : ISerializable
    {
        /// <summary>
        /// 操作的目标数据集名字。操作成功则以此为名的数据集出现在操作后的数据源中。
        /// </summary>
        public string ResultDataset;

        /// <summary>
        /// 如果操作成功则值为 true，反之亦反；
        /// </summary>
        public bool Succeed;

        /// <summary>
        /// 错误信息。
        /// </summary>
        public string Message;

        /// <summary>
        /// 返回复制数据集时相应数据集的数据范围
        /// </summary>
        public MapRect Bounds;

        #region Constructor

        /// <summary>
        /// 复制或新建数据集的结果。
        /// </summary>
        /// <param name="succeed">操作是否成功。</param>
        /// <param name="resultDataset">结果数据集的名称。</param>
        /// <param name="bounds">数据集的大小。</param>
        /// <param name="message">返回错误信息。</param>
        public DatasetOperateResult(bool succeed, string resultDataset, MapRect bounds, string message)
    {
            // The full constructor, used when the operation also reports the bounds of the
            // resulting dataset.
            this.Succeed = succeed;
            this.ResultDataset = resultDataset;
            this.Message = message;
            this.Bounds = bounds;
    }

        /// <summary>
        /// 复制或新建数据集的结果。
        /// </summary>
        /// <param name="succeed">操作是否成功。</param>
        /// <param name="resultDataset">结果数据集的名称。</param>
        /// <param name="message">返回错误信息。</param>
        public DatasetOperateResult ( bool succeed,  string resultDataset, string message )
        {
            // Bounds is not assigned, so it keeps the default value of its type. GetObjectData
            // still writes it under B.
            this.Succeed = succeed;
            this.ResultDataset = resultDataset;
            this.Message = message;
        }

        /// <summary>
        /// 复制或新建数据集的结果。
        /// </summary>
        /// <param name="succeed">操作是否成功。</param>
        /// <param name="resultDataset">结果数据集的名称。</param>
        public DatasetOperateResult ( bool succeed,  string resultDataset )
        {
            // Message and Bounds keep their defaults, so a result built this way serializes a null
            // message.
            this.ResultDataset = resultDataset;
            this.Succeed = succeed;
        }

        /// <summary>
        /// 构造函数，对属性赋默认值。
        /// </summary>
        private DatasetOperateResult()
        {

        }

        #endregion

        #region ISerializable 成员

        /// <summary>
        /// All four fields are written no matter which constructor built the object, so the reader
        /// below can require all four keys.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("R", this.ResultDataset);
            info.AddValue("S", this.Succeed);
            info.AddValue("M", this.Message);
            info.AddValue("B", this.Bounds);
        }

        /// <summary>
        /// This constructor is private, like the parameterless one, and the two are told apart by
        /// their parameter lists. The formatter reaches this one through reflection when reading.
        /// </summary>
        private DatasetOperateResult(SerializationInfo info, StreamingContext context)
    {
            this.ResultDataset = info.GetString("R");
            this.Succeed = info.GetBoolean("S");
            this.Message = info.GetString("M");
            this.Bounds = (MapRect)info.GetValue("B", typeof(MapRect));
    }

        #endregion
    }
}
