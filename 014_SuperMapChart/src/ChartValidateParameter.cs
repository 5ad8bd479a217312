/*
 * Hidden from editors and marked obsolete, this class is a set of six on/off switches naming which
 * checks a chart validation should run: mandatory S-57 fields, chain/node topology, feature
 * relationships, feature objects, spatial attributes and soundings. Unlike the other chart data
 * classes here, it has a public constructor and public setters, so callers build and fill it
 * themselves. Every switch starts off false.
 */
using System;
using System.ComponentModel;
using UGC;
using SuperMap.Data;


namespace SuperMap.Chart
{
	/// <summary>
	/// <para type="description">海图数据检查参数类。</para>
	/// <para type="description">海图数据检查参数类用于设置海图数据检查条件，当使用 SuperMap.Chart.S57EditDatasetGroup 类进行海图数据检查时，必须首先设置海图数据检查参数。</para>
	/// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    public class ChartValidateParameter
    {
        private bool m_isCheckMandatoryS57Field;
        private bool m_isCheckChainNodeTopology;
        private bool m_isCheckFeatureRelationship;
        private bool m_isCheckFeatureObject;
        private bool m_isCheckSpatialAttribute;
        /// <summary>
        /// Set false by its initializer rather than in the constructor; the other five are set in
        /// the constructor, and all six would be false anyway as the bool default.
        /// </summary>
        private bool m_isCheckSoundings = false;

        /// <summary>
        /// <para type="description">构造函数。构造一个海图数据检查参数类。</para>
        /// </summary>
        public ChartValidateParameter()
        {
            // A switch added later starts false as well, unless it is given some other
            // initializer.
            m_isCheckChainNodeTopology = false;
            m_isCheckFeatureObject = false;
            m_isCheckFeatureRelationship = false;
            m_isCheckMandatoryS57Field = false;
            m_isCheckSpatialAttribute = false;
        }

        /// <summary>
        /// <para type="description">判断是否检查 S-57 应用类型的强制性属性字段。</para>
        /// </summary>
        public bool AreCheckMandatoryS57Fields
        {
            // The property and its backing field differ in plural form; the getter and setter only
            // read and write the flag, with no validation.
            get { return m_isCheckMandatoryS57Field; }
            set { m_isCheckMandatoryS57Field = value; }
        }

        /// <summary>
        /// <para type="description">判断是否检查海图的链/节点拓扑关系。</para>
        /// </summary>
        public bool IsCheckChainNodeTopology
        {
            get { return m_isCheckChainNodeTopology; }
            set { m_isCheckChainNodeTopology = value; }
        }

        /// <summary>
        /// <para type="description">判断是否检查海图空间特征和非空间特征之间的关系的有效性。</para>
        /// </summary>
        public bool AreCheckFeatureRelationships
        {
            get { return m_isCheckFeatureRelationship; }
            set { m_isCheckFeatureRelationship = value; }
        }

        /// <summary>
        /// <para type="description">判断是否检查海图的深度点。</para>
        /// </summary>
        public bool AreCheckSoundings
        {
            get { return m_isCheckSoundings; }
            set { m_isCheckSoundings = value; }
        }
        /// <summary>
        /// <para type="description">判断是否检查海图的要素对象。</para>
        /// </summary>
        public bool AreCheckFeatureObjects
        {
            get { return m_isCheckFeatureObject; }
            set { m_isCheckFeatureObject = value; }
        }

        /// <summary>
        /// <para type="description">判断是否检查海图的空间属性。</para>
        /// </summary>
        public bool AreCheckSpatialAttributes
        {
            get { return m_isCheckSpatialAttribute; }
            set { m_isCheckSpatialAttribute = value; }
        }
    }
}
