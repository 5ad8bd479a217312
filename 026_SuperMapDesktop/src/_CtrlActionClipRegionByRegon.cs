/*
 * Splits the editable region objects of the active map with a region the user draws. StartEdit
 * puts the map control into polygon tracking and subscribes to Tracked, and EndEdit removes that
 * handler. Both defer to the base class for the shared edit-state wiring. When a polygon is
 * finished, each editable region layer is queried for the objects that intersect it. Each returned
 * object that Geometrist.SplitRegion can split is deleted and replaced by its two halves, and both
 * halves keep the original non-system field values.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.Core;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 用面分割面
    /// </summary>
    internal class _CtrlActionClipRegionByRegon : _CtrlActionGeometryEditBase
    {
        public _CtrlActionClipRegionByRegon()
            : base()
        {
        }

        public _CtrlActionClipRegionByRegon(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Reads the map form's edit state; false when the active form is not a FormMap.
        /// </summary>
        protected override bool EditEnable
        {
            get
            {
                bool enable = false;
                if (Application.ActiveForm is FormMap)
                {
                    enable = (Application.ActiveForm as FormMap).EditState.IsClipRegionByRegonEnable;
                }
                return enable;
            }
        }

        /// <summary>
        /// Ties this button to ClipRegionByRegion, which the base class compares against the form's
        /// edit action to decide checked state and whether to clear it.
        /// </summary>
        protected override EditStateAction EidtAction
        {
            get
            {
                return EditStateAction.ClipRegionByRegion;
            }
        }

        protected override void StartEdit()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                formMap.MapControl.Action = SuperMap.UI.Action.CreatePolygon;
                // The finished polygon is delivered through the Tracked event handled below.
                formMap.MapControl.TrackMode = TrackMode.Track;
                formMap.MapControl.Tracked += MapControl_Tracked;
                // The base call sets the form's edit action after the tracking setup, so the
                // button reads as checked only once polygon drawing is ready.
                base.StartEdit();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void EndEdit()
        {
            try
            {
                // The base class first restores Select2 and edit tracking; the Tracked handler is
                // removed afterwards, so later polygons no longer split anything.
                base.EndEdit();
                IFormMap formMap = Application.ActiveForm as IFormMap;
                formMap.MapControl.Tracked -= MapControl_Tracked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void MapControl_Tracked(object sender, TrackedEventArgs e)
        {
            Recordset sourceRecordset = null;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // If the tracked geometry is not a GeoRegion, geoRegion is null and is passed on
                // as the spatial query object.
                GeoRegion geoRegion = e.Geometry as GeoRegion;
                QueryParameter param = new QueryParameter();
                param.CursorType = CursorType.Static;
                param.SpatialQueryMode = SpatialQueryMode.Intersect;
                param.SpatialQueryObject = geoRegion;
                List<Layer> listLayers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                foreach (Layer layer in listLayers)
                {
                    // Only editable layers whose dataset is a Region are split; CAD and other
                    // types are left alone.
                    if (layer.IsEditable && layer.Dataset.Type == DatasetType.Region)
                    {
                        sourceRecordset = (layer.Dataset as DatasetVector).Query(param);
                        if (sourceRecordset != null)
                        {
                            SplitRegion(sourceRecordset, geoRegion);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Placed after the try block so it runs both on success and after a caught exception.
            CommonToolkit.ReleaseRecordset(ref sourceRecordset);
        }

        private void SplitRegion(Recordset recordset, GeoRegion region)
        {
            try
            {
                List<GeoRegion> splitRegions = new List<GeoRegion>();
                List<Dictionary<string, object>> splitValues = new List<Dictionary<string, object>>();

                // Only the unsplit branch calls MoveNext; after a successful split, the loop
                // continues from wherever Delete leaves the cursor.
                while (!recordset.IsEOF)
                {
                    GeoRegion sourceRegion = recordset.GetGeometry() as GeoRegion;
                    FieldInfos infos = recordset.GetFieldInfos();
                    object[] fieldValues = recordset.GetValues();
                    Dictionary<string, object> values = new Dictionary<string, object>();
                    for (int i = 0; i < fieldValues.Length; i++)
                    {
                        // System fields are skipped, so only user attribute values are copied onto
                        // the new halves.
                        if (!infos[i].IsSystemField)
                        {
                            values.Add(infos[i].Name, fieldValues[i]);

                        }
                    }
                    GeoRegion resultRegion1 = new GeoRegion();
                    GeoRegion resultRegion2 = new GeoRegion();
                    bool splitResult = Geometrist.SplitRegion(sourceRegion, region, resultRegion1, resultRegion2);
                    if (splitResult)
                    {
                        recordset.Delete();
                        splitRegions.Add(resultRegion1);
                        splitRegions.Add(resultRegion2);
                        splitValues.Add(values);
                        // Both halves share the same dictionary, and the value is added twice so
                        // that splitValues stays index-aligned with splitRegions; for example,
                        // three objects with two splittable ones give four regions and four value
                        // sets.
                        splitValues.Add(values);
                    }
                    else
                    {
                        recordset.MoveNext();
                    }
                }

                // The halves are added only after the scan, so the loop never visits them and
                // never tries to split them again.
                for (int i = 0; i < splitRegions.Count; i++)
                {
                    recordset.AddNew(splitRegions[i], splitValues[i]);
                    // Each new record is committed on its own before the next AddNew.
                    recordset.Update();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
