/*
 * Pairs a vector dataset with the spatial index settings chosen for it and a flag for range versus
 * field indexing. The dataset name is read once, in the dataset constructor, and ToString returns
 * it, so the item shows that name. The index settings object is created up front, so callers can
 * write tile values into it at once.
 */
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 数据集项信息类，存储数据集的信息
    /// </summary>
    internal class DatasetItemInfo
    {
        private DatasetVector m_dataset;
        /// <summary>
        /// Set only by the dataset constructor. With the parameterless constructor it stays null,
        /// so ToString returns null. Assigning Dataset later does not change it, so the old name is
        /// kept.
        /// </summary>
        private string m_Datasetname;
        private SpatialIndexInfo m_SpatialIndexInfo = new SpatialIndexInfo();
        private bool m_bRgnIndex = true;
        /// <summary>
        /// 构造 DatasetItemInfo 类的实例。
        /// </summary>
        /// <param name="dataset">矢量数据集对象。</param>
        public DatasetItemInfo(DatasetVector dataset)
        {
            m_dataset = dataset;
            // Reads Name at once, so a null dataset throws here.
            m_Datasetname = m_dataset.Name;
        }

        /// <summary>
        /// 构造 DatasetItemInfo 类的实例。
        /// </summary>
        public DatasetItemInfo()
        {
        }

        /// <summary>
        /// 获取/设置矢量数据集对象。
        /// </summary>
        public DatasetVector Dataset
        {
            get
            {
                return m_dataset;
            }
            set
            {
                m_dataset = value;
            }
        }

        /// <summary>
        /// 获取/设置空间索引信息
        /// </summary>
        public SpatialIndexInfo SpatialIndexInfo
        {
            get
            {
                return m_SpatialIndexInfo;
            }
            set
            {
                m_SpatialIndexInfo = value;
            }
        }

        /// <summary>
        /// 如果该值设为 true，则代表采用范围索引，否则采用字段索引。
        /// </summary>
        public bool bRangIndex
        {
            get
            {
                return m_bRgnIndex;
            }
            set
            {
                m_bRgnIndex = value;
            }
        }
         
        public override string ToString()
        {
            return m_Datasetname;
        }
    }
}
