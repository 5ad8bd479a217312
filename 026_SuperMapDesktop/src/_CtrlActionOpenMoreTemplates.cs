/*
 * Opens the text style manager dialog. With features selected on the active map, it seeds the
 * dialog with the style of a selected text. On OK, it writes the chosen style onto every selected
 * text geometry as one batch of undoable edits and redraws the map. Without a selection, the
 * dialog is shown for the map alone and its result is not applied. GetCurrrentStyle walks the
 * selection's recordsets to find the seed style.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionOpenMoreTemplates : _CtrlActionTextTemplate
    {
        public _CtrlActionOpenMoreTemplates(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MoreTemplateText);
            Recordset recordset = null;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // Null when there is no map form, so the later length check covers both a missing
                // map and an empty selection.
                Selection[] selections = (formMap != null && formMap.MapControl != null) ? formMap.MapControl.Map.FindSelection(true) : null;

                if (formMap != null && formMap.MapControl != null)
                {
                    _FormTextStyleManager formTextStyleManager = new _FormTextStyleManager();

                    if (selections != null && selections.Length > 0)
                    {
                        // Can be null when no selected geometry is text.
                        SuperMap.Data.TextStyle style = this.GetCurrrentStyle(formMap);

                        formTextStyleManager.MapControl = formMap.MapControl;
                        formTextStyleManager.TextStyle = style;

                        if (formTextStyleManager.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            style = formTextStyleManager.TextStyle;
                            // BatchBegin and BatchEnd group every modification below into one
                            // batch in the map's edit history.
                            formMap.MapControl.EditHistory.BatchBegin();
                            foreach (Selection selection in selections)
                            {
                                recordset = selection.ToRecordset();
                                // Every record of every selection is visited. Geometries that are
                                // not text are only disposed and skipped.
                                recordset.MoveFirst();
                                while (!recordset.IsEOF)
                                {
                                    recordset.Edit();
                                    Geometry geometry = recordset.GetGeometry();
                                    if (geometry.Type == GeometryType.GeoText)
                                    {
                                        GeoText geoText = geometry as GeoText;
                                        // The record is logged in the edit history before its
                                        // geometry is replaced, so the history holds the state
                                        // before the new style.
                                        formMap.MapControl.EditHistory.Add(EditType.Modify, recordset, true);
                                        geoText.TextStyle = style;
                                        recordset.Edit();
                                        recordset.SetGeometry(geometry);
                                        // Update commits the restyled geometry before the cursor
                                        // moves on. The geometry object is disposed in both
                                        // branches.
                                        recordset.Update();
                                        recordset.MoveNext();
                                        geometry.Dispose();
                                    }
                                    else
                                    {
                                        geometry.Dispose();
                                        recordset.MoveNext();
                                    }
                                }
                            }
                            formMap.MapControl.EditHistory.BatchEnd();
                            formMap.MapControl.Map.Refresh();
                        }
                    }
                    else
                    {
                        formTextStyleManager.MapControl = formMap.MapControl;
                        // The dialog result is not read here, so nothing is written to the map.
                        formTextStyleManager.ShowDialog();
                    }
                    formTextStyleManager.Dispose();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MoreTemplateText);
            }
            // Runs after the catch, so the last recordset opened is disposed whether or not an
            // error occurred.
            if (recordset != null)
            {
                recordset.Dispose();
                recordset = null;
            }
        }

        /// <summary>
        /// Returns a TextStyle built from a selected text's style, or null when nothing selected is
        /// text or an error is swallowed. The break leaves only the record loop, so when several
        /// selections hold text, the style comes from the first text of the last such selection.
        /// </summary>
        private SuperMap.Data.TextStyle GetCurrrentStyle(IFormMap formMap)
        {
            SuperMap.Data.TextStyle style = null;
            Recordset recordset = null;
            try
            {
                Selection[] selections = formMap.MapControl.Map.FindSelection(true);
                if (selections != null && selections.Length > 0)
                {
                    foreach (Selection selection in selections)
                    {
                        recordset = selection.ToRecordset();
                        recordset.MoveFirst();
                        while (!recordset.IsEOF)
                        {
                            Geometry geometry = recordset.GetGeometry();
                            if (geometry.Type == GeometryType.GeoText)
                            {
                                // The style is taken through the TextStyle constructor before the
                                // geometry is disposed.
                                style = new SuperMap.Data.TextStyle((geometry as GeoText).TextStyle);
                                geometry.Dispose();
                                break;
                            }
                            else
                            {
                                geometry.Dispose();
                                recordset.MoveNext();
                            }
                        }
                    }
                }
            }
            catch
            {

            }

            if (recordset != null)
            {
                recordset.Dispose();
                recordset = null;
            }
            return style;
        }
    }
}
