/*
 * Read-only description of an object class: acronym, code, name, local name, primitive and its
 * attribute specifications, with only internal setters for the library to fill. The class is
 * marked Obsolete and hidden from editor browsing, so compilers warn on use and code completion
 * does not offer it.
 */
namespace SuperMap.Chart
{
    using System;
    using System.ComponentModel;

    [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
    public class FeatureInfoSpecs
    {
        private string m_acronym;
        private AttributeSpecs[] m_arrAttribute;
        private int m_code;
        private string m_localName;
        private string m_name;
        private string m_primitive;

        /// <summary>
        /// The strings and the attribute array start null and the code starts at 0, so
        /// AttributeFields is null, not empty, until it is assigned.
        /// </summary>
        internal FeatureInfoSpecs()
        {
            this.m_acronym = null;
            this.m_name = null;
            this.m_localName = null;
            this.m_code = 0;
            this.m_primitive = null;
            this.m_arrAttribute = null;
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

        public AttributeSpecs[] AttributeFields
        {
            get
            {
                // The stored array itself is returned, so a caller that changes its elements
                // changes what every later reader sees.
                return this.m_arrAttribute;
            }
            internal set
            {
                this.m_arrAttribute = value;
            }
        }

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

        public string LocalName
        {
            get
            {
                return this.m_localName;
            }
            internal set
            {
                this.m_localName = value;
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

        public string Primitive
        {
            get
            {
                return this.m_primitive;
            }
            internal set
            {
                this.m_primitive = value;
            }
        }
    }
}
