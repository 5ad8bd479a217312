/*
 * Region-select variant of the shared sub-selection action: it reports SelectRegion as its map
 * control action.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using SuperMap.Data;
	using SuperMap.Mapping;
	using SuperMap.UI;

	class _CtrlActionMapSelectSubRegion : _CtrlActionMapSelectSubBase
	{
		internal override SuperMap.UI.Action Action
		{
			get
			{
				return  SuperMap.UI.Action.SelectRegion;
			}
		}

		public _CtrlActionMapSelectSubRegion()
			: base()
		{
		}
	}
}
