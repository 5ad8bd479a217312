/*
 * Mutable bag of inputs for a zonal statistics run: a zone dataset and field, a value dataset, a
 * statistics mode, a pixel format, a no-value flag and the target datasource with dataset and
 * table names. The default constructor sets documented defaults, and the copy constructor takes
 * every field from another instance. Only three setters validate their input: ZonalDataset limits
 * the dataset type and, for grids, the pixel format, while StatisticsMode and PixelFormat reject
 * undefined enum values. The other setters accept any value, including null.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>
    /// DOC_CLASS_ZONALSTATISTICSANALYSTPARAMETER_DESCRIPTION
    /// </para>
    /// </summary>
    public class ZonalStatisticsAnalystParameter
    {
        #region 字段
        private Dataset m_ZonalDataset;
        private Dataset m_ValueDataset;
        private Datasource m_TargetDatasource;
        private GridStatisticsMode m_StatisticsMode;
        private string m_ZonalFieldName;
        private string m_TargetDatasetName;
        private string m_TargetTableName;
        private bool m_isIgnoreNoValue;
        private PixelFormat m_PixelFormat;
        #endregion

        #region 构造函数

        /// <summary>
        /// Copies all nine fields directly, skipping the setters, so values are taken over without
        /// being checked again; a null argument throws when its first field is read.
        /// </summary>
        public ZonalStatisticsAnalystParameter(ZonalStatisticsAnalystParameter zonalStatisticAnalystParameter)
        {
            m_ZonalDataset = zonalStatisticAnalystParameter.m_ZonalDataset;
            m_ValueDataset = zonalStatisticAnalystParameter.m_ValueDataset;
            m_TargetDatasource = zonalStatisticAnalystParameter.m_TargetDatasource;
            m_StatisticsMode = zonalStatisticAnalystParameter.m_StatisticsMode;
            m_PixelFormat = zonalStatisticAnalystParameter.m_PixelFormat;
            m_ZonalFieldName = zonalStatisticAnalystParameter.m_ZonalFieldName;
            m_TargetDatasetName = zonalStatisticAnalystParameter.m_TargetDatasetName;
            m_TargetTableName = zonalStatisticAnalystParameter.m_TargetTableName;
            m_isIgnoreNoValue = zonalStatisticAnalystParameter.m_isIgnoreNoValue;

        }

        /// <summary>
        /// <para>
        /// 初始化 ZonalStatisticsAnalystParameter 类的新实例。
        /// </para>
        /// </summary>
        public ZonalStatisticsAnalystParameter()
        {
            // With no zone or value dataset, no target datasource and null target names, these
            // must be set before the parameter is usable.
            m_ZonalDataset = null;
            m_ValueDataset = null;
            m_TargetDatasource = null;
            // Sum is the default mode.
            m_StatisticsMode = GridStatisticsMode.Sum;
            // UBit32 is the default pixel format.
            m_PixelFormat = PixelFormat.UBit32;
            // Zones default to the SmID field.
            m_ZonalFieldName = "SmID";
            m_TargetDatasetName = null;
            m_TargetTableName = null;
            // No-value cells are ignored unless this is set to false.
            m_isIgnoreNoValue = true;
        }
        #endregion

        #region 属性

        /// <summary>
        /// <para>
        /// 区域数据集属性
        /// </para>
        /// </summary>
        public Dataset ZonalDataset
        {
            get
            {
                return m_ZonalDataset;
            }
            set
            {
                // Region datasets are stored as given; grid datasets must pass the pixel-format
                // check below, and any other dataset type throws.
                if (value.Type == DatasetType.Region)
                {
                    m_ZonalDataset = value;
                }
                else if (value.Type == DatasetType.Grid)
                {
                    // The cast is safe here because the type has already been checked to be Grid.
                    PixelFormat pixelFormat = ((DatasetGrid)value).PixelFormat;
                    //DOC_CREATEHISTOGRAM_PARAMETRE_ZONEFIELDNAME_EXCEPTION4
                    if (pixelFormat != PixelFormat.UBit1
                        && pixelFormat != PixelFormat.UBit4
                        && pixelFormat != PixelFormat.UBit8
                        && pixelFormat != PixelFormat.UBit16)
                    {
                        throw new ArgumentException("Only support UBIT1 or UBIT4 or UBIT8 or UBIT16", "ZonalDataset");
                    }
                    m_ZonalDataset = value;
                }
                else
                {
                    throw new ArgumentException("Only support REGION or GRID", "ZonalDataset");
                }
            }
        }

        /// <summary>
        /// <para>
        /// VOC_PROPERTY_ZONALSTATISTICSANALYSTPARAMETER_VALUEDATASET_DESCRIPTION
        /// </para>
        /// </summary>
        public Dataset ValueDataset
        {
            get
            {
                return m_ValueDataset;
            }
            set
            {
                m_ValueDataset = value;
            }
        }

        /// <summary>
        /// <para>
        /// VOC_PROPERTY_ZONALSTATISTICSANALYSTPARAMETER_TARGETDATASOURCE_DESCRIPTION
        /// </para>
        /// </summary>
        public Datasource TargetDatasource
        {
            get
            {
                return m_TargetDatasource;
            }
            set
            {
                m_TargetDatasource = value;
            }
        }

        /// <summary>
        /// <para>
        /// VOC_PROPERTY_ZONALSTATISTICSANALYSTPARAMETER_STATISTICSMODE_DESCRIPTION
        /// </para>
        /// </summary>
        public GridStatisticsMode StatisticsMode
        {
            get
            {
                return m_StatisticsMode;
            }
            set
            {
                // Enum.IsDefined rejects values made by casting integers that are not members of
                // GridStatisticsMode, and the old mode is kept.
                if (!Enum.IsDefined(typeof(GridStatisticsMode), value))
                {
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(GridStatisticsMode));
                }
                m_StatisticsMode = value;
            }
        }

        /// <summary>
        /// <para>
        /// VOC_PROPERTY_ZONALSTATISTICSANALYSTPARAMETER_PIXELFORMAT_DESCRIPTION
        /// </para>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        public PixelFormat PixelFormat
        {
            get
            {
                return m_PixelFormat;
            }
            set
            {
                // Same defined-value check as StatisticsMode, for the pixel format kept on this
                // obsolete property.
                if (!Enum.IsDefined(typeof(PixelFormat), value))
                {
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(PixelFormat));
                }
                m_PixelFormat = value;
            }
        }

        /// <summary>
        /// <para>
        /// VOC_PROPERTY_ZONALSTATISTICSANALYSTPARAMETER_ZONEFIELDNAME_DESCRIPTION
        /// </para>
        /// </summary>
        public string ZonalFieldName
        {
            get
            {
                return m_ZonalFieldName;
            }
            set
            {
                // No validation; a null or misspelled field name is stored as given.
                m_ZonalFieldName = value;
            }
        }

        /// <summary>
        /// <para>
        /// VOC_PROPERTY_ZONALSTATISTICSANALYSTPARAMETER_TARGETDATASETNAME_DESCRIPTION
        /// </para>
        /// </summary>
        public string TargetDatasetName
        {
            get
            {
                return m_TargetDatasetName;
            }
            set
            {
                // Stored as given; the default is null.
                m_TargetDatasetName = value;
            }
        }

        /// <summary>
        /// <para>
        /// VOC_PROPERTY_ZONALSTATISTICSANALYSTPARAMETER_TARGETTABLENAME_DESCRIPTION
        /// </para>
        /// </summary>
        public string TargetTableName
        {
            get
            {
                return m_TargetTableName;
            }
            set
            {
                // Stored as given; the default is null.
                m_TargetTableName = value;
            }
        }

        /// <summary>
        /// <para>
        /// VOC_PROPERTY_ZONALSTATISTICSANALYSTPARAMETER_ISIGNORENOVALUE_DESCRIPTION
        /// </para>
        /// </summary>
        public bool IsIgnoreNoValue
        {
            // U1 marshalling sends the bool to native callers as a single byte, both when read and
            // when written.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_isIgnoreNoValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_isIgnoreNoValue = value;
            }
        }
        #endregion
    }
}
