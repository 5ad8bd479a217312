/*
 * Picks the CAD-to-GIS conversion for the shared data-conversion command by returning that
 * conversion type from its ConversionType property.
 */
namespace SuperMap.Desktop
{
    internal class _CtrlActionCADToGIS : _CtrlActionDataConversion
    {
        public _CtrlActionCADToGIS(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override DataConversionType ConversionType
        {
            get
            {
                return DataConversionType.DCT_CAD_GIS;
            }
        }
    }
}
