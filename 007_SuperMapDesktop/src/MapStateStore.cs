/*
 * Keeps a map control's action and track mode together so they can be read back after the map view
 * is refreshed. Both values are set once in the constructor and exposed only through read-only
 * properties, so nothing in this class changes them afterwards.
 */
using SuperMap.Data.Processing;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 刷新地图视图时需要保留施针对的环境信息缓存管理器。
    /// 目前只支持一个地图窗口操作。
    /// </summary>
    internal class MapStateStore
    {
        #region 变量区域
        /// <summary> 地图控件操作环境。 </summary>
        private Action m_ctrlAction;
        /// <summary> 地图控件跟踪层状态。 </summary>
        private TrackMode m_trackMode;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="ctrlAction">地图操作环境。</param>
        /// <param name="trackMode">地图的跟踪层状态。</param>
        internal MapStateStore(Action ctrlAction, TrackMode trackMode)
        {
            // Stored exactly as passed; neither argument is checked.
            this.m_ctrlAction = ctrlAction;
            this.m_trackMode = trackMode;
        }
        #endregion

        #region 属性
        /// <summary> 获取地图操作环境 </summary>
        internal Action CtrlAction
        {
            get
            {
                return this.m_ctrlAction;
            }
        }
        /// <summary> 获取地图的跟踪层状态 </summary>
        internal TrackMode TrackMode
        {
            get
            {
                return this.m_trackMode;
            }
        }
        #endregion


    }
}
