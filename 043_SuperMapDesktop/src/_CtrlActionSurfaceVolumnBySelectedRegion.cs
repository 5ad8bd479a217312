/*
 * Measures the volume of a visible grid surface over region objects selected on the active map.
 * Run reads the map's selections and filters them to region records through a _SurfaceMeasure
 * helper. If no regions remain, it clears the selections, shows a cursor tip and waits for a
 * right-click that repeats the filtering. Both paths end in SurfaceVolumn, which merges the
 * regions into one GeoRegion, passes it and the first visible grid to a settings dialog, and
 * writes the volume or a failure message to the output. The fields carry state from Run to the
 * click handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSurfaceVolumnBySelectedRegion : CtrlAction
    {
        /// <summary>
        /// Created anew by each Run and reused by the click handler, so the handler depends on Run
        /// having run first.
        /// </summary>
        private _SurfaceMeasure m_surfaceMeasure;
        /// <summary>
        /// Assigned only on the waiting paths of Run and closed by the right-click that ends the
        /// wait.
        /// </summary>
        private UserTipsControl m_userTips;
        private Selection[] m_selections;
        /// <summary>
        /// Track mode the map had before Run switched it to Track; the right-click handler restores
        /// it.
        /// </summary>
        private TrackMode m_trackMode;

        public _CtrlActionSurfaceVolumnBySelectedRegion()
        {
        }

        public _CtrlActionSurfaceVolumnBySelectedRegion(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        #region 重载方法

        public override void Run()
        {
            try
            {
                SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.SpatialAnalysis_SurfaceVolume);
                IFormMap formMap = SuperMap.Desktop.Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    m_surfaceMeasure = new _SurfaceMeasure();
                    m_selections = formMap.MapControl.Map.FindSelection(true);
                    // Saved before the waiting paths overwrite TrackMode, so the original value
                    // can be restored later.
                    m_trackMode = formMap.MapControl.TrackMode;
                    if (m_selections != null && m_selections.Length > 0)
                    {
                        //显示选择体积时，必须选择需要画出的面（使用线、矩形、多边形、椭圆、任意形状等绘制方式）。如果当前的场景中没有选择面对象，请重新选择。
                        m_selections = m_surfaceMeasure.InitializeSurfaceMeasureRecordsetElements(m_selections, new List<DatasetType>() { DatasetType.Region }, formMap.MapControl);
                        // The filtered result is checked for both null and empty. If there are no
                        // region records, every layer's selection is cleared and the user is asked
                        // to select regions again.
                        if (m_selections != null && m_selections.Length > 0)
                        {
                            SurfaceVolumn();
                        }
                        else
                        {
                            List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                            foreach (Layer layer in layers)
                            {
                                if (layer.Selection != null)
                                {
                                    layer.Selection.Clear();
                                }
                            }
                            // Puts the map into panning and clears the tracking layer before
                            // waiting for the user's selection.
                            formMap.MapControl.Action = SuperMap.UI.Action.Pan;
                            formMap.MapControl.TrackMode = SuperMap.UI.TrackMode.Track;
                            formMap.MapControl.Map.TrackingLayer.Clear();
                            // The handler is removed before it is added so a repeated Run does not
                            // attach it twice; removing a handler that is not attached has no
                            // effect.
                            formMap.MapControl.MouseClick -= new MouseEventHandler(MapControl_MouseClick);
                            formMap.MapControl.MouseClick += new MouseEventHandler(MapControl_MouseClick);
                            m_userTips = new UserTipsControl(formMap.MapControl);
                            m_userTips.Text = SpatialAnalystResources.String_SelectRegion;
                            m_userTips.ShowToCursor();
                        }
                    }
                    else
                    {
                        // Same waiting setup as above, used when the map has no selection at all.
                        formMap.MapControl.Action = SuperMap.UI.Action.Pan;
                        formMap.MapControl.TrackMode = SuperMap.UI.TrackMode.Track;
                        formMap.MapControl.Map.TrackingLayer.Clear();
                        formMap.MapControl.MouseClick -= new MouseEventHandler(MapControl_MouseClick);
                        formMap.MapControl.MouseClick += new MouseEventHandler(MapControl_MouseClick);
                        m_userTips = new UserTipsControl(formMap.MapControl);
                        m_userTips.Text = SpatialAnalystResources.String_SelectRegion;
                        m_userTips.ShowToCursor();
                    }
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void MapControl_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                MapControl mapcontrol = sender as MapControl;
                // Only a right-click ends the wait; other buttons are ignored and the handler
                // stays attached.
                if (e.Button == MouseButtons.Right)
                {
                    m_userTips.Close();
                    // Selections are re-read at the moment of the right-click. If there are none,
                    // the handler still detaches and restores the track mode without measuring.
                    m_selections = mapcontrol.Map.FindSelection(true);
                    if (m_selections != null && m_selections.Length > 0)
                    {
                        // Unlike Run, the filtered result is not checked here; SurfaceVolumn
                        // itself skips measuring when it is null or empty.
                        m_selections = m_surfaceMeasure.InitializeSurfaceMeasureRecordsetElements(m_selections, new List<DatasetType>() { DatasetType.Region }, mapcontrol);
                        SurfaceVolumn();
                    }
                    // Detaching makes the wait one-shot; the next Run attaches the handler again.
                    mapcontrol.MouseClick -= new MouseEventHandler(MapControl_MouseClick);
                    mapcontrol.TrackMode = m_trackMode;
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SurfaceVolumn()
        {
            try
            {
                IFormMap formMap = SuperMap.Desktop.Application.ActiveForm as IFormMap;
                formMap.MapControl.Action = SuperMap.UI.Action.Pan;
                formMap.MapControl.Map.TrackingLayer.Clear();
                string meg = string.Empty;
                string unitName = string.Empty;
                DatasetGrid datasetGrid = null;
                // The first visible grid layer in GetLayers order is used. datasetGrid stays null
                // if none is visible, which is the same condition Enable tests.
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                foreach (Layer layer in layers)
                {
                    if (layer.Dataset is DatasetGrid && layer.IsVisible)
                    {
                        datasetGrid = layer.Dataset as DatasetGrid;
                        break;
                    }
                }
                if (m_selections != null && m_selections.Length > 0)
                {
                    // Parts from every record of every selection are added to one region. For
                    // example, two records with one and two parts give a three-part region.
                    GeoRegion baseRegion = new GeoRegion();
                    for (int i = 0; i < m_selections.Length; i++)
                    {
                        Recordset baseRecordset = m_selections[i].ToRecordset();
                        GeoRegion _GeoRegion = new GeoRegion();
                        // Each selection's recordset is walked from its first record to EOF, and
                        // the recordset is disposed afterwards.
                        baseRecordset.MoveFirst();
                        while (!baseRecordset.IsEOF)
                        {
                            _GeoRegion = baseRecordset.GetGeometry() as GeoRegion;
                            for (int j = 0; j < _GeoRegion.PartCount; j++)
                            {
                                baseRegion.AddPart(_GeoRegion[j]);
                            }
                            _GeoRegion.Dispose();
                            baseRecordset.MoveNext();
                        }
                        baseRecordset.Dispose();
                    }
                    _FormSurfaceVolumnSetting formSurfaceVolumnSetting = new _FormSurfaceVolumnSetting();
                    formSurfaceVolumnSetting.Region = baseRegion;
                    formSurfaceVolumnSetting.DatasetGrid = datasetGrid;
                    // The volume is read back from the dialog only when it closes with OK;
                    // otherwise nothing is written to the output.
                    if (formSurfaceVolumnSetting.ShowDialog() == DialogResult.OK)
                    {
                        SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionStart(SuperMap.Desktop.FunctionID.SpatialAnalysis_SurfaceVolume);
                        // Volume units default to meters. Only a NonEarth coordinate system uses
                        // its own coordinate unit, so a NonEarth grid in kilometers is labelled
                        // with the kilometer volume name.
                        Unit unit = Unit.Meter;
                        if (datasetGrid.PrjCoordSys.Type == PrjCoordSysType.NonEarth)
                        {
                            unit = datasetGrid.PrjCoordSys.CoordUnit;
                        }
                        unitName = CommonToolkit.UnitWrap.GetVolumnUnitName(unit);
                        // The sign of Volumn picks the message. Positive reports the total and
                        // records success. Zero reports failure with the base-value hint and
                        // records neither success nor failure. Negative reports a plain failure
                        // and records it as failed.
                        if (formSurfaceVolumnSetting.Volumn > 0.0)
                        {
                            meg = SpatialAnalystResources.String_TotalVolumn + formSurfaceVolumnSetting.Volumn + unitName;
                            SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionSuccess(SuperMap.Desktop.FunctionID.SpatialAnalysis_SurfaceVolume);
                        }
                        else if (formSurfaceVolumnSetting.Volumn == 0.0)
                        {
                            meg = SpatialAnalystResources.String_SurfaceMeasure_Failed + "\n";
                            meg += SpatialAnalystResources.String_SurfaceMeasure_BaseValueGreaterThanAltitude;
                        }
                        else
                        {
                            meg = SpatialAnalystResources.String_SurfaceMeasure_Failed;
                            SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionFailed(SuperMap.Desktop.FunctionID.SpatialAnalysis_SurfaceVolume);
                        }
                        SuperMap.Desktop.Application.ActiveApplication.Output.Output(meg);
                    }
                    // The merged region is disposed whether or not the dialog was confirmed.
                    baseRegion.Dispose();
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex, InfoType.Exception, SuperMap.Desktop.FunctionID.SpatialAnalysis_SurfaceVolume);
            }
        }

        /// <summary>
        /// Enabled only when the active form is a map with at least one visible grid layer, the
        /// same test SurfaceVolumn uses to choose the grid.
        /// </summary>
        public override bool Enable()
        {
            bool result = false;
            try
            {
                IFormMap formMap = SuperMap.Desktop.Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        if (layer.Dataset is DatasetGrid && layer.IsVisible)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex, InfoType.Exception, SuperMap.Desktop.FunctionID.SpatialAnalysis_SurfaceVolume);
            }
            return result;
        }

        /// <summary>
        /// This command has no toggle state, so it always reports Unchecked.
        /// </summary>
        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
        #endregion
    }
}
