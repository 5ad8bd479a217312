/*
 * Data conversion action that reports the 3D-region-to-2D-region conversion type to its base
 * class.
 */
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionRegion3DToRegion2D : _CtrlActionDataConversion
    {
        public _CtrlActionRegion3DToRegion2D(IBaseItem caller, IForm formClass):base(caller, formClass)
        {

        }

        public override DataConversionType ConversionType
        {
            get
            {
                return DataConversionType.DCT_3DREGION_2DREGION;
            }
        }
    }
}
