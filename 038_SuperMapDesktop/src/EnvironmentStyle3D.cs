/*
 * Holds the two styles used for barrier nodes and barrier edges in a 3D network environment. Each
 * instance owns its own style objects: the constructor and SetDefaultStyle create fresh ones,
 * Clone copies them, and Dispose releases them.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class EnvironmentStyle3D : NetStyle3D
    {
        private GeoStyle m_barrierNodeStyle;
        private GeoStyle m_barrierEdgeStyle;

        internal EnvironmentStyle3D()
        {
            this.SetDefaultStyle();
        }

        internal GeoStyle BarrierNodeStyle
        {
            get
            {
                return m_barrierNodeStyle;
            }
            set
            {
                m_barrierNodeStyle = value;
            }
        }
        internal GeoStyle BarrierEdgeStyle
        {
            get
            {
                return m_barrierEdgeStyle;
            }
            set
            {
                m_barrierEdgeStyle = value;
            }
        }

        /// <summary>
        /// Each style is cloned, so the copy and the original can be changed or disposed
        /// independently.
        /// </summary>
        internal override NetStyle3D Clone()
        {
            return new EnvironmentStyle3D()
            {
               BarrierNodeStyle=m_barrierNodeStyle.Clone(),
               BarrierEdgeStyle=m_barrierEdgeStyle.Clone(),
            };
        }

        /// <summary>
        /// Replaces both styles with new default style objects without disposing the old ones.
        /// </summary>
        internal override void SetDefaultStyle()
        {
            this.m_barrierNodeStyle = new GeoStyle();
            this.m_barrierEdgeStyle = new GeoStyle();
        }
        /// <summary>
        /// Disposes both styles and clears the fields, so the object must not be used afterwards.
        /// </summary>
        public override void Dispose()
        {

            this.m_barrierNodeStyle.Dispose();
            this.m_barrierNodeStyle = null;

            this.m_barrierEdgeStyle.Dispose();
            this.m_barrierEdgeStyle = null;
        }
    }
}
