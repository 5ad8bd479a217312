/*
 * Describes a special symbol: its ID and name, the field name and field value that select which
 * features it applies to, a field holding a raw angle value, and a list of MappingDataScale
 * entries pairing layer data names with scales. Both constructors create a fresh list, so
 * MappingDataScales starts out non-null. Only the setter can replace it with another list, or with
 * null.
 */
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 特殊符号
    /// </summary>
    internal class SpecialSymbol
    {
        /// <summary>
        /// 符号ID
        /// </summary>
        private int m_symbolID;
        /// <summary>
        /// 符号名称
        /// </summary>
        private string m_name;
        /// <summary>
        /// 应用字段
        /// </summary>
        private string m_fieldName;
        /// <summary>
        /// 应用字段的值
        /// </summary>
        private string m_fieldFilter;
        /// <summary>
        /// 角度字段，直接从数据集里面读取的值，没有经过任何处理
        /// </summary>
        private string m_directionField;
        /// <summary>
        /// 该符号对应的比例尺分母
        /// </summary>
        private List<MappingDataScale> m_mappingDataScales;

        /// <summary>
        /// 符号ID
        /// </summary>
        public int SymbolID
        {
            get
            {
                return this.m_symbolID;
            }
            set
            {
                this.m_symbolID = value;
            }
        }

        /// <summary>
        /// 符号名称
        /// </summary>
        public string Name
        {
            get
            {
                return this.m_name;
            }
            set
            {
                this.m_name = value;
            }
        }

        /// <summary>
        /// 应用字段的名称
        /// </summary>
        public string FieldName
        {
            get
            {
                return this.m_fieldName;
            }
            set
            {
                this.m_fieldName = value;
            }
        }

        /// <summary>
        /// 应用字段的值
        /// </summary>
        public string FieldFilter
        {
            get
            {
                return this.m_fieldFilter;
            }
            set
            {
                this.m_fieldFilter = value;
            }
        }

        /// <summary>
        /// 角度字段的名称
        /// </summary>
        public string DirectionField
        {
            get
            {
                return m_directionField;
            }
            set
            {
                m_directionField = value;
            }
        }
        
        /// <summary>
        /// 符号映射到的Layer数据名称和比例尺
        /// </summary>
        public List<MappingDataScale> MappingDataScales
        {
            get
            {
                return this.m_mappingDataScales;
            }
            // Keeps the assigned list itself rather than a copy, so the caller and this symbol
            // then share one list.
            set
            {
                this.m_mappingDataScales = value;
            }
        }

        #region 构造方法

        /// <summary>
        /// 默认参数构造
        /// </summary>
        public SpecialSymbol()
        {
            // An empty list lets callers add mappings right away without a null check.
            this.m_mappingDataScales = new List<MappingDataScale>();
        }

        /// <summary>
        ///  参数化构造
        /// </summary>
        /// <param name="symbolID">符号ID</param>
        /// <param name="name">符号名称</param>
        /// <param name="fieldName">应用的字段名称</param>
        /// <param name="fieldFilter">应用的字段的值</param>
        /// <param name="directionField">角度字段的名称</param>
        /// <param name="mappingDataScales">符号映射到的Layer数据名称和比例尺</param>
        public SpecialSymbol(int symbolID, string name, string fieldName, string fieldFilter, string directionField, List<MappingDataScale> mappingDataScales)
        {
            // The list is created before the copy below, so it is empty rather than null when
            // mappingDataScales is null or empty.
            this.m_mappingDataScales = new List<MappingDataScale>();

            // These are plain assignments with no validation, so null or empty strings and any
            // symbolID are stored as given.
            this.m_symbolID = symbolID;
            this.m_name = name;
            this.m_fieldName = fieldName;
            this.m_fieldFilter = fieldFilter;
            this.m_directionField = directionField;

            // The null test guards the Count read. A null or empty argument simply leaves the list
            // empty.
            if (mappingDataScales != null && mappingDataScales.Count > 0)
            {
                // Adds the elements one by one into this symbol's own list, so later adds or
                // removals on the caller's list do not change it. The elements themselves are
                // added as given.
                for (int i = 0; i < mappingDataScales.Count; i++)
                {
                    this.m_mappingDataScales.Add(mappingDataScales[i]);
                }
            }
        }

        #endregion
    }
}
