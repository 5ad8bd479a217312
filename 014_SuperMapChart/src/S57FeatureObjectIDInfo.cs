using System;
using SuperMap.Data;
using UGC;

namespace SuperMap.Chart
{
    /// <summary>
    /// <para type="description">海图要素对象ID信息类。</para>
    /// <para type="description">海图要素对象 ID 信息( S57FeatureObjectIDInfo )类型包含一条要素记录 ID 和其相关空间记录 ID 对应的代码属性信息，该类型用于标识与特定海图要素对象应用类型 SuperMap.Chart.S57FeatureObjectSpec 关联的海图要素对象实体的标识信息。</para>
    /// </summary>
    public class S57FeatureObjectIDInfo
    {
        #region 变量定义

        internal String m_acronym;
        internal String m_featureObjectID;

        #endregion
        
        #region 构造函数和析构函数
        /// <summary>
        /// 海图要素对象ID输入初始化
        /// </summary>
        /// <param name="acronym"></param>
        /// <param name="featureObjectID"></param>
        public S57FeatureObjectIDInfo(string acronym, string featureObjectID)
        {
            // Stored as given, without checking for null or empty values.
            this.m_acronym = acronym;
            this.m_featureObjectID = featureObjectID;
        }

        /// <summary>
        /// 海图要素对象ID初始化
        /// </summary>
        public S57FeatureObjectIDInfo()
        {
            this.m_acronym = null;
            this.m_featureObjectID = null;
        }
        #endregion

        #region 方法

        /// <summary>
        /// <para type="description">属性简记，指定当前海图要素对象实体所关联的海图要素应用类型。</para>
        /// </summary>
        public String Acronym
        {
            get
            {
                return m_acronym;
            }
            set
            {
                m_acronym = value;
            }
        }
        /// <summary>
        /// <para type="description">指定当前要素关联的海图要素对象应用类型对应的海图要素对象实体的标识信息。</para>
        /// </summary>
        public String FeatureObjectID
        {
            get
            {
                return m_featureObjectID;
            }
            set
            {
                m_featureObjectID = value;
            }
        }
        #endregion
    }
}
