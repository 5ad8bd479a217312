namespace SuperMap.Desktop
{
    /// <summary>
    /// 新建窗口的处理方式
    /// </summary>
    public enum WndHandleMode
    {
        /// <summary>
        /// 不新建窗口
        /// </summary>
        NoneWnd,

        /// <summary>
        /// 新建窗口
        /// </summary>
        NewWnd,

        /// <summary>
        /// 加入到现有窗口
        /// </summary>
        CurrentWnd,
    }
}
