/*
 * Sets up the shared drawing command to put the map control into polygon creation. The command is
 * allowed on region, line, measured-line, CAD, LineZ and RegionZ datasets.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    internal class _CtrlActionRegionPolygon : _CtrlActionBaseDraw
    {
        public _CtrlActionRegionPolygon() : base() { }
        public _CtrlActionRegionPolygon(IBaseItem caller, IForm formClass) : base (caller, formClass){}

        /// <summary>
        /// 对应的对象操作接口的操作类型
        /// </summary>
        internal override Action MapControlAction
        {
            get
            {
                return Action.CreatePolygon;
            }
        }

        /// <summary>
        /// 判断指定的数据集类型是否可用
        /// </summary>
        /// <returns>可用返回true，不可用返回false</returns>
        internal override bool DatasetType(DatasetType datasetType)
        {
            // A polygon is accepted by both line and region datasets here; any other type, for
            // example Point or Text, yields false.
            return SuperMap.Data.DatasetType.Region == datasetType || SuperMap.Data.DatasetType.Line == datasetType || SuperMap.Data.DatasetType.LineM == datasetType || SuperMap.Data.DatasetType.CAD == datasetType || SuperMap.Data.DatasetType.LineZ == datasetType || SuperMap.Data.DatasetType.RegionZ == datasetType;
        }
    }
}
