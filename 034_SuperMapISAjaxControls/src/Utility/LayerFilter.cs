/*
 * Base for layer filters: Filter takes one layer and says whether it passes, while the
 * LayerControl and LegendContol properties hold related controls that subclasses can consult.
 */
using SuperMap.IS.Utility;

namespace SuperMap.IS.AjaxControls.Utility
{
    /// <summary>
    /// 图层过滤基类。
    /// </summary>
    public abstract class LayerFilter
    {
        /// <summary>
        /// Both references start as null and are set only from outside; nothing here checks them,
        /// so a subclass that reads them must handle null.
        /// </summary>
        private LayerControl m_LayerControl = null;
        private LegendControl m_LegendControl = null;
        /// <summary>
        /// 构造一个LayerFilter实例。
        /// </summary>
        public LayerFilter()
        { }

        /// <summary>
        /// 与LayerFilter过滤器相关的图层控件。
        /// </summary>
        public LayerControl LayerControl
        {
            get
            {
                return m_LayerControl;
            }
            set
            {
                m_LayerControl = value;
            }
        }

        /// <summary>
        /// 与LayerFilter过滤器相关的图例控件。
        /// </summary>
        public LegendControl LegendContol
        {
            get
            {
                return m_LegendControl;
            }
            set
            {
                m_LegendControl = value;
            }
        }
        /// <summary>
        /// 过滤条件，子类需要override这个方法，是否通过过滤器条件查询图层。
        /// </summary>
        /// <param name="layer">查询的图层。</param>
        /// <returns>通过过滤器返回true，否则返回false。</returns>
        public virtual bool Filter(SuperMap.IS.Utility.Layer layer)
        {
            // Every layer passes by default, so a subclass that does not override Filter filters
            // nothing out.
            return true;
        }
    }
}
