/*
 * Holds the inputs for a histogram statistic: a dataset, a field name, a function type and a
 * segment count. Each setter stores the new value only when it differs from the current one, with
 * no other side effect.
 */
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    #region 统计设置

    internal class HistogramAnalystSetting
    {
        private SuperMap.Data.Dataset m_dataset = null;
        private string m_fieldName;
        /// <summary>
        /// Defaults to None; Log and Arcsin are the other choices FunctionType offers.
        /// </summary>
        private FunctionType m_functionType = FunctionType.None;
        /// <summary>
        /// Defaults to 10; the setter does no range check, so zero or negative counts are stored as
        /// given.
        /// </summary>
        private int m_segmentCount = 10;

        public HistogramAnalystSetting()
        { }

        public SuperMap.Data.Dataset Dataset
        {
            get { return m_dataset; }
            set
            {
                if (m_dataset != value)
                {
                    m_dataset = value;
                }
            }
        }
        public string FieldName
        {
            get { return m_fieldName; }
            set
            {
                if (m_fieldName != value)
                {
                    m_fieldName = value;
                }
            }
        }

        public int SegmentCount
        {
            get { return m_segmentCount; }
            set
            {
                if (m_segmentCount != value)
                {
                    m_segmentCount = value;
                }
            }
        }

        public FunctionType FunctionType
        {
            get { return m_functionType; }
            set
            {
                if (m_functionType != value)
                {
                    m_functionType = value;
                }
            }
        }

    }
    #endregion 统计设置
}
