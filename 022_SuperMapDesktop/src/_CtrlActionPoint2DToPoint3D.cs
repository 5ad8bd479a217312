/*
 * A data conversion command that differs from its base class only by reporting DCT_2DPOINT_3DPOINT
 * as its conversion type.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionPoint2DToPoint3D : _CtrlActionDataConversion
    {
        public _CtrlActionPoint2DToPoint3D(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override DataConversionType ConversionType
        {
            get
            {
                return DataConversionType.DCT_2DPOINT_3DPOINT;
            }
        }
    }
}
