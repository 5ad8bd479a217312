/*
 * Draw action for cardinal-curve lines: it gives the map control the DrawLineCardinal action and
 * tells the _CtrlActionBaseDraw base which dataset types it accepts.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.UI.Controls;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLineCardinal : _CtrlActionBaseDraw
    {
        public _CtrlActionLineCardinal()
        {
        }

        public _CtrlActionLineCardinal(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        internal override SuperMap.UI.Action MapControlAction
        {
            get { return SuperMap.UI.Action.DrawLineCardinal; }
        }

        internal override bool DatasetType(DatasetType datasetType)
        {
            // Only line-type datasets (Line, LineM and LineZ) and CAD datasets accept a cardinal
            // line; Region and point datasets return false.
            bool breturn = (SuperMap.Data.DatasetType.Line == datasetType ||
                SuperMap.Data.DatasetType.LineM == datasetType ||
                SuperMap.Data.DatasetType.CAD == datasetType ||
                SuperMap.Data.DatasetType.LineZ == datasetType);
            return breturn;
        }
    }
}
