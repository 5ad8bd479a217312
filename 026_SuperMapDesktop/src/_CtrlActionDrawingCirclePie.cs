/*
 * Supplies a circular-sector (pie) drawing to the shared drawing action base. The base gets the
 * allowed target dataset types, a GeometryDrawingCirclePie instance, and a hook that counts uses.
 * The drawing and the count are both keyed by FunctionID.CirclePie.
 */
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingCirclePie : _CtrlActionDrawingBase
    {
        #region 构造函数
        /// <summary>
        /// 空的构造函数
        /// </summary>
        public _CtrlActionDrawingCirclePie()
        {
        }

        /// <summary>
        /// 有参数的构造函数
        /// </summary>
        /// <param name="caller">事件驱动对象</param>
        /// <param name="formClass">公共窗体</param>
        public _CtrlActionDrawingCirclePie(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        #endregion 构造函数

        /// <summary>
        /// 支持的图层数据类型
        /// </summary>
        protected override SuperMap.Data.DatasetType[] GetTargetDatasetType()
        {
            // Six types are listed: CAD, three line types and two region types. Network datasets,
            // which the center-length circle action accepts, are left out.
            return new SuperMap.Data.DatasetType[]{SuperMap.Data.DatasetType.CAD, 
				SuperMap.Data.DatasetType.Line, SuperMap.Data.DatasetType.LineM, SuperMap.Data.DatasetType.Line3D,
				SuperMap.Data.DatasetType.Region, SuperMap.Data.DatasetType.Region3D};
        }

        /// <summary>
        ///  获取几何绘制控制实例
        /// </summary>
        /// <returns>返回几何绘制控制实例</returns>
        protected override GeometryDrawing GetGeometryDrawing()
        {
            // A fresh drawing object is created on each call, so no drawing state carries over
            // between sessions.
            return new GeometryDrawingCirclePie(FunctionID.CirclePie);
        }

        /// <summary>
        ///  记录功能使用次数
        /// </summary>
        protected override void StasticRunCount()
        {
            // Usage is counted under the same CirclePie ID that was given to the drawing object.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CirclePie);
        }
    }
}
