/*
 * Holds the two GeoStyles for barrier nodes and barrier edges as a NetStyle. The constructor fills
 * both with new default GeoStyles, Clone builds a copy from clones of both, and Dispose releases
 * them.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 环境样式。
    /// </summary>
    internal class EnvironmentStyle : NetStyle
    {
        private GeoStyle m_barrierNodeStyle = null;
        private GeoStyle m_barrierEdgeStyle = null;

        internal EnvironmentStyle()
        {
            this.SetDefaultStyle();
        }

        internal GeoStyle BarrierNodeStyle
        {
            get
            {
                return this.m_barrierNodeStyle;
            }
            set
            {
                this.m_barrierNodeStyle = value;
            }
        }

        internal GeoStyle BarrierEdgeStyle
        {
            get
            {
                return this.m_barrierEdgeStyle;
            }
            set
            {
                this.m_barrierEdgeStyle = value;
            }
        }

        internal override NetStyle Clone()
        {
            // Both fields must be non-null here, since each is cloned; a null set through a
            // property, or an earlier Dispose, makes this throw.
            EnvironmentStyle environmentStyle = new EnvironmentStyle()
            {
                BarrierNodeStyle = this.m_barrierNodeStyle.Clone(),
                BarrierEdgeStyle = this.m_barrierEdgeStyle.Clone()
            };

            return environmentStyle;
        }

        internal override void SetDefaultStyle()
        {
            this.m_barrierNodeStyle = new GeoStyle();
            this.m_barrierEdgeStyle = new GeoStyle();
        }

        public override void Dispose()
        {
            // Both fields are set to null after disposal, so this may run only once; a second
            // call, or Clone afterwards, dereferences null.
            m_barrierNodeStyle.Dispose();
            m_barrierNodeStyle = null;
            m_barrierEdgeStyle.Dispose();
            m_barrierEdgeStyle = null;
        }
    }
}
