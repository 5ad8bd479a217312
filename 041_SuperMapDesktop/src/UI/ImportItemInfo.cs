/*
 * Groups what one import job needs: the format's import setting, the data descriptions for that
 * import, the per-dataset referrences with their field choices, and the spatial index settings to
 * apply. DatasetTileIndexControl reads the referrences to find selectable fields and writes tile
 * settings into SpatialIndexInfo.
 */
using SuperMap.Data.Conversion;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 导入项信息类
    /// </summary>
    internal class ImportItemInfo
    {
        private ImportSetting m_importSetting;
        private ImportDataInfos m_importDataInfos;
        /// <summary>
        /// May stay null; the tile index control then takes no fields from this item.
        /// </summary>
        private ImportItemReferrence[] m_importItemReferrences ;
        /// <summary>
        /// Starts null, unlike DatasetItemInfo, which creates its own. One must be assigned before
        /// the tile index control writes tile settings into it.
        /// </summary>
        private SpatialIndexInfo m_spatialIndexInfo;
        /// <summary>
        /// 构造 ImportItemInfo 类的实例。
        /// </summary>
        public ImportItemInfo()
        {
        }

        /// <summary>
        /// 获取/设置导入的设置类对象。
        /// </summary>
        public ImportSetting ImportSetting
        {
            get
            {
                return m_importSetting;
            }
            set
            {
                m_importSetting = value;
            }
        }

        /// <summary>
        /// 获取/设置导入的数据描述集合对象。
        /// </summary>
        public ImportDataInfos ImportDataInfos
        {
            get
            {
                return m_importDataInfos;
            }
            set
            {
                m_importDataInfos = value;
            }
        }

        /// <summary>
        /// 获取/设置导入数据的引用类对象数组。
        /// </summary>
        public ImportItemReferrence[] ImportItemReferrences
        {
            get
            {
                return m_importItemReferrences;
            }
            set
            {
                m_importItemReferrences = value;
            }
        }

        /// <summary>
        /// 获取/设置空间索引信息对象
        /// </summary>
        public SpatialIndexInfo SpatialIndexInfo
        {
            get
            {
                return m_spatialIndexInfo;
            }
            set
            {
                m_spatialIndexInfo = value;
            }
        }
    }
}
