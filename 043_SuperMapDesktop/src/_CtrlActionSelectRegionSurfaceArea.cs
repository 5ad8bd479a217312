/*
 * Computes the 3D surface area of the regions selected on the active map, with the first visible
 * grid supplying the elevations. Enable does the selection work: it reads the map's selections,
 * filters them through _SurfaceMeasure down to region records and stores the result in
 * m_selections, enabling the button only when something remains. Run works from the m_selections
 * stored by the last Enable call, merges every part of every selected region into one GeoRegion
 * and passes it with the grid to CalculationTerrain.ComputeSurfaceArea. The rounded area with its
 * unit, or a failure message, goes to the output window.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Data;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SuperMap.Mapping;
    using SuperMap.Analyst.SpatialAnalyst;

    /// <summary>
    /// 量算选择区域的表面积量算
    /// </summary>
    internal class _CtrlActionSelectRegionSurfaceArea : CtrlAction
    {
        /// <summary>
        /// 表面积量算组件
        /// </summary>
        private _SurfaceMeasure m_surfaceMeasure;
        /// <summary>
        /// 选择集数组
        /// </summary>
        private Selection[] m_selections;
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public _CtrlActionSelectRegionSurfaceArea()
            : base()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">调用者</param>
        /// <param name="formClass">调用窗体</param>
        public _CtrlActionSelectRegionSurfaceArea(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 执行事件
        /// </summary>
        public override void Run()
        {
            try
            {
                IFormMap mapForm = Application.ActiveForm as IFormMap;
                mapForm.MapControl.Map.TrackingLayer.Clear();
                // The map is switched to vertex selection and its tracking layer cleared before
                // the measurement runs.
                mapForm.MapControl.Action = SuperMap.UI.Action.SelectVertex;

                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;

                // If no selections are stored, neither branch below runs and this empty text is
                // what gets written to the output.
                string meaResult = string.Empty;
                string unitName = string.Empty;

                DatasetGrid datasetGrid = null;
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(mapForm.MapControl.Map);
                foreach (Layer layer in layers)
                {
                    // The first visible grid layer supplies the elevations. If there is none,
                    // datasetGrid stays null and the measurement is reported as failed.
                    if (layer.Dataset is DatasetGrid && layer.IsVisible)
                    {
                        datasetGrid = layer.Dataset as DatasetGrid;
                        break;
                    }
                }

                // Selections with no visible grid cannot be measured, so the failure message is
                // reported.
                if (m_selections != null && m_selections.Length > 0 && datasetGrid == null)
                {
                    meaResult = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceMeasure_Failed;
                }
                else if (m_selections != null && m_selections.Length > 0)
                {
                    GeoRegion recordsetRegionUnion = new GeoRegion();
                    // Each selection is read through its own recordset, and every part of every
                    // region is appended, so multi-part regions contribute all their parts.
                    for (int i = 0; i < m_selections.Length; i++)
                    {
                        Recordset recordset = m_selections[i].ToRecordset();
                        GeoRegion geoRegion = new GeoRegion();
                        recordset.MoveFirst();
                        while (!recordset.IsEOF)
                        {
                            geoRegion = recordset.GetGeometry() as GeoRegion;

                            for (int k = 0; k < geoRegion.PartCount; k++)
                            {
                                recordsetRegionUnion.AddPart(geoRegion[k]);
                            }
                            // Each fetched geometry and each recordset is disposed once its parts
                            // have been copied into the merged region.
                            geoRegion.Dispose();
                            recordset.MoveNext();
                        }
                        recordset.Dispose();
                    }

                    // Projected grids keep square meters; a geographic grid also keeps meters but
                    // first reports a Z-factor warning naming the grid; a non-earth grid uses its
                    // own coordinate unit.
                    Unit unit = Unit.Meter;//平方米为默认值
                    if (datasetGrid.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                    {
                        meaResult = string.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_Warning_ZFactor, datasetGrid.Name);
                        Application.ActiveApplication.Output.Output(meaResult);
                    }
                    else if (datasetGrid.PrjCoordSys.Type == PrjCoordSysType.NonEarth)
                    {
                        unit = datasetGrid.PrjCoordSys.CoordUnit;
                    }
                    unitName = CommonToolkit.UnitWrap.GetAreaUnitName(unit);
                    CalculationTerrain.AnalystSetting = new TerrainAnalystSetting() { IsShowProgress = true };
                    // The area is rounded to four decimals, e.g. 1234.567891 becomes 1234.5679.
                    double dMeasure = Math.Round(CalculationTerrain.ComputeSurfaceArea(datasetGrid, recordsetRegionUnion), 4);

                    // A result of zero or less is reported as a failed measurement rather than as
                    // an area.
                    if (dMeasure > 0)
                    {
                        meaResult = SuperMap.Desktop.Properties.SpatialAnalystResources.String_TotalArea + dMeasure.ToString() + unitName;
                    }
                    else
                    {
                        meaResult = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceMeasure_Failed;
                    }
                    recordsetRegionUnion.Dispose();
                }

                Application.ActiveApplication.Output.Output(meaResult);
            }
            catch (Exception ex)
            {
                // Exceptions are logged as a stack trace, and the cursor reset below still runs
                // after the catch.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

            (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
        }

        /// <summary>
        /// 使能
        /// </summary>
        /// <returns>返回能否使能</returns>
        public override bool Enable()
        {
            bool bReturn = false;
            try
            {
                // A fresh _SurfaceMeasure is created on every Enable call, and its filtered result
                // replaces m_selections.
                m_surfaceMeasure = new _SurfaceMeasure();
                if (Application.ActiveForm is IFormMap)
                {
                    m_selections = (Application.ActiveForm as IFormMap).MapControl.Map.FindSelection(true);
                }

                if (m_selections != null && m_selections.Length > 0)
                {
                    // Only records from region datasets are kept, so a selection of only points or
                    // lines leaves nothing and the button disabled.
                    m_selections = m_surfaceMeasure.InitializeSurfaceMeasureRecordsetElements(m_selections, new List<DatasetType>() { DatasetType.Region }, (Application.ActiveForm as IFormMap).MapControl);
                }

                if (m_selections != null && m_selections.Length > 0)
                {
                    bReturn = true;
                }
            }
            catch
            {
            }

            return bReturn;
        }

        /// <summary>
        /// 检查
        /// </summary>
        /// <returns>返回checkstate</returns>
        public override CheckState Check()
        {
            // Always Unchecked because this is a one-shot command, not a toggle.
            CheckState checkstate = CheckState.Unchecked;
            return checkstate;
        }
    }
}
