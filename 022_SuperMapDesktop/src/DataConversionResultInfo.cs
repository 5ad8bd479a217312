/*
 * Holds the inputs and results of one vector conversion between datasets: the source dataset, the
 * target datasource, name and dataset, coordinate offsets and Z values kept as text, two field
 * names, and two integer settings. Each property reads and writes its backing field directly, with
 * no checks, parsing or events, so whatever a caller stores is returned unchanged. The constructor
 * gives every reference field null and every text field but the connection field an empty string,
 * so an unset target name or offset reads back as an empty value.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    ///  数据互操作结果信息类
    /// </summary>
    class DataConversionResultInfo
    {
        /// <summary>
        /// 源数据集
        /// </summary>
        private DatasetVector m_srcDataset;

        /// <summary>
        /// 目标数据源
        /// </summary>
        private Datasource m_desDatasource;

        /// <summary>
        /// 目标数据集名
        /// </summary>
        private string m_desDatasetName;

        /// <summary>
        /// 目标数据集
        /// </summary>
        private DatasetVector m_desDataset;

        /// <summary>
        /// 坐标转换的X方向的偏移量
        /// </summary>
        private string m_coordinateX;

        /// <summary>
        /// 坐标转换的Y方向的偏移量
        /// </summary>
        private string m_coordinateY;

        /// <summary>
        /// 坐标转换的Z方向的偏移量
        /// </summary>
        private string m_coordinateZ;

        /// <summary>
        /// 源Z值
        /// </summary>
        private string m_coordinateFromZ;

        /// <summary>
        /// 目标Z值
        /// </summary>
        private string m_coordinateToZ;

        /// <summary>
        /// 转换字段
        /// </summary>
        private string m_conversionField;        

        /// <summary>
        /// 连接字段
        /// </summary>
        private string m_connectionField;

        /// <summary>
        /// 光滑度
        /// </summary>
        private int m_smoothness;

        /// <summary>
        /// 精度
        /// </summary>
        private int m_errorCount;

        /// <summary>
        /// 构造函数
        /// </summary>
        public DataConversionResultInfo()
        {
            //初始化结果类


           m_srcDataset = null;
           // References start null and the class never opens, creates or releases datasets or
           // datasources, so code reading DesDatasource or DesDataset must check for null before
           // use.
           m_desDatasource = null;
           m_desDataset = null;
           m_desDatasetName = string.Empty;
           // Offsets and Z values are stored as text and not parsed here; a caller that needs
           // numbers must convert them and handle an empty or non-numeric string itself.
           m_coordinateX = string.Empty;
           m_coordinateY = string.Empty;
           m_coordinateZ = string.Empty;
           m_coordinateFromZ = string.Empty;
           m_coordinateToZ = string.Empty;
           // m_connectionField is not set here, so ConnectionField returns null rather than an
           // empty string until assigned; the two integer fields stay at zero.
           m_conversionField = string.Empty;   
        }


        #region 属性

        #region 点、线、面互转
        /// <summary>
        /// 源数据
        /// </summary>
        public DatasetVector SrcDataset
        {
            get { return m_srcDataset; }
            set { m_srcDataset = value; }
        }

        /// <summary>
        /// 目标数据源
        /// </summary>
        public Datasource DesDatasource
        {
            get { return m_desDatasource; }
            set { m_desDatasource = value; }
        }

        /// <summary>
        /// 目标数据集名
        /// </summary>
        public string DesDatasetName
        {
            get { return m_desDatasetName; }
            // The name is stored as given; nothing here checks that it is non-empty or free in
            // DesDatasource.
            set { m_desDatasetName = value; }
        }

        /// <summary>
        /// 目标数据集
        /// </summary>
        public DatasetVector DesDataset
        {
            // DesDataset is kept apart from DesDatasetName; setting one does not update the other.
            get { return m_desDataset; }
            set { m_desDataset = value; }
        }

        /// <summary>
        /// 坐标转换的X方向的偏移量
        /// </summary>
        public string CoordinateX
        {
            get { return m_coordinateX; }
            set { m_coordinateX = value; }
        }

        /// <summary>
        /// 坐标转换的Y方向的偏移量
        /// </summary>
        public string CoordinateY
        {
            get { return m_coordinateY; }
            set { m_coordinateY = value; }
        }

        /// <summary>
        /// 坐标偏移
        /// </summary>
        public string CoordinateZ
        {
            get { return m_coordinateZ; }
            set { m_coordinateZ = value; }
        }

        /// <summary>
        /// 源Z值
        /// </summary>
        public string CoordinateFromZ
        {
            get { return m_coordinateFromZ; }
            set { m_coordinateFromZ = value; }
        }

        /// <summary>
        /// 目标Z值
        /// </summary>
        public string CoordinateToZ
        {
            get { return m_coordinateToZ; }
            set { m_coordinateToZ = value; }
        }

        /// <summary>
        /// 转换字段
        /// </summary>
        public string ConversionField
        {
            get { return m_conversionField; }
            set { m_conversionField = value; }
        }

        /// <summary>
        /// 连接字段
        /// </summary>
        public string ConnectionField
        {
            get { return m_connectionField; }
            set { m_connectionField = value; }
        }

        /// <summary>
        /// 光滑度
        /// </summary>
        public int Smoothness
        {
            // No range is enforced on Smoothness or ErrorCount, so negative values are stored and
            // returned as set.
            get { return m_smoothness; }
            set { m_smoothness = value; }
        }

        /// <summary>
        /// 精度
        /// </summary>
        public int ErrorCount
        {
            get { return m_errorCount; }
            set { m_errorCount = value; }
        }     
        #endregion

        #endregion
    }
}
