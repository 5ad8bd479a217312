/*
 * Holds join settings as two string arrays of keys and values, a join expression, and a flag that
 * selects between the value list and the expression. The copy constructor deep-copies it and
 * ISerializable saves and restores it under the short keys FK, FV, FE and U. Equals compares it
 * field by field, GetHashCode is kept consistent with Equals, and ResetFields empties it.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// <para>ForeignDataParam 外接数据参数类。</para>
    /// <para>同步结果资源时，可以在同步前借助外接数据参数类指定将要同步的结果资源数据。</para>
    /// </summary>
    [Serializable]
    public sealed class ForeignDataParam : ISerializable
    {
        /// <summary>
        /// 构造函数 。
        /// </summary>
        public ForeignDataParam()
        {
        }

        /// <summary>
        /// 复制构造函数 。
        /// </summary>
        /// <param name="foreignDataParam">被复制的对象。</param>
        public ForeignDataParam(ForeignDataParam foreignDataParam)
        {
            // A null argument makes this constructor throw NullReferenceException on this first
            // read. Each array gets a fresh copy of the same length, so later edits to the
            // source's arrays do not reach this instance; the strings inside are shared, which is
            // harmless because strings are immutable.
            this.UseForeignValue = foreignDataParam.UseForeignValue;
            // A null array stays null rather than becoming empty, so Equals still treats the copy
            // as equal to the source.
            if (foreignDataParam.ForeignKeys != null)
            {
                this.ForeignKeys = new string[foreignDataParam.ForeignKeys.Length];
                for (int i = 0; i < foreignDataParam.ForeignKeys.Length; i++)
                {
                    this.ForeignKeys[i] = foreignDataParam.ForeignKeys[i];
                }
            }
            if (foreignDataParam.ForeignValues != null)
            {
                this.ForeignValues = new string[foreignDataParam.ForeignValues.Length];
                for (int i = 0; i < foreignDataParam.ForeignValues.Length; i++)
                {
                    this.ForeignValues[i] = foreignDataParam.ForeignValues[i];
                }
            }
            this.ForeignJoinExpression = foreignDataParam.ForeignJoinExpression;
        }
        #region 变量
        ///<summary>
        ///<para>布尔类型，标识字段值（UseForeignValue）是否生效。</para>     
        ///<para>当为true时表示发布服务时使用字段值，为false表示发布服务时使用字段表达式。</para>
        ///</summary>
        public bool UseForeignValue;

        /// <summary>
        /// 字符串类型数组，用于存储连接字段键值。
        /// </summary>
        public string[] ForeignKeys;

        /// <summary>
        /// 字符串类型数组，用于存储连接字段值。
        /// </summary>
        public string[] ForeignValues;

        /// <summary>
        /// 字符串类型，用于存储连接字段表达式。
        /// </summary>
        public string ForeignJoinExpression;
        #endregion 
        #region 重载基类方法

        #region ISerializable 成员
        /// <summary>
        /// 序列化。
        /// </summary>
        /// <param name="info">序列化时需要的数据。</param>
        /// <param name="context">序列化时所需的上下文。</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Each key written here must match the one read in the deserialization constructor;
            // renaming a key on one side alone makes reading a stream written with the other name
            // fail.
            info.AddValue("FK", this.ForeignKeys);//连接字段
            info.AddValue("FV", this.ForeignValues);// 连接字段值
            info.AddValue("FE", this.ForeignJoinExpression);//连接字段表达式 
            info.AddValue("U", this.UseForeignValue);//外接属性表选项（使用值列表或表达式）
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="info">序列化时需要的数据。</param>
        /// <param name="context">序列化时所需的上下文</param>
        private ForeignDataParam(SerializationInfo info, StreamingContext context)
        {
            // Values are looked up by key, so the read order need not follow the write order, and
            // arrays written as null come back as null.
            this.ForeignKeys = (string[])info.GetValue("FK", typeof(string[]));
            this.ForeignValues = (string[])info.GetValue("FV", typeof(string[]));
            this.UseForeignValue = info.GetBoolean("U");
            this.ForeignJoinExpression = info.GetString("FE");
        }
        #endregion

        /// <summary>
        /// 判断两个对象是否相等。
        /// </summary>
        /// <param name="obj">待比较的对象。</param>
        /// <returns>两对象是否相等，true 表示相等；false 表示不相等。</returns>
        public override bool Equals(object obj)
        {

            //类型检测
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // The as cast yields null both for a null argument and for any other type, and both
            // cases return false.
            ForeignDataParam other = obj as ForeignDataParam;
            if (other == null)
            {
                return false;
            }
            //逻辑检测
            if (other.UseForeignValue != this.UseForeignValue)
            {
                return false;
            }

            // Two null arrays count as equal, but an empty array and a null array do not. Non-null
            // arrays must match in length and at each index, so ["a","b"] against ["b","a"] fails
            // at index 0.
            if (other.ForeignKeys != null && this.ForeignKeys != null)
            {
                if (other.ForeignKeys.Length != this.ForeignKeys.Length)
                {
                    return false;
                }
                for (int i = 0; i < other.ForeignKeys.Length; i++)
                {
                    if (other.ForeignKeys[i] != this.ForeignKeys[i])
                    {
                        return false;
                    }
                }
            }
            else if (other.ForeignKeys != null || this.ForeignKeys != null)
            {
                return false;
            }

            if (other.ForeignValues != null && this.ForeignValues != null)
            {
                if (other.ForeignValues.Length != this.ForeignValues.Length)
                {
                    return false;
                }
                for (int i = 0; i < other.ForeignValues.Length; i++)
                {
                    if (other.ForeignValues[i] != this.ForeignValues[i])
                    {
                        return false;
                    }
                }
            }
            else if (other.ForeignValues != null || this.ForeignValues != null)
            {
                return false;
            }

            // String inequality compares contents, so distinct string objects with the same text
            // pass, while null and an empty string differ.
            if (other.ForeignJoinExpression != this.ForeignJoinExpression)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取哈希码。
        /// </summary>
        /// <returns>当前对象的哈希码。</returns>
        public override int GetHashCode()
        {
            // Non-null strings from both arrays and the expression are folded in with XOR, which
            // ignores order and position. Keys ["a","b"] and ["b","a"] hash the same although
            // Equals rejects them, and a string repeated twice cancels itself out. Objects that
            // Equals accepts always get the same hash, which hashed collections rely on.
            int hashCode = this.UseForeignValue.GetHashCode();
            if (this.ForeignKeys != null)
            {
                foreach (string foreignKey in this.ForeignKeys)
                {
                    if (foreignKey != null)
                    {
                        hashCode ^= foreignKey.GetHashCode();
                    }
                }
            }
            if (this.ForeignValues != null)
            {
                foreach (string foreignValue in this.ForeignValues)
                {
                    if (foreignValue != null)
                    {
                        hashCode ^= foreignValue.GetHashCode();
                    }
                }
            }
            if (this.ForeignJoinExpression != null)
            {
                hashCode ^= this.ForeignJoinExpression.GetHashCode();
            }

            return hashCode;
        }
        #endregion
        #region  方法
        /// <summary>
        /// 重置字段。
        /// </summary>
        internal void ResetFields()
        {
            this.UseForeignValue = false;
            this.ForeignKeys = null;
            this.ForeignValues = null;
            // The expression becomes an empty string, not null, so a reset object is not equal to
            // one made by the parameterless constructor, whose expression is null.
            this.ForeignJoinExpression = string.Empty;
        }
        #endregion 
    }
}
