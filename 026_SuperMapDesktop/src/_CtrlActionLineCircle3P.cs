/*
 * Binds the map control's three-point circle creation action to the shared drawing command base,
 * and limits the targets to Line, LineM and CAD datasets.
 */
using System;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    class _CtrlActionLineCircle3P : _CtrlActionBaseDraw
    {
        public _CtrlActionLineCircle3P()
        {
        }

        public _CtrlActionLineCircle3P(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }


        internal override Action MapControlAction
        {
            get { return Action.CreateLineCircle3P; }
        }

        internal override bool DatasetType(DatasetType datasetType)
        {
            // Line3D is rejected here, while the cardinal-curve command accepts it.
            bool result = (SuperMap.Data.DatasetType.Line == datasetType || SuperMap.Data.DatasetType.LineM == datasetType || SuperMap.Data.DatasetType.CAD == datasetType);

            return result;
        }

    }
}
