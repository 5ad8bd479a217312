/*
 * Right-aligned annotation text action: it passes StringAlignment.Right to the
 * _CtrlActionTextStyleStrAlignment base constructor and adds nothing else.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 注记右对齐
    /// </summary>
    internal class _CtrlActionTextStyleStrAlignmentRight : _CtrlActionTextStyleStrAlignment
    {
        public _CtrlActionTextStyleStrAlignmentRight(IBaseItem caller, IForm formClass)
            : base(caller, formClass, StringAlignment.Right)
        {
        }
    }
}
