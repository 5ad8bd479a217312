/*
 * Draws ellipses by giving the map control its CreateRegionEllipse action through the shared base
 * draw action. Both region and line target layers are accepted, including their 3D forms and CAD.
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
    /// 椭圆绘制
    /// 由于绘制椭圆是一种特殊的画面，不是单纯的几何对象绘制，故创建此特殊类型
    /// </summary>
    internal class _CtrlActionRegionEllipse : _CtrlActionBaseDraw
    {
        #region 构造函数
        /// <summary>
        /// 空构造函数
        /// </summary>
        public _CtrlActionRegionEllipse()
        {
        }

        /// <summary>
        /// 含参数的构造类
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionRegionEllipse(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        #endregion 构造函数

        /// <summary>
        /// 地图控件的剪辑状态
        /// </summary>
        internal override Action MapControlAction
        {
            // Every use of this class drives this single map control action, whichever of the
            // accepted layer types is the target.
            get { return Action.CreateRegionEllipse; }
        }

        /// <summary>
        /// 验证目标图层是否符合条件，默认为面图层与线图层。若有不满足，则返回false
        /// </summary>
        /// <param name="datasetType"></param>
        /// <returns></returns>
        internal override bool DatasetType(DatasetType datasetType)
        {
            // Six types pass: Region, Region3D, Line, LineM, Line3D and CAD. Point, text and
            // network datasets return false.
            return datasetType == SuperMap.Data.DatasetType.Region
                || datasetType == SuperMap.Data.DatasetType.Line
                || datasetType == SuperMap.Data.DatasetType.LineM
                || datasetType == SuperMap.Data.DatasetType.CAD
                || datasetType == SuperMap.Data.DatasetType.Line3D
                || datasetType == SuperMap.Data.DatasetType.Region3D;

        }
    }
}
