/*
 * Pie drawing tool: supplies the CreatePie map action and the dataset types for which the base
 * drawing action enables it.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Toggling, event handling and precision drawing all come from the base class; this class only
    /// answers which action and which dataset types.
    /// </summary>
    class _CtrlActionRegionPie : _CtrlActionBaseDraw
    {
        public _CtrlActionRegionPie()
            : base()
        {
        }

        public _CtrlActionRegionPie(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        internal override Action MapControlAction
        {
            get
            {
                // The pie tool uses CreatePie. Line datasets are accepted as well
                // as regions.
                return Action.CreatePie;
            }
        }

        internal override bool DatasetType(DatasetType datasetType)
        {
            // Enabled for Region, RegionZ, Line, LineM, LineZ and CAD datasets; any other type
            // leaves the button disabled.
            bool enable = (SuperMap.Data.DatasetType.Region == datasetType) ||
                          (SuperMap.Data.DatasetType.Line == datasetType) || (SuperMap.Data.DatasetType.LineM == datasetType) || (SuperMap.Data.DatasetType.RegionZ == datasetType) ||
                          (SuperMap.Data.DatasetType.CAD == datasetType) || (SuperMap.Data.DatasetType.LineZ == datasetType);
            return enable;
        }
    }
}
