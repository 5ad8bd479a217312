/*
 * Plugs the map control's Select action into _CtrlActionMapSelectSubBase through the overridden
 * Action property.
 */
using System;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 选择对象
	/// </summary>
	internal class _CtrlActionMapSelectSubSelect : _CtrlActionMapSelectSubBase
	{
		internal override SuperMap.UI.Action Action
		{
			get
			{
				return SuperMap.UI.Action.Select;
			}
		}

		public _CtrlActionMapSelectSubSelect()
			: base()
		{
		}
	}
}
