/*
 * Keeps one default style for each 2D analysis instance type, all created in Initialize. SetStyle
 * gives a new style to every matching instance on the network layer, then replaces the stored
 * style and disposes the old one unless it is the same object. GetStyle returns null for a type
 * that was never registered. Dispose disposes every stored style.
 */
using System;
using System.Collections.Generic;
using SuperMap.Analyst.NetworkAnalyst;

namespace SuperMap.Desktop
{
    class InstanceStyleManager : IDisposable
    {
        /// <summary>
        /// Holds one style object per instance type. The three trace types share a style class but
        /// each gets its own object.
        /// </summary>
        Dictionary<InstanceType, NetStyle> m_styles;

        NetLayer m_netLayer;

        internal NetLayer NetLayer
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

        internal InstanceStyleManager()
        {
            Initialize();
        }

        internal InstanceStyleManager(NetLayer netLayer)
        {
            m_netLayer = netLayer;
            Initialize();
        }
        /// <summary>
        /// 设置分析结果要素的样式
        /// </summary>
        /// <param name="instanceType"></param>
        /// <param name="style"></param>
        internal void SetStyle(InstanceType instanceType, NetStyle style)
        {
            // Nothing happens if there is no layer, the style is null or the type is not
            // registered, so SetStyle cannot add new types.
            if (m_netLayer != null && style != null && m_styles.ContainsKey(instanceType))
            {
                foreach (NetInstance instance in m_netLayer.NetInstances)
                {
                    if (instance.InstanceType == instanceType)
                    {
                        instance.Style = style;
                    }
                }
                // The reference check prevents disposing the very style that is about to be stored
                // again.
                if (!Object.ReferenceEquals(m_styles[instanceType], style))
                {
                    m_styles[instanceType].Dispose();
                }
                m_styles[instanceType] = style;
            }
        }

        internal NetStyle GetStyle(InstanceType instanceType)
        {
            NetStyle style = null;
            if (m_styles.ContainsKey(instanceType))
            {
                style = m_styles[instanceType];
            }
            return style;
        }

        private void Initialize()
        {
            m_styles = new Dictionary<InstanceType, NetStyle>();

            m_styles.Add(InstanceType.FindPath, new InstanceStyleFindPath());
            m_styles.Add(InstanceType.FindClosestFacility, new InstanceStyleFindClosestFacility());
            m_styles.Add(InstanceType.FindTSPPath, new InstanceStyleFindTSPPath());
            m_styles.Add(InstanceType.FindMTSPPath, new InstanceStyleFindMTSPPath());
            m_styles.Add(InstanceType.FindServiceArea, new InstanceStyleFindServiceArea());
            m_styles.Add(InstanceType.FindLocation, new InstanceStyleFindLocation());
            m_styles.Add(InstanceType.TraceFindPath, new InstanceStyleTraceFindPath());
            m_styles.Add(InstanceType.TraceSingle, new InstanceStyleTraceElement());
            m_styles.Add(InstanceType.TraceMulti, new InstanceStyleTraceElement());
            m_styles.Add(InstanceType.FindClosestElement, new InstanceStyleFindClosestElement());
            m_styles.Add(InstanceType.FindConnectedElement, new InstanceStyleFindConnectedElement());
            m_styles.Add(InstanceType.FindCriticalElement, new InstanceStyleFindCriticalElement());
            m_styles.Add(InstanceType.CheckLoops, new InstanceStyleTraceElement());
        }

        #region IDisposable 成员

        public void Dispose()
        {
            foreach (KeyValuePair<InstanceType, NetStyle> styleKeyValue in m_styles)
            {
                styleKeyValue.Value.Dispose();
            }
        }

        #endregion
    }
}
