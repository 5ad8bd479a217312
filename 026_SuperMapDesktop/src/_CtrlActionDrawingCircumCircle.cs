/*
 * Defines the circumscribed-circle drawing tool as three overrides of _CtrlActionDrawingBase: the
 * dataset types it accepts, the GeometryDrawing it creates and the usage counter it increments.
 * FunctionID.circumCircle goes to both the drawing object and the usage record, so both report
 * under one function id.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Accepts CAD, line, network and region datasets, including the M and 3D variants that are
    /// listed.
    /// </summary>
    internal class _CtrlActionDrawingCircumCircle : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingCircumCircle()
            : base()
        {
        }

        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionDrawingCircumCircle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <returns></returns>
        protected override SuperMap.Data.DatasetType[] GetTargetDatasetType()
        {
            // 线、面及网络数据集类型支持“绘制外接圆”
            return new SuperMap.Data.DatasetType[]{ DatasetType.CAD 
                                                  , DatasetType.Line 
                                                  , DatasetType.LineM
                                                  , DatasetType.Line3D 
                                                  , DatasetType.Network 
                                                  , DatasetType.Network3D
                                                  , DatasetType.Region
                                                  , DatasetType.Region3D
                                                    };
        }

        /// <summary>
        /// 记录copy后的定义
        /// </summary>
        /// <returns></returns>
        protected override GeometryDrawing GetGeometryDrawing()
        {
            // Each call builds a new drawing object, so no drawing state is shared between calls.
            return new GeometryDrawingCircumCircle(FunctionID.circumCircle);
        }

        /// <summary>
        /// 用户行为记录，绘制外接圆
        /// </summary>
        protected override void StasticRunCount()
        {
            // Counts a run only; nothing in this class records success or failure.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.circumCircle);
        }
    }
}
