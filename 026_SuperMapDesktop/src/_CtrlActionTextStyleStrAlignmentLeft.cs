/*
 * Left-alignment text command: it passes StringAlignment.Left to the shared alignment base and
 * adds nothing else.
 */
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    class _CtrlActionTextStyleStrAlignmentLeft : _CtrlActionTextStyleStrAlignment
    {
        public _CtrlActionTextStyleStrAlignmentLeft(IBaseItem caller, IForm formClass)
            : base(caller, formClass, StringAlignment.Left)
        {
        }
    }
}
