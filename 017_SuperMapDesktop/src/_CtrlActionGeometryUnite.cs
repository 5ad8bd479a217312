/*
 * Merges the selected features of the active editable line, region or text layer into one
 * multi-part feature. Run copies the selection into a recordset and takes the first record's
 * geometry as the target. UniteGeometry appends every part of the remaining geometries to that
 * target in place. The selected records are then deleted and the enlarged geometry is added back
 * as one new record. Enable offers the command only when more than one feature of those three
 * dataset types is selected, and any failure in Run is written to the output window as a stack
 * trace.
 */
using System;
using System.Collections.Generic;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 对象合并
    /// </summary>
    internal class _CtrlActionGeometryUnite : CtrlAction
    {
        public _CtrlActionGeometryUnite()
		{
		}

        public override void Run()
        {
            try
            {
                // If the active form is not a map form, formMap is null; the exception that
                // follows lands in the outer catch and is only logged.
                IFormMap formMap = Application.ActiveForm as IFormMap;
                Layer layer = formMap.MapControl.ActiveEditableLayer;
                // Run accepts a single selected record even though Enable needs two; with one
                // record the list stays empty and that feature is deleted and re-added with the
                // same geometry.
                if (layer.Selection != null && layer.Selection.Count > 0)
                {
                    Recordset editableRecord = layer.Selection.ToRecordset();
                    try
                    {
                        List<Geometry> geometries = new List<Geometry>();
                        // The recordset starts on its first record, so this read fixes the merge
                        // target before the cursor moves on.
                        Geometry fristGeometry = editableRecord.GetGeometry();
                        editableRecord.MoveNext();
                        while (!editableRecord.IsEOF)
                        {
                            geometries.Add(editableRecord.GetGeometry());
                            editableRecord.MoveNext();
                        }
                        // Parts are appended to fristGeometry in place; any error inside is logged
                        // there and rethrown, so deletion below is skipped.
                        UniteGeometry(fristGeometry, geometries, layer);

                        // Deleting and committing first, then adding and committing the merged
                        // shape, replaces the selection with one record; three selected regions
                        // with 1, 2 and 1 parts become one 4-part region.
                        editableRecord.DeleteAll();
                        editableRecord.Update();

                        editableRecord.AddNew(fristGeometry);
                        editableRecord.Update();
                    }
                    finally
                    {
                        // The recordset is released whether the merge, delete or add succeeded or
                        // threw.
                        CommonToolkit.ReleaseRecordset(ref editableRecord);
                    }
                }
                // The map is refreshed even when nothing was selected.
                formMap.MapControl.Map.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Only fristGeometry is changed; the other geometries are read. A dataset type outside the
        /// three cases leaves the target as it was.
        /// </summary>
        private void UniteGeometry(Geometry fristGeometry, List<Geometry> otherGeometry, Layer layer)
        {
            try
            {
                // The case is picked from the layer's dataset type, not from each geometry; an
                // item that fails its as cast becomes null and throws at PartCount.
                switch (layer.Dataset.Type)
                {
                    case DatasetType.Line:
                        GeoLine GlineFrist = fristGeometry as GeoLine;
                        foreach (Geometry geo in otherGeometry)
                        {
                            GeoLine Gline = geo as GeoLine;
                            // Each part of a multi-part source is copied on its own, so a two-part
                            // line adds two parts to the target.
                            for (int j = 0; j < Gline.PartCount; j++)
                            {
                                GlineFrist.AddPart(Gline[j]);
                            }
                        }
                        break;
                    case DatasetType.Region:
                        GeoRegion GregionFrist = fristGeometry as GeoRegion;
                        foreach (Geometry geo in otherGeometry)
                        {
                            GeoRegion Gregion = geo as GeoRegion;
                            for (int j = 0; j < Gregion.PartCount; j++)
                            {
                                GregionFrist.AddPart(Gregion[j]);
                            }
                        }
                        break;
                    case DatasetType.Text:
                        GeoText GtextFrist = fristGeometry as GeoText;
                        foreach (Geometry geo in otherGeometry)
                        {
                            GeoText Gtext = geo as GeoText;
                            for (int j = 0; j < Gtext.PartCount; j++)
                            {
                                GtextFrist.AddPart(Gtext[j]);
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                throw;
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    Layer layer = formMap.MapControl.ActiveEditableLayer;
                    // Needs a map form and at least two selected features; a null layer throws and
                    // the empty catch leaves the result false.
                    if (layer.Selection != null && layer.Selection.Count > 1)
                    {
                        if (layer.Dataset.Type == DatasetType.Text || layer.Dataset.Type == DatasetType.Region || layer.Dataset.Type == DatasetType.Line)
                        {
                            enable = true;
                        }
                    }

                }
            }
            catch
            {
            }
            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            // The command is a plain button and never shows as checked.
            return System.Windows.Forms.CheckState.Unchecked;
        } 
    }
}
