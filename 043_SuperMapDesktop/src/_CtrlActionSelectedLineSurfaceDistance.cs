/*
 * Measures the surface distance of selected line objects over the first visible grid layer of the
 * active map window. It writes the total length, or a failure message, to the output window. If
 * lines are already selected, Run measures them at once. Otherwise it switches the map to
 * selection mode, shows a cursor tip and waits for a right click, after which the click handler
 * reads the new selection and runs the same measurement. The measure helper, the selection array
 * and the saved track mode are kept in fields, so the handler can use them after Run has returned.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Analyst.SpatialAnalyst;
    using SuperMap.Data;
    using SuperMap.Desktop.Properties;
    using SuperMap.Desktop.UI;
    using SuperMap.Mapping;
    using SuperMap.UI;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class _CtrlActionSelectedLineSurfaceDistance : CtrlAction
    {
        /// <summary>
        /// This helper is created anew on each Run and filters selections down to line objects.
        /// </summary>
        private SuperMap.Desktop._SurfaceMeasure m_surfaceMeasure;
        private UserTipsControl m_userTips;
        /// <summary>
        /// Holds the selections being measured. They are replaced by the helper's filtered result
        /// before measuring.
        /// </summary>
        private SuperMap.Mapping.Selection[] m_selections;
        /// <summary>
        /// Holds the map control's track mode as it was when Run started, so it can be restored
        /// after the right click.
        /// </summary>
        private SuperMap.UI.TrackMode m_TraceMode;

        public _CtrlActionSelectedLineSurfaceDistance()
        {
        }

        public _CtrlActionSelectedLineSurfaceDistance(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SurfaceDistance);
                IFormMap activeForm = Application.ActiveForm as IFormMap;
                if (activeForm != null)
                {
                    this.m_surfaceMeasure = new _SurfaceMeasure();
                    this.m_selections = activeForm.MapControl.Map.FindSelection(true);
                    // The mode is saved before either branch changes it, so the click handler can
                    // put it back.
                    this.m_TraceMode = activeForm.MapControl.TrackMode;
                    if ((this.m_selections != null) && (this.m_selections.Length > 0))
                    {
                        // The helper is asked to keep only line-typed selections. A null or empty
                        // result means nothing usable is selected.
                        this.m_selections = this.m_surfaceMeasure.InitializeSurfaceMeasureRecordsetElements(this.m_selections, new List<DatasetType> { DatasetType.Line }, activeForm.MapControl);
                        if ((this.m_selections != null) && (this.m_selections.Length > 0))
                        {
                            this.SurfaceDistance();
                        }
                        else
                        {
                            // When the current selection holds no lines, every layer's selection
                            // is cleared, so the user starts picking from nothing.
                            List<Layer> layers = CommonToolkit.MapWrap.GetLayers(activeForm.MapControl.Map);
                            foreach (Layer layer in layers)
                            {
                                if (layer.Selection != null)
                                {
                                    layer.Selection.Clear();
                                }
                            }
                            activeForm.MapControl.Action = SuperMap.UI.Action.Select2;
                            activeForm.MapControl.TrackMode = SuperMap.UI.TrackMode.Track;
                            activeForm.MapControl.Map.TrackingLayer.Clear();
                            // Removing the handler before adding it keeps a single subscription if
                            // Run is invoked again before a right click.
                            activeForm.MapControl.MouseClick -= new MouseEventHandler(this.MapControl_MouseClick);
                            activeForm.MapControl.MouseClick += new MouseEventHandler(this.MapControl_MouseClick);
                            // The tip follows the cursor and asks the user to pick a line. The
                            // right-click handler closes it.
                            this.m_userTips = new UserTipsControl(activeForm.MapControl);
                            this.m_userTips.Text = SpatialAnalystResources.String_SelectLine;
                            this.m_userTips.ShowToCursor();
                        }
                    }
                    else
                    {
                        // Nothing is selected at all, so the map is put into the same picking
                        // state as in the branch above.
                        activeForm.MapControl.Action = SuperMap.UI.Action.Select2;
                        activeForm.MapControl.TrackMode = SuperMap.UI.TrackMode.Track;
                        activeForm.MapControl.Map.TrackingLayer.Clear();
                        activeForm.MapControl.MouseClick -= new MouseEventHandler(this.MapControl_MouseClick);
                        activeForm.MapControl.MouseClick += new MouseEventHandler(this.MapControl_MouseClick);
                        this.m_userTips = new UserTipsControl(activeForm.MapControl);
                        this.m_userTips.Text = SpatialAnalystResources.String_SelectLine;
                        this.m_userTips.ShowToCursor();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Only a right click finishes picking, and left clicks are left to the map's select
        /// action. On a right click the handler closes the tip, filters the selection to lines and
        /// measures it if it is not empty. It then unsubscribes and restores the saved track mode,
        /// whether or not anything was measured.
        /// </summary>
        private void MapControl_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                SuperMap.UI.MapControl control = sender as SuperMap.UI.MapControl;
                if (e.Button == MouseButtons.Right)
                {
                    this.m_userTips.Close();
                    this.m_selections = control.Map.FindSelection(true);
                    if ((this.m_selections != null) && (this.m_selections.Length > 0))
                    {
                        // Unlike Run, this path does not test the filtered result again.
                        // SurfaceDistance tests the array itself and skips a null or empty one.
                        this.m_selections = this.m_surfaceMeasure.InitializeSurfaceMeasureRecordsetElements(this.m_selections, new List<DatasetType> { DatasetType.Line }, control);
                        this.SurfaceDistance();
                    }
                    control.MouseClick -= new MouseEventHandler(this.MapControl_MouseClick);
                    control.TrackMode = this.m_TraceMode;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Fatal);
            }
        }

        /// <summary>
        /// Merges every part of every selected line into one GeoLine and measures it over the grid
        /// in a single call. The result is rounded to four decimals, so 1234.567891 becomes
        /// 1234.5679. A result of zero or less is reported as a failure.
        /// </summary>
        private void SurfaceDistance()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SurfaceDistance);
                IFormMap activeForm = Application.ActiveForm as IFormMap;
                if ((this.m_selections != null) && (this.m_selections.Length > 0))
                {
                    DatasetGrid dataset = null;
                    string info = string.Empty;
                    string distanceUnitName = string.Empty;
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(activeForm.MapControl.Map);
                    // The grid used is the first visible grid layer in the map's layer order.
                    foreach (Layer layer in layers)
                    {
                        if ((layer.Dataset is DatasetGrid) && layer.IsVisible)
                        {
                            dataset = layer.Dataset as DatasetGrid;
                            break;
                        }
                    }
                    // Parts from every selected record are gathered here, so several lines are
                    // measured as one multi-part line.
                    GeoLine line = new GeoLine();
                    for (int j = 0; j < this.m_selections.Length; j++)
                    {
                        Recordset recordset = this.m_selections[j].ToRecordset();
                        GeoLine selectedLine = new GeoLine();
                        // Each selection's recordset is walked from its first record and disposed
                        // after the walk. Each geometry is disposed once its parts have been
                        // added.
                        recordset.MoveFirst();
                        while (!recordset.IsEOF)
                        {
                            selectedLine = recordset.GetGeometry() as GeoLine;
                            for (int k = 0; k < selectedLine.PartCount; k++)
                            {
                                line.AddPart(selectedLine[k]);
                            }
                            selectedLine.Dispose();
                            recordset.MoveNext();
                        }
                        recordset.Dispose();
                    }
                    // Every coordinate system except non-earth reports in meters. A non-earth
                    // system uses its own coordinate unit.
                    Unit meter = Unit.Meter;
                    if (dataset.PrjCoordSys.Type == PrjCoordSysType.NonEarth)
                    {
                        meter = dataset.PrjCoordSys.CoordUnit;
                    }
                    distanceUnitName = CommonToolkit.UnitWrap.GetDistanceUnitName(meter);
                    double surfaceDistance = Math.Round(CalculationTerrain.ComputeSurfaceDistance(dataset, line), 4);
                    // Only a positive distance counts as success. The message joins the
                    // total-length label, the rounded number and the unit name.
                    if (surfaceDistance > 0.0)
                    {
                        info = SpatialAnalystResources.String_TotalLength + surfaceDistance.ToString() + distanceUnitName;
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SurfaceDistance);
                    }
                    else
                    {
                        info = SpatialAnalystResources.String_SurfaceMeasure_Failed;
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.SurfaceDistance);
                    }
                    line.Dispose();
                    Application.ActiveApplication.Output.Output(info);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Fatal, FunctionID.SurfaceDistance);
            }
        }

        /// <summary>
        /// The command is enabled only when the active window is a map with at least one visible
        /// grid layer, the same kind of layer SurfaceDistance measures against. An exception is
        /// reported and leaves the command disabled.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap activeForm = Application.ActiveForm as IFormMap;
                if (activeForm != null)
                {
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(activeForm.MapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        if ((layer.Dataset is DatasetGrid) && layer.IsVisible)
                        {
                            enable = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Fatal, FunctionID.SurfaceAnalyst);
            }
            return enable;
        }

        /// <summary>
        /// The command never shows a checked state, even while it waits for the right click.
        /// </summary>
        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
