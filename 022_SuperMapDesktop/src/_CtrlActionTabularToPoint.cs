/*
 * Action that keeps the inherited data-conversion behaviour and only reports the tabular-to-point
 * conversion type through its overridden property.
 */
namespace SuperMap.Desktop
{
    internal class _CtrlActionTabularToPoint : _CtrlActionDataConversion
    {
        public _CtrlActionTabularToPoint(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override DataConversionType ConversionType
        {
            get
            {
                // Returns the same constant every time, since the class holds no state.
                return DataConversionType.DCT_TABULAR_POINT;
            }
        }
    }
}
