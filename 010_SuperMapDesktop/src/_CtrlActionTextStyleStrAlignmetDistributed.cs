/*
 * Declares the string alignment action that passes StringAlignment.Distribute to its base class.
 */
namespace SuperMap.Desktop
{
    internal class _CtrlActionTextStyleStrAlignmetDistributed : _CtrlActionTextStyleStrAlignment
    {
        public _CtrlActionTextStyleStrAlignmetDistributed(IBaseItem caller, IForm formClass)
            : base(caller, formClass, SuperMap.Data.StringAlignment.Distribute)
        {
        }
    }
}
