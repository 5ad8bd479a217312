/*
 * Binds the map control's polygon-to-polyline creation action to the shared drawing command base,
 * and accepts only Region and CAD datasets as targets.
 */
using System;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    class _CtrlActionRegionPolygon2PolyLine : _CtrlActionBaseDraw
    {
        public _CtrlActionRegionPolygon2PolyLine()
        { 
        }

        public _CtrlActionRegionPolygon2PolyLine(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { 
        }

        internal override Action MapControlAction
        {
            get { return Action.CreatePolygon2PolyLine; }
        }

        internal override bool DatasetType(DatasetType datasetType)
        {
            // Every line and point dataset type returns false here.
            bool result = (SuperMap.Data.DatasetType.Region == datasetType || SuperMap.Data.DatasetType.CAD == datasetType);

            return result; 
        }
    }
}
