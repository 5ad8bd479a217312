/*
 * Holds the settings for one dataset in a transformation run: which datasource and dataset it
 * uses, whether the result must be saved as a new dataset, and whether and how a grid or image is
 * resampled. Assigning TargetDataset does most of the work. It turns on the resave flag for a
 * read-only dataset and derives ResampleCellSize from a grid's or image's bounds and pixel size.
 * For that reason the constructor sets the datasource and dataset first, then the default resample
 * mode. The other setters mostly store values, and several ignore null or -1 instead of
 * overwriting.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class TransformationItem
    {
        private int m_datasetTypeTag;
        /// <summary>
        /// 如果要配准的数据是只读数据集，则需要设为另存数据集
        /// </summary>
        private bool m_bNeedResave;
        /// <summary>
        /// 转换后数据集保存数据源
        /// </summary>
        private Datasource m_TargetDatasource;
        /// <summary>
        /// 转换后保存的数据集
        /// </summary>
        private Dataset m_TargetDataset;
        /// <summary>
        /// 栅格化： 如果要栅格化
        /// </summary>
        private bool m_bNeedResample;
        /// <summary>
        /// 栅格化： 如果需要栅格化，使用的模式
        /// </summary>
        private TransformationResampleMode m_ResampleMode;
        /// <summary>
        /// 栅格化：最近邻重采样时的栅格分辨率，为目标数据集的边界矩形宽度除以宽度，边界矩形高度除以高
        /// </summary>
        private double m_ResampleCellSize;
        /// <summary>
        /// 如果需要另存为新的数据
        /// </summary>
        private Datasource m_resaveDatasource;
        private string m_strResaveDatasetName;

        /// <summary>
        /// 数据集类型标识
        /// </summary>
        public int DatasetTypeTag
        {
            get { return m_datasetTypeTag; }
            set
            {
                // A value of -1 is ignored and the previous tag is kept, so the tag starts at 0
                // and can never become -1.
                if (value != -1)
                {
                    this.m_datasetTypeTag = value;
                }
            }
        }

        /// <summary>
        /// 是否需要保存
        /// </summary>
        public bool bNeedResave
        {
            get { return m_bNeedResave; }
            set 
            {
                m_bNeedResave = value;
            }
        }

        public Datasource TargetDatasource
        {
            get { return m_TargetDatasource; }
            set
            {
                // Null is ignored, so once a datasource is set it can be replaced but not cleared.
                if (value != null)
                {
                    this.m_TargetDatasource = value;
                }
            }
        }

        public Dataset TargetDataset
        {
            get { return m_TargetDataset; }
            set 
            {
                if (null != value)
                {
                    this.m_TargetDataset = value;
                    // This only ever sets the flag to true, so assigning a writable dataset later
                    // does not clear it.
                    if (this.m_TargetDataset.IsReadOnly)
                    {
                        this.m_bNeedResave = true;
                    }

                    // Only grid and image datasets get a cell size; for any other type
                    // ResampleCellSize keeps its earlier value, which is 0 for a new item.
                    if (this.m_TargetDataset.Type == DatasetType.Grid)
                    {
                        DatasetGrid targetGrid = m_TargetDataset as DatasetGrid;
                        double dResWid = targetGrid.Bounds.Width / targetGrid.Width;
                        double dResHeight = targetGrid.Bounds.Height / targetGrid.Height;
                        // The finer of the two per-pixel resolutions wins: bounds 1000 wide over
                        // 500 columns gives 2, bounds 600 high over 200 rows gives 3, so the cell
                        // size is 2.
                        this.ResampleCellSize = dResWid < dResHeight ? dResWid : dResHeight;
                    }
                    else if (this.m_TargetDataset.Type == DatasetType.Image)
                    {
                        DatasetImage targetImage = m_TargetDataset as DatasetImage;
                        double dResWid = targetImage.Bounds.Width / targetImage.Width;
                        double dResHeight = targetImage.Bounds.Height / targetImage.Height;
                        this.ResampleCellSize = dResWid < dResHeight ? dResWid : dResHeight;
                    }
                }
            }
        }

        /// <summary>
        /// 栅格化准备的操作
        /// </summary>
        public bool bNeedResample
        {
            get { return m_bNeedResample; }
            set 
            {
                m_bNeedResample = value;
            }
        }
        public TransformationResampleMode ResampleMode
        {
            get { return m_ResampleMode; }
            set { m_ResampleMode = value; }
        }
        public double ResampleCellSize
        {
            get { return m_ResampleCellSize; }
            set { m_ResampleCellSize = value; 
            
            }
        }

        /// <summary>
        /// 另存为数据集需要存在的数据源和数据集名称
        /// </summary>
        public Datasource ResaveDatasource
        {
            get { return m_resaveDatasource; }
            set
            {
                if (value != null)
                {
                    this.m_resaveDatasource = value;
                }
            }
        }
        public string ResaveDatasetName
        {
            get { return m_strResaveDatasetName; }
            set
            {
                // Only null is rejected; an empty name is stored as given.
                if (value != null)
                {
                    this.m_strResaveDatasetName = value;
                }
            }
        }

        // 构造函数
        /// <summary>
        /// TransformationItem 类构造函数
        /// </summary>
        /// <param name="datasource">数据集所在数据源</param>
        /// <param name="dataset">待配准数据集</param>
        public TransformationItem(Datasource datasource, Dataset dataset)
        {
            // Going through the property setters means a null datasource or dataset leaves the
            // field unset, and the dataset setter fills in the resave flag and cell size.
            this.TargetDatasource = datasource;
            this.TargetDataset = dataset;
            // Every new item defaults to Resample, whatever the dataset type.
            this.ResampleMode = TransformationResampleMode.Resample;
        }
    }
}
