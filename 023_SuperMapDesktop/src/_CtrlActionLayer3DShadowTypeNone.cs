/*
 * A shadow-type action that only supplies ShadowTypeNone as the ShadowType; the base class works
 * with that value.
 */
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayer3DShadowTypeNone : _CtrlActionLayer3DShadowTypeBase
    {
        public _CtrlActionLayer3DShadowTypeNone(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        public override ShadowType ShadowType
        {
            get
            {
                return ShadowType.ShadowTypeNone;
            }
        }
    }
}
