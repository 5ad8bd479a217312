/*
 * Map clip action that takes all of its behaviour from _CtrlActionMapClipBase and only supplies
 * the clip mode Action.SelectByClipRegion.
 */
using System;
using SuperMap.Mapping;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
	internal class _CtrlActionMapClipSelect : _CtrlActionMapClipBase
	{
		public _CtrlActionMapClipSelect() :
			base()
		{
		}

		public _CtrlActionMapClipSelect(IBaseItem caller, IForm formClass) :
			base(caller, formClass)
		{
		}

		internal override Action Action
		{
			get
			{
				return Action.SelectByClipRegion;
			}
		}
	}
}
