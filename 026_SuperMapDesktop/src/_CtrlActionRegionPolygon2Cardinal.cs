/*
 * Drawing tool that supplies the CreatePolygon2Sweep map action to the base drawing action.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    class _CtrlActionRegionPolygon2Cardinal : _CtrlActionBaseDraw
    {
        public _CtrlActionRegionPolygon2Cardinal()
            : base()
        {
        }

        public _CtrlActionRegionPolygon2Cardinal(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        internal override Action MapControlAction
        {
            get
            {
                return Action.CreatePolygon2Sweep;
            }
        }

        internal override bool DatasetType(DatasetType datasetType)
        {
            // Only Region and CAD datasets enable this tool, unlike the pie tool, which also
            // accepts line types.
            return (SuperMap.Data.DatasetType.Region == datasetType) || (SuperMap.Data.DatasetType.CAD == datasetType);
        }
    }
}
