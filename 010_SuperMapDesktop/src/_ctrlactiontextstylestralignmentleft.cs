/*
 * Text alignment action that passes StringAlignment.Left to _CtrlActionTextStyleStrAlignment; it
 * has no other members.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 布局浏览窗口， 格式-文本对齐-文本的按钮类
	/// </summary>
	class _CtrlActionTextStyleStrAlignmentLeft : _CtrlActionTextStyleStrAlignment
	{
		public _CtrlActionTextStyleStrAlignmentLeft(IBaseItem caller, IForm formClass)
			: base(caller, formClass, StringAlignment.Left)
		{
		}
	}
}
