/*
 * Configures the orthogonal polygon tool for the drawing base. It accepts CAD, line and region
 * datasets in the forms listed, returns a GeometryDrawingOrthogonalPolygon, and counts runs under
 * drawOrthogonalPolygon.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制正交多边形控件动作类
    /// </summary>
    internal class _CtrlActionDrawingOrthogonalPolygon : _CtrlActionDrawingBase
    {
         /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionDrawingOrthogonalPolygon()
            : base()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">ICommand 接口对象，调用者。</param>
        public _CtrlActionDrawingOrthogonalPolygon(IBaseItem caller, IForm formClass)
            :base(caller,formClass)
        {
        }

        /// <summary>
        /// 获取支持绘制的数据集，返回该数据集数组
        /// </summary>
        /// <returns></returns>
        protected override DatasetType[] GetTargetDatasetType()
        {
            // Unlike the arc and line tools, the network types are absent here and Region and
            // RegionZ are present. The drawn shape can therefore target either a line or a region
            // dataset.
            DatasetType[] typeArray ={DatasetType.CAD,DatasetType.Line,
                                    DatasetType.LineM,DatasetType.LineZ,
                                    DatasetType.Region,DatasetType.RegionZ};
            return typeArray;
        }
        /// <summary>
        /// 获取GeometryDrawing
        /// </summary>
        /// <returns></returns>
        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingOrthogonalPolygon(FunctionID.drawOrthogonalPolygon);
        }
        
        /// <summary>
        /// 统计功能运行次数
        /// </summary>
        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.drawOrthogonalPolygon);
        }
    }
}
