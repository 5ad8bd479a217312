/*
 * Moves objects by an XY offset: it reuses the move-object command with a GeometryDrawingOffsetXY
 * drawing, and both constructors set the move-object function ID.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class _CtrlActionMoveObjOffset : _CtrlActionMoveObj
    {
        public _CtrlActionMoveObjOffset()
        {
            m_funID = FunctionID.GeometryMoveObj;
        }

        public _CtrlActionMoveObjOffset(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_funID = FunctionID.GeometryMoveObj;
        }

        protected override GeometryDrawing GetDrawingAction()
        {
            return new GeometryDrawingOffsetXY();
        }
    }
}
