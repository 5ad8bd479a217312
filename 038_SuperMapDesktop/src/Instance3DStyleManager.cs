/*
 * Keeps one 3D display style per network instance type and pushes style changes to the matching
 * instances of a NetLayer3D. Initialize fills the map with defaults for FindPath, TraceSingle and
 * FindCriticalFacilities, and the map never gains other keys, so SetStyle ignores any other type
 * and GetStyle returns null for it. The manager owns the styles in its map: replacing one disposes
 * the old object, and Dispose disposes all current ones.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 实例风格管理类
    /// </summary>
    class Instance3DStyleManager : IDisposable
    {
        #region 成员变量
        /// <summary>
        /// 实例类型和风格的映射表
        /// </summary>
        private Dictionary<Instance3DType, NetStyle3D> m_styles;

        /// <summary>
        /// 当前管理的网络分析图层
        /// </summary>
        private NetLayer3D m_netLayer;
        #endregion

        #region 属性列表
        /// <summary>
        /// 获取或设置风格管理类所管理的网络分析图层
        /// </summary> 
        internal NetLayer3D NetLayer
        {
            get
            {
                return m_netLayer;
            }
            set
            {
                m_netLayer = value;
            }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数一
        /// </summary>
        internal Instance3DStyleManager()
        {
            // The parameterless form leaves NetLayer null, so SetStyle does nothing until the
            // property is set.
            Initialize();
        }

        internal Instance3DStyleManager(NetLayer3D netLayer)
        {
            m_netLayer = netLayer;
            Initialize();
        }
        #endregion

        #region 方法列表
        /// <summary>
        /// 实例类型设置风格
        /// </summary>
        /// <param name="instanceType">实例类型</param>
        internal void SetStyle(Instance3DType instanceType, NetStyle3D style)
        {
            // Nothing happens without a layer, with a null style or for a type outside the
            // defaults; the map then keeps its old style too.
            if(m_netLayer != null && style != null && m_styles.ContainsKey(instanceType))
            {
                //图层中的实例应用新的风格
                foreach (NetInstance3D instance in m_netLayer.NetInstances)
                {
                    if (instance.InstanceType == instanceType)
                    {
                        instance.Style = style;
                    }
                }
                //改变原有风格类型，并释放原有的风格类
                if (!Object.ReferenceEquals(m_styles[instanceType], style))
                {
                    m_styles[instanceType].Dispose();
                }
                m_styles[instanceType] = style;
            }
        }
        /// <summary>
        /// 获取实例类型的风格
        /// </summary>
        /// <param name="instanceType">实例类型</param>
        /// <returns>实例类型的风格</returns>
        internal NetStyle3D GetStyle(Instance3DType instanceType)
        {
            NetStyle3D styleRet = null;
            if(m_styles.ContainsKey(instanceType))
            {
                styleRet = m_styles[instanceType];
            }
            return styleRet;
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// 初始化风格管理类
        /// </summary>
        private void Initialize()
        {
            m_styles = new Dictionary<Instance3DType, NetStyle3D>();
            m_styles.Add(Instance3DType.FindPath, new Instance3DStyleFindPath());
            m_styles.Add(Instance3DType.TraceSingle, new Instance3DStyleTraceElement());
            m_styles.Add(Instance3DType.FindCriticalFacilities, new Instance3DStyleFindCriticalFacilities());
        }

        #endregion
        /// <summary>
        /// 释放实例风格管理类所使用的资源
        /// </summary>
        public void Dispose()
        {
            // Styles assigned to instances by SetStyle are the same objects held in the map, so
            // those are disposed here as well.
            foreach (KeyValuePair<Instance3DType, NetStyle3D> styleEntry in m_styles)
            {
                styleEntry.Value.Dispose();
            }
        }
    }
}
