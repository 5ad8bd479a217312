/*
 * Map clip command that hands _CtrlActionMapClipBase the circle clip action through the overridden
 * Action property; its constructors only forward their arguments to the base.
 */
using System;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionMapClipCircle : _CtrlActionMapClipBase
    {
        public _CtrlActionMapClipCircle()
            : base()
        {
        }

        public _CtrlActionMapClipCircle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        internal override SuperMap.UI.Action Action
        {
            get
            {
                return SuperMap.UI.Action.ClipCircle;
            }
        }
    }
}
