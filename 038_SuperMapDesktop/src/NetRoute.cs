/*
 * Holds a route-result element group together with an integer ID as one object. Both values are
 * set in the constructor and can be replaced later through the read-write properties, which store
 * and return them unchanged.
 */
namespace SuperMap.Desktop
{
    /// <summary>
    /// NetRoute路由对象,绘制路由结果时使用
    /// </summary>
    internal class NetRoute
    {
        #region 字段

        /// <summary>
        /// 路由结果元素图组
        /// </summary>
        NetElement m_resultElement;

        /// <summary>
        /// 路由结果的ID
        /// </summary>
        int m_id;

        #endregion

        #region 属性

        /// <summary>
        /// 路由结果元素图组
        /// </summary>
        public NetElement ResultElement
        {
            get
            {
                return m_resultElement;
            }
            set
            {
                m_resultElement = value;
            }
        }

        /// <summary>
        /// 路由ID
        /// </summary>
        public int ID
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// <param name="element">路由结果元素图组</param>
        /// <param name="id">路由结果ID</param>
        /// </summary>
        public NetRoute(NetElement element, int id)
        {
            // Neither argument is checked, so a null element group or any ID value, including one
            // already used by another route, is stored exactly as given.
            m_resultElement = element;
            m_id = id;
        }
        #endregion
    }
}
