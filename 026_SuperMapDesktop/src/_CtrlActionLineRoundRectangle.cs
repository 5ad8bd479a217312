/*
 * Sets up the shared drawing command for rounded rectangles. The base draw action is told to put
 * the map control into round-rectangle creation. It offers the command only when the target
 * dataset is a line, measured-line or CAD dataset.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLineRoundRectangle: _CtrlActionBaseDraw
    {
         public _CtrlActionLineRoundRectangle() : base() { }
         public _CtrlActionLineRoundRectangle(IBaseItem caller, IForm formClass) : base(caller, formClass) { }

        /// <summary>
        /// 对应的对象操作接口的操作类型
        /// </summary>
        internal override Action MapControlAction
        {
            get
            {
                return Action.CreateRoundRectangle;
            }
        }

        /// <summary>
        /// 判断指定的数据集类型是否可用
        /// </summary>
        /// <returns>可用返回true，不可用返回false</returns>
        internal override bool DatasetType(DatasetType datasetType)
        {
            // Region, LineZ and RegionZ datasets return false here, so a rounded rectangle is only
            // accepted by these three dataset types.
            return SuperMap.Data.DatasetType.Line == datasetType || SuperMap.Data.DatasetType.LineM == datasetType || SuperMap.Data.DatasetType.CAD == datasetType;
        }
    }
}
