namespace SuperMap.Desktop
{
	/// <summary>
	/// 刷新标签专题图事件处理
	/// </summary>
	public delegate void RefreshLabelThemeEventHandler(object sender, RefreshLabelThemeEventArgs e);
}
