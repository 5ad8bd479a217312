/*
 * Measures the surface length of the selected line objects over the first visible grid layer of
 * the active map and writes the result to the output window. Enable and Run share state. Enable
 * collects the map's selections, passes them through _SurfaceMeasure for the Line dataset type,
 * and stores them in m_selections. Run reads that field, so it uses whatever the last Enable call
 * left there. Run merges every part of every selected line into one GeoLine, chooses a unit from
 * the grid's coordinate system, and passes the grid and line to
 * CalculationTerrain.ComputeSurfaceDistance.
 */
using System;
using System.Collections.Generic;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Realspace.SpatialAnalyst;

namespace SuperMap.Desktop
{
    internal   class _CtrlActionSelectLineSurfaceDistance : CtrlAction
    {
        /// <summary>
        /// 面上长度量算对象
        /// </summary>
        _SurfaceMeasure m_surfaceMeasure;

        /// <summary>
        /// 地图中的选择集
        /// </summary>
        Selection[] m_selections;

        public _CtrlActionSelectLineSurfaceDistance()
        {

        }
        public _CtrlActionSelectLineSurfaceDistance(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }
        public override void Run()
        {
            try
            {
                string resultInformation = string.Empty;
                string unitInformation = string.Empty;
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // If the active form is not a map, formMap is null, and the catch below outputs
                // the resulting stack trace; otherwise the control switches to Select2 and the
                // tracking layer is cleared before measuring.
                formMap.MapControl.Action = SuperMap.UI.Action.Select2;

                formMap.MapControl.Map.TrackingLayer.Clear();
                DatasetGrid datasetGrid = null;
                List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                // Takes the first visible grid layer in the order GetLayers returns them; if there
                // is none, datasetGrid stays null.
                foreach (Layer layer in layers)
                {
                    if (layer.Dataset is DatasetGrid && layer.IsVisible == true)
                    {
                        datasetGrid = layer.Dataset as DatasetGrid;
                        break;
                    }
                }
                // If there are selections but no visible grid, failure is reported; if there are
                // no selections, neither branch runs and an empty string is output.
                if (m_selections != null && m_selections.Length > 0 && datasetGrid == null)
                {
                    resultInformation = SpatialAnalystResources.String_SurfaceMeasure_Failed;
                }
                else if (m_selections != null && m_selections.Length > 0)
                {
                    GeoLine geoline = new GeoLine();
                    if (m_selections != null && m_selections.Length > 0)
                    {
                        for (int index = 0; index < m_selections.Length; index++)
                        {
                            // Each part of each line in each selection is appended to one
                            // multi-part line, so the measured distance covers all selected lines
                            // together; every fetched geometry and recordset is disposed after its
                            // parts are copied.
                            Recordset recordset = m_selections[index].ToRecordset();
                            GeoLine selectLine = new GeoLine();
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                selectLine = recordset.GetGeometry() as GeoLine;
                                for (int i = 0; i < selectLine.PartCount; i++)
                                {
                                    geoline.AddPart(selectLine[i]);
                                }
                                selectLine.Dispose();
                                recordset.MoveNext();
                            }
                            recordset.Dispose();
                        }
                    }
                    // Meters is the default unit. Longitude/latitude grids keep meters and also
                    // output a z-factor warning naming the grid; non-earth grids use their own
                    // coordinate unit; other systems keep meters.
                    Unit units = Unit.Meter;
                    if(datasetGrid.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                    {
                        resultInformation = string.Format(SpatialAnalystResources.String_Warning_ZFactor, datasetGrid.Name);
                        Application.ActiveApplication.Output.Output(resultInformation);
                       
                    }
                    else if (datasetGrid.PrjCoordSys.Type == PrjCoordSysType.NonEarth)
                    { 
                        units = datasetGrid.PrjCoordSys.CoordUnit;
                    }
                    unitInformation = CommonToolkit.UnitWrap.GetDistanceUnitName(units);
                    // Rounded to 4 decimal places, e.g. 1234.56789 becomes 1234.5679.
                    double surfaceDistance = Math.Round(CalculationTerrain.ComputeSurfaceDistance(datasetGrid, geoline), 4);

                    // Zero or less, including a tiny value that rounds to 0, is reported as a
                    // failure instead of a length; this also replaces any warning text set above.
                    if (surfaceDistance > 0)
                    {
                        // The label, the number in default formatting and the unit name are joined
                        // directly.
                        resultInformation = SpatialAnalystResources.String_TotalLength + surfaceDistance.ToString() + unitInformation;
                    }
                    else
                    {
                        resultInformation = SpatialAnalystResources.String_SurfaceMeasure_Failed;
                    }
                    geoline.Dispose();
                }
                Application.ActiveApplication.Output.Output(resultInformation);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        public override bool Enable()
        {
            bool result = false;
            try
            {
                // formMap is read before the type test but is only dereferenced when there are
                // selections to narrow.
                IFormMap formMap = Application.ActiveForm as IFormMap;
                m_surfaceMeasure = new _SurfaceMeasure();
                if (Application.ActiveForm is IFormMap)
                {
                    // Only refreshed when the active form is a map; otherwise m_selections keeps
                    // the value from the previous call.
                    m_selections = (Application.ActiveForm as IFormMap).MapControl.Map.FindSelection(true);
                }
                if (m_selections != null && m_selections.Length > 0)
                {
                    // Replaces the selections with what _SurfaceMeasure returns for the Line type
                    // and this map control; the action is enabled only if that result is
                    // non-empty, and an exception leaves it disabled.
                    m_selections = m_surfaceMeasure.InitializeSurfaceMeasureRecordsetElements(m_selections, new List<DatasetType>() { DatasetType.Line }, formMap.MapControl);
                }
                if (m_selections != null && m_selections.Length > 0)
                {
                    result = true;
                }

            }
            catch
            {

            }
            return result;

        }

    }
}
