/*
 * Plugs a center-and-radius circle into the shared drawing action base. The base gets three things
 * from this class: the dataset types the target layer may have, the GeometryDrawing instance that
 * does the drawing, and a hook that records one use of the function. The drawing and the usage
 * record are both keyed by the same FunctionID.CircleByCaterLength value.
 */
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
namespace SuperMap.Desktop
{
    internal class _CtrlActionCircleByCenterLength : _CtrlActionDrawingBase
    {
        #region 构造函数
        /// <summary>
        /// 空构造函数
        /// </summary>
        public _CtrlActionCircleByCenterLength()
        {
        }

        /// <summary>
        /// 含参数的构造类
        /// </summary>
        /// <param name="caller">事件源</param>
        /// <param name="formClass">公共窗体</param>
        public _CtrlActionCircleByCenterLength(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        #endregion 构造函数

        /// <summary>
        /// 支持的数据类型
        /// </summary>
        protected override SuperMap.Data.DatasetType[] GetTargetDatasetType()
        {
            // Eight types are listed: CAD, the line types including both network types, and the
            // two region types. Point and text dataset types are not among them.
            return new SuperMap.Data.DatasetType[]{SuperMap.Data.DatasetType.CAD, 
				SuperMap.Data.DatasetType.Line, SuperMap.Data.DatasetType.LineM, SuperMap.Data.DatasetType.Line3D,
				SuperMap.Data.DatasetType.Network, SuperMap.Data.DatasetType.Network3D, SuperMap.Data.DatasetType.Region,  SuperMap.Data.DatasetType.Region3D};
        }

        /// <summary>
        ///  获取几何绘制控制实例
        /// </summary>
        /// <returns>返回几何绘制控制实例</returns>
        protected override GeometryDrawing GetGeometryDrawing()
        {
            // A new drawing instance is built on every call, so this class keeps no drawing state
            // between uses.
            return new GeometryDrawingCircleByCenterRadius(FunctionID.CircleByCaterLength);
        }

        /// <summary>
        ///  记录功能使用次数
        /// </summary>
        protected override void StasticRunCount()
        {
            // Usage is counted under the same function ID that was passed to the drawing instance
            // above.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CircleByCaterLength);
        }
    }
}
