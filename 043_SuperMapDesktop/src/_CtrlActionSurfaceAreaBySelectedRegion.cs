/*
 * Measures the 3D surface area of a grid over the region objects selected in the active map. Run
 * first tries the regions already selected. If none of them qualifies, it clears every selection,
 * puts the map into select mode and waits for a right click, which MapControl_MouseClick handles
 * by re-reading the selection and restoring the saved action and track mode. SurfaceArea merges
 * every selected region into one GeoRegion, measures it against the first visible grid layer and
 * writes the total and its unit to the output window. The fields carry the measurer, the selection
 * and the saved map state from Run to the click handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 面域统计
    /// </summary>
    internal class _CtrlActionSurfaceAreaBySelectedRegion : SuperMap.Desktop.CtrlAction
    {
        /// <summary>
        /// Tip shown at the cursor while the user picks regions. It is created only in the
        /// interactive branches of Run and closed on the right click.
        /// </summary>
        private UserTipsControl m_userTips;
        /// <summary>
        /// Created anew on each Run. The click handler reuses it to filter the selection picked by
        /// the user.
        /// </summary>
        private _SurfaceMeasure m_surfaceMeasure;
        private Selection[] m_selections;
        /// <summary>
        /// Track mode and action saved when Run starts, so the right-click handler can restore the
        /// map's state after the pick.
        /// </summary>
        private TrackMode m_trackMode;
        private SuperMap.UI.Action m_action;

        public _CtrlActionSurfaceAreaBySelectedRegion()
        { }

        public _CtrlActionSurfaceAreaBySelectedRegion(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DEMSurfaceArea);
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    m_surfaceMeasure = new _SurfaceMeasure();
                    m_selections = formMap.MapControl.Map.FindSelection(true);
                    m_trackMode = formMap.MapControl.TrackMode;
                    m_action = formMap.MapControl.Action;
                    if (m_selections != null && m_selections.Length > 0)
                    {
                        if (m_selections != null && m_selections.Length > 0)
                        {
                            // Passes a list that holds only DatasetType.Region. The returned array
                            // replaces m_selections, and a null or empty result sends control to
                            // the manual-selection branch below.
                            m_selections = m_surfaceMeasure.InitializeSurfaceMeasureRecordsetElements(m_selections, new List<DatasetType> { DatasetType.Region }, formMap.MapControl);
                        }

                        if (m_selections != null && m_selections.Length > 0)
                        {
                            this.SurfaceArea();
                        }
                        else
                        {
                            // Clearing every layer's selection first means the later right click
                            // reads only the regions picked now, not the ones just rejected.
                            List<Layer> visibleLayers2 = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                            //清空选择
                            foreach (Layer layer in visibleLayers2)
                            {
                                if (layer.Selection != null)
                                {
                                    layer.Selection.Clear();
                                }
                            }

                            //如果选择集中没有面数据，则使用户自己选择，单击右键结束选择
                            formMap.MapControl.Action = SuperMap.UI.Action.Select;
                            formMap.MapControl.TrackMode = TrackMode.Track;
                            formMap.MapControl.Map.TrackingLayer.Clear();
                            // The handler is removed before it is added, so repeated Runs on this
                            // instance before a right click keep a single subscription. Without
                            // this, each click would trigger the measurement once per extra
                            // subscription.
                            formMap.MapControl.MouseClick -= new MouseEventHandler(this.MapControl_MouseClick);
                            formMap.MapControl.MouseClick += new MouseEventHandler(this.MapControl_MouseClick);                            
                            //提示用户
                            this.m_userTips = new UserTipsControl(formMap.MapControl);
                            this.m_userTips.Text = SpatialAnalystResources.String_SelectRegion;

                            this.m_userTips.ShowToCursor();
                        }
                    }
                    else
                    {
                        //如果选择集中没有面数据，则使用户自己选择，单击右键结束选择
                        formMap.MapControl.Action = SuperMap.UI.Action.Select;
                        formMap.MapControl.TrackMode = TrackMode.Track;
                        formMap.MapControl.Map.TrackingLayer.Clear();
                        formMap.MapControl.MouseClick -= new MouseEventHandler(this.MapControl_MouseClick);
                        formMap.MapControl.MouseClick += new MouseEventHandler(this.MapControl_MouseClick);
                        //提示用户
                        this.m_userTips = new UserTipsControl(formMap.MapControl);
                        this.m_userTips.Text = SpatialAnalystResources.String_SelectRegion;

                        this.m_userTips.ShowToCursor();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Left clicks are left to the map's Select action so the user can build a selection. Only
        /// a right click closes the tip, measures whatever is then selected, unsubscribes and
        /// restores the saved track mode and action. The restore happens even when nothing was
        /// selected. If an exception is thrown before the restore, the handler stays attached and
        /// the exception is only logged.
        /// </summary>
        private void MapControl_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                MapControl mapControl = sender as MapControl;
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    this.m_userTips.Close();
                    //跟踪层绘制的几何对象，需要重置选择集中的记录集
                    m_selections = mapControl.Map.FindSelection(true);
                    if (m_selections != null && m_selections.Length > 0)
                    {
                        m_selections = m_surfaceMeasure.InitializeSurfaceMeasureRecordsetElements(m_selections, new List<DatasetType> { DatasetType.Region }, mapControl);
                        this.SurfaceArea();
                    }

                    mapControl.MouseClick -= new MouseEventHandler(this.MapControl_MouseClick);
                    mapControl.TrackMode = m_trackMode;
                    mapControl.Action = m_action;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Every part of every region record in every selection is appended to a single GeoRegion,
        /// which is measured in one call. For example, two selected regions with 1 and 3 parts give
        /// one 4-part region.
        /// </summary>
        private void SurfaceArea()
        {
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DEMSurfaceArea);
            IFormMap formMap = Application.ActiveForm as IFormMap;
            try
            {
                string msg = string.Empty;
                string unit = string.Empty;
                DatasetGrid dataset = null;

                // The grid is the first visible DatasetGrid layer in the order GetLayers returns.
                // Any later grid layers are ignored.
                List<Layer> visibleLayers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                foreach (Layer layer in visibleLayers)
                {
                    if (layer.Dataset is DatasetGrid && layer.IsVisible)
                    {
                        dataset = layer.Dataset as DatasetGrid;
                        break;
                    }
                }

                if (m_selections != null && m_selections.Length > 0)
                {
                    GeoRegion region = new GeoRegion();
                    for (int j = 0; j < m_selections.Length; j++)
                    {
                        Recordset recordset = m_selections[j].ToRecordset();
                        GeoRegion geoRegion = new GeoRegion();
                        // Each selection becomes a recordset that is walked from the first record
                        // to EOF. Each geometry is disposed after its parts are copied, and each
                        // recordset is disposed after its walk.
                        recordset.MoveFirst();
                        while (!recordset.IsEOF)
                        {
                            geoRegion = recordset.GetGeometry() as GeoRegion;
                            for (int i = 0; i < geoRegion.PartCount; i++)
                            {
                                region.AddPart(geoRegion[i]);
                            }
                            geoRegion.Dispose();
                            recordset.MoveNext();
                        }
                        recordset.Dispose();
                    }

                    // The area unit defaults to meters. Only a NonEarth projection uses the grid's
                    // own coordinate unit. The unit only labels the result, and the computed value
                    // is not converted.
                    Unit _unit = Unit.Meter;
                    if (dataset.PrjCoordSys.Type == PrjCoordSysType.NonEarth)
                    {
                        _unit = dataset.PrjCoordSys.CoordUnit;
                    }
                    unit = CommonToolkit.UnitWrap.GetAreaUnitName(_unit);

                    // A new setting with progress display switched on is assigned to the static
                    // AnalystSetting before each computation.
                    CalculationTerrain.AnalystSetting = new TerrainAnalystSetting { IsShowProgress = true };

                    // The result is rounded to four decimals, so 1234.567891 becomes 1234.5679. A
                    // rounded value of zero or less counts as failure, so an area below 0.00005 is
                    // reported as failed.
                    double result = Math.Round(CalculationTerrain.ComputeSurfaceArea(dataset, region), 4);
                    if (result > 0)
                    {
                        msg = SpatialAnalystResources.String_TotalArea + result.ToString() + unit;
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DEMSurfaceArea);
                    }
                    else
                    {
                        msg = SpatialAnalystResources.String_SurfaceMeasure_Failed;
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.DEMSurfaceArea);
                    }
                    region.Dispose();
                    // Each measurement writes one message: either the total with its unit name, or
                    // the failure text.
                    Application.ActiveApplication.Output.Output(msg);

                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are reported together with the function id, rather than as the bare
                // stack trace used elsewhere in this class.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DEMSurfaceArea);
            }
        }

        /// <summary>
        /// Enabled only when the active form is a map with at least one visible grid layer, the
        /// same test SurfaceArea uses to pick its grid.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;

            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    List<Layer> visibleLayers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                    foreach (Layer layer in visibleLayers)
                    {
                        if (layer.Dataset is DatasetGrid && layer.IsVisible)
                        {
                            enable = true;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception while scanning layers is logged and leaves the command disabled.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return enable;
        }

        public override CheckState Check()
        {
            // Returns unchecked every time, so the command never shows a checked state.
            return CheckState.Unchecked;
        }
    }
}
