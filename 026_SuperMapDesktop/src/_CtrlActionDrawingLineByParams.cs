/*
 * Command for drawing a line from typed parameters, using the drawing base's flow. The base asks
 * for the allowed dataset types and a drawing object, and this class picks the drawing object from
 * the current dimension setting.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingLineByParams : _CtrlActionDrawingBase
    {

        #region 构造函数

        public _CtrlActionDrawingLineByParams()
        {

        }

        public _CtrlActionDrawingLineByParams(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        #endregion

        #region 重写的方法

        protected override DatasetType[] GetTargetDatasetType()
        {
            return new DatasetType[] { DatasetType.CAD, DatasetType.Line, DatasetType.LineM, DatasetType.Line3D, DatasetType.Network, DatasetType.Network3D };

        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            // Only the 2D value gets the planar drawing object; every other dimension gets the 3D
            // length-and-angle drawing.
            DrawingParameterDimension dimension = GetDimension();
            if (dimension == DrawingParameterDimension.Dimension2D)
            {
                return new GeometryDrawingLineByParams(FunctionID.LineByParamsTool);
            }
            else
            {
                // The nested initializer sets ParameterDimension on the CurrentParameterMethod
                // object the new drawing already holds instead of replacing that object, so the
                // chosen dimension reaches the drawing's own method.
                return new GeometryDrawingLine3DByLengthAngle(FunctionID.LineByParamsTool)
                {
                    CurrentParameterMethod = { ParameterDimension = dimension }
                };
            }
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LineByParamsTool);
        }

        #endregion
    }
}
