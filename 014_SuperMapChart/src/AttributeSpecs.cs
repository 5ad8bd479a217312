/*
 * Hidden from editors and marked obsolete, this class stores an attribute code and how required
 * that attribute is, both as ints. Callers can only read them, because the constructor and setters
 * are internal, and both values start at 0.
 */
using System;
using System.ComponentModel;

namespace SuperMap.Chart
{
    /// <summary>
    /// <para type="description">属性指针类。</para>
    /// <para type="description">属性指针类用于存储海图属性要求的属性标识码和属性是否必须等相关属性信息，该类主要与必备要素关联使用。</para>
    /// <para type="description">属性指针类即为海图的属性约束类。海图中每一类型的物标都具有相应的属性，这些属性一般在海图要素对象类型 SuperMap.Chart.S57FeatureObjectSpec 中进行约束。属性指针类则代表海图要素对象类型 SuperMap.Chart.S57FeatureObjectSpec 所约束的属性。使用属性指针类可以获取海图物标要求或限定关联的属性信息。</para>
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    public class AttributeSpecs
    {
        private int m_nCode;
        private int m_required;	//属性必备性

        /// <summary>
        /// The constructor is internal, so outside code cannot construct one and only receives
        /// instances made in this assembly.
        /// </summary>
        internal AttributeSpecs()
        {
            m_nCode = 0;
            m_required = 0;
        }
        /// <summary>
        /// <para type="description">返回必备要素等关联的属性对象标识码。</para>
        /// </summary>
        public int Code
        {
            get { return m_nCode; }
            internal set { m_nCode = value; }
        }
        /// <summary>
        /// <para type="description">返回属性对象的必备性。</para>
        /// </summary>
        public int Required
        {
            get { return m_required; }
            internal set { m_required = value; }
        }
    }
}
