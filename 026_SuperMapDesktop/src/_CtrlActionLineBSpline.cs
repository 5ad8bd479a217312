/*
 * Draws smooth B-spline curves by giving the map control its CreateBSplineLine action through the
 * shared base draw action. MapControlAction names the map control action to use. DatasetType
 * decides which target layer types qualify, and only line-capable types pass.
 */
using System;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using Action = SuperMap.UI.Action;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 平滑曲线内容绘制
    /// </summary>
    internal class _CtrlActionLineBSpline : _CtrlActionBaseDraw
    {
        #region 构造函数
        /// <summary>
        /// 空构造函数
        /// </summary>
        public _CtrlActionLineBSpline()
        {
        }

        /// <summary>
        /// 含参数的构造类
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionLineBSpline(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        #endregion 构造函数

        /// <summary>
        /// 地图控件的剪辑状态
        /// </summary>
        internal override Action MapControlAction
        {
            // The value is fixed, so every use of this class drives the same map control action.
            get { return Action.CreateBSplineLine; }
        }

        /// <summary>
        /// 验证目标图层是否符合条件，默认为线图层。若有不满足，则返回false
        /// </summary>
        /// <param name="datasetType"></param>
        /// <returns></returns>
        internal override bool DatasetType(DatasetType datasetType)
        {
            // Four types pass: Line, LineM, CAD and Line3D. Region, point, text and network
            // datasets return false, although the ellipse action does accept regions.
            return datasetType == SuperMap.Data.DatasetType.Line
                || datasetType == SuperMap.Data.DatasetType.LineM
                || datasetType == SuperMap.Data.DatasetType.CAD
                || datasetType == SuperMap.Data.DatasetType.Line3D;
        }
    }
}
