/*
 * A rectangle variant of the map clip command that differs from _CtrlActionMapClipBase only by
 * returning a fixed map action value.
 */
namespace SuperMap.Desktop
{
    using SuperMap.UI;
    using System;

    internal class _CtrlActionMapClipRectangle : _CtrlActionMapClipBase
    {
        public _CtrlActionMapClipRectangle()
        {
        }

        public _CtrlActionMapClipRectangle(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {
        }

        internal override SuperMap.UI.Action Action
        {
            get
            {
                return (SuperMap.UI.Action)21;
            }
        }
    }
}
