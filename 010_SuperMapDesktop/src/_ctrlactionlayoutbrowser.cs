/*
 * Button action whose Run does nothing, so pressing it has no effect.
 */
using System.Windows.Forms;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 布局浏览窗口，显示/隐藏 布局浏览窗口器的按钮类
	/// </summary>
	class _CtrlActionLayoutBrowser : CtrlAction
	{
		public _CtrlActionLayoutBrowser()
		{
		}
		public override void Run()
		{
		}
	}
}
