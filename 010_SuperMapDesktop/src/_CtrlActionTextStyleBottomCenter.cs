/*
 * Text-alignment action fixed to BottomCenter, which passes caller, form and that alignment to
 * _CtrlActionTextAlignment.
 */
namespace SuperMap.Desktop
{
    class _CtrlActionTextStyleBottomCenter: _CtrlActionTextAlignment
    {
        public _CtrlActionTextStyleBottomCenter(IBaseItem caller, IForm formClass)
            : base(caller, formClass, SuperMap.Data.TextAlignment.BottomCenter)
        {
        }
    }
}
