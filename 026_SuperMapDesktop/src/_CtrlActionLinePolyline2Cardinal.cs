/*
 * Binds the map control's cardinal-curve creation action to the shared drawing command base, and
 * accepts Line, LineM, CAD and Line3D datasets as targets.
 */
using System;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    class _CtrlActionLinePolyline2Cardinal: _CtrlActionBaseDraw
    {
        public _CtrlActionLinePolyline2Cardinal()
        {
        }

        public _CtrlActionLinePolyline2Cardinal(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        internal override Action MapControlAction
        {
            get { return Action.CreateLine2Cardinal; }
        }

        internal override bool DatasetType(DatasetType datasetType)
        {
            // Region, point and network dataset types return false, so the command does not apply
            // to them.
            bool result = (SuperMap.Data.DatasetType.Line == datasetType || SuperMap.Data.DatasetType.LineM == datasetType 
                || SuperMap.Data.DatasetType.CAD == datasetType || SuperMap.Data.DatasetType.Line3D == datasetType);

            return result; 
        }
    }
}
