/*
 * Map scale property action with no members of its own; all of its behavior comes from
 * _CtrlActionMapLayoutElementProperty.
 */
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 布局浏览窗口， 比例尺属性设置按钮类
	/// </summary>
	class _CtrlActionMapScaleProperty : _CtrlActionMapLayoutElementProperty
	{
		public _CtrlActionMapScaleProperty()
			: base()
		{
		}
	}
}
