/*
 * Carries the catalogue description of one S-57 attribute: its acronym, names, descriptive texts,
 * attribute type, numeric code, subset, its list of expected inputs, and the format, indication
 * and condition strings. Every setter is internal, so callers only read values that code in this
 * assembly has filled in. Nothing here checks that the values agree with each other.
 */
namespace SuperMap.Chart
{
    public class AttributeS57
    {

        private string m_acronym;
        private string m_name;
        private string m_localName;
        private string m_definition;
        private string m_references;
        private string m_remarks;
        private AttributeTypeChart m_type;
        private int m_code;
        private string m_subSet;
        /// <summary>
        /// The constructor does not set this field, so it stays null until assigned; readers of
        /// AttributeExpectedInputs must allow for a null array, not only an empty one.
        /// </summary>
        private AttributeExpectedInputsS57[] m_expectedInputs;
        #region 静态信息
        private string m_format;
        private string m_indication;
        private string m_condition;
        #endregion

        /// <summary>
        /// Starting state: all strings are null, AttributeType is None and Code is 0, until
        /// assembly code assigns real values.
        /// </summary>
        internal AttributeS57()
        {
            m_acronym = null;
            m_name = null;
            m_localName = null;
            m_definition = null;
            m_references = null;
            m_remarks = null;
            m_type = AttributeTypeChart.None;
            m_code = 0;
            m_subSet = null;
            m_format = null;
            m_indication = null;
            m_condition = null;
        }
        #region 专属于S-57的属性

        public string Acronym
        {
            get { return m_acronym; }
            internal set { m_acronym = value; }
        }

        public string Name
        {
            get { return m_name; }
            internal set { m_name = value; }
        }

        public string LocalName
        {
            get { return m_localName; }
            internal set { m_localName = value; }
        }

        public string Definition
        {
            get { return m_definition; }
            internal set { m_definition = value; }
        }

        public string References
        {
            get { return m_references; }
            internal set { m_references = value; }
        }

        public string Remarks
        {
            get { return m_remarks; }
            internal set { m_remarks = value; }
        }

        public AttributeTypeChart AttributeType
        {
            get { return m_type; }
            internal set { m_type = value; }
        }

        public int Code
        {
            get { return m_code; }
            internal set { m_code = value; }
        }

        public string SubSet
        {
            get { return m_subSet; }
            internal set { m_subSet = value; }
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so a caller who replaces entries in it
        /// changes this record's list as well.
        /// </summary>
        public AttributeExpectedInputsS57[] AttributeExpectedInputs
        {
            get { return m_expectedInputs; }
            internal set { m_expectedInputs = value; }
        }
        #endregion
        #region 静态信息
        /// <summary>
        /// 返回属性的格式
        /// </summary>
        public string Format
        {
            get { return m_format; }
            internal set { m_format = value; }
        }
        /// <summary>
        /// 返回属性的给分符
        /// </summary>
        public string Indication
        {
            get { return m_indication; }
            internal set { m_indication = value; }
        }
        /// <summary>
        /// 返回属性的使用条件
        /// </summary>
        public string Condition
        {
            get { return m_condition; }
            internal set { m_condition = value; }
        }
        #endregion
    }
}
