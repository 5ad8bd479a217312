namespace SuperMap.Plot
{
    #region using
    using System.Windows.Forms;

    using SuperMap.Data;
    using UGC;
    using SuperMap.UI;
    #endregion

    /// <summary>
    /// 二维标绘控件类
    /// </summary>
    public class PlotMapping 
    {        
        /// <summary>
        /// 标绘操作类型
        /// </summary>
        private TrackMode m_trackMode;

        /// <summary>
        /// UGC地图编辑窗口指针
        /// </summary>
        private unsafe UGMapEditorWnd* m_pMapWnd;
    }
}
