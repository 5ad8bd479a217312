/*
 * Moves objects as the base move tool does but supplies a GeometryDrawingLineByParams drawing
 * action, and both constructors tag the action with the moveObj_LengthAngle function ID.
 */
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionMoveObjLengthAngle : _CtrlActionMoveObj
    {
        public _CtrlActionMoveObjLengthAngle()
            : base()
        {
            this.m_funID = FunctionID.moveObj_LengthAngle;
        }

        public _CtrlActionMoveObjLengthAngle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_funID = FunctionID.moveObj_LengthAngle;
        }

        protected override GeometryDrawing GetDrawingAction()
        {
            return new GeometryDrawingLineByParams();
        }
    }
}
