/*
 * Passes TextAlignment.TopRight to its alignment base class and adds nothing else.
 */
using System.Windows.Forms;
using SuperMap.Layout;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class _CtrlActionTextStyleTopRight : _CtrlActionTextAlignment
    {
        public _CtrlActionTextStyleTopRight(IBaseItem caller, IForm formClass)
            : base(caller, formClass, TextAlignment.TopRight)
        {
        }
    }
}
