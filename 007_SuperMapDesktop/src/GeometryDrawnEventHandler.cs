namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制结果事件
    /// </summary>
    /// <param name="sender">事件的发送者，CommonToolkit</param>
    /// <param name="e">绘制结果参数对象</param>
    public delegate void GeometryDrawnEventHandler(object sender, GeometryDrawnEventArgs e);

}
