/*
 * Polygon variant of the map clip commands: it only supplies Action.MapClipPolygon, and the base
 * class hands that to the shared clip controller.
 */
using System;
using SuperMap.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionMapClipPolygon:_CtrlActionMapClipBase
    {
        public _CtrlActionMapClipPolygon()
            :base()
		{
		}
		
		public _CtrlActionMapClipPolygon(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
		{
		}

        internal override SuperMap.UI.Action Action
        {
            get { return SuperMap.UI.Action.MapClipPolygon; }
        }
    }
}
