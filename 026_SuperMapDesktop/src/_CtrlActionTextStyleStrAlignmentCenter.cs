/*
 * Center-aligned annotation text action: it passes StringAlignment.Center to the
 * _CtrlActionTextStyleStrAlignment base constructor and adds nothing else.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 注记居中对齐
    /// </summary>
    internal class _CtrlActionTextStyleStrAlignmentCenter : _CtrlActionTextStyleStrAlignment
    {
        public _CtrlActionTextStyleStrAlignmentCenter(IBaseItem caller, IForm formClass)
            : base(caller, formClass, StringAlignment.Center)
        {
        }
    }
}
