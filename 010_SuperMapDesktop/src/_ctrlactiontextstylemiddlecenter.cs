/*
 * Text box alignment action that passes TextAlignment.MiddleCenter to _CtrlActionTextAlignment,
 * which supplies all of its behavior.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 布局浏览窗口， 格式-文本对齐-文本框的按钮类
	/// </summary>
	class _CtrlActionTextStyleMiddleCenter : _CtrlActionTextAlignment
	{
		public _CtrlActionTextStyleMiddleCenter(IBaseItem caller, IForm formClass)
			: base(caller, formClass, TextAlignment.MiddleCenter)
		{
		}
	}
}
