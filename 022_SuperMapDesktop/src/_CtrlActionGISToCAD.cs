/*
 * Gives the shared data conversion base class the GIS-to-CAD conversion type; the caller and form
 * go to the base through the constructor.
 */
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// GIS数据转CAD
    /// </summary>
    internal class _CtrlActionGISToCAD : _CtrlActionDataConversion
    {
        public _CtrlActionGISToCAD(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override DataConversionType ConversionType
        {
            get
            {
                return  DataConversionType.DCT_GIS_CAD;
            }
        }
    }
}
