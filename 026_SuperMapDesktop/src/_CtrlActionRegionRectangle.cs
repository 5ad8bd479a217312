/*
 * Draw action for rectangles: it gives the map control the DrawRegionRectangle action and tells
 * the _CtrlActionBaseDraw base which dataset types it accepts, which include both region and line
 * types.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.UI.Controls;

namespace SuperMap.Desktop
{
    internal class _CtrlActionRegionRectangle : _CtrlActionBaseDraw
    {
        public _CtrlActionRegionRectangle()
        {
        }

        public _CtrlActionRegionRectangle(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        internal override SuperMap.UI.Action MapControlAction
        {
            get { return SuperMap.UI.Action.DrawRegionRectangle; }
        }

        internal override bool DatasetType(DatasetType datasetType)
        {
            // The accepted set is Region, RegionZ, Line, LineM, LineZ and CAD; any other dataset
            // type returns false.
            bool breturn = (SuperMap.Data.DatasetType.Region == datasetType ||
                SuperMap.Data.DatasetType.Line == datasetType ||
                SuperMap.Data.DatasetType.RegionZ == datasetType ||
                SuperMap.Data.DatasetType.CAD == datasetType ||
                SuperMap.Data.DatasetType.LineM == datasetType ||
                SuperMap.Data.DatasetType.LineZ == datasetType);
            return breturn;
        }
    }
}
