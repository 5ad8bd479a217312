/*
 * Extends ImportSettingTEMSVector with two flags, CreateFieldIndex and CreateSpatialIndex, which
 * record whether an attribute index and a spatial index are wanted for the imported data. Both
 * start false, and the class only stores them: nothing here builds an index or hands the flags on.
 */
using SuperMap.Data.Conversion;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 自定义的 TEMS 文件导入设置类
    /// </summary>
    public class ImportSettingCustomTEMSVector : ImportSettingTEMSVector
    {
        /// <summary>
        /// 是否建立属性字段索引
        /// </summary>
        private bool m_createFieldIndex = false;
        /// <summary>
        /// 是否建立矢量索引
        /// </summary>
        private bool m_createSpatialIndex = false;

        /// <summary>
        /// 是否创建属性索引
        /// </summary>
        public bool CreateFieldIndex
        {
            get
            {
                return this.m_createFieldIndex;
            }
            set
            {
                this.m_createFieldIndex = value;
            }
        }

        /// <summary>
        /// 是否创建几何矢量索引
        /// </summary>
        public bool CreateSpatialIndex
        {
            get
            {
                return this.m_createSpatialIndex;
            }
            set
            {
                this.m_createSpatialIndex = value;
            }
        }
    }
}
