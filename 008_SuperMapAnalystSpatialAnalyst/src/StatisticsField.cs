/*
 * Describes one field statistic: the source field to read, the result field to write, and the
 * statistic mode. It is a mutable settings object with no validation, and the names and mode are
 * stored exactly as set.
 */
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>${ZH-CN_TYPE_STATISTICSFIELD_Title}</para>
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.FieldStatisticsMode"/>
    public class StatisticsField
    {

        private string m_SrcField;

        private string m_ResField;

        private StatisticsFieldType m_Mode;

        /// <summary>
        /// <para>${ZH-CN_TYPE_STATISTICSFIELD_StatisticsField_New}</para>
        /// </summary>
        public StatisticsField()
        {
            // Both names start empty and the mode starts at Sum, so a caller that only sets the
            // two names keeps Sum as the mode.
            string emptyName = "";
            this.m_ResField = emptyName;
            this.m_SrcField = emptyName;
            this.m_Mode = StatisticsFieldType.Sum;
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_STATISTICSFIELD_StatisticsField_SourceField}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_STATISTICSFIELD_StatisticsField_SourceField_value}</value>
        public string SourceField
        {
            get
            {
                return this.m_SrcField;
            }
            set
            {
                // No check is made here; null, empty or duplicate names pass unchanged to whatever
                // code consumes this object.
                this.m_SrcField = value;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_STATISTICSFIELD_StatisticsField_ResultField}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_STATISTICSFIELD_StatisticsField_ResultField_value}</value>
        public string ResultField
        {
            get
            {
                return this.m_ResField;
            }
            set
            {
                this.m_ResField = value;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_STATISTICSFIELD_StatisticsField_Mode}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_STATISTICSFIELD_StatisticsField_Mode_value}</value>
        public StatisticsFieldType Mode
        {
            get
            {
                return this.m_Mode;
            }
            set
            {
                this.m_Mode = value;
            }
        }

    }
}
