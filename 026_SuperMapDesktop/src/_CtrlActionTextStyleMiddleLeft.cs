/*
 * Text alignment command whose constructor only sets the inherited TextAlignment to MiddleLeft.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 中点居左
    /// </summary>
	internal class _CtrlActionTextStyleMiddleLeft : _CtrlActionTextAlignment
    {
        public _CtrlActionTextStyleMiddleLeft(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            TextAlignment = Data.TextAlignment.MiddleLeft;
        }
    }
}
