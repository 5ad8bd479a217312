/*
 * Adds to ImportSettingE00 a single CreateSpatialIndex flag, false by default, which records
 * whether a spatial index is wanted. The class only stores the flag.
 */
using SuperMap.Data.Conversion;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 自定义的 E00 文件导入设置类
    /// </summary>
    public class ImportSettingCustomE00 : ImportSettingE00
    {
        /// <summary>
        /// 是否建立矢量索引
        /// </summary>
        private bool m_createSpatialIndex = false;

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
