/*
 * A text alignment command fixed to BaselineCenter. Its behavior comes from
 * _CtrlActionTextAlignment.
 */
using SuperMap.Data;
using SuperMap.Desktop;
namespace SuperMap.Desktop
{
    internal class _CtrlActionTextStyleBaselineCenter:_CtrlActionTextAlignment
    {
        public _CtrlActionTextStyleBaselineCenter(IBaseItem caller, IForm formClass)
            : base(caller,formClass,TextAlignment.BaselineCenter)
        {
        }
    }
}
