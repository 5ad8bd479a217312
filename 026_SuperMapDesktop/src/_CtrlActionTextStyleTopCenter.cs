/*
 * Sets TopCenter as the alignment its base text-alignment command applies; all other behaviour
 * comes from _CtrlActionTextAlignment.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 文本中间居上
    /// </summary>
    class _CtrlActionTextStyleTopCenter : _CtrlActionTextAlignment
    {
        public _CtrlActionTextStyleTopCenter(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            TextAlignment = TextAlignment.TopCenter;
        }
    }
}
