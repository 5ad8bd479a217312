/*
 * Button that starts the map control's two-point circular polyline drawing action and is offered
 * only for line-type layers.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制圆弧边工具
    /// </summary>
    internal class _CtrlActionLineCircle2P : _CtrlActionBaseDraw
    {
        #region 构造函数

        public _CtrlActionLineCircle2P()
            : base()
        { }

        public _CtrlActionLineCircle2P(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        #endregion

        /// <summary>
        /// 当前按钮对应的 SuperMap.UI.Action
        /// </summary>
        internal override SuperMap.UI.Action MapControlAction
        {
            get { return SuperMap.UI.Action.CreatePolylineCircle2P; }
        }

        /// <summary>
        /// 操作按钮的图层数据类型过滤
        /// </summary>
        /// <param name="datasetType"></param>
        /// <returns></returns>
        internal override bool DatasetType(DatasetType datasetType)
        {
            // Only Line, LineM and CAD datasets pass; every other type, Line3D and network
            // datasets included, is rejected.
            if (SuperMap.Data.DatasetType.Line == datasetType || SuperMap.Data.DatasetType.LineM == datasetType || SuperMap.Data.DatasetType.CAD == datasetType)
            {
                return true;
            }

            return false;
        }
    }
}
