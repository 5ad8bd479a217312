using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 统计图表单改变事件处理
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	public delegate void ThemeGraphItemChangedEventHandler(object sender, ThemeGraphItemChangedEventArgs e);
}
