/*
 * Describes one output field of an export, namely its name, field type, precision and scale, as
 * four plain fields behind pass-through properties. A new instance starts with an empty name, type
 * Double and zero precision and scale, or it is copied member by member from another instance.
 */
using System;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导出字段信息
    /// </summary>
    public class ExportFieldModifyInfo
    {
        private String m_strFieldName; // 待转出目标字段名称。
        private FieldType m_nFieldType; // 待转出目标字段类型。
        private int m_nPrecision; // 待转出目标字段的精度。
        private int m_nScale; // 待转出目标字段小数位长度。

        /// <summary>
        /// 使用指定的字段信息修改对象初始化 ExportFieldModifyInfo 类的新实例。
        /// </summary>
        /// <param name="fieldInfo">ExportFieldModifyInfo</param>
        public ExportFieldModifyInfo(ExportFieldModifyInfo fieldInfo)
        {
            // Copies all four values; a null argument throws NullReferenceException at this first
            // read.
            this.m_strFieldName = fieldInfo.m_strFieldName;
            this.m_nFieldType = fieldInfo.m_nFieldType;
            this.m_nPrecision = fieldInfo.m_nPrecision;
            this.m_nScale = fieldInfo.m_nScale;
        }

        /// <summary>
        /// 初始化 ExportFieldModifyInfo 类的新实例。
        /// </summary>
        public ExportFieldModifyInfo()
        {
            this.m_strFieldName = String.Empty;
            // Double is the starting type, so a caller who sets only Name gets a Double field with
            // 0 precision and 0 scale.
            this.m_nFieldType = FieldType.Double;
            this.m_nPrecision = 0;
            this.m_nScale = 0;
        }

        /// <summary>
        /// 获取或设置字段名称。
        /// </summary>
        public String Name
        {
            get
            {
                return this.m_strFieldName;
            }
            set
            {
                this.m_strFieldName = value;
            }
        }

        /// <summary>
        /// 获取或设置字段类型。
        /// </summary>
        public FieldType Type
        {
            get
            {
                return this.m_nFieldType;
            }
            set
            {
                this.m_nFieldType = value;
            }
        }

        /// <summary>
        /// 获取或设置字段的精度。
        /// </summary>
        public int Precision
        {
            get
            {
                return this.m_nPrecision;
            }
            set
            {
                // No check ties Precision to Scale or rejects negative values; both are stored
                // exactly as given.
                this.m_nPrecision = value;
            }
        }

        /// <summary>
        /// 获取或设置字段的小数位长度。
        /// </summary>
        public int Scale
        {
            get
            {
                return this.m_nScale;
            }
            set
            {
                this.m_nScale = value;
            }
        }
    }
}
