/*
 * A text alignment command fixed to MiddleRight. It inherits all of its behavior.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTextStyleMiddleRight : _CtrlActionTextAlignment
    {
        public _CtrlActionTextStyleMiddleRight(IBaseItem caller, IForm formClass)
            : base(caller, formClass, TextAlignment.MiddleRight)
        {

        }
    }
}
