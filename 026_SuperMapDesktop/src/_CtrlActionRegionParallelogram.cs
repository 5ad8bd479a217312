/*
 * Binds the parallelogram tool to the map control's DrawRegionParallelogram action and declares
 * which dataset types it accepts.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制平行四边形
    /// </summary>
    internal class _CtrlActionRegionParallelogram : _CtrlActionBaseDraw
    {
        public _CtrlActionRegionParallelogram()
            : base()
        {
        }

        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionRegionParallelogram(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        internal override SuperMap.UI.Action MapControlAction
        {
            get
            {
                // The map action is fixed here; only the list of accepted dataset types differs
                // among these draw tools.
                return SuperMap.UI.Action.DrawRegionParallelogram;
            }
        }

        /// <param name="datasetType"></param>
        /// <returns></returns>
        internal override bool DatasetType(DatasetType datasetType)
        {
            // True for Region, Region3D, Line, LineM, Line3D and CAD; any other type, such as
            // Network, gives false. Line datasets are accepted even though the action draws a
            // region.
            bool result =
                (SuperMap.Data.DatasetType.Region == datasetType
                || SuperMap.Data.DatasetType.Line == datasetType
                || SuperMap.Data.DatasetType.LineM == datasetType
                || SuperMap.Data.DatasetType.CAD == datasetType
                || SuperMap.Data.DatasetType.Line3D == datasetType
                || SuperMap.Data.DatasetType.Region3D == datasetType);

            return result;
        }
    }
}
