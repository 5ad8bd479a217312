/*
 * Passes TextAlignment.BottomRight to its alignment base class and adds nothing else.
 */
using System.Windows.Forms;
using SuperMap.Layout;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class _CtrlActionTextStyleBottomRight : _CtrlActionTextAlignment
    {

        public _CtrlActionTextStyleBottomRight(IBaseItem caller, IForm formClass)
            : base(caller, formClass, TextAlignment.BottomRight)
        {
        }
    }
}
