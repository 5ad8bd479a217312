/*
 * Ribbon button that opens the geometry intersection dialog for the objects selected in the active
 * map form. It picks the result dataset type from the selection and takes its enabled state from
 * the form's union-enable flag.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Core;
using SuperMap.Desktop.Core.Ribbon;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionIntersect : CtrlAction
    {
        public _CtrlActionIntersect(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                // 交集运算
                DatasetType type = DatasetType.CAD;
                // With exactly one selected geometry type, the two numeric codes and GeoRegion3D
                // give Region3D and any other type gives Region; an empty or mixed selection keeps
                // CAD.
                if (formMap.EditState.SelectedGeometryTypes.Count == 1)
                {
                    if ((int)formMap.EditState.SelectedGeometryTypes[0] == 1210 ||
                        (int)formMap.EditState.SelectedGeometryTypes[0] == 1209 ||
                        formMap.EditState.SelectedGeometryTypes[0] == GeometryType.GeoRegion3D)
                    {
                        type = DatasetType.Region3D;
                    }
                    else
                    {
                        type = DatasetType.Region;
                    }
                }
                _FormGeometryOperationUnis frm = new _FormGeometryOperationUnis(formMap, _FormGeometryOperationBase._OperationType.Intersect, type);
                frm.ShowDialog();
                // Usage is recorded only after the modal dialog closes without an exception.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Intersection);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            if (Application.ActiveForm is FormMap)
            {
                // Intersection shares the union operation's enable flag.
                enable = (Application.ActiveForm as FormMap).EditState.IsUnionEnable;
            }
            return enable;
        }
    }
}
