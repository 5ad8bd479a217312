using System.ComponentModel;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 刷新专题图事件处理
	/// </summary>
	public delegate void RefreshThemeEventHandler(object sender, RefreshEventArgs e);
}
