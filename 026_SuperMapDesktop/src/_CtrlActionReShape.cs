/*
 * Splits the one selected compound object in the active editable layer into its parts, each stored
 * as a new record. Run reads the first selected record, copies its non-system field values and
 * deletes it. It then adds one record per divided part, each carrying the copied values. The
 * delete and the additions share one edit-history batch, so they are undone together. Afterwards
 * the selection is cleared and the map redrawn; Enable defers to the map form's edit state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionReShape : CtrlAction
    {
        public _CtrlActionReShape()
            : base()
        { }
        public override void Run()
        {
            Recordset recordset = null;
            try
            {                
                IFormMap formMap = Application.ActiveForm as IFormMap;
                Geometry geo = null;
                GeoCompound geoCompund = new GeoCompound();
                SuperMap.Mapping.Layer layer = formMap.MapControl.ActiveEditableLayer;
                DatasetVector datasetVector = layer.Dataset as DatasetVector;
                recordset = datasetVector.GetRecordset(false, CursorType.Dynamic);
                recordset.SeekID(layer.Selection[0]);//只能对一个进行操作  
                geo = recordset.GetGeometry();
                // Attributes are keyed by field name and system fields are skipped, because AddNew
                // below takes this dictionary to fill each new record's user fields.
                Dictionary<string, object> save = new Dictionary<string, object>();
                FieldInfos ff = recordset.GetFieldInfos();
                object[] values = recordset.GetValues();
                for (int i = 0; i < values.Length; i++)
                {
                    if (!ff[i].IsSystemField)
                    {
                        save.Add(ff[i].Name, values[i]);
                    }
                }
                // The delete is logged before the record is removed, and BatchBegin/BatchEnd group
                // it with the later additions into a single undo step.
                formMap.MapControl.EditHistory.BatchBegin();
                formMap.MapControl.EditHistory.Add(EditType.Delete, recordset, true);  
                recordset.Delete();
                if (geo.Type == GeometryType.GeoCompound)
                {
                    geoCompund = geo as GeoCompound;
                    // Each part returned by Divide becomes its own record; for example, a compound
                    // of three parts yields three records sharing the same attribute values.
                    Geometry[] geometryS = geoCompund.Divide(true);
                    for (int i = 0; i < geometryS.Length; i++)
                    {
                        recordset.AddNew(geometryS[i], save);
                        recordset.Update();
                        //操作记录
                        formMap.MapControl.EditHistory.Add(EditType.AddNew, recordset, true);
                    }
                }
                formMap.MapControl.EditHistory.BatchEnd();
                geo.Dispose();
                geoCompund.Dispose();
                geo = null;

                // The selection still refers to the deleted record's ID, so it is cleared before
                // the redraw.
                layer.Selection.Clear();
                formMap.MapControl.Map.Refresh();
            }
            catch (System.Exception ex)
            {

                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            CommonToolkit.ReleaseRecordset(ref recordset);
        }

        public override bool Enable()
        {
            bool enable = false;
            if (Application.ActiveForm is FormMap)
            {
                enable = (Application.ActiveForm as FormMap).EditState.IsReshapeEnable;
            }
            return enable;
        }
    }
}
