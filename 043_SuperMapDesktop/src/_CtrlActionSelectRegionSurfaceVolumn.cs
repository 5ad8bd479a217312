/*
 * Menu command that measures the surface volume of a grid under the selected region objects on the
 * active map. Enable reads the map's selections, narrows them to region selections through
 * _SurfaceMeasure, and caches them in m_selections. Run depends on that cache, so Enable must have
 * been called first. Run merges every part of every selected region into one GeoRegion and passes
 * it, with the first visible grid dataset, to the volume dialog. It then writes the total volume
 * or a failure message to the output.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;
using CommonToolkit = SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
    #region 区域：选定区域表面体积量算
    internal class _CtrlActionSelectRegionSurfaceVolumn : SuperMap.Desktop.CtrlAction
    {
        /// <summary>
        /// A new instance is created on each Enable call and used only to filter the selections.
        /// </summary>
        private _SurfaceMeasure m_surfaceMeasure = null;
        /// <summary>
        /// Selections cached by Enable; when this is null or empty, Run opens no dialog.
        /// </summary>
        private Selection[] m_selections = null;
        public _CtrlActionSelectRegionSurfaceVolumn()
            : base()
        { }

        public _CtrlActionSelectRegionSurfaceVolumn(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                string newMessage = string.Empty;
                string unit = string.Empty;
                _SurfaceMeasure m_surfaceMeasure = new _SurfaceMeasure();

                //清空MapControl.Map.TrackingLayer的内容,为下一次操作做准备
                IFormMap iForm = Application.ActiveForm as IFormMap;
                // Switches the map to the Select2 action and clears the tracking layer before
                // measuring.
                iForm.MapControl.Action = SuperMap.UI.Action.Select2;
                iForm.MapControl.Map.TrackingLayer.Clear();

                // 记录用于表面体积量算曲面数据集
                SuperMap.Data.DatasetGrid dataset = null;
                List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(iForm.MapControl.Map);
                // Takes the first visible grid layer in the order GetLayers returns; if there is
                // none, dataset stays null.
                foreach (SuperMap.Mapping.Layer layer in layers)
                {
                    if (layer.Dataset is DatasetGrid && layer.IsVisible)
                    {
                        dataset = layer.Dataset as DatasetGrid;
                        break;
                    }
                }

                if (this.m_selections != null && this.m_selections.Length > 0)
                {
                    // One region gathers the parts of all selected objects, so two selected
                    // regions with 1 and 2 parts produce a region of 3 parts.
                    GeoRegion region = new GeoRegion();
                    
                    for (int j = 0; j < m_selections.Length; j++)
                    {
                        Recordset tempRecordset = m_selections[j].ToRecordset();
                        GeoRegion geoRegion = new GeoRegion();
                        tempRecordset.MoveFirst();
                        while (!tempRecordset.IsEOF)
                        {
                            geoRegion = tempRecordset.GetGeometry() as GeoRegion;
                            for (int i = 0; i < geoRegion.PartCount; i++)
                            {
                                region.AddPart(geoRegion[i]);
                            }
                            // Each source geometry is disposed once its parts are copied, and each
                            // recordset after its last record.
                            geoRegion.Dispose();
                            tempRecordset.MoveNext();
                        }
                        tempRecordset.Dispose();
                    }

                    _FormSurfaceVolumnSetting dlg = new _FormSurfaceVolumnSetting();
                    dlg.Region = region;
                    dlg.DatasetGrid = dataset;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // Meter is the default unit. Only a non-earth coordinate system uses its
                        // own coordinate unit, while a longitude/latitude grid keeps meters and
                        // also gets a Z-factor warning naming the dataset.
                        SuperMap.Data.Unit tUnit = SuperMap.Data.Unit.Meter;


                        if (dataset.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                        {
                            newMessage = string.Format(SpatialAnalystResources.String_Warning_ZFactor, dataset.Name);
                            Application.ActiveApplication.Output.Output(newMessage);
                        }
                        else if (dataset.PrjCoordSys.Type == PrjCoordSysType.NonEarth)
                        {
                            tUnit = dataset.PrjCoordSys.CoordUnit;
                        }
                        unit = CommonToolkit.UnitWrap.GetVolumnUnitName(tUnit);

                        // The sign of the volume chooses the message. A positive value gives the
                        // total with its unit appended. Zero is reported as a failure because the
                        // base value is above the altitude. A negative value gives a plain
                        // failure.
                        if (dlg.Volumn > 0)
                        {
                            newMessage = SpatialAnalystResources.String_TotalVolumn + dlg.Volumn + unit;
                        }
                        else if (dlg.Volumn == 0)
                        {
                            newMessage = SpatialAnalystResources.String_SurfaceMeasure_Failed + "\n";
                            newMessage += SpatialAnalystResources.String_SurfaceMeasure_BaseValueGreaterThanAltitude;
                        }
                        else
                        {
                            newMessage = SpatialAnalystResources.String_SurfaceMeasure_Failed;
                        }
                        Application.ActiveApplication.Output.Output(newMessage);
                    }
                    // The merged region is disposed whether or not the dialog returned OK.
                    region.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the output.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        public override bool Enable()
        {
            bool result = false;
            try
            {
                m_surfaceMeasure = new _SurfaceMeasure();
                // Selections are read only when the active form is a map form; otherwise
                // m_selections keeps the value from the previous call.
                if (Application.ActiveForm is IFormMap)
                {
                    m_selections = (Application.ActiveForm as IFormMap).MapControl.Map.FindSelection(true);
                }
                if (this.m_selections != null && this.m_selections.Length > 0)
                {
                    // The filtered array replaces the cache, so Run sees only region selections;
                    // any exception here leaves the command disabled.
                    m_selections = m_surfaceMeasure.InitializeSurfaceMeasureRecordsetElements(m_selections, new List<DatasetType> { DatasetType.Region }, (Application.ActiveForm as IFormMap).MapControl);
                }

                if (this.m_selections != null && this.m_selections.Length > 0)
                {
                    result = true;
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Always unchecked; the command has no toggle state.
        /// </summary>
        public override System.Windows.Forms.CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            return checkState;
        }
    }
    #endregion
}
