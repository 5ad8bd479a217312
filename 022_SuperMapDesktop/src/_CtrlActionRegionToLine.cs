/*
 * Picks the region-to-line conversion for the shared data-conversion command by returning that
 * conversion type from its ConversionType property.
 */
namespace SuperMap.Desktop
{
    internal class _CtrlActionRegionToLine : _CtrlActionDataConversion
    {
        public _CtrlActionRegionToLine(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override DataConversionType ConversionType
        {
            get
            {
                return DataConversionType.DCT_REGION_LINE;
            }
        }
    }
}
