/*
 * Carries the definition of one attribute field, such as its name, type, size and numeric
 * precision, and serializes it by hand. GetObjectData stores all thirteen fields under short keys,
 * and the private constructor reads the same keys back.
 */
using System;
using System.Runtime.Serialization;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 表示一个字段信息。
    /// </summary>
    [Serializable]
    public class Field : ISerializable
    {
        /// <summary>
        /// 允许以空值覆盖
        /// </summary>
        public bool AllowZeroLength;
        /// <summary>
        /// 自动递增字段属性
        /// </summary>
        public bool AutoIncremental;
        /// <summary>
        /// 字段标题
        /// </summary>
        public string Caption;
        /// <summary>
        /// 字段默认值
        /// </summary>
        public string DefaultValue;
        /// <summary>
        /// 日期型时间格式
        /// </summary>
        public string Format;
        /// <summary>
        /// 以降序方式排列
        /// </summary>
        public bool Descending;
        /// <summary>
        /// 字段名称
        /// </summary>
        public string Name;
        /// <summary>
        /// 数值型精度
        /// </summary>
        public int Precision;
        /// <summary>
        /// 必须输入
        /// </summary>
        public bool Required;
        /// <summary>
        /// 数值型长度
        /// </summary>
        public int ScaleFactor;
        /// <summary>
        /// 字段容纳的字节数
        /// </summary>
        public int Size;
        /// <summary>
        /// 字段类型
        /// </summary>
        public FieldType Type;
        /// <summary>
        /// 可变长字段
        /// </summary>
        public bool VariableLength;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Field()
        {
        }

        #region ISerializable 成员

        /// <summary>
        /// Keys are looked up by name, so the write order does not need to follow the field order;
        /// here Descending is written before Format. Note the near-identical keys: D is Descending
        /// while DV is DefaultValue, and S is Size while SF is ScaleFactor.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("A", this.AllowZeroLength);
            info.AddValue("AI", this.AutoIncremental);
            info.AddValue("C", this.Caption);
            info.AddValue("DV", this.DefaultValue);
            info.AddValue("D", this.Descending);
            info.AddValue("F", this.Format);
            info.AddValue("N", this.Name);
            info.AddValue("P", this.Precision);
            info.AddValue("R", this.Required);
            info.AddValue("SF", this.ScaleFactor);
            info.AddValue("S", this.Size);
            info.AddValue("T", this.Type);
            info.AddValue("V", this.VariableLength);

        }

        /// <summary>
        /// Every key is required. If any of the thirteen is absent, the matching getter throws a
        /// SerializationException, so a new field must be added to GetObjectData and here at the
        /// same time.
        /// </summary>
        private Field(SerializationInfo info, StreamingContext context)
        {
            this.AllowZeroLength = info.GetBoolean("A");
            this.AutoIncremental = info.GetBoolean("AI");
            this.Caption = info.GetString("C");
            this.DefaultValue = info.GetString("DV");
            this.Descending = info.GetBoolean("D");
            this.Format = info.GetString("F");
            this.Name = info.GetString("N");
            this.Precision = info.GetInt32("P");
            this.Required = info.GetBoolean("R");
            this.ScaleFactor = info.GetInt32("SF");
            this.Size = info.GetInt32("S");
            // Type was stored as a boxed enum, so it comes back through GetValue and a cast rather
            // than a typed getter.
            this.Type = (FieldType)info.GetValue("T", typeof(FieldType));
            this.VariableLength = info.GetBoolean("V");
        }

        #endregion
    }
}
