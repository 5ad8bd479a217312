namespace SuperMap.Plot
{
    #region using
    using System.Windows.Forms;

    using SuperMap.Data;
    using UGC;
    using SuperMap.UI;
    #endregion
    /// <summary>
    /// 三维标绘控件类
    /// </summary>
    public class PlotRealspace
    {

        /// <summary>
        /// UGC场景编辑窗口指针
        /// </summary>
        private unsafe UGSceneEditorWnd* m_pUGSceneWindow;
    }
}
