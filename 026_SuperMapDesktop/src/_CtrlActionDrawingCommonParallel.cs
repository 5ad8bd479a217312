/*
 * Defines the common-edge parallelogram drawing tool by overriding three hooks of
 * _CtrlActionDrawingBase: accepted dataset types, the GeometryDrawing to create, and the usage
 * counter to increment. FunctionID.commonParallel is used both to tag the drawing object and to
 * record the run.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Accepts only CAD, line and network datasets (plain, M and 3D variants as listed); region
    /// datasets are not in its list, unlike the circumscribed-circle tool.
    /// </summary>
    internal class _CtrlActionDrawingCommonParallel : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingCommonParallel()
            : base()
        {
        }

        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionDrawingCommonParallel(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <returns></returns>
        protected override SuperMap.Data.DatasetType[] GetTargetDatasetType()
        {
            // 线、网络数据集类型支持“绘制共边平行四边形”
            return new SuperMap.Data.DatasetType[]{ DatasetType.CAD
                                                  , DatasetType.Line
                                                  , DatasetType.LineM
                                                  , DatasetType.Line3D
                                                  , DatasetType.Network
                                                  , DatasetType.Network3D };
        }

        /// <summary>
        /// 记录copy后的定义
        /// </summary>
        /// <returns></returns>
        protected override GeometryDrawing GetGeometryDrawing()
        {
            // Each call creates a new drawing object, tagged with the same function id that the
            // usage count uses.
            return new GeometryDrawingCommonParallel(FunctionID.commonParallel);
        }

        /// <summary>
        /// 用户行为记录，绘制共边平行四边形
        /// </summary>
        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.commonParallel);
        }
    }
}
