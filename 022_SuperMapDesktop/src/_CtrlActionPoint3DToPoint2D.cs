/*
 * A data conversion command that differs from its base class only by reporting DCT_3DPOINT_2DPOINT
 * as its conversion type.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionPoint3DToPoint2D : _CtrlActionDataConversion
    {
        public _CtrlActionPoint3DToPoint2D(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
		{
		}

        public override DataConversionType ConversionType
        {
            get
            {
                return DataConversionType.DCT_3DPOINT_2DPOINT;
            }
        }
    }
}
