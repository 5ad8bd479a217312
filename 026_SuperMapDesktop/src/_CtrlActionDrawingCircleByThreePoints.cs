/*
 * Supplies the base drawing action with three things: the dataset types it may draw into, a
 * GeometryDrawingCircleByThreePoints interaction tagged with FunctionID.CircleByThreePoints, and a
 * usage count recorded under that same ID each time the action runs.
 */
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图操作队列执行绘制命令类
    /// </summary>
    internal class _CtrlActionDrawingCircleByThreePoints : _CtrlActionDrawingBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionDrawingCircleByThreePoints(): base(){}

        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionDrawingCircleByThreePoints(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 得到该方法对应可以操作的数据集类型
        /// </summary>
        /// <returns>DatasetType</returns>
        protected override DatasetType[] GetTargetDatasetType()
        {
            // Region datasets are allowed alongside line, network and CAD datasets, while point
            // and text datasets are not.
            return new DatasetType[] { DatasetType.CAD, DatasetType.Line, DatasetType.LineM, DatasetType.Line3D, 
            DatasetType.Network, DatasetType.Network3D, DatasetType.Region, DatasetType.Region3D };
        }

        /// <summary>
        /// 构造绘制类
        /// </summary>
        /// <returns>GeometryDrawing</returns>
        protected override GeometryDrawing GetGeometryDrawing()
        {
            // The function ID passed here matches the one counted in StasticRunCount, which keeps
            // the drawing and its usage statistics together.
            return new GeometryDrawingCircleByThreePoints(FunctionID.CircleByThreePoints);
        }

        /// <summary>
        /// 统计按三点画圆使用次数
        /// </summary>
        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CircleByThreePoints);
        }
    }
}
