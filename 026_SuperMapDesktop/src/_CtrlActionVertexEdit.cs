/*
 * Toggles the map control between vertex editing and the Select2 action. The command is enabled
 * only when the active editable layer has exactly one selected object and that object is a 2D
 * line, a 3D line or a region. Check reports Checked while vertex editing is the current action.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    internal class _CtrlActionVertexEdit : CtrlAction
    {
        public _CtrlActionVertexEdit(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.GeometryVertexEdit);

                IFormMap map = Application.ActiveForm as IFormMap;
                // Running the command during vertex editing returns to Select2; from any other
                // action, it starts vertex editing.
                if (map.MapControl.Action == Action.VertexEdit)
                {
                    map.MapControl.Action = Action.Select2;
                }
                else
                {
                    map.MapControl.Action = Action.VertexEdit;
                }

                map.MapControl.Map.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,  FunctionID.GeometryVertexEdit);
            }
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {

                IFormMap map = Application.ActiveForm as IFormMap;
                Layer layer = map.MapControl.ActiveEditableLayer;

                // With exactly one selected object, the current record of the selection recordset
                // is that object.
                if (layer != null && layer.Selection.Count == 1)
                {
                    Recordset recordset = null;
                    try
                    {
                        recordset = layer.Selection.ToRecordset();

                        if (recordset != null)
                        {
                            Geometry geometry = recordset.GetGeometry();

                            if (geometry != null)
                            {
                                // Points, text and all other geometry types leave the command
                                // disabled.
                                if (geometry.Type == GeometryType.GeoLine
                                    || geometry.Type == GeometryType.GeoLine3D
                                    || geometry.Type == GeometryType.GeoRegion)
                                {
                                    enable = true;
                                }
                            }
                            // The geometry and the recordset are released whether or not the type
                            // matched, and any error leaves enable false.
                            CommonToolkit.ReleaseGeometry(ref geometry);
                        }
                    }
                    catch
                    {
                    }

                    CommonToolkit.ReleaseRecordset(ref recordset);
                }
            }
            catch
            {
            }

            return enable;
        }

        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;

            try
            {
                IFormMap map = Application.ActiveForm as IFormMap;

                // If the active form is not a map, this access throws; the catch swallows it and
                // Unchecked is returned.
                if (map.MapControl.Action == Action.VertexEdit)
                {
                    state = CheckState.Checked;
                }

                return state;
            }
            catch
            {
            }

            return state;
        }
    }
}
