/*
 * Data conversion command for turning 2D regions into 3D regions; it only reports
 * DCT_2DREGION_3DREGION as its type and inherits everything else from _CtrlActionDataConversion.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionRegion2DToRegion3D : _CtrlActionDataConversion
    {

        public override DataConversionType ConversionType
        {
            get
            {
                return DataConversionType.DCT_2DREGION_3DREGION;
            }
        }

        public _CtrlActionRegion2DToRegion3D(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }
    }
}
