/*
 * Holds the descriptive data of one S-57 object class: acronym, numeric code, name, definition,
 * references, remarks and feature type. The constructor and all setters are internal, so instances
 * are created and filled only inside the library, and callers read them through the getters.
 */
namespace SuperMap.Chart
{
    public class FeatureInfoS57
    {
        private string m_acronym;
        private int m_code;
        private string m_definition;
        private string m_name;
        private string m_references;
        private string m_remarks;
        private FeatureTypeChart m_type;

        /// <summary>
        /// Until filled, the strings are null, the code is 0 and FeatureType is None, so callers
        /// reading a partly filled instance must expect these defaults.
        /// </summary>
        internal FeatureInfoS57()
        {
            this.m_acronym = null;
            this.m_name = null;
            this.m_definition = null;
            this.m_references = null;
            this.m_remarks = null;
            this.m_type = FeatureTypeChart.None;
            this.m_code = 0;
        }

        public string Acronym
        {
            get
            {
                return this.m_acronym;
            }
            internal set
            {
                this.m_acronym = value;
            }
        }

        /// <summary>
        /// Code is a plain int with no range check; 0 is only the unset default.
        /// </summary>
        public int Code
        {
            get
            {
                return this.m_code;
            }
            internal set
            {
                this.m_code = value;
            }
        }

        public string Definition
        {
            get
            {
                return this.m_definition;
            }
            internal set
            {
                this.m_definition = value;
            }
        }

        /// <summary>
        /// None stays here unless library code assigns another FeatureTypeChart value.
        /// </summary>
        public FeatureTypeChart FeatureType
        {
            get
            {
                return this.m_type;
            }
            internal set
            {
                this.m_type = value;
            }
        }

        public string Name
        {
            get
            {
                return this.m_name;
            }
            internal set
            {
                this.m_name = value;
            }
        }

        public string References
        {
            get
            {
                return this.m_references;
            }
            internal set
            {
                this.m_references = value;
            }
        }

        public string Remarks
        {
            get
            {
                return this.m_remarks;
            }
            internal set
            {
                this.m_remarks = value;
            }
        }
    }
}
