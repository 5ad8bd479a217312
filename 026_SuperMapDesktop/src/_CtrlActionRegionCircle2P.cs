/*
 * Draw action for a circle drawn from points: it gives the map control the
 * DrawRegionCircularByPoints action and tells the _CtrlActionBaseDraw base which dataset types it
 * accepts.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.UI.Controls;

namespace SuperMap.Desktop
{
    internal class _CtrlActionRegionCircle2P : _CtrlActionBaseDraw
    {
        public _CtrlActionRegionCircle2P()
        {
        }

        public _CtrlActionRegionCircle2P(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        internal override SuperMap.UI.Action MapControlAction
        {
            get { return SuperMap.UI.Action.DrawRegionCircularByPoints; }
        }

        internal override bool DatasetType(DatasetType datasetType)
        {
            // Accepts Region, RegionZ, Line, LineM, LineZ and CAD datasets, so a line dataset also
            // accepts a drawn circle; every other type returns false.
            return (SuperMap.Data.DatasetType.Region == datasetType || SuperMap.Data.DatasetType.Line == datasetType || SuperMap.Data.DatasetType.CAD == datasetType || SuperMap.Data.DatasetType.RegionZ == datasetType || SuperMap.Data.DatasetType.LineM == datasetType || SuperMap.Data.DatasetType.LineZ == datasetType);
        }
    }
}
