/*
 * Opens the union dialog for the active map form, choosing the dataset type passed to it from the
 * types of the selected geometries; the button is enabled by the map's IsUnionEnable edit state.
 */
using System;
using System.Linq;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionUnion : CtrlAction
    {
        public _CtrlActionUnion(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                // CAD stays the choice whenever the selection holds zero or several geometry
                // types, e.g. a GeoRegion together with a GeoLine.
                DatasetType dataType = DatasetType.CAD;
                if (formMap.EditState.SelectedGeometryTypes.Count == 1)
                {
                    // With one type, the 3D circle, pie and region types give RegionZ and every
                    // other single type gives Region; a selection of plain GeoRegion objects thus
                    // unites into Region.
                    if (formMap.EditState.SelectedGeometryTypes[0] == GeometryType.GeoCircle3D ||
                        formMap.EditState.SelectedGeometryTypes[0] == GeometryType.GeoPie3D ||
                        formMap.EditState.SelectedGeometryTypes[0] == GeometryType.GeoRegion3D)
                    {
                        dataType = DatasetType.RegionZ;
                    }
                    else
                    {
                        dataType = DatasetType.Region;
                    }
                }
                _FormGeometryOperationUnis FormGeometryOperationUnis = new _FormGeometryOperationUnis(formMap, _FormGeometryOperationBase._OperationType.Union, dataType);
                FormGeometryOperationUnis.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            if (Application.ActiveForm is FormMap)
            {
                enable = (Application.ActiveForm as FormMap).EditState.IsUnionEnable;
            }
            return enable;
        }
    }
}
