/*
 * Keeps an integer up/down control in step with the opacity of the selected 3D text objects, where
 * the control shows transparency as 100 minus OpaqueRate. When the scene selection changes,
 * SceneControl_ObjectSelected reads the first selected GeoText and writes its value into the
 * control. Run goes the other way: it writes the control's value back into every selected GeoText
 * and then redraws the scene. The m_isSelectedChange flag is shared by the two paths, so a value
 * that was set from the selection is not written straight back to the data. Enable and both paths
 * find their layer through GetEnableLayer.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlAction3DFontOpaqueRate : CtrlAction
    {
        #region 构造
        public _CtrlAction3DFontOpaqueRate(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Scans the active scene form's active 3D layers in order and returns the first dataset
        /// layer of the requested dataset type, or null. If the active form is not a scene,
        /// formScene is null and the loop throws. The exception is logged and null is returned.
        /// </summary>
        private Layer3D GetEnableLayer(DatasetType datasetType)
        {
            Layer3D resultLayer3D = null;
            try
            {
                Layer3DDataset layer3DDataset = null;
                IFormScene formScene = Application.ActiveForm as IFormScene;
                for (int i = 0; i < formScene.ActiveLayer3Ds.Length; i++)
                {
                    layer3DDataset = formScene.ActiveLayer3Ds[i] as Layer3DDataset;
                    // Only layers with a non-null AdditionalSetting qualify. Non-dataset layers
                    // are skipped because the cast leaves them null.
                    if (layer3DDataset != null && layer3DDataset.AdditionalSetting != null && layer3DDataset.Dataset.Type == datasetType)
                    {
                        resultLayer3D = layer3DDataset;
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return resultLayer3D;
        }
        #endregion

        public override void SceneControl_ObjectSelected(object sender, ObjectSelectedEventArgs e)
        {
            try
            {
                // Enable succeeds only when GetEnableLayer found an editable text layer, so
                // layer3d below is not null.
                if (Enable() == false)
                {
                    return;
                }
                IForm activeForm = Application.ActiveForm;
                Layer3D layer3d = GetEnableLayer(DatasetType.Text);
                IIntegerUpDown integerSizeOffsetFixed = this.Caller as IIntegerUpDown;

                Recordset recordset = layer3d.Selection.ToRecordset();
                if (recordset.RecordCount > 0)
                {
                    recordset.MoveFirst();
                    while (!recordset.IsEOF)
                    {
                        Geometry geometry = recordset.GetGeometry();
                        // Only the first GeoText found is read. Later selected records do not
                        // change the control.
                        if (geometry is GeoText)
                        {

                            // The flag stays set only while the control's value is assigned, so a
                            // Run call made during that assignment skips the write-back. For
                            // example, an OpaqueRate of 30 shows as 70.
                            this.m_isSelectedChange = true;
                            integerSizeOffsetFixed.Value = (100 - (geometry as GeoText).TextStyle.OpaqueRate);
                            this.m_isSelectedChange = false;
                            geometry.Dispose();
                            break;
                        }
                        recordset.MoveNext();
                    }
                }
                recordset.Dispose();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// True only while the selection handler is pushing a value into the control. Run checks it
        /// before changing any data.
        /// </summary>
        bool m_isSelectedChange;

        /// <summary>
        /// Collects the IDs of the current selection, then queries the dataset again by those IDs.
        /// It sets OpaqueRate on each selected GeoText from the control's value.
        /// </summary>
        public override void Run()
        {
            Recordset selRecordset = null;
            try
            {
                if (this.m_isSelectedChange == false)
                {
                    IFormScene formScene = Application.ActiveForm as IFormScene;
                    Layer3D layer3d = GetEnableLayer(DatasetType.Text);
                    IIntegerUpDown integerSizeOffsetFixed = this.Caller as IIntegerUpDown;
                    Recordset tempRecordset = layer3d.Selection.ToRecordset();
                    // Stays null when nothing is selected, so no query is made and Run changes
                    // nothing.
                    List<int> listSelectedIds = null;
                    if (tempRecordset.RecordCount > 0)
                    {
                        listSelectedIds = new List<int>();
                        tempRecordset.MoveFirst();
                        while (!tempRecordset.IsEOF)
                        {
                            int id = tempRecordset.GetID();
                            listSelectedIds.Add(id);
                            tempRecordset.MoveNext();
                        }
                    }
                    tempRecordset.Dispose();
                    if (layer3d != null && listSelectedIds != null)
                    {
                        // The dynamic cursor returned by this ID query is the recordset that the
                        // Edit, SetGeometry and Update calls below act on.
                        selRecordset = ((layer3d as Layer3DDataset).Dataset as DatasetVector).Query(listSelectedIds.ToArray(), CursorType.Dynamic);
                    }
                    if (selRecordset != null)
                    {
                        if (selRecordset.RecordCount > 0)
                        {
                            selRecordset.MoveFirst();
                            while (!selRecordset.IsEOF)
                            {
                                Geometry geometry = selRecordset.GetGeometry();
                                if (geometry is GeoText)
                                {
                                    TextStyle textStyle = (geometry as GeoText).TextStyle;
                                    // This reverses the mapping used on selection, so a control
                                    // value of 70 stores an OpaqueRate of 30.
                                    textStyle.OpaqueRate = 100 - integerSizeOffsetFixed.Value;
                                    // Edit must come before SetGeometry, and Update commits the
                                    // changed geometry to the record.
                                    selRecordset.Edit();
                                    selRecordset.SetGeometry(geometry);
                                    selRecordset.Update();
                                }
                                geometry.Dispose();
                                selRecordset.MoveNext();
                            }
                            // The layer data is reloaded and the scene refreshed only when at
                            // least one record was processed.
                            layer3d.UpdateData();
                            formScene.SceneControl.Scene.Refresh();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Placed after the try/catch, so the queried recordset is released even when an
            // exception was logged.
            CommonToolkit.ReleaseRecordset(ref selRecordset);
        }

        /// <summary>
        /// Reports true only when an active text dataset layer exists and is editable. Any
        /// exception is logged and leaves the result false.
        /// </summary>
        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                Layer3D layer3d = GetEnableLayer(DatasetType.Text);
                enabled = (layer3d != null && layer3d.IsEditable);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return enabled;
        }
    }
}
