/*
 * Circle drawing command. It switches the map control to the circle-region action and accepts
 * region, line, measured line, CAD, 3D line and 3D region datasets as targets.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionRegionCircle : _CtrlActionBaseDraw
    {
        public _CtrlActionRegionCircle()
        {

        }

        public _CtrlActionRegionCircle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        internal override SuperMap.UI.Action MapControlAction
        {
            get
            {
                return SuperMap.UI.Action.CreateCircleRegion;
            }
        }

        internal override bool DatasetType(DatasetType datasetType)
        {
            // True for exactly these six types. Text, point or network datasets, for example,
            // return false.
            bool datasetOrExistAndType = (SuperMap.Data.DatasetType.Region == datasetType ||
                SuperMap.Data.DatasetType.Line == datasetType ||
                SuperMap.Data.DatasetType.LineM == datasetType ||
                SuperMap.Data.DatasetType.CAD == datasetType ||
                SuperMap.Data.DatasetType.Line3D == datasetType ||
                SuperMap.Data.DatasetType.Region3D == datasetType);
            return datasetOrExistAndType;
        }
    }
}
