/*
 * Holds the options for a chart query: an optional feature-info spec, an attribute filter string,
 * and three switches that choose whether point, line and region features are searched. The setters
 * store values as given and do no validation.
 */
namespace SuperMap.Chart
{
    /// <summary>
    ///  海图查询参数
    /// </summary>
    public class ChartQueryParameter
    {
        private FeatureInfoSpec m_featureInfo;
        private string m_attributeFilter;
        private bool m_IsQueryPoint;
        private bool m_IsQueryLine;
        private bool m_IsQueryRegion;
        /// <summary>
        /// A new parameter searches every geometry kind, has an empty filter and no FeatureInfo, so
        /// a caller only needs to turn off what it does not want.
        /// </summary>
        public ChartQueryParameter()
        {
            this.m_featureInfo = null;
            this.m_attributeFilter = string.Empty;
            this.m_IsQueryPoint = true;
            this.m_IsQueryLine = true;
            this.m_IsQueryRegion = true;
        }

        public FeatureInfoSpec FeatureInfo
        {
            get
            {
                return this.m_featureInfo;
            }
            set
            {
                this.m_featureInfo = value;
            }
        }

        public bool IsQueryPoint
        {
            get
            {
                return this.m_IsQueryPoint;
            }
            set
            {
                this.m_IsQueryPoint = value;
            }
        }

        public bool IsQueryLine
        {
            get
            {
                return this.m_IsQueryLine;
            }
            set
            {
                this.m_IsQueryLine = value;
            }
        }

        public bool IsQueryRegion
        {
            get
            {
                return this.m_IsQueryRegion;
            }
            set
            {
                this.m_IsQueryRegion = value;
            }
        }

        /// <summary>
        /// The setter accepts null as well, since nothing checks the value; only the constructor
        /// guarantees the empty string.
        /// </summary>
        public string AttributeFilter
        {
            get
            {
                return this.m_attributeFilter;
            }
            set
            {
                this.m_attributeFilter = value;
            }
        }
        

    }
}
