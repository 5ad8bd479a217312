/*
 * Draws parallelograms by giving the map control its CreateParallelogram action through the shared
 * base draw action. The target layer is limited to Line, LineM or CAD datasets.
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
    /// 平行四边形绘制
    /// 由于绘制矩形是一种特殊的画面，不是单纯的几何对象绘制，故创建此特殊类型
    /// </summary>
    internal class _CtrlActionLineParallelogram : _CtrlActionBaseDraw
    {
        #region 构造函数
        /// <summary>
        /// 空构造函数
        /// </summary>
        public _CtrlActionLineParallelogram()
        {
        }

        /// <summary>
        /// 含参数的构造类
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionLineParallelogram(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        #endregion 构造函数

        /// <summary>
        /// 地图控件的剪辑状态
        /// </summary>
        internal override Action MapControlAction
        {
            // The shape comes from the map control's own action, not from a GeometryDrawing object
            // as in the circle actions.
            get { return Action.CreateParallelogram; }
        }

        /// <summary>
        /// 验证目标图层是否符合条件，默认为线图层。若有不满足，则返回false
        /// </summary>
        /// <param name="datasetType"></param>
        /// <returns></returns>
        internal override bool DatasetType(DatasetType datasetType)
        {
            // Only three types pass. Unlike the B-spline action, Line3D is rejected, and region
            // layers return false as well.
            return datasetType == SuperMap.Data.DatasetType.Line
                || datasetType == SuperMap.Data.DatasetType.LineM
                || datasetType == SuperMap.Data.DatasetType.CAD;
        }
    }
}
